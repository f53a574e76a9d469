/*
 * Builds one battle or rental log entry from a server hash. It reads the scalar results, the
 * opponent profile and a unit list, and stores the deck monsters, an optional assist monster and
 * an optional anima in infoList_ with their indices. Reward entries are read under the keys "1" to
 * "n". After parsing, a log with no score change, no points, no ratio and no reward entries has
 * replay and revenge turned off. create never clears infoList_ or rewardData_, so calling it twice
 * on one object appends a second set of entries.
 */
using System.Collections;
using System.Collections.Generic;

public class LogData
{
	#region Constant variables

    public static class BattleType
    {
        public const int PvP = 0;
        public const int Quest = 1;
        public const int Event = 2;
        public const int Raid = 3;
        public const int GuildBattle = 4;
        public const int MiniRanking = 5;
		public const int GuildTournament = 6;
		public const int GlobalRaidBoss = 7;
    }

	public enum eLogType
	{
		RENTAL,
		BATTLE,
	}

	public enum eDataType
	{
		OFFENCE = 0,
		DEFENCE = 1,
		MOCK_OFFENCE = 2, // 自チームのボスと戦った場合＝防衛側
		MOCK_DEFENCE = 3  // 敵チームのボスと戦った場合＝攻撃側
	}

	#endregion

	#region Data

	public class Profile
	{
		public int userId_ = 0;
		public string name_ = string.Empty;
		public int lvNum_ = 0;
		public int guildId_ = 0;
		public string guildName_ = string.Empty;
		public string guildFlagIdName_ = string.Empty;
		public int guildLevel_ = 0;
		public int useNum_ = 0;
		public int hpNum_ = 0;
		public int trophy_ = 0;
		public string monsterIdText_ = string.Empty;
	}

	public class RewardData
	{
		public int rewardId_;
		public int crystalId_;
		public RewardItem reward_;

		public RewardData()
		{ 
			rewardId_ = 0;
			crystalId_ = 0;
			reward_ = null;
		}

		public RewardData( int rewardId, int crystalId, RewardItem reward )
		{ 
			rewardId_ = rewardId;
			crystalId_ = crystalId;
			reward_ = reward;
		}
	}

	#endregion

	#region Member variables
	/// <summary>
	/// The fields keep their defaults here: dataType_ is DEFENCE, logType_ is BATTLE and the lists
	/// are empty.
	/// </summary>
	public LogData()
	{ }

	public LogData( HashAccessor in_ha, eLogType in_logType, eDataType in_DataType )
	{
		create( in_ha, in_logType, in_DataType );
	}
	#endregion

