/*
 * Shows one tour's status panel: its title, the party's monster icons, a countdown, and buttons to
 * cancel, view the reward, pay to finish early and collect the reward. Start takes six monster
 * icons from the pool, puts them under the icon slots and hides everything. setup must then supply
 * the manager object and the tour kind before display(state) fills the panel from the manager's
 * touring info. Update redraws the countdown from the stored deadline once a minute, then every
 * second in the last minute, and switches the panel to the reward state at zero. Button handlers
 * play a sound and pass the work to TourManager coroutines, and free returns the pooled icons.
 */
using UnityEngine;

public class TouringWindow : MonoBehaviour
{
	[SerializeField]private UIButton cancelTourBtn_;
	[SerializeField]private UIButton confirmRewardBtn_;
	[SerializeField]private UIButton forceFinishBtn_;
	[SerializeField]private UIButton recieveRewardBtn_;
	[SerializeField]private SpriteText title_;
	[SerializeField]private SpriteText timeLimit_;
	[SerializeField]private SpriteText textToComplete_;
	[SerializeField]private SpriteText textToLeadReward_;
	[SerializeField]private UIButton[] icons_;
	[SerializeField]private UIButton[] recommendIcons_;

	/// <summary>
	/// Set by setup and null until then; display and every button handler read the TourManager
	/// component from it, so setup must run before any of them.
	/// </summary>
	private GameObject tourManager;
	/// <summary>
	/// Last hour, minute and second drawn; Update compares fresh values against these so it redraws
	/// the text only when the shown value changes.
	/// </summary>
	private int displayLimitTimeHour = 0;
	private int displayLimitTimeMinutes = 0;

	private int displayLimitTimeSecond = 0;
	/// <summary>
	/// Tour deadline in server seconds. Zero means no countdown is running, and Update then does
	/// nothing.
	/// </summary>
	private long timeLimitSec = 0;

	private static readonly int SEC_PER_HOUR = 3600;
	private static readonly int SEC_PER_MIN = 60;
	private static readonly int MIN_NUM_TOURISTS = 2;

	private tourAssort assort = tourAssort.NONE;
	/// <summary>
	/// One pooled icon per slot, filled in Start and released by free; setMonsterPartyIcon packs
	/// party members into the leading entries.
	/// </summary>
	private monsterIcon[] monsterIconObject = new monsterIcon[6];
	
	void Start()
	{
		initBtns();
		
		// Assumes icons_ and recommendIcons_ each hold at least six entries.
		for (int id = 0; id < 6; id++) {
			monsterIconObject[id] = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIconObject[id].transform.parent		= icons_[id].transform;
			// Vector3.back offsets the icon by z -1 relative to its slot button.
			monsterIconObject[id].transform.localPosition	= Vector3.back;
			monsterIconObject[id].transform.localScale	= Vector3.one;
			monsterIconObject[id].gameObject.SetActive(false);
			recommendIcons_[id].gameObject.SetActive(false);
		}

		assort = tourAssort.NONE;
		// Also zeroes timeLimitSec, so Update stays idle until display starts a countdown.
		setAllHide();
	}


	private void initBtns()
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

		cancelTourBtn_.Text = messageTable.getMessage("TourMsg_Btn_TourCancel");
		confirmRewardBtn_.Text = messageTable.getMessage("TourMsg_Btn_Reward");
		forceFinishBtn_.Text = messageTable.getMessage("TourMsg_Btn_Finish");
		recieveRewardBtn_.Text = messageTable.getMessage("TourMsg_Btn_Result");

		localizeTextScale.Instance.scalingTextToButton(cancelTourBtn_    , 16f);
		localizeTextScale.Instance.scalingTextToButton(confirmRewardBtn_ , 16f);
		localizeTextScale.Instance.scalingTextToButton(forceFinishBtn_   , 12f);
		localizeTextScale.Instance.scalingTextToButton(recieveRewardBtn_ , 16f);

