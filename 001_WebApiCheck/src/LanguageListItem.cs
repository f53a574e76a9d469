/*
 * One selectable row in a language list: setup stores the language code, shows its display name,
 * sets the button's starting state and wires a release handler, and setSelectable later makes the
 * row ACTIVE only when its code matches the given one.
 */
using System;
using UnityEngine;

public class LanguageListItem : MonoBehaviour {
	[SerializeField]
	private UIButton button_;
	[SerializeField]
	private TextMesh languageName_;

	private String language;

	public void setup(String language, String name, bool isSlected, Action<String> callback) {
		this.language = language;
		this.languageName_.text = name;

		if (isSlected) {
			this.button_.SetControlState (UIButton.CONTROL_STATE.ACTIVE);
		} else {
			this.button_.SetControlState (UIButton.CONTROL_STATE.NORMAL);
		}
		// Only a RELEASE event reports this row's code, and only when a callback was given.
		this.button_.SetInputDelegate (delegate(ref POINTER_INFO ptr) {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				if (callback != null) {
					callback(this.language);
				}
			}
		});
	}

	public void setSelectable(String language) {
		if (this.language == language) {
			this.button_.SetControlState (UIButton.CONTROL_STATE.ACTIVE);
		} else {
			this.button_.SetControlState (UIButton.CONTROL_STATE.NORMAL);
		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
