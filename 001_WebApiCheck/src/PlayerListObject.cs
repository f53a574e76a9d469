// One player row of the friend lists and player windows: level, name, guild, last login, message and the monster the
// player lends, with a button that reports taps.
using System;
using UnityEngine;

public class PlayerListObject : MonoBehaviour
{
	[SerializeField] private SpriteText levelTitleText_;
	[SerializeField] private SpriteText levelText_;
	[SerializeField] private SpriteText nameText_;
	[SerializeField] private SpriteText guildNameText_;
	[SerializeField] private SpriteText lastLoginText_;
	[SerializeField] private SpriteText messageText_;
	[SerializeField] private Transform monsterIconRoot_;
	[SerializeField] private UIButton button_;

	private monsterIcon monsterIcon_;

	public PlayerInfo Info { get; private set; }

	public void setView(PlayerInfo info)
	{
		Info = info;
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		if (null != levelTitleText_) { levelTitleText_.Text = msgTA.getMessage("SystemMsg_Lv"); }
		if (null != levelText_) { levelText_.Text = info.Level.ToString(); }
		if (null != nameText_) { nameText_.Text = info.Name; }
		if (null != guildNameText_) { guildNameText_.Text = info.GuildName; }
		if (null != lastLoginText_) { lastLoginText_.Text = Singleton<TimeFormatter>.Instance.formatTimeAgo(info.LastLogin); }
		if (null != messageText_) { messageText_.Text = info.text_; }

		freeMonsterIcon();
		if (null != info.RentalMonster && null != monsterIconRoot_)
		{
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_.transform.parent = monsterIconRoot_;
			monsterIcon_.transform.localPosition = Vector3.zero;
			monsterIcon_.gameObject.SetActive(true);
			monsterIcon_.setup(info.RentalMonster, monsterIcon.ParameterView.Level);
		}
	}

	/// <summary>Calls back when the row's button is tapped.</summary>
	public void setButtonCallback(Action callback)
	{
		HudUtil.setListButtonDelegate(button_, "nt_sys_000", callback);
	}

	/// <summary>Gives the lent monster's icon back to its pool.</summary>
	public void freeMonsterIcon()
	{
		if (null == monsterIcon_)
		{
			return;
		}
		monsterIcon_.free();
		ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_);
		monsterIcon_ = null;
	}
}
