/*
 * Row of dialog buttons built from ButtonData entries. setup instantiates one prefab per entry,
 * sets its text, seId_ and callback, and tracks the widest label plus margin and the tallest
 * button. calcLayout then gives every button that common width, centres the row horizontally and
 * places it vertically by anchor_.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DialogContentButtons : DialogContentBase
{
	public enum ButtonType
	{
		Yellow,
		Orange,
	}

	public enum Anchor
	{
		Top,
		Middle,
		Bottom,
	}

	public class ButtonData
	{
		public string		text_		= null;
		public string		seId_		= null;
		public ButtonType	type_		= ButtonType.Yellow;
		public Action		callback_	= null;
	}

	private const float minWhiteSpace_g = 30.0f;
	private const float minButtonWidth_g = 150.0f;
	private const float buttonSpan_g = 16.0f;
	private const float dropShadowOffset_g = -3.0f;

	private Dictionary<ButtonType, GameObject> prefabCache_ = null;
	private List<UIButton> buttons_ = null;
	private float maxButtonWidth_ = 0.0f;
	private float maxButtonHeight_ = 0.0f;
	private Anchor anchor_ = Anchor.Middle;

	private string[] prefabNames_ = new string[]
	{
		"commonWindowBlueButton",
		"commonWindowRedButton",
	};
	
	public override DialogContentManager.ContentType getContentType()
	{
		return DialogContentManager.ContentType.Buttons;
	}

	public override void calcLayout()
	{
		// Example: widths 150 and 210 give maxButtonWidth_ 210, so two buttons span 210×2 + 16 =
		// 436 and sit at x −113 and 113.
		float thisSizeX = (maxButtonWidth_ * buttons_.Count) + (buttonSpan_g * (buttons_.Count - 1));
		setSize(thisSizeX, maxButtonHeight_);

		// getSize can exceed the button height when a larger base size was set, and anchor_ then
		// decides where the row sits: with base height 100 and 60-high buttons, Top gives y 20,
		// Middle −3 and Bottom −23.
		float thisSizeY = getSize().y;
		float thisPosY = 0.0f;
		switch (anchor_)
		{
		case Anchor.Top:
			thisPosY = (thisSizeY - maxButtonHeight_) / 2.0f;
			break;
		case Anchor.Middle:
			thisPosY = dropShadowOffset_g;
			break;
		case Anchor.Bottom:
			thisPosY = -(thisSizeY - maxButtonHeight_) / 2.0f + dropShadowOffset_g;
			break;
		}

		int loopCnt = buttons_.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			float posX = (maxButtonWidth_ + buttonSpan_g) * (i - ((float)(buttons_.Count-1) / 2.0f));
			Transform tra = buttons_[i].gameObject.transform;
			tra.parent = this.transform;
			tra.localPosition = new Vector3(posX, thisPosY, 0.0f);
		}

	}

	public override void free()
	{
	}

	public void setup(List<ButtonData> buttonDataList)
	{
		prefabCache_ = new Dictionary<ButtonType, GameObject>();
		buttons_ = new List<UIButton>();
		// Width starts at the 150 minimum, so short labels still get that width.
		maxButtonWidth_ = minButtonWidth_g;
		int loopCnt = buttonDataList.Count;
		for (int i = 0; i < loopCnt; i++)
		{
			createButton(buttonDataList[i]);
		}
	}

	public void setAnchor(Anchor anchor)
	{
		anchor_ = anchor;
	}

	private void createButton(ButtonData data)
	{
		GameObject prefab = null;
		if (prefabCache_.ContainsKey(data.type_))
		{
			prefab = prefabCache_[data.type_];
		}
		else
		{
			// prefabNames_ is indexed by the ButtonType value, so both must stay in the same
			// order; each prefab is loaded once per setup and then reused.
			string prefabName = prefabNames_[(int)data.type_];
			prefab = SceneResources.load<GameObject>("globalAssets.unity3d", prefabName);
			prefabCache_.Add(data.type_, prefab);
		}
		GameObject go = GameObject.Instantiate(prefab) as GameObject;
		UIButton button = go.GetComponent<UIButton>();
		button.Text = data.text_;
		HudUtil.setButtonDelegate(button, data.seId_, data.callback_, false);
		buttons_.Add(button);

		// ボタンの幅を見て最大幅のボタンを記録する
		UnityEngine.MeshRenderer renderer = button.spriteText.gameObject.GetComponent<UnityEngine.MeshRenderer>();
		float buttonWidth = renderer.bounds.size.x;
		// Label width comes from the text renderer's bounds plus a 30 margin, e.g. 180 becomes
		// 210.
		float buttonWhiteSpaceWidth = buttonWidth + minWhiteSpace_g;
		if (maxButtonWidth_ < buttonWhiteSpaceWidth)
		{
			maxButtonWidth_ = buttonWhiteSpaceWidth;
		}

		// ボタンの高さも記録しておく
		if (maxButtonHeight_ < button.height)
		{
			maxButtonHeight_ = button.height;
		}
	}
}
