namespace PoliticBrains
{
	// Brain of the clan gate: it lets its defending monsters out while enemies are in reach, up to MonsterRemainMax (its grade's monster slots) at a time.
	// isStartBattle tells everyone whether the battle has begun (the first attacker has been put down).
	public class ClanGate : BuildingBrain
	{
		private readonly PoliticBuilding building_;
		private string monsterId_;
		private int wait_;

		// The operator of the battle the gate serves.
		public PoliticBattleMonsterOperator ope_
		{
			get
			{
				PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
				return map != null && map.Battle != null ? map.Battle.MonsterOperator : null;
			}
		}

		public int MonsterRemainMax { get; private set; }

		// The gate's monsters still alive on the field.
		public int MonsterRemain
		{
			get
			{
				int count = 0;
				foreach (PoliticMonster m in ServiceLocator<PoliticMap>.Instance.MonsterManager.getMonstersOf(building_.SideType))
				{
					if (m != null && !m.IsDead && m.monsterId_ == monsterId_)
					{
						count++;
					}
				}
				return count;
			}
		}

		protected ClanGate(PoliticBuilding building)
		{
			building_ = building;
			MonsterRemainMax = Building_gradeTableAccessor.Instance.getMonsterslot(building.BuildingGradeId);
		}

		public static ClanGate createInstance(PoliticBuilding building)
		{
			return new ClanGate(building);
		}

		public static bool isStartBattle()
		{
			PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
			if (map == null || !map.IsInBattle || map.Battle == null)
			{
				return false;
			}
			PoliticBattleMonsterOperator ope = map.Battle.MonsterOperator;
			return ope != null && ope.HasOffenseStarted;
		}

		public void setMonsterId(string monsterId)
		{
			monsterId_ = monsterId;
		}

		public override void step()
		{
			if (!isActive(building_) || string.IsNullOrEmpty(monsterId_))
			{
				return;
			}
			if (wait_ > 0)
			{
				--wait_;
				return;
			}
			if (findEnemy(building_, null, false) == null || !beforeFire(building_))
			{
				return;
			}
			building_.ClanGate.spawn(monsterId_);
			fired(building_);
			wait_ = getAttackWaitFrames(building_);
		}
	}
}
