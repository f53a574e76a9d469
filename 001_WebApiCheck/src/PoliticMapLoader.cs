/*
 * Switches the town map to a new source behind a fade animation: the player's own town, a visited
 * or scouted town, a PvP, mock, tutorial or quest battle, or a recorded replay. Most public load
 * methods check that a PoliticMap is registered, add the battle HUD hook to onFadeOutStart for
 * battle modes, and start fadeInOut with a map-clearing callback and one private loader coroutine.
 * fadeInOut locks input, plays the opening fade, clears the map, drives the loader at 60 fps, then
 * plays the cloud fade-out that unlocks input. Loaders fetch a response through RpcQueue, set the
 * map mode and seeds, fill the map and its money tanks, unload resources and start a BGM. A
 * missing target, maintenance or error code sends them back to the player's own town in Edit mode.
 * setup must run before any load because the fades use the fader it builds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Load entry points start coroutines on this MonoBehaviour, so its GameObject must be active for
/// any load to run.
/// </summary>
public class PoliticMapLoader : MonoBehaviour {
    /// <summary>
    /// Built in setup. play(false) runs the opening fade in fadeInOut and play(true) the closing
    /// fade in cloudFadeOut. Windows shown during loads are parented under its transform.
    /// </summary>
    private AnimationFader fader_;
    /// <summary>
    /// Optional extra fade object instantiated in setup from the scenefader define. It is shown
    /// when the closing fade starts and hidden three seconds later by StopFadeAddtion. It stays
    /// null when the define is Fade_in_summer or none, or names a resource that does not load.
    /// </summary>
    private GameObject fadeInAddition_;

	#region SE定数
	/// <summary>
	/// フェードイン秒間隔
	/// </summary>
	private const float fadeInInterval_g = 0.5f;
	/// <summary>
	/// フェードアウト秒間隔
	/// </summary>
	private const float fadeOutInterval_g = 0.5f;
	/// <summary>
	/// フェードアウト秒間隔2
	/// </summary>
	private const float fadeOutInterval2_g = 0.5f;
	#endregion SE定数

	#region バトルBGM定数
	/// <summary>
	/// BGM 「戦場へ」
	/// </summary>
	private readonly string battleBriefBGMName_g = "nt_bgm_mas_007";
	/// <summary>
	/// BGM 「タイタンが行く圏」
	/// </summary>
	private readonly string battleBossBriefBGMName_g = "nt_bgm_mas_015";

	// GvGのBGM
	private readonly string gvgBattleBriefBGMName_g = "nt_bgm_mas_011";
	#endregion バトルBGM定数

	/// <summary>
	/// Builds the fader from the scenefader define. With the define set to none, the default
	/// fade-in and fade-out resources are used and no extra object is made. With Fade_in_summer,
	/// that resource itself becomes the fade-in. Any other name keeps the default fade-in and
	/// instantiates the named resource as fadeInAddition_.
	/// </summary>
	public void setup() {
		// The fader lives on its own new GameObject named after the component type, not on this
		// loader's object.
		fader_ = (new GameObject(typeof(AnimationFader).Name)).AddComponent<AnimationFader>();
		string fadeInResource = Singleton<DefinesTableAccessor>.Instance.getString("scenefader");

		GameObject fadeIn = null;
		GameObject fadeInAddition = null;
		if(fadeInResource == "Fade_in_summer")
		{
			fadeIn = SceneResources.load<GameObject>(fadeInResource);
		}
		else
		{
			fadeIn = SceneResources.load<GameObject>("Fade_in_low");
			if(fadeInResource != "none")
			{
				fadeInAddition = SceneResources.load<GameObject>(fadeInResource);
				if(fadeInAddition != null)
				{
					// The extra object is created hidden and placed at the main camera's position,
					// so it appears in view when cloudFadeOut activates it. The position is taken
					// once here; later camera moves are not followed.
					fadeInAddition_ = Object.Instantiate(fadeInAddition) as GameObject;
					fadeInAddition_.gameObject.SetActive(false);
					fadeInAddition_.transform.position = Camera.main.transform.position;
				}
			}
		}

		// The fade-out resource is the same for every define value.
		GameObject fadeOut = SceneResources.load<GameObject>("Fade_ont_low");
		// The fader is set up against Camera.main and then deactivated; fadeInOut reactivates it
		// before its first play.
		fader_.setup(Camera.main, fadeIn, fadeOut);
		fader_.gameObject.SetActive(false);
	}

	/// <summary>
	/// Warms the building loader with every building whose asset row is flagged for precaching.
	/// Each grade table key is a user building id. It is mapped to a building id to read the
	/// precache flag, but the load is requested by the user building id. No completion callback is
	/// passed, so this returns without waiting for the loads.
	/// </summary>
	public void cacheWholeLannoriaBuilding() {
		Building_gradeTableAccessor gradeTable  = Singleton<Building_gradeTableAccessor>.Instance;
		BuildingassetsTableAccessor assetsTable = Singleton<BuildingassetsTableAccessor>.Instance;
		PoliticBuildingLoader bldLoader         = Singleton<PoliticBuildingLoader>.Instance;

		foreach(string userBldId in gradeTable.Keys) {
			string bldId = WebApiCheck.Models.Building.userBuildingId2BuildingId(userBldId);
			if(assetsTable.getPrecache(bldId)) {
				bldLoader.load(userBldId, null);
			}
		}
	}

	/// <summary>
	/// Clears the sound-effect clip buffers, then waits one frame at a time until the garbage
	/// collector service reports that its resource unload has finished.
	/// </summary>
	private IEnumerator unloadResources() {
		bool isGoNext = false;

		ServiceLocator<SoundPlayer>.Instance.clearSeClipBuffers();
		// Only the unload completion callback sets isGoNext, so the loop below waits as long as
		// the collector takes, with no timeout.
		ServiceLocator<RegularGarbageCollector>.Instance.unloadResources(delegate (){
			isGoNext = true;
		});

		while(!isGoNext) {
			yield return null;
		}
	}

	/// <summary>
	/// Wraps a loader coroutine in the full transition. Input is locked and map input disabled
	/// first, then the BGM stops and the opening fade plays. Next, onFadeInEnd clears the map
	/// before mainCoroutine starts filling it. The loader is driven by MoveNext rather than
	/// StartCoroutine, so the fade-out starts only after it has finished. enableVersionRestart is
	/// handed to cloudFadeOut; isManualFadeout skips the fade-out.
	/// </summary>
	private IEnumerator fadeInOut(System.Action onFadeInEnd, IEnumerator mainCoroutine, System.Action onFadeOutStart, bool enableVersionRestart, bool isManualFadeout = false) {
		// ロック
		UIManager.instance.LockInput();

		{
			PoliticInput mapInput = ServiceLocator<PoliticMap>.Instance.Input;
			// Map input stays off only during the opening fade and the clear callback. It is
			// turned back on before the loader starts, while UI input stays locked.
			mapInput.InputEnable = false;

			SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
			// The BGM fades out over fadeOutInterval_g seconds, and the fade is not awaited.
			soundPlayer.bgmStopWWW(fadeOutInterval_g);

			bool isGoNext = false;

			// setup left the fader inactive, so it must be activated before play.
			fader_.gameObject.SetActive(true);
			fader_.play(false, delegate () {
				isGoNext = true;
			});

			while(!isGoNext) {
				yield return null;
			}

			if(null != onFadeInEnd) {
				onFadeInEnd();
			}

			mapInput.InputEnable = true;
		}

		// Resets the archive battle type before loading. _loadPvpBattle sets it to Attacker or
		// Viewer for its battle and live-view modes; every other load leaves it at None.
		Singleton<PoliticQuestSettings>.Instance.CurArchiveBattleType = PoliticQuestSettings.ArchiveBattleType.None;

		//////////////////////
		// ゲームメイン処理
		int lastFrameRate = Application.targetFrameRate;
		// The frame rate is raised to 60 only while the loader runs, then restored from the value
		// saved just above.
		Application.targetFrameRate = 60;

		// The Photon manager is optional. When present, it gets the default timeout and retry
		// count during loading and the CPU-lock values afterwards.
		var photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if(photonManager != null)
		{
			photonManager.setDefaultTimeoutAndRetryCount();
		}

		// Each value the loader yields (null, WaitForSeconds, WaitForEndOfFrame or a Coroutine) is
		// handed on to Unity, so waits inside the loader still take effect.
		while(mainCoroutine.MoveNext()) {
			yield return mainCoroutine.Current;
		}

		if(photonManager != null)
		{
			photonManager.setCpuLockTimeoutAndRetryCount();
		}

		Application.targetFrameRate = lastFrameRate;

		InsertEventUIManager IEUiMng = Singleton<InsertEventUIManager>.Instance;
		// Fires the mapLoadFinish insert event once the loader has finished, before any wait for
		// building loads.
		IEUiMng.call("mapLoadFinish");

		PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
		// When the quest settings require it, the fade-out waits until the Loader service has no
		// load in progress.
		if (setting.IsBldLoadCompleteRequired) {
			while(ServiceLocator<Loader>.Instance.IsLoading) {
				yield return null;
			}
		}

		// Live-view maps and manual fade-outs skip cloudFadeOut. onFadeOutStart runs here and the
		// coroutine ends with UI input still locked, so the caller must later call
		// startCloudFadeOut to play the closing fade and unlock input.
		if(ServiceLocator<PoliticMap>.Instance.IsLiveView || isManualFadeout) {
			if(null != onFadeOutStart) {
				onFadeOutStart();
			}
			// One end-of-frame wait follows onFadeOutStart before the coroutine exits.
			yield return new WaitForEndOfFrame();
			// コルーチン抜ける
			yield break;
		}

		// Waits for the whole closing fade. If a version restart is triggered there, that
		// coroutine never ends, so the frame wait below is not reached.
		yield return StartCoroutine(cloudFadeOut(onFadeOutStart, enableVersionRestart));
		yield return new WaitForEndOfFrame();
	}

	/// <summary>
	/// Plays the closing fade without waiting for it; used to finish a transition that fadeInOut
	/// left open.
	/// </summary>
	public void startCloudFadeOut(System.Action onFadeOutStart, bool enableVersionRestart) {
		StartCoroutine(cloudFadeOut(onFadeOutStart, enableVersionRestart));
	}

	/// <summary>
	/// Plays the closing fade. Once it ends, this runs onFadeOutStart, unlocks UI input and clears
	/// blockInput. The extra fade object, if any, is shown when the fade starts and hidden three
	/// seconds later by a separate coroutine that this one does not wait for.
	/// </summary>
	private IEnumerator cloudFadeOut(System.Action onFadeOutStart, bool enableVersionRestart) {
		{
			bool isGoNext = false;

			if(null != fadeInAddition_) {
				fadeInAddition_.gameObject.SetActive(true);
			}
			fader_.play(true, delegate() {
				isGoNext = true;
			});

			while(!isGoNext) {
				yield return null;
			}

			if(null != onFadeOutStart) {
				onFadeOutStart();
			}

			// ロック解除
			UIManager.instance.UnlockInput();
			UIManager.instance.blockInput = false;

			//フェードアウトのアニメーションが終わったらフェードインに使ったオブジェクトを非表示にする
			StartCoroutine(StopFadeAddtion(3.0f, () => {}));

			// バージョン更新されていた時のリスタート処理
			if(enableVersionRestart) {
				// With version restart enabled and either the table or asset configs marked dirty,
				// a forced restart is requested. This coroutine then yields every frame forever,
				// so nothing waiting on it continues.
				Configs configs = ServiceLocator<Configs>.Instance;
				if(configs.IsDurtyTable || configs.IsDurtyAssets) {
					ServiceLocator<GameRestarter>.Instance.notifyForce();

					while(true) {
						yield return null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Modes in which a pending table or asset update may force a restart at the end of the
	/// fade-out. PvP battles, replays, the tutorial and every mode not listed return false.
	/// loadFromPresetMap decides the flag by quest type instead.
	/// </summary>
	private static bool isEnableVersionRestart(PoliticMap.MapMode mapMode) {
		switch (mapMode) {
		case PoliticMap.MapMode.Edit:
		case PoliticMap.MapMode.View:
		case PoliticMap.MapMode.QuestBattle:
		case PoliticMap.MapMode.MockBattleVsSelf:
		case PoliticMap.MapMode.MockBattleVsOther:
		case PoliticMap.MapMode.GuildPvpView:
		case PoliticMap.MapMode.MiniRankingView:
			return true;
		default:
			return false;
		}
	}

	/// <summary>
	/// Loads a randomly matched opponent. The retry count sent to the server restarts at zero
	/// unless dontResetRetryCount is set, which lets a caller continue the count across repeated
	/// searches.
	/// </summary>
	public void loadFromRandomPlayer(System.Action onFadeInEnd, System.Action onFadeOutStart, PoliticMap.MapMode mapMode, bool dontResetRetryCount = false) {
		if(!dontResetRetryCount) {
			pvpGetTargetRetryCount = 0;
		}
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		switch (mapMode) {
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
			// For battle modes, the battle HUD's onFadeInFinish is appended, so it runs after the
			// caller's onFadeOutStart. On a null delegate, += gives just the added handler.
			onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
			break;
		}
		// The version restart flag follows the requested mode through isEnableVersionRestart.
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadFromRandomPlayer(mapMode), onFadeOutStart, isEnableVersionRestart(mapMode)));
	}

	/// <summary>
	/// Number of get-target requests made so far. It is sent with each request and incremented
	/// after each response in _loadFromRandomPlayer.
	/// </summary>
	private int pvpGetTargetRetryCount = 0;

	/// <summary>
	/// Asks the server to set the target named by a defense log id, then loads it as PvpBattle. No
	/// version restart is allowed at the end of this transition.
	/// </summary>
	public void loadPvpRetry(int defenseLogId, System.Action onFadeInEnd, System.Action onFadeOutStart) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadPvpRevenge(defenseLogId), onFadeOutStart, false));
	}

	/// <summary>
	/// Starts a battle for a defense log id through the revenge API and loads it as RevengeBattle.
	/// </summary>
	public void loadRevenge(int defenseLogId, System.Action onFadeInEnd, System.Action onFadeOutStart) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (null == map) {
			return;
		}
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadRevenge(defenseLogId), onFadeOutStart, false));
	}

	// The player's own town, in edit mode.
	public void loadFromPlayer(string userId, System.Action onFadeInEnd) {
		loadFromPlayer(userId, onFadeInEnd, null, PoliticMap.MapMode.Edit);
	}

	/// <summary>
	/// General entry for loading a user's map in the given mode; the mode picks the request made in
	/// _loadFromPlayer. mapId is read only for MockBattleVsSelf. With isManualFadeout, the closing
	/// fade is left to the caller.
	/// </summary>
	public void loadFromPlayer(string userId, System.Action onFadeInEnd, System.Action onFadeOutStart, PoliticMap.MapMode mapMode, bool isManualFadeout = false, int mapId = -1, bool viewIcon = true /* no code gives it a meaning: unused */) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		switch (mapMode) {
		case PoliticMap.MapMode.MockBattleVsSelf:
		case PoliticMap.MapMode.MockBattleVsOther:

		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
		case PoliticMap.MapMode.DebugLogBattle:
			onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
			break;
		}
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadFromPlayer(userId, mapMode, mapId), onFadeOutStart, isEnableVersionRestart(mapMode), isManualFadeout));
	}

	public void loadFromPresetMap(PoliticQuestSettings settings, System.Action onFadeInEnd, System.Action onFadeOutStart = null) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		// Only story and event quests allow the version restart at the end of the transition.
		bool isEvent = settings.QType == PoliticQuestSettings.QuestType.Story || settings.QType == PoliticQuestSettings.QuestType.Event;
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadFromPresetMap(settings), onFadeOutStart, isEvent));
	}

	private enum BattleType
	{
		PVP		= 0,
		Guild	= 1,
		MiniRanking	= 2,
		Tournament = 3
	}

	private enum FadeType
	{
		In	= 0,
		Out	= 1
	}

	/// <summary>
	/// Server lock_status values read by _loadPvpBattle and mapped to notices by
	/// OpenRevengeUnableWindow. Zero, which is also the default when the key is absent, lets a
	/// battle load go on.
	/// </summary>
	private enum LockStatusType
	{
		STILL_ONLINE1	= -1,
		STILL_ONLINE2	= -10,
		IS_WATCHING		= -11,
		BEING_ATTACKED	= -12,
		USING_SHIELD	= -20,
		MAINTENANCE		= -30
	}

	/// <summary>
	/// Replay id from the last loadFromReplayMap call; loadFromLastReplayMap reuses it to load the
	/// same replay again.
	/// </summary>
	private PoliticPvpBattleReplayId lastReplayId_;

	public void loadFromReplayMap(PoliticPvpBattleReplayId id, System.Action onFadeInEnd, System.Action onFadeOutStart = null) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		lastReplayId_ = id;
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadFromReplayMap(id), onFadeOutStart, false));
	}

	/// <summary>
	/// Re-checks the login session, clears other scenes and reloads the player's own data before
	/// loading the map. No battle HUD hook is added and no version restart is allowed.
	/// </summary>
	public void recoveryAndLoadFromPlayer(string userId, System.Action onFadeInEnd, System.Action onFadeOutStart, PoliticMap.MapMode mapMode) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}

		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _recoveryAndLoadFromPlayer(userId, mapMode), onFadeOutStart, false));
	}

	public void restart(System.Action onFadeInEnd, System.Action onFadeOutStart) {
		// Runs a game restart inside the usual fade. The loader requests the restart and ends at
		// once, so the fade-out still plays afterwards.
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _restart(), onFadeOutStart, false));
	}

	///////////////////////////////////////
	/// 前回のリプレイを取得してロードする
	public void loadFromLastReplayMap(System.Action onFadeInEnd, System.Action onFadeOutStart) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadFromReplayMap(lastReplayId_), onFadeOutStart, false));
	}

	public void loadForTutorialBattle(System.Action onFadeInEnd, System.Action onFadeOutStart) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		// The tutorial battle makes no server call. Its response table is built from the buildings
		// on the current map and the player's status, and it must be built here, before
		// makeClearMapAnd clears that map.
		HashAccessor dummyResponseHa = new HashAccessor(getDummyApiResponseHash());
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _loadForTutorialBattle(dummyResponseHa), onFadeOutStart, false));
	}

	/// <summary>
	/// pvpターゲット取得の通信と並行して、マップロードだけ-次のフレーム-に行う
	/// </summary>
	/// <param name="onFadeInEnd"></param>
	/// <param name="onFadeOutStart"></param>
	public void loadFromPreloadPvpMap(HashAccessor pvpHa, System.Action onFadeInEnd, System.Action onFadeOutStart, PoliticMap.MapMode mapMode) {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return;
		}
		onFadeOutStart += HudMain.Instance.Battle.onFadeInFinish;
		// The response was fetched by the caller; the loader only waits two frames before using
		// it.
		StartCoroutine(fadeInOut(makeClearMapAnd(onFadeInEnd), _waitingLoadPvpBattle(pvpHa, mapMode), onFadeOutStart, isEnableVersionRestart(mapMode)));
	}

	/// <summary>
	/// ランダムで住人のマップをロードする
	/// </summary>
	/// <param name="mapMode">マップモード</param>
	/// <returns>IEnumerator.</returns>
	private IEnumerator _loadFromRandomPlayer(PoliticMap.MapMode mapMode) {
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		HashAccessor pvpHa = null;
		int resultCord = 0;
		var configs = ServiceLocator<Configs>.Instance;
		// PvpMatchTypeSetting chooses the search style. With NonDummyUser, a cancellable waiting
		// window is shown and failed searches are retried. With any other setting, one request is
		// made and its answer is used directly.
		var use_shield_user = configs.PvpMatchTypeSetting;
		bool cancel = false;
		var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		// While the waiting window is up, the connecting panel is moved down 30 units and its
		// background size set to zero. Its local position is saved here so both close paths can
		// restore it.
		var backupPos = connectingPanel.transform.localPosition;
		GameObject cmnWnd = null;

		if(use_shield_user == Configs.PvpMatchType.NonDummyUser)
		{
			// The first callback receives the window once it exists and keeps it in cmnWnd. The
			// second runs on Cancel: it clears cmnWnd, sets cancel, hides the panel and locks UI
			// input again for the rest of the load.
			commonWindow.pushCoopOneButtonWindow (
				mta.getMessage ("WindowMsg_394_Title"),
				mta.getMessage ("WindowMsg_394_Body"),
				mta.getMessage ("SystemMsg_Cancel"),

				(GameObject obj)=>
				{
					cmnWnd = obj;
					connectingPanel.onEnablePolitic(ConnectingPanel.PanelType.Loading);
					connectingPanel.Bg_.SetSize(0,0);
					connectingPanel.transform.localPosition += Vector3.down * 30;
					if(connectingPanel.Mask_ != null) connectingPanel.Mask_.SetActive(false);
				},
				(Hashtable obj)=>
				{
					cmnWnd = null;
					cancel = true;
					connectingPanel.transform.localPosition = backupPos;
					connectingPanel.onDisablePolitic();
					UIManager.instance.LockInput();
				},
				1f, fader_.gameObject.transform, false, 42, 0
			);
		}

		// Seconds to wait between retries, read from the defines table.
		var apiInterval = Singleton<DefinesTableAccessor>.Instance.getValue("pvpMatchApiCallInterval");
		var looFlag = false;
		bool serverWantsStopSearch = false;
		do{
			{
				bool isGoNext = false;

				// The request goes through RpcQueue's sequential queue. Its callback stores the
				// parsed response and result code, then releases the wait below.
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender){
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.battlePvpGetTarget(pvpGetTargetRetryCount, delegate(object result) {
						pvpHa    = new HashAccessor(result as Hashtable);
						resultCord = pvpHa.getInt("result");
						isGoNext = true;
					});
				});

				// Polled once per frame with no timeout; only a response or a forced logout ends
				// the wait.
				while(!isGoNext) {
					if (ServiceLocator<RpcQueue>.Instance.Sender.isForceLogout) {
						//明示的なブロック解除はできないのでここでは何もしない（ログイン処理側でLockInput解除する）
						yield break;
					}
					yield return null;
				}
			}
			looFlag = false;
			// A cancel pressed during a request takes effect only after that request has answered.
			// The loop then stops, and the answer is still examined below.
			if(cancel) break;
			//プロテクト持ちを探す時のみリトライする
			if (use_shield_user == Configs.PvpMatchType.NonDummyUser) {
				// With NonDummyUser, result 0 ends the loop with a target. Result 12011 ends it
				// and sets serverWantsStopSearch. Any other nonzero result waits apiInterval
				// seconds and asks again with the incremented retry count.
				if(resultCord == 12011) {
					serverWantsStopSearch = true;
				}
				else if(resultCord != 0) {
					looFlag = true;
					yield return new WaitForSeconds(apiInterval);
				}
			}
			// Incremented on every attempt, including the last, so a later call with
			// dontResetRetryCount continues from the next number.
			pvpGetTargetRetryCount++;
		}while(looFlag);

		if (ServiceLocator<RpcQueue>.Instance.Sender.isForceLogout) {
			//明示的なブロック解除はできないのでここでは何もしない（ログイン処理側でLockInput解除する）
			yield break;
		}

		// Closes the waiting window here if the search ended without a cancel, because the cancel
		// path has already cleared cmnWnd. A search may answer before the window has been made: it
		// is closed once made, and the map load goes on once it has closed (its end callback locks
		// input for the load).
		while (use_shield_user == Configs.PvpMatchType.NonDummyUser && cmnWnd == null && !cancel) {
			yield return null;
		}
		// Closing the window restores the panel position and hides the panel, then waits for the
		// window's delete coroutine before going on.
		if(cmnWnd != null){
			var wnd = cmnWnd.GetComponent<commonWindow>();
			cmnWnd = null;
			connectingPanel.transform.localPosition = backupPos;
			connectingPanel.onDisablePolitic();
			yield return StartCoroutine(wnd.onDelete(true));
			wnd = null;
		}

		// The target is judged from target_data and battle_key. buildings is read only to check
		// that the target town is not empty.
		UserDataHolder udh  = UserDataHolder.makeByHash(pvpHa["target_data"]);
		string         battleKey = pvpHa.getString("battle_key");
		var targetHa = pvpHa.getHashAccessor("target_data");
		Hashtable      buildings = null;
		if(targetHa != null)
		{
			buildings = targetHa.getHash("buildings");
		}

		// A stop-search answer shows its own notice. After OK, input is locked again and the
		// player's own town loads in Edit mode instead of a battle.
		if(serverWantsStopSearch)
		{
			// 見つからなかった
			bool isGoNext = false;
			commonWindow.pushOneButtonWindow(
				mta.getMessage("WindowMsg_470_Title"),
				mta.getMessage("WindowMsg_470_Body"),
				mta.getMessage("SystemMsg_OK"),
				null,
				delegate (Hashtable hash0) {
					isGoNext = true;
					UIManager.instance.LockInput();
				},
				1f, fader_.gameObject.transform, true
			);
			while(!isGoNext) {
				yield return null;
			}

			// 自分を表示
			IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
			while(e.MoveNext()) {
				yield return e.Current;
			}

			yield break;
		}
		else if(null == udh || null == battleKey || string.Empty == battleKey || null == buildings || 0 >= buildings.Count) {
			// 見つからなかった
			bool isGoNext = false;
			// A missing user, an empty battle key, or a target with no buildings shows the
			// not-found notice and falls back to the player's own town the same way.
			commonWindow.pushOneButtonWindow(
				mta.getMessage("WindowMsg_275_Title"),
				mta.getMessage("WindowMsg_275_Body"),
				mta.getMessage("SystemMsg_OK"),
				null,
				delegate (Hashtable hash0) {
					isGoNext = true;
					UIManager.instance.LockInput();
				},
				1f, fader_.gameObject.transform, true
			);
			while(!isGoNext) {
				yield return null;
			}

			// 自分を表示
			IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
			while(e.MoveNext()) {
				yield return e.Current;
			}

			yield break;
		}

		// 返信にリソースがのっていたら上書きする
		if(pvpHa.hasKey("resources")) {
			// When the response carries resources with a gold entry, that amount replaces both the
			// wallet value and the HUD gold gauge before the battle loads.
			var resourceHa = pvpHa.getHashAccessor("resources");
			if(resourceHa.hasKey(DataModel.MoneyType.Gold.Name)) {
				UserStatus userStatus = UserDataHolder.Own.Status;
				int val = resourceHa.getInt(DataModel.MoneyType.Gold.Name);
				userStatus.WalletGold.Value = val;
				HudMain.Instance.GoldGauge.ValueL = val;
			}
		}

		// View opens the target's town through _loadFromPlayer, which makes its own friendVisit
		// request. The listed battle modes set the random PvP HUD type and load the battle from
		// the response already in hand. Any other mode ends here with nothing loaded.
		switch(mapMode)
		{
			case PoliticMap.MapMode.View:
			{
				IEnumerator e = _loadFromPlayer(udh.UserId, PoliticMap.MapMode.View);
				while(e.MoveNext()) {
					yield return e.Current;
				}
			}
			break;
			case PoliticMap.MapMode.PvpBattle:
			case PoliticMap.MapMode.GuildPvpBattle:
			case PoliticMap.MapMode.MiniRankingPvpBattle:
			case PoliticMap.MapMode.RevengeBattle:
				HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);
				{
					IEnumerator e = _loadPvpBattle(pvpHa, mapMode);
					while(e.MoveNext()) {
						yield return e.Current;
					}
				}
				break;
		}
	}

	/// <summary>
	/// Falls back to the player's own town, with no notice, when the response lacks a user or a
	/// battle key.
	/// </summary>
	private IEnumerator _loadPvpRevenge(int defenseLogId) {
		HashAccessor pvpHa = null;

		{
			bool isGoNext = false;
			ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender){
				WebApiClient sendApi = (WebApiClient)sender;
				sendApi.battleSetPvpTarget(defenseLogId, delegate(object result) {
					pvpHa    = new HashAccessor(result as Hashtable);
					isGoNext = true;
				});
			});
			while(!isGoNext) {
				yield return null;
			}
		}

		UserDataHolder udh  = UserDataHolder.makeByHash(pvpHa["target_data"]);
		string         battleKey = pvpHa.getString("battle_key");
		if(null == udh || null == battleKey || string.Empty == battleKey) {
			// 自分を表示
			IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
			while(e.MoveNext()) {
				yield return e.Current;
			}
			yield break;
		}

		HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);
		{
			IEnumerator e = _loadPvpBattle(pvpHa, PoliticMap.MapMode.PvpBattle);
			while(e.MoveNext()) {
				yield return e.Current;
			}
		}
	}

	private IEnumerator _loadRevenge(int defenseLogId) {
		HashAccessor pvpHa = null;

		{
			bool isGoNext = false;
			ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender){
				WebApiClient sendApi = (WebApiClient)sender;
				sendApi.battlePvpRevenge(defenseLogId, delegate(object result) {
					pvpHa    = new HashAccessor(result as Hashtable);
					isGoNext = true;
				});
			});
			while(!isGoNext) {
				yield return null;
			}
		}

		// The revenge HUD type is set before the result is checked, so it is already in place when
		// the load falls back.
		HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Revenge);

		{
			// リベンジはメッセージだしてマップロードに戻る
			// エラー画面は出さないように（仕様）
			if (pvpHa.getInt("result") == -6) {
				// A result of -6 pushes a notice without waiting for OK and loads the player's own
				// town. Every other result goes to _loadPvpBattle, which checks the user, battle
				// key and lock status itself.
				MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
				commonWindow.pushOneButtonWindow(
					mta.getMessage("WindowMsg_564_Title"),
					mta.getMessage("WindowMsg_564_Body"),
					mta.getMessage("SystemMsg_OK"),
					null,
					null,
					0f, null, true
				);

				var e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
				while (e.MoveNext()) {
					yield return e.Current;
				}
				yield break;
			}

			IEnumerator e2 = _loadPvpBattle(pvpHa, PoliticMap.MapMode.RevengeBattle);
			while(e2.MoveNext()) {
				yield return e2.Current;
			}
		}
	}

	/// <summary>
	/// Shared battle loader for PvP, revenge, mock, tutorial and live-view modes. It marks the
	/// archive battle type and refuses a non-live-view target that lacks a user or battle key or
	/// has a lock status. Otherwise it sets the mode and seeds and fills the map from the defending
	/// side. It then spreads that side's gold, mana and gran over the tanks, sets up the battle,
	/// unloads resources and starts the briefing BGM.
	/// </summary>
	private IEnumerator _loadPvpBattle(HashAccessor pvpHa, PoliticMap.MapMode mapMode) {
		switch(mapMode)
		{
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
			Singleton<PoliticQuestSettings>.Instance.CurArchiveBattleType = PoliticQuestSettings.ArchiveBattleType.Attacker;
			break;
		case PoliticMap.MapMode.LiveViewObserver:
		case PoliticMap.MapMode.LiveViewPvp:
			Singleton<PoliticQuestSettings>.Instance.CurArchiveBattleType = PoliticQuestSettings.ArchiveBattleType.Viewer;
			break;
		}
		// The user data is built from the whole response, while the map is filled from its
		// target_data or defense_data entry below.
		UserDataHolder udh  = UserDataHolder.makeByHash(pvpHa);
		var lockStatus = pvpHa.getInt("lock_status", 0);
		string         battleKey = pvpHa.getString("battle_key");

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;

		if(mapMode != PoliticMap.MapMode.LiveViewObserver &&
		   mapMode != PoliticMap.MapMode.LiveViewPvp)
		{
			// For example, lock_status -20 (USING_SHIELD) shows the WindowMsg_166 notice and loads
			// the player's own town. A tutorial dummy response has no lock_status, so it reads as
			// 0, and its battle key is non-empty, so it passes.
			if(udh == null || string.IsNullOrEmpty(battleKey) || lockStatus != 0)
			{
				OpenRevengeUnableWindow((LockStatusType)lockStatus);

				// 自分を表示
				IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
				while(e.MoveNext()) {
					yield return e.Current;
				}
				yield break;
			}
		}

		// UserDataHolder設定
		map.setMode(mapMode, udh);
		// Both the rule seed and the damage seed come from the rule generator, and the damage seed
		// is read after the rule seed is set. Replays set the rule seed from the recording
		// instead.
		map.RandomForRule.Seed = map.RandomForRule.Random;
		DamageParameter.RandomSeed = map.RandomForRule.Random;

		// マップロード
		string defenseDataStr = "target_data";
		// Live view reads the defending town from defense_data and the offense side from
		// offense_data. Other modes use target_data and the player's own offense data.
		if(map.IsLiveView) {
			defenseDataStr = "defense_data";
		}
		map.loadFromPlayerMap(pvpHa[defenseDataStr]);
		HashAccessor resources = pvpHa[defenseDataStr]["resources"];
		int gold = resources.getInt("gold");
		int mana = resources.getInt("mana");
		// gran falls back to 0 when absent, as in the tutorial dummy response, which carries only
		// gold and mana.
		int gran = resources.getInt("gran", 0);
		map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gold, gold);
		map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Mana, mana);
		map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gran, gran);

		PoliticMapBattle battle = map.Battle;
		if(null != battle) {
			UserStatus status = null;
			if(!map.IsLiveView) {
				status = UserDataHolder.Own.Status;
				// rate defaults to 1.0 when absent; the live-view branch always passes 1.0.
				double resourceRate = pvpHa[defenseDataStr].getDouble("rate", 1.0);
				battle.setupPvpBattle(battleKey, status.getOffenseData(), pvpHa.getHash(defenseDataStr), pvpHa.getHashAccessor("crownReward"), pvpHa.getInt("bonus"), resourceRate);
			}else{
				battle.setupPvpBattle(battleKey, pvpHa.getHash("offense_data"), pvpHa.getHash(defenseDataStr), pvpHa.getHashAccessor("crownReward"), pvpHa.getInt("bonus"), 1.0);
			}
		}

		// アンロードをして戦闘開始
		{
			IEnumerator e = unloadResources();
			while(e.MoveNext()) {
				yield return e.Current;
			}
		}

		// The guild BGM plays for GuildPvpBattle and LiveViewObserver. Every other mode,
		// LiveViewPvp included, gets the standard briefing BGM, fading in over fadeInInterval_g
		// seconds.
		string bgmName = battleBriefBGMName_g;
		if(mapMode == PoliticMap.MapMode.GuildPvpBattle
            || mapMode == PoliticMap.MapMode.LiveViewObserver) {
			bgmName = gvgBattleBriefBGMName_g;
		}

		ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(bgmName, fadeInInterval_g);
	}

	/// <summary>
	/// Waits for two end-of-frame points before loading a response the caller already has, so the
	/// load begins in a later frame than the call.
	/// </summary>
	private IEnumerator _waitingLoadPvpBattle(HashAccessor pvpHa, PoliticMap.MapMode mapMode) {
		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		IEnumerator e = _loadPvpBattle(pvpHa, mapMode);
		while(e.MoveNext()) {
			yield return e.Current;
		}
	}

	/// <summary>
	/// Picks a notice for a refused target from its lock status. STILL_ONLINE2, STILL_ONLINE1 and
	/// USING_SHIELD show the WindowMsg_166 texts. IS_WATCHING and BEING_ATTACKED show
	/// WindowMsg_174, and MAINTENANCE shows WindowMsg_173. Any other value, including 0 when the
	/// refusal came from a missing user or key, takes the default branch: the window is pushed with
	/// empty heading and body.
	/// </summary>
	private void OpenRevengeUnableWindow(LockStatusType lockStatus) {
		MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
		string heading = string.Empty,
				body = string.Empty;
		switch(lockStatus)
		{
		default:
			break;
		case LockStatusType.MAINTENANCE:
			heading = mta.getMessage ("WindowMsg_173_Title");
			body = mta.getMessage ("WindowMsg_173_Body");
			break;
		case LockStatusType.STILL_ONLINE2:
			heading = mta.getMessage ("WindowMsg_166_Title");
			body = mta.getMessage ("WindowMsg_166_Body");
			break;
		case LockStatusType.USING_SHIELD:
		case LockStatusType.STILL_ONLINE1:
			heading = mta.getMessage ("WindowMsg_166_Title");
			body = mta.getMessage ("WindowMsg_166_Body");
			break;
		case LockStatusType.BEING_ATTACKED:
		case LockStatusType.IS_WATCHING:
			heading = mta.getMessage ("WindowMsg_174_Title");
			body = mta.getMessage ("WindowMsg_174_Body");
			break;
		}

		commonWindow.pushOneButtonWindow(
			heading, body, mta.getMessage ("SystemMsg_OK"),
			null, null, 0f, null,
			true);
	}

	/// <summary>
	/// Restores a usable session before loading. It checks login, removes other scenes, sends the
	/// HUD home, reloads the player's own data, and then runs _loadFromPlayer. A failed check or an
	/// error requests a transition restart and leaves isFinish false, so this coroutine keeps
	/// waiting while the restart proceeds.
	/// </summary>
	private IEnumerator _recoveryAndLoadFromPlayer(string userId, PoliticMap.MapMode mapMode) {
		// Sessionの維持対策 ゲーム中のマップでもSessionの維持をする
        bool isFinish = false;
        ServiceLocator<SessionKeeper>.Instance.loginCheck(
            (isSucceded) => {
                if (!isSucceded) {
                    ServiceLocator<GameRestarter>.Instance.transitionRestart();
                } else {
                    isFinish = true;
                }
            },
            () => {
				ServiceLocator<GameRestarter>.Instance.transitionRestart();
            }
        );

        while(!isFinish) {
            yield return null;
        }

		// 不必要Sceneを削除
		SceneManager sceneMng = ServiceLocator<SceneManager>.InstanceOrNull;
		// Scene removal and the HUD reset run only when a SceneManager is registered.
		if(null != sceneMng) {
			isFinish = false;
			sceneMng.removeAllSceneSafe(delegate() {
				isFinish = true;
			});

			while(!isFinish) {
				yield return null;
			}

			// HUDの遷移が必要ならしておく。
			HudMain hud = HudMain.Instance;
			if(null != hud && null != hud.Generic) {
				hud.Generic.goHome();
			}
		}

		// 自分のデータを取得してくる
		bool isGoNext = false;
		// The player's own data is reloaded before the map, since Edit mode and every fallback
		// read UserDataHolder.Own.
		UserDataHolder.loadOwn(delegate() {
			isGoNext = true;
		});
		while(!isGoNext) {
			yield return null;
		}

		// マップをロード
		IEnumerator e = _loadFromPlayer(userId, mapMode);
		while(e.MoveNext()) {
			yield return null;
		}
	}

	/// <summary>
	/// Requests the restart and ends at once; fadeInOut still runs its closing steps afterwards.
	/// </summary>
	private IEnumerator _restart() {
		ServiceLocator<GameRestarter>.Instance.transitionRestart();

		yield break;
	}

	/// <summary>
	/// Reports maintenance for the guild battle kind currently in GuildBattleMain. Normal checks
	/// GuildBattle maintenance, Tournament checks GuildTournament, and any other kind counts as not
	/// in maintenance.
	/// </summary>
	private bool isMaintenanceGuildBattle() {
		bool ret;
		switch(Singleton<GuildBattleMain>.Instance.kind_)
		{

			case GuildBattleMain.Kind.Normal:
				ret = Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildBattle);
			break;
			case GuildBattleMain.Kind.Tournament:
				ret = Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildTournament);
			break;
			default:
				ret = false;
				break;
		}
		return ret;
	}

	/// <summary>
	/// Player自体の編集マップを取得してくる。
	/// </summary>
	/// <returns>The player.</returns>
	/// <param name="userId">User identifier.</param>
	/// <param name="mapMode">Map mode.</param>
	/// <param name="mapId">Map identifier.</param>
	public IEnumerator _loadFromPlayer(string userId, PoliticMap.MapMode mapMode, int mapId = -1) {
		// Dispatches on mapMode to fetch and build the map; a mode without a case ends without
		// loading anything. Every path that sends userId parses it with int.Parse, so a
		// non-numeric id throws FormatException there. The View, scout and Edit paths re-enable
		// the regular garbage collector after unloading; the battle paths leave it unchanged.
		RegularGarbageCollector regularGarbageCollector = ServiceLocator<RegularGarbageCollector>.Instance;

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		// Compared with userId so that viewing the player's own town reuses the own data instead
		// of building a holder from the response.
		string viewerId = ServiceLocator<Configs>.Instance.UserId;

		switch (mapMode) {
		case PoliticMap.MapMode.View: {
			bool isGoNext = false;
			HashAccessor friendHa = null;
			ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
				WebApiClient sendApi = (WebApiClient)sender;
				sendApi.friendVisit(int.Parse(userId), delegate(object result) {
					isGoNext = true;
					friendHa = new HashAccessor(result as Hashtable);
				});
			});

			while(!isGoNext) {
				yield return null;
			}
			UserDataHolder friendUdh;
			if(viewerId == userId) {
				friendUdh = UserDataHolder.Own;
			}
			else {
				friendUdh = UserDataHolder.makeByHash(friendHa["friend_data"]);
				// A visited friend's holder takes its friend flag from friend_data; the player's
				// own holder is used unchanged.
				friendUdh.Status.Friend = friendHa["friend_data"].getInt("friend");
			}
			map.setMode(mapMode, friendUdh);
			map.RandomForRule.Seed = map.RandomForRule.Random;
			DamageParameter.RandomSeed = map.RandomForRule.Random;
			map.loadFromPlayerMap(friendHa["friend_data"]);
			// friendcount 取得出来るのでここで取得
			friendUdh.Status.FriendCount = friendHa["friend_data"]["profile"].getInt("friends");
			{
				IEnumerator e = unloadResources();
				while(e.MoveNext()) {
					yield return e.Current;
				}
				regularGarbageCollector.IsValid = true;
			}
			}
			break;
		case PoliticMap.MapMode.GuildPvpView:
			{
				// ギルドバトルの状態を更新して表示する
				bool isGoNext = false;
				HashAccessor pvpHa = null;
				// The guild battle id sent with the scout request comes from the guild battle data
				// holder.
				int guildBattleId = Singleton<GuildBattleDataHolder>.Instance.GuildBattleId;

				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.guildBattleScout(int.Parse(userId), guildBattleId, delegate(object result){
						pvpHa    = new HashAccessor((Hashtable)result);
						isGoNext = true;
					});
				});

				while(!isGoNext) {
					yield return null;
				}

				// Maintenance is checked after the scout response arrives. When it is active, the
				// maintenance window is awaited and the player's own town loads instead.
				bool isMaintenance = isMaintenanceGuildBattle ();
				if(isMaintenance)
				{
					isGoNext = false;
					GuildBattleMain.openMainteWindow (
						Singleton<MainteAnnounce>.Instance.Message,
						() => {isGoNext = true;},
						-180
					);
					while(!isGoNext) {
						yield return null;
					}

					IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
					while(e.MoveNext()) {
						yield return e.Current;
					}
					yield break;
				}

                // Results -111, -110 and -15 each pick their own notice, and any other negative
                // value shows the window with empty texts. In every negative case, the coroutine
                // waits for the Yes button and then loads the player's own town.
                int cord = pvpHa.getInt("result");
                // メンテナンス、対戦相手発見失敗、オンライン中の場合
                if(cord < 0) {
                    MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
                    string heading = string.Empty;
                    string body = string.Empty;
                    isGoNext = false;


                    switch(cord){
                    case -111:
                        heading = msgTable_.getMessage("WindowMsg_556_Title");
                        body = msgTable_.getMessage("WindowMsg_556_Body");
                        break;
                    case -110:
                        heading = msgTable_.getMessage("WindowMsg_555_Title");
                        body = msgTable_.getMessage("WindowMsg_555_Body");
                        break;
                    case -15:
                        heading = msgTable_.getMessage("WindowMsg_553_Title");
                        body = msgTable_.getMessage("WindowMsg_553_Body");
                        break;
                    }

                    commonWindow.pushOneButtonWindow(
                        heading,
                        body,
                        msgTable_.getMessage("SystemMsg_Yes"),
                        null,
                        delegate (Hashtable r){
                            isGoNext = true;
                        },
                        -180f,
                        null,
                        true
                    );

                    while(!isGoNext) {
                        yield return null;
                    }

                    IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
                    while(e.MoveNext()) {
                        yield return e.Current;
                    }

                    yield break;
                }

                UserDataHolder udh;
				if (viewerId == userId) {
					udh = UserDataHolder.Own;
				} else {
					udh = UserDataHolder.makeByHash (pvpHa);
				}

				map.setMode(mapMode, udh);
				map.RandomForRule.Seed = map.RandomForRule.Random;
				DamageParameter.RandomSeed = map.RandomForRule.Random;
				map.loadFromPlayerMap(pvpHa);
				HashAccessor resources = pvpHa["resources"];
				int gold = resources.getInt("gold");
				int mana = resources.getInt("mana");
				int gran = resources.getInt("gran");
				map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gold, gold);
				map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Mana, mana);
				map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gran, gran);
				// After the map is filled, the HUD scout view is refreshed and given the scouted
				// user id.
				HudMain.Instance.View.setScoutReaveResource();
				HudMain.Instance.View.setScoutMaxAttacker(int.Parse(userId));

				{
					IEnumerator e = unloadResources();
					while (e.MoveNext()) {
						yield return e.Current;
					}
					regularGarbageCollector.IsValid = true;
				}
			}
			break;
		case PoliticMap.MapMode.MiniRankingView:
			{
				bool isGoNext     = false;
				int target_user_id = int.Parse(userId);
				HashAccessor pvpHa = null;
				// The scouting index is set before the request is sent, so it is in place even
				// when maintenance or an error redirects the load.
				Singleton<MiniRankingDataHolder>.Instance.SetScountingIndex(target_user_id);
				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.miniRankingScout(target_user_id, delegate(object result){
						pvpHa    = new HashAccessor((Hashtable)result);
						isGoNext = true;
					});
				});
				while(!isGoNext) {
					yield return null;
				}

				var msgTable  = Singleton<MessageTableAccessor>.Instance;
				//ミニバトルメンテ中はマップを見れない。エラーも出さず自動的に自分のマップを表示する
				if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.MiniRanking)) {
					// During mini ranking maintenance, the notice is pushed without waiting for OK
					// and the player's own town loads right away.
					commonWindow.pushOneButtonWindow(
						msgTable.getMessage("WindowMsg_173_Title"),
						Singleton<MainteAnnounce>.Instance.Message,
						msgTable.getMessage("SystemMsg_OK"),
						null,
						null,
						0f, null, true
					);

					IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
					while (e.MoveNext()) {
						yield return e.Current;
					}
					yield break;
				}

				int cord = pvpHa.getInt("result");

				// Negative results go to openErrorMessageWindow, which itself falls back to the
				// player's own town.
				if (cord < 0) {
					yield return StartCoroutine(openErrorMessageWindow(cord));
					yield break;
				}

				UserDataHolder udh;
				if (viewerId == userId) {
					udh = UserDataHolder.Own;
				} else {
					udh = UserDataHolder.makeByHash (pvpHa);
				}

				map.setMode(mapMode, udh);
				map.RandomForRule.Seed = map.RandomForRule.Random;
				DamageParameter.RandomSeed = map.RandomForRule.Random;
				map.loadFromPlayerMap(pvpHa);
				int gold = 0;
				int mana = 0;
				int gran = 0;
				// Missing resources leave gold, mana and gran at 0; the tanks are still allotted
				// with those zeros.
				if (null != pvpHa) {
					HashAccessor resources = pvpHa["resources"];
					if (null != resources) {
						gold = resources.getInt("gold");
						mana = resources.getInt("mana");
						gran = resources.getInt("gran");
					}
				}
				map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gold, gold);
				map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Mana, mana);
				map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gran, gran);

				{
					IEnumerator e = unloadResources();
					while (e.MoveNext()) {
						yield return e.Current;
					}
					regularGarbageCollector.IsValid = true;
				}
			}
			break;
		case PoliticMap.MapMode.MiniRankingPvpBattle:
			{
				bool isGoNext     = false;
				HashAccessor pvpHa = null;
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					// The request carries the player's mini ranking group id along with the target
					// id.
					sendApi.miniRankingSetPvpTarget(int.Parse(userId), UserDataHolder.Own.MiniRankingGroupId, delegate(object result) {
						isGoNext = true;
						pvpHa    = new HashAccessor(result as Hashtable);
					});
				});
				while(!isGoNext) {
					yield return null;
				}

				int cord = pvpHa.getInt("result");
				if (cord < 0) {
					yield return StartCoroutine(openErrorMessageWindow(cord));
					yield break;
				}

				HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);

				IEnumerator e = _loadPvpBattle(pvpHa, mapMode);
				while(e.MoveNext()) {
					yield return null;
				}
			}
			break;
		case PoliticMap.MapMode.MockBattleVsOther:
			{
				bool isGoNext     = false;
				HashAccessor pvpHa = null;
				// Mock and plain PvP responses have no result check here. _loadPvpBattle refuses
				// one that lacks a user or battle key, or that has a lock status.
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.battleSetTargeMockBattleVsOther(int.Parse(userId), delegate(object result) {
						isGoNext = true;
						pvpHa    = new HashAccessor(result as Hashtable);
					});
				});
				while(!isGoNext) {
					yield return null;
				}

				HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);

				IEnumerator e = _loadPvpBattle(pvpHa, mapMode);
				while(e.MoveNext()) {
					yield return null;
				}
			}
			break;
		case PoliticMap.MapMode.MockBattleVsSelf:
			{
				bool isGoNext     = false;
				HashAccessor pvpHa = null;
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					// This mode sends mapId instead of the user id, so userId is not parsed.
					sendApi.battleSetTargeMockBattleVsSelf(mapId, delegate(object result) {
						isGoNext = true;
						pvpHa    = new HashAccessor(result as Hashtable);
					});
				});
				while(!isGoNext) {
					yield return null;
				}

				HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);

				IEnumerator e = _loadPvpBattle(pvpHa, mapMode);
				while(e.MoveNext()) {
					yield return null;
				}
			}
			break;
		case PoliticMap.MapMode.PvpBattle:
			{
				bool isGoNext     = false;
				HashAccessor pvpHa = null;
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.battleSetPvpTarget(int.Parse(userId), delegate(object result) {
						isGoNext = true;
						pvpHa    = new HashAccessor(result as Hashtable);
					});
				});
				while(!isGoNext) {
					yield return null;
				}

				HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);

				IEnumerator e = _loadPvpBattle(pvpHa, mapMode);
				while(e.MoveNext()) {
					yield return null;
				}
			}
			break;
		// Edit shows the player's own town from cached map data, whatever userId was passed; the
		// cache load reports completion through its callback.
		case PoliticMap.MapMode.Edit:
			{
				// 自分で固定
				UserDataHolder udh = UserDataHolder.Own;

				map.setMode(mapMode, udh);
				map.RandomForRule.Seed = map.RandomForRule.Random;
				DamageParameter.RandomSeed = map.RandomForRule.Random;
				bool isGoNext = false;
				map.loadFromPlayerMapWithCache(() => isGoNext = true);
				while(!isGoNext) {
					yield return null;
				}
				{
					IEnumerator e = unloadResources();
					while(e.MoveNext()) {
						yield return e.Current;
					}
					regularGarbageCollector.IsValid = true;
				}
			}
			break;
		}
		yield break;
	}

	//////////////////////////////////
	// U3dイベントにもQuestCoopイベントよう時に使用するもの。
	public IEnumerator LoadMyMapToMiniRankingTopInReady() {
		// Loads the player's own town in Edit mode as a background map with the HUD hidden,
		// outside the fade wrapper. The map is resumed for the load and suspended afterwards.
		// Cheer voices are off while resources unload, and background loading is cleared at the
		// end, so both flags are back to normal when this completes.
		RegularGarbageCollector regularGarbageCollector = ServiceLocator<RegularGarbageCollector>.Instance;
		PoliticMap map                 = ServiceLocator<PoliticMap>.Instance;
		UserDataHolder udh             = UserDataHolder.Own;
		map.setMode(PoliticMap.MapMode.Edit, udh);
		map.resume();

		map.Hud.transition(HudMain.HudType.None);

		map.RandomForRule.Seed = map.RandomForRule.Random;
		DamageParameter.RandomSeed = map.RandomForRule.Random;
		//タイトルで遊ぶマップのため合すロードしません
		map.isLoadOnBackGround = true;
		bool isGoNext = false;
		map.loadFromPlayerMapWithCache(() => isGoNext = true);
		while(!isGoNext) {
			yield return null;
		}
		map.suspend();
		map.isChearVoicePlay = false;

		IEnumerator e = unloadResources();
		while(e.MoveNext()) {
			yield return e.Current;
		}
		map.isChearVoicePlay = true;

		map.isLoadOnBackGround = false;
		regularGarbageCollector.IsValid = true;
		yield break;
	}

	/// <summary>
	/// Shows a notice for a negative result, waits for the Yes button, and then loads the player's
	/// own town; a non-negative result returns at once with nothing shown. -11 shows the
	/// WindowMsg_574 texts; any other negative value shows empty texts.
	/// </summary>
	private IEnumerator openErrorMessageWindow(int res){
		if (res >= 0)
			yield break;

		MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
		string heading = string.Empty;
		string body = string.Empty;
		bool isGoNext = false;

		switch(res)
		{
			case -11:
				heading = msgTable_.getMessage("WindowMsg_574_Title");
				body = msgTable_.getMessage("WindowMsg_574_Body");
				break;
		}

		commonWindow.pushOneButtonWindow(
			heading,
			body,
			msgTable_.getMessage("SystemMsg_Yes"),
			null,
			delegate (Hashtable r){
				isGoNext = true;
			},
			-180f,
			null,
			true
		);

		while(!isGoNext) {
			yield return null;
		}

		IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
		while(e.MoveNext()) {
			yield return e.Current;
		}
		yield break;
	}

	/// <summary>
	/// チュートリアルバトル用の戦闘ロード用コルーチン
	/// </summary>
	/// <param name="dummyResponseHa">ダミーの戦闘API応答</param>
	/// <returns>IEnumerator.</returns>
	private IEnumerator _loadForTutorialBattle(HashAccessor dummyResponseHa) {
		// Uses the random PvP HUD type and, like _waitingLoadPvpBattle, waits for two end-of-frame
		// points before loading.
		HudMain.Instance.Battle.setPvpType(HudBattle.PvpType.Random);

		yield return new WaitForEndOfFrame();
		yield return new WaitForEndOfFrame();

		// The dummy response passes _loadPvpBattle's checks: its battle_key is non-empty and it
		// has no lock_status. TutorialBattle is not a live-view mode, so the defending town comes
		// from its target_data.
		IEnumerator e = _loadPvpBattle(dummyResponseHa, PoliticMap.MapMode.TutorialBattle);
		while(e.MoveNext()) {
			yield return null;
		}
	}

	/// <summary>
	/// Rebuilds the map from a preset quest, with the dummy user in QuestBattle mode. Collection of
	/// unused items is turned off first and is not turned back on here. After the async preset
	/// load, the battle gets the gain counts and the player's offense data. Resources are then
	/// unloaded unless the quest already did so, and the BGM is chosen by whether a boss is set.
	/// </summary>
	private IEnumerator _loadFromPresetMap(PoliticQuestSettings settings) {
		SoundPlayer soundPlayer                       = ServiceLocator<SoundPlayer>.Instance;
		RegularGarbageCollector regularGarbageCollector = ServiceLocator<RegularGarbageCollector>.Instance;
		// プリセットデータをロードする時はいらなくなったもののリムーブ処理が要らないので無効にしておく。
		regularGarbageCollector.IsValid = false;

		// ここまで来たら設定している値でのマップを再生成する
		PoliticMap map        = ServiceLocator<PoliticMap>.Instance;
		map.setMode(PoliticMap.MapMode.QuestBattle, UserDataHolder.Dummy);
		map.RandomForRule.Seed = map.RandomForRule.Random;
		DamageParameter.RandomSeed = map.RandomForRule.Random;
		{
			IEnumerator e         = map.loadFromPresetMapAsync(settings);
			while(e.MoveNext()) {
				yield return e.Current;
			}
		}

		// ビルマネーの割り当て(ロード中は割り当てられなかったので)
		PoliticMapBattle battle = map.Battle;
		if(null != battle) {
			UserStatus status = UserDataHolder.Own.Status;
			battle.setupPresetBattle(settings.GoldGainCount, settings.ManaGainCount, settings.GranGainCount, status.getOffenseData());
		}

		// リソースをアンロードしてバトルマップ再生成完了。

		if(false == settings.IsPreUnload) {
			// Unloads only when the quest did not pre-unload; otherwise the else branch yields one
			// frame instead.
			IEnumerator e = unloadResources();
			while(e.MoveNext()) {
				yield return e.Current;
			}
		} else {
			// クエストロード時にアンロードしておいた場合はアンロードしない
			yield return null;
		}

		// An empty BossName with a RaidBossId of 0 or less plays the normal briefing BGM. Any boss
		// name or a positive raid boss id plays the boss BGM, and a new story or event quest also
		// prepares the boss cut scene.
		if(settings.BossName == string.Empty && settings.RaidBossId <= 0)
		{
			soundPlayer.bgmPlayWithPointLoop(battleBriefBGMName_g, fadeInInterval_g);
		} else {
			if(settings.IsNew) {
				if(settings.QType == PoliticQuestSettings.QuestType.Story || settings.QType == PoliticQuestSettings.QuestType.Event) {
					map.MonsterManager.setupBossCutScene();
				}
			}
			soundPlayer.bgmPlayWithPointLoop(battleBossBriefBGMName_g, fadeInInterval_g);
		}
	}

	/// <summary>
	/// Fetches a replay by its category and loads it. Chat logs load as ReplayBattle; guild, mini
	/// ranking and champ logs set their own replay modes. Rental logs send TargetID where the
	/// default path sends UserId. Every request stores its response and releases the same wait.
	/// </summary>
	private IEnumerator _loadFromReplayMap(PoliticPvpBattleReplayId id) {
		SoundPlayer soundPlayer  = ServiceLocator<SoundPlayer>.Instance;

		PoliticMap.MapMode mapMode = PoliticMap.MapMode.ReplayBattle;
		HashAccessor pvpHa = null;
		{
			bool isGoNext = false;
            if (id.Category == PoliticPvpBattleReplayId.Categories.ChatLog) 
            {
                ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
                    WebApiClient sendApi = (WebApiClient)sender;
                    sendApi.getReplay(id.SideName, id.LogId, delegate (object result) {
                        pvpHa = new HashAccessor(result as Hashtable);
                        // The chat-log response nests the replay record under replay, so the
                        // accessor is replaced by that entry and then read like the other
                        // responses.
                        pvpHa = pvpHa["replay"];
                        isGoNext = true;
                    });
                });
			} else if (id.Category == PoliticPvpBattleReplayId.Categories.GuildBattleLog) {
				mapMode = PoliticMap.MapMode.GuildPvpReplay;
                ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
                {
                    WebApiClient sendApi = (WebApiClient)sender;
					sendApi.guildBattleReplay(id.LogId, id.UserId, id.DeckID, delegate(object result) {
						pvpHa = new HashAccessor(result as Hashtable);
						isGoNext = true;
					});
				});
			} else if (id.Category == PoliticPvpBattleReplayId.Categories.MiniRankingOffenseLog ||
					   id.Category == PoliticPvpBattleReplayId.Categories.MiniRankingDefenseLog) {
				mapMode = PoliticMap.MapMode.MiniRankingPvpReplay;
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.getMiniRankingReplay(id.UserId, id.SideName, id.LogId, id.DeckID, delegate(object result) {
						pvpHa = new HashAccessor(result as Hashtable);
						isGoNext = true;
					});
				});
			} else if (id.Category == PoliticPvpBattleReplayId.Categories.ChampBattleLog) {
				mapMode = PoliticMap.MapMode.ChampLeaguePvpReplay;
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.getUserBattleReplay(id.TargetID, id.UserId, id.SideName, id.LogId, id.DeckID, delegate(object result) {
						pvpHa = new HashAccessor(result as Hashtable);
						isGoNext = true;
					});
				});
			} else if (id.Category == PoliticPvpBattleReplayId.Categories.RentalDefenseLog ||
					   id.Category == PoliticPvpBattleReplayId.Categories.RentalOffenseLog) {
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
                    WebApiClient sendApi = (WebApiClient)sender;
					sendApi.getPvpReplayBattle(id.LogType, id.TargetID, id.SideName, id.LogId, delegate(object result) {
						pvpHa = new HashAccessor(result as Hashtable);
						isGoNext = true;
					});
				});
			} else {
				ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender) {
					WebApiClient sendApi = (WebApiClient)sender;
					sendApi.getPvpReplayBattle(id.LogType, id.UserId, id.SideName, id.LogId, delegate(object result) {
						pvpHa = new HashAccessor(result as Hashtable);
						isGoNext = true;
					});
				});
			}
			while(!isGoNext) {
				yield return null;
			}
		}
		UserDataHolder udh = UserDataHolder.makeByHash(pvpHa);

		// An empty-string payload counts as loaded, with nothing read into the recorder. A byte
		// array is loaded and its result kept. Any other type, or no payload, leaves isLoaded
		// false.
		object rplayData = pvpHa.@get<object>("replay");
		PoliticBattleReplayLogRecoder recoder      = new PoliticBattleReplayLogRecoder();
		bool isLoaded = false;
		if(rplayData as string == string.Empty)
		{
			isLoaded = true;
		}
		else if(rplayData is byte[]) {
			isLoaded = recoder.loadBytes(rplayData as byte[]);
		}

		if(null == udh || null == rplayData || false == isLoaded) {
			// リザルトでメンテになる可能性があるので
			bool isMaintenance = isMaintenanceGuildBattle();
			if(isMaintenance && mapMode == PoliticMap.MapMode.GuildPvpReplay) {
				bool isGoNext = false;
				GuildBattleMain.openMainteWindow(
					Singleton<MainteAnnounce>.Instance.Message,
					() => {isGoNext = true;},
					-180
				);
				while(!isGoNext) {
					yield return null;
				}
			}
			// 自分を表示
			IEnumerator e = _loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
			while(e.MoveNext()) {
				yield return e.Current;
			}
			yield break;
		}

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.setMode(mapMode, udh);
		// The rule seed comes from the recording rather than from the generator, and the damage
		// seed is read after it is set.
		map.RandomForRule.Seed = recoder.RandomSeed;
		DamageParameter.RandomSeed = map.RandomForRule.Random;
		map.loadFromPlayerMap(pvpHa["defense_data"]);
		HashAccessor resources = pvpHa["defense_data"]["resources"];
		int gold = resources.getInt("gold");
		int mana = resources.getInt("mana");
		int gran = resources.getInt("gran");
		map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gold, gold);
		map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Mana, mana);
		map.BuildingManager.allotMoneyToTanks(DataModel.MoneyType.Gran, gran);

		PoliticMapBattle battle = map.Battle;
		if(null != battle) {
			// The battle is set up from the recorder together with the response's offense, defense
			// and result tables.
			battle.setupReplayBattle(recoder, pvpHa.getHash("offense_data"), pvpHa.getHash("defense_data"), pvpHa.getHash("result"));
		}

		{
			IEnumerator e = unloadResources();
			while(e.MoveNext()) {
				yield return e.Current;
			}
		}

		string bgmName = battleBriefBGMName_g;
		if(mapMode == PoliticMap.MapMode.GuildPvpReplay) {
			bgmName = gvgBattleBriefBGMName_g;
		}
		soundPlayer.bgmPlayWithPointLoop(bgmName, fadeInInterval_g);
	}

	/// <summary>
	/// Builds the onFadeInEnd callback. The map is cleared first, then the caller's callback runs,
	/// since a multicast delegate invokes handlers in the order they were added. The map is looked
	/// up when the callback runs, not when it is built.
	/// </summary>
	private System.Action makeClearMapAnd(System.Action orig) {
		System.Action a = delegate() {
			PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
			map.clear();
		};
		if(null != orig) {
			a += orig;
		}

		return a;
	}

	/// <summary>
	/// Builds a table shaped like a PvP target response from the current map and the player's own
	/// status, for the tutorial battle. Returns null when no map is registered.
	/// </summary>
	private Hashtable getDummyApiResponseHash() {
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if(null == map) {
			return null;
		}

		Hashtable dummyHash = new Hashtable();

		///////////////////////////////////////////////
		// すべてローカル
		///////////////////////////////////////////////

		Hashtable buildings = new Hashtable();
		Hashtable makers = new Hashtable();
		Hashtable labors = new Hashtable();
		List<PoliticBuilding> plcBuidings = map.BuildingManager.Buildings;
		// Each building goes into buildings keyed by its user building id, with grid position
		// stored as doubles and a zero buildup time. Gold, mana and gran makers and labor houses
		// also get an entry in makers or labors. Hashtable.Add throws on a repeated key, so user
		// building ids must be unique.
		for (int i = 0; i < plcBuidings.Count; i++) {
			PoliticBuilding b = plcBuidings[i];
			// buildingsデータ
			Hashtable bh = new Hashtable();
			bh.Add("building_id", b.BuildingId);
			bh.Add("x", (double)b.TownGridPos.x);
			bh.Add("y", (double)b.TownGridPos.y);
			bh.Add("grade", b.CurGrade);
			bh.Add("buildup_at", (long)0);
			buildings.Add(b.UserBuildingId, bh);
			// makerデータ
			if(b.IsCategoryGoldMaker) {
				Hashtable mkH = new Hashtable();
				mkH.Add ("category"	, b.Category );
				mkH.Add ("amount"	, b.GoldMaker.Value );
				mkH.Add ("start_at"	, ClockTimer.getUnixTime(b.GoldMaker.StartAt) );
				mkH.Add ("boostend_at"	, ClockTimer.getUnixTime(b.GoldMaker.BoostEndAt) );
				mkH.Add ("prev"		, 0 );
				makers.Add(b.UserBuildingId, mkH);
			} else if (b.IsCategoryManaMaker) {
				Hashtable mkH = new Hashtable();
				mkH.Add ("category"	, b.Category );
				mkH.Add ("amount"	, b.ManaMaker.Value );
				mkH.Add ("start_at"	, ClockTimer.getUnixTime(b.ManaMaker.StartAt) );
				mkH.Add ("boostend_at"	, ClockTimer.getUnixTime(b.ManaMaker.BoostEndAt) );
				mkH.Add ("prev"		, 0 );
				makers.Add(b.UserBuildingId, mkH);
			} else if (b.IsCategoryGranMaker) {
				Hashtable mkH = new Hashtable();
				mkH.Add ("category"	, b.Category );
				mkH.Add ("amount"	, b.GranMaker.Value );
				mkH.Add ("start_at"	, ClockTimer.getUnixTime(b.GranMaker.StartAt) );
				mkH.Add ("boostend_at"	, ClockTimer.getUnixTime(b.GranMaker.BoostEndAt) );
				mkH.Add ("prev"		, 0 );
				makers.Add(b.UserBuildingId, mkH);
			} else if (b.IsCategoryLaborHouse) {
				Hashtable lbH = new Hashtable();
				lbH.Add("target_id", b.LaborHouse.TargetUserBuildingId);
				lbH.Add("buildup_at", ClockTimer.getUnixTime(b.LaborHouse.BuildupAt));
				labors.Add(b.UserBuildingId, lbH);
			}
		}

		UserDataHolder udh = UserDataHolder.Own;

		///////////////////////////////////////////////
		// 自分のステータスデータ
		///////////////////////////////////////////////

		Hashtable profile = new Hashtable();
		// int.Parse on the player's user id throws FormatException if the id is not numeric.
		profile.Add ("user_id"		, int.Parse(udh.Status.UserId) );
		profile.Add ("name"			, udh.Status.Name );
		profile.Add ("level"		, udh.Status.Level );
		profile.Add ("exp"			, udh.Status.Exp );
		profile.Add ("guild_id"		, udh.Status.GuildId );
		profile.Add ("guild_name"	, udh.Status.GuildName );
		profile.Add ("guild_flag_id", udh.Status.GuildFlagId );
		profile.Add ("battle_score"	, udh.Status.BattleScore );

		// Only gold and mana are given; _loadPvpBattle reads gran with a default of 0.
		Hashtable resources = new Hashtable();
		resources.Add ("gold"	, udh.Status.WalletGold.Value );
		resources.Add ("mana"	, udh.Status.WalletMana.Value );

		// target is the entry _loadPvpBattle reads for the defending town and its resources. The
		// same profile, resources, buildings, makers and labors tables are also placed at the top
		// level, shared rather than copied.
		Hashtable target = new Hashtable();
		target.Add ("user_id"				, int.Parse(udh.Status.UserId));
		target.Add ("profile"				, profile);
		target.Add ("resources"				, resources);
		target.Add ("buildings"				, buildings);
		target.Add ("makers"				, makers);
		target.Add ("labors"				, labors);
		target.Add ("traps"					, new Hashtable() );
		target.Add ("cannons"				, new Hashtable() );
		target.Add ("dragon"				, new Hashtable() );
		target.Add ("defense_monster"       , new Hashtable());
		target.Add ("snapshot_time"			, 0 ) ;
		target.Add ("get_score"				, 0 ) ;
		target.Add ("lose_score"				, 0 ) ;
		target.Add ("bonus"					, 0 ) ;
		////

		dummyHash.Add ("battle_key"	, "dummy" ) ;
		// The non-empty battle_key lets the load pass its check, and leaving out lock_status makes
		// it read as 0.
		dummyHash.Add ("user_id"		, int.Parse(udh.Status.UserId) ) ;
		dummyHash.Add ("profile"		, profile ) ;
		dummyHash.Add ("resources"	, resources ) ;
		// マップ情報
		dummyHash.Add ("buildings"	, buildings ) ;
		dummyHash.Add ("makers"		, makers ) ;
		dummyHash.Add ("labors" , labors ) ;
		dummyHash.Add ("target_data" , target );
		dummyHash.Add ("snapshot_time" , 0 ) ;
		dummyHash.Add ("server_time" , 0 ) ;
		dummyHash.Add ("session_id" , "dummy" ) ;
		dummyHash.Add ("result_code" , 0) ;
		dummyHash.Add ("expire_at" , 0) ;

		return dummyHash;
	}

	/// <summary>
	/// 指定秒後にフェードイン追加オブジェクトを非表示にする
	/// </summary>
	/// <param name="sec"></param>
	/// <param name="callback"></param>
	/// <returns></returns>
	private IEnumerator StopFadeAddtion(float sec, System.Action callback)
	{
		// Both branches wait the same number of seconds; only the hide step depends on the extra
		// fade object, and the callback runs after the wait either way.
		if(fadeInAddition_ == null)
		{
			yield return new WaitForSeconds(sec);
		}
		else
		{
			yield return new WaitForSeconds(sec);
			fadeInAddition_.gameObject.SetActive(false);
		}
		if(callback != null) callback();
	}

}
