/*
 * Asks the user to confirm a recording, showing its screenshot with yes and no buttons. setup
 * labels the buttons from "yesString" and "noString", falling back to "Yes" and "No". It then
 * reads the screenshot file at the path RecordManager reports, loads it into a runtime texture and
 * puts that texture on the screenShot_ renderer. Each button answer is returned as "ans" with the
 * value "yes" or "no". The texture is destroyed with the window.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class commonWindow_ContentLobiRecResult : commonWindow_ContentBase
{
public override void setup(Hashtable hash, toBackCall toBack)
{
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

	string path =  string.Empty; 
	path = ServiceLocator<RecordManager>.Instance.screenShotPath ();

	// File.ReadAllBytes throws if the file is missing, so setup stops before base.setup runs.
	byte[] readBinary = File.ReadAllBytes(path);

	// LoadImage resizes the texture to the decoded image, so the 0x0 starting size is replaced.
	tex = new Texture2D(0,0);
	tex.LoadImage(readBinary);

	this.screenShot_.GetComponent<Renderer> ().material.mainTexture = tex as Texture;

	text_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LobiSummary");

	// base.setup runs last, after the labels and the texture are in place.
	base.setup(hash, toBack);
}

private void returnYesHash()
{
	soundPlayer_.sePlay("nt_sys_000");

	Hashtable hash = new Hashtable();
	hash.Add("ans", "yes");
	this.toBackCallback_(hash);
}

private void returnNoHash()
{
	soundPlayer_.sePlay("nt_sys_001");

	Hashtable hash = new Hashtable();
	hash.Add("ans", "no");
	this.toBackCallback_(hash);
}

void OnDestroy()
{
	// Textures created with new are not released with their GameObject, so this one is destroyed
	// explicitly.
	if (tex != null)
	{
		GameObject.Destroy(tex);
		tex = null;
	}
}


#region event
[SerializeField] private GameObject screenShot_;
[SerializeField] private SpriteText text_;
#endregion
private GameObject object_;

Texture2D tex ;
}
