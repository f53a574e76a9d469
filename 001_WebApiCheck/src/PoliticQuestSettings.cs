using System;
using System.Collections;
using System.Collections.Generic;

// The quest or battle being played on the town map: its kind, area and stage (read from the quest tables), the raid boss, the coop room and members, and what the battle gained.
public class PoliticQuestSettings
{
	// The number is the one the quest tables are named by ("quest_{n}_list").
	public enum QuestType { None = 0, Story = 1, Event = 2, Raid = 3, Coop = 4, UnionRaid = 5 }
	public enum ArchiveBattleType { None, Attacker, Viewer }
	[Flags]
	public enum ZocTypeBitFieldData { None = 0, GridTopLine = 1, GridBottomLine = 2, GridLeftLine = 4, GridRightLine = 8 }

	public class CoopMember
	{
		public int userId;
		public string userName = string.Empty;
		public int userLv;
		public string dragonId = string.Empty;
	}

	public static PoliticQuestSettings Instance
	{
		get { return Singleton<PoliticQuestSettings>.Instance; }
	}

	public QuestType QType { get; private set; }
	public ArchiveBattleType CurArchiveBattleType { get; set; }
	public string AreaId { get; private set; }
	public string StageId { get; private set; }
	public Hashtable StageInfomation { get; private set; }
	public Quest_stage_listTableAccessor StageListTable { get; private set; }

	public bool IsNew { get; set; }
	public bool IsGlobalRaid { get; set; }
	public bool IsRaidbossOwn { get; set; }
	public bool RaidIsOverTime { get; set; }
	public int RaidBossId { get; set; }
	public string RaidBossMasterId { get; set; }
	public int RaidBossLevel { get; set; }
	public long RaidBossEscapeTime { get; set; }
	public int RaidBossOwnDamage { get; set; }
	public int RaidBossActiveStatus { get; set; }
	public int RaidBp { get; set; }
	public int RaidStartLevel { get; set; }
	public int RaidEndLevel { get; set; }
	public HashAccessor RaidFindReward { get; set; }
	public Hashtable RaidLevelList { get; set; }
	public string bossCrystalBitArray_;
	public long EventEscapeTime { get; set; }
	public int LocalRoomId { get; set; }
	public long CoopRoomId { get; set; }
	public List<CoopMember> CoopMemberList { get; set; }
	public bool IsCoopMapLoadFinished { get; private set; }
	public int GoldGainCount { get; set; }
	public int ManaGainCount { get; set; }
	public int GranGainCount { get; set; }
	public string LimitedDeckName { get; set; }
	public List<summonMonsterStatus> Monsters { get; set; }
	public BattleRuleData RuleData { get; set; }

	public PoliticQuestSettings()
	{
		clear();
	}

	public void clear()
	{
		QType = QuestType.None;
		CurArchiveBattleType = ArchiveBattleType.None;
		AreaId = string.Empty;
		StageId = string.Empty;
		StageInfomation = new Hashtable();
		StageListTable = null;
		IsNew = false;
		IsGlobalRaid = false;
		IsRaidbossOwn = false;
		RaidIsOverTime = false;
		RaidBossId = 0;
		RaidBossMasterId = string.Empty;
		RaidBossLevel = 0;
		RaidBossEscapeTime = 0L;
		RaidBossOwnDamage = 0;
		RaidBossActiveStatus = 0;
		RaidBp = 0;
		RaidStartLevel = 0;
		RaidEndLevel = 0;
		RaidFindReward = null;
		RaidLevelList = null;
		bossCrystalBitArray_ = null;
		EventEscapeTime = 0L;
		LocalRoomId = -1;
		CoopRoomId = 0L;
		CoopMemberList = null;
		IsCoopMapLoadFinished = false;
		GoldGainCount = 0;
		ManaGainCount = 0;
		GranGainCount = 0;
		LimitedDeckName = string.Empty;
		Monsters = null;
		RuleData = null;
	}

	// Starts settings for a new quest of type.
	public void setup(QuestType type, ArchiveBattleType archiveType = ArchiveBattleType.None)
	{
		clear();
		QType = type;
		CurArchiveBattleType = archiveType;
	}

	// Sets up by the quest type's name or number; false when no type has it.
	public bool setupByName(string questTypeName)
	{
		int number;
		if (int.TryParse(questTypeName, out number))
		{
			if (number > 0 && Enum.IsDefined(typeof(QuestType), number))
			{
				setup((QuestType)number);
				return true;
			}
			return false;
		}
		foreach (QuestType type in Enum.GetValues(typeof(QuestType)))
		{
			if (type != QuestType.None && string.Equals(type.ToString(), questTypeName, StringComparison.OrdinalIgnoreCase))
			{
				setup(type);
				return true;
			}
		}
		return false;
	}

	public Quest_area_listTableAccessor getQuestAreaListTableAccessor(QuestType type)
	{
		return QuestSelectDataHolder.getQuestAreaListTable((int)type);
	}

