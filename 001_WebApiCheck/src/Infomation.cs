/*
 * Shows an information page in a web view layered over the previous scene. The static
 * addInfomationWindow loads the prefab from an asset bundle and pushes it while the earlier scene
 * stays visible. It also sets the static flag that isOpenedInfo returns. onStart stretches the
 * background to the full screen, then pushes a header layout; the back button is measured and the
 * web view opened only when that layout's callback runs. The header back button and the Android
 * back key both call toBack, and onClose removes the back-key action.
 */
using UnityEngine;
using System.Collections;

public class Infomation : WebViewBase
{
	[SerializeField] private BTButton bg_;

	private WebViewObject webView_;

	/// <summary>
	/// This Rect is passed to openWebView as the margin, and it is static, so every instance shares
	/// it. onStart overwrites y before each open.
	/// </summary>
	private static Rect webViewMargine = new Rect( 40f, 80f, 40f, 10f );

	public static bool isOpenedInfo{
		get{ return startInfo_; }
	}
	private static bool startInfo_ = false;

	public static void addInfomationWindow( SceneManager.PrefabStartCallback startCall, SceneManager.PrefabEndCallback endCall, Hashtable initHash = null )
	{
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "announceRoot" );
		
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
			prefab,
			initHash,
			startCall,
			endCall );

		startInfo_ = true;
	}
	
	protected override IEnumerator onStart( Hashtable initHash )
	{
		bg_.transform.localScale = Vector3.one;

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		float height = hudRoot.ScreenHeightHalf * 2;
		float width = hudRoot.ScreenWidthHalf * 2;
		bg_.SetSize(width, height);

		yield return null;

		HudMain.Instance.pushLayout(
			"header_none_res",
			delegate( HudLayoutSwitcher.LayoutEndEvent obj )
		{
			UIButton backBtn = HudMain.Instance.Generic.BackButton;

			// Takes a point below the back button's centre, lowered by its height divided by 1.5
			// and scaled by its world y scale.
			Vector3 backBtnWorld = backBtn.transform.position 
				+ Vector3.down * ( backBtn.height / 1.5f * backBtn.transform.lossyScale.y );

			// Screen y grows upward, so subtracting it from the pixel height gives the distance
			// from the top. For example, y 900 on a 1000-pixel screen gives 100.
			webViewMargine.y = Camera.main.pixelHeight
				- Camera.main.WorldToScreenPoint( backBtnWorld ).y;

			Configs configs = ServiceLocator<Configs>.Instance;
			webView_ = this.openWebView(
				configs.getFormattedWebViewPlace( configs.getSettingTableValue<string>( "info_page" ) ),
				webViewMargine );

			if ( webView_ != null )
			{
				webView_.transform.parent = this.transform;
			}
		} );

		HudMain.Instance.Generic.setupHeader(
			Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_045"),
			toBack,
			null,
			null );

		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( toBack );
	}

	private void toBack()
	{
		if ( !IsFowardScene || isDeleting )
		{
			return;
		}

		HudMain.Instance.popLayout( null );

		EtceteraTopMenu.closeWebView( webView_ );

		onDelete();
	}


	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction( androidBackKeyActionId_ );

		return base.onClose();
	}
}
