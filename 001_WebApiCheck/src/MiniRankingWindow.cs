/*
 * Shows the league ranking popup, with a talking character whose speech bubbles come from a queue
 * of layout-table ids. onStart chooses a RankingTermType from the league state and server flags
 * and builds the full-screen masks. For final-round results it first fetches champion-league vote
 * data over the RPC queue while the window's UI is hidden. setIdInQueue then fills the ranking
 * list and the talk queue, where each id is a base talk id plus a ChampionKind prefix. toNextTalk
 * shows one queued bubble per call, and onMessageButton advances on each tap, then either closes
 * the window or hides the bubble once the queue is empty.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System;

public class MiniRankingWindow : HudScenePrefab
{
    /// <summary>
    /// These values are added to the base talk ids to form layout-table keys. The value from
    /// Champion.GetHighterDigit is cast straight to this type, so a value outside this list matches
    /// no case in setTalkIdInFinalResult and adds nothing to the queue.
    /// </summary>
    private enum ChampionKind
    {
        NormalLeague = 0,                               // 昇格戦なし
        FinalNoJoin = 1000,                             // 決勝戦(1位確定なので、勝負なし)
        FinalJoin = 1100,                               // 決勝戦(勝負による勝敗)
        SecondJoin = 2100,                              // 2回戦
        FirstJoin = 3100,                               // 1回戦
    };

    private enum TalkFirstId
    {
        None = 0,
        Ready = 1,                                      // 開始前
        BattleStart = 11,                               // 開始時
        FinishForNoJoin = 20,                           // 優勝確定囲い込みリーグ終了時
        RecommendWatchReplay = 41,                      // リプレイ映像をオススメ
    };

    private enum RankTalkId
    {
        None = 0,
        FirstPlace = 21,                                // 1位囲い込みリーグ終了時（10名以下）
        SecondPlace = 22,                               // 2位囲い込みリーグ終了時（10名以下）
        ThirdPlace = 23,                                // 3位囲い込みリーグ終了時（10名以下）
        HalfUpperNotTop3 = 24,                          // 上位半分で入賞しなかった場合
        HalfLower = 25,                                 // 下位半分の方
    };

    /// <summary>
    /// Win and Lost get 31 and 32 by implicit increment. With the FinalJoin prefix, for example, a
    /// winning vote gives layout key 1131.
    /// </summary>
    private enum lotteryResultTalkId
	{
        NotVote = 30,               // 自分の得票なし
        Win,                        // 自分の得票1位
        Lost,                       // 自分の得票2位以下
	}

    public enum RankingTermType
    {
        NoneView = 0,
        NewsOfReady = 1,                                // 開始前
        NewsOfOpening= 2,                               // 開始時
        LiveScore = 3,                                  // 速報得点
        FinalResult = 4,                                // 結果確定時
        ChampionLeagueVoteResult = 5,                   // チャンピオンリーグは投票結果
    }

    [SerializeField]
    private Transform rankingListWindow_;               // 大会順位ウィンドウ
    [SerializeField]
    private SpriteText title_;                          // 大会順位ウィンドウタイトル
    [SerializeField]
    private UIScrollList list_;                         // リスト
    [SerializeField]
    private SpriteText footer_;                         // フッター
    [SerializeField]
    private UIButton term_;                             // 大会日程ボタン
    [SerializeField]
    private SpriteText termText_;                       // 大会日程テキスト
    [SerializeField]
    private Transform topObjectRoot_;                   // 自分の総合成績表示場所
    [SerializeField]
    private TalkingMecanimCharacter talkingChr_;        // 演出キャラ
    [SerializeField]
    private GameObject messageRoot_;                    // 演出キャラの前フキダシ
    [SerializeField]
    private SpriteText talkWindowMessage_;              // フキダシのテキスト

    private UIButton talkWindowMaskButton_;
    private UIButton bgMaskButton_;
    private MessageTableAccessor msgTable_;
    Miniranking_layoutTableAccessor layoutTable_;
    /// <summary>
    /// Set once in onStart. Every later branch, including the close rule passed to the bubble mask,
    /// reads it.
    /// </summary>
    private RankingTermType type_;
    /// <summary>
    /// Holds full layout-table ids (prefix plus base id) in display order. setIdInQueue fills it
    /// and toNextTalk takes one id per call.
    /// </summary>
    private Queue<int> talkId_;
    /// <summary>
    /// Set only for FinalResult, from createRankingWindow. Otherwise it stays 0, which
    /// getRankIdInFinalResult treats as having no rank.
    /// </summary>
    private int myRank_;
    /// <summary>
    /// Written only by createRankingWindow. It is later tested so the score popup appears only for
    /// a positive final score.
    /// </summary>
    private int myTotalScore=0;
    /// <summary>
    /// Stays 0 unless the vote fetch returns result 0. A value of 0 makes
    /// enqueueLotteryResultTalkId choose NotVote.
    /// </summary>
    private int myVoteId;

    public static readonly string rankingTermType_g = "rankingTerm";

    override protected IEnumerator onStart(Hashtable initHash)
    {
        var rankingdata = new HashAccessor(initHash);

        var commonData = Singleton<LeagueBattleCommonData>.Instance;
        type_ = getRankingTermType(rankingdata, commonData);
		// No term matched the current state and flags, so the window deletes itself before
		// building anything.
		if(type_ == RankingTermType.NoneView)
		{
            onDelete(null);
            yield break;
        }
		
        var root = ServiceLocator<HudRoot>.Instance;

        // The background mask sits at a -15 z offset while bubbles are shown. A tap on it deletes
        // the whole window.
        var mask = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
        mask.transform.parent = transform;
        mask.transform.localPosition = Vector3.back * 15f;
        mask.transform.localScale = Vector3.one;
        bgMaskButton_ = mask.GetComponent<UIButton>();
        bgMaskButton_.SetSize(root.ScreenWidthHalf * 2f, root.ScreenHeightHalf * 2f);
        bgMaskButton_.CalcSize();
        HudUtil.setButtonDelegate(bgMaskButton_, null, () => { onDelete(null); }, false);
        // A transparent copy of the full-size mask is placed under the bubble root to catch taps
        // that advance the dialogue.
        talkWindowMaskButton_ = Instantiate(bgMaskButton_);
        talkWindowMaskButton_.transform.parent = messageRoot_.transform;
        talkWindowMaskButton_.transform.localPosition = Vector3.forward * 4f;
        talkWindowMaskButton_.transform.localScale = Vector3.one;
        talkWindowMaskButton_.Color = Color.clear;
        // Only NewsOfReady and ChampionLeagueVoteResult close after the last bubble. In both cases
        // setIdInQueue hides the ranking list, so nothing remains to show.
        talkWindowMaskButton_.SetValueChangedDelegate((obj)=> { onMessageButton(type_ == RankingTermType.NewsOfReady || type_ == RankingTermType.ChampionLeagueVoteResult); });

        // Moves the character down by how far the screen's half height exceeds half the base
        // height. For example, a half height 40 units above half the base lowers the character by
        // 40.
        float offsetY = root.ScreenHeightHalf - Configs.baseScreenHeight_g / 2f;
        talkingChr_.gameObject.transform.localPosition -= new Vector3(0, offsetY, 0);
        talkingChr_.setup();

        //チャンピオンリーグ用の、最後のリプレイ再生有無表示をするために投票データを取得してくる。
        HashAccessor voteDetailHa = null;
        // Vote data is fetched only in the champion final round, so the vote-result bubble and the
        // replay recommendation can be chosen.
        if(type_== RankingTermType.FinalResult || type_ == RankingTermType.ChampionLeagueVoteResult) {
			if(commonData.Champion.IsFinalRound()) {
                rankingListWindow_.gameObject.SetActive(false);
                messageRoot_.gameObject.SetActive(false);
                talkingChr_.gameObject.SetActive(false);

                // isWait is a local flag that the RPC callback clears. The loop below waits on it
                // frame by frame, with a blocking panel up and the window's own UI hidden.
                bool isWait = true;
                var panel = ServiceLocator<ConnectingPanel>.Instance;
                panel.onEnable(ConnectingPanel.PanelType.BlockOnly);

                var rpc = ServiceLocator<RpcQueue>.Instance;
                rpc.sequential((object sender) => {
                    var client = (WebApiClient)sender;

                    client.getChampionLeagueVoteData((object result) => {
                        // A null result still ends the wait. voteDetailHa then stays null and
                        // myVoteId stays 0, which later gives the NotVote bubble.
                        if(result == null) {
                            isWait = false;
                            return;
                        }

                        var hash = (Hashtable)result;
                        var ha = new HashAccessor(hash);

                        // The voter's target is read only when the result code is 0, but the
                        // detail is kept whenever a result arrives.
                        if(ha.getInt("result") == 0) {
                            var voteHa = ha.getHashAccessor("vote");
                            myVoteId = voteHa.getInt("target_id");
                        }
                        voteDetailHa = ha.getHashAccessor("detail");

                        isWait = false;
                    });
                });

                while(isWait) {
                    yield return null;
                }

                panel.onDisable();
                rankingListWindow_.gameObject.SetActive(true);
                messageRoot_.gameObject.SetActive(true);
                talkingChr_.gameObject.SetActive(true);
            }
        }

        // The talk queue is built only after the vote data is in, because the final-round branches
        // read myVoteId and voteDetailHa.
        if(!setIdInQueue(rankingdata,commonData,voteDetailHa)) {
            onDelete(null);
			yield break;
		}
        //匿名ランキング表示で入賞したかどうかのフラグをきちんと倒しておく
        var ownStatus = UserDataHolder.Own.Status;
        // The ranker flag is cleared on every final result. It is set again at the end of onStart
        // only for FinalJoin ranks 1 to 10.
        if(type_==RankingTermType.FinalResult) {
			if(ownStatus.IsRankerPlayer) {
                ownStatus.IsRankerPlayer = false;
                ownStatus.ChampionsLeagueRank = 0;
            }
		}

        //整列してすぐにフキダシ表示
        if(!toNextTalk()) {
            bgMaskButton_.transform.localPosition = Vector3.zero;
            messageRoot_.gameObject.SetActive(false);
            talkingChr_.gameObject.SetActive(false);
        }

        yield return null;

        // From here on the Android back key deletes the window. onClose pops this action again.
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => { onDelete(null); });

        int prefix = commonData.Champion.GetHighterDigit();
        var champKind = (ChampionKind)prefix;
        if(type_==RankingTermType.FinalResult && champKind==ChampionKind.FinalJoin) {
            // For example, rank 7 sets IsRankerPlayer and stores 7. Rank 0 or rank 11 leaves the
            // cleared values as they are.
            bool isRanker = (myRank_ > 0 && myRank_ <= 10);
            if(isRanker) {
                ownStatus.IsRankerPlayer = isRanker;
                ownStatus.ChampionsLeagueRank = myRank_;
            }
		}
    }
    private bool setIdInQueue(HashAccessor rankingdata,LeagueBattleCommonData commonData, HashAccessor voteDetailHa) {
		// The tables are cached here for the enqueue helpers and for setRankingListFrameText,
		// which run before any bubble is shown.
		talkId_ = new Queue<int>();
		layoutTable_ = Singleton<Miniranking_layoutTableAccessor>.Instance;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
        
		int prefix = commonData.Champion.GetHighterDigit();
        var champKind = (ChampionKind)prefix;

        switch (type_) {
            case RankingTermType.NewsOfReady:
                {
                    // Before the league starts there is no ranking list, only the run of Ready
                    // bubbles.
                    rankingListWindow_.gameObject.SetActive(false);
                    enqueueTalkId(TalkFirstId.Ready, champKind);
                }
                break;
            case RankingTermType.NewsOfOpening:
                {
                    setRankingListFrameText(rankingdata);
                    createRankingWindow(rankingdata);
                    enqueueTalkId(TalkFirstId.BattleStart, champKind);
                }
                break;
            // Live score shows the list with no bubbles. toNextTalk then finds an empty queue and
            // hides the character.
            case RankingTermType.LiveScore:
                {
                    setRankingListFrameText(rankingdata);
                    createRankingWindow(rankingdata);
                }
                break;
            case RankingTermType.FinalResult:
                {
                    setRankingListFrameText(rankingdata);
                    myRank_ = createRankingWindow(rankingdata);
                    // The number of entries in the server's detail is the member count used for
                    // the top-half or bottom-half decision.
                    setTalkIdInFinalResult(rankingdata["detail"].Count, champKind, myRank_,myVoteId, rankingdata.getHashAccessor("detail"));
                }
                break;
            case RankingTermType.ChampionLeagueVoteResult:
                {
                    rankingListWindow_.gameObject.SetActive(false);
                    // A member count of 0 makes getRankIdInFinalResult return 0 for any rank, so
                    // only the vote-result and replay bubbles can be queued here.
                    setTalkIdInFinalResult(0, champKind, myRank_, myVoteId, voteDetailHa);
                }
                break;
            default:
				{
                    onDelete(null);
                    return false;
                }
        }
        return true;
	}

    private void setRankingListFrameText(HashAccessor rankingdata)
	{
        title_.Text = msgTable_.getMessage("MiniRankingMsg_TopLogin");
        footer_.Text = msgTable_.getMessage("MiniRankingMsg_FooterLogin");
        term_.Text = msgTable_.getMessage("MiniRankingMsg_Period");
		TimeFormatter formatter = Singleton<TimeFormatter>.Instance;
        // The start and end come as Unix times under match, and are formatted as slash-separated
        // year, month, day, hour and minute for the term text.
        DateTime start = ClockTimer.getDateTimeByUnixTime(rankingdata["match"].getLong("start_at"));
        DateTime end = ClockTimer.getDateTimeByUnixTime(rankingdata["match"].getLong("end_at"));
        string startHm = formatter.formatDateTime_YMDHM_slash(start);
        string endHm = formatter.formatDateTime_YMDHM_slash(end);
        termText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_RankingTermInfo"), startHm, endHm);
    }

    private void setTalkIdInFinalResult(int memberCnt, ChampionKind champKind, int ownRank, int myVoteId, HashAccessor rankingDetail) {
        // Ordinary and early rounds get only a rank bubble. Final rounds add the vote-result
        // bubble and then the replay recommendation, in that order.
        switch (champKind)
        {
            case ChampionKind.NormalLeague:
            case ChampionKind.SecondJoin:
            case ChampionKind.FirstJoin:
                enqueueRankTalkId(ownRank, memberCnt, champKind);
                break;
            case ChampionKind.FinalNoJoin:
                enqueueTalkId(TalkFirstId.FinishForNoJoin, champKind);
				enqueueLotteryResultTalkId(myVoteId, rankingDetail, champKind);
				enqueueTalkId(TalkFirstId.RecommendWatchReplay, champKind);
                break;
            case ChampionKind.FinalJoin:
                enqueueRankTalkId(ownRank, memberCnt, champKind);
				enqueueLotteryResultTalkId(myVoteId, rankingDetail, champKind);
				enqueueTalkId(TalkFirstId.RecommendWatchReplay, champKind);
                break;
        }
    }

    private void enqueueTalkId(TalkFirstId talkFirstId, ChampionKind prefixChampKind)
    {
        // Adds consecutive ids for as long as the layout table has a nonzero id for them. For
        // example, if keys 3111 and 3112 exist but 3113 does not, BattleStart with FirstJoin
        // queues 3111 and then 3112.
        int id = (int)talkFirstId + (int)prefixChampKind;
        while (layoutTable_.getId(id.ToString()) != 0)
        {
            talkId_.Enqueue(id);
            id++;
        }
    }

    private void enqueueRankTalkId(int ownRank,int memberCnt,ChampionKind champKind) {
        //順位に応じたフキダシ
        var rankTalkFirstId = getRankIdInFinalResult(ownRank, memberCnt);

		// A base id of 0 means the rank is out of range. Nothing is queued, and no layout row is
		// queued for a missing key either.
		if(rankTalkFirstId != 0) {
            int id_rank = rankTalkFirstId + (int)champKind;
            if (layoutTable_.getId(id_rank.ToString()) != 0) {
                talkId_.Enqueue(id_rank);
            }
        }
    }

    private void enqueueLotteryResultTalkId(int myVoteId,HashAccessor rankingDetail,ChampionKind champKind) {
        var lotteryResult = lotteryResultTalkId.NotVote;

        // With no vote or no detail the result stays NotVote. Otherwise the entry whose viewer_id
        // equals the voted id decides: rank 1 is Win, and any other rank is Lost.
        if(myVoteId != 0 && rankingDetail!=null) {
            for(int i=0;i<rankingDetail.Count;i++) {
                if (rankingDetail[i.ToString()].getInt("viewer_id") == myVoteId) {
					if (rankingDetail[i.ToString()].getInt("rank") == 1) {
                        lotteryResult = lotteryResultTalkId.Win;
					}else {
                        lotteryResult = lotteryResultTalkId.Lost;
                    }
                    break;
                }
            }
        }

        // The bubble is queued only if the layout table has this key. For example, FinalNoJoin
        // with Lost gives key 1032.
        int id_result = (int)lotteryResult + (int)champKind;
        if(layoutTable_.getId(id_result.ToString())!=0) {
            talkId_.Enqueue(id_result);
        }
    }
    
    int getRankIdInFinalResult(int ownRank,int memberCnt) {
        var rankTalkId=0;

        // Ranks below 1 or above the member count get no rank bubble. This is also how a member
        // count of 0 suppresses it.
        if(ownRank<=0||ownRank>memberCnt) {
            return rankTalkId;
        }

        switch(ownRank) {
            case 1:
                rankTalkId = (int)RankTalkId.FirstPlace;
                break;
            case 2:
                rankTalkId = (int)RankTalkId.SecondPlace;
                break;
            case 3:
                rankTalkId = (int)RankTalkId.ThirdPlace;
                break;
            default:
                // The threshold is the member count divided by two, rounded up. With 7 members it
                // is 4, so rank 4 gets the upper-half bubble and rank 5 the lower-half one. With 8
                // members it is also 4.
                int threshold = memberCnt / 2;
                if (memberCnt % 2 != 0) {
                    threshold++;
                }
                if (ownRank <= threshold) {
                    rankTalkId = (int)RankTalkId.HalfUpperNotTop3;
                }else {
                    rankTalkId = (int)RankTalkId.HalfLower;
                }
                break;
        }
        return rankTalkId;
    }

    private RankingTermType getRankingTermType(HashAccessor rankingdata, LeagueBattleCommonData commonData)
    {
        var type = RankingTermType.NoneView;

        // Each state maps to at most one term, and some need a server flag. For example, Open
        // without is_first_view gives LiveScore, and End without is_result_view gives NoneView.
        switch (commonData.State)
        {
            case LeagueBattleCommonData.HoldState.End:
                {
                    if (rankingdata.getBool("is_result_view"))
                    {
                        type = RankingTermType.FinalResult;
                    }
                }
                break;
            case LeagueBattleCommonData.HoldState.Open:
                {
                    if (!rankingdata.getBool("is_first_view"))
                    {
                        type = RankingTermType.LiveScore;
                    }
                    else
                    {
                        type = RankingTermType.NewsOfOpening;
                    }
                }
                break;
            case LeagueBattleCommonData.HoldState.Ready:
                {
                    if (rankingdata.getBool("is_standby_view"))
                    {
                        type = RankingTermType.NewsOfReady;
                    }
                }
                break;
            case LeagueBattleCommonData.HoldState.NoEntry:
                {
					// A vote result is shown only to players in the final round who are not among
					// the survivors, and only when the server asks for the result view.
					if(commonData.Champion.IsNonSurvivalInFinalRound()) {
						if(rankingdata.getBool("is_result_view")) {
                            type = RankingTermType.ChampionLeagueVoteResult;
                        }
					}
                }
                break;
            case LeagueBattleCommonData.HoldState.NoOpen:
            case LeagueBattleCommonData.HoldState.ResultTotaling:
            case LeagueBattleCommonData.HoldState.Matching:
            case LeagueBattleCommonData.HoldState.LoginWindow:
            default:
                {
                    // 何もしない
                }
                break;
        }

        return type;
    }

    void onBackButton()
    {
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
        onDelete(null);
    }

    int createRankingWindow(HashAccessor ha)
    {
        // Detail entries are keyed by index strings "0", "1", and so on. The same keys index the
        // list items in dic.
        var rankingDetail = ha["detail"];
        var detailCount = rankingDetail.Count;

        var go = SceneResources.load<GameObject>("miniRankingWindowObject");
        int ownUserIndex = -1;

        // Listアイテム作成
        var dic = new Dictionary<int, MiniRankingListItem>();
        var rankList = new List<int>();
        for (int i = 0; i < detailCount; ++i)
        {
            var itemGo = GameObject.Instantiate(go) as GameObject;
            var listItem = itemGo.GetComponent<MiniRankingListItem>();
            listItem.init();
            var userData = listItem.setupRankingData(rankingDetail[i.ToString()], LeagueBattleCommonData.HoldState.LoginWindow);

            // Records which entry belongs to this player, so the separate summary row below can be
            // built from it.
            if(userData.IsOwnUser)
			{
                ownUserIndex = i;
            }

            listItem.showRanking();
            dic.Add(i, listItem);

            rankList.Add(i);
        }

        // 順位でソート
        rankList.Sort((x, y) => rankingDetail[x.ToString()].getInt("rank") - rankingDetail[y.ToString()].getInt("rank"));

        for (int i = 0; i < rankList.Count; i++)
        {
            list_.AddItem(dic[rankList[i]].gameObject);
        }

        //自分の総合成績を作る
        var ownItemGo = GameObject.Instantiate(go) as GameObject;
        var OwnListItem = ownItemGo.GetComponent<MiniRankingListItem>();
        OwnListItem.init();
        OwnListItem.setupRankingData(rankingDetail[ownUserIndex.ToString()], LeagueBattleCommonData.HoldState.LoginWindow);
        OwnListItem.showRanking();

        ownItemGo.transform.parent = topObjectRoot_;
        ownItemGo.transform.localPosition = Vector3.zero;

        // The score is kept for the popup in onMessageButton. The returned rank becomes myRank_.
        myTotalScore = rankingDetail[ownUserIndex.ToString()].getInt("score");
        return rankingDetail[ownUserIndex.ToString()].getInt("rank");
    }

    private bool toNextTalk()
    {
        //フキダシが最後の場合、falseが帰ってくる
        if (talkId_.Count == 0)
        {
			return false;
        }

        layoutTable_ = Singleton<Miniranking_layoutTableAccessor>.Instance;
        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        int nextTalkId = talkId_.Dequeue();
        string key = nextTalkId.ToString();
		LeagueBattleCommonData commonData;
		commonData = Singleton<LeagueBattleCommonData>.Instance;
        // Subtracting the champion prefix recovers the base id. For example, 1124 minus 1100 gives
        // 24, whose message is formatted with myRank_.
        int rankTalkId = nextTalkId - commonData.Champion.GetHighterDigit();

        switch (rankTalkId)
        {
            case (int)RankTalkId.HalfUpperNotTop3:
                talkWindowMessage_.Text = StringUtil.format(msgTable_.getMessage(layoutTable_.getMessageId(key)), myRank_);
                break;
            case (int)RankTalkId.HalfLower:
                talkWindowMessage_.Text = StringUtil.format(msgTable_.getMessage(layoutTable_.getMessageId(key)), myRank_);
                break;
            default:
                talkWindowMessage_.Text = msgTable_.getMessage(layoutTable_.getMessageId(key));
                break;
        }
        // Each layout row supplies the eye, mouth and face animation ids and the voice, so every
        // bubble has its own animation and voice.
        playTalkAnim((int)layoutTable_.getEyeAnimId(key), (int)layoutTable_.getMouthAnimId(key),
            (int)layoutTable_.getFaceAnimId(key), layoutTable_.getVoiceId(key));
        return true;


    }

    private void onMessageButton(bool isCloseAfterLastMessage)
    {
        //一つも残ってない場合、falseが帰ってくる
		if(!toNextTalk()) {
            //フキダシウィンドウが最後のウィンドウで、Boolの設定を変えれるようにしておく
            if (isCloseAfterLastMessage)
            {
                onDelete(null);
            }
            else
            {
                // Only a final result with a positive score adds the one-button popup. Other terms
                // just hide the bubble.
                if (type_ == RankingTermType.FinalResult && myTotalScore > 0) {
                    var title = msgTable_.getMessage("MiniRankingMsg_001_Title");
                    var body = msgTable_.getMessage("MiniRankingMsg_001_Body");
                    var ok = msgTable_.getMessage("WindowMsg_OK");
                    commonWindow.pushOneButtonWindow(title, body, ok, null, null, 0f, null, true, false);
                }

                //残ってないけど閉じない場合、マスクを消してフキダシとキャラも消す
                bgMaskButton_.transform.localPosition = Vector3.zero;
		        messageRoot_.gameObject.SetActive(false);
		        talkingChr_.gameObject.SetActive(false);
		    }
		}
        //trueが帰ってきた場合は、次のフキダシが設定されたので何もしない
    }

    private void playTalkAnim(int eyeId, int mouthId, int faceId, string voiceId)
    {
        var command = new TalkingCharacterController.MecanimCommandValue();
        // Eye, mouth and face ids come from the layout row, and the other arguments are fixed.
        command.setAnimeIds(1,
                            eyeId,
                            mouthId,
                            1,
                            faceId);
        talkingChr_.playAnime(1, command);
        ServiceLocator<SoundPlayer>.Instance.voicePlay(voiceId);
    }

    override protected IEnumerator onClose()
    {
        // Pops the back-key action pushed in onStart before the base close runs.
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        return base.onClose();
    }
}
