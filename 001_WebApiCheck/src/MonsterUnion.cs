// The behaviour a monster model runs, by kind: the common one, or the dragon or hero one it also is; which one is set says unionId_.
public struct MonsterUnion
{
	public UnionId unionId_;
	public PoliticMonsterUnionBase common;
	public PoliticMonsterUnion_Dragon dragon;
	public PoliticMonsterUnion_HeroNormal01 heroNormal01;
}
