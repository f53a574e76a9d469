/*
 * Manages a guild building: its defense monster spawner, the guild-battle resources it holds for
 * collection, the per-type caps on them and a rank decoration effect. setup builds the reward
 * dictionary before calling capacityChange, because the clamp step reads it. In edit mode it also
 * recomputes caps after each upgrade and, on the viewer's own map, takes resource pushes from
 * GuildBattleMain. Rewards grow through setGuildBattleData and addGuilfBattleResource, are capped
 * when capacity changes, and shrink in collectGuildBattleReward by what the wallets can hold.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataModel;

public class PoliticBuildingGuild : PoliticBuildingComponent {
	
	public PoliticBuilding Building {get; private set;}
	public PoliticBuildingDefenseMonster DefenseMonster {get; private set;}
	public int Level { get; private set;}
	public Dictionary<MoneyType, int> GuildBattleReward { get; private set; }
	public Dictionary<MoneyType, int> GuildBattleRewardCapacity { get; private set; }
	public Vector3 RankerEffectOffset = new Vector3(0f, 192f, -35f);

	private ParticlePlayer.Handle rankerEffect;
		
	public PoliticBuildingGuild() {}
	
	public void setup(PoliticBuilding building) {
		Building = building;
		DefenseMonster = new PoliticBuildingDefenseMonster();
		DefenseMonster.setup(building, PoliticMonster.Belong.Guild);
		Building.brain_ = PoliticBrains.FriendGate.createInstance(Building, DefenseMonster);
	
		//地面
		if (building.IsCurGradeZero) {
			building.zocSize_ = Vector2.zero;
		}
		
		GuildBattleReward = new Dictionary<MoneyType, int>();
		capacityChange();
		
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map.IsModeEdit) {
			building.Handlers.EndUpgradeHandler += capacityChange;
			
			if (map.OwnerUser == UserDataHolder.Own) {
				Singleton<GuildBattleMain>.Instance.setGuildResourceAddCallback(addGuilfBattleResource);
			}
		}
	}

	private string getRankerParticleName () {
		var table = Singleton<Gvg_ranker_decorationTableAccessor>.Instance;
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		var particleName = string.Empty;

		// Rows are read in table key order, and the first row whose rank range contains the
		// owner's tournament rank wins. If no row matches, the particle of the last row read is
		// returned, or an empty string for an empty table.
		foreach (var key in table.Keys) {
			particleName = table.getParticle_name(key);
			if (table.getRank_min(key) <= map.OwnerUser.Status.GuildTournamentRank &&
				table.getRank_max(key) >= map.OwnerUser.Status.GuildTournamentRank) {

				return particleName;
			}
		}

		return particleName;
	}

	/// <summary>
	/// Does nothing in battle mode. Each frame it starts or stops the ranker effect to match the
	/// owner's ranker status, sets motion 14 while the effect plays and 1 when it stops, and swaps
	/// the feature balloon with the effect.
	/// </summary>
	void Update () {
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map.IsModeBattle) {
			return;
		}

		// A building that is not rendered loses its effect and returns before a new effect can
		// start.
		if (!Building.IsRender) {
			if (rankerEffect != null && rankerEffect.IsActive) {
				Building.MotionTypeId = 1;
				rankerEffect.stop();
				rankerEffect = null;	
			}
			return;
		}

		if (!map.OwnerUser.Status.IsRankerGuild && rankerEffect != null && rankerEffect.IsActive) {
			Building.MotionTypeId = 1;
			rankerEffect.stop();
			rankerEffect = null;	

			if (Building.OptionRoot.FeatureBalloon.Instance == null && 
				Building.IsShowFeatureBalloonBuilding &&
				Building.CanShowFeatureBalloon) {

				Building.OptionRoot.FeatureBalloon.alloc();
			}

		} else if (map.OwnerUser.Status.IsRankerGuild && rankerEffect == null) {
			Building.MotionTypeId = 14;
			var player = map.ParticlePlayer;
			rankerEffect = player.play(
				getRankerParticleName(), 
				(Building.Position + RankerEffectOffset),
				Vector3.one,
				Color.white
			);

			if (Building.OptionRoot.FeatureBalloon.Instance != null) {
				Building.OptionRoot.FeatureBalloon.free();
			}
		}

		// Moving the effect to the building position plus RankerEffectOffset each frame keeps it
		// on the building.
		if (rankerEffect != null && rankerEffect.IsActive) {
			if (Building.MotionTypeId != 14) {
				Building.MotionTypeId = 14;
			}
			rankerEffect.Position = (Building.Position + RankerEffectOffset);
		}
	}
	
	public override void destroy() {
		if( null != Building ){
			Building.Handlers.EndUpgradeHandler -= capacityChange;
			Singleton<GuildBattleMain>.Instance.setGuildResourceAddCallback(null);
		}
		
		if (rankerEffect != null) {
			rankerEffect.stop();
			rankerEffect = null;
		}
		
		base.destroy();
	}
	
	/// <summary>
	/// Caps are rebuilt from the grade table row for the current grade, e.g. grade 3 reads key
	/// guild_max_grade_03. Each cap is raised by the level ratio through calcCapacity, and held
	/// rewards above a new cap are then cut down to it.
	/// </summary>
	private void capacityChange(){
		GuildBattleRewardCapacity = new Dictionary<MoneyType, int>();
	
		var accessor = Singleton<Guild_building_gradeTableAccessor>.Instance;
		var addCapRatio = getAddCapRatio();
		
		var key = StringUtil.format("guild_max_grade_{0:D2}", Building.CurGrade);
		int gold = (int)accessor.getGvg_gold(key);
		int mana = (int)accessor.getGvg_mana(key);
		int gran = (int)accessor.getGvg_gran(key);
		
		GuildBattleRewardCapacity.Add(MoneyType.Gold, calcCapacity(gold, addCapRatio));
		GuildBattleRewardCapacity.Add(MoneyType.Mana, calcCapacity(mana, addCapRatio));
		GuildBattleRewardCapacity.Add(MoneyType.Gran, calcCapacity(gran, addCapRatio));
		
		//最大値を超えないように
		clampReward(MoneyType.Gold);
		clampReward(MoneyType.Mana);
		clampReward(MoneyType.Gran);
	}
	
	private void clampReward(MoneyType type){
		if (GuildBattleReward.ContainsKey(type)) {
			GuildBattleReward[type] = Mathf.Clamp(GuildBattleReward[type], 0,
				GuildBattleRewardCapacity[type]);
		}
	}
	
	/// <summary>
	/// Level 0 reads the same row as level 1.
	/// </summary>
	public int getAddCapRatio() {
		var accessor = Singleton<Guild_levelupTableAccessor>.Instance;
		
		var addCapRatio = 0;
		if (Level == 0) {
			addCapRatio = accessor.getCap("1");
		}else {
			addCapRatio = accessor.getCap(Level.ToString());
		}
		return addCapRatio;
	}
	
	/// <summary>
	///  値0~10000
	/// </summary>
	/// <returns>
	/// The capacity.
	/// </returns>
	/// <param name='buildingCap'>
	/// Building cap: StaticDat値
	/// </param>
	/// <param name='addRatio'>
	/// Add ratio: (Gvg_levelupTable値: 1倍) 
	/// </param>
	public static int calcCapacity(int buildingCap, int addRatio) {
		// The product is taken in long so that large caps times the ratio don't overflow int.
		// Example: cap 1000 with ratio 2500 gives 1000 + 250 = 1250.
		var total = (long)buildingCap * addRatio / 10000;
		return buildingCap + (int)total;
	}

	/// <summary>
	/// False when there are no rewards, or when every held type is either zero or has a wallet
	/// already over capacity. One collectable type is enough for true.
	/// </summary>
	public bool CanCollect { 
		get {
			if(GuildBattleReward == null || GuildBattleReward.Count == 0) {
				return false;			
			}
			var blockedTypeCount = 0;
			foreach(var moneyType in GuildBattleReward.Keys) {
				var wallet = UserDataHolder.Own.Status.getWallet(moneyType);
				if(wallet.IsCapacityOver || (GuildBattleReward[moneyType] == 0)) {
					blockedTypeCount++;
				}
			}
			if(blockedTypeCount == GuildBattleReward.Count) {
				return false;
			}
			return true;
		}
	}
	
	/// <summary>
	/// Level is read on any map, but rewards are replaced only in edit mode on the viewer's own
	/// map. Caps are not recomputed here.
	/// </summary>
	public void setGuildBattleData(HashAccessor hash){
		if(hash == null) {
			return;
		}
		
		if(hash.hasKey("level")) {
			Level = hash.getInt("level");
		}
		
		var map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (!map.IsModeEdit || map.OwnerUser != UserDataHolder.Own) {
			return;
		}
		
		GuildBattleReward = new Dictionary<MoneyType, int>();
		addReward(MoneyType.Mana, hash);
		addReward(MoneyType.Gold, hash);
		addReward(MoneyType.Gran, hash);
		
	}
	
	/// <summary>
	/// Unlike setGuildBattleData, this adds to the existing rewards instead of replacing them.
	/// </summary>
	private void addGuilfBattleResource(HashAccessor hash){
		if (GuildBattleReward == null) {
			GuildBattleReward = new Dictionary<MoneyType, int>();
		}
		addReward(MoneyType.Mana, hash);
		addReward(MoneyType.Gold, hash);
		addReward(MoneyType.Gran, hash);
	}
	
	/// <summary>
	/// Only positive amounts stored under the money type's name are taken. They are summed per type
	/// without clamping to the capacity.
	/// </summary>
	private void addReward(MoneyType moneyType, HashAccessor ha){
		if (ha.hasKey(moneyType.Name)) {
			var amount = ha.getInt(moneyType.Name);
			if (amount > 0) {
				if (GuildBattleReward.ContainsKey(moneyType)) {
					GuildBattleReward[moneyType] += amount;
				} else {
					GuildBattleReward.Add(moneyType, amount);
				}
			}
		}
	}
	
	public void changedGuildLevel( int level ) {
		Level = level;
		capacityChange();
	}

	/// <summary>
	/// Returns null when nothing is held. Each type yields at most the wallet's rest space, and the
	/// rest stays. With 500 gold held and 300 space, 300 is returned and 200 stays; with 600 space,
	/// all 500 is returned and the key is removed.
	/// </summary>
	public Dictionary<MoneyType, int> collectGuildBattleReward() {
		if( GuildBattleReward == null || GuildBattleReward.Count == 0 ) {
			return null;
		}
		
		// 獲得資源
		Dictionary<MoneyType, int> result = new Dictionary<MoneyType, int>();
		foreach (var kv in GuildBattleReward) {
			int restSpace = UserDataHolder.Own.Status.getWallet(kv.Key).RestSpace; 
			result.Add(kv.Key, Mathf.Min( kv.Value, restSpace));
		}

		// 獲得リソース分を引く.
		foreach (var kv in result) {
			int remainder = GuildBattleReward[kv.Key] - kv.Value;
			if (remainder > 0) {
				GuildBattleReward[kv.Key] = remainder;
			} else {
				GuildBattleReward.Remove(kv.Key);
			}
		}
		return result;
	}
	
	
	
	/// <summary>
	/// The balloon is freed and rebuilt from scratch. The first shown type goes through setup and
	/// later ones through addBalloonType; types mapped to CompleteIncrease are skipped.
	/// </summary>
	private void updateBalloon(){
		if (Building.OptionRoot.Balloon.Instance != null) {
			Building.OptionRoot.Balloon.free();
		}
		
		if (GuildBattleReward == null || GuildBattleReward.Count == 0) {
			return;
		}
		
		Building.OptionRoot.Balloon.alloc();
		PoliticBalloon balloon = Building.OptionRoot.Balloon.Instance;

		foreach(var type in GuildBattleReward.Keys) {
			var balType = getBalloonType(type);
			if (balType == PoliticBalloon.BalloonType.CompleteIncrease) {
				continue;
			}
			if( balloon.BalloonTypeCount == 0 ){
				balloon.setup(balType, null, string.Empty);
			}else{
				balloon.addBalloonType(balType, string.Empty);
			}
		}
	}
	
	/// <summary>
	/// A full wallet maps to the Invalid variant of its type. A money type not covered by either
	/// switch yields CompleteIncrease.
	/// </summary>
	private PoliticBalloon.BalloonType getBalloonType(MoneyType moneyType){
		if( UserDataHolder.Own.Status.getWallet(moneyType).IsCapacityOver){
			switch(moneyType.Id){
			case MoneyType.idGold_g:
				return PoliticBalloon.BalloonType.InvalidGold;
			case MoneyType.idMana_g:
				return PoliticBalloon.BalloonType.InvalidMana;
			case MoneyType.idGran_g:
				return PoliticBalloon.BalloonType.InvalidGran;
			default:
				break;
			}
		}
		
		switch(moneyType.Id){
		case MoneyType.idGold_g:
			return PoliticBalloon.BalloonType.Gold;
		case MoneyType.idMana_g:
			return PoliticBalloon.BalloonType.Mana;
		case MoneyType.idGran_g:
			return PoliticBalloon.BalloonType.Gran;
		}
		return PoliticBalloon.BalloonType.CompleteIncrease;
	}
	
	public override bool beforeFire() {
		return DefenseMonster.beforeFire();
	}
	
	public override void fired() {
		DefenseMonster.fired();
	}
}
