/*
 * Runs the battle mode selection screen. On start it hides itself, asks the server through the RPC
 * queue which modes are open (story, event, raid boss, co-op), applies maintenance state, then
 * sets up the tab buttons, the header and back-key handling, and opens the requested mode or the
 * first open one. Each tab creates its area-select HUD the first time it is chosen, and setAreaHud
 * swaps which HUD is on screen and records the active mode in questType_, which the back handler
 * reads. The PvP button runs a chain of checks (maintenance, inbox, shield, battle points, gold)
 * before loading a random opponent. onClose destroys every HUD created here, and onExit leaves
 * either through a caller-supplied callback or by popping the layout.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class BattleQuestStroyScene : HudScenePrefab
{
	/// <summary>
	/// Peak alpha of the red pulse on the raid tab; Update scales it by |sin| of the phase, so the
	/// sprite's alpha stays between 0 and 0.5.
	/// </summary>
	private const float raidTabOrgAlpha = 0.5f;

	[SerializeField]
	private Transform areaSelectRootPos_;
	[SerializeField]
	private UIRadioBtn questButton_;
	[SerializeField]
	private SpriteText questButtonTitle_;
	[SerializeField]
	private SpriteText questButtonSubTitle_;
	[SerializeField]
	private GameObject questMainteRoot_;
	[SerializeField]
	private SpriteText questMainteText_;
	[SerializeField]
	private UIRadioBtn raidButton_;
	[SerializeField]
	private SpriteText raidButtonTitle_;
	[SerializeField]
	private SpriteText raidButtonSubTitle_;
	[SerializeField]
	private PackedSprite raidRedFadeSprite_;
	[SerializeField]
	private GameObject raidMainteRoot_;
	[SerializeField]
	private SpriteText raidMainteText_;
	[SerializeField]
	private UIRadioBtn eventButton_;
	[SerializeField]
	private SpriteText eventButtonTitle_;
	[SerializeField]
	private SpriteText eventButtonSubTitle_;
	[SerializeField]
	private GameObject eventMainteRoot_;
	[SerializeField]
	private SpriteText eventMainteText_;
	[SerializeField]
	private UIRadioBtn coopButton_;
	[SerializeField]
	private SpriteText coopButtonTitle_;
	[SerializeField]
	private SpriteText coopButtonSubTitle_;
	[SerializeField]
	private GameObject coopMainteRoot_;
	[SerializeField]
	private SpriteText coopMainteText_;
	[SerializeField]
	private Transform typeSelectFrame_;
	[SerializeField]
	public BattleQuestBpInfo bpInfo_;
	[SerializeField]
	private SpriteText BattleStartText_;
	[SerializeField]
	private BTButton refreshButton_;
	[SerializeField]
	private UIButton toVS_;
	[SerializeField]
	private UIButton toVSBtn_;
	[SerializeField]
	private SpriteText gold_;
	[SerializeField]
	private SpriteText toVsMatchPointText_;
	[SerializeField]
	private Transform toVsMatchPointIconRoot_;
	[SerializeField]
	public BTButton[] newButton;
	[SerializeField]
	public BTButton goldPanel_;
	[SerializeField]
	private SpriteText bpInfotext_;
	[SerializeField]
	public Transform buttonRoot_;
	[SerializeField]
	private BattleQuestBoostView boostView_;
	[SerializeField]
	private Transform boostVsButtonPos_;
	[SerializeField]
	private Transform nonBoostVsButtonPos_;

	/// <summary>
	/// Phase of the raid tab pulse in radians. Update keeps it in the range 0 to PI and resets it
	/// to 0 whenever no raid boss is counted.
	/// </summary>
	private float raidTabFadeCnt;
	public string areaId;
	/// <summary>
	/// The area-select HUD currently placed on screen. setAreaHud pushes it back before switching
	/// to another mode and moves the new one into place.
	/// </summary>
	private GameObject nowQuestSelectHud_;
	private BattleQuestStroyAreaSelectHud questAreaSelectHud_;
	private BattleQuestEventAreaSelectHud eventAreaSelectHud_;
	private BattleQuestRaidAreaSelectHud raidAreaSelectHud_;
	private BattleCoopSelectHud coopHud_;
	/// <summary>
	/// Active mode. Only setAreaHud assigns it, so until a tab has gone through setAreaHud it holds
	/// the enum's default value, and onBack and the raid boss jump both branch on it.
	/// </summary>
	private PoliticQuestSettings.QuestType questType_;
	private MessageTableAccessor msgTable_;
	/// <summary>
	/// Optional exit hook passed in through initHash. onExit calls it with a continuation that
	/// deletes this scene instead of popping the HUD layout.
	/// </summary>
	private System.Action<System.Action> onExitCallback_;
	/// <summary>
	/// Header text for the active mode. It is restored after a child HUD changes the header title
	/// and stays null until setAreaHud or onStart fills it.
	/// </summary>
	private string currentHeaderTitle_;
	/// <summary>
	/// Battle point cost of one PvP battle, read once in onStart from the defines table and then
	/// used by checkBP and checkGold.
	/// </summary>
	private float bp_n;
	private GameObject matchPointIcon_;
	private BattlePvpDropWindow dropWindow_;
	/// <summary>
	/// Back-key action id registered by OpenDropList, kept so that closeDropList can pop exactly
	/// that entry.
	/// </summary>
	private int dropWinBackButtonActionId_;
	/// <summary>
	/// Unlock flags for the four modes. Each is true only when the server reports the mode as open
	/// and it is not under maintenance; the tab graying and the first-time guide chain read them.
	/// </summary>
	private bool isQuestUnlock;
	private bool isEventUnlock;
	private bool isRaidUnlock;
	private bool isCoopUnlock;
	private bool isCheckQuestFirst;
	private bool isCheckEventFirst;
	private bool isCheckCoopFirst;
	private bool isCheckRaidFirst;

	/////////////////////////////////////////////////////////////////public static function
	public static readonly string questTypeKey_g = "questType";
	public static readonly string areaIdKey_g = "areaId";
	public static readonly string bossIdKey_g = "bossId";
	public static readonly string onExitCallbackKey_g = "exitCallback";
	/// <summary>
	/// Text color for the battle point info when no PvP boost is shown. setPvpBoost switches the
	/// text to white while a boost is active.
	/// </summary>
	private static readonly Color32 defaultFontColor_g = new Color32( 0x4E, 0x3E, 0x3E,255);

	/// <summary>
	/// Loads the prefab for this scene from the global asset bundle. Callers instantiate it
	/// themselves.
	/// </summary>
	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>("globalAssets.unity3d","battleQuestStroyScene");
	}

	/// <summary>
	/// Instantiates the common window button prefab, sets its label, calls act on every value
	/// change, and places it under parent at localPos.
	/// </summary>
	private static BTButton createDebugButton(string title,Transform parent,Vector3 localPos,System.Action act)
	{
		var prefab = SceneResources.load<GameObject>("commonWindowbutton");
		var go = GameObject.Instantiate(prefab) as GameObject;
		var btn = go.GetComponent<BTButton>();

		btn.spriteText.Text = title;
		btn.AddValueChangedDelegate((obj) => {
			act();
		});

		btn.transform.parent = parent;
		btn.transform.localPosition = localPos;
		return btn;
	}

	/////////////////////////////////////////////////////////////////override

	protected override IEnumerator onStart(Hashtable initHash)
	{
		// The drop window is created up front and parked at z = +1000. OpenDropList shows it by
		// moving it to z = -500, and closeDropList moves it back.
		GameObject dropWinPrefab = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "battlePvpDropViewWindow")) as GameObject;
		dropWindow_ = dropWinPrefab.GetComponent<BattlePvpDropWindow>();
		dropWindow_.transform.parent = transform;
		dropWindow_.transform.localPosition = Vector3.forward * 1000;
		boostView_.gameObject.SetActive(false);
		// Multi-touch is turned off while this screen exists; onClose turns it back on.
		HudMain.MultiTouchEnable = false;

		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		// The loading panel stays up until the unlock info has arrived and any Photon connection
		// has finished closing.
		var connect = ServiceLocator<ConnectingPanel>.Instance;
		connect.onEnable(ConnectingPanel.PanelType.Loading);

		//赤フェードしない
		this.raidTabFadeCnt = 0.0f;
		// Only the alpha is changed, so the sprite's red tint is kept and the raid pulse in Update
		// starts from fully transparent.
		this.raidRedFadeSprite_.SetColor(new Color(this.raidRedFadeSprite_.Color.r, this.raidRedFadeSprite_.Color.g, this.raidRedFadeSprite_.Color.b,0.0f));

		//メッセージ登録
		questButtonTitle_.Text = msgTable_.getMessage("SystemMsg_QuestTitle");
		questButtonSubTitle_.Text = msgTable_.getMessage("SystemMsg_QuestSubTitle");
		raidButtonTitle_.Text = msgTable_.getMessage("SystemMsg_RaidTitle");
		raidButtonSubTitle_.Text = msgTable_.getMessage("SystemMsg_RaidSubTitle");
		eventButtonTitle_.Text = msgTable_.getMessage("SystemMsg_EventTitle");
		eventButtonSubTitle_.Text = msgTable_.getMessage("SystemMsg_EventSubTitle");
		coopButtonTitle_.Text = msgTable_.getMessage("SystemMsg_CoopTitle");
		coopButtonSubTitle_.Text = msgTable_.getMessage("SystemMsg_CoopSubTitle");

		// Clears the shared quest settings so that no stage or mode left over from an earlier
		// battle leaks into the next one.
		Singleton<PoliticQuestSettings>.Instance.clear();

		typeSelectFrame_.gameObject.SetActive(false);

		// Every "new" badge starts hidden and is shown only for an unlocked mode whose server
		// entry has is_new == 1.
		for (int i = 0; i < newButton.Length; i++)
		{
			newButton[i].gameObject.SetActive(false);
		}

		//メンテボタン
		questMainteText_.Text = msgTable_.getMessage("SystemMsg_AnnounceType_Maintenance");
		eventMainteText_.Text = msgTable_.getMessage("SystemMsg_AnnounceType_Maintenance");
		raidMainteText_.Text = msgTable_.getMessage("SystemMsg_AnnounceType_Maintenance");
		coopMainteText_.Text = msgTable_.getMessage("SystemMsg_AnnounceType_Maintenance");
		questMainteRoot_.SetActive(false);
		eventMainteRoot_.SetActive(false);
		raidMainteRoot_.SetActive(false);
		coopMainteRoot_.SetActive(false);

		//開放クエスト一覧
		List<PoliticQuestSettings.QuestType> openQuestList = new List<PoliticQuestSettings.QuestType>();

		//クエストマップが出来る前に解放
		bool isGoNext = false;

		//クエストマップが出来る前に隠す
		Vector3 tmpPos = this.gameObject.transform.localPosition;
		// Moves the whole scene far off screen so that half-built buttons are not visible while
		// the server request is pending; tmpPos restores it afterwards.
		this.gameObject.transform.localPosition = new Vector3(0, 100000);

		// Drop boost data per mode, filled by the server callback and handed to each HUD when it
		// is created. They stay null when the server sends no drop_boost entry.
		HashAccessor questBoost = null;
		HashAccessor eventBoost = null;
		HashAccessor coopBoost = null;
		HashAccessor raidBossBoost = null;
		HashAccessor pvpBoost = null;

		string mainteTitle = msgTable_.getMessage("WindowMsg_173_Title");
		string mainteBody = msgTable_.getMessage("WindowMsg_173_Body");
		string mainteButton = msgTable_.getMessage("SystemMsg_OK");

		// The request is queued on the RPC queue, and its result callback runs after onStart has
		// already moved on to the wait loop below.
		ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
		{
			WebApiClient webApiClient = (WebApiClient)sender;			
			webApiClient.getBattleUnlockInfo((object result) =>
			{
				// Raised first so that the coroutine resumes on its next frame whatever the rest
				// of this callback does.
				isGoNext = true;

				HashAccessor resultHash = new HashAccessor((Hashtable)result);
				Hashtable questUnlockHash = resultHash.getHash("unlock_info");
				HashAccessor unlockInfoHash = new HashAccessor(questUnlockHash);

				MainteAnnounce mainteAnnounce = Singleton<MainteAnnounce>.Instance;

				// Every mode follows the same pattern: open == 1 unlocks it, and maintenance
				// overrides that by forcing it locked and showing a maintenance overlay whose
				// click pops a one-button notice. All four click lambdas capture the same
				// mainteBody local, so each shows whatever value that local holds at click time.
				isQuestUnlock = unlockInfoHash.getHashAccessor("quest").getInt("open") == 1;
				if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Quest))
				{
					mainteBody = mainteAnnounce.Message;
					isQuestUnlock = false;
					questMainteRoot_.SetActive(true);
					questMainteRoot_.GetComponent<UIButton>().SetValueChangedDelegate((obj) =>
					{
						commonWindow.pushOneButtonWindow(mainteTitle, mainteBody, mainteButton, null, null, 0f, null, true);
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
					});
				}

				if (isQuestUnlock)
				{
					openQuestList.Add(PoliticQuestSettings.QuestType.Story);
					// The newButton slots are indexed by mode: 0 story, 1 event, 2 raid, 3 coop.
					// The array needs at least four entries once every mode can unlock.
					newButton[0].gameObject.SetActive(unlockInfoHash.getHashAccessor("quest").getInt("is_new") == 1);

					if ( unlockInfoHash["quest"].hasKey("drop_boost") )
					{
						questBoost = unlockInfoHash["quest"]["drop_boost"];
					}
				}

				isEventUnlock = unlockInfoHash.getHashAccessor("event_quest").getInt("open") == 1;
				if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.EventQuest))
				{
					mainteBody = mainteAnnounce.Message;
					isEventUnlock = false;
					eventMainteRoot_.SetActive(true);
					eventMainteRoot_.GetComponent<UIButton>().SetValueChangedDelegate((obj) =>
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						commonWindow.pushOneButtonWindow(mainteTitle, mainteBody, mainteButton, null, null, 0f, null, true);
					});
				}
				if (isEventUnlock)
				{
					openQuestList.Add(PoliticQuestSettings.QuestType.Event);
					newButton[1].gameObject.SetActive(unlockInfoHash.getHashAccessor("event_quest").getInt("is_new") == 1);

					if ( unlockInfoHash["event_quest"].hasKey("drop_boost") )
					{
						eventBoost = unlockInfoHash["event_quest"]["drop_boost"];
					}
				}

				isRaidUnlock = unlockInfoHash.getHashAccessor("raidboss").getInt("open") == 1;
				if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Raid))
				{
					mainteBody = mainteAnnounce.Message;
					isRaidUnlock = false;
					raidMainteRoot_.SetActive(true);
					raidMainteRoot_.GetComponent<UIButton>().SetValueChangedDelegate((obj) =>
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						commonWindow.pushOneButtonWindow(mainteTitle, mainteBody, mainteButton, null, null, 0f, null, true);
					});
				}
				if (isRaidUnlock)
				{
					openQuestList.Add(PoliticQuestSettings.QuestType.Raid);
					newButton[2].gameObject.SetActive(unlockInfoHash.getHashAccessor("raidboss").getInt("is_new") == 1);

					if ( unlockInfoHash["raidboss"].hasKey("drop_boost") )
					{
						raidBossBoost = unlockInfoHash["raidboss"]["drop_boost"];
					}
				}

				isCoopUnlock = unlockInfoHash.getHashAccessor("coop_quest").getInt("open") == 1;
				if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Coop))
				{
					mainteBody = mainteAnnounce.Message;
					isCoopUnlock = false;
					coopMainteRoot_.SetActive(true);
					coopMainteRoot_.GetComponent<UIButton>().SetValueChangedDelegate((obj) =>
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						commonWindow.pushOneButtonWindow(mainteTitle, mainteBody, mainteButton, null, null, 0f, null, true);
					});
				}
				if (isCoopUnlock)
				{
					openQuestList.Add(PoliticQuestSettings.QuestType.Coop);
					newButton[3].gameObject.SetActive(unlockInfoHash.getHashAccessor("coop_quest").getInt("is_new") == 1);

					if ( unlockInfoHash["coop_quest"].hasKey("drop_boost") )
					{
						coopBoost = unlockInfoHash["coop_quest"]["drop_boost"];
					}
				}

				// The PvP entry is not gated by an open flag. When the key exists, its drop_boost
				// is read directly and passed to setPvpBoost once the wait ends.
				if (unlockInfoHash.hasKey("pvp"))
				{
					pvpBoost = unlockInfoHash["pvp"]["drop_boost"];
				}
			});
		});

		// Waits a frame at a time until the unlock callback has run. Nothing below may use the
		// unlock flags or openQuestList before this point.
		while (isGoNext == false)
		{
			yield return null;
		}

		// Positions the PvP button and shows or hides the boost panel before the scene is moved
		// back into view.
		setPvpBoost(pvpBoost);

		//戻す
		this.gameObject.transform.localPosition = tmpPos;//戻す


		//ぶってまを切る
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null)
		{
			// Waits until Photon reports no connection before clearing its service entry, so that
			// a disconnect still in progress does not keep running against a removed manager.
			photonManager.disconnect(false);
			//まだしつこく通信してるとだめ。
			while (photonManager.ConnectState != NestPhotonManager.PhotonConnectState.None)
			{
				yield return null;
			}

			ServiceLocator<NestPhotonManager>.clear();
		}

		connect.onDisable();

		// Picks the initial mode. The requested type is used only if it is open; otherwise the
		// first open mode is used. For example, a request for Raid with only Event and Coop open
		// gives Event.
		PoliticQuestSettings.QuestType type = PoliticQuestSettings.QuestType.Story;
		if (initHash.ContainsKey(questTypeKey_g))
		{
			//QuestストーリーSelectに変更
			type = (PoliticQuestSettings.QuestType)(int)initHash[questTypeKey_g];
		}

		if (openQuestList.Count > 0)
		{
			if (openQuestList.Contains(type) == false)
			{
				type = openQuestList[0];
			}
		}
		else if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Quest) == false)
		{
			//もしサーバー時間が狂ってて強制解放されてしまったらリスタートする。
			ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message,Singleton<MainteAnnounce>.Instance.Time,"quest");
		}

		// Locked or maintenance modes have their tabs disabled and grayed, so they cannot be
		// selected by touch.
		if (isQuestUnlock == false)
		{
			typeBtnDisableDisp(questButton_);
		}
		if (isEventUnlock == false)
		{
			typeBtnDisableDisp(eventButton_);
		}
		if (isRaidUnlock == false)
		{
			typeBtnDisableDisp(raidButton_);
		}

		if (isCoopUnlock == false)
		{
			typeBtnDisableDisp(coopButton_);
		}

		// The area id is taken only when the type chosen above is not coop, since the coop HUD
		// reads its own init data.
		if (initHash.ContainsKey(areaIdKey_g) && type != PoliticQuestSettings.QuestType.Coop)
		{
			// The area id set here is what each area-select HUD receives when it is created, so it
			// has to be assigned before the first create call in the switch below.
			areaId = (string)initHash[areaIdKey_g];
		}

		// Suppresses the click sound for the first tab selection, which is made in code by the
		// switch below. Every selection after that plays the sound.
		bool isPlay = false;

		// Each tab handler reacts only when its tab turns on, creates the HUD for that mode if it
		// does not exist yet, and then switches the screen to it through setAreaHud.
		questButton_.SetValueChangedDelegate((obj) =>
		{
			if (questButton_.Value)
			{
				if (isPlay)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				}

				// While story quests are under maintenance, no story HUD is created and setAreaHud
				// is not called, so questType_ and the visible HUD stay as they were.
				if (questAreaSelectHud_ == null && Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Quest) == false)
				{
					createQuestAreaSelect(questBoost);

				}

				//ストーリークエストへ
				if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Quest) == false)
				{
					setAreaHud(PoliticQuestSettings.QuestType.Story);
				}
				isPlay = true;
			}
		});

		eventButton_.SetValueChangedDelegate((obj) =>
		{
			if (eventButton_.Value)
			{
				if (isPlay)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				}

				isPlay = true;

				if (eventAreaSelectHud_ == null)
				{
					createEventAreaSelect(eventBoost);
				}
				setAreaHud(PoliticQuestSettings.QuestType.Event);
			}
		});

		raidButton_.SetValueChangedDelegate((obj) =>
		{
			if (raidButton_.Value)
			{
				if (isPlay)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				}

				isPlay = true;

				if (raidAreaSelectHud_ == null)
				{
					createRaidAreaSelect(initHash, raidBossBoost);
				}
				setAreaHud(PoliticQuestSettings.QuestType.Raid);

				//メッセージを消す
				if (raidAreaSelectHud_.deleteMarker_ != null)
				{
					raidAreaSelectHud_.deleteMarker_();
				}
			}
		});

		coopButton_.SetValueChangedDelegate((obj) =>
		{
			if (coopButton_.Value)
			{
				if (isPlay)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				}

				isPlay = true;

				if (coopHud_ == null)
				{
					createCoopAreaSelect(initHash, coopBoost);
				}
				setAreaHud(PoliticQuestSettings.QuestType.Coop);
			}
		});

		//最初に表示した時に赤ハイライトされていたとこに飛ぶ。
		switch (type)
		{
			case PoliticQuestSettings.QuestType.Story:
				if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Quest) == false)
				{
					createQuestAreaSelect(questBoost);
				}
				questButton_.Value = true;
				break;
			case PoliticQuestSettings.QuestType.Event:
				createEventAreaSelect(eventBoost);
				eventButton_.Value = true;
				break;
			case PoliticQuestSettings.QuestType.Raid:
				createRaidAreaSelect(initHash, raidBossBoost);
				raidButton_.Value = true;
				break;				
			case PoliticQuestSettings.QuestType.Coop:
				createCoopAreaSelect(initHash, coopBoost);
				coopButton_.Value = true;
				break;
			default:
				//エラー
				questButton_.Value = true;
				break;
		}

		// questType_ becomes Raid only through setAreaHud, so this jump runs only after the raid
		// tab selection above has completed that step. The boss id must be stored in initHash as
		// an int.
		if (questType_ == PoliticQuestSettings.QuestType.Raid)
		{
			//レイドボスは
			//募集中レイド画面から、募集している所に飛ぶ
			
			if (initHash.ContainsKey(bossIdKey_g))
			{
				int currentBossId = (int)initHash[bossIdKey_g];
				raidAreaSelectHud_.openMapOrList(currentBossId, false);
			}
		}

		if (initHash.ContainsKey(onExitCallbackKey_g))
		{
			onExitCallback_ = (System.Action<System.Action>)initHash[onExitCallbackKey_g];
		}

		//bp
		bpInfo_.setup(null);

		HudUtil.setButtonDelegate(toVSBtn_, null, () => { toVs(); });

		//ボタンが出来る前にここに来てた。連戦の時とかに。
		if ((HudMain.Instance == null))
		{
			HudMain.create();
		}

		// Waits one frame so that a newly created HudMain can finish initializing before its
		// layout is replaced.
		yield return null;

		//レイアウトを変更する
		HudMain.Instance.replaceLayout("header");

        // Shared back handler for the header button and the Android back key. It does nothing
        // unless this scene is in front and not being deleted. Each child HUD's back method
        // returns true when it has nothing left to close, and only then does the scene exit.
        System.Action onBack = () =>
		{
			if (IsFowardScene == false || isDeleting)
			{
				return;
			}

			switch (questType_)
			{
				case PoliticQuestSettings.QuestType.Story:
					if (questAreaSelectHud_.pushExitBtn() == true)
					{
						onExit(false);
					}
					else
					{
						//ステージを入った時にタイトルがかわっているので、直す。
						HudMain.Instance.Generic.HeaderTitle.Text = this.currentHeaderTitle_;
						//ヘッダーバックボタンはMissionListからしか出ない
						HudMain.Instance.Generic.BackButtonEnable = false;
					}
					break;
				case PoliticQuestSettings.QuestType.Event:
					if (eventAreaSelectHud_.pushBackBtn() == true)
					{
						onExit(false);
					}
					else
					{
						//ステージを入った時にタイトルがかわっているので、直す。
						HudMain.Instance.Generic.HeaderTitle.Text = this.currentHeaderTitle_;
						//ヘッダーバックボタンはMissionListからしか出ない
						HudMain.Instance.Generic.BackButtonEnable = false;
					}
					break;
				case PoliticQuestSettings.QuestType.Raid:
					if (raidAreaSelectHud_.pushBackBtn() == true)
					{
						onExit(false);
					}
					else
					{
						//ステージを入った時にタイトルがかわっているので、直す。
						HudMain.Instance.Generic.HeaderTitle.Text = this.currentHeaderTitle_;
						//ヘッダーバックボタンはMissionListからしか出ない
						HudMain.Instance.Generic.BackButtonEnable = false;
					}
					break;
				case PoliticQuestSettings.QuestType.Coop:
					// The co-op HUD has no inner back step, so back always leaves the scene.
					onExit(false);
					break;
				// Reached when questType_ was never set, for example when story was opened under
				// maintenance. Only in that maintenance case does back leave the scene.
				default:
					if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Quest))
					{
						onExit(false);
					}
					break;
			}
		};

        // A null title means setAreaHud never ran, so the story header text is used.
        if (this.currentHeaderTitle_ == null)
        {
            this.currentHeaderTitle_ = msgTable_.getMessage("HeaderMsg_039");
        }

		HudMain.Instance.Generic.setupHeader(this.currentHeaderTitle_,
			/*戻るボタン*/onBack,
			/*ホームボタン*/() => {onExit(true);},null);

		// Registered here and popped in onClose with the same id. The key plays the click sound
		// before running the shared back handler.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(/*戻るボタン*/() => {
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			onBack();
		});

		DefinesTableAccessor pvpBattleBpTable_ = new DefinesTableAccessor();

		//BP使用量取得
		this.bp_n = pvpBattleBpTable_.getValue("battleUseBp");

		this.bpInfotext_.Text = string.Format(msgTable_.getMessage("SystemMsg_PVP_BpInfo"), this.bp_n.ToString());

		this.gold_.Text = HudBattle.getPvpTargetSearchCost().ToString();

		// The gold panel only displays the search cost, so its collider is turned off to ignore
		// touches.
		this.goldPanel_.collider.enabled = false;

		//情報の更新
		this.toVsMatchPointText_.Text = UserDataHolder.Own.Status.BattleScore.ToString();
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "utilityObject");
		matchPointIcon_ = GameObject.Instantiate(prefab) as GameObject;
		this.toVsMatchPointIconRoot_.localScale = Vector3.one * 0.7f;
		matchPointIcon_.transform.parent = this.toVsMatchPointIconRoot_.transform;
		matchPointIcon_.transform.localPosition = Vector3.zero;
		matchPointIcon_.transform.localScale = Vector3.one;
		utilityObject utilObj = matchPointIcon_.GetComponent<utilityObject>();
		utilObj.AnimName = "icon_crown_001";

		// First-time guides run in a chain: general battle, then event, then co-op, then raid
		// boss. Each next step starts from the previous window's close callback, so the windows
		// never overlap. OneTimeGuide.found_ holds the result of the last CheckIfFirstTime call.
		yield return StartCoroutine(OneTimeGuide.GetTable());
		yield return StartCoroutine(OneTimeGuide.CheckIfFirstTime("Guidance for the first battle"));

		if (OneTimeGuide.found_)
		{
			string title = msgTable_.getMessage("WindowMsg_192_Title");
			string body1 = msgTable_.getMessage("WindowMsg_192_1Body");
			string body2 = msgTable_.getMessage("WindowMsg_192_2Body");
			string body3 = msgTable_.getMessage("WindowMsg_192_3Body");

			List<string> texture = new List<string>() { "08", "09", "10" };
			List<string> bodyList = new List<string>() { body1, body2, body3 };
			commonWindow.pushFirstTimeWindow(title, bodyList, texture, null, (Hashtable hash) =>
			{
				StartCoroutine(checkEventFirst());
			});
		}
		else
		{
			StartCoroutine(checkEventFirst());
		}
	}

    /// <summary>
    /// Shows the event guide only when events are unlocked and the guide has not been seen, then
    /// continues the chain with the co-op check in every branch.
    /// </summary>
    private IEnumerator checkEventFirst()
    {
		if (isEventUnlock)
		{
			yield return StartCoroutine(OneTimeGuide.CheckIfFirstTime("Guidance for Event Quest"));
			if (OneTimeGuide.found_)
			{
				string title = msgTable_.getMessage("WindowMsg_250_Title");
				string body = msgTable_.getMessage("WindowMsg_250_Body");
				List<string> texture = new List<string>() { "14" };
				List<string> bodyList = new List<string>() { body };
				commonWindow.pushFirstTimeWindow(title, bodyList, texture, null, (Hashtable hash) =>
				{
					StartCoroutine(checkCoopFirst());
				});
			}
			else
			{
				StartCoroutine(checkCoopFirst());
			}
		}
		else
		{
			StartCoroutine(checkCoopFirst());
		}
    }

    /// <summary>
    /// Last step of the guide chain. It shows the raid guide only for an unlocked raid mode whose
    /// guide has not been seen, and starts no further step.
    /// </summary>
    private IEnumerator checkRaidFirst()
    {
		if (isRaidUnlock)
		{

			yield return StartCoroutine(OneTimeGuide.CheckIfFirstTime("Guidance for Raidboss Quest"));
			if (OneTimeGuide.found_)
			{
				string title = msgTable_.getMessage("WindowMsg_251_Title");
				string body1 = msgTable_.getMessage("WindowMsg_251_1Body");
				string body2 = msgTable_.getMessage("WindowMsg_251_2Body");

				List<string> texture = new List<string>() { "15", "16" };
				List<string> bodyList = new List<string>() { body1, body2 };
				commonWindow.pushFirstTimeWindow(title, bodyList, texture, null, (Hashtable hash) =>
				{
					
				});
			}
		}
	}

	/// <summary>
	/// Shows the co-op guide when co-op is unlocked and the guide has not been seen, then continues
	/// with the raid check in every branch.
	/// </summary>
	private IEnumerator checkCoopFirst()
	{
		if (isCoopUnlock)
		{
			yield return StartCoroutine(OneTimeGuide.CheckIfFirstTime("Guidance for COOP Quest"));
			if (OneTimeGuide.found_)
			{
				string title = msgTable_.getMessage("WindowMsg_252_Title");
				string body = msgTable_.getMessage("WindowMsg_252_Body");
				List<string> texture = new List<string>() { "17" };
				List<string> bodyList = new List<string>() { body };
				commonWindow.pushFirstTimeWindow(title, bodyList, texture, null, (Hashtable hash) =>
				{
					StartCoroutine(checkRaidFirst());
				});
			}
			else
			{
				StartCoroutine(checkRaidFirst());
			}
		}
		else
		{
			StartCoroutine(checkRaidFirst());
		}
	}

	/// <summary>
	/// Disables a mode tab and grays it. The button must have children named "title" and "subtitle"
	/// that carry SpriteText components.
	/// </summary>
	private void typeBtnDisableDisp( UIRadioBtn targetBtn )
	{
		targetBtn.controlIsEnabled = false;

		targetBtn.Color = Color.gray;
		targetBtn.transform.FindChild("title").GetComponent<SpriteText>().SetColor(Color.gray);
		targetBtn.transform.FindChild("subtitle").GetComponent<SpriteText>().SetColor(Color.gray);
    }

	/// <summary>
	/// Switches the screen to questType. The first steps always run, even when the mode is
	/// unchanged: the raid sub reward window is destroyed, an open event new-select panel is
	/// closed, and the battle point and PvP panels are shown. The HUD for questType must already
	/// exist, because its gameObject is read below.
	/// </summary>
	private void setAreaHud(PoliticQuestSettings.QuestType questType)
	{
		if (raidAreaSelectHud_ != null && raidAreaSelectHud_.subRewardWindow_ != null)
		{
			GameObject.Destroy(raidAreaSelectHud_.subRewardWindow_.gameObject);
		}

		if (eventAreaSelectHud_ != null && eventAreaSelectHud_.selectPanelNew_ != null)
		{
			eventAreaSelectHud_.pushBackBtn();
		}

		this.bpInfo_.gameObject.SetActive(true);
		this.toVS_.gameObject.SetActive(true);

		// Re-selecting the current mode stops after that cleanup and does not reposition anything.
		if (questType == questType_)
		{
			return;
		}

		this.questType_ = questType;

		if (nowQuestSelectHud_ != null)
		{
			// The outgoing HUD is hidden by moving it 10000 units back rather than by destroying
			// it. When it is selected again, it gets an absolute position from areaSelectRootPos_,
			// so the offset does not build up.
			nowQuestSelectHud_.transform.localPosition += Vector3.back * 10000;
		}

		// Every HUD other than the new one is told to back out, so returning to it later starts
		// from its top level.
		if ((questType_ != PoliticQuestSettings.QuestType.Story) && (questAreaSelectHud_ != null))
		{
			questAreaSelectHud_.pushExitBtn();
		}

		if ((questType_ != PoliticQuestSettings.QuestType.Event) && (eventAreaSelectHud_ != null))
		{
			eventAreaSelectHud_.pushBackBtn();
		}

		if ((questType_ != PoliticQuestSettings.QuestType.Raid) && (raidAreaSelectHud_ != null))
		{
			raidAreaSelectHud_.pushBackBtn();
		}

		//募集中一覧リフレッシュボタンはレイドのみ表示
		refreshButton_.gameObject.SetActive(false);

		typeSelectFrame_.gameObject.SetActive(true);
		switch (questType_)
		{
			case PoliticQuestSettings.QuestType.Story:
				nowQuestSelectHud_ = questAreaSelectHud_.gameObject;
				this.currentHeaderTitle_ = msgTable_.getMessage("HeaderMsg_039");
				// The selection frame is reparented under the chosen tab, so the local position
				// and scale set below place it relative to that button.
				typeSelectFrame_.parent = questButton_.transform;
				break;
			case PoliticQuestSettings.QuestType.Event:
				nowQuestSelectHud_ = eventAreaSelectHud_.gameObject;
				this.currentHeaderTitle_ = msgTable_.getMessage("HeaderMsg_065");
				typeSelectFrame_.parent = eventButton_.transform;
				break;
			case PoliticQuestSettings.QuestType.Raid:
				nowQuestSelectHud_ = raidAreaSelectHud_.gameObject;
				this.currentHeaderTitle_ = msgTable_.getMessage("HeaderMsg_064");
				typeSelectFrame_.parent = raidButton_.transform;
				refreshButton_.gameObject.SetActive(true);
				break;
			case PoliticQuestSettings.QuestType.Coop:
				nowQuestSelectHud_ = coopHud_.gameObject;
				this.currentHeaderTitle_ = msgTable_.getMessage("SystemMsg_Coop");
				typeSelectFrame_.parent = coopButton_.transform;
				// Co-op hides the PvP button, which every call re-enables at the top of this
				// method.
				this.toVS_.gameObject.SetActive(false);
				break;
			default:
				//エラー
				return;
		}
		Vector3 pos = Vector3.forward;
		typeSelectFrame_.transform.localPosition = pos;
		this.BattleStartText_.Text = msgTable_.getMessage("SystemMsg_PVP_SEARCH");
		typeSelectFrame_.transform.localScale = new Vector3(1, 1, 1);
		// Moves the chosen HUD to the area-select anchor, which brings it back from the hidden
		// offset.
		nowQuestSelectHud_.transform.localPosition = this.areaSelectRootPos_.transform.localPosition;
		HudMain.Instance.Generic.HeaderTitle.Text = this.currentHeaderTitle_;
	}

	////////////////ストーリーエリアセレクト
	private void createQuestAreaSelect(HashAccessor questBoostHash)
	{
		//作成
		questAreaSelectHud_ = BattleQuestStroyAreaSelectHud.create(areaId,questBoostHash);

		//親設定
		questAreaSelectHud_.transform.parent = this.transform;

		//戦闘
		questAreaSelectHud_.onChangeBattleScene += (BattleQuestStroyAreaSelectHud in_hud, string in_areaIdText, string in_questIdText, bool bNew) =>
			{
				// A story battle starts only after the inbox check passes. Input stays locked from
				// the start of the map load until the load callback has removed the scenes and
				// reset the battle menu.
				checkInboxBattle(()=>
				{
					UIManager.instance.LockInput();

					PoliticMapLoader politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
					var setting = Singleton<PoliticQuestSettings>.Instance;
					setting.setup(PoliticQuestSettings.QuestType.Story);
					setting.setStageId(in_questIdText);
					setting.IsNew = bNew;
					politicMapLoader.loadFromPresetMap(setting,
						() =>
						{
							ServiceLocator<SceneManager>.Instance.removeAll();
							HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
							HudMain.Instance.BldgEventMenu.clearButtons();
							UIManager.instance.UnlockInput();
						});
				});
			};

	}

	////////////////イベント　エリアセレクト
	private void createEventAreaSelect(HashAccessor boostHash)
	{
		//作成
		eventAreaSelectHud_ = BattleQuestEventAreaSelectHud.create(areaId,boostHash);

		//親設定
		eventAreaSelectHud_.transform.parent = this.transform;

		//シーンイベントの追加
		eventAreaSelectHud_.onChangeBattleScene += (BattleQuestEventAreaSelectHud in_hud, string in_questId, string in_questIdText, bool bNew) =>
			{
				//メンテナンスの時はリスタートさせる
				if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.EventQuest))
				{
					ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time,"event");
					return;
				}

				checkInboxBattle(()=>
				{

					//戦闘							
					PoliticMapLoader politicMapLoader = ServiceLocator<PoliticMapLoader>.Instance;
					var setting = Singleton<PoliticQuestSettings>.Instance;
					// The shared settings are given the stage id and new flag here without a setup
					// call for the event mode.
					setting.setStageId(in_questIdText);
					setting.IsNew = bNew;
					politicMapLoader.loadFromPresetMap(setting,
						() =>
						{
							ServiceLocator<SceneManager>.Instance.removeAll();
							HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);
							HudMain.Instance.BldgEventMenu.clearButtons();
						});
				});
			};
	}

	////////////////レイドボス　エリアセレクト
	private void createRaidAreaSelect(Hashtable in_hashtable,HashAccessor dropBoost)
	{
		//作成
		raidAreaSelectHud_ = BattleQuestRaidAreaSelectHud.create(in_hashtable,dropBoost);

		//親設定
		raidAreaSelectHud_.transform.parent = this.transform;

		// The refresh button is shared, and only the raid HUD binds it to refreshing its info
		// panel. setAreaHud shows the button only in raid mode.
		HudUtil.setButtonDelegate(this.refreshButton_, //レイドだけ別の設定
			   "nt_sys_000",
			   raidAreaSelectHud_.updateRaidInfoPanel);

		// A home request from inside the raid HUD leaves the scene the same way the header home
		// button does.
		raidAreaSelectHud_.onHomeCallback = () =>
		{
			this.onExit(true);
		};
	}
	///////////////////////////////////////////ここから協力クエスト/////////////////////////////////////
	private void createCoopAreaSelect(Hashtable in_hashtable, HashAccessor boostHash)
	{
		//作成
		coopHud_ = BattleCoopSelectHud.create(in_hashtable, boostHash);
		coopHud_.transform.parent = this.transform;
	}

	//--------TOVSボタン
	public void toVs()
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		//--------サウンド
		SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
		sound.sePlay("nt_sys_000");

		//--------メンテ中判定
		MainteAnnounce mainte = Singleton<MainteAnnounce>.Instance;
		// Either PvP maintenance or maintenance of all battles blocks the search and shows the
		// current maintenance message.
		if (mainte.isMaintenannce(MainteAnnounce.MainteType.Pvp)
			|| mainte.isMaintenannce(MainteAnnounce.MainteType.AllBattle))
		{
			commonWindow.pushOneButtonWindow(
				msgTable_.getMessage("WindowMsg_173_Title"),
				mainte.Message,
				msgTable_.getMessage("SystemMsg_OK"),
				null,
				null,
				0,
				null,
				true);
			return;
		}


		//ポリティックQクエスト設定をクリア
		Singleton<PoliticQuestSettings>.Instance.clear();

		checkInboxBattle(()=>
		{
			checkShield(() =>
			{
				checkBP();
			});
		});
	}
	//------シールド確認
	private void checkShield(System.Action callback)
	{
		//--------プレイヤーシールドチェック
		if (UserDataHolder.Own.Status.HasShield == false)
		{
			//スルー
			callback();
			return;
		}

		commonWindow.pushYesNoWindow(msgTable_.getMessage("SystemMsg_PvPShieldHeading"), msgTable_.getMessage("SystemMsg_PvPShieldWindow"),
									null, (Hashtable resResult) =>
									{
										// A null result is treated as a cancel.
										if (resResult == null)
										{
											return;
										}

										var eventResult = new HashAccessor(resResult);
										// A missing answer key defaults to "no", so the chain
										// stops.
										if ("yes" == eventResult.getString(commonWindow.answerKey_g, "no"))
										{
											callback();
										}
										else
										{
											return;
										}
									}, 0f, null, string.Empty, string.Empty);
	}

	//------BP所持数の確認
	private void checkBP()
	{
		//フラグ
		bool isBPCheck = false;

		//--------BP所持数チェック
		UserDataHolder.Own.Status.BattlePoint.Use = (int)bp_n;
		bool isRecoverSuccess = false;
		var userBattlePoint = UserDataHolder.Own.Status.BattlePoint;
		if ((int)bp_n > userBattlePoint.Total)
		{
			var title = msgTable_.getMessage("WindowMsg_136_Title");//３テーブル共通
			var body = string.Format(msgTable_.getMessage("WindowMsg_136_Body"), UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);

			//--------BP不足確認
			StartCoroutine(UserBattlePoint.waitBuyFullBpFlow(title, body, (result) =>
			{
				isRecoverSuccess = result;

				isBPCheck = true;//3テーブル共通

				if (isBPCheck)//３テーブル共通
				{
					if (isRecoverSuccess == false)
					{
						return;
					}
					checkGold();
				}

			}));
		}
		else
		{
			checkGold();
			return;
		}
	}

	//------お金の確認
	private void checkGold()
	{
		//フラグ
		bool isGoldCheck = false;

		UserDataHolder.Own.Status.BattlePoint.Use = (int)bp_n;
		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		bool isRecoverSuccess = false;
		var reqGold_n = HudBattle.getPvpTargetSearchCost();
		var currentCoin_n = UserDataHolder.Own.Status.WalletGold.Value;

		if (reqGold_n > currentCoin_n)
		{
			// Buys only the shortfall: with a cost of 500 and 320 gold held, it requests 180. The
			// load runs only if the purchase flow reports success.
			int BuyAmount_n = Mathf.Max(reqGold_n - currentCoin_n, 0);
			StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(
				DataModel.MoneyType.Gold, BuyAmount_n, true, (result) =>
				{
					isRecoverSuccess = result;

					isGoldCheck = true;//3テーブル共通

					if (isGoldCheck)//３テーブル共通
					{
						if (isRecoverSuccess == false)
						{
							return;
						}

						loader.loadFromRandomPlayer(
							() => { this.onDelete(null); },
							null,
							PoliticMap.MapMode.PvpBattle);
					}

				}, false));
		}
		else
		{
			loader.loadFromRandomPlayer(() => { this.onDelete(null); },
								   null,
								   PoliticMap.MapMode.PvpBattle);
		}
	}

	/// <summary>
	/// Undoes what onStart set up: multi-touch, drop window icons, all four mode HUDs (each freed
	/// through its own class and then nulled), the match point icon, the shared QuestUvCache entry
	/// and the back-key action.
	/// </summary>
	protected override IEnumerator onClose()
	{

		//マルチタッチ戻しておく。
		HudMain.MultiTouchEnable = true;

		if (dropWindow_ != null)
		{
			dropWindow_.freeIcon();
		}

		if (questAreaSelectHud_ != null)
		{
			BattleQuestStroyAreaSelectHud.destroy(questAreaSelectHud_);
		}
		questAreaSelectHud_ = null;

		if (raidAreaSelectHud_ != null)
		{
			BattleQuestRaidAreaSelectHud.destroy(raidAreaSelectHud_);
		}
		raidAreaSelectHud_ = null;

		if (eventAreaSelectHud_ != null)
		{
			BattleQuestEventAreaSelectHud.destroy(eventAreaSelectHud_);
		}
		eventAreaSelectHud_ = null;

		if (matchPointIcon_ != null)
		{
			GameObject.Destroy(matchPointIcon_);
		}

		if (coopHud_ != null)
		{
			BattleCoopSelectHud.destroy(coopHud_);
		}
		coopHud_ = null;

		ServiceLocator<QuestUvCache>.clear();

		// Pops the back-key action pushed in onStart. The drop window's action is popped only by
		// closeDropList.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

        return base.onClose();
	}

	/// <summary>
	/// Leaves the scene. The raid and co-op HUDs are marked as allowed to exit first, and any
	/// Photon connection is told to disconnect. Then either the caller's exit callback or a layout
	/// pop runs, and each path deletes this scene in its own completion.
	/// </summary>
	private void onExit(bool in_bHomeBtn)
	{
		if ((raidAreaSelectHud_ != null))
		{
			raidAreaSelectHud_.IsEnableExit = true;
		}
		if ((coopHud_ != null))
		{
			coopHud_.IsEnableExit = true;

		}

		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (photonManager != null)
		{
			photonManager.disconnect(false);

			//ホームにいくとシーン消した直後に別シーンを起動して、切らないままシーンが増えちゃうので、切る瞬間を記録
			photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
		}

		//前居たシーンにもどる
		if (onExitCallback_ != null)
		{
			//								本来のシーンに戻る
			onExitCallback_(() =>
			{
				onDelete(null);
			});
		}
		else
		{
			HudMain.Instance.popLayout(in_bHomeBtn, (HudLayoutSwitcher.LayoutEndEvent obj) =>
			{
				onDelete(null);
			});
		}
	}

	/// <summary>
	/// Pulses the raid tab red while any raid boss is counted, and fades it out otherwise.
	/// </summary>
	private void Update()
	{
		int raidCount_n = 0;
		if (HudMain.Instance != null)
		{
			raidCount_n = HudMain.Instance.Politic.RaidBossCount;
		}
		if (0 < raidCount_n)
		{
			//赤フェードする。
			this.raidTabFadeCnt = this.raidTabFadeCnt + (2.0f * Time.deltaTime);
			if (Mathf.PI * 1.0f < this.raidTabFadeCnt)
			{
				this.raidTabFadeCnt = this.raidTabFadeCnt - (Mathf.PI * 1.0f);
			}
			//正弦波を作成する
			float sinParam = Mathf.Sin(this.raidTabFadeCnt);
			// With the phase kept between 0 and PI, the sine is not negative apart from float
			// error, and this keeps the alpha from going below zero.
			if (sinParam < 0.0f)
			{
				sinParam = sinParam * -1.0f;//正にする
			}

			//setcolorが色を縛ってたので直接書き換える
			this.raidRedFadeSprite_.SetColor(new Color( this.raidRedFadeSprite_.Color.r, this.raidRedFadeSprite_.Color.g, this.raidRedFadeSprite_.Color.b,
				raidTabOrgAlpha * sinParam));//赤フェードする


		}
		else
		{
			//赤フェードさせない
			this.raidTabFadeCnt = 0.0f;
			Color colorList = this.raidRedFadeSprite_.Color;
			float alpha = colorList.a - (2.0f * Time.deltaTime);
			if (alpha < 0)
			{
				alpha = 0;
			}
			this.raidRedFadeSprite_.SetColor(new Color(this.raidRedFadeSprite_.Color.r, this.raidRedFadeSprite_.Color.g, this.raidRedFadeSprite_.Color.b, alpha));
		}
	}

    /// <summary>
    /// Places the PvP button for the boost state. No data, or an empty table, gives the plain
    /// layout with the boost panel hidden. Otherwise the panel is shown, and its setup result
    /// decides which layout the button uses.
    /// </summary>
    void setPvpBoost(HashAccessor pvpBoost)
    {
		if (pvpBoost == null || pvpBoost.Count == 0)
		{
			toVSBtn_.transform.parent = nonBoostVsButtonPos_;
			toVSBtn_.transform.localPosition = Vector3.zero;//親子で指定する
			bpInfotext_.Color = defaultFontColor_g;
			boostView_.gameObject.SetActive(false);
			return;
		}

		boostView_.gameObject.SetActive(true);

		// Reads only the first boost entry: key "1" is the end time, "2" the campaign name, and
		// "3" a pair of type and scale.
		HashAccessor infoHash = pvpBoost["0"]["info"];

		long endTime = infoHash.getLong("1");
		string campagineName = infoHash.getString("2");
		int dropBoostType = infoHash["3"].getInt("0");
		float dropBoostScale = infoHash["3"].getFloat("1");


		// When setup returns false, the plain layout is used for the button, but the boost panel
		// stays active.
		if (boostView_.setup(dropBoostScale, dropBoostType, campagineName, endTime))
		{
			toVSBtn_.transform.parent = boostVsButtonPos_;
			toVSBtn_.transform.localPosition = Vector3.zero;//親子で指定する
			bpInfotext_.Color = Color.white;
		}
		else
		{
			toVSBtn_.transform.parent = nonBoostVsButtonPos_;
			toVSBtn_.transform.localPosition = Vector3.zero;//親子で指定する
			bpInfotext_.Color = defaultFontColor_g;
		}
	}

	/// <summary>
	/// Brings the drop window in front and registers closeDropList with both its back button and
	/// the Android back key. closeDropList undoes both.
	/// </summary>
	private void OpenDropList()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		dropWindow_.transform.localPosition = Vector3.back * 500;
		dropWindow_.setBackButtonDel(closeDropList);
		dropWinBackButtonActionId_ = HudMain.Instance.pushAndroidBackKeyAction(closeDropList);
	}
	private void closeDropList()
	{
		dropWindow_.transform.localPosition = Vector3.forward * 1000;
		HudMain.Instance.popAndroidBackKeyAction(dropWinBackButtonActionId_);
	}

	/// <summary>
	/// Static gate used before any battle. It loads the inbox news count, and at or above the
	/// inboxAlertNum define it asks the player to go home first instead of starting. For example,
	/// with a limit of 90, a count of 95 shows the prompt and a count of 80 runs callback at once.
	/// The loading panel is hidden on both paths.
	/// </summary>
	public static void checkInboxBattle(System.Action callback)
	{
		var newsMgr = Singleton<HudNewMarkerManager>.Instance;
		var connect = ServiceLocator<ConnectingPanel>.Instance; 
		connect.onEnable(ConnectingPanel.PanelType.Loading);

		//最新のお知らせの数を取得
		newsMgr.loadNewsCount (() => 
			{
				//上限値を取得
				int alertNum_n = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxAlertNum");

				//お知らせ数を参照
				int newsCount_n = newsMgr.getNewsCount(HudNewMarkerManager.NewsId.Inbox);

				if( alertNum_n <= newsCount_n )
				{
					//-------------メッセージ取得
					var tbm = Singleton<MessageTableAccessor>.Instance;

					connect.onDisable();

					int inboxMax_n = (int)Singleton<DefinesTableAccessor>.Instance.getValue("inboxMax");

					//-------------黄色ウィンドウ
					commonWindow.pushYesNoWindow( 
						string.Format (tbm.getMessage ("WindowMsg_289_Title"), newsCount_n, inboxMax_n),
						tbm.getMessage ("WindowMsg_289_Body"),
						new SceneManager.PrefabStartCallback((prefabObj) => 
							{
								//動かないようにしとく
								prefabObj.GetComponentInChildren<UIButton>().methodToInvoke = string.Empty;
							}),
						new SceneManager.PrefabEndCallback((hashTable) => 
							{
								// Yes runs the current header's home action. Any other result
								// starts the battle through callback.
								if (commonWindow_ContentYesNo.isResultYes (hashTable)) 
								{
									//Homeボタン
									HudMain.Instance.Generic.getCurHeaderData().HomeDelegate();
								}
								else 
								{
									//戦闘
									callback();
								}
							}),
						0f, 
						null, 
						tbm.getMessage ("WindowMsg_End"),//terminate
						tbm.getMessage ("SystemMsg_InboxLater"));//later
				}
				else
				{
					connect.onDisable();

					//戦闘
					callback();
				}
			});
	}
}
