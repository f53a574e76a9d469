namespace PoliticBrains
{
	// Brain of a wall that a magic building assists: it strikes enemy monsters in reach like a cannon without a muzzle.
	public class MagicWall : Cannon
	{
		protected MagicWall(PoliticBuilding building) : base(building)
		{
		}

		public static new MagicWall createInstance(PoliticBuilding building)
		{
			return new MagicWall(building);
		}
	}
}
