// What a buff raises; each has a short and a long name, and Num is how many there are.
public enum BuffCategory
{
	Attack = 0,
	ATK = 0,
	Defence = 1,
	DEF = 1,
	MoveSpeed = 2,
	MOVE_SP = 2,
	AttackWait = 3,
	ATK_SP = 3,
	Critical = 4,
	CRITICAL = 4,
	HitPoint = 5,
	Num = 6,
}
