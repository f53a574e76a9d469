/*
 * Asks the user to confirm a name, showing a title, a body and the name from initHash_. When
 * "buttonString" is given, setText hides the first button and centres the second with that label.
 * Otherwise both buttons are labelled from "noString" and "yesString", using message-table
 * defaults for empty values. The static helpers read a result table: "ans" of "yes" or "no", or
 * null for cancel.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class commonWindow_ContentNameEditConfirm : commonWindow_ContentBase
{
	public static readonly string userNameKey_g = "userName";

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

	protected override void setText()
	{
		titleText_.Text = initHash_[commonWindow.titleKey_g].ToString();
		textText_.Text = initHash_[commonWindow.textKey_g].ToString();
		nameText_.text = initHash_[userNameKey_g].ToString();

		// When the title or body text contains "RGBA(", its base color is set to white.
		if (titleText_.text.Contains("RGBA("))
		{
			titleText_.Color = Color.white;
		}
		if (textText_.text.Contains("RGBA("))
		{
			textText_.Color = Color.white;
		}
		
		if (initHash_.Contains("buttonString")) {
			// ボタン表示を更新
			buttonText2_.Text = initHash_["buttonString"].ToString();
			// 使っていないボタンとボタンの位置を調整
			buttonText_.Text = string.Empty;
			// The parent of the unused button is deactivated, and the remaining panel is moved to
			// x = 0.
			buttonText_.transform.parent.gameObject.SetActive(false);
			var buttonPanel = buttonText2_.transform.parent;
			buttonPanel.localPosition = new Vector3(0, buttonPanel.localPosition.y, buttonPanel.localPosition.z);
		} else {
			// Without "buttonString", the "yesString" and "noString" entries must exist, but they
			// may be empty.
			string yesString = initHash_["yesString"].ToString();
			if (0 >= yesString.Length)
			{
				yesString = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_Yes");
			}

			string noString = initHash_["noString"].ToString();
			if (0 >= noString.Length)
			{
				noString = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_No");
			}

			// buttonText_ carries the no label and buttonText2_ the yes label.
			buttonText_.Text = noString;
			buttonText2_.Text = yesString;
		}
	}

	public static bool isResultYes(Hashtable result)
	{
		// "ans" must hold a string. A boxed non-string value makes the cast throw.
		return (result != null && result.ContainsKey("ans") && (string)result["ans"] == "yes");
	}

	public static bool isResultNo(Hashtable result)
	{
		return (result != null && result.ContainsKey("ans") && (string)result["ans"] == "no");
	}

	public static bool isResultCancel(Hashtable result)
	{
		// Any non-null table counts as not cancelled, even one without "ans".
		return null == result;
	}
	#region event
	[SerializeField] private TextMesh nameText_;
	#endregion
}
