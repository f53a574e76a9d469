/*
 * List row for choosing a background music track. setup stores the track id, shows its name, marks
 * the row pressed when it is selected and passes the stored id to the callback on tap.
 * setSelectable lets the owner refresh the pressed state when the selection changes.
 */
using System;
using UnityEngine;

public class bgmListItem : MonoBehaviour
{
	[SerializeField]
	private UIButton button_;

	[SerializeField]
	private TextMesh bgmName_;

	private string bgm;

	public void setup(string bgm, string name, bool isSlected, Action<string> callback)
	{
		this.bgm = bgm;
		bgmName_.text = name;
		if (isSlected)
		{
			button_.SetControlState(UIButton.CONTROL_STATE.PRESSED);
		}
		else
		{
			button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
		button_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && callback != null)
			{
				callback(this.bgm);
			}
		});
	}

	public void setSelectable(string bgm)
	{
		if (this.bgm == bgm)
		{
			button_.SetControlState(UIButton.CONTROL_STATE.PRESSED);
		}
		else
		{
			button_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
	}

	private void Start()
	{
	}

	private void Update()
	{
	}
}
