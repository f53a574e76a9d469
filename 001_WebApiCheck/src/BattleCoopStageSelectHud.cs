/*
 * Shows a map of one area's co-op stages, lets the player pick a stage, and then opens the room
 * selection HUD. create instantiates the prefab. setup then fills the title and button texts,
 * swaps the background, hooks the button once, and rebuilds one marker per stage-list entry, with
 * lines joining consecutive markers. Pushing a marker stores it in curMarkerInst_ and stageID and
 * refreshes the detail window. Tapping the button reads that state to build a
 * BattleCoopRoomSelectHud, whose end result goes to the callback passed to setup. setup must have
 * run before any tap, because the tap handler reads questSetting_.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

/** @brief     協力クエストのステージ一覧・選択用HUD
 */
public class BattleCoopStageSelectHud : HudScenePrefab
{
    [SerializeField]
    private BattleQuestBgSnapShotObject bgSnapShotObj_ = null;

    [SerializeField]
    private BattleQuestSelectWindow window_ = null;

    [SerializeField]
    private SpriteText titleText_ = null;
    [SerializeField]
    private SpriteText btnText_ = null;
    [SerializeField]
    private BTButton btn_ = null;

    /// <summary>
    /// Loaded in setup and instantiated once for each stage except the last, to draw the link to
    /// the next marker.
    /// </summary>
    private GameObject lineRenderPrefab_ = null;

    private string areaID = string.Empty;
    private string stageID = string.Empty;
    /// <summary>
    /// Receives the room selection HUD's end type and data. It is read when that HUD ends, so a
    /// later setup call redirects results from an already open room HUD.
    /// </summary>
    private BattleCoopRoomSelectHud.EndCallBack callback = null;
    private Dictionary<string, BattleQuestSelectMarker> markerDic_ = new Dictionary<string, BattleQuestSelectMarker>();
    /// <summary>
    /// Currently pushed marker. createAreaMarker always sets it to the opened stage's marker, and
    /// onPush replaces it.
    /// </summary>
    private BattleQuestSelectMarker curMarkerInst_ = null;
    /// <summary>
    /// Id returned by pushAndroidBackKeyAction when the room HUD opens. It is popped again in that
    /// HUD's end callback.
    /// </summary>
    private int roomSelAndroidBackKeyActID;
    private PoliticQuestSettings questSetting_ = null;
    /// <summary>
    /// Keeps the tap delegate from being added again when setup is called more than once on the
    /// same instance.
    /// </summary>
    private bool btnDelegateAdded_ = false;


    //=========================================================
    // 公開.

    public event Action <BattleCoopStageSelectHud, string> onChangeBattleScene;


    //=========================================================
    // インスタンス管理.

    public static BattleCoopStageSelectHud create()
    {
        // The prefab must carry this component, or core is null.
        GameObject prefab = SceneResources.load <GameObject> ("globalAssets.unity3d", "battleCoopStageSelect");
        GameObject inst   = GameObject.Instantiate(prefab) as GameObject;
        BattleCoopStageSelectHud core = inst.GetComponent <BattleCoopStageSelectHud> ();
        return core;
    }

    public static void destroy(BattleCoopStageSelectHud in_inst)
    {
        if (in_inst != null)
        {
            // Drops all subscribers before the object is destroyed, so no handler keeps a
            // reference to the destroyed HUD.
            in_inst.onChangeBattleScene = null;
            GameObject.Destroy (in_inst.gameObject);
        }
    }

    //=========================================================
    // 公開.

