/*
 * Builds one raid-quest entry for a list, wrapping a BattleSelectButtonBase in one of two modes.
 * In the live mode it shows an HP gauge and a countdown to the withdrawal deadline. In the history
 * mode it shows a win or lose result and end texts. The static createInst overloads instantiate
 * the prefab and call the matching setup. Each setup creates the base button, nests it under the
 * marker, registers it with the list container and moves the overlay widgets onto the base's bg.
 * Update then refreshes the countdown against the server clock, grays the button out when the text
 * is empty, and raises onTimeup for live entries.
 */
using UnityEngine;
using System;

public class BattleQuestRaidAreaSelectButton : MonoBehaviour
{
	// メンバ変数.
	private BattleSelectButtonBase btnBase_;

	[SerializeField] private GameObject btnMarkerObj_;	// レイドのマーカーを付けるオブジェクト.
	[SerializeField] private GameObject timeFrameObj_;	// 撤退時間の表示フレーム
	[SerializeField] private BTButton hpGauge_;		// HPゲージ
	[SerializeField] private BTButton hpGaugeFrame_;	// HPゲージの枠
	[SerializeField] private SpriteText hpText_;		// HPゲージのテキスト
	[SerializeField] private SpriteText restTime_;	// 撤退時間(残り)
	[SerializeField] private SpriteText restText_;	// '残り'のテキスト.
	[SerializeField] private SpriteText resultText_;	// 結果のテキスト.
	[SerializeField] private SpriteText endedDateText_;	// 終了時間(履歴).
	[SerializeField] private SpriteText endedDescText_;	// 消滅テキスト(履歴).

    /// <summary>
    /// Withdrawal deadline, set only by the live setup from a Unix time. In history mode it keeps
    /// its default DateTime value.
    /// </summary>
    private DateTime dateTime_;
    //-------------------------------------------------------------------------------
    //! タイムアップイベント登録
    //-------------------------------------------------------------------------------
    private System.Action blc;
    public event Action onTimeup
    {
        add
        {
            this.blc += value;
        }
        remove
        {
            this.blc -= value;
        }
    }

	public BattleSelectButtonBase btnBaseInst
	{
		get { return btnBase_; }
	}

    public bool isTimeUp
    {
        get {
            // クエストが消滅していたら、タイムアップ.
            if((dateTime_ - ServiceLocator<ClockTimer>.Instance.ServerDate).Ticks <= 0)	return true;
            return false;
        }
    }

	/// <summary>
	/// True after the history setup and false after the live setup; when true, Update never raises
	/// the timeup event.
	/// </summary>
	public bool isHistory{
		get;
		set;
	}

	/**
		プレファブ生成.
	*/
	public static GameObject createPrefab()
	{
		// Loads the default button prefab from the global asset bundle; the two shorter createInst
		// overloads rely on it.
		return SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestRaidAreaSelectBtn");
	}


	//-------------------------------------------------
	/** インスタンス生成 */
	//-------------------------------------------------
	public static BattleQuestRaidAreaSelectButton createInst(
		GameObject in_btnPrefab,
		GameObject in_btnBasePrefab,
		BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup,
		int in_maxhp,
		int in_hp,
		long in_unixTime)
	{
		// A missing prefab yields null, as does a failed setup below, so callers must check the
		// result.
		if (in_btnPrefab == null) return null;

		GameObject go_result= Instantiate(in_btnPrefab) as GameObject;
		BattleQuestRaidAreaSelectButton result= go_result.GetComponent<BattleQuestRaidAreaSelectButton>();

		bool ret= result.setup( in_btnBasePrefab, in_baseSetup, in_maxhp, in_hp, in_unixTime);
		if( ret == false){
			return null;
		}

		return result;
	}


	//-------------------------------------------------
	/** インスタンス生成 */
	//-------------------------------------------------
	public static BattleQuestRaidAreaSelectButton createInst(
		GameObject in_btnBasePrefab,
        BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup,
		int in_maxhp,
		int in_hp,
		long in_unixTime)
	{
		// Same as the overload above, but with the default prefab from createPrefab.
		return createInst(createPrefab(), in_btnBasePrefab, in_baseSetup, in_maxhp, in_hp, in_unixTime);
	}

