/*
 * One battle log row: shows the score through StringUtil.ToSeparatorString, the name and a
 * preformatted time, and labels the time's parent button with a localized caption.
 */
using UnityEngine;

public class BattleReportItem : MonoBehaviour
{
	[SerializeField]
	TextMesh name_ = null;

	[SerializeField]
	SpriteText time_ = null;

	[SerializeField]
	SpriteText crown_ = null;

	public void setup(int crown, string name, string time)
	{
		crown_.Text		= StringUtil.ToSeparatorString(crown);
		name_.text		= name;
		time_.Text		= time;
		time_.transform.parent.GetComponent<UIButton>().Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_BattleTime");
	}
}