	#region Methods
	/// <summary>
	/// Logを作成
	/// </summary>
	public void create( HashAccessor in_ha, eLogType in_logType, eDataType in_DataType )
	{
		// A null hash leaves every field, including the type arguments, unchanged.
		if( in_ha == null ) {
			return;
		}

		dataType_ = in_DataType;
		logType_ = in_logType;
	
		battleType_ = in_ha.getInt( "type" );
		resultPoint_ = in_ha.getInt( "result_point" );
		resultRatio_ = in_ha.getFloat( "result_ratio" );
		getGoldNum_ = in_ha.getInt( "get_gold" );
		getManaNum_ = in_ha.getInt( "get_mana" );
		getGranNum_ = in_ha.getInt( "get_gran" );
		changeBattleScore_ = in_ha.getInt( "changed_battle_score" );
		// Read as an int and widened into the long field.
		finishUnixTime_ = in_ha.getInt( "finish_at" );
		bShield_ = in_ha.getBool( "is_shield" );
		bLogin_ = in_ha.getBool( "is_login" );
		bRevenge_ = in_ha.getBool( "enable_revenge" );
		bReplay_ = in_ha.getBool( "enable_replay" );

		// Battle logs take their id from "id" and leave targetId_ at 0. Rental logs read "log_id"
		// and "target_id".
		if( in_logType == eLogType.BATTLE ) {
			//オンラインバトルならＩＤはlog側
			logId_ = in_ha.getInt( "id" );
		}
		else {
			//レンタルなら報酬次第では自分のログにも表示できるので、
			//targetを相手、logを装備したほうにしておく。
			logId_ = in_ha.getInt( "log_id" );
			targetId_ = in_ha.getInt( "target_id" );
		}

		//---------------------------------------
		userProfile_ = createProfileData( in_ha.getHashAccessor( "profile" ) );

		// userProfile_ ends up null whenever getHashAccessor yields null for "profile".
		loadUnitsHashData( in_ha.getHashAccessor( "units" ) );

		//---------------------------------------Reward
		if( in_ha.hasKey( "reward" ) ) {
			//レンタルの時はRewardが null で返ってくるので、hasKeyで分岐する

			//Hashで返されてきているので、Arrayに変えてからパース
			//tableは１から始まるが添付ファイルはないことも多いので + 1 とはしない
			System.Collections.Hashtable rewardHash = in_ha.getHash( "reward" );

			// Entries are looked up by their position plus one, and a missing key still adds an
			// entry with ids 0 and a null reward. Example: keys "1" and "3" give Count 2, so "1"
			// is parsed, "2" adds an empty entry, and "3" is never read.
			for( int rewardIndex = 0; rewardIndex < rewardHash.Count; rewardIndex++ ) {
				RewardItem reward = null;

				int rewardId = 0;
				int crystalId = 0;

				string RewardNumber = ( rewardIndex + 1 ).ToString();
				if( rewardHash.ContainsKey( (object)RewardNumber ) == true ) {
					HashAccessor rewardHa = new HashAccessor( (System.Collections.Hashtable)rewardHash[(object)RewardNumber] );

					//RewardId
					if( int.TryParse( rewardHa.getString( "reward_id" ), out rewardId ) == false ){
						// The ids and the amount are read as strings, and missing or non-numeric
						// text becomes 0.
						rewardId = 0;
					}

				
					//CrystalId
					if( int.TryParse( rewardHa.getString( "crystal_id" ), out crystalId ) == false ){
						crystalId = 0;
					}
					//Point
					int addingPoint = 0;
					if( int.TryParse( rewardHa.getString( "amount" ), out addingPoint ) == false ){
						addingPoint = 0;
					}
					reward = new RewardItem( rewardHa.getString( "item_id" ), addingPoint, rewardHa.getInt( "is_new" ) );
				}

				rewardData_.Add( new RewardData( rewardId, crystalId, reward ) );
			}
		}

		// Any reward entry counts here, including the empty ones, so a reward key alone keeps
		// replay and revenge as read.
		if(IsInvalidBattle()){
			bReplay_ = false;
			bRevenge_ = false;
		}
	}

	/// <summary>
	/// Only the owner fields are filled; useNum_, hpNum_ and monsterIdText_ keep their defaults.
	/// </summary>
	public Profile createProfileData( HashAccessor in_hashAccessor )
	{
		if( in_hashAccessor == null ) {
			return null;
		}

		Profile ret = new Profile();
		ret.userId_ = in_hashAccessor.getInt( "user_id" );
		ret.name_ = in_hashAccessor.getString( "name" );
		ret.lvNum_ = in_hashAccessor.getInt( "level" );
		ret.guildId_ = in_hashAccessor.getInt( "guild_id" );
		ret.guildName_ = in_hashAccessor.getString( "guild_name" );
		ret.guildFlagIdName_ = in_hashAccessor.getString( "guild_flag_id" );
		ret.guildLevel_ = in_hashAccessor.getInt( "guild_level" );
		ret.trophy_ = in_hashAccessor.getInt( "battle_score" );
		return ret;
	}

