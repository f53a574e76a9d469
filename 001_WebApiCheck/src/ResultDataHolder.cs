//--------------------------------------------------------------
// Title: ResultDataHolder
// Summary: 戦闘結果(ResultView)用のHashトークンの中身をパースしてメンバに持つ
//          あくまでもパースのみ、使用はResultDataへと移し変えること
//          新しくHashトークンを弄ったらこに処理を都度追加してね
//--------------------------------------------------------------
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

//--------------------------------------------------------------

public struct ResultDataHolder
{
	//==========================================================================================
	// Constructors
	//==========================================================================================
	/// <summary>
	/// Resultで使いそうなデータを全部取り出してるだけ
	/// </summary>
	/// <param name="hashAccessor">帰って来たままのHashtableそのまま入れて</param>
	public ResultDataHolder (HashAccessor hashAccessor) : this()
	{
		// The : this() initializer zeroes every auto-property first, which a struct constructor
		// needs before it can call a method. init() then nulls the references and sets
		// LimitTryCount to -1, and Crystals is replaced with an empty list right after.
		init();

		//----------------------------
		// リワード
		//----------------------------
		Crystals = new List<DropData>();

		// Parsing needs both the key and a non-null table. Otherwise the Reward values stay at
		// zero and Crystals stays empty.
		if (hashAccessor.hasKey("collected_crystals") &&
		    hashAccessor.getHashAccessor("collected_crystals") != null) {


			HashAccessor collectedCrystals = hashAccessor.getHashAccessor("collected_crystals");

			// Entries are read by the string keys "0" to Count-1, so a table of 3 entries is read
			// as "0", "1" and "2". Each entry is a crystal drop (flag false) whose currencies are
			// summed: gold values of 100 and 50 give a RewardGold of 150.
			for (int i=0; i<collectedCrystals.Hashtable.Count; ++i) {
					
				var drop = new DropData( collectedCrystals[i.ToString()].Hashtable, false);

				Crystals.Add(drop);

				// Only collected crystals add to RewardGem, and no TotalGet property includes it.
				RewardGold += drop.Gold;
				RewardMana += drop.Mana;
				RewardGran += drop.Gran;
				RewardGem += drop.Gem;
			}
		}

		//----------------------------
		// クラウン報酬
		//----------------------------
		if (hashAccessor.hasKey("crownReward") &&
		    hashAccessor.getHashAccessor("crownReward") != null) {
			// The reply has to contain the key with a table value before it is read.
			var crownReward = hashAccessor.getHashAccessor("crownReward");

			CrownRewardGold = crownReward.getInt("gold");
			CrownRewardMana = crownReward.getInt("mana");
			CrownRewardGran = crownReward.getInt("gran");
		}

		//----------------------------
		// ギルドバトルボーナス
		//----------------------------
		if (hashAccessor.hasKey("bonus") &&
		    ServiceLocator<PoliticMap>.Instance.Mode == PoliticMap.MapMode.GuildPvpBattle) {
			// This block runs only in guild PvP mode, and the mode is queried only after hasKey
			// succeeds. The same "bonus" key is read again further down as a plain int into Bonus.
			var guildBonus = hashAccessor.getHashAccessor("bonus");

			GuildRewardGold = guildBonus.getInt("gold");
			GuildRewardMana = guildBonus.getInt("mana");
			GuildRewardGran = guildBonus.getInt("gran");
		}

		//----------------------------
		// ノードドロップ報酬
		//----------------------------
		var nodeDropRewards = hashAccessor.getHashAccessor("node_drop_rewards");
		// Node drops join the same Crystals list with the flag set to true. Unlike collected
		// crystals, they add nothing to the Reward totals.
		if (nodeDropRewards != null) {
			for (int i=0; i<nodeDropRewards.Hashtable.Count; ++i) {
				var drop = new DropData( nodeDropRewards[i.ToString()].Hashtable, true);

				Crystals.Add(drop);
			}
		}

		//----------------------------
		// 自身のリソース情報更新
		//----------------------------

		var playerStatus = UserDataHolder.Own;


		if (hashAccessor.hasKey("resources") &&
		    hashAccessor.getHashAccessor("resources") != null) 
		{
			var resource = hashAccessor.getHashAccessor("resources");

			// A missing currency keeps the player's current wallet value. The result is written
			// back, so building this struct also updates UserDataHolder.Own.
			TotalGold =	resource.getInt("gold",  playerStatus.Status.WalletGold.Value);
			TotalMana =	resource.getInt("mana",  playerStatus.Status.WalletMana.Value);
			TotalGran =	resource.getInt("gran",  playerStatus.Status.WalletGran.Value);
			playerStatus.Status.WalletGold.Value    = TotalGold;
			playerStatus.Status.WalletMana.Value    = TotalMana;
			playerStatus.Status.WalletGran.Value    = TotalGran;
		}

		if (hashAccessor.hasKey("max_resources") &&
		    hashAccessor.getHashAccessor("max_resources") != null) 
		{
			var capacity = hashAccessor.getHashAccessor("max_resources");
			
			// Capacities follow the same pattern: each defaults to the current wallet capacity and
			// is then written back to the player status.
			CapacityGold = capacity.getInt("gold", playerStatus.Status.WalletGold.Capacity);
			CapacityMana = capacity.getInt("mana", playerStatus.Status.WalletMana.Capacity);
			CapacityGran = capacity.getInt("gran", playerStatus.Status.WalletGran.Capacity);
			playerStatus.Status.WalletGold.Capacity = CapacityGold;
			playerStatus.Status.WalletMana.Capacity = CapacityMana;
			playerStatus.Status.WalletGran.Capacity = CapacityGran;
		}

		//----------------------------
		// 略奪したリソース
		//----------------------------
		if (hashAccessor.hasKey("get_resources") &&
		    hashAccessor.getHashAccessor("get_resources") != null) 
		{
			var get_resource = hashAccessor.getHashAccessor("get_resources");

			// A missing key here counts as zero, unlike the resource totals above, which default
			// to the current wallet.
			ReaveGold =	get_resource.getInt("gold", 0);
			ReaveMana =	get_resource.getInt("mana", 0);
			ReaveGran =	get_resource.getInt("gran", 0);
		}

		if (hashAccessor.hasKey("get_resources_bonus") &&
		    hashAccessor.getHashAccessor("get_resources_bonus") != null) 
		{
			var get_resource_bonus = hashAccessor.getHashAccessor("get_resources_bonus");
			
			CostBonusGold = get_resource_bonus.getInt("gold", 0);
			CostBonusMana = get_resource_bonus.getInt("mana", 0);
			CostBonusGran = get_resource_bonus.getInt("gran", 0);
		}

		//----------------------------
		// 討伐報酬
		//----------------------------
		if (hashAccessor.hasKey("clear_rewards") &&
		    hashAccessor.getHashAccessor("clear_rewards") != null) 
		{
			var clear_rewards = hashAccessor.getHashAccessor("clear_rewards");
			
			// The three clear rewards are kept as raw tables and are not parsed here.
			CompleteReward = clear_rewards.getHash("complete");
			TimeReward     = clear_rewards.getHash("time");
			CostReward     = clear_rewards.getHash("cost");
		}

		//----------------------------
		// 残挑戦回数
		//----------------------------
		var stages = hashAccessor.getHashAccessor("stage_data");
		// The remaining tries come from the entry for the current quest stage. The result is -1
		// when stage_data, that stage's entry or its limitCount is missing, which is the same
		// value init() uses.
		string stageId = Singleton<PoliticQuestSettings>.Instance.StageId;
		if (stages != null && stages.hasKey(stageId)) {
			var stage = stages.getHashAccessor(stageId);
			LimitTryCount = stage.getInt("limitCount", -1);
		} else {
			LimitTryCount = -1;
		}


		//----------------------------
		// モンスター
		//----------------------------
		Monsters = hashAccessor.getHash("monsters");
		
		//----------------------------
		// アイテム
		//----------------------------
		Items = hashAccessor.getHash("items");
		
		//----------------------------
		// ネスト破壊
		//----------------------------
		IsDestroyNest = hashAccessor.getBool("IsDestoryNest");
		// Both values are read with the key spellings shown, and together they decide ClearRank.
		DestroyRatio  = hashAccessor.getFloat("DestoryRatio");
		ClearRank     = HudUtil.getClearRank(DestroyRatio, IsDestroyNest);
		
		Bonus = hashAccessor.getInt("bonus");
		
		//----------------------------
		// プロフィール
		//----------------------------
		var profile = hashAccessor.getHashAccessor("profile");
		// The map mode is read once here and reused by the PvP, guild and event sections below.
		var mapmode = ServiceLocator<PoliticMap>.Instance.Mode;
		if (profile != null) 
		{
			// Profile values default to the player's current status and are written back to it.
			// BattleScoreGet is read from the top level, but it is only set when a profile exists.
			BattleScore = profile.getInt("battle_score", playerStatus.Status.BattleScore);
			UserLevel   = profile.getInt("level", playerStatus.Status.Level);
			UserExp     = profile.getInt("exp", playerStatus.Status.Exp);
			BattleScoreGet = hashAccessor.getInt("changed_battle_score", 0);
			
			playerStatus.Status.BattleScore = BattleScore;
			playerStatus.Status.Level      = UserLevel;
			playerStatus.Status.Exp        = UserExp;

			if(mapmode == PoliticMap.MapMode.RevengeBattle || mapmode == PoliticMap.MapMode.PvpBattle)
			{
				if(profile.hasKey("last_pvp_class")&&
				   profile.hasKey("now_pvp_class"))
				{
					// pvpClass is built only when both class keys are present. Otherwise it stays
					// null from the zero initialization of : this().
					pvpClass = new PvPClassData(profile.getInt("last_pvp_class"), profile.getInt("now_pvp_class"),PvPClassData.Mode.Result);
				}
				// In PvP and revenge battles the stored battle points are updated, and the current
				// value is kept when pvp_bp is absent.
				playerStatus.Status.PvpBp = profile.getInt("pvp_bp", playerStatus.Status.PvpBp);
			}
		}

		//----------------------------
		// ギルドバトル報酬
		//----------------------------
		if (mapmode == PoliticMap.MapMode.GuildPvpBattle){
			// The object is built even when guild_reward is absent, and guildBattleBonus turns a
			// null table into all zeros.
			guildBattleReward = new guildBattleBonus(hashAccessor.getHash("guild_reward"));
		}
		//----------------------------
		// ご懇意バトル報酬
		//----------------------------
		if(mapmode == PoliticMap.MapMode.MiniRankingPvpBattle) {
			// This section runs after the crown reward and profile sections. In this mode, the
			// event values therefore overwrite the CrownReward values and the BattleScoreGet set
			// earlier.
			var eventReward   = hashAccessor["event_reward"];
			CrownRewardGold   = eventReward.getInt("gold");
			CrownRewardMana   = eventReward.getInt("mana");
			CrownRewardGran   = eventReward.getInt("gran");
			BattleScoreGet    = hashAccessor.getInt("event_score");
			BattleScoreBonus  = hashAccessor.getInt("event_score_bonus");
		}
	}
	

