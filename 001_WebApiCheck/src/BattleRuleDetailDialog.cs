/*
 * Shows a modal dialog explaining a battle regulation: a row of rule icons, an optional hint, a
 * divider, and a detail section for the selected icon. create stores the rule data and icon list,
 * then opens the frame through DialogBase, which calls setupContent back once the frame exists.
 * Tapping an icon routes through DialogContentBattleRuleIcons to btnCallback. btnCallback parks
 * every content in the manager's cache, rebuilds the whole layout for the tapped icon and resizes
 * the frame, so content instances are reused between selections.
 */
using System;
using System.Collections.Generic;

public class BattleRuleDetailDialog : DialogBase
{
	private BattleRuleData ruleData_ = null;
	private List<BattleRuleData.RuleIconData> iconDataList_ = null;
	private MessageTableAccessor msgTa_ = null;

	public void create(BattleRuleData ruleData, int deckCost)
	{
		// Null or empty rule data returns before the base create, so no dialog is opened at all.
		if (ruleData == null || ruleData.isEmptyRule()) { return; }
		ruleData_ = ruleData;
		// The icon list depends on the deck cost and is kept for every rebuild; its first entry
		// drives the initial detail view.
		iconDataList_ = ruleData_.getRuleIconDataList(deckCost);
		msgTa_ = Singleton<MessageTableAccessor>.Instance;
		create();
	}

	protected override void setupContent()
	{
		// Runs inside DialogBase.setup after baseFrame_ is assigned, which setHeaderText below
		// depends on.
		setupRuleDetailContent(iconDataList_[0]);
	}

	// コールバックの双方向参照防止の為直接記述
	private void setupRuleDetailContent(BattleRuleData.RuleIconData iconData)
	{
		DialogContentBase content = null;

		// 「レギュレーション」
		string msg = msgTa_.getMessage("SystemMsg_league_regulation");
		setHeaderText(msg);
		contentManager_.addSpace(    0.0f, 20.0f );

		// アイコン
		content = contentManager_.createContent(DialogContentManager.ContentType.BattleRuleIcons);
		DialogContentBattleRuleIcons battleRuleIcons = (DialogContentBattleRuleIcons)content;
		// Passing the shown iconData lets the icon row enlarge the icon whose Type and Value match
		// it.
		battleRuleIcons.setup(iconDataList_, btnCallback, iconData);
		contentManager_.addSpace(0.0f, 10.0f);

		// 「チェックマークを押すとルール詳細が見られます」
		if (iconDataList_.Count > 1)
		{
			// The tap hint appears only when there are at least two icons to switch between; the
			// 20-unit space after it is added either way.
			content = contentManager_.createContent(DialogContentManager.ContentType.Text);
			DialogContentText text = (DialogContentText)content;
			text.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
			text.setAlignment(SpriteText.Alignment_Type.Center);
			text.setScale( 0.64f );
			text.setBaseSize(0.0f, 0.0f);
			text.setText(msgTa_.getMessage("MiniRankingMsg_RegulationDetail"));
		}
		contentManager_.addSpace(0.0f, 20.0f);

		// 区切り線
		content = contentManager_.createContent(DialogContentManager.ContentType.Partition);
		DialogContentPartition partition = (DialogContentPartition)content;
		partition.setWidth(500.0f);
		contentManager_.addSpace(0.0f, 20.0f);

		// レギュレーションの名前と説明文
		switch (iconData.Type)
		{
		// These rule types show a title and body taken from the rule data; a type not listed in
		// this switch adds nothing below the divider.
		case BattleRuleData.RuleType.BannedAnima:
		case BattleRuleData.RuleType.BannedRare:
		case BattleRuleData.RuleType.CostFactor:
		case BattleRuleData.RuleType.TimeBonus:
		case BattleRuleData.RuleType.CostBonus:
		case BattleRuleData.RuleType.BannedRental:
		{
			string title = ruleData_.getRuleTitleMsg(iconData);
			string body = ruleData_.getRuleBodyMsg(iconData);
			createTypeTextOnly(title, body);
			break;
		}
		case BattleRuleData.RuleType.BannedChara:
		{
			List<string> ids = ruleData_.getMonsterIds();
			createTypeBannedChara(ids);
			break;
		}
		}
	}

	private void btnCallback(BattleRuleData.RuleIconData iconData)
	{
		// Parking the current contents first makes each createContent call below reuse a cached
		// instance of the same type instead of instantiating a new one; layout and frame size are
		// then recomputed in the same order as DialogBase.setup.
		contentManager_.cleanContent();
		setupRuleDetailContent(iconData);
		contentManager_.calcLayout();
		baseFrame_.calcLayout(contentManager_.getSize());
	}

	// テキストのみのレギュレーションコンテンツ生成
	private void createTypeTextOnly(string title, string body)
	{
		DialogContentBase content = null;

		// タイトル
		content = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText titleText = (DialogContentText)content;
		titleText.setBaseSize( 0.0f, 0.0f );
		titleText.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
		titleText.setAlignment(SpriteText.Alignment_Type.Center);
		titleText.setScale( 0.82f );
		titleText.setText(title);
		contentManager_.addSpace( 0.0f, 30.0f );

		// 本文
		content = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText bodyText = (DialogContentText)content;
		bodyText.setBaseSize( 0.0f, 0.0f );
		bodyText.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
		bodyText.setAlignment(SpriteText.Alignment_Type.Center);
		bodyText.setScale( 0.73f );
		bodyText.setText(body);
		contentManager_.addSpace(0.0f, 20.0f);
	}

	// キャラクター禁止のレギュレーションコンテンツ生成
	private void createTypeBannedChara(List<string> monsterIdNums)
	{
		DialogContentBase content = null;

		// タイトル
		content = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText titleText = (DialogContentText)content;
		titleText.setBaseSize( 0.0f, 0.0f );
		titleText.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
		titleText.setAlignment(SpriteText.Alignment_Type.Center);
		titleText.setScale( 0.82f );
		titleText.setText(msgTa_.getMessage("WindowMsg_627_Title"));

		// キャラクタリスト
		content = contentManager_.createContent(DialogContentManager.ContentType.MonsterScrollList);
		DialogContentMonsterScrollList monsterScrollList = (DialogContentMonsterScrollList)content;
		// Each monster icon is 64 units square; the 80-unit base height gives the row its height,
		// because the list's own calcLayout reports zero size.
		monsterScrollList.setup(monsterIdNums, 64);
		monsterScrollList.setBaseSize(0.0f, 80.0f);

		// 本文
		string body = msgTa_.getMessage("WindowMsg_627_Body");
		content = contentManager_.createContent(DialogContentManager.ContentType.Text);
		DialogContentText bodyText = (DialogContentText)content;
		bodyText.setBaseSize( 0.0f, 0.0f );
		bodyText.setAnchor(SpriteText.Anchor_Pos.Middle_Center);
		bodyText.setAlignment(SpriteText.Alignment_Type.Left);
		bodyText.setScale( 0.73f );
		bodyText.setText(body);
		contentManager_.addSpace(0.0f, 14.0f);
	}
}
