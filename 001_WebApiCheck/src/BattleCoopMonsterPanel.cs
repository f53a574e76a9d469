/*
 * Fills a monster detail panel from a summonMonsterStatus with its level, unit and first skill
 * name, or "---" for each value when given null, and then always sets the three labels from the
 * message table.
 */
using UnityEngine;

public class BattleCoopMonsterPanel : MonoBehaviour {

	[SerializeField]
	private SpriteText lv_;

	[SerializeField]
	private SpriteText lvLabel_;

	[SerializeField]
	private SpriteText unit_;

	[SerializeField]
	private SpriteText unitLabel_;

	[SerializeField]
	private SpriteText skillName_;

	[SerializeField]
	private SpriteText skillNameLabel_;

	[SerializeField]
	private UIButton blankIcon_;

	// Use this for initialization
	void Start () {
	
	}

	public void setData( summonMonsterStatus in_data ) {
		MessageTableAccessor _msgTabl = Singleton<MessageTableAccessor>.Instance;
		if( in_data != null ) {
			lv_.Text = in_data.Level.ToString();
			unit_.Text = in_data.Unit.ToString();

			// Starts as the no-skill text and is replaced only when the first skill resolves to a
			// non-empty name ID; Skills must then have at least one entry.
			skillName_.Text = _msgTabl.getMessage("SystemMsg_NonSkill");

			if( in_data.Skills != null ) {
				if( in_data.Skills[0].skillId__ < 0 ) {
					SkillTableAccessor _table = Singleton<SkillTableAccessor>.Instance;
					// A negative skill ID is turned into a skill key through StringSaver before
					// the name lookup.
					string skillID = Singleton<StringSaver>.Instance.find(in_data.Skills[0].skillId__);
					string name = _table.getNameId(skillID);
					if( name == null || name.Length == 0) {
						skillName_.Text = _msgTabl.getMessage("SystemMsg_NonSkill");
					} else {
						skillName_.Text = _msgTabl.getMessage( _table.getNameId( skillID ) );
					}
				}
			}

			// Legend monsters show the unit in orange while below MaxUnit, e.g. 3 of 5, and in
			// black once it is reached; others are always black.
			if( in_data.isLegend() ) {
				if( in_data.Unit < in_data.MaxUnit ){
					unit_.SetColor(ColorTmp.Orange_);
				} else {
					unit_.SetColor(ColorTmp.Black_);
				}
			} else {
				unit_.SetColor(ColorTmp.Black_);
			}
		} else {
			lv_.Text = "---";
			unit_.Text = "---";
			unit_.SetColor(ColorTmp.Black_);
			skillName_.Text = "---";
		}

		lvLabel_.Text = _msgTabl.getMessage( "SystemMsg_Level" );
		unitLabel_.Text = _msgTabl.getMessage( "SystemMsg_Unit" );
		skillNameLabel_.Text = _msgTabl.getMessage( "SystemMsg_Skill" );
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
