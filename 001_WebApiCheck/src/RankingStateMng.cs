// Drives the ranking screen (RankingRoot): which ranking is shown, from where, which page, and the guild-tournament ranking's schedule.
public class RankingStateMng
{
	// Ranking tabs, in RankingRoot's tab order.
	public enum RankingCategory
	{
		None = -1,
		Player = 0,
		Guild = 1,
		GuildBattle = 2,
		FaceBook = 3,
		GuildBattleLast = 4,
		User = 5,
	}

	// How far the guild-tournament ranking is; the banner plays the animation of this index.
	public enum GuildBattleRankingState
	{
		NotOpen,
		Open,
		Calc,
		Result,
	}

	// Why the own guild has no place in the guild-tournament ranking.
	public enum GuildBattleRankingCondition
	{
		None,
		NotJoin,
		NotRankIn,
	}
}
