/*
 * Shows a co-op battle invitation. setup builds the text from the statement's option values,
 * looking up the stage name in a per-quest table. It sets a deadline LIMIT_MIN minutes after the
 * chat time and hides the battle button on the player's own post. setLimitTime runs at setup and
 * on each time refresh, and disables the button once the deadline passes or taps are off.
 */
using UnityEngine;
using System.Collections;

public class ChatItem_Coop : ChatItem
{
	private const int LIMIT_MIN = 10; //制限時間
	[SerializeField] private UIButton		battleButton_ = null;
	[SerializeField] private SpriteText		battleButtonText_ = null;
	private bool		limitOut = false;
	private long		endTime_ = 0;
	private string		userID;
	
	public override void setup(ChatStatement statement)
	{
		base.setup(statement);
		
		var msg          = statement_.Statement;
		var options      = statement_.Options;
		userID = options.getString("0");
		var questID      = options.getString("1");
		var stageID      = options.getString("2");
		var userName     = options.getString("5");
		var table        = string.Format("quest_{0}_list", questID);
		Quest_stage_listTableAccessor	quest_stage_listTable   = new Quest_stage_listTableAccessor(table);
		var msgArgs = new Hashtable( ){
			{"0",userName},
			{"1",userID},
			{"2",string.Empty},
			{"3",quest_stage_listTable.getName(stageID)},
		};
		var accessor = new HashAccessor(msgArgs);
		
		// Example: a ChatTime of 1000 gives an endTime_ of 1600.
		endTime_ = statement.ChatTime + (LIMIT_MIN * 60);
		setLimitTime();
		
		msg_.text = StringUtil.createMsgFromHash(msg, accessor);
		battleButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("ChatMsg_toCoopBtn"); 
		
		battleButton_.SetValueChangedDelegate((IUIObject obj) => {
			toCoopBattle();	
		});
		if(statement.UserId.ToString() == UserDataHolder.Own.Status.UserId) {
			battleButton_.gameObject.SetActive(false);
		}
		else {
			battleButton_.gameObject.SetActive(true);
		}
	}
	
	public override void updateTimeText() {
		base.updateTimeText();
		setLimitTime();
	}
	
	private void setLimitTime() {
		var restTime = endTime_ - ServiceLocator<ClockTimer>.Instance.ServerSec;
		// limitOut is only ever set to true here, so an expired row stays disabled.
		if(restTime <= 0) limitOut = true;
		
		if(isTapEnable_ && !limitOut) {
			battleButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		} else {
			battleButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}
	
	public override void setTapEventEnable(bool in_enable) {
		// Re-applies the own-post visibility rule. The button's enabled state changes only at the
		// next setLimitTime.
		if(statement_.UserId.ToString() != UserDataHolder.Own.Status.UserId) {
			battleButton_.gameObject.SetActive(true);
		}
		else {
			battleButton_.gameObject.SetActive(false);
		}
		base.setTapEventEnable (in_enable);
		
	}
}
