namespace PoliticBrains
{
	// Brain of a building that keeps defending monsters: in a running battle, when an enemy comes in reach, it lets one out each attack wait while any remain.
	public class FriendGate : BuildingBrain
	{
		private readonly PoliticBuilding building_;
		private readonly PoliticBuildingDefenseMonster defenseMonster_;
		private int wait_;

		protected FriendGate(PoliticBuilding building, PoliticBuildingDefenseMonster defenseMonster)
		{
			building_ = building;
			defenseMonster_ = defenseMonster;
		}

		public static FriendGate createInstance(PoliticBuilding building, PoliticBuildingDefenseMonster defenseMonster)
		{
			return new FriendGate(building, defenseMonster);
		}

		public override void step()
		{
			if (!isActive(building_) || defenseMonster_ == null || defenseMonster_.IsEmpty)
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
			defenseMonster_.spawn();
			fired(building_);
			wait_ = getAttackWaitFrames(building_);
		}
	}
}
