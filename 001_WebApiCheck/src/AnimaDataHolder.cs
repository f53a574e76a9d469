/*
 * Builds the before-and-after numbers for one anima's result screen. It compares the server entry
 * (level_n, hp_n, attack_n, exp_n) with the cached DragonDataContainer.Data for the same id. From
 * cumulative-exp table lookups it derives level, exp, stat gains and gauge percentages, then
 * replaces the cache entry with data built from the server entry. All the work runs in the
 * constructor, which reads the old values before it overwrites dataDic. If the entry is null, the
 * "h" key is missing or the id is absent from dataDic, it starts prefab.onDelete and returns
 * early, leaving the other fields at their init() values.
 */
using System.Collections.Generic;
using UnityEngine;

public class AnimaDataHolder
{
	/// <summary>
	/// The single per-anima entry taken from the constructor's hashAccessor; it is also handed to
	/// loadFromServer to build the replacement cache data.
	/// </summary>
	public HashAccessor de;

	public string animaId{ get; private set; }
	public string animaName{ get; private set; }
	public string element{ get; private set; }
	public int level{ get; private set; }
	public int level_n{ get; private set; }
	public int levelMax{ get; private set; }
	public int exp_n{ get; private set; }
	public int exp2LevelUp{ get; private set; }
	public int exp2LevelUp_n{ get; private set; }
	public int expAdded{ get; private set; }
	public int isLevelUp{ get; private set; }
	public int hp{ get; private set; }
	public int hp_n{ get; private set; }
	public int hp_now{ get; private set; }
	public int hpAdded{ get; private set; }
	public int attack{ get; private set; }
	public int attack_n{ get; private set; }
	public int attackAdded{ get; private set; }
	public HashAccessor skillData{ get; private set; }
	public List<int[]> levelUpList{ get; private set; }
	public float gaugeRate{ get; private set; }
	public float gaugeRate_n{ get; private set; }
	public DragonDataContainer dragonData{ get; private set; }
	public DragonDataContainer.Data currentData{ get; private set; }
	public List<int> levelUpNewList{ get; private set; }
	public bool healFlag{ get; private set; }

	/// <summary>
	/// A negative attack marks a heal: the value is stored as its magnitude and healFlag is set.
	/// For example, attack -30 becomes 30 with healFlag true. It is called before attackAdded is
	/// computed, so the gain is a difference of magnitudes.
	/// </summary>
	private void abs()
	{
		if (attack < 0)
		{
			attack = Mathf.Abs(attack);
			healFlag = true;
		}
		if (attack_n < 0)
		{
			attack_n = Mathf.Abs(attack_n);
			healFlag = true;
		}
	}

	// 直近からの差分でレベルアップ分の経験値を算出
	private void calculateExpNew(DragonDataContainer.Data currentData)
	{
		// With T(L) as the cumulative exp for level L, each step appends T(L+1)-T(L). For level 3,
		// level_n 5 and levelMax 5: i=3 adds T(4)-T(3), i=4 adds T(5)-T(4), and i=5 clamps 6 to 5,
		// adding 0. It then sets exp2LevelUp_n = max(0, T(5)-exp_n).
		for (int i = level; i <= level_n; i++) {
			string tableId;					// Lv整理テーブルを参照するためのid
			int totalExp;					// 指定したレベルになるまでに必要な累計経験値(見た目のレベル)
			int totalExpMinus;				// 指定したレベルになるまでに必要な累計経験値(1減ったレベル)

			int calcLevel;
			calcLevel = (i + 1);
			if (calcLevel > levelMax) {
				calcLevel = levelMax;
			}
			tableId = HeroStatusView.getDragonLvTableIdNaem(calcLevel, currentData);
			totalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(tableId);

			tableId = HeroStatusView.getDragonLvTableIdNaem(i, currentData);
			totalExpMinus = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(tableId);
			levelUpNewList.Add(totalExp - totalExpMinus);
			if (i == level_n) {
				exp2LevelUp_n = Mathf.Max(0, totalExp - exp_n);
			}
		}
	}

