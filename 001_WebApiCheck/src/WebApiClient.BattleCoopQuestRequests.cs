public partial class WebApiClient : UnityEngine.MonoBehaviour {
	/// <summary>
	/// Reports an event stage result to battle/event/finish. Gold, mana and gran are grouped into
	/// one nested "resources" table, and everything else goes into the request flat. The areaId
	/// argument is sent as "event_id" and eventId as "stage_id", so callers pass the event
	/// identifier first and the stage second. It passes 3 as the fifth httpCall argument and uses
	/// ShowDialogOneButtonRetry, as coopQuestFinish and finishPvpBattle also do.
	/// </summary>
	public void finishEventBattle(string areaId, string eventId, int starCount, float resulRtatio, System.Collections.ArrayList crystals, int gold, int mana, int gran, int dragonHp, int brokenParts, int clearProcessTime, System.Collections.ArrayList useAnimaSlots, System.Collections.Hashtable continueData, System.Collections.Hashtable attackLog, System.Collections.Hashtable useUnitLog, WebApiClient.Responder responder) {
		// The totals get their own table so they reach httpCall as a single "resources" value.
		// Each key is added once; Hashtable.Add would throw ArgumentException if a key were added
		// twice.
		System.Collections.Hashtable resources = new System.Collections.Hashtable();
		resources.Add("gold", gold);
		resources.Add("mana", mana);
		resources.Add("gran", gran);

		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		// SessionId is read when the request is built, so it has to be set before any of these
		// calls. Every method here sends it except rotateChatSession, getChatStatus and
		// getGuildChat.
		parameters.Add("session_id", SessionId);
		parameters.Add("event_id", areaId);
		parameters.Add("stage_id", eventId);
		parameters.Add("stars", starCount);
		parameters.Add("result_ratio", resulRtatio);
		parameters.Add("crystals", crystals);
		parameters.Add("used_anima_slots", useAnimaSlots);
		parameters.Add("resources", resources);
		parameters.Add("continue", continueData);
		parameters.Add("now_dragon_hp", dragonHp);
		parameters.Add("breaked_bossnode_count", brokenParts);
		parameters.Add("attack_log", attackLog);
		parameters.Add("use_unit_log", useUnitLog);
		parameters.Add("clear_process_time", clearProcessTime);
		// Hashtable does not keep insertion order, so the order of the Add calls above does not
		// matter. Only the key names and values reach httpCall.
		httpCall("battle/event/finish", parameters, responder, null, 3, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
	}
	
	/// <summary>
	/// Sends the same event_id/stage_id pair as finishEventBattle, again with areaId under
	/// "event_id". It uses NeglectAndSkip rather than the retry dialog, the same choice
	/// cancelPvpBattle and coopQuestCancel make.
	/// </summary>
	public void cancelEventBattle(string areaId, string eventId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("event_id", areaId);
		parameters.Add("stage_id", eventId);
		httpCall("battle/event/cancel", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.NeglectAndSkip);
	}
	
	/// <summary>
	/// Asks for a PvP opponent. The match type is not a parameter: it is read from the Configs
	/// instance in ServiceLocator at call time, and its enum value is cast to int and sent as
	/// "use_shield_user". retryCount is passed through unchanged as "retry". This call uses the
	/// longer httpCall overload with two extra true flags, like the revenge, finish, replay and
	/// mock finish calls.
	/// </summary>
	public void battlePvpGetTarget(int retryCount, WebApiClient.Responder responder) {
		Configs.PvpMatchType matchType = ServiceLocator<Configs>.Instance.PvpMatchTypeSetting;
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("use_shield_user", (int)matchType);
		parameters.Add("retry", retryCount);
		httpCall("battle/pvp/get_target", parameters, true, responder, null, 0, true, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Starts a revenge match from a defense log entry. defenseLogId is sent as "log_id", the same
	/// key battlePvpShareReplay and getPvpReplayBattle use to name a log.
	/// </summary>
	public void battlePvpRevenge(int defenseLogId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("log_id", defenseLogId);
		httpCall("battle/pvp/revenge", parameters, true, responder, null, 0, true, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Starts a PvP battle with key sent as "battle_key", the same key name that finishPvpBattle
	/// and cancelPvpBattle send. The assistant ids go under the short keys "a_id" and "am_id",
	/// while startMockBattle spells these keys out. The fifth httpCall argument is 1, matching
	/// coopQuestStart, and errors use the retry dialog.
	/// </summary>
	public void startPvpBattle(string key, int assistantId, int assistantMonsterId, int deckId, int battalePointCount, int tutorial, int bpRate, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("battle_key", key);
		parameters.Add("a_id", assistantId);
		parameters.Add("am_id", assistantMonsterId);
		parameters.Add("deck_id", deckId);
		parameters.Add("tutorial", tutorial);
		httpCall("battle/pvp/start", parameters, responder, null, 1, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
	}
	
	/// <summary>
	/// Reports a PvP result and sends the largest request in this class. Resources and defensive
	/// kill counts are each nested into their own table, lists and logs pass through as the caller
	/// built them, and the raw replay bytes are added directly. Several names change on the wire:
	/// brokenBuildingIds becomes "brokens", brokenTrapIds becomes "used_traps", offenceDefeated
	/// becomes "defeated_units", offenseDragonDefeat becomes "dest_dragon_count" and
	/// usedCannonBullet becomes "used_cannons". It passes 3 and the retry dialog, as the other
	/// finish calls do.
	/// </summary>
	public void finishPvpBattle(string key, int starCount, float resultRatio, System.Collections.ArrayList crystals, System.Collections.ArrayList crystalPayBuildings, int gold, int mana, int gran, System.Collections.Hashtable makersRobbed, int defFriendKill, int defGuildKill, int defMonsterMakerkill, int offenseDragonDefeat, int dragonHp, System.Collections.ArrayList brokenBuildingIds, System.Collections.ArrayList brokenTrapIds, System.Collections.ArrayList useAnimaSlots, System.Collections.Hashtable offenceDefeated, System.Collections.Hashtable continueData, System.Collections.Hashtable usedCannonBullet, System.Collections.Hashtable attackLog, System.Collections.Hashtable useUnitLog, byte[] replay, WebApiClient.Responder responder) {
		System.Collections.Hashtable resources = new System.Collections.Hashtable();
		resources.Add("gold", gold);
		resources.Add("mana", mana);
		resources.Add("gran", gran);

		// Defensive kills are split by source into friend, guild and the player's own ("my")
		// counts. They are nested so that one "defense_monsters" value carries all three.
		System.Collections.Hashtable defenseMonsters = new System.Collections.Hashtable();
		defenseMonsters.Add("friend", defFriendKill);
		defenseMonsters.Add("guild", defGuildKill);
		defenseMonsters.Add("my", defMonsterMakerkill);

		// This table holds the string "replay" under the key "one", which matches the key the
		// replay bytes are added under below. If either name is changed, change the other too so
		// they stay paired. finishMockBattle builds the same table.
		System.Collections.Hashtable throughEncrypt = new System.Collections.Hashtable();
		throughEncrypt.Add("one", "replay");

		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("battle_key", key);
		parameters.Add("stars", starCount);
		parameters.Add("result_ratio", resultRatio);
		parameters.Add("crystals", crystals);
		parameters.Add("resources", resources);
		// makersRobbed is sent exactly as the caller built it. The player's own gold, mana and
		// gran travel separately under "resources".
		parameters.Add("maker_resources", makersRobbed);
		parameters.Add("defense_monsters", defenseMonsters);
		parameters.Add("brokens", brokenBuildingIds);
		parameters.Add("used_traps", brokenTrapIds);
		parameters.Add("used_anima_slots", useAnimaSlots);
		parameters.Add("defeated_units", offenceDefeated);
		parameters.Add("continue", continueData);
		parameters.Add("now_dragon_hp", dragonHp);
		parameters.Add("dest_dragon_count", offenseDragonDefeat);
		parameters.Add("used_cannons", usedCannonBullet);
		parameters.Add("attack_log", attackLog);
		parameters.Add("use_unit_log", useUnitLog);
		parameters.Add("replay", replay);
		parameters.Add("throughEncrypt", throughEncrypt);
		httpCall("battle/pvp/finish", parameters, true, responder, null, 3, true, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
	}
	
	/// <summary>
	/// Abandons the battle named by "battle_key". Like the other cancel calls, it uses
	/// NeglectAndSkip instead of the ShowDialogOneButtonRetry that the finish calls use.
	/// </summary>
	public void cancelPvpBattle(string key, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("battle_key", key);
		httpCall("battle/pvp/cancel", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.NeglectAndSkip);
	}
	
	/// <summary>
	/// Shares a replay together with the user's text and a type name. The caller supplies the time:
	/// in_nowDate is converted by ClockTimer.getUnixTime and sent as "action_time", so whatever
	/// DateTime is passed in is the time that gets reported.
	/// </summary>
	public void battlePvpShareReplay(string inputText, string typeName, int logId, System.DateTime in_nowDate, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("text", inputText);
		parameters.Add("type", typeName);
		parameters.Add("log_id", logId);
		parameters.Add("action_time", ClockTimer.getUnixTime(in_nowDate));
		httpCall("battle/pvp/share_replay", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Names a specific opponent by user id under "target_id", instead of asking
	/// battle/pvp/get_target to choose one as battlePvpGetTarget does.
	/// </summary>
	public void battleSetPvpTarget(int targetUserId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("target_id", targetUserId);
		httpCall("battle/pvp/set_pvp_target", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Both mock-battle target calls post to battle/pvp/get_target_demo. This one sends manageId as
	/// "manage_id", and the VsOther variant sends "target_id", so the key that is present is what
	/// tells the two requests apart.
	/// </summary>
	public void battleSetTargeMockBattleVsSelf(int manageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("manage_id", manageId);
		httpCall("battle/pvp/get_target_demo", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Same endpoint as battleSetTargeMockBattleVsSelf, differing only in sending targetId under
	/// "target_id" instead of "manage_id".
	/// </summary>
	public void battleSetTargeMockBattleVsOther(int targetId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("target_id", targetId);
		httpCall("battle/pvp/get_target_demo", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Sends only the session id to battle/pvp/check_demo; the responder receives whatever comes
	/// back.
	/// </summary>
	public void checkMockBattleTimes(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("battle/pvp/check_demo", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	//-------------------------------------
	//--          クエスト系             --
	//-------------------------------------
	
	//-- エリア(ページ)情報取得
	public void battleQuestAreaList(WebApiClient.Responder responder) {
		// Needs nothing beyond the session, so it can run before any area id is known.
		// battleQuestAreaStageList is the call that takes an area id.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("battle/quest/area_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	//-- ステージ情報取得
	public void battleQuestAreaStageList(string areaId, WebApiClient.Responder responder) {
		// The area id stays a string and is sent as "area_id", the same key coopQuestAreaStageList
		// uses for the co-op areas.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("area_id", areaId);
		httpCall("battle/quest/area_stage_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Lists events with the session alone. battleEventStageList then takes an id under "event_id".
	/// </summary>
	public void battleEventList(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("battle/event/event_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	//-- クエスト情報取得
	public void battleEventStageList(string aredId, WebApiClient.Responder responder) {
		// The aredId parameter is sent under "event_id", matching the key that finishEventBattle
		// and cancelEventBattle fill from their areaId argument.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("event_id", aredId);
		httpCall("battle/event/event_stage_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	//-------------------------------------
	//--     共闘クエスト                --
	//-------------------------------------
	
	public void coopQuestStart(long roomId, int assistantId, int deckId, int useBp, WebApiClient.Responder responder) {
		// Starts a co-op quest for a room given as a long, as most room calls here take it. useBp
		// is sent as "use_bp". The fifth httpCall argument is 1, matching startPvpBattle, but
		// errors use Default rather than the retry dialog.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		parameters.Add("assistant_id", assistantId);
		parameters.Add("deck_id", deckId);
		parameters.Add("use_bp", useBp);
		httpCall("coop_quest/start", parameters, responder, null, 1, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Mirrors finishEventBattle, with the nested resources table and the same result keys. The
	/// difference is that it names the battle by "room_id" instead of event and stage ids, and it
	/// sends no clear_process_time.
	/// </summary>
	public void coopQuestFinish(long roomId, int starCount, float resulRtatio, System.Collections.ArrayList crystals, int gold, int mana, int gran, int dragonHp, int brokenParts, System.Collections.ArrayList useAnimaSlots, System.Collections.Hashtable continueData, System.Collections.Hashtable attackLog, System.Collections.Hashtable useUnitLog, WebApiClient.Responder responder) {
		System.Collections.Hashtable resources = new System.Collections.Hashtable();
		resources.Add("gold", gold);
		resources.Add("mana", mana);
		resources.Add("gran", gran);

		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		parameters.Add("stars", starCount);
		parameters.Add("result_ratio", resulRtatio);
		parameters.Add("crystals", crystals);
		parameters.Add("used_anima_slots", useAnimaSlots);
		parameters.Add("resources", resources);
		parameters.Add("continue", continueData);
		parameters.Add("now_dragon_hp", dragonHp);
		parameters.Add("breaked_bossnode_count", brokenParts);
		parameters.Add("attack_log", attackLog);
		parameters.Add("use_unit_log", useUnitLog);
		httpCall("coop_quest/finish", parameters, responder, null, 3, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.ShowDialogOneButtonRetry);
	}
	
	/// <summary>
	/// Fetches the co-op area list with only the session, parallel to battleQuestAreaList but under
	/// coop_quest.
	/// </summary>
	public void coopQuestAreaList(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("coop_quest/area_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	
	/// <summary>
	/// Sends areaId as "area_id" to coop_quest/area_stage_list; no stage or room id is involved
	/// yet.
	/// </summary>
	public void coopQuestAreaStageList(string areaId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("area_id", areaId);
		httpCall("coop_quest/area_stage_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Creates a room for an area and stage and attaches the Location read from Configs at call
	/// time. coopQuestRandomJoinRoom, both coopQuestJoinRoom overloads and coopQuestGetRecruitRoom
	/// attach it the same way, but coopQuestRoomList does not.
	/// </summary>
	public void coopQuestCreateRoom(string areaId, string stageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("area_id", areaId);
		parameters.Add("stage_id", stageId);
		parameters.Add("location", ServiceLocator<Configs>.Instance.Location);
		httpCall("coop_quest/create_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Deletes a room by its long id. Unlike the cancel calls, it keeps Default error handling.
	/// </summary>
	public void coopQuestDeleteRoom(long roomId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		httpCall("coop_quest/delete_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Lists rooms for an area and stage. It sends no location, unlike the create and join calls.
	/// </summary>
	public void coopQuestRoomList(string areaId, string stageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("area_id", areaId);
		parameters.Add("stage_id", stageId);
		httpCall("coop_quest/room_list", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Sends area and stage but no room id, so no particular room is named in the request; location
	/// is attached as in coopQuestCreateRoom.
	/// </summary>
	public void coopQuestRandomJoinRoom(string areaId, string stageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("area_id", areaId);
		parameters.Add("stage_id", stageId);
		parameters.Add("location", ServiceLocator<Configs>.Instance.Location);
		httpCall("coop_quest/random_join_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Two overloads share coop_quest/join_room. This one names the room by numeric id under
	/// "room_id", and the other by an entrant number string under "entrant_no". Overload resolution
	/// picks by the first argument: a string selects the entrant_no form, while an int or long
	/// selects this one through implicit widening.
	/// </summary>
	public void coopQuestJoinRoom(long roomId, string areaId, string stageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		parameters.Add("area_id", areaId);
		parameters.Add("stage_id", stageId);
		parameters.Add("location", ServiceLocator<Configs>.Instance.Location);
		httpCall("coop_quest/join_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Sends "entrant_no" in place of "room_id", with the same area, stage and location keys as the
	/// other overload.
	/// </summary>
	public void coopQuestJoinRoom(string entrantNo, string areaId, string stageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("entrant_no", entrantNo);
		parameters.Add("area_id", areaId);
		parameters.Add("stage_id", stageId);
		parameters.Add("location", ServiceLocator<Configs>.Instance.Location);
		httpCall("coop_quest/join_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Leaves the room given by roomId; only the session and "room_id" are sent.
	/// </summary>
	public void coopQuestLeaveRoom(long roomId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		httpCall("coop_quest/leave_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Sends kickUserId under "kick_viewer_id", together with the room it is removed from.
	/// </summary>
	public void coopQuestKickRoom(long roomId, int kickUserId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		parameters.Add("kick_viewer_id", kickUserId);
		httpCall("coop_quest/kick_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Sends only the session; no room id is needed to ask for the joined room.
	/// </summary>
	public void coopQuestGetJoinedRoom(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("coop_quest/get_joined_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	/// <summary>
	/// Sends the room id to coop_quest/call_guild_member. No member ids are passed from this side.
	/// </summary>
	public void coopQuestCallGuildMember(long roomId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		httpCall("coop_quest/call_guild_member", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	/// <summary>
	/// monsterIds is sent unchanged under "user_monster_ids". Its shape is set by the caller and is
	/// not checked here.
	/// </summary>
	public void coopQuestSetCoopDeckMonster(System.Collections.Hashtable monsterIds, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("user_monster_ids", monsterIds);
		httpCall("coop_quest/set_coop_deck_monster", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Has no coopQuest prefix but still posts to coop_quest/set_decks, with the caller's table
	/// under "decks".
	/// </summary>
	public void setCoopDeck(System.Collections.Hashtable decks, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("decks", decks);
		httpCall("coop_quest/set_decks", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Reads the co-op deck monsters back with the session alone, as the counterpart of
	/// coopQuestSetCoopDeckMonster.
	/// </summary>
	public void coopQuestGetCoopDeckMonster(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("coop_quest/get_coop_deck_monster", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// battleScore and level are supplied by the caller and sent as given with the room id; nothing
	/// here computes them.
	/// </summary>
	public void coopQuestRecruit(long roomId, int battleScore, int level, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		parameters.Add("battle_score", battleScore);
		parameters.Add("level", level);
		httpCall("coop_quest/recruit", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Delegates to coopQuestGetRecruitRoom with string.Empty as stageId, so "stage_id" is still in
	/// the request, present but empty, rather than left out.
	/// </summary>
	public void coopQuestGetRecruitRoomByAreaId(string areaId, WebApiClient.Responder responder) {
		coopQuestGetRecruitRoom(areaId, string.Empty, responder);
	}
	
	/// <summary>
	/// Sends area, stage and the Configs location to coop_quest/get_recruit_room.
	/// </summary>
	public void coopQuestGetRecruitRoom(string areaId, string stageId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("area_id", areaId);
		parameters.Add("stage_id", stageId);
		parameters.Add("location", ServiceLocator<Configs>.Instance.Location);
		httpCall("coop_quest/get_recruit_room", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Unlike the other room calls, roomId here is an int, so a caller holding a long room id has
	/// to convert it before calling.
	/// </summary>
	public void coopQuestCallFriend(int roomId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		httpCall("coop_quest/call_friend", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	/// <summary>
	/// Cancels a co-op quest by room id with NeglectAndSkip, the same error behavior as
	/// cancelEventBattle and cancelPvpBattle.
	/// </summary>
	public void coopQuestCancel(long roomId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("room_id", roomId);
		httpCall("coop_quest/cancel", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.NeglectAndSkip);
	}

	/// <summary>
	/// The parameter names differ from the keys sent: logType goes as "category", userId as
	/// "target_id" and side as "type". Like the other replay calls, it uses the longer httpCall
	/// overload with both extra flags true.
	/// </summary>
	public void getPvpReplayBattle(string logType, int userId, string side, int logId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("category", logType);
		parameters.Add("target_id", userId);
		parameters.Add("type", side);
		parameters.Add("log_id", logId);
		parameters.Add("session_id", SessionId);
		httpCall("battle/pvp/get_replay", parameters, true, responder, null, 0, true, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Fetches a battle's live view by attacker id; only that id and the session are sent.
	/// </summary>
	public void getPvpBattleLiveView(int attacker_id, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("attacker_id", attacker_id);
		httpCall("battle/pvp/get_battle_live_view", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Fetches offense logs with only the session; getPvpDefenseLogs and getBattleLogs follow the
	/// same pattern.
	/// </summary>
	public void getPvpOffenseLogs(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("battle/pvp/get_offense_logs", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Defense log entries supply the ids that battlePvpRevenge sends as "log_id".
	/// </summary>
	public void getPvpDefenseLogs(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("battle/pvp/get_defense_logs", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Despite its general name, this posts to the PvP endpoint battle/pvp/get_battle_logs.
	/// </summary>
	public void getBattleLogs(WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("battle/pvp/get_battle_logs", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	/// <summary>
	/// Claims a defense reward by id; the request carries rewardId under "reward_id" and the
	/// session.
	/// </summary>
	public void getPvpDefenseReward(int rewardId, WebApiClient.Responder responder) {
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("reward_id", rewardId);
		parameters.Add("session_id", SessionId);
		httpCall("battle/pvp/get_defense_reward", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	//-- デモプレイ
	public void startMockBattle(string key, int assistantId, int assistantMonsterId, int deckId, WebApiClient.Responder responder) {
		// Uses the full keys "assistant_id" and "assistant_monster_id" rather than
		// startPvpBattle's "a_id" and "am_id". It passes 0 and Default where startPvpBattle passes
		// 1 and the retry dialog.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("battle_key", key);
		parameters.Add("assistant_id", assistantId);
		parameters.Add("assistant_monster_id", assistantMonsterId);
		parameters.Add("deck_id", deckId);
		httpCall("battle/pvp/start_demo", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	//-- デモプレイ
	public void finishMockBattle(int targetId, int deckId, int assistantId, int assistantMonsterId, int starCount, float resultRatio, byte[] replay, WebApiClient.Responder responder) {
		// Reports a mock battle result. It names the opponent by "target_id" and repeats the deck
		// and assistant ids instead of sending a battle_key. The throughEncrypt table pairs "one"
		// with "replay" exactly as finishPvpBattle does, so keep it in step with the replay key.
		// The fifth httpCall argument is 0 here, not the 3 used by finishPvpBattle.
		System.Collections.Hashtable throughEncrypt = new System.Collections.Hashtable();
		throughEncrypt.Add("one", "replay");

		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		parameters.Add("target_id", targetId);
		parameters.Add("deck_id", deckId);
		parameters.Add("assistant_id", assistantId);
		parameters.Add("assistant_monster_id", assistantMonsterId);
		parameters.Add("stars", starCount);
		parameters.Add("result_ratio", resultRatio);
		parameters.Add("replay", replay);
		parameters.Add("throughEncrypt", throughEncrypt);
		httpCall("battle/pvp/finish_demo", parameters, true, responder, null, 0, true, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	public void createChatSession(WebApiClient.Responder responder) {
		// This is the only chat call here that sends SessionId. The other chat calls identify
		// themselves by chat_session_id alone, so a chat session id must be held before they are
		// used.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("session_id", SessionId);
		httpCall("chat/create_session", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	public void rotateChatSession(string chatSessionId, WebApiClient.Responder responder) {
		// Sends only the chat session id it is given; SessionId is not included.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("chat_session_id", chatSessionId);
		httpCall("chat/rotate_session", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	public void getChatStatus(string chatSessionId, WebApiClient.Responder responder) {
		// Despite the method name, this posts to chat/get_revisions, keyed by the chat session id.
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("chat_session_id", chatSessionId);
		httpCall("chat/get_revisions", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
	
	public void getGuildChat(string chatSessionId, bool isTranslate, int fromIndex, WebApiClient.Responder responder) {
		// fromIndex is sent as "from_index", and isTranslate is sent as a bool rather than an int
		// under "is_translate".
		System.Collections.Hashtable parameters = new System.Collections.Hashtable();
		parameters.Add("chat_session_id", chatSessionId);
		parameters.Add("from_index", fromIndex);
		parameters.Add("is_translate", isTranslate);
		httpCall("chat/get_entries", parameters, responder, null, 0, WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}
}
