/*
 * Builds the request parameters for the server's anima upgrade, dragon deck, mailbox, guild, guild
 * battle, guild tournament, report and shield endpoints, and hands each set to httpCall. Each
 * public method creates a fresh Hashtable, puts the SessionId under session_id, adds its own
 * fields, and passes an endpoint path with the caller's Responder to httpCall. The result reaches
 * the caller through that Responder, since every method returns void. Several guild battle methods
 * read kind_ on the shared GuildBattleMain singleton to pick between guild_battle and
 * guild_tournament paths, so that value must be set before they are called.
 */
using System.Collections;
using UnityEngine;
using MsgPack;
using MsgPackSerializer = MsgPack.Serialization.MessagePackSerializer;
using Protocol;

/// <summary>
/// web-apiへのアクセスを行います.
/// MemberGuildを書き換える可能性がある場合は、WebApiManagerClientRequestEventHandlerで対象の
/// WebAPIをAddRequestHandlerで設定して下さい。
/// </summary>
public partial class WebApiClient : MonoBehaviour
{
	/// <summary>
	/// Cancels an anima upgrade. The anima id string and the caller's action time go to
	/// anima/upgrade_cancel unchanged, with no range or null check here.
	/// </summary>
	public void animeUpgradeCancel(string in_animaIdName, long in_actTime, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "anima_id",   in_animaIdName );
		query.Add( "action_time", in_actTime );
		httpCall(
			"anima/upgrade_cancel",
			query,
			responder );
	}
	/// <summary>
	/// Sends the same fields as the cancel request plus use_gem, the number of gems the caller
	/// chooses to spend on finishing the upgrade.
	/// </summary>
	public void animeUpgradeFinish(string in_animaIdName, int in_useGem, long in_actTime, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "anima_id",   in_animaIdName );
		query.Add( "use_gem",    in_useGem);
		query.Add( "action_time", in_actTime);
		httpCall(
			"anima/upgrade_finish",
			query,
			responder );
	}

	/// <summary>
	/// ドラゴン編成情報拡張を取得する.
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void getDragonDeckEx(Responder responder)
	{
		// The only parameter is the session, so the server decides which player's extended dragon
		// deck to return.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall(
			"dragon/get_deck_ex",
			query,
			responder);
	}

	/// <summary>
	/// 受信箱リストを取得する.
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void getReceiveMailList(Responder responder) {
		// Like the send box request below, this carries only the session, so no paging or filter
		// is sent.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall(
			"mailbox/get_list",
			query,
			responder);
	}

	/// <summary>
	/// 送信箱リストを取得する.
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void getSendMailList(Responder responder) {
		// Uses the same query shape as the inbox list; only the endpoint path differs.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall(
			"mailbox/get_sent",
			query,
			responder);
	}

	/// <summary>
	/// メールを送信する.
	/// </summary>
	/// <param name="id">フレンドID</param>
	/// <param name="name">送信者名</param>
	/// <param name="msg">メッセージ</param>
	/// <param name="responder">レスポンダー</param>
	public void sendMail(int id, string name, string msg, Responder responder) {
		// The recipient id, sender name and message text are added as given. A null name or
		// message is still added as a key with a null value, because Hashtable accepts null
		// values.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("to_id", id);
		query.Add("name", name);
		query.Add("message", msg);
		httpCall(
			"mailbox/send",
			query,
			responder);
	}

	/// <summary>
	/// メールを削除する.
	/// </summary>
	/// <param name="isReceive">受信かどうか</param>
	/// <param name="mailIds">メールIDリスト</param>
	/// <param name="responder">レスポンダー</param>
	public void deleteMail(bool isReceive, ArrayList mailIds, Responder responder) {
		// One endpoint deletes from both boxes, and the key name tells the server which box the
		// ids belong to. For example, isReceive true with ids [3, 7] sends mailbox_id=[3, 7],
		// while false sends sendbox_id=[3, 7].
		string key = "mailbox_id";
		if (isReceive == false) {
			key = "sendbox_id";
		}
		// The whole ArrayList is stored as a single value, so all ids travel in one entry rather
		// than one key per id.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add(key, mailIds);
		httpCall(
			"mailbox/delete",
			query,
			responder);
	}

	/// <summary>
	/// メールを既読状態にする.
	/// </summary>
	/// <param name="mailId">メールID</param>
	/// <param name="responder">レスポンダー</param>
	public void readMail(int mailId, Responder responder) {
		// Marks one mail as read. The int id goes under mailbox_id, the same key the list overload
		// below uses for its ids.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("mailbox_id", mailId);
		httpCall(
			"mailbox/read",
			query,
			responder);
	}

	/// <summary>
	/// メールを既読状態にする.
	/// </summary>
	/// <param name="mailIds">メールIDリスト</param>
	/// <param name="responder">レスポンダー</param>
	public void readMail(ArrayList mailIds, Responder responder) {
		// The C# compiler picks this overload when an ArrayList is passed. The server then
		// receives a list instead of a scalar under the same mailbox_id key and the same
		// mailbox/read path.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("mailbox_id", mailIds);
		httpCall(
			"mailbox/read",
			query,
			responder);
	}

	/// <summary>
	/// ギルドを設立する.
	/// </summary>
	/// <param name="name">ギルド名</param>
	/// <param name="policyId">ギルド規約コード</param>
	/// <param name="procedure">加入手続きの有無</param>
	/// <param name="trophy">加入に必要なトロフィー数</param>
	/// <param name="flagId">ギルドフラグ</param>
	/// <param name="desc">活動内容</param>
	/// <param name="countryId">ギルド国籍</param>
	/// <param name="responder">レスポンダー</param>
	public void guildSetup(
		string name,
		string policyId,
		int procedure,
		int trophy,
		string flagId,
		string desc,
		int countryId,
		Responder responder)
	{
		// Parameter names differ from the wire keys: policyId goes under policy, procedure under
		// admission_procedure, trophy under required_trophy and desc under description. Change
		// them in step with guildModify and the find methods, which reuse some of these keys.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "name", name );
		query.Add( "policy", policyId );
		query.Add( "admission_procedure", procedure );
		query.Add( "required_trophy", trophy );
		query.Add( "flag_id", flagId );
		query.Add( "description", desc );
		query.Add( "country_id", countryId);
		httpCall(
			"guild/set_up",
			query,
			responder );
	}

	/// <summary>
	/// ギルド情報を取得する.
	/// </summary>
	/// <param name="id">ギルドID</param>
	/// <param name="responder">レスポンダー</param>
	public void getGuildInfo(int id, Responder responder)
	{
		// Takes the target guild id, so this can fetch any guild, not only the player's own.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "guild_id", id );
		httpCall(
			"guild/get_info",
			query,
			responder );
	}

	/// <summary>
	/// ギルドメンバーリストを取得する.
	/// </summary>
	/// <param name="id">ギルドID</param>
	/// <param name="responder">レスポンダー</param>
	public void getGuildMembers(int id, Responder responder)
	{
		// Uses the same query shape as getGuildInfo; only the path differs, and it returns the
		// member list.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "guild_id", id );
		httpCall(
			"guild/get_member_list",
			query,
			responder );
	}

	/// <summary>
	/// ギルドへ参加申請を行う.
	/// </summary>
	/// <param name="id">ギルドID</param>
	/// <param name="responder">レスポンダー</param>
	public void guildJoin(int id, Responder responder)
	{
		// Sends a join request for the given guild id. Whether the player joins at once or waits
		// for approval is decided by the server.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "guild_id", id );
		httpCall(
			"guild/join_in_guild",
			query,
			responder );
	}

	/// <summary>
	/// ギルド脱退要求.
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void guildLeave(Responder responder)
	{
		// No guild id is sent, so the server resolves the guild to leave from the session alone.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		httpCall(
			"guild/leave",
			query,
			responder );
	}

	/// <summary>
	/// 権限を譲る
	/// </summary>
	/// <param name="authority">権限値</param>
	/// <param name="responder">レスポンダー</param>
	public void guildAssign(int userId, int authority, Responder responder)
	{
		// Sends the target member under target_user_id with the new authority value. The meaning
		// of each authority number is set by the server.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "target_user_id", userId );
		query.Add( "authority", authority );
		httpCall(
			"guild/assign",
			query,
			responder );
	}

	/// <summary>
	/// 所属ギルドメンバーの追放
	/// </summary>
	/// <param name="userId">ユーザー</param>
	/// <param name="msg">メッセージ</param>
	/// <param name="responder">レスポンダー</param>
	public void guildKickOut(int userId, string msg, Responder responder)
	{
		// Kicks a member out. A message goes with the target user id, in the same shape as
		// guildInvite but with a different target key.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "target_user_id", userId );
		query.Add( "message", msg );
		httpCall(
			"guild/kick_out",
			query,
			responder );
	}

	/// <summary>
	/// ギルド加入者の許可
	/// </summary>
	/// <param name="userId">ユーザー</param>
	/// <param name="responder">レスポンダー</param>
	public void guildAccept(int userId, Responder responder)
	{
		// Approves a pending member. guildRefuse builds the same query for the opposite decision,
		// so the two differ only in endpoint.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "target_user_id", userId );
		httpCall(
			"guild/accept",
			query,
			responder );
	}

	/// <summary>
	/// ギルド加入者の不許可
	/// </summary>
	/// <param name="userId">ユーザー</param>
	/// <param name="responder">レスポンダー</param>
	public void guildRefuse(int userId, Responder responder)
	{
		// Refuses a pending member, with the same query as guildAccept.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "target_user_id", userId );
		httpCall(
			"guild/refuse",
			query,
			responder );
	}
	/// <summary>
	/// ギルドおすすめリスト取得
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void getReccomendGuildList(Responder responder)
	{
		// Carries only the session, so the server chooses the recommended guilds.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		httpCall(
			"guild/get_recommended_list",
			query,
			responder );
	}

	/// <summary>
	/// ギルドの変更
	/// </summary>
	/// <param name="policyId">規約</param>
	/// <param name="procedure">加入手続きの有無。0=なし, 1=あり</param>
	/// <param name="trophy">加入に必要なトロフィー数</param>
	/// <param name="flagId">フラグ</param>
	/// <param name="rename">新ギルド名</param>
	/// <param name="countryId">国籍</param>
	/// <param name="responder">レスポンダー</param>
	public void guildModify(string policyId, int procedure, int trophy, string flagId, string rename, int countryId, Responder responder)
	{
		// Mirrors guildSetup's keys, except that the new name goes under rename and description is
		// not sent. The description is changed separately through setGuildDesc.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "policy", policyId );
		query.Add( "admission_procedure", procedure );
		query.Add( "required_trophy", trophy );
		query.Add( "flag_id", flagId );
		query.Add( "rename", rename );
		query.Add( "country_id", countryId);
		httpCall(
			"guild/modify",
			query,
			responder );
	}

	/// <summary>
	/// ギルド説明文の設定
	/// </summary>
	public void setGuildDesc(string desc, Responder responder)
	{
		// Updates only the description text, under the same description key that guildSetup uses.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "description", desc );
		httpCall(
			"guild/set_description",
			query,
			responder );
	}

	/// <summary>
	/// ギルド規約詳細の設定
	/// </summary>
	public void setGuildPolicyDetail(string detail, Responder responder)
	{
		// Sets the free text policy detail, separate from the policy code that guildSetup and
		// guildModify send.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "policy_detail", detail );
		httpCall(
			"guild/set_policy_detail",
			query,
			responder );
	}


	/// <summary>
	/// ユーザー招待
	/// </summary>
	/// <param name="userId">招待するユーザーのＩＤ</param>
	/// <param name="message">メッセージ</param>
	public void guildInvite(int userId, string message, Responder responder)
	{
		// Uses target_id for the invited user, not the target_user_id key that the kick, accept
		// and refuse requests use.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "target_id", userId );
		query.Add( "message", message );
		httpCall(
			"guild/invite",
			query,
			responder );
	}

	/// <summary>
	/// ギルド検索
	/// </summary>
	/// <param name="name">ギルド名で検索</param>
	/// <param name="trophy">必要トロフィー数</param>
	/// <param name="minMember">最小メンバー人数</param>
	/// <param name="maxMember">最大メンバー人数</param>
	/// <param name="policy">ギルド規約</param>
	/// <param name="join">参加承認あり</param>
	/// <param name="activity">活動状態</param>
	/// <param name="level">レベル条件</param>
	/// <param name="countryId">ギルド国籍</param>
	public void guildSearch(
		string name,
		int trophy,
		int minMember, 
		int maxMember,
		string policy,
		bool join,
		int activity,
		int level,
		int countryId,
		Responder responder)
	{
		// Every filter is always sent, including empty names and zero counts, so any "no filter"
		// meaning for a value is up to the server. join is added as a bool, while
		// getGuildBattleState turns its flag into 1 or 0.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "name", name );
		query.Add( "trophy", trophy );
		query.Add( "min_member",    minMember );
		query.Add( "max_member",    maxMember );
		query.Add( "policy",    policy );
		query.Add( "join",    join );
		query.Add( "activity",    activity );
		query.Add( "level",    level );
		query.Add( "country_id", countryId);
		httpCall(
			"guild/search",
			query,
			responder );
	}

	/// <summary>
	/// ギルド情報をギルドコードから取得.
	/// </summary>
	public void getGuildInfoByGcode(
		string gcode,
		Responder responder)
	{
		// Looks a guild up by its code string instead of its numeric id, and returns through the
		// same Responder pattern as getGuildInfo.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "gcode", gcode );
		httpCall(
			"guild/get_by_gcode",
			query,
			responder );
	}

	/// <summary>
	/// 所属ギルドのお知らせを取得.
	/// </summary>
	public void getGuildAnnounce(Responder responder)
	{
		// Reads the announcement of the player's own guild, known from the session alone.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		httpCall(
			"guild/get_announce",
			query,
			responder );
	}

	/// <summary>
	/// 所属ギルドのお知らせを設定.
	/// </summary>
	public void setGuildAnnounce(
		string announce,
		Responder responder)
	{
		// Overwrites the own guild's announcement with the given text.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "announce", announce );
		httpCall(
			"guild/set_announce",
			query,
			responder );
	}

	/// <summary>
	/// ギルドマージ申請.
	/// </summary>
	public void guildApplyMerger(
		int guildId,
		string message,
		Responder responder)
	{
		// Asks to merge with the given guild. The accept and reject calls below take a merger id,
		// not a guild id.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "guild_id", guildId );
		query.Add( "message", message );
		httpCall(
			"guild/apply_merger",
			query,
			responder );
	}

	/// <summary>
	/// ギルドマージ承認.
	/// </summary>
	public void guildAcceptMerger(
		int mergerId,
		Responder responder)
	{
		// Approves a merger by mergerId. guildRejectMerger sends the same query to the reject
		// path.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "merger_id", mergerId );
		httpCall(
			"guild/accept_merger",
			query,
			responder );
	}

	/// <summary>
	/// ギルドマージ不承認.
	/// </summary>
	public void guildRejectMerger(
		int mergerId,
		Responder responder)
	{
		// Declines a merger, with the same query as guildAcceptMerger.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "merger_id", mergerId );
		httpCall(
			"guild/reject_merger",
			query,
			responder );
	}

	/// <summary>
	/// ギルド任命の申請.
	/// </summary>
	/// <param name="userId">任命するユーザーのＩＤ</param>
	/// <param name="message">メッセージ</param>
	public void guildApplyDesignation(int userId, string message, Responder responder)
	{
		// The candidate goes under user_id, a third naming for a target user next to
		// target_user_id and target_id in other guild calls.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "user_id", userId );
		query.Add( "message", message );
		httpCall(
			"guild/apply_designation",
			query,
			responder );
	}

	/// <summary>
	/// ギルド任命の承認.
	/// </summary>
	public void guildAcceptDesignation(
		int designationId,
		Responder responder)
	{
		// Approves a designation by designationId. guildRejectDesignation builds the same query
		// for the reject path.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "designation_id", designationId );
		httpCall(
			"guild/accept_designation",
			query,
			responder );
	}

	/// <summary>
	/// ギルド任命の不許可.
	/// </summary>
	public void guildRejectDesignation(
		int designationId,
		Responder responder)
	{
		// Declines a designation, with the same query as the accept call.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "designation_id", designationId );
		httpCall(
			"guild/reject_designation",
			query,
			responder );
	}

	/// <summary>
	/// 通報チェックログを記録する.
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void reportCheckLogs(Responder responder) {
		// Carries only the session. The call records that report logs were checked, and its
		// response goes to the Responder.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall(
			"report/check_logs",
			query,
			responder);
	}

	/// <summary>
	/// シールド一覧を取得する.
	/// </summary>
	/// <param name="responder">レスポンダー</param>
	public void shieldGetList(Responder responder) {
		// Lists the shields on offer and carries only the session.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall(
			"shield/get_list",
			query,
			responder);
	}

	/// <summary>
	/// シールドを購入する.
	/// </summary>
	/// <param name="shieldId">シールドID</param>
	/// <param name="responder">レスポンダー</param>
	public void shieldBuy(string shieldId, long actionTime, Responder responder) {
		// The shield id is a string and the action time a long, passed through unchanged like the
		// anima upgrade times.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("shield_id", shieldId);
		query.Add("action_time", actionTime);
		httpCall(
			"shield/buy",
			query,
			responder);
	}

	/// <summary>
	/// ギルド申請（名前と説明文のみ）
	/// </summary>
	/// <param name="name">ギルド名</param>
	/// <param name="desc">活動内容</param>
	/// <param name="responder">レスポンダー</param>
	public void guildPreSetup(string name, string desc, Responder responder)
	{	
		// Sends only the name and description subset of guildSetup's fields, under the same key
		// names.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "name", name );
		query.Add( "description", desc );
		httpCall(
			"guild/pre_set_up",
			query,
			responder );
	}
	/// <summary>
	/// ギルドを名前で検索.
	/// </summary>
	/// <param name="responder">API戻り値</param>
	public void guildFindByName(string name, Responder responder)
	{
		// Searches guilds by name alone, with none of guildSearch's other filters.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "name", name );
		httpCall(
			"guild/find_by_name",
			query,
			responder );
	}
	/// <summary>
	/// ギルドを規約で検索.
	/// </summary>
	/// <param name="policyId">規約ＩＤ</param>
	/// <param name="responder">API戻り値</param>
	public void guildFindByPolicy(string policyId, Responder responder)
	{
		// Searches by policy code under the same policy key that setup and modify use.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "policy", policyId );
		httpCall(
			"guild/find_by_policy",
			query,
			responder );
	}
	/// <summary>
	/// ギルドを規約と加入に必要なトロフィー数で複合検索.
	/// </summary>
	/// <param name="policyId">規約ＩＤ</param>
	/// <param name="responder">API戻り値</param>
	public void guildFindByPolicyAndTrophy(string policyId, int trophy, Responder responder)
	{
		// Combines the policy and trophy filters. The trophy value uses required_trophy, the setup
		// key, not the trophy key that guildSearch uses.
		Hashtable query = new Hashtable();
		query.Add( "session_id", SessionId );
		query.Add( "policy", policyId );
		query.Add( "required_trophy", trophy );
		httpCall(
			"guild/find_by_policy_and_required_trophy",
			query,
			responder );
	}

	/// <summary>
	/// 詳細情報
	/// </summary>
	/// <param name="guildBattleId">ギルドバトルID</param>
	public void guildBattleTopGetBattleDetail(int guildBattleId, Responder responder)
	{
		// The request shape depends on the current battle kind. The Normal branch and the fallback
		// for any other kind build the same guild_battle query; only Tournament differs.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		if (GuildBattleMain.Kind.Normal == Singleton<GuildBattleMain>.Instance.kind_)
		{
			// A negative id leaves the key out. For example, -1 sends only session_id, which lets
			// the server choose the battle, while 0 or more names it.
			if (0 <= guildBattleId)
			{
				query.Add("guild_battle_id", guildBattleId);
			}
			httpCall("guild_battle/get_guild_battle_detail_info",
					 query,
					 responder);
		}
		else if (GuildBattleMain.Kind.Tournament == Singleton<GuildBattleMain>.Instance.kind_)
		{
			// In tournament mode guildBattleId is ignored; the battle to show comes from the
			// tournament data holder's watched battle instead.
			GuildTournamentDataHolder.WatchingBattleInfo info = Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle;
			// When the watched match is the player's own, only the session is sent. Otherwise the
			// tournament, round and match ids name another guild's match to view.
			if (info.IsOurFighting() == false)
			{
				query.Add("tournament_id", info.TournamentId);
				query.Add("battle_round", info.RoundId);
				query.Add("battle_id", info.MatchId);
			}

			httpCall("guild_tournament/get_detail_info",
					 query,
					 responder);
		}
		else
		{
			if (0 <= guildBattleId)
			{
				query.Add("guild_battle_id", guildBattleId);
			}
			httpCall("guild_battle/get_guild_battle_detail_info",
					 query,
					 responder);
		}
	}


	/// <summary>
	///  ギルドメンバー応援解除
	/// </summary>
	/// <param name="type">応援ID</param>
	public void guildBattleTopUnsetRentalMonster(int type, Responder responder)
	{
		// The parameter named type is sent as support_id. Only the endpoint changes with the
		// battle kind, and any kind other than Tournament uses the guild_battle path.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("support_id", type);
		if (GuildBattleMain.Kind.Normal == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_battle/unset_support",
			         query,
			         responder);
		}
		else if (GuildBattleMain.Kind.Tournament == Singleton<GuildBattleMain>.Instance.kind_)
		{

			httpCall("guild_tournament/unset_support",
					 query,
					 responder);
		}
		else
		{
			httpCall("guild_battle/unset_support",
					 query,
					 responder);
		}
	}


	/// <summary>
	/// ギルドバトル編成取得
	/// </summary>
	public void getGuildBattleDeck(Responder responder)
	{
		// Reads guild battle decks from the guild_battle path, whatever the current battle kind.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_battle/get_decks", query, responder);
	}

	/// <summary>
	/// ギルドバトル編成設定
	/// </summary>
	public void setGuildBattleDeck(Hashtable deck, Responder responder)
	{
		// The caller's deck Hashtable is nested whole under decks, so its structure must match
		// what the server expects for guild_battle/set_decks.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("decks", deck);
		httpCall("guild_battle/set_decks", query, responder);
	}

	/// <summary>
	/// ギルドメンバーへのモンスター応援設定
	/// </summary>
	/// <param name="monsterId">ユーザーモンスターＩＤ</param>
	/// <param name="targetId">対象ユーザーＩＤ</param>
	public void setGuildBattleGuildSupport(int monsterId, int targetId, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("user_monster_id", monsterId);
		query.Add("target_id", targetId);
		// This call passes the longer httpCall signature with null, 0, ServerType.Api and
		// ErrorBehavior.Default spelled out. The two support calls below do the same.
		httpCall("guild_battle/set_support_monsters", query, responder, null, 0,
			WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	/// <summary>
	/// ギルドメンバー応援の取得.
	/// </summary>
	public void getGuildfBattleGuildSuppurts(Responder responder)
	{
		// Fetches support entries with the same explicit httpCall arguments as the support
		// setters.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_battle/get_guild_supports", query, responder, null, 0,
			WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	/// <summary>
	/// ギルドメンバー応援の設定
	/// </summary>
	/// <param name="monsterId">ユーザーモンスターＩＤ</param>
	/// <param name="cost">コスト</param>
	public void setGuildBattleMySupport(int monsterId, int cost, Responder responder)
	{
		// Sets the player's own support monster with a cost value, using the same explicit
		// httpCall arguments as setGuildBattleGuildSupport.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("user_monster_id", monsterId);
		query.Add("cost", cost);
		httpCall("guild_battle/set_support_my_monsters", query, responder, null, 0,
			WebApiClient.ServerType.Api, WebApiClient.ErrorBehavior.Default);
	}

	/// <summary>
	/// ギルドバトル情報取得
	/// </summary>
	public void getGuildBattleState(bool isLight, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// The flag is sent as 1 or 0 rather than as a bool, for example isLight true gives
		// is_light=1.
		query.Add("is_light", isLight ? 1 : 0);
		// get_raid_cnt is always 1, so every state request asks for the raid count.
		query.Add("get_raid_cnt", 1);
		httpCall("guild_battle/get_state", query, responder);
	}

	/// <summary>
	/// ギルドバトル戦績取得
	/// </summary>
	public void getGuildBattleLog(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// Picks the log path by battle kind. Any kind other than Tournament falls back to
		// guild_battle.
		if (GuildBattleMain.Kind.Normal == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_battle/get_battle_log", query, responder);
		}
		else if (GuildBattleMain.Kind.Tournament == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_tournament/get_battle_log", query, responder);
		}
		else
		{
			httpCall("guild_battle/get_battle_log", query, responder);
		}
	}

	/// <summary>
	/// ギルドバトル報酬
	/// </summary>
	public void getGuildBattleReward(int battleId, Responder responder)
	{
		// Used for normal guild battles only. There is no kind check, and the tournament reward
		// has its own method below.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("battle_id", battleId);
		httpCall("guild_battle/get_reward", query, responder);
	}

	/// <summary>
	/// ギルドトーナメント報酬
	/// </summary>
	public void getGuildTournamentReward(int roundId, int tournamentId, Responder responder)
	{
		// The argument order (roundId, tournamentId) is the reverse of the order the keys are
		// added. The round goes under round here, while the detail request uses battle_round.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		query.Add("tournament_id", tournamentId);
		query.Add("round", roundId);
		httpCall("guild_tournament/get_reward", query, responder);
	}

	/// <summary>
	/// ギルドバトルマッチ情報取得
	/// </summary>
	public void getGuildBattleMatching(Responder responder)
	{
		// Has no kind switch and always targets guild_battle/matching.
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		httpCall("guild_battle/matching", query, responder);
	}

	/// <summary>
	/// ギルドバトル参加メンバー参加
	/// </summary>
	public void setGuildBattleMemberJoin(bool isJoin, Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// The bool is sent as is under entry, so false withdraws through the same endpoint that
		// true enters with.
		query.Add("entry", isJoin);

		// Tournament entries go to the tournament path; Normal and any other kind go to
		// guild_battle.
		if (GuildBattleMain.Kind.Normal == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_battle/set_battle_entry",
			         query,
			         responder);
		}
		else if (GuildBattleMain.Kind.Tournament == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_tournament/set_battle_entry",
			         query,
			         responder);
		}
		else
		{
			httpCall("guild_battle/set_battle_entry",
			         query,
			         responder);
		}
	}

	/// <summary>
	/// ギルドバトルの参加メンバーを取得
	/// </summary>
	public void getGuildBattleMembersJoin(Responder responder)
	{
		Hashtable query = new Hashtable();
		query.Add("session_id", SessionId);
		// Uses the same kind based endpoint choice as the entry call. It reads the singleton at
		// call time, so a kind change between calls redirects the next request.
		if (GuildBattleMain.Kind.Normal == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_battle/get_members",
			         query,
			         responder);
		}
		else if (GuildBattleMain.Kind.Tournament == Singleton<GuildBattleMain>.Instance.kind_)
		{
			httpCall("guild_tournament/get_members",
			         query,
			         responder);
		}
		else
		{
			httpCall("guild_battle/get_members",
			         query,
			         responder);
		}
	}
}