	//baseのドラゴンのlevelUpデータベース 
	private void calculateExp(DragonDataContainer.Data currentData)
	{
		//ドラゴンの必要経験値
		int level_add = isLevelUp;

		// base
		string animaLv = HeroStatusView.getDragonLvTableIdNaem(level_n + 1, currentData); //レベルのDragon_levelupのid
		int totalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(animaLv); //アニマのレベルが上がるのに必要な累計経験値（レベルアップ条件経験値）
		exp2LevelUp_n = Mathf.Max(0, totalExp - exp_n); //上げるのに必要な経験値 

		// Each levelUpList entry is {exp needed in this segment, exp left after it}. With no level
		// gained, the single entry pairs the old and new remaining exp.
		if (level_add <= 0) {
			levelUpList.Add (new int[]{ exp2LevelUp, exp2LevelUp_n });
		} else {
			levelUpList.Add (new int[]{ exp2LevelUp, 0 });

			string animaLvAdd = HeroStatusView.getDragonLvTableIdNaem(level + level_add, currentData); //レベルのDragon_levelupのid
			int totalExpAdd = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp (animaLvAdd); 
			string animaLvAdd2 = HeroStatusView.getDragonLvTableIdNaem(level + level_add - 1, currentData); //レベルのDragon_levelupのid
			int totalExpAdd2 = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp (animaLvAdd2); 
			int exp2LevelUpAdd = Mathf.Max(0, totalExpAdd - totalExpAdd2); //上げるのに必要な経験値 

			string animaLv2 = HeroStatusView.getDragonLvTableIdNaem(level_n , currentData); //レベルのDragon_levelupのid
			int totalExp2 = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(animaLv2); 
			// For isLevelUp 2 from level 3, the list gets {exp2LevelUp,0}, then one {T(5)-T(4),0},
			// then {T(6)-T(5), exp2LevelUp_n}, which is isLevelUp+1 entries in all.
			for (int i = level_add; i > 1; i--)
			{
				levelUpList.Add (new int[]{ exp2LevelUpAdd, 0 });
			}

			levelUpList.Add (new int[]{ totalExp - totalExp2, exp2LevelUp_n });
		}
	}

    private DragonDataContainer.Data loadFromServer(HashAccessor animaIdAccessor, string animaId)
	{
		DragonDataContainer.Data result = dragonData.createDragonData(animaIdAccessor, animaId);
		return result;
	}

	private void init()
	{
		de = null;
		levelMax = 0;
		animaId = string.Empty;
		animaName = string.Empty;
		element = string.Empty;
		level = 0;
		level_n = 0;
		exp_n = 0;
		exp2LevelUp = 0;
		exp2LevelUp_n = 0;
		expAdded = 0;
		isLevelUp = 0;
		hp = 0;
		hp_n = 0;
		hp_now = 0;
		hpAdded = 0;
		attack = 0;
		attack_n = 0;
		attackAdded = 0;
		skillData = null;
		levelUpList = new List<int[]>();
		gaugeRate = 0.0f;
		gaugeRate_n = 0.0f;
		levelUpNewList = new List<int>();
		healFlag = false;
	}

	/// <summary>
	/// The step order matters. The old values must be read from dataDic before the entry is
	/// replaced by the data from loadFromServer.
	/// </summary>
	public AnimaDataHolder(HashAccessor hashAccessor, HudScenePrefab prefab)
	{
		init();

		// Takes the first key that hashAccessor.Keys enumerates, so hashAccessor is expected to
		// hold one anima entry. An empty key set throws at index 0.
		string tableAnimaId = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Cast<string>(hashAccessor.Keys))[0];
		de = hashAccessor[tableAnimaId];
		if (null != de)
		{			
			animaId = tableAnimaId;
			level_n = de.getInt("level");
			hp_n = de.getInt("hp");
			attack_n = de.getInt("atk");
			exp_n = de.getInt("exp");
			// Without skill data "h", the screen is torn down and construction stops. In that case
			// levelMax, element and hp_now stay at their init() values.
			if (de.hasKey ("h")) {
				skillData = de.getHashAccessor ("h");
			} else{
				prefab.StartCoroutine (prefab.onDelete (true, null));
				return;
			}
			hp_now = de.getInt("now_hp");
			levelMax = de.getInt("max_level");
			element = de.getString("element");
		}
		else { 
			//処理を中断させる
			prefab.StartCoroutine(prefab.onDelete(true));
			return;
		}		
		dragonData = Singleton<DragonDataContainer>.Instance;
		if (dragonData.dataDic.ContainsKey(animaId))
		{
			currentData = dragonData.dataDic[animaId];
		}
		else
		{
			//処理を中断させる
			prefab.StartCoroutine(prefab.onDelete(true));
			return;
		}		
		//アニマの名前
        MonsterBaseStatusContainer monsterData = MonsterBaseStatusContainer.createMonsterStatusTextContainer(currentData.id_);		
		animaName = monsterData.name_;
		level = currentData.level_;		
		//レベルアップ幅(base)
		isLevelUp = level_n - level;
		
