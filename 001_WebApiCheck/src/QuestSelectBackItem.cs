/*
 * Back button at the top of a quest list: a tap calls the stored action, and the label reads the
 * SystemMsg_Back_BossList message, replaced by the global raid text when isGlobalRaid is set.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class QuestSelectBackItem : MonoBehaviour
{
    [SerializeField]
    private SpriteText titleText_;
    [SerializeField]
    private UIButton basePanel_;

    private Action choiceCallback_;

    public void setup(bool isGlobalRaid, Action choiceCallback)
    {
		choiceCallback_ = choiceCallback;
		HudUtil.setListButtonDelegate(basePanel_, "nt_sys_000", () =>
		{
			if (choiceCallback_ != null) choiceCallback_();
		});
		var msgTa = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = msgTa.getMessage("SystemMsg_Back_BossList");
		if(isGlobalRaid)
		{
			titleText_.Text = msgTa.getMessage("SystemMsg_gRaid_Top_text13"); //世界ボスリストに戻る
		}
	}
}
