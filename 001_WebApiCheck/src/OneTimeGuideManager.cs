// Guides that show once per player: each guide type has a row of the one_time_guide table (title, pages of text and
// pictures); the first Open of a type shows that window and marks the guide read in PlayerPrefs.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OneTimeGuideManager
{
	/// <summary>Guide types; the numbers are the ones the monster legend table names.</summary>
	public enum Type
	{
		None = 0,
		FirstBattle,
		EventQuest,
		RaidBoss,
		UnionRaid,
		Rentals,
		SupportOfFriend,
		SupportOfGuild,
		Guild,
		GuildBattleStep1,
		GuildTournamentStep1,
		Tour,
		DefenseMonster,
		MonsterIncrease,
		MonsterPowerUpStep1,
		MonsterPowerUpStep3,
		MonsterSelling,
		MonsterTransformation,
		LegendBuilding,
		LegendPowerUp,
		LegendTransformation,
		GranMana,
		AnimaHpZero,
		MiniRankingDeckEdit,
		MiniRankingReady,
	}

	private const string readKeyPrefix_g = "OneTimeGuideRead_";

	public static OneTimeGuideManager Instance
	{
		get { return Singleton<OneTimeGuideManager>.Instance; }
	}

	/// <summary>True until the guide of this type has been shown once.</summary>
	public bool isUnread(Type type)
	{
		return 0 == PlayerPrefs.GetInt(readKeyPrefix_g + type, 0);
	}

	/// <summary>Shows the guide if unread, and runs until its window is closed.</summary>
	public IEnumerator Open(Type type, Action onOpen = null, Action onClose = null)
	{
		if (!isUnread(type))
		{
			yield break;
		}
		bool closed = false;
		if (!openGuide(type, onOpen, () =>
		{
			closed = true;
			if (null != onClose) { onClose(); }
		}))
		{
			yield break;
		}
		while (!closed)
		{
			yield return null;
		}
	}

	/// <summary>Opens the guide window of the type and marks it read; false when the table has no such guide.</summary>
	public bool openGuide(Type type, Action onOpen, Action onClose)
	{
		One_time_guideTableAccessor table = Singleton<One_time_guideTableAccessor>.Instance;
		string key = table.lookupKey("type", type.ToString());
		if (string.IsNullOrEmpty(key))
		{
			key = table.lookupKey("type", ((int)type).ToString());
		}
		if (string.IsNullOrEmpty(key))
		{
			return false;
		}

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		var bodies = new List<string>();
		foreach (string msgId in table.getBodyMsgIds(key))
		{
			bodies.Add(msgTable.getMessage(msgId));
		}
		PlayerPrefs.SetInt(readKeyPrefix_g + type, 1);
		PlayerPrefs.Save();
		commonWindow.pushFirstTimeWindow(msgTable.getMessage(table.getTitleMsgId(key)), bodies, table.getTextureIds(key),
			obj => { if (null != onOpen) { onOpen(); } },
			hash => { if (null != onClose) { onClose(); } });
		return true;
	}
}
