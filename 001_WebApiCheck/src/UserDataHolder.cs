/*
 * Keeps the local player's data and a placeholder user's data across scenes through a root
 * singleton, creating each on first access. A UserDataHolder gathers one user's status, item and
 * shield bags, settings, auto-charge bag and home map, and creates each of them lazily. Server
 * responses arrive as hashes: loadOwn fetches the own user's data and feeds it through loadByHash
 * and the bag and setting loaders, while makeByHash builds a holder for any user from a hash.
 * Static accessors route through the root, and the remaining helpers read device, OS and country
 * names.
 */
using System;
using System.Collections;
using DataModel;


/// <summary>
/// <para>各ユーザーステータスをまとめたルート。ユーザーの切り替えに対応する。</para>
/// <para>シーン間をまたいで保持される。</para>
/// </summary>
public class UserDataHolderRoot {
	
	/// <summary>
	/// Created on the first read of Own with the configured user id; OwnInstanceOrNull reads it
	/// without creating it.
	/// </summary>
	private UserDataHolder own_;
	
	/// <summary>
	/// Placeholder holder with user id "0", also created on first read.
	/// </summary>
	private UserDataHolder dummy_;

	public static UserDataHolderRoot Instance {
		get { return Singleton<UserDataHolderRoot>.Instance; }
	}

	/// <summary>
	/// UserDataHolder.OwnInstanceOrNull relies on this and returns null when this does.
	/// </summary>
	public static UserDataHolderRoot InstanceOrNull {
		get { return Singleton<UserDataHolderRoot>.InstanceOrNull; }
	}

	public UserDataHolder OwnInstanceOrNull {
		get { return own_; }
	}

	public UserDataHolder Own {
		get {
			if ( own_ != null ) {
				return own_;
			}
			
			var config = ServiceLocator<Configs>.Instance;
			// The configured user id is read only at this first creation, so a later configuration
			// change does not affect an existing holder.
			own_ = new UserDataHolder( config.UserId );
			return own_;
		}
		private set {
			own_ = value;
		}
	}

	public UserDataHolder Dummy {
		get {
			if ( dummy_ != null ) {
				return dummy_;
			}
			
			dummy_ = new UserDataHolder( "0" );
			return dummy_;
		}
	}

}


/// <summary>
/// 各ユーザーのステータスをまとめたデータホルダー。
/// UserDataHolderRootで値の保持と更新が自動で行われる。
/// each player status data holder.
/// when try to getting UserDataHolder, always getting from UserDataHolderRoot.Instance.Own/Dummy.
/// </summary>
public class UserDataHolder
{

	private UserStatus status_;
	private UserItemBag itemBag_;
	private UserShieldBag shieldBag_;
	private UserSetting setting_;	
	private UserAutoChargeServiceBag autoServiceBag_;
	private UserHomeMap homeMap_;

	/// <summary>
	/// Mini-ranking ids start at -1, and the other members are created on first access.
	/// </summary>
	public UserDataHolder( string userId ) {
		this.UserId = userId;
		this.MiniRankingGroupId = -1;
		this.MiniRankingOpenId = -1;
	}

	public static UserDataHolder OwnInstanceOrNull {
		get {
			// Creates neither the root nor the own holder, and returns null if either does not
			// exist yet.
			var root = UserDataHolderRoot.InstanceOrNull;
			if ( root == null ) {
				return null;
			}
			
			return root.OwnInstanceOrNull;
		}
	}

	public static UserDataHolder Own {
		get { return UserDataHolderRoot.Instance.Own; }
	}

	public static UserDataHolder Dummy {
		get { return UserDataHolderRoot.Instance.Dummy; }
	}

	public string UserId {
		get;
		set;
	}

	/// <summary>
	/// ユーザーの現在の色んなステータスのルートホルダー。
	/// A root holder of player status data.
	/// </summary>
	public UserStatus Status {
		get {
			// A status flagged Regenerate is discarded and replaced by a fresh one for the same
			// user id on the next read, so references to the old status held elsewhere stop
			// following this holder.
			if ( status_ != null && ( !status_.Regenerate ) ) {
				return status_;
			}
			status_ = new UserStatus( UserId );
			return status_;
		}
		set {
			status_ = value;
		}
	}

	/// <summary>
	/// アイテム袋。セッション中持ち歩け、差分更新ができ、マスタからアイテム名アイコンを取得もできる。
	/// Inventory. It can carry during a session, differential update, can be get an item name and icon from master.
	/// </summary>
	public UserItemBag ItemBag {
		get {
			if ( itemBag_ != null ) {
				return itemBag_;
			}
			itemBag_ = new UserItemBag();
			return itemBag_;
		}
		set {
			itemBag_ = value;
		}
	}

