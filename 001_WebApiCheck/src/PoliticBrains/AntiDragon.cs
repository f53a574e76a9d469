namespace PoliticBrains
{
	// Brain of the anti-dragon building: it shoots flying enemies, waiting reloadTime seconds between shots (the boss level sets it).
	public class AntiDragon : Cannon
	{
		public float reloadTime;

		protected AntiDragon(PoliticBuilding building) : base(building)
		{
		}

		public static new AntiDragon createInstance(PoliticBuilding building)
		{
			return new AntiDragon(building);
		}

		protected override bool IsFlyingOnly
		{
			get { return true; }
		}

		protected override int getWaitFrames()
		{
			return reloadTime > 0f ? stretchWait(PoliticUtil.sec2FFrameInt(reloadTime)) : base.getWaitFrames();
		}
	}
}
