// Stand-in for the unity-webview plug-in (WebViewObject): no page is loaded or drawn (the address asked for is kept), so
// the page never sends a message.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    // The last message from the page; no page runs here, so it stays null.
    public string message_;

    public void Init(Action<string> cb = null) { }

    // The page it was asked to show.
    public string Url { get; private set; }

    public void LoadURL(string url) { Url = url; }

    public void SetVisibility(bool v) { }

    public void SetMargins(int left, int top, int right, int bottom) { }

    public void SetPosition(int x, int y, int width, int height) { }
}