	//==========================================================================================
	// public
	//==========================================================================================
	public List<DropData>    Crystals {get; private set;} // 結晶
	/// <summary>
	/// Monsters and Items are the raw tables from the reply, stored without parsing.
	/// </summary>
	public Hashtable         Monsters {get; private set;} // 捕獲モンスター
	public Hashtable         Items    {get; private set;} // 捕獲アイテム
	
	public int           TotalGold {get; private set;} // 所持リソース
	public int           TotalMana {get; private set;} // 所持リソース
	public int           TotalGran {get; private set;} // 所持リソース
	public int           ReaveGold {get; private set;} // 略奪したリソース
	public int           ReaveMana {get; private set;} // 略奪したリソース
	public int           ReaveGran {get; private set;} // 略奪したリソース
	public int           RewardGold {get; private set;} // 結晶によるリソース
	public int           RewardMana {get; private set;} // 結晶によるリソース
	public int           RewardGran {get; private set;} // 結晶によるリソース
	public int           RewardGem  {get; private set;} // 結晶によるリソース
	public int           CrownRewardGold {get; private set;} // クラウン報酬
	public int           CrownRewardMana {get; private set;} // クラウン報酬
	public int           CrownRewardGran {get; private set;} // クラウン報酬
	public int           GuildRewardGold {get; private set;} // ギルド報酬
	public int           GuildRewardMana {get; private set;} // ギルド報酬
	public int           GuildRewardGran {get; private set;} // ギルド報酬
	public int           CostBonusGold {get; private set;} // ボーナスリソース
	public int           CostBonusMana {get; private set;} // ボーナスリソース
	public int           CostBonusGran {get; private set;} // ボーナスリソース
	public int           CapacityGold {get; private set;} // 所持上限
	public int           CapacityMana {get; private set;} // 所持上限
	public int           CapacityGran {get; private set;} // 所持上限
	public bool         IsDestroyNest {get; private set;} // 討伐成否
	public float         DestroyRatio {get; private set;} // 破壊率
	public int            ClearRank {get; private set;} // クリアランク


