/*
 * Routes message lookups across many message files by key prefix and is shared through a Singleton
 * instance. setup builds one MessageTable per entry, pairing tableFileNames_g[i] with
 * tablePrefixNames_g[i]. getTable picks the table whose prefix the key starts with, and that table
 * returns the row's column for the display language. On top of this sit helpers that format with
 * arguments, pick one entry of a comma-separated message by a count, and try an in-sentence
 * variant of a key first.
 */
using System.Collections.Generic;
using UnityEngine;

public class MessageTableAccessor : ITableAccessorReleasable
{
	public static MessageTableAccessor Instance { get { return Singleton<MessageTableAccessor>.Instance; } }

	/// <summary>
	/// Keyed by prefix; setup fills it and release empties it.
	/// </summary>
	private Dictionary<string, MessageTable> tableCollection_ = new Dictionary<string, MessageTable>();

	public MessageTableAccessor() {
		setup();
	}

	/// <summary>
	/// Index i here pairs with index i of tablePrefixNames_g, so the two arrays must change
	/// together. A file may appear twice, as the story message file does for QuestStoryMsg_ and
	/// QUEST_MSG_1_, which gives two separate table objects.
	/// </summary>
	private static readonly string[] tableFileNames_g = {
		"systemMessage.json",
		"monsterMessage.json",
		"buildingMessage.json",
		"quest_story_message.json",
		"windowMessage.json",
		"infobarMessage.json",
		"itemMessage.json",
		"headerMessage.json",
		"quest_story_message.json",
		"quest_event_message.json",
		"quest_raid_message.json",
		"quest_coop_message.json",
		"skillMessage.json",
		"guildMessage.json",
		"achievementMessage.json",
		"chatMessage.json",
		"pushMessage.json",
		"gemlogMessage.json",
		"battleChatMessage.json",
		"insertEventMessage.json",
		"raidboss_helpmessage.json",
		"raidbossMessage.json",
		"inboxMessage.json",
		"droprateMessage.json",
		"campaignMessage.json",
		"guideMessage.json",
		"coopMatchingMessage.json",
		"shopPackageMessage.json",
		"guildBattleMessage.json",
		"loginStampMessage.json",
		"gvgGuideMessage.json",
		"dailyMissionMessage.json",
		"storyHistoryMessage.json",
		"quest_event_category_message.json",
		"miniRankingMessage.json",
		"noahMessage.json",
		"equipmentMessage.json",
		"tourMessage.json",
		"tourListMessage.json",
		"limitedRentalUserMessage.json",
		"regionMessage.json",
		"languageMessage.json",
		"limitedDeckMessage.json",
		"masterCrownShopMessage.json",
		"missionMessage.json",
		"gem_discount_packageMessage.json",
		"socialServiceMessage.json",
	};
	/// <summary>
	/// Every prefix must be unique, because setup adds each one as a dictionary key and Add throws
	/// on a duplicate.
	/// </summary>
	private static readonly string[] tablePrefixNames_g = {
		"SystemMsg_",
		"MonsterMsg_",
		"BuildingMsg_",
		"QuestStoryMsg_",
		"WindowMsg_",
		"InfobarMsg_",
		"ITEM_MSG_",
		"HeaderMsg_",
		"QUEST_MSG_1_",
		"QUEST_MSG_2_",
		"QUEST_MSG_3_",
		"QUEST_MSG_4_",
		"SkillMes_",
		"GuildMsg_",
		"AchievementMsg_",
		"ChatMsg_",
		"PushMsg_",
		"GemLogMsg_",
		"BattleChatMsg_",
		"InsertEventMsg_",
		"BoosMsg_Help_",
		"RaidbossMsg_",
		"INBOX_MSG_",
		"DroprateMsg_",
		"CampaignMsg_",
		"GuideMsg_",
		"CoopMatchMsg_",
		"SPACK_MSG_",
		"GuildBattleMsg_",
		"LoginMsg_",
		"GvgGuideMsg_",
		"DMISS_MSG_",
		"StoryHistoryMsg_",
		"QUEST_CATEGORY_MSG_2_",
		"MiniRankingMsg_",
		"NoahMsg_",
		"EquipmentMsg_",
		"TourMsg_",
		"TourListMsg_",
		"LimitedRentalUserMsg_",
		"RegionMsg_",
		"LanguageMsg_",
		"LimitedDeckMsg_",
		"MCS_MSG_",
		"MissionMsg_",
		"DPACK_MSG_",
		"SocialServiceMsg_",
	};
	
