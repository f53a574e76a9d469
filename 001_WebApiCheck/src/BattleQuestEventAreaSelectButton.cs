/*
 * Wraps a BattleSelectButtonBase with a countdown to an end time given as a Unix time. setup
 * creates the base button under the marker object and moves the time frame onto the button
 * background. Each frame, until the button is disabled, the remaining time is formatted and shown.
 * onOverTime is raised once that time has passed.
 */
using UnityEngine;
using System.Collections;
using System;

public class BattleQuestEventAreaSelectButton : MonoBehaviour {
    public Action onOverTime = null;
    private BattleSelectButtonBase btnBase_ = null;

    [SerializeField]
    private GameObject btnMarkerObj_ = null;

    [SerializeField]
    private GameObject timeFrameObj_ = null;
    [SerializeField]
    private SpriteText restTime_ = null;
    [SerializeField]
    private SpriteText restText_ = null;

    private long dateTime_ = 0;
    private string textResidue_ = string.Empty;


    //=========================================================
    // プロパティ.

    public BattleSelectButtonBase btnBaseInst
    {
        get
        {
            return btnBase_;
        }
    }


    //=========================================================
    // インスタンス管理.

    public static GameObject createPrefab()
    {
        return (SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestEventAreaSelectBtn"));
    }

    /// <summary>
    /// Returns null when no prefab is given or setup reports failure. The instantiated prefab must
    /// carry this component.
    /// </summary>
    public static BattleQuestEventAreaSelectButton createInst(GameObject in_btnPrefab, GameObject in_btnBasePrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup, long in_unixTime)
    {		
        if (in_btnPrefab == null)
        {
            return null;
        }

        GameObject wrkObj = GameObject.Instantiate(in_btnPrefab) as GameObject;
        BattleQuestEventAreaSelectButton wrkBtnInst = wrkObj.GetComponent<BattleQuestEventAreaSelectButton>();

        if (! wrkBtnInst.setup(in_btnBasePrefab, in_baseSetup, in_unixTime))
        {
            return null;
        }

        return wrkBtnInst;
    }

    public static BattleQuestEventAreaSelectButton createInst(GameObject in_btnBasePrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup, long in_unixTime)
    {
        return createInst(createPrefab(), in_btnBasePrefab, in_baseSetup, in_unixTime);
    }


    /// <summary>
    /// setup expects btnMarkerObj_, timeFrameObj_ and a UIListItemContainer to be present. It
    /// refreshes the time once, so the text is correct before the first Update.
    /// </summary>
    public bool setup(GameObject in_btnPrefab, BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup, long in_unixTime)
    {		
        //---------------------------------------------
        // ボタン生成.

        btnBase_ = BattleSelectButtonBase.createInst(in_btnPrefab, in_baseSetup);
        btnBase_.transform.parent = btnMarkerObj_.transform;
        btnBase_.transform.localPosition = Vector3.zero;

        GetComponent<UIListItemContainer>().AddChild(btnBase_.gameObject);
        Vector3 local_pos = timeFrameObj_.transform.localPosition;
        // The time frame keeps its local offset but now moves with the button background.
        timeFrameObj_.transform.parent = btnBase_.bg.transform;
        timeFrameObj_.transform.localPosition = local_pos;

        dateTime_ = in_unixTime;
        hideButtonOverTime ();
        MessageTableAccessor msgTable_ = Singleton<MessageTableAccessor>.Instance;
        restText_.Text = msgTable_.getMessage ("SystemMsg_Residue");

        return true;
    }


    //=========================================================
    // ゲームループ

    void Update()
    {
        // A disabled button stops refreshing, so onOverTime is no longer raised from here.
        if (btnBase_.bg.controlState == UIButton.CONTROL_STATE.DISABLED)
        {
            return;
        }

        hideButtonOverTime ();
    }


    //=========================================================
    // プライベート関数.

    /** 終了時間になったらボタン削除.
     */
    private void hideButtonOverTime()
    {
        string restTime = TimeFormatter.Instance.formatTimeSpan_DH_to_S(
            ClockTimer.getDateTimeByUnixTime(dateTime_) - 
            ServiceLocator<ClockTimer>.Instance.ServerDate, true);

        restTime_.Text = restTime;

        // Seconds left until the end time. For example, an end time 90 s after server time gives
        // 90. Once past it, the value is negative and onOverTime fires on every refresh while the
        // button stays enabled.
        long sec = dateTime_ - ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate);

        if (sec < 0)
        {
            if (onOverTime != null) {
                onOverTime ();
            }
        }
        else if (sec > 60 * 60 * 24 * 256) // とりあえず適当。
        {
            timeFrameObj_.gameObject.SetActive (false);
        }
        else
        {
            timeFrameObj_.gameObject.SetActive (true);
        }

        // An empty formatted time disables the button with the gray style, which also stops Update
        // from refreshing.
        if (string.IsNullOrEmpty(restTime) == true) {
            HudRoot.SetUIBtnControlStateByDisabledGrayColor (btnBase_.bg, UIButton.CONTROL_STATE.DISABLED);
        }
    }

    /// <summary>
    /// Pushes the story scene prefab with the quest type set to Event, using
    /// pushScenePrefab_invisiblePrev.
    /// </summary>
    private void pushEventScene()
    {
        PoliticQuestSettings politicQuestSettings = Singleton<PoliticQuestSettings>.Instance;

        var wrkData = new Hashtable
        {
            { BattleQuestStroyScene.questTypeKey_g,		PoliticQuestSettings.QuestType.Event},
        };


        GameObject wrkObj = BattleQuestStroyScene.createPrefab();
        ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(wrkObj, wrkData, null, null);
    }
}
