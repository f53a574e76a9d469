// Ranking data kept per ranking kind: where the list is taken from (world or own region), the page size, and the guild-tournament and masters-stage schedules shown with it.
public class RankingStateCache
{
	public const int RankingMaxCount_g = 50; 	// entries on one ranking page

	public enum RankingLocation
	{
		Global = 0,
		Local = 1,
	}

	// The guild tournament whose ranking is shown: its number, its preliminary period (unix seconds) and how far it is.
	public class GuildBattleRankingScheduleData
	{
		public int TournamentId { get; set; }
		public long PreStartAt { get; set; }
		public long PreEndAt { get; set; }
		public RankingStateMng.GuildBattleRankingState State { get; set; }
	}

	// The masters-stage ranking period the banner above the player ranking tells of.
	public class MastersStageData
	{
		public bool IsValid { get; set; }	// a masters-stage ranking has been held
		public int Year { get; set; }	// its month (local time)
		public int Month { get; set; }
	}
}
