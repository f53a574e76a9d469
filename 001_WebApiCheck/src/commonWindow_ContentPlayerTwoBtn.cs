/*
 * Shows a yes/no window with a player icon. setup labels the buttons from "yesString" and
 * "noString", falling back to "Yes" and "No", then builds a player object under playerRoot_ for
 * the "target" PlayerInfo. Either answer releases the icon's monster icon and destroys the player
 * object before returning "ans" to the caller.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentPlayerTwoBtn : commonWindow_ContentBase
{
public override void setup(Hashtable hash, toBackCall toBack)
{
	info_ = (PlayerInfo)hash["target"];

	if (hash.ContainsKey("yesString"))
	{
		this.transform.FindChild("yes").GetComponent<BTButton>().Text = hash["yesString"].ToString();
	}
	else
	{
		this.transform.FindChild("yes").GetComponent<BTButton>().Text = "Yes";
	}

	if (hash.ContainsKey("noString"))
	{
		this.transform.FindChild("no").GetComponent<BTButton>().Text = hash["noString"].ToString();
	}
	else
	{
		this.transform.FindChild("no").GetComponent<BTButton>().Text = "No";
	}

	GameObject icon = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "playerObject")) as GameObject;
	object_ = icon.GetComponent<PlayerListObject>();
	icon.transform.parent = playerRoot_;
	icon.transform.localPosition = Vector3.zero;
	object_.setView(info_);

	// base.setup runs after the labels and the player object are in place.
	base.setup(hash, toBack);
}

private void returnYesHash()
{
	soundPlayer_.sePlay("nt_sys_000");

	Hashtable hash = new Hashtable();
	hash.Add("ans", "yes");

	// The monster icon is released before its object is destroyed, and both happen before the
	// caller is notified.
	object_.freeMonsterIcon();
	Destroy(object_.gameObject);
	
	this.toBackCallback_(hash);
}

private void returnNoHash()
{
	soundPlayer_.sePlay("nt_sys_001");

	Hashtable hash = new Hashtable();
	hash.Add("ans", "no");

	object_.freeMonsterIcon();
	Destroy(object_.gameObject);

	this.toBackCallback_(hash);
}

#region event
[SerializeField] private Transform playerRoot_;
#endregion

private PlayerInfo info_;

private PlayerListObject object_;
}
