/*
 * Runs the quest-select screen. onStart wires the panels and reads the opening parameters into a
 * new data holder, then creates the state manager. It fetches the unlock info that fills the
 * per-type data and the menu, picks the starting quest type from the pre-open data, and starts the
 * union raid announcement. LateUpdate ticks the state manager, the menu and the cure panel each
 * frame until deletion. Menu taps switch type directly for Pvp and only after a maintenance check
 * otherwise. The guide and announcement windows take turns through the isOpeningModalWindow flag.
 * fadeOut and fadeIn move the view off-screen and back under a screen fade.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


/** <summary>
  * インゲーム前のクエスト選択画面ビュー
  * </summary>
  */
public class QuestSelectView : HudScenePrefab
{
	/// <summary>
	/// Pvp is the fallback whenever a requested type is closed or missing, and it is never passed
	/// through the maintenance check.
	/// </summary>
	public enum QuestType
	{
		None,
		Pvp,
		Story,
		Event,
		Raid,
		Coop,
	}

	public static GameObject loadPrefab()
	{
		return SceneResources.load<GameObject>("questSelectView");
	}


	/// <summary>
	/// When this key is present in the start hash, onStart hides the view with fadeOut before
	/// building anything.
	/// </summary>
	public const string onFadeKey_g = "onFade";

	/// <summary>
	/// Set once at the end of onStart; while it is false, openOnTimeGuide opens nothing.
	/// </summary>
	public bool isShowOnetimeGuide_ = false;	// ワンタイムガイド表示フラグ


	[SerializeField]
	private QuestSelectObjectHolder objectHolder_	= null;

	// 内部データ
	private QuestSelectDataHolder dataHolder_				= null;
	private QuestSelectSceneChanger sceneChanger_			= null;
	private QuestSelectApiManager apiManager_				= null;
	private QuestSelectStateManager stateManager_			= null;
	private UnionRaidAnnouncer unionRaidAnnounce_			= null;

	/// <summary>
	/// Lock held while the guide or the union raid announcement is open, so that only one of them
	/// shows at a time.
	/// </summary>
	private bool isOpeningModalWindow						= false;	// 共通ウィンドウ開いてるか 
	/// <summary>
	/// True only between fadeOut and fadeIn. This makes fadeIn a no-op otherwise, so the 10000-unit
	/// offset is never reversed twice.
	/// </summary>
	private bool isFadeing									= false;



	protected override IEnumerator onStart(Hashtable initHash)
	{
		objectHolder_.setup(this);
		objectHolder_.hideAllPanel();

		objectHolder_.StateMenu.setButtonCallback(stateMenuButtonCallback);

		objectHolder_.CurePanel.setup();

		objectHolder_.BgPanel.setMask();



		// initHash may be null; the Hashtable check below guards the key lookup.
		HashAccessor initHa = new HashAccessor(initHash);

		dataHolder_ = new QuestSelectDataHolder();

		// Pre-open data must be stored before the state manager is set up, and before the checks
		// after setupQuestType read it.
		dataHolder_.PreOpenData.setData(initHa);

		sceneChanger_ = Singleton<QuestSelectSceneChanger>.Instance;
		sceneChanger_.setSceneDeleteDelegate(onDelete);

		apiManager_ = Singleton<QuestSelectApiManager>.Instance;
		apiManager_.clear();

		stateManager_ = new QuestSelectStateManager();
		stateManager_.setup(objectHolder_, dataHolder_, sceneChanger_);

		unionRaidAnnounce_ = new UnionRaidAnnouncer();

		if (initHa.Hashtable != null && initHa.hasKey(onFadeKey_g))
		{
			/* 初期アクセス処理を関数化する前と比べ、
			   webviewから遷移すると1フレーム間、暗い瞬間が発生するようになったので
			   見やすいよう、表示を隠しておくように変更 */
			IEnumerator fadeOut_ = fadeOut();
			// Draining fadeOut frame by frame makes onStart wait out the whole 0.25 s fade before
			// continuing.
			while (fadeOut_.MoveNext()) { yield return null; }
		}

		HudMain.Instance.pushLayout("header_quest");

		System.Action homeDelegate = () => { QuestSelectSceneChanger.toHome(); };
		HudMain.Instance.Generic.setupHeader(string.Empty, null, homeDelegate, null);

		// The returned id is kept so onClose can pop exactly this back-key action.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(androidBackKeyAction);

		var msgTa = Singleton<MessageTableAccessor>.Instance;

		HudUtil.setButtonDelegate(objectHolder_.HelpButton, "nt_sys_000", QuestSelectSceneChanger.openHelpWindow);
		objectHolder_.HelpButton.Text = msgTa.getMessage("SystemMsg_Help");

		// メインメニューボタンの設定
		IEnumerator itor = setupQuestType();
		// This must finish first: checkCanPreOpen reads the IsOpen flags that setupQuestType
		// stores.
		while (itor.MoveNext()) { yield return null; }

		var preOpenData = dataHolder_.PreOpenData;

		// Runs before setupPreOpenStage, so a request for a closed type is cleared and reported
		// before the starting state is chosen.
		bool canPreOpen = checkCanPreOpen(preOpenData);
		
		setupPreOpenStage(preOpenData);

		// タワー特攻ボーナス初期化
		objectHolder_.PvpPanel.setupCrownBonus();

		// The guide is allowed only when the pre-open check passed and no area id is preset. A
		// preset story area, for example, gives false.
		isShowOnetimeGuide_ = canPreOpen && !dataHolder_.PreOpenData.HasAreaId;

        // Started but not awaited. The announcement waits for the modal lock on its own.
        StartCoroutine(openUnionRaidAnnounceWindow());
    }


