/*
 * Shows a raid boss chat line with a countdown to the boss's escape and a battle button that works
 * until then. setup reads the escape time, localizes the boss name in the message parameters and
 * fills the text. setLimitTime refreshes the countdown and button state at setup and on each time
 * refresh.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class ChatItem_RaidBoss : ChatItem {
	[SerializeField] private UIButton		battleButton_ = null;		//叩き落とすボタン
	[SerializeField] private SpriteText		restTime_ = null;		//逃げるまでの時間
	
	private bool		limitOut = false;
	private long		escapeTime_ = 0;	//ボスが逃げてしまう時間
	
	public override void setup(ChatStatement statement) {
		
		base.setup(statement);
		
		var msg          = statement_.Statement;
		var hash         = statement_.Options["params"];
		var bossName     = statement.Options.getString("name");
		escapeTime_  = statement.Options.getLong("escape_at");
		
		// Falls back to parsing the string form when the long read gives 0 or less; long.Parse
		// throws on non-numeric text.
		if(escapeTime_ <= 0) {
			var value  = statement.Options.getString("escape_at");
			if(!string.IsNullOrEmpty(value)) escapeTime_ = long.Parse(value);			
		}
		
		battleButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("ChatMsg_toRaidBtn"); 
		
		setLimitTime();
		
		// Works on a copy so the statement's own parameters stay as they are.
		Hashtable tmpHash = new Hashtable(hash.Hashtable);
		
		if(bossName.Contains("RaidbossMsg_Name_") && tmpHash.ContainsValue(bossName)) {
			// Keys are collected first because changing a Hashtable while enumerating it throws.
			var eaxi       = new List<object>();
			foreach (DictionaryEntry entry in tmpHash) {
				if(entry.Value.ToString() == bossName) eaxi.Add(entry.Key);
			}
			
			foreach(var key in eaxi) {
				tmpHash[key] = Singleton<MessageTableAccessor>.Instance.getMessage(bossName);
			}
			
			hash = new HashAccessor(tmpHash);
		}
		
		msg_.text = StringUtil.createMsgFromHash(msg, hash);
	}
	
	public override void updateTimeText() {
		base.updateTimeText();
		setLimitTime();
	}
	
	private void setLimitTime() {		
		var restTime = escapeTime_ - ServiceLocator<ClockTimer>.Instance.ServerSec;
		// Once expired, limitOut stays true and the countdown text is cleared.
		if(restTime <= 0) limitOut = true;
		
		if(!limitOut) {
			var hmStr = TimeFormatter.Instance.formatTimeSpan_DHMS_to_S(restTime);
			restTime_.Text = string.Format(Singleton<MessageTableAccessor>.Instance.getMessage("ChatMsg_raidboss_escape_time"), hmStr);
		
			// The tap delegate is set again on each refresh while the boss has not escaped.
			battleButton_.SetValueChangedDelegate((IUIObject obj) => {
				toRaidBoss();	
			});			
		} else {
			restTime_.Text = string.Empty;
		}
		
		if(isTapEnable_ && !limitOut) {
			battleButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		} else {
			battleButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}				
	}
	
	public override void setTapEventEnable(bool in_enable) {
		if(in_enable && !limitOut) {
			battleButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		} else {
			battleButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		base.setTapEventEnable (in_enable);
	}		
}
