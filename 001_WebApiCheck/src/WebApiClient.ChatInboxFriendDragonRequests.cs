/*
 * Builds request arguments for the server's chat, login stamp, inbox, friend, defense monster,
 * assistant, dragon and anima endpoints, and hands each one to httpCall. Each public method
 * creates a fresh Hashtable, fills it with the snake_case keys the server expects, and passes it
 * on with an endpoint path and the caller's Responder. The chat methods take a chat session id as
 * an argument, while every other method reads the SessionId member when it runs, so SessionId must
 * be set before those calls. Requests go to ServerType.Api, except global chat and translation,
 * which use ServerType.ChatApi; all of them pass ErrorBehavior.Default.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

public partial class WebApiClient : MonoBehaviour
{
	/// <summary>
	/// Posts a chat line to chat/send, with fromIndex sent as from_index next to the text;
	/// isTranslate is stored as a raw bool, whereas getAssistantList turns its flag into 0 or 1.
	/// </summary>
	public void sendGuildChat(string chatSessionId, int fromIndex, bool isTranslate, string comment, WebApiClient.Responder responder)
	{
		// args and table name the same Hashtable: args is declared without a value and is assigned
		// table once filling is done, so httpCall receives exactly the object built here. Every
		// method below repeats this pattern.
		Hashtable args, table = new Hashtable();
		// Hashtable.Add throws on a repeated key, so each key may appear only once per method;
		// null values are accepted and stored as they are.
		table.Add("chat_session_id", chatSessionId);
		table.Add("from_index", fromIndex);
		table.Add("text", comment);
		table.Add("is_translate", isTranslate);
		args = table;
		// The trailing null and 0 are passed unchanged by every method in this file, and the
		// Responder is handed straight through with no wrapping added here.
		httpCall("chat/send", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Sends only the session and the translation flag; unlike sendGuildChat and
	/// getChatBattleCalls, no from_index cursor goes with it.
	/// </summary>
	public void getChatAll(string chatSessionId, bool isTranslate, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("is_translate", isTranslate);
		args = table;
		httpCall("chat/get_all", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Needs only the chat session id; getChatReplays, getInstantMsg and getEmagencyAlert send the
	/// same single-key table to their own paths.
	/// </summary>
	public void getChatYells(string chatSessionId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		args = table;
		httpCall("chat/get_yells", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getChatReplays(string chatSessionId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		args = table;
		httpCall("chat/get_replays", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// fromIndex goes out as from_index, the same key that sendGuildChat and requestYell use for
	/// their cursor.
	/// </summary>
	public void getChatBattleCalls(string chatSessionId, int fromIndex, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("from_index", fromIndex);
		args = table;
		httpCall("chat/get_battle_calls", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Two separate cursors are sent, coopFromIndex under from_index and raidFromIndex under
	/// from_raid_index. Both are ints, so swapping them at the call site would not be caught here.
	/// </summary>
	public void getChatCoopFriendCalls(string chatSessionId, int coopFromIndex, int raidFromIndex, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("from_index", coopFromIndex);
		table.Add("from_raid_index", raidFromIndex);
		args = table;
		httpCall("chat/get_coop_friend_calls", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// entryIndex selects one entry within the chat session, under the same entry_index key that
	/// donateYell uses.
	/// </summary>
	public void getReplay(string chatSessionId, int entryIndex, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("entry_index", entryIndex);
		args = table;
		// This is the only method in the file that uses the longer httpCall overload, with one
		// extra true before the responder and another after the 0; what those flags change is
		// decided inside httpCall.
		httpCall("chat/get_replay", args, true, responder, null, 0, true, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Sends from_index together with the text under chat/request_yell, in the same shape as
	/// sendGuildChat but without the translation flag.
	/// </summary>
	public void requestYell(string chatSessionId, int fromIndex, string comment, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("from_index", fromIndex);
		table.Add("text", comment);
		args = table;
		httpCall("chat/request_yell", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// The entry to donate to is named only by entryIndex within the given chat session.
	/// </summary>
	public void donateYell(string chatSessionId, int entryIndex, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("entry_index", entryIndex);
		args = table;
		httpCall("chat/donate_yell", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getInstantMsg(string chatSessionId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		args = table;
		httpCall("chat/get_instant_message", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Calls chat/get_emergency_alert with the chat session id alone.
	/// </summary>
	public void getEmagencyAlert(string chatSessionId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		args = table;
		httpCall("chat/get_emergency_alert", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Same arguments as getChatAll, but sent to chat/get_global on a different server type.
	/// </summary>
	public void getGlobalChat(string chatSessionId, bool isTranslate, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("is_translate", isTranslate);
		args = table;
		// ServerType.ChatApi routes this request to a different server from the guild chat calls,
		// even though it carries the same chat_session_id key. Only three methods in this file use
		// it: getGlobalChat, sendGlobalComment and translateChat.
		httpCall("chat/get_global", args, responder, null, 0, ServerType.ChatApi, ErrorBehavior.Default);
	}

	/// <summary>
	/// Sends text with no from_index and no translation flag, unlike sendGuildChat.
	/// </summary>
	public void sendGlobalComment(string chatSessionId, string comment, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("text", comment);
		args = table;
		httpCall("chat/send_global", args, responder, null, 0, ServerType.ChatApi, ErrorBehavior.Default);
	}

	/// <summary>
	/// id names the chat message to translate and is sent on ServerType.ChatApi.
	/// </summary>
	public void translateChat(string chatSessionId, int id, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("chat_session_id", chatSessionId);
		table.Add("id", id);
		args = table;
		httpCall("chat/translate", args, responder, null, 0, ServerType.ChatApi, ErrorBehavior.Default);
	}

	/// <summary>
	/// From here on, every method reads the SessionId member instead of taking a session argument,
	/// and puts it under session_id rather than chat_session_id.
	/// </summary>
	public void getLoginCampaignStamp(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("loginstamp/campaign", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// getLoginStamp and stampLoginStamp send identical tables and differ only in path, so the
	/// endpoint alone decides whether the stamp is read or applied.
	/// </summary>
	public void getLoginStamp(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("loginstamp/get", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void stampLoginStamp(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("loginstamp/stamp", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Sends nothing but the session id to login_information/get.
	/// </summary>
	public void getLoginInformation(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("login_information/get", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// checkInbox and checkInboxHistory differ only in path, inbox/get_list versus
	/// inbox/get_received.
	/// </summary>
	public void checkInbox(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("inbox/get_list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void checkInboxHistory(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("inbox/get_received", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// The single-id form puts a string under inbox_id.
	/// </summary>
	public void inboxReceive(string id, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("inbox_id", id);
		args = table;
		httpCall("inbox/receive", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// This overload puts the whole ArrayList under the same inbox_id key and the same path as the
	/// single-id form, so that field holds either a string or a list depending on the overload
	/// called.
	/// </summary>
	public void inboxReceive(ArrayList ids, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("inbox_id", ids);
		args = table;
		httpCall("inbox/receive", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// A single item is sold through inbox/sell, with its id under inbox_id.
	/// </summary>
	public void inboxSell(string id, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("inbox_id", id);
		args = table;
		httpCall("inbox/sell", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// The list form changes both the key, to inbox_ids, and the path, to inbox/sells, so the two
	/// inboxSell overloads reach different routes, unlike the two inboxReceive overloads.
	/// </summary>
	public void inboxSell(ArrayList ids, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("inbox_ids", ids);
		args = table;
		httpCall("inbox/sells", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Deletion has only a list form, and the ids go under inbox_id.
	/// </summary>
	public void inboxDelete(ArrayList ids, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("inbox_id", ids);
		args = table;
		httpCall("inbox/delete", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getFriendList(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("friend/get_friend_list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getFriendRequestList(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("friend/get_request_list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// The target user goes under friend_id and the message under text; the accept, cancel, refuse,
	/// release and visit calls below use the same friend_id key without a text.
	/// </summary>
	public void sendFriendRequest(int sendUserId, string msg, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", sendUserId);
		table.Add("text", msg);
		args = table;
		httpCall("friend/send_request", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Accepts the request from acceptUserId by sending it as friend_id.
	/// </summary>
	public void accepFriendtRequest(int acceptUserId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", acceptUserId);
		args = table;
		httpCall("friend/accept_request", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void cancelFriendRequest(int cancelUserId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", cancelUserId);
		args = table;
		httpCall("friend/cancel_request", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void refuseFriendRequest(int refuseUserId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", refuseUserId);
		args = table;
		httpCall("friend/refuse_request", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Ends a friendship through friend/break_off_friendship, naming the user by friend_id.
	/// </summary>
	public void releaseFriend(int releaseUserId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", releaseUserId);
		args = table;
		httpCall("friend/break_off_friendship", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// The ArrayList of user ids is placed whole under target_ids, with no conversion or size check
	/// here.
	/// </summary>
	public void getTargetInfo(ArrayList targetUserIds, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("target_ids", targetUserIds);
		args = table;
		httpCall("friend/get_target_info", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void friendVisit(int friendUserId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", friendUserId);
		args = table;
		httpCall("friend/visit", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getRentalMonsters(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("ex_deck/get_rental_monsters", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Only ids[0], ids[1] and ids[2] are read, and they are placed in a nested table. A list with
	/// fewer than three items makes List&lt;int&gt; throw ArgumentOutOfRangeException before any
	/// request is made, and items past the third are ignored.
	/// </summary>
	public void setRentalMonsters(List<int> ids, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		// target, key and value are aliases, so target.Add(key, value) nests the rentals table
		// inside the top-level args table.
		Hashtable target = table;
		string key = "rentals";
		Hashtable value, rentals = new Hashtable();
		// For ids [12, 34, 56], the rentals entry becomes {1_0: 12, 1_1: 34, 1_2: 56}.
		rentals.Add("1_0", ids[0]);
		rentals.Add("1_1", ids[1]);
		rentals.Add("1_2", ids[2]);
		value = rentals;
		target.Add(key, value);
		args = table;
		httpCall("ex_deck/set_rental_monsters", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getFriendDefenseMonster(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("friend/get_defense_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// id goes out as friend_id together with cost; setGuildDefenseMonster sends the same shape
	/// under member_id instead.
	/// </summary>
	public void setFriendDefenseMonster(int id, int cost, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("friend_id", id);
		table.Add("cost", cost);
		args = table;
		httpCall("friend/set_defense_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getGuildDefenseMonster(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("guild/get_defense_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Same layout as setFriendDefenseMonster, but the id goes under member_id and the path is
	/// guild/set_defense_monster.
	/// </summary>
	public void setGuildDefenseMonster(int id, int cost, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("member_id", id);
		table.Add("cost", cost);
		args = table;
		httpCall("guild/set_defense_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getDefenseMonster(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("monster/get_defense_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// monsterId goes out as user_monster_id, with cost, to monster/set_my_defense_monster.
	/// </summary>
	public void setMyDefenseMonster(int monsterId, int cost, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("user_monster_id", monsterId);
		table.Add("cost", cost);
		args = table;
		httpCall("monster/set_my_defense_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getAssistantList(bool isLeague, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		// The bool becomes an int before sending: true goes out as 1 and false as 0. The chat
		// methods, by contrast, send is_translate as a raw bool.
		table.Add("is_league", (!isLeague) ? 0 : 1);
		table.Add("session_id", SessionId);
		args = table;
		httpCall("ex_deck/get_assistant_list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getAssistantOffenseLogs(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("assistant/get_offense_logs", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getAssistantDefenseLogs(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("assistant/get_defense_logs", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// isLimitedRental is passed through as the int it is given, with no conversion or range check,
	/// under a camelCase key unlike the snake_case keys elsewhere; id goes under assistant_id.
	/// </summary>
	public void setAssistantSelectRentalMonster(int id, int isLimitedRental, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("assistant_id", id);
		table.Add("isLimitedRental", isLimitedRental);
		args = table;
		httpCall("assistant/select_rental_monster", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// dragonList and getDragonList send identical tables and differ only in path, dragon/list
	/// versus dragon/get_list.
	/// </summary>
	public void dragonList(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("dragon/list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void getDragonList(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("dragon/get_list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// in_dragonId is a string and is stored under dragon_id as given.
	/// </summary>
	public void setDeckDragon(string in_dragonId, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		args = table;
		httpCall("dragon/set_deck", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void setActiveSkill(string in_dragonId, string in_haveSkillsId, int in_activeSkillsId, int skillSetId, WebApiClient.Responder responder)
	{
		// skillSetId is raised by one before sending, so a caller's 0 goes out as skill_set_id 1
		// and a 2 as 3. setPassiveSkill applies the same shift, so both methods expect the same
		// numbering from callers.
		int skill_set_id = skillSetId + 1;
		// A null skill id is replaced with string.Empty, so skill_id always holds a string. A
		// non-null value is sent unchanged.
		string skill_id = (in_haveSkillsId == null) ? string.Empty : in_haveSkillsId;
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		table.Add("skill_set_id", skill_set_id);
		// in_activeSkillsId fills the slot key, so it is a slot position and not a skill id.
		table.Add("slot", in_activeSkillsId);
		table.Add("skill_id", skill_id);
		args = table;
		httpCall("dragon/set_a_skill", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Mirrors setActiveSkill, with the same +1 shift and null replacement, but posts to
	/// dragon/set_p_skill and takes the slot from in_passiveSkillId.
	/// </summary>
	public void setPassiveSkill(string in_dragonId, string in_haveSkillsId, int in_passiveSkillId, int skillSetId, WebApiClient.Responder responder)
	{
		int skill_set_id = skillSetId + 1;
		string skill_id = (in_haveSkillsId == null) ? string.Empty : in_haveSkillsId;
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		table.Add("skill_set_id", skill_set_id);
		table.Add("slot", in_passiveSkillId);
		table.Add("skill_id", skill_id);
		args = table;
		httpCall("dragon/set_p_skill", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Sends the dragon_id, have_skills_id and action_time trio. The cancel and finish calls send
	/// the same keys, and finish adds use_gem. Here a null in_haveSkillsId is stored as null,
	/// without the replacement that setActiveSkill makes.
	/// </summary>
	public void setUpgradeSkillDragon(string in_dragonId, string in_haveSkillsId, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		table.Add("have_skills_id", in_haveSkillsId);
		// in_actTime is a long and is stored without conversion, as in every action_time entry in
		// this file.
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("dragon/upgrade_skill", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Same arguments as setUpgradeSkillDragon, posted to dragon/upgrade_skill_cancel.
	/// </summary>
	public void setUpgradeSkillCancelDragon(string in_dragonId, string in_haveSkillsId, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		table.Add("have_skills_id", in_haveSkillsId);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("dragon/upgrade_skill_cancel", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Adds in_useGem under use_gem on top of the upgrade trio, posted to
	/// dragon/upgrade_skill_finish.
	/// </summary>
	public void setUpgradeSkillFinshDragon(string in_dragonId, string in_haveSkillId, int in_useGem, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		table.Add("have_skills_id", in_haveSkillId);
		table.Add("use_gem", in_useGem);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("dragon/upgrade_skill_finish", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// No dragon id is sent; the request carries only the session, use_gem and action_time.
	/// </summary>
	public void hpRecoveryFinishDragon(int useGem, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("use_gem", useGem);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("dragon/hp_recovery_finish", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// addLevel goes out as add_level for the dragon named by in_dragonId.
	/// </summary>
	public void levelUpDragon(string in_dragonId, int addLevel, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("dragon_id", in_dragonId);
		table.Add("add_level", addLevel);
		args = table;
		httpCall("dragon/level_up", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	public void animaList(WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		args = table;
		httpCall("anima/list", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Starts a charge in slot in_slotId; the anima is named by the in_animaIdName string under
	/// anima_id, with action_time.
	/// </summary>
	public void animaChrage(int in_slotId, string in_animaIdName, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("slot_id", in_slotId);
		table.Add("anima_id", in_animaIdName);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("anima/charge", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// The cancel names only the slot and sends no anima_id, so the server must work out the anima
	/// from slot_id.
	/// </summary>
	public void animaChragaCancel(int in_slotId, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("slot_id", in_slotId);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("anima/charge_cancel", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// Finishing adds use_gem to the slot_id and action_time that the cancel sends, and again has
	/// no anima_id.
	/// </summary>
	public void animaChrageFinish(int in_slotId, int in_useGem, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("slot_id", in_slotId);
		table.Add("use_gem", in_useGem);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("anima/charge_finish", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}

	/// <summary>
	/// An upgrade names the anima only by anima_id and sends no slot_id, the reverse of the charge
	/// cancel and finish calls.
	/// </summary>
	public void animaUpgrade(string in_animaIdName, long in_actTime, WebApiClient.Responder responder)
	{
		Hashtable args, table = new Hashtable();
		table.Add("session_id", SessionId);
		table.Add("anima_id", in_animaIdName);
		table.Add("action_time", in_actTime);
		args = table;
		httpCall("anima/upgrade", args, responder, null, 0, ServerType.Api, ErrorBehavior.Default);
	}
}
