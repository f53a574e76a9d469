/*
 * Sets up a monster's skill from its table row: a core that shoots monsters periodically, plus a
 * barrier. setup must run before activeAct. It configures the core and registers it with the map's
 * shoot-monster manager. It also fills skillDescription_ with the effect ids, a penetrate-category
 * mask, the defense rate and the anti-category list. activeAct then registers a BarrierCondition
 * buff built from that description, and clear invalidates the core.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ExtendedChar282 : ExtendedAction
{
	public class ShootMonsterCore : ShootMonsterManager.Core
	{
		public const string columnLvList = "effectLvList";
		public const string columnShootMonsterTimeInterval = "shootTimeInterval";
		public const string columnShootMonsterLv = "shootMonsterLevel";
		public const string columnShootMonsterId = "shootMonsterId";

		public ShootMonsterCore(ShootMonsterManager manager, CommonMonster monster) : base(manager, monster)
		{
		}

		protected override Vector3 getPosition()
		{
			// The position is read from the source monster on every call, so it follows the
			// monster as it moves.
			return this.sourceMonster.Position;
		}



		public void setup(Monster_legend_characterTableAccessor legendTable)
		{
			var lvList = legendTable.getArray(columnLvList);

			// On a negative index setupShootMonster is never called, but the outer setup still
			// registers this core.
			var changeLevelIdx = ExtendedAction.getChangeLevelIndex(this.sourceMonster.Level, lvList);
			if (changeLevelIdx < 0)
			{
				// このレベルからスキルは効かないよ.
				return;
			}

			var monster_id = Singleton<MonsterTableAccessor>.Instance.getId_num(legendTable.getString(columnShootMonsterId));
			var shootMonsterLvList = legendTable.getArray(columnShootMonsterLv);
			// The same index picks entries from both lists; table numbers arrive as double and are
			// truncated, so 3.0 becomes level 3.
			var monsterLevel = (int)(double)shootMonsterLvList[changeLevelIdx];

			var shootTimeIntervalList = legendTable.getArray(columnShootMonsterTimeInterval);
			var shootTimeInterval = (int)(double)shootTimeIntervalList[changeLevelIdx];

			// The one interval value is passed for both of the last two arguments.
			this.setupShootMonster(monster_id, monsterLevel, shootTimeInterval, shootTimeInterval);
		}
	}


	private const string columnShieldFirstEffect = "skillEffect";
	private const string columnEffectIdList = "skillFollowEffect";
	private const string columnAntiCategoryList = "antiCategoryList";
	private const string columnPenetrateCategory = "shieldPenetrateCategory";

	private ShootMonsterCore core
	{
		get;
		set;
	}

	/// <summary>
	/// Filled once in setup and passed to every BarrierCondition that activeAct creates.
	/// </summary>
	private BarrierCondition.Description skillDescription_;

	// ===========================================================
	public ExtendedChar282(CommonMonster monster) : base(monster)
	{
		this.core = new ShootMonsterCore(BattleShare.Map.MonsterManager.ShootMonsterManager, monster);
	}

	// 初期化処理.
	public override void setup()
	{
		var table = this.getTable();

		// 召喚する怪獣の設定.
		this.core.setup(table);

		BattleShare.Map.MonsterManager.ShootMonsterManager.registerCore(this.core);

		skillDescription_.shieldEffectId_ = table.getString(columnEffectIdList);
		skillDescription_.shieldFirstEffectId_ = table.getString(columnShieldFirstEffect);

        ParameterTable.Array categoryArray = table.getArray(columnPenetrateCategory);
        if (null != categoryArray && 0 < categoryArray.Count)
        {
            // ORs together the target ids of each listed defense category, so ids 1 and 4 give a
            // mask of 5.
            ulong categories = 0;
            for (int i = 0; i < categoryArray.Count; ++i)
            {
                categories |= monster_.monsterMgr_.getAttackTargetId(PoliticBuildingCategoryConv.stringToDefenseCategory(categoryArray[i].ToString()));
            }
            skillDescription_.penetrateCategory_ = categories;
        }
		skillDescription_.defenseRate_ = ExtendedAction.getAttackCutRate(this.monster_.Level, table);

		var categoryStrList = table.getArray(columnAntiCategoryList);

		// A new list on each setup replaces the old one instead of appending to it.
		skillDescription_.targetCategoryList_ = new List<PoliticBuildingCategory>();
		for (int i1 = 0; i1 < categoryStrList.Count; ++i1)
		{
			skillDescription_.targetCategoryList_.Add(PoliticBuildingCategoryConv.stringToCategory(categoryStrList[i1].ToString()));
		}
	}

	// スキル発動.
	public override void activeAct(int remainCount)
	{
		this.monster_.Buffs.register(new BarrierCondition(this.monster_, this.monster_.BarrierData, skillDescription_, remainCount));
	}

	// 出撃停止.
	public override void clear()
	{
		// Acts on the same core that setup registered with the shoot-monster manager.
		this.core.invalidate();
	}
}
