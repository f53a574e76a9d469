namespace PoliticBrains
{
	// Base of a building's brain (cannon, gate, trap, wall): it thinks once a frame, and its wait between actions can be stretched for a time.
	public abstract class BuildingBrain
	{
		// Extra frames and percent added to the brain's wait between actions.
		protected int additionalWaitSpan_;
		protected int additionalWaitRate_;

		// Sets the extra wait; with isOverwrite the new values replace the old, else they add to them.
		public void setAdditionalWaitRate(int span, int rate, bool isOverwrite)
		{
			if (isOverwrite)
			{
				additionalWaitSpan_ = span;
				additionalWaitRate_ = rate;
			}
			else
			{
				additionalWaitSpan_ += span;
				additionalWaitRate_ += rate;
			}
		}

		// A wait of frames frames, stretched by the extra wait.
		protected int stretchWait(int frames)
		{
			return frames + additionalWaitSpan_ + frames * additionalWaitRate_ / 100;
		}

		// True when every part of the building lets it act now.
		protected static bool beforeFire(PoliticBuilding building)
		{
			foreach (PoliticBuildingComponent part in building.GetComponents<PoliticBuildingComponent>())
			{
				if (!part.beforeFire())
				{
					return false;
				}
			}
			return true;
		}

		// Tells every part of the building that it acted.
		protected static void fired(PoliticBuilding building)
		{
			foreach (PoliticBuildingComponent part in building.GetComponents<PoliticBuildingComponent>())
			{
				part.fired();
			}
		}

		// True while the building can act in a running battle.
		protected static bool isActive(PoliticBuilding building)
		{
			return building != null && !building.IsDead && building.IsOnGrid && ClanGate.isStartBattle();
		}

		// The nearest enemy monster in the building's reach that passes filter (or any when filter is null).
		protected static PoliticTargetPoint findEnemy(PoliticBuilding building, System.Func<PoliticTargetPoint, bool> filter, bool isFlyingOnly)
		{
			PoliticMonsterFinder finder = ServiceLocator<PoliticMap>.Instance.MonsterManager.MonsterFinder;
			return finder.findNearMonsterWithSwitch(Side.getOpposite(building.SideType), building.Position, building.AttackAbility, filter, isFlyingOnly);
		}

		// The building's attack wait in frames, stretched by the extra wait.
		protected int getAttackWaitFrames(PoliticBuilding building)
		{
			return stretchWait(PoliticUtil.sec2FFrameInt((float)building.DamageParameter.base_.attackWait_));
		}

		public abstract void step();
	}
}
