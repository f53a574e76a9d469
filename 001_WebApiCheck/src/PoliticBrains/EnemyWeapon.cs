namespace PoliticBrains
{
	// Brain of a weapon on the enemy's side of a boss map: a cannon whose muzzle the battle places on its building.
	public class EnemyWeapon : Cannon
	{
		protected EnemyWeapon(PoliticBuilding building) : base(building)
		{
		}

		public static new EnemyWeapon createInstance(PoliticBuilding building)
		{
			return new EnemyWeapon(building);
		}
	}
}
