/*
 * Keeps every building on the map in a shared pool and answers queries over it: lookups by
 * category or id, filtered lists, building count and grade limits, and money capacity. Filtered
 * lists come from FilterdListCache objects that reuse one list each, so a result is only valid
 * until the same filter runs again. setup must run before alloc, free or clear, and
 * createMachineInstance must run before the machine and crystal pools are used. The per-frame
 * update drives buildings and reward machines and counts down a temporary cannon wait-rate bonus.
 * The file also packs and unpacks user building id strings and splits the server's pipe-separated
 * building list into hashtables.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;

public class PoliticBuildingManager : MonoBehaviour
{
	// UIのパスの終端の名前から識別できるUserBuildingId
	static Regex oldUserBuildingIdRegex_g = new Regex("building1([0-9]+)_([0-9]+)_u([0-9]+)");
	/// <summary>
	/// Both patterns capture three numbers. In this pattern the second group is the building number
	/// and the third is the per-user unique number, for example "bld1_003_u2" gives 1, 3 and 2.
	/// getNumberByUserBuildingId falls back to the older pattern when this one does not match.
	/// </summary>
	static Regex userBuildingIdRegex_g = new Regex("bld([0-9]+)_([0-9]+)_u([0-9]+)");
	/// <summary>
	/// Holds the live buildings. Buildings exposes its Array, and every query in this class walks
	/// that list.
	/// </summary>
	GameObjectPool<PoliticBuilding> pool_;
	public bool IsInitialized{ get; private set; }
	
	/// <summary>
	/// Maps an event type string to its handlers, kept in registration order. The same handler can
	/// be added more than once, and it then runs once per registration.
	/// </summary>
	public Dictionary<string, List<Action<PoliticBuildingEvent>>> eventHandlersDict_;
    /// <summary>
    /// These three statics are shared by every manager instance. setup resets the coop flags, and
    /// clear resets mapBuildingId_.
    /// </summary>
    public static bool isCoopHost_ = false;
    public static bool isCoopSync_ = false;
    public static int mapBuildingId_ = 0;

    /// <summary>
    /// These are the MoneyType.Id values that getMoneyTanks and getMoneyMaker switch on. Any other
    /// id gets null from both.
    /// </summary>
    const int MoneyIdGold = 1;
    const int MoneyIdMana = 2;
    const int MoneyIdGran = 5;

	void Awake(){
		pool_ = new GameObjectPool<PoliticBuilding>();
		eventHandlersDict_ = new Dictionary<string, List<Action<PoliticBuildingEvent>>>();
		IsInitialized = false;
	}
	
	/// <summary>
	/// Clears all handlers so that nothing registered keeps references past the manager's lifetime.
	/// </summary>
	void OnDestroy(){
		pool_ = null;
		removeAllEventHandler();
	}
    
    ObjectPool<GameObject> poolMachine_;
    public GameObject allocMachine(){ return poolMachine_.alloc(); }

    ObjectPool<GameObject> poolMachineBoss_;
    public GameObject allocMachineBoss(){ return poolMachineBoss_.alloc(); }

    ObjectPool<GameObject> poolCrystal_;
    public GameObject allocCrystal(){ return poolCrystal_.alloc(); }

    ObjectPool<GameObject> poolCrystalIcon_;
    public GameObject allocCrystalIcon(){ return poolCrystalIcon_.alloc(); }

    ObjectPool<GameObject> poolCrystalEffect_;
    public GameObject allocCrystalEffect(){ return poolCrystalEffect_.alloc(); }

    GameObjectPool<PoliticBattleRewardRecoveryMachine> poolMachineClass_;    
    /// <summary>
    /// When the pool is exhausted and alloc returns null, the oldest tracked machine (index 0 of
    /// listMachineClass_) is freed and the alloc is retried. The pool therefore recycles instead of
    /// failing. Every machine handed out is tracked so that update drives it.
    /// </summary>
    public PoliticBattleRewardRecoveryMachine allocMachineClass(){
        PoliticBattleRewardRecoveryMachine ret = poolMachineClass_.alloc();
        if (ret == null) {
            freeMachineClass(listMachineClass_[0]);
            ret = poolMachineClass_.alloc();
        }
        if (ret != null) {
            listMachineClass_.Add(ret);
        }
	    return ret;	
    }
    public void freeMachineClass(PoliticBattleRewardRecoveryMachine machine){
        // Moves the machine back under the manager before returning it to the pool, so it stops
        // following whatever parent it had while in use.
        machine.transform.parent = transform;
        listMachineClass_.Remove(machine);
        poolMachineClass_.free(machine);
    }

    GameObjectPool<PoliticBattleRewardRecoveryMachineBoss> poolMachineBossClass_;    
    /// <summary>
    /// Same recycling as allocMachineClass: if the pool is empty, the oldest tracked boss machine
    /// is freed and the alloc is retried.
    /// </summary>
    public PoliticBattleRewardRecoveryMachineBoss allocMachineBossClass(){
        PoliticBattleRewardRecoveryMachineBoss ret = poolMachineBossClass_.alloc();
        
        if (ret == null) {
            freeMachineBossClass(listMachineBossClass_[0]);
            ret = poolMachineBossClass_.alloc();
        }
        if (ret != null) {
            listMachineBossClass_.Add(ret);
        }
	    return ret;	
    }
    public void freeMachineBossClass(PoliticBattleRewardRecoveryMachineBoss machine){
        listMachineBossClass_.Remove(machine);
        poolMachineBossClass_.free(machine);
    }
    
    List<PoliticBattleRewardRecoveryMachine> listMachineClass_;
    List<PoliticBattleRewardRecoveryMachineBoss> listMachineBossClass_;
		
	/// <summary>
	/// Must run before alloc, free or clear, because cannons_ and addWaitUser_ are created here and
	/// those methods use them. It also drops any coop host or sync state left from an earlier map.
	/// </summary>
	public void setup(int modelCount)
	{
		GameObject buildingRoot = SceneResources.load<GameObject>("PoliticBuilding");
		pool_.setup(modelCount,buildingRoot,transform);
        isCoopSync_ = false;
        isCoopHost_ = false;
        cannons_ = new List<PoliticBuilding>();
        addWaitUser_ = new List<int>(PoliticMonsterManager.COOP_MAX);
	}

	/// <summary>
	/// Passes false to every building's updateSideJoint. The null check allows this to be called
	/// before the pool has any array.
	/// </summary>
	public void updateSideJoint()
	{
		if (null != Buildings)
		{
			for(int i = 0, max = Buildings.Count; i < max; ++i) 
			{
				PoliticBuilding bld = Buildings [i];
                bld.updateSideJoint(false);
			}
		}
	}
    /// <summary>
    /// Pairs buildings that share a nonzero Group value. For each anti-dragon or anti-dragon-pump
    /// building, setPartner is called once for every other group member, in list order. A building
    /// is never paired with itself, because matching UserBuildingId is skipped.
    /// </summary>
    public void setupGroup()
	{
	    if (null != Buildings)
		{  
            var lstGroup = new List<PoliticBuilding> ();
            foreach(PoliticBuilding bld in Buildings)
            {
                if(bld.Group != 0)
                    lstGroup.Add(bld);
            }

            foreach(PoliticBuilding bld in lstGroup)
            {
                foreach(PoliticBuilding bldCmp in lstGroup)
                {
                    if(bld.UserBuildingId != bldCmp.UserBuildingId
                        && bld.Group == bldCmp.Group)
                    {
                        if(bld.IsCategoryAntiDragon ||
                            bld.IsCategoryAntiDragonPump)
                            bld.AntiDragon.setPartner(bldCmp);
                    }
                }
            }      	    
		}
	}    
	
	/// <summary>
	/// Each allocated building gets the next value of the static counter as its MapShortId. The
	/// first building after clear gets 1. buildForceDestroy looks up buildings only by this id.
	/// </summary>
	public PoliticBuilding alloc()
	{
		PoliticBuilding building = pool_.alloc();
		building.transform.parent = transform;
		building.MapShortId = ++mapBuildingId_;
		return building;
	}
	
	/// <summary>
	/// The building is removed from cannons_ as well, so the cannon wait-rate code never touches a
	/// pooled building.
	/// </summary>
	public void free(PoliticBuilding building)
	{
		building.clear();
		pool_.free(building);
        cannons_.Remove(building);
	}
	
	/// <summary>
	/// Iterates from the end so the loop stays valid if free removes entries from Buildings. It
	/// then resets the short-id counter, stops any active wait effect, and forgets which users
	/// already applied the cannon wait bonus.
	/// </summary>
	public void clear()
	{
		List<PoliticBuilding> buildings = Buildings; 
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			free(buildings[i]);
		}
		mapBuildingId_ = 0;
        cannons_.Clear();
        addWaitCount_ = 0;
        if(addWaitEffect_ != null){
            if(addWaitEffect_.IsActive){
                addWaitEffect_.stop();
            }
            addWaitEffect_ = null;
        }
        addWaitUser_.Clear();
	}
	
	public List<PoliticBuilding> Buildings{ get{ return pool_.Array; } }

    protected List<PoliticBuilding> cannons_;
    public void addCannon(PoliticBuilding build)
    {
        cannons_.Add(build);
    }
	
	// 巣.
	private bool matchNest(PoliticBuilding b) { return b.IsCategoryNest; }
	
	// フレンド機構.
	public PoliticBuilding Friend { get{ return getOneByCategory(PoliticBuildingCategory.Friend, false); } }
	
	// ギルド機構.
	public PoliticBuilding Guild { get{ return getOneByCategory(PoliticBuildingCategory.Guild, false); } }
	
	// 魔力変換成分.
	public PoliticBuilding MagicMaker { get{ return getOneByCategory(PoliticBuildingCategory.MagicMaker, false); } }
	
	// モンスター変換機構.
	public PoliticBuilding MonsterMaker { get{ return getOneByCategory(PoliticBuildingCategory.MonsterMaker, false); } }
	
	// レジェンドモンスター変換機構.
	public PoliticBuilding LegendMonsterMaker { get{ return getOneByCategory(PoliticBuildingCategory.LegendMonsterMaker, false); } }

	// モンスター送波鏡.
	public PoliticBuilding MonsterSender { get{ return getOneByCategory(PoliticBuildingCategory.MonsterSender, false); } }
	
	// 二ヶ洲武闘祭の立て看板.
	public PoliticBuilding CampaignSignboard { get{ return getOneByCategory(PoliticBuildingCategory.Signboard, false); } }

	// 空きの労働者小屋. 同時に複数建設中なら番号が一番若いやつを選ぶ.
	public PoliticBuilding FreeLaborHouse
	{
		// Picks the free labor house whose user building id has the lowest number from
		// getNumberByUserBuildingId. For example, "bld1_003_u2" (1010030002) wins over
		// "bld1_003_u5". The building is looked up again by id instead of being kept from the
		// cached list.
		get
		{
			IList<PoliticBuilding> freeLabors = FreeLaborHouses;
			// Returns null when no labor house above grade zero is without a target.
			if (freeLabors.Count <= 0) return null;
			
			string ubid = freeLabors[0].UserBuildingId;
			for(int i=1, laborCount=freeLabors.Count; i<laborCount; ++i)
			{
				PoliticBuilding bld = freeLabors[i];
				string ubidCur = bld.UserBuildingId;
				ubid = 0 < compareUserBuildingId(ubid, ubidCur) ? ubidCur : ubid;
			}
			return getByUserBuildingId(ubid);
		}
	}

	// アップグレードが間近のやつを取得.
	public PoliticBuilding findNearEndUpgrade()
	{
		// Returns the upgrading building with the smallest BuildupAt, or null if none is
		// upgrading. The scan runs from the end and replaces only on a strictly smaller value, so
		// on a tie the building with the higher index wins.
		PoliticBuilding result = null;
		List<PoliticBuilding> listBuilding = Buildings;
		for (int i = listBuilding.Count-1; 0 <= i; --i)
		{
			PoliticBuilding bld = listBuilding[i];
			if (!bld.IsNowUpgrading) continue;
			if (null == result)
			{
				result = bld;
			}
			else if (bld.BuildupAt < result.BuildupAt)
			{
				result = bld;
			}
		}
		
		return result;
	}

	//==================================================
	// キャッシュ対応検索機能:
	//==================================================
	class FilterdListCache
	{
		/// <summary>
		/// listW_ is refilled on every filter call, and listR_ is the read-only view handed to
		/// callers. Every caller of the same cache gets the same view, and its contents change on
		/// the next filter call.
		/// </summary>
		private List<PoliticBuilding> listW_;
		private IList<PoliticBuilding> listR_;
		private Func<PoliticBuilding, bool> matcher_;

		public FilterdListCache(Func<PoliticBuilding, bool> matcher)
		{
			listW_ = new List<PoliticBuilding>();
			listR_ = listW_.AsReadOnly();
			matcher_ = matcher;
		}

		/// <summary>
		/// Clears and refills the shared list with src entries the matcher accepts, keeping src
		/// order. It allocates nothing per call.
		/// </summary>
		public IList<PoliticBuilding> filter(IList<PoliticBuilding> src)
		{
			listW_.Clear();
			for (int i=0, max=src.Count; i<max; ++i)
			{
				PoliticBuilding b = src[i];
				if (matcher_(b))
				{
					listW_.Add(b);
				}
			}
			
			return listR_;
		}
	}
	
	/// <summary>
	/// Every category filter below leaves out buildings whose current grade is zero, except
	/// ElementCannons and the buildingId filters.
	/// </summary>
	FilterdListCache laborHousesCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryLaborHouse; });
	public IList<PoliticBuilding> LaborHouses { get { return laborHousesCache_.filter(Buildings); } }
	
	FilterdListCache freeLaborHousesCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryLaborHouse && !building.LaborHouse.HasTarget; });
	public IList<PoliticBuilding> FreeLaborHouses { get { return freeLaborHousesCache_.filter(Buildings); } }
	
	FilterdListCache trapsCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryTrap;	});
	public IList<PoliticBuilding> Traps { get { return trapsCache_.filter(Buildings); } }
	
	FilterdListCache usedTrapsCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryTrap && building.Trap.IsUsed; });
	public IList<PoliticBuilding> UsedTraps { get { return usedTrapsCache_.filter(Buildings); } }
	
	FilterdListCache usedBattleTrapsCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryTrap && building.Trap.IsUsedBattle(); });
	public IList<PoliticBuilding> UsedBattleTraps { get { return usedBattleTrapsCache_.filter(Buildings); } }
	
	FilterdListCache usedCannonCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryRapidCannon && building.Cannon.CanReload; });
	public IList<PoliticBuilding> UsedCannons { get { return usedCannonCache_.filter(Buildings); } }
	
	FilterdListCache goldTanksCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryGoldTank; });
	public IList<PoliticBuilding> GoldTanks { get { return goldTanksCache_.filter(Buildings); } }
	
	FilterdListCache manaTanksCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryManaTank; });
	public IList<PoliticBuilding> ManaTanks { get { return manaTanksCache_.filter(Buildings); } }
	
	FilterdListCache granTanksCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryGranTank; });
	public IList<PoliticBuilding> GranTanks { get { return granTanksCache_.filter(Buildings); } }

	FilterdListCache goldMakersCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryGoldMaker; });
	public IList<PoliticBuilding> GoldMakers { get { return goldMakersCache_.filter(Buildings); } }
	
	FilterdListCache manaMakersCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryManaMaker; });
	public IList<PoliticBuilding> ManaMakers { get { return manaMakersCache_.filter(Buildings); } }
	
	FilterdListCache granMakersCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !building.IsCurGradeZero && building.IsCategoryGranMaker; });
	public IList<PoliticBuilding> GranMakers { get { return granMakersCache_.filter(Buildings); } }
	
	/// <summary>
	/// Matches any building whose first element type is not None, whatever its category or grade.
	/// ElementTypes must have at least one entry.
	/// </summary>
	FilterdListCache elementCannonsCache_ = new FilterdListCache(
		(PoliticBuilding building) => { return !(building.ElementTypes[0] == DamageParameter.ElementType.None); });
	public IList<PoliticBuilding> ElementCannons { get { return elementCannonsCache_.filter(Buildings); } }

	Dictionary<string, FilterdListCache> listCacheForBuildingId_ = new Dictionary<string, FilterdListCache>();
	/// <summary>
	/// Builds one cached filter per building id the first time that id is queried. Later calls
	/// reuse it, so the returned list is overwritten by the next query for the same id.
	/// </summary>
	public IList<PoliticBuilding> getByBuildingId(string buildingId)
	{
		FilterdListCache f = null;
		if (!listCacheForBuildingId_.TryGetValue(buildingId, out f))
		{
			f = new FilterdListCache(
				(PoliticBuilding building) => { return building.BuildingId == buildingId; });
			listCacheForBuildingId_[buildingId] = f;
		}
		return f.filter(Buildings);
	}
	
	public PoliticBuilding getOneByBuildingId(string buildingId)
	{
		IList<PoliticBuilding> list = getByBuildingId(buildingId);
		// Returns the first match in pool order, taken through ListUtil.safeGet at index 0.
		return ListUtil.safeGet(list, 0);
	}
	
	public PoliticBuilding getGradeMaxByBuildingId(string buildingId)
	{
		IList<PoliticBuilding> list = getByBuildingId(buildingId);
		return getGradeMaxBy(list);
	}
	
	/// <summary>
	/// Returns the highest CurGrade in list, or null for an empty list. Because it scans backward
	/// and replaces only on a strictly greater grade, a tie goes to the building with the higher
	/// index.
	/// </summary>
	public PoliticBuilding getGradeMaxBy(IList<PoliticBuilding> list)
	{
		PoliticBuilding result = null;
		for(int i=list.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = list[i];
			if (null == result || result.CurGrade < b.CurGrade)
			{
				result = b;
			}
		}
		return result;
	}

	// 資金タンク.
	public IList<PoliticBuilding> getMoneyTanks(DataModel.MoneyType moneyType)
	{
		switch (moneyType.Id)
		{
		case MoneyIdGold: return GoldTanks;
		case MoneyIdMana: return ManaTanks;
		case MoneyIdGran: return GranTanks;
		default: return null;
		}
	}
	// 通貨生成機.
	public IList<PoliticBuilding> getMoneyMaker(DataModel.MoneyType moneyType)
	{
		switch (moneyType.Id)
		{
		case MoneyIdGold: return GoldMakers;
		case MoneyIdMana: return ManaMakers;
		case MoneyIdGran: return GranMakers;
		default: return null;
		}
	}
	
	/// <summary>
	/// Returns the first building of the category in pool order. Grade-zero buildings are skipped
	/// unless containsGradeZero is true. Every public single-building property passes false.
	/// </summary>
	PoliticBuilding getOneByCategory(PoliticBuildingCategory category, bool containsGradeZero)
	{
		List<PoliticBuilding> listBld = Buildings;
		
		for(int j=0, max=listBld.Count; j<max; ++j)
		{
			PoliticBuilding building = listBld[j];
			if (building.Category == category)
			{
				if(containsGradeZero || !building.IsCurGradeZero)
				{
					return building;
				}
			}
		}
		return null;
	}
	
	/// <summary>
	/// Looks up the count limit through reflection: for "bld1_003" the method name is
	/// "getBld1_003", called with the nest grade as a string key. If the table accessor has no such
	/// method, the building has no limit and int.MaxValue is returned. The boxed result is unboxed
	/// as float before being truncated to int.
	/// </summary>
	public static int getBuildingCountMax(int nestGrade, string buildingId)
	{
		Unlock_buildingsTableAccessor accessor = Unlock_buildingsTableAccessor.Instance;
		string methodName = "getB" + buildingId.Substring(1);
		MethodInfo method = accessor.GetType().GetMethod(methodName);
		if (null == method)
		{
			return int.MaxValue;
		}
		
		string key = string.Empty + nestGrade;
		int result = (int)(float)method.Invoke(accessor, new object[]{key});
		return result;
	}
	public int getBuildingCountMax(string buildingId)
	{
		return getBuildingCountMax(NestGrade, buildingId);
	}

	/// <summary>
	/// Reads the nest grade of the map owner's home map from the registered PoliticMap.
	/// </summary>
	public int NestGrade
	{
		get
		{
			PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
			return map.OwnerUser.HomeMap.NestGrade;
		}
	}
	
	/// <summary>
	/// Uses the same reflection lookup as getBuildingCountMax on the grade unlock table. When no
	/// method exists for the building, the cap is 1.
	/// </summary>
	static int getBuildingGradeMax(string buildingId, int curNestGrade)
	{
		Unlock_buildings_gradeTableAccessor accessor = Unlock_buildings_gradeTableAccessor.Instance;
		MethodInfo method = getUnlockBuildingGradeMethod(buildingId);
		if (null == method)
		{
			return 1;
		}
		
		int result = (int)(float)method.Invoke(accessor, new object[]{curNestGrade.ToString()});
		return result;
	}
	public int getBuildingGradeMax(string buildingId)
	{
		return getBuildingGradeMax(buildingId, NestGrade);
	}
	/// <summary>
	/// Reads the absolute maximum grade from the building table, regardless of nest grade.
	/// </summary>
	public static int getUnlimitedBuildingGradeMax(string buildingId)
	{
		BuildingTableAccessor accessor = BuildingTableAccessor.Instance;
		int result = (int)accessor.getMaxGrade(buildingId);
		return result;
	}
	
	/// <summary>
	/// Walks nest grades upward from the current one and returns the first grade whose unlock cap
	/// is above curGrade. For example, if the current nest grade is 3, curGrade is 4, and the table
	/// gives 4 at grade 3 and 5 at grade 4, the result is 4. A table value of 0 ends the search
	/// with the default of 1.
	/// </summary>
	public int getNeedNestSymbolGrade(string buildingId, int curGrade)
	{
		Unlock_buildings_gradeTableAccessor accessor = Unlock_buildings_gradeTableAccessor.Instance;
		MethodInfo method = getUnlockBuildingGradeMethod(buildingId);
		if (null == method)
		{
			return 1;
		}
		
		int result = 1;
		for(int nestGrade=NestGrade;;++nestGrade)
		{
			string key = nestGrade.ToString();
			int maxGrade = (int)(float)method.Invoke(accessor, new object[]{key});
			if (0 == maxGrade) break;
			if (maxGrade > curGrade)
			{
				result = nestGrade;
				break;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Builds the method name by replacing the first character of the building id with "getB". The
	/// result is null when the accessor has no matching public method.
	/// </summary>
	static MethodInfo getUnlockBuildingGradeMethod(string buildingId)
	{
		Unlock_buildings_gradeTableAccessor accessor = Unlock_buildings_gradeTableAccessor.Instance;
		string methodName = "getB" + buildingId.Substring(1);
		MethodInfo method = accessor.GetType().GetMethod(methodName);
		return method;
	}

	// 置物の数.
	public int getObstacleCount()
	{
		List<PoliticBuilding> buildings = Buildings;
		int result = 0;
		for(int i=0, max=buildings.Count; i<max; ++i)
		{
			if (buildings[i].IsCategoryObstacle)
			{
				++result;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Counts every building with this id, grade-zero ones included.
	/// </summary>
	public int countBuilding(string buildingId)
	{
		List<PoliticBuilding> buildings = Buildings;
		int result = 0;
		for(int i=0, max=buildings.Count; i<max; ++i)
		{
			if (buildings[i].BuildingId == buildingId) ++result;
		}
		return result;
	}
		
	public static PoliticMoney getBuildingGradeCost(string buildingGradeId)
	{
		return PoliticMoney.getByBuilding_gradeTable(buildingGradeId);
	}

	/// <summary>
	/// Gold and mana take their base capacity from the defines table. Gran, and any other type,
	/// gets no nest capacity.
	/// </summary>
	public int calcNestMoneyMax(DataModel.MoneyType moneyType)
	{
		int result = 0;
		
		DefinesTableAccessor defines = DefinesTableAccessor.Instance;
		if (moneyType.IsGold)
		{
			result += (int)(double)defines.getValue("nestGoldCapacity");
		}
		else if (moneyType.IsMana)
		{
			result += (int)(double)defines.getValue("nestManaCapacity");
		}
		else if (moneyType.IsGran)
		{
			result += 0;
		}
		return result;
	}
	
	/// <summary>
	/// Adds the nest's base capacity to the ValueMax of every building that returns a tank for this
	/// money type.
	/// </summary>
	public int calcMoneyMax(DataModel.MoneyType moneyType)
	{
		int result = 0;
		
		result += calcNestMoneyMax(moneyType);
		
		foreach(PoliticBuilding building in Buildings)
		{
			PoliticBuildingMoneyTank tank = building.getMoneyTank(moneyType);
			if (null == tank) continue;
			result += tank.ValueMax;
		}
		
		return result;
	}
	
	public int calcGoldMax()
	{
		return calcMoneyMax(DataModel.MoneyType.Gold);
	}

	public int calcManaMax()
	{
		return calcMoneyMax(DataModel.MoneyType.Mana);
	}
	
	public int calcGranMax()
	{
		return calcMoneyMax(DataModel.MoneyType.Gran);
	}
	
	public static PoliticBuildingManager createInstance()
	{
		// Creates a new GameObject named after the class and attaches the manager to it, which
		// runs Awake.
		return new GameObject(typeof(PoliticBuildingManager).Name).AddComponent<PoliticBuildingManager>();
	}

	/// <summary>
	/// Appends "_u" and the number, so ("bld1_003", 2) gives "bld1_003_u2".
	/// </summary>
	public static string makeUserBuildingId(string buildingId, int number)
	{
		return StringUtil.format("{0}_u{1}", buildingId, number);
	}
	
	/// <summary>
	/// Packs the building number into the bits above 12 and the unique number into the low 12 bits.
	/// "bld1_003_u2" gives (3 &lt;&lt; 12) | 2 = 12290. The first captured number is dropped. A
	/// string that does not match gives -1.
	/// </summary>
	public static int ubid_s_to_i(string ubidStr)
	{
		Match match = userBuildingIdRegex_g.Match(ubidStr);
		if (!match.Success) return -1;
		
		int bldId =       int.Parse(match.Groups[2].Value);
		int bldIdUniqNo = int.Parse(match.Groups[3].Value);

		int result = (bldId << 12) | bldIdUniqNo;
		return result;
	}

	/// <summary>
	/// Reverses ubid_s_to_i with the prefix fixed at 1. 12290 gives building 3 and unique number 2,
	/// formatted as "bld1_003_u2".
	/// </summary>
	public static string ubid_i_to_s(int ubidInt)
	{
		int prefix        = 1;
		int bldId         = (ubidInt & 0x7ffff000) >> 12;
		int bldIdUniqNo   = (ubidInt & 0x70000fff);
		
		return StringUtil.format("bld{0:0}_{1:000}_u{2:0}", prefix, bldId, bldIdUniqNo);
	}

	/// <summary>
	/// Input is records separated by '|', each with comma fields uid, building number, x, y, grade
	/// and buildup_at, plus optional category-specific fields. A trailing '|' is removed first so
	/// Split does not produce an empty last record. For example, "5,3,10,12,2,0" becomes key
	/// "bld1_003_u5" with x 10, y 12, grade 2 and buildup_at 0.
	/// </summary>
	public static Hashtable decodeBuildings(string resBld)
	{
		if (resBld.EndsWith("|"))
		{
			resBld = resBld.Substring(0, resBld.Length - 1);
		}
		string[] builds = resBld.Split('|');
		BuildingTableAccessor accessor = BuildingTableAccessor.Instance;
		Hashtable buildings = new Hashtable();
		Hashtable makers = new Hashtable();
		Hashtable labors = new Hashtable();
		Hashtable traps = new Hashtable();
		Hashtable cannons = new Hashtable();
		Hashtable values;
		for (int ii = 0; ii < builds.Length; ii++)
		{
			values = new Hashtable();		
			string[] val = builds[ii].Split(',');
			int bldUid = int.Parse(val[0]);
			int bldId = int.Parse(val[1]);
			values["x"] = int.Parse(val[2]);
			values["y"] = int.Parse(val[3]);
			values["grade"] = int.Parse(val[4]);
			values["buildup_at"] = int.Parse(val[5]);
			int prefix = 1;
			string bldType = StringUtil.format("bld{0}_{1:D3}", prefix, bldId);
			string userBldId = bldType + "_u" + bldUid;
			// The category comes from the building table, so extra fields are read according to
			// the building type and not according to anything in the record itself.
			PoliticBuildingCategory category = (PoliticBuildingCategory)(int)accessor.getCategoryId(bldType);
			// Extra fields are read only when the record has more than the six fixed fields. The
			// same values table is then stored both in its category table and in buildings.
			// Hashtable.Add throws if a user building id appears twice.
			if (val.Length > 6)
			{
				switch (category)
				{
					case PoliticBuildingCategory.GoldMaker:
					case PoliticBuildingCategory.ManaMaker:
						values["buildup_at"] = int.Parse(val[5]);
						values["category"] = val[6];
						values["amount"] = int.Parse(val[7]);
						values["start_at"] = int.Parse(val[8]);
						values["boostend_at"] = int.Parse(val[9]);
						values["prev"] = int.Parse(val[10]);
						makers.Add(userBldId, values);
						break;
					case PoliticBuildingCategory.Trap:
						values["buildup_at"] = int.Parse(val[5]);
						values["is_used"] = int.Parse(val[6]);
						traps.Add(userBldId, values);
						break;
					case PoliticBuildingCategory.RapidCannon:
						values["buildup_at"] = int.Parse(val[5]);
						values["amount"] = int.Parse(val[6]);
						cannons.Add(userBldId, values);
						break;
					case PoliticBuildingCategory.BuilderHouse:
						values["buildup_at"] = int.Parse(val[5]);
						values["target_id"] = val[6];
						labors.Add(userBldId, values);
						break;
				}
			}
			buildings.Add(userBldId, values);
		}

		Hashtable result = new Hashtable();
		result["buildings"] = buildings;
		result["makers"] = makers;
		result["labors"] = labors;
		// makers and labors are always present, even when empty. cannons and traps are added only
		// when at least one record filled them.
		if (0 < cannons.Count)
		{
			result["cannons"] = cannons;
		}
		if (0 < traps.Count)
		{
			result["traps"] = traps;
		}
		
		return result;
	}
	
	/// <summary>
	/// Turns an id into one sortable number: 1000000000 + first number * 10000000 + second number *
	/// 10000 + third number. "bld1_003_u2" gives 1010030002. Ids that match neither pattern give
	/// -1, so they sort before any valid id.
	/// </summary>
	public static int getNumberByUserBuildingId(string userBuildingId)
	{
		Match match = userBuildingIdRegex_g.Match(userBuildingId);
		if (!match.Success)
		{
			match = oldUserBuildingIdRegex_g.Match(userBuildingId);
			if (!match.Success) return -1;
		}
		
		int worldNo = int.Parse(match.Groups[1].Value);
		int bldNo   = int.Parse(match.Groups[2].Value);
		int uniqueNo= int.Parse(match.Groups[3].Value);
		
		int result = 1000000000 + (worldNo*1000*10000) + (bldNo*10000) + uniqueNo;
		return result;
	}
	
	/// <summary>
	/// The sign follows the difference of the packed numbers: negative when a sorts first, zero
	/// when both are equal or both fail to parse.
	/// </summary>
	public static int compareUserBuildingId(string a, string b)
	{
		int result = getNumberByUserBuildingId(a) - getNumberByUserBuildingId(b);
		return result;
	}

	/// <summary>
	/// Must run before any alloc of machines, crystals or icons, and before update drives machines.
	/// Until it runs, the tracking lists are null and update skips them. Each GameObject pool's
	/// factory instantiates a scene prefab, parents it under the manager and deactivates it. All
	/// seven pools get a capacity of 8.
	/// </summary>
	public void createMachineInstance(){
        int MachineMax = 8;
		if (MachineMax < 1) MachineMax = 8;
	    listMachineClass_ = new List<PoliticBattleRewardRecoveryMachine>(MachineMax);
        listMachineBossClass_ = new List<PoliticBattleRewardRecoveryMachineBoss>(MachineMax);

        poolMachine_ = new ObjectPool<GameObject>();
		poolMachine_.setup(MachineMax
            , null
            , (int index) => {
                GameObject obj = GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("chr2_004"));
                obj.transform.parent = transform;
                obj.SetActive(false);
                return obj;
            } 
		);

        poolMachineBoss_ = new ObjectPool<GameObject>();
		poolMachineBoss_.setup(MachineMax
            , null 
            , (int index) => {
                GameObject obj = GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("chr2_004"));
                obj.transform.parent = transform;
                obj.SetActive(false);
                return obj;
            } 
		);

        poolCrystal_ = new ObjectPool<GameObject>();
		poolCrystal_.setup(MachineMax
            , null 
            , (int index) => {
                GameObject obj = GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("bossCrystal"));
                obj.transform.parent = transform;
                obj.SetActive(false);
                return obj;
            } 
		);

        poolCrystalIcon_ = new ObjectPool<GameObject>();
		poolCrystalIcon_.setup(MachineMax
            , null 
            , (int index) => {
                GameObject obj = GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("dropIcon"));
                obj.transform.parent = transform;
                obj.SetActive(false);
                return obj;
            } 
		);

        poolCrystalEffect_ = new ObjectPool<GameObject>();
		poolCrystalEffect_.setup(MachineMax
            , null 
            , (int index) => {
                GameObject obj = GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("bldCrystal"));
                obj.transform.parent = transform;
                obj.SetActive(false);
                return obj;
            } 
		);
        
        poolMachineClass_ = new GameObjectPool<PoliticBattleRewardRecoveryMachine>();
        poolMachineClass_.setup(MachineMax, null, null);

        poolMachineBossClass_ = new GameObjectPool<PoliticBattleRewardRecoveryMachineBoss>();
        poolMachineBossClass_.setup(MachineMax, null, null);

        IsInitialized = true;
	}
	
	/// <summary>
	/// Tries numbers 1, 2, 3 and so on, and returns the first id no current building uses. With
	/// "bld1_003_u1" and "bld1_003_u2" taken, the result is "bld1_003_u3", and a gap left by a
	/// freed building is reused.
	/// </summary>
	public string makeUserBuildingId(string buildingId)
	{
		int number = 0;
		string userBuildingId = null;
		
		do
		{
			++number;
			userBuildingId = makeUserBuildingId(buildingId, number);
		}while(null != getByUserBuildingId(userBuildingId));
		
		return userBuildingId;
	}
	
	/// <summary>
	/// Linear search in pool order. Returns null when no building has the id.
	/// </summary>
	public PoliticBuilding getByUserBuildingId(string userBuildingId)
	{
		List<PoliticBuilding> list = Buildings;
		for(int i=0, max=list.Count; i<max; ++i)
		{
			PoliticBuilding bld = list[i];
			if (bld.UserBuildingId == userBuildingId) return bld;
		}
		return null;
	}
	
	public void addEventHandler(string eventType, Action<PoliticBuildingEvent> handler)
	{
		List<Action<PoliticBuildingEvent>> handlers = null;
		if (!eventHandlersDict_.TryGetValue(eventType, out handlers))
		{
			handlers = new List<Action<PoliticBuildingEvent>>();
			eventHandlersDict_.Add(eventType, handlers);
		}
		handlers.Add(handler);
	}
	
	/// <summary>
	/// Handlers run synchronously in registration order. An event type with no registered handlers
	/// is ignored.
	/// </summary>
	public void dispatchEvent(PoliticBuildingEvent evt)
	{
		List<Action<PoliticBuildingEvent>> handlers = null;
		if (eventHandlersDict_.TryGetValue(evt.type_, out handlers))
		{
			for(int i=0, max=handlers.Count; i<max; ++i)
			{
				handlers[i](evt);
			}
		}
	}
	
	public void dispatchEvent(string eventType, PoliticBuilding building)
	{
		PoliticBuildingEvent evt = new PoliticBuildingEvent(eventType, building);
		dispatchEvent(evt);
	}

	public void removeAllEventHandler()
	{
		eventHandlersDict_.Clear();
	}

	/// <summary>
	/// Asks every building, from the last index to the first, to check its upgrade mark.
	/// </summary>
	public void checkAllockUpgradeMark()
	{
		List<PoliticBuilding> buildings = Buildings;
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = buildings[i];
			b.checkAllocUpgradeMark();
		}
	}
	
	//==================================================
	// 押し出し機能:
	// 次のレベルのタンクの上限に収まらない部分を、より上のレベルのタンクに収める.
	//==================================================
	public void allotMoneyToTanks(DataModel.MoneyType moneyType)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		UserStatus status = map.OwnerUser.Status;
		UserStatus.Wallet wallet = status.getWallet(moneyType);
		int walletValue = wallet.Value;
		
		allotMoneyToTanks(moneyType, walletValue);
	}

	/// <summary>
	/// Spreads walletValue over the tanks in round-robin passes from the last tank to the first.
	/// Each step adds the largest power of ten, starting at 10000, that does not exceed what is
	/// left, limited by the tank's free space. For example, wallet 650 with caps [500, 300] adds
	/// 100 to each tank per pass until 50 remains. Then 10 at a time goes to tank 0 (tank 1 is
	/// full), ending at [350, 300].
	/// </summary>
	public void allotMoneyToTanks(DataModel.MoneyType moneyType, int walletValue)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;

		// テンプレ変数.
		IList<PoliticBuilding> tanks = getMoneyTanks(moneyType);
		int[] vals = new int[tanks.Count];
		int[] max = new int[tanks.Count];
		for(int i=tanks.Count-1; 0<=i; --i)
		{
			vals[i] = 0;
			max[i] = tanks[i].getMoneyTank(moneyType).ValueMax;
		}
		int rest = walletValue;
		int digitVal = 10000;

		// 割り振り.
		int prevRest;
		while(0 < rest)
		{
			prevRest = rest;
			for(int lv=tanks.Count-1; 0<=lv; --lv)
			{
				// digitVal only shrinks. Once rest reaches 0 it drops to 0, so the remaining steps
				// of the pass add nothing.
				for(;rest < digitVal; digitVal/=10);
				int inc = Mathf.Clamp(digitVal, 0, max[lv]-vals[lv]);
				vals[lv]+=inc;
				rest-=inc;
			}
			// A pass that placed nothing means every tank is full. The surplus stays unassigned so
			// the loop cannot spin forever.
			if (prevRest == rest)
			{
				// どのタンクにも収まらない余剰(最終タンクの上限が温床の上限を超えているようなケース)
				break;
			}
		}
		
		// 適用.
		for(int lv=tanks.Count-1; 0<=lv; --lv)
		{
			tanks[lv].getMoneyTank(moneyType).Value = vals[lv];
		}

		// In edit mode, each tank's balloon label is allocated when the owner's wallet is over
		// capacity and freed otherwise.
		if(map.IsModeEdit)
		{
			bool isCapacityOver = UserDataHolder.Own.Status.getWallet(moneyType).IsCapacityOver;
			
			for(int lv=tanks.Count-1; 0<=lv; --lv)
			{
				PoliticBuilding tank = tanks[lv];
				if(isCapacityOver)
				{
					tank.OptionRoot.BalloonLabel.alloc();
				}
				else{
					tank.OptionRoot.BalloonLabel.free();
				}
			}		
		}
	}
	
	//==================================================
	// 現実の実体:
	//==================================================
	public bool isFree(PoliticBuilding b) { return !Buildings.Contains(b); }
	
    // 戦闘を終了した時の全ての建物システムの執りまとめ.	
	public void notifyEndOfBattle()
	{
		foreach(PoliticBuilding b in Buildings)
		{
			b.notifyEndOfBattle();
		}
	}
	
	// 壊れた壁をシステムに認識させる.
	public void notifyBrokenWall(PoliticBuilding wall)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.MonsterManager.PathFinderManager.removeWall(wall);
	}
	
	// 壁のHPを更新する.
	public void updateWallHp(PoliticBuilding wall)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.MonsterManager.PathFinderManager.updateWallHp(wall);		
	}
	
    protected int addWaitCount_ = 0;
    protected PoliticEffectBody addWaitEffect_ = null;
    protected List<int> addWaitUser_;
    
    /// <summary>
    /// Only the first call per user has an effect until clear empties addWaitUser_. Cannons whose
    /// defense category shares a bit with spanCategory get addSpan, and all others get a span of 0,
    /// with the same rate for both. The effect runs for frame update calls and then resets. A later
    /// call from another user restarts the countdown and replaces the stored effect.
    /// </summary>
    public void setAdditionalCannonWaitRate(int usedUser,string effectId,Vector3 pos,int addSpan,int addRate,ulong spanCategory,int frame){
        if(addWaitUser_.Contains(usedUser)){
            return;
        }
        
        for(int i = 0;i < cannons_.Count;++i){
            if((cannons_[i].DamageParameter.base_.defenseCategory_ & spanCategory) != 0){
                cannons_[i].brain_.setAdditionalWaitRate(addSpan, addRate, true);
            }else{
                cannons_[i].brain_.setAdditionalWaitRate(0, addRate, true);
            }
        }

        addWaitCount_ = frame;
        addWaitUser_.Add(usedUser);
        addWaitEffect_ =BattleShare.Map.EffectPlayer.play(effectId, pos, Quaternion.identity, Side.Type.None);
    }
    
    /// <summary>
    /// Sets every tracked cannon's extra span and rate to 0 and stops the effect. addWaitUser_ is
    /// left as is, so users who already used the bonus stay blocked until clear.
    /// </summary>
    public void resetAdditionalCannonWait(){
        for(int i = 0;i < cannons_.Count;++i){
            if(cannons_[i] != null && cannons_[i].brain_ != null){
                cannons_[i].brain_.setAdditionalWaitRate(0,0, true);
            }
        }
        addWaitCount_ = 0;
        if(addWaitEffect_ != null){
            addWaitEffect_.stop();
        }
    }

	/// <summary>
	/// Updates buildings from the last index to the first, then the tracked reward machines once
	/// createMachineInstance has created their lists. It then steps the cannon wait countdown,
	/// which resets the bonus on the update where it reaches 0.
	/// </summary>
	public void update() {
		for (int i = Buildings.Count - 1; 0 <= i; --i) {
			Buildings[i].update();
		}

		if (listMachineClass_ is List<PoliticBattleRewardRecoveryMachine>) {
			for (int i = 0; i < listMachineClass_.Count; ++i) {
				listMachineClass_[i].update();
			}

			for (int i = 0; i < listMachineBossClass_.Count; ++i) {
				listMachineBossClass_[i].update();
			}
		}
        
        if(addWaitCount_ > 0){
            addWaitCount_--;
            if(addWaitCount_ == 0){
                resetAdditionalCannonWait();
            }
        }
	}
	
	/// <summary>
	/// Runs as Unity's LateUpdate and calls lateUpdate on every building, from the last index to
	/// the first.
	/// </summary>
	private void LateUpdate() {
		for (int i = Buildings.Count - 1; 0 <= i; --i) {
			Buildings[i].lateUpdate();
		}
	}
	
	/// <summary>
	/// Only labor houses and magic makers have labor figures. Every other category is left
	/// unchanged.
	/// </summary>
	public void setLaborsRender(bool isRender)
	{
		List<PoliticBuilding> buildings = Buildings;
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = buildings[i];
			if (b.IsCategoryLaborHouse)
			{
				b.LaborHouse.IsLaborsRender = isRender;
			}
			else if (b.IsCategoryMagicMaker)
			{
				b.MagicMaker.IsLaborsRender = isRender;
			}
		}
	}

	public void setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes renderType)
	{
		List<PoliticBuilding> buildings = Buildings;
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = buildings[i];
			b.OptionRoot.setRenderType(renderType);
		}
	}
	
	/// <summary>
	/// A null or empty category list gives an empty result instead of all buildings. Matches are
	/// returned from the last pool index to the first.
	/// </summary>
	public List<PoliticBuilding> getBuildings(params PoliticBuildingCategory[] collectCategorys)
	{
		List<PoliticBuilding> result = new List<PoliticBuilding>();
		if (null == collectCategorys || 0 == collectCategorys.Length) return result;

		List<PoliticBuilding> buildings = Buildings;
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = buildings[i];
			if (0 <= Array.IndexOf(collectCategorys, b.Category))
			{
				result.Add(b);
			}
		}
		
		return result;
	}

	/// <summary>
	/// Same as the category overload, but each building's category is converted to its string form
	/// before matching.
	/// </summary>
	public List<PoliticBuilding> getBuildings(string[] collectCategorys)
	{
		List<PoliticBuilding> result = new List<PoliticBuilding>();
		if (null == collectCategorys || 0 == collectCategorys.Length) return result;

		List<PoliticBuilding> buildings = Buildings;
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = buildings[i];
			if (0 <= Array.IndexOf(collectCategorys, PoliticBuildingCategoryConv.categoryToString(b.Category)))
			{
				result.Add(b);
			}
		}
		
		return result;
	}

	/// <summary>
	/// Collects ids of dead buildings whose recover component allows them to be broken, from the
	/// last index to the first.
	/// </summary>
	public ArrayList getDeadBuildingIds()
	{
		ArrayList result = new ArrayList();
		
		List<PoliticBuilding> buildings = Buildings;
		for(int i=buildings.Count-1; 0<=i; --i)
		{
			PoliticBuilding b = buildings[i];
			
			// 二ヶ原対応の拡張されたbroken.
			if (b.IsDead && b.Recover.IsBrokenable)
			{
				result.Add(b.UserBuildingId);
			}
		}
		
		return result;
	}
	
	public ArrayList getUsedTrapIds()
	{
		return makeArrayListFrom(UsedTraps, PoliticBuilding.userBuildingIdGetter_g);
	}
	
	public ArrayList getUsedBattleTrapIds()
	{
		return makeArrayListFrom(UsedBattleTraps, PoliticBuilding.userBuildingIdGetter_g);
	}

	/// <summary>
	/// Maps each user building id to its cannon's bullet count, for every rapid cannon above grade
	/// zero that can reload.
	/// </summary>
	public Hashtable getUsedBulletCounts()
	{
		Hashtable result = new Hashtable();
		IList<PoliticBuilding> list = UsedCannons;
		for(int i=0; i<list.Count; ++i)
		{
			result.Add(list[i].UserBuildingId, list[i].Cannon.BulletCount);
		}
		return result;
	}
			
	/// <summary>
	/// Applies valueGetter to each item and returns the results in reverse list order.
	/// </summary>
	public static ArrayList makeArrayListFrom<T1, T2>(IList<T1> srcList, Func<T1, T2> valueGetter)
	{
		ArrayList result = new ArrayList(srcList.Count);
		for(int i=srcList.Count-1; 0<=i; --i)
		{
			T2 buildingId = valueGetter(srcList[i]);
			result.Add(buildingId);
		}
		return result;
	}
	
	/// <summary>
	/// 友達の数のリミットを取得
	/// </summary>
	public int getFriendMax()
	{
		// Uses the highest-grade building with this id. Grade 3 reads the key
		// "friend_max_grade_03". Without such a building the limit is 0.
		PoliticBuilding bld = getGradeMaxByBuildingId("bld1_018");
		if (null != bld)
		{
			int grade = bld.CurGrade;
			return (int)Friend_building_gradeTableAccessor.Instance.getMax_friends("friend_max_grade_" + grade.ToString("D2"));
		}
		return 0;
	}
	
	/// <summary>
	/// Only the enemy home, enemy castle and nest categories count as a nest symbol.
	/// </summary>
	public bool isNestSymbol(PoliticBuilding bld)
	{
		PoliticBuildingCategory category = bld.Category;
		if (category != PoliticBuildingCategory.EnemyHome &&
			category != PoliticBuildingCategory.EnemyCastle &&
			category != PoliticBuildingCategory.Nest)
		{
			return false;
		}
		
		return true;
	}

    /// <summary>
    /// Only the coop host sends destroy packets, and only when skill sync is on and a photon
    /// manager is registered. The map id is truncated to short and stamped with the current battle
    /// frame converted to the server frame.
    /// </summary>
    public void sendForceDestroy(int mapId)
    {
        if (isCoopHost_ == false) return;
        
        if (Singleton<PoliticQuestSettings>.Instance.IsSyncSkillToPhoton)
        {
            NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
            if (photonManager != null)
            {
                PoliticMap pmap = PoliticMap.Instance;
                NestPhotonDestroyBuilding info = new NestPhotonDestroyBuilding();
                info.build_id = (short)mapId;
                info.frame = NestPhotonManager.clientFrameCountToServerGameFrame(pmap.Battle.MonsterOperator.FrameCount);
                photonManager.addDestroyBuilding(ref info);
            }
        }        
    }
    
    /// <summary>
    /// Each packet id is matched against MapShortId, and the first building found is destroyed with
    /// Destruct(true). Ids with no matching building are ignored.
    /// </summary>
    public void buildForceDestroy(NestPhotonDestroyBuilding[] packet)
    {
        if(packet != null
            && packet.Length > 0)
        {
            for(int i=0; i < packet.Length; ++i)
            {
                NestPhotonDestroyBuilding info = packet[i];
                int del_mapId = info.build_id;
                
                for(int j = 0; j < Buildings.Count; ++j)
                {
                    if(Buildings[j].MapShortId == del_mapId)
                    {
                        Buildings[j].Destruct(true);
                        break;
                    }
                }
            }
        }        
    }
    
    /// <summary>
    /// This client becomes host only when the offense user's id, parsed as an int, equals hostId.
    /// Otherwise it stops being host.
    /// </summary>
    public void changeCoopHost(int hostId)
    {
        PoliticMap   pmap   = PoliticMap.Instance;
        PoliticBattleUser host = pmap.Battle.battleUserBag_.offense_;
             
        if(int.Parse(host.udh_.UserId) == hostId)
        {
            isCoopHost_ = true;
        }
        else
        {
            isCoopHost_ = false;
        }
    }
}
