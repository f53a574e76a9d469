/*
 * Shows a consent window whose title and button labels come from the init hash and whose body is a
 * web page in a native web view. Accepting sends {"ans": "yes"} to the callback. Refusing, or
 * pressing the Escape key, sends {"ans": "no"}. Either answer then destroys the window. Links the
 * page reports as http or https open in the external browser.
 */
using UnityEngine;
using System;
using System.Collections;

public class LoadingTOSWindow : MonoBehaviour
{
	public	static	readonly	string		resYes_				= "yes";
	public	static	readonly	string		resNo_				= "no";
	/// <summary>
	/// Init hash key for the accept button's label.
	/// </summary>
	public	static	readonly	string		acceptKey_			= "accept";	// ;k—p‹–‰Â“™‚ÌƒXƒeƒbƒvî•ñ‚É‚©‚©‚í‚é‚à‚Ì
	public	static	readonly	string		refuseKey_			= "refuse";	// ;k—p‹–‰Â“™‚ÌƒXƒeƒbƒvî•ñ‚É‚©‚©‚í‚é‚à‚Ì
	/// <summary>
	/// Init-hash key names. Of these, only the url key is read in this class.
	/// </summary>
	public	static	readonly	string		openWebViewKey_		= "openWebView";
	public	static	readonly	string		webViewTitleKey_	= "webViewTitle";
	public	static	readonly	string		urlKey_				= "url";

	[SerializeField]	private	SpriteText		titleText_				= null;
	[SerializeField]	private	SpriteText		bodyText_				= null;
	[SerializeField]	private	UIButton		yesButton_				= null;
	[SerializeField]	private	UIButton		noButton_				= null;
	[SerializeField]	private	UIButton		maskButton_				= null;
	[SerializeField]	private	UIButton		closeButton_			= null;
	[SerializeField]	private	Transform		left_					= null;
	[SerializeField]	private	Transform		top_					= null;
	[SerializeField]	private	Transform		right_					= null;
	[SerializeField]	private	Transform		bottom_					= null;
						private	string			url_					= null;
						private	Action<Hashtable>	callback_			= null;
	[SerializeField]	private	WebViewObject	webView_				= null;


	//==========================================================================
	// Update is called once per frame
	//==========================================================================
	private void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape)) {
			onPushNoButton();
		}
	}

	//==========================================================================
	// Å‰‚Éì‚éƒƒ\ƒbƒhB‰Šú‰»‚Æ‚©‚ğ‚â‚é‚Ì‚ÉˆÓ–¡‚Í‚ ‚é‚Ì‚©‚Ë
	//==========================================================================
	public void setup(Hashtable initHash, Action<Hashtable> callback)
	{
		callback_ = callback;

		closeButton_.gameObject.SetActive(false);

		HudUtil.addButtonDelegate(yesButton_, string.Empty, delegate() {
			Hashtable	hash	= new Hashtable();
						hash["ans"]		= resYes_;
			// This checks the callback argument, while the No path checks callback_. Both hold the
			// same delegate. With a null callback, neither button answers or closes the window.
			if(null != callback) {
				callback(hash);
				Destroy(gameObject);
			}
		});
		HudUtil.addButtonDelegate(noButton_, string.Empty, delegate() {
			onPushNoButton();
		});

		titleText_.Text = initHash[commonWindow.titleKey_g].ToString();
		bodyText_.Text = initHash[commonWindow.textKey_g].ToString();
		// The body text is hidden because the web view shows the content in its place.
		bodyText_.gameObject.SetActive(false);
		yesButton_.Text = initHash[acceptKey_].ToString();
		noButton_.Text = initHash[refuseKey_].ToString();

		openWebView(initHash);
	}

	private void onPushNoButton()
	{
		Hashtable	hash	= new Hashtable();
					hash["ans"]		= resNo_;
		if(null != callback_) {
			callback_(hash);
			Destroy(gameObject);
		}
	}

	//==========================================================================
	// WebViewŒÄ‚Ño‚µ
	//==========================================================================
	private void openWebView(Hashtable initHash)
	{
		if(initHash.ContainsKey(urlKey_)) {
			LoadingRoot	rootCpnt	= ServiceLocator<LoadingRoot>.Instance as LoadingRoot;
			// The four fields are filled as margins, not as a rectangle: left, top, right and
			// bottom, in that order, for SetMargins.
			Rect		webRect		= new Rect(0,0,0,0);
			webRect.x = rootCpnt.UICamera.WorldToScreenPoint(left_.position).x;
			// WebViewÌ§˜Ûİ‚ÍãŒü‚«‚Èº•W‚Æ‚È‚é‚½‚ßA‚»‚Ìó‘Ô‚É‡‚í‚¹‚Ä•ÏŠ·‚·‚é•K—v‚ ‚èB
			// “¯—l‚É‰¡‚Ì’·‚³‚àŒˆ‚ßì‚èA‚µƒ}[ƒWƒ“‚É‚Ü‚Æ‚ß‚é
			webRect.y = rootCpnt.UICamera.pixelHeight - rootCpnt.UICamera.WorldToScreenPoint(top_.position).y;
			// The width field holds the right margin: camera pixel width minus the right anchor's
			// screen x.
			webRect.width = rootCpnt.UICamera.pixelWidth - rootCpnt.UICamera.WorldToScreenPoint(right_.position).x;
			// The height field holds the bottom margin, because screen y counts up from the bottom
			// edge.
			webRect.height = rootCpnt.UICamera.WorldToScreenPoint(bottom_.position).y;
			webView_.Init((msg) => {
				// Messages that are not http or https links are ignored.
				if(msg.StartsWith("http://") || msg.StartsWith("https://")) {
					toWeb(msg);
				}
			});
			url_ = initHash[urlKey_].ToString();
			webView_.LoadURL(url_);
			webView_.SetVisibility(true);
			webView_.SetMargins((int)webRect.x, (int)webRect.y, (int)webRect.width, (int)webRect.height);
		}
	}

	//==========================================================================
	// ƒXƒgƒŠ[ƒ~ƒ“ƒOƒAƒZƒbƒgURLì‚Á‚ÄLoad
	//==========================================================================
	private string streamingAssetsPath(string fileName)
	{
		string	url		= Configs.WebViewStreamingAssetsWWWAccessPath + "/";
				url		+= ((ServiceLocator<Configs>.Instance) as Configs).DispLanguage + "/";
				url		+= fileName + ".html";

		return url;
	}

	//==========================================================================
	// ƒOƒQƒbQ
	//==========================================================================
	private void toWeb(string url)
	{
		Application.OpenURL(url);
	}
}