	public void loadUnitsHashData( HashAccessor in_hashAccessor )
	{
		if( in_hashAccessor == null ) {
			return;
		}
		int monsterCount = 0;
		
		//---------------------------------------Monster
		{
			HashAccessor monsterHa;

			// Hashtable enumeration order is not defined, so deck monsters land in infoList_ in no
			// particular key order.
			System.Collections.Hashtable monsterTable = in_hashAccessor.getHash( "deck_monsters" );
			foreach( System.Collections.DictionaryEntry entry in monsterTable )
			{
				monsterHa = new HashAccessor( (System.Collections.Hashtable)entry.Value );

                Profile addingProfile = new Profile();
				addingProfile.monsterIdText_ = monsterHa.getString( "monster_id" );
				addingProfile.lvNum_ = monsterHa.getInt( "level" );
				addingProfile.useNum_ = monsterHa.getInt( "unit" );

				infoList_.Add( addingProfile );
				monsterCount++;
			}

			// Counts deck monsters only; the assist and the anima are appended after them.
			monsterCount_ = monsterCount;
		}
		
		//---------------------------------------Assist
		{
			HashAccessor monsterHa = in_hashAccessor[ "assist_monster" ];
			if( monsterHa != null && monsterHa.Count > 0 ) {
                Profile addingProfile = new Profile();
				addingProfile.userId_ = monsterHa.getInt( "user_id" );
				addingProfile.monsterIdText_ = monsterHa.getString( "monster_id" );
				addingProfile.lvNum_ = monsterHa.getInt( "level" );
				addingProfile.useNum_ = monsterHa.getInt( "unit" );

				infoList_.Add( addingProfile );
				// The index is the entry's position in infoList_. For example, with 4 deck
				// monsters the assist sits at 4 and the anima at 5, and without an assist the
				// anima sits at 4.
				assistIndex_ = monsterCount;
				bFriend_ = true;
				monsterCount++;
			}
		}
		
		//---------------------------------------Anima
		{
			HashAccessor monsterHa = in_hashAccessor[ "dragon" ];
			if( monsterHa != null && monsterHa.Count > 0 ) {
                Profile addingProfile = new Profile();
				addingProfile.monsterIdText_ = monsterHa.getString( "dragon_id" );
				addingProfile.lvNum_ = monsterHa.getInt( "level" );
				addingProfile.hpNum_ = monsterHa.getInt( "hp" );

				infoList_.Add( addingProfile );
				bAnima_ = true;
				// The count is not increased, because the anima is always the last entry.
				animaIndex_ = monsterCount;
			}
		}
	}

	/// <summary>
	/// All four values must be zero, for example a score change of 0, points 0, ratio 0.0 and no
	/// reward key, for the battle to count as invalid.
	/// </summary>
	public bool IsInvalidBattle(){
		if( changeBattleScore_ != 0 )
			return false;
		if( resultPoint_ != 0 )
			return false;
		if( resultRatio_ != 0 )
			return false;
		if( rewardData_.Count != 0 )
			return false;

		return true;
	}



	#endregion

	#region Properties

	public Profile userProfile_;

	// 画像があるデータはポインタ管理に
	public int battleType_;
	public int assistIndex_;
	public int animaIndex_;
	public int monsterCount_;

	public int logId_;
	public int targetId_;
	public int resultPoint_;
	public float resultRatio_;
	public int getGoldNum_;
	public int getManaNum_;
	public int getGranNum_;
	public int changeBattleScore_;               // 変動トロフィー

	public bool bReplay_;
	public long finishUnixTime_;
	public bool bRevenge_;
	public bool bShield_;
	public bool bLogin_;
	public bool bFriend_;
	public bool bAnima_;

	public static int rewardMax_g = 3;
	/// <summary>
	/// Initialised here so that create and the readers always find lists, even when the hash is
	/// null.
	/// </summary>
	public List<Profile> infoList_ = new List<Profile>();
	public List<RewardData> rewardData_ = new List<RewardData>();

	public eDataType dataType_ = eDataType.DEFENCE;
	public eLogType logType_ = eLogType.BATTLE;

	#endregion
}
