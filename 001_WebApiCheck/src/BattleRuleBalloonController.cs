/*
 * Builds and drives a pop-up balloon that shows battle-rule or quest-reward details. create
 * instantiates the frame prefab under a parent and binds a DialogContentManager to the frame's
 * content root. setup or setupQuestMission then fill the manager with content items and let it
 * compute its size. They hand that size to the frame to size its panel, and finally point the
 * frame at a target transform. create must run before any other method, because they all use
 * frame_ or the content root; show, hide and active only toggle or read the frame's GameObject.
 */
using UnityEngine;

/**
 * @class BattleRuleBalloonController
 * @brief ルール詳細バルーンの表示制御を担当するクラスです
 * @version 3.0
 */
public class BattleRuleBalloonController {

	/// <summary>
	/// Null until create runs; show, hide, active, setLimitWorldPos and both setup methods
	/// dereference it.
	/// </summary>
	BattleRuleBalloonFrame frame_;
	/// <summary>
	/// Exists from construction, but has no parent until create calls setParent with the frame's
	/// content root.
	/// </summary>
	DialogContentManager contentManager_;
	MessageTableAccessor msgTa_;

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief コンストラクタ
	 */
	public BattleRuleBalloonController() {
		contentManager_ = new DialogContentManager();
		msgTa_ = Singleton<MessageTableAccessor>.Instance;
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 表示物を作成して初期化作業します
	 * @param[in] parent 親
	 */
	public void create( Transform parent ) {
		// The prefab is loaded from the shared asset bundle by name on every create call, so each
		// call makes a new frame instance.
		var resource = SceneResources.load<GameObject>( "globalAssets.unity3d", "battleRuleDetailFrame" );
		var viewObj = GameObject.Instantiate( resource ) as GameObject;
		var viewObjTf = viewObj.transform;
		// Assigning Transform.parent keeps the world position, so the local position is reset next
		// to place the frame at the parent's origin.
		viewObjTf.parent = parent;
		viewObjTf.localPosition = Vector3.zero;
		frame_ = viewObj.GetComponent<BattleRuleBalloonFrame>();
		// Gives the frame a back-reference to this controller.
		frame_.setup(this);

		contentManager_.setParent( frame_.getContentRoot() );
		// Base size starts at 0,0; setupQuestMission later sets it to 200,0, and nothing shown
		// sets it back, so later setup calls keep that value.
		contentManager_.setBaseSize(0,0);
	}
	
	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 表示します
	 */
	public void show() {
		frame_.gameObject.SetActive( true );
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 非表示にします
	 */
	public void hide() {
		frame_.gameObject.SetActive( false );
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 内容物を削除します
	 */
	public void clear() {
		contentManager_.destroyAllContent();
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 表示状態を返します
	 * @return 表示中はtrue
	 */
	public bool active() {
		return frame_.gameObject.activeSelf;
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief バルーンの位置の制限するワールド座標を設定します
	 * @param[in] left 左端のワールド座標
	 * @param[in] right 右端のワールド座標
	 */
	public void setLimitWorldPos( float left, float right ) {
		frame_.setLimitWorldPos( left, right );
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 現在の値で新しくコンテンツ一式を再作成します
	 * @param[in] iconData アイコンデータ 
	 * @param[in] ruleData ルールデータ 
	 * @param[in] targetTf 指し示す先端のトランスフォーム 
	 */
	public void setup( BattleRuleData.RuleIconData iconData, BattleRuleData ruleData, Transform targetTf ) {

		// The order matters: items must exist before the manager measures them. The frame can only
		// size its panel from that measured size. setTargetTf reads the panel width that the
		// frame's calcLayout just set, so it has to come last.
		createContent( iconData, ruleData );
		contentManager_.calcLayout();
		frame_.calcLayout( contentManager_.getSize() );
		frame_.setTargetTf( targetTf );

	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief アイコン情報とルール情報から表示内容を作成します
	 * @param[in] iconData アイコン情報 
	 * @param[in] ruleData ルール情報 
	 */
	void createContent(BattleRuleData.RuleIconData iconData, BattleRuleData ruleData) {
		// A rule type listed in neither group adds no items, so layout runs on whatever the
		// manager already holds.
		switch ( iconData.Type ) {
		// テキストオンリータイプ
		case BattleRuleData.RuleType.BannedAnima:
		case BattleRuleData.RuleType.BannedRare:
		case BattleRuleData.RuleType.CostFactor:
		case BattleRuleData.RuleType.TimeBonus:
		case BattleRuleData.RuleType.CostBonus:
		case BattleRuleData.RuleType.BannedRental: {
				// All text-only types take their title and body from ruleData for this icon, so
				// they differ only in the text.
				string title = ruleData.getRuleTitleMsg(iconData);
				string body = ruleData.getRuleBodyMsg(iconData);
				createTypeTextOnly(title, body);
			}
			break;
		// 使用不可モンスター
		case BattleRuleData.RuleType.BannedChara:
			createTypeBannedChara(ruleData.getMonsterIds());
			break;
		}
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief テキスト表示のみの詳細バルーンを作成します
	 * @param[in] title バルーンの見出し 
	 * @param[in] body バルーンの本文 
	 */
	void createTypeTextOnly(string title, string body) {
		DialogContentBase inCont = null;
		// The same fixed heading is the first line for text-only and banned-character balloons.
		string org = msgTa_.getMessage( "SystemMsg_league_regulation" );

		// オリジナルタイトル
		inCont = contentManager_.createContent( DialogContentManager.ContentType.SingleParamItem );
		DialogContentSingleParamItem originalTitle = (DialogContentSingleParamItem)inCont;
		// Width 300 fixes the heading row's width regardless of text length.
		originalTitle.setBaseSize( 300, 0 );
		originalTitle.setup( org, title, 0.64f );

		contentManager_.addSpace(0, 6);

		// 本文
		inCont = contentManager_.createContent( DialogContentManager.ContentType.Text );
		DialogContentText text = (DialogContentText)inCont;
		// The body reserves a height of 80 and is centred in that area, with left-aligned lines.
		text.setBaseSize( 0, 80 );
		text.setAnchor( SpriteText.Anchor_Pos.Middle_Center );
		text.setAlignment( SpriteText.Alignment_Type.Left );
		text.setScale( 0.73f );
		text.setText( body );

		contentManager_.addSpace(0, 6);

	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief 使用不可モンスターの詳細バルーンを作成します
	 * @param[in] monsterIdNums 制限のモンスターID 
	 */
	void createTypeBannedChara( System.Collections.Generic.List<string> monsterIdNums ) {
		DialogContentBase inCont = null;
		string org = msgTa_.getMessage( "SystemMsg_league_regulation" );

		// オリジナルタイトル
		inCont = contentManager_.createContent( DialogContentManager.ContentType.SingleParamItem );
		DialogContentSingleParamItem originalTitle = (DialogContentSingleParamItem)inCont;
		originalTitle.setBaseSize( 300, 0 );

		// The banned-character balloon uses fixed message keys for its title and body; ruleData
		// supplies only the monster ids.
		string oTitle = msgTa_.getMessage( "WindowMsg_627_Title" );
		originalTitle.setup( org, oTitle, 0.64f );

		contentManager_.addSpace(0, 8);

		// モンスターアイコンリスト
		inCont = contentManager_.createContent( DialogContentManager.ContentType.MonsterScrollList );
		DialogContentMonsterScrollList monsterList = (DialogContentMonsterScrollList)inCont;
		// The list is set up with 64 and given a base height of 64, so the row is as tall as that
		// value.
		monsterList.setup( monsterIdNums, 64 );
		monsterList.setBaseSize(0, 64);

		contentManager_.addSpace(0, 8);

		// 本文
		string text = msgTa_.getMessage( "WindowMsg_627_Body" );
		inCont = contentManager_.createContent( DialogContentManager.ContentType.Text );
		DialogContentText textContent = (DialogContentText)inCont;
		textContent.setAnchor( SpriteText.Anchor_Pos.Middle_Center );
		textContent.setAlignment( SpriteText.Alignment_Type.Left );
		textContent.setScale( 0.64f );
		textContent.setText( text );
	}

	/**
	 * @memberof BattleRuleBalloonController
	 * @brief クエスト報酬のドロップ情報の詳細バルーンを作成します
	 * @param[in] reward 報酬データ 
	 */
	public void setupQuestMission( QuestSelectRewardObject reward ) {

		createQuestMissionContent(reward);
		// The base size is set before calcLayout so the 200 width applies to this layout.
		contentManager_.setBaseSize(200,0);
		contentManager_.calcLayout();
		Transform tf = frame_.transform;
		var pos = reward.getRootTrasform().position;
		// The frame sits at world x 0, 40 units above the reward and 20 units less in z.
		// setTargetTf then moves only the panel and arrow in x.
		tf.position = new Vector3( 0, pos.y+40f, pos.z-20f );
		frame_.calcLayout( contentManager_.getSize() );
		frame_.setTargetTf( reward.getRootTrasform() );

	}

	/// <summary>
	/// Builds two centred text items: a header and the reward message.
	/// </summary>
	void createQuestMissionContent(QuestSelectRewardObject reward) {

		DialogContentBase inCont = null;

		inCont = contentManager_.createContent( DialogContentManager.ContentType.Text );
		DialogContentText headerContent = (DialogContentText)inCont;
		headerContent.setAnchor( SpriteText.Anchor_Pos.Middle_Center );
		headerContent.setAlignment( SpriteText.Alignment_Type.Center );
		headerContent.setScale( 0.64f );
		headerContent.setText( reward.BalloonHeaderMsg );

		inCont = contentManager_.createContent( DialogContentManager.ContentType.Text );
		DialogContentText messageContent = (DialogContentText)inCont;
		messageContent.setAnchor( SpriteText.Anchor_Pos.Middle_Center );
		messageContent.setAlignment( SpriteText.Alignment_Type.Center );
		messageContent.setScale( 0.64f );
		messageContent.setText( reward.getBalloonMsg() );
		// The message item reserves a height of 50; the header gets no base size.
		messageContent.setBaseSize( 0, 50 );


	}

}
