/*
 * Shows a one-button window with a player icon. setup reads the PlayerInfo from "target", adds a
 * button labelled from "buttonText" and builds a player object under playerRoot_ to display it.
 * Pressing the button returns its label as "ans".
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentPlayerOneBtn : commonWindow_ContentBase
{
public override void setup(Hashtable hash, toBackCall toBack)
{
	// The "target" entry must hold a PlayerInfo, or the cast throws.
	info_ = (PlayerInfo)hash["target"];

	base.setup(hash, toBack);

	UIButton button = addCommonButton(new Vector3(0f, -148f, -2f));
	button.Text = hash["buttonText"].ToString();

	buttonText_ = button.spriteText;
	button.SetValueChangedDelegate(delegate(IUIObject obj)
	{
		this.pressButton();
	});

	// The player object is parented to playerRoot_ and placed at its origin before setView fills
	// it in.
	GameObject icon = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "playerObject")) as GameObject;
	object_ = icon.GetComponent<PlayerListObject>();
	icon.transform.parent = playerRoot_;
	icon.transform.localPosition = Vector3.zero;
	object_.setView(info_);

	base.setup(hash, toBack);
}

private void pressButton()
{
	ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

	Hashtable hash = new Hashtable();
	hash.Add("ans", buttonText_.text);

	this.toBackCallback_(hash);
}

#region event
[SerializeField] private Transform playerRoot_;
#endregion

private PlayerInfo info_;

private PlayerListObject object_;
}
