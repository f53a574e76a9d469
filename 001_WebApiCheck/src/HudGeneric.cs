/*
 * Main HUD component that exposes the gauges, menus and header buttons, and keeps a stack of
 * header states (title plus back, home and help callbacks) in step with the layout stack. setup
 * must run first: it wires the recording start and stop buttons, loads gauge text formats and
 * initialises child panels. setupWrapper then fetches the position-animation wrappers that Update
 * and the showable setters read. Each frame, Update refreshes the beginner-shop countdown notice
 * and the recording buttons, and goHome resets the header, scenes and layout in one step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HudGeneric : SceneHudBase
{
	/// <summary>
	/// One header state; setData lets replaceHeaderData overwrite the top entry in place instead of
	/// pushing a new one.
	/// </summary>
	public class HeaderData
	{
		public string Title { get; private set; }

		public Action BackDelegate { get; private set; }

		public Action HomeDelegate { get; private set; }

		public Action HelpDelegate { get; private set; }

		public HeaderData(string title, Action backDel, Action homeDel, Action helpDel)
		{
			setData(title, backDel, homeDel, helpDel);
		}

		public void setData(string title, Action backDel, Action homeDel, Action helpDel)
		{
			Title = title;
			BackDelegate = backDel;
			HomeDelegate = homeDel;
			HelpDelegate = helpDel;
		}
	}

	[SerializeField]
	private PoliticHudPlayerGauge playerGauge_;

	[SerializeField]
	private HudResourceGauge goldGauge_;

	[SerializeField]
	private HudResourceGauge manaGauge_;

	[SerializeField]
	private HudResourceGauge granGauge_;

	[SerializeField]
	private IntGaugeController gemGauge_;

	[SerializeField]
	private GaugeController heroHpGauge_;

	[SerializeField]
	private HudBldgEventMenu bldgEventMenu_;

	[SerializeField]
	private HudSideGrandMenu grandMenu_;

	[SerializeField]
	private UIButton homeButton_;

	[SerializeField]
	private UIButton backButton_;

	[SerializeField]
	private UIButton helpButton_;

	[SerializeField]
	private SpriteText headerTitle_;

	[SerializeField]
	private LobiButton lobiButton_;

	[SerializeField]
	private GameObject lobiRec_;

	[SerializeField]
	private UIButton lobiRecStartButton_;

	[SerializeField]
	private UIButton lobiRecStopButton_;

	[SerializeField]
	private HudTimer lobiTimerText_;

	[SerializeField]
	private BustupIcon heroIcon_;

	[SerializeField]
	private HeaderTextList headerTextList_;

	[SerializeField]
	private GameObject beginnerShopNotice_;

	[SerializeField]
	private SpriteText beginnerShopNoticeText_;

	[SerializeField]
	private UIButton beginnerShopBgLeft_;

	[SerializeField]
	private PackedSprite beginnerShopBgCenter_;

	[SerializeField]
	private UIButton beginnerShopBgRight_;

	[SerializeField]
	private LeadMissionAnnouncePanel leadMissionAnnouncePanel_;

	/// <summary>
	/// Created lazily by push or replace; null and empty are treated alike by the count and
	/// getCurHeaderData.
	/// </summary>
	private List<HeaderData> headerDataStack_;

	private HudMain hudMain_;

	/// <summary>
	/// Fetched by object name in setupWrapper. Update checks only the shop-notice wrapper for null
	/// and reads the recording wrapper directly, so setupWrapper must run before the first enabled
	/// frame.
	/// </summary>
	private HudPositionAnimationCollection.HudWrapper beginnerShopNoticeWrapper_;

	private HudPositionAnimationCollection.HudWrapper lobiRecWrapper_;

	private HudPositionAnimationCollection.HudWrapper heroHpGaugeWrapper_;

	private Html_placeTableAccessor htmlTable_;

	public PoliticHudPlayerGauge PlayerGauge
	{
		get
		{
			return playerGauge_;
		}
	}

	public IntGaugeController GoldGauge
	{
		get
		{
			return goldGauge_.Gauge;
		}
	}

	public IntGaugeController ManaGauge
	{
		get
		{
			return manaGauge_.Gauge;
		}
	}

	public IntGaugeController GranGauge
	{
		get
		{
			return granGauge_.Gauge;
		}
	}

	public IntGaugeController GemGauge
	{
		get
		{
			return gemGauge_;
		}
	}

	public GaugeController HeroHpGauge
	{
		get
		{
			return heroHpGauge_;
		}
	}

	public HudBldgEventMenu BldgEventMenu
	{
		get
		{
			return bldgEventMenu_;
		}
	}

	public HudSideGrandMenu GrandMenu
	{
		get
		{
			return grandMenu_;
		}
	}

	public UIButton BackButton
	{
		get
		{
			return backButton_;
		}
	}

	public UIButton HomeButton
	{
		get
		{
			return homeButton_;
		}
	}

	public UIButton HelpButton
	{
		get
		{
			return helpButton_;
		}
	}

	public SpriteText HeaderTitle
	{
		get
		{
			return headerTitle_;
		}
	}

	public GameObject LobiRec
	{
		get
		{
			return lobiRec_;
		}
	}

	public UIButton LobiRecStart
	{
		get
		{
			return lobiRecStartButton_;
		}
	}

	public UIButton LobiRecStop
	{
		get
		{
			return lobiRecStopButton_;
		}
	}

	public HudTimer LobiTimer
	{
		get
		{
			return lobiTimerText_;
		}
		set
		{
			lobiTimerText_ = value;
		}
	}

	public HeaderTextList HeaderTipsList
	{
		get
		{
			return headerTextList_;
		}
	}

	public LeadMissionAnnouncePanel LeadMissionAnnounce
	{
		get
		{
			return leadMissionAnnouncePanel_;
		}
	}

	/// <summary>
	/// Any control state other than DISABLED reads as enabled; with no button it reads false and
	/// ignores assignments.
	/// </summary>
	public bool BackButtonEnable
	{
		get
		{
			if (null != BackButton)
			{
				if (BackButton.controlState == UIButton.CONTROL_STATE.DISABLED)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		set
		{
			if (null != BackButton)
			{
				if (value)
				{
					BackButton.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				}
				else
				{
					BackButton.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				}
			}
		}
	}

	public int HeaderDataStackCount
	{
		get
		{
			if (headerDataStack_ == null)
			{
				return 0;
			}
			return headerDataStack_.Count;
		}
	}

	public void setup(HudMain hudMain)
	{
		hudMain_ = hudMain;
		lobiButton_.setup();
		// The recording panel and stop button start hidden; the stop button appears only after the
		// user confirms in the recording window.
		lobiRec_.gameObject.SetActive(false);
		lobiRecStopButton_.gameObject.SetActive(false);
		HudUtil.setButtonDelegate(lobiRecStartButton_, "nt_sys_000", delegate
		{
			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
			string titleText = messageAccessor.getMessage("WindowMsg_247_Title");
			string bodyText = messageAccessor.getMessage("WindowMsg_247_Body");
			string micstart = messageAccessor.getMessage("SystemMsg_MicStart");
			// Before opening the recording dialog, any existing "commonWindow" under the HUD root
			// and any "arrow(Clone)" under the battle command deck are destroyed.
			HudRoot root_ = ServiceLocator<HudRoot>.Instance;
			Transform transform = root_.transform.FindChild("commonWindow");
			if (transform != null)
			{
				UnityEngine.Object.Destroy(transform.gameObject);
			}
			Transform transform_tips = HudMain.Instance.Battle.BattleCmdCategoryDeck.transform.FindChild("arrow(Clone)");
			if (transform_tips != null)
			{
				UnityEngine.Object.Destroy(transform_tips.gameObject);
			}
			commonWindow.pushLobiRecWindow(titleText, bodyText, micstart, null, delegate (Hashtable hash)
			{
				if (hash != null)
				{
					HashAccessor hashAccessor = new HashAccessor(hash);
					// Buttons swap only when the answer equals the mic-start message text; a null
					// hash or any other answer leaves the start button showing.
					if (hashAccessor.getString("ans") == micstart)
					{
						lobiRecStopButton_.gameObject.SetActive(true);
						lobiRecStartButton_.gameObject.SetActive(false);
					}
				}
			}, 0f, null, true);
		}, false);
		HudUtil.setButtonDelegate(lobiRecStopButton_, "nt_sys_001", delegate
		{
			RecordManager recordManager = ServiceLocator<RecordManager>.Instance;
			MessageTableAccessor messageAccessor = Singleton<MessageTableAccessor>.Instance;
			// Capture stops first; the clip is then tagged with the home title and the core-level
			// message with the nest grade appended, and the movie is presented as a coroutine on
			// the record manager.
			recordManager.StopCapturing();
			Dictionary<string, string> dictionary = new Dictionary<string, string>
			{
				{
					"tagType",
					messageAccessor.getMessage("SystemMsg_HomeTitle")
				},
				{
					"coreLevel",
					messageAccessor.getMessage("SystemMsg_CoreLevel") + PoliticMap.Instance.OwnerUser.HomeMap.NestGrade
				}
			};
			recordManager.TagType = RecordManager.State.Politic;
			recordManager.StartCoroutine(recordManager.presentLobiMovie(dictionary));
		}, false);
		htmlTable_ = Singleton<Html_placeTableAccessor>.Instance;
		HeaderTipsList.init();
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		string hpGaugeMaxFormat = messageTableAccessor.getMessage("SystemMsg_AnimaHpGaugeMaxFormat");
		// The gem gauge keeps its own format; only the hero HP and the three resource gauges get
		// formats from the message table.
		HeroHpGauge.MaxTextFormat = hpGaugeMaxFormat;
		string resourceGaugeMaxFormat = messageTableAccessor.getMessage("SystemMsg_ResourceGaugeMaxFormat");
		GoldGauge.MaxTextFormat = resourceGaugeMaxFormat;
		ManaGauge.MaxTextFormat = resourceGaugeMaxFormat;
		GranGauge.MaxTextFormat = resourceGaugeMaxFormat;
		leadMissionAnnouncePanel_.init();
		grandMenu_.init();
	}

	public void setupWrapper(HudRoot root)
	{
		beginnerShopNoticeWrapper_ = root.PositionAnimationCollection.get(beginnerShopNotice_.name);
		lobiRecWrapper_ = root.PositionAnimationCollection.get(lobiRec_.name);
		heroHpGaugeWrapper_ = root.PositionAnimationCollection.get(heroHpGauge_.name);
	}

	public void setHeroIcon()
	{
		// With no current data the icon is left as it was.
		DragonDataContainer.Data currentData = Singleton<DragonDataContainer>.Instance.getCurrentData();
		if (currentData != null)
		{
			heroIcon_.setup(currentData.id_, false);
		}
	}

	public void setHeroDead(bool dead)
	{
		if (dead)
		{
			heroHpGauge_.ValueText.Color = Color.red;
			heroIcon_.gameObject.GetComponent<SimpleSprite>().Color = Color.gray;
		}
		else
		{
			heroHpGauge_.ValueText.Color = Color.white;
			heroIcon_.gameObject.GetComponent<SimpleSprite>().Color = Color.white;
		}
	}

	public void setHeaderLayout(bool helpBtnActive)
	{
		HelpButton.gameObject.SetActive(helpBtnActive);
		if (helpBtnActive)
		{
			// The title width comes from its renderer bounds, so the title text must already be
			// set; both setupHeader overloads set it before calling here.
			float x = headerTitle_.GetComponent<Renderer>().bounds.size.x;
			float width = HelpButton.width;
			float gap = 10f;
			// The title moves left by half of (button width + 10) and the button moves right by
			// half of (title width + 10); for a 200-wide title and 40-wide button, the title sits
			// at -25 and the button at +105.
			float titleOffset = (width + gap) / 2f;
			float buttonOffset = (x + gap) / 2f;
			headerTitle_.transform.localPosition = Vector3.left * titleOffset;
			HelpButton.transform.localPosition = Vector3.right * buttonOffset;
		}
		else
		{
			headerTitle_.transform.localPosition = Vector3.zero;
		}
	}

	/// <summary>
	/// Only records the state; the visible header changes only through setupHeader.
	/// </summary>
	public void pushHeaderData(string title, Action backDel = null, Action homeDel = null, Action helpDel = null)
	{
		if (headerDataStack_ == null)
		{
			headerDataStack_ = new List<HeaderData>();
		}
		HeaderData item = new HeaderData(title, backDel, homeDel, helpDel);
		headerDataStack_.Add(item);
	}

	public void replaceHeaderData(string title, Action backDel, Action homeDel, Action helpDel)
	{
		if (headerDataStack_ == null)
		{
			headerDataStack_ = new List<HeaderData>();
		}
		// extraLayoutCount is how many more layouts are stacked than header states. When it is zero or negative
		// and a header exists, the current layout already owns the top entry, which is
		// overwritten; otherwise a new entry is pushed, so the two stacks stay in step.
		int extraLayoutCount = hudMain_.LayoutSwitcher.LayoutStack.Count - headerDataStack_.Count;
		if (0 < headerDataStack_.Count && 0 >= extraLayoutCount)
		{
			int count = headerDataStack_.Count;
			headerDataStack_[count - 1].setData(title, backDel, homeDel, helpDel);
		}
		else
		{
			pushHeaderData(title, backDel, homeDel, helpDel);
		}
	}

	public void popHeaderData()
	{
		if (headerDataStack_ != null)
		{
			int headerCount = headerDataStack_.Count;
			if (0 < headerCount)
			{
				// After removing the top entry the new top is redrawn; if none remains, the header
				// keeps showing the popped entry's contents.
				headerDataStack_.RemoveAt(headerCount - 1);
				headerCount--;
				if (0 < headerCount)
				{
					HeaderData data = headerDataStack_[headerCount - 1];
					setupHeader(data);
				}
			}
		}
	}

	public void clearHeaderData()
	{
		if (headerDataStack_ != null)
		{
			headerDataStack_.Clear();
		}
	}

	public HeaderData getCurHeaderData()
	{
		if (headerDataStack_ == null || 0 >= headerDataStack_.Count)
		{
			return null;
		}
		return headerDataStack_.Last();
	}

	/// <summary>
	/// Redraws from a stored entry without adding notifier callbacks or touching the stack, and
	/// uses "nt_sys_001" for all three buttons.
	/// </summary>
	private void setupHeader(HeaderData data)
	{
		headerTitle_.Text = data.Title;
		HudUtil.setButtonDelegate(BackButton, "nt_sys_001", data.BackDelegate, false);
		HudUtil.setButtonDelegate(HomeButton, "nt_sys_001", data.HomeDelegate, false);
		HudUtil.setButtonDelegate(HelpButton, "nt_sys_001", data.HelpDelegate, false);
		setHeaderLayout(null != data.HelpDelegate);
	}

	public void setupHeader(string title, Action backDel = null, Action homeDel = null, Action helpDel = null)
	{
		// Home falls back to goHome. Back and home then get a notifier appended that reports the
		// button's object name after the caller's callback, so even a null backDel yields a
		// non-null action.
		if (homeDel == null)
		{
			homeDel = goHome;
		}
		backDel += delegate
		{
			InsertEventUIManager backInsertEventUI = Singleton<InsertEventUIManager>.Instance;
			backInsertEventUI.call(backButton_.gameObject.name);
		};
		homeDel += delegate
		{
			InsertEventUIManager homeInsertEventUI = Singleton<InsertEventUIManager>.Instance;
			homeInsertEventUI.call(homeButton_.gameObject.name);
		};
		// A null title keeps the current text, though the null is still what gets recorded below.
		if (title != null)
		{
			headerTitle_.Text = title;
		}
		HudUtil.setButtonDelegate(BackButton, "nt_sys_001", backDel, false);
		HudUtil.setButtonDelegate(HomeButton, "nt_sys_001", homeDel, false);
		HudUtil.setButtonDelegate(HelpButton, "nt_sys_000", helpDel, false);
		setHeaderLayout(null != helpDel);
		InsertEventParameter insertEventParameter = Singleton<InsertEventParameter>.Instance;
		// Only auto-layout mode records the header, storing the combined delegates so a later pop
		// restores the notifiers too.
		if (insertEventParameter.isAutoLayout)
		{
			replaceHeaderData(title, backDel, homeDel, helpDel);
		}
	}

	public void goHome()
	{
		// The network manager may be absent; when present it is disconnected and stamped with the
		// current real time.
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (instanceOrNull != null)
		{
			instanceOrNull.disconnect(false);
			instanceOrNull.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
		}
		// An empty entry clears the title and callbacks and hides the help button; the header
		// stack itself is not cleared here.
		HeaderData newData = new HeaderData(string.Empty, null, null, null);
		setupHeader(newData);
		SceneManager sceneManager = ServiceLocator<SceneManager>.InstanceOrNull;
		if (null != sceneManager)
		{
			sceneManager.removeAllScene();
		}
		HudMain instance = HudMain.Instance;
		if (null != instance)
		{
			instance.clearLayout();
			instance.Politic.setPoliticHudLayout();
			instance.clearAndroidBackKeyAction();
			instance.CallbackHolder.DefaultSceneEndCallback();
		}
		HudMain.MultiTouchEnable = true;
		ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1f, true);
	}

	public void backButtonActivate()
	{
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		// Back is enabled only with two or more scenes stacked; a count of 1 disables it.
		if (1 < sceneManager.SceneStackCount)
		{
			BackButtonEnable = true;
		}
		else
		{
			BackButtonEnable = false;
		}
	}

	public void resizeResourceGaugeTypeShort()
	{
		goldGauge_.resizeShort();
		manaGauge_.resizeShort();
		granGauge_.resizeShort();
	}

	public void resizeResourceGaugeTypeLong()
	{
		goldGauge_.resizeLong();
		manaGauge_.resizeLong();
		granGauge_.resizeLong();
	}

	public void openHelpWindow(string htmlKey)
	{
		// A null or empty key opens nothing.
		if (htmlKey != null && htmlKey.Length != 0)
		{
			commonWindow.pushWebviewContents(htmlTable_.getHtmlPlace(htmlKey), Singleton<MessageTableAccessor>.Instance.getMessage(htmlTable_.getTitleMsgId(htmlKey)), false);
		}
	}

	public void openHelpWindow(string htmlKey, Dictionary<string, int> param)
	{
		if (htmlKey != null && htmlKey.Length != 0)
		{
			string text = string.Empty;
			// Pairs are appended in dictionary enumeration order, so {a:1, b:2} adds "&a=1&b=2"
			// after the place string.
			foreach (string key in param.Keys)
			{
				text = text + "&" + key + "=" + param[key];
			}
			commonWindow.pushWebviewContents(htmlTable_.getHtmlPlace(htmlKey) + text, Singleton<MessageTableAccessor>.Instance.getMessage(htmlTable_.getTitleMsgId(htmlKey)), false);
		}
	}

	private void Update()
	{
		if (beginnerShopNoticeWrapper_ != null && beginnerShopNoticeWrapper_.IsShowable)
		{
			UserStatus status = UserDataHolder.Own.Status;
			ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
			long serverSec = clockTimer.ServerSec;
			long beginnerShopFinishTime = status.BeginnerShopFinishTime;
			// The notice hides itself once server time reaches the finish time or no purchasable
			// items remain.
			if (serverSec < beginnerShopFinishTime && 0 < status.BeginnerShopItemCountCanBuy)
			{
				MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
				// The cast happens before the division, which adds one to the whole hours left:
				// 3599 seconds gives 1, and 3600 gives 2.
				int hoursLeft = (int)(beginnerShopFinishTime - serverSec) / 3600 + 1;
				string noticeFormat = messageTable.getMessage("SystemMsg_BeginnerShopNotice");
				beginnerShopNoticeText_.Text = StringUtil.format(noticeFormat, StringUtil.format(messageTable.getLocalMessageFormat("SystemMsg_Hours", hoursLeft), hoursLeft));
				float backgroundWidth = beginnerShopBgLeft_.width + beginnerShopBgCenter_.width + beginnerShopBgRight_.width;
				float totalWidth = beginnerShopNoticeText_.TotalWidth;
				Vector3 localScale = beginnerShopNoticeText_.transform.localScale;
				// The needed width is the scaled text width plus 24 units of padding.
				float neededWidth = totalWidth * localScale.x + 24f;
				if (backgroundWidth < neededWidth)
				{
					// The left piece widens by the shortfall, and it and the text shift left by
					// half of it. For a 300-wide background and 340 needed, the piece grows by 40
					// and both move by -20. The background only grows, so later frames with
					// shorter text leave it wide.
					float shortfall = neededWidth - backgroundWidth;
					beginnerShopBgLeft_.SetSize(beginnerShopBgLeft_.width + shortfall, beginnerShopBgLeft_.height);
					beginnerShopBgLeft_.transform.AddLocalPosX((0f - shortfall) / 2f);
					beginnerShopNoticeText_.transform.AddLocalPosX((0f - shortfall) / 2f);
				}
			}
			else
			{
				beginnerShopNoticeWrapper_.IsShowable = false;
			}
		}
		RecordManager recordManager = ServiceLocator<RecordManager>.Instance;
		if (recordManager.IsUseRecord)
		{
			lobiRecWrapper_.IsShowable = true;
			// The start button follows the layout check only while nothing is playing, and the
			// active flag on the record manager mirrors the layout check each frame.
			if (!recordManager.isShowLayout())
			{
				recordManager.lobiRecStartButtonActive = false;
				if (!recordManager.IsPlay)
				{
					lobiRecStartButton_.gameObject.SetActive(false);
				}
			}
			else
			{
				if (!recordManager.IsPlay)
				{
					lobiRecStartButton_.gameObject.SetActive(true);
				}
				recordManager.lobiRecStartButtonActive = true;
			}
		}
		else
		{
			lobiRecWrapper_.IsShowable = false;
			recordManager.lobiRecStartButtonActive = false;
		}
	}

	public void setBeginnerShopNotice()
	{
		// The text is cleared here, and Update fills it on the following frames while the wrapper
		// is showable.
		beginnerShopNoticeText_.Text = string.Empty;
		beginnerShopNoticeWrapper_.IsShowable = UserDataHolder.Own.Status.isBeginnerShopAvailable(false);
	}

	public void setHeroHpGaugeShowable(bool isShowable)
	{
		heroHpGaugeWrapper_.IsShowable = isShowable;
	}
}
