/*
 * Shows the full text of one mail and reports the user's choice to a single callback as one of
 * three string keys: erase, return, or none for closing. Every handler calls the callback stored
 * by setup.
 */
using UnityEngine;
using System;

public class MailBoxRead : MonoBehaviour {

	[SerializeField]
	TextMesh name_;
	[SerializeField]
	TextMesh text_;
	[SerializeField]
	UIButton returnMail_;
	[SerializeField]
	UIButton eraseMail_;
	[SerializeField]
	UIButton bg_;
	[SerializeField]
	utilityObject back_;

	public static string eraseMailKey_g = "eraseMail";
	public static string returnMailKey_g = "returnMail";
	public static string noneKey_g = "none";

	Action<string> callback_;

	void Start()
	{
		returnMail_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MailReturnMail");
		eraseMail_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MailErase");
	}

	public void setup(bool isReceive, string name, string message, Action<string> callback ){
		name_.text = name;
		text_.text = message;
		// Return is enabled only for received mail; otherwise the button and its label are greyed
		// out.
		if (! isReceive) {
			returnMail_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			returnMail_.Color = Color.gray;
			returnMail_.spriteText.Color = Color.gray;
		} else {
			returnMail_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			returnMail_.Color = Color.white;
			returnMail_.spriteText.Color = Color.white;
		}

		callback_ = callback;

		// The background button is sized to the full screen, so a tap anywhere on it closes the
		// view just as the back button does.
		HudRoot rt = ServiceLocator<HudRoot>.Instance;
		((BoxCollider)bg_.collider).size = new Vector3( rt.ScreenWidthHalf * 2f,rt.ScreenHeightHalf * 2f );

		back_.SpriteObject.GetComponent<UIButton>().SetValueChangedDelegate((IUIObject obj) => {
			toBack();
		});

		bg_.SetValueChangedDelegate((IUIObject obj) => {
			toBack();
		});
	}

	void toErase()
	{
		callback_(eraseMailKey_g);
	}
	void toReturn()
	{
		callback_(returnMailKey_g);
	}
	void toBack()
	{
		callback_(noneKey_g);
	}
}
