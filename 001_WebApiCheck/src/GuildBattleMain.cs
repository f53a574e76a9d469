/*
 * Tracks the current guild battle or guild tournament phase on the client and sends the player to
 * the matching screen or message. loadLightState and loadFullState queue server state requests on
 * RpcQueue. Their responders store the phase (guildBattleState_ for normal battles, the tournament
 * data holder for tournaments), clear the in-flight flag and fire the registered callbacks.
 * waitToMove runs a full load, waits on that flag, then calls toGuildBattleView, which maps the
 * phase to a one-button message or a scene prefab and sets kind_; State, the deck checks and the
 * header tips all read kind_. onGuildPvp and checkDeck check both decks through checkDeckFlow
 * before a PvP target request or the caller's callback, and the static helpers decide whether a
 * maintenance window may appear and show one at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildBattleMain
{
	/// <summary>
	/// Resolves through Singleton, so getHeaderTipsTexts, which reads the same singleton, sees the
	/// kind_ set here.
	/// </summary>
	public static GuildBattleMain Instance { get { return Singleton<GuildBattleMain>.Instance; } }

	/// <summary>
	/// Passed as the type argument of getHeaderTipsTexts, where they fill the first slot of the
	/// message key; "Battle" with counter 1 gives "GvgGuideMsg_Battle_001".
	/// </summary>
	public const string tipsTypeStandBy_g = "Setting";
	public const string tipsTypeBattle_g = "Battle";
	public const string tipsTypeResult_g = "Result";

	/// <summary>
	/// Multicast list built by addStateChangeCallback and removeStateChangeCallback; light loads
	/// and normal full loads fire it with the new phase, tournament loads do not.
	/// </summary>
	private System.Action<int> stateChangeCallback_;
	/// <summary>
	/// Single listener that setTournamentStateChangeCallback replaces; light loads call it with
	/// whether the "isGt" value equals 2.
	/// </summary>
	private System.Action<bool> tournamentButtonChangeCallback_;
	/// <summary>
	/// In-flight flag for light loads. Its responder clears it only when a non-null result arrives,
	/// and a normal full load clears it early so a late light response is dropped.
	/// </summary>
	private bool lightApiEnable_;
	/// <summary>
	/// In-flight flag for normal full loads; while it is set, loadLightState and loadFullState
	/// return early and waitToMove and waitEndLoadState keep waiting.
	/// </summary>
	private bool fullApiEnable_;
	/// <summary>
	/// In-flight flag for tournament full loads; it blocks loadFullState of either kind but not
	/// loadLightState.
	/// </summary>
	private bool tournamentApiEnable_;
	/// <summary>
	/// Raw "isGt" value from the last light load: above 0 means a tournament is open, exactly 2
	/// means finalists.
	/// </summary>
	private int openTournamentState;
	/// <summary>
	/// Written only by the tournament responder, after the holder singleton was cleared and
	/// recreated.
	/// </summary>
	private GuildTournamentDataHolder tournamentDataHolder_;
	/// <summary>
	/// Phase used when kind_ is Normal or any value other than Tournament.
	/// </summary>
	private GuildBattleDataHolder.BattleState guildBattleState_;
	/// <summary>
	/// Single listener given the nested value under add_guild_resource_bank whenever a light, full
	/// or tournament response carries that key.
	/// </summary>
	private System.Action<HashAccessor> addGuildResourceBankCallback_;
	/// <summary>
	/// Static so it spans every window: openMainteWindow sets it, and while it is set
	/// isShowMainteWindow returns false.
	/// </summary>
	private static bool showMainteWin_;

	private static readonly string addGuildResourceKey_g = "add_guild_resource_bank";

	// The battle's time phases as State gives them (same values as GuildBattleDataHolder.BattleState).
	public enum TimeState
	{
		TIME_STATE_BATTLE = (int)GuildBattleDataHolder.BattleState.Battle,
		TIME_STATE_RESULT = (int)GuildBattleDataHolder.BattleState.Result,
	}

	// The scene object of the same name; its first child (UIArea) holds the HUD canvas.
	public Transform transform { get { return GameObject.Find("GuildBattleMain").transform; } }

	/// <summary>
	/// Declared order matters: checkDeckFlow takes the larger int of the two decks' states, so a
	/// later member wins and CanUse on either deck passes.
	/// </summary>
	public enum DeckUseState
	{
		Used,
		Empty,
		CapacityOverCost,
		LackOfCost,
		OnlyZeroLegend,
		CanUse
	}

	/// <summary>
	/// Negative result codes from the PvP target and assistant list responses; codes not listed
	/// here can also be cast in and reach the default message.
	/// </summary>
	private enum GuildPvpLockStatusType
	{
		NOT_JOIN_GUILD = -10,
		NOT_STATE_BATTLE = -21,
		NOT_ENTRY_SELF = -28,
		NOT_ENTRY_ENEMY = -29,
		BEING_ATTACKED_OTHER = -30,
		BEING_ATTACKED_SELF = -31,
		NOTHING_BATTLE_COUNT = -32,
		NEVER_BE_HELD = -110,
		NOT_MATCHING_2 = -111
	}

	public bool IsOpenTournamentFinalists()
	{
		return openTournamentState == 2;
	}

	/// <summary>
	/// Any positive "isGt" counts, so finalists (2) is also open.
	/// </summary>
	public bool IsOpenTournament() {
		return openTournamentState > 0;
	}

	/// <summary>
	/// None is not given its own branch by State or getState; both treat it like Normal.
	/// </summary>
	public enum Kind
	{
		Normal,
		Tournament,
		None = -1
	}

	/// <summary>
	/// Changed only by toGuildBattleView, and only once a phase leads to a scene, so the deck
	/// checks and State keep the previous kind until then.
	/// </summary>
	public GuildBattleMain.Kind kind_ { get; private set; } = GuildBattleMain.Kind.Normal;

	public bool IsTournament()
	{
		return kind_ == GuildBattleMain.Kind.Tournament;
	}

	/// <summary>
	/// The phase for kind_: the local field for normal battles, or the tournament holder's viewing
	/// state.
	/// </summary>
	public int State
	{
		get
		{
			return getState(kind_);
		}
		// Private; debugSetState is the only writer shown.
		private set
		{
			switch (kind_)
			{
			case GuildBattleMain.Kind.Normal:
				guildBattleState_ = (GuildBattleDataHolder.BattleState)value;
				break;
			case GuildBattleMain.Kind.Tournament:
				Singleton<GuildTournamentDataHolder>.Instance.SetViewingBattleState(value);
				break;
			default:
				guildBattleState_ = (GuildBattleDataHolder.BattleState)value;
				break;
			}
		}
	}
	/// <summary>
	/// Takes the kind as a parameter so toGuildBattleView can read the phase of the requested kind
	/// before kind_ is switched.
	/// </summary>
	private int getState(GuildBattleMain.Kind kind)
	{
		switch (kind)
		{
		case GuildBattleMain.Kind.Normal:
			return (int)guildBattleState_;
		case GuildBattleMain.Kind.Tournament:
			return Singleton<GuildTournamentDataHolder>.Instance.GetViewingBattleState();
		default:
			return (int)guildBattleState_;
		}
	}

	/// <summary>
	/// Only tournaments refresh here; a normal phase changes only through the load responders.
	/// </summary>
	public void UpdateState()
	{
		switch (kind_)
		{
		case GuildBattleMain.Kind.Normal:
			break;
		case GuildBattleMain.Kind.Tournament:
			Singleton<GuildTournamentDataHolder>.Instance.UpdateLatestBattleState();
			break;
		}
	}

	/// <summary>
	/// Queues the call with RpcQueue.sequential, whose sender is the WebApiClient; isLight reaches
	/// only the guild battle request, and the tournament request takes none.
	/// </summary>
	private void loadState(bool isLight, WebApiClient.Responder responder, bool isGuildBattle = true)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
		{
			var client = (WebApiClient)sender;
			if(isGuildBattle)
				client.getGuildBattleState(isLight, responder);
			else 
				client.getGuildTournamentState(responder);
		});
	}

	/// <summary>
	/// Returns early while a light or normal full load is pending, so at most one light request is
	/// outstanding.
	/// </summary>
	public void loadLightState()
	{
		if (fullApiEnable_ || lightApiEnable_)
		{
			return;
		}
		lightApiEnable_ = true;
		WebApiClient.Responder responder = new WebApiClient.Responder(delegate(object result)
		{
			// Rechecking the flag drops a response that arrives after loadFullState cleared it; a
			// null result leaves the flag set.
			if (lightApiEnable_ && result != null)
			{
				lightApiEnable_ = false;
				HashAccessor acs = new HashAccessor((Hashtable)result);
				// The server's "result" integer is cast directly to the BattleState enum.
				guildBattleState_ = (GuildBattleDataHolder.BattleState)acs.getInt("result");
				if (acs.hasKey("guild_id"))
				{
					int cache = acs.getInt("guild_id", 0);
					GuildDataHolder.Own.CacheGuildId = cache;
				}
				if (stateChangeCallback_ != null)
				{
					stateChangeCallback_((int)guildBattleState_);
				}
				// Read after stateChangeCallback_ has run, so those listeners still see the
				// previous load's tournament value.
				openTournamentState = acs.getInt("isGt");
				if (tournamentButtonChangeCallback_ != null)
				{
					tournamentButtonChangeCallback_(this.IsOpenTournamentFinalists ());
				}
				if (acs.hasKey(GuildBattleMain.addGuildResourceKey_g) && addGuildResourceBankCallback_ != null)
				{
					addGuildResourceBankCallback_(acs[GuildBattleMain.addGuildResourceKey_g]);
				}
				// Optional block. count and local_count default to -1 as absent, and data goes to
				// the HUD if either is present; with only local_count 3 the call is (-1, 3, type).
				HashAccessor raidCountHash = acs.getHashAccessor("raid_cnt");
				if (raidCountHash != null)
				{
					int raidCount = raidCountHash.getInt("count", -1);
					int localRaidCount = raidCountHash.getInt("local_count", -1);
					int raidType = raidCountHash.getInt("type", 0);
					if (raidCount >= 0 || localRaidCount >= 0)
					{
						HudMain.Instance.Politic.setRaidBossData(raidCount, localRaidCount, raidType);
					}
				}
			}
		});
		loadState(true, responder, true);
	}

	/// <summary>
	/// Blocks only on pending full or tournament loads. A light load does not block a normal load,
	/// which takes over by clearing its flag.
	/// </summary>
	public void loadFullState(GuildBattleMain.Kind kind)
	{
		if (this.fullApiEnable_ || this.tournamentApiEnable_)
		{
			return;
		}
		switch (kind)
		{
		case GuildBattleMain.Kind.Normal:
		{
			this.fullApiEnable_ = true;
			this.lightApiEnable_ = false;
			WebApiClient.Responder responder = new WebApiClient.Responder(delegate(object result)
			{
				if (this.fullApiEnable_ && result != null)
				{
					this.fullApiEnable_ = false;
					HashAccessor fullStateHash = new HashAccessor((Hashtable)result);
					this.guildBattleState_ = (GuildBattleDataHolder.BattleState)fullStateHash.getInt("result");
					// Only normal full loads set the reward version; light loads leave it
					// unchanged.
					Singleton<GuildBattleDataHolder>.Instance.RewardVersion = fullStateHash.getInt("reward_version");
					if (this.stateChangeCallback_ != null)
					{
						this.stateChangeCallback_((int)this.guildBattleState_);
					}
					if (fullStateHash.hasKey(GuildBattleMain.addGuildResourceKey_g) && this.addGuildResourceBankCallback_ != null)
					{
						this.addGuildResourceBankCallback_(fullStateHash[GuildBattleMain.addGuildResourceKey_g]);
					}
				}
			});
			this.loadState(false, responder);
			break;
		}
		case GuildBattleMain.Kind.Tournament:
		{
			this.tournamentApiEnable_ = true;
			// Clears the tournament holder before the request, so no earlier tournament data
			// remains while the response is awaited; the responder fetches the fresh Instance.
			Singleton<GuildTournamentDataHolder>.clear();
			WebApiClient.Responder tournamentResponder = new WebApiClient.Responder(delegate(object result)
			{
				if (this.tournamentApiEnable_ && result != null)
				{
					this.tournamentApiEnable_ = false;
					this.tournamentDataHolder_ = Singleton<GuildTournamentDataHolder>.Instance;
					this.tournamentDataHolder_.SetData((Hashtable)result);
					HashAccessor tournamentHash = new HashAccessor((Hashtable)result);
					if (tournamentHash.hasKey(GuildBattleMain.addGuildResourceKey_g) && this.addGuildResourceBankCallback_ != null)
					{
						this.addGuildResourceBankCallback_(tournamentHash[GuildBattleMain.addGuildResourceKey_g]);
					}
				}
			});
			this.loadState(false, tournamentResponder, false);
			break;
		}
		}
	}

	/// <summary>
	/// Waits on the normal full and light flags only; a pending tournament load does not hold it.
	/// </summary>
	public IEnumerator waitEndLoadState()
	{
		while (this.fullApiEnable_ || this.lightApiEnable_)
		{
			yield return null;
		}
		yield break;
	}

	public void addStateChangeCallback(System.Action<int> callback)
	{
		// Delegate.Combine lets the same callback be added twice, and it then fires twice;
		// Delegate.Remove drops its last occurrence.
		stateChangeCallback_ = (System.Action<int>)Delegate.Combine(stateChangeCallback_, callback);
	}
	

	public void removeStateChangeCallback(System.Action<int> callback)
	{
		stateChangeCallback_ = (System.Action<int>)Delegate.Remove(stateChangeCallback_, callback);
	}

	public void setGuildResourceAddCallback(System.Action<HashAccessor> callback)
	{
		// Replaces any earlier listener; passing null stops resource notifications.
		addGuildResourceBankCallback_ = callback;
	}

	public void setTournamentStateChangeCallback(System.Action<bool> callback)
	{
		tournamentButtonChangeCallback_ = callback;
	}
	

	/// <summary>
	/// Checks maintenance for the requested kind first, then maps that kind's phase to a message or
	/// a scene; every early return leaves kind_ and the current scenes unchanged.
	/// </summary>
	public void toGuildBattleView(SceneManager.PrefabStartCallback startCB, SceneManager.PrefabEndCallback endCB, GuildBattleMain.Kind kind) {
		switch (kind) {
		case GuildBattleMain.Kind.Normal:
			if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildBattle)) {
				MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
				string title = messageTableAccessor.getMessage("WindowMsg_173_Title");
				string body = Singleton<MainteAnnounce>.Instance.Message;
				string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
				return;
			}
			break;
		case GuildBattleMain.Kind.Tournament:
			if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.GuildTournament)) {
				MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
				string title = messageTableAccessor.getMessage("WindowMsg_173_Title");
				string body = Singleton<MainteAnnounce>.Instance.Message;
				string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
				return;
			}
			break;
		}

		// Stays empty only on paths that return before the scene switch.
		string scenePrefabName = string.Empty;

		// Reads the phase of the requested kind through getState, not of kind_.
		switch ((GuildBattleDataHolder.BattleState)getState(kind))
		{
		case GuildBattleDataHolder.BattleState.None:
		case GuildBattleDataHolder.BattleState.NotHoldTournament:
			{
				MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
				string title = messageTableAccessor.getMessage("WindowMsg_555_Title");
				string body = messageTableAccessor.getMessage("WindowMsg_555_Body");
				string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
				return;
			}
		case GuildBattleDataHolder.BattleState.FinishedTournamentEntry:
			{
				MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
				string title = messageTableAccessor.getMessage("WindowMsg_557_Title");
				string body = messageTableAccessor.getMessage("WindowMsg_557_Body");
				string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
				return;
			}
		case GuildBattleDataHolder.BattleState.NotGuildMember:
		case GuildBattleDataHolder.BattleState.EntryNow:
		case GuildBattleDataHolder.BattleState.EntryYet:
		case GuildBattleDataHolder.BattleState.AutoMatching:
			{
				scenePrefabName = "guildBattlePetitionScene";
				break;
			}
		case GuildBattleDataHolder.BattleState.NotMatchTournament:
			{
				MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
				string title = messageTableAccessor.getMessage("WindowMsg_556_Title");
				string body = messageTableAccessor.getMessage("WindowMsg_556_Body");
				string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
				return;
			}
		// Each kind has its own message; with any other kind the outer return exits silently.
		case GuildBattleDataHolder.BattleState.WaitJudge:
			switch (kind)
			{
			case GuildBattleMain.Kind.Normal:
				{
					MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
					string title = messageTableAccessor.getMessage("WindowMsg_393_Title");
					string body = messageTableAccessor.getMessage("WindowMsg_393_Body");
					string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
					commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
					return;
				}
			case GuildBattleMain.Kind.Tournament:
				{
						MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
						string title = messageTableAccessor.getMessage("WindowMsg_565_Title");
						string body = messageTableAccessor.getMessage("WindowMsg_565_Body");
						string buttonText = messageTableAccessor.getMessage("WindowMsg_OK");
						commonWindow.pushOneButtonWindow(title, body, buttonText, null, null, 0f, null, true, false);
						return;
				}
			}
			return;
		// Tournament players in Viewing go to the battle top scene, all others to the petition
		// scene.
		case GuildBattleDataHolder.BattleState.StandBy:
		case GuildBattleDataHolder.BattleState.Battle:
		case GuildBattleDataHolder.BattleState.Result:
			switch (kind)
			{
			case GuildBattleMain.Kind.Normal:
				scenePrefabName = "GuildBattleTop";
				break;
			case GuildBattleMain.Kind.Tournament:
				GuildTournamentDataHolder data = Singleton<GuildTournamentDataHolder>.Instance;
				if (data.OwnState == GuildTournamentDataHolder.OwnStateGroup.Viewing)
				{
					scenePrefabName = "GuildBattleTop";
				}
				else
				{
					scenePrefabName = "guildBattlePetitionScene";
				}
				break;
			}
			break;
		// Any phase not listed exits silently.
		default:
			return;
		}

		// Set before the scene push so the new scene's State and deck checks use the requested
		// kind.
		kind_ = kind;
		SceneManager sceneManager = ServiceLocator<SceneManager>.InstanceOrNull;
		// Clears every scene and the HUD layout and back-key actions before pushing the new
		// prefab.
		if (ServiceLocator<SceneManager>.InstanceOrNull != null)
		{
			sceneManager.removeAllScene();
		}
		HudMain instance = HudMain.Instance;
		if (instance != null)
		{
			instance.clearLayout();
			instance.clearAndroidBackKeyAction();
		}
		SceneManager manager = ServiceLocator<SceneManager>.Instance;
		// The prefab is pushed only when the "none" layout reports its end event; the closure
		// captures scenePrefabName and both callbacks.
		HudMain.Instance.pushLayout("none", delegate (HudLayoutSwitcher.LayoutEndEvent obj)
		{
			manager.pushScenePrefab_invisiblePrev(SceneResources.load<GameObject>(scenePrefabName), null, startCB, endCB);
		});
	}

	/// <summary>
	/// Shows the loading panel and locks input until the load for kind ends; for kind None there is
	/// nothing to wait on.
	/// </summary>
	public IEnumerator waitToMove(SceneManager.PrefabStartCallback startCB, SceneManager.PrefabEndCallback endCB, GuildBattleMain.Kind kind = GuildBattleMain.Kind.Normal)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();
		// If a load is already pending this call returns at once, and the loop below waits for
		// that pending load instead.
		loadFullState(kind);
		switch (kind)
		{
		case GuildBattleMain.Kind.Normal:
			while (fullApiEnable_)
			{
				yield return null;
			}
			break;
		case GuildBattleMain.Kind.Tournament:
			while (tournamentApiEnable_)
			{
				yield return null;
			}
			break;
		}
		connectingPanel.onDisable();
		UIManager.instance.UnlockInput();
		toGuildBattleView(startCB, endCB, kind);
	}

	public void debugSetState(int state)
	{
		State = state;
	}

	/// <summary>
	/// Checks the battle is running and a deck is usable, requests the PvP target, loads the
	/// assistant list, and loads the map only if every step passes.
	/// </summary>
	public IEnumerator onGuildPvp(int userId, System.Action onFadeInEnd, System.Action onFadeOutStart = null)
	{
		GuildBattleDataHolder dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;

		if (dataHolder_.isBattleFinish())
		{
			this.openPvpUnableWindow(GuildBattleMain.GuildPvpLockStatusType.NOT_STATE_BATTLE);
			yield break;
		}

		// checkDeckFlow yields ints: a negative value aborts here, 0 keeps waiting a frame, and
		// its end means a usable deck.
		IEnumerator eCheckDeck = this.checkDeckFlow ();
		while (eCheckDeck.MoveNext ()) {
			int result = (int)eCheckDeck.Current;
			if (result < 0) {
				yield break;
			}
			yield return null;
		}

		HudMain.Instance.Politic.ChatViewObj.BackButtonActive = true;
		HudMain.Instance.Politic.ChatViewObj.setTapEventEnable(true);
		HudMain.Instance.Politic.ChatViewObj.RequestFormActive = true;

		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
		UIManager.instance.LockInput();

		bool isWait = true;
		HashAccessor pvpHa = null;
		// The responder clears isWait and releases the panel and input lock even on a null result,
		// which ends the coroutine without a message.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate (object sender)
			{
				WebApiClient wac = (WebApiClient)sender;
				wac.battleSetGuildPvpTarget(userId, new WebApiClient.Responder((object result) =>
					{
						isWait = false;

						if (result != null)
						{
							pvpHa = new HashAccessor((Hashtable)result);
						}

						if (connectingPanel != null)
						{
							connectingPanel.onDisable();
						}
						UIManager.instance.UnlockInput();
					}));
			});
		while (isWait)
		{
			yield return null;
		}

		if (pvpHa == null)
		{
			yield break;
		}
		int resultCode = pvpHa.getInt("result");
		// Any nonzero code is cast to a lock status and shown; a code without its own case gets
		// the generic message.
		if (resultCode != 0)
		{
			openPvpUnableWindow((GuildBattleMain.GuildPvpLockStatusType)resultCode);
			yield break;
		}

		bool isWaitAssistant = true;
		// The list callback only signals completion; its outcome is read from
		// UserDataHolder.Own.AssitantListApiResult afterwards.
		ServiceLocator<AssistantListManager>.Instance.loadAssistantList(PoliticMap.MapMode.GuildPvpBattle, delegate ()
			{
				isWaitAssistant = false;
			}, AssistantListManager.LockType.Show);
		while (isWaitAssistant)
		{
			yield return null;
		}

		var assistantData = new HashAccessor(UserDataHolder.Own.AssitantListApiResult);
		if (assistantData.hasKey("result"))
		{
			int assistantDataResult = assistantData.getInt("result");
			// Only a negative result blocks; a missing "result" key or a value of 0 or more goes
			// on to the battle.
			if(assistantDataResult < 0){
				openPvpUnableWindow((GuildBattleMain.GuildPvpLockStatusType)assistantDataResult);
				yield break;
			}
		}

		HudMain.Instance.createBattleHud();
		PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.Instance;
		// The map is built from the PvP target response kept in pvpHa.
		loader.loadFromPreloadPvpMap(pvpHa, onFadeInEnd, onFadeOutStart, PoliticMap.MapMode.GuildPvpBattle);

		yield break;
	}

	/// <summary>
	/// Checks both decks for kind_ and yields -1 to abort, 0 to keep waiting, or ends with no value
	/// once a deck is usable.
	/// </summary>
	private IEnumerator checkDeckFlow(List<DeckUseState> ignoreStates = null)	{
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		DeckUseState firstDeckUseState;
		DeckUseState secondDeckUseState;
		switch (kind_)
		{
		case GuildBattleMain.Kind.Normal:
			firstDeckUseState = getDeckUseState(monsterCache.GuildBattleFirstDeck, ignoreStates);
			secondDeckUseState = getDeckUseState(monsterCache.GuildBattleSecondDeck, ignoreStates);
			break;
		case GuildBattleMain.Kind.Tournament:
			firstDeckUseState = getDeckUseState(monsterCache.GuildTournamentFirstDeck, ignoreStates);
			secondDeckUseState = getDeckUseState(monsterCache.GuildTournamentSecondDeck, ignoreStates);
			break;
		default:
			firstDeckUseState = getDeckUseState(monsterCache.GuildBattleFirstDeck, ignoreStates);
			secondDeckUseState = getDeckUseState(monsterCache.GuildBattleSecondDeck, ignoreStates);
			break;
		}		

		// One usable deck is enough, since CanUse is the largest value; first Empty (1) and second
		// LackOfCost (3) give 3 and open the battle point purchase.
		int resultDeckUseState = Mathf.Max((int)firstDeckUseState, (int)secondDeckUseState);
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		string title = string.Empty;
		string body = string.Empty;
		string buttonText = string.Empty;
		switch (resultDeckUseState)
		{
		case (int)DeckUseState.Used:
		{
			title = msgTa.getMessage("WindowMsg_379_Title");
			body = msgTa.getMessage("WindowMsg_379_Body");
			buttonText = msgTa.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow (title, body, buttonText, null, null, 0f, null, true, false);
			yield return -1;
			break;
		}
		case (int)DeckUseState.Empty:
		{
			title = msgTa.getMessage ("WindowMsg_380_Title");
			body = msgTa.getMessage ("WindowMsg_380_Body");
			buttonText = msgTa.getMessage ("WindowMsg_OK");
			commonWindow.pushOneButtonWindow (title, body, buttonText, null, null, 0f, null, true, false);
			yield return -1;
			break;
		}
		case (int)DeckUseState.CapacityOverCost:
		{
			title = msgTa.getMessage("WindowMsg_560_Title");
			body = msgTa.getMessage("WindowMsg_560_Body");
			buttonText = msgTa.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow (title, body, buttonText, null, null, 0f, null, true, false);
			yield return -1;
			break;
		}
		case (int)DeckUseState.LackOfCost:
		{
			title = msgTa.getMessage ("WindowMsg_136_Title");
			// The body text includes the gem price of a full battle point recovery.
			body = StringUtil.format (msgTa.getMessage ("WindowMsg_136_Body"), UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
			bool isRecovery = false;
			var eBuyBpFlow = UserBattlePoint.waitBuyFullBpFlow (title, body, delegate(bool result) {
				isRecovery = result;
			});
			while (eBuyBpFlow.MoveNext ()) {
				// Yields 0 while the purchase window runs, so callers keep waiting rather than
				// abort.
				yield return 0;
			}
			// After the purchase window, 0 lets the caller continue and -1 makes it abort.
			yield return isRecovery ? 0 : -1;
			break;
		}
		case (int)DeckUseState.OnlyZeroLegend:
		{
			title = msgTa.getMessage("WindowMsg_423_Title");
			body = msgTa.getMessage("WindowMsg_423_Body");
			buttonText = msgTa.getMessage("WindowMsg_OK");
			commonWindow.pushOneButtonWindow (title, body, buttonText, null, null, 0f, null, true, false);
			yield return -1;
			break;
		}
		case (int)DeckUseState.CanUse:
			// Ending with no value makes the caller's MoveNext return false, which it treats as
			// success.
			yield break;
		default:
			yield break;
		}
	}

	/// <summary>
	/// Like the start of onGuildPvp, but with states the caller chooses to skip; callback runs only
	/// if the battle is not finished and no negative value was yielded.
	/// </summary>
	public IEnumerator checkDeck(System.Action callback, List<DeckUseState> ignoreStates = null)
	{
		GuildBattleDataHolder dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
		if (dataHolder_.isBattleFinish())
		{
			this.openPvpUnableWindow(GuildBattleMain.GuildPvpLockStatusType.NOT_STATE_BATTLE);
			yield break;
		}

		IEnumerator eCheckDeck = this.checkDeckFlow(ignoreStates);
		while (eCheckDeck.MoveNext())
		{
			int result = (int)eCheckDeck.Current;
			if (result < 0)
			{
				yield break;
			}
			yield return null;
		}

		if (callback != null)
		{
			callback();
		}
	}

	/// <summary>
	/// Offers no, buy battle points and yes; "yes" ends with no value, "no" yields -1, and "buyBp"
	/// runs the full battle point purchase and yields 0 or -1 from its outcome.
	/// </summary>
	private IEnumerator selectBuyBpOrStartBattleFlow()
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		string title = msgTa.getMessage("WindowMsg_402_Title");
		string body = msgTa.getMessage("WindowMsg_402_Body");
		System.Collections.ArrayList btnDataList = new System.Collections.ArrayList();
		btnDataList.Add(new CommonWndBtnData("blue", msgTa.getMessage("SystemMsg_No"), "no", true));
		btnDataList.Add(new CommonWndBtnData("red", msgTa.getMessage("WindowMsg_BuyBp"), "buyBp", true));
		btnDataList.Add(new CommonWndBtnData("red", msgTa.getMessage("SystemMsg_Yes"), "yes", true));


		HashAccessor resultHa = null;
		bool isWait = true;
		commonWindow.pushUmptyButton(title, body, string.Empty, true, string.Empty, btnDataList,
			null, delegate(Hashtable hash)
			{
				if (hash != null)
				{
					resultHa = new HashAccessor(hash);
				}
				isWait = false;
			});
		
		while (isWait)
		{
			yield return 0;
		}

		// resultHa is set only when the window returned a hash.
		string answer = resultHa.getString("ans");

		switch (answer)
		{
		case "buyBp":
			{
				title = msgTa.getMessage("WindowMsg_136_Title");
				body = StringUtil.format(msgTa.getMessage("WindowMsg_136_Body"), 
					UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);
				bool isRecovery = false;
				var eBuyBpFlow = UserBattlePoint.waitBuyFullBpFlow(title, body,
					delegate(bool result)
					{
						isRecovery = result;
					});
				
				while (eBuyBpFlow.MoveNext())
				{
					yield return 0;
				}
				yield return isRecovery ? 0 : -1;
			}
			break;
		case "yes":
			yield break;
		case "no":
			yield return -1;
			break;
		}
	}

	/// <summary>
	/// Checks in a fixed order (used, empty, over cost, unusable) and returns the first failing
	/// state not listed in ignoreStates; the cost check cannot be skipped.
	/// </summary>
	private GuildBattleMain.DeckUseState getDeckUseState(GuildBattleDeckData deck, List<DeckUseState> ignoreStates = null)
	{
		// Identifies the current battle for IsUsedDeck: the guild battle id, or the latest
		// tournament round. It stays 0 for kind None.
		int documentId = 0;
		switch (kind_)
		{
		case GuildBattleMain.Kind.Normal:
			documentId = Singleton<GuildBattleDataHolder>.Instance.GuildBattleId;
			break;
		case GuildBattleMain.Kind.Tournament:
			documentId = (int)Singleton<GuildTournamentDataHolder>.Instance.LatestTableData.LatestRound;
			break;
		}

		if (deck.IsUsedDeck(documentId))
		{
			// A used deck whose Used state is ignored goes on to the empty check instead of
			// passing at once.
			if (ignoreStates == null || !ignoreStates.Contains(DeckUseState.Used))
			{
				return DeckUseState.Used;
			}
		}

		if (deck.IsEmpty())
		{
			if (ignoreStates == null || !ignoreStates.Contains(DeckUseState.Empty))
			{
				return DeckUseState.Empty;
			}
		}
		// -1 means no cost limit, which happens only when kind_ is neither Normal nor Tournament.
		int maxCost = -1;
		switch(kind_)
		{
		case GuildBattleMain.Kind.Normal:
			maxCost = ServiceLocator<summonMonsterCache>.Instance.GuildBattleDeckMaxCost;
			break;
		case GuildBattleMain.Kind.Tournament:
			maxCost = ServiceLocator<summonMonsterCache>.Instance.GuildTournamentDeckMaxCost;
			break;
		default:
			maxCost = -1;
			break;
		}

		if (maxCost != -1)
		{
			int cost = deck.GetCost();
			if (cost > maxCost)
			{
				return DeckUseState.CapacityOverCost;
			}
		}

	
		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		// A deck that IsDeckCanUseBattle rejects is reported as OnlyZeroLegend.
		if (!monsterCache.IsDeckCanUseBattle(deck))
		{
			if (ignoreStates == null || !ignoreStates.Contains(DeckUseState.OnlyZeroLegend))
			{
				return DeckUseState.OnlyZeroLegend;
			}
		}
		return DeckUseState.CanUse;
	}

	/// <summary>
	/// Begins with the generic 377 message and swaps in a specific one for the mapped codes; -30
	/// gives message 376, and -28, -29, -32 or any unknown code keep the generic text.
	/// </summary>
	private void openPvpUnableWindow(GuildBattleMain.GuildPvpLockStatusType result) {
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		string title = msgTa.getMessage("WindowMsg_377_Title");
		string body = msgTa.getMessage("WindowMsg_377_Body");
		switch (result) {
		case GuildBattleMain.GuildPvpLockStatusType.NOT_JOIN_GUILD:
			title = msgTa.getMessage ("WindowMsg_374_Title");
			body = msgTa.getMessage ("WindowMsg_374_Body");
			break;
		case GuildBattleMain.GuildPvpLockStatusType.NOT_STATE_BATTLE:
			title = msgTa.getMessage ("WindowMsg_375_Title");
			body = msgTa.getMessage ("WindowMsg_375_Body");
			break;
		case GuildBattleMain.GuildPvpLockStatusType.BEING_ATTACKED_OTHER:
			title = msgTa.getMessage ("WindowMsg_376_Title");
			body = msgTa.getMessage ("WindowMsg_376_Body");
			break;
		case GuildBattleMain.GuildPvpLockStatusType.NEVER_BE_HELD:
			title = msgTa.getMessage ("WindowMsg_555_Title");
			body = msgTa.getMessage ("WindowMsg_555_Body");
			break;
		case GuildBattleMain.GuildPvpLockStatusType.NOT_MATCHING_2:
			title = msgTa.getMessage ("WindowMsg_556_Title");
			body = msgTa.getMessage ("WindowMsg_556_Body");
			break;
		case GuildBattleMain.GuildPvpLockStatusType.BEING_ATTACKED_SELF:
			title = msgTa.getMessage ("WindowMsg_637_Title");
			body = msgTa.getMessage ("WindowMsg_637_Body");
			break;
		case GuildBattleMain.GuildPvpLockStatusType.NOT_ENTRY_ENEMY:
		case GuildBattleMain.GuildPvpLockStatusType.NOT_ENTRY_SELF:
		case GuildBattleMain.GuildPvpLockStatusType.NOTHING_BATTLE_COUNT:
		default:
			break;
		}

		string buttonText = msgTa.getMessage ("WindowMsg_OK");
		commonWindow.pushOneButtonWindow (title, body, buttonText, null, null, 0f, null, true, false);
		return;
	}

	/// <summary>
	/// Collects the numbered guide messages for a type in order, starting at 001, and stops at the
	/// first key whose message is null or empty.
	/// </summary>
	public static string[] getHeaderTipsTexts(string type)
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		bool isTournament = Singleton<GuildBattleMain>.Instance.IsTournament();
		// The tournament prefix depends on kind_, so the texts follow the last kind that
		// toGuildBattleView switched to.
		string formatKey = isTournament ? "GvgGuideMsg_Champion_{0}_{1:D3}" : "GvgGuideMsg_{0}_{1:D3}";
		int cnt = 1;
		List<string> resultList = new List<string>();
		while (true)
		{
			string key = StringUtil.format(formatKey, type, cnt);
			string html = msgTa.getMessage(key);
			if (string.IsNullOrEmpty(html))
			{
				break;
			}
			resultList.Add(html);
			++cnt;
		}

		return resultList.ToArray();
	}

	/// <summary>
	/// Returns false when a maintenance window is already up, when no scene is on the stack, for
	/// get_state outside the battle top scene, and for deck or support requests during deck
	/// editing; otherwise true.
	/// </summary>
	public static bool isShowMainteWindow(string apiName)
	{
		SceneManager sceneManager = ServiceLocator<SceneManager>.Instance;
		bool show = true;
		if (showMainteWin_)
		{
			show = false;
		}
		else if (sceneManager.SceneStackCount == 0)
		{
			show = false;
		}
		else if (apiName.CompareTo("guild_battle/get_state") == 0 && !sceneManager.isGuildBattleTop())
		{
			show = false;
		}
		else if ((apiName.CompareTo("guild_battle/get_decks") == 0 || apiName.CompareTo("guild_battle/get_guild_supports") == 0 || apiName.CompareTo("guild_tournament/get_decks") == 0 || apiName.CompareTo("guild_tournament/get_guild_supports") == 0) && sceneManager.isDeckEdit())
		{
			show = false;
		}

		return show;
	}

	/// <summary>
	/// Sets showMainteWin_ before pushing the window, so checks made while it is open return false.
	/// </summary>
	public static void openMainteWindow(string msg, System.Action callback, float depth = -30f)
	{
		showMainteWin_ = true;
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		string title = msgTa.getMessage ("WindowMsg_173_Title");
		string body = msg;
		string buttonText = msgTa.getMessage ("WindowMsg_OK");

		// This callback receives the window's GameObject; it hides the connecting panel, clears
		// input blocking and replays the fader with zero durations.
		commonWindow.pushOneButtonWindow (title, body, buttonText, delegate(GameObject prefabObj) {
			
			ConnectingPanel connectPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectPanel.onDisable();
			
			UIManager.instance.blockInput = false;
			// Setting the count to 0 releases every LockInput made so far, for example the one
			// held by waitToMove or onGuildPvp.
			UIManager.instance.InputLockCount = 0;
			Fader fader = ServiceLocator<Fader>.Instance;
			if (fader.IsRunning)
			{
				fader.stop();
			}
			fader.play(0f, 0f, true, null);

		}, delegate(Hashtable hashTable) {
			// The flag is cleared only when a callback was given; with a null callback the flag
			// stays set after this window closes.
			if (callback != null)
			{
				callback();
				showMainteWin_ = false;
			}
		}, depth, null, true, false);
	}
}
