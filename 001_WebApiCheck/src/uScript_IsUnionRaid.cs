/*
 * Condition node: In checks whether the current quest settings' quest type is a union raid.
 */
using UnityEngine;

[FriendlyName("Is Union Raid", "ユニオンレイドのバトルか判断する")]
[NodePath("Nest/Conditions")]
public class uScript_IsUnionRaid : uScriptLogic
{
	public bool Yes { get; private set; }
	/// <summary>
	/// Yes starts false, so No reads true until In has run.
	/// </summary>
	public bool No { get { return !Yes; } }

	public void In()
	{
		Yes = PoliticQuestSettings.Instance.QType == PoliticQuestSettings.QuestType.UnionRaid;
	}
}
