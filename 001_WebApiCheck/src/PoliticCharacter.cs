using UnityEngine;

// A unit that walks the town map (monster, hero, prisoner): facing patterns, moving, range and life cycle.
public class PoliticCharacter : PoliticObject
{
	public enum Pattern
	{
		IdleRightUp, IdleRight, IdleRightDown, IdleLeftDown, IdleLeft, IdleLeftUp,
		MoveRightUp, MoveRight, MoveRightDown, MoveLeftDown, MoveLeft, MoveLeftUp,
		StandRightUp, StandRight, StandRightDown, StandLeftDown, StandLeft, StandLeftUp,
		AttackRightUp, AttackRight, AttackRightDown, AttackLeftDown, AttackLeft, AttackLeftUp,
		KamaeWhite_RightUp, KamaeWhite_Right, KamaeWhite_RightDown, KamaeWhite_LeftDown, KamaeWhite_Left, KamaeWhite_LeftUp,
	}

	public static readonly Pattern[] idlePtns_g = new Pattern[] { Pattern.IdleRightUp, Pattern.IdleRight, Pattern.IdleRightDown, Pattern.IdleLeftDown, Pattern.IdleLeft, Pattern.IdleLeftUp };
	public static readonly Pattern[] movePtns_g = new Pattern[] { Pattern.MoveRightUp, Pattern.MoveRight, Pattern.MoveRightDown, Pattern.MoveLeftDown, Pattern.MoveLeft, Pattern.MoveLeftUp };
	public static readonly Pattern[] standPtns_g = new Pattern[] { Pattern.StandRightUp, Pattern.StandRight, Pattern.StandRightDown, Pattern.StandLeftDown, Pattern.StandLeft, Pattern.StandLeftUp };
	public static readonly Pattern[] attackPtns_g = new Pattern[] { Pattern.AttackRightUp, Pattern.AttackRight, Pattern.AttackRightDown, Pattern.AttackLeftDown, Pattern.AttackLeft, Pattern.AttackLeftUp };
}