    public bool setup(
            string in_idName,
            string in_questName,
            string in_mapImgIdName,
            string in_btnText,
            PoliticQuestSettings in_qusetSetting,
            Dictionary<string, BattleQuestDataMng.QuestWebApiData> in_questApiDataDic,
            BattleCoopRoomSelectHud.EndCallBack in_callback
        )
    {
        areaID = in_idName;
        titleText_.Text = in_questName;
        btnText_.Text = in_btnText;
        callback = in_callback;

        // 線のプレハブを取得.
        lineRenderPrefab_ = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestSelectLineRender");

        //=========================================================
        // クエストデータ.

        PoliticQuestSettings questSetting = in_qusetSetting;
        // Kept in a field because the button delegate reads it at tap time, not at setup time.
        questSetting_ = questSetting;

        // クエスト背景画像を差し替え.
        bgSnapShotObj_.setDrawSpriteByImgName (in_mapImgIdName);

        // button.
        if (!btnDelegateAdded_)
        btn_.AddInputDelegate(delegate(ref POINTER_INFO ptr)
        {
            // Only a tap reacts. Other pointer events on the button are ignored.
            if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
            {
                // During co-op maintenance the room HUD is never created, and the restarter is
                // notified with the maintenance message and time.
                if (Singleton<MainteAnnounce>.Instance.isMaintenannce (MainteAnnounce.MainteType.Coop)) {
                    ServiceLocator<GameRestarter>.Instance.notifyForce(
                        Singleton<MainteAnnounce>.Instance.Message
                        , Singleton<MainteAnnounce>.Instance.Time
                        , "coop");
                } else {
                    BattleQuestStroyScene.checkInboxBattle(delegate() {
                        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

                        //---------------------------------------------
                        // Hudを作成.

                        BattleCoopRoomSelectHud battleCoopTestHud = BattleCoopRoomSelectHud.create(delegate(BattleCoopRoomSelectHud.EndType type, Hashtable hash) {
                            // Removes the back-key action pushed below, so the back key no longer
                            // targets the closed room HUD.
                            HudMain.Instance.popAndroidBackKeyAction (roomSelAndroidBackKeyActID);

                            if (callback != null) {
                                callback.Invoke (type, hash);
                            }
                        });

                        Quest_stage_listTableAccessor stageListTable = questSetting_.StageListTable;
                        // With no stage table or no selected marker, useBp is left at the room
                        // HUD's own default.
                        if (stageListTable != null && curMarkerInst_ != null)
                        battleCoopTestHud.useBp = stageListTable.getUseBp (curMarkerInst_.setupData.id);
                        // areaID and stageID are read at tap time, so the stage passed is the last
                        // one pushed on the map.
                        battleCoopTestHud.setup(BattleCoopRoomSelectHud.Sequence.Select, areaID, stageID, string.Empty);

                        // Computed in the HUD's own local space before re-parenting and then
                        // reapplied, so it ends up 20 units forward and 36 up under HudRoot.
                        Vector3 pos_ = battleCoopTestHud.transform.localPosition 
                            + (Vector3.forward * 20f)
                            + (new Vector3 (0f, 36f, 0f));

                        battleCoopTestHud.transform.parent = ServiceLocator<HudRoot>.Instance.transform;
                        battleCoopTestHud.transform.localPosition = pos_;

                        roomSelAndroidBackKeyActID = HudMain.Instance.pushAndroidBackKeyAction(battleCoopTestHud.onBackButton);
                    });
                }
            }
        });
        btnDelegateAdded_ = true;


        //---------------------------------------------
        // マーカー.

        foreach (BattleQuestSelectMarker marker in markerDic_.Values) {
            BattleQuestSelectMarker.delete (marker);
        }
        markerDic_.Clear();
        curMarkerInst_ = null;

        createAreaMarker(questSetting, in_questApiDataDic);

        return true;
    }


    //=========================================================
    // プライベート.