	void LateUpdate()
	{
		// isDeleting stops all per-frame ticking once the scene is being removed.
		if (isDeleting)
		{
			return;
		}

		var deltaTime = Time.deltaTime;

		stateManager_.update();

		objectHolder_.StateMenu.update(deltaTime);

		objectHolder_.CurePanel.update();
	}

	protected override IEnumerator onClose()
	{
		stateManager_.free();
		objectHolder_.free();

		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		yield break;
	}


	private void androidBackKeyAction()
	{
		// The back key is ignored while a request is pending, so home is never opened in the
		// middle of a reply.
		if (apiManager_.isWaitingResponse)
		{
			return;
		}

		QuestSelectSceneChanger.toHome();
	}

	#region クエストタイプ

	private IEnumerator setupQuestType()
	{
		HashAccessor resultHa = null;

		apiManager_.getUnlockInfo((result) =>
		{
			resultHa = result;
		});

		// The loop ends only when the callback delivers a non-null result, so this waits as long
		// as the request takes.
		while (resultHa == null)
		{
			yield return null;	
		}

		var maintenance = Singleton<MainteAnnounce>.Instance;

		var unlockInfoHa = resultHa.getHashAccessor("unlock_info");

		dataHolder_.PvpData.setData(	unlockInfoHa.getHashAccessor("pvp"),		maintenance.isMaintenannce(MainteAnnounce.MainteType.Pvp));
		dataHolder_.StoryData.setData(	unlockInfoHa.getHashAccessor("quest"),		maintenance.isMaintenannce(MainteAnnounce.MainteType.Quest));
		dataHolder_.EventData.setData(	unlockInfoHa.getHashAccessor("event_quest"),maintenance.isMaintenannce(MainteAnnounce.MainteType.EventQuest));
		dataHolder_.RaidData.setData(	unlockInfoHa.getHashAccessor("raidboss"),	maintenance.isMaintenannce(MainteAnnounce.MainteType.Raid));
		dataHolder_.CoopData.setData(unlockInfoHa.getHashAccessor("coop_quest"), maintenance.isMaintenannce(MainteAnnounce.MainteType.Coop));

		objectHolder_.StateMenu.viewUpdate(dataHolder_);

		unionRaidAnnounce_.SetData(resultHa.getHashAccessor("nview_union_raidboss"));

		// When the union raid announcement has entries, PreOpenData is reloaded from an empty
		// table, which discards the opening target read in onStart.
		if (resultHa.getHashAccessor("nview_union_raidboss").Count > 0)
		{
			var ha = new HashAccessor(new Hashtable());

			dataHolder_.PreOpenData.setData(ha);
		}
    }