	/***/
	public static BattleQuestRaidAreaSelectButton createInst(GameObject in_btnBasePrefab, 
															 BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup,
															 bool win)
	{
		
		// History-mode overload: the same creation path, but always with the default prefab and
		// the result-based setup.
		GameObject go_result= Instantiate(createPrefab()) as GameObject;
		BattleQuestRaidAreaSelectButton result= go_result.GetComponent<BattleQuestRaidAreaSelectButton>();

		bool ret= result.setup(in_btnBasePrefab, in_baseSetup, win);
		if( ret == false){
			return null;
		}
		
		return result;
	}

    /** 初期化 */
    public bool setup(GameObject in_btnPrefab,
        BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup, bool win)
    {
        // タイムフレームは非表示.
        timeFrameObj_.SetActive(false);

        // ボタンベース生成.
        btnBase_ = BattleSelectButtonBase.createInst(in_btnPrefab, in_baseSetup);

        // Shared with the live setup from here: the base button is created, shown and shifted,
        // then nested at the marker's origin.
        btnBase_.see_.gameObject.SetActive(true);

        // 名前欄を少し右にスライドさせる.
        btnBase_.nameTextObj.transform.localPosition += new Vector3(80, 0, 0);

        btnBase_.transform.parent = btnMarkerObj_.transform;
        btnBase_.transform.localPosition = Vector3.zero;

        // リスト管理.
        GetComponent<UIListItemContainer>().AddChild(btnBase_.gameObject);

        // HP残り時間用の項目は非表示.
        hpGaugeFrame_.gameObject.SetActive(false);
        // History entries show no gauge or countdown; Update still writes restTime_, but the text
        // stays hidden.
        restText_.gameObject.SetActive(false);
        restTime_.gameObject.SetActive(false);

        // 撤退時間テキスト.
        var localP = timeFrameObj_.transform.localPosition;
        // Assigning Transform.parent keeps the world position, which changes the local offset. The
        // saved local position is restored so the widget keeps its prefab offset, now relative to
        // the base button's bg.
        timeFrameObj_.transform.parent = btnBase_.bg.transform;
        timeFrameObj_.transform.localPosition = localP;

        // 消滅テキスト
        localP = endedDescText_.transform.localPosition;
        endedDescText_.transform.parent = btnBase_.bg.transform;
        endedDescText_.transform.localPosition = localP;

        // 終了時間テキスト
        localP = endedDateText_.transform.localPosition;
        endedDateText_.transform.parent = btnBase_.bg.transform;
        endedDateText_.transform.localPosition = localP;

        // 結果テキスト
        localP = resultText_.transform.localPosition;
        resultText_.transform.parent = btnBase_.bg.transform;
        resultText_.transform.localPosition = localP;

        // 残りHPゲージ.
        localP = hpGaugeFrame_.transform.localPosition;
        hpGaugeFrame_.transform.parent = btnBase_.bg.transform;
        hpGaugeFrame_.transform.localPosition = localP;

        var messageTable = Singleton<MessageTableAccessor>.Instance;

        // 消滅テキスト.
        endedDescText_.Text = messageTable.getMessage("SystemMsg_RaidResult_Remove");
        // The base setup's update-time text fills the placeholders of the "battle ended" message.
        endedDateText_.Text = string.Format(messageTable.getMessage("SystemMsg_BattleEnded"), in_baseSetup.updateTimeText);

        if (win)
        {
            // 勝利テキスト.
            resultText_.Text = messageTable.getMessage("SystemMsg_Win");
            resultText_.Color = ColorTmp.WinRed_;
        }
        else
        {
            // 敗北テキスト.
            resultText_.Text = messageTable.getMessage("SystemMsg_Lose");
            resultText_.Color = ColorTmp.LoseBlue_;
        }

        // Marks the entry as history so Update skips the timeup check.
        isHistory = true;

        return true;
    }

