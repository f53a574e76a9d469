/*
 * Runs one battle on the politic map: setup stores the mode, wires HUD callbacks and allocates the
 * per-battle state, then one of setupPresetBattle, setupPvpBattle or setupReplayBattle fills the
 * user bag, resource caps and monster operator and finishes in setupBattle. The HUD start button
 * launches onStartBattle (or onStartReplayBattle), which waits for the server start call, asset
 * loads, the countdown and any Photon connection before startBattle switches state_ to
 * stateBattle. FixedUpdate drives the coop countdown, the current state delegate and the map's
 * common update. Building, resource and score events feed the score fields and BattleInformation.
 * Every ending goes through startResult to setStartResult, which collects the results and sends
 * the finish call; its response opens the result screen, whose actions lead to the navigation
 * methods guarded by isReturnMap_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MsgPack;
using UnityEngine;

public partial class PoliticMapBattle : MonoBehaviour
{
	/// <summary>
	/// The per-fixed-step handler kept in state_; FixedUpdate calls whichever of stateNeutralInit,
	/// stateReady, stateBattle or stateResult is current, and the state methods swap it to move the
	/// battle along.
	/// </summary>
	private delegate void State();

	/// <summary>
	/// Set by onStartBattle from the quest type (Pvp when no quest type matches and the map is in a
	/// battle mode), by onStartReplayBattle to Replay, and back to NotIn by
	/// changeInBattleStateToNotIn or delayStartGlobalRaidResult; Coop also gates
	/// updateCoopCountDown.
	/// </summary>
	public enum InBattleState
	{
		NotIn,
		Story,
		Event,
		Pvp,
		Replay,
		Raid,
		Coop
	}

	/// <summary>
	/// Per-battle tally created in setup: caps and remaining amounts per resource source, what has
	/// been taken so far (per building for makers), and the end-of-battle snapshot from
	/// collectResult, all read by processStartResult to build the finish request.
	/// </summary>
	private class BattleInformation
	{
		/// <summary>
		/// Read from "max_crystal" in startBattle; gainCrystalCount_ is then drawn from 1 up to
		/// (not including) this value, and setStartResult zeroes the gain when the battle is not a
		/// victory.
		/// </summary>
		public int maxCrystal_;

		public int gainCrystalCount_;

		/// <summary>
		/// Amount taken so far per resource and source; each add method bounds it by the matching
		/// Max field through addResource, and the Gain totals sum tank and maker.
		/// </summary>
		public EntangledInt gainGoldTankResourceCount_;

		public EntangledInt gainGoldMakerResourceCount_;

		public EntangledInt gainManaTankResourceCount_;

		public EntangledInt gainManaMakerResourceCount_;

		public EntangledInt gainGranTankResourceCount_;

		public EntangledInt gainGranMakerResourceCount_;

		/// <summary>
		/// Per-building totals for maker takes, keyed by the building id passed to the add method;
		/// MakersRobbedResourceCount flattens the three dictionaries for the finish request.
		/// </summary>
		public Dictionary<string, EntangledInt> goldMakersRobbedResourceCount_;

		public Dictionary<string, EntangledInt> manaMakersRobbedResourceCount_;

		public Dictionary<string, EntangledInt> granMakersRobbedResourceCount_;

		/// <summary>
		/// Amount still held by the defender per source: a setup method sets it to the
		/// distributor's figure and the outer add methods subtract each accepted take, so gained
		/// plus remaining stays equal to the starting amount.
		/// </summary>
		public int goldTankResourceCount_;

		public int goldMakerResourceCount_;

		public int manaTankResourceCount_;

		public int manaMakerResourceCount_;

		public int granTankResourceCount_;

		public int granMakerResourceCount_;

		/// <summary>
		/// Caps on the gained amounts, set to the same distributor figures as the remaining counts;
		/// clear() does not reset them.
		/// </summary>
		public int goldTankResourceCountMax_;

		public int goldMakerResourceCountMax_;

		public int manaTankResourceCountMax_;

		public int manaMakerResourceCountMax_;

		public int granTankResourceCountMax_;

		public int granMakerResourceCountMax_;

		/// <summary>
		/// Set only by setupPvpBattle and handed to the HUD by setupBattle (initBonus) and by
		/// onStartBattle (setBonusRate).
		/// </summary>
		public int bonusRatio_;

		public HashAccessor bonusRes;

		/// <summary>
		/// From the defense hash keys "get_score" and "lose_score" in setupPvpBattle; setupBattle
		/// passes both to the HUD.
		/// </summary>
		public int trophy_;

		public int loseTrophy_;

		/// <summary>
		/// Copied from the HUD by collectResult; processTime_ goes to the mini-ranking finish call,
		/// clearProcessTime_ to the event and quest finish calls.
		/// </summary>
		public int processTime_;

		public int clearProcessTime_;

		/// <summary>
		/// Defeat counts per monster belonging, filled by collectResult and sent by the pvp-style
		/// finish calls.
		/// </summary>
		public int defenceFriendKillCount_;

		public int defenceGuildKillCount_;

		public int defenceMonsterMakerKillCount_;

		public int offenceDragonKillCount_;

		/// <summary>
		/// Starts at -1 from clear(); processStartResult reads any negative value as not yet set
		/// and fills it through setSendDragonHp from the offense user's dragon before any finish
		/// call.
		/// </summary>
		public EntangledInt nowDragonHp_;

		/// <summary>
		/// Updated by collectResult only when the monster manager has a raid crystal core;
		/// otherwise it keeps its earlier value.
		/// </summary>
		public int brokenPartsCount_;

		/// <summary>
		/// Ids of buildings and traps that ended destroyed or used, replaced wholesale by
		/// collectResult.
		/// </summary>
		public ArrayList brokenBuildingIds_;

		public ArrayList brokenTrapIds_;

		public HashSet<int> useAnimaSlots_;

		public Hashtable usedBulletCount_;

		/// <summary>
		/// Null until collectResult fills them from the HUD and the monster manager; the finish
		/// calls and the response's "isContinue" entry pass whatever is held at that time.
		/// </summary>
		public Hashtable continue_;

		public Hashtable offenceDefeated_;

		/// <summary>
		/// Sums tank and maker gains; these three totals are what the finish calls report as
		/// gathered resources.
		/// </summary>
		public int GainGoldResourceCount => gainGoldTankResourceCount_.Value + gainGoldMakerResourceCount_.Value;

		public int GainManaResourceCount => gainManaTankResourceCount_.Value + gainManaMakerResourceCount_.Value;

		public int GainGranResourceCount => gainGranTankResourceCount_.Value + gainGranMakerResourceCount_.Value;

		/// <summary>
		/// Remaining tank plus maker amounts; setupBattle initialises the HUD steal gauges from
		/// these.
		/// </summary>
		public int GoldResourceCount => goldTankResourceCount_ + goldMakerResourceCount_;

		public int ManaResourceCount => manaTankResourceCount_ + manaMakerResourceCount_;

		public int GranResourceCount => granTankResourceCount_ + granMakerResourceCount_;

		/// <summary>
		/// Builds a new Hashtable on each read with plain ints copied out of the three per-building
		/// dictionaries; Hashtable.Add throws on a repeated key, so a building id must not appear
		/// under two resource kinds.
		/// </summary>
		public Hashtable MakersRobbedResourceCount
		{
			get
			{
				Hashtable hashtable = new Hashtable();
				foreach (KeyValuePair<string, EntangledInt> goldEntry in goldMakersRobbedResourceCount_)
				{
					hashtable.Add(goldEntry.Key, goldEntry.Value.Value);
				}
				foreach (KeyValuePair<string, EntangledInt> manaEntry in manaMakersRobbedResourceCount_)
				{
					hashtable.Add(manaEntry.Key, manaEntry.Value.Value);
				}
				foreach (KeyValuePair<string, EntangledInt> granEntry in granMakersRobbedResourceCount_)
				{
					hashtable.Add(granEntry.Key, granEntry.Value.Value);
				}
				return hashtable;
			}
		}

		/// <summary>
		/// Copies the set into an ArrayList for the finish calls; the order is whatever the HashSet
		/// enumerates.
		/// </summary>
		public ArrayList UseAnimaSlots => new ArrayList(useAnimaSlots_.ToList());

		/// <summary>
		/// Runs clear() so every collection is allocated and nowDragonHp_ starts at -1.
		/// </summary>
		public BattleInformation()
		{
			clear();
		}

		/// <summary>
		/// Resets counts and allocates fresh collections; the Max fields, loseTrophy_,
		/// clearProcessTime_, defenceMonsterMakerKillCount_ and offenceDragonKillCount_ are left as
		/// they are.
		/// </summary>
		public void clear()
		{
			maxCrystal_ = 0;
			gainCrystalCount_ = 0;
			gainGoldTankResourceCount_ = new EntangledInt();
			gainGoldMakerResourceCount_ = new EntangledInt();
			gainManaTankResourceCount_ = new EntangledInt();
			gainManaMakerResourceCount_ = new EntangledInt();
			gainGranTankResourceCount_ = new EntangledInt();
			gainGranMakerResourceCount_ = new EntangledInt();
			goldMakersRobbedResourceCount_ = new Dictionary<string, EntangledInt>();
			manaMakersRobbedResourceCount_ = new Dictionary<string, EntangledInt>();
			granMakersRobbedResourceCount_ = new Dictionary<string, EntangledInt>();
			goldTankResourceCount_ = 0;
			goldMakerResourceCount_ = 0;
			manaTankResourceCount_ = 0;
			manaMakerResourceCount_ = 0;
			granTankResourceCount_ = 0;
			granMakerResourceCount_ = 0;
			defenceFriendKillCount_ = 0;
			defenceGuildKillCount_ = 0;
			nowDragonHp_ = new EntangledInt(-1);
			brokenPartsCount_ = 0;
			bonusRatio_ = 0;
			trophy_ = 0;
			bonusRes = null;
			processTime_ = 0;
			brokenBuildingIds_ = new ArrayList();
			brokenTrapIds_ = new ArrayList();
			useAnimaSlots_ = new HashSet<int>();
			usedBulletCount_ = new Hashtable();
			continue_ = null;
			offenceDefeated_ = null;
		}

		/// <summary>
		/// Returns how much of val fits under limit: min(current + val, limit) minus current.
		/// Example: current 80, limit 100, val 30 gives 100 - 80 = 20; at current 100 it gives 0,
		/// and a current above limit gives a negative amount. Assigning current only changes the
		/// local copy.
		/// </summary>
		private int addResource(int val, int current, int limit)
		{
			int result = current;
			current = Mathf.Min(current + val, limit);
			return current - result;
		}

		/// <summary>
		/// Clamps the take with addResource, adds the accepted amount to the gold maker total and
		/// to this building's entry (creating it on the first take, even at 0), and returns it so
		/// the caller can lower the remaining count and HUD gauge by the same amount.
		/// </summary>
		public int addGoldMakerResource(string uBuildingId, int offs)
		{
			offs = addResource(offs, gainGoldMakerResourceCount_.Value, goldMakerResourceCountMax_);
			gainGoldMakerResourceCount_.Value += offs;
			if (goldMakersRobbedResourceCount_.ContainsKey(uBuildingId))
			{
				goldMakersRobbedResourceCount_[uBuildingId].Value += offs;
			}
			else
			{
				goldMakersRobbedResourceCount_.Add(uBuildingId, new EntangledInt(offs));
			}
			return offs;
		}

		/// <summary>
		/// Tank takes are capped the same way but are not recorded per building.
		/// </summary>
		public int addGoldTankResource(int offs)
		{
			offs = addResource(offs, gainGoldTankResourceCount_.Value, goldTankResourceCountMax_);
			gainGoldTankResourceCount_.Value += offs;
			return offs;
		}

		/// <summary>
		/// Mana counterpart of addGoldMakerResource, capped by manaMakerResourceCountMax_ and
		/// recorded in manaMakersRobbedResourceCount_.
		/// </summary>
		public int addManaMakerResource(string uBuildingId, int offs)
		{
			offs = addResource(offs, gainManaMakerResourceCount_.Value, manaMakerResourceCountMax_);
			gainManaMakerResourceCount_.Value += offs;
			if (manaMakersRobbedResourceCount_.ContainsKey(uBuildingId))
			{
				manaMakersRobbedResourceCount_[uBuildingId].Value += offs;
			}
			else
			{
				manaMakersRobbedResourceCount_.Add(uBuildingId, new EntangledInt(offs));
			}
			return offs;
		}

		/// <summary>
		/// Mana counterpart of addGoldTankResource.
		/// </summary>
		public int addManaTankResource(int offs)
		{
			offs = addResource(offs, gainManaTankResourceCount_.Value, manaTankResourceCountMax_);
			gainManaTankResourceCount_.Value += offs;
			return offs;
		}

		/// <summary>
		/// Gran counterpart of addGoldMakerResource, capped by granMakerResourceCountMax_.
		/// </summary>
		public int addGranMakerResource(string uBuildingId, int offs)
		{
			offs = addResource(offs, gainGranMakerResourceCount_.Value, granMakerResourceCountMax_);
			gainGranMakerResourceCount_.Value += offs;
			if (granMakersRobbedResourceCount_.ContainsKey(uBuildingId))
			{
				granMakersRobbedResourceCount_[uBuildingId].Value += offs;
			}
			else
			{
				granMakersRobbedResourceCount_.Add(uBuildingId, new EntangledInt(offs));
			}
			return offs;
		}

		/// <summary>
		/// Gran counterpart of addGoldTankResource.
		/// </summary>
		public int addGranTankResource(int offs)
		{
			offs = addResource(offs, gainGranTankResourceCount_.Value, granTankResourceCountMax_);
			gainGranTankResourceCount_.Value += offs;
			return offs;
		}

		/// <summary>
		/// Snapshots the end state of the map and HUD into the finish-request fields;
		/// setStartResult calls it only for the live battle modes it lists, so replays and live
		/// views keep the values from clear().
		/// </summary>
		public void collectResult(PoliticMap map, HudBattle hud)
		{
			brokenBuildingIds_ = map.BuildingManager.getDeadBuildingIds();
			brokenTrapIds_ = map.BuildingManager.getUsedBattleTrapIds();
			usedBulletCount_ = map.BuildingManager.getUsedBulletCounts();
			continue_ = hud.getContinueData();
			defenceFriendKillCount_ = map.MonsterManager.getDefeatNum(PoliticMonster.Belong.Friend);
			defenceGuildKillCount_ = map.MonsterManager.getDefeatNum(PoliticMonster.Belong.Guild);
			defenceMonsterMakerKillCount_ = map.MonsterManager.getDefeatNum(PoliticMonster.Belong.MonsterMaker);
			offenceDefeated_ = map.MonsterManager.createOffenceDefeatedHash();
			offenceDragonKillCount_ = map.MonsterManager.getOffenseDefeatDragonNum();
			// The bool cast uses Unity's object test, so a destroyed core counts as absent and
			// brokenPartsCount_ keeps its earlier value.
			if ((bool)map.MonsterManager.raidCrystalCore_)
			{
				BossBase raidCrystalCore_ = map.MonsterManager.raidCrystalCore_;
				int nowPartsBrokenCount_ = raidCrystalCore_.nowPartsBrokenCount_;
				brokenPartsCount_ = nowPartsBrokenCount_;
			}
			processTime_ = hud.ProcessTime;
			clearProcessTime_ = hud.ClearProcessTime;
		}
	}

	/// <summary>
	/// Turns a target speed into a whole number of simulation steps per call, adapting once per
	/// second to how often it is being called and carrying fractions over. A target of 0 returns 0
	/// (paused); a target of exactly 1 returns 1 without any measuring.
	/// </summary>
	private class StepCountController
	{
		/// <summary>
		/// Not read by the code; the one-second window appears as the literal 1f in calcStepCount.
		/// </summary>
		private const float intervalForCheck_ = 1f;

		/// <summary>
		/// Calls counted since the last once-per-second check.
		/// </summary>
		private int sampledFrameCount_;

		private float startTimeForCheck_;

		/// <summary>
		/// Fractional step left over from earlier calls, so a speed of 1.5 yields 1, 2, 1, 2 over
		/// successive calls.
		/// </summary>
		public float stockedStepCount_;

		/// <summary>
		/// Requested speed; CurrentStepSpeed is the speed in use, which calcStepCount can lower
		/// under load and raise back toward this.
		/// </summary>
		private float targetStepSpeed_;

		public float CurrentStepSpeed { get; private set; }

		/// <summary>
		/// Setting the target also sets CurrentStepSpeed at once, so a new speed applies fully from
		/// the next call and adaptation can only pull it down and back up.
		/// </summary>
		public float TargetStepSpeed
		{
			get
			{
				return targetStepSpeed_;
			}
			set
			{
				CurrentStepSpeed = (targetStepSpeed_ = value);
			}
		}

		public StepCountController()
		{
			TargetStepSpeed = 1f;
		}

		/// <summary>
		/// Returns the number of steps to run for this call; see the checks below for how
		/// CurrentStepSpeed is adjusted.
		/// </summary>
		public int calcStepCount()
		{
			// Speed 1 short-circuits, leaving the sample counter and stocked fraction untouched.
			if (targetStepSpeed_ == 1f)
			{
				return 1;
			}
			float fixedDeltaTime = Time.fixedDeltaTime;
			float realtimeSinceStartup = Time.realtimeSinceStartup;
			sampledFrameCount_++;
			// startTimeForCheck_ is 0 after construction, so the first call checks at once against
			// a window measured from startup; after each check the next one waits about a second.
			if (startTimeForCheck_ <= realtimeSinceStartup)
			{
				// Window length in seconds since the last check; dividing by the fixed step gives
				// the number of fixed ticks a full-rate caller would have made. Example: a 1 s
				// window with fixedDeltaTime 0.02 gives 50 ticks.
				float windowSeconds = 1f + realtimeSinceStartup - startTimeForCheck_;
				float fullRateTicks = windowSeconds / fixedDeltaTime;
				// Keeping up means at least half the full-rate ticks (25 of 50 in the example):
				// the speed then steps up by 1, never beyond the target; otherwise it steps down
				// by 1, never below 1.
				if ((float)sampledFrameCount_ >= fullRateTicks * 0.5f)
				{
					if (CurrentStepSpeed < targetStepSpeed_)
					{
						CurrentStepSpeed = Mathf.Min(CurrentStepSpeed + 1f, targetStepSpeed_);
					}
				}
				else if (1f < CurrentStepSpeed)
				{
					CurrentStepSpeed = Mathf.Max(CurrentStepSpeed - 1f, 1f);
				}
				// Starts a new window of about one second.
				sampledFrameCount_ = 0;
				startTimeForCheck_ = Time.realtimeSinceStartup + 1f;
			}
			// Adds the current speed to the carried fraction and hands out its whole part.
			// Example: speed 2.5 with 0.5 stocked gives 3.0, returns 3 and keeps 0.
			stockedStepCount_ += CurrentStepSpeed;
			int result = (int)stockedStepCount_;
			stockedStepCount_ -= (float)result;
			return result;
		}
	}

	/// <summary>
	/// Reconnect state used by raidPhotonDisconnectCheckWithHud: None while fine, Try after a
	/// reconnect attempt began, Failed once it could not be started or the connection dropped
	/// again.
	/// </summary>
	public enum PhotonReconnect
	{
		None,
		Try,
		Failed
	}

	private enum ReturnType
	{
		None,
		GuildMain,
		MyMap,
		Log,
		Restart
	}

	/// <summary>
	/// Why a live-view skip is cancelled: ButtonPress also returns to the own map,
	/// NetworkDisconnect only tears down.
	/// </summary>
	private enum LiveViewCancelType
	{
		ButtonPress,
		NetworkDisconnect
	}

	private const float bgmFadeOutInterval_g = 0.25f;

	private const int ShowConnectingPanelTime = 3;

	/// <summary>
	/// totalScore_ is set in setupBattle to the map score plus the quest's boss building space;
	/// currentScore_ accumulates building scores, clamped to 0..total, and their ratio is the
	/// destroy percent.
	/// </summary>
	private EntangledInt totalScore_ = new EntangledInt();

	private EntangledInt currentScore_ = new EntangledInt();

	/// <summary>
	/// Holds 1 or -1 through IsDestroyNestSymbol; the 0 it starts with also reads as false.
	/// </summary>
	private EntangledInt isDestroyNestSymbol_ = new EntangledInt();

	/// <summary>
	/// Set by the finish response (or at once when processStartResult handles the result locally);
	/// onStartResult waits on it for about three seconds before showing the connecting panel.
	/// </summary>
	private bool isReceivedApiResponse_;

	private State state_;

	private BossBase bossBase_;

	/// <summary>
	/// Saved by setupBattle before the zone mesh is tinted red; clear() writes it back with alpha
	/// 0.
	/// </summary>
	private Color zocMeshDefaultColor_ = Color.white;

	private BattleInformation battleInformation_;

	private PoliticMap.MapMode mapMode_ = PoliticMap.MapMode.QuestBattle;

	/// <summary>
	/// Set in onPushStartBattle and cleared in onStartResult after the trophy animation or in
	/// onForceReturnMyMap; end paths test it so a battle that is not running does not produce a
	/// second result.
	/// </summary>
	private bool isBattleRunning_;

	/// <summary>
	/// sortieMonster adds to the count; the flag makes the zone-mesh play and sortie event happen
	/// on the first sortie only.
	/// </summary>
	private int sortieMonsterCount_;

	private bool isSortieMonster_;

	/// <summary>
	/// Only ever OR'ed to true (50% destroyed, nest symbol, boss); setup resets it, and
	/// setStartResult drops the crystal gain when it is still false.
	/// </summary>
	private bool isVictory_;

	private PoliticMagicPlayer magicPlayer_;

	/// <summary>
	/// Battle key from setupPvpBattle, sent with the pvp, guild and mini-ranking start and finish
	/// calls and stored under "pvpStartKey" after a pvp start reply.
	/// </summary>
	private string battleKey_;

	/// <summary>
	/// Set once a navigation method has begun loading another map; the navigation methods check it
	/// so only one load starts. setup resets it.
	/// </summary>
	private bool isReturnMap_;

	/// <summary>
	/// Created in setup; pause, resume and setBattleSpeed write its target.
	/// </summary>
	private StepCountController battleSpeedController_;

	/// <summary>
	/// Speed to restore after a pause; stays 1 until pause has stored a running speed.
	/// </summary>
	private float beforePlayRate = 1f;

	/// <summary>
	/// Message names matched by the cases in onSyncBinary.
	/// </summary>
	public const string BroadCastMessage_Skill = "Skill";

	public const string BroadCastMessage_SkillEnd = "SkillEnd";

	public const string BroadCastMessage_ApplyCoop = "ApplyCoop";

	private bool isSyncCountDownFinished_;

	/// <summary>
	/// Set by forcePause and cleared when a battle starts.
	/// </summary>
	private bool isForceFreeze_;

	/// <summary>
	/// Once set, the disconnect checks stop showing further windows; the raid finish call reports
	/// it as the value 2 in its retreat flags.
	/// </summary>
	private bool isPhotonDisconect_;

	private PhotonReconnect photonReconnect_;

	private float hudConnectIconActiveCount_;

	private float hudConnectIconInactiveCount_;

	private const float hudConnectIconActiveWaitTime_ = 0.1f;

	private const float hudConnectIconInactiveWaitTime_ = 0.25f;

	/// <summary>
	/// True while a Photon start (pvp, revenge, guild) or a live-view frame skip is pending;
	/// onStartBattle keeps waiting while it is set and cancelSkipLiveView checks it.
	/// </summary>
	private bool isWaitPhoton;

	private const string defaultBgmName_g = "nt_bgm_mas_009";

	private const string guildBattleBgmName_g = "nt_bgm_mas_016";

	/// <summary>
	/// btl_start_at from the global raid start reply, stored to PlayerPrefs when the app pauses in
	/// a global raid; raidHashKey is the "grhash" string sent back by globalRaidFinish and cleared
	/// in onResult.
	/// </summary>
	private string btl_start_at = string.Empty;

	private string raidHashKey = string.Empty;

	/// <summary>
	/// syncBattlingStatus uses the same 15-second and 0.1 values as literals.
	/// </summary>
	private const int SYNC_BATTLING_STATUS_TIMING_SEC = 15;

	private const double SYNC_FORCE_ANIMA_HP_PER = 0.1;

	/// <summary>
	/// Time and dragon HP of the last status sync; null and 0 until syncBattlingStatus first seeds
	/// them.
	/// </summary>
	private DateTime? last_sync_battling_status_time_;

	private long last_sync_hp_l_;

	/// <summary>
	/// Gates debugLog.
	/// </summary>
	public bool isOutputLog_;

	public InBattleState InTheBattleState { get; private set; }

	// The battle states under the name the HUD uses: None is not in a battle.
	public static class InTheBattleStateEnum
	{
		public const InBattleState None = InBattleState.NotIn;
	}

	// True while a battle runs (from its start to its end or leaving).
	public bool isBattling()
	{
		return isBattleRunning_;
	}

	/// <summary>
	/// Offense and defense users of the current battle; cleared and refilled by each setup method
	/// and dropped by clear().
	/// </summary>
	public PoliticBattleUserBag battleUserBag_ { get; private set; }

	public BattleRuleData RuleData { get; private set; }

	public PoliticMagicPlayer MagicPlayer => magicPlayer_;

	public HudBattle BattleHud { get; private set; }

	public PoliticBattleMonsterOperator MonsterOperator { get; private set; }

	/// <summary>
	/// True when Photon sync is off, the quest is an archive, or the manager's last boss host id
	/// equals the offense user's id; the id string must parse as an int and the manager must exist
	/// when sync is on.
	/// </summary>
	public bool IsHostDevice
	{
		get
		{
			NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			PoliticQuestSettings instance = Singleton<PoliticQuestSettings>.Instance;
			if (!instance.IsActiveSyncPhoton || instance.IsArchive || instanceOrNull.LastBossHostID == int.Parse(battleUserBag_.offense_.udh_.UserId))
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Stored as 1 or -1 in the int field; any value above 0 reads as true.
	/// </summary>
	private bool IsDestroyNestSymbol
	{
		get
		{
			return 0 < isDestroyNestSymbol_.Value;
		}
		set
		{
			int storedValue = ((!value) ? (-1) : 1);
			isDestroyNestSymbol_.Value = storedValue;
		}
	}

	/// <summary>
	/// True for the pvp-style live modes (pvp, guild pvp, mock vs other, mini ranking, revenge);
	/// replays and quests return false.
	/// </summary>
	public bool IsSaveReplayLog
	{
		get
		{
			if (mapMode_ == PoliticMap.MapMode.PvpBattle || mapMode_ == PoliticMap.MapMode.GuildPvpBattle || mapMode_ == PoliticMap.MapMode.MockBattleVsOther || mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle || PoliticMap.MapMode.RevengeBattle == mapMode_)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Delegates to the clan gate brain; onDestroyBuilding uses it in raids so buildings destroyed
	/// before the gate opens add no score.
	/// </summary>
	public bool isStartBattle()
	{
		return PoliticBrains.ClanGate.isStartBattle();
	}

	public static bool isStartBattleStatic()
	{
		return PoliticBrains.ClanGate.isStartBattle();
	}

	/// <summary>
	/// Toggles: while running it saves the target and sets 0, when already at 0 it restores the
	/// saved speed. Example: at speed 2 a first call stores 2 and stops, a second call sets 2
	/// again.
	/// </summary>
	public void pause()
	{
		if (battleSpeedController_.TargetStepSpeed > 0f)
		{
			beforePlayRate = battleSpeedController_.TargetStepSpeed;
			battleSpeedController_.TargetStepSpeed = 0f;
		}
		else
		{
			battleSpeedController_.TargetStepSpeed = beforePlayRate;
		}
	}

	/// <summary>
	/// Only raises isForceFreeze_; the speed is not changed.
	/// </summary>
	public void forcePause()
	{
		isForceFreeze_ = true;
	}

	/// <summary>
	/// Restores beforePlayRate, which is 1 if pause has never stored another speed.
	/// </summary>
	public void resume()
	{
		battleSpeedController_.TargetStepSpeed = beforePlayRate;
	}

	public void setBattleSpeed(float speedRate)
	{
		battleSpeedController_.TargetStepSpeed = speedRate;
	}

	/// <summary>
	/// Stores the HP to report; a value of 0 or below becomes the chosen anima's full hp_ when the
	/// HUD can still summon a dragon (0 without anima data), otherwise 0. Example: -3 with no
	/// summon left stores 0; 0 with a summonable anima of hp_ 500 stores 500.
	/// </summary>
	public void setSendDragonHp(int dragonHp)
	{
		int nowDragonHp = dragonHp;
		if (0 >= dragonHp)
		{
			if (BattleHud.canSummonDragon)
			{
				DragonDataContainer.Data animaData = BattleHud.ChoiceCommandListData.AnimaData;
				nowDragonHp = ((animaData != null) ? animaData.hp_ : 0);
			}
			else
			{
				nowDragonHp = 0;
			}
		}
		battleInformation_.nowDragonHp_.Value = nowDragonHp;
	}

	/// <summary>
	/// Speed changes are allowed only when there is no Photon manager or it has no connection; the
	/// comparison uses Unity's overloaded null test.
	/// </summary>
	public bool IsEnableBattleSpeedChange
	{
		get
		{
			NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (!(instanceOrNull != null) || instanceOrNull.ConnectState == NestPhotonPeerListener.State.None)
			{
				return true;
			}
			return false;
		}
	}

	public bool IsVisibleDamage { get; private set; }

	/// <summary>
	/// Clears the lowest bit of the clock timer's mask (4294967294 is every bit but bit 0), the bit
	/// onStartBattle sets.
	/// </summary>
	private void changeInBattleStateToNotIn()
	{
		InTheBattleState = InBattleState.NotIn;
		ServiceLocator<ClockTimer>.Instance.MinusTickRangeMaskBits &= 4294967294u;
	}

	/// <summary>
	/// Input is read once per rendered frame while the simulation itself advances in FixedUpdate.
	/// </summary>
	private void Update()
	{
		updateInput();
	}

	// Each fixed step (a battle's frames are counted in fixed steps, as its replay plays them): the current phase, then
	// the map's common update (camera, monsters, buildings, effects, collisions), as the edit mode runs it.
	private void FixedUpdate()
	{
		updateCoopCountDown();
		if (state_ != null)
		{
			state_();
		}
		PoliticMap.Instance.updateCommon(Time.fixedDeltaTime);
	}

	// A coop battle waits for its countdown (onStartBattle), which runs on the fixed steps in step with the room: it starts
	// once the room has announced the battle to its members (the round trip and the first game frame), counts the
	// steps since and ends after the count and its start sign, so that every member's battle starts alike.
	private int coopCountDownFrame_;

	/// <summary>
	/// Does nothing outside coop, or when the HUD or Photon manager is missing. In Ready it waits
	/// until isStartOKCoopTimer passes and starts from frame 0; in Playing each call advances one
	/// frame, and the call that reaches BattleHudCountDown.Frames ends the countdown.
	/// </summary>
	private void updateCoopCountDown()
	{
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (InTheBattleState != InBattleState.Coop || BattleHud == null || photonManager == null)
		{
			return;
		}
		switch (BattleHud.getNowCountDownState())
		{
		case BattleHudCountDown.eState.Ready:
			if (isStartOKCoopTimer(photonManager))
			{
				coopCountDownFrame_ = 0;
				BattleHud.startCountDownWithFixedUpdate();
			}
			break;
		case BattleHudCountDown.eState.Playing:
			BattleHud.updateCountDown(++coopCountDownFrame_);
			if (BattleHudCountDown.Frames <= coopCountDownFrame_)
			{
				BattleHud.endCountDownWithFixedUpdate();
			}
			break;
		}
	}

	/// <summary>
	/// Forwards per-frame input to the monster operator once a setup method has created it.
	/// </summary>
	private void updateInput()
	{
		if (MonsterOperator != null)
		{
			MonsterOperator.updateInput();
		}
	}

	/// <summary>
	/// A negative LatestCoopGameFrame is returned as is; any non-negative one is replaced by the
	/// local operator frame converted to server frames (0 with no operator). Example: -1 gives -1,
	/// so the coop start stays blocked.
	/// </summary>
	private int calcCoopFrame(NestPhotonManager photonManager)
	{
		int coopFrame = photonManager.LatestCoopGameFrame;
		if (0 <= coopFrame)
		{
			coopFrame = ((MonsterOperator != null) ? NestPhotonManager.clientFrameCountToServerGameFrame(MonsterOperator.FrameCount) : 0);
		}
		return coopFrame;
	}

	/// <summary>
	/// The coop countdown may start once the room's start round trip is positive and calcCoopFrame
	/// is not negative.
	/// </summary>
	protected bool isStartOKCoopTimer(NestPhotonManager photonManager)
	{
		if (photonManager.CoopBattleWillStartRtt <= 0)
		{
			return false;
		}
		return calcCoopFrame(photonManager) >= 0;
	}

	/// <summary>
	/// Destroy percent truncated to a whole number and capped at 100, or 0 when the total is 0.
	/// Example: 37 of 120 gives 30.83, truncated to 30.
	/// </summary>
	private float GainScorePercent => Mathf.Min((totalScore_.Value != 0) ? ((int)((float)currentScore_.Value / (float)totalScore_.Value * 100f)) : 0, 100f);

	/// <summary>
	/// Same formula as GainScorePercent.
	/// </summary>
	private float GainScorePercentDirect => Mathf.Min((totalScore_.Value != 0) ? ((int)((float)currentScore_.Value / (float)totalScore_.Value * 100f)) : 0, 100f);

	/// <summary>
	/// Requires a setup method to have created MonsterOperator.
	/// </summary>
	public int FrameCount => MonsterOperator.FrameCount;

	/// <summary>
	/// Adds the score, clamps it to 0..total, reports the percent to the coop room as a byte in
	/// coop quests, then runs the victory and end checks. Example: total 200, current 190, +30
	/// clamps to 200, giving 100% and an immediate result.
	/// </summary>
	public void addScore(int score)
	{
		currentScore_.Value += score;
		currentScore_.Value = Mathf.Clamp(currentScore_.Value, 0, totalScore_.Value);
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != instanceOrNull && Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Coop)
		{
			instanceOrNull.updateCoopDestroyPercent((byte)GainScorePercent);
		}
		checkCurrentScore();
	}

	/// <summary>
	/// Updates the HUD ratio when there is a total, marks victory at 50% or more, and ends the
	/// battle at once when the current score reaches the total (which a total of 0 also meets).
	/// onCoopSync runs this check as well.
	/// </summary>
	private void checkCurrentScore()
	{
		bool a = true;
		if (totalScore_.Value > 0)
		{
			BattleHud.DestroyRatio = GainScorePercent;
		}
		if (50f <= GainScorePercent)
		{
			isVictory_ |= a;
		}
		if (totalScore_.Value <= currentScore_.Value)
		{
			startResult(false);
		}
	}

	/// <summary>
	/// In raids score counts only after the clan gate has opened; the nest symbol check runs in
	/// every case.
	/// </summary>
	public void onDestroyBuilding(PoliticBuilding build)
	{
		PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
		if (questSettings.QType == PoliticQuestSettings.QuestType.Raid)
		{
			if (isStartBattle())
			{
				addScore(build.Score);
			}
		}
		else
		{
			addScore(build.Score);
		}
		PoliticMap politicMap = PoliticMap.Instance;
		if (politicMap.BuildingManager.isNestSymbol(build))
		{
			destoryNestSymbol(build);
		}
	}

	/// <summary>
	/// False for the four replay modes, so replays never change remaining or gained resources or
	/// the steal gauges.
	/// </summary>
	private bool IsGainResourceMode
	{
		get
		{
			if (mapMode_ == PoliticMap.MapMode.ReplayBattle || mapMode_ == PoliticMap.MapMode.GuildPvpReplay || mapMode_ == PoliticMap.MapMode.MiniRankingPvpReplay || mapMode_ == PoliticMap.MapMode.ChampLeaguePvpReplay)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Handler registered by setupBattle for Photon binary sync; unpacks the MessagePack payload
	/// per message name. Required keys are read without checks, and int.Parse throws on malformed
	/// numbers.
	/// </summary>
	private void onSyncBinary(int frame, int userId, string message, ref byte[] bin)
	{
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null == instanceOrNull)
		{
			return;
		}
		ObjectPacker objectPacker = new ObjectPacker();
		string userName = instanceOrNull.LocalRoomData.getUserName(userId);
		switch (message)
		{
		// Rebuilds the skill from its id and level, registers any equip boost for the sending user
		// first so loadSkillBoostRate can read it, skips buff skills when the manager disallows
		// buff updates, applies damage locally only when Photon sync is off, and always notifies
		// the HUD unless the buff skip applied.
		case "Skill":
		{
			PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
			Dictionary<string, string> obj = objectPacker.Unpack<Dictionary<string, string>>(bin);
			SkillParam skillParam = new SkillParam();
			skillParam.loadSkillLiner(obj["skill_id"], int.Parse(obj["level"]));
			if (obj.ContainsKey("skill_equip_boost"))
			{
				int key = int.Parse(obj["skill_user_id"]);
				double boostRatio = int.Parse(obj["skill_equip_boost"]);
				politicMap.MonsterManager.resetDragonEquipBoost(key);
				politicMap.MonsterManager.registerDragonSkillBoost(key, obj["skill_id"], boostRatio);
				skillParam.loadSkillBoostRate(key);
			}
			if (!instanceOrNull.isCanUpdateBuff() && skillParam.isBuffSkill())
			{
				break;
			}
			int damage = int.Parse(obj["damage"]);
			if (!Singleton<PoliticQuestSettings>.Instance.IsActiveSyncPhoton)
			{
				politicMap.MonsterManager.doOtherPlayerSkill(skillParam, damage);
			}
			bool isOwner = int.Parse(UserDataHolder.Own.Status.UserId) == userId;
			BattleHud.eventUseSkill(userName, skillParam.Id_, isOwner);
			break;
		}
		// Shows the total skill damage only when it is positive and damage display is enabled.
		case "SkillEnd":
		{
			Dictionary<string, int> dictionary = objectPacker.Unpack<Dictionary<string, int>>(bin);
			int skillDamage = dictionary["skill_damage"];
			if (0 < skillDamage && IsVisibleDamage)
			{
				PoliticMap skillEndMap = ServiceLocator<PoliticMap>.Instance;
				skillEndMap.MonsterManager.dispSkillDamage(userName, skillDamage);
			}
			break;
		}
		case "ApplyCoop":
			break;
		}
	}

	/// <summary>
	/// In resource-gaining modes moves the accepted amount (possibly less than offs) from the
	/// remaining maker count to the gained total and lowers the HUD gauge by the same amount.
	/// </summary>
	public void addGoldMakerResource(string uBuildingId, int offs)
	{
		if (IsGainResourceMode)
		{
			offs = battleInformation_.addGoldMakerResource(uBuildingId, offs);
			battleInformation_.goldMakerResourceCount_ -= offs;
			BattleHud.subGoldReaveGauge(offs);
		}
	}

	/// <summary>
	/// Tank version; the building id is not used because tank takes are not tracked per building.
	/// </summary>
	public void addGoldTankResource(string uBuildingId, int offs)
	{
		if (IsGainResourceMode)
		{
			offs = battleInformation_.addGoldTankResource(offs);
			battleInformation_.goldTankResourceCount_ -= offs;
			BattleHud.subGoldReaveGauge(offs);
		}
	}

	/// <summary>
	/// Mana counterpart of the gold maker take.
	/// </summary>
	public void addManaMakerResource(string uBuildingId, int offs)
	{
		if (IsGainResourceMode)
		{
			offs = battleInformation_.addManaMakerResource(uBuildingId, offs);
			battleInformation_.manaMakerResourceCount_ -= offs;
			BattleHud.subManaReaveGauge(offs);
		}
	}

	/// <summary>
	/// Mana counterpart of the gold tank take.
	/// </summary>
	public void addManaTankResource(string uBuildingId, int offs)
	{
		if (IsGainResourceMode)
		{
			offs = battleInformation_.addManaTankResource(offs);
			battleInformation_.manaTankResourceCount_ -= offs;
			BattleHud.subManaReaveGauge(offs);
		}
	}

	/// <summary>
	/// Gran counterpart of the gold maker take.
	/// </summary>
	public void addGranMakerResource(string uBuildingId, int offs)
	{
		if (IsGainResourceMode)
		{
			offs = battleInformation_.addGranMakerResource(uBuildingId, offs);
			battleInformation_.granMakerResourceCount_ -= offs;
			BattleHud.subGranReaveGauge(offs);
		}
	}

	/// <summary>
	/// Gran counterpart of the gold tank take.
	/// </summary>
	public void addGranTankResource(string uBuildingId, int offs)
	{
		if (IsGainResourceMode)
		{
			offs = battleInformation_.addGranTankResource(offs);
			battleInformation_.granTankResourceCount_ -= offs;
			BattleHud.subGranReaveGauge(offs);
		}
	}

	/// <summary>
	/// Shows the looked-up message for one second when an id is given, then plays the zone mesh
	/// with the 0.1 wait constant as its first argument.
	/// </summary>
	public void playZocWarning(string msgId)
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		if (!string.IsNullOrEmpty(msgId))
		{
			string message = Singleton<MessageTableAccessor>.Instance.getMessage(msgId);
			instance.Hud.InfobarManager.createTimer(instance.Hud.gameObject, message, 1f);
		}
		instance.Field.ZocMesh.play(hudConnectIconActiveWaitTime_, 0.9f, 1f);
	}

	/// <summary>
	/// The zone mesh play and the sortie event happen on the first sortie only; every call adds
	/// offs to the count.
	/// </summary>
	public void sortieMonster(int offs)
	{
		if (!isSortieMonster_)
		{
			PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
			instance.Field.ZocMesh.play(0f, 0f, 1f);
			instance.Field.dispatchSortiedEvent();
		}
		sortieMonsterCount_ += offs;
		isSortieMonster_ = true;
	}

	public void playAnima(int id)
	{
	}

	/// <summary>
	/// Marks a victory and records the nest symbol, which the clear rank uses in
	/// processStartResult.
	/// </summary>
	public void destoryNestSymbol(PoliticBuilding building)
	{
		bool a = true;
		isVictory_ |= a;
		IsDestroyNestSymbol = true;
		BattleHud.informBreakCenterFacility(building);
	}

	/// <summary>
	/// A boss kill also counts as a victory.
	/// </summary>
	public void destoryBoss()
	{
		bool a = true;
		isVictory_ |= a;
		BattleHud.informBreakBoss();
	}

	/// <summary>
	/// Must run before any setup*Battle method: it allocates battleInformation_, battleUserBag_ and
	/// the speed controller they use, resets the score and flags, starts in stateReady and
	/// subscribes onResourceChange, which clear() removes again.
	/// </summary>
	public void setup(PoliticMap.MapMode mapMode)
	{
		mapMode_ = mapMode;
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		UserStatus status = instance.ViewerUser.Status;
		status.ChangeHandler += onResourceChange;
		instance.EffectPlayer.forcePoolExpand();
		RuleData = Singleton<PoliticQuestSettings>.Instance.RuleData;
		BattleHud = HudMain.Instance.Battle;
		BattleHud.setBattleRule(RuleData);
		HudMain.Instance.transition(HudMain.HudType.Battle);
		BattleHud.StartCallback = onPushStartBattle;
		BattleHud.toOtherCallback = onPushOtherMap;
		// A live-view observer's end button starts waitStartLiveView and passes that coroutine to
		// cancelSkipLiveViewToCallback, which stops it if a skip is pending, disconnects Photon
		// and returns to the own map.
		if (mapMode_ != PoliticMap.MapMode.LiveViewObserver)
		{
			BattleHud.endCallback = onPushReturnMyMap;
		}
		else
		{
			BattleHud.endCallback = delegate
			{
				Coroutine stopCoroutine = StartCoroutine(waitStartLiveView());
				cancelSkipLiveViewToCallback(stopCoroutine);
			};
		}
		BattleHud.forceReturnMyMapCallback = onForceReturnMyMap;
		magicPlayer_ = new GameObject("MagicPlayer").AddComponent<PoliticMagicPlayer>();
		magicPlayer_.transform.parent = base.gameObject.transform;
		magicPlayer_.transform.localPosition = Vector3.zero;
		state_ = stateReady;
		battleInformation_ = new BattleInformation();
		isBattleRunning_ = false;
		totalScore_.Value = 0;
		currentScore_.Value = 0;
		isSortieMonster_ = false;
		IsDestroyNestSymbol = false;
		isVictory_ = false;
		isReturnMap_ = false;
		battleUserBag_ = new PoliticBattleUserBag();
		battleSpeedController_ = new StepCountController();
		PoliticMap.Instance.resetParticle();
	}

	/// <summary>
	/// Shared tail of the three setup methods; needs battleUserBag_ and MonsterOperator already
	/// filled. It sets the total score, tints the zone mesh, primes the HUD, wires Photon handlers,
	/// caches dragon models for the mode, prepares buildings and monster preferences, and reads the
	/// damage display setting.
	/// </summary>
	private void setupBattle()
	{
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		PoliticMonsterManager monsterManager = politicMap.MonsterManager;
		PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
		totalScore_.Value = politicMap.Score + questSettings.BossBuildingSpace;
		zocMeshDefaultColor_ = politicMap.Field.ZocMesh.MeshColor;
		politicMap.Field.ZocMesh.MeshColor = Color.red;
		BattleHud.initGoldReaveGauge(battleInformation_.GoldResourceCount);
		BattleHud.initManaReaveGauge(battleInformation_.ManaResourceCount);
		BattleHud.initGranReaveGauge(battleInformation_.GranResourceCount);
		BattleHud.initBonus(battleInformation_.bonusRatio_, battleInformation_.bonusRes);
		BattleHud.initTrophy(battleInformation_.trophy_);
		BattleHud.initLoseTrophy(battleInformation_.loseTrophy_);
		BattleHud.initBossHp();
		BattleHud.DestroyRatio = 0f;
		BattleHud.TimeupBattleCallback = onTimeupBattle;
		// In guild pvp the defender is looked up in the enemy guild; the strongest attacker's name
		// comes from the own guild, or none is shown when there is no defending battle info or its
		// user id is 0.
		if (mapMode_ == PoliticMap.MapMode.GuildPvpBattle)
		{
			GuildBattleDataHolder guildBattleData = Singleton<GuildBattleDataHolder>.Instance;
			GuildMemberInfo memberInfo = guildBattleData.EnemyGuild.getMemberInfo(int.Parse(politicMap.OwnerUser.UserId));
			if (memberInfo != null)
			{
				BattleHud.initGuildReward(memberInfo);
				GuildMemberInfo.BattleInfo defBattleInfo = memberInfo.DefBattleInfo;
				if (defBattleInfo == null || defBattleInfo.UserId == 0)
				{
					BattleHud.setMaxAttackInfo(null, null);
				}
				else
				{
					BattleHud.setMaxAttackInfo(defBattleInfo, guildBattleData.OwnGuild.getMemberInfo(defBattleInfo.UserId).Name);
				}
			}
		}
		politicMap.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Battle);
		isSyncCountDownFinished_ = false;
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		// Photon quests route sync messages to onSyncBinary and drop any broadcast handler left
		// from before.
		if (null != instanceOrNull && questSettings.IsUsingPhotonQuest)
		{
			instanceOrNull.EvtBroadcastDataDel_ = null;
			instanceOrNull.EvtSyncBinaryDel_ = onSyncBinary;
		}
		PoliticQuestSettings questTypeSettings = Singleton<PoliticQuestSettings>.Instance;
		if (questTypeSettings.QType == PoliticQuestSettings.QuestType.Raid && null != instanceOrNull)
		{
			instanceOrNull.ErrorJoinDel_ = photonErrJoinCoop;
		}
		monsterManager.loadDamagePrefab();
		// Caches each coop member's dragon model under that member's user id; members with an
		// empty dragon id are skipped and ids missing from the dragon table add nothing.
		if (questTypeSettings.QType == PoliticQuestSettings.QuestType.Coop)
		{
			foreach (PoliticQuestSettings.CoopMember coopMember in questTypeSettings.CoopMemberList)
			{
				if (!(coopMember.dragonId != string.Empty))
				{
					continue;
				}
				DragonTableAccessor coopDragonTable = Singleton<DragonTableAccessor>.Instance;
				string[] coopDragonIds = coopDragonTable.Keys;
				foreach (string tableDragonId in coopDragonIds)
				{
					if (tableDragonId == coopMember.dragonId)
					{
						string coopModelId = coopDragonTable.getMonstart_id(tableDragonId);
						monsterManager.addDragonCache(coopMember.userId, coopModelId);
						break;
					}
				}
			}
		}
		if (mapMode_ == PoliticMap.MapMode.LiveViewObserver || mapMode_ == PoliticMap.MapMode.LiveViewPvp)
		{
			if (battleUserBag_.offense_.HasDragon)
			{
				int offenseUserId = int.Parse(battleUserBag_.offense_.udh_.UserId);
				monsterManager.addDragonCache(offenseUserId, battleUserBag_.offense_.dragon_.dragonId_);
				GameObject offenseDragonCache = monsterManager.getDragonCache(offenseUserId);
				monsterManager.dressAvatarEquipment(offenseDragonCache, battleUserBag_.offense_.dragon_.dragonId_, offenseUserId);
			}
		}
		// Pvp-like modes cache the defender's dragon model, using the table's model id when the
		// dragon id is found and the raw dragon id otherwise.
		switch (mapMode_)
		{
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.MockBattleVsSelf:
		case PoliticMap.MapMode.MockBattleVsOther:
		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.LiveViewObserver:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
		case PoliticMap.MapMode.LiveViewPvp:
		case PoliticMap.MapMode.RevengeBattle:
		{
			PoliticBattleUser.Dragon dragon_ = politicMap.Battle.battleUserBag_.defense_.dragon_;
			string defenseModelId = dragon_.dragonId_;
			DragonTableAccessor defenseDragonTable = Singleton<DragonTableAccessor>.Instance;
			string[] defenseDragonIds = defenseDragonTable.Keys;
			foreach (string defenseTableDragonId in defenseDragonIds)
			{
				if (defenseTableDragonId == dragon_.dragonId_)
				{
					defenseModelId = defenseDragonTable.getMonstart_id(defenseTableDragonId);
					break;
				}
			}
			int defenseUserId = int.Parse(battleUserBag_.defense_.udh_.UserId);
			monsterManager.addDragonCache(defenseUserId, defenseModelId);
			GameObject defenseDragonCache = monsterManager.getDragonCache(defenseUserId);
			monsterManager.dressAvatarEquipment(defenseDragonCache, defenseModelId, defenseUserId);
			break;
		}
		// Replays scan the log for entries whose commandType_ is 0 and whose id_ is at least
		// 800000, find the monster with that id number and cache it under the entry's viewer; this
		// costs log length times table size.
		case PoliticMap.MapMode.ReplayBattle:
		case PoliticMap.MapMode.GuildPvpReplay:
		case PoliticMap.MapMode.MiniRankingPvpReplay:
		case PoliticMap.MapMode.ChampLeaguePvpReplay:
		{
			MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
			string[] monsterIds = monsterTable.Keys;
			List<PoliticBattleReplayLog> replayLog = politicMap.Battle.MonsterOperator.ReplayLog;
			for (int i = 0; i < replayLog.Count; i++)
			{
				if (replayLog[i].commandType_ != 0 || replayLog[i].id_ < 800000)
				{
					continue;
				}
				for (int k = 0; k < monsterIds.Length; k++)
				{
					int idNum = monsterTable.getId_num(monsterIds[k]);
					if (idNum == replayLog[i].id_)
					{
						monsterManager.addDragonCache(replayLog[i].viewerId_, monsterIds[k]);
						GameObject replayDragonCache = monsterManager.getDragonCache(replayLog[i].viewerId_);
						monsterManager.dressAvatarEquipment(replayDragonCache, monsterIds[k], replayLog[i].viewerId_);
						break;
					}
				}
			}
			break;
		}
		case PoliticMap.MapMode.Edit:
		case PoliticMap.MapMode.View:
		case PoliticMap.MapMode.QuestBattle:
		case PoliticMap.MapMode.TutorialBattle:
		case PoliticMap.MapMode.GuildPvpView:
		case PoliticMap.MapMode.MiniRankingView:
		case PoliticMap.MapMode.DebugLogBattle:
			break;
		}
		PoliticBuildingManager buildingManager = politicMap.BuildingManager;
		if (!buildingManager.IsInitialized)
		{
			buildingManager.createMachineInstance();
		}
		PoliticBuildingManager muzzleBuildingManager = politicMap.BuildingManager;
		List<PoliticBuilding> buildings = muzzleBuildingManager.Buildings;
		// Weapon buildings with a cannon get their muzzle placed relative to the building before
		// the battle starts.
		for (int l = 0; l < buildings.Count; l++)
		{
			PoliticBuildingCannon cannon = buildings[l].Cannon;
			if (buildings[l].brain_ is PoliticBrains.EnemyWeapon && null != cannon)
			{
				cannon.MuzzleController.setMuzzleParentPos(buildings[l]);
			}
		}
		// Preferences are reset each battle; without a main boss, switchfavoriteBuilding is called
		// for each of the four knockback cannon and totem pairs.
		PoliticBrains.MonsterBrain.resetfavoriteBuilding();
		if (null == monsterManager.getMainBoss())
		{
			PoliticBrains.MonsterBrain.switchfavoriteBuilding(PoliticBuildingCategory.KnockbackCannon1, PoliticBuildingCategory.KnockbackTotemCannon1);
			PoliticBrains.MonsterBrain.switchfavoriteBuilding(PoliticBuildingCategory.KnockbackCannon2, PoliticBuildingCategory.KnockbackTotemCannon2);
			PoliticBrains.MonsterBrain.switchfavoriteBuilding(PoliticBuildingCategory.KnockbackCannon3, PoliticBuildingCategory.KnockbackTotemCannon3);
			PoliticBrains.MonsterBrain.switchfavoriteBuilding(PoliticBuildingCategory.KnockbackCannon4, PoliticBuildingCategory.KnockbackTotemCannon4);
		}
		monsterManager.initDecoyList();
		IsVisibleDamage = ServiceLocator<Configs>.Instance.VisibleDamageSetting == Configs.VisibleDamage.Visible;
	}

	/// <summary>
	/// Quest setup: the map owner defends, the viewer attacks with the given deck data, resources
	/// come from the distributor's quest split with remaining and cap set to the same figures, and
	/// the operator runs without a recorder.
	/// </summary>
	public void setupPresetBattle(int goldRatio, int manaRatio, int granRatio, Hashtable offenseData)
	{
		PoliticMap instance = PoliticMap.Instance;
		battleUserBag_.clear();
		PoliticBattleUser defenseUser = new PoliticBattleUser();
		defenseUser.udh_ = instance.OwnerUser;
		defenseUser.sideType_ = Side.Type.Defense;
		defenseUser.belong_ = PoliticMonster.Belong.Own;
		battleUserBag_.addUser(defenseUser);
		PoliticBattleUser offenseUser = new PoliticBattleUser();
		offenseUser.udh_ = instance.ViewerUser;
		offenseUser.sideType_ = Side.Type.Offense;
		offenseUser.belong_ = PoliticMonster.Belong.Own;
		offenseUser.loadByHashForViewer(new HashAccessor(offenseData));
		battleUserBag_.addUser(offenseUser);
		PoliticBattleResourceDistributeProcessor politicBattleResourceDistributeProcessor = new PoliticBattleResourceDistributeProcessor();
		politicBattleResourceDistributeProcessor.processQuest(goldRatio, manaRatio, granRatio);
		battleInformation_.goldMakerResourceCount_ = politicBattleResourceDistributeProcessor.GoldMakerResourceCount;
		battleInformation_.goldTankResourceCount_ = politicBattleResourceDistributeProcessor.GoldTankResourceCount;
		battleInformation_.manaMakerResourceCount_ = politicBattleResourceDistributeProcessor.ManaMakerResourceCount;
		battleInformation_.manaTankResourceCount_ = politicBattleResourceDistributeProcessor.ManaTankResourceCount;
		battleInformation_.granMakerResourceCount_ = politicBattleResourceDistributeProcessor.GranMakerResourceCount;
		battleInformation_.granTankResourceCount_ = politicBattleResourceDistributeProcessor.GranTankResourceCount;
		battleInformation_.goldMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.GoldMakerResourceCount;
		battleInformation_.goldTankResourceCountMax_ = politicBattleResourceDistributeProcessor.GoldTankResourceCount;
		battleInformation_.manaMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.ManaMakerResourceCount;
		battleInformation_.manaTankResourceCountMax_ = politicBattleResourceDistributeProcessor.ManaTankResourceCount;
		battleInformation_.granMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.GranMakerResourceCount;
		battleInformation_.granTankResourceCountMax_ = politicBattleResourceDistributeProcessor.GranTankResourceCount;
		MonsterOperator = new PoliticBattleMonsterOperator();
		setupBattle();
	}

	public void setupPvpBattle(string battleKey, Hashtable offenseData, Hashtable defenseData, HashAccessor bonusRes, int bonus, double resourceRate = 1.0)
	{
		PoliticMap instance = PoliticMap.Instance;
		battleUserBag_.clear();
		// In live view the attacker is not the viewer, so its user id comes from the offense
		// profile.
		bool isLiveView = Singleton<PoliticQuestSettings>.Instance.IsLiveView;
		PoliticBattleUser offenseUser = new PoliticBattleUser();
		if (!isLiveView)
		{
			offenseUser.udh_ = instance.ViewerUser;
		}
		else
		{
			HashAccessor offenseProfileHash = new HashAccessor(offenseData["profile"] as Hashtable);
			int profileUserId = offenseProfileHash.getInt("user_id");
			offenseUser.udh_ = new UserDataHolder(profileUserId.ToString());
		}
		offenseUser.sideType_ = Side.Type.Offense;
		offenseUser.belong_ = PoliticMonster.Belong.Own;
		offenseUser.loadByHashForViewer(new HashAccessor(offenseData));
		int offenseUserId = int.Parse(offenseUser.udh_.UserId);
		HashAccessor defenseHash = new HashAccessor(defenseData);
		int defenseUserId = defenseHash.getInt("user_id");
		PoliticBattleUser defenseUser = new PoliticBattleUser();
		defenseUser.udh_ = instance.OwnerUser;
		defenseUser.sideType_ = Side.Type.Defense;
		defenseUser.belong_ = PoliticMonster.Belong.Own;
		defenseUser.udh_.UserId = defenseUserId.ToString();
		// When both sides have the same id the defender is renamed to
		// PoliticMonster.sameViewerId_g; onStartBattle then also registers user 0 for map
		// monsters.
		if (offenseUserId == int.Parse(defenseUser.udh_.UserId))
		{
			int substituteDefenseUserId = PoliticMonster.sameViewerId_g;
			defenseUser.udh_.UserId = substituteDefenseUserId.ToString();
		}
		defenseUser.loadByHash(new HashAccessor(defenseData));
		battleUserBag_.addUser(defenseUser);
		int gainTrophy = defenseHash.getInt("get_score");
		int loseTrophy = defenseHash.getInt("lose_score");
		battleUserBag_.addUser(offenseUser);
		PoliticBattleResourceDistributeProcessor politicBattleResourceDistributeProcessor = new PoliticBattleResourceDistributeProcessor();
		// Mini-ranking and champ league replay get no resources; other modes split from the
		// attacker's "battle_score" (0 without a profile) scaled by resourceRate.
		if (mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle || mapMode_ == PoliticMap.MapMode.MiniRankingPvpReplay || mapMode_ == PoliticMap.MapMode.ChampLeaguePvpReplay)
		{
			politicBattleResourceDistributeProcessor.processQuest(0, 0, 0);
		}
		else
		{
			HashAccessor offenseHash = new HashAccessor(offenseData);
			HashAccessor offenseProfile = offenseHash.getHashAccessor("profile");
			int originScore = 0;
			if (offenseProfile != null)
			{
				originScore = offenseProfile.getInt("battle_score");
			}
			politicBattleResourceDistributeProcessor.processPvp(originScore, resourceRate);
		}
		battleInformation_.goldMakerResourceCount_ = politicBattleResourceDistributeProcessor.GoldMakerResourceCount;
		battleInformation_.goldTankResourceCount_ = politicBattleResourceDistributeProcessor.GoldTankResourceCount;
		battleInformation_.manaMakerResourceCount_ = politicBattleResourceDistributeProcessor.ManaMakerResourceCount;
		battleInformation_.manaTankResourceCount_ = politicBattleResourceDistributeProcessor.ManaTankResourceCount;
		battleInformation_.granMakerResourceCount_ = politicBattleResourceDistributeProcessor.GranMakerResourceCount;
		battleInformation_.granTankResourceCount_ = politicBattleResourceDistributeProcessor.GranTankResourceCount;
		battleInformation_.goldMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.GoldMakerResourceCount;
		battleInformation_.goldTankResourceCountMax_ = politicBattleResourceDistributeProcessor.GoldTankResourceCount;
		battleInformation_.manaMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.ManaMakerResourceCount;
		battleInformation_.manaTankResourceCountMax_ = politicBattleResourceDistributeProcessor.ManaTankResourceCount;
		battleInformation_.granMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.GranMakerResourceCount;
		battleInformation_.granTankResourceCountMax_ = politicBattleResourceDistributeProcessor.GranTankResourceCount;
		battleInformation_.bonusRatio_ = bonus;
		battleInformation_.bonusRes = bonusRes;
		battleInformation_.trophy_ = gainTrophy;
		battleInformation_.loseTrophy_ = loseTrophy;
		MonsterOperator = new PoliticBattleMonsterOperator();
		if (!isLiveView)
		{
			BattleHud.setPvpPlayerData(defenseData);
		}
		else
		{
			BattleHud.setReplayPlayerData(offenseData, defenseData, null);
		}
		battleKey_ = battleKey;
		setupBattle();
		// The mini-ranking reward needs the HUD state prepared by setupBattle, so it comes after
		// it.
		if (mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle)
		{
			HashAccessor defenseRewardHash = new HashAccessor(defenseData);
			BattleHud.initMiniRankingReward(defenseRewardHash["event_reward"]);
		}
	}

	/// <summary>
	/// Replay setup: sides rebuilt from the recorded data, the operator drives the battle from the
	/// recorder, and resources are split as in pvp with rate 1; in the modes IsGainResourceMode
	/// treats as replays no takes happen, so these figures only prime the HUD gauges.
	/// </summary>
	public void setupReplayBattle(PoliticBattleReplayLogRecoder recoder, Hashtable offenseData, Hashtable defenseData, Hashtable resultData)
	{
		PoliticMap instance = PoliticMap.Instance;
		battleUserBag_.clear();
		HashAccessor defenseHash = new HashAccessor(defenseData);
		int defenseUserId = defenseHash.getInt("user_id");
		PoliticBattleUser defenseUser = new PoliticBattleUser();
		defenseUser.udh_ = instance.OwnerUser;
		defenseUser.sideType_ = Side.Type.Defense;
		defenseUser.belong_ = PoliticMonster.Belong.Own;
		defenseUser.udh_.UserId = defenseUserId.ToString();
		defenseUser.loadByHash(new HashAccessor(defenseData));
		battleUserBag_.addUser(defenseUser);
		HashAccessor offenseProfileHash = new HashAccessor(offenseData["profile"] as Hashtable);
		int offenseUserId = offenseProfileHash.getInt("user_id");
		PoliticBattleUser offenseUser = new PoliticBattleUser();
		offenseUser.udh_ = new UserDataHolder(offenseUserId.ToString());
		offenseUser.sideType_ = Side.Type.Offense;
		offenseUser.belong_ = PoliticMonster.Belong.Own;
		offenseUser.loadByHashForViewer(new HashAccessor(offenseData));
		battleUserBag_.addUser(offenseUser);
		PoliticBattleResourceDistributeProcessor politicBattleResourceDistributeProcessor = new PoliticBattleResourceDistributeProcessor();
		if (mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle || mapMode_ == PoliticMap.MapMode.MiniRankingPvpReplay || mapMode_ == PoliticMap.MapMode.ChampLeaguePvpReplay)
		{
			politicBattleResourceDistributeProcessor.processQuest(0, 0, 0);
		}
		else
		{
			HashAccessor offenseHash = new HashAccessor(offenseData);
			HashAccessor scoreProfile = offenseHash.getHashAccessor("profile");
			int originScore = 0;
			if (scoreProfile != null)
			{
				originScore = scoreProfile.getInt("battle_score");
			}
			politicBattleResourceDistributeProcessor.processPvp(originScore, 1.0);
		}
		battleInformation_.goldMakerResourceCount_ = politicBattleResourceDistributeProcessor.GoldMakerResourceCount;
		battleInformation_.goldTankResourceCount_ = politicBattleResourceDistributeProcessor.GoldTankResourceCount;
		battleInformation_.manaMakerResourceCount_ = politicBattleResourceDistributeProcessor.ManaMakerResourceCount;
		battleInformation_.manaTankResourceCount_ = politicBattleResourceDistributeProcessor.ManaTankResourceCount;
		battleInformation_.granMakerResourceCount_ = politicBattleResourceDistributeProcessor.GranMakerResourceCount;
		battleInformation_.granTankResourceCount_ = politicBattleResourceDistributeProcessor.GranTankResourceCount;
		battleInformation_.goldMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.GoldMakerResourceCount;
		battleInformation_.goldTankResourceCountMax_ = politicBattleResourceDistributeProcessor.GoldTankResourceCount;
		battleInformation_.manaMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.ManaMakerResourceCount;
		battleInformation_.manaTankResourceCountMax_ = politicBattleResourceDistributeProcessor.ManaTankResourceCount;
		battleInformation_.granMakerResourceCountMax_ = politicBattleResourceDistributeProcessor.GranMakerResourceCount;
		battleInformation_.granTankResourceCountMax_ = politicBattleResourceDistributeProcessor.GranTankResourceCount;
		MonsterOperator = new PoliticBattleMonsterOperator(recoder);
		BattleHud.setReplayPlayerData(offenseData, defenseData, resultData);
		setupBattle();
	}

	/// <summary>
	/// Called once the start reply is in (null for replays). Stores crystals and battle points from
	/// the reply, switches to stateBattle, starts the operator, then picks coop or normal defeat
	/// checking.
	/// </summary>
	private void startBattle(Hashtable param)
	{
		if (param != null && param.ContainsKey("max_crystal"))
		{
			// The value arrives as a boxed double; int Random.Range excludes its upper bound, so a
			// max of 5 gives 1 to 4.
			int maxCrystal = (battleInformation_.maxCrystal_ = (int)(double)param["max_crystal"]);
			battleInformation_.gainCrystalCount_ = UnityEngine.Random.Range(1, maxCrystal);
		}
		if (param != null && param.ContainsKey("profile"))
		{
			UserBattlePoint battlePoint = UserDataHolder.Own.Status.BattlePoint;
			battlePoint.setFromHash(param);
		}
		state_ = stateBattle;
		MonsterOperator.play();
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		PoliticQuestSettings instance = Singleton<PoliticQuestSettings>.Instance;
		// A synced quest battle relays building destruction and coop sync through the Photon
		// manager and uses the coop defeat check; other battles clear the coop statics and detach
		// those handlers.
		if (mapMode_ == PoliticMap.MapMode.QuestBattle && instance.IsActiveSyncPhoton && !instance.IsArchive)
		{
			if (instanceOrNull != null)
			{
				instanceOrNull.EvtDestroyBuildDel_ = PoliticMap.Instance.BuildingManager.buildForceDestroy;
				instanceOrNull.EvtCoopSyncDel_ = onCoopSync;
				PoliticMap.Instance.BuildingManager.changeCoopHost(instanceOrNull.LastBossHostID);
			}
			PoliticMap.Instance.MonsterManager.setCheckDefeatFunc(onCheckCoopDefeat);
		}
		else
		{
			PoliticBuildingManager.isCoopSync_ = false;
			PoliticBuildingManager.isCoopHost_ = false;
			if (instanceOrNull != null && !instance.IsArchive)
			{
				instanceOrNull.EvtDestroyBuildDel_ = null;
				instanceOrNull.EvtChangeHostDel_ = null;
			}
			PoliticMap.Instance.MonsterManager.setCheckDefeatFunc(onCheckBattleDefeat);
		}
	}

	/// <summary>
	/// HUD time-up callback; ignored when the debug config disables time-up. Global raids wait in
	/// delayStartGlobalRaidResult, other battles end at once while running.
	/// </summary>
	private void onTimeupBattle()
	{
		if (!PoliticMap.Instance.debugConfig_.isBattleNoTimeup_)
		{
			DragonDataContainer instance = Singleton<DragonDataContainer>.Instance;
			instance.resumeNowDragon();
			if (isBattleRunning_)
			{
				if (Singleton<PoliticQuestSettings>.Instance.IsGlobalRaid && Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Raid)
				{
					StartCoroutine("delayStartGlobalRaidResult");
				}
				else
				{
					startResult(false);
				}
			}
		}
	}

	/// <summary>
	/// After a time-up it announces the end for 3 seconds, stops monsters and operator input, then
	/// waits either for the OK of a window (when the boss escape time has passed, e.g. remain -10)
	/// or for the 3 seconds. If the battle stopped meanwhile it returns to the own map instead of
	/// showing a result.
	/// </summary>
	private IEnumerator delayStartGlobalRaidResult()
	{
		InTheBattleState = InBattleState.NotIn;
		if (HudMain.Instance.Battle.isTimeupBattle)
		{
			float remainEnd = 3f;
			string message = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_gRaid_Battle_text11");
			HudMain.Instance.InfobarManager.createTimer(HudMain.Instance.gameObject, message, remainEnd);
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			map.MonsterManager.notifyEndOfBattle();
			MonsterOperator.IsIgnoreOperation = true;
			long remain = Singleton<PoliticQuestSettings>.Instance.RaidBossEscapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec;
			if (remain < 0)
			{
				bool wait = true;
				MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
				string title = msg.getMessage("WindowMsg_598_Title");
				string body = msg.getMessage("WindowMsg_598_Body");
				string buttonText = msg.getMessage("WindowMsg_OK");
				commonWindow.pushOneButtonWindow(title, body, buttonText, null, delegate
				{
					wait = false;
				}, -5f, null, true, false);
				while (wait)
				{
					yield return null;
				}
			}
			else
			{
				yield return new WaitForSeconds(remainEnd);
			}
			if (!isBattleRunning_)
			{
				onForceReturnMyMap();
				yield break;
			}
		}
		setStartResult();
	}

	/// <summary>
	/// Public way to end a running battle at once.
	/// </summary>
	public void finishBattle()
	{
		if (isBattleRunning_)
		{
			startResult(false);
		}
	}

	/// <summary>
	/// Registered as the raid join-error handler: marks the disconnect, pauses, and offers a window
	/// whose OK ends a running battle into its result.
	/// </summary>
	public void photonErrJoinCoop()
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		PoliticMapBattle battle = instance.Battle;
		HudBattle battleHud = battle.BattleHud;
		isPhotonDisconect_ = true;
		battleHud.photonDisconnect(false);
		forcePause();
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushOneButtonWindow(string.Empty, msgTbl.getMessage("WindowMsg_410_Body"), msgTbl.getMessage("SystemMsg_OK"), null, delegate
		{
			onPushReturnMyMap();
		}, 0f, null, true, false);
	}

	/// <summary>
	/// Defeat check for non-synced battles, called through the monster manager. Returns true while
	/// the attacker can still act (a summon left or offense monsters alive) and false when not
	/// running, timed up, disconnected in live view, or after it has started the result itself.
	/// </summary>
	public bool onCheckBattleDefeat()
	{
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		PoliticMapBattle battle = politicMap.Battle;
		HudBattle battleHud = battle.BattleHud;
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != instanceOrNull)
		{
			PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
			if (questSettings.QType == PoliticQuestSettings.QuestType.Raid)
			{
				// Raids run one step of the reconnect state machine on each check and grey out the
				// HUD connection once it gives up.
				if (isBattleRunning_ && raidPhotonDisconnectCheckWithHud(instanceOrNull))
				{
					battleHud.photonDisconnect(false);
				}
			}
			else if (questSettings.IsLiveView && liveViewPhotonDisconnectCheckWithHud(instanceOrNull))
			{
				disconnectPhotonForLiveView();
				return false;
			}
		}
		if (!isBattleRunning_)
		{
			return false;
		}
		if (battleHud.isTimeupBattle)
		{
			return false;
		}
		if (battleHud.CanSummonSomeOne)
		{
			return true;
		}
		if (!politicMap.MonsterManager.isAliveQuestMonsters(Side.Type.Offense))
		{
			startResult(false);
			return false;
		}
		return true;
	}

	/// <summary>
	/// One reconnect step per call: None starts connect() when the link is gone; Try rejoins the
	/// raid room until Joined (back to None) or fails when the link drops again; Failed with no
	/// link shows the quit window and returns true. Returns false once isPhotonDisconect_ is set.
	/// </summary>
	private bool raidPhotonDisconnectCheckWithHud(NestPhotonManager photonManager)
	{
		if (isPhotonDisconect_)
		{
			return false;
		}
		switch (photonReconnect_)
		{
		case PhotonReconnect.None:
			if (photonManager.ConnectState == NestPhotonPeerListener.State.None)
			{
				if (photonManager.connect())
				{
					photonReconnect_ = PhotonReconnect.Try;
				}
				else
				{
					photonReconnect_ = PhotonReconnect.Failed;
				}
			}
			break;
		case PhotonReconnect.Try:
			if (photonManager.ConnectState == NestPhotonPeerListener.State.Connected)
			{
				if (photonManager.JoinState == NestPhotonPeerListener.JState.None)
				{
					photonManager.joinRaidBoss(photonManager.CurrentRaidId, photonManager.CurrentLocalRoomId, true);
				}
				else if (photonManager.JoinState == NestPhotonPeerListener.JState.Joined)
				{
					photonReconnect_ = PhotonReconnect.None;
				}
			}
			else if (photonManager.ConnectState == NestPhotonPeerListener.State.None)
			{
				photonReconnect_ = PhotonReconnect.Failed;
			}
			break;
		case PhotonReconnect.Failed:
			if (photonManager.ConnectState == NestPhotonPeerListener.State.None)
			{
				isPhotonDisconect_ = true;
				MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
				showDisconnectPhotonAndQuitBattle(string.Empty, msgTbl.getMessage("WindowMsg_410_Body"), msgTbl.getMessage("SystemMsg_OK"));
				return true;
			}
			break;
		}
		return false;
	}

	/// <summary>
	/// Two reasons to quit live view: no connection, or the room owner has left; each shows its own
	/// window and returns true.
	/// </summary>
	private bool liveViewPhotonDisconnectCheckWithHud(NestPhotonManager photonManager)
	{
		string bodyMessageId = string.Empty;
		string titleMessageId = string.Empty;
		if (photonManager.ConnectState == NestPhotonPeerListener.State.None)
		{
			bodyMessageId = "WindowMsg_378_Body";
			titleMessageId = "WindowMsg_378_Title";
		}
		else
		{
			if (!photonManager.IsOwnerLeft())
			{
				return false;
			}
			bodyMessageId = "WindowMsg_373_Body";
			titleMessageId = "WindowMsg_373_Title";
		}
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		showDisconnectPhotonAndQuitBattle(messageTableAccessor.getMessage(titleMessageId), messageTableAccessor.getMessage(bodyMessageId), messageTableAccessor.getMessage("SystemMsg_OK"));
		return true;
	}

	/// <summary>
	/// Stops the live view simulation: drops Photon, pauses, stops the operator, ends the map
	/// battle and returns to stateReady; isBattleRunning_ is not changed.
	/// </summary>
	private void disconnectPhotonForLiveView()
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		disconnectPhotonForArchive();
		forcePause();
		if (MonsterOperator != null)
		{
			MonsterOperator.stop();
		}
		instance.notifyEndOfBattle();
		state_ = stateReady;
	}

	/// <summary>
	/// Clears the manager's delegates, disconnects it and stamps the disconnect time;
	/// startBattleConnectPhoton does the same teardown before waiting for a new manager.
	/// </summary>
	private void disconnectPhotonForArchive()
	{
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (instanceOrNull != null)
		{
			instanceOrNull.clearDelegate();
			instanceOrNull.disconnect(false);
			instanceOrNull.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
		}
	}

	private void enableSoundAndVoice(bool isEnable)
	{
		SoundPlayer instance = ServiceLocator<SoundPlayer>.Instance;
		instance.SeEnable = isEnable;
		instance.VoiceEnable = isEnable;
	}

	private void hideLiveViewReadyLayout()
	{
		ServiceLocator<ConnectingPanel>.Instance.onDisable();
		BattleHud.hideLiveViewReadyLayout();
	}

	public void cancelSkipLiveViewToCallback(Coroutine stopCoroutine)
	{
		cancelSkipLiveView(LiveViewCancelType.ButtonPress, stopCoroutine);
	}

	/// <summary>
	/// With a skip pending it stops the given coroutine, hides the ready layout and turns back on
	/// the sound that waitStartLiveView muted; it disconnects in every case and, for a button
	/// press, goes back through onPushReturnMyMap.
	/// </summary>
	private void cancelSkipLiveView(LiveViewCancelType cancelType, Coroutine stopCoroutine)
	{
		if (isWaitPhoton)
		{
			if (stopCoroutine != null)
			{
				StopCoroutine(stopCoroutine);
			}
			hideLiveViewReadyLayout();
			enableSoundAndVoice(isEnable: true);
		}
		disconnectPhotonForLiveView();
		switch (cancelType)
		{
		case LiveViewCancelType.ButtonPress:
			onPushReturnMyMap();
			break;
		case LiveViewCancelType.NetworkDisconnect:
			break;
		}
	}

	/// <summary>
	/// Returns true after showing the quit window when the manager has no connection.
	/// </summary>
	private bool coopPhotonDisconnectCheckWithHud(NestPhotonManager photonManager)
	{
		if (photonManager.ConnectState != NestPhotonPeerListener.State.None)
		{
			return false;
		}
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		showDisconnectPhotonAndQuitBattle(msgTable.getMessage("WindowMsg_410_Title"), msgTable.getMessage("WindowMsg_410_Body"), msgTable.getMessage("SystemMsg_OK"));
		return true;
	}

	/// <summary>
	/// Coop defeat check; returns true to keep the battle going. Before any disconnect it handles a
	/// kick (message chosen by whether this player owns the room) and a lost connection, and marks
	/// this player dead once nothing can be summoned and no offense monster is alive. The result
	/// starts only when the HUD reports every member dead.
	/// </summary>
	protected bool onCheckCoopDefeat()
	{
		if (!isBattleRunning_)
		{
			return false;
		}
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		PoliticMapBattle battle = politicMap.Battle;
		HudBattle battleHud = battle.BattleHud;
		if (battleHud.isTimeupBattle)
		{
			return false;
		}
		if (!isPhotonDisconect_)
		{
			if (battleHud.isCoopForceOut(out int _))
			{
				isPhotonDisconect_ = true;
				MessageTableAccessor kickMessageTable = Singleton<MessageTableAccessor>.Instance;
				string message = "SystemMsg_Coop_Error_KickRoom";
				if (!battleHud.IsCoopRoomOwener())
				{
					message = "SystemMsg_Coop_Error_KickRoomByOwnerOut";
				}
				disconnectPhotonAndQuitCoopBattle(string.Empty, kickMessageTable.getMessage(message), kickMessageTable.getMessage("SystemMsg_OK"));
				return false;
			}
			NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
			if (null == instanceOrNull || instanceOrNull.ConnectState == NestPhotonPeerListener.State.None)
			{
				isPhotonDisconect_ = true;
				MessageTableAccessor disconnectMessageTable = Singleton<MessageTableAccessor>.Instance;
				disconnectPhotonAndQuitCoopBattle(string.Empty, disconnectMessageTable.getMessage("SystemMsg_Coop_Error_KickRoom"), disconnectMessageTable.getMessage("SystemMsg_OK"));
				return false;
			}
			if (!battleHud.isCoopDeadSelf)
			{
				if (battleHud.CanSummonSomeOne)
				{
					return true;
				}
				if (politicMap.MonsterManager.isAliveMonsters(Side.Type.Offense))
				{
					return true;
				}
				battleHud.informCoopDeadSelf();
			}
		}
		if (battleHud.isCoopDeadAll)
		{
			startResult(false);
			return false;
		}
		return true;
	}

	/// <summary>
	/// Stops the local simulation (HUD connection, pause, operator, map end, stateReady) before
	/// showing the quit window.
	/// </summary>
	private void disconnectPhotonAndQuitCoopBattle(string title, string text, string buttonText)
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		PoliticMapBattle battle = instance.Battle;
		HudBattle battleHud = battle.BattleHud;
		battleHud.photonDisconnect(false);
		forcePause();
		if (MonsterOperator != null)
		{
			MonsterOperator.stop();
		}
		instance.notifyEndOfBattle();
		state_ = stateReady;
		showDisconnectPhotonAndQuitBattle(title, text, buttonText);
	}

	/// <summary>
	/// Any open "commonWindow" under the HUD root is destroyed first so only the new window shows;
	/// its OK runs onPushReturnMyMap.
	/// </summary>
	private void showDisconnectPhotonAndQuitBattle(string title, string text, string buttonText)
	{
		HudRoot instance = ServiceLocator<HudRoot>.Instance;
		Transform transform = instance.transform.FindChild("commonWindow");
		if (transform != null)
		{
			UnityEngine.Object.Destroy(transform.gameObject);
		}
		forcePause();
		commonWindow.pushOneButtonWindow(title, text, buttonText, null, delegate
		{
			onPushReturnMyMap();
		}, 0f, null, true, false);
	}

	/// <summary>
	/// HUD start callback; isBattleRunning_ makes repeated presses do nothing. Disconnect and
	/// reconnect state reset per battle, and the start coroutine is chosen by whether the map is in
	/// replay mode.
	/// </summary>
	private void onPushStartBattle()
	{
		if (!isBattleRunning_)
		{
			isBattleRunning_ = true;
			isForceFreeze_ = false;
			isPhotonDisconect_ = false;
			photonReconnect_ = PhotonReconnect.None;
			if (ServiceLocator<PoliticMap>.Instance.IsModeReplay)
			{
				StartCoroutine("onStartReplayBattle");
			}
			else
			{
				StartCoroutine("onStartBattle");
			}
		}
	}

	/// <summary>
	/// Start sequence for live battles: sets the in-battle state, loads the chosen anima, sends the
	/// start request, then waits in one loop for countdown, reply, loads, coop timer and Photon
	/// before registering summoners, crystals and boss parts and calling startBattle.
	/// </summary>
	private IEnumerator onStartBattle()
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
		bool isCoopBattle = false;
		switch (setting.QType)
		{
		case PoliticQuestSettings.QuestType.Story:
			InTheBattleState = InBattleState.Story;
			break;
		case PoliticQuestSettings.QuestType.Event:
			InTheBattleState = InBattleState.Event;
			break;
		case PoliticQuestSettings.QuestType.Raid:
			InTheBattleState = InBattleState.Raid;
			break;
		case PoliticQuestSettings.QuestType.Coop:
			InTheBattleState = InBattleState.Coop;
			isCoopBattle = true;
			break;
		default:
			if (map.IsModeBattle)
			{
				InTheBattleState = InBattleState.Pvp;
			}
			else
			{
				InTheBattleState = InBattleState.NotIn;
			}
			break;
		}
		// Sets bit 0 of the clock mask; changeInBattleStateToNotIn, onStartResult and the finish
		// request clear it again.
		ServiceLocator<ClockTimer>.Instance.MinusTickRangeMaskBits |= 1u;
		PoliticMapBattle battle = map.Battle;
		HudBattle hud = battle.BattleHud;
		CommandListData commandListData = hud.ChoiceCommandListData;
		PoliticBattleUser user = battleUserBag_.getBySideType(Side.Type.Offense);
		// Loads the HUD's chosen anima into the offense user and monster manager; coop skips the
		// model cache because members' dragons come from "members_decks", and tutorial and live
		// view skip it all.
		switch (mapMode_)
		{
		default:
			user.loadByDragonData(commandListData.AnimaData, commandListData.AnimaNowHp);
			loadDragonDataForMonsterManager(user, commandListData.AnimaData, commandListData.AnimaNowHp);
			if (!isCoopBattle)
			{
				cacheAnimaModel(user, commandListData.AnimaData);
			}
			break;
		case PoliticMap.MapMode.TutorialBattle:
		case PoliticMap.MapMode.LiveViewObserver:
		case PoliticMap.MapMode.LiveViewPvp:
			break;
		}
		// Non-coop countdowns start now; coop countdowns are driven frame by frame by
		// updateCoopCountDown.
		if (!isCoopBattle)
		{
			BattleHud.startCountDown(null);
		}
		// Pvp and revenge drop the attacker's shield, and a battle point rate above 1 shows the
		// bonus rate.
		if (mapMode_ == PoliticMap.MapMode.PvpBattle || mapMode_ == PoliticMap.MapMode.RevengeBattle)
		{
			UserDataHolder.Own.Status.removeShield();
			int bpRate = UserDataHolder.Own.Status.BattlePoint.UseRate;
			if (1 < bpRate)
			{
				BattleHud.setBonusRate(bpRate, battleInformation_.bonusRes);
			}
		}
		PoliticQuestSettings qs = Singleton<PoliticQuestSettings>.Instance;
		string photonRoomId = string.Empty;
		isWaitPhoton = false;
		// The session key is rotated before any start request is queued, and the coroutine waits
		// for the rotation callback.
		bool isWaitSessionRotate = true;
		ServiceLocator<SessionKeeper>.Instance.forceRotate(delegate
		{
			isWaitSessionRotate = false;
		});
		while (isWaitSessionRotate)
		{
			yield return null;
		}
		bool isLimitedRental_ = AssistantListManager.isLimitedAssistantQuest(mapMode_, setting);
		Hashtable battleParam = null;
		bool isBattleStartError = false;
		float startPhotonWait = 0f;
		// Offline modes get a local reply with result 0 and no crystals, so only the other wait
		// conditions remain.
		if (mapMode_ == PoliticMap.MapMode.TutorialBattle || mapMode_ == PoliticMap.MapMode.LiveViewObserver || mapMode_ == PoliticMap.MapMode.LiveViewPvp || mapMode_ == PoliticMap.MapMode.DebugLogBattle)
		{
			battleParam = new Hashtable();
			battleParam.Add("result", 0);
			battleParam.Add("crystals", new Hashtable());
		}
		else
		{
			// The request runs when the RPC queue reaches it; battleParam stays null until its
			// reply arrives, which holds the wait loop below.
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
			{
				WebApiClient webApi = (WebApiClient)sender;
				// Pvp-type starts set isWaitPhoton first; a negative result opens an error window
				// and sets isBattleStartError, which ends the start coroutine, and a success in
				// pvp or revenge connects to the returned Photon room with a timeout budget. The
				// points sent are Use times UseRate, and the tutorial flag is 1 in tutorial mode
				// and -1 otherwise.
				if (mapMode_ == PoliticMap.MapMode.PvpBattle || mapMode_ == PoliticMap.MapMode.TutorialBattle || mapMode_ == PoliticMap.MapMode.RevengeBattle)
				{
					isWaitPhoton = true;
					webApi.startPvpBattle(battleKey_, BattleHud.AssistantId, BattleHud.AssistantMonsterId, BattleHud.SelectedDeckId, UserDataHolder.Own.Status.BattlePoint.Use * UserDataHolder.Own.Status.BattlePoint.UseRate, (!Singleton<InsertEventParameter>.Instance.isTutorialMode) ? (-1) : 1, UserDataHolder.Own.Status.BattlePoint.UseRate, delegate(object result)
					{
						battleParam = (Hashtable)result;
						HashAccessor hashAccessor = new HashAccessor(battleParam);
						if (hashAccessor.hasKey("result"))
						{
							int pvpStartResult = hashAccessor.getInt("result");
							photonRoomId = hashAccessor.getString("room_id");
							if (0 > pvpStartResult)
							{
								hud.openErrorBattleStartWindow(pvpStartResult);
								battleParam = null;
								isBattleStartError = true;
							}
							else if (mapMode_ == PoliticMap.MapMode.PvpBattle || mapMode_ == PoliticMap.MapMode.RevengeBattle)
							{
								StartCoroutine(startBattleConnectPhoton(photonRoomId));
								startPhotonWait = NestPhotonPeerListener.TimeOutGuildBattleStart;
							}
						}
						PlayerPrefs.SetString("pvpStartKey", battleKey_);
					});
				}
				else if (mapMode_ == PoliticMap.MapMode.GuildPvpBattle)
				{
					isWaitPhoton = true;
					webApi.startGuildPvpBattle(battleKey_, BattleHud.AssistantId, BattleHud.AssistantMonsterId, BattleHud.SelectedDeckId, delegate(object result)
					{
						battleParam = (Hashtable)result;
						HashAccessor guildReply = new HashAccessor(battleParam);
						if (guildReply.hasKey("result"))
						{
							int guildStartResult = guildReply.getInt("result");
							photonRoomId = guildReply.getString("room_id");
							if (0 > guildStartResult)
							{
								hud.openErrorGuildBattleStartWindow(guildStartResult);
								battleParam = null;
								isBattleStartError = true;
							}
							else
							{
								StartCoroutine(startBattleConnectPhoton(photonRoomId));
								startPhotonWait = NestPhotonPeerListener.TimeOutGuildBattleStart;
							}
						}
					});
				}
				else if (mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle)
				{
					webApi.startMiniRankingPvpBattle(battleKey_, BattleHud.AssistantId, BattleHud.AssistantMonsterId, BattleHud.SelectedDeckId, delegate(object result)
					{
						battleParam = (Hashtable)result;
						HashAccessor miniRankingReply = new HashAccessor(battleParam);
						if (miniRankingReply.hasKey("result"))
						{
							int miniRankingStartResult = miniRankingReply.getInt("result");
							if (0 > miniRankingStartResult)
							{
								hud.openErrorBattleStartWindow(miniRankingStartResult);
								battleParam = null;
								isBattleStartError = true;
							}
						}
					});
				}
				else if (mapMode_ == PoliticMap.MapMode.MockBattleVsSelf || mapMode_ == PoliticMap.MapMode.MockBattleVsOther)
				{
					webApi.startMockBattle(battleKey_, BattleHud.AssistantId, BattleHud.AssistantMonsterId, BattleHud.SelectedDeckId, delegate(object result)
					{
						battleParam = (Hashtable)result;
						HashAccessor mockReply = new HashAccessor(battleParam);
						if (mockReply.hasKey("result"))
						{
							int mockStartResult = mockReply.getInt("result");
							if (0 > mockStartResult)
							{
								hud.openErrorBattleStartWindow(mockStartResult);
								battleParam = null;
								isBattleStartError = true;
							}
						}
					});
				}
				else
				{
					switch (setting.QType)
					{
					case PoliticQuestSettings.QuestType.Event:
						// Event start; the limited deck and limited rental flags are sent as 1 or
						// 0.
						webApi.startEventBattle(setting.AreaId, setting.StageId, BattleHud.AssistantId, BattleHud.AssistantMonsterId, BattleHud.SelectedDeckId, UserDataHolder.Own.Status.BattlePoint.Use, (!Singleton<InsertEventParameter>.Instance.isTutorialMode) ? (-1) : 1, (!setting.IsLimitedDeck) ? 0 : 1, (!isLimitedRental_) ? 0 : 1, delegate(object result7)
						{
							battleParam = (Hashtable)result7;
						});
						break;
					case PoliticQuestSettings.QuestType.Raid:
						// Raid starts tell the Photon manager a boss battle just started before
						// storing the reply; the global raid reply also supplies the hash key for
						// the finish call and the start time saved on pause.
						if (setting.IsGlobalRaid)
						{
							webApi.globalRaidStart(setting.RaidBossId, setting.LocalRoomId, BattleHud.SelectedDeckId, BattleHud.AssistantId, BattleHud.AssistantMonsterId, delegate(object result)
							{
								NestPhotonManager instanceOrNull2 = ServiceLocator<NestPhotonManager>.InstanceOrNull;
								if (instanceOrNull2 != null)
								{
									instanceOrNull2.queuedJustStartRaidBoss();
								}
								battleParam = (Hashtable)result;
								HashAccessor hashAccessor = new HashAccessor(battleParam);
								raidHashKey = hashAccessor.getString("grhash");
								HashAccessor bossData = hashAccessor.getHashAccessor("boss_data");
								int @int = bossData.getInt("btl_start_at");
								btl_start_at = @int.ToString();
							});
						}
						else
						{
							webApi.raidStart(setting.RaidBossId, BattleHud.SelectedDeckId, BattleHud.AssistantId, BattleHud.AssistantMonsterId, delegate(object result7)
							{
								NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
								if (instanceOrNull != null)
								{
									instanceOrNull.queuedJustStartRaidBoss();
								}
								battleParam = (Hashtable)result7;
							});
						}
						break;
					case PoliticQuestSettings.QuestType.Coop:
						webApi.coopQuestStart(setting.CoopRoomId, BattleHud.AssistantId, BattleHud.SelectedDeckId, UserDataHolder.Own.Status.BattlePoint.Use, delegate(object result)
						{
							battleParam = (Hashtable)result;
						});
						break;
					default:
						webApi.startQuestBattle(setting.AreaId, setting.StageId, BattleHud.AssistantId, BattleHud.AssistantMonsterId, BattleHud.SelectedDeckId, UserDataHolder.Own.Status.BattlePoint.Use, (!isLimitedRental_) ? 0 : 1, delegate(object result7)
						{
							battleParam = (Hashtable)result7;
						});
						break;
					}
				}
			});
		}
		// Coop waits here for its reply behind a loading panel, readies the remote battle if
		// connected and joined, and sets coop timeouts; other Photon quests pick the timeout
		// profile for their state.
		ConnectingPanel connectingPanel = null;
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != photonManager && setting.IsUsingPhotonQuest)
		{
			if (InTheBattleState == InBattleState.Coop)
			{
				while (battleParam == null)
				{
					if (null == connectingPanel)
					{
						connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
						connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
					}
					yield return null;
				}
				if (photonManager.ConnectState == NestPhotonPeerListener.State.Connected && photonManager.JoinState == NestPhotonPeerListener.JState.Joined)
				{
					photonManager.readyRemoteBattle();
				}
				photonManager.setCoopTimeoutAndRetryCount();
			}
			else if (InTheBattleState == InBattleState.Raid)
			{
				photonManager.setRaidTimeoutAndRetryCount();
			}
			else if (InTheBattleState == InBattleState.Pvp)
			{
				photonManager.setArchiveTimeoutAndRetryCount();
			}
			else
			{
				photonManager.setDefaultTimeoutAndRetryCount();
			}
		}
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		// Stops the menu BGM with a 0.25-second fade and starts preloading character images; the
		// battle BGM name is picked now but played only after the wait loop.
		soundPlayer.bgmStopWWW(0.25f);
		bool isLoadChara = false;
		loadPreCacheChara(delegate
		{
			isLoadChara = true;
		});
		PoliticMuzzleLoader muzzleLoader = Singleton<PoliticMuzzleLoader>.Instance;
		string bgmName = null;
		if (soundPlayer.CanOperateBgm)
		{
			bgmName = setting.BgmName;
			if (string.IsNullOrEmpty(bgmName))
			{
				switch (mapMode_)
				{
				case PoliticMap.MapMode.GuildPvpBattle:
				case PoliticMap.MapMode.LiveViewObserver:
					bgmName = "nt_bgm_mas_016";
					break;
				default:
					bgmName = "nt_bgm_mas_009";
					break;
				}
			}
		}
		// Leaves only when the countdown has ended, the reply is in, characters and muzzles are
		// loaded, a coop room allows the start and no Photon wait is pending.
		while (BattleHud.getNowCountDownState() != BattleHudCountDown.eState.Ended || battleParam == null || !isLoadChara || muzzleLoader.IsRunnning || (isCoopBattle && null != photonManager && !isStartOKCoopTimer(photonManager)) || isWaitPhoton)
		{
			// A failed start request closes the panel, forces the countdown to end and ends this
			// coroutine.
			if (isBattleStartError)
			{
				if (null != connectingPanel)
				{
					connectingPanel.onDisable();
				}
				BattleHud.forceEndCountDown();
				yield break;
			}
			// A disconnect seen during fades, or a lost link in coop or raid, shows the quit
			// window once.
			if (BattleHud.IsPhotonDisconnectedInFadeInOut || (null != photonManager && photonManager.ConnectState == NestPhotonPeerListener.State.None && (InTheBattleState == InBattleState.Coop || InTheBattleState == InBattleState.Raid)))
			{
				if (!isPhotonDisconect_)
				{
					isPhotonDisconect_ = true;
					hud.photonDisconnect(false);
					MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
					showDisconnectPhotonAndQuitBattle(string.Empty, msgTbl.getMessage("WindowMsg_410_Body"), msgTbl.getMessage("SystemMsg_OK"));
				}
			}
			// Non-coop battles show the connecting panel only after the countdown ends while still
			// waiting; coop shows it whenever the countdown is not playing. After a disconnect it
			// stays hidden.
			bool showConnectingPanel = ((!isCoopBattle) ? (BattleHud.getNowCountDownState() == BattleHudCountDown.eState.Ended) : (BattleHud.getNowCountDownState() != BattleHudCountDown.eState.Playing));
			if (showConnectingPanel)
			{
				showConnectingPanel = !isPhotonDisconect_;
				if (isWaitPhoton)
				{
					// The Photon wait budget only drains while the panel is due; at zero the
					// pending connection is cancelled. Example: a 10-second budget runs out 10
					// seconds after the countdown ended.
					startPhotonWait -= Time.deltaTime;
					if (startPhotonWait <= 0f)
					{
						cancelBattleConnectPhoton();
					}
				}
			}
			else
			{
				showConnectingPanel = false;
			}
			if (showConnectingPanel)
			{
				if (null == connectingPanel)
				{
					connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
					connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
				}
			}
			else if (null != connectingPanel)
			{
				connectingPanel.onDisable();
			}
			yield return null;
		}
		if (null != connectingPanel)
		{
			connectingPanel.onDisable();
		}
		if (!string.IsNullOrEmpty(bgmName) && !soundPlayer.isSkipBgmWithMusicId(bgmName))
		{
			soundPlayer.bgmPlayWithPointLoop(bgmName, 0.5f, -1f, true, delegate
			{
			});
		}
		HashAccessor startResult = new HashAccessor(battleParam);
		// A start reply with result 24101 shows a window whose OK returns to the own map, and the
		// battle does not start.
		if (startResult.hasKey("result") && startResult.getInt("result") == 24101)
		{
			MessageTableAccessor msgTable2 = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow(msgTable2.getMessage("WindowMsg_267_Title"), msgTable2.getMessage("WindowMsg_267_Body"), msgTable2.getMessage("SystemMsg_OK"), null, delegate
			{
				onReturnMyMap(null);
			}, 0f, null, true, false);
			yield break;
		}
		// Coop registers every member as a summoner with the map owner as this summoner, then
		// loads each member's dragon and deck entries from "members_decks" in key order.
		if (isCoopBattle)
		{
			for (int i = 0; i < setting.CoopMemberList.Count; i++)
			{
				map.MonsterManager.setCoopSummoner(setting.CoopMemberList[i].userId);
			}
			map.MonsterManager.setThisSummonerId(int.Parse(map.OwnerUser.UserId));
			map.MonsterManager.summonerId_ = map.MonsterManager.ThisSummonerId;
			if (battleParam.ContainsKey("members_decks"))
			{
				Hashtable table = startResult.getHash("members_decks");
				SortedList sortedList = new SortedList(table);
				if (sortedList != null)
				{
					for (int i = 0; i < sortedList.Count; i++)
					{
						HashAccessor hashAccessor = new HashAccessor((Hashtable)sortedList.GetByIndex(i));
						if (hashAccessor != null)
						{
							Hashtable hash = hashAccessor.getHash("dragon");
							if (hash != null && hash.Count > 0)
							{
								HashAccessor hashAccessor2 = new HashAccessor(hash);
								int viewerId2 = hashAccessor2.getInt("viewer_id");
								map.MonsterManager.registerDragonHp(viewerId2, hashAccessor2.getInt("now_hp"), hashAccessor2.getInt("hp"));
								map.MonsterManager.resetDragonEquipBoost(viewerId2);
								map.MonsterManager.registerDragonEquip(viewerId2, hashAccessor2);
								map.MonsterManager.dressAvatarEquipment(map.MonsterManager.getDragonCache(viewerId2), DragonDataContainer.UnpaintFaceDrgonId_g, viewerId2);
								map.MonsterManager.registerNormalAnimaBoost(viewerId2, hashAccessor2);
							}
							Hashtable hash2 = hashAccessor.getHash("decks");
							if (hash2 != null && hash2.Count > 0)
							{
								HashAccessor hashAccessor3 = new HashAccessor(hash2);
								// At most two deck slots per member, keyed "0" and "1".
								for (int j = 0; j < 2; j++)
								{
									if (hashAccessor3.hasKey(j.ToString()))
									{
										int int2 = hashAccessor3[j.ToString()].getInt("viewer_id");
										string @string = hashAccessor3[j.ToString()].getString("monster_id");
										int int3 = hashAccessor3[j.ToString()].getInt("level");
										int num = hashAccessor3[j.ToString()].getInt("unit");
										MonsterTableAccessor instance2 = Singleton<MonsterTableAccessor>.Instance;
										int maxUnit = instance2.getMaxUnit(@string);
										// Units above the table's maximum are cut down to it; e.g.
										// 7 with a maximum of 5 becomes 5.
										if (maxUnit < num)
										{
											num = maxUnit;
										}
										map.MonsterManager.addActiveAct(Side.Type.Offense, int2, @string, int3, num);
									}
								}
							}
						}
					}
				}
			}
		}
		else
		{
			// Outside coop the attacker is the only summoner; the defender's id, and 0 as well
			// when the defender was renamed to sameViewerId_g, own the map monsters.
			int num2 = int.Parse(battleUserBag_.offense_.udh_.UserId);
			map.MonsterManager.setCoopSummoner(num2);
			map.MonsterManager.summonerId_ = num2;
			map.MonsterManager.setThisSummonerId(num2);
			int num3 = int.Parse(battleUserBag_.defense_.udh_.UserId);
			map.MonsterManager.addMapMonsterIdUser(num3);
			if (num3 == PoliticMonster.sameViewerId_g)
			{
				map.MonsterManager.addMapMonsterIdUser(0);
			}
		}
		// Crystals arrive as boxed doubles under keys "0" to Count-1; every index must be present
		// or the unboxing fails.
		if (battleParam.ContainsKey("crystals"))
		{
			Hashtable hashtable = (Hashtable)battleParam["crystals"];
			int[] array = new int[hashtable.Count];
			for (int j = 0; j < array.Length; j++)
			{
				array[j] = (int)(double)hashtable[j.ToString()];
			}
			Singleton<PoliticBattleRewardDistributeProcessor>.Instance.process(array);
		}
		hud.playBattleTimer();
		PoliticQuestSettings instance3 = Singleton<PoliticQuestSettings>.Instance;
		instance3.bossCrystalBitArray_ = null;
		if (battleParam != null)
		{
			instance3.bossCrystalBitArray_ = BossBase.getNodeDropFlag(battleParam);
			int bpbc = 0;
			// Raid bosses start with the parts already broken in the room, applied to the crystal
			// core and each of its slaves.
			if (instance3.RaidBossId > 0)
			{
				bpbc = photonManager.LocalRoomData.initialPartsBrokenCount_;
			}
			if (instance3.bossCrystalBitArray_ != null && null != map.MonsterManager.raidCrystalCore_)
			{
				BossBase rcc = map.MonsterManager.raidCrystalCore_;
				rcc.createPartsCrystal(instance3.bossCrystalBitArray_);
				rcc.setPartsBrokenCount(bpbc);
				for (int k = 0; k < rcc.slave_.Count; k++)
				{
					if (null != rcc.slave_[k])
					{
						rcc.slave_[k].createPartsCrystal(instance3.bossCrystalBitArray_);
						rcc.slave_[k].setPartsBrokenCount(bpbc);
					}
				}
			}
		}
		// startBattle switches to stateBattle only now, after everything above has been
		// registered.
		startBattle(battleParam);
		UIManager.instance.UnlockInput();
		InsertEventUIManager instance4 = Singleton<InsertEventUIManager>.Instance;
		instance4.call("battleStart");
	}

	/// <summary>
	/// No-op without dragon data; skill boosts from battle equipment are registered only when the
	/// list exists and IsSuppin holds for the dragon id, while dress, normal anima boost and equip
	/// revision are registered in every case.
	/// </summary>
	private void loadDragonDataForMonsterManager(PoliticBattleUser user, DragonDataContainer.Data data, int nowHp)
	{
		PoliticMonsterManager monsterManager = PoliticMap.Instance.MonsterManager;
		if (data != null)
		{
			int userId = int.Parse(user.udh_.UserId);
			monsterManager.registerDragonHp(userId, nowHp, data.hp_);
			monsterManager.resetDragonEquipBoost(userId);
			if (data.battleEquipList_ != null && DragonDataContainer.IsSuppin(data.id_))
			{
				for (int i = 0; i < data.battleEquipList_.Count; i++)
				{
					DragonDataContainer.Data.EquipmentData equipmentData = data.battleEquipList_[i];
					monsterManager.registerDragonSkillBoost(userId, equipmentData.targetSkillId_, equipmentData.addTargetSkillRatio_);
				}
			}
			monsterManager.registerDressEquip(userId, data.avatarEquipHash_);
			monsterManager.registerNormalAnimaBoost(userId, data.normalAnimaBoost.naHash_);
			monsterManager.registerEquipRevisionData(userId, data.battleEquipList_);
		}
	}

	/// <summary>
	/// Caches the dragon prefab and dresses it with the user's avatar equipment.
	/// </summary>
	private void cacheAnimaModel(PoliticBattleUser user, DragonDataContainer.Data data)
	{
		PoliticMonsterManager monsterManager = PoliticMap.Instance.MonsterManager;
		if (data != null)
		{
			int userId = int.Parse(user.udh_.UserId);
			GameObject prefab = monsterManager.addDragonPrefabCache(data.id_);
			monsterManager.dressAvatarEquipment(prefab, data.id_, userId);
		}
	}

	/// <summary>
	/// Start sequence for replays and live views: no server call, just countdown and loads, default
	/// BGM, summoner setup from the recorded sides, then startBattle. Live view then fast-forwards
	/// to the room's current frame behind the ready layout before fading in.
	/// </summary>
	private IEnumerator onStartReplayBattle()
	{
		InTheBattleState = InBattleState.Replay;
		// Replays clear bit 0 of the clock mask instead of setting it.
		ServiceLocator<ClockTimer>.Instance.MinusTickRangeMaskBits &= 4294967294u;
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticMapBattle battle = map.Battle;
		HudBattle hud = battle.BattleHud;
		BattleHud.startCountDown(null);
		SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
		soundPlayer.bgmStopWWW(0.25f);
		bool isLoadChara = false;
		loadPreCacheChara(delegate
		{
			isLoadChara = true;
		});
		PoliticMuzzleLoader muzzleLoader = Singleton<PoliticMuzzleLoader>.Instance;
		while (BattleHud.getNowCountDownState() != BattleHudCountDown.eState.Ended || (!isLoadChara || muzzleLoader.IsRunnning))
		{
			yield return null;
		}
		PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
		string bgmName = setting.BgmName;
		if (string.IsNullOrEmpty(bgmName))
		{
			switch (mapMode_)
			{
			case PoliticMap.MapMode.LiveViewObserver:
			case PoliticMap.MapMode.GuildPvpReplay:
				bgmName = "nt_bgm_mas_016";
				break;
			default:
				bgmName = "nt_bgm_mas_009";
				break;
			}
		}
		if (!string.IsNullOrEmpty(bgmName))
		{
			soundPlayer.bgmPlayWithPointLoop(bgmName, 0f, -1f, true, delegate
			{
			});
			yield return null;
		}
		int viewerId = int.Parse(battleUserBag_.offense_.udh_.UserId);
		map.MonsterManager.setCoopSummoner(viewerId);
		map.MonsterManager.summonerId_ = viewerId;
		map.MonsterManager.setThisSummonerId(viewerId);
		int defenseUserId = int.Parse(battleUserBag_.defense_.udh_.UserId);
		map.MonsterManager.addMapMonsterIdUser(defenseUserId);
		// Here the same-id case adds sameViewerId_g as a map monster user, since setupReplayBattle
		// keeps both ids as recorded.
		if (viewerId == defenseUserId)
		{
			map.MonsterManager.addMapMonsterIdUser(PoliticMonster.sameViewerId_g);
		}
		hud.playBattleTimer();
		startBattle(null);
		UIManager.instance.UnlockInput();
		if (map.IsLiveView)
		{
			ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
			connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
			connectingPanel.setMaskVisibility(false);
			// The skip coroutine is started before the ready layout so its cancel button can stop
			// it; this coroutine resumes when the skip finishes.
			Coroutine waitCoroutine = StartCoroutine(waitStartLiveView());
			hud.showLiveViewReadyLayout(cancelSkipLiveViewToCallback, waitCoroutine);
			yield return waitCoroutine;
			hideLiveViewReadyLayout();
			ChatCanvas chatViewObj = HudMain.Instance.Politic.ChatViewObj;
			chatViewObj.setTapEventEnable(false);
			chatViewObj.RequestFormActive = false;
			PoliticMapLoader instance = ServiceLocator<PoliticMapLoader>.Instance;
			instance.startCloudFadeOut(null, true);
		}
	}

	/// <summary>
	/// Leaves the battle for the own map in Edit mode. Skips when a load already began or when the
	/// HUD's onLeaveBattle returns true; clears the quest settings (disconnecting archive Photon
	/// first); and sets isReturnMap_ only after the load has started.
	/// </summary>
	private void onReturnMyMap(Action callback)
	{
		if (isReturnMap_)
		{
			return;
		}
		if (HudMain.Instance.onLeaveBattle())
		{
			return;
		}
		if (Singleton<PoliticQuestSettings>.Valid)
		{
			if (Singleton<PoliticQuestSettings>.Instance.IsArchive)
			{
				disconnectPhotonForArchive();
			}
			Singleton<PoliticQuestSettings>.Instance.clear();
			Singleton<PoliticQuestSettings>.clear();
		}
		Action action = delegate
		{
			InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
			insertEventUI.call("returnPoliticMap");
		};
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		if (politicMap.IsLiveView)
		{
			// Live view re-enables chat input once the own map has loaded.
			callback = (Action)Delegate.Combine(callback, new Action(delegate
			{
				ChatCanvas chatViewObj = HudMain.Instance.Politic.ChatViewObj;
				chatViewObj.setTapEventEnable(true);
				chatViewObj.RequestFormActive = true;
			}));
		}
		HudMain.Instance.Generic.LobiRecStop.controlIsEnabled = true;
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		Configs configs = ServiceLocator<Configs>.Instance;
		PoliticMap.MapMode mode = politicMap.Mode;
		// Leaving a live-view pvp closes the panel and any open window and uses the recovery load.
		if (mode == PoliticMap.MapMode.LiveViewPvp)
		{
			ServiceLocator<ConnectingPanel>.Instance.onDisable();
			HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
			Transform transform = hudRoot.transform.FindChild("commonWindow");
			if (transform != null)
			{
				UnityEngine.Object.Destroy(transform.gameObject);
			}
			mapLoader.recoveryAndLoadFromPlayer(configs.UserId, callback, action, PoliticMap.MapMode.Edit);
		}
		else
		{
			mapLoader.loadFromPlayer(configs.UserId, callback, action, PoliticMap.MapMode.Edit, false, -1);
		}
		BattleChatMain.battleChatLogsClear();
		isReturnMap_ = true;
	}

	/// <summary>
	/// Loads a random opponent in PvpBattle mode; the quest settings are kept.
	/// </summary>
	private void onReturnOtherMap(Action callback)
	{
		if (!isReturnMap_)
		{
			if (HudMain.Instance.onLeaveBattle())
			{
				return;
			}
			PoliticMapLoader instance = ServiceLocator<PoliticMapLoader>.Instance;
			instance.loadFromRandomPlayer(callback, null, PoliticMap.MapMode.PvpBattle, true);
			isReturnMap_ = true;
		}
	}

	/// <summary>
	/// Reloads the same defender for a retry, taking the id from the defense user.
	/// </summary>
	private void onPvpRetry(Action callback)
	{
		if (!isReturnMap_)
		{
			if (HudMain.Instance.onLeaveBattle())
			{
				return;
			}
			PoliticBattleUser bySideType = battleUserBag_.getBySideType(Side.Type.Defense);
			int userId = int.Parse(bySideType.udh_.UserId);
			ServiceLocator<PoliticMapLoader>.Instance.loadPvpRetry(userId, callback, null);
		}
	}

	/// <summary>
	/// Loads the own map in the background, then setupGuildBattle opens the guild battle top;
	/// onBack turns the background flag off again.
	/// </summary>
	private void onToGuildBattle(Action callback)
	{
		if (isReturnMap_)
		{
			return;
		}
		if (HudMain.Instance.onLeaveBattle())
		{
			return;
		}
		if (Singleton<PoliticQuestSettings>.Valid)
		{
			Singleton<PoliticQuestSettings>.Instance.clear();
			Singleton<PoliticQuestSettings>.clear();
		}
		disconnectPhotonForArchive();
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.isLoadOnBackGround = true;
		Action onBack = delegate
		{
			InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
			insertEventUI.call("returnPoliticMap");
			map.isLoadOnBackGround = false;
		};
		HudMain.Instance.Generic.LobiRecStop.controlIsEnabled = true;
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		Configs configs = ServiceLocator<Configs>.Instance;
		callback = (Action)Delegate.Combine(callback, new Action(setupGuildBattle));
		mapLoader.loadFromPlayer(configs.UserId, callback, onBack, PoliticMap.MapMode.Edit, false, -1);
		BattleChatMain.battleChatLogsClear();
		isReturnMap_ = true;
	}

	/// <summary>
	/// Clears the quest settings and restarts through the map loader instead of loading a specific
	/// map.
	/// </summary>
	private void onToRestart(Action callback)
	{
		if (isReturnMap_)
		{
			return;
		}
		if (HudMain.Instance.onLeaveBattle())
		{
			return;
		}
		if (Singleton<PoliticQuestSettings>.Valid)
		{
			if (Singleton<PoliticQuestSettings>.Instance.IsArchive)
			{
				disconnectPhotonForArchive();
			}
			Singleton<PoliticQuestSettings>.Instance.clear();
			Singleton<PoliticQuestSettings>.clear();
		}
		Action onBack = delegate
		{
			InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
			insertEventUI.call("returnPoliticMap");
		};
		PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
		if (politicMap.IsLiveView)
		{
			callback = (Action)Delegate.Combine(callback, new Action(delegate
			{
				ChatCanvas chatViewObj = HudMain.Instance.Politic.ChatViewObj;
				chatViewObj.setTapEventEnable(true);
				chatViewObj.RequestFormActive = true;
			}));
		}
		HudMain.Instance.Generic.LobiRecStop.controlIsEnabled = true;
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		mapLoader.restart(callback, onBack);
		BattleChatMain.battleChatLogsClear();
		isReturnMap_ = true;
	}

	/// <summary>
	/// Swaps the header layout, clears the scene stack and pushes the guild battle top scene,
	/// forwarding the HUD's scene start and end callbacks.
	/// </summary>
	private void setupGuildBattle()
	{
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.replaceLayout("header", delegate
		{
			GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "GuildBattleTop");
			SceneManager instance = ServiceLocator<SceneManager>.Instance;
			instance.removeAll();
			instance.pushScenePrefab_visiblePrev(original, new Hashtable { 
			{
				" guildBattleId",
				GuildBattleTopMain.guildBattleId
			} }, delegate
			{
				if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
				{
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
			}, delegate
			{
				HudMain.Instance.Politic.setPoliticHudLayout();
				if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
				{
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			});
		});
	}

	/// <summary>
	/// Same flow as onToGuildBattle, ending in the mini-ranking quest select view.
	/// </summary>
	private void onLeagueBattleTop(Action callback)
	{
		if (isReturnMap_)
		{
			return;
		}
		if (HudMain.Instance.onLeaveBattle())
		{
			return;
		}
		if (Singleton<PoliticQuestSettings>.Valid)
		{
			Singleton<PoliticQuestSettings>.Instance.clear();
			Singleton<PoliticQuestSettings>.clear();
		}
		disconnectPhotonForArchive();
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.isLoadOnBackGround = true;
		Action onBack = delegate
		{
			InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
			insertEventUI.call("returnPoliticMap");
			map.isLoadOnBackGround = false;
		};
		HudMain.Instance.Generic.LobiRecStop.controlIsEnabled = true;
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		Configs configs = ServiceLocator<Configs>.Instance;
		callback = (Action)Delegate.Combine(callback, new Action(setupLeagueBattleTop));
		mapLoader.loadFromPlayer(configs.UserId, callback, onBack, PoliticMap.MapMode.Edit, false, -1);
		BattleChatMain.battleChatLogsClear();
		isReturnMap_ = true;
	}

	/// <summary>
	/// Same flow again, ending in the champ league top view.
	/// </summary>
	private void onChampLeagueLog(Action callback)
	{
		if (isReturnMap_)
		{
			return;
		}
		if (HudMain.Instance.onLeaveBattle())
		{
			return;
		}
		if (Singleton<PoliticQuestSettings>.Valid)
		{
			Singleton<PoliticQuestSettings>.Instance.clear();
			Singleton<PoliticQuestSettings>.clear();
		}
		disconnectPhotonForArchive();
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.isLoadOnBackGround = true;
		Action onBack = delegate
		{
			InsertEventUIManager insertEventUI = Singleton<InsertEventUIManager>.Instance;
			insertEventUI.call("returnPoliticMap");
			map.isLoadOnBackGround = false;
		};
		HudMain.Instance.Generic.LobiRecStop.controlIsEnabled = true;
		PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
		Configs configs = ServiceLocator<Configs>.Instance;
		callback = (Action)Delegate.Combine(callback, new Action(setupChampTop));
		mapLoader.loadFromPlayer(configs.UserId, callback, onBack, PoliticMap.MapMode.Edit, false, -1);
		BattleChatMain.battleChatLogsClear();
		isReturnMap_ = true;
	}

	/// <summary>
	/// Opens the quest select view of type MiniRanking with a fade.
	/// </summary>
	private void setupLeagueBattleTop()
	{
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.replaceLayout("header", delegate
		{
			GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "QuestSelectView");
			SceneManager instance = ServiceLocator<SceneManager>.Instance;
			instance.removeAll();
			instance.pushScenePrefab_visiblePrev(original, new Hashtable
			{
				{
					"type",
					QuestSelectDataHolder.PreOpenDataHolder.OpenType.MiniRanking
				},
				{ "onFade", true }
			}, delegate
			{
				if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
				{
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
			}, delegate
			{
				HudMain.Instance.Politic.setPoliticHudLayout();
				if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
				{
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			});
		});
	}

	/// <summary>
	/// Opens the quest select view of type ChampTop with a fade.
	/// </summary>
	private void setupChampTop()
	{
		HudMain.Instance.BldgEventMenu.clearButtons();
		HudMain.Instance.replaceLayout("header", delegate
		{
			GameObject original = SceneResources.load<GameObject>("globalAssets.unity3d", "QuestSelectView");
			SceneManager instance = ServiceLocator<SceneManager>.Instance;
			instance.removeAll();
			instance.pushScenePrefab_visiblePrev(original, new Hashtable
			{
				{
					"type",
					QuestSelectDataHolder.PreOpenDataHolder.OpenType.ChampTop
				},
				{ "onFade", true }
			}, delegate
			{
				if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
				{
					HudMain.Instance.CallbackHolder.SceneStartCallback();
				}
			}, delegate
			{
				HudMain.Instance.Politic.setPoliticHudLayout();
				if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
				{
					HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				}
			});
		});
	}

	/// <summary>
	/// Adds the navigation actions and the mode to the result data before the HUD opens the result;
	/// Hashtable.Add throws on existing keys, so param must not already carry them. The raid hash
	/// key is cleared here.
	/// </summary>
	private void onResult(Hashtable param)
	{
		Action<Action> onBackAction = delegate(Action callback)
		{
			onReturnMyMap(callback);
		};
		Action<Action> onNextAction = delegate(Action callback)
		{
			onReturnOtherMap(callback);
		};
		Action<Action> retryAction = delegate(Action callback)
		{
			onPvpRetry(callback);
		};
		Action<Action> toGuildBattleAction = delegate(Action callback)
		{
			onToGuildBattle(callback);
		};
		Action<Action> toLeagueTopAction = delegate(Action callback)
		{
			onLeagueBattleTop(callback);
		};
		Action<Action> toChampLogAction = delegate(Action callback)
		{
			onChampLeagueLog(callback);
		};
		param.Add("OnBack", onBackAction);
		param.Add("OnNext", onNextAction);
		param.Add("Retry", retryAction);
		param.Add("ToGuildBattle", toGuildBattleAction);
		param.Add("ToLeagueTop", toLeagueTopAction);
		param.Add("ToChampLog", toChampLogAction);
		param.Add("mapMode", (int)mapMode_);
		raidHashKey = string.Empty;
		BattleHud.onResult(param);
	}

	/// <summary>
	/// Ends with a 10-second grace period in which monsters stop attacking and input is ignored.
	/// </summary>
	private IEnumerator delayStartResult()
	{
		float remainEnd = 10f;
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		map.MonsterManager.notifyEndOfAttack();
		MonsterOperator.IsIgnoreOperation = true;
		BattleHud.startPostTimerCount(remainEnd);
		yield return new WaitForSeconds(remainEnd);
		setStartResult();
	}

	/// <summary>
	/// Final end step in this order: stop the operator, update the HUD connection for non-raid
	/// Photon quests (repeat cleared on time-up or full score), stop this behaviour's coroutines,
	/// end the map battle, enter stateResult, drop crystals without victory, collect results, then
	/// start onStartResult. It starts that coroutine after StopAllCoroutines so it is not stopped.
	/// </summary>
	private void setStartResult()
	{
		if (MonsterOperator != null)
		{
			MonsterOperator.stop();
		}
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != instanceOrNull && Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest)
		{
			bool clearRepeatType = false;
			if (BattleHud.isTimeupBattle)
			{
				clearRepeatType = true;
			}
			if (totalScore_.Value <= currentScore_.Value)
			{
				clearRepeatType = true;
			}
			if (Singleton<PoliticQuestSettings>.Instance.QType != PoliticQuestSettings.QuestType.Raid)
			{
				BattleHud.photonDisconnect(clearRepeatType);
			}
		}
		StopAllCoroutines();
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		instance.notifyEndOfBattle();
		state_ = stateResult;
		if (!isVictory_)
		{
			battleInformation_.gainCrystalCount_ = 0;
		}
		if ((mapMode_ == PoliticMap.MapMode.PvpBattle || mapMode_ == PoliticMap.MapMode.RevengeBattle || mapMode_ == PoliticMap.MapMode.QuestBattle || mapMode_ == PoliticMap.MapMode.TutorialBattle || mapMode_ == PoliticMap.MapMode.MockBattleVsSelf || mapMode_ == PoliticMap.MapMode.MockBattleVsOther || mapMode_ == PoliticMap.MapMode.GuildPvpBattle || mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle || mapMode_ == PoliticMap.MapMode.DebugLogBattle) && null != instance)
		{
			battleInformation_.collectResult(instance, BattleHud);
		}
		StartCoroutine(onStartResult());
	}

	/// <summary>
	/// Waits a frame, then holds input until the trophy animation ends before marking the battle
	/// over and sending the result. A local result counts as received at once; otherwise after
	/// about 3 seconds without a reply the connecting panel appears, and the reply delegate hides
	/// it.
	/// </summary>
	private IEnumerator onStartResult()
	{
		yield return null;
		DragonDataContainer ddc = Singleton<DragonDataContainer>.Instance;
		ddc.resumeNowDragon();
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticMapBattle battle = map.Battle;
		HudBattle hud = battle.BattleHud;
		UIManager.instance.LockInput();
		while (!hud.IsTrophyAnimFinish)
		{
			yield return null;
		}
		UIManager.instance.UnlockInput();
		isBattleRunning_ = false;
		float time = 3f;
		isReceivedApiResponse_ = false;
		if (!processStartResult())
		{
			isReceivedApiResponse_ = true;
			ServiceLocator<ClockTimer>.Instance.MinusTickRangeMaskBits &= 4294967294u;
		}
		while (!isReceivedApiResponse_)
		{
			time -= Time.deltaTime;
			yield return 0;
			if (time <= 0f && !isReceivedApiResponse_)
			{
				ServiceLocator<ConnectingPanel>.Instance.onEnable(ConnectingPanel.PanelType.Connecting);
				break;
			}
		}
	}

	/// <summary>
	/// Returns false when the result is handled locally (replays, and the tutorial, debug and
	/// mock-vs-self modes with a local reply) and true when a finish request was queued.
	/// </summary>
	private bool processStartResult()
	{
		BattleHud.cacheClearRankParam(GainScorePercent, IsDestroyNestSymbol);
		if (ServiceLocator<PoliticMap>.Instance.IsModeReplay)
		{
			onResult(new Hashtable());
			return false;
		}
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		// A dragon HP still at -1 is filled from the offense user's dragon.
		if (battleInformation_.nowDragonHp_.Value < 0)
		{
			int hp = map.Battle.battleUserBag_.getBySideType(Side.Type.Offense).dragon_.nowHp_;
			setSendDragonHp(hp);
		}
		UIManager.instance.LockInput();
		// Finish reply: a negative result code opens an error window and fully releases input;
		// otherwise wallets, guild deck marks and legend data are updated from the reply, and the
		// finish event plays before onResult opens the result screen.
		WebApiClient.Responder response = delegate(object result)
		{
			isReceivedApiResponse_ = true;
			ServiceLocator<ConnectingPanel>.Instance.onDisable();
			HashAccessor resultHash = new HashAccessor((Hashtable)result);
			int resultCode = resultHash.getInt("result", 0);
			if (0 > resultCode)
			{
				BattleHud.openErrorBattleFinishWindow(resultCode);
				UIManager.instance.UnlockInput();
				UIManager.instance.blockInput = false;
				UIManager.instance.InputLockCount = 0;
			}
			else
			{
				HashAccessor walletResources = resultHash["resources"];
				HashAccessor walletCapacities = resultHash["max_resources"];
				if (walletResources != null)
				{
					foreach (string key in walletResources.Keys)
					{
						DataModel.MoneyType byName = DataModel.MoneyType.getByName(key);
						int resourceValue = walletResources.getInt(key);
						int resourceCapacity = walletCapacities.getInt(key);
						UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(byName);
						wallet.Capacity = resourceCapacity;
						wallet.Value = resourceValue;
					}
				}
				if (mapMode_ == PoliticMap.MapMode.GuildPvpBattle)
				{
					summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
					GuildBattleDataHolder guildBattleData = Singleton<GuildBattleDataHolder>.Instance;
					switch (Singleton<GuildBattleMain>.Instance.kind_)
					{
					case GuildBattleMain.Kind.Normal:
						monsterCache.setGuildBattleIdToDeckData(BattleHud.SelectedDeckId, guildBattleData.GuildBattleId);
						break;
					case GuildBattleMain.Kind.Tournament:
						monsterCache.setGuildTournamentIdToDeckData(BattleHud.SelectedDeckId, guildBattleData.GuildBattleId);
						break;
					}
				}
				Hashtable hashtable = (Hashtable)result;
				hashtable.Add("isContinue", battleInformation_.continue_);
				summonMonsterCache legendCache = ServiceLocator<summonMonsterCache>.Instance;
				legendCache.refleshLegendData(hashtable, null);
				PoliticMapBattle battle = map.Battle;
				HudBattle battleHud = battle.BattleHud;
				UIManager.instance.UnlockInput();
				battleHud.playFinishEvent(delegate
				{
					UIManager.instance.blockInput = false;
					UIManager.instance.InputLockCount = 0;
					onResult(hashtable);
				});
			}
		};
		// Clear rank from the destroy percent and nest symbol, sent by most finish calls.
		int gainStarCount = HudUtil.getClearRank(GainScorePercent, IsDestroyNestSymbol);
		if (mapMode_ == PoliticMap.MapMode.TutorialBattle || mapMode_ == PoliticMap.MapMode.DebugLogBattle || mapMode_ == PoliticMap.MapMode.MockBattleVsSelf)
		{
			// The local reply runs the response delegate right away, so onResult follows without
			// any request.
			response(new Hashtable
			{
				{ "result", 0 },
				{
					"profile",
					new Hashtable()
				},
				{
					"monsters",
					new Hashtable()
				},
				{
					"user_dragons",
					new Hashtable()
				},
				{
					"unlock_user_dragons",
					new Hashtable()
				},
				{
					"resources",
					new Hashtable()
				},
				{
					"max_resources",
					new Hashtable()
				},
				{ "bonus", 0 },
				{
					"collected_crystals",
					new Hashtable()
				}
			});
			return false;
		}
		// Logs and payout lists are built when the queue runs this request; the endpoint is chosen
		// by mode first, then by quest type.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			WebApiClient webApiClient = (WebApiClient)sender;
			Hashtable battleLog = map.MonsterManager.AttackLog.makeHashtable();
			Hashtable useUnitLog = MonsterOperator.makeUseUnitLogHashtable();
			ArrayList questBrokenIds = Singleton<PoliticBattleRewardDistributeProcessor>.Instance.payOutIds();
			ArrayList questBrokenBuidings = Singleton<PoliticBattleRewardDistributeProcessor>.Instance.payoutBuidings();
			if (mapMode_ == PoliticMap.MapMode.PvpBattle || mapMode_ == PoliticMap.MapMode.RevengeBattle)
			{
				webApiClient.finishPvpBattle(battleKey_, gainStarCount, GainScorePercent, questBrokenIds, questBrokenBuidings, battleInformation_.GainGoldResourceCount, battleInformation_.GainManaResourceCount, battleInformation_.GainGranResourceCount, battleInformation_.MakersRobbedResourceCount, battleInformation_.defenceFriendKillCount_, battleInformation_.defenceGuildKillCount_, battleInformation_.defenceMonsterMakerKillCount_, battleInformation_.offenceDragonKillCount_, battleInformation_.nowDragonHp_.Value, battleInformation_.brokenBuildingIds_, battleInformation_.brokenTrapIds_, battleInformation_.UseAnimaSlots, battleInformation_.offenceDefeated_, battleInformation_.continue_, battleInformation_.usedBulletCount_, battleLog, useUnitLog, MonsterOperator.save(), response);
			}
			else if (mapMode_ == PoliticMap.MapMode.GuildPvpBattle)
			{
				webApiClient.finishGuildPvpBattle(battleKey_, gainStarCount, GainScorePercent, questBrokenIds, questBrokenBuidings, battleInformation_.GainGoldResourceCount, battleInformation_.GainManaResourceCount, battleInformation_.GainGranResourceCount, battleInformation_.MakersRobbedResourceCount, battleInformation_.defenceFriendKillCount_, battleInformation_.defenceGuildKillCount_, battleInformation_.defenceMonsterMakerKillCount_, battleInformation_.offenceDragonKillCount_, battleInformation_.nowDragonHp_.Value, battleInformation_.brokenBuildingIds_, battleInformation_.brokenTrapIds_, battleInformation_.UseAnimaSlots, battleInformation_.offenceDefeated_, battleInformation_.continue_, battleInformation_.usedBulletCount_, battleLog, useUnitLog, MonsterOperator.save(), response);
			}
			else if (mapMode_ == PoliticMap.MapMode.MockBattleVsOther)
			{
				webApiClient.finishMockBattle(int.Parse(map.OwnerUser.UserId), BattleHud.SelectedDeckId, BattleHud.AssistantId, BattleHud.AssistantMonsterId, gainStarCount, GainScorePercent, MonsterOperator.save(), response);
			}
			else if (mapMode_ == PoliticMap.MapMode.MiniRankingPvpBattle)
			{
				webApiClient.finishMiniRankingPvpBattle(battleKey_, gainStarCount, GainScorePercent, questBrokenIds, questBrokenBuidings, battleInformation_.GainGoldResourceCount, battleInformation_.GainManaResourceCount, battleInformation_.GainGranResourceCount, battleInformation_.MakersRobbedResourceCount, battleInformation_.defenceFriendKillCount_, battleInformation_.defenceGuildKillCount_, battleInformation_.defenceMonsterMakerKillCount_, battleInformation_.offenceDragonKillCount_, battleInformation_.nowDragonHp_.Value, battleInformation_.processTime_, battleInformation_.brokenBuildingIds_, battleInformation_.brokenTrapIds_, battleInformation_.UseAnimaSlots, battleInformation_.offenceDefeated_, battleInformation_.continue_, battleInformation_.usedBulletCount_, battleLog, useUnitLog, MonsterOperator.save(), response);
			}
			else
			{
				PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
				switch (questSettings.QType)
				{
				case PoliticQuestSettings.QuestType.Event:
					webApiClient.finishEventBattle(questSettings.AreaId, questSettings.StageId, gainStarCount, GainScorePercent, questBrokenIds, battleInformation_.GainGoldResourceCount, battleInformation_.GainManaResourceCount, battleInformation_.GainGranResourceCount, battleInformation_.nowDragonHp_.Value, battleInformation_.brokenPartsCount_, battleInformation_.clearProcessTime_, battleInformation_.UseAnimaSlots, battleInformation_.continue_, battleLog, useUnitLog, response);
					// Event and normal quests store the remaining tank plus maker amounts, not the
					// gained totals, into the quest settings.
					questSettings.GoldGainCount = battleInformation_.goldTankResourceCount_ + battleInformation_.goldMakerResourceCount_;
					questSettings.ManaGainCount = battleInformation_.manaTankResourceCount_ + battleInformation_.manaMakerResourceCount_;
					break;
				case PoliticQuestSettings.QuestType.Raid:
				{
					ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
					long serverSec = clockTimer.ServerSec;
					// Raid flags: the value 1 when the player retreated, 2 after a Photon
					// disconnect, so both give 3.
					int overTimeState = (questSettings.RaidIsOverTime ? 1 : 0);
					int retreatFlags = 0;
					retreatFlags |= (BattleHud.IsRetreated ? 1 : 0);
					retreatFlags |= (isPhotonDisconect_ ? 2 : 0);
					if (questSettings.IsGlobalRaid)
					{
						webApiClient.globalRaidFinish(questSettings.RaidBossId, battleInformation_.nowDragonHp_.Value, raidHashKey, useUnitLog, serverSec, response);
					}
					else
					{
						webApiClient.raidFinish(questSettings.RaidBossId, questSettings.RaidBossOwnDamage, battleInformation_.nowDragonHp_.Value, questBrokenIds, battleInformation_.continue_, battleLog, useUnitLog, serverSec, response, overTimeState, retreatFlags);
					}
					break;
				}
				case PoliticQuestSettings.QuestType.Coop:
					webApiClient.coopQuestFinish(questSettings.CoopRoomId, gainStarCount, GainScorePercent, questBrokenIds, battleInformation_.GainGoldResourceCount, battleInformation_.GainManaResourceCount, battleInformation_.GainGranResourceCount, battleInformation_.nowDragonHp_.Value, battleInformation_.brokenPartsCount_, battleInformation_.UseAnimaSlots, battleInformation_.continue_, battleLog, useUnitLog, response);
					break;
				default:
					webApiClient.finishQuestBattle(questSettings.AreaId, questSettings.StageId, gainStarCount, GainScorePercent, battleInformation_.nowDragonHp_.Value, battleInformation_.brokenPartsCount_, battleInformation_.clearProcessTime_, questBrokenIds, battleInformation_.GainGoldResourceCount, battleInformation_.GainManaResourceCount, battleInformation_.GainGranResourceCount, battleInformation_.UseAnimaSlots, battleInformation_.continue_, battleLog, useUnitLog, response);
					questSettings.GoldGainCount = battleInformation_.goldTankResourceCount_ + battleInformation_.goldMakerResourceCount_;
					questSettings.ManaGainCount = battleInformation_.manaTankResourceCount_ + battleInformation_.manaMakerResourceCount_;
					break;
				}
			}
			// The mask bit set in onStartBattle is cleared once the finish request has been
			// issued.
			ServiceLocator<ClockTimer>.Instance.MinusTickRangeMaskBits &= 4294967294u;
		});
		return true;
	}

	// Ends the battle: at once, or after the post-attack countdown when isDelay.
	private void startResult(bool isDelay)
	{
		if (isDelay)
		{
			StartCoroutine(delayStartResult());
		}
		else
		{
			setStartResult();
		}
	}

	// The return button (and a lost connection): a running battle ends there and goes to its result (a retreat, which
	// the finish reports); before or after one, the player goes back to the own map.
	private void onPushReturnMyMap()
	{
		changeInBattleStateToNotIn();
		if (isBattleRunning_)
		{
			startResult(false);
		}
		else if (!isReturnMap_)
		{
			StopAllCoroutines();
			onReturnMyMap(null);
		}
	}

	private void onForceReturnMyMap()
	{
		StopAllCoroutines();
		changeInBattleStateToNotIn();
		isBattleRunning_ = false;
		onReturnMyMap(null);
	}

	private void onPushOtherMap()
	{
		changeInBattleStateToNotIn();
		if (!isReturnMap_ && !isBattleRunning_)
		{
			StopAllCoroutines();
			onReturnOtherMap(null);
		}
	}

	/// <summary>
	/// Tears the battle down: the next fixed step passes through stateNeutralInit to stateReady,
	/// then boss, HUD, magic player, bag and operator are released, the zone mesh gets its saved
	/// color with alpha 0, and the resource handler is unsubscribed. Each part is null-checked, so
	/// repeating clear skips what is already gone.
	/// </summary>
	public void clear()
	{
		state_ = stateNeutralInit;
		if (null != bossBase_)
		{
			UnityEngine.Object.DestroyObject(bossBase_.gameObject);
			bossBase_ = null;
		}
		if (null != BattleHud)
		{
			BattleHud.onFinish();
			BattleHud = null;
		}
		if (null != magicPlayer_)
		{
			UnityEngine.Object.Destroy(magicPlayer_.gameObject);
			UnityEngine.Object.Destroy(magicPlayer_);
			magicPlayer_ = null;
		}
		if (battleUserBag_ != null)
		{
			battleUserBag_.clear();
			battleUserBag_ = null;
		}
		if (MonsterOperator != null)
		{
			MonsterOperator.clear();
			MonsterOperator = null;
		}
		if (ServiceLocator<PoliticMap>.Valid)
		{
			PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
			zocMeshDefaultColor_.a = 0f;
			politicMap.Field.ZocMesh.MeshColor = zocMeshDefaultColor_;
			politicMap.ViewerUser.Status.ChangeHandler -= onResourceChange;
		}
		Singleton<PoliticBattleRewardDistributeProcessor>.clear();
		DragonDataContainer dragonData = Singleton<DragonDataContainer>.Instance;
		dragonData.resumeNowDragon();
	}

	/// <summary>
	/// Collects map images starting with "chr1" for the HUD's monster and anima ids; with none it
	/// calls back immediately, otherwise the character loader calls back when done.
	/// </summary>
	private void loadPreCacheChara(Action callback)
	{
		List<string> monsterAndAnimaIds = BattleHud.getMonsterAndAnimaIds();
		MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
		List<string> list = new List<string>();
		for (int i = 0; i < monsterAndAnimaIds.Count; i++)
		{
			string monster_id = monsterAndAnimaIds[i];
			string mapImage = instance.getMapImage(monster_id);
			if (!mapImage.StartsWith("chr1"))
			{
				continue;
			}
			if (string.Empty != mapImage)
			{
				list.Add(mapImage);
			}
		}
		if (0 >= list.Count)
		{
			callback();
		}
		else
		{
			Singleton<PoliticCharacterLoader>.Instance.load(list, callback);
		}
	}

	/// <summary>
	/// Delays the switch to stateReady by one fixed step after clear.
	/// </summary>
	private void stateNeutralInit()
	{
		state_ = stateReady;
	}

	/// <summary>
	/// Before the battle starts, map clicks go to the HUD.
	/// </summary>
	private void stateReady()
	{
		PoliticMap instance = PoliticMap.Instance;
		PoliticInput input = instance.Input;
		if (input.IsClick)
		{
			BattleHud.onMapClick();
		}
	}

	/// <summary>
	/// Advances the operator and the HUD timer by one fixed step; when the operator finishes the
	/// result starts, otherwise the status sync check runs.
	/// </summary>
	private void stateBattle()
	{
		if (MonsterOperator != null)
		{
			MonsterOperator.update();
			BattleHud.hudUpdate(Time.fixedDeltaTime);
			if (MonsterOperator.IsFinish)
			{
				startResult(false);
			}
			else
			{
				syncBattlingStatus(is_force: false);
			}
		}
	}

	/// <summary>
	/// Does nothing for the HUD battle types listed; for others it queues a status sync when
	/// forced, when more than 15 seconds have passed since the last one (the first call only
	/// records the time) or when the dragon's HP ratio fell by 0.1 or more since the last sync.
	/// Example: max 1000, last 800, now 690 gives 0.80 - 0.69 = 0.11, so it syncs.
	/// </summary>
	public void syncBattlingStatus(bool is_force)
	{
		switch (BattleHud.getBattleType())
		{
		case HudBattle.BattleType.Quest:
		case HudBattle.BattleType.Pvp:
		case HudBattle.BattleType.Replay:
		case HudBattle.BattleType.Tutorial:
		case HudBattle.BattleType.Mock:
		case HudBattle.BattleType.GuildPvp:
		case HudBattle.BattleType.LiveView:
		case HudBattle.BattleType.MiniRanking:
			break;
		default:
		{
			bool shouldSync = is_force;
			PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
			PoliticMonsterManager monsterManager = instance.MonsterManager;
			PoliticMonsterModel dragonThis = monsterManager.getDragonThis();
			long currentHp = ((!(dragonThis != null)) ? 0 : dragonThis.HpL);
			DateTime now = DateTime.Now;
			if (!shouldSync)
			{
				if (!last_sync_battling_status_time_.HasValue)
				{
					last_sync_battling_status_time_ = now;
				}
				shouldSync = shouldSync || (now - last_sync_battling_status_time_.Value).TotalSeconds > 15.0;
			}
			if (!shouldSync && dragonThis != null && !dragonThis.IsDead)
			{
				double hpRatio = dragonThis.HpL;
				hpRatio /= (double)dragonThis.MaxHpL;
				// With no HP recorded yet the current HP becomes the baseline, so that call
				// compares equal and does not sync.
				if (last_sync_hp_l_ <= 0)
				{
					last_sync_hp_l_ = dragonThis.HpL;
				}
				double lastSyncHpRatio = last_sync_hp_l_;
				lastSyncHpRatio /= (double)dragonThis.MaxHpL;
				if (lastSyncHpRatio > hpRatio && lastSyncHpRatio - hpRatio >= 0.1)
				{
					shouldSync = true;
				}
			}
			if (shouldSync)
			{
				ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
				{
					// Sends -1 with no dragon, or with a dead dragon unless forced; the long HP is
					// cast to int for the call.
					long sentHp = -1L;
					if (dragonThis != null && (is_force || !dragonThis.IsDead))
					{
						sentHp = dragonThis.HpL;
					}
					PoliticQuestSettings.QuestType questType = Singleton<PoliticQuestSettings>.Instance.QType;
					// Global raids report the quest type as UnionRaid.
					if (Singleton<PoliticQuestSettings>.Instance.IsGlobalRaid)
					{
						questType = PoliticQuestSettings.QuestType.UnionRaid;
					}
					WebApiClient obj = (WebApiClient)sender;
					obj.syncBattlingStatus((int)sentHp, MonsterOperator.makeUseUnitLogHashtable(), questType, delegate
					{
					});
				});
				// The HP stored is the one read before queuing, and the time is the one taken at
				// the start of this call.
				last_sync_hp_l_ = currentHp;
				last_sync_battling_status_time_ = now;
			}
			break;
		}
		}
	}

	private void stateResult()
	{
	}

	/// <summary>
	/// Tears down any existing Photon manager and waits until the locator no longer returns one,
	/// then starts readying the archive battle in the given room with the operator's monster random
	/// seed; the callback clears isWaitPhoton whatever the error code.
	/// </summary>
	private IEnumerator startBattleConnectPhoton(string roomId)
	{
		isWaitPhoton = true;
		ServiceLocator<HudMain>.Instance.PhotonUIConnect = true;
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != photonManager)
		{
			photonManager.clearDelegate();
			photonManager.disconnect(false);
			photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
			while (null != ServiceLocator<NestPhotonManager>.InstanceOrNull)
			{
				yield return 0;
			}
		}
		photonManager = ServiceLocator<NestPhotonManager>.Instance;
		photonManager.startReadyArchiveBattle(roomId, MonsterOperator.monsterRandSeed, delegate(int errCode)
		{
			if (isWaitPhoton)
			{
				isWaitPhoton = false;
			}
		});
	}

	/// <summary>
	/// Without a manager there is nothing to cancel, so the wait flag is cleared directly.
	/// </summary>
	private void cancelBattleConnectPhoton()
	{
		NestPhotonManager instanceOrNull = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		if (null != instanceOrNull)
		{
			instanceOrNull.cancelReadyArchiveBattle();
		}
		else
		{
			isWaitPhoton = false;
		}
	}

	/// <summary>
	/// Fast-forwards a live view to the room's frame: with no skip needed it ends at once,
	/// otherwise it mutes sound, runs at the device speed until the frame count reaches the start
	/// frame minus that speed (1000 - 8 = 992), then restores speed 1 and sound. A lost connection
	/// cancels the skip; the Photon manager must exist.
	/// </summary>
	private IEnumerator waitStartLiveView()
	{
		NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
		isWaitPhoton = true;
		PoliticMapBattle battle = ServiceLocator<PoliticMap>.Instance.Battle;
		if (!photonManager.IsNeededSkipToLiveViewStartFrame())
		{
			isWaitPhoton = false;
			yield break;
		}
		enableSoundAndVoice(isEnable: false);
		float gameSpeed = getGameSpeedFromDeviveSpec();
		battle.setBattleSpeed(gameSpeed);
		int startFrame = photonManager.LiveViewStartFrame;
		int skipFrame = startFrame - (int)gameSpeed;
		while (battle.FrameCount < skipFrame)
		{
			if (photonManager.ConnectState == NestPhotonPeerListener.State.None)
			{
				cancelSkipLiveView(LiveViewCancelType.NetworkDisconnect, null);
				yield break;
			}
			yield return 0;
		}
		battle.setBattleSpeed(1f);
		enableSoundAndVoice(isEnable: true);
		isWaitPhoton = false;
	}

	/// <summary>
	/// Returns the fixed skip speed of 8.
	/// </summary>
	private float getGameSpeedFromDeviveSpec()
	{
		return 8f;
	}

	/// <summary>
	/// An empty name is skipped; a null name is not equal to string.Empty and is passed to addBoss.
	/// </summary>
	public void createBoss(string name)
	{
		if (string.Empty != name)
		{
			PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
			instance.MonsterManager.addBoss(name);
		}
	}

	/// <summary>
	/// Subscribed in setup; mirrors the viewer's experience and wallet changes onto the map HUD
	/// gauges, and other change ids are ignored.
	/// </summary>
	private void onResourceChange(UserStatus.ChangeEvent evt)
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		switch (evt.Id)
		{
		case UserStatus.Change.Exp:
			instance.Hud.PlayerGauge.Exp = evt.UserStatus.Exp;
			break;
		case UserStatus.Change.LocalWalletValueMana:
			instance.Hud.ManaGauge.ValueL = evt.Wallet.Value;
			break;
		case UserStatus.Change.LocalWalletMaxMana:
			instance.Hud.ManaGauge.MaxL = evt.Wallet.Capacity;
			break;
		case UserStatus.Change.LocalWalletValueGold:
			instance.Hud.GoldGauge.ValueL = evt.Wallet.Value;
			break;
		case UserStatus.Change.LocalWalletMaxGold:
			instance.Hud.GoldGauge.MaxL = evt.Wallet.Capacity;
			break;
		case UserStatus.Change.LocalWalletValueGran:
			instance.Hud.GranGauge.ValueL = evt.Wallet.Value;
			break;
		case UserStatus.Change.LocalWalletMaxGran:
			instance.Hud.GranGauge.MaxL = evt.Wallet.Capacity;
			break;
		case UserStatus.Change.LocalWalletValueGem:
			instance.Hud.GemGauge.ValueL = evt.Wallet.Value;
			break;
		}
	}

	/// <summary>
	/// Coop sync events re-run the score check; the argument is not used.
	/// </summary>
	private void onCoopSync(int d)
	{
		checkCurrentScore();
	}

	private void debugLog(string str)
	{
		if (isOutputLog_)
		{
		}
	}

	/// <summary>
	/// Only live pvp modes and global raid quests record anything on pause; on pause it writes
	/// "pauseflug" plus either the destroy ratio and clear rank, or, for global raids, btl_start_at
	/// to PlayerPrefs. Resuming writes nothing.
	/// </summary>
	private void OnApplicationPause(bool pause)
	{
		bool ignorePause = true;
		bool isGlobalRaidBattle = false;
		switch (mapMode_)
		{
		case PoliticMap.MapMode.PvpBattle:
		case PoliticMap.MapMode.GuildPvpBattle:
		case PoliticMap.MapMode.MiniRankingPvpBattle:
		case PoliticMap.MapMode.RevengeBattle:
			ignorePause = false;
			break;
		case PoliticMap.MapMode.QuestBattle:
			if (Singleton<PoliticQuestSettings>.Instance.IsGlobalRaid)
			{
				isGlobalRaidBattle = true;
				ignorePause = false;
			}
			break;
		}
		if (ignorePause)
		{
			return;
		}
		if (pause)
		{
			PlayerPrefs.SetString("pauseflug", "true");
			int clearRank = BattleHud.getClearRank();
			float destroyRatio = BattleHud.DestroyRatio;
			if (!isGlobalRaidBattle)
			{
				PlayerPrefs.SetString("destryratio", destroyRatio.ToString());
				PlayerPrefs.SetString("clearrank", clearRank.ToString());
			}
			else
			{
				PlayerPrefs.SetString("btl_start_at", btl_start_at);
			}
		}
	}
}
