namespace PoliticBrains
{
	// Brain of a trap: in a running battle, the first enemy monster that comes in reach sets it off (once; then it waits for repair).
	public class Trap : BuildingBrain
	{
		private readonly PoliticBuilding building_;

		protected Trap(PoliticBuilding building)
		{
			building_ = building;
		}

		public static Trap createInstance(PoliticBuilding building)
		{
			return new Trap(building);
		}

		public override void step()
		{
			PoliticBuildingTrap trap = building_ != null ? building_.Trap : null;
			if (trap == null || trap.IsUsed || !isActive(building_))
			{
				return;
			}
			PoliticTargetPoint point = findEnemy(building_, trap.TargetFilter, false);
			if (point == null || !beforeFire(building_))
			{
				return;
			}
			building_.StartCoroutine(trap.routineFire(point.Parent, point.Id));
			fired(building_);
		}
	}
}
