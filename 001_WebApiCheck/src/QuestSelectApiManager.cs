/*
 * Sends the quest select screen's web API requests through one path. Each public wrapper packs its
 * arguments into an ArrayList and calls call, which counts the request, shows the mini connecting
 * panel and queues a step on RpcQueue. When the queue runs that step, callApiByType looks up the
 * handler for the ApiType, and the handler invokes the matching WebApiClient method with a
 * Responder. Every responder routes to apiResponse, which decrements the shared counter, hides the
 * panel once nothing is pending, and passes a non-null result to the caller's callback as a
 * HashAccessor.
 */
using System;
using System.Collections;
using System.Collections.Generic;

// クエストセレクト画面で使うWebApiをまとめるクラス
public class QuestSelectApiManager
{
    public enum ApiType
    {
        None,
        GetUnlockInfo,
        MiniRankingGetRank,
        QuestGetAreaList,
        QuestGetStageList,
        EventGetAreaList,
        EventGetStageList,
        RaidGetList,
        RaidGetGlobalList,
        RaidCallBoss,
        RaidFinish,
        RaidGlobalResult,
        RaidGlobalCloseReward,
        CoopGetAreaList,
        CoopGetStageList,
    }

    // ApiTypeごとの呼び出しメソッド
    private delegate void ApiFunc(ArrayList param, WebApiClient client, Action<HashAccessor> callback);
    /// <summary>
    /// All 15 ApiType members have an entry; None maps to null, and no wrapper here sends it.
    /// </summary>
    private Dictionary<ApiType, ApiFunc> apiFuncDict_;

    // 返信を待っているAPIの数
    private ApiType waitingResponseApiCount_;

    public QuestSelectApiManager()
    {
        clear();

        // ApiTypeと呼び出すデリゲートを対応付ける
        apiFuncDict_ = new Dictionary<ApiType, ApiFunc>
        {
            { ApiType.None,                     null                             },
            { ApiType.GetUnlockInfo,            callGetUnlockInfo                },
            { ApiType.MiniRankingGetRank,       callMiniRankingGetRank           },
            { ApiType.QuestGetAreaList,         callQuestGetAreaList             },
            { ApiType.QuestGetStageList,        callQuestGetStageList            },
            { ApiType.EventGetAreaList,         callEventGetAreaList             },
            { ApiType.EventGetStageList,        callEventGetStageList            },
            { ApiType.RaidGetList,              callRaidGetList                  },
            { ApiType.RaidCallBoss,             callRaidCallBoss                 },
            { ApiType.RaidFinish,               callRaidFinish                   },
            { ApiType.RaidGetGlobalList,        callGlobalRaidGetList            },
            { ApiType.RaidGlobalResult,         callGlobalRaidResult             },
            { ApiType.RaidGlobalCloseReward,    callGlobalRaidCloseReward        },
            { ApiType.CoopGetAreaList,          callCoopGetAreaList              },
            { ApiType.CoopGetStageList,         callCoopGetStageList             }
        };
    }

    /// <summary>
    /// The pending count is held in an ApiType value and used only as a number: None equals 0, ++
    /// and -- step it, and a request counts as pending while the value is above 0.
    /// </summary>
    public bool isWaitingResponse { get { return waitingResponseApiCount_ > 0; } }
    public void clear()
    {
        // Resets the count without touching the connecting panel; a response still outstanding
        // after this takes the count below 0, which isWaitingResponse treats as idle.
        waitingResponseApiCount_ = ApiType.None;
    }

