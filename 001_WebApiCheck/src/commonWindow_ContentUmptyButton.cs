/*
 * Builds a window with one to three buttons described by CommonWndBtnData entries stored under
 * "buttonData" in initHash_, after filling an optional subtitle and a count label. The number of
 * buttons picks one of the fixed position tables. Each button's name carries its answer, so the
 * shared click handler recovers the answer from the name and sends it as "ans" to toBackCallback_.
 * It then passes the full name to InsertEventUIManager. If the list is missing or holds any other
 * number of entries, no buttons are added.
 */
using System;
using System.Collections;
using UnityEngine;

public class commonWindow_ContentUmptyButton : commonWindow_ContentBase
{
	[SerializeField]
	private SpriteText	subTitle_			= null;

	[SerializeField]
	private SpriteText	countTotal_			= null;

	public	const	string										backBtnEnableKey_g	= "backBtnEnable";
	public	const	string										buttonDataKey_g		= "buttonData";
	public const string                                         countText_g         = "countTextKey";
	public const string                                         bgWidthKey_g        = "bgWidth";

	// ボタン名にはAnswerを使用
	private const string												buttonNameBase		= "commonWindowButton_";
	
	/// <summary>
	/// Entries match buttons by index; in the three-button layout the third button is centred
	/// between the first two.
	/// </summary>
	private readonly UnityEngine.Vector3[] threeButtonPosList = new UnityEngine.Vector3[]
	{
		new UnityEngine.Vector3(-166f, -127f, -2f), new UnityEngine.Vector3(170f, -127f, -2f), new UnityEngine.Vector3(0f, -127f, -2f),
	};
	private readonly UnityEngine.Vector3[] twoButtonPosList = new UnityEngine.Vector3[]
	{
		new UnityEngine.Vector3(-82f, -127f, -2f), new UnityEngine.Vector3(86f, -127f, -2f),
	};
	private readonly UnityEngine.Vector3[] oneButtonPos = new UnityEngine.Vector3[]
	{
		new UnityEngine.Vector3(0f, -127f, -2f),
	};

	public override void setup(Hashtable hash, toBackCall toBack)
	{
		base.setup( hash, toBack );

		var accessor        = new HashAccessor(initHash_);

		if(initHash_[commonWindow.subTitleKey_g] != null)
		{
			subTitle_.Text      = initHash_[commonWindow.subTitleKey_g].ToString();
		}

		// The count key must be present; an empty string hides the count label's parent instead of
		// showing "countBG".
		string countText    = initHash_[countText_g].ToString();
		if (countText != string.Empty)
		{
			transform.FindChild("countBG").gameObject.SetActive(true);
			countTotal_.Text    = countText;
		}
		else
		{
			countTotal_.transform.parent.gameObject.SetActive(false);
		}

		// A missing key, or a value that is not an ArrayList, yields null and ends setup with no
		// buttons.
		var buttonDataList = accessor.getArray(buttonDataKey_g, null) as ArrayList;
		if (null == buttonDataList)
		{
			return;
		}
		
		UnityEngine.Vector3[] posData = null;

		switch(buttonDataList.Count)
		{
		case 1:
			posData = oneButtonPos;
			break;
		case 2:
			posData = twoButtonPosList;
			break;
		case 3:
			posData = threeButtonPosList;
			break;
		default:
			return;
		}

		setupButton(buttonDataList, posData);
	}

	private void setupButton(ArrayList dataList, UnityEngine.Vector3[] posList)
	{
		// The count was already matched to a table in setup, so this only guards calls made from
		// elsewhere.
		if (dataList.Count != posList.Length)
		{
			return;
		}

		// ボタン追加
		for (int cnt = 0; cnt < dataList.Count; ++cnt)
		{
			var data = (CommonWndBtnData)dataList[cnt];
			addButton(data.Type, data.Text, data.Answer, data.IsEnable, posList[cnt]);
		}
	}

	private void addButton(string type, string text, string answer, bool isEnable, UnityEngine.Vector3 pos)
	{
		// type must equal one of the three CommonWndBtnData constants; for any other value
		// addButton stays null when it is used below.
		UIButton addButton = null;

		// 指定Type色のボタンを追加
		switch(type)
		{
		// 共通
		case CommonWndBtnData.buttonTypeCommon_g:
			addButton = addCommonButton(pos);
			break;

		// 赤Button
		case CommonWndBtnData.buttonTypeRed_g:
			addButton = addRedButton(pos);
			break;

		// 青Button
		case CommonWndBtnData.buttonTypeBlue_g:
			addButton = addBlueButton(pos);
			break;
		}

		addButton.spriteText.lineSpacing = 0.8f;
		addButton.Text = text;
		addButton.name = buttonNameBase + answer;
		addButton.SetValueChangedDelegate ((IUIObject obj) =>
		{
			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			soundPlayer.sePlay("nt_sys_000");

			string obj_name = obj.name;
			// For example the name "commonWindowButton_ok" gives "ok"; Replace removes every
			// occurrence of the prefix, not only the leading one.
			string answerStr = obj_name.Replace(buttonNameBase, string.Empty);
			var hash = new Hashtable();
			hash.Add("ans", answerStr);
			toBackCallback_(hash);
			InsertEventUIManager ieum = Singleton<InsertEventUIManager>.Instance;
			ieum.call(obj_name);
		});
		// A disabled button keeps its click delegate but is put into the DISABLED state and drawn
		// gray.
		if (false == isEnable)
		{
			HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(addButton, UIButton.CONTROL_STATE.DISABLED);
		}

		// 「詳細」ボタンのみ特別に翻訳が長い対応をする
		var msgAccessor = Singleton<MessageTableAccessor>.Instance;
		// Matching is by the localized text itself, so only a label equal to the
		// "SystemMsg_AddSpace" message gets the smaller de/fr/es scale.
		if (text == msgAccessor.getMessage("SystemMsg_AddSpace"))
		{
			var scaleData = new localizeTextScale.LangScale[3]
			{
				new localizeTextScale.LangScale("de", 0.8f),
				new localizeTextScale.LangScale("fr", 0.8f),
				new localizeTextScale.LangScale("es", 0.8f)
			};
			// 多言語時に調整
			addButton.spriteText.transform.localScale = localizeTextScale.Instance.getScale(scaleData, addButton.spriteText.transform);
		}
	}
}

/// <summary>
/// Holds the settings for one button in the "buttonData" list; the values are set once in the
/// constructor, and IsEnable defaults to true.
/// </summary>
public class CommonWndBtnData
{
	public const string buttonTypeCommon_g  = "common";
	public const string buttonTypeRed_g     = "red";
	public const string buttonTypeBlue_g    = "blue";

	public CommonWndBtnData(string type, string text, string answer, bool isEnable = true)
	{
		Type    = type;
		Text    = text;
		Answer  = answer;
		IsEnable = isEnable;
	}
	public string Type { get; private set; }
	public string Text { get; private set; }
	public string Answer { get; private set; }
	public bool IsEnable { get; private set; }
}
