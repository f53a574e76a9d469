// Which behaviour set (union) a politic monster model runs: the common one, a dragon's or a hero's.
public enum UnionId
{
	Common,
	Dragon,
	Hero,
}
