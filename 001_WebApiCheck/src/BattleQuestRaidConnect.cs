/*
 * Runs the client side of joining a global raid boss, from the battle-point check to loading the
 * battle map. setup starts the setupData coroutine, which checks battle points, calls the raid
 * entry API for a local room id, resets and reconnects the Photon manager (with an extra
 * load-balancer pass when one is used), and waits until the join callback sets isJoined. startRaid
 * and startBattle then check maintenance and the escape time before loading the preset map.
 * Meanwhile FixedUpdate acts as a join timeout, and raidDead and serverTimeOut end the flow with a
 * one-button message window.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BattleQuestRaidConnect : MonoBehaviour
{
	private delegate void CommonWndEndCallBackFunc();
    private int bossId_;
    /// <summary>
    /// Stays -1 until the entry API response supplies local_room_id; it is passed to both the
    /// load-balancer join and joinRaidBoss.
    /// </summary>
    private int localRoomId_ = -1;

    private string bossLevelMasterId;
    private bool deadFlag;
    private int level;
    /// <summary>
    /// Compared against ClockTimer.ServerSec, so it holds server seconds; zero until setupData
    /// copies the boss's EndAt.
    /// </summary>
    private long escapeTime;
    private float photonElapsedTime_ ;
    /// <summary>
    /// Seconds FixedUpdate waits for a join before treating the connection as timed out.
    /// </summary>
    private float photonIntervalTime= 10.0f;
    private int useBp;
    private MessageTableAccessor msgTable_;
    public readonly int MaxUsers = 300;
    private bool requireJoin_;
    private bool isJoined;
    private bool isDestroyed_;
    private bool isFinished;
    private Dictionary<int, UIListItemContainer> userIds;
    private System.Action callback_;
    private enum RaidDeadType
    {
        Dead,
        Escape,
        EntryMax,
        UserEntryMax,
        Other,
    }

    public void suicide()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Clears the Photon delegates before destroying the object, so the join callback cannot reach
    /// a destroyed component. Coroutines on this component stop with it.
    /// </summary>
    public void destroy()
    {
        requireJoin_ = false;
        Disconnect(true);
        UnityEngine.Object.Destroy(gameObject);
        isDestroyed_ = true;
    }

    /// <summary>
    /// Registered by connectServer as the join response handler; setting isJoined releases the last
    /// wait loop in setupData and stops the FixedUpdate timeout.
    /// </summary>
    private void delJoinRoomSuccess(long hpL, Dictionary<int, string> userdata, byte[] weakPointNodeIds, int brokenPartsCount)
    {
        isJoined = true;
    }

    /// <summary>
    /// Setting ClearPhotonManagerWhenDisconnectedOrTimeout flags the manager for clearing;
    /// setupData relies on this when it waits for the service to disappear.
    /// </summary>
    private void Disconnect(bool clearDelegate = false)
    {
        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;

        if (photonManager != null)
        {
            photonManager.disconnect(false);
            photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;

            if (clearDelegate)
            {
                photonManager.clearDelegate();
            }
        }

        isJoined = false;
    }

    private bool connectServer()
    {
        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.Instance;
        photonManager.ResJoinRaidBossDel_ = delJoinRoomSuccess;

        return photonManager.connect();
    }

    private bool connectLBServer(NestPhotonManager photonManager)
    {
        return photonManager.connectLB();
    }

    /// <summary>
    /// Setting isFinished stops the FixedUpdate timeout. Other reuses the EntryMax message keys.
    /// The delegates are left in place and the object is not destroyed here.
    /// </summary>
    private void raidDead(RaidDeadType type = RaidDeadType.Dead)
    {
        deadFlag = true;
        isFinished = true;

        string title = string.Empty;
        string message = string.Empty;

        switch (type)
        {
        case RaidDeadType.Dead:
            title = msgTable_.getMessage("WindowMsg_196_Title");
            message = msgTable_.getMessage("WindowMsg_196_Body");
            break;
        case RaidDeadType.Escape:
            title = msgTable_.getMessage("WindowMsg_169_Title");
            message = msgTable_.getMessage("WindowMsg_169_Body");
            break;
        case RaidDeadType.EntryMax:
            title = msgTable_.getMessage("WindowMsg_269_Title");
            message = msgTable_.getMessage("WindowMsg_269_Body");
            break;
        case RaidDeadType.UserEntryMax:
            title = msgTable_.getMessage("WindowMsg_464_Title");
            message = msgTable_.getMessage("WindowMsg_464_Body");
            break;
        case RaidDeadType.Other:
            title = msgTable_.getMessage("WindowMsg_269_Title");
            message = msgTable_.getMessage("WindowMsg_269_Body");
            break;
        }

        Disconnect();

        UIManager.instance.UnlockInput();
        // The window's close handler does nothing, so no further step follows the message.
        commonWindow.pushOneButtonWindow(title, message, msgTable_.getMessage("WindowMsg_OK"), null, delegate (Hashtable winHash) { }, 0.0f, null, true);
    }

    /// <summary>
    /// Used both for a failed entry response and for the FixedUpdate timeout; it ends with destroy,
    /// so the running setupData coroutine stops.
    /// </summary>
    private void serverTimeOut()
    {
        var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onDisable();

        isFinished = true;
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

        UIManager.instance.UnlockInput();

        string endRaidTitle = msgTable_.getMessage("WindowMsg_601_Title");
        string endRaidBody = msgTable_.getMessage("WindowMsg_602_Body");
        commonWindow.pushOneButtonWindow(endRaidTitle, endRaidBody, Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK"), null, delegate (Hashtable winHash) { }, 0.0f, null, true);

        destroy();
    }


    public void setup(QuestSelectDataHolder.GlobalRaidbossData data, System.Action missCallback)
    {
        photonElapsedTime_ = 0.0f;
        isFinished=false;
        useBp = data.UseBp;

        // Called when the flow is abandoned: by the FixedUpdate timeout and when the battle-point
        // purchase fails.
        callback_ = missCallback;

        StartCoroutine(setupData(data));
    }

    public IEnumerator setupData(QuestSelectDataHolder.CalledRaidbossData bossData)
    {
        UIManager.instance.LockInput();

        UserDataHolder.Own.Status.BattlePoint.Use = useBp;
        int bp_n = useBp;

        bool isRecoverSuccess = false;
        bool isBPCheck = false;

        UserBattlePoint bp = UserDataHolder.Own.Status.BattlePoint;
        bool needWait = false;

        // Not enough battle points: input is unlocked so the purchase window can be used, and the
        // wait below holds until its result arrives.
        if (bp_n > bp.Total)
        {
            needWait = true;
            MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
            UIManager.instance.UnlockInput();
            string body_str = StringUtil.format(msgTA.getMessage("WindowMsg_136_Body"), UserDataHolder.Own.Status.BattlePoint.FullRecoveryGem);

            StartCoroutine(UserBattlePoint.waitBuyFullBpFlow(msgTA.getMessage("WindowMsg_136_Title"), body_str, (bool result) =>
            {
                isRecoverSuccess = result;
                isBPCheck = true;
                if (isBPCheck)
                {
                    if (!isRecoverSuccess)
                    {
                        // On failure needWait stays true, so the loop below keeps yielding until
                        // destruction stops the coroutine.
                        destroy();
                        callback_();
                        return;
                    }
                    UIManager.instance.LockInput();
                    needWait = false;
                }
            }));
        }

        while (needWait)
        {
            yield return null;
        }

        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        UIManager.instance.LockInput();
        needWait = true;

        // The RPC answers through a callback, so needWait is raised again and polled. A non-zero
        // result goes to serverTimeOut and leaves needWait set.
        ServiceLocator<RpcQueue>.Instance.sequential((x) =>
        {
            WebApiClient rpc = (WebApiClient)x;
            rpc.globalRaidEntry(bossData.ManageId, (obj) =>
            {
                HashAccessor hash = new HashAccessor((Hashtable)obj);

                int returnValue = hash.getInt("result");
                if (returnValue != 0)
                {
                    serverTimeOut();
                    return;
                }

                Hashtable bossInfoHash = hash.getHash("boss_info");
                HashAccessor bossInfoHa = new HashAccessor(bossInfoHash);
                localRoomId_ = bossInfoHa.getInt("local_room_id");

                needWait = false;
            });
        });

        while (needWait)
        {

            yield return null;
        }


        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Connecting);

        bossId_ = bossData.ManageId;
        level = bossData.Level;
        escapeTime = bossData.EndAt;
        bossLevelMasterId = bossData.BossParamId;

        long serverTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
        long remainTime = escapeTime - serverTime;

        // Unlike startRaid, this check has no escapeTime != 0 guard: an end time equal to or
        // before server time counts as escaped.
        if (remainTime <= 0) {
            raidDead(RaidDeadType.Escape);
            yield break;
        }


        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        // A manager left from an earlier session is disconnected, and the coroutine waits until
        // the service locator no longer returns it before fetching the instance again.
        if (photonManager != null)
        {
            photonManager.disconnect(false);
            photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
            while (ServiceLocator<NestPhotonManager>.InstanceOrNull != null)
            {
                yield return null;
            }
        }

        photonManager = ServiceLocator<NestPhotonManager>.Instance;
        // With a load balancer, the client first connects, joins the game to learn its room, then
        // fully disconnects before the direct connection below.
        if (photonManager.isLoadBalancer())
        {
            connectLBServer(photonManager);
            while (photonManager.ConnectState != NestPhotonPeerListener.State.Connected)
            {
                yield return null;
            }

            photonManager.joinGameLB(bossId_, localRoomId_, NestPhotonPeerListener.RoomType.Raid);

            while (photonManager.LBJoinGameState != NestPhotonPeerListener.LBJoinGameState.Joined)
            {
                yield return null;
            }
            photonManager.disconnect(false);
            while (photonManager.ConnectState != NestPhotonPeerListener.State.Disconnected)
            {
                yield return null;
            }
        }
        // This also installs delJoinRoomSuccess, which is the only code here that sets isJoined.
        connectServer();
        while (photonManager.ConnectState != NestPhotonPeerListener.State.Connected)
        {
            yield return null;
        }

        // A join request is sent only from Left. In the other states the coroutine just waits for
        // the join response.
        switch (photonManager.JoinState)
        {
            case NestPhotonPeerListener.JState.Left:
                photonManager.joinRaidBoss(bossId_, localRoomId_, false);
                break;
            case NestPhotonPeerListener.JState.Joinning:
            case NestPhotonPeerListener.JState.Joined:
            case NestPhotonPeerListener.JState.Leaving:
            default:
                break;
        }

        while (!isJoined)
        {
            yield return null;
        }

        connectingPanel.onDisable();
        startRaid();
    }

    void startRaid()
    {
        if (Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Raid))
        {
            ServiceLocator<GameRestarter>.Instance.notifyForce(Singleton<MainteAnnounce>.Instance.Message, Singleton<MainteAnnounce>.Instance.Time, "raid");
            return;
        }

        long serverTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
        long remainTime = escapeTime - serverTime;

        // An escapeTime of 0 means no end time, so only a set, past time ends the raid here.
        if (escapeTime != 0 && remainTime < 0)
        {
            raidDead(RaidDeadType.Escape);
            return;
        }

        startBattle();
    }

    void startBattle()
    {
        long serverTime = ServiceLocator<ClockTimer>.Instance.ServerSec;
        long remainTime = escapeTime - serverTime;

        // Repeats the escape check without a message, since startRaid has just shown one on this
        // path.
        if (escapeTime != 0 && remainTime < 0)
        {
            return;
        }

        PoliticMapLoader mapLoader = ServiceLocator<PoliticMapLoader>.Instance;

        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (photonManager != null) {
            // Clears the join delegate now that the room is joined, so later responses no longer
            // call back into this object.
            photonManager.clearDelegate();
        }

        PoliticQuestSettings mapSetting = Singleton<PoliticQuestSettings>.Instance;
        mapSetting.setup(PoliticQuestSettings.QuestType.Raid, PoliticQuestSettings.ArchiveBattleType.None);
        mapSetting.RaidBossId = bossId_;
        mapSetting.LocalRoomId = localRoomId_;
        mapSetting.RaidBossMasterId = bossLevelMasterId;
        mapSetting.RaidBossLevel = level;
        mapSetting.RaidBossEscapeTime = escapeTime;
        //ボスレイドフラグをオンにする
        mapSetting.IsGlobalRaid = true;

        mapSetting.setRaidStageId(bossLevelMasterId);

        // The completion callback tears down the current HUD and scenes and destroys this object
        // once the map has loaded.
        mapLoader.loadFromPresetMap(mapSetting, () =>
        {
            HudMain.Instance.clearLayout();
            ServiceLocator<SceneManager>.Instance.removeAll();

            HudMain.Instance.CallbackHolder.BattleMenuEndCallback(null);

            HudMain.Instance.BldgEventMenu.clearButtons();
            HudMain.Instance.clearAndroidBackKeyAction();

            suicide();

            UIManager.instance.UnlockInput();

            // setupData calls LockInput more than once and only one UnlockInput follows here, so
            // the block flag and lock count are reset outright.
            UIManager.instance.blockInput = false;
            UIManager.instance.InputLockCount = 0;
        }, null);

    }

    void Awake()
    {
        isDestroyed_ = false;
    }

    /// <summary>
    /// Waits for any running fade to finish before starting a new one, targeting 0 over sec
    /// seconds.
    /// </summary>
    public IEnumerator fadeout(float sec)
    {
        Fader fader = ServiceLocator<Fader>.Instance;
        while (fader.IsRunning)
        {
            yield return null;
        }

        fader.play(0.0f, sec, true);
    }

    public IEnumerator fadein(float sec)
    {
        Fader fader = ServiceLocator<Fader>.Instance;
        // Sets the fade colour to white before fading toward 1. After it completes, input stays
        // locked until resource unloading reports back.
        fader.setColor(255.0f, 255.0f, 255.0f);
        while (fader.IsRunning)
        {
            yield return null;
        }

        fader.play(1.0f, sec, true, () =>
        {
            UIManager.instance.LockInput();

            RegularGarbageCollector garbageCollector = ServiceLocator<RegularGarbageCollector>.Instance;
            garbageCollector.unloadResources(() =>
            {
                UIManager.instance.UnlockInput();
            }, true);
        });
    }

    /// <summary>
    /// Counts only while unfinished, not joined, under the interval and not yet escaped. Before
    /// setupData sets escapeTime it is 0, so the difference is negative and nothing is counted.
    /// With a fixed step of 0.02 s, about 500 steps reach 10 s. The elapsed-time condition then
    /// fails, so the timeout fires only once.
    /// </summary>
    void FixedUpdate()
    {
        if ((!isFinished) && (!isJoined) && (photonElapsedTime_ < photonIntervalTime ) && (escapeTime - ServiceLocator<ClockTimer>.Instance.ServerSec) >= 0 )
        {
            photonElapsedTime_ += Time.deltaTime;
            if (photonElapsedTime_ >= photonIntervalTime)
            {
                StartCoroutine(fadeout(0f));
                serverTimeOut();
                callback_();

            }
        }
    }
}
