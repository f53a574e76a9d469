/*
 * Renders one daily-mission row in a list. setup copies a GameDailyMission into labels and picks
 * the normal or rare receive button from originalSort_. It colours the category ribbon from
 * eventType_, then setBtnAndText sets up the gauge, mask, labels and button handler for the
 * mission's condition. The row never changes mission state itself: button handlers and the gauge's
 * MaxEvent pass the mission id and a requested DailyMissionRoot.rootCondition to the callback
 * given to setup, and the container acts on it. Every button handler first calls checkIsAvailable,
 * which shows a one-button window and stops when the mission's isavailable flag is false.
 */
using UnityEngine;

/// <summary>
/// デイリーミッションのリスト項目UI
/// </summary>
[RequireComponent(typeof(UIListItemContainer))]
public class DailyMissionUI : MonoBehaviour
{
	// DailyMissionに使う定数
	// ミッションタイプ
	private const int QUEST_TYPE = 1;       // 通常クエスト
	/// <summary>
	/// These ids are matched against GameDailyMission.eventType_, which comes from the mission
	/// table; any other value falls to the default branch of setMissionTypeRibbon.
	/// </summary>
	private const int EVENT_TYPE = 2;       // イベントクエスト
	private const int RAID_TYPE = 3;        // レイドクエスト
	private const int COOP_TYPE = 4;        // 協力クエスト
	private const int PVP_TYPE = 5;         // 対人バトル
	private const int GUILDBATTLE_TYPE = 7; // ギルドバトル
	private const int OTHERS_TYPE = 6;      // その他

	[System.Serializable]
	public class RewardView {
		public SpriteText amount_;		// 報酬数量テキスト
		public utilityObject type_;		// アイテムアイコン
	}

	[SerializeField]
	SpriteText	name_;						// ミッション名
	[SerializeField]
	SpriteText	desc_;						// ミッション詳細テキスト
	[SerializeField]
	UIButton	receiveButton_;				// 普通ボタン
	[SerializeField]
	SpriteText	btnLabel_;					// 普通ボタンのテキスト
	[SerializeField]
	UIButton	rareReceiveButton_;			// レアボタン
	[SerializeField]
	SpriteText	rareBtnLabel_;				// レアボタンのテキスト
	[SerializeField]
	SpriteText	completeText_;				// 達成テキスト
	[SerializeField]
	PackedSprite[] stars_;					// 星
	[SerializeField]
	RewardView[] view_;							// 報酬アイコン
	[SerializeField]
	SpriteText   conditionText_;				// ゴールドラベルがマナラベルになる
	[SerializeField]
	GaugeController progressGauge_;			// ゲージ
	[SerializeField]
	SpriteText nextLabel_;                  // 目標ラベル
	[SerializeField]
	SpriteText curLabel_;                   // 現在ラベル
	[SerializeField]
	SpriteText nextValue_;                  // 目標値
	[SerializeField]
	SpriteText curValue_;                   // 現在値
	[SerializeField]
	Transform clearRibbon_;					// クリアリボン場所取っとくの
	[SerializeField]
	Transform numberRibbon_;				// ナンバーリボンの場所取っておくの
	[SerializeField]
	UIButton ribbonType_;	                // リボン（テキストのスケール調整にも使う）
	[SerializeField]
	SpriteText ribbonText_;

	[SerializeField]
	UIButton missionType_;					// エキスパートかデイリーが
	[SerializeField]
	SpriteText missionText_;				// ミッションに入るテキストが入る

	[SerializeField]
	SpriteText manaText_;					// マナテキスト
	[SerializeField]
	SpriteText goldText_;					// ゴールドテキスト
	[SerializeField]
	SpriteText crystalText_;				// クリスタルテキスト

	[SerializeField]
	SpriteText finishedText_;				// フィニッシュテキスト


	[SerializeField]
	GameObject mask_;						// マスク
	[SerializeField]
	Transform dropIcon_;					// ドロップアイコン

	private MessageTableAccessor msgTable_;
	private GameDailyMission mission_ = null;
	/// <summary>
	/// setup resets this to None and setBtnAndText only compares against it, so the early return
	/// there fires only for a None condition.
	/// </summary>
	private GameDailyMission.missionCondition	lastCondi_ = GameDailyMission.missionCondition.None;
	/// <summary>
	/// Supplied by the container in setup; every handler and the gauge MaxEvent call it with id_.
	/// </summary>
	private System.Action<int, DailyMissionRoot.rootCondition> changeWindowCondition_;
	private int		id_ = 0;
	[SerializeField]
	SpriteText    challengeText_;           // 「実行中のミッション」

	[SerializeField]
	GameObject bg_;                         // BG
	[SerializeField]
	GameObject selectBg_;                   // 選択してるBG

