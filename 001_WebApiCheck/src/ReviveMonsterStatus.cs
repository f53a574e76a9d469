/// <summary>
/// Resolves the stats of the monster that a base monster revives into, at the base monster's level.
/// setup must run first, because every stat property reads status_ or textContainer_, which are
/// null until then. Most stats pass straight through from the built status. The revive count,
/// distance and max level come from the revive table.
/// </summary>
public class ReviveMonsterStatus
{
	private summonMonsterStatus status_;

	private MonsterBaseStatusContainer textContainer_;

	public string MonsterId => status_.MonsterId;

	public int Level => status_.Level;

	public int MaxLevel { get; private set; }

	public int ReviveUnit { get; private set; }

	public int ReviveDistance { get; private set; }

	public long Hp => status_.HpL;

	public int Atk => status_.Atk;

	public float Range => status_.Range;

	public float AtkInterval => status_.AttackInterval;

	public int DPS => status_.DPS;

	public int Speed => status_.Speed;

	public string AtkTargetMsg => textContainer_.targetRange_;

	public string AtkTypeMsg => textContainer_.atkType_;

	public string MoveTypeMsg => textContainer_.moveType_;

	public void setup(string baseMonsterId, int baseMonsterLevel, int baseMonsterMaxLevel)
	{
		MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
		Monster_reviveTableAccessor reviveTable = Singleton<Monster_reviveTableAccessor>.Instance;
		string reviveId = monsterTable.getReviveId(baseMonsterId);
		// Keys are the revive id plus a three-digit level; for example id R at level 5 gives
		// R_005, and levels above 999 yield more digits.
		string format = reviveId + "_{0:D3}";
		string levelKey = StringUtil.format(format, baseMonsterLevel);
		string maxLevelKey = StringUtil.format(format, baseMonsterMaxLevel);
		string monster_id = reviveTable.getMonster_id(levelKey);
		int level = (int)reviveTable.getLevel(levelKey);
		status_ = new summonMonsterStatus();
		// The revive row supplies both the monster id and its level, and the status is then built
		// at that level.
		status_.setupInitMonster(0, monster_id, null);
		status_.setParameterByLevel(level);
		ReviveUnit = (int)reviveTable.getNum(levelKey);
		ReviveDistance = (int)reviveTable.getDistance(levelKey);
		// The max level comes from the row for the base monster's max level, not from the current
		// level's row.
		MaxLevel = (int)reviveTable.getLevel(maxLevelKey);
		textContainer_ = MonsterBaseStatusContainer.createMonsterStatusTextContainer(status_);
	}
}
