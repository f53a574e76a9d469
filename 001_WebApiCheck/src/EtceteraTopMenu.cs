/*
 * Drives the miscellaneous top menu. onStart hides one button when the defines table reports
 * "inreview", builds the link list, sets up the header and the Android back key, and fills twelve
 * button labels. After one frame it binds each button's tap to a handler. Most handlers play a
 * click sound, push an empty layout, and then push a prefab scene whose end routes through
 * endCallback, which pops that layout again. The static helpers create, show and destroy a
 * standalone web view and dispatch the messages its page sends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class EtceteraTopMenu : MultiMenuBase
{
	/// <summary>
	/// Message strings the Init callback in openWebView compares against by value; any other
	/// message is ignored.
	/// </summary>
	private static readonly string toMypageMsg_g = "toMypage";
	private static readonly string toMapMsg_g = "toMap";
	private static readonly string toBattleMsg_g = "toBattle";
	
	private SoundPlayer soundPlayer_;
	private Dictionary<string, System.Action> etcMenus_;

    /// <summary>
    /// buttons_ and buttonText_ share indexes. onStart touches indexes 0 through 11 in both, so
    /// each array needs at least twelve entries or it throws.
    /// </summary>
    [SerializeField] private UIButton[] buttons_;
    [SerializeField] private SpriteText[] buttonText_;
    [SerializeField] private LinkListRoot viewRoot_;
    private List<string> menuKeys_;

	// Webview
	private GameObject webViewMenu_ = null;
	
	protected override IEnumerator onStart( Hashtable initHash )
	{
		string appleState = Singleton<DefinesTableAccessor>.Instance.getString("applestateNest");
		// buttons_[3] is the entry whose tap calls toEventCode. It is hidden only when the value
		// is exactly "inreview".
		if (!string.IsNullOrEmpty(appleState) && appleState == "inreview")
		{
			buttons_[3].gameObject.SetActive(false);
		}

		// StartCoroutine runs the link list's onStart up to its first yield immediately, and that
		// routine has none before yield break. The list and the shared link table are therefore
		// set up before this method continues, and toOfficialSite reads from that table.
		this.StartCoroutine(viewRoot_.onStart(initHash));
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string headerTitle = messageTable.getMessage("HeaderMsg_043");
		HudMain.Instance.pushLayout("header", (obj) => 
		                            {
		});
		// The first two callbacks both go back, and the third opens the help window for a fixed
		// page key.
		HudMain.Instance.Generic.setupHeader(
			headerTitle,
			() => {  onBack(); }, 
			() => {  onBack(); }, 
			() => {
				HudMain.Instance.Generic.openHelpWindow("Html_Guide32");
			});
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => { onBack(); });
		
		// Loaded once here and reused by toStaffRoll, toCopyright, toTos and toHelp, so those
		// depend on onStart having run. toInfomation loads the same asset name itself instead.
		webViewMenu_ = SceneResources.load<GameObject>("globalAssets.unity3d","webViewMenu");

        buttonText_[0].Text = messageTable.getMessage("HeaderMsg_061");
        buttonText_[1].Text = messageTable.getMessage("HeaderMsg_110");
        buttonText_[2].Text = messageTable.getMessage("HeaderMsg_074");
        buttonText_[3].Text = messageTable.getMessage("HeaderMsg_059");
        buttonText_[4].Text = messageTable.getMessage("HeaderMsg_056");
        buttonText_[5].Text = messageTable.getMessage("HeaderMsg_073");
        buttonText_[6].Text = messageTable.getMessage("HeaderMsg_055");
        buttonText_[7].Text = messageTable.getMessage("HeaderMsg_058");
        buttonText_[8].Text = messageTable.getMessage("HeaderMsg_054");
        buttonText_[9].Text = messageTable.getMessage("HeaderMsg_076");
        buttonText_[10].Text = messageTable.getMessage("HeaderMsg_075");
        buttonText_[11].Text = messageTable.getMessage("HeaderMsg_060");

        defaultTitle_ = messageTable.getMessage("HeaderMsg_043");
		pageTitle_ = messageTable.getMessage("HeaderMsg_063");

        var orderList = new List<KeyValuePair<string, int>>();
        orderList.Sort((KeyValuePair<string, int> x, KeyValuePair<string, int> y) => { return x.Value - y.Value; });
        menuKeys_ = new List<string>();
        foreach (var item in orderList)
        {
            menuKeys_.Add(item.Key);
        }
		// Everything after this yield runs a frame later. Taps are bound only then, and
		// soundPlayer_ is assigned only then, so the public toInfomation must not be reached
		// before it.
		yield return null;

        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		// Each delegate reacts only to TAP events and calls the handler whose label sits at the
		// same index.
		buttons_[0].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toSoundPushGemSetting();
			} } );
		buttons_[1].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toCoinConfirm();
			} } );
		buttons_[2].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toLoginStamp();
			} } );
		buttons_[3].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toEventCode();
			} } );
		buttons_[4].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toTos();
			} } );
		buttons_[5].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toDataTransfer();
			} } );
		buttons_[6].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toCopyright();
			} } );
		buttons_[7].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toHelp();
			} } );
		buttons_[8].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toStaffRoll();
			} } );
		buttons_[9].SetInputDelegate((ref POINTER_INFO ptr) => 
		                             {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toSns();
			} } );
		buttons_[10].SetInputDelegate((ref POINTER_INFO ptr) => 
		                              {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toOfficialSite();
			} } );
		buttons_[11].SetInputDelegate((ref POINTER_INFO ptr) => 
		                              {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toInquiry();
			} } );
    }

    /// <summary>
    /// Pattern shared by most handlers: play the click sound, push an empty "none" layout, and
    /// inside its callback load a prefab and push it as a scene with endCallback, which pops that
    /// layout.
    /// </summary>
    private void toSoundPushGemSetting()
    {
        soundPlayer_.sePlay("nt_sys_000");

        HudMain.Instance.pushLayout("none", (obj) =>
        {
            GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "SoundPushGemPrefab");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, endCallback);
        });
    }

    /// <summary>
    /// Entry point used by the announcement rows. It passes the item's HtmlUrl to the web view menu
    /// under the info key and refreshes the row's color before the push.
    /// </summary>
    public void toInfomation(AnnounceItem item, AnnounceObject b)
    {
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			Hashtable hash = new Hashtable ();
			hash.Add(WebViewMenu.webMenuKey_g, WebViewMenu.toInfoKey_g);
			hash.Add("htmlUrl", item.HtmlUrl);

            GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "webViewMenu");

            updateColor(item, b);


            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, hash, null, endCallback);
        });
    }

	/// <summary>
	/// Tints the row background only when the seen flag is exactly the string "false"; any other
	/// value, including null, gives white.
	/// </summary>
	private void updateColor(AnnounceItem a ,AnnounceObject b)
	{
		HudNewMarkerManager hudInstance = Singleton <HudNewMarkerManager>.Instance;
		if(hudInstance.getnewsBeSeen(a.Id) == "false"){
			b.BgButton_.SetColor(new Color(1f,0.94f,0.78f,1f));
		}else{
			b.BgButton_.SetColor(Color.white);
		}
	}

    private void toEventCode()
    {
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			// Passes an empty table rather than null, unlike the other prefab handlers.
			Hashtable hash = new Hashtable ();
            GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "codeInput");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, hash, null, endCallback);
        });
    }
	private void toFriendCode()
	{
	}
	/// <summary>
	/// Differs from toCopyright, toTos and toHelp only in the web menu key; all four push the
	/// shared webViewMenu_.
	/// </summary>
	private void toStaffRoll()
	{
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			Hashtable hash = new Hashtable ();
			hash.Add (WebViewMenu.webMenuKey_g, WebViewMenu.staffCreditKey_g);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev (webViewMenu_, hash, null, endCallback);
		});
	}
	private void toCopyright()
	{
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			Hashtable hash = new Hashtable ();
			hash.Add (WebViewMenu.webMenuKey_g, WebViewMenu.copyrightKey_g);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev (webViewMenu_, hash, null, endCallback);
		});
	}
    private void toTos()
    {
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			Hashtable hash = new Hashtable ();
			hash.Add (WebViewMenu.webMenuKey_g, WebViewMenu.tosKey_g);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev (webViewMenu_, hash, null, endCallback);
		});
    }
	private void toHelp()
	{
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			Hashtable hash = new Hashtable ();
			hash.Add (WebViewMenu.webMenuKey_g, WebViewMenu.helpKey_g);
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev (webViewMenu_, hash, null, endCallback);
		});
	}
    private void toOfficialSite()
    {
        soundPlayer_.sePlay("nt_sys_000");
		// No layout is pushed here, so endCallback is not involved. The URL is read under key "7"
		// from the link table that viewRoot_.onStart set up.
		string url = Singleton<Linklist_settingsTableAccessor> .Instance.getUrl ("7");
		openBrowser(url);
    }
    private void toLoginStamp()
    {
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
            GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "lookLoginStamp");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, endCallback);
        });
    }
    private void toCoinConfirm()
    {
        soundPlayer_.sePlay("nt_sys_000");
		ConnectingPanel panel = ServiceLocator<ConnectingPanel> .Instance;
		
		HudMain.Instance.pushLayout("none", (obj) =>
		{
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "coinConfirm");

          // The loading panel is shown and input locked before the push. Only the third-argument
          // callback hides the panel and unlocks input, so input stays locked until that callback
          // runs.
          panel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
                ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, (prefabObj) =>
				{
					panel.onDisable();
					UIManager.instance.UnlockInput();
				}, endCallback);
        });
    }

	private void toInquiry()
	{
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "EtcInquiryWindow");

            // Unlike the other handlers, this one uses the visiblePrev push.
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, null, null, endCallback);
        });
	}

    private void toDataTransfer()
    {
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
            GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "dataTransfer");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, endCallback);
        });
    }

    private void toSns()
    {
        soundPlayer_.sePlay("nt_sys_000");
        HudMain.Instance.pushLayout("none", (obj) =>
        {
            GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "snsConnect");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null, null, endCallback);
        });
    }



    /// <summary>
    /// Reached only from endCallback, when the hash handed back carried the "toMap" key.
    /// </summary>
    private void toBack( Hashtable hash )
	{
		onDelete (hash);
		viewRoot_.onClose ();
	}

	/// <summary>
	/// Always pops the layout the handler pushed; a null hash does nothing more. The "toMap" key is
	/// removed before the hash is passed on to onDelete.
	/// </summary>
	private void endCallback( Hashtable hash )
	{
		HudMain.Instance.popLayout (null);
		if (hash != null && hash.ContainsKey ("toMap") == true)
		{
			hash.Remove("toMap");
			toBack (hash);
		}
	}
	/// <summary>
	/// Creates a new "webview" GameObject on every call, so the caller owns the returned object and
	/// releases it with closeWebView.
	/// </summary>
	public static WebViewObject openWebView( string url, Rect webViewMargin)
	{
		WebViewObject webViewObj = null;

		webViewObj = new GameObject ("webview").AddComponent<WebViewObject> ();
		webViewObj.Init (
			(msg) => 
			{
				if(msg == toMypageMsg_g)
				{
					toMypage ();
				}
				else if(msg == toMapMsg_g)
				{
					toMap ();
				}
				else if(msg == toBattleMsg_g)
				{
					toBattle ();
				}
			});
		webViewObj.LoadURL (url);
		webViewObj.SetVisibility (true);
		// The Rect's four fields are reused as left, top, right and bottom margins and truncated
		// by the cast; for example, x = 12.9 gives 12.
		webViewObj.SetMargins ((int)webViewMargin.x, (int)webViewMargin.y, (int)webViewMargin.width, (int)webViewMargin.height);

		return webViewObj;
	}
	private static void toMypage()
	{

	}
	private static void toMap()
	{

	}
	private static void toBattle()
	{

	}
	/// <summary>
	/// A null argument returns without effect. Otherwise the view is hidden before its GameObject
	/// is destroyed.
	/// </summary>
	public static void closeWebView(WebViewObject webViewObj)
	{
		if (webViewObj == null) 
		{
			return;
		}
		webViewObj.SetVisibility (false);
		
		Object.Destroy(webViewObj.gameObject);
		
	}
	private void openBrowser(string url)
	{
		Application.OpenURL (url);
	}

}
