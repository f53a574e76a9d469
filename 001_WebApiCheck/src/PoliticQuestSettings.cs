using System.Collections.Generic;

// The settings of the quest or battle being played on the town map (kind, stage, coop members, zone lines).
public class PoliticQuestSettings
{
	public enum QuestType { None, Story, Event, Raid, Coop, UnionRaid }
	public enum ArchiveBattleType { None, Attacker, Viewer }
	[System.Flags]
	public enum ZocTypeBitFieldData { None = 0, GridTopLine = 1, GridBottomLine = 2, GridLeftLine = 4, GridRightLine = 8 }

	public class CoopMember
	{
	}
}
