/*
 * A one-shot message window: setup fills the title, body and button label and stores a callback,
 * and onButton invokes that callback with null before destroying the window's GameObject.
 */
using UnityEngine;
using System.Collections;

public class BootUpMessageWindow : MonoBehaviour {

	[SerializeField]
	SpriteText title_ = null;

	[SerializeField]
	SpriteText bodyMsg_ = null;

	[SerializeField]
	SpriteText buttonLabel_ = null;

	[SerializeField]
	UIButton button_ = null;

	System.Action<Hashtable> callback_;

	public void setup(string title, string body, string button, System.Action<Hashtable> callback)
	{
		title_.Text			= title;
		bodyMsg_.Text		= body;
		buttonLabel_.Text	= button;

		callback_ = callback;
	}

	void Start () {
	}
	
	void Update () {
	}

	void onButton()
	{
		if (callback_ != null)callback_(null);
		Destroy(gameObject);
	}
}
