/*
 * Holds one chat line built from a server hash. The hash constructor reads the time, body and
 * viewer_id. A UserId of 0 or less is treated as a system line, with a localized name and fixed
 * defaults. Any other user has optional keys read with fallbacks. The type string is mapped
 * through typeKeys. The int constructor builds a synthetic test line, and setGlobalFirstStatement
 * turns an instance into the global chat intro.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class ChatStatement
{
	public enum ChatType
	{
		Normal,
		System,
		GuildBattle,
		Replay,
		Request,
		RaidBoss,
		Coop,
		FriendCoop,
		FriendRaid,
		GlobalFirstMessage,
	}

	//演出で使用するので消しません
	public bool CanReplay;

	const string timeKey_g    = "time";
	const string bodyKey_g    = "body";
	const string userIdKey_g  = "viewer_id";
	const string typeKey_g    = "type";
	const string nameKey_g    = "name";
	const string optionKey_g  = "options";
	const string authorityKey_g = "authority";
	const string guildNameKey_g = "guild_name";
	const string guildIdKey_g   = "guild_id";
	const string rankKey_g       = "rank";
	const string scoreKey_g      = "battle_score";
	const string languageKey_g   = "language_id";
	const string isTranslatedKey_g = "is_translated";

	public long ChatTime { get; private set; }
	public string Statement { get; set; }
	public bool IsTranslate { get; set; }

	public int Id { get; private set; }
	public ChatType Type { get; private set; }
	public int UserId { get; private set; }
	public string Name { get; private set; }
	public int GuildId { get; private set; }
	public string GuildName { get; private set; }
	public int GuildAuthority { get; private set; }
	public HashAccessor Options { get; private set; }
	public HashAccessor accessor { get; private set; }
	public ChatRequestData YellData;

	public int Rank { get; private set; }
	public int Score { get; private set; }
	public int LanguageId { get; private set; }

	/// <summary>
	/// Maps the server's type string to ChatType. "yell" becomes Request, which goes with YellData.
	/// A string missing from this table makes the indexer in the hash constructor throw
	/// KeyNotFoundException.
	/// </summary>
	static readonly Dictionary<string, ChatType> typeKeys = new Dictionary<string, ChatType>{
		{ "text", ChatType.Normal },
		{ "system", ChatType.System },
		{ "guild_battle", ChatType.GuildBattle },
		{ "replay", ChatType.Replay },
		{ "yell", ChatType.Request },
		{ "raidboss", ChatType.RaidBoss },
		{ "coop", ChatType.Coop },
		{ "coop_friend_call", ChatType.FriendCoop },
		{ "raid_friend_call", ChatType.FriendRaid },
		{ "globalSystem", ChatType.GlobalFirstMessage }
		
	};

	public ChatStatement() {
	}

	public ChatStatement(int id, Hashtable hash){
		accessor = new HashAccessor(hash);
		Id = id;
		ChatTime = accessor.getLong(timeKey_g);
		Statement = accessor.getString(bodyKey_g);
		UserId = accessor.getInt(userIdKey_g);

		// System lines get authority 99, no guild (-1), rank int.MaxValue, score 0, language 1 and
		// no translation.
		if (UserId <= 0) {
			Name = Singleton<MessageTableAccessor>.Instance.getMessage("ChatMsg_system_name");
			GuildAuthority = 99;
			GuildName = string.Empty;
			GuildId = -1;
			Rank = int.MaxValue;
			Score = 0;
			LanguageId = 1;
			IsTranslate = false;
		}else{
			Name = accessor.getString(nameKey_g);
			// For a missing key, authority and guild id fall back to -1, rank to int.MaxValue,
			// score to 0 and language to 1.
			GuildAuthority = (!accessor.hasKey(authorityKey_g)) ? -1 : accessor.getInt(authorityKey_g);
			GuildName = (!accessor.hasKey(guildNameKey_g)) ? string.Empty : accessor.getString(guildNameKey_g);
			GuildId = (!accessor.hasKey(guildIdKey_g)) ? -1 : accessor.getInt(guildIdKey_g);
			Rank = (!accessor.hasKey(rankKey_g)) ? int.MaxValue : accessor.getInt(rankKey_g);
			Score = (!accessor.hasKey(scoreKey_g)) ? 0 : accessor.getInt(scoreKey_g);	
			LanguageId = (!accessor.hasKey(languageKey_g)) ? 1 : accessor.getInt(languageKey_g);
			// The flag is true only when the key exists and its value is true.
			IsTranslate = (accessor.hasKey(isTranslatedKey_g) && accessor.getBool(isTranslatedKey_g)) ? true : false;
		}

		var type = accessor.getString(typeKey_g);
		Type = typeKeys[type];

		// Options stays null when the hash has no "options" key, so readers must check for null.
		if(accessor.hasKey (optionKey_g)){
			Options = accessor[optionKey_g];
		}else{
			Options = null;
		}
	}

	public ChatStatement(int id){
		Id = id;
		ChatTime = 0;
		Statement = "test : " + id.ToString ();

		UserId = id;


		if (UserId <= 0) {
			Name = "system";
			GuildAuthority = 99;
		}else{
			Name = UserId.ToString();
			GuildAuthority = id;
		}

		// Cycles the first three types by id: 0 gives Normal, 1 gives System, 2 gives GuildBattle,
		// 3 gives Normal again.
		Type = (ChatType)(id % 3);
		Options = null;
		GuildName = string.Empty;
	}

	/// <summary>
	/// Statement holds a message-table key here, not display text. Id and UserId of -1 mark the
	/// line as system-made.
	/// </summary>
	public void setGlobalFirstStatement(){
		Id = -1;
		ChatTime = 0;
		Statement = "ChatMsg_global_chat_info";

		UserId = -1;

		Name = "system";

		GuildAuthority = 99;

		GuildName = string.Empty;

		Type = ChatType.GlobalFirstMessage;
		Options = null;

	}
}