	/// <summary>
	/// 問答無用で開放する
	/// </summary>
	public void release() {
		// Every table is released before Clear drops the references to it.
		foreach (var table in tableCollection_.Values) {
			table.release();
		}
		tableCollection_.Clear();
	}
	
	public void setup () {
		// Clearing first lets setup run again without Add throwing on existing prefixes, and the
		// rebuilt tables read the display language anew.
		release();
		for (int i = 0; i < tableFileNames_g.Length ; ++i) {
			tableCollection_.Add(tablePrefixNames_g[i], new MessageTable(tableFileNames_g[i]));
		}
	}

	public string getMessage(string key) {
		MessageTable table = getTable(key);
		if (table == null) {
			return string.Empty;
		}
		
		return table.getMessage(key);
	}

	/// <summary>
	/// The message formatted with args; with no args the message is returned as it is.
	/// </summary>
	public string getMessage(string key, object[] args) {
		string message = getMessage(key);
		return (args == null || args.Length == 0) ? message : StringUtil.format(message, args);
	}

	private	string inSentencePostfix_ = "_s";

	public string this[string key] {
		get { return getMessage(key); }
	}
	
	private MessageTable getTable(string key) {
		// Prefixes are tried in array order and the first match wins, so "SkillMes_12" lands in
		// the skillMessage.json table.
		foreach (var tablePrefix in tablePrefixNames_g) {
			if (key.StartsWith(tablePrefix)) {
				return tableCollection_[tablePrefix];
			}
		}
		return null;
	}
	
	private ParameterTable.Map get(string key) {
		MessageTable table = getTable(key);
		return table.get (key);
	}

	/// <summary>
	/// 指定の数nより、メッセージ内の設定数の少ないほうにフォールバック(lengthオーバーしないようにする)
	/// </summary>
	public string getLocalMessageFormat(string key , int amount){
		string message = getMessage (key);
		return convertToLocalMessageFormat (message, amount);
	}

	public string convertToLocalMessageFormat(string format, int amount){
		// Example: format "one,two,three" with amount 2 gives index 1, which is "two". Amount 5
		// clamps to index 2, "three", and amount 0 or below clamps to index 0.
		int index = amount - 1;
		string[] ary = format.Split (',');
		if (ary == null) {
			return format;
		}

		index = Mathf.Clamp (index, 0, ary.Length - 1);
		return ary [index];
	}

	public string getMessageInSentence(string key, int amount = 1)
	{
		// Looks up key plus "_s" first. Only if that result is empty does it fall back to the
		// plain key, passed through NestUtil.convertTextInSentence with the display language.
		var message = getLocalMessageFormat(key + inSentencePostfix_, amount);
		if (string.Empty == message)
		{
			message = NestUtil.convertTextInSentence(
				getLocalMessageFormat(key , amount),
				ServiceLocator<Configs>.Instance.DispLanguage
				);
		}
		return message;
	}
	
	public string getMsgIDInSentence(string key)
	{
		return key + inSentencePostfix_;
	}

	private class MessageTable : TableAccessorCore {
		/// <summary>
		/// Set to the lowercased display language at construction, so a language change reaches a
		/// table only when setup rebuilds it.
		/// </summary>
		private string keyName_ = "jp";

		public MessageTable(string filename) {
			reset(filename, "message");
			keyName_ = ServiceLocator<Configs>.Instance.DispLanguage.ToLower();
		}

		public string getMessage(string key) {
			ParameterTable.Map map = get (key);
			if (map == null) { return string.Empty; }
			string message = string.Empty;
			// A row without a column for the display language yields string.Empty instead of
			// throwing.
			if ( map.ContainsKey(keyName_) )
			{
				message = (string) map[keyName_];
			}
			return message;
		}
	}
}
