/*
 * Drives a swipe-in side menu of feature buttons; a GesturePanel on the same object does the open
 * and close. init wires the panel callbacks, builds the buttons and stretches the background and
 * side bar to screen height; it must run before Open, Close or anything reading funcButtonDict_.
 * Button presses go through onOpenScene, where isOpenScene_ blocks a second scene until the first
 * has started or ended; it then switches the HUD layout to "none" and pushes a prefab scene. The
 * battle path first checks maintenance, empty decks, a full inbox and monster capacity, stopping
 * at the first check that fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HudSideGrandMenu : MonoBehaviour
{
	/// <summary>
	/// One menu entry. The icon name is also the funcButtonDict_ key and part of the button
	/// object's name, the message id labels the button, and the callback runs on press.
	/// </summary>
	private struct ButtonInfo
	{
		public string iconName_;

		public string nameMsgId_;

		public Action callback_;

		public ButtonInfo(string inIconName, string inNameMsgId, Action inCallback)
		{
			this.iconName_ = inIconName;
			this.nameMsgId_ = inNameMsgId;
			this.callback_ = inCallback;
		}
	}

	/// <summary>
	/// Prefab name per menu target. battle_g and coop_g name the same prefab because both the
	/// battle and coop paths open the quest select view.
	/// </summary>
	private static class PrefabNames
	{
		public const string battle_g = "questSelectView";

		public const string chara_g = "charaTopMenu";

		public const string anima_g = "heroHudScene";

		public const string guild_g = "guildView";

		public const string friend_g = "friendListRoot";

		public const string rental_g = "summonRentalReinforcement";

		public const string setting_g = "SoundPushGemPrefab";

		public const string achievement_g = "missionRoot";

		public const string log_g = "logHudScene";

		public const string profile_g = "mypageRoot";

		public const string campaign_g = "campaignListView";

		public const string option_g = "EtcTopMenu";

		public const string coop_g = "questSelectView";

		public const string item_g = "itemViewRoot";

		public const string present_g = "inboxMailViewRoot";
	}

	/// <summary>
	/// Indexed in step with the ButtonInfo table in createButtons: entry i parents button i, so it
	/// needs at least twelve entries, one per button.
	/// </summary>
	[SerializeField]
	private Transform[] btnParents_;

	/// <summary>
	/// Also indexed by button position. A null slot means that button gets no new-mark, but the
	/// array still needs an entry for every button.
	/// </summary>
	[SerializeField]
	private GameObject[] newmarks_;

	[SerializeField]
	private UIButton backBtn_;

	[SerializeField]
	private HudClock clock_;

	[SerializeField]
	private BTButton bg_;

	[SerializeField]
	private BTButton sideBar_;

	[SerializeField]
	private PoliticHudSideGrandMenuGenericBattery battery_;

	private readonly string menuBtnFormat_ = "grandMenuBtn_{0}";

	private SwipeDetection swipeDetection_;

	/// <summary>
	/// Handle from pushAndroidBackKeyAction. -1 means nothing is registered, so each of the two
	/// close callbacks pops it at most once between them.
	/// </summary>
	private int androidBackKeyActionId_ = -1;

	private Dictionary<string, PoliticHudFuncBtn> funcButtonDict_;

	/// <summary>
	/// True from a scene request until that scene starts or ends; while set, onOpenScene ignores
	/// further requests, so double taps open only one scene.
	/// </summary>
	private bool isOpenScene_;

	private GesturePanel gesturePanel_;

	private readonly string campaignAssetsName_ = "campaignAssets";

	/// <summary>
	/// Looks the component up on first use and caches it; the getter can run from init before any
	/// other access.
	/// </summary>
	private GesturePanel GesturePanel_
	{
		get
		{
			if (null == this.gesturePanel_)
			{
				this.gesturePanel_ = base.gameObject.GetComponent<GesturePanel>();
			}
			return this.gesturePanel_;
		}
	}

	public HudSideGrandMenu()
	{
	}

	public void init()
	{
		// Runs on every open, so the battery, clock and guild button state are refreshed each time
		// rather than only at init.
		this.GesturePanel_.OnOpen_ = delegate
		{
			this.battery_.setup();
			this.clock_.start();
			this.setupButtonActive();
			InsertEventUIManager instance = Singleton<InsertEventUIManager>.Instance;
			instance.call(this.backBtn_.gameObject.name);
		};
		this.GesturePanel_.OnOpenComplete_ = delegate
		{
			InsertEventUIManager instance = Singleton<InsertEventUIManager>.Instance;
			instance.call("openGrandMenu");
			// The back-key handler is registered only once the open animation completes, so
			// pressing back then calls Close.
			this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new Action(this.Close));
		};
		// Both close callbacks pop the back-key handler; whichever runs first resets the id to -1,
		// so the other skips the pop.
		this.GesturePanel_.OnCloseComplete_ = delegate
		{
			if (0 <= this.androidBackKeyActionId_)
			{
				HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
				this.androidBackKeyActionId_ = -1;
			}
		};
		this.GesturePanel_.OnClose_ = delegate
		{
			if (0 <= this.androidBackKeyActionId_)
			{
				HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
				this.androidBackKeyActionId_ = -1;
			}
			this.clock_.stop();
		};
		this.createButtons();
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		// ScreenHeightHalf doubled is the full screen height, e.g. 320 gives 640, so both panels
		// span top to bottom whatever the device.
		this.bg_.SetSize(this.bg_.width, hudRoot.ScreenHeightHalf * 2f);
		this.bg_.CalcSize();
		this.sideBar_.SetSize(this.sideBar_.width, hudRoot.ScreenHeightHalf * 2f);
		this.sideBar_.CalcSize();
		this.isOpenScene_ = false;
		this.clock_.setup();
	}

	private void createButtons()
	{
		// The dictionary is rebuilt here; setupButtonActive and setupCampaignBattleButtonIcon look
		// entries up by icon name, so they need this to have run.
		this.funcButtonDict_ = new Dictionary<string, PoliticHudFuncBtn>();
		HudSideGrandMenu.ButtonInfo[] array = new HudSideGrandMenu.ButtonInfo[]
		{
			new HudSideGrandMenu.ButtonInfo("battle", "SystemMsg_Btn_01_001", delegate
			{
				this.onBattle();
			}),
			new HudSideGrandMenu.ButtonInfo("charactor", "SystemMsg_Btn_01_002", delegate
			{
				this.onOpenScene("charaTopMenu", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("anima", "SystemMsg_Btn_01_003", delegate
			{
				this.onOpenScene("heroHudScene", null, new SceneManager.PrefabEndCallback(this.heroCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("guild", "SystemMsg_Btn_01_004", delegate
			{
				this.onOpenScene("guildView", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("friend", "SystemMsg_Btn_01_005", delegate
			{
				this.onOpenScene("friendListRoot", null, new SceneManager.PrefabEndCallback(this.friendCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("rental", "SystemMsg_Btn_01_006", delegate
			{
				this.onOpenScene("summonRentalReinforcement", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("achievement", "SystemMsg_Btn_01_008_2", delegate
			{
				Hashtable hashtable = new Hashtable();
				hashtable.Add("preOpenTabType", MissionRoot.TabType.Achievement);
				this.onOpenScene("missionRoot", hashtable, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("profile", "SystemMsg_Btn_01_008", delegate
			{
				this.onOpenScene("mypageRoot", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("log", "SystemMsg_Btn_01_009", delegate
			{
				Hashtable hashtable = new Hashtable();
				hashtable.Add(LogHudScene.hashKeyType_g, LogHudScene.eType.BATTLE);
				this.onOpenScene("logHudScene", hashtable, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("itemDetail", "SystemMsg_Btn_01_010", delegate
			{
				this.onOpenScene("itemViewRoot", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("setting", "HeaderMsg_061", delegate
			{
				this.onOpenScene("SoundPushGemPrefab", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}),
			new HudSideGrandMenu.ButtonInfo("other", "SystemMsg_Btn_01_012", delegate
			{
				this.onOpenScene("EtcTopMenu", null, new SceneManager.PrefabEndCallback(this.defaultCallback));
			})
		};
		// The button prefab is loaded once and instantiated per entry.
		GameObject gameObject = SceneResources.load<GameObject>("globalAssets.unity3d", "politicHudFuncBtn");
		for (int i = 0; i < array.Length; i++)
		{
			GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(gameObject);
			gameObject2.transform.parent = this.btnParents_[i];
			gameObject2.transform.localPosition = new Vector3(0f, -3f, -2f);
			// The object name becomes e.g. "grandMenuBtn_battle", which is also what the appended
			// delegate reports to InsertEventUIManager.
			gameObject2.name = StringUtil.format(this.menuBtnFormat_, new object[]
			{
				array[i].iconName_,
			});
			PoliticHudFuncBtn component = gameObject2.GetComponent<PoliticHudFuncBtn>();
			component.IconAnimName = array[i].iconName_;
			component.NameMsgId = array[i].nameMsgId_;
			Action action = array[i].callback_;
			// Delegate.Combine appends the event report after the entry's own action, so the
			// action runs first. gameObject2 is declared inside the loop, so each closure reports
			// its own button.
			action = (Action)Delegate.Combine(action, new Action(delegate
			{
				InsertEventUIManager instance = Singleton<InsertEventUIManager>.Instance;
				instance.call(gameObject2.name);
			}));
			HudUtil.setButtonDelegate(component.Button, "nt_sys_000", action, false);
			// Dictionary.Add throws on a repeated key, so every ButtonInfo needs a distinct icon
			// name.
			this.funcButtonDict_.Add(array[i].iconName_, component);
			if (null != this.newmarks_[i])
			{
				// Reparenting the new-mark under the button makes it move, show and hide with that
				// button.
				this.newmarks_[i].transform.parent = component.Button.gameObject.transform;
			}
		}
	}

	public void Open()
	{
		this.GesturePanel_.justOpen();
	}

	/// <summary>
	/// autoClose closes with animation, while CloseNow uses justClose to close at once. Both then
	/// call forceRelease on the panel.
	/// </summary>
	public void Close()
	{
		this.GesturePanel_.autoClose();
		this.GesturePanel_.forceRelease();
	}

	public void CloseNow()
	{
		this.GesturePanel_.justClose();
		this.GesturePanel_.forceRelease();
	}

	private void setupButtonActive()
	{
		PoliticBuildingManager buildingManager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
		PoliticBuilding guild = buildingManager.Guild;
		// The guild button is fully active only when a guild building exists and its current grade
		// is not zero; otherwise setActiveTypeAlpha gets false.
		bool hasGuild = null != guild && !guild.IsCurGradeZero;
		this.funcButtonDict_["guild"].setActiveTypeAlpha(hasGuild);
	}

	public void onBattle()
	{
		QuestSelectDataHolder.PreOpenDataHolder.OpenType openType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.None;
		// Beginners open the quest view on the Story tab. With beginner_user_level 10, level 10
		// gets Story and level 11 gets None.
		if (this.isBeginner())
		{
			openType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story;
		}
		base.StartCoroutine(this.onBattle(openType));
	}

	public void toBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType type = QuestSelectDataHolder.PreOpenDataHolder.OpenType.None)
	{
		base.StartCoroutine(this.onBattle(type));
	}

	private bool isBeginner()
	{
		int value = Singleton<DefinesTableAccessor>.Instance.getValueInt("beginner_user_level");
		return UserDataHolder.Own.Status.Level <= value;
	}

	/// <summary>
	/// Checks run in order: maintenance, party, inbox, then capacity. Only when all pass is the
	/// quest select view opened with the chosen open type.
	/// </summary>
	public IEnumerator onBattle(QuestSelectDataHolder.PreOpenDataHolder.OpenType openType)
	{
		MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;
		if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, msgTable.getMessage("WindowMsg_OK"), null, null, 0f, null, true, false);
		}
		else
		{
			// When this is false, checkParty has already shown its own window, so the coroutine
			// simply ends.
			bool rtVal = this.checkParty(null, false);
			if (rtVal)
			{
				bool toInbox = false;
				IEnumerator inboxCheck = this.checkInbox(delegate(bool result)
				{
					toInbox = result;
				});
				// checkInbox is stepped by hand, one frame per step. Its callback runs on its last
				// step, so toInbox holds the answer once the loop exits.
				while (inboxCheck.MoveNext())
				{
					yield return null;
				}
				if (toInbox)
				{
					Hashtable initHashTable = new Hashtable();
					initHashTable.Add(InboxMailViewRoot.fromGmKey_g, true);
					this.onOpenScene("inboxMailViewRoot", initHashTable, new SceneManager.PrefabEndCallback(this.defaultCallback));
				}
				else if (UserDataHolder.Own.Status.MonsterCount >= UserDataHolder.Own.Status.MonsterCapacity)
				{
					// Reached when the monster count is at or over capacity, e.g. 300 of 300. It
					// offers sell, add-space and power-up instead of opening battle.
					this.openCharaCapOverWnd(true);
				}
				else
				{
					Hashtable initHash = new Hashtable
					{
						{
							"type",
							openType
						}
					};
					this.onOpenScene("questSelectView", initHash, new SceneManager.PrefabEndCallback(this.battleCallback));
					// Set after the quest view is pushed; battleCallback clears it when that scene
					// ends.
					HudMain.Instance.PhotonUIConnect = true;
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// Same flow as onBattle but without the maintenance check or beginner tab. It adds a coop deck
	/// check and passes the entrant, area and stage ids to the quest view.
	/// </summary>
	public IEnumerator onCoopBattle(string entrantNo, string areaID, string stageID)
	{
		bool rtVal = this.checkParty(null, false);
		if (rtVal)
		{
			bool toInbox = false;
			IEnumerator inboxCheck = this.checkInbox(delegate(bool result)
			{
				toInbox = result;
			});
			while (inboxCheck.MoveNext())
			{
				yield return null;
			}
			if (toInbox)
			{
				Hashtable initHashTable = new Hashtable();
				initHashTable.Add(InboxMailViewRoot.fromGmKey_g, true);
				this.onOpenScene("inboxMailViewRoot", initHashTable, new SceneManager.PrefabEndCallback(this.defaultCallback));
			}
			else if (UserDataHolder.Own.Status.MonsterCount >= UserDataHolder.Own.Status.MonsterCapacity)
			{
				this.openCharaCapOverWnd(true);
			}
			else
			{
				MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
				summonMonsterCache cache_ = ServiceLocator<summonMonsterCache>.Instance;
				if (cache_.CoopDeckData.IsEmpty())
				{
					commonWindow.pushOneButtonWindow(msgTable.getMessage("SystemMsg_Coop_PartyEmpty"), msgTable.getMessage("WindowMsg_030_Body"), msgTable.getMessage("WindowMsg_ToMonsterRegist"), null, delegate(Hashtable hashTable)
					{
						// Only a non-null window result leads on to the coop deck edit scene.
						if (hashTable != null)
						{
							HudMain.Instance.BldgEventMenu.clearButtons();
							HudMain.Instance.clearLayout();
							HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
							{
								// The layout callback can fire before the switch finishes; the
								// scene is created only on the final, ended event.
								if (!obj.IsEnd)
								{
									return;
								}
								GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "summonCoopDeckEdit");
								ServiceLocator<SceneManager>.Instance.createScenePrefab(original, null, delegate(GameObject go)
								{
									HudMain.Instance.CallbackHolder.SceneStartCallback();
								}, delegate(Hashtable hash)
								{
									HudMain.Instance.Politic.setPoliticHudLayout();
									HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
								});
							});
						}
					}, 0f, null, true, false);
				}
				else
				{
					Hashtable initHash = new Hashtable
					{
						{
							"type",
							QuestSelectDataHolder.PreOpenDataHolder.OpenType.Coop
						},
						{
							"entrantNo",
							entrantNo
						},
						{
							"areaId",
							areaID
						},
						{
							"stageId",
							stageID
						}
					};
					this.onOpenScene("questSelectView", initHash, new SceneManager.PrefabEndCallback(this.battleCallback));
					HudMain.Instance.PhotonUIConnect = true;
				}
			}
		}
		yield break;
	}

	/// <summary>
	/// If the inbox news count reaches inboxAlertNum, asks yes or no and waits a frame at a time
	/// for the answer; otherwise it goes straight on. The callback gets true only for a yes. With
	/// alert 80 and count 85, the window title is formatted with 85 and inboxMax.
	/// </summary>
	public IEnumerator checkInbox(Action<bool> callback)
	{
		bool toNext = false;
		bool toInbox = false;
		int alertValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxAlertNum");
		int maxValue = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxMax");
		int inboxCount = Singleton<HudNewMarkerManager>.Instance.getNewsCount(HudNewMarkerManager.NewsId.Inbox);
		if (alertValue <= inboxCount)
		{
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushYesNoWindow(StringUtil.format(msgTable.getMessage("WindowMsg_289_Title"), new object[]
			{
				inboxCount,
				maxValue
			}), msgTable.getMessage("WindowMsg_289_Body"), delegate(GameObject prefabObj)
			{
				// Clears the method name on the first UIButton found in the window, so that button
				// invokes no method by name.
				prefabObj.GetComponentInChildren<UIButton>().methodToInvoke = string.Empty;
			}, delegate(Hashtable hashTable)
			{
				toNext = true;
				toInbox = commonWindow_ContentYesNo.isResultYes(hashTable);
			}, 0f, null, msgTable.getMessage("SystemMsg_InboxControl"), msgTable.getMessage("SystemMsg_InboxLater"));
		}
		else
		{
			toNext = true;
		}
		while (!toNext)
		{
			yield return null;
		}
		callback(toInbox);
		yield break;
	}

	/// <summary>
	/// Returns at once: true when isEmptyInNormalDecks is false, otherwise false after showing a
	/// window. Choosing that window's button clears the HUD and opens charaTopMenu in edit mode.
	/// callback runs only after that scene ends, not when this returns.
	/// </summary>
	public bool checkParty(Action callback = null, bool fromOtherShip = false)
	{
		summonMonsterCache cache_ = ServiceLocator<summonMonsterCache>.Instance;
		bool decksEmpty = cache_.isEmptyInNormalDecks();
		if (decksEmpty)
		{
			// Input stays locked until the window's start callback unlocks it, so nothing else can
			// be tapped before the window appears.
			UIManager.instance.LockInput();
			MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTable.getMessage("WindowMsg_030_Title"), msgTable.getMessage("WindowMsg_030_Body"), msgTable.getMessage("WindowMsg_ToMonsterRegist"), delegate(GameObject obj)
			{
				UIManager.instance.UnlockInput();
			}, delegate(Hashtable hashtable)
			{
				if (hashtable != null)
				{
					ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Loading);
					HudMain.Instance.BldgEventMenu.clearButtons();
					HudMain.Instance.clearLayout();
					// Locked again during the layout switch; the layout callback unlocks it before
					// checking IsEnd.
					UIManager.instance.LockInput();
					HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
					{
						UIManager.instance.UnlockInput();
						if (!obj.IsEnd)
						{
							return;
						}
						GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "charaTopMenu");
						Hashtable charaTopParams = new Hashtable();
						charaTopParams.Add("toEdit", true);
						charaTopParams.Add("fromOtherShip", fromOtherShip);
						Hashtable charaTopHash = charaTopParams;
						HudMain.MultiTouchEnable = false;
						ServiceLocator<SceneManager>.Instance.createScenePrefab(original, charaTopHash, delegate(GameObject go)
						{
							HudMain.Instance.CallbackHolder.SceneStartCallback();
							HudMain.MultiTouchEnable = false;
						}, delegate(Hashtable hash)
						{
							HudMain.Instance.Politic.setPoliticHudLayout();
							HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
							HudMain.MultiTouchEnable = true;
							if (callback != null)
							{
								callback();
							}
						});
					});
				}
			}, 0f, null, true, false);
			return false;
		}
		return true;
	}

	public void onOpenScene(string prefabName, Hashtable initHash, SceneManager.PrefabEndCallback endCallback)
	{
		// Requests made while a scene is already being opened are dropped, not queued.
		if (this.isOpenScene_)
		{
			return;
		}
		HudMain.Instance.BldgEventMenu.clearButtons();
		this.isOpenScene_ = true;
		// The reset is appended after the caller's end callback, so the caller's handling runs
		// before multi-touch returns and the guard clears.
		endCallback = (SceneManager.PrefabEndCallback)Delegate.Combine(endCallback, new SceneManager.PrefabEndCallback(delegate(Hashtable hash)
		{
			this.isOpenScene_ = false;
			HudMain.MultiTouchEnable = true;
		}));
		HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
		{
			SceneManager instance = ServiceLocator<SceneManager>.Instance;
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", prefabName);
			// Multi-touch is off while the scene is shown; the appended end delegate turns it back
			// on.
			HudMain.MultiTouchEnable = false;
			instance.pushScenePrefab_invisiblePrev(prefab, initHash, delegate(GameObject go)
			{
				HudMain.Instance.CallbackHolder.SceneStartCallback();
				// The guard also clears on scene start, so once a scene is up, another request can
				// go through.
				this.isOpenScene_ = false;
			}, endCallback);
		});
	}

	public void battleCallback(Hashtable hash)
	{
		HudMain.Instance.Politic.setPoliticHudLayout();
		HudMain.Instance.CallbackHolder.BattleMenuEndCallback(hash);
		HudMain.Instance.PhotonUIConnect = false;
	}

	private void heroCallback(Hashtable hash)
	{
		HudMain.Instance.Politic.setPoliticHudLayout();
		HudMain.Instance.CallbackHolder.HeroMenuEndCallback(hash);
	}

	private void friendCallback(Hashtable hashTable)
	{
		HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
		// A null hash gives an empty action, which falls through to restoring the politic layout.
		HashAccessor hashAccessor = (hashTable == null) ? null : new HashAccessor(hashTable);
		string text = (hashAccessor == null) ? string.Empty : hashAccessor.getString("action");
		if (text == "visit")
		{
			// A "visit" result loads that friend's map in View mode and returns early, so the
			// politic layout is not restored here.
			int friendId = hashAccessor.getInt("friendId");
			PoliticMapLoader instance = ServiceLocator<PoliticMapLoader>.Instance;
			instance.loadFromPlayer(friendId.ToString(), null, null, PoliticMap.MapMode.View, false, -1);
			return;
		}
		HudMain.Instance.Politic.setPoliticHudLayout();
	}

	private void defaultCallback(Hashtable hashTable)
	{
		HudMain.Instance.Politic.setPoliticHudLayout();
		HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
	}

	public void openCharaCapOverWnd(bool isRemoveAllScene = true)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		// Sell and power-up are disabled during Monster maintenance; add-space is disabled during
		// Shop maintenance.
		bool enable = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster);
		bool canAddSpace = !Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Shop);
		ArrayList arrayList = new ArrayList
		{
			new CommonWndBtnData("blue", msgTable.getMessage("SystemMsg_Sell"), "sell", enable),
			new CommonWndBtnData("red", msgTable.getMessage("SystemMsg_AddSpace"), "addSpace", canAddSpace),
			new CommonWndBtnData("blue", msgTable.getMessage("SystemMsg_PowerUp"), "powerUp", enable)
		};
		string title = msgTable.getMessage("SystemMsg_Possession");
		string windowTitle = msgTable.getMessage("WindowMsg_025_Title");
		string message = msgTable.getMessage("WindowMsg_025_Body");
		string countFormat = msgTable.getMessage("WindowMsg_025_Body2");
		string countMessage = StringUtil.format(countFormat, new object[]
		{
			UserDataHolder.Own.Status.MonsterCount,
			UserDataHolder.Own.Status.MonsterCapacity
		});
		HudMain.MultiTouchEnable = false;
		commonWindow.pushUmptyButton(windowTitle, message, title, true, countMessage, arrayList, null, delegate(Hashtable hash)
		{
			if (hash != null)
			{
				HashAccessor hashAccessor = new HashAccessor(hash);
				string answer = hashAccessor.getString("ans");
				// With isRemoveAllScene true, the whole scene stack is cleared before the chosen
				// action starts.
				if (isRemoveAllScene)
				{
					ServiceLocator<SceneManager>.Instance.removeAllScene();
				}
				HudMain.Instance.BldgEventMenu.clearButtons();
				HudMain.MultiTouchEnable = false;
				// The power-up and sell branches turn multi-touch back on when their scenes end;
				// the default and null-result branches turn it on right away.
				switch (answer)
				{
				case "addSpace":
					base.StartCoroutine(ShopTopMenu.waitBoxAddFlow(null));
					break;
				case "powerUp":
					HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
					{
						GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterPowerup");
						Hashtable powerupParams = new Hashtable
						{
							{
								"fromOtherWindow",
								true
							}
						};
						HudMain.Instance.CallbackHolder.SceneStartCallback();
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(original, powerupParams, null, delegate(Hashtable powerupHash)
						{
							HudMain.Instance.popLayout(null);
							HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
							HudMain.MultiTouchEnable = true;
						});
					});
					break;
				case "sell":
					HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent obj)
					{
						GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterSell");
						HudMain.Instance.CallbackHolder.SceneStartCallback();
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(original, null, null, delegate(Hashtable sellHash)
						{
							HudMain.Instance.popLayout(null);
							HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
							HudMain.MultiTouchEnable = true;
						});
					});
					break;
				default:
					HudMain.MultiTouchEnable = true;
					break;
				}
			}
			else
			{
				HudMain.MultiTouchEnable = true;
			}
		});
	}

	/// <summary>
	/// Does nothing if the requested texture is already loaded. An empty filename removes any
	/// loaded texture. Otherwise it loads the texture and its "_mask" pair from the
	/// language-specific campaignAssets bundle.
	/// </summary>
	public void setupCampaignBattleButtonIcon(string filename)
	{
		PoliticHudFuncBtn politicHudFuncBtn = this.funcButtonDict_["battle"];
		string loadedMainTextureName = politicHudFuncBtn.getLoadedMainTextureName();
		if (!string.IsNullOrEmpty(loadedMainTextureName) && loadedMainTextureName == filename)
		{
			return;
		}
		if (string.IsNullOrEmpty(filename))
		{
			if (!string.IsNullOrEmpty(loadedMainTextureName))
			{
				politicHudFuncBtn.removeTexture();
			}
			return;
		}
		string languageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName(this.campaignAssetsName_, null);
		Texture2D texture2D = SceneResources.load<Texture2D>(languageAssetName, filename);
		Texture2D texture2D2 = SceneResources.load<Texture2D>(languageAssetName, filename + "_mask");
		// The textures are applied only if both loaded; otherwise both are unloaded and the button
		// keeps whatever it showed before.
		if (null == texture2D || null == texture2D2)
		{
			Resources.UnloadAsset(texture2D);
			Resources.UnloadAsset(texture2D2);
			return;
		}
		politicHudFuncBtn.setTexture(texture2D, texture2D2);
	}
}
