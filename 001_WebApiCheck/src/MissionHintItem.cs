/*
 * Shows one hint row. setup copies the category, title and colour from a MissionHintData and
 * paints the panel by read state. It also wires the whole panel as a button that passes this item
 * to the callback set by setButtonCallback.
 */
using UnityEngine;
using System;

public class MissionHintItem : MonoBehaviour
{
	//--------------------------------------------------
	// 定数
	//--------------------------------------------------

	//--------------------------------------------------
	// メンバ変数
	//--------------------------------------------------
	[SerializeField]
	UIButton basePanel_;
	[SerializeField]
	SpriteText categoryText_;
	[SerializeField]
	BTButton categoryBg_;
	[SerializeField]
	SpriteText titleText_;
	
	private MissionHintData data_;

	Action<MissionHintItem> buttonCallback_;

	
	public MissionHintData Data
	{
		get { return data_; }
	}
	
	
	//--------------------------------------------------
	// 初期化/破棄 [Awake/OnDestroy]
	//--------------------------------------------------
	
	//--------------------------------------------------
	// 静的メソッド
	//--------------------------------------------------
	
	//--------------------------------------------------
	// コールバック
	//--------------------------------------------------
	
	//--------------------------------------------------
	// publicメソッド
	//--------------------------------------------------
	public void setup(MissionHintData data)
	{
		data_ = data;
		categoryText_.Text = data.CategoryMsg;
		categoryBg_.SetColor(data.CategoryBgColor);
		titleText_.Text = data.TitleMsg;

		setBgPanelColor(data.ReadFlg);

		// Unlike the mission row, the press handler is attached on every setup, and to the base
		// panel itself.
		HudUtil.setListButtonDelegate(basePanel_, "nt_sys_000", buttonDelegate);
	}
	
	public void setButtonCallback(Action<MissionHintItem> callback)
	{
		buttonCallback_ = callback;
	}

	//--------------------------------------------------
	// protectedメソッド
	//--------------------------------------------------
	
	
	//--------------------------------------------------
	// privateメソッド
	//--------------------------------------------------
	private void buttonDelegate()
	{
		if (buttonCallback_ != null) {
			buttonCallback_(this);
		}
	}

	/// <summary>
	/// Unread hints get a yellow panel and read ones a white panel; the owner calls this with true
	/// right after a hint is opened, so the row updates without a rebuild.
	/// </summary>
	public void setBgPanelColor(bool readFlg)
	{
		Color bgPanelColor = (Color)ColorTmp.White;
		if (!readFlg) {
			bgPanelColor = (Color)ColorTmp.Yellow_;
		}

		basePanel_.SetColor(bgPanelColor);
	}
}