	private bool checkCanPreOpen(QuestSelectDataHolder.PreOpenDataHolder preOpenData)
	{
		// A closed Event, Raid or Coop request falls back to Pvp: its pre-open data is cleared, a
		// closed notice is shown, and false is returned. Story is not checked for openness.
		bool canOpen = true;

		var type = QuestType.None;

		switch (preOpenData.Type)
		{
		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story:
			type = QuestType.Story;
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Event:
			if (dataHolder_.EventData.IsOpen)
			{
				type = QuestType.Event;
			}
			else
			{
				type = QuestType.Pvp;
				canOpen = false;
				preOpenData.clear();

				openCloseTypeWindow(QuestType.Event);
			}
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid:
			if (dataHolder_.RaidData.IsOpen)
			{
				type = QuestType.Raid;
			}
			else
			{
				type = QuestType.Pvp;
				canOpen = false;
				preOpenData.clear();

				openCloseTypeWindow(QuestType.Raid);
			}
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Coop:
			if (dataHolder_.CoopData.IsOpen)
			{
				type = QuestType.Coop;
			}
			else
			{
				type = QuestType.Pvp;
				canOpen = false;
				preOpenData.clear();

				openCloseTypeWindow(QuestType.Coop);
			}
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.None:
		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.MiniRanking:
		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.ChampTop:
			type = QuestType.Pvp;
			break;
		}

		if (type != QuestType.Pvp)
		{
			System.Action<bool> dg = (isSuccess) =>
			{
				if ( !isSuccess )
				{
					canOpen = false;
					preOpenData.clear();
				}
			};

			// canOpen changed by the delegate reaches the return value only if
			// checkMaintenanceByCommonWindow calls the delegate before returning.
			QuestSelectSafeChecker.checkMaintenanceByCommonWindow(QuestSelectSafeChecker.getMainteType(type), dg);
		}

		return canOpen;
	}


	/// <summary>
	/// Maps the pre-open type to a quest type with no open or maintenance checks, so it relies on
	/// checkCanPreOpen having run first.
	/// </summary>
	private void setupPreOpenStage(QuestSelectDataHolder.PreOpenDataHolder preOpenData)
	{
		var type = QuestType.None;

		switch (preOpenData.Type)
		{
		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story:
			type = QuestType.Story;
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Event:
			type = QuestType.Event;
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid:
			type = QuestType.Raid;
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.Coop:
			type = QuestType.Coop;
			break;

		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.None:
		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.MiniRanking:
		case QuestSelectDataHolder.PreOpenDataHolder.OpenType.ChampTop:
			type = QuestType.Pvp;
			break;
		}

		transitionState(type);
	}


	private void stateMenuButtonCallback(QuestType type)
	{
		// Non-Pvp types switch only after a successful maintenance check, and a failed check
		// leaves the current type unchanged.
		if (type == QuestType.Pvp)
		{
			// タワーはメンテナンス判定を行わない
			transitionState(type);
		}
		else
		{
			// 判定結果を受けて遷移するように変更
			System.Action<bool> dg = (isSuccess) =>
			{
				if (isSuccess)
				{
					transitionState(type);
				}
			};

			QuestSelectSafeChecker.checkMaintenanceByCommonWindow(QuestSelectSafeChecker.getMainteType(type), dg);
		}
	}

	private void transitionState(QuestType type)
	{
		// The menu highlight, the quest settings and then the state manager are updated, in that
		// order, for every switch.
		objectHolder_.StateMenu.choice(type);

		setStateToQuestSettings(type);

		stateManager_.transition(type);
	}


	private void setStateToQuestSettings(QuestType type)
	{
		var questSettings = Singleton<PoliticQuestSettings>.Instance;

		// Story and Event configure PoliticQuestSettings; Pvp, Raid and Coop clear it, and None
		// leaves it untouched.
		switch (type)
		{
		case QuestType.Pvp:
			questSettings.clear();
			break;

		case QuestType.Story:
			questSettings.setup(PoliticQuestSettings.QuestType.Story, PoliticQuestSettings.ArchiveBattleType.None);
			break;

		case QuestType.Event:
			questSettings.setup(PoliticQuestSettings.QuestType.Event, PoliticQuestSettings.ArchiveBattleType.None);
			break;

		case QuestType.Raid:
			questSettings.clear();
			break;

		case QuestType.Coop:
			questSettings.clear();
			break;
		}
	}

	#endregion
	

	#region ワンタイムガイド

