/*
 * Sets a button's text and makes the button toggle a balloon; setup always starts with the balloon
 * hidden.
 */
using UnityEngine;

public class QuestSelectRewardButton : MonoBehaviour
{
	[SerializeField]
	private UIButton button_;

	[SerializeField]
	private GameObject balloon_;

	[SerializeField]
	private SpriteText text_;

	public void setup(string message)
	{
		HudUtil.setButtonDelegate(button_, "nt_sys_000", delegate
		{
			balloon_.SetActive(!balloon_.activeSelf);
		}, false);
		text_.Text = message;
		balloon_.SetActive(value: false);
	}
}