		//ドラゴンの必要経験値
		string animaLv = HeroStatusView.getDragonLvTableIdNaem(level + 1, currentData);//レベルのDragon_levelupのid
		int totalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp (animaLv); //アニマのレベルが上がるのに必要な累計経験値（レベルアップ条件経験値）
		//レベルアップにかかる経験値（.blank）
		exp2LevelUp = Mathf.Max(0, totalExp - currentData.exp_); //上げるのに必要な経験値 
		//レベルアップで貰える経験値（レベルアップ時は加算されるが、burstでは経験値は据え置き。.exp_の値だけは増える）
		expAdded = exp_n - currentData.exp_;

		calculateExpNew (currentData);

		hp = currentData.hp_;
		hpAdded = hp_n - hp;
		attack = currentData.atk_;
		abs();
		attackAdded = attack_n - attack;


		//ゲージの開始
		string animaLv2 = HeroStatusView.getDragonLvTableIdNaem(level , currentData);//レベルのDragon_levelupのid
		int totalExp2 = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(animaLv2); 
		// This is the start gauge. For example, exp_ 150, T(level) 100 and T(level+1) 200 give
		// 50/100, so gaugeRate is 50. The ratio is capped at 1, so the gauge never exceeds 100,
		// and it is 0 when need is 0.
		int animaExp = Mathf.Max(0, currentData.exp_ - totalExp2);	//最低ライン
		int need =  Mathf.Max(0, totalExp - totalExp2); //最高－最低
		if (animaLv2 != null)
		{
			if (0 <= animaExp && 0 < need)				
			{
				float rate = Mathf.Min(1.0f, (float)animaExp / (float)need);
				gaugeRate = rate * 100.0f;
			}
			else
			{
				gaugeRate = 0;
			}
		}

		//ゲージの終了
		string animaLv3 = HeroStatusView.getDragonLvTableIdNaem(level_n + 1, currentData);//レベルのDragon_levelupのid
		int totalExp3 = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(animaLv3); //アニマのレベルが上がるのに必要な累計経験値（レベルアップ条件経験値）
		string animaLv4 = HeroStatusView.getDragonLvTableIdNaem(level_n , currentData);//レベルのDragon_levelupのid
		int totalExp4 = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(animaLv4); 
		// The end gauge uses the same formula at level_n with exp_n. Here the check is on
		// totalExp4 and need_n, and need_n is not clamped, so a zero or negative span gives 0.
		int animaExp_n = Mathf.Max(0, exp_n - totalExp4);	//最低ライン
		int need_n = totalExp3 -  totalExp4; //最高－最低
		if (animaLv2 != null)
		{
			if (0 <= totalExp4 && 0 < need_n)				
			{
				float rate = Mathf.Min(1.0f, (float)animaExp_n / (float)need_n);
				gaugeRate_n = rate * 100.0f;
			}
			else
			{
				gaugeRate_n = 0;
			}
		}

		DragonDataContainer.Data newData = loadFromServer(de, tableAnimaId);
		// This overwrites the cached entry, so later reads of dataDic see the post-battle state.
		dragonData.dataDic[animaId.ToString()] = newData;
		dragonData.hpTimerRefresh(newData);
	}
}
