namespace PoliticBrains
{
	// Brain of a side attacker: it picks targets like any monster; its AI logic then strikes from the side.
	public class SideAttackBrain : MonsterBrain
	{
		protected SideAttackBrain(PoliticMonster monster) : base(monster)
		{
		}

		public static new SideAttackBrain createInstance(PoliticMonster monster)
		{
			return new SideAttackBrain(monster);
		}
	}
}
