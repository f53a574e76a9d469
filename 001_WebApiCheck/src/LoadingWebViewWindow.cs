/*
 * Shows a web page in a native web view, with an optional title, inside a frame marked by four
 * anchor transforms. The close button sends {"ans": "yes"} to the callback and destroys the
 * window. Links that the page reports as http or https open in the external browser.
 */
using UnityEngine;
using System;
using System.Collections;

public class LoadingWebViewWindow : MonoBehaviour
{
	public	static	readonly	string			resYes_				= "yes";
	public	static	readonly	string			resNo_				= "no";
	public	static	readonly	string			urlKey_				= "url";

	[SerializeField]	private	SpriteText		titleText_				= null;
	[SerializeField]	private	UIButton		maskButton_				= null;
	[SerializeField]	private	UIButton		closeButton_			= null;
	[SerializeField]	private	Transform		left_					= null;
	[SerializeField]	private	Transform		top_					= null;
	[SerializeField]	private	Transform		right_					= null;
	[SerializeField]	private	Transform		bottom_					= null;
	[SerializeField]	private	WebViewObject	webView_				= null;


	//==========================================================================
	// Use this for initialization
	//==========================================================================
	private void Start()
	{
	}

	//==========================================================================
	// Å‰‚Éì‚éƒƒ\ƒbƒhB‰Šú‰»‚Æ‚©‚ğ‚â‚é‚Ì‚ÉˆÓ–¡‚Í‚ ‚é‚Ì‚©‚Ë
	//==========================================================================
	public void setup(Hashtable initHash, Action<Hashtable> callback)
	{
		titleText_.Text = string.Empty;
		HudUtil.addButtonDelegate(closeButton_, string.Empty, delegate() {
			Hashtable	hash	= new Hashtable();
						hash["ans"]		= resYes_;
			
			// With a null callback, the close button does nothing and the window stays open.
			if(null != callback) {
				callback(hash);
				Destroy(gameObject);
			}
		});

		LoadingRoot rootCpnt = ServiceLocator<LoadingRoot>.Instance as LoadingRoot;
		
		if(initHash.ContainsKey(commonWindow.titleKey_g)) {
			titleText_.Text = initHash[commonWindow.titleKey_g].ToString();
		}
		if(initHash.ContainsKey(urlKey_)) {
			string	url_ = initHash[urlKey_].ToString();
			
			// The fields hold the left, top, right and bottom margins that SetMargins takes.
			// Example: with a camera 1920 pixels high and the top anchor at screen y 1700, the top
			// margin is 220.
			Rect		webRect		= new Rect(0,0,0,0);
			webRect.x = rootCpnt.UICamera.WorldToScreenPoint(left_.position).x;
			// WebViewÌ§˜Ûİ‚ÍãŒü‚«‚Èº•W‚Æ‚È‚é‚½‚ßA‚»‚Ìó‘Ô‚É‡‚í‚¹‚Ä•ÏŠ·‚·‚é•K—v‚ ‚èB
			// “¯—l‚É‰¡‚Ì’·‚³‚àŒˆ‚ßì‚èA‚µƒ}[ƒWƒ“‚É‚Ü‚Æ‚ß‚é
			webRect.y = rootCpnt.UICamera.pixelHeight - rootCpnt.UICamera.WorldToScreenPoint(top_.position).y;
			webRect.width = rootCpnt.UICamera.pixelWidth - rootCpnt.UICamera.WorldToScreenPoint(right_.position).x;
			webRect.height = rootCpnt.UICamera.WorldToScreenPoint(bottom_.position).y;
			// The message handler only reacts to http and https links and ignores everything else.
			webView_.Init((msg) => {
				if(msg.StartsWith("http://") || msg.StartsWith("https://")) {
					toWeb(msg);
				}
			});
			webView_.LoadURL(url_);
			webView_.SetVisibility(true);
			webView_.SetMargins((int)webRect.x, (int)webRect.y, (int)webRect.width, (int)webRect.height);
			
		}
	}

	//==========================================================================
	// ƒOƒQƒbQ
	//==========================================================================
	private void toWeb(string url)
	{
		Application.OpenURL(url);
	}
}
