namespace PoliticBrains
{
	// Brain of a cannon: in a running battle it shoots the nearest enemy monster in its reach, then waits its attack wait.
	public class Cannon : BuildingBrain
	{
		protected readonly PoliticBuilding building_;
		protected readonly PoliticTargetPointWatcher target_ = new PoliticTargetPointWatcher();
		protected int wait_;

		protected Cannon(PoliticBuilding building)
		{
			building_ = building;
		}

		public static Cannon createInstance(PoliticBuilding building)
		{
			return new Cannon(building);
		}

		// Flying monsters only for the anti-air kinds.
		protected virtual bool IsFlyingOnly
		{
			get { return false; }
		}

		protected virtual int getWaitFrames()
		{
			return getAttackWaitFrames(building_);
		}

		protected virtual void shoot()
		{
			PoliticBuildingCannon cannon = building_.Cannon;
			if (cannon != null)
			{
				cannon.fire(target_);
			}
			else
			{
				building_.fire(target_, building_.Position);
			}
		}

		public override void step()
		{
			if (!isActive(building_))
			{
				return;
			}
			if (wait_ > 0)
			{
				--wait_;
				return;
			}
			PoliticBuildingCannon cannon = building_.Cannon;
			PoliticTargetPoint point = findEnemy(building_, cannon != null ? cannon.TargetFilter : null, IsFlyingOnly);
			if (point == null || !beforeFire(building_))
			{
				return;
			}
			target_.watch(point.Parent, point.Id);
			shoot();
			fired(building_);
			wait_ = getWaitFrames();
		}
	}
}