    public void getUnlockInfo(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.GetUnlockInfo, param, callback);
    }

    public void getMiniRankingRank(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.MiniRankingGetRank, param, callback);
    }

    public void getStoryAreaList(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.QuestGetAreaList, param, callback);
    }

    public void getStoryStageList(string areaId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        // Index 0 must hold the area id string, because the handler casts param[0] back to string.
        param.Add(areaId);
        call(ApiType.QuestGetStageList, param, callback);
    }

    public void getEventAreaList(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.EventGetAreaList, param, callback);
    }

    public void getEventStageList(string areaId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        param.Add(areaId);
        call(ApiType.EventGetStageList, param, callback);
    }

    public void getGlobalRaidList(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.RaidGetGlobalList, param, callback);
    }

    public void getRaidList(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.RaidGetList, param, callback);
    }

    public void callRaidBoss(int raidBossId, int difficultyId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        // raidBossId goes to index 0 and difficultyId to index 1; callRaidCallBoss unboxes them in
        // that order, so both must stay boxed ints.
        param.Add(raidBossId);
        param.Add(difficultyId);
        call(ApiType.RaidCallBoss, param, callback);
    }

    public void raidFinish(int bossManageId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        param.Add(bossManageId);
        call(ApiType.RaidFinish, param, callback);
    }

    public void globalRaidResult(int bossManageId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        param.Add(bossManageId);
        call(ApiType.RaidGlobalResult, param, callback);
    }

    // 報酬受領後使うAPI
    public void globalRaidCloseRewardResult(int bossManageId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        param.Add(bossManageId);
        call(ApiType.RaidGlobalCloseReward, param, callback);
    }

    public void getCoopAreaList(Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        call(ApiType.CoopGetAreaList, param, callback);
    }
    public void getCoopStageList(string areaId, Action<HashAccessor> callback)
    {
        ArrayList param = new ArrayList();
        param.Add(areaId);
        call(ApiType.CoopGetStageList, param, callback);
    }

    // 共通のAPI呼び出し
    private void call(ApiType type, ArrayList param, Action<HashAccessor> callback)
    {
        // Counted before queuing, so isWaitingResponse is already true while the request waits in
        // RpcQueue.
        waitingResponseApiCount_++;

        // 通信中パネルを表示
        var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);

        // RPCキューに通信処理を積む
        var rpcQueue = ServiceLocator<RpcQueue>.Instance;
        // The lambda runs later, when RpcQueue processes it, and captures type, param and callback
        // until then; sender is cast to WebApiClient, so the queue must pass one.
        rpcQueue.sequential((object sender) =>
        {
            WebApiClient client = (WebApiClient)sender;
            callApiByType(type, param, client, callback);
        });
    }

    // ApiTypeに対応するデリゲートを呼び出す
    private void callApiByType(ApiType type, ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        // A type missing from the dictionary would throw KeyNotFoundException, and None would fail
        // when its null entry is invoked.
        ApiFunc func = apiFuncDict_[type];
        func(param, client, callback);
    }

    // API終了時に呼ばれる
    private void apiResponse(object result, Action<HashAccessor> callback)
    {
        // Example: two requests in flight put the count at 2; the first reply leaves 1 and the
        // panel stays, and the second brings it to 0, so onDisable hides the panel.
        waitingResponseApiCount_--;

        if (!isWaitingResponse)
        {
            var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
            connectingPanel.onDisable();
        }

        // A null result still ends the wait but skips the callback, so the caller receives no call
        // at all for it.
        if (result == null)
        {
            return;
        }

        HashAccessor resultHash = null;
        // A non-null result must be a Hashtable; any other type makes this cast throw after the
        // counter has already been lowered.
        resultHash = new HashAccessor((Hashtable)result);

        if (callback != null)
        {
            callback(resultHash);
        }
    }

    private void callGetUnlockInfo(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        // Each handler builds its own Responder around the caller's callback, so requests in
        // flight at the same time keep their callbacks apart.
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.getBattleUnlockInfo(responder);
    }

    private void callMiniRankingGetRank(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.getMiniRankingRank(responder);
    }

    private void callQuestGetAreaList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.battleQuestAreaList(responder);
    }

    private void callQuestGetStageList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.battleQuestAreaStageList((string)param[0], responder);
    }

    private void callEventGetAreaList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.battleEventList(responder);
    }

    private void callEventGetStageList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.battleEventStageList((string)param[0], responder);
    }

    private void callGlobalRaidGetList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.globalRaidGetList(responder);
    }

    private void callRaidGetList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.raidGetList(responder);
    }

    private void callRaidCallBoss(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.raidCallBoss((int)param[0], (int)param[1], responder);
    }

    private void callRaidFinish(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        var clockTimer = ServiceLocator<ClockTimer>.Instance;
        // Sends the boss manage id with fixed -1 and null arguments, plus the server time read
        // when the queued step runs rather than when raidFinish was called.
        client.raidFinish((int)param[0], -1, (Hashtable)null, (Hashtable)null, (Hashtable)null, clockTimer.ServerSec, responder);
    }

    private void callGlobalRaidResult(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        var clockTimer = ServiceLocator<ClockTimer>.Instance;
        // As in callRaidFinish, the server time is taken when this queued step runs.
        client.globalRaidResult((int)param[0], -1, null, null, clockTimer.ServerSec, responder);
    }
    
    // 報酬受領後使うAPI
    private void callGlobalRaidCloseReward(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.globalRaidGetCloseReward((int)param[0], responder);
    }

    private void callCoopGetAreaList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.coopQuestAreaList(responder);
    }

    private void callCoopGetStageList(ArrayList param, WebApiClient client, Action<HashAccessor> callback)
    {
        var responder = new WebApiClient.Responder((obj) => { this.apiResponse(obj, callback); });
        client.coopQuestAreaStageList((string)param[0], responder);
    }
}
