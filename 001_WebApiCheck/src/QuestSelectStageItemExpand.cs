/*
 * A stage entry in the quest select list that expands to show earned medals, resource costs and
 * reward panels, and starts the quest. init must run once before setup, because it records the
 * starting positions of the reward panels that setReward later moves between. setup then fills the
 * entry from one StageData, and that data is kept for startQuest. Reward panels send balloon
 * toggles up through the callback given to setRewardChoiceAction.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 難易度選択画面のエキスパンド用アイテム.
/// </summary>
public class QuestSelectStageItemExpand : ExpandListItem
{
	[SerializeField]
	utilityObject[] medalIcons_ = null;

	/// <summary>
	/// 獲得したメダルの名前.
	/// </summary>
	readonly string[] medalIconNames =
	{
		"icon_medal_002",
		"icon_medal_003",
		"icon_medal_004"
	};

	/// <summary>
	/// Shown in every slot past the earned count, at half scale.
	/// </summary>
	const string emptyMedalIconName_ = "icon_medal_000";


	[SerializeField]
	BTButton manaPanel_ = null;
	[SerializeField]
	BTButton goldPanel_ = null;
	[SerializeField]
	BTButton granPanel_ = null;
	[SerializeField]
	UIButton battleStartButton_ = null;

	[SerializeField]
	QuestSelectRewardObject completeRewardObj_ = null;
	[SerializeField]
	QuestSelectRewardObject costRewardObj_ = null;
	[SerializeField]
	QuestSelectRewardObject timeRewardObj_ = null;

	/// <summary>
	/// Stored by setup and read later by startQuest when the button is pressed, so setup must come
	/// first.
	/// </summary>
	QuestSelectDataHolder.StageData stageData_ = null;

	const int iconSize_ = 70;
	const float expandSpeed_ = 6;	
	const float clipAreaWidth_ = 418;
	const float clipAreaHeight_ = 250;

	string costValueFormat_ = string.Empty;

	/// <summary>
	/// Taken by init from the first layout of completeRewardObj_. If init ran after setReward had
	/// moved that panel, this would record the moved spot.
	/// </summary>
	public Vector3 rewardObjLeftPos_;
	/// <summary>
	/// Taken from costRewardObj_'s position, so the lone complete reward sits where the cost reward
	/// would be.
	/// </summary>
	public Vector3 rewardObjCenterPos_;
	
	/// <summary>
	/// Called without a null check by switchBalloonAction, so set it before any reward balloon can
	/// be toggled.
	/// </summary>
	Action<QuestSelectRewardObject> rewardChoiceAction_;

	public void setRewardChoiceAction(Action<QuestSelectRewardObject> inAction)
	{
		rewardChoiceAction_ = inAction;
	}
		

	/// <summary>
	/// 初期化.
	/// </summary>
	public void init()
	{
		//ボタンテキスト.
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;			
		battleStartButton_.Text = messageTable.getMessage("SystemMsg_QuestStart");
		costValueFormat_ = messageTable.getMessage("SystemMsg_CostLimitMinimum");

		//報酬の初期化.
		completeRewardObj_.setup(switchBalloonAction);
		completeRewardObj_.setTitleText(messageTable.getMessage("SystemMsg_100PercentRewardHead"));
		completeRewardObj_.BalloonHeaderMsg = messageTable.getMessage("SystemMsg_100PercentRewardPopUp");
		completeRewardObj_.setItemContainer(ItemContainer);

		costRewardObj_.setup(switchBalloonAction);
		costRewardObj_.setTitleText(messageTable.getMessage("SystemMsg_CostLimitRewardHead"));
		costRewardObj_.setItemContainer(ItemContainer);
		
		timeRewardObj_.setup(switchBalloonAction);
		timeRewardObj_.setTitleText(messageTable.getMessage("SystemMsg_TimeLimitRewardHead"));
		timeRewardObj_.setItemContainer(ItemContainer);

		//両パターンの始点座標を取得して保存.
		rewardObjLeftPos_ = completeRewardObj_.RootLocalPosition;
		// Both positions come from the first layout, before setReward moves completeRewardObj_ to
		// one of them.
		rewardObjCenterPos_ = costRewardObj_.RootLocalPosition;
	}


	/// <summary>
	/// 吹き出し表示の切り替えで呼ばれるコールバック.
	/// </summary>
	/// <param name="reward">Reward.</param>
	void switchBalloonAction( QuestSelectRewardObject reward )
	{
		rewardChoiceAction_(reward);
	}


	/// <summary>
	/// セットアップ.
	/// </summary>
	/// <param name="data">Data.</param>
	public void setup( QuestSelectDataHolder.StageData data )
	{
		stageData_ = data;
		// clipAreaSize_ and Speed are set on every setup, not in init, so each data refresh
		// restores the clip size and expand speed.
		clipAreaSize_.Set(clipAreaWidth_, clipAreaHeight_);
		Speed = expandSpeed_;
		HudUtil.setButtonDelegate(battleStartButton_, "nt_sys_000", startQuest, false );
		
		
		setMedal(data.MaxStar);
		// Gran is always passed as 0 from here, so a shown gran panel reads 0.
		setResource(data.Mana, data.Gold, 0);
		setReward(data);
	}
	
	/// <summary>
	/// メダルの描画.
	/// </summary>
	/// <param name="medalCount">獲得したメダル数.</param>
	void setMedal(int medalCount)
	{
		for( int i = 0; i < medalIcons_.Length; i++ )
		{
			utilityObject icon = medalIcons_[i];
			
			//メダルの種類と大きさは獲得状況により変化させる.
			string iconName = string.Empty;
			float iconScale = 1.0f;
			// With three icons and medalCount 2, slots 0 and 1 show icon_medal_002 and
			// icon_medal_003 at full scale. Slot 2 shows the empty icon at 0.5. A count of 0 or
			// less empties every slot.
			if( i < medalCount )
			{
				iconName = medalIconNames[i];
				iconScale = 1.0f;
			}
			else
			{	
				iconName = emptyMedalIconName_;
				iconScale = 0.5f;
			}
			
			icon.AnimName = iconName;
			icon.transform.localScale = new Vector3(iconScale, iconScale, 1.0f);
		}
	}
	
	/// <summary>
	/// 消費リソースを描画.
	/// </summary>
	/// <param name="mana">Mana.</param>
	/// <param name="gold">Gold.</param>
	/// <param name="gran">Gran.</param>
	void setResource( int mana, int gold, int gran )
	{
		manaPanel_.Text = StringUtil.ToSeparatorString(mana);
		goldPanel_.Text = StringUtil.ToSeparatorString(gold);
		granPanel_.Text = StringUtil.ToSeparatorString(gran);
		
		//リソースの描画位置を、いずれかのパネルが非表示の場合でも中央になるように調整.
		List<Transform> activeLabelPanelObjects = new List<Transform>();

		activeLabelPanelObjects.Add(manaPanel_.transform);
		activeLabelPanelObjects.Add(goldPanel_.transform);		

		//オンゲス以外であればグランも表示させる
		bool saveGran = UserDataHolder.Own.Status.isSaveGran();
		// The gran panel is added to the layout list only when shown, so a hidden panel takes no
		// slot in the centring below.
		if( saveGran == true ){
			granPanel_.gameObject.SetActive(true);
			activeLabelPanelObjects.Add(granPanel_.transform);	
		}else{
			granPanel_.gameObject.SetActive(false);
		}

		const float StartPositionY = 130;
		for (int j = 0; j < activeLabelPanelObjects.Count; j++)
		{
			// Panels are spaced 130 apart around x = 0. With 3 panels the offset is 1, giving x =
			// -130, 0 and 130. With 2 panels the offset is 0.5, giving -65 and 65. Only x changes;
			// y and z keep their existing values.
			float posX = StartPositionY * (j - (activeLabelPanelObjects.Count - 1) / 2.0f);
			
			Transform t = activeLabelPanelObjects[j];
			Vector3 pos = t.localPosition;
			pos.x = posX;
			t.localPosition = pos;
		}
	}
	
	/// <summary>
	/// Sets the complete reward and, when the stage has missions, the cost and time rewards. Each
	/// reward is grayed with the cleared message once its goal is met, and is otherwise white with
	/// its goal text.
	/// </summary>
	void setReward( QuestSelectDataHolder.StageData data )
	{
		//攻略語 クリア後の表示
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string clearMessage = messageTable.getMessage("SystemMsg_QuestMissionCleared");
		
		//必須報酬.
		completeRewardObj_.setReward(data.CompleteRewardData);
		// クリアしていれば、灰色表示にする
		if (data.isAllBrokenClear())
		{
			Color headColor = ColorTmp.Gray;
			// The medal icon is hidden only in the cleared state and shown again in the else
			// branch, so reused items don't keep a stale state.
			completeRewardObj_.setMedalIconActive(false);
			completeRewardObj_.setValueText(clearMessage, ColorTmp.PastelYellow_);
			completeRewardObj_.setTitleColor( headColor );
			completeRewardObj_.setButtonColor( headColor );
			completeRewardObj_.rewardIconGrayout();
		}
		else
		{
			Color headColor = ColorTmp.White;	// 白色表示にする
			completeRewardObj_.setMedalIconActive(true);
			completeRewardObj_.setValueText(string.Empty, ColorTmp.LightOrange_);
			completeRewardObj_.setTitleColor( headColor );
			completeRewardObj_.setButtonColor( headColor );
		}

		// Without missions, the cost and time panels are hidden and the complete reward is
		// centred. With missions, it is moved left so all three fit.
		if (data.hasMission()){
			//新フォーマット攻略報酬を条件付き報酬の隣に配置する.
			completeRewardObj_.RootLocalPosition = rewardObjLeftPos_;
			costRewardObj_.setReward(data.CostRewardData);
			string costBalloonFormat = messageTable.getMessage("SystemMsg_CostLimitRewardPopUp");
			// The balloon shows the cost with separators, while the value text below formats the
			// raw number through costValueFormat_.
			costRewardObj_.BalloonHeaderMsg = StringUtil.format(costBalloonFormat, new object[]{ StringUtil.ToSeparatorString(data.CostMissionValue) });
			//グレー表示にももちろん対応.
			if(data.CostMissionCleared == true){
				
				Color headColor = ColorTmp.Gray;
				costRewardObj_.setValueText(clearMessage, ColorTmp.PastelYellow_);
				costRewardObj_.setTitleColor( headColor );
				costRewardObj_.setButtonColor( headColor );
				costRewardObj_.rewardIconGrayout();
			}else{
				Color headColor = ColorTmp.White;	// 白色表示にする
				costRewardObj_.setValueText(StringUtil.format(costValueFormat_, new object[]{ data.CostMissionValue }), ColorTmp.LightOrange_);
				costRewardObj_.setTitleColor( headColor );
				costRewardObj_.setButtonColor( headColor );

			}

			timeRewardObj_.setReward(data.TimeRewardData);
			TimeFormatter timeFormatter = Singleton<TimeFormatter>.Instance;
			string timeBalloonFormat = messageTable.getMessage("SystemMsg_TimeLimitRewardPopUp");
			// One formatted string feeds both the balloon header and, if not yet cleared, the
			// value text.
			string timeString = timeFormatter.formatTimeSpan_MS(data.TimeMissionValue);
			timeRewardObj_.BalloonHeaderMsg = StringUtil.format(timeBalloonFormat, new object[]{ timeString });

			if (data.TimeMissionCleared == true){
				Color headColor = ColorTmp.Gray;
				timeRewardObj_.setValueText(clearMessage, ColorTmp.PastelYellow_);
				timeRewardObj_.setTitleColor( headColor );
				timeRewardObj_.setButtonColor( headColor );
				timeRewardObj_.rewardIconGrayout();
			}else{
				Color headColor = ColorTmp.White;	// 白色表示にする
				timeRewardObj_.setValueText(timeString, ColorTmp.LightOrange_);
				timeRewardObj_.setTitleColor( headColor );
				timeRewardObj_.setButtonColor( headColor );
			}

			
		}else{
			//条件付き報酬が無ければ攻略報酬を中央に配置する.
			completeRewardObj_.RootLocalPosition = rewardObjCenterPos_;
			costRewardObj_.hide();
			timeRewardObj_.hide();
		}
	}
	
	/// <summary>
	/// クエストを開始する.
	/// </summary>
	void startQuest()
	{
		PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
		// Settings and the assistant list are written before any check runs, so the map load at
		// the end of the chain reads them.
		questSettings.setStageId( stageData_.StageId );	
		questSettings.IsNew = stageData_.IsNew;
		ServiceLocator<AssistantListManager>.Instance.loadAssistantListFromTable(stageData_.LimitedAssistantIds);
		int useBp = stageData_.CostBp;
		
		//セーフチェックしてもし失敗したらエラー表示して選択画面に戻る
		
		//クエストステージ読み込み.
		System.Action callbackAfterCheckDeckAnyOne = (System.Action)delegate () {
			// The last link in the chain. The map loads only if every check before it calls on.
			QuestSelectSceneChanger.loadPresetQuestMap(questSettings);
		};

		//3枠使用スペシャルデッキチェック
		System.Action callbackAfterCheckIfSpecialDeck = (System.Action)delegate () {
			// Built first and run last. Each delegate gives the next check as its continuation, so
			// the checks run in reverse order of declaration: table version, maintenance, deck
			// usable, inbox, battle points, limited rental, special deck, then load.
			QuestSelectSafeChecker.checkIfSpecialDeck(questSettings, callbackAfterCheckDeckAnyOne, transform.GetComponentInParent<QuestSelectView>().transform);
		};

		//期間限定レンタルチェック
		System.Action callbackAfterCheckIfLimitedRental = (System.Action)delegate () {
			QuestSelectSafeChecker.checkIfLimitedRental(stageData_, callbackAfterCheckIfSpecialDeck, transform.GetComponentInParent<QuestSelectView>().transform);
		};

		//バトル力チェック
		System.Action callbackAfterCheckBattlePoint = (System.Action)delegate () {
			// Uses the CostBp value captured above when startQuest ran, not a fresh read of
			// stageData_.
			QuestSelectSafeChecker.checkBattlePoint(useBp, callbackAfterCheckIfLimitedRental);
		};

		//所持人数チェック
		System.Action callbackAfterCheckInboxBattle = (System.Action)delegate () {
			QuestSelectSafeChecker.checkInboxBattle(callbackAfterCheckBattlePoint);
		};
		
		//デッキ編成チェック
		System.Action callbackAfterCheckDeckEdit = (System.Action)delegate () {
			QuestSelectSafeChecker.checkCanUsedDeckAnyOne(callbackAfterCheckInboxBattle);
		};

		//メンテナンスチェック
		System.Action callbackAfterCheckMainteToInboxBattle = (System.Action)delegate () {
			// Checks maintenance of the EventQuest type.
			QuestSelectSafeChecker.checkMaintenanceByGameRestarter(MainteAnnounce.MainteType.EventQuest, callbackAfterCheckDeckEdit);
		};

		//テーブル更新チェック
		QuestSelectSafeChecker.checkTableVersion(callbackAfterCheckMainteToInboxBattle);
	}
	
	/// <summary>
	/// 後始末.
	/// </summary>
	public void free()
	{
		// Frees all three reward objects, including hidden ones. Call this when the item is
		// discarded.
		completeRewardObj_.free();
		costRewardObj_.free();
		timeRewardObj_.free();
	}
}
