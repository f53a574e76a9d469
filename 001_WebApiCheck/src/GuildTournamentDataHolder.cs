// The guild tournament: its bracket tables per tournament, the own guild's place in it and the battle being watched.
public class GuildTournamentDataHolder
{
	// Tournament rounds, as the server's round ids.
	public enum Round
	{
		First = 1,
		Second,
		Third,
		Forth,
		Final,
	}

	// Where the own guild stands in the tournament.
	public enum PlayerState
	{
		Viewing = 0,			// not taking part: only watches
		Attendance,				// taking part
		FinalistExistMatch,		// in the final week with a match to fight
		FinalistNoMatch,		// in the final week with no match left
	}

	public static class OwnStateGroup
	{
		public const PlayerState Viewing = PlayerState.Viewing;
	}

	// One tournament's bracket.
	public class TableData
	{
		// Match number inside a round; in the final week the final and the match for third place.
		public enum Match
		{
			Final = 1,
			ThirdPlace = 2,
		}
	}

	// A guild member entered for the tournament battle.
	public class OwnEntriedGuildMember
	{
	}

	// The tournament battle being watched.
	public class WatchingBattleInfo
	{
		public enum BattleMode
		{
			Watching,
			OurFightLog,
		}
	}
}
