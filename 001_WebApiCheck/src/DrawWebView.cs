/*
 * Shows the page at the stored url in this object's WebViewObject at start, then hides the view
 * once its message_ field reads "touch", checked every frame.
 */
using UnityEngine;

public class DrawWebView : MonoBehaviour {

	private WebViewObject webViewObject;
	private string url = "http://webview.example/page/click.html";  

	void Start () {
		webViewObject = GetComponent<WebViewObject>();

		webViewObject.Init(cb: cb);
		webViewObject.LoadURL (url);
		webViewObject.SetVisibility (true);
		webViewObject.SetPosition (10, 20, 600, 200);
	}
	private void cb (string x) {
	}
	void Update () {
		if (webViewObject.message_ == "touch") {
			webViewObject.SetVisibility (false);
		}
	}
}
