// The AI of a healing monster: it goes to the hurt friends and heals them.
using UnityEngine;

public class HealerAILogic : CommonAILogic
{
	public HealerAILogic(CommonMonster monster) : base(monster)
	{
	}
}
