/// <summary>
/// Carries one selected battle command. Type says which payload is meaningful, and each set method
/// switches Type and fills only its own fields, leaving the rest as they were. init clears
/// everything to None, with SlotId -1 as the no-slot value, and the copy constructor copies all six
/// properties.
/// </summary>
public class BattleCmdData {
	
	public enum CommandType {
		None,
		Monster,
		Dragon,
		Skill,
	}
	public CommandType Type { get; private set; }
	public summonMonsterStatus MonsterStatus { get; private set; }
	
	public DragonDataContainer.Data DragonData { get; private set; }
	
	public DragonDataContainer.Data.SkillData SkillData { get; private set; }
	
	public int Count { get; set; }
	public int SlotId { get; set; }
	
	public BattleCmdData() {
		init();
	}
	
	public BattleCmdData( BattleCmdData data ) {
		Type          = data.Type;
		MonsterStatus = data.MonsterStatus;
		DragonData    = data.DragonData;
		SkillData     = data.SkillData;
		Count         = data.Count;
		SlotId        = data.SlotId;
	}
	
	public void init() {
		Type          = CommandType.None;
		MonsterStatus = null;
		DragonData    = null;
		SkillData     = null;
		Count = 0;
		SlotId = -1;
	}
	
	public void setMonster( summonMonsterStatus status, int slotId ) {
		Type          = CommandType.Monster;
		MonsterStatus = status;
		SlotId = slotId;
	}
	
	public void setDragon( DragonDataContainer.Data data ) {
		Type          = CommandType.Dragon;
		DragonData    = data;
	}
	
	/// <summary>
	/// This overload marks a dragon command but stores a monster status and slot instead of
	/// DragonData, so readers must look at MonsterStatus for it.
	/// </summary>
	public void setDragon( summonMonsterStatus status, int slotId ) {
		Type          = CommandType.Dragon;
		MonsterStatus = status;
		SlotId = slotId;
	}
	
	public void setSkill( DragonDataContainer.Data.SkillData data, int slotId ) {
		Type      = CommandType.Skill;
		SkillData = data;
		Count     = 1;
		SlotId = slotId;
	}
}
