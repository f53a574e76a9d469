/*
 * Fills the rental panel's attack and defense labels from the message table and wires its log
 * button, which opens the rental log scene over the current one.
 */
using UnityEngine;
using System.Collections;

public class SummonMonsterRentalPanel : MonoBehaviour
{
    [SerializeField]
    private UIButton logBtn_;
    [SerializeField]
    private SpriteText atkLabel_;
    [SerializeField]
    private SpriteText defLabel_;

    //プレハブの設定
    public void Setup()
    {
        MessageTableAccessor msgTable = MessageTableAccessor.Instance;
        atkLabel_.Text = msgTable.getMessage("SystemMsg_Rental_type_2");
        defLabel_.Text = msgTable.getMessage("SystemMsg_Rental_type_3");

        HudUtil.setButtonDelegate(logBtn_, "nt_sys_000", () => toLog());
        logBtn_.Text = msgTable.getMessage("SystemMsg_RentalLog");
    }
    // TO 貸出履歴に遷移
    private void toLog()
    {
        // The log scene is pushed only once the layout change reports IsEnd; the rental-scene flag
        // goes in the init hash, and when the log closes the layout pushed here is popped.
        HudMain.Instance.pushLayout("none", (obj) =>
        {
            if (!obj.IsEnd) { return; }

            Hashtable ht = new Hashtable();
            ht.Add(LogHudScene.hashKeyType_g, LogHudScene.eType.RENTAL);
            ht.Add(LogHudScene.hashKeyReplaseRentalSceneFlg_g, true);

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(LogHudScene.createPrefab(), ht, null,
                                                                                delegate (Hashtable hash)
                                                                                {
                                                                                    HudMain.Instance.popLayout();
                                                                                });
        });
    }
}
