/*
 * Shows or hides a building's near and far range rings and its square range marker from a
 * PoliticAttackAbility, scaling each ring by its radius over baseRadius_g, and then plays the show
 * animation. The static isDisplayable check decides when everything is hidden and the method
 * returns early.
 */
using UnityEngine;

/// <summary>
/// 攻撃範囲を管理するクラス
/// </summary>
public class PoliticBuildingAttackRange : MonoBehaviour
{
    [SerializeField] Transform near_;
    [SerializeField] Transform far_;

    [SerializeField] Animation animationCache_;

    // 正方形範囲表示
    [SerializeField] AtkRangeSquareMesh square_;

    // 攻撃範囲を表示できるか
    public static bool isDisplayable(PoliticAttackAbility attackAbility)
    {
        // 距離が設定されていない
        if (attackAbility.ShotFar == 0 && attackAbility.ShotNear == 0) {
            // Only the case where both distances are exactly zero hides the range; a negative
            // value still counts as displayable.
            return false;
        }

        // 設定された
        return true;
    }

    // 本体のVector3.oneである1f>を倍率1としている
    const float baseRadius_g = 724.15625f;

    // 攻撃範囲更新
    public void updateAttackAbility(PoliticAttackAbility attackAbility)
    {
        float far_scale_radius = attackAbility.ShotFar;
        float near_scale_radius = attackAbility.ShotNear;

        // 距離設定がない場合
        if (!isDisplayable(attackAbility)) {
            far_.gameObject.SetActive(false);
            near_.gameObject.SetActive(false);
            square_.gameObject.SetActive(false);
            return;

        } else if (! attackAbility.IsSquare) {
            square_.gameObject.SetActive(false);
            far_.gameObject.SetActive(0 < far_scale_radius);
            near_.gameObject.SetActive(0 < near_scale_radius);

            // X and Y scale by radius / 724.15625 while Z stays 1; for example, a ShotFar of
            // 1448.3125 gives (2, 2, 1).
            far_.localScale = new Vector3(0f, 0f, 1f) + new Vector3(1f, 1f, 0f) * far_scale_radius / baseRadius_g;
            near_.localScale = new Vector3(0f, 0f, 1f) + new Vector3(1f, 1f, 0f) * near_scale_radius / baseRadius_g;

        } else { // 正方形攻撃範囲
            far_.gameObject.SetActive(false);
            near_.gameObject.SetActive(0 < near_scale_radius);

            near_.localScale = new Vector3(0f, 0f, 1f) + new Vector3(1f, 1f, 0f) * near_scale_radius / baseRadius_g;

            // 正方形攻撃範囲表示
            square_.gameObject.SetActive(true);
            square_.setup(attackAbility.DispRangeRect);
        }

        // This runs only after one of the two visible branches, because the hide-all path returns
        // before reaching it.
        playShowAnim();
    }

    // 出現演出
    void playShowAnim()
    {
        animationCache_.Play("atk_range_show");
    }
}
