/*
 * Runs the tour top scene. onStart locks input behind a loading panel, instantiates the
 * TourManager prefab as a child, loads tour data, and builds the resource and story top windows
 * through it. It then sets the top message, the two top buttons, the header and the Android back
 * key before unlocking input. Later calls from the TourManager side switch the top buttons, the
 * message box and the dark background, and onClose frees the manager.
 */
using UnityEngine;
using System.Collections;

/**
 * m0349TourHud.prefab に張り付けるスクリプト.
 */
public class TourHud : HudScenePrefab
{
	/* member */
	// 暗い背景.
	[SerializeField] private UIButton bg_;

	// メッセージボックス.
	[SerializeField] private UIButton messageBg_;

	// 資源収集webの上の探索ボタンテキスト.
	[SerializeField] private UIButton resourceTourTop_;
	
	// ストーリー探索webの上の探索ボタンテキスト.
	[SerializeField] private UIButton storyTourTop_;

	// システム的な.
	GameObject tourManager;

	/// <summary>
	/// Guards toHome so its scene teardown runs at most once.
	/// </summary>
	bool hasGoHome = false;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		UIManager.instance.LockInput();
		
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		
		// 言語設定.
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		{
			resourceTourTop_.Text = messageTable.getMessage("TourMsg_Btn_Dispatch");
			storyTourTop_.Text = messageTable.getMessage("TourMsg_Btn_Chara");

			messageBg_.gameObject.SetActive(false);// 状態に応じて子オブジェクトで色々設定します.
		}
		
		// ツアーマネージャー.
		GameObject tourManagerPrefab = SceneResources.load<GameObject>("globalAssets.unity3d","tourManager");
		tourManager = Instantiate(tourManagerPrefab) as GameObject;
		tourManager.transform.parent = transform;
		tourManager.transform.localPosition = Vector3.zero;
		
		yield return null;

		// setup is given this scene's object before getTourData runs. Both top windows are built
		// only after loading finishes, and initBtns reads the manager's select states after them.
		tourManager.GetComponent<TourManager>().setup(this.gameObject);
		yield return StartCoroutine(tourManager.GetComponent<TourManager>().getTourData());
		
		yield return null;
		// The resource top window is always built before the story one, and each is awaited in
		// turn.
		yield return StartCoroutine(tourManager.GetComponent<TourManager>().createTopAddInWindow(tourAssort.RESOURCE_TOUR));
		yield return StartCoroutine(tourManager.GetComponent<TourManager>().createTopAddInWindow(tourAssort.STORY_TOUR));
		updateMessageBox();

		initBtns();
		
		{
			HudMain.MultiTouchEnable = false;
			HudMain.Instance.pushLayout ("header", null);
			// The header back button goes to toBack, the settings slot is null, and help opens the
			// Html_Guide54 window.
			HudMain.Instance.Generic.setupHeader (
				Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_111"),
				// 戻る.
				delegate() {
					toBack();
				}
				,
				// 設定.
				null,
				// ヘルプ.
				delegate() {
					HudMain.Instance.Generic.openHelpWindow("Html_Guide54");
				}
			);
		
			// Androidの戻るボタン対応
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		}
		
		// Input unlocks and the loading panel hides only after all setup. The one-time tour guide
		// is then started without waiting for it.
		UIManager.instance.UnlockInput();
		panel.onDisable();

		StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.Tour));
	}

	/// <summary>
	/// Each top button reacts only to TAP, unlike the confirm window's buttons. Each starts NORMAL
	/// or DISABLED according to whether TourManager reports that assort as being in its select
	/// state.
	/// </summary>
	private void initBtns()
	{
		resourceTourTop_.SetInputDelegate(delegate(ref POINTER_INFO ptr) {
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
				toResouceTourTopButton();
			}
		});
		bool isResourceTour = tourManager.GetComponent<TourManager>().isSelectState(tourAssort.RESOURCE_TOUR);
		if( isResourceTour ) {
			resourceTourTop_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		} else {
			resourceTourTop_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
		
		storyTourTop_.SetInputDelegate(delegate(ref POINTER_INFO ptr) {
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP) {
				toStoryTourTopButton();
			}
		});
		bool isStoryTour = tourManager.GetComponent<TourManager>().isSelectState(tourAssort.STORY_TOUR);
		if( isStoryTour ) {
			storyTourTop_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		} else {
			storyTourTop_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}

	public void setActiveTopBtn(tourAssort assort)
	{
		if(assort == tourAssort.RESOURCE_TOUR) {
			resourceTourTop_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		} else if (assort == tourAssort.STORY_TOUR) {
			storyTourTop_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		}
	}

	public void setDisactiveTopBtn(tourAssort assort)
	{
		if(assort == tourAssort.RESOURCE_TOUR) {
			resourceTourTop_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		} else if (assort == tourAssort.STORY_TOUR) {
			storyTourTop_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}

	/// <summary>
	/// Always shows the box. SELECT, TOURING and REWARD each set their own message, and any other
	/// state keeps the previous text.
	/// </summary>
	public void updateMessageBox()
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

		TourState.state tourState = tourManager.GetComponent<TourManager>().getTourStateForTopMessage();

		messageBg_.gameObject.SetActive(true);
		switch(tourState) {
		case TourState.state.SELECT:
			messageBg_.Text = messageTable.getMessage("TourMsg_TopDefault");
			break;
		case TourState.state.TOURING:
			messageBg_.Text = messageTable.getMessage("TourMsg_TopTourNow");
			break;
		case TourState.state.REWARD:
			messageBg_.Text = messageTable.getMessage("TourMsg_TopFinish");
			break;
		}
	}



	/// <summary>
	/// Returns null for any assort other than resource or story.
	/// </summary>
	public Transform getTransformTopTourBtn(tourAssort assort)
	{
		if(assort == tourAssort.RESOURCE_TOUR) {
			return resourceTourTop_.transform;
		} else if (assort == tourAssort.STORY_TOUR) {
			return storyTourTop_.transform;
		}
		return null;// エラーではないが、返り値はとりえないでおきたいです.
	}

	/// <summary>
	/// Re-checks the select state at tap time. When the tour is selectable, it plays a sound,
	/// prepares selection data, and opens the resource list with onDelete and displayTopBg as
	/// callbacks. It also hides bg_ until displayTopBg shows it again.
	/// </summary>
	private void toResouceTourTopButton()
	{
		if(tourManager.GetComponent<TourManager>().isSelectState(tourAssort.RESOURCE_TOUR)) {
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			
			tourManager.GetComponent<TourManager>().createSelectTouristData();
			tourManager.GetComponent<TourManager>().createResourceTourListWinodow(onDelete,displayTopBg);
			bg_.Hide (true);
		}
	}

	private void toStoryTourTopButton()
	{
		if(tourManager.GetComponent<TourManager>().isSelectState(tourAssort.STORY_TOUR)) {
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			
			tourManager.GetComponent<TourManager>().createSelectTouristData();
			tourManager.GetComponent<TourManager>().createStoryTourListWinodow(onDelete, displayTopBg);
			bg_.Hide (true);
		}
	}

	public void displayTopBg()
	{
		bg_.Hide (false);
	}
	public void hideTopBg()
	{
		bg_.Hide (true);
	}
	
	public void forceDeleteTourTopWindow()
	{
		onDelete(null);
	}
	
	/// <summary>
	/// Both the header back button and the Android back key come here. Presses are ignored unless
	/// IsFowardScene is true and isDeleting is false. It then makes the same onDelete(null) call
	/// that forceDeleteTourTopWindow makes without any check.
	/// </summary>
	private void toBack()
	{
		if ( !IsFowardScene || isDeleting ) return;

		onDelete(null);
	}

	/// <summary>
	/// Removes all scenes, resets the layout to the Politic HUD, clears every back-key action, and
	/// calls the default scene-end callback.
	/// </summary>
	void toHome()
	{
		if( hasGoHome ) return;

		hasGoHome = true;

		ServiceLocator<SceneManager>.Instance.removeAll();

		HudMain hud = HudMain.Instance;
		hud.clearLayout();
		hud.Politic.setPoliticHudLayout();
		hud.clearAndroidBackKeyAction();

		hud.CallbackHolder.DefaultSceneEndCallback();
	}

	/// <summary>
	/// Frees the TourManager and pops this scene's back-key action before the base close runs.
	/// </summary>
	protected override IEnumerator onClose ()
	{
		tourManager.GetComponent<TourManager>().free();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);// シーンを抜けるときに戻る反応を消す.
		return base.onClose ();
	}
}
