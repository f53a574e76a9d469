/*
 * Wraps one server endpoint per method on the partial WebApiClient, covering mini ranking, guild
 * ranking, news, global and regular raid bosses, announcements, purchases, illustrated events,
 * daily missions, reports, omotenashi, clothes and social account IDs. Every method builds a fresh
 * Hashtable whose first entry is session_id, read from SessionId at call time, adds its own
 * arguments under the server's key names, and hands the route string and the Responder to
 * httpCall. No method returns data; results reach the caller only through the Responder. Some
 * calls pass extra httpCall arguments (a boolean, a count, a server type or an error behavior)
 * that the rest leave out.
 */
using System.Collections;

/// <summary>
/// Web API
/// </summary>
public partial class WebApiClient : UnityEngine.MonoBehaviour {
	/// <summary>
	/// 指定した募集の構成を取得します。
	/// </summary>
	public void getMiniRankingLogDetail(int openId, int groupId, Responder responder)
	{
		// The log is chosen by the pair of open_id and group_id, so both must come from the same
		// entry. The extra true argument is passed by the four mini_ranking calls and by no other
		// call in this file.
		httpCall(
			"mini_ranking/get_log_detail",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "open_id" , 	openId },
				{ "group_id", 	groupId },
			},
			true,
			responder);
	}

	/// <summary>
	/// 指定した募集のデッキ一覧を取得します。
	/// </summary>
	public void getMiniRankingDecks(Responder responder)
	{
		// Only the session is sent, so the server decides which user's decks come back.
		httpCall(
			"mini_ranking/get_decks",
			new Hashtable {
				{ "session_id",	SessionId },
			},
			true,
			responder);
	}

	/// <summary>
	/// デッキを登録します。
	/// </summary>
	public void setMiniRankingDecks(Hashtable decks, Responder responder)
	{
		// The caller's decks Hashtable is nested as is under "decks", so its layout must already
		// match what mini_ranking/set_decks expects.
		httpCall(
			"mini_ranking/set_decks",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "decks" , 	decks },
			},
			true,
			responder);
	}
	
	/// <summary>
	/// ミニレイド偵察
	/// </summary>
	public void miniRankingScout(int targetId, Responder responder)
	{
		// The scouted target goes out as target_id. Like the other mini_ranking calls, this one
		// passes the extra true argument.
		httpCall(
			"mini_ranking/scout",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "target_id" , 	targetId },
			},
			true,
			responder);
	}

	/// <summary>
	/// 指定した範囲の他の部屋ランキングを取得します。
	/// </summary>
	public void getGuildBattleRanking(
		int startIndex,
		int count,
		Responder responder)
	{
		// The parameters are renamed for the server: startIndex 20 with count 10 sends offset 20
		// and limit 10, asking for a slice of the ranking rather than the whole list.
		httpCall(
			"guild_tournament/get_guild_ranking",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "offset",		startIndex },
				{ "limit",		count },
			},
			responder);
	}

	/// <summary>
	/// 対戦ランキングの日程を取得します。
	/// </summary>
	public void getGuildBattleRankingSchedule(Responder responder)
	{
		// Shares the guild_tournament prefix with the ranking call but needs no paging values.
		httpCall(
			"guild_tournament/get_guild_ranking_time",
			new Hashtable {
				{ "session_id",	SessionId },
			},
			responder);
	}
	#region - news

	/// <summary>
	/// 最新情報の各種カウントを取得します。
	/// </summary>
	public void getNewsCounts(Responder responder)
	{
		// Sends nothing but the session; the counts are read from the response by the responder.
		httpCall(
			"news/get_counts",
			new Hashtable {
				{ "session_id",	SessionId },
			},
			responder);
	}

	/// <summary>
	/// プレゼントBOXの件数だけ取得します。
	/// </summary>
	public void getInboxCount(Responder responder)
	{
		// Uses its own route, news/get_present_inbox, rather than reading the inbox figure out of
		// getNewsCounts.
		httpCall(
			"news/get_present_inbox",
			new Hashtable {
				{ "session_id",	SessionId },
			},
			responder);
	}

	/// <summary>
	/// 最新情報のIDリストを指定した値で上書きします。
	/// </summary>
	public void setNewsIds(string targetKey, ArrayList ids, Responder responder)
	{
		// targetKey goes out as target_redis_key and names the list being overwritten. The same
		// key must be used with getNewsIds and removeNewsIds to act on the same list.
		httpCall(
			"news/set_ids",
			new Hashtable {
				{ "session_id",			SessionId },
				{ "target_redis_key",	targetKey },
				{ "set_ids",			ids },
			},
			responder);
	}

	/// <summary>
	/// 最新情報のIDリストを取得します。
	/// </summary>
	public void getNewsIds(string targetKey, Responder responder)
	{
		// Takes only the key and no ids, so it reads the list that setNewsIds wrote under that
		// key.
		httpCall(
			"news/get_ids",
			new Hashtable {
				{ "session_id",			SessionId },
				{ "target_redis_key",	targetKey },
			},
			responder);
	}

	/// <summary>
	/// 最新情報のIDを明示して削除する。
	/// </summary>
	public void removeNewsIds(string targetKey, ArrayList ids, Responder responder)
	{
		// Unlike setNewsIds, the ids go under remove_ids, so only the listed entries are named for
		// removal.
		httpCall(
			"news/remove_ids",
			new Hashtable {
				{ "session_id",			SessionId },
				{ "target_redis_key",	targetKey },
				{ "remove_ids",			ids },
			},
			responder);
	}

	/// <summary>
	/// 討伐のお知らせをおいうちで既読にします。
	/// </summary>
	public void clearMonsterNews(Responder responder)
	{
		// No target key or id list is sent; which entries are cleared is decided by the server.
		httpCall(
			"news/clear_monster",
			new Hashtable {
				{ "session_id",			SessionId },
			},
			responder);
	}
	#endregion

	#region - global_raidboss
	/// <summary>
	/// 募集の一覧を取得します。
	/// </summary>
	public void globalRaidGetList(Responder responder)
	{
		// Sends only the session and reads the global list, separate from raidGetList's
		// raidboss/get_list.
		httpCall(
			"global_raidboss/get_list",
			new Hashtable {
				{ "session_id",	SessionId },
			},
			responder);
	}
	/// <summary>
	/// 参加募集所を作成します
	/// </summary>
	public void globalRaidEntry(int bossId, Responder responder)
	{
		// Same shape as raidEntry but on the global_raidboss route, with the boss under
		// raidboss_id.
		httpCall(
			"global_raidboss/entry",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "raidboss_id", bossId},
			},
			responder);
	}
	/// <summary>
	/// 戦闘を開始します。
	/// </summary>
	public void globalRaidStart(int bossId, int localRoomId, int deckId, int assistantId, int assistantMonsterId, Responder responder)
	{
		// Unlike raidStart, this also sends local_room_id. Both start calls pass 1 after null to
		// httpCall, where the finish calls pass 3.
		httpCall(
			"global_raidboss/battle_start",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
				{ "local_room_id" , localRoomId},
				{ "deck_id", deckId},
				{ "assistant_id", assistantId},
				{ "assistant_monster_id", assistantMonsterId},
			},
			responder,
			null,
			1);
	}
	/// <summary>
	/// 戦闘終了
	/// </summary>
	public void globalRaidFinish(
		int bossId,
		int dragonHp,
		string hash,
		Hashtable useUnitLog,
		long time,
		Responder responder)
	{
		// Sends the hash under the key grhash. globalRaidResult hits the same route with the same
		// values but names that key hash, so the server sees a different field.
		httpCall(
			"global_raidboss/battle_end",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
				{ "use_unit_log", useUnitLog},
				{ "now_dragon_hp", dragonHp },
				{ "action_time", time},
				{ "grhash", hash },
			},
			responder,
			null,
			3);
	}

	/// <summary>
	/// 結果表示
	/// </summary>
	/// <param name="bossId"></param>
	/// <param name="dragonHp"></param>
	/// <param name="hash"></param>
	/// <param name="useUnitLog"></param>
	/// <param name="time"></param>
	/// <param name="responder"></param>
	public void globalRaidResult(
		int bossId,
		int dragonHp,
		string hash,
		Hashtable useUnitLog,
		long time,
		Responder responder)
	{
		// Identical to globalRaidFinish except that the hash goes under hash instead of grhash;
		// everything else, including the trailing 3, matches.
		httpCall(
			"global_raidboss/battle_end",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
				{ "use_unit_log", useUnitLog},
				{ "now_dragon_hp", dragonHp },
				{ "action_time", time},
				{ "hash", hash },
			},
			responder,
			null,
			3);
	}

	/// <summary>
	/// クローズ報酬を受け取る
	/// </summary>
	/// <param name="bossId"></param>
	/// <param name="responder"></param>
	public void globalRaidGetCloseReward(int bossId, Responder responder)
	{
		// Takes only the boss id; the reward itself arrives through the responder.
		httpCall(
			"global_raidboss/get_close_reward",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "raidboss_id", bossId},
			},
			responder);
	}

	#endregion

	#region - raidboss

	/// <summary>
	/// 指定したレイドボスへの呼びかけを行います。
	/// </summary>
	public void raidCallBoss(int bossId, int difficulty, Responder responder)
	{
		// This call names the boss boss_id and adds difficulty, while every other raidboss call
		// here uses raidboss_id, so the two key names must not be swapped.
		httpCall(
			"raidboss/call_boss",
			new Hashtable {
				{ "session_id",	SessionId },
				{ "boss_id",	bossId },
				{ "difficulty",	difficulty },
			},
			responder);
	}

	/// <summary>
	/// 参加中ボスの件数を取得します。
	/// </summary>
	public void getRaidActiveCount(Responder responder)
	{
		// Session only; the count is read from the response.
		httpCall(
			"raidboss/get_active_count",
			new Hashtable {
				{ "session_id", SessionId },
			},
			responder);
	}

	/// <summary>
	/// 挑戦中のレイドボスの一覧を取得します。
	/// </summary>
	public void raidGetList(Responder responder)
	{
		// Session only; this is the raidboss/get_list route, distinct from the global_raidboss
		// one.
		httpCall(
			"raidboss/get_list",
			new Hashtable {
				{ "session_id", SessionId },
			},
			responder);
	}

	/// <summary>
	/// 戦闘を開始します。
	/// </summary>
	public void raidStart(int bossId, int deckId, int assistantId, int assistantMonsterId, Responder responder)
	{
		// Same fields as globalRaidStart minus local_room_id, sent to raidboss/start.
		httpCall(
			"raidboss/start",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
				{ "deck_id", deckId},
				{ "assistant_id", assistantId},
				{ "assistant_monster_id", assistantMonsterId},
			},
			responder,
			null,
			1);
	}

	/// <summary>
	/// 戦闘を終了します。
	/// </summary>
	public void raidFinish(
		int bossId,
		int damage,
		int dragonHp,
		ArrayList crystals,
		Hashtable continues,
		Hashtable attackLog,
		Hashtable useUnitLog,
		long time,
		Responder responder,
		int state,
		int retreat)
	{
		// The fullest finish call: it adds damage, crystals, state and retreat beyond the shorter
		// overloads. continues goes under the singular key continue. It is the only call in this
		// file that passes ErrorBehavior.ShowDialogOneButtonRetry.
		httpCall(
			"raidboss/finish",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
				{ "damage", damage},
				{ "crystals", crystals },
				{ "continue", continues },
				{ "attack_log", attackLog },
				{ "use_unit_log", useUnitLog},
				{ "now_dragon_hp", dragonHp },
				{ "action_time", time},
				{ "state", state},
				{ "retreat", retreat},
			},
			responder,
			null,
			3,
			ServerType.Api,
			ErrorBehavior.ShowDialogOneButtonRetry);
	}

	// The same without a unit-use log.
	public void raidFinish(int bossId, int dragonHp, Hashtable continues, Hashtable attackLog, long time, Responder responder)
	{
		// Forwards to the seven-argument overload with a null useUnitLog. Hashtable accepts null
		// values, so use_unit_log is still sent, with a null value.
		raidFinish(bossId, dragonHp, continues, attackLog, null, time, responder);
	}

	/// <summary>
	/// ボス戦を終了します。
	/// </summary>
	public void raidFinish(
		int bossId,
		int dragonHp,
		Hashtable continues,
		Hashtable attackLog,
		Hashtable useUnitLog,
		long time,
		Responder responder)
	{
		// Omits damage, crystals, state and retreat and passes no server type or error behavior,
		// unlike the eleven-argument overload on the same route.
		httpCall(
			"raidboss/finish",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
				{ "continue", continues },
				{ "attack_log", attackLog },
				{ "use_unit_log", useUnitLog},
				{ "now_dragon_hp", dragonHp },
				{ "action_time", time},
			},
			responder,
			null,
			3);
	}

	/// <summary>
	/// 指定したレイドボスを撤退します
	/// </summary>
	public void raidCancel(int bossId, Responder responder)
	{
		// Passes 0 where the start and finish calls pass 1 or 3, and is the only call here that
		// uses ErrorBehavior.NeglectAndSkip.
		httpCall(
			"raidboss/cancel",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
			},
			responder,
			null,
			0,
			ServerType.Api,
			ErrorBehavior.NeglectAndSkip);
	}

	/// <summary>
	/// ギルド員にメッセージと共にボスへの参戦募集を行います。
	/// </summary>
	public void raidCallGuildMembers(int bossId, Responder responder)
	{
		// The three call_* methods differ only in route; each sends just the session and
		// raidboss_id.
		httpCall(
			"raidboss/call_guild_members",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
			},
			responder);
	}

	/// <summary>
	/// おすすめのユーザーにメッセージと共にボスへの参戦募集を行います
	/// </summary>
	public void raidCallRecomendedUsers(int bossId, Responder responder)
	{
		// The route is spelled call_recomended_users and must match the server's spelling exactly.
		httpCall(
			"raidboss/call_recomended_users",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
			},
			responder);
	}

	/// <summary>
	/// 現在プレイ中の仲良しユーザーにメッセージと共にボスへの参戦募集を行います
	/// </summary>
	public void raidCallFriends(int bossId, Responder responder)
	{
		// The route is call_friend, singular, even though the method is named raidCallFriends.
		httpCall(
			"raidboss/call_friend",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
			},
			responder);
	}

	/// <summary>
	/// 参加募集所を作成します
	/// </summary>
	public void raidEntry(int bossId, Responder responder)
	{
		// Mirrors globalRaidEntry on the raidboss route.
		httpCall(
			"raidboss/entry",
			new Hashtable {
				{ "session_id", SessionId },
				{ "raidboss_id", bossId},
			},
			responder);
	}
	#endregion

	#region announce

	/// <summary>
	/// 運営からのお知らせリストを取得します。
	/// バイナリは含まれるイベント一覧になります。
	/// イベントのアセットバンドルをダウンロードする為のIDリスト(announceIDList)はストリングで返って来ます。
	/// </summary>
	public void getAnnounceList(Responder responder)
	{
		// Only the session is sent; any ID list comes back in the response.
		httpCall(
				"announce/get_list",
				new Hashtable {
				{ "session_id", SessionId },
			},
				responder);
	}

	#endregion

	#region purchase
	/// <summary>
	/// 購入処理(最終的にPGaが反映されるのみ)
	/// </summary>
	/// <param name="responder"></param>
	/// <param name="purchaseKey">Purchase key.</param>
	/// <param name="purchaseId">Purchase identifier.</param>
	public void applyPurchase(Responder responder, string purchaseKey, string purchaseId, string ccode)
	{
		// The ccode parameter is sent as currency_code next to the key and id.
		httpCall(
				"purchase/apply",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "purchase_key",	purchaseKey },
			{ "purchase_id",	purchaseId },
			{ "currency_code",	ccode }
		},
				responder);
	}

	/// <summary>
	/// ソーシャルPGa購入決定
	/// </summary>
	public void addPGemIOS(Responder responder, string purchaseKey, string receiptData, string currencycode, float price)
	{
		// price goes out as a float, and price_int is a fixed string literal, where the Android
		// call sends priceAmountMicros.
		httpCall(
				"purchase/add_pgem_by_ios",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "purchase_key",	purchaseKey },
			{ "receipt_data",	receiptData },
			{ "currency_code",	currencycode },
			{ "price",			price },
			{ "price_int",		"not_exist_iOS" }
		},
				responder);
	}

	/// <summary>
	/// ソーシャルPGa購入決定 Android
	/// </summary>
	public void addPGemAndroid(Responder responder, string purchaseKey, string signedData, string signature, string currencycode, float price, string priceAmountMicros)
	{
		// The signed data and its signature are sent as separate fields. priceAmountMicros is
		// passed through as a string under price_int, next to the float price.
		httpCall(
				"purchase/add_pgem_by_android",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "purchase_key",	purchaseKey },
			{ "signed_data",	signedData },
			{ "signature",		signature },
			{ "currency_code",	currencycode },
			{ "price",			price },
			{ "price_int",		priceAmountMicros }
		},
				responder);
	}
	#endregion;

	// 挿絵イベントのためここから追加

	#region 学園表挿絵

	/// <summary>
	/// 未読グループリストの取得
	/// </summary>
	public void getInsertEventGroupList(Responder responder)
	{
		// Besides the session, every call sends sr with the constant 2; no caller can change it.
		httpCall(
				"insert_event/get_unread_group_list",
				new Hashtable
		{
			{ "session_id",	SessionId },
			{ "sr", 2 }
		},
				responder);
	}

	/// <summary>
	/// 挿絵イベントを既読にする
	/// </summary>
	public void setInsertEventAlreadyRead(
		int groupId,
		string eventId,
		Responder responder)
	{
		// The group is an int but the event id is a string, and both are sent as given.
		httpCall(
			"insert_event/set_already_read",
			new Hashtable {
				{ "session_id", SessionId },
				{ "group_id", groupId },
				{ "event_id", eventId },
			},
			responder);
	}
	#endregion

	#region デイリーミッション
	/// <summary>
	/// 現在引き受けているミッション一覧を取得
	/// </summary>
	public void getDailyMissionList(Responder responder)
	{
		// Session only; the list comes back through the responder.
		httpCall(
				"daily_mission/get_list",
				new Hashtable { { "session_id", SessionId }, },
				responder);
	}

	/// <summary>
	/// ミッションを受注する
	/// </summary>
	public void orderDailyMission(int missionId, Responder responder)
	{
		// missionId is sent under order_id, not a mission key.
		httpCall(
				"daily_mission/accept",
				new Hashtable
		{
			{ "session_id", SessionId },
			{ "order_id", missionId }
		},
				responder);
	}

	/// <summary>
	/// Sends no mission id, only the session, so it names no particular mission.
	/// </summary>
	public void cancelDailyMission(Responder responder)
	{
		httpCall(
				"daily_mission/cancel",
				new Hashtable { { "session_id", SessionId }, },
				responder);
	}

	/// <summary>
	/// 報酬受取
	/// </summary>
	public void getDailyMissionReward(Responder responder)
	{
		// Like the cancel call, it sends only the session and no mission id.
		httpCall(
				"daily_mission/get_reward",
				new Hashtable { { "session_id", SessionId }, },
				responder);
	}
	#endregion

	#region 報告フォーム
	/// <summary>
	/// 報告フォームの送信
	/// </summary>
	/// <param name="selectionId">Selection identifier.</param>
	/// <param name="targetId">Target identifier.</param>
	/// <param name="responder">Responder.</param>
	public void problemReport(int selectionId, int targetId, Responder responder)
	{
		// selectionId goes out as problem_id and targetId as target_id.
		httpCall(
				"report_problem/send",
				new Hashtable
		{
			{ "session_id", SessionId },
			{ "problem_id", selectionId },
			{ "target_id", targetId }
		},
				responder);
	}
	#endregion

	#region おもてなし機能
	/// <summary>
	/// おもてなし機能を解放する為のフレンドID送信
	/// </summary>
	public void addOmotenashiId(string omotenashiID, Responder responder)
	{
		// Add and remove hit different routes but send the same two fields, so one id string fits
		// both.
		httpCall(
				"omotenashi/add_omotenashi_id",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "omotenashi_id",	omotenashiID }
		},
				responder);
	}

	/// <summary>
	/// おもてなし機能で使用したフレンドIDの削除
	/// </summary>
	public void removeOmotenashiId(string omotenashiID, Responder responder)
	{
		// Sends the same omotenashi_id key as addOmotenashiId.
		httpCall(
				"omotenashi/remove_omotenashi_id",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "omotenashi_id",	omotenashiID }
		},
				responder);
	}
	#endregion

	#region 着替え
	/// <summary>
	/// 着替え: 現在の着替えリストを取得(購入状態も)
	/// </summary>
	public void getEquipment(Responder responder)
	{
		// Session only; list and purchase state come back in one response.
		httpCall(
				"equipment/get_equipment_list",
				new Hashtable { { "session_id", SessionId }, },
				responder);
	}

	/// <summary>
	/// 着替え: 売の着用を変更する.
	/// </summary>
	/// <param name="type">変更対象箇所(Card.ClothesType)</param>
	/// <param name="ids">着替えのID</param>
	/// <param name="isAvatarEnabled">零君以外が着てる時にアバターを使用するか</param>
	/// <param name="responder">Callbacks</param>
	public void setEquipment(int type, ArrayList ids, bool isAvatarEnabled, Responder responder)
	{
		// ids go under clothes_ids and the bool under use_avatar. type chooses which slot the list
		// is applied to.
		httpCall(
				"equipment/set_equipment",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "type",			type },
			{ "clothes_ids",	ids },
			{ "use_avatar",		isAvatarEnabled }
		},
				responder);
	}

	/// <summary>
	/// 着替え: 着替えの売数を取得.
	/// </summary>
	/// <param name="responder">Responder.</param>
	public void getClothesList(Responder responder)
	{
		// Separate route from get_equipment_list, though it too sends only the session.
		httpCall(
				"equipment/get_clothes_list",
				new Hashtable
		{
			{ "session_id", SessionId }
		},
				responder);
	}

	/// <summary>
	/// 着替え: 着替えの購入.
	/// </summary>
	/// <param name="ids">購入したい着替えのIDのリスト</param>
	/// <param name="payHash">
	/// 支払いの内訳Hashtable.
	/// {Const.Param.Clothes.PGem, プレミアムジェム数}
	/// {Const.Param.Clothes.Money, ゼニー数}
	/// {Const.Param.Clothes.Ticket, {{チケットのID, 消費枚数},チケットのID,消費枚数},...} 
	/// の最低限ある方でまぜまぜ.
	/// </param>
	/// <param name="responder">Responder.</param>
	public void buyClothes(ArrayList ids, Hashtable payHash, Responder responder)
	{
		// payHash is nested unchanged under pay_resources, so its keys and ticket pairs must
		// already be in the server's format.
		httpCall(
				"equipment/buy_clothes",
				new Hashtable
		{
			{ "session_id", SessionId },
			{ "clothes_ids", ids },
			{ "pay_resources", payHash }
		},
				responder);
	}

	/// <summary>
	/// The parts id list is sent under parts, with no other filter.
	/// </summary>
	public void clearShopNewCache(ArrayList partsIds, Responder responder)
	{
		httpCall(
				"equipment/clear_shop_new_cache",
				new Hashtable
		{
			{ "session_id",		SessionId },
			{ "parts", partsIds }
		},
				responder);
	}
	#endregion

	#region Social

	#region GCM ID

	/// <summary>
	/// The four GCM methods differ only in route; each sends the session and gcm_id.
	/// </summary>
	public void getSocialRecordedIdForAndroid(string gcmId, Responder responder)
	{
		httpCall(
			"android_gcm/get_recorded_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gcm_id" ,	gcmId },
			},
			responder);
	}

	public void socialRegistIdForAndroid(string gcmId, Responder responder)
	{
		httpCall(
			"android_gcm/regist_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gcm_id" ,	gcmId },
			},
			responder);
	}

	public void socialUnregistIdForAndroid(string gcmId, Responder responder)
	{
		httpCall(
			"android_gcm/unregist_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gcm_id" ,	gcmId },
			},
			responder);
	}

	public void socialChainIdForAndroid(string gcmId, Responder responder)
	{
		httpCall(
			"android_gcm/chain_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gcm_id" ,	gcmId },
			},
			responder);
	}
	#endregion

	#region GameCenter ID

	/// <summary>
	/// Same four-route pattern as the GCM group, with the id under gamecenter_id.
	/// </summary>
	public void getSocialRecordedIdForIOS(string gameCenterId, Responder responder)
	{
		httpCall(
			"ios_gamecenter/get_recorded_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gamecenter_id" ,	gameCenterId },
			},
			responder);
	}

	public void socialRegistIdForIOS(string gameCenterId, Responder responder)
	{
		httpCall(
			"ios_gamecenter/regist_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gamecenter_id" ,	gameCenterId },
			},
			responder);
	}

	public void socialUnregistIdForIOS(string gameCenterId, Responder responder)
	{
		httpCall(
			"ios_gamecenter/unregist_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gamecenter_id" ,	gameCenterId },
			},
			responder);
	}

	public void socialChainIdForIOS(string gameCenterId, Responder responder)
	{
		httpCall(
			"ios_gamecenter/chain_id",
			new Hashtable
			{
				{ "session_id",	SessionId },
				{ "gamecenter_id" ,	gameCenterId },
			},
			responder);
	}

	#endregion GameCenter ID

	#region FB Alt

	/// <summary>
	/// Unlike the GCM and GameCenter lookups, this sends no id, only type 3 and the session.
	/// </summary>
	public void getFacebookRegistId(Responder responder)
	{
		httpCall(
			"snschain/get_recorded_id",
			new Hashtable
			{
				{ "type",		3 },
				{ "session_id",	SessionId },
			},
			responder);
	}

	/// <summary>
	/// type is 3 in all three snschain calls and must stay the same across them; the id goes under
	/// social_viewer_id.
	/// </summary>
	public void facebookRegistId(string facebookId, Responder responder)
	{
		httpCall(
			"snschain/regist_id",
			new Hashtable
			{
				{ "type",		3 },
				{ "social_viewer_id", facebookId },
				{ "session_id",	SessionId },
			},
			responder);
	}

	/// <summary>
	/// Same fields as facebookRegistId, on the unregist_id route.
	/// </summary>
	public void facebookUnregistId(string facebookId, Responder responder)
	{
		httpCall(
			"snschain/unregist_id",
			new Hashtable
			{
				{ "type",		3 },
				{ "social_viewer_id", facebookId },
				{ "session_id",	SessionId },
			},
			responder);
	}

	#endregion FB Alt

	#endregion Social
}
