// The guild tournament: the latest and the previous bracket, the own guild's place in it, the members it entered and the battle being watched.
// State reply read by SetData: "result" (GuildBattleDataHolder.BattleState of the latest battle), "own_state" (PlayerState), "authority",
// "is_join_battle", "participate_member_num", "entried_members" ("0".."n-1" member entries), "table" (a bracket, below) and, while the own
// guild fights, "detail" (a battle-detail reply as GuildBattleDataHolder.setInfo reads it).
// A bracket: "tournament_id", "start_time", "end_time", "battle_state", "latest_round", "my_guild_id", "guilds" (bracket slot "0".. -> guild
// entry with "guild_id", "name", "flag_id", "level"), "matches" (round -> match -> "upper_guild_id", "lower_guild_id", "win_guild_id"),
// "rounds" (round -> "standby_end_at", "end_at") and "ranks" (final place "1".."3" -> guild id).
using System.Collections;
using System.Collections.Generic;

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
		Attendance,				// not fighting: the guild only looks on
		FinalistExistMatch,		// fighting, with a match to come
		FinalistNoMatch,		// fighting, with no match left
	}

	public static class OwnStateGroup
	{
		public const PlayerState Viewing = PlayerState.Attendance;
	}

	// One tournament's bracket.
	public class TableData
	{
		// Match number inside a round (from 1); the final round's are the final and the match for third place.
		public enum Match
		{
			Final = 65500,
			ThirdPlace = 65501,
		}

		private const int MinGuildCount = 2;

		private readonly HashAccessor ha_;
		private readonly List<int> slotGuildIds_ = new List<int>();
		private readonly Dictionary<int, Hashtable> guilds_ = new Dictionary<int, Hashtable>();

		public TableData(Hashtable hash)
		{
			ha_ = new HashAccessor(hash);
			HashAccessor guilds = ha_["guilds"];
			for (int slot = 0; guilds.hasKey(slot.ToString()); slot++) {
				Hashtable guild = guilds.getHash(slot.ToString());
				int guildId = new HashAccessor(guild).getInt("guild_id");
				slotGuildIds_.Add(guildId);
				if (guildId != 0) {
					guilds_[guildId] = guild;
				}
			}
		}

		public int TournamentId { get { return ha_.getInt("tournament_id"); } }
		public long StartTime { get { return ha_.getLong("start_time"); } }
		public long EndTime { get { return ha_.getLong("end_time"); } }
		public GuildBattleDataHolder.BattleState BattleState { get { return (GuildBattleDataHolder.BattleState)ha_.getInt("battle_state"); } }
		public Round LatestRound { get { return (Round)ha_.getInt("latest_round", (int)Round.First); } }
		public int MyGuildId { get { return ha_.getInt("my_guild_id"); } }

		// Guild id in a bracket slot, 0 for an empty slot.
		public int GetGuildId(int slot)
		{
			return (0 <= slot && slot < slotGuildIds_.Count) ? slotGuildIds_[slot] : 0;
		}

		public string GetGuildName(int guildId)
		{
			return guild(guildId).getString("name", string.Empty);
		}

		public string GetGuildFlagId(int guildId)
		{
			return guild(guildId).getString("flag_id");
		}

		public int GetGuildLevel(int guildId)
		{
			return guild(guildId).getInt("level", 1);
		}

		public Hashtable GetMyGuildHash()
		{
			return guild(MyGuildId).Hashtable;
		}

		public int GetGuildIdForRank(int rank)
		{
			return ha_["ranks"].getInt(rank.ToString());
		}

		public bool IsValidTournamentGuildCnt()
		{
			return MinGuildCount <= guilds_.Count;
		}

		public bool IsExistMatch(Round round, Match match)
		{
			return ha_["matches"][((int)round).ToString()].hasKey(((int)match).ToString());
		}

		// The upper guild of the match has won it.
		public bool HasWinUpperGuild(Round round, Match match)
		{
			HashAccessor m = this.match(round, match);
			int winner = m.getInt("win_guild_id");
			return winner != 0 && winner == m.getInt("upper_guild_id");
		}

		internal int GetWinGuildId(int round, int match)
		{
			return this.match((Round)round, (Match)match).getInt("win_guild_id");
		}

		// The final has a winner.
		public bool HasFinishedTournament()
		{
			return GetWinGuildId((int)Round.Final, (int)Match.Final) != 0;
		}

		// The guild has lost no match yet.
		public bool IsActiveEmblem(int guildId)
		{
			foreach (object round in ha_["matches"].Keys) {
				HashAccessor matches = ha_["matches"][round.ToString()];
				foreach (object key in matches.Keys) {
					HashAccessor m = matches[key.ToString()];
					int winner = m.getInt("win_guild_id");
					bool isIn = m.getInt("upper_guild_id") == guildId || m.getInt("lower_guild_id") == guildId;
					if (isIn && winner != 0 && winner != guildId) {
						return false;
					}
				}
			}
			return true;
		}

		// The own guild's match in the latest round, 0 when it has none.
		internal int GetMyMatchId()
		{
			HashAccessor matches = ha_["matches"][((int)LatestRound).ToString()];
			foreach (object key in matches.Keys) {
				HashAccessor m = matches[key.ToString()];
				if (m.getInt("upper_guild_id") == MyGuildId || m.getInt("lower_guild_id") == MyGuildId) {
					return int.Parse(key.ToString());
				}
			}
			return 0;
		}

		internal HashAccessor GetRoundTime(int round)
		{
			return ha_["rounds"][round.ToString()];
		}

		private HashAccessor guild(int guildId)
		{
			Hashtable hash;
			return new HashAccessor(guilds_.TryGetValue(guildId, out hash) ? hash : null);
		}

		// A match of a round; one not made yet (a later round's) reads as empty.
		private HashAccessor match(Round round, Match match)
		{
			return ha_["matches"][((int)round).ToString()][((int)match).ToString()] ?? new HashAccessor(null);
		}
	}

	// A guild member entered for the tournament battle.
	public class OwnEntriedGuildMember
	{
		private Hashtable hash_;

		public void SetDataForSelectMember(Hashtable hash)
		{
			hash_ = hash;
		}

		public Hashtable GetHash()
		{
			return hash_;
		}
	}

	// The tournament battle being watched.
	public class WatchingBattleInfo
	{
		public enum BattleMode
		{
			Watching,		// another guilds' match
			OurFight,		// the own guild's match under way
			OurFightLog,	// a finished match of the own guild
		}

		public int TournamentId { get; set; }
		public int RoundId { get; private set; }
		public int MatchId { get; private set; }
		public BattleMode Mode { get; private set; }

		public void SetData(int tournamentId, int roundId, int matchId, BattleMode mode)
		{
			TournamentId = tournamentId;
			RoundId = roundId;
			MatchId = matchId;
			Mode = mode;
		}

		public bool IsOurFighting()
		{
			return Mode == BattleMode.OurFight;
		}

		public bool IsWatchingMode()
		{
			return Mode == BattleMode.Watching;
		}
	}

	public static GuildTournamentDataHolder Instance { get { return Singleton<GuildTournamentDataHolder>.Instance; } }

	private int viewingBattleState_;
	private int latestBattleState_;

	public TableData LatestTableData { get; private set; }
	public TableData SecondLastTableData { get; private set; }
	public PlayerState OwnState { get; private set; }
	public int MyAuthority { get; private set; }
	public bool IsJoinBattle { get; set; }
	public int PaticipateMemberNum { get; private set; }
	public OwnEntriedGuildMember[] OwnEntriedGuildMembers { get; set; }
	public bool HasGetDetailInfoInGetState { get; set; }
	public WatchingBattleInfo WatchingBattle { get; private set; }

	public GuildTournamentDataHolder()
	{
		WatchingBattle = new WatchingBattleInfo();
	}

	public void SetData(Hashtable result)
	{
		HashAccessor ha = new HashAccessor(result);
		latestBattleState_ = ha.getInt("result");
		viewingBattleState_ = latestBattleState_;
		OwnState = (PlayerState)ha.getInt("own_state");
		MyAuthority = ha.getInt("authority");
		IsJoinBattle = ha.getBool("is_join_battle");
		PaticipateMemberNum = ha.getInt("participate_member_num");

		OwnEntriedGuildMembers = null;
		if (ha.hasKey("entried_members")) {
			HashAccessor members = ha["entried_members"];
			OwnEntriedGuildMembers = new OwnEntriedGuildMember[members.Count];
			for (int i = 0; i < members.Count; i++) {
				OwnEntriedGuildMembers[i] = new OwnEntriedGuildMember();
				OwnEntriedGuildMembers[i].SetDataForSelectMember(members.getHash(i.ToString()));
			}
		}

		LatestTableData = ha.hasKey("table") ? new TableData(ha.getHash("table")) : null;

		HasGetDetailInfoInGetState = ha.hasKey("detail");
		if (HasGetDetailInfoInGetState) {
			GuildBattleDataHolder.Instance.setInfo(ha.getHash("detail"), false);
		}
	}

	public void SetSecondLastTournament(Hashtable result)
	{
		HashAccessor ha = new HashAccessor(result);
		SecondLastTableData = ha.hasKey("table") ? new TableData(ha.getHash("table")) : null;
	}

	public int GetViewingBattleState()
	{
		return viewingBattleState_;
	}

	public void SetViewingBattleState(int state)
	{
		viewingBattleState_ = state;
	}

	// Views the state of the latest battle again, moved on by its round's times (the stand-by's end, the battle's end).
	public void UpdateLatestBattleState()
	{
		HashAccessor time = LatestTableData != null ? LatestTableData.GetRoundTime((int)LatestTableData.LatestRound) : null;
		if (time != null) {
			long now = ServiceLocator<ClockTimer>.Instance.ServerSec;
			if (latestBattleState_ == (int)GuildBattleDataHolder.BattleState.StandBy && now >= time.getLong("standby_end_at")) latestBattleState_ = (int)GuildBattleDataHolder.BattleState.Battle;
			if (latestBattleState_ == (int)GuildBattleDataHolder.BattleState.Battle && now >= time.getLong("end_at")) latestBattleState_ = (int)GuildBattleDataHolder.BattleState.WaitJudge;
		}
		viewingBattleState_ = latestBattleState_;
	}

	public TableData.Match GetLatestMatchId()
	{
		return (TableData.Match)LatestTableData.GetMyMatchId();
	}

	// Watches the own guild's match of the latest round (with no tournament table loaded, a normal guild battle: the own
	// guild's fight, of no tournament).
	public void WatchLatestOurBattleInfo()
	{
		if (LatestTableData == null) {
			WatchingBattle.SetData(0, 0, 0, WatchingBattleInfo.BattleMode.OurFight);
			return;
		}
		WatchingBattle.SetData(LatestTableData.TournamentId, (int)LatestTableData.LatestRound, LatestTableData.GetMyMatchId(), WatchingBattleInfo.BattleMode.OurFight);
	}

	public int GetWatchingWinGuildId()
	{
		TableData table = watchedTable();
		return table == null ? 0 : table.GetWinGuildId(WatchingBattle.RoundId, WatchingBattle.MatchId);
	}

	// Gives the guild battle holder the time limits of the watched round.
	public void UpdateTimeInGuildBattleDataHolder()
	{
		TableData table = watchedTable();
		if (table == null) {
			return;
		}
		HashAccessor time = table.GetRoundTime(WatchingBattle.RoundId);
		GuildBattleDataHolder battle = GuildBattleDataHolder.Instance;
		battle.StandByEndAt = time.getLong("standby_end_at");
		battle.EndAt = time.getLong("end_at");
	}

	// As UpdateTimeInGuildBattleDataHolder, when the watched round is the latest one.
	public void UpdateTimeInGuildBattleDataHolderCheckedLatestRound()
	{
		if (LatestTableData != null && WatchingBattle.RoundId == (int)LatestTableData.LatestRound) {
			UpdateTimeInGuildBattleDataHolder();
		}
	}

	private TableData watchedTable()
	{
		if (SecondLastTableData != null && SecondLastTableData.TournamentId == WatchingBattle.TournamentId && (LatestTableData == null || LatestTableData.TournamentId != WatchingBattle.TournamentId)) {
			return SecondLastTableData;
		}
		return LatestTableData;
	}
}
