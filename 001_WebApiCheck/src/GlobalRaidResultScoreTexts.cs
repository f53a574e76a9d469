/*
 * Fills a raid result panel from one server result hash. The line template is cloned once per
 * title row and then hidden. Titles come from the message table. Counts are written through
 * StringUtil.ToSeparatorString. The most used buff skill and up to five monster ranks are turned
 * from IDs into names through the skill and monster tables, and then through the message table.
 */
using UnityEngine;

public class GlobalRaidResultScoreTexts : MonoBehaviour
{
	#region SerializeField
	[SerializeField]
	private SpriteText	highDamage_;
	[SerializeField]
	private SpriteText	getGoldNum_;
	[SerializeField]
	private SpriteText 	getSilverNum_;
	[SerializeField]
	private SpriteText	getBronzeNum_;
	[SerializeField]
	private SpriteText	totalBattle_;
	[SerializeField]
	private SpriteText	totalBrokenParts_;
	[SerializeField]
	private SpriteText	totalBuff_;
	[SerializeField]
	private SpriteText	totalAttackSkill_;
	[SerializeField]
	private SpriteText	mostBuff_;
	[SerializeField]
	private SpriteText	unit1st_;
	[SerializeField]
	private SpriteText	unit2st_;
	[SerializeField]
	private SpriteText	unit3st_;
	[SerializeField]
	private SpriteText	unit4st_;
	[SerializeField]
	private SpriteText	unit5st_;

	[SerializeField]
	private SpriteText	highDamageTitle_;
	[SerializeField]
	private SpriteText	getGoldNumTitle;
	[SerializeField]
	private SpriteText	getSilverNumTitle;
	[SerializeField]
	private SpriteText	getBronzeNumTitle;
	[SerializeField]
	private SpriteText	totalBattleTitle_;
	[SerializeField]
	private SpriteText	totalBrokenPartsTitle_;
	[SerializeField]
	private SpriteText	totalBuffTitle_;
	[SerializeField]
	private SpriteText	totalAttackSkillTitle_;
	[SerializeField]
	private SpriteText	mostBuffTitle_;
	[SerializeField]
	private SpriteText	useUnitTitle_;
	[SerializeField]
	private SpriteText	unit1stTitle_;
	[SerializeField]
	private SpriteText	unit2stTitle_;
	[SerializeField]
	private SpriteText	unit3stTitle_;
	[SerializeField]
	private SpriteText	unit4stTitle_;
	[SerializeField]
	private SpriteText	unit5stTitle_;

	[SerializeField]
	private GameObject	line_;
	#endregion

	public void setup(HashAccessor ha)
	{
		MessageTableAccessor MessageAccessor = MessageTableAccessor.Instance;
		// Each entry keeps only its title's local y. The z is set to -11, and the template's own
		// local position is added later. For example, a title at y 40 with the template at (5, 0,
		// 2) gives a clone at (5, 40, -9).
		Vector3[] linePos = new Vector3[]{
			new Vector3(0, highDamageTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, getGoldNumTitle.gameObject.transform.localPosition.y,-11),
			new Vector3(0, getSilverNumTitle.gameObject.transform.localPosition.y,-11),
			new Vector3(0, getBronzeNumTitle.gameObject.transform.localPosition.y,-11),
			new Vector3(0, totalBattleTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, totalBrokenPartsTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, totalBuffTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, totalAttackSkillTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, useUnitTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, unit1stTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, unit2stTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, unit3stTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, unit4stTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, unit5stTitle_.gameObject.transform.localPosition.y,-11),
			new Vector3(0, mostBuffTitle_.gameObject.transform.localPosition.y,-11)
		};
		foreach(Vector3 p in linePos)
		{
			// One clone is made for each of the fifteen positions. Parenting the clone to this
			// panel makes the localPosition below relative to the panel.
			GameObject line = Instantiate(line_) as GameObject;
			line.transform.parent = transform;
			line.transform.localPosition = p + line_.transform.localPosition;
		}
		// The template is turned off only after the loop. Each clone keeps the active state the
		// template had when it was copied.
		line_.gameObject.SetActive(false);

		highDamageTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text6");
		getGoldNumTitle.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text7");
		getSilverNumTitle.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text8");
		getBronzeNumTitle.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text9");
		totalBattleTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text10");
		totalBrokenPartsTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text11");
		totalBuffTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text12");
		totalAttackSkillTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text13");
		useUnitTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text14");
		unit1stTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text15");
		unit2stTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text16");
		unit3stTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text17");
		unit4stTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text18");
		unit5stTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text19");
		mostBuffTitle_.Text = MessageAccessor.getMessage("SystemMsg_gRaid_TotalResult_text20");

		// high_damage is a top-level int of the result hash, formatted with separators like the
		// other counts.
		highDamage_.Text = StringUtil.ToSeparatorString(ha.getInt("high_damage"));

		// user_clear_rank is a nested hash keyed by the strings "0", "1" and "2". They fill the
		// gold, silver and bronze counts in that order.
		getGoldNum_.Text = StringUtil.ToSeparatorString(ha.getHashAccessor("user_clear_rank").getInt("0"));
		getSilverNum_.Text = StringUtil.ToSeparatorString(ha.getHashAccessor("user_clear_rank").getInt("1"));
		getBronzeNum_.Text = StringUtil.ToSeparatorString(ha.getHashAccessor("user_clear_rank").getInt("2"));

		totalBattle_.Text = StringUtil.ToSeparatorString(ha.getInt("total_battle"));
		totalBrokenParts_.Text = StringUtil.ToSeparatorString(ha.getInt("total_broken_parts"));
		totalBuff_.Text = StringUtil.ToSeparatorString(ha.getInt("total_buff"));
		totalAttackSkill_.Text = StringUtil.ToSeparatorString(ha.getInt("total_atk_skill"));
		SkillTableAccessor skillAccessor = SkillTableAccessor.Instance;
		// The field is cleared first, so an empty skill ID leaves the field blank. Otherwise the
		// ID is turned into a name ID by the skill table and then into text by the message table.
		string buffSkillID = ha.getString("most_buff");
		mostBuff_.Text = string.Empty;
		if(buffSkillID.Length>0)
		{
			mostBuff_.Text = MessageAccessor.getMessage(skillAccessor.getNameId(ha.getString("most_buff")));
		}
		// The array order ties each slot to a rank key. Index i reads key i.ToString(), so key "2"
		// fills unit3st_. Keys above "4" are never read.
		SpriteText[] unitBreakSprits = new SpriteText[]{unit1st_,unit2st_,unit3st_,unit4st_,unit5st_};
		// Without monster_rank, all five slots are cleared. With it, a missing index clears only
		// that slot. For example, keys "0" and "1" alone leave the third through fifth slots
		// blank.
		if(ha.hasKey("monster_rank"))
		{
			MonsterTableAccessor monsterAccessor = MonsterTableAccessor.Instance;
			HashAccessor monsterRank = ha.getHashAccessor("monster_rank");
			for(int i=0;i<unitBreakSprits.Length;++i)
			{
				if(monsterRank.hasKey(i.ToString()))
				{
					string monsterID = monsterRank.getString(i.ToString());
					unitBreakSprits[i].Text =  MessageAccessor.getMessage(monsterAccessor.getNameId(monsterID));
				}else
				{
					unitBreakSprits[i].Text = string.Empty;
				}
			}
		}
		else
		{
			for(int i=0;i<unitBreakSprits.Length;++i)
			{
				unitBreakSprits[i].Text = string.Empty;
			}
		}
	}
}
