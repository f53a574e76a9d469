/*
 * Shows a one-button message window. setup takes the button label from "buttonText", can shift the
 * title and body up by the "titlePos" and "textPos" values, and shrinks the body text for German,
 * French and Spanish when it matches certain messages. Pressing the button returns its label as
 * "ans" and notifies InsertEventUIManager with the button object's name.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentOneButton : commonWindow_ContentBase
{
public override void setup(Hashtable hash, toBackCall toBack)
{
	base.setup(hash, toBack);

	button_ = addCommonButton(new Vector3(0f, -127f, -2f));
	button_.Text = hash["buttonText"].ToString();

	buttonText_ = this.button_.spriteText;
	this.button_.SetValueChangedDelegate(delegate(IUIObject obj)
	{
		this.pressButton();
	});

	if (initHash_.ContainsKey("titlePos"))
	{
		// The value must be a boxed int, since unboxing to int throws otherwise. A value of 20
		// moves the title 20 units up, and a negative value moves it down.
		int value = (int)initHash_["titlePos"];
		titleText_.transform.localPosition += Vector3.up * value;
	}

	if (initHash_.ContainsKey("textPos"))
	{
		int value = (int)initHash_["textPos"];
		textText_.transform.localPosition += Vector3.up * value;
	}

	textScaling();
}

/// <summary>
/// Compares the shown body with three message-table entries. It passes factor 0.7 for messages 311
/// and 191, and 0.8 for 189, for de, fr and es to localizeTextScale.getScale. Any other text keeps
/// its scale.
/// </summary>
private void textScaling()
{
	if(textText_ == null)
		return;

	MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

	if (textText_.Text == msgTable.getMessage("WindowMsg_311_Body")) {

		var scaleDE = new localizeTextScale.LangScale("de", 0.7f);
		var scaleFR = new localizeTextScale.LangScale("fr", 0.7f);
		var scaleES = new localizeTextScale.LangScale("es", 0.7f);

		textText_.transform.localScale = localizeTextScale.Instance.getScale(new localizeTextScale.LangScale[]{scaleDE, scaleFR, scaleES}, textText_.transform);

	}else if(textText_.Text == msgTable.getMessage("WindowMsg_189_Body")){

		var scaleDE = new localizeTextScale.LangScale("de", 0.8f);
		var scaleFR = new localizeTextScale.LangScale("fr", 0.8f);
		var scaleES = new localizeTextScale.LangScale("es", 0.8f);

		textText_.transform.localScale = localizeTextScale.Instance.getScale(new localizeTextScale.LangScale[]{scaleDE, scaleFR, scaleES}, textText_.transform);

	}else if(textText_.Text == msgTable.getMessage("WindowMsg_191_Body")){

		var scaleDE = new localizeTextScale.LangScale("de", 0.7f);
		var scaleFR = new localizeTextScale.LangScale("fr", 0.7f);
		var scaleES = new localizeTextScale.LangScale("es", 0.7f);

		textText_.transform.localScale = localizeTextScale.Instance.getScale(new localizeTextScale.LangScale[]{scaleDE, scaleFR, scaleES}, textText_.transform);
	}
}

private void pressButton()
{
	ServiceLocator<SoundPlayer>.Instance.sePlay ("nt_sys_000");

	Hashtable hash = new Hashtable();
	// The answer is the label text, so a caller can tell which label was pressed.
	hash.Add("ans", buttonText_.text);

	this.toBackCallback_(hash);

	InsertEventUIManager manager = Singleton<InsertEventUIManager>.Instance;
	manager.call(button_.gameObject.name);
}

private UIButton button_;
}
