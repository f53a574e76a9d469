// Guild battle constants of the battle-top screen: the battle phases under their screen names, and the animation indexes of a member's ship.
public static class GuildBattleDefine
{
	// Same values as GuildBattleDataHolder.BattleState.
	public enum BattleState
	{
		// The battle over and its result not yet judged: a ship's choice is dropped then (GuildBattleTopShip). Not the
		// stand-by, whose windows offer the enemy's visit and the own ship's defence and rental settings.
		WAIT_SET_DEF_UNIT = (int)GuildBattleDataHolder.BattleState.WaitJudge,
		IN_BATTLE = (int)GuildBattleDataHolder.BattleState.Battle,
	}

	// Animation index of a ship's number plate.
	public enum BattleShipNumPlateColor
	{
		OwnTop,
		Own,
		Enemy,
	}

	// Animation index of a ship's state.
	public enum BattleShipAnimType
	{
		NoBattle,
		Battle,
		Battle2,
	}
}
