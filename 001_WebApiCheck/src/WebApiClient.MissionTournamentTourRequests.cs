// WebApiClient requests that the screens call and the other pieces lack: campaigns, exchange, Facebook friends, lead missions, castle upgrade rewards, guild tournament and tours.
using System.Collections;

public partial class WebApiClient
{
	/// <summary>開催中キャンペーン一覧</summary>
	public void campaignGetList(Responder responder)
	{
		// Each request in this part builds a fresh Hashtable that starts with the current
		// SessionId and hands it to httpCall with the endpoint path. Hashtable.Add throws
		// ArgumentException on a repeated key, so every key must stay unique within one request.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("campaign/get_list", query, responder);
	}

	/// <summary>アイテム交換</summary>
	public void exchangeItem(int exchangeId, int num, Responder responder)
	{
		// exchangeId and num are sent exactly as given, and nothing here checks num for zero or a
		// negative value.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("exchange_id", exchangeId);
		query.Add("num", num);
		httpCall("exchange/exchange_item", query, responder);
	}

	/// <summary>マスタークラウン交換</summary>
	public void exchangeMasterCrown(int exchangeId, Responder responder)
	{
		// This exchange posts under shop/ rather than exchange/ and sends no count, so the request
		// carries only the exchange_id.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("exchange_id", exchangeId);
		httpCall("shop/exchange_master_crown", query, responder);
	}

	/// <summary>Facebook の友達 ID からゲーム内ユーザー情報を取得</summary>
	public void facebookGetUserData(ArrayList facebookIds, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// The caller's ArrayList is placed into the request as given under "fb_ids". An empty list
		// is still added as the value.
		query.Add("fb_ids", facebookIds);
		httpCall("facebook/get_user_data", query, responder);
	}

	/// <summary>Facebook 招待の完了通知</summary>
	public void facebookFinishInvite(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("facebook/finish_invite", query, responder);
	}

	/// <summary>エラー内容をサーバーに記録</summary>
	public void debugUtilSetErrorMemo(string errorMemo, string exceptionMessage, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("memo", errorMemo);
		query.Add("exception", exceptionMessage);
		// This is the only request in this file that passes httpCall's trailing arguments. It
		// passes null, NoteType_IgnoreTimeout, ServerType.Api and ErrorBehavior.NeglectAndSkip, so
		// its failures are handled differently from the other calls here, which rely on httpCall's
		// defaults.
		httpCall("debug_util/set_error_memo", query, responder, null, NoteType_IgnoreTimeout, ServerType.Api, ErrorBehavior.NeglectAndSkip);
	}

	/// <summary>リードミッションの達成確認</summary>
	/// <param name="isGetHint">1 で "hint_list" も返させる (0 なら返さない)</param>
	public void missionCheck(Responder responder, int isGetHint = 0)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// isGetHint is sent as an int flag rather than a bool. A caller that omits it gets the
		// default 0, which by the doc comment checks missions without returning "hint_list".
		query.Add("is_get_hint", isGetHint);
		httpCall("mission/check", query, responder);
	}

	/// <summary>リードミッションのヒント一覧</summary>
	public void missionHintList(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("mission/hint_list", query, responder);
	}

	/// <summary>リードミッションの報酬受け取り</summary>
	public void missionCollectReward(int missionId, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("mission_id", missionId);
		httpCall("mission/collect_reward", query, responder);
	}

	/// <summary>城のアップグレード報酬一覧</summary>
	public void getCSUpgradeRewardList(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("cs_upgrade_reward/get_list", query, responder);
	}

	/// <summary>城のアップグレード報酬受け取り</summary>
	public void acceptCsUpgradeReward(int rewardId, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("reward_id", rewardId);
		httpCall("cs_upgrade_reward/accept", query, responder);
	}

	/// <summary>ギルドトーナメント情報取得</summary>
	public void getGuildTournamentState(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_tournament/get_state", query, responder);
	}

	/// <summary>前回のギルドトーナメント情報取得</summary>
	public void getGuildLastTournamentState(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_tournament/get_last_state", query, responder);
	}

	/// <summary>ギルドトーナメント編成取得</summary>
	public void getGuildTournamentDeck(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_tournament/get_decks", query, responder);
	}

	/// <summary>ギルドトーナメント編成設定</summary>
	public void setGuildTournamentDeck(Hashtable deck, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// The caller's deck Hashtable is nested unchanged under "decks", so it must already use
		// the layout guild_tournament/set_deck_monsters expects. Nothing validates it here.
		query.Add("decks", deck);
		httpCall("guild_tournament/set_deck_monsters", query, responder);
	}

	/// <summary>ギルドトーナメント: ギルドメンバーへのモンスター応援設定</summary>
	public void setGuildTournamentGuildSupport(int monsterId, int targetId, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// The monster is sent as "user_monster_id" and the guild member it supports as
		// "target_id".
		query.Add("user_monster_id", monsterId);
		query.Add("target_id", targetId);
		httpCall("guild_tournament/set_support_monsters", query, responder);
	}

	/// <summary>ギルドトーナメント: ギルドメンバー応援の取得</summary>
	public void getTournamentGuildSuppurts(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_tournament/get_guild_supports", query, responder);
	}

	/// <summary>ギルドトーナメント: 自分の応援設定</summary>
	public void setGuildTournamentMySupport(int monsterId, int cost, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("user_monster_id", monsterId);
		// cost is sent beside the monster exactly as given, and nothing here checks it.
		query.Add("cost", cost);
		httpCall("guild_tournament/set_support_my_monsters", query, responder);
	}

	/// <summary>探索の状態（両方の探索とそのデッキ）</summary>
	public void getTourState(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("tour/get_state", query, responder);
	}

	/// <summary>探索ミッション一覧</summary>
	public void getTourList(tourAssort assort, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// tourAssort is cast to int, so the request carries the enum's numeric value. Renumbering
		// tourAssort members would change what every tour call in this file sends.
		query.Add("assort", (int)assort);
		httpCall("tour/get_list", query, responder);
	}

	/// <summary>探索に出発</summary>
	public void acceptTour(int missionId, ArrayList monsterIds, tourAssort assort, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("mission_id", missionId);
		// monsterIds is placed into the request as given under "monster_ids", and its count and
		// contents are not checked here.
		query.Add("monster_ids", monsterIds);
		query.Add("assort", (int)assort);
		httpCall("tour/accept", query, responder);
	}

	/// <summary>探索報酬の受け取り（ルビーで即時完了も）</summary>
	public void receiveRewardTour(bool doesUseRuby, long actionTime, tourAssort assort, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// The bool becomes 1 or 0, the same int-flag form used for "is_get_hint". The caller's
		// long actionTime is sent unchanged beside it.
		query.Add("use_ruby", doesUseRuby ? 1 : 0);
		query.Add("action_time", actionTime);
		query.Add("assort", (int)assort);
		httpCall("tour/receive_reward", query, responder);
	}

	/// <summary>探索の取りやめ</summary>
	public void cancelTour(tourAssort assort, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// Cancelling identifies the tour only by its assort value; no mission ID is sent.
		query.Add("assort", (int)assort);
		httpCall("tour/cancel", query, responder);
	}
}
