/*
 * Builds a popup that shows a special monster's stats in a shadow-clone, summon or revive layout,
 * and places it next to the button that opened it. create instantiates the frame prefab once and
 * points the content manager at its content root. Each setup call then picks a layout from
 * getType, fills rows from the message and monster tables, sizes the frame from the laid-out
 * content and moves the panel and arrow. show and hide toggle the popup together with an Android
 * back-key action, and destroy releases that action, the content and the frame.
 */
using UnityEngine;
using System;
using System.Linq;

using ModelTableAcce = Monster_legend_characterTableAccessor;

public class SummonMonsterSubDetailController
{
	/// <summary>
	/// Both keys name arrays in the model table. The first holds level thresholds, used by both the
	/// chr282 and chr266 paths. The second holds chr266 attack percentages indexed in step with
	/// those thresholds.
	/// </summary>
	private const string levelListKey = "effectLvList";
	private const string attackRateListKey = "powerupAtkList";
	private const float frameMoveDisX = -390.0f;
	private const float frameMoveDisY = 137.0f;

	private SummonMonsterSubDetailFrame frame_;

	private DialogContentManager contentManager_;

	/// <summary>
	/// Set on each setup call; getDispLevel reads it to decide which level the chr266 and revive
	/// layouts show.
	/// </summary>
	private Disp displayType_ = Disp.Status;

	// Androidの戻るボタン操作のアクションのId
	private int androidBackKeyActionId_;
	/// <summary>
	/// True between show and hide, so destroy knows whether the back-key action still has to be
	/// popped.
	/// </summary>
	private bool isBackKeyActionPushed_ = false;


	public enum Disp
	{
		Status = 0,           // 一般
		LegendPowerUp,        // 伝説強化
		LegendEvolution,      // 伝説進化
	}

	public enum Type
	{
		None = 0,
		ShadowClone,
		Revive,
		Summons,
	}

	public SummonMonsterSubDetailController() {
		contentManager_ = new DialogContentManager();
	}

	/// <summary>
	/// Call once before setup. The frame takes HudRoot's world position and then has its local z
	/// overridden. It stays inactive until show or switchView.
	/// </summary>
	public void create(Transform parent, float localPosZ) {
		var prefab = SceneResources.load<UnityEngine.GameObject>("globalAssets.unity3d", "summonMonsterSubDetailFrame");
		var instance = GameObject.Instantiate(prefab) as GameObject;
		var trans = instance.transform;
		trans.parent = parent;
		trans.position = ServiceLocator<HudRoot>.Instance.transform.position;
		trans.SetLocalPosZ(localPosZ);

		frame_ = instance.GetComponent<SummonMonsterSubDetailFrame>();
		frame_.setup(this);

		frame_.gameObject.SetActive(false);

		contentManager_.setParent(frame_.getContentRoot());
		contentManager_.setBaseSize(0.0f, 0.0f);
	}

	// 位置を調整する
	public void setup(summonMonsterStatus status, Transform buttonTrans, Vector3 targetPos, Disp disp = Disp.Status) {
		// Order matters. The content is laid out before the frame is sized from it, and
		// frame_.calcLayout stores the width change that SetBasePanelPos then applies, so the
		// panel must be positioned after sizing.
		displayType_ = disp;

		createContent(status);
		contentManager_.calcLayout();

		frame_.calcLayout(contentManager_.getSize());

		// Keeps the frame's own z, so only x and y follow the target.
		var disPos = new Vector3(targetPos.x, targetPos.y, frame_.transform.position.z);
		frame_.SetBasePanelPos(disPos);

		frame_.setArrowPosition(buttonTrans);
	}

	// データから組立
	private void createContent(summonMonsterStatus status) {
		// Type.None adds no rows and leaves the header text unchanged.
		var type = getType(status);
		switch (type) {
			case SummonMonsterSubDetailController.Type.ShadowClone:
				createContentChr266(status);
				break;
			case SummonMonsterSubDetailController.Type.Summons:
				createContentChr282(status);
				break;
			case SummonMonsterSubDetailController.Type.Revive:
				createContentRevive(status);
				break;
		}
	}

