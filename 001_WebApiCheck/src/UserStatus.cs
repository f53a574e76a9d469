/*
 * Holds one user's profile, guild, PvP and resource state, and reports changes through the
 * ChangeHandler event. Six Wallet objects are built in the constructor and stored by MoneyType.
 * Each clamps its amount to a capacity and calls back into dispatchChangeEvent with a ChangeEvent
 * whose Id names the changed field; the Exp, Level and BattleScore setters do the same.
 * addParamByRewardItem applies reward items, sending each one to experience with a level
 * recalculation, to a wallet, or to the battle point object. Other members convert state for the
 * server or answer simple status questions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using DataModel;


/// <summary>
/// ユーザー情報.
/// </summary>
public class UserStatus
{
	//! 所持額とその上限を管理する
	public class Wallet
	{
		/// <summary>
		/// Kept within 0..Capacity at the moment it is set; lowering Capacity later does not
		/// re-clamp it.
		/// </summary>
		private int value_;
		private int capacity_;
		/// <summary>
		/// Called after every assignment to Value or Capacity, even when the number does not
		/// change; either handler may be null.
		/// </summary>
		private Action valueChangeHandler_;
		private Action capacityChangeHandler_;

		public Wallet(MoneyType moneyType, Action onValueChange, Action onCapacityChange)
		{
			MoneyType = moneyType;

			valueChangeHandler_ = onValueChange;
			capacityChangeHandler_ = onCapacityChange;
		}

		public MoneyType MoneyType
		{
			get; private set;
		}


		//! 所持額
		public int Value
		{
			get
			{ 
				return value_;
			} 

			// Capacity must be set before Value: with the default capacity of 0, any value clamps
			// to 0. Example: with Capacity 100, setting 130 stores 100 and setting -5 stores 0.
			set 
			{
				// 0未満にはならないよう調整
				value_ = UnityEngine.Mathf.Clamp(value, 0, Capacity);

				if (valueChangeHandler_ != null)
					valueChangeHandler_();
			}
		}
		
		//! 上限額
		public int Capacity
		{
			get
			{ 
				return capacity_;
			} 
			
			set 
			{
				capacity_ = value;

				if (capacityChangeHandler_ != null)
					capacityChangeHandler_();
			}
		}

		//! オーバーしているか
		public bool IsCapacityOver
		{
			get{
				// Counts a full wallet as over: Value 100 with Capacity 100 gives true.
				return capacity_ <= value_;
			} 
		}

		//! 空き
		public int RestSpace
		{
			get{
				// Can go negative when Capacity was lowered below the stored Value.
				return capacity_ - value_;
			} 
		}

		//! 額を加えたら収容数を超えてしまうか
		public bool isCapacityOverBy( int additionalValue )
		{
			int after_value = Value + additionalValue;
			// The comparison is strict, so reaching the capacity exactly is allowed: with Value 90
			// and Capacity 100, adding 10 gives false and adding 11 gives true.
			return Capacity < after_value;
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 1)]
	public struct ChangeEvent
	{
		// EXP
		public const int idExp_g = 1;

		// Level
		public const int idLevel_g = 2;

		// GachaPt
		public const int idGachaPt_g = 3;

		// Mana
		public const int idMana_g = 4;
		public const int idManaCapacity_g = 5;
		
		// Gold
		public const int idGold_g = 6;
		public const int idGoldCapacity_g = 7;

		// Gem
		public const int idGem_g = 8;
		public const int idGemCapacity_g = 9;

		// BattleScore
		public const int idBattleScore_g = 10;

		// Gran
		public const int idGran_g = 11;
		public const int idGranCapacity_g = 12;

		// MasterCrown
		public const int idMasterCrown_g = 13;
		public const int idMasterCrownCapacity_g = 14;

		/// <summary>
		/// this() zero-initialises the auto-property backing fields before they are assigned, as a
		/// struct constructor requires.
		/// </summary>
		public ChangeEvent(int eventId, UserStatus status) : this()
		{
			Id = eventId;
			UserStatus = status;
		}

		public int Id  { get; private set;  }
		public UserStatus UserStatus { get; private set; }

		public UserStatus.Wallet Wallet {
			get {
				// Maps each value id and its capacity id to the same wallet. GachaPt has only a
				// value id, and Exp, Level and BattleScore fall through to null, so handlers must
				// check for null.
				switch (Id) {
				case ChangeEvent.idGem_g:
				case ChangeEvent.idGemCapacity_g:
					return UserStatus.WalletGem;
					
				case ChangeEvent.idGold_g:
				case ChangeEvent.idGoldCapacity_g:
					return UserStatus.WalletGold;
					
				case ChangeEvent.idMana_g:
				case ChangeEvent.idManaCapacity_g:
					return UserStatus.WalletMana;

				case ChangeEvent.idGachaPt_g:
					return UserStatus.WalletGachaPt;

				case ChangeEvent.idGran_g:
				case ChangeEvent.idGranCapacity_g:
					return UserStatus.WalletGran;

				case ChangeEvent.idMasterCrown_g:
				case ChangeEvent.idMasterCrownCapacity_g:
					return UserStatus.WalletMasterCrown;
				}
				return null;
			}
		}

	}
	
	// ChangeEvent ids by name, as the town map's status handler switches on them (no event is sent for a name change).
	public static class Change
	{
		public const int Name = 0;
		public const int Exp = ChangeEvent.idExp_g;
		public const int LocalWalletValueMana = ChangeEvent.idMana_g;
		public const int LocalWalletMaxMana = ChangeEvent.idManaCapacity_g;
		public const int LocalWalletValueGold = ChangeEvent.idGold_g;
		public const int LocalWalletMaxGold = ChangeEvent.idGoldCapacity_g;
		public const int LocalWalletValueGem = ChangeEvent.idGem_g;
		public const int LocalWalletValueGran = ChangeEvent.idGran_g;
		public const int LocalWalletMaxGran = ChangeEvent.idGranCapacity_g;
	}

	public event Action<ChangeEvent> ChangeHandler;

	public void dispatchChangeEvent(ChangeEvent evt)
	{
		// Handlers run synchronously, inside whichever setter caused the change; with no
		// subscriber the event is dropped.
		if(ChangeHandler != null)
			ChangeHandler(evt);
	}

	// デバイスID
	public string UserId { get; private set; }
	
	// ユーザ名
	public string Name { get; set; }

	public string LobiIVId { get; set; }
	public string LobiExId { get; set; }

	public string facebookId { get; set; }

	public bool canCopyMap { get; set; }

	// 復旧したか
	public bool Regenerate { get; private set; }

	/// <summary>
	/// Filled once in the constructor with one wallet per supported MoneyType; getWallet throws
	/// KeyNotFoundException for any other type.
	/// </summary>
	private Dictionary<MoneyType, Wallet> walletDict_;

	public Wallet WalletGold { get{ return getWallet (MoneyType.Gold); } }
	public Wallet WalletMana { get{ return getWallet (MoneyType.Mana); } }
	public Wallet WalletGem { get{ return getWallet (MoneyType.Gem);  } }
	public Wallet WalletGachaPt { get{ return getWallet (MoneyType.GachaPt); } }
	public Wallet WalletGran { get{ return getWallet (MoneyType.Gran); } }
	public Wallet WalletMasterCrown { get{ return getWallet (MoneyType.MasterCrown); } }

	// 国ID
	public int CountryId { get;  set;  }

	// シールド構築クールタイム(障害物)
	public System.DateTime BuildObstacleAt { get;  set; }

	// シールド終了時刻
	public DateTime ShieldEndAt { get; set; }

	//! 現在いるマップ
	public int CurrentMap { get; set; }

	//! 現在のギルドワールドマップ
	// 0は存在しないマップ.
	public int CurrentGuildMap { get; set; }

	//! 編集しているマップ
	public int EditMap { get; set; }

	//!シールド有効
	public bool HasShield
	{
		get{
			// True only while the server time is before ShieldEndAt; removeShield sets the end to
			// the Unix epoch, so the check turns false.
			return ServiceLocator<ClockTimer>.Instance.ServerDate < ShieldEndAt;
		}
	}
	
	//! シールド削除
	public void removeShield()
	{
		ShieldEndAt = ClockTimer.unixEpoch_g;
	}

	// ノア報酬
	public MapReward NoahReward { get; set; }

	public class MapReward
	{
		public List <RewardItem> rewards_;
		/// <summary>
		/// Stays -1 when the response has no next_time.
		/// </summary>
		public long nextTime_ = -1;
		public MapReward()
		{
			rewards_ = new List<RewardItem> ();
		}
		/// <summary>
		/// Builds the list through setNext, so it starts from the response rather than empty.
		/// </summary>
		public MapReward(HashAccessor hash)
		{
			setNext (hash);
		}
		public void collect(string itemId, int collectAmount)
		{
			var item = rewards_.Find ( (RewardItem reward) => {
				return reward.ItemId == itemId; } );
			
			if (item != null)
				item.Amount -= collectAmount;
			// Find takes only the first match. That item leaves the list only when its amount
			// lands exactly on 0; any other result, including one below 0, keeps it.
			if (item != null && item.Amount == 0)
				rewards_.Remove (item);
		}

		public void collect(MoneyType moneyType, int collectAmount)
		{
			var item = rewards_.Find ( (RewardItem reward) => {
				// Matches by the money type that ItemSubCategory derives from the sub category,
				// not by item id.
				return ItemSubCategory.getMoneyType(reward.SubCategory) == moneyType; } );

			if (item != null)
				item.Amount -= collectAmount;
			if (item != null && item.Amount == 0)
				rewards_.Remove (item);
		}

		public void collectAll( )
		{
			rewards_.Clear ();
		}

		public void setNext(HashAccessor hash)
		{
			if (hash.hasKey ("next_time"))
				nextTime_ = hash.getLong ("next_time");

			// Always replaces the list, so items from earlier calls are dropped even when the
			// response has no items key.
			rewards_ = new List<RewardItem> ();
			if(hash.hasKey("items") ){
	            HashAccessor items = hash ["items"];
	            foreach (string key in items.Keys)
	            {
	                // Each entry under items supplies itemId and amount; the third argument is
	                // fixed at 0.
	                RewardItem item = new RewardItem (items[key].getString ("itemId"),
	                                                  items[key].getInt ("amount"),
	                                                  0);
	                rewards_.Add (item);
	            }
			}
		}
		
	}

	// 最大配置数
	public int MonsterCapacity { get; set; }
	// 保持数
	public int MonsterCount { get; set; }
	// フレンド最大数
	public int FriendCapacity { get;  set; }
	// フレンド拡張数
	public int ExtendFriendNum { get;  set; }
	// フレンド数
	public int FriendCount { get;  set; }
	// フレンド状態
	public int Friend { get;  set; }
	public bool IsFriend{
		// Any positive Friend value counts as a friend.
		get{ return 0 < Friend; }
	}

	// ギルドID
	public int GuildId { get;  set; }
	// ギルド名
	public string GuildName { get;  set; }
	// フラグID
	public string GuildFlagId { get;  set; }
	//! ランキングギルド
	public bool IsRankerGuild { get; set; }
	//! 順位
	public int GuildTournamentRank{ get; set; }
	//! 獲得ポイント
	public int GuildTournamentPoint{ get; set; }
	//! ランキングプレイヤー
	public bool IsRankerPlayer { get; set; }
	//! 順位
	public int ChampionsLeagueRank{ get; set; }
	// ギルドメンバー権限
	public int GuildMemberAuthority { get;  set; }
	// ギルド加入許可
	public int GuildAdmissionProcedure { get;  set; }
	// Level
	public int GuildLevel { get;  set; }
	// ギルド所属
	public bool HasGuild {
		get{ return 0 != GuildId; }
	}
	// ギルドに参加しているか
	public bool JoinGuild {
		get{ 
			// Requires a guild id other than 0 and an authority other than 9; HasGuild checks only
			// the id.
			return (0 != GuildId)
					&& (9 != GuildMemberAuthority); 
		}
	}

	// Exp
	private int exp_;
	// Exp
	public int Exp {
		get{ return exp_; }
		set{ 
			exp_ = value; 
			// Every assignment raises an event, even when the value is the same.
			dispatchChangeEvent(new ChangeEvent(ChangeEvent.idExp_g, this));
		}
	}

	// Level
	private int level_;
	// Level
	public int Level {
		get{ return level_; }
		set{ 
			level_ = value; 
			dispatchChangeEvent(new ChangeEvent(ChangeEvent.idLevel_g, this));
		}
	}
	// BattleScore
	private int battleScore_;
	// BattleScore
	public int BattleScore {
		get{ return battleScore_; }
		set {
			battleScore_ = value;
			dispatchChangeEvent(new ChangeEvent(ChangeEvent.idBattleScore_g, this));
		}
	}
	// Legend Maker の成長段階
	public int LegendMakerGrade { get;  set; }
	
	// レベルアップ計算
	private void calcLevelup()
	{
		// Walks up the level table from the current level while the cumulative exp for the next
		// level is positive and strictly below Exp. Example: Level 3 and Exp 250, with totals of
		// 100 for level 4, 200 for level 5 and 300 for level 6. The loop passes 4 and 5 and stops
		// at 6, so the level becomes 5. Exp exactly equal to a total does not reach that level,
		// and a total of 0 or less ends the walk. The level never goes down.
		int tmpLevel = Level;
		int tmpExp = Exp;
		int nextLevel = tmpLevel;
		int neededExp = 0;
		User_levelupTableAccessor levelup_table = Singleton<User_levelupTableAccessor>.Instance;

		do {
			tmpLevel = nextLevel;
			nextLevel = tmpLevel + 1;
			neededExp = (int)levelup_table.getTotal_exp(nextLevel.ToString());
		} while( 0 < neededExp && neededExp < tmpExp );

		// Assigns only on change, so no Level event is raised when the level stays the same.
		if(Level != tmpLevel){
			Level = tmpLevel;
		}
	}
	
	public int addParamByRewardItem(RewardItem rewardItem)
	{
        // Items outside the param category change nothing and report their full amount; so do
        // unknown param sub categories.
        if (rewardItem.Category != "param") {
			return rewardItem.Amount;
        }

		int result_amount = rewardItem.Amount;

		switch (rewardItem.SubCategory)
		{
		case "exp":
			// Exp is raised first so calcLevelup sees the new total; the full amount is returned.
			Exp += rewardItem.Amount;
			calcLevelup();
			break;

		case "gold":
		case "mana":
		case "gran":
		case "pgem":
		case "fgem":
		case "gachaPt":
		{
			var moneyType = ItemSubCategory.getMoneyType(rewardItem.SubCategory);
			var wallet = getWallet(moneyType);

			// Returns what was actually added after clamping: with Value 90 and Capacity 100, a
			// reward of 20 leaves Value at 100 and returns 10.
			int tmSavedAmount = wallet.Value;
			wallet.Value += rewardItem.Amount;
			result_amount = wallet.Value - tmSavedAmount;
			break;
		}
		// The whole amount is returned regardless of what the battle point object does with it.
		case "bp":
			// setter内でダイアログを表示する。
			BattlePoint.Value += rewardItem.Amount;
			break;
		}

		return result_amount;
	}

	//! 指定した通貨の所持額を [ 通貨名 => 所持額 ] の形で返す
	public Hashtable walletToCheckerFormat(IList<MoneyType> moneyTypes)
	{
		// Keyed by MoneyType.Name with the current Value; a type listed twice just overwrites its
		// entry.
		Hashtable ret = new Hashtable(moneyTypes.Count);
		for (int i = 0, span = moneyTypes.Count; i < span; i++) {
			MoneyType mt = moneyTypes[i];
			ret[mt.Name] = getWallet(mt).Value;
		}
		return ret;
	}
	public Hashtable walletToCheckerFormat(MoneyType moneyType)
	{
		return walletToCheckerFormat(new MoneyType[] { moneyType });
	}

	// 0未満は未所属の意味.
	// (参考) Pvp_classTableAccessor.pvp_class_Count
	public int PvpBp { get; set; }
	public int PvpClass { get;  set; }
	
	//! 未所属
	public static bool IsClassUnknown(int pvpClass)
	{
		return pvpClass < 0;
	}

	//! 最大のクラス
	public static int MaxClass()
	{
		// Class numbers run from 0 up to this value, one per row of the PvP class table.
		return Singleton<Pvp_classTableAccessor>.Instance.Count - 1;
	}

	//! マスタークラス
	public static bool IsMastersStage(int pvpClass)
	{
		return pvpClass == UserStatus.MaxClass();
	}

	public static bool IsOverMaxClass(int pvpClass)
	{
		return MaxClass() < pvpClass;
	}

	// BP (参考：MasterProfile.bp)
	private UserBattlePoint battlePoint_ = null;
	// BP (参考：MasterProfile.bp)
	public UserBattlePoint BattlePoint
	{
		get{
			// Created lazily on first read; assigning null makes the next read create a fresh
			// instance.
			if (battlePoint_ == null)
				battlePoint_ = new UserBattlePoint();

			return battlePoint_;
		}
		set
		{
			battlePoint_ = value;
		}
	}

	public long BeginnerShopFinishTime { set; get; }
	public int BeginnerShopItemCountCanBuy { set; get; }

	public bool isBeginnerShopAvailable(bool ignoreCount = false)
	{
		var clock = ServiceLocator<ClockTimer>.Instance;
		var now = clock.ServerSec;

		var time = BeginnerShopFinishTime;

		// Needs the server time in seconds to be before the finish time and, unless ignoreCount is
		// true, at least one purchasable item left.
		return ignoreCount
			   ? now < time
			   : now < time && 0 < BeginnerShopItemCountCanBuy;
	}

	public UserStatus (string userId)
	{
		UserId = userId;

		Name = "ダミーユーザー";
		MonsterCount = 0;
		CurrentMap = 1;
		CurrentGuildMap = 0;
		LegendMakerGrade = 0;
		// Copies the current map, so editing starts on map 1.
		EditMap = CurrentMap;
		Regenerate = false;
		
		var defines = Singleton<DefinesTableAccessor>.InstanceOrNull;
		if (defines != null) {
			MonsterCapacity = (int)defines.getValue("maxMonsters");
		}
		else {
			// Without the defines table, MonsterCapacity stays 0 and Regenerate is set.
			Regenerate = true;
		}

		BeginnerShopFinishTime = 0;

		// Each wallet's callbacks capture this and raise the matching value or capacity event. The
		// GachaPt wallet has no capacity callback, so changes to its capacity raise nothing.
		Wallet[] array = new Wallet[] {
			new Wallet(MoneyType.Gold, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGold_g, this)); }, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGoldCapacity_g, this)); }),
			new Wallet(MoneyType.Mana, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idMana_g, this)); }, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idManaCapacity_g, this)); }),
			new Wallet(MoneyType.Gem, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGem_g, this)); }, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGemCapacity_g, this)); }),
			new Wallet(MoneyType.GachaPt, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGachaPt_g, this)); }, null),
			new Wallet(MoneyType.Gran, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGran_g, this)); }, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idGranCapacity_g, this)); }),
			new Wallet(MoneyType.MasterCrown, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idMasterCrown_g, this)); }, delegate() { dispatchChangeEvent(new ChangeEvent(ChangeEvent.idMasterCrownCapacity_g, this)); })
		};

		walletDict_ = new Dictionary<MoneyType, Wallet> (array.Length);
		for(int i = 0, size = array.Length; i < size; i++) {
			Wallet wallet = array[i];
			walletDict_[wallet.MoneyType] = wallet;
		}
	}

	public Wallet getWallet( MoneyType type )
	{
		return walletDict_[type];
	}
	
	/**
	 * ユーザー情報
	 */
	public Hashtable getOffenseData()
	{
		Hashtable ret;
		// プロフィールの情報
		Hashtable profiles = new Hashtable();
			profiles.Add( "user_id", UserId );
			profiles.Add( "name", Name );
			// Numbers are stored as double, and fpt is always sent as 0.
			profiles.Add( "level", (double)Level );
			profiles.Add( "guild_id", (double)GuildId );
			profiles.Add( "guild_name", GuildName );
			profiles.Add( "guild_flag_id", GuildFlagId );
			profiles.Add( "battle_score", (double)BattleScore );

		// リソースの情報
		Hashtable resources = new Hashtable();
			resources.Add( "gold", (double)WalletGold.Value );
			resources.Add( "max_gold", (double)WalletGold.Capacity );
			resources.Add( "mana", (double)WalletMana.Value );
			resources.Add( "max_mana", (double)WalletMana.Capacity );
			resources.Add( "gran", (double)WalletGran.Value );
			resources.Add( "max_gran", (double)WalletGran.Capacity );
			resources.Add( "gem", (double)WalletGem.Value );
			resources.Add( "max_gem", (double)WalletGem.Capacity );
			resources.Add( "fpt", 0d );

		ret = new Hashtable() {
			{ "profiles", profiles },
			{ "resources", resources }
		};

		return ret;
	}

	public bool isSaveGran()
	{
		// True only for a positive Gran capacity.
		return 0 < WalletGran.Capacity;
	}

	public static bool isSameGuild(UserStatus st1, UserStatus st2)
	{
		// Both users need a guild and an authority below 9; two users without guilds are never
		// counted as the same guild.
		if( false == st1.HasGuild || false == st2.HasGuild)
			return false;

		if(st1.GuildId == st2.GuildId
		&& st1.GuildMemberAuthority < 9
		&& st2.GuildMemberAuthority < 9)
			return true;

		return false;
	}


}