		// アクション割り当て.
		cancelTourBtn_.SetInputDelegate( (ref POINTER_INFO ptr) => {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				toCancelTourBtn();
			}
		} );

		confirmRewardBtn_.SetInputDelegate( (ref POINTER_INFO ptr) => {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				toConfirmRewardBtn();
			}
		} );

		forceFinishBtn_.SetInputDelegate( (ref POINTER_INFO ptr) => {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				toForceFinishBtn();
			}
		} );

		recieveRewardBtn_.SetInputDelegate( (ref POINTER_INFO ptr) => {
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				toRecieveRewardBtn();
			}
		} );
	}


	void Update()
	{
		if (timeLimitSec != 0) {
			long restTime = getRestTime();

			// Example: 3725 seconds left gives hour 3725/3600 = 1 and minutes (3725 % 3600)/60 =
			// 125/60 = 2.
			int minutes = (int)((restTime % SEC_PER_HOUR) / SEC_PER_MIN);
			int hour = (int)(restTime / SEC_PER_HOUR);

			// Only under one minute are seconds shown; 60 seconds left still gives minutes 1 and
			// takes the else branch.
			if (minutes == 0 && hour == 0) {
				//1分を切ったら、毎秒更新する.
				int secnod = (int)(restTime % SEC_PER_MIN);

				// The secnod == 0 clause handles zero even when displayLimitTimeSecond already
				// holds 0. setDisplayTimeLimit then switches the panel to REWARD, which clears
				// timeLimitSec and stops the countdown.
				if (secnod != displayLimitTimeSecond || secnod == 0) {
					setDisplayTimeLimit(secnod, minutes, hour);

					displayLimitTimeHour = hour;
					displayLimitTimeMinutes = minutes;
					displayLimitTimeSecond = secnod;
				}
			} else {
				// Above one minute, seconds are not shown, so the text is redrawn only when the
				// minutes or the hour change.
				if (minutes != displayLimitTimeMinutes || hour != displayLimitTimeHour) {
					setDisplayTimeLimit(0, minutes, hour);

					displayLimitTimeHour = hour;
					displayLimitTimeMinutes = minutes;
				}
			}
		}
	}

	/// <summary>
	/// Seconds left until timeLimitSec by the server clock, clamped to zero once the deadline has
	/// passed.
	/// </summary>
	private long getRestTime()
	{
		ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
		long currentTime = clock.ServerSec;

		long restTime = timeLimitSec - currentTime;
		if (restTime < 0) {
			restTime = 0;
		}

		return restTime;
	}


	/// <summary>
	/// A null manager or a NONE kind releases the pooled icons and destroys this window. Otherwise
	/// it only stores both values and does not draw anything.
	/// </summary>
	public void setup(GameObject manager, tourAssort arg)
	{
		if (manager == null || arg == tourAssort.NONE) {
			free();
			GameObject.Destroy(this.gameObject);
			return;
		}

		tourManager = manager;
		assort = arg;

	}

	/// <summary>
	/// Resets the panel to blank: all buttons and slots hidden, all texts empty and the countdown
	/// stopped.
	/// </summary>
	private void setAllHide()
	{
		cancelTourBtn_.Hide(true);
		confirmRewardBtn_.Hide(true);
		forceFinishBtn_.Hide(true);
		recieveRewardBtn_.Hide(true);
		title_.Text = string.Empty;
		timeLimit_.Text = string.Empty;
		textToComplete_.Text = string.Empty;
		textToLeadReward_.Text = string.Empty;

		for (int i = 0; i < 6; i++) {
			icons_[i].Hide(true);
		}

		displayLimitTimeHour = 0;
		displayLimitTimeMinutes = 0;
		displayLimitTimeSecond = 0;
		timeLimitSec = 0;
	}


	/// <summary>
	/// Chooses the format by size. In the last minute it shows only seconds, with hour 0 it shows
	/// only minutes, with minutes 0 it shows only hours, and otherwise it shows both, so 2h 0m
	/// gives the hours text. Out-of-range minutes or negative hours leave the text unchanged.
	/// </summary>
	private void setDisplayTimeLimit(int second, int minutes, int hour)
	{
		if (minutes >= 0 && minutes < 60 && hour >= 0) {

			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

			if (hour == 0) {
				if (minutes == 0) {
					if (second >= 0 && second < 60) {
						timeLimit_.Text = StringUtil.format(
								messageTable.getMessage("TourMsg_RestTime"),
							StringUtil.format(
								messageTable.getMessage("SystemMsg_TimeLimit4"),
								second
							)
						);

						// Reaching zero marks the tour as reward-ready in the manager and redraws
						// this panel in the REWARD state.
						if (second == 0) {
							tourManager.GetComponent<TourManager>().setTourStateRewardPassedTimeLimit(assort);
							display(TourState.state.REWARD);
						}
					}
				} else {
					// The count is passed both when looking up the format and when filling it in.
					timeLimit_.Text = StringUtil.format(
						messageTable.getMessage("TourMsg_RestTime"),
						StringUtil.format(
							messageTable.getLocalMessageFormat("SystemMsg_Minutes", minutes),
							minutes
						)
					);
				}
			} else {
				if (minutes == 0) {
					timeLimit_.Text = StringUtil.format(
						messageTable.getMessage("TourMsg_RestTime"),
						StringUtil.format(
							messageTable.getLocalMessageFormat("SystemMsg_Hours", hour),
							hour
						)
					);
				} else {
					timeLimit_.Text = StringUtil.format(
						messageTable.getMessage("TourMsg_RestTime"),
						StringUtil.format(
							messageTable.getMessage("SystemMsg_TimeLimit5"),
							hour, minutes
						)
					);
				}
			}
		}

	}


	/// <summary>
	/// SELECT deactivates the panel. TOURING shows the three action buttons, title, countdown and
	/// party. REWARD shows only the collect button and the finish texts, and stops the countdown.
	/// Missing touring info, or a deadline that has already passed in TOURING, blanks the panel
	/// instead.
	/// </summary>
	public void display(TourState.state tourState)
	{
		if (tourState == TourState.state.SELECT) {
			gameObject.transform.gameObject.SetActive(false);
			return;

		} else if (tourState == TourState.state.TOURING) {
			gameObject.transform.gameObject.SetActive(true);

			cancelTourBtn_.Hide(false);
			confirmRewardBtn_.Hide(false);
			forceFinishBtn_.Hide(false);

			TouringInfo info = tourManager.GetComponent<TourManager>().getTouringInfo(assort);

			if (info != null) {
				MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

				// The title source depends on the kind: a resource name for world tours, the tour
				// list name for story tours, and no change for any other kind.
				if (assort == tourAssort.WORLD_TOUR) {
					title_.Text = messageTable.getMessage(tourManager.GetComponent<TourManager>().getResourceTreeName(info.missionId.ToString(), info.IsResourceTourLater28()));

				} else if (assort == tourAssort.STORY_TOUR) {
					Tour_list_charaTableAccessor stList = Singleton<Tour_list_charaTableAccessor>.Instance;
					title_.Text = messageTable.getMessage(stList.getTourName(info.missionId.ToString()));
				}

				// A deadline that has already passed blanks the panel, hiding the buttons just
				// shown above.
				if (setRestTime(info.timeLimitSecUnixUtc) == false) {
					setAllHide();
					return;
				}

				setMonsterPartyIcon(info);

				recieveRewardBtn_.Hide(true);
				textToComplete_.Text = string.Empty;
				textToLeadReward_.Text = string.Empty;

			} else {
				setAllHide();
				return;
			}


		} else if (tourState == TourState.state.REWARD) {
			gameObject.transform.gameObject.SetActive(true);
			recieveRewardBtn_.Hide(false);

			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

			TouringInfo info = tourManager.GetComponent<TourManager>().getTouringInfo(assort);

			if (info != null) {
				if (assort == tourAssort.WORLD_TOUR) {
					title_.Text = messageTable.getMessage(tourManager.GetComponent<TourManager>().getResourceTreeName(info.missionId.ToString(), info.IsResourceTourLater28()));

				} else if (assort == tourAssort.STORY_TOUR) {
					Tour_list_charaTableAccessor stList = Singleton<Tour_list_charaTableAccessor>.Instance;
					title_.Text = messageTable.getMessage(stList.getTourName(info.missionId.ToString()));
				}
				
				textToComplete_.Text = messageTable.getMessage("TourMsg_Finish");
				textToLeadReward_.Text = messageTable.getMessage("TourMsg_FinishCheck");

				cancelTourBtn_.Hide(true);
				confirmRewardBtn_.Hide(true);
				forceFinishBtn_.Hide(true);
				timeLimit_.Text = string.Empty;
				// Loops over icons_.Length while monsterIconObject holds six entries.
				for (int i = 0; i < icons_.Length; i++) {
					icons_[i].Hide(true);
					if (monsterIconObject[i] != null) {
						monsterIconObject[i].gameObject.SetActive(false);
						recommendIcons_[i].gameObject.SetActive(false);
					}
				}

				// Zeroing timeLimitSec stops Update from drawing any further countdown.
				displayLimitTimeHour = 0;
				displayLimitTimeMinutes = 0;
				displayLimitTimeSecond = 0;
				timeLimitSec = 0;

			} else {
				setAllHide();
				return;
			}
		}
	}

	/// <summary>
	/// Every slot button is shown, and members are packed into the leading slots. Example:
	/// userMonsterId {5, 0, 7, ...} with known statuses fills slots 0 and 1. An id of 0, or one
	/// without a cached status, is skipped. The icons and recommend marks after the last filled
	/// slot are switched off.
	/// </summary>
	private void setMonsterPartyIcon(TouringInfo data)
	{
		summonMonsterCache summonMonsterCache = ServiceLocator<summonMonsterCache>.Instance;

		int pCountForIcon = 0;
		for (int i = 0; i < icons_.Length; i++) {
			icons_[i].Hide(false);

			if (data.userMonsterId[i] != 0) {
				summonMonsterStatus monsterStatus = summonMonsterCache.getMonsterStatus(data.userMonsterId[i]);
				if (monsterStatus != null) {
					monsterIconObject[pCountForIcon].gameObject.SetActive(true);
					monsterIconObject[pCountForIcon].setup(monsterStatus.MonsterId);
					// Recommend marks are set on or off here for each shown slot.
					recommendIcons_[pCountForIcon].gameObject.SetActive(data.isRecommend[i] == true);
					pCountForIcon++;
				}
			}
		}
		
		for (int i = pCountForIcon; i < monsterIconObject.Length; i++) {
			if (monsterIconObject[i] != null) {
				monsterIconObject[i].gameObject.SetActive(false);
			}
			recommendIcons_[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Stores the deadline and returns false if it has already passed. Otherwise it seeds the
	/// shown-value fields and draws once, so Update redraws only when a value changes.
	/// </summary>
	private bool setRestTime(long time)
	{
		timeLimitSec = time;

		ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
		long currentTime = clock.ServerSec;

		long restTime = timeLimitSec - currentTime;
		if (restTime < 0) {
			return false;
		}

		// Example: 125 seconds left gives second 5, minutes 2 and hour 0.
		displayLimitTimeSecond = (int)(restTime % SEC_PER_MIN);
		displayLimitTimeMinutes = (int)((restTime % SEC_PER_HOUR) / SEC_PER_MIN);
		displayLimitTimeHour = (int)(restTime / SEC_PER_HOUR);

		setDisplayTimeLimit(displayLimitTimeSecond, displayLimitTimeMinutes, displayLimitTimeHour);

		return true;
	}


	/// <summary>
	/// Opens the reward detail window through the manager's coroutine, passing TOP as the calling
	/// window.
	/// </summary>
	private void toConfirmRewardBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		StartCoroutine(
			tourManager.GetComponent<TourManager>().createTourRewardDetailWindow(
				assort,
				TourRewardDetailWindow.calledWindow.TOP
			)
		);
	}

	/// <summary>
	/// Asks for confirmation first; the cancelTour coroutine starts only when the result is Yes.
	/// </summary>
	private void toCancelTourBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string title = messageTable.getMessage("TourMsg_004_Title");
		string body = messageTable.getMessage("TourMsg_004_Body");

		commonWindow.pushYesNoWindow(
			title, body, null, delegate(System.Collections.Hashtable hashTable){
				if (commonWindow_ContentYesNo.isResultYes(hashTable) == true) {
					StartCoroutine(tourManager.GetComponent<TourManager>().cancelTour(assort));
				}
			}
		);
	}


	/// <summary>
	/// Offers the paid finish only while time remains, priced by secToGem on the remaining seconds.
	/// A null dialog result or a No does nothing, and a Yes goes on to forceFinishTourByRuby.
	/// </summary>
	private void toForceFinishBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		//ルビー.
		long restTime = getRestTime();
		if (restTime > 0) {
			MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

			int gemNum = DataModel.MoneyType.secToGem(restTime);
			string title = messageTable.getMessage("TourMsg_005_Title");
			string unit = messageTable.getLocalMessageFormat("SystemMsg_Rubies", gemNum);
			string body = StringUtil.format(
				messageTable.getMessage("TourMsg_005_Body"),
				NestUtil.convertTextInSentence(StringUtil.format(unit, gemNum), ServiceLocator<Configs>.Instance.DispLanguage)
			);

			commonWindow.pushUseResourceOrItemWindow(
				title,
				body,
				null,
				DataModel.MoneyType.Gem,
				gemNum,
				string.Empty,
			  -1,
				null,
				delegate(System.Collections.Hashtable hashTable){
					if (hashTable != null) {
						if (commonWindow_ContentYesNo.isResultYes(hashTable) == true) {
							forceFinishTourByRuby();
						}
					}
				}
			);
		}
	}

	/// <summary>
	/// Recomputes the price on confirmation, since time passes while the dialog is open. If the
	/// wallet holds fewer gems than the price, it shows a shortage notice; otherwise it calls
	/// recieveReward with true, where the normal collect button passes false.
	/// </summary>
	private void forceFinishTourByRuby()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		//ルビー.
		long restTime = getRestTime();
		int gemNum = DataModel.MoneyType.secToGem(restTime);
		
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		if (UserDataHolder.Own.Status.WalletGem.Value < gemNum) {
			//おまとめダイヤが足りませんウィンドウ.
			string title =messageTable.getMessage("WindowMsg_010_Title");
			string body = messageTable.getMessage("WindowMsg_010_Body");
			
			commonWindow.pushOneButtonWindow(
				title,
				body,
				"OK",
				null
			);
		} else {
			StartCoroutine(tourManager.GetComponent<TourManager>().recieveReward(true, assort));
		}
	}

	private void toRecieveRewardBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		StartCoroutine(tourManager.GetComponent<TourManager>().recieveReward(false, assort));
	}

	/// <summary>
	/// Detaches each icon, frees it, returns it to the pool and nulls the slot, so a repeated call
	/// skips it.
	/// </summary>
	public void free()
	{
		for (int i = 0; i < monsterIconObject.Length; i++) {
			if (monsterIconObject[i] != null) {
				monsterIconObject[i].transform.parent = null;
				monsterIconObject[i].free();
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject[i]);
				monsterIconObject[i] = null;
			}
		}
	}
}
