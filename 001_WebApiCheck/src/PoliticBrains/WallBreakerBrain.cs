namespace PoliticBrains
{
	// Brain of a wall breaker: it goes for the nearest wall first, and for other targets only when no wall stands.
	public class WallBreakerBrain : MonsterBrain
	{
		protected WallBreakerBrain(PoliticMonster monster) : base(monster)
		{
		}

		public static new WallBreakerBrain createInstance(PoliticMonster monster)
		{
			return new WallBreakerBrain(monster);
		}

		public override void searchTarget()
		{
			PurposeObject = null;
			if (canTargetBuilding())
			{
				snipeWall();
			}
			if (PurposeObject == null)
			{
				base.searchTarget();
			}
		}
	}
}
