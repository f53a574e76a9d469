namespace PoliticBrains
{
	// Brain of a healer: it goes to the friendly monster with the least HP share; targetId_ is that monster's map id (-1 none).
	public class HealerBrain : MonsterBrain
	{
		public int targetId_ = -1;

		protected HealerBrain(PoliticMonster monster) : base(monster)
		{
		}

		public static new HealerBrain createInstance(PoliticMonster monster)
		{
			return new HealerBrain(monster);
		}

		// Picks the next friend to heal; false when none is hurt.
		public bool setNextPurposeTarget()
		{
			targetId_ = -1;
			PurposeObject = null;
			snipeHeal();
			PoliticMonster target = PurposeObject as PoliticMonster;
			if (target == null)
			{
				return false;
			}
			targetId_ = target.mapMonsterId_;
			return true;
		}
	}
}
