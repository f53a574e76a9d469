/*
 * Writes a summonMonsterStatus into the serialized text labels: the name from the message table,
 * the stats, "level/max" and "unit/max" pairs, the experience to the next level, and one row per
 * skill slot.
 */
using UnityEngine;
public class summonMonsterStatusView : MonoBehaviour {
	[SerializeField]
	private SpriteText name_;
	[SerializeField]
	private SpriteText level_;
	[SerializeField]
	private SpriteText cost_;
	[SerializeField]
	private SpriteText unit_;
	[SerializeField]
	private SpriteText hp_;
	[SerializeField]
	private SpriteText atk_;
	[SerializeField]
	private SpriteText def_;
	[SerializeField]
	private SpriteText next_;
	[SerializeField]
	private Transform imageRoot_;

	[System.Serializable]
	public class skillObj {
		public SpriteText name_;
		public SpriteText level_;
	}
	[SerializeField]
	private skillObj[] skills_;

	public void setStatus( summonMonsterStatus status ){
		name_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( Singleton<MonsterTableAccessor>.Instance.getNameId( status.MonsterId ) );
		hp_.Text = status.HpL.ToString();
		atk_.Text = status.Atk.ToString();
		def_.Text = status.Def.ToString();
		// The cost label is always cleared, even though the status has a CostPvp value.
		cost_.Text = string.Empty;
		level_.Text = status.Level.ToString() + "/" + status.MaxLevel.ToString();
		unit_.Text = status.Unit.ToString() + "/" + status.MaxUnit.ToString();
		// At max level the next-experience label shows "---" instead of NextExp.
		if( status.Level == status.MaxLevel )
		{
			next_.Text = "---";
		}
		else
		{
			next_.Text = status.NextExp.ToString();
		}

		var stringSaver = Singleton<StringSaver>.Instance;
		// Rows past the end of status.Skills are blanked. status.Skills must not be null.
		for( var i = 0; i < skills_.Length; i++ )
		{
			if( status.Skills.Length > i )
			{
				skills_[i].level_.Text = StringUtil.format( Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_LevelValue" ), status.Skills[i].level_ );
				skills_[i].name_.Text = stringSaver.find( status.Skills[i].skillId__ );
			}
			else
			{
				skills_[i].level_.Text = string.Empty;
				skills_[i].name_.Text = string.Empty;
			}
		}
	}
}
