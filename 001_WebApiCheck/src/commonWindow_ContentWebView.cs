using System.Collections;
using UnityEngine;

/// <summary>
/// 共通ウィンドウ: WebView表示ウィンドウ
/// </summary>
public class commonWindow_ContentWebView : commonWindow_ContentBase
{
	[SerializeField]
	private Transform left_;
	
	[SerializeField]
	private Transform top_;
	
	[SerializeField]
	private Transform right_;
	
	[SerializeField]
	private Transform bottom_;
	
	[SerializeField]
	private WebViewObject webView_;
	
	public override void setup( Hashtable initHash, toBackCall toBack )
	{
		// "bgMask" must hold a UIButton; clearing both of its delegates stops the mask from
		// reacting to input.
		var mask = (UIButton)initHash[ "bgMask" ];
		mask.SetInputDelegate(null);
		mask.SetValueChangedDelegate(null);
		titleText_.Text = (string)initHash[ commonWindow.titleKey_g ] ?? string.Empty;
		if(titleText_.text.Contains("RGBA(")){
			titleText_.Color = Color.white;
		}
		
		string urlWithLanguage = ServiceLocator<Configs>.Instance.getFormattedWebViewPlace(initHash ["url"].ToString());
		
		RecordManager recordManager = ServiceLocator<RecordManager>.Instance;
		if( false == recordManager.IsPlay ) {
			//WebView Safeエリア
			Rect webViewSafeArea = new Rect( 0f, 0f, 0f, 0f);
			
			Vector3 lft = Camera.main.WorldToScreenPoint( left_.position );
			webViewSafeArea.x = lft.x;
			
			Vector3 top = Camera.main.WorldToScreenPoint( top_.position );
			webViewSafeArea.y = Camera.main.pixelHeight - top.y;
			
			Vector3 rgt = Camera.main.WorldToScreenPoint( right_.position );
			webViewSafeArea.width = Camera.main.pixelWidth - rgt.x;
			
			Vector3 btm = Camera.main.WorldToScreenPoint( bottom_.position );
			webViewSafeArea.height = btm.y;
			
			webView_.Init(
				(msg) => {
					if( msg.StartsWith("http://") || msg.StartsWith("https://") ) {
						toWeb(msg);
					}
				});
			webView_.LoadURL(urlWithLanguage);
			webView_.SetVisibility(true);
			webView_.SetMargins(
				(int)webViewSafeArea.x,
				(int)webViewSafeArea.y,
				(int)webViewSafeArea.width,
				(int)webViewSafeArea.height);
		}
		// Re-parents the web view under this window whether or not it was initialised.
		if(webView_ != null) {
			webView_.transform.parent = this.transform;
		}
	}
	
	private void toWeb(string url){
		Application.OpenURL(url);
	}
}
