/*
 * Lets the user edit their name. setup reads the maximum length from the defines table, adds a
 * decide button and shows the "defaultName" value from initHash_. Tapping the input area opens the
 * touch keyboard, and every result goes through setText, which cleans and limits the text and
 * turns the decide button on or off. decide returns the current name under "resultName".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentNameEdit : commonWindow_ContentBase
{
	public static readonly string defaultNameKey_g = "defaultName";
	public static readonly string resultNameKey_g = "resultName";

	public override void setup(Hashtable hash, toBackCall toBack)
	{
		base.setup(hash, toBack);

		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		titleText_.Text = msgTable_.getMessage("WindowMsg_193_Title");
		textText_.Text = msgTable_.getMessage("WindowMsg_193_Body");

		// nameLength_ and decideButton_ must be set before the first setText call, because setText
		// reads both.
		nameLength_ = (int)Singleton<DefinesTableAccessor>.Instance.getValue("userNameLength");
		decideButton_ = addCommonButton(new Vector3(0f, -127f, -2f));
		decideButton_.Text = msgTable_.getMessage("SystemMsg_Decide");
		HudUtil.setButtonDelegate(decideButton_, "nt_sys_000", decide, false);

		setText(initHash_[defaultNameKey_g].ToString());

		inputArea_.SetValueChangedDelegate((obj)=>{
			this.startInput();
		});
	}

	private void setText(string text)
	{
		// Line breaks are removed before the text is cut to length. With a limit of 8,
		// "abc\ndefghij" becomes "abcdefghij" and then "abcdefgh". Substring counts UTF-16 code
		// units.
		text = text.Replace("\n", string.Empty).Replace("\r", string.Empty);

		if (text.Length > nameLength_)
		{
			text = text.Substring(0, nameLength_);
		}

		inputString_ = text;
		string prev = inputString_;
		// Characters in disallowed categories become '?'. Any change to the text opens a
		// one-button warning window.
		inputString_ = StringUtil.replaceDisableCharCategory(inputString_, '?');

		inputText_.text = inputString_;

		if (inputString_ != prev)
		{
			commonWindow.pushOneButtonWindow(
					Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_232_Title"),
					Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_232_Body"),
					Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_OK")
			);
		}

		// An empty name disables the decide button.
		if (0 >= inputString_.Length)
		{
			decideButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		else
		{
			decideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
	}

	private void startInput()
	{
		StartCoroutine (OpenKeyBoard (inputString_, delegate(string str) {
			setText(str);
		}));
	}

	private bool enableGUI;
	private string prevText_;
	private string text_ = string.Empty;

	/// <summary>
	/// Adds a KeyBoardInput component on each call and waits for its keyboard coroutine to finish.
	/// text_ starts as the previous text, so if no input is reported, the old name goes back to
	/// setText.
	/// </summary>
	private IEnumerator OpenKeyBoard(string prevText, Action<string> callback)
	{
		if (enableGUI)
		{
			yield break;
		}

		prevText_ = prevText;
		text_ = prevText_;
		KeyBoardInput keyboard = gameObject.AddComponent<KeyBoardInput>();
		yield return StartCoroutine(keyboard.OpenKeyBoard(text_,
				TouchScreenKeyboardType.Default,
				str =>
				{
					text_ = str;
				},
				true));
		callback(text_);
	}
	#region event
	[SerializeField] private UIButton inputArea_;
	[SerializeField] private TextMesh inputText_;
	#endregion

	private UIButton decideButton_;
	private string inputString_;
	private int nameLength_;
	private MessageTableAccessor msgTable_;

	private void decide()
	{
		if (enableGUI)
		{
			return;
		}

		// Returns the cleaned name held in inputString_, not the raw keyboard text.
		Hashtable hash = new Hashtable();
		hash.Add(resultNameKey_g, inputString_);
		toBackCallback_(hash);
	}
}