	/// <summary>
	/// A value of -1 means no limit was found for the current stage.
	/// </summary>
	public int		   LimitTryCount {get; private set;} // 残挑戦回数	
	public int                  Bonus {get; private set;} 
	public int           BattleScore {get; private set;} // バトルポイント
	public int        BattleScoreGet {get; private set;} // 獲得バトルポント
	public int      BattleScoreBonus {get; private set;} // バトルポント倍率

	public int           UserLevel {get; private set;} // ユーザーレベル
	public int             UserExp {get; private set;} // ユーザー経験値
	public Hashtable  CompleteReward {get; private set;} // 討伐報酬
	public Hashtable      TimeReward {get; private set;} // 討伐報酬
	public Hashtable      CostReward {get; private set;} // 討伐報酬
	public guildBattleBonus guildBattleReward { get; private set; }
	public PvPClassData pvpClass {get;private set; }
	
	/// <summary>
	/// Sums the plunder, the crystal rewards and the bonus total: reave 100, reward 150, crown 20
	/// and cost bonus 30 give 300.
	/// </summary>
	public int   TotalGetGold { get { return ReaveGold + RewardGold + TotalGetBonusGold; } }
	public int   TotalGetMana { get { return ReaveMana + RewardMana + TotalGetBonusMana; } }
	public int   TotalGetGran { get { return ReaveGran + RewardGran + TotalGetBonusGran; } }
	/// <summary>
	/// Guild totals count only the plunder and the guild bonus from the "bonus" table. They leave
	/// out crystals and the crown and cost bonuses.
	/// </summary>
	public int   TotalGuildGetGold { get { return ReaveGold + GuildRewardGold; } }
	public int   TotalGuildGetMana { get { return ReaveMana + GuildRewardMana; } }
	public int   TotalGuildGetGran { get { return ReaveGran + GuildRewardGran; } }
	/// <summary>
	/// Adds the crown (or event) reward to the cost bonus, so a crown of 20 plus a cost bonus of 30
	/// gives 50.
	/// </summary>
	public int   TotalGetBonusGold { get { return CrownRewardGold + CostBonusGold; } }
	public int   TotalGetBonusMana { get { return CrownRewardMana + CostBonusMana; } }
	public int   TotalGetBonusGran { get { return CrownRewardGran + CostBonusGran; } }