	/// <summary>
	/// シールドアイテム袋。かがやきシールドなどを管理。
	/// Shield Item Bag. Also manage Sparkling Shield.
	/// </summary>
	public UserShieldBag ShieldBag {
		get {
			if ( shieldBag_ != null ) {
				return shieldBag_;
			}
			shieldBag_ = new UserShieldBag();
			return shieldBag_;
		}
		set {
			shieldBag_ = value;
		}
	}

	public UserSetting Setting {
		get {
			if ( setting_ != null ) {
				return setting_;
			}
			setting_ = new UserSetting();
			return setting_;
		}
		set {
			setting_ = value;
		}
	}

	/// <summary>
	/// AutoCharge用オブジェクトを所持するルート
	/// </summary>
	public UserAutoChargeServiceBag AutoChargeServiceBag {
		get {
			if ( autoServiceBag_ != null ) {
				return autoServiceBag_;
			}
			autoServiceBag_ = new UserAutoChargeServiceBag();
			return autoServiceBag_;
		}
		set {
			autoServiceBag_ = value;
		}
	}

	/// <summary>
	/// ミニランキングのグループID
	/// </summary>
	public int MiniRankingGroupId {
		get;
		set;
	}

	/// <summary>
	/// ミニランキングの開催ID
	/// </summary>
	public int MiniRankingOpenId {
		get;
		set;
	}

	/// <summary>
	/// 人助けリスト取得APIのレスポンスデータを保持
	/// </summary>
	public System.Collections.Hashtable AssitantListApiResult {
		get;
		set;
	}

