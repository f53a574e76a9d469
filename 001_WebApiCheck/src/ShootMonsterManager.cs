// Keeps the cores that make a monster put down other monsters at intervals (a legend skill), and steps them once a battle frame.
using System.Collections.Generic;
using UnityEngine;

public class ShootMonsterManager
{
	// One source of shot monsters: every interval frames it puts a monster of monster table id_num monsterIdNum, at level, where getPosition says, on its source's side.
	public abstract class Core
	{
		private readonly ShootMonsterManager manager_;
		protected readonly CommonMonster sourceMonster;
		private string monsterId_;
		private int level_;
		private int interval_;
		private int wait_;
		private bool isValid_;

		protected Core(ShootMonsterManager manager, CommonMonster monster)
		{
			manager_ = manager;
			sourceMonster = monster;
		}

		protected abstract Vector3 getPosition();

		// Interval and first wait are in seconds.
		protected void setupShootMonster(int monsterIdNum, int level, int interval, int firstInterval)
		{
			MonsterTableAccessor table = Singleton<MonsterTableAccessor>.Instance;
			monsterId_ = null;
			foreach (string key in table.Keys)
			{
				if (table.getId_num(key) == monsterIdNum)
				{
					monsterId_ = key;
					break;
				}
			}
			level_ = level;
			interval_ = PoliticUtil.sec2FFrameInt(interval);
			wait_ = PoliticUtil.sec2FFrameInt(firstInterval);
			isValid_ = monsterId_ != null && interval_ > 0;
		}

		public void invalidate()
		{
			isValid_ = false;
		}

		public bool IsValid
		{
			get { return isValid_ && sourceMonster != null && !sourceMonster.IsDead; }
		}

		public void update()
		{
			if (!IsValid || --wait_ > 0)
			{
				return;
			}
			wait_ = interval_;
			PoliticMap map = BattleShare.Map;
			PoliticBattleMonsterOperator ope = map.Battle.MonsterOperator;
			Vector2 gridPos = map.Field.PassingGrid.getWorldToGridPositionSafe(getPosition());
			DamageParameter param = DamageParameter.createFromMonster(monsterId_);
			if (sourceMonster.SideType == Side.Type.Offense)
			{
				ope.addOffenseMonsterLog(monsterId_, level_, param, ref gridPos, map.MonsterManager.BlankSkill);
			}
			else
			{
				ope.addDefenseMonsterLog(monsterId_, level_, param, PoliticMonster.Belong.Own, ref gridPos, null, 0);
			}
		}
	}

	private readonly List<Core> cores_ = new List<Core>();

	public void registerCore(Core core)
	{
		if (core != null && !cores_.Contains(core))
		{
			cores_.Add(core);
		}
	}

	// Steps the cores, dropping those that ended.
	public void update()
	{
		for (int i = cores_.Count - 1; i >= 0; i--)
		{
			if (!cores_[i].IsValid)
			{
				cores_.RemoveAt(i);
				continue;
			}
			cores_[i].update();
		}
	}

	public void clear()
	{
		for (int i = 0; i < cores_.Count; i++)
		{
			cores_[i].invalidate();
		}
		cores_.Clear();
	}
}
