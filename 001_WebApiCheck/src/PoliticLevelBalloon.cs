/*
 * Fills two sprite texts with a level caption from the message table and the level number.
 */
using UnityEngine;

public class PoliticLevelBalloon : MonoBehaviour {

	//テキストメッシュ
	[SerializeField] SpriteText titleText_;
	[SerializeField] SpriteText numText_;

	public void setLevel(int level)
	{
		this.titleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage ("SystemMsg_Lv");
		// The level shows as plain digits, so 12 displays as "12".
		this.numText_.Text = level.ToString ();
	}
}
