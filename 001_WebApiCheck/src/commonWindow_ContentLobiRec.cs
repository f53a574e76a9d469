/*
 * Shows a one-button window with a microphone on/off switch, and starts a recording when the
 * button is pressed. setup adds the button, takes its label from the "buttonText" entry and puts
 * the switch in its off state. On press, pressButton sets the RecordManager microphone from the
 * switch, starts capturing and the record timer, and then reports the label as "ans" to the
 * caller.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentLobiRec : commonWindow_ContentBase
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

	string text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MicSetting");
	mic_.TitleText = text;
	// The switch is reset to off on every setup, so recording starts with the microphone disabled
	// unless the user turns it on.
	mic_.bSwOn = false;
	mic_.Setup();
}

/// <summary>ボタンが押されたときのアクション</summary>
private void pressButton()
{
	ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

	Hashtable hash = new Hashtable();
	hash.Add("ans", buttonText_.text);

	RecordManager manager = ServiceLocator<RecordManager>.Instance;
	if (mic_.bSwOn) {
        manager.SetMicEnable(true);
	}
	else {
        manager.SetMicEnable(false);
	}
	manager.StartCapturing();

	// The timer coroutine is started on the RecordManager, so its lifetime follows that component
	// and not this window.
	manager.StartCoroutine(manager.playRecordTimer());

	// The answer is the button's visible label, so the caller compares "ans" with the buttonText
	// it passed in.
	this.toBackCallback_(hash);

	InsertEventUIManager manager2 = Singleton<InsertEventUIManager>.Instance;
	manager2.call(button_.gameObject.name);
}

#region event
[SerializeField]
private PushOrGemSettingListItem mic_;

#endregion

private UIButton button_;
}