	// chr266 データから組立
	private void createContentChr266(summonMonsterStatus status) {
		var table = Singleton<MessageTableAccessor>.Instance;

		DialogContentBase content = null;

		// 見出し
		{
			// The header id is the monster id plus a fixed suffix, so monster id abc gives
			// MonsterMsg_Name_abc_shadow.
			var msgID = StringUtil.format("MonsterMsg_Name_{0}", status.MonsterId + "_shadow"); // MonsterMaster.MonsterNameTidではなく、固定
			var headerMsg = table.getMessage(msgID);
			frame_.setHeaderText(headerMsg);
		}

		// 概要
		int atkRate = getChr266AttackRate(status, false);
		int atk = getChr266Attack(status, atkRate);
		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			var paramC = (DialogContentParamItem)content;
			paramC.setBaseSize(412.0f, 52.0f);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_Atk"), StringUtil.ToSeparatorString(atk));
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_ShadowPowerRate"), StringUtil.format(table.getMessage("SystemMsg_ShadowPowerRateFormat"), atkRate));
		}

		contentManager_.addSpace(0.0f, 6.0f);

		// コメント
		{
			content = contentManager_.createContent(DialogContentManager.ContentType.Text);
			var textC = (DialogContentText)content;
			textC.setAnchor(SpriteText.Anchor_Pos.Middle_Left);
			textC.setAlignment(SpriteText.Alignment_Type.Left);
			textC.setScale(0.73f);
			textC.setText(table.getMessage("SystemMsg_ShadowChr266Desc"));
		}

