namespace PoliticBrains
{
	// Brain of the hidden cannon: it stays hidden until its first shot (the cannon part shows it when it fires), then acts as a cannon.
	public class HideCannon : Cannon
	{
		protected HideCannon(PoliticBuilding building) : base(building)
		{
		}

		public static new HideCannon createInstance(PoliticBuilding building)
		{
			return new HideCannon(building);
		}
	}
}
