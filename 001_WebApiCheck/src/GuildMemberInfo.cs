/*
 * Holds one guild member's profile, resources, defence and attack records, live-view state and
 * three support slots, parsed from a server Hashtable by setInfo. The raw rental-monster hash is
 * kept so that getPlayerInfo can rebuild a Hashtable in the shape PlayerInfo reads, combining it
 * with the owning guild's name, id, flag and ranker flag. The nested SupporterInfo and BattleInfo
 * types are plain holders filled during setInfo.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// メンバー情報
/// </summary>
public class GuildMemberInfo {

	// Authority values under the member's names (same as GuildDataHolder.AuthorityId).
	public enum Authoritys
	{
		/// <summary>
		/// Authority holds a plain int, so these members let code compare it against
		/// GuildDataHolder's values without a cast at each site.
		/// </summary>
		LEADER = GuildDataHolder.AuthorityId.LEADER,
		VICE_LEADER = GuildDataHolder.AuthorityId.SUB_LEADER,
	}

	/// <summary>
	/// Kept only so getPlayerInfo can pass the original monster hash on to PlayerInfo; Monster is
	/// the parsed form of the same data.
	/// </summary>
	private Hashtable monsterHash_;	//< 部隊長モンスターのハッシュ.

	public GuildMemberInfo() {
		MemberId			= 0;
		UserId				= 0;
		Authority			= 0;
		Yell				= 0;
		Request				= 0;
		Name				= string.Empty;
		Level				= 0;
		SymbolLv			= 0;
		Trophy				= 0;
		Monster				= null;
		JoinAt				= 0;
		LastLogin			= 0;
		Rank				= 0;
		monsterHash_		= null;
		
		TownPower			= 0;
		CurrentMap			= 0;
		CurrentGuildMap		= 0;
		RentalUserMonsterId	= 0;
		SupporterList		= null;

		RewardAt			= 0;
		RewardGold			= 0;
		RewardMana			= 0;
		RewardGran			= 0;
		RewardExp			= 0; 

		TotalStarCount = 0;
		
		GetGold				= 0;
		GetMana				= 0;
		GetGran				= 0;
		GetExp				= 0;
		
		DefTotalCount		= 0;
		DefWinCount			= 0;
		
		DefBattleInfo		= null;
		AtkBattleInfo1		= null;
		AtkBattleInfo2		= null;
		IsBattleNow			= false;
		LiveViewRoomId		= string.Empty;
		LiveViewRoomIdAttackId = 0;
		AtkCnt				= 0;
		IsRecommended		= false;
	}

	/// <summary>
	/// ハッシュ指定コンストラクタ.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public GuildMemberInfo(Hashtable hash) {
		// Only setInfo runs here, so any field that setInfo assigns only when its key exists keeps
		// the CLR default (0 or null).
		setInfo( hash );
	}

	public int					MemberId			{ get; set; }	//< メンバーID.
	public int					UserId				{ get; set; }	//< ユーザーID.
	public int					Authority			{ get; set; }	//< 権限.
	public int					Yell				{ get; set; }	//< ギルド支援ガチャ回数.
	public int					Request				{ get; set; }	//< 支援ガチャを受け取った回数.
	public string				Name				{ get; set; }	//< メンバー名.
	public int					Level				{ get; set; }	//< レベル.
	public int					SymbolLv			{ get; set; }	//< プレイヤー表示レベル.
	public int					Trophy				{ get; set; }	//< バトル成績スコア.
	public summonMonsterStatus	Monster				{ get; set; }	//< 部隊長モンスター.
	public long					JoinAt				{ get; set; }	//< 参加日時.
	public long					LastLogin			{ get; set; }	//< 最終ログイン日時.
	public int					Rank				{ get; set; }	//< バトル成績ランク.


	public int					TownPower			{ get; set; }	//< 拠点戦力.
	public int					CurrentMap			{ get; set; }	//< 現在のマップ.
	public int					CurrentGuildMap		{ get; set; }	//< 現在のギルドマップ.
	public int					RentalUserMonsterId	{ get; set; }	//< 貸与中モンスターID.
	public List<SupporterInfo>	SupporterList		{ get; set; }	//< 支援パーティ.

	public long					RewardAt			{ get; set; }	//< 報酬取得日時.
	public int					RewardGold			{ get; set; }	//< ゴールド報酬.
	public int					RewardMana			{ get; set; }	//< マナ報酬.
	public int					RewardGran			{ get; set; }	//< グラン報酬.
	public int					RewardExp			{ get; set; }	//< 経験値報酬.

	public int TotalStarCount { get; set; }  //< トータル獲得スター数.
	
	public int					GetGold				{ get; set; }	//< ゴールド獲得.
	public int					GetMana				{ get; set; }	//< マナ獲得.
	public int					GetGran				{ get; set; }	//< グラン獲得.
	public int					GetExp				{ get; set; }	//< 経験値獲得.

	public int					DefTotalCount		{ get; set; }	//< 防衛合計回数.
	public int					DefWinCount			{ get; set; }	//< 防衛成功回数.

	public BattleInfo			DefBattleInfo		{ get; set; }	//< 本部戦情報.
	public BattleInfo			AtkBattleInfo1		{ get; set; }	//< 拠点戦情報1.
	public BattleInfo			AtkBattleInfo2		{ get; set; }	//< 拠点戦情報2.

	public int AtkCnt { get; set; }  //< 攻撃回数.

	public bool					IsBattleNow			{ get; set; }	//< 戦闘中かどうかか.
	public string				LiveViewRoomId		{ get; set; }	//< バトル実況ルームID.
	public int					LiveViewRoomIdAttackId	{ get; set; }	//< バトル実況ルームIDな攻撃者ID.

	public bool					IsRecommended		{ get; set; }	//< 推薦状態.


	/// <summary>
	/// 情報を設定.
	/// </summary>
	/// <param name="hash">パラメータのハッシュ.</param>
	public void setInfo( Hashtable hash ) {
		HashAccessor hashAccessor = new HashAccessor(hash);
		// 各種情報の取得
		MemberId			= hashAccessor.getInt("member_id");
		// Falls back to "viewer_id", and then to 0, when "user_id" is absent.
		UserId				= hashAccessor.getInt("user_id",hashAccessor.getInt("viewer_id",0));
		Authority			= hashAccessor.getInt("authority");
		Yell				= hashAccessor.getInt("yell_donated");
		Request				= hashAccessor.getInt("yell_received");
		Name				= hashAccessor.getString("name");
		Level				= hashAccessor.getInt("level", 1);
		SymbolLv			= hashAccessor.getInt("symbol_lv", 1);
		Trophy				= hashAccessor.getInt("battle_score");
		JoinAt				= hashAccessor.getLong("join_at");
		LastLogin			= hashAccessor.getLong("last_login_at");
		monsterHash_		= hashAccessor.getHash("rental_monster");
		// A missing or empty rental monster hash leaves Monster null rather than building an empty
		// status.
		if ((monsterHash_ == null) || (monsterHash_.Count == 0)) {
			Monster = null;
		}
		else {
			Monster = new summonMonsterStatus(monsterHash_);
		}

		TownPower			= hashAccessor.getInt("town_power");
		CurrentMap			= hashAccessor.getInt("current_map");
		CurrentGuildMap 	= hashAccessor.getInt("current_guild_map");
		RentalUserMonsterId	= hashAccessor.getInt("rental_monster_id");

		RewardAt			= hashAccessor.getLong("reward_at");
		Hashtable rewardResourceHash = hashAccessor.getHash("reward");
		// The Reward* values change only when a "reward" hash is present; otherwise, on a reused
		// instance, the earlier values stay.
		if (rewardResourceHash != null)
		{
			HashAccessor rewardHash = new HashAccessor(rewardResourceHash);
			RewardGold			= rewardHash.getInt("gold");
			RewardMana			= rewardHash.getInt("mana");
			RewardGran			= rewardHash.getInt("gran");
			RewardExp			= rewardHash.getInt("exp");
		}

		TotalStarCount 		= hashAccessor.getInt("stars");

		Hashtable getResourceHash = hashAccessor.getHash("get_resources");
		// The same rule applies to the Get* values and "get_resources".
		if (getResourceHash != null)
		{
			HashAccessor getResourceAccessor = new HashAccessor(getResourceHash);
			GetGold				= getResourceAccessor.getInt("gold");
			GetMana				= getResourceAccessor.getInt("mana");
			GetGran				= getResourceAccessor.getInt("gran");
			GetExp				= getResourceAccessor.getInt("exp");
		}
		
		DefTotalCount		= hashAccessor.getInt("defence");
		DefWinCount			= hashAccessor.getInt("defence_win");

		// A new BattleInfo is created on every call, and the defence record is built from the
		// max_* keys. setInfo overwrites the -1 defaults of DestroyRatio and StarCount with
		// whatever the accessor returns.
		DefBattleInfo = new BattleInfo();
		DefBattleInfo.DestroyRatio	= hashAccessor.getInt("max_ratio");
		DefBattleInfo.StarCount		= hashAccessor.getInt("max_stars");
		DefBattleInfo.UserId		= hashAccessor.getInt("max_attacker");
		DefBattleInfo.DeckId		= hashAccessor.getInt("max_deck");
		DefBattleInfo.IsReplay		= hashAccessor.getBool("max_is_replay");
		DefBattleInfo.StartAt		= hashAccessor.getLong("max_start_at");
		DefBattleInfo.Name			= hashAccessor.getString("max_stars_attacker");

		// The two attack records read their own numbered keys, with _1 for the first record and _2
		// for the second.
		AtkBattleInfo1 = new BattleInfo();
		AtkBattleInfo1.UserId			= hashAccessor.getInt("target_id_1");
		AtkBattleInfo1.Name				= hashAccessor.getString("target_name_1");
		AtkBattleInfo1.StarCount		= hashAccessor.getInt("target_stars_1");
		AtkBattleInfo1.DestroyRatio 	= hashAccessor.getInt("target_ratio_1");

		AtkBattleInfo2 = new BattleInfo();
		AtkBattleInfo2.UserId			= hashAccessor.getInt("target_id_2");
		AtkBattleInfo2.Name				= hashAccessor.getString("target_name_2");
		AtkBattleInfo2.StarCount		= hashAccessor.getInt("target_stars_2");
		AtkBattleInfo2.DestroyRatio 	= hashAccessor.getInt("target_ratio_2");

		AtkCnt = hashAccessor.getInt("attack_count");

		// Any positive battle_state counts as fighting.
		IsBattleNow		= 0 < hashAccessor.getInt("battle_state");
		LiveViewRoomId	= hashAccessor.getString("room_id");
		LiveViewRoomIdAttackId = hashAccessor.getInt("room_attacker_id");
		
		IsRecommended	= hashAccessor.getBool("is_recommended");

		// 支援.

		SupporterList = new List<SupporterInfo>() {
			new SupporterInfo(),
			new SupporterInfo(),
			new SupporterInfo(),
		};
		// The list always has exactly three entries, and a null entry means that slot has no
		// supporter.
		SupporterList[0] = null;
		SupporterList[1] = null;
		SupporterList[2] = null;
		
		Hashtable supportHash = hashAccessor.getHash("support");
		
		if (supportHash != null) {
			
			foreach (string key in supportHash.Keys) {
				// Each value must be a Hashtable, and each key must parse as an int, or this loop
				// throws.
				HashAccessor supporterAccessor = new HashAccessor((Hashtable)supportHash[key]);
				SupporterInfo supporterInfo = new SupporterInfo();
				supporterInfo.id = int.Parse(key);
				supporterInfo.UserId = supporterAccessor.getInt("supporter_id");
				supporterInfo.Monster = new summonMonsterStatus(supporterAccessor.getHash("monster"));
				// Only keys "1" to "3" fill slots, as index key-1. Other numeric keys are parsed
				// and then discarded.
				if (key == "1") {
					SupporterList[0] = supporterInfo;
				}
				else if (key == "2") {
					SupporterList[1] = supporterInfo;
				}
				else if (key == "3") {
					SupporterList[2] = supporterInfo;
				}
			}
		}
	}


	/// <summary>
	/// プレイヤー情報を取得する.
	/// </summary>
	/// <returns>プレイヤー情報.</returns>
	/// <param name="guildInfo">所属ギルド情報.</param>
	/// <param name="isAuthority">権限を含めるか.</param>
	public PlayerInfo getPlayerInfo( GuildInfo guildInfo, bool isAuthority = true ) {
		// Builds a hash in the key layout that PlayerInfo reads. guildInfo is dereferenced, so it
		// must not be null.
		System.Collections.Hashtable hash = new System.Collections.Hashtable();
		hash.Add( "user_id", UserId );
		hash.Add( "name", Name );
		hash.Add( "level", Level );
		hash.Add( "guild_name", guildInfo.Name );
		// The guild id is passed as a string, not as an int.
		hash.Add( "guild_id", guildInfo.GuildId.ToString() );
		hash.Add( "guild_flag", guildInfo.FlagId );
		// When isAuthority is false the "authority" key is left out entirely, rather than being
		// set to 0.
		if( isAuthority == true ) {
			hash.Add( "authority", Authority );
		}
		hash.Add( "last_login_at", LastLogin );
		// May be null when the member has no rental monster.
		hash.Add( "monster", monsterHash_ );
		hash.Add( "symbol_lv", this.SymbolLv );
		hash.Add( "is_ranker_guild", guildInfo.IsRankerGuild );
		PlayerInfo playerInfo = new PlayerInfo(new HashAccessor(hash));

		return playerInfo;
	}


	/// <summary>
	/// 支援パーティ情報クラス.
	/// </summary>
	public class SupporterInfo {

		/// <summary>
		/// デフォルトコンストラクタ.
		/// </summary>
		public SupporterInfo() {
			// -1 marks a supporter with no data; slots filled in setInfo always get a parsed id
			// and user id.
			id = -1;
			UserId = -1;
			Monster = null;
		}

		public int					id			{ get; set; }
		public int					UserId		{ get; set; }
		public summonMonsterStatus	Monster		{ get; set; }
	}


	public class BattleInfo {
		/// <summary>
		/// デフォルトコンストラクタ.
		/// </summary>
		public BattleInfo() {
			UserId = 0;
			Name = string.Empty;
			DeckId = 0;
			// -1 marks a ratio or star count with no recorded battle, as opposed to a real 0.
			DestroyRatio = -1;
			StarCount = -1;
			IsReplay = false;
			StartAt = 0;
		}

		public int					UserId			{ get; set; }
		public string				Name			{ get; set; }
		public int					DeckId			{ get; set; }
		public int					DestroyRatio	{ get; set; }
		public int					StarCount		{ get; set; }
		public bool					IsReplay		{ get; set; }
		public long					StartAt			{ get; set; }
	}
}
