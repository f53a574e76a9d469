namespace PoliticBrains
{
	// Brain of the dragon cannon: a cannon that shoots flying monsters only.
	public class DragonCannon : Cannon
	{
		protected DragonCannon(PoliticBuilding building) : base(building)
		{
		}

		public static new DragonCannon createInstance(PoliticBuilding building)
		{
			return new DragonCannon(building);
		}

		protected override bool IsFlyingOnly
		{
			get { return true; }
		}
	}
}