	/// <summary>
	/// 非同期でオーナーを更新し、更新終了時にコールバックを呼ぶ。
	/// update Own async.
	/// </summary>
	/// <param name="onLoadSuccess">On load success.</param>
	public static void loadOwn( Action onLoadSuccess ) {
		// Queues the user data request; on a null response nothing is loaded and onLoadSuccess is
		// not called.
		ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
			var client = ( WebApiClient )sender;
			client.getUserData( delegate( object result ) {
				if ( result == null ) {
					return;
				}

				var ha = new HashAccessor( ( Hashtable )result );
				// Profile, wallets, items and function settings load first, then shields,
				// auto-charge, notification and payment settings; the cached assistant list is
				// then cleared before the callback runs.
				Own.loadByHash( ha );

				//シールドアイテム情報デコード
				if ( ha.hasKey( "shields" ) ) { Own.ShieldBag.loadByHash( ha[ "shields" ] ); }
				if( ha.hasKey( "autocharge" ) ){ Own.AutoChargeServiceBag.loadByHash( ha[ "autocharge" ] ); }
				Own.Setting.loadByHash( ha );
				Own.AssitantListApiResult = null;
				onLoadSuccess();
				return;
			} );
		} );
	}
	
	/// <summary>
	/// 自分のステータスをHUDに適用する。
	/// push user status to HUD gauge etc.
	/// </summary>
	public void setParamsToHud( HudMain hud ) {
		// Reading Status here may create or regenerate it, in which case the HUD shows the new
		// object's values.
		hud.PlayerGauge.init( Status.Name, Status.Level, Status.BattleScore, Status.PvpClass );

		hud.GemGauge.MaxL = Status.WalletGem.Capacity;
		hud.GemGauge.ValueL = Status.WalletGem.Value;
		
		hud.GoldGauge.MaxL = Status.WalletGold.Capacity;
		hud.GoldGauge.ValueL = Status.WalletGold.Value;
		
		hud.ManaGauge.MaxL = Status.WalletMana.Capacity;
		hud.ManaGauge.ValueL = Status.WalletMana.Value;
		
		hud.GranGauge.MaxL = Status.WalletGran.Capacity;
		hud.GranGauge.ValueL = Status.WalletGran.Value;
	}
	
	/// <summary>
	/// Rpc固有のHashをそのまま読み込む。
	/// </summary>
	/// <param name="ha">Ha.</param>
	public void loadByHash( HashAccessor ha ) {
		// Status is read once so that every field below is written to the same object.
		UserStatus userStatus = Status;
		
		var resources = ha[ "resources" ];
		// All four wallets are overwritten from this section, capacity first and then value.
		if ( resources != null ) {
			userStatus.WalletGold.Capacity = resources.getInt( "max_gold" );
			userStatus.WalletGold.Value = resources.getInt( "gold" );
			
			userStatus.WalletMana.Capacity = resources.getInt( "max_mana" );
			userStatus.WalletMana.Value = resources.getInt( "mana" );
			
			userStatus.WalletGem.Capacity = resources.getInt( "max_gem" );
			userStatus.WalletGem.Value = resources.getInt( "gem" );
			
			userStatus.WalletGran.Capacity = resources.getInt( "max_gran" );
			userStatus.WalletGran.Value = resources.getInt( "gran" );
		}

		var profile = ha[ "profile" ];
		if ( profile != null ) {
			userStatus.Name = profile.getString( "name" );
			userStatus.Exp = profile.getInt( "exp" );

			userStatus.PvpBp = profile.getInt( "pvp_bp" );			
			
			userStatus.PvpClass = profile.getInt( "pvp_class" );
			userStatus.ShieldEndAt = ClockTimer.getDateTimeByUnixTime( profile.getLong( "shield_end_at" ) );
			
			// Value and Capacity are set before LastRecoveryTime in both branches below, so its
			// setter compares against the new numbers when it decides whether to start the
			// recovery timer.
			userStatus.BattlePoint.Value = profile.getInt( "bp" );
			userStatus.BattlePoint.YellValue = profile.getInt( "yell_bp" );
			userStatus.BattlePoint.Capacity = profile.getInt( "max_bp" );

            userStatus.IsRankerGuild = profile.getBool( "is_ranker_guild", false );
            userStatus.GuildTournamentRank = profile.getInt( "guild_tournament_rank" , 0 );
            userStatus.GuildTournamentPoint = profile.getInt( "guild_tournament_point" , 0 );

            userStatus.IsRankerPlayer = profile.getBool( "is_ranker_league" , false );
            userStatus.ChampionsLeagueRank = profile.getInt( "league_rank" , 0 );

			// Two key sets are accepted: a profile containing "lv" is read with short keys, and
			// any other profile with long keys, including a different key for the recovery time.
			if ( profile.hasKey( "lv" ) ) {
				userStatus.Level = profile.getInt( "lv" );
				userStatus.BattleScore = profile.getInt( "crown" );
				userStatus.BuildObstacleAt = ClockTimer.getDateTimeByUnixTime( profile.getLong( "bld_obs_at" ) );
				userStatus.MonsterCapacity = profile.getInt( "max_mns_cnt" );
				
				userStatus.GuildId = profile.getInt( "g_id" );
				userStatus.GuildName = profile.getString( "g_name" );
				userStatus.GuildFlagId = profile.getString( "g_fg_id" );
				
				userStatus.GuildMemberAuthority = profile.getInt( "g_auth" );
				userStatus.GuildAdmissionProcedure = profile.getInt( "g_adm" );
				userStatus.BattlePoint.LastRecoveryTime = profile.getLong( "l_r_bp" );
				
			} else {
				userStatus.Level = profile.getInt( "level" );
				userStatus.BattleScore = profile.getInt( "battle_score" );
				userStatus.BuildObstacleAt = ClockTimer.getDateTimeByUnixTime( profile.getLong( "buildObstacleAt" ) );
				userStatus.MonsterCapacity = profile.getInt( "maxMonsterCount" );
				
				userStatus.GuildId = profile.getInt( "guild_id" );
				userStatus.GuildName = profile.getString( "guild_name" );
				userStatus.GuildFlagId = profile.getString( "guild_flag_id" );
				
				userStatus.GuildMemberAuthority = profile.getInt( "guild_member_authority" );
				userStatus.GuildAdmissionProcedure = profile.getInt( "guild_adm" );
				userStatus.BattlePoint.LastRecoveryTime = profile.getLong( "last_recovery_bp" );
			}

			// Reset to 0 first, so a profile without either key does not keep an older count.
			userStatus.FriendCount = 0;
			if ( profile.hasKey( "frd_cnt" ) ) {
				userStatus.FriendCount = profile.getInt( "frd_cnt" );
			} else if ( profile.hasKey( "friend_count" ) ) {
				userStatus.FriendCount = profile.getInt( "friend_count" );
			}

			if ( profile.hasKey( "max_friend_count" ) ) {
				userStatus.FriendCapacity = profile.getInt( "max_friend_count" );
			}
			if ( profile.hasKey( "friends_ext" ) ) {
				userStatus.ExtendFriendNum = profile.getInt( "friends_ext" );
			}
			// The short key wins over the long one; with neither, the map defaults to 1, and the
			// guild map below defaults to 0.
			if ( profile.hasKey( "c_map" ) ) {
				userStatus.CurrentMap = profile.getInt( "c_map" );
			} else if ( profile.hasKey( "current_map" ) ) {
				userStatus.CurrentMap = profile.getInt( "current_map" );
			} else {
				userStatus.CurrentMap = 1;
			}
			if ( profile.hasKey( "c_g_map" ) ) {
				userStatus.CurrentGuildMap = profile.getInt( "c_g_map" );
			} else if ( profile.hasKey( "current_guild_map" ) ) {
				userStatus.CurrentGuildMap = profile.getInt( "current_guild_map" );
			} else {
				userStatus.CurrentGuildMap = 0;
			}
			// After every load the edit target starts at the current map.
			userStatus.EditMap = userStatus.CurrentMap;
			if ( profile.hasKey( "country_id" ) ) {
				userStatus.CountryId = profile.getInt( "country_id" );
			}
		} else {
			// Without a profile only the monster capacity is set, to 512, and every other profile
			// field keeps its previous value.
			userStatus.MonsterCapacity = 512;
		}
		
		var items = ha[ "items" ];
		if ( items != null ) {
			// A missing items section still reloads the bag as empty, so items from an earlier
			// load are dropped.
			ItemBag.loadByHash( items );
		} else {
			ItemBag.loadByHash( new HashAccessor( new Hashtable() ) );
		}
		
		HashAccessor function_settings = null;
		// Function settings found under either key are merged into the existing dictionary rather
		// than replacing it.
		if ( ha.hasKey( "fnc_stg" ) ) {
			function_settings = ha[ "fnc_stg" ];
		} else if ( ha.hasKey( "function_settings" ) ) {
			function_settings = ha[ "function_settings" ];
		}
		if ( function_settings != null ) {
			Setting.functionSettingLoadByHash( function_settings );
		}
		
		var lobi = ha["lobi"];
		// These ids are cleared on every load and refilled only when the section exists; Friend is
		// likewise reset to 0.
		userStatus.LobiIVId = string.Empty;
		userStatus.LobiExId = string.Empty;
		if ( lobi != null ) {
			userStatus.LobiIVId = lobi.getString( "iv" );
			userStatus.LobiExId = lobi.getString( "external_id" );
		}
		userStatus.Friend = 0;

        if (ha.hasKey("rewards"))
        {
            // Rewards are replaced only when present; otherwise the previous NoahReward stays.
            var rewards = ha["rewards"];
            userStatus.NoahReward =
                new UserStatus.MapReward(rewards["noah"]);
        }
        userStatus.facebookId = string.Empty;
        if( ha.hasKey("fbId") )
        {
            userStatus.facebookId = ha.getString("fbId");
        }

		// True only when can_copy is exactly 1.
		userStatus.canCopyMap = false;
		if( ha.hasKey("can_copy") )
		{
			userStatus.canCopyMap = ( ha.getInt("can_copy") == 1 );
		}
	}

	public void loadGuildByHash( HashAccessor ha ) {
		UserStatus userStatus = Status;
		
		var guild = ha[ "guild" ];
		// Only guild level and tournament fields are touched, and a missing guild section changes
		// nothing.
		if ( guild != null ) {
			userStatus.GuildLevel = guild.getInt( "level" );
            userStatus.IsRankerGuild = guild.getBool("is_ranker_guild");
            userStatus.GuildTournamentRank = guild.getInt("guild_tournament_rank" , 0 );
            userStatus.GuildTournamentPoint = guild.getInt("guild_tournament_point" , 0 );
		}
	}

	public static UserDataHolder makeByHash( HashAccessor ha ) {
		// Builds a holder for any user; a missing user_id gives an empty id, and any exception
		// during loading is swallowed and returned as null.
		try {
			var userId = ha.Hashtable[ "user_id" ];
			var id = string.Empty;
			if ( userId != null ) {
				id = userId.ToString();
			}
			var userData = new UserDataHolder( id );
			userData.loadByHash( ha );

			return userData;
		} catch ( Exception ) {
		}
		
		return null;
	}

	public UserHomeMap HomeMap {
		get { 
			// Created on first access, and unlike the other members it has no setter.
			if ( homeMap_ == null ) {
				homeMap_ = new UserHomeMap();
			}
			return homeMap_;
		}
	}

	public static string getDeviceModel() {
		return UnityEngine.SystemInfo.deviceModel;
	}

	public static string getOSName() {
		string osName = UnityEngine.SystemInfo.operatingSystem;
		// Cuts the string at the first " /", so "abc 1 / def" becomes "abc 1"; a string without it
		// is returned whole.
		if ( osName.Contains( " /" ) )
			osName = osName.Substring( 0, osName.IndexOf( " /" ) );

		return osName;
	}

	public static string getCountryNameFromTable( int countryId ) {
		Region_settingTableAccessor DefaultTableAccessor = Singleton<Region_settingTableAccessor>.Instance;
		// Two lookups: the region table maps the id, as a string, to a message id, which the
		// message table turns into text.
		return Singleton<MessageTableAccessor>.Instance.getMessage( DefaultTableAccessor.getMsg( countryId.ToString() ) );
	}
}
