/*
 * Shows guild battle tips in a web view, with one tab per guide page. onStart sizes the background
 * button to the screen and, outside replay playback, places the web view inside the on-screen
 * rectangle given by four marker transforms. Each tab i is bound to the i-th html place key for
 * both its URL and its title message, and the first tab starts active with its page loaded.
 * Pressing a tab deactivates the previously selected tab, activates the new one and loads its URL.
 * Closing pops the Android back key action registered in onStart before deleting the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// @file GuildBattleTips.cs
/// Tipsタブを選択した時のコンポーネント
///===================================================================================================
[Serializable]
public class TipsTab
{
	/// <summary>
	///> 非アクティブ時の色
	///---------------------------------------------------------------------------------------------------
	private static readonly Color deactiveColor = new Color(1f, 1f, 1f, 0.5f);

	/// <summary>
	///> Tipsのタブのセットアップ
	///---------------------------------------------------------------------------------------------------
	public void setup(bool defaultActive, string url, string buttonText, Action<TipsTab, string> cb)
	{
		this.button_.Text = buttonText;

		// The delegate captures this tab and its URL, so the handler learns both which tab was
		// pressed and what to load.
		this.button_.SetValueChangedDelegate(delegate(IUIObject obj)
		{
			cb (this, url);
		});

		if (defaultActive == true)
		{
			this.setActive();
		}
		else
		{
			this.setDeActive();
		}

		// Scales the label to fit the button after its text has been set.
		localizeTextScale.Instance.scalingTextToButton (100f, button_.spriteText, 0f);
	}

	/// <summary>
	///> アクティブ化
	///---------------------------------------------------------------------------------------------------
	public void setActive()
	{
		// The selected tab's button is set to DISABLED with a full white image, while deselected
		// tabs return to NORMAL with the half-alpha tint.
		this.button_.SetControlState (UIButton.CONTROL_STATE.DISABLED);
		this.image_.Color = Color.white;
	}

	/// <summary>
	///> 非アクティブ化
	///---------------------------------------------------------------------------------------------------
	public void setDeActive()
	{
		this.button_.SetControlState (UIButton.CONTROL_STATE.NORMAL);
		this.image_.Color = TipsTab.deactiveColor;
	}

	public UIButton    button_ = null;
	public PackedSprite image_ = null;
}

///===================================================================================================
///> ギルドバトルTipsを表示するコンポーネント
///---------------------------------------------------------------------------------------------------
public class GuildBattleTips : HudScenePrefab
{
	[SerializeField]
	private UIButton closeButton_ = null;					//!< 戻るボタン用UIボタンUI部品

	[SerializeField]
	private UIButton bgButton_ = null;						//!< 背景のUIボタン

	[SerializeField]
	private SpriteText title_ = null;						//!< タイトルのテキストUI部品

	[SerializeField]
	private TipsTab[] tabs_ = null;							//!< Tipsのタブ

	[SerializeField]
	private Transform left_ = null;							//!< HTML描画基準となる左端

	[SerializeField]
	private Transform top_ = null;							//!< HTML描画基準となる上端

	[SerializeField]
	private Transform right_ = null;						//!< HTML描画基準となる右端

	[SerializeField]
	private Transform bottom_ = null;						//!< HTML描画基準となる下端

	[SerializeField]
	private WebViewObject webView_ = null;					//!< WebView用オブジェクト

	private SoundPlayer soundPlayer_ = null;				//!< 効果音プレイヤー

	private TipsTab nowSelectingTab_ = null;

	/// <summary>
	///> スタート時の処理
	///---------------------------------------------------------------------------------------------------
	protected override IEnumerator onStart(Hashtable initHash)
	{
		// The close button calls toBackButton, which plays a sound before closing; the Android
		// back key calls toBack directly without the sound.
		HudUtil.setButtonDelegate(this.closeButton_, null, this.toBackButton);

		// 背景ボタンを画面サイズに合わせる
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		this.bgButton_.SetSize(root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2);
		this.bgButton_.CalcSize();

		this.soundPlayer_ = ServiceLocator<SoundPlayer>.Instance as SoundPlayer;

		// リプレイ中では無いとき、WebView描画の制御する
		RecordManager recordManager = ServiceLocator<RecordManager>.Instance as RecordManager;

		// リプレイ中では無いとき、 WebViewのロード
		if (recordManager.IsPlay == false)
		{
			// Unity screen points have their origin at the bottom left, so the top margin is
			// pixelHeight minus the top marker's y, and the right margin is pixelWidth minus the
			// right marker's x. For example, a top marker at y 900 on a 1080-pixel camera gives a
			// top margin of 180.
			Rect margins = new Rect(0.0f, 0.0f, 0.0f, 0.0f);
			Vector3 screenDrawLeftPoint = Camera.main.WorldToScreenPoint(this.left_.position);
			Vector3 screenDrawTopPoint = Camera.main.WorldToScreenPoint(this.top_.position);
			Vector3 screenDrawRightPoint = Camera.main.WorldToScreenPoint(this.right_.position);
			Vector3 screenDrawBottomPoint = Camera.main.WorldToScreenPoint(this.bottom_.position);

			margins.x = screenDrawLeftPoint.x;
			margins.y = Camera.main.pixelHeight - screenDrawTopPoint.y;
			margins.width = Camera.main.pixelWidth - screenDrawRightPoint.x;
			// The bottom marker's y is already its distance from the bottom edge, so it is used as
			// is.
			margins.height = screenDrawBottomPoint.y;

			// HTML描画する場合のみ
			this.webView_.Init(null);
			this.webView_.SetMargins((int)margins.x, (int)margins.y, (int)margins.width, (int)margins.height);
		}

		if (null != this.webView_)
		{
			// WebViewの親を設定
			this.webView_.transform.parent = this.transform;
		}

		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance as MessageTableAccessor;

		// ヘッダーテキスト
		this.title_.Text = msgTa.getMessage("GuildBattleMsg_TipsHeader");

		Html_placeTableAccessor html_placeTable = new Html_placeTableAccessor();

		// タブのセットアップ
		for (int i = 0; i < this.tabs_.Length; ++i)
		{
			// 先頭のタブかどうか？
			bool defaultActive = (0 == i);
			// Tab i reads key i from htmlPlaceKeys_g for both its URL and its title message, and
			// gets pressTab as its handler.
			this.tabs_[i].setup(defaultActive, html_placeTable.getHtmlPlace(GuildBattleTips.htmlPlaceKeys_g[i]), msgTa.getMessage(html_placeTable.getTitleMsgId(GuildBattleTips.htmlPlaceKeys_g[i])), this.pressTab);

			// 先頭のタブなら
			if (defaultActive == true)
			{
				// Only the first tab is recorded as selected and loads its page here. pressTab
				// relies on nowSelectingTab_ being set so it can deactivate that tab.
				this.nowSelectingTab_ = this.tabs_[i];
				this.webView_.LoadURL(ServiceLocator<Configs>.Instance.getFormattedWebViewPlace(html_placeTable.getHtmlPlace(GuildBattleTips.htmlPlaceKeys_g[i])));
				this.webView_.SetVisibility(true);
			}
		}

		// The stored id lets toBack pop this same action.
		this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(this.toBack);

		return null;
	}

	/// <summary>
	///> タブを押したときの処理
	///---------------------------------------------------------------------------------------------------
	private void pressTab(TipsTab tab, string url)
	{
		// 選択されたとき効果音
		this.soundPlayer_.sePlay("nt_sys_000");

		// 選択中のタブを非アクティブ化
		this.nowSelectingTab_.setDeActive();

		// The previous tab is returned to NORMAL before the new one is activated and recorded.
		tab.setActive();
		this.nowSelectingTab_ = tab;
		this.webView_.LoadURL(ServiceLocator<Configs>.Instance.getFormattedWebViewPlace(url));
		this.webView_.SetVisibility(true);
	}

	/// <summary>
	///> 戻る処理
	///---------------------------------------------------------------------------------------------------
	private void toBack()
	{
		HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
		
		this.onDelete(null);
	}

	/// <summary>
	/// Four keys, matched to tabs_ by index.
	/// </summary>
	private static readonly string[] htmlPlaceKeys_g = new string[]
	{
		"Html_Guide41",
		"Html_Guide42",
		"Html_Guide43",
		"Html_Guide44"
	};

	/// <summary>
	///> 戻るボタンを押したときにコールされる
	///---------------------------------------------------------------------------------------------------
	public void toBackButton()
	{
		// 閉じる押した時の効果音再生
		this.soundPlayer_.sePlay("nt_sys_001");

		// Plays the close sound, then shares toBack with the Android back key path.
		this.toBack();
	}
}
