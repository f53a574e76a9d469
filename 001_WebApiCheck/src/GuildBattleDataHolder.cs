// The guild battle being viewed: both guilds with their members' results, the battle's id and time limits, read from the battle-detail reply.
// Reply layout read here: "guild_battle_id", "time" {"standby_end_at", "end_at"}, and "own_guild" / "enemy_guild", each holding the guild's
// info fields (its "members" a count) plus "member_list", "exp_bonus", "attack_info", "best_count" and "average".
using System.Collections;

public class GuildBattleDataHolder
{
	// Guild battle state as the server's "result" of the state request gives it; 100 to 103 are the battle itself.
	public enum BattleState
	{
		None = 0,
		NotGuildMember = 1,
		EntryNow = 2,		// entered, being matched (GuildBattlePetitionTop.checkEndMatching reads 2 so)
		EntryYet = 3,
		AutoMatching = 4,
		NotHoldTournament = 5,
		NotMatchTournament = 6,
		FinishedTournamentEntry = 7,
		StandBy = 100,
		Battle = 101,
		WaitJudge = 102,
		Result = 103,
		BattleResult = 104,
		CheerBattle = 105,
	}

	public static GuildBattleDataHolder Instance { get { return Singleton<GuildBattleDataHolder>.Instance; } }

	public GuildDataHolder OwnGuild { get; private set; }
	public GuildDataHolder EnemyGuild { get; private set; }
	public int GuildBattleId { get; private set; }
	public long StandByEndAt { get; set; }	// unix seconds
	public long EndAt { get; set; }			// unix seconds
	public bool IsLog { get; set; }			// a finished battle looked back on: nothing is refreshed
	public int RewardVersion { get; set; }

	public GuildBattleDataHolder()
	{
		OwnGuild = new GuildDataHolder();
		EnemyGuild = new GuildDataHolder();
	}

	public void setInfo(Hashtable result, bool isLog)
	{
		HashAccessor ha = new HashAccessor(result);
		IsLog = isLog;
		GuildBattleId = ha.getInt("guild_battle_id", GuildBattleId);

		Hashtable time = ha.getHash("time");
		if (time != null) {
			HashAccessor timeHa = new HashAccessor(time);
			StandByEndAt = timeHa.getLong("standby_end_at");
			EndAt = timeHa.getLong("end_at");
		}

		OwnGuild = makeGuild(ha.getHash("own_guild"));
		EnemyGuild = makeGuild(ha.getHash("enemy_guild"));
	}

	private static GuildDataHolder makeGuild(Hashtable hash)
	{
		GuildDataHolder guild = new GuildDataHolder();
		if (hash == null) {
			return guild;
		}
		guild.setInfo(hash);

		HashAccessor ha = new HashAccessor(hash);
		Hashtable members = ha.getHash("member_list");
		if (members != null) {
			foreach (object member in members.Values) {
				guild.setMember(new GuildMemberInfo((Hashtable)member));
			}
		}
		guild.sortMemberByTrophy();

		Hashtable part = ha.getHash("exp_bonus");
		if (part != null) {
			guild.Info.setExpBonus(part);
		}
		part = ha.getHash("attack_info");
		if (part != null) {
			guild.Info.setAttackInfo(part);
		}
		part = ha.getHash("best_count");
		if (part != null) {
			guild.Info.setBestCount(part);
		}
		part = ha.getHash("average");
		if (part != null) {
			guild.Info.setAverage(part);
		}
		return guild;
	}

	// The battle's time is up (or it is a past battle).
	public bool isBattleFinish()
	{
		return IsLog || (0 < EndAt && EndAt <= ServiceLocator<ClockTimer>.Instance.ServerSec);
	}
}
