// Stand-in for the unity-webview plug-in (WebViewObject): no page is loaded or drawn, so the page never sends a message.
using System;
using UnityEngine;

public class WebViewObject : MonoBehaviour
{
    // The last message from the page; no page runs here, so it stays null.
    public string message_;

    public void Init(Action<string> cb = null) { }

    public void LoadURL(string url) { }

    public void SetVisibility(bool v) { }

    public void SetMargins(int left, int top, int right, int bottom) { }

    public void SetPosition(int x, int y, int width, int height) { }
}