    // 初期化.
    public bool setup(
        GameObject in_btnPrefab,
        BattleSelectButtonBase.SETUP_DATA_ST in_baseSetup,
        int in_maxhp,
        int in_hp,
        long in_unixTime)
    {

        // 履歴テキストなどは非表示にしておく.
        endedDescText_.gameObject.SetActive(false);
        // These history widgets are hidden here but are still reparented below, so they stay
        // attached to the bg.
        endedDateText_.gameObject.SetActive(false);
        resultText_.gameObject.SetActive(false);

        isHistory = false;

        // ボタンベース生成.
        btnBase_ = BattleSelectButtonBase.createInst(in_btnPrefab, in_baseSetup);
        
        btnBase_.see_.gameObject.SetActive(true);

        // 名前欄を少し右にスライドさせる.
        btnBase_.nameTextObj.transform.localPosition += new Vector3(80, 0, 0);

        btnBase_.transform.parent = btnMarkerObj_.transform;
        btnBase_.transform.localPosition = Vector3.zero;

        // リスト管理.
        GetComponent<UIListItemContainer>().AddChild(btnBase_.gameObject);

        // 残りHP.
        float hprate = (float)in_hp / (float)in_maxhp;
        // The percentage is floored, e.g. 37 of 120 HP gives a rate of 0.3083 and "30%".
        hpText_.Text = Mathf.FloorToInt(hprate * 100.0f).ToString() + "%";

        // Scales the gauge width by the same rate: with that 0.3083 rate, a 200-wide gauge becomes
        // (int)61.67 = 61 wide, and the height stays unchanged.
        hpGauge_.SetSize((int)(hprate * hpGauge_.width), hpGauge_.height);


        // 撤退時間テキスト.
        var localP = timeFrameObj_.transform.localPosition;
        timeFrameObj_.transform.parent = btnBase_.bg.transform;
        timeFrameObj_.transform.localPosition = localP;


        // 消滅テキスト
        localP = endedDescText_.transform.localPosition;
        endedDescText_.transform.parent = btnBase_.bg.transform;
        endedDescText_.transform.localPosition = localP;

        // 終了時間テキスト
        localP = endedDateText_.transform.localPosition;
        endedDateText_.transform.parent = btnBase_.bg.transform;
        endedDateText_.transform.localPosition = localP;

        // 結果テキスト
        localP = resultText_.transform.localPosition;
        resultText_.transform.parent = btnBase_.bg.transform;
        resultText_.transform.localPosition = localP;

        // 残りHPゲージ.
        localP = hpGaugeFrame_.transform.localPosition;
        hpGaugeFrame_.transform.parent = btnBase_.bg.transform;
        hpGaugeFrame_.transform.localPosition = localP;


        // 撤退時間.
        dateTime_ = ClockTimer.getDateTimeByUnixTime(in_unixTime);


        var messageTable = Singleton<MessageTableAccessor>.Instance;

        // "残り"テキスト.
        restText_.Text = messageTable.getMessage("SystemMsg_Residue");

        return true;
    }

	/** 経過時間の更新 */
	void Update()
	{
        // Until a setup has run there is no base button, so nothing is updated.
        if (btnBase_ == null) return;

        // ここ以降は、終了してフェードアウト中.
        if (btnBase_.bg.controlState == UIButton.CONTROL_STATE.DISABLED) return;

        // 残り時間更新.
        string timeText = TimeFormatter.Instance.formatTimeSpan_DH_to_S(dateTime_ - ServiceLocator<ClockTimer>.Instance.ServerDate, true);
        // The remaining span is formatted from the deadline minus the current server time.
        restTime_.Text = timeText;
        
        // UIボタン無効化.
        if (string.IsNullOrEmpty(timeText))
        {
            // An empty formatted time is taken as the end: the bg is disabled and shown in gray.
            HudRoot.SetUIBtnControlStateByDisabledGrayColor(btnBase_.bg, UIButton.CONTROL_STATE.DISABLED);
        }
        
        // TIMEUP処理.
        if (isHistory == false)
        {           
            if (isTimeUp)
            {
                // 登録されているイベントがあれば通知する.
                if (blc != null)
                {
                    // The event can fire in the same frame that the button is disabled, because
                    // the disabling above runs first. If time is up while the text is not yet
                    // empty, the event fires on every frame until the button is disabled.
                    blc();
                }
            }
        }
	}
}