	private SoundPlayer soundPlayer_;

	/// <summary>
	/// Chosen in setup by rarity; setBtnAndText writes the label and handler only to this pair, so
	/// setup must run first.
	/// </summary>
	private UIButton usedButton_;
	private SpriteText usedbtnLabel_;

	/// <summary>
	/// ミッションをレスポンスのハッシュから取得しミッション状態を画面表示
	/// </summary>
	/// <param name="mission">ミッション.</param>
	/// <param name="changeWindowCondition">actionでUI→Containerのボタンで処理の場所へを仲介</param>
	public void setup(GameDailyMission mission, System.Action<int,DailyMissionRoot.rootCondition> changeWindowCondition) 
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;

		// The "--" placeholders stay wherever the mission value is negative; GameDailyMission uses
		// -1 for absent data.
		goldText_.Text = "--";
		manaText_.Text = "--";
		crystalText_.Text = "--";
		nextValue_.Text = "--";
		curValue_.Text = "--";
		ribbonText_.Text = msgTable_.getMessage("SystemMsg_DailyMissionRibbonText");
		challengeText_.Text = msgTable_.getMessage("SystemMsg_DailyMissionChallenge");
		selectBg_.SetActive(false);

		// Each setup call instantiates a new drop icon under dropIcon_, scaled to 0.53.
		var obj = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "dropIcon"));
		obj.transform.parent = dropIcon_;
		obj.transform.localPosition = Vector3.zero;
		obj.GetComponent<PackedSprite>().PlayAnim(2);
		obj.transform.localScale = new Vector3(0.53f, 0.53f, 1f);
		// The challenge label's parent is hidden here; only the Ordered branch shows it again.
		challengeText_.transform.parent.gameObject.SetActive(false);

		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;



		lastCondi_ = GameDailyMission.missionCondition.None;

		changeWindowCondition_ = changeWindowCondition;
		mission_ = mission;
		id_ = mission.id_;

		int missionType = mission.eventType_;

		// ミッション
		name_.Text = mission.name_;

		// ゴールド
		if (mission.gold_ >= 0) 
			goldText_.Text = StringUtil.ToSeparatorString(mission.gold_);
		// マナ
		if(mission.mana_ >= 0)
			manaText_.Text = StringUtil.ToSeparatorString(mission.mana_);
		// クリスタル
		if(mission.crystal_ >= 0)
			crystalText_.Text = mission.crystal_.ToString();

		completeText_.Text = msgTable_.getMessage("AchievementMsg_Complete");
		nextLabel_.Text = msgTable_.getMessage("SystemMsg_Achievement_target");
		curLabel_.Text = msgTable_.getMessage("SystemMsg_Achievement_current");

		// originalSort_ is 2 only when the server's is_rare flag was true. That case uses the rare
		// button, a redder ribbon and orange reward amounts. Otherwise the rare button is hidden
		// and the ribbon is orange.
		if (mission_.originalSort_ != 2) {
			usedButton_ = receiveButton_;
			usedbtnLabel_ = btnLabel_;
			rareReceiveButton_.gameObject.SetActive(false);
			ribbonType_.Color = new Color(1.0f, 0.54f, 0.15f, 1.0f);

		} else {
			usedButton_ = rareReceiveButton_;
			usedbtnLabel_ = rareBtnLabel_;
			receiveButton_.gameObject.SetActive(false);
			ribbonType_.Color = new Color(1f, 0.27f, 0.15f, 1f);

			goldText_.Color = new Color(1.0f, 0.54f, 0.15f, 1.0f);
			manaText_.Color = new Color(1.0f, 0.54f, 0.15f, 1.0f);
			crystalText_.Color = new Color(1.0f, 0.54f, 0.15f, 1.0f);

		}
		// The button is enabled here; the NotOrdered branch disables it again.
		usedButton_.controlIsEnabled = true;
		setMissionTypeRibbon(missionType);

		setBtnAndText(mission.condition_);
		// Runs after the ribbon text is set, so the scaling works on the final string.
		localizeTextScale.Instance.scalingTextToButton(ribbonType_, ribbonText_,24f);
	}

	/// <summary>
	/// リボンの文字と色を変える
	/// </summary>
	/// <param name="type">ミッションのTYPE</param>
	private void setMissionTypeRibbon( int type ){
		// The default case reuses the quest title with a blue colour. Blue is also what the
		// guild-battle case uses.
		switch(type) {
		case QUEST_TYPE:
			missionType_.Color = new Color( 0.75f, 0.93f, 0.55f, 1.0f );
			missionText_.Text = msgTable_.getMessage( "SystemMsg_QuestTitle" );
			break;
		case EVENT_TYPE:
			missionType_.Color = new Color(0.64f,0.88f,1.0f,1.0f);
			missionText_.Text = msgTable_.getMessage( "SystemMsg_EventTitle" );
			break;
		case RAID_TYPE:
			missionType_.Color = new Color(0.97f,0.52f,0.5f,1.0f);
			missionText_.Text = msgTable_.getMessage( "SystemMsg_RaidTitle" );
			break;
		case COOP_TYPE:
			missionType_.Color = new Color(1.0f, 0.77f, 0.41f, 1.0f);
			missionText_.Text = msgTable_.getMessage( "SystemMsg_daily_mission_coop_category" );
			break;
		case PVP_TYPE:
			missionType_.Color = new Color(1.0f,0.92f,0.4f,1.0f);
			missionText_.Text = msgTable_.getMessage( "SystemMsg_PvpTitle" );
			break;
		case GUILDBATTLE_TYPE:
			missionType_.Color = Color.blue;
			missionText_.Text = msgTable_.getMessage( "GuildBattleMsg_AmenityCategory_Gvg" );
			break;
		case OTHERS_TYPE:
			missionType_.Color = new Color(0.9f, 0.88f, 0.85f, 1.0f);
			missionText_.Text = msgTable_.getMessage( "SystemMsg_Btn_01_012" );
			break;
		default:
			missionType_.Color = Color.blue;
			missionText_.Text = msgTable_.getMessage( "SystemMsg_QuestTitle" );
			break;
		}
	}

	/// <summary>
	/// 条件にしたがってボタンの有効無効を決めたり
	/// テキストやゲージ表示を見せて隠したりする。
	/// </summary>
	/// <param name="condi">Condis.</param>
	private void setBtnAndText(GameDailyMission.missionCondition condi)
	{
		// 前回と同じ状態なら何もしない
		if(lastCondi_ == condi)
			return;

		// The branches never show completeText_ before Success; each branch sets the mask, label
		// and handler anew, and each assignment replaces the previous handler.
		switch(condi) {
			// そのまま描画するとき
			case GameDailyMission.missionCondition.Normal:
				// 達成モーション前提なので非表示
				completeText_.gameObject.SetActive(false);
				progressGauge_.UpdateSec = 0f;
				curValue_.Text = "--";

				// A target of 0 or less leaves "--" in the goal field.
				if(mission_.targetNum_ > 0)
					nextValue_.Text = StringUtil.ToSeparatorString(mission_.targetNum_);

				usedbtnLabel_.Text = msgTable_.getMessage("SystemMsg_Coop_Lobby_Start"); // ミッションを受ける
				// Normal: the handler plays a voice, checks availability and asks yes/no with the
				// mission name in the body. Only a yes requests Ordered.
				usedButton_.SetValueChangedDelegate((obj)=>{
					soundPlayer_.voicePlay("nt_sys_000");
					if( !checkIsAvailable() ) return;
					var title     = msgTable_.getMessage( "WindowMsg_421_Title" );
					var msgFormat = msgTable_.getMessage( "WindowMsg_421_Body" );
					var msg       = StringUtil.format( msgFormat, mission_.name_ );
					commonWindow.pushYesNoWindow( title, msg, null , hashTable => {
						if( commonWindow_ContentYesNo.isResultYes( hashTable ) ){
							changeWindowCondition_( id_, DailyMissionRoot.rootCondition.Ordered );
						}
					}, 0, null);
				});
				mask_.gameObject.SetActive(false);
					break;
				// 未発令 (デイリーの場合)         
			case GameDailyMission.missionCondition.NotOrdered:
				// NotOrdered disables the button and shows the mask. Its handler requests Ordered
				// with no confirmation.
				usedButton_.controlIsEnabled = false;
				// 達成モーション前提なので非表示
				completeText_.gameObject.SetActive(false);
				progressGauge_.UpdateSec = 0f;
				curValue_.Text = "--";

				if(mission_.targetNum_ > 0)
					nextValue_.Text = StringUtil.ToSeparatorString(mission_.targetNum_);

				usedbtnLabel_.Text = msgTable_.getMessage("SystemMsg_Coop_Lobby_Start"); // ミッションを受ける
				usedButton_.SetValueChangedDelegate((obj)=>{
					soundPlayer_.voicePlay("nt_sys_000");
					if( !checkIsAvailable() ) return;
					changeWindowCondition_( id_, DailyMissionRoot.rootCondition.Ordered );
				});
				mask_.gameObject.SetActive(true);
					break;

					// 発注済み
			case GameDailyMission.missionCondition.Ordered:
				// Ordered highlights the row and shows the challenge label that setup hid.
				selectBg_.SetActive(true);
				challengeText_.transform.parent.gameObject.SetActive(true);
				// 達成モーション前提なので非表示
				completeText_.gameObject.SetActive(false);

				if(mission_.targetNum_ > 0) {
					nextValue_.Text = StringUtil.ToSeparatorString(mission_.targetNum_);
					progressGauge_.Max = mission_.targetNum_;
				}

				// A current count of 0 is displayed and fed to the gauge; only negative values
				// keep "--".
				if(mission_.nowNum_ >= 0) {
					curValue_.Text = StringUtil.ToSeparatorString(mission_.nowNum_);
					progressGauge_.Value = mission_.nowNum_;
				}

				// After confirmation the cancel handler requests Normal. Here the availability
				// check runs before the voice, unlike Normal. The gauge MaxEvent registered below
				// requests Success and makes no availability check.
				usedbtnLabel_.Text = msgTable_.getMessage("SystemMsg_LayoutCopyCancel"); // 発注をやめる

				usedButton_.SetValueChangedDelegate((obj)=>{
					if( !checkIsAvailable() ) return;
					// 発注をやめる処理
					var title = msgTable_.getMessage( "WindowMsg_419_Title" );
					var msg   = msgTable_.getMessage( "WindowMsg_419_Body" );
					soundPlayer_.voicePlay("nt_sys_001");
					commonWindow.pushYesNoWindow( title, msg, null , hashTable => {
						if( commonWindow_ContentYesNo.isResultYes( hashTable ) ){
							changeWindowCondition_( id_, DailyMissionRoot.rootCondition.Normal );
						}
					}, 0, null);
				});
				// ミッションが完了したときに発動するイベントへ登録
				progressGauge_.MaxEvent = () => changeWindowCondition_( id_, DailyMissionRoot.rootCondition.Success );
				mask_.gameObject.SetActive(false);
					break;
					// 完了済み(報酬受け取り可能)
			case GameDailyMission.missionCondition.Success:
				// 達成文字を表示
				completeText_.gameObject.SetActive(true);
				if(mission_.targetNum_ > 0) {
					nextValue_.Text = StringUtil.ToSeparatorString(mission_.targetNum_);
					progressGauge_.Max = mission_.targetNum_;
				}

				if(mission_.nowNum_ >= 0) {
					curValue_.Text = StringUtil.ToSeparatorString(mission_.nowNum_);
					progressGauge_.Value = mission_.nowNum_;
				}

				// Success: the handler checks availability, then requests Finished directly, with
				// no yes/no window.
				usedbtnLabel_.Text = msgTable_.getMessage("SystemMsg_InboxReceive"); // 報酬を受けとる
				usedButton_.SetValueChangedDelegate((obj)=>{
					if( !checkIsAvailable() ) return;
					soundPlayer_.voicePlay("VOICE_other_0013");
					changeWindowCondition_( id_, DailyMissionRoot.rootCondition.Finished );
				});
				mask_.gameObject.SetActive(false);
				break;
				// 報酬受け取り完了時
			case GameDailyMission.missionCondition.Finished:
				completeText_.gameObject.SetActive(true);
				if(mission_.targetNum_ > 0) {
					nextValue_.Text = StringUtil.ToSeparatorString(mission_.targetNum_);
					progressGauge_.Max = mission_.targetNum_;
				}

				if(mission_.nowNum_ >= 0) {
					curValue_.Text = StringUtil.ToSeparatorString(mission_.nowNum_);
					progressGauge_.Value = mission_.nowNum_;
				}

				// Finished hides the button, so no handler is needed; only the completion text is
				// set.
				usedButton_.gameObject.SetActive(false); // 報酬を受けとるを表示しない
				finishedText_.Text = msgTable_.getMessage("SystemMsg_DailyMissionAccept");  // ミッション完了テキスト

				mask_.gameObject.SetActive(false);
					break;

		}
	}


	private void setMissionName(int id, int num)
	{
		Daily_missionTableAccessor tableAccessor = Singleton<Daily_missionTableAccessor>.Instance;
		// The name takes two lookups: the mission table maps the id to a message key, and that
		// message is a format filled with num in separated form.
		name_.text = StringUtil.format(msgTable_.getMessage(tableAccessor.getMessage(id.ToString())), StringUtil.ToSeparatorString(num));
	}


	private bool checkIsAvailable()
	{
		// The window body embeds missionText_.Text, so setMissionTypeRibbon must already have run
		// for the category name to appear.
		if( !mission_.isavailable ) {
			var title = msgTable_.getMessage( "WindowMsg_422_Title" );
			var msg   = StringUtil.format( msgTable_.getMessage( "WindowMsg_422_Body" ), missionText_.Text );
			var ok    = msgTable_.getMessage( "WindowMsg_OK" );
			commonWindow.pushOneButtonWindow( title, msg, ok, null , null, 0f, null, true, false);
			return false;
		}
		return true;
	}
}
