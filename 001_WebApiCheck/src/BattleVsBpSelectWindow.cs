/*
 * A HUD dialog that lets the player choose between a normal challenge and a challenge using all
 * BP. onStart covers the screen with an input-blocking mask, labels the two buttons, and gives
 * bpInfo_ a callback that takes a BP total and sets the button states and the retrieve text from
 * it. pressEntry and pressFullEntry record the BP to use in user data and close through onDelete,
 * with entryKey_g set to false or true; toBack closes with null results.
 */
using UnityEngine;
using System.Collections;

public class BattleVsBpSelectWindow : HudScenePrefab {

    [SerializeField]
    private BattleQuestBpInfo bpInfo_;             ///< 残BP表示オブジェクト
    [SerializeField]
    private UIButton entryBtn_;             ///< 通常挑戦ボタン.
    [SerializeField]
    private UIButton fullEntryBtn_;         ///< 全てのBPを使用して挑戦ボタン.
    [SerializeField]
    private SpriteText retrieverDesc_;      ///< 回収予定BP表示テキスト
    /// <summary>
    /// Key in the result table passed to onDelete; true means the full-BP button was pressed.
    /// </summary>
    public static readonly string entryKey_g = "fullEntry";

    protected override IEnumerator onStart(Hashtable initHash)
    {
        // 入力できないようにするために画面全体覆う白板を挿入.
        GameObject mask = GameObject.Instantiate(
            SceneResources.load<GameObject>("globalAssets.unity3d", "mask") ) as GameObject;
        // The mask is parented to this window and sized to the full screen from HudRoot's half
        // sizes.
        mask.transform.parent = this.transform;
        mask.transform.localPosition = Vector3.zero;
        mask.transform.localScale = Vector3.one;
        HudRoot root = ServiceLocator<HudRoot>.Instance;
        UIButton maskBtn = mask.GetComponent<UIButton>();
        maskBtn.SetSize(root.ScreenWidthHalf * 2f,
                        root.ScreenHeightHalf * 2f);
        maskBtn.CalcSize();

        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        entryBtn_.Text = msgTable.getMessage("SystemMsg_BpMin", new object[] { });
        fullEntryBtn_.Text = msgTable.getMessage("SystemMsg_BpMax", new object[] { });

        bpInfo_.setup((int totalBp) =>
            {
                // With no BP both buttons are disabled and the retrieve text is cleared.
                if ( totalBp <= 0 )
                {   // BPを持っていない場合はボタン表示無効.
                    HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(fullEntryBtn_, UIButton.CONTROL_STATE.DISABLED);
                    HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(entryBtn_, UIButton.CONTROL_STATE.DISABLED);
                    retrieverDesc_.Text = string.Empty;
                    return;
                }

                // Full entry is enabled only when bpInfo_ reports the maximum value; normal entry
                // is enabled for any positive total.
                if( bpInfo_.IsMaxValue )
                {   // 入力された値が最大値の場合.
                    HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(fullEntryBtn_, UIButton.CONTROL_STATE.NORMAL);
                }
                else
                {   // 入力された値が最大値以外の場合.
                    HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(fullEntryBtn_, UIButton.CONTROL_STATE.DISABLED);
                }

                HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(entryBtn_, UIButton.CONTROL_STATE.NORMAL);

                // The amount shown is capped by BP capacity: e.g. capacity 5 with a total of 8
                // shows 5.
                int retrieveBp = Mathf.Min(UserDataHolder.Own.Status.BattlePoint.Capacity, totalBp);

                retrieverDesc_.Text = msgTable.getMessage("SystemMsg_Bp", new object[] { }) + retrieveBp;
            });
        yield break;
    }

    protected override IEnumerator onClose()
    {
        return base.onClose();
    }

	/// <summary>
	/// Records 1 BP as used and closes with fullEntry false.
	/// </summary>
	private void pressEntry()
	{
        // Userデータ上にも使用BPを記録しておく
        UserDataHolder.Own.Status.BattlePoint.Use = 1;

        Hashtable results = new Hashtable();
        results.Add(entryKey_g, false);
        onDelete(results);
	}

	/// <summary>
	/// Records the full BP capacity as used and closes with fullEntry true.
	/// </summary>
	private void pressFullEntry()
	{
        // Userデータ上にも使用BPを記録しておく
        UserDataHolder.Own.Status.BattlePoint.Use = UserDataHolder.Own.Status.BattlePoint.Capacity;

        Hashtable results = new Hashtable();
        results.Add(entryKey_g, true);
        onDelete(results);
	}

	private void toBack()
	{
        // Closes with no result table.
        onDelete(null);
	}
}