	//==========================================================================================
	// public : functions
	//==========================================================================================
	
	public void init() {
		// Resets the parsed fields except the capacity, cost bonus, clear rank and pvpClass
		// values. In the constructor, those start from the zero defaults of : this().
		Crystals = null;
		Monsters = null;
		Items = null;
		
		TotalGold = 0;
		TotalMana = 0;
		TotalGran = 0;

		ReaveGold = 0;
		ReaveMana = 0;
		ReaveGran = 0;
		CrownRewardGold = 0;
		CrownRewardMana = 0;
		CrownRewardGran = 0;
		GuildRewardGold = 0;
		GuildRewardMana = 0;
		GuildRewardGran = 0;

		RewardGold = 0;
		RewardMana = 0;
		RewardGran = 0;
		RewardGem = 0;

		IsDestroyNest = false;
		DestroyRatio = 0.0f;

		BattleScore = 0;
		BattleScoreGet = 0;
		BattleScoreBonus = 0;

		UserLevel = 0;
		UserExp = 0;
		
		Bonus = 0;
		CompleteReward = null;
		TimeReward = null;
		CostReward = null;	
		guildBattleReward = null;
		LimitTryCount = -1;
	}

	/// <summary>
	/// Holds the guild battle reward currencies. A null table leaves all three at zero, and each
	/// TotalGet property returns its matching field.
	/// </summary>
	public class guildBattleBonus {
		public guildBattleBonus(Hashtable hash) {
			Mana = 0;
			Gold = 0;
			Gran = 0;

			if (hash != null){
				var hashAccessor = new HashAccessor(hash);
				Mana = hashAccessor.getInt("mana");
				Gold = hashAccessor.getInt("gold");
				Gran = hashAccessor.getInt("gran");
			}
		}
		public int Mana {get; private set;}
		public int Gold {get; private set;}
		public int Gran {get; private set;}

		public int   TotalGetGold { get { return Gold; } }
		public int   TotalGetMana { get { return Mana; } }
		public int   TotalGetGran { get { return Gran; } }

	}

} // class ResultDataHolder
