// The AI of a healing monster: its targets are the hurt monsters of its own side (itself and those at full HP left out), never buildings.
public class HealerAILogic : CommonAILogic
{
	public HealerAILogic(CommonMonster monster) : base(monster)
	{
	}

	protected override void updateTargetMonsters()
	{
		updateTargetMonsters(monster_.SideType, isNotToHeal);
	}

	protected override void updateTargetBuildings()
	{
	}

	private bool isNotToHeal(PoliticMonster monster)
	{
		return monster == monster_ || monster.IsDead || monster.HpL >= monster.MaxHpL;
	}
}
