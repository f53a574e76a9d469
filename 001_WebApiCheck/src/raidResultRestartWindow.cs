/*
 * Shows the raid restart or withdraw dialog and returns the player's choice as a callType code
 * through onDelete. onStart picks a mode from initHash: "isLose" gives a single OK button, while
 * "withdraw" shows yes and no, with true swapping in yesNext_ and the battle point cost and false
 * relabeling the buttons. callOk, callYes and callNo map the mode to a result code, and back, mask
 * and Android back key return null. windowScale grows the window on open and shrinks it on close
 * with input locked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class raidResultRestartWindow : HudScenePrefab {
	[SerializeField]
	private SpriteText headingText_;
	[SerializeField]
	private SpriteText rubyText_;
	[SerializeField]
	private BTButton yes_;
	[SerializeField]
	private BTButton yesNext_;
	[SerializeField]
	private BTButton no_;
	[SerializeField]
	private SpriteText yesText_;
	[SerializeField]
	private SpriteText noText_;
	[SerializeField]
	private UIButton maskColorObj_;
	[SerializeField]
	private UIButton hintBg_;
	[SerializeField]
	private SpriteText hintText_;
	[SerializeField]
	private SpriteText greenText_;
	[SerializeField]
	private SpriteText rubyNumText_;
	[SerializeField]
	private GameObject rubyIcon_;
	[SerializeField]
	private GameObject userBp_;
	[SerializeField]
	private SpriteText userBpText_;
	[SerializeField]
	private SpriteText userBpLabel_;
	[SerializeField]
	private BTButton ok_;
	[SerializeField]
	private UIButton back_;

	public const float scaleTime_ = 0.1f;
	public static readonly string callType_l = "callType";
	
	/// <summary>
	/// Values stored under callType_l in the result hash; RESTART and REFUSE also serve as
	/// clearCondition modes.
	/// </summary>
	private const int RESTART  = 1;
	private const int REFUSE   = 0;
	private const int REFUSE_OK = 2;
	private const int WITHDRAW_RAID = 3;
	private const int WITHDRAW_HOME = 4;

	/// <summary>
	/// Starts at 0, which equals REFUSE, so a hash with neither "isLose" nor "withdraw" behaves
	/// like the lose case.
	/// </summary>
	private int clearCondition = 0;
	private float GreenBgSpaceWidth_g = 24.0f;		// 文言の左右両側の余白の幅

	private Action<Action> onBack_;
	private bool isRestart = false;

	protected override IEnumerator onStart(Hashtable initHash) {
		// Android backkey
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBackButton);
		HashAccessor windowAccessor = new HashAccessor(initHash);
		yesNext_.gameObject.SetActive(false);
		if (windowAccessor.hasKey("isLose")) {
			clearCondition = REFUSE;
		} else if (windowAccessor.hasKey("withdraw")) {
			if (windowAccessor.getBool("withdraw")) {
				isRestart = true;
			}
			clearCondition = RESTART;
		}
		ok_.gameObject.SetActive(false);
		rubyText_.gameObject.SetActive(false);
		rubyIcon_.gameObject.SetActive(false);
		userBp_.gameObject.SetActive(false);
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		headingText_.Text = msgTable.getMessage ("SystemMsg_RaidHintGreen");
		greenText_.Text = msgTable.getMessage ("SystemMsg_RaidHintGreen");
		rubyText_.Text = msgTable.getMessage ("SystemMsg_RaidRestart");
		yesText_.Text = msgTable.getMessage ("SystemMsg_Yes");
		noText_.Text = msgTable.getMessage ("SystemMsg_No");

		if(clearCondition == REFUSE) {
			yes_.gameObject.SetActive(false);
			no_.gameObject.SetActive(false);
			ok_.gameObject.SetActive(true);
			back_.gameObject.SetActive(false);
		}
		// Runs after greenText_ is set, since it measures that text.
		changeGreenBgWidth ();

		if (clearCondition == RESTART && windowAccessor.getBool("withdraw")) {
			headingText_.Text = msgTable.getMessage ("SystemMsg_RestartWindow");
			rubyText_.gameObject.SetActive(true);
			userBp_.gameObject.SetActive(true);
			rubyIcon_.gameObject.SetActive(true);
			yes_.gameObject.SetActive(false);
			// From here yes_ refers to yesNext_, so later code that reads yes_ acts on the next
			// button.
			yes_ = yesNext_;
			yes_.gameObject.SetActive(true);
		}
		else if (clearCondition == RESTART && !windowAccessor.getBool ("withdraw")) {
			// The first child of each button holds its label; it is relabeled and scaled to 0.7.
			yes_.transform.GetChild (0).gameObject.GetComponent<SpriteText> ().Text = msgTable.getMessage ("SystemMsg_RaidMenuBack");
			yes_.transform.GetChild (0).localScale = 0.7f * Vector3.one;
			no_.transform.GetChild (0).gameObject.GetComponent<SpriteText> ().Text = msgTable.getMessage ("SystemMsg_Btn_03_020");
			no_.transform.GetChild (0).localScale = 0.7f * Vector3.one;
		}

		PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
		// Writes the raid cost into the shared user battle point data before the cost text is
		// built from it.
		UserDataHolder.Own.Status.BattlePoint.Use = questSettings.RaidBp;
		rubyNumText_.Text = StringUtil.format(msgTable.getMessage ("SystemMsg_BpNeeded"), UserDataHolder.Own.Status.BattlePoint.Use);
		
		UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
		// Example: Value 12 with Capacity 10 shows the over-capacity message in white; Value 8
		// shows Total/Capacity instead.
		if (battlePoint.Value > battlePoint.Capacity) {
			userBpText_.Color = Color.white;
			userBpText_.Text = StringUtil.format(msgTable.getMessage ("SystemMsg_BpOver_B"),
			                                            battlePoint.Value, battlePoint.Capacity);
		}
		else {
			userBpText_.Text = battlePoint.Total + "/" + battlePoint.Capacity;
		}
		userBpLabel_.Text = msgTable.getMessage ("SystemMsg_Bp");

		// A missing "hintMsg" key gives null, and the hint text is then left as it is.
		string orgHintMsg = initHash["hintMsg"] != null ? initHash["hintMsg"].ToString() : null;
		if(orgHintMsg != null) {
			hintText_.Text = orgHintMsg;
		}
		HudRoot root = ServiceLocator<HudRoot>.Instance;
		// Full-screen size from the half sizes; windowScale sizes the mask again to the camera.
		maskColorObj_.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
		maskColorObj_.CalcSize();
		HudUtil.setButtonDelegate(maskColorObj_, null, () => onBackButton());

		yield return StartCoroutine (windowScale (0, 1));
		yield break;
	}
	
	/// <summary>
	/// Widens hintBg_ to fit greenText_ but never narrows it: text 200 wide at scale 0.5 needs 100
	/// + 24 = 124, so a 120-wide background grows to 124 while a 150-wide one stays.
	/// </summary>
	private void changeGreenBgWidth()
	{
		float containerMinSize = hintBg_.width;
		float textWidth = greenText_.TotalWidth * greenText_.transform.localScale.x;
		float containerNeedSize = textWidth + GreenBgSpaceWidth_g;

		// 文言が配置できない場合は、背景枠を大きくする
		if (containerNeedSize > containerMinSize) {
			hintBg_.SetSize(containerNeedSize, hintBg_.height);
		}
	}

	void exitButton () {
		onBackButton ();
	}
	
	void callOk() {
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay ("nt_sys_000");
		Hashtable returnHash = null;
		returnHash = new Hashtable () {
			{callType_l, REFUSE_OK}
		};
		
		onDelete (returnHash);
	}
	
	void callYes() {
		// During raid maintenance the restarter is notified and the window stays open with no
		// result.
		if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid)) {
			ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
			return;
		}
		Hashtable returnHash;
		// In restart mode, withdraw false yields WITHDRAW_RAID and true yields RESTART; the lose
		// mode also yields RESTART.
		if (clearCondition == RESTART) {
			if (!isRestart) {
				returnHash = new Hashtable() {{callType_l, WITHDRAW_RAID}};
			} else {
				returnHash = new Hashtable() {{callType_l, RESTART}};
			}
		} else {
			returnHash = new Hashtable() {{callType_l, RESTART}};
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay ("nt_sys_000");
		onDelete (returnHash);
	}
	
	void callNo() {
		Hashtable returnHash;
		// Restart mode with withdraw false yields WITHDRAW_HOME, with true it returns null like
		// the back button, and the lose mode yields REFUSE.
		if (clearCondition == RESTART) {
			if (!isRestart) {
				returnHash = new Hashtable() {{callType_l, WITHDRAW_HOME}};
			} else {
				returnHash = null;
			}
		} else {
			returnHash = new Hashtable() {{callType_l, REFUSE}};
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay ("nt_sys_001");
		onDelete (returnHash);
	}
	
	private IEnumerator windowScale(float start, float end) {
		// Input stays locked until the scale reaches end and the mask is back under its parent.
		UIManager.instance.LockInput();
		
		// マスクはカメラサイズに合わせる
		float cameraSize = Camera.main.orthographicSize * 2.0f;
		maskColorObj_.SetSize(cameraSize * Camera.main.aspect, cameraSize);
		// マスク自身は動かさないので親を消す
		Transform maskParent = maskColorObj_.transform.parent;
		maskColorObj_.transform.parent = null;
		
		// 拡大
		transform.localScale = start * Vector3.one;
		float time = 0f;
		// Mathf.Lerp clamps t to 1, so an overshooting last frame is harmless: with 0.04 s frames
		// t runs 0.4, 0.8, 1.2 (used as 1), then the scale is set exactly to end.
		while (time < scaleTime_) {
			time += Time.deltaTime;
			transform.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
			yield return null;
		}
		transform.localScale = end * Vector3.one;
		
		maskColorObj_.transform.parent = maskParent;

		UIManager.instance.UnlockInput();
	}

	public static GameObject createPrefab() {
		return SceneResources.load<GameObject>("globalAssets.unity3d", "raidResultRestartWindow");
	}

	protected override IEnumerator onClose() {
		// Pops the back key action pushed in onStart before shrinking from 1 to 0.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield return StartCoroutine(windowScale(1.0f, 0.0f));
	}
	
	/// <summary>
	/// Closes with a null result; the Android back key, the mask and exitButton all route here.
	/// </summary>
	public void onBackButton() {
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.sePlay ("nt_sys_001");
		onDelete(null);
	}
}
