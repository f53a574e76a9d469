/*
 * Wind curse status ailment. It stores only an effect amount. prepare invalidates the previously
 * recorded wind condition in the shared Data, records itself, tints the model and plays the hit
 * effect. dispose clears the record.
 */
using UnityEngine;

/// <summary>
/// 風呪い状態異常条件
/// </summary>
public class WindAilmentCondition : ConditionBase {
    // 状態異常発動エフェクト
    const string effectName_ = "eff_bld1_hit_wind";

    CommonMonster monster_;
    Data data_;
    float effectivity_;

    /// <summary>
    /// No duration is stored, and isAvailable is not overridden here, so availability depends on
    /// ConditionBase.
    /// </summary>
    public WindAilmentCondition( CommonMonster monster, Data data, float effectivity ) {
        monster_ = monster;
        data_ = data;
        effectivity_ = effectivity;
    }

    // モンスターの色変更
    static readonly Color modelColor_ = new Color( 0.65f, 1f, 0.65f );

    /// <summary>
    /// 効果量を返す
    /// </summary>
    public float getEffectivity() {
        return effectivity_;
    }

    protected override void prepare() {
        if ( data_.LatestCondition != null ) {
            // 上書き登録時は上書きされる側のモンスターの情報を更新させる
            data_.LatestCondition.invalidate();
        }
        // Recorded last, so Data always points at the newest wind condition.
        data_.LatestCondition = this;

        // モンスターの色を変更
        monster_.setColor( modelColor_ );

        // 状態異常発動時のエフェクトを再生
        BattleShare.Map.EffectPlayer.play( effectName_, monster_.Position, Quaternion.identity, ( DamageParameter )null, null );
    }

    protected override void dispose() {
        data_.LatestCondition = null;
    }

    // 風呪い状態保持用クラス
    public class Data {
        public Data() {
            LatestCondition = null;
        }

        public WindAilmentCondition LatestCondition { get; set; }

        /// <summary>
        /// Returns false when no condition is recorded; otherwise it returns that condition's own
        /// availability.
        /// </summary>
        public bool isAvailable() {
            if ( LatestCondition == null ) {
                return false;
            }
            return LatestCondition.isAvailable();
        }
    }
}
