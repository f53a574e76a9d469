/*
 * Two login-time HUD windows. LoginMastersStageResultWindow has a talking character read queued
 * lines from a layout table in phases: lines for the current phase are queued, each tap or
 * back-key press shows the next one, and an empty queue moves `state` on, until the last phase
 * closes the window. LoginOneTimeWindow.create requests login information through the RPC queue,
 * keeps the parsed result in a static field and pushes the window prefab. onStart then reads that
 * static data to show either a web page or a list of text lines, and fills in counts of reports
 * and announcements. The statics hold for one window at a time, and onClose resets them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LoginMastersStageResultWindow : HudScenePrefab
{
	/// <summary>
	/// Each value is the first layout-table key of a phase, and that phase reads consecutive
	/// integer keys from there; LastSeason reads 30, 31, 32 and so on until a key is missing.
	/// </summary>
	private enum NoahLayoutStartId
	{
		FirstSeason,
		LastSeason = 30,
		NextSeason = 60
	}

	private enum State
	{
		FirstMessage,
		ResultWindow,
		NextSeasonMessage
	}

	[SerializeField]
	private MastersStageResultWindow resultWindow_;

	[SerializeField]
	private TalkingMecanimCharacter talkingChr_;

	[SerializeField]
	private GameObject messageRoot_;

	[SerializeField]
	private SpriteText talkWindowMessage_;

	/// <summary>
	/// Layout ids still to show in the current phase; setNoahLayoutId replaces it and toNextMessage
	/// drains it.
	/// </summary>
	private Queue<int> talkLayoutId;

	private UIButton talkWindowMaskButton;

	private UIButton bgMaskButton;

	private HudRoot hudRoot;

	private Crown_reset_layoutTableAccessor layoutTable;

	private State state;

	/// <summary>
	/// Runs when the current phase's queue is empty (from onNextButton) or when the result window
	/// calls back, since it is passed to resultWindow_.Setup. Each setup method refills the queue
	/// and shows its first line right away.
	/// </summary>
	private void ChangeState()
	{
		switch (state)
		{
		case State.FirstMessage:
			state = State.ResultWindow;
			setupResultWindow();
			break;
		case State.ResultWindow:
			state = State.NextSeasonMessage;
			setupNextSeason();
			break;
		case State.NextSeasonMessage:
			onDelete(null);
			break;
		default:
			onDelete(null);
			break;
		}
	}

	/// <summary>
	/// The order matters: layoutTable must exist before setupResultWindow reads it, and createMask
	/// must run before setTapActionInMask clones its button. The state is set straight to
	/// ResultWindow, so the FirstMessage branch of ChangeState is not reached from here.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		layoutTable = new Crown_reset_layoutTableAccessor();
		hudRoot = ServiceLocator<HudRoot>.Instance;
		createMask(hudRoot.ScreenWidthHalf, hudRoot.ScreenHeightHalf);
		setTapActionInMask();
		resultWindow_.Setup(initHash, ChangeState);
		adjustNoahPosition(hudRoot.ScreenHeightHalf);
		state = State.ResultWindow;
		setupResultWindow();
		// The back key advances the dialogue in the same way as a tap on the talk window.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(delegate
		{
			onNextButton();
		});
		yield break;
	}

	private void setupOnlyFirstSeazon()
	{
		resultWindow_.SetActive(false);
		setNoahLayoutId(NoahLayoutStartId.FirstSeason);
		onNextButton();
	}

	private void setupResultWindow()
	{
		resultWindow_.SetActive(true);
		setNoahLayoutId(NoahLayoutStartId.LastSeason);
		onNextButton();
	}

	private void setupNextSeason()
	{
		resultWindow_.SetActive(false);
		setNoahLayoutId(NoahLayoutStartId.NextSeason);
		onNextButton();
	}

	/// <summary>
	/// Builds a full-screen tap blocker 15 units behind the window's origin; the size is twice the
	/// half extents, so a half width of 480 gives a width of 960.
	/// </summary>
	private void createMask(float screenWidthHalf, float screenHeightHalf)
	{
		GameObject mask = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		mask.transform.parent = base.transform;
		mask.transform.localPosition = Vector3.back * 15f;
		mask.transform.localScale = Vector3.one;
		bgMaskButton = mask.GetComponent<UIButton>();
		bgMaskButton.SetSize(screenWidthHalf * 2f, screenHeightHalf * 2f);
		bgMaskButton.CalcSize();
	}

	private void setTapActionInMask()
	{
		// Clones the background mask, so bgMaskButton must already be set. The clone is made
		// transparent and placed under messageRoot_, where it catches taps that advance the
		// dialogue.
		talkWindowMaskButton = UnityEngine.Object.Instantiate(bgMaskButton);
		talkWindowMaskButton.transform.parent = messageRoot_.transform;
		talkWindowMaskButton.transform.localPosition = Vector3.forward * 4f;
		talkWindowMaskButton.transform.localScale = Vector3.one;
		talkWindowMaskButton.Color = Color.clear;
		talkWindowMaskButton.SetValueChangedDelegate(delegate
		{
			onNextButton();
		});
	}

	private void adjustNoahPosition(float screenHeightHalf)
	{
		// Moves the character to make up for the gap between the real and base screen heights;
		// with a half height of 400 and a base height of 640, the offset is 80 and the character
		// moves down 80 units.
		float offset = screenHeightHalf - Configs.baseScreenHeight_g / 2f;
		talkingChr_.gameObject.transform.localPosition -= new Vector3(0f, offset, 0f);
		talkingChr_.setup();
	}

	/// <summary>
	/// Rebuilds the queue from startId upward and stops at the first missing key, with at most
	/// layoutTable.Count entries. With keys 30, 31 and 32 present and 33 absent, LastSeason queues
	/// 30, 31, 32.
	/// </summary>
	private void setNoahLayoutId(NoahLayoutStartId firstIndexId)
	{
		int startId = (int)firstIndexId;
		talkLayoutId = new Queue<int>();
		for (int i = startId; i < startId + layoutTable.Count; i++)
		{
			if (!layoutTable.ContainsKey(i.ToString()))
			{
				break;
			}
			talkLayoutId.Enqueue(i);
		}
	}

	/// <summary>
	/// Returns false when the phase has no lines left, which tells onNextButton to change state.
	/// </summary>
	private bool toNextMessage()
	{
		if (talkLayoutId.Count == 0)
		{
			return false;
		}
		int id = talkLayoutId.Dequeue();
		displayTalkMessage(id);
		playTalkAnim(id);
		return true;
	}

	/// <summary>
	/// When the queue is empty, ChangeState sets up the next phase, and that phase calls back into
	/// here. A phase with no table entries goes straight on to the following one, and after the
	/// last phase the window is deleted.
	/// </summary>
	private void onNextButton()
	{
		if (!toNextMessage())
		{
			ChangeState();
		}
	}

	private void displayTalkMessage(int id)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string messageId = layoutTable.getMessageId(id.ToString());
		// With no message id, the talk window is hidden, but the animation and voice for this id
		// still play.
		if (!string.IsNullOrEmpty(messageId))
		{
			messageRoot_.SetActive(true);
			talkWindowMessage_.Text = instance.getMessage(messageId);
		}
		else
		{
			messageRoot_.SetActive(false);
		}
	}

	private void playTalkAnim(int id)
	{
		string key = id.ToString();
		// The table's animation ids are cast to int before they are passed to the overload below.
		playTalkAnim((int)layoutTable.getEyeAnimId(key), (int)layoutTable.getMouthAnimId(key), (int)layoutTable.getFaceAnimId(key), layoutTable.getVoiceId(key));
	}

	private void playTalkAnim(int eyeId, int mouthId, int faceId, string voiceId)
	{
		TalkingCharacterController.MecanimCommandValue mecanimCommandValue = new TalkingCharacterController.MecanimCommandValue();
		mecanimCommandValue.setAnimeIds(1, eyeId, mouthId, 1, faceId);
		talkingChr_.playAnime(1, mecanimCommandValue);
		ServiceLocator<SoundPlayer>.Instance.voicePlay(voiceId);
	}

	/// <summary>
	/// Undoes onStart's back-key registration and releases the layout table before the base close
	/// runs.
	/// </summary>
	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		layoutTable.release();
		return base.onClose();
	}
}
public class LoginOneTimeWindow : HudScenePrefab
{
	[SerializeField]
	private BTButton announceBtn_;

	[SerializeField]
	private BTButton rentalInfoBtn_;

	[SerializeField]
	private BTButton battleReportBtn_;

	[SerializeField]
	private UIButton okBtn_;

	[SerializeField]
	private SpriteText okText_;

	[SerializeField]
	private SpriteText headerText_;

	[SerializeField]
	private SpriteText bottomText_;

	[SerializeField]
	private SpriteText noarWords_;

	[SerializeField]
	private SpriteText announceText_;

	[SerializeField]
	private SpriteText rentalInfoText_;

	[SerializeField]
	private SpriteText battleReportText_;

	[SerializeField]
	private SpriteText announceName_;

	[SerializeField]
	private SpriteText rentalInfoName_;

	[SerializeField]
	private SpriteText battleReportName_;

	[SerializeField]
	private SpriteText crownText_;

	[SerializeField]
	private SpriteText crownPlus_;

	[SerializeField]
	private UIScrollList scrollList_;

	[SerializeField]
	private WebViewObject webView_;

	[SerializeField]
	private Transform webViewLeft_;

	[SerializeField]
	private Transform webViewTop_;
	
	[SerializeField]
	private Transform webViewRight_;
	
	[SerializeField]
	private Transform webViewBottom_;

	private MessageTableAccessor msgTable_;

	/// <summary>
	/// Passes the login result from create to onStart, because the prefab is pushed with a null
	/// init hash; onClose clears it.
	/// </summary>
	private static HashAccessor resultAccessor_;

	/// <summary>
	/// Keeps create from starting a second request or window while one is pending or open. It is
	/// set before the request, and onClose clears it.
	/// </summary>
	private static bool isVisible;

	private bool isTouchOk;

	public static void create()
	{
		if (isVisible)
		{
			return;
		}
		isVisible = true;
		// Input is locked for the duration of the request and unlocked in the callback, whatever
		// the result.
		UIManager.instance.LockInput();
		PoliticMap.Instance.Input.InputEnable = false;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getLoginInformation(delegate(object result)
			{
				UIManager.instance.UnlockInput();
				PoliticMap.Instance.Input.InputEnable = true;
				if (result != null)
				{
					HashAccessor hashAccessor = new HashAccessor((Hashtable)result);
					resultAccessor_ = hashAccessor;
					ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", "loginOneTimeWindow"), null, delegate(GameObject obj)
					{
						// Once the prefab is instantiated, the window is placed at z = -30.
						Vector3 localPosition = obj.transform.localPosition;
						localPosition.z = -30f;
						obj.transform.localPosition = localPosition;
					}, delegate
					{
					});
				}
			});
		});
	}

	protected override IEnumerator onStart(Hashtable initHash)
	{
		// Without login data there is nothing to show, so setup stops here.
		if (resultAccessor_ == null)
		{
			yield break;
		}
		base.transform.localPosition = Vector3.forward * 700f;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		headerText_.Text = msgTable_.getMessage("WindowMsg_444_Title");
		okText_.Text = msgTable_.getMessage("SystemMsg_OK");
		announceName_.Text = msgTable_.getMessage("SystemMsg_Btn_03_001");
		rentalInfoName_.Text = msgTable_.getMessage("SystemMsg_BalloonHud_bld1_020");
		battleReportName_.Text = msgTable_.getMessage("SystemMsg_BattleLogDefTab");
		GameObject mask = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		mask.transform.parent = base.transform;
		mask.transform.localPosition = Vector3.forward * 1f;
		mask.transform.localScale = Vector3.one;
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton maskBtn = mask.GetComponent<UIButton>();
		maskBtn.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
		maskBtn.CalcSize();
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onExit);
		HudUtil.setButtonDelegate(okBtn_, "nt_sys_000", onExit, false);
		HudUtil.setButtonDelegate(announceBtn_, "nt_sys_000", toAnnouncement, false);
		HudUtil.setButtonDelegate(rentalInfoBtn_, "nt_sys_000", toLogRentalHudScene, false);
		HudUtil.setButtonDelegate(battleReportBtn_, "nt_sys_000", toLogHudScene, false);
		// "msg_url" takes priority over "msg": the scroll list and its collider are removed, and
		// the web view takes its place.
		if (resultAccessor_.hasKey("msg_url"))
		{
			BoxCollider boxCollider = scrollList_.GetComponent<BoxCollider>();
			if ((bool)boxCollider)
			{
				UnityEngine.Object.Destroy(boxCollider);
			}
			scrollList_.slider.GetComponent<Renderer>().enabled = false;
			UnityEngine.Object.Destroy(scrollList_);
			webView_.Init();
			Configs configs = ServiceLocator<Configs>.Instance;
			Uri baseUri;
			// The relative msg_url is resolved against UrlBase + ServerBase. The auth and language
			// parameters are then appended with "?" or "&"; "/info" gives "/info?auth&lang", and
			// "/info?a=1" gives "/info?a=1&auth&lang".
			if (Uri.TryCreate(configs.UrlBase + configs.ServerBase, UriKind.Absolute, out baseUri))
			{
				string msgUrl = resultAccessor_.getString("msg_url");
				Uri targetUri;
				if (Uri.TryCreate(baseUri, msgUrl, out targetUri))
				{
					string text = targetUri.ToString();
					text = ((text.IndexOf("?") == -1) ? (text + "?") : (text + "&"));
					WebApiClient webApiClient = ServiceLocator<WebApiClient>.Instance;
					text += webApiClient.createAuthDataParam();
					text = text + "&" + webApiClient.createLangParam();
					webView_.LoadURL(text);
				}
				else
				{
					Debug.LogError("Failed to create Uri: base=" + baseUri.ToString() + " msg_url=" + msgUrl);
				}
			}
			else
			{
				Debug.LogError("Failed to create Uri: " + configs.UrlBase + configs.ServerBase);
			}
			webView_.SetVisibility(true);
			// Margins are in screen pixels, taken from the four anchor transforms. Screen y grows
			// upward, so the top margin is pixelHeight minus the top anchor's y and the bottom
			// margin is the bottom anchor's y; the right margin is pixelWidth minus the right
			// anchor's x.
			Rect webViewMargine = new Rect(0f, 0f, 0f, 0f);
			Vector3 leftPoint = Camera.main.WorldToScreenPoint(webViewLeft_.position);
			webViewMargine.x = leftPoint.x;
			webViewMargine.y = (float)Camera.main.pixelHeight - Camera.main.WorldToScreenPoint(webViewTop_.position).y;
			webViewMargine.width = (float)Camera.main.pixelWidth - Camera.main.WorldToScreenPoint(webViewRight_.position).x;
			webViewMargine.height = Camera.main.WorldToScreenPoint(webViewBottom_.position).y;
			webView_.SetMargins((int)webViewMargine.x, (int)webViewMargine.y, (int)webViewMargine.width, (int)webViewMargine.height);
			webView_.transform.parent = base.transform;
		}
		else if (resultAccessor_.hasKey("msg"))
		{
			UnityEngine.Object.Destroy(webView_);
			GameObject memberTextPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", "raidMatchMemberText");
			string msg = resultAccessor_.getString("msg");
			char[] tmpChar = new char[1]
			{
				'\n'
			};
			string[] msgs = msg.Split(tmpChar);
			int count = msgs.Length;
			for (int i = 0; i < count; i++)
			{
				GameObject go = UnityEngine.Object.Instantiate(memberTextPrefab_);
				TextMesh infoText = go.GetComponent<TextMesh>();
				infoText.text = msgs[i];
				infoText.characterSize = 4f;
				go.transform.localPosition = Vector3.zero;
				scrollList_.AddItem(go);
			}
			scrollList_.slider.GetComponent<ScrollListSlider>().calcSize();
		}
		// These counts decide the texts below: rental uses, defence log entries, wins among them,
		// and unseen announcements.
		int rentalNum = 0;
		int defenceNum = 0;
		int newAnnounce = 0;
		int defenceRewardNum = 0;
		if (resultAccessor_.hasKey("report"))
		{
			HashAccessor reportAccessor = resultAccessor_.getHashAccessor("report");
			if (reportAccessor.hasKey("battle"))
			{
				HashAccessor battleAccessor = reportAccessor.getHashAccessor("battle");
				int battleScore = UserDataHolder.Own.Status.BattleScore;
				crownText_.Text = StringUtil.ToSeparatorString(battleScore);
				int battlePlus = 0;
				if (battleAccessor.hasKey("battle_score"))
				{
					battlePlus = battleAccessor.getInt("battle_score");
				}
				// A zero or positive change is shown as "(+n)". A negative one already carries its
				// minus sign and gets its own inline colour code.
				if (battlePlus >= 0)
				{
					crownPlus_.Text = "RGBA(0.30,0.24,0.24,1)(+" + battlePlus.ToString() + ")";
				}
				else
				{
					crownPlus_.Text = "RGBA(0.30,0.24,0.24,1)(RGBA(0.90,0.18,0.01,1)" + battlePlus.ToString() + "RGBA(0.30,0.24,0.24,1))";
				}
				if (battleAccessor.hasKey("logs"))
				{
					HashAccessor logsAccessor = battleAccessor.getHashAccessor("logs");
					// Every log entry counts as a defence, and an entry counts as a reward only
					// when its "win" value is 1.
					foreach (string key in logsAccessor.Keys)
					{
						defenceNum++;
						if (logsAccessor[key].hasKey("win") && logsAccessor[key].getInt("win") == 1)
						{
							defenceRewardNum++;
						}
					}
				}
			}
			if (reportAccessor.hasKey("rental"))
			{
				rentalNum = reportAccessor.getHashAccessor("rental").getInt("cnt");
			}
		}
		if (resultAccessor_.hasKey("info_ids"))
		{
			HashAccessor infoIdsAccessor = resultAccessor_.getHashAccessor("info_ids");
			HudNewMarkerManager hudNewMarkerManager = Singleton<HudNewMarkerManager>.Instance;
			foreach (string key in infoIdsAccessor.Keys)
			{
				int id = infoIdsAccessor.getInt(key);
				// An announcement counts as new only when the marker manager returns the string
				// "false" for its id.
				if (hudNewMarkerManager.getnewsBeSeen(id).CompareTo("false") == 0)
				{
					newAnnounce++;
				}
			}
		}
		bool hasRentalReward = rentalNum > 0;
		bool hasDefenceReward = defenceRewardNum > 0;
		bool hasNewAnnounce = newAnnounce > 0;
		bool hasBattleLog = defenceNum > 0;
		if (hasNewAnnounce)
		{
			string format = msgTable_.getLocalMessageFormat("SystemMsg_Messages", newAnnounce);
			announceText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_444_Body5"), StringUtil.format(format, newAnnounce));
		}
		else
		{
			announceText_.Text = msgTable_.getMessage("WindowMsg_444_Body6");
		}
		if (hasRentalReward)
		{
			string format = msgTable_.getLocalMessageFormat("SystemMsg_Times", rentalNum);
			rentalInfoText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_444_Body7"), StringUtil.format(format, rentalNum));
		}
		else
		{
			rentalInfoText_.Text = msgTable_.getMessage("WindowMsg_444_Body8");
		}
		if (hasBattleLog)
		{
			string format = msgTable_.getLocalMessageFormat("SystemMsg_Times", defenceNum);
			battleReportText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_444_Body9"), StringUtil.format(format, defenceNum));
		}
		else
		{
			// With no battle log, the text moves up 25 units and the crown score display is
			// hidden.
			battleReportText_.transform.localPosition += Vector3.up * 25f;
			battleReportText_.Text = msgTable_.getMessage("WindowMsg_444_Body10");
			crownPlus_.gameObject.SetActive(false);
			crownText_.transform.parent.gameObject.SetActive(false);
		}
		// The footer text depends on the four combinations of defence and rental rewards.
		if (hasDefenceReward && hasRentalReward)
		{
			bottomText_.Text = msgTable_.getMessage("WindowMsg_444_Body1");
		}
		else if (hasDefenceReward)
		{
			bottomText_.Text = msgTable_.getMessage("WindowMsg_444_Body3");
		}
		else if (hasRentalReward)
		{
			bottomText_.Text = msgTable_.getMessage("WindowMsg_444_Body2");
		}
		else
		{
			bottomText_.Text = msgTable_.getMessage("WindowMsg_444_Body4");
		}
		// The int overload of Random.Range excludes its upper bound, so the index is 1 to 30; "D2"
		// pads it, so 7 gives "NoahMsg_1007".
		int msgIndex = UnityEngine.Random.Range(1, 31);
		string msgName = "NoahMsg_10" + msgIndex.ToString("D2");
		noarWords_.Text = msgTable_.getMessage(msgName);
		yield return null;
	}

	private void toAnnouncement()
	{
		// The web view is hidden before the scene switch; onClose hides it again if the window
		// closes.
		if (webView_ != null)
		{
			webView_.SetVisibility(false);
		}
		Hashtable hashInit = new Hashtable();
		HudMain.Instance.replaceLayout("none", delegate
		{
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", "announceRoot"), hashInit, delegate
			{
				HudMain.Instance.Generic.BackButtonEnable = false;
				if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
				{
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
			}, delegate
			{
			});
		});
	}

	private void toLogHudScene()
	{
		if (webView_ != null)
		{
			webView_.SetVisibility(false);
		}
		Hashtable initHashTable = new Hashtable();
		// Opens the log scene on its battle tab, with a flag key marking that it came from this
		// window.
		initHashTable.Add(LogHudScene.hashKeyType_g, LogHudScene.eType.BATTLE);
		initHashTable.Add(LogHudScene.hashKeyFromLoginOneTimeWindowBattleLogFlg_g, string.Empty);
		SceneManager manager = ServiceLocator<SceneManager>.Instance;
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "logHudScene");
		HudMain.Instance.replaceLayout("none", delegate
		{
			manager.pushScenePrefab_invisiblePrev(prefab, initHashTable, delegate(GameObject go)
			{
				HudMain.Instance.Generic.BackButtonEnable = false;
				HudMain.Instance.CallbackHolder.SceneStartCallback();
			}, null);
		});
	}

	private void toLogRentalHudScene()
	{
		if (webView_ != null)
		{
			webView_.SetVisibility(false);
		}
		Hashtable initHashTable = new Hashtable();
		// Opens the same log scene on its rental tab, with its own source flag key.
		initHashTable.Add(LogHudScene.hashKeyType_g, LogHudScene.eType.RENTAL);
		initHashTable.Add(LogHudScene.hashKeyFromLoginOneTimeWindowRentalSceneFlg_g, string.Empty);
		HudMain.Instance.replaceLayout("none", delegate
		{
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", "logHudScene"), initHashTable, delegate(GameObject go)
			{
				HudMain.Instance.Generic.BackButtonEnable = false;
				HudMain.Instance.CallbackHolder.SceneStartCallback();
			}, null);
		});
	}

	private void onExit()
	{
		// Acts only when this window is in front and not already being deleted, so repeated taps
		// or back presses close it once.
		if (IsFowardScene && !isDeleting)
		{
			isTouchOk = true;
			onDelete(null);
		}
	}

	protected override IEnumerator onClose()
	{
		// If the close did not come through onExit, the window is hidden at once.
		if (!isTouchOk)
		{
			base.gameObject.SetActive(false);
		}
		// Clearing both statics lets the next create call fetch again and open a new window.
		isVisible = false;
		if (scrollList_ != null)
		{
			scrollList_.ClearList(true);
		}
		if (webView_ != null)
		{
			webView_.SetVisibility(false);
		}
		resultAccessor_ = null;
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield return null;
	}

	public void debugSetup()
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		// Places the window far from the normal view and sets only the message table, so
		// changeText can run without onStart.
		base.transform.position = new Vector3(10000f, 10000f, -9800f);
	}

	public void changeText(int index)
	{
		// The index starts at 0 and message names start at 01, so an index of 0 gives
		// "NoahMsg_1001".
		string key = "NoahMsg_10" + (index + 1).ToString("D2");
		noarWords_.Text = msgTable_.getMessage(key);
	}
}
