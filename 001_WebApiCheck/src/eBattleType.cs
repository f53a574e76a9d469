// Battle-log kinds (LogData.battleType_, the log's "type") that the score panel shows with the global raid text; numbered after LogData.BattleType's last (GlobalRaidBoss = 7).
public enum eBattleType
{
	FORBIDDEN_LAND_PVP = 8,
	PVE = 9,
}
