/*
 * Base class for HUD scenes that embed a web page. openWebView creates a WebViewObject, loads the
 * URL and places it using pixel margins. It also routes every message the page sends back through
 * one handler. Web URLs and messages with the open-external prefix go to the system browser, and
 * the three fixed tokens jump to my page, the map or battle. Each jump first runs
 * onLinkJumpCallback, which a subclass may set, so the owner can act before scenes are torn down.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class WebViewBase : HudScenePrefab
{
	private static readonly string toMypageMsg_g = "toMypage";

	private static readonly string toMapMsg_g = "toMap";

	private static readonly string toBattleMsg_g = "toBattle";

	public static readonly string onLinkJumpCallbackKey_g = "onLinkJumpCallback";

	protected Action onLinkJumpCallback;

	protected WebViewObject openWebView(string url, Rect webViewMargin)
	{
		WebViewObject webViewObject = new GameObject("webview").AddComponent<WebViewObject>();
		// Messages are tested in order, and anything that is not a URL, the external prefix or an
		// exact token is ignored. For the external prefix, the text after the 14-character
		// "open-external:" is what gets opened.
		webViewObject.Init(delegate(string msg)
		{
			if (msg.StartsWith("http://") || msg.StartsWith("https://"))
			{
				toWeb(msg);
			}
			else if (msg.StartsWith("open-external:"))
			{
				string externalUrl = msg.Substring("open-external:".Length);
				Application.OpenURL(externalUrl);
			}
			else if (msg == toMypageMsg_g)
			{
				toMypage();
			}
			else if (msg == toMapMsg_g)
			{
				toMap();
			}
			else if (msg == toBattleMsg_g)
			{
				toBattle();
			}
		});
		webViewObject.LoadURL(url);
		webViewObject.SetVisibility(true);
		// The Rect carries four margins rather than a position and size: x is left, y is top,
		// width is right and height is bottom, each truncated to whole pixels.
		webViewObject.SetMargins((int)webViewMargin.x, (int)webViewMargin.y, (int)webViewMargin.width, (int)webViewMargin.height);
		return webViewObject;
	}

	private void toMypage()
	{
		if (onLinkJumpCallback != null)
		{
			onLinkJumpCallback();
		}
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		HudMain instance2 = HudMain.Instance;
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		// If the map is in edit mode and its edit state machine is still in its init state, the
		// jump is deferred. Scenes are cleared, and the my-page call is stored to run when the
		// edit state enters normal.
		if (politicMap.IsModeEdit && politicMap.Edit.Fsm.equals(politicMap.Edit.StateInit))
		{
			sceneManager.removeAllScene();
			politicMap.Edit.NormalStateEnterAction = delegate
			{
				instance2.Politic.toMyPage();
			};
			return;
		}
		// Otherwise the HUD is reset to the politic layout, with back-key actions cleared and the
		// default scene end callback run, before moving to my page.
		sceneManager.removeAllScene();
		instance2.clearLayout();
		instance2.clearAndroidBackKeyAction();
		instance2.replaceLayout("politic");
		instance2.CallbackHolder.DefaultSceneEndCallback();
		instance2.Politic.toMyPage();
	}

	private void toMap()
	{
		if (onLinkJumpCallback != null)
		{
			onLinkJumpCallback();
		}
		HudMain hudMain = HudMain.Instance;
		hudMain.Generic.goHome();
	}

	private void toBattle()
	{
		if (onLinkJumpCallback != null)
		{
			onLinkJumpCallback();
		}
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		HudMain instance2 = HudMain.Instance;
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		// This follows the same deferral rule as toMypage, but the stored action opens battle from
		// the grand menu.
		if (politicMap.IsModeEdit && politicMap.Edit.Fsm.equals(politicMap.Edit.StateInit))
		{
			sceneManager.removeAllScene();
			politicMap.Edit.NormalStateEnterAction = delegate
			{
				instance2.Generic.GrandMenu.onBattle();
			};
			return;
		}
		sceneManager.removeAllScene();
		instance2.clearLayout();
		instance2.clearAndroidBackKeyAction();
		instance2.replaceLayout("politic");
		instance2.CallbackHolder.DefaultSceneEndCallback();
		instance2.Generic.GrandMenu.onBattle();
	}

	/// <summary>
	/// Clears all scenes, then pushes the named prefab from the global asset bundle with the
	/// previous scene kept visible. When that scene ends, the default end callback runs and the
	/// politic HUD layout is restored.
	/// </summary>
	private void pageJump(string prefab, Hashtable initHash = null)
	{
		removeAllScenes();
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", prefab), initHash, null, delegate
		{
			HudMain hudMain = HudMain.Instance;
			hudMain.CallbackHolder.DefaultSceneEndCallback();
			hudMain.Politic.setPoliticHudLayout();
		});
	}

	private void toWeb(string url)
	{
		Application.OpenURL(url);
	}

	protected override IEnumerator onStart(Hashtable initHash)
	{
		yield break;
	}
}