		contentManager_.addSpace(0.0f, 8.0f);
	}

	// chr282 データから組立
	private void createContentChr282(summonMonsterStatus status) {
		var table = Singleton<MessageTableAccessor>.Instance;

		DialogContentBase content = null;
		DialogContentParamItem paramC = null;

		// 召喚モンスターのステータスを生成
		summonMonsterStatus summonsStatus = getChr282Info(status.MonsterId, status.Level);
		// When getChr282Info finds no level index it returns null, and then no rows are added and
		// the header keeps its previous text.
		if (summonsStatus == null) {
			return;
		}

		// 文字列で取得できるステータス情報
		MonsterBaseStatusContainer statusContainerMsg = MonsterBaseStatusContainer.createMonsterStatusTextContainer(summonsStatus);

		// 見出し
		{
			var msgID = StringUtil.format("MonsterMsg_Name_{0}", summonsStatus.MonsterId);
			var headerMsg = table.getMessage(msgID);
			frame_.setHeaderText(headerMsg);
		}

		// 概要
		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			var level = StringUtil.format("{0}", summonsStatus.Level);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_Level"), level);

			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_Hp"), StringUtil.ToSeparatorString(summonsStatus.HpL));
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_Atk"), StringUtil.ToSeparatorString(summonsStatus.Atk));

			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_AtkRange"), StringUtil.ToSeparatorString(summonsStatus.Range));
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			string format = table.getMessage("WindowMsg_AtkInterval");
			string message = string.Format(format, summonsStatus.AttackInterval);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_AttackInterval"), message);

			string dpsFormat = string.Format(table.getMessage("WindowMsg_DPS"), StringUtil.ToSeparatorString(summonsStatus.DPS));
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_DPS"), dpsFormat);
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left,  table.getMessage("SystemMsg_AttackTarget"), statusContainerMsg.targetRange_);
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_AttackType"),   statusContainerMsg.atkType_);
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left,  table.getMessage("SystemMsg_Speed"),    StringUtil.ToSeparatorString(summonsStatus.Speed));
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_MoveType"), statusContainerMsg.moveType_);
		}
	}

	// chr282の召喚情報
	private summonMonsterStatus getChr282Info(string srcMId, int srcMLv) {
		// The source monster's level picks an index into its level list, and the same index reads
		// shootMonsterLevel, so both arrays must line up. The resulting status describes the shot
		// monster at that table level, not at the source level.
		var modelTable = getTable(srcMId);
		var levelList = modelTable.getArray(levelListKey);
		var index = ExtendedAction.getChangeLevelIndex(srcMLv, levelList);
		if (0 <= index) {
			// メッセージ用モンスターステータスの作成
			var mId = modelTable.getString("shootMonsterId");
			var levelList_pair = modelTable.getArray("shootMonsterLevel");
			int mLv = (int)(double)levelList_pair[index];

			var status = new summonMonsterStatus();
			status.setupInitMonster(0, mId, null);
			status.setParameterByLevel(mLv);
			return status;
		} 
		return null;
	}
	
	// chr266 攻撃力倍率
	private int getChr266AttackRate(summonMonsterStatus status, bool getNowLevel = false) {
		// Walks from the last usable index down and takes the rate of the first threshold the
		// level reaches, which assumes the thresholds ascend. With levels [1, 10, 20], rates [30,
		// 50, 80] and level 15, the result is 50. Only the shorter array's length is used. A
		// missing array, or a level below every threshold, gives 0.
		var rate = 0;
		var mGrid = getTable(status.MonsterId);
		var lvList = mGrid.getArray(levelListKey);
		var rateList = mGrid.getArray(attackRateListKey);
		// getNowLevel is false at the only call, so the level passes through getDispLevel.
		var lv = getNowLevel ? status.Level : getDispLevel(status.Level);
		if (lvList != null && rateList != null) {
			var min = Math.Min(lvList.Count, rateList.Count);
			for (int i = min - 1; 0 <= i; --i) {
				if (lv >= (int)(double)lvList[i]) {
					rate = (int)(double)rateList[i];
					break;
				}
			}
		}
		return rate;
	}

	// chr266 攻撃力
	private int getChr266Attack(summonMonsterStatus status, int rate) {
		// Rate is a percentage: Atk 1000 with rate 50 gives 1000 * 0.5 = 500. Any fraction is
		// truncated toward zero.
		return (int)(status.Atk * (rate / 100.0f));
	}

	// 特殊能力のレイアウトを生成（蘇生）
	private void createContentRevive(summonMonsterStatus status) {
		var table = Singleton<MessageTableAccessor>.Instance;

		DialogContentBase content = null;
		DialogContentParamItem paramC = null;

		ReviveMonsterStatus reviveState = new ReviveMonsterStatus();
		// Under LegendEvolution this becomes 1, so the revive stats are shown for level 1.
		int atkLv = getDispLevel(status.Level);
		reviveState.setup(status.MonsterId, atkLv, status.MaxLevel);

		{
			var msgID = StringUtil.format("MonsterMsg_Name_{0}", reviveState.MonsterId);
			var headerMsg = table.getMessage(msgID);
			frame_.setHeaderText(headerMsg);
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			// Shown as level over max level, such as 3/10.
			var level = StringUtil.format("{0}/{1}", reviveState.Level, reviveState.MaxLevel);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_Level"), level);

			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_ReviveNum"), StringUtil.ToSeparatorString(reviveState.ReviveUnit));
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left,  table.getMessage("SystemMsg_ReviveDistance"), StringUtil.ToSeparatorString(reviveState.ReviveDistance));

			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_Hp"), StringUtil.ToSeparatorString(reviveState.Hp));;
		}

		// A negative Atk marks a healer. The heal and HPS rows are shown with the sign flipped
		// to positive.
		if(reviveState.Atk < 0) {
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left,  table.getMessage("SystemMsg_Heal"), StringUtil.ToSeparatorString(-reviveState.Atk));

			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_AtkRange"), StringUtil.ToSeparatorString(reviveState.Range));
		}

		// This test and the Atk >= 0 test below are complementary, so each case gets one value row
		// and one interval row. An Atk of exactly 0 takes the attack path.
		if(reviveState.Atk < 0) {
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			string format = table.getMessage("WindowMsg_AtkInterval");
			string message = string.Format(format, reviveState.AtkInterval);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_HealInterval"), message);

			string hpsFormat = string.Format(table.getMessage("WindowMsg_DPS"), StringUtil.ToSeparatorString(-reviveState.DPS));
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_HPS"), hpsFormat);
		} else {
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_Atk"), StringUtil.ToSeparatorString(reviveState.Atk));

			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_AtkRange"), StringUtil.ToSeparatorString(reviveState.Range));
		}

		if(reviveState.Atk >= 0) {
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			string format = table.getMessage("WindowMsg_AtkInterval");
			string message = string.Format(format, reviveState.AtkInterval);
			paramC.setup(DialogContentParamItem.Side.Left, table.getMessage("SystemMsg_AttackInterval"), message);

			string dpsFormat = string.Format(table.getMessage("WindowMsg_DPS"), StringUtil.ToSeparatorString(reviveState.DPS));
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_DPS"), dpsFormat);
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left,  table.getMessage("SystemMsg_AttackTarget"), reviveState.AtkTargetMsg);
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_AttackType"),   reviveState.AtkTypeMsg);
		}

		{
			content = contentManager_.createContent(DialogContentManager.ContentType.ParamItem);
			paramC = (DialogContentParamItem)content;

			paramC.setBaseSize(412.0f, 40.0f);
			paramC.setup(DialogContentParamItem.Side.Left,  table.getMessage("SystemMsg_Speed"),    StringUtil.ToSeparatorString(reviveState.Speed));
			paramC.setup(DialogContentParamItem.Side.Right, table.getMessage("SystemMsg_MoveType"), reviveState.MoveTypeMsg);
		}
	}
	
	// モデルテーブル
	private ModelTableAcce getTable(string monsterId) {
		// Reconfigures the shared accessor singleton for the monster's table and returns it. A
		// later getTable call for another monster repoints any accessor held from an earlier call.
		var mTable = Monster_legendTableAccessor.Instance;
		var mGrid = ModelTableAcce.Instance;
		mGrid.setup(mTable.getTableName(monsterId));
		return mGrid;
	}

	// こちらで制御される場合、この関数を使用
	public void show() {
		// Registers hide as the Android back-key action. Pressing back calls hide, which pops the
		// action again.
		frame_.gameObject.SetActive(true);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(hide);
		isBackKeyActionPushed_ = true;
	}
	public void hide() {
		frame_.gameObject.SetActive(false);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		isBackKeyActionPushed_ = false;
	}

	// 親に制御させる場合はこの関数
	public void switchView() {
		// Toggles visibility without touching the back-key stack.
		frame_.gameObject.SetActive(!frame_.gameObject.activeSelf);
	}

	/// <summary>
	/// Pops the back-key action only if it is still registered, then frees the content and destroys
	/// the frame. After this, any method that uses frame_ reaches a destroyed object.
	/// </summary>
	public void destroy() {
		if (isBackKeyActionPushed_) {
			HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
			isBackKeyActionPushed_ = false;
		}
		contentManager_.free();
		GameObject.Destroy(frame_.gameObject);
	}

	/// <summary>
	/// The revive check comes first, so a monster with a revive id is Revive even when its class id
	/// is 266 or 282. Any other class id gives None.
	/// </summary>
	public static Type getType(summonMonsterStatus status) {
		Type type = Type.None;

		MonsterTableAccessor mTable = MonsterTableAccessor.Instance;
		// A null or empty revive id both count as no revive.
		if (!string.IsNullOrEmpty(mTable.getReviveId(status.MonsterId))) {
			type = Type.Revive;
			return type;
		}

		Monster_legendTableAccessor modelTable = Monster_legendTableAccessor.Instance;
		int classId = (int)modelTable.getClassId(status.MonsterId);
		switch (classId) {
		case 266:
			type = Type.ShadowClone;
			break;
		case 282:
			type = Type.Summons;
			break;
		}
		return type;
	}

	/// <summary>
	/// LegendEvolution shows level 1; Status and LegendPowerUp return the level unchanged.
	/// </summary>
	private int getDispLevel(int level) {
		int result = level;
		switch(displayType_) {
		case Disp.Status:
			result = level;
			break;
		case Disp.LegendPowerUp:
			result = level;
			break;
		case Disp.LegendEvolution:
			result = 1;
			break;
		}
		return result;
	}

	/// <summary>
	/// Green when the value rose, black otherwise: 5 to 7 is green, while 7 to 7 or 7 to 5 is
	/// black.
	/// </summary>
	private Color getColor(int before, int after) {
		return (before < after) ? Color.green : Color.black;
	}
}