	/** <summary>
	  * オンタイムガイド表示
	  * </summary>
	  */
	public void openOnTimeGuide(OneTimeGuideManager.Type guideType, bool isOpen = true)
	{
		if (isShowOnetimeGuide_)
		{
			if (isOpen)
			{
				StartCoroutine(openOneTimeGuideWindow(guideType));
			}
		}
	}

	// 同時に開くと挙動がおかしくなるのでここで排他制御
	private IEnumerator _enterCommonWindowOpen()
	{
		// Coroutines run on the main thread, so the check and the set below cannot interleave with
		// another opener.
		while (isOpeningModalWindow)
		{
			yield return null;
		}
		isOpeningModalWindow = true;
	}

	private Coroutine enterModalWindowOpen()
	{
		return StartCoroutine(_enterCommonWindowOpen());
	}

	/// <summary>
	/// Non-blocking variant: it takes the lock only if it is free and reports whether it succeeded.
	/// </summary>
	private bool tryModalWindowOpen()
	{
		if (!isOpeningModalWindow)
		{
			isOpeningModalWindow = true;
			return true;
		}
		else
		{
			return false;
		}
	}

	private void leaveModalWindowOpen()
	{
		isOpeningModalWindow = false;
    }

	private IEnumerator openOneTimeGuideWindow(OneTimeGuideManager.Type guideType)
	{
		// The lock is taken at once when free; otherwise this waits until the other window
		// releases it.
		if (!tryModalWindowOpen())
        {
            yield return enterModalWindowOpen();
        }
        OneTimeGuideManager guideMng = Singleton<OneTimeGuideManager>.Instance;
        yield return StartCoroutine(guideMng.Open(guideType));
        leaveModalWindowOpen();
    }

    private IEnumerator openUnionRaidAnnounceWindow()
    {
		yield return enterModalWindowOpen();
		yield return StartCoroutine(unionRaidAnnounce_.Open());
        leaveModalWindowOpen();
    }
    #endregion

    #region その他
    /// <summary>
    /// Moves the view 10000 units down and fades the screen to white over 0.25 s. The caller must
    /// drain this to wait for the fade.
    /// </summary>
    public IEnumerator fadeOut()
	{
		isFadeing = true;

		gameObject.transform.Translate(0, -10000, 0);
		var fader = ServiceLocator<Fader>.Instance;
		float fadeTime = 0.25f;
		fader.setColor(1f, 1f, 1f);
		fader.play(1f, fadeTime);
		yield return new WaitForSeconds(fadeTime);
	}

	public void fadeIn()
	{
		if (!isFadeing)
		{
			return;
		}

		isFadeing = false;

		// Undoes the offset from fadeOut, cancels a fade still running, and fades back to clear
		// over 0.25 s.
		gameObject.transform.Translate(0, 10000, 0);

		var fader = ServiceLocator<Fader>.Instance;

		if (fader.IsRunning)
		{
			fader.stop();
		}

		float fadeTime = 0.25f;
		fader.play(0f, fadeTime);
	}

	private void openCloseTypeWindow(QuestType type)
	{
		var msgTable = Singleton<MessageTableAccessor>.Instance;

		// Event uses its own title and body. Raid and Coop share one title and a body format with
		// the category name inserted. Any other type leaves the title and message empty.
		string title   = string.Empty;
		string message = string.Empty;
		string buf     = string.Empty;
		string format  = string.Empty;

		switch( type )
		{
		case QuestType.Event:
			title    = msgTable.getMessage("WindowMsg_573_Title");
			message  = msgTable.getMessage("WindowMsg_573_Body");
			break;
		case QuestType.Raid:
			title    = msgTable.getMessage("WindowMsg_468_Title");
			buf      = msgTable.getMessage("SystemMsg_RaidTitle");
			format   = msgTable.getMessage("WindowMsg_468_Body");
			message  = string.Format(format, buf);
			break;
		case QuestType.Coop:
			title = msgTable.getMessage("WindowMsg_468_Title");
			buf = msgTable.getMessage("SystemMsg_daily_mission_coop_category");
			format = msgTable.getMessage("WindowMsg_468_Body");
			message = string.Format(format, buf);
			break;
		}

		string ok = msgTable.getMessage("WindowMsg_OK");

		commonWindow.pushOneButtonWindow(title, message, ok, null, null, 0f, null, true, false);
    }
    #endregion
}