    private void createAreaMarker(PoliticQuestSettings in_setting, Dictionary<string, BattleQuestDataMng.QuestWebApiData> in_questApiDataDic)
    {
        // Builds one marker per stage key, chains line renderers between neighbouring markers in
        // sorted order, and selects a starting stage. The starting stage is the first stage
        // without a clear, or the first stage if all are cleared. A marker counts as cleared when
        // its API data has startNum_ above 0. Stages missing from in_questApiDataDic are marked
        // unreleased. Each marker's onPush handler shows that stage's gold, mana, name, number, BP
        // cost and first reward in window_.
        MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;

        // 既存マーカー削除.
        foreach (BattleQuestSelectMarker marker in markerDic_.Values) {
            BattleQuestSelectMarker.delete (marker);
        }

        markerDic_.Clear();

        string rewardMsg = string.Empty;

        Reward01_battle_quest_coopTableAccessor rewardListTable = new Reward01_battle_quest_coopTableAccessor();
        LineRenderer prevLineRenderer = null;
        LineRenderer curLineRenderer = null;

        Quest_stage_listTableAccessor stageListTable = in_setting.StageListTable;

        // Without a stage table no markers are created and the current window contents stay as
        // they are.
        if (stageListTable == null) {
            return;
        }

        List<string> keyList = new List<string>();

        // ステージ順にソートされているか分からないので、IDでソート. とりあえず最後の数字でOKとする.
        foreach (var key in stageListTable.Keys) {
            keyList.Add (key);
        }

        // Only the last character of each key is parsed as an integer. For example, "..._3" sorts
        // after "..._1", and a key not ending in a digit makes int.Parse throw.
        keyList.Sort(delegate(string obj0, string obj1) {
            return int.Parse (obj0.Substring (obj0.Length - 1)) - int.Parse (obj1.Substring (obj1.Length - 1));
        });

        string openedStageId = string.Empty;

        for (int i = 0; i < keyList.Count; i++) 
        {
            string id = keyList[i];

            // マーカーデータセットアップ.
            BattleQuestSelectMarker.SETUP_DATA_ST setupData = new BattleQuestSelectMarker.SETUP_DATA_ST();
            setupData.id    = id;
            setupData.level = stageListTable.getLv(id);
            setupData.isBoss = (stageListTable.getBossName(id) != string.Empty);

            // API data takes priority over the table for clear, new and star state. Its absence
            // alone marks the stage unreleased.
            if (in_questApiDataDic.ContainsKey(id))
            {
                BattleQuestDataMng.QuestWebApiData apiData = in_questApiDataDic [id];
                setupData.bClearFlg     = (apiData.startNum_ > 0);
                setupData.bNewFlg       = apiData.isNew_;
                setupData.starCount     = apiData.startNum_;
                setupData.bUnreleasedFlg = false;
                setupData.isComplete    = ((setupData.starCount == BattleQuestSelectWindow.startObjNum_g) ? true : false);
            }
            else
            {
                setupData.bClearFlg     = false;
                setupData.bNewFlg       = false;
                setupData.starCount     = 0;
                setupData.bUnreleasedFlg = true;
                setupData.isComplete    = false;
            }

            // Keys are checked in sorted order, so the first uncleared one wins.
            if (openedStageId == string.Empty && setupData.bClearFlg == false)
            {
                openedStageId = id;
            }

            // マーカー生成.
            BattleQuestSelectMarker markerInst = BattleQuestSelectMarker.create(setupData);

            markerInst.transform.parent = bgSnapShotObj_.transform;
            markerInst.transform.localPosition = new Vector3((float)stageListTable.getMarkerXPos(id),(float) stageListTable.getMarkerYPos(id), -5f);

            //---------------------------------------------
            // 線のレンダラー生成.

            Vector3 curPos = markerInst.transform.position;
            curPos = new Vector3(curPos.x, curPos.y, curPos.z + 3f);	// 三次円適用の為マーカー位置を強制的に手前にずらす

            curLineRenderer = null;

            // Every marker except the last gets a line whose start is set here and whose end is
            // set when the next marker is placed.
            if (i < stageListTable.Count - 1)
            {
                // The prefab's own local position is kept across the re-parenting, so the line
                // sits at the same offset inside the background.
                GameObject new_line = GameObject.Instantiate(lineRenderPrefab_) as GameObject;
                Vector3 local_pos = new_line.transform.localPosition;
                new_line.transform.parent = bgSnapShotObj_.transform;
                new_line.transform.localPosition = local_pos;

                curLineRenderer = new_line.GetComponent<LineRenderer>();
                curLineRenderer.SetVertexCount(2);
            }

            // For i = 0 the first line only gets its start. For every later i, the previous line
            // is ended at this marker and, if another line exists, it starts here. With three
            // stages, line A runs marker 0 to 1 and line B runs marker 1 to 2.
            if (i < 2) {
                if (i % 2 == 0) {
                    if (curLineRenderer != null) {
                        curLineRenderer.SetPosition(0, curPos);
                    }
                    prevLineRenderer = curLineRenderer;
                } else {
                    prevLineRenderer.SetPosition(1, curPos);
                    if (curLineRenderer != null) {
                        curLineRenderer.SetPosition(0, curPos);
                        prevLineRenderer = curLineRenderer;
                    }
                }
            } else {
                prevLineRenderer.SetPosition(1, curPos);
                if (curLineRenderer != null) {
                    curLineRenderer.SetPosition(0, curPos);
                    prevLineRenderer = curLineRenderer;
                }
            }

            //---------------------------------------------

            markerInst.onPush += (in_markerInst, idName) =>  {
                if(curMarkerInst_ != null)
                {
                    if(curMarkerInst_ == in_markerInst)
                    {
                        return;
                    }
                    curMarkerInst_.pop ();
                }

                SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
                sound.sePlay("nt_sys_000");

                //---------------------------------------------

                curMarkerInst_ = in_markerInst;
                curMarkerInst_.push ();

                stageID = idName;

                BattleQuestDataMng.QuestWebApiData questData = null;

                // Looks up the loop's id captured for this marker. The window is filled the same
                // way as for the opened stage after the loop.
                if (in_questApiDataDic.ContainsKey (id)) {
                    questData = in_questApiDataDic [id];
                    window_.goldNumberText.Text = questData.gold_.ToString();
                    window_.manaNumberText.Text = questData.mana_.ToString();
                } else {
                    window_.goldNumberText.Text = stageListTable.getGold (id).ToString();
                    window_.manaNumberText.Text = stageListTable.getMana (id).ToString();
                }
                window_.questTitleText.Text = stageListTable.getName (id);
                window_.stageNoText.Text = stageListTable.getNo (id);

                window_.bp.Text = string.Format (msgTable_.getMessage ("SystemMsg_BpNeeded"), stageListTable.getUseBp (id));

                rewardMsg = stageListTable.getReward (id);

                // Only the first item id and minimum count of the stage's reward entry are shown,
                // under key "0".
                Hashtable stageReward = new Hashtable {
                    { "0",
                        new Hashtable{
                            { "itemId", rewardListTable.getItemId1(rewardMsg) },
                            { "amount", rewardListTable.getCount1min(rewardMsg) }
                        }
                    },
                };

                window_.iconFree ();
                window_.setIcon (stageReward);

                // The reward icon is grayed only when API data exists and startNum_ is exactly 3.
                if (questData != null && questData.startNum_ == 3) {
                    window_.grayIcon ();
                }
            };

            markerDic_.Add(id, markerInst);
        } // for

        if (openedStageId == string.Empty)
        {
            openedStageId = keyList [0];
        }

        // 表示するデータをセット.
        stageID = openedStageId;
        // Throws if no keys were found, because keyList[0] above would already fail on an empty
        // table.
        BattleQuestSelectMarker openMarkerInst = markerDic_[openedStageId];

        // 現在プッシュステートに設定.
        curMarkerInst_ = openMarkerInst;
        curMarkerInst_.push();
        BattleQuestDataMng.QuestWebApiData openquestData = null;

        // マーカー情報を表示.
        if (in_questApiDataDic.ContainsKey(openedStageId))
        {
            openquestData = in_questApiDataDic[openedStageId];
            window_.goldNumberText.Text = openquestData.gold_.ToString();
            window_.manaNumberText.Text = openquestData.mana_.ToString();
        }
        else
        {
            window_.goldNumberText.Text = stageListTable.getGold(openedStageId).ToString();
            window_.manaNumberText.Text = stageListTable.getMana(openedStageId).ToString();
        }
        window_.questTitleText.Text = stageListTable.getName(openedStageId);
        window_.stageNoText.Text = stageListTable.getNo(openedStageId);

        window_.bp.Text = string.Format(msgTable_.getMessage("SystemMsg_BpNeeded"), stageListTable.getUseBp(openedStageId));

        rewardMsg = stageListTable.getReward(openedStageId);

        Hashtable reward = new Hashtable
        {
            {
                "0",
                new Hashtable {
                            { "itemId", rewardListTable.getItemId1(rewardMsg) },
                            { "amount", rewardListTable.getCount1min(rewardMsg) }
                        }
            },
        };

        window_.iconFree();
        window_.setIcon(reward);

        if (openquestData != null && openquestData.startNum_ == 3)
        {
            window_.grayIcon();
        }
    }


    //=========================================================
    // コルーチン.

    protected override IEnumerator onStart(Hashtable initHash)
    {
        yield return null;
    }

    //=========================================================
    // 静的関数

    private static void debugLog (string str)
    {
    }
}
