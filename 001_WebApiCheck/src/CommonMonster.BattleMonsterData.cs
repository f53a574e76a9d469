public partial class CommonMonster
{
	/// <summary>
	/// Value bundle of the arguments setup receives: side, belong, viewer, slot, ids, level, skills
	/// and damage parameters. As a struct, it is copied on assignment.
	/// </summary>
	public struct BattleMonsterData
	{
		public Side.Type Side
		{
			get;
			set;
		}

		public PoliticMonster.Belong Belong
		{
			get;
			set;
		}

		public int ViewerId
		{
			get;
			set;
		}

		public int SlotId
		{
			get;
			set;
		}

		public string MonsterId
		{
			get;
			set;
		}

		public int MapMonsterId
		{
			get;
			set;
		}

		public int MonsterLevel
		{
			get;
			set;
		}

		public global::summonMonsterStatus.Skill[] Skill
		{
			get;
			set;
		}

		public DamageParameter damageParameter
		{
			get;
			set;
		}
	}
}
