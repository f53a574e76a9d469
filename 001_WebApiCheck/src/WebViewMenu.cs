/*
 * Scene that shows one HTML page in a web view, chosen by the menuType entry of the init hash.
 * onStart builds the URL and lays out either a framed window or a full header screen. After one
 * frame it pushes the layout, and the push's delegate opens the web view sized from four anchor
 * transforms. Back closes the web view, pops the layout and deletes the scene, while Home deletes
 * the scene with a toMap flag.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

public class WebViewMenu : WebViewBase
{
	public static readonly string staffCreditKey_g = "staff";

	public static readonly string tosKey_g = "tos";

	public static readonly string helpKey_g = "help";

	public static readonly string copyrightKey_g = "copyright";

	public static readonly string webMenuKey_g = "menuType";

	public static readonly string toInfoKey_g = "infoScreen";

	/// <summary>
	/// Maps each menu key to its HTML place key and header message id. Both layout branches read
	/// the title from here, so any menuType value missing from this table, including the info key,
	/// throws in onStart.
	/// </summary>
	private static readonly Dictionary<string, ViewContainer> containerDic = new Dictionary<string, ViewContainer>
	{
		{
			staffCreditKey_g,
			new ViewContainer("Html_Staff", "HeaderMsg_054")
		},
		{
			tosKey_g,
			new ViewContainer("Html_Tos", "HeaderMsg_112")
		},
		{
			copyrightKey_g,
			new ViewContainer("Html_Copyright", "HeaderMsg_055")
		},
		{
			helpKey_g,
			new ViewContainer("Html_Help", "HeaderMsg_058")
		},
		{
			toInfoKey_g,
			new ViewContainer("Html_Info", "HeaderMsg_045")
		}
	};

	/// <summary>
	/// Remains null when the URL is empty or while RecordManager is playing.
	/// </summary>
	private WebViewObject webView_;

	[SerializeField]
	private Transform left_;

	[SerializeField]
	private Transform top_;

	[SerializeField]
	private Transform right_;

	[SerializeField]
	private Transform bottom_;

	[SerializeField]
	private GameObject windowTop_;

	[SerializeField]
	private GameObject bg_;

	[SerializeField]
	private SpriteText titleText_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		// initHash must be non-null and contain menuType, or this line throws.
		string key = initHash[webMenuKey_g].ToString();
		string url = string.Empty;
		Configs instance = ServiceLocator<Configs>.Instance;
		if (toInfoKey_g == key)
		{
			// Info pages arrive as a full URL in htmlUrl, and its placeholder token is replaced
			// with the configured web view place. Other pages are looked up by PageKey in the HTML
			// place table.
			url = initHash["htmlUrl"].ToString().Replace("SHARED_STATIC_HTML_URL", instance.WebViewPlace);
		}
		else
		{
			url = instance.getFormattedWebViewPlace(Singleton<Html_placeTableAccessor>.Instance.getHtmlPlace(containerDic[key].PageKey));
		}
		string header = string.Empty;
		if (initHash.ContainsKey("openType") && "window" == initHash["openType"].ToString())
		{
			// In window mode the panel moves up 35 units and loses its background and header. A
			// screen-sized mask is placed at the inverse offset, 0.1 forward, so it stays centred
			// on the screen behind the panel.
			Vector3 vector = new Vector3(0f, 35f, 0f);
			base.transform.localPosition += vector;
			bg_.SetActive(false);
			header = "none";
			GameObject gameObject = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
			gameObject.transform.parent = base.transform;
			gameObject.transform.localPosition = Vector3.forward * 0.1f - vector;
			gameObject.transform.localScale = Vector3.one;
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			UIButton component = gameObject.GetComponent<UIButton>();
			component.SetSize(hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f);
			component.CalcSize();
			// Lowering the top anchor by 15 units makes the web view's top margin larger when it
			// is measured later.
			top_.position -= new Vector3(0f, 15f, 0f);
			titleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(containerDic[key].TitleMsgId);
		}
		else
		{
			windowTop_.SetActive(false);
			HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage(containerDic[key].TitleMsgId), toBack, toHome);
			// The id is kept so onClose can pop this back-key action.
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
			header = "header";
		}
		yield return null;
		HudMain.Instance.pushLayout(header, delegate
		{
			if (url.Length > 0)
			{
				RecordManager instance2 = ServiceLocator<RecordManager>.Instance;
				if (!instance2.IsPlay)
				{
					Rect webViewMargin = default(Rect);
					// Each margin is measured in screen pixels from its screen edge to the
					// matching anchor. Screen y grows upward, so the top margin is pixelHeight
					// minus the anchor's y. For example, with pixelHeight 960 and the top anchor
					// at y 900, the top margin is 60.
					webViewMargin.x = Camera.main.WorldToScreenPoint(left_.position).x;
					webViewMargin.y = (float)Camera.main.pixelHeight - Camera.main.WorldToScreenPoint(top_.position).y;
					webViewMargin.width = (float)Camera.main.pixelWidth - Camera.main.WorldToScreenPoint(right_.position).x;
					webViewMargin.height = Camera.main.WorldToScreenPoint(bottom_.position).y;
					webView_ = openWebView(url, webViewMargin);
				}
				if (webView_ != null)
				{
					webView_.transform.parent = base.transform;
				}
			}
		});
		// The optional Action stored here is run by WebViewBase before any link jump.
		if (initHash != null && initHash.ContainsKey(onLinkJumpCallbackKey_g))
		{
			onLinkJumpCallback = (Action)initHash[onLinkJumpCallbackKey_g];
		}
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}

	private void toBack()
	{
		// Does nothing unless this scene is frontmost and not already being deleted, so repeated
		// back presses cannot close it twice.
		if (IsFowardScene && !isDeleting)
		{
			EtceteraTopMenu.closeWebView(webView_);
			HudMain.Instance.popLayout();
			onDelete(null);
		}
	}

	private void toHome()
	{
		Hashtable hashtable = new Hashtable();
		hashtable.Add("toMap", true);
		onDelete(hashtable);
	}

	private class ViewContainer
	{
		public string PageKey
		{
			get;
			private set;
		}

		public string TitleMsgId
		{
			get;
			private set;
		}

		public ViewContainer()
		{
		}

		public ViewContainer(string pageKey, string msgId)
		{
			PageKey = pageKey;
			TitleMsgId = msgId;
		}
	}
}