	public Quest_area_listTableAccessor AreaListTable
	{
		get { return getQuestAreaListTableAccessor(QType); }
	}

	// The area's stage list is "quest_{area}_list"; stageInfo holds what the server says of each stage.
	public void setAreaId(string areaId, Hashtable stageInfo)
	{
		AreaId = areaId;
		StageInfomation = stageInfo != null ? stageInfo : new Hashtable();
		StageListTable = new Quest_stage_listTableAccessor(StringUtil.format("quest_{0}_list", areaId));
	}

	public void setStageId(string stageId)
	{
		StageId = stageId;
	}

	// A raid's stage is its boss level's master id; it has no area stage list.
	public void setRaidStageId(string bossLevelMasterId)
	{
		AreaId = string.Empty;
		StageListTable = null;
		StageId = bossLevelMasterId;
	}

	public void CoopMemberAdd(int userId, string userName, int userLv, string dragonId)
	{
		if (CoopMemberList == null)
		{
			CoopMemberList = new List<CoopMember>();
		}
		CoopMember member = new CoopMember();
		member.userId = userId;
		member.userName = userName != null ? userName : string.Empty;
		member.userLv = userLv;
		member.dragonId = dragonId != null ? dragonId : string.Empty;
		CoopMemberList.Add(member);
	}

	public void coopMapLoadFinished()
	{
		IsCoopMapLoadFinished = true;
	}

	private bool HasStage
	{
		get { return StageListTable != null && !string.IsNullOrEmpty(StageId) && StageListTable.ContainsKey(StageId); }
	}

	public string StageName { get { return HasStage ? StageListTable.getName(StageId) : string.Empty; } }
	public string MapName { get { return HasStage ? StageListTable.getMapName(StageId) : string.Empty; } }
	public string BgmName { get { return HasStage ? StageListTable.getBgmName(StageId) : string.Empty; } }
	public string BossName { get { return HasStage ? StageListTable.getBossName(StageId) : string.Empty; } }
	public int BossBuildingSpace { get { return HasStage ? StageListTable.getBossBuildingSpace(StageId) : 0; } }
	public bool IsBossStar { get { return HasStage && StageListTable.isBossStar(StageId); } }
	public bool IsBossStageComplete { get { return HasStage && StageListTable.isBossStageComplete(StageId); } }
	public Side.Type BuildingAttackSide { get { return (Side.Type)(HasStage ? StageListTable.getAttackerSide(StageId) : 0); } }
	public ZocTypeBitFieldData ZocTypeBitField { get { return (ZocTypeBitFieldData)(HasStage ? StageListTable.getZocTypeBitField(StageId) : 0); } }
	public int StageOpenEpisodeId { get { return HasStage ? StageListTable.getOpenEpisodeId(StageId) : 0; } }
	public int StageEndEpisodeId { get { return HasStage ? StageListTable.getEndEpisodeId(StageId) : 0; } }
	public int QuestMissionLimitCost { get { return HasStage ? StageListTable.getLimitCost(StageId) : 0; } }

	public bool HasQuestMission
	{
		get { return QuestMissionLimitCost > 0; }
	}

	public bool IsLimitedDeck
	{
		get { return HasStage && !string.IsNullOrEmpty(StageListTable.isLimitedDeck(StageId)) && StageListTable.isLimitedDeck(StageId) != "none"; }
	}

	public bool IsLimitedAnima
	{
		get { return HasStage && StageListTable.isLimitedAnimaQuest(StageId); }
	}

	public bool IsBossStage
	{
		get { return IsGlobalRaid || !string.IsNullOrEmpty(BossName); }
	}

	// The stage's building layout table, named by the stage list.
	public Quest_layout_TableAccessor LayoutTable
	{
		get { return HasStage ? new Quest_layout_TableAccessor(StageListTable.getLayout(StageId)) : null; }
	}

	public bool IsArchive
	{
		get { return CurArchiveBattleType != ArchiveBattleType.None; }
	}

	public bool IsLiveView
	{
		get { return CurArchiveBattleType == ArchiveBattleType.Viewer; }
	}

	// Coop quests and raids are played in a Photon room.
	public bool IsUsingPhotonQuest
	{
		get { return QType == QuestType.Coop || QType == QuestType.Raid || QType == QuestType.UnionRaid; }
	}

	public bool IsActiveSyncPhoton
	{
		get { return IsUsingPhotonQuest && CurArchiveBattleType != ArchiveBattleType.Viewer; }
	}

	public bool IsSyncSkillToPhoton
	{
		get { return IsActiveSyncPhoton; }
	}

	public bool IsUsingPhotonChat
	{
		get { return QType == QuestType.Coop; }
	}

	// A coop map starts only when every building is loaded, so all members begin alike.
	public bool IsBldLoadCompleteRequired
	{
		get { return QType == QuestType.Coop; }
	}

	// Boss stages free the previous map's resources before loading.
	public bool IsPreUnload
	{
		get { return IsBossStage; }
	}
}
