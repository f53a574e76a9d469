/*
 * Drives a two-state battle HUD command for a dragon: in the chara state one card summons the
 * dragon, and using it switches to a skill state where several skill cards can be picked.
 * setupFromData, setupReplay and setupLimitedDeck fill the cards and then enter a chara state.
 * setStateChara and setStateSkill swap the selectAction_, canUse_ and informAction_ delegates, and
 * the overridden selectAction, canUse and informUse forward to them. Skill picks gather in
 * selectDict_ under one shared skillId_, and CommandData carries the chosen skill and its count. A
 * coroutine waits while the user dragon is alive, then restores the chara state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


[RequireComponent(typeof(HudPositionAnimation))]
public class BattleHudCommandDrogon : BattleHudCommandBase
{
	
	public enum Type
	{
		Chara = 0,
		Skill = 1,
	}

	/// <summary>
	/// Padding added to the measured category text width, and the lower bound for the panel width;
	/// both are used in setupCategoryPanel.
	/// </summary>
	const float categoryPanelWhiteSpaceWidth_g = 32.0f;
	const float minCategoryPanelWidth_g = 82.0f;

	[SerializeField]
	BattleHudCommandCard		charaCard_ = null;
	[SerializeField]
	BattleHudCommandCard[]		skillCards_ = null;
	[SerializeField]
	BTButton					dragonCategoryPanel_ = null;
	[SerializeField]
	SpriteText					categoryText_ = null;
	[SerializeField]
	GameObject					skillDescRoot_ = null;
	[SerializeField]
	SpriteText					skillNameText_ = null;
	[SerializeField]
	SpriteText					skillDescText_ = null;
	[SerializeField]
	BTButton					skillBg_ = null;
	[SerializeField]
	Transform					skillRoot_ = null;

	/// <summary>
	/// Sentinel kept in skillId_ while no skill is selected; selectSkillCallback treats it as
	/// "first pick".
	/// </summary>
	const string EmptyId = "none_id";
	/// <summary>
	/// Layout captured once in start so showSkillDesc always grows the box from the original size
	/// instead of compounding earlier growth.
	/// </summary>
	Vector2 defaultBgSize_;
	Vector3 defaultBgPos_;
	Vector3 defaultNamePos_;
	Vector3 defaultDescPos_;
	/// <summary>
	/// Swapped as a set by the state setters; the replay setters null all three, so selectAction
	/// does nothing, canUse returns false and informUse is ignored.
	/// </summary>
	System.Action<bool>	selectAction_;
	Func<bool>			canUse_;
	System.Action		informAction_;
	HudInfobarManager	infobarMng_;

	/// <summary>
	/// Currently selected skill cards keyed by slot id; every entry shares skillId_, and the entry
	/// count becomes CommandData.Count.
	/// </summary>
	Dictionary<int, BattleHudCommandCard> selectDict_;
	public string skillId_;

	public BattleHudCommandCard Card { get { return charaCard_; } }

	int SelectCount { get { return selectDict_.Count; } }
	
	/// <summary>
	/// Must run before any setup call, because clearSelectDict and hideSkillDesc need selectDict_
	/// and infobarMng_ created here.
	/// </summary>
	public override void start()
	{
		selectDict_ = new Dictionary<int, BattleHudCommandCard>();
		infobarMng_ = new HudInfobarManager();
		hideSkillDesc();

		charaCard_.start();

		for (int i = 0; i < skillCards_.Length; i++) {
			skillCards_[i].start();
		}

		defaultBgSize_ = new Vector2(skillBg_.width, skillBg_.height);
		defaultBgPos_ = Vector3.zero;
		defaultNamePos_ = skillNameText_.transform.localPosition;
		defaultDescPos_ = skillDescText_.transform.localPosition;
	}

	/// <summary>
	/// True only when the chara card holds command data with a monster status; DragonId falls back
	/// to string.Empty otherwise.
	/// </summary>
	public bool HasDragon {
		get {
			bool ret = (charaCard_.CommandData != null && null != charaCard_.CommandData.MonsterStatus);
			return ret;
		}
	}

	public string DragonId {
		get {
			string ret = (HasDragon ? charaCard_.CommandData.MonsterStatus.MonsterId : string.Empty);
			return ret;
		}
	}

	public bool CanDragonContinue {
		get {
			if (HasDragon && charaCard_.CanContinue) return true;
			return false;
		}
	}


	/// <summary>
	/// With null data or a defeated dragon it shows an empty chara card and returns early, leaving
	/// the state delegates as they were. A negative skillSetId uses the dragon's own skill frames;
	/// otherwise the skill set at that index supplies the active skills in order.
	/// </summary>
	public void setupFromData( DragonDataContainer.Data data, int skillSetId, bool isDefeated, System.Action<BattleHudCommandBase> selectCB)
	{
		SelectCB = selectCB;
		clearSelectDict();
		hideSkillDesc();
		
		//一旦初期化
		for (int i = 0; i < skillCards_.Length; i++) {
			skillCards_[i].freeObject();
			skillCards_[i].setEmpty(false);
		}
		
		if (data == null || isDefeated) {
			charaCard_.setEmpty(false);
			showChara();
			return;
		}
		
		charaCard_.setupDragon(data, skillSetId, selectCharaCallback);
		
		// Number of skill slots to show; every active frame counts, even one without a skill, so
		// empty slots stay visible.
		int count = 0;
		if (skillSetId < 0) {
			List<DragonDataContainer.Data.SettingSkillDataFrame> list = data.aSkillDataFrameList_;
			for (int i = 0; i < list.Count; i++) {
				var frame = list[i];
				if (frame.type_ != DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE) {//Activeスキルのみ
					continue;
				}
				
				count++;
				if (frame.haveSkill_ == null) {
					continue;
				}
				
				// idFrame_ is 1-based: frame 1 maps to card index 0 and slot DragonSkill1.
				int index = frame.idFrame_ - 1;//1 start
				int slotId = skillIndex2SlotId(index);
				skillCards_[frame.idFrame_ - 1].setupDragonSkill(list[i].haveSkill_, slotId, selectSkillCallback, cancelSkillCallBack);
			}
		} else {
			// Here skills fill cards by list position, and null entries still count toward the
			// visible slots because count takes the list length.
			DragonDataContainer.Data.SkillSetData skillSet = data.skillSetDatas[skillSetId];
			List<DragonDataContainer.Data.SkillData> list = skillSet.GetSkills(DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE);
			for (int i = 0; i < list.Count; i++) {
				var haveSkill = list[i];
				if (haveSkill == null) continue;
				int slotId = skillIndex2SlotId(i);
				skillCards_[i].setupDragonSkill(haveSkill, slotId, selectSkillCallback, cancelSkillCallBack);
			}
			count = list.Count;
		}
		
		// Cards sit 78 units apart, so index 2 lands at x 156; cards at or past count are hidden.
		for (int i = 0; i < skillCards_.Length; i++) {
			GameObject obj = skillCards_[i].gameObject;
			obj.SetActive(i < count);
			obj.transform.SetLocalPosX(i * 78.0f);
		}

		// Centres the description over the middle visible card: count 3 gives mid 1 and x 78,
		// count 4 gives mid 2 and x 156.
		int mid = Mathf.FloorToInt(count / 2.0f);
		float descBottom_x = skillCards_[mid].transform.localPosition.x;
		skillDescRoot_.transform.SetLocalPosX(descBottom_x);
		
		setStateChara();
	}

	/// <summary>
	/// Reads the dragon id and level (default 1) from the recorded hash; an empty id leaves an
	/// empty chara card and no skill setup. Skill cards get no callbacks, and the method ends in
	/// the replay chara state with null delegates, so user input has no effect.
	/// </summary>
	public void setupReplay(HashAccessor ha)
	{
		string id = ha.getString("id");
		int lv = ha.getInt("level", 1);
		
		if (string.IsNullOrEmpty(id)) {
			charaCard_.setEmpty(true);
		}
		else {
			charaCard_.setupReplayDragon(id, lv);
			
			for (int i = 0; i < skillCards_.Length; i++) {
				skillCards_[i].freeObject();
				skillCards_[i].setEmpty(true);
			}

			Hashtable table = ha.getHash("a");
			List<DragonDataContainer.Data.SettingSkillDataFrame> skillFrames = Singleton<DragonDataContainer>.Instance.createSkillFrameList(table, DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE);
			for (int i = 0; i < skillFrames.Count; i++) {
				var frame = skillFrames[i];
				if (frame.haveSkill_ == null) {
					continue;
				}
				int index = frame.idFrame_ - 1;//1 start
				int slotId = skillIndex2SlotId(index);
				skillCards_[index].setupDragonSkillForReplay(skillFrames[i].haveSkill_, slotId);
			}

			for (int i = 0; i < skillCards_.Length; i++) {
				// Replay cards are spaced 64 units apart, and every returned frame counts toward
				// visibility, including frames without a skill.
				bool isShown = (i < skillFrames.Count);
				skillCards_[i].gameObject.SetActive(isShown);
				Transform tra = skillCards_[i].gameObject.transform;
				float dot = i * 64.0f;
				tra.SetLocalPosX(dot);
			}
		}
		
		setStateCharaForReplay();
	}

	/// <summary>
	/// A null callback returns before any reset. The dragon comes from the limited anima table for
	/// the current quest stage: a hash is built, turned into Data and stored in dataDic, then the
	/// cards are filled as in setupFromData, with skill set 0 on the chara card. Finally the dragon
	/// is registered with the map's monster manager for the offense user.
	/// </summary>
	public void setupLimitedDeck(System.Action<BattleHudCommandBase> selectCB)
	{
		if (selectCB == null) {
			return;
		}
		SelectCB = selectCB;
		clearSelectDict();
		hideSkillDesc();
		
		var dataContainer = Singleton<DragonDataContainer>.Instance;
		var animaTable = Singleton<Limited_animaTableAccessor>.Instance;
		string questId = Singleton<PoliticQuestSettings>.Instance.StageId;
		var stageListTable = Singleton<PoliticQuestSettings>.Instance.StageListTable;

		//次に現在のクエストステージに出現する大いなる力であるかを判定
		string dupId = stageListTable.isLimitedAnima(questId);
		string dragonId = animaTable.getDragonID(dupId);
		int level = animaTable.getLevel(dupId);
		bool canSetupCard = true;
		
		//一旦初期化
		for (int i = 0; i < skillCards_.Length; i++) {
			skillCards_[i].freeObject();
			skillCards_[i].setEmpty(false);
		}
		// canSetupCard is always true here, so only an empty dragon id takes this exit.
		if (!canSetupCard || string.Empty == dragonId) {
			charaCard_.setEmpty(false);
			return;
		}
		
		Hashtable table = new Hashtable();
		DragonDataContainer.createImmediateHash(dragonId, level, table);
		DragonDataContainer.createImmediateSkillHash(animaTable.getActiveSkills(dupId), animaTable.getPassiveSkills(dupId), table);
		// Suppin dragons get an equipment hash; other dragons get their active "a" and passive "p"
		// skill hashes recast instead.
		if (DragonDataContainer.IsSuppin(dragonId)) {
			DragonDataContainer.createImmediateEquipHash(dupId, table);
		} else {
			DragonDataContainer.recastSkillHash5to3(new string[]{ "a" }, table);
			DragonDataContainer.recastSkillHash5to3(new string[]{ "p" }, table);
		}
		DragonDataContainer.createImmediateSuppinBoostHash(table);
		dataContainer.reserveNowDragon(dragonId);
		HashAccessor ha = new HashAccessor(table);
		var data = new DragonDataContainer.Data();
		// The new Data replaces any existing dataDic entry for this dragon id.
		dataContainer.createDragonData(ha, dragonId, data, true);
		dataContainer.dataDic[dragonId] = data;
		
		charaCard_.setupDragon(data, 0, selectCharaCallback);
		
		var list = data.aSkillDataFrameList_;
		int count = 0;
		for (int i = 0; i < list.Count; i++) {
			DragonDataContainer.Data.SettingSkillDataFrame frame = list[i];
			if (frame.type_ != DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE) {//Activeスキルのみ
				continue;
			}

			count++;
			if (frame.haveSkill_ == null) {
				continue;
			}
			
			int index = frame.idFrame_ - 1;//1 start
			int slotId = skillIndex2SlotId(index);
			skillCards_[frame.idFrame_ - 1].setupDragonSkill(list[i].haveSkill_, slotId, selectSkillCallback, cancelSkillCallBack);
		}
		
		for (int i = 0; i < skillCards_.Length; i++) {
			GameObject obj = skillCards_[i].gameObject;
			obj.SetActive(i < count);
			obj.transform.SetLocalPosX(i * 78.0f);
		}
		
		int mid = Mathf.FloorToInt(count / 2.0f);
		float descBottom_x = skillCards_[mid].transform.localPosition.x;
		skillDescRoot_.transform.SetLocalPosX(descBottom_x);

		//ドラゴン操作
		setStateChara();
		
		//ドラゴン生成
		var manager = PoliticMap.Instance.MonsterManager;
		// int.Parse throws FormatException if the offense user id is not numeric.
		int userId = int.Parse(PoliticMap.Instance.Battle.battleUserBag_.offense_.udh_.UserId);
		manager.addDragonCache(userId, dragonId);
		manager.resetDragonEquipBoost(userId);
		// The boost reset applies to every dragon; equipment, avatar dressing and anima boost are
		// registered only for suppin dragons.
		if (DragonDataContainer.IsSuppin(dragonId)) {
			manager.registerDragonEquip(userId, ha);
			manager.dressAvatarEquipment(manager.getDragonCache(userId), dragonId, userId);
			manager.registerNormalAnimaBoost(userId, ha);
		}
	}

	/// <summary>
	/// Cards are deselected before the dictionary is cleared, since clearing first would lose the
	/// references and leave cards shown as selected.
	/// </summary>
	void clearAllSelectFlg()
	{
		foreach (var card in selectDict_.Values) {
			card.selectAction(false);
		}
		clearSelectDict();
		CommandData = new BattleCmdData();
    }

	void clearSelectDict()
	{
		selectDict_.Clear();
		skillId_ = EmptyId;
	}



	/// <summary>
	/// Copies the chara card's command onto this command so the SelectCB listener sees this object
	/// carrying it.
	/// </summary>
	void selectCharaCallback(BattleHudCommandBase cmd)
	{
		CommandData = cmd.CommandData;
		SelectCB(this);
	}

	/// <summary>
	/// A pick with a skill id other than the current one clears earlier picks; the same skill adds
	/// another slot. The first pick builds CommandData and shows the description; later picks only
	/// update Count. SelectCB fires only when nothing was selected beforehand: pick A in slot 5
	/// fires it, A in slot 6 sets Count 2, then picking B clears and rebuilds without firing.
	/// </summary>
	void selectSkillCallback(BattleHudCommandCard card)
	{
		string prevSkillId = skillId_;
		if (EmptyId != skillId_ && card.CommandData.SkillData.idName_ != skillId_) {
			clearAllSelectFlg();
		}
		
		card.selectAction(true);
		skillId_ = card.CommandData.SkillData.idName_;
		// The check matches key and card together, so tapping the same card twice adds it only
		// once.
		if (!selectDict_.Contains(new KeyValuePair<int, BattleHudCommandCard>(card.CommandData.SlotId, card))) {
			selectDict_.Add(card.CommandData.SlotId, card);
		}
		
		if (1 >= selectDict_.Count) {
			CommandData = new BattleCmdData();
			CommandData.setSkill(card.CommandData.SkillData, card.CommandData.SlotId);
			showSkillDesc(skillId_);
		} else {
			CommandData.Count = SelectCount;
		}
		
		if (EmptyId == prevSkillId) {
			SelectCB(this);
		}
	}

	/// <summary>
	/// Removal only happens for the current skill and while more than one card is selected, so the
	/// last remaining pick cannot be cancelled here.
	/// </summary>
	void cancelSkillCallBack(BattleHudCommandCard card)
	{
		if (card.CommandData.SkillData.idName_ == skillId_) {
			if (1 < SelectCount) {
				selectDict_.Remove(card.CommandData.SlotId);
				CommandData.Count = SelectCount;
				card.selectAction(false);
			}
		}
	}



	void setStateChara()
	{
		selectAction_ = selectChara;
		canUse_ = canUseChara;
		informAction_ = informUseChara;
		
		showChara();
	}

	void setStateCharaForReplay()
	{
		selectAction_ = null;
		canUse_ = null;
		informAction_ = null;
		
		showChara();
	}

	/// <summary>
	/// On boss stages, cards whose skill has isInvalidBoss_ set are deactivated and the rest are
	/// activated. Every card and the chara card are deselected, and skillId_ is reset.
	/// </summary>
	void setStateSkill()
	{
		selectAction_ = selectSkill;
		canUse_ = canUseSkill;
		informAction_ = informUseSkill;

		showSkill();
		skillId_ = EmptyId;

		bool isBoss = Singleton<PoliticQuestSettings>.Instance.IsBossStage;
		
		for (int i = 0; i < skillCards_.Length; ++i) {
			BattleHudCommandCard monCard = skillCards_[i];
			if (monCard.SkillData_ == null) {
				continue;
			}
			
			if (!isBoss || !monCard.SkillData_.isInvalidBoss_) {
				monCard.onSkillActive();
			}
			else {
				monCard.onSkillDeactive();
			}
			monCard.selectAction(false);
		}
		charaCard_.selectAction(false);
	}

	/// <summary>
	/// Same visuals as setStateSkill, but with null delegates, so replay playback drives the cards
	/// through informUse(int).
	/// </summary>
	void setStateSkillForReplay()
	{
		selectAction_ = null;
		canUse_ = null;
		informAction_ = null;
		
		showSkill();
		skillId_ = EmptyId;
		
		bool isBoss = Singleton<PoliticQuestSettings>.Instance.IsBossStage;
		
		for (int i = 0; i < skillCards_.Length; i++) {
			BattleHudCommandCard monCard = skillCards_[i];
			if (monCard.SkillData_ == null) {
				continue;
			}
			
			if (!isBoss || !monCard.SkillData_.isInvalidBoss_) {
				monCard.onSkillActive();
			}
			else {
				monCard.onSkillDeactive();
			}
			monCard.selectAction(false);
		}
		charaCard_.selectAction(false);
	}

	public override void selectAction(bool active)
	{
		if (null != selectAction_) selectAction_(active);
	}

	void selectChara(bool active)
	{
		charaCard_.selectAction(active);
	}

	/// <summary>
	/// Only deselection acts here; picks arrive through each card's selectSkillCallback.
	/// </summary>
	void selectSkill(bool active)
	{
		if (false == active) {
			clearAllSelectFlg();
			hideSkillDesc();
		}
	}

	public override bool canUse()
	{
		if (null == canUse_) return false;
		return canUse_();
	}

	public bool canUseChara()
	{
		return charaCard_.canUse();
	}

	/// <summary>
	/// With no picks it returns false; otherwise it asks the first dictionary entry, since all
	/// entries share one skill.
	/// </summary>
	bool canUseSkill()
	{
		if (0 >= selectDict_.Count) {
			return false;
		}
		var card = selectDict_.First().Value;
		return card.canUse();
	}

	public override void informUse()
	{
		if (null != informAction_) informAction_();
	}
	
	/// <summary>
	/// Replay path keyed by recorded slot ids: the Dragon slot switches to the skill replay state,
	/// skill slots map to card indices, and any other slot is ignored.
	/// </summary>
	public void informUse(int slotId)
	{
		BattleHudCommandList.CommandSlotId slot = (BattleHudCommandList.CommandSlotId)slotId;
		
		switch (slot) {
		case BattleHudCommandList.CommandSlotId.Dragon:
			setStateSkillForReplay();
			break;
		case BattleHudCommandList.CommandSlotId.DragonSkill1:
		case BattleHudCommandList.CommandSlotId.DragonSkill2:
		case BattleHudCommandList.CommandSlotId.DragonSkill3:
		case BattleHudCommandList.CommandSlotId.DragonSkill4:
		case BattleHudCommandList.CommandSlotId.DragonSkill5:
			int index = slotId2SkillIndex(slotId);
			skillCards_[index].informUse();
			break;
		}
	}


	/// <summary>
	/// The coroutine is started by name so that freeObject and setResultMode can stop it by the
	/// same name.
	/// </summary>
	void informUseChara()
	{
		setStateSkill();
		charaCard_.informUse();
		CommandData = new BattleCmdData();
		CommandData.SlotId = (int)BattleHudCommandList.CommandSlotId.Dragon;
		StartCoroutine("checkDraronAlive");
	}

	/// <summary>
	/// Fires every selected card, then resets selection, command data and description for the next
	/// pick.
	/// </summary>
	void informUseSkill()
	{
		foreach (var card in selectDict_.Values) {
			card.informUse();
		}
		clearAllSelectFlg();//スキル選択終了したら選択状態を全部解除する
		CommandData = new BattleCmdData();
		hideSkillDesc();
	}

	/// <summary>
	/// Waits one frame before polling the dragon, then polls each frame until it is no longer
	/// alive, and returns to the chara state with the continue interval started.
	/// </summary>
	IEnumerator checkDraronAlive()
	{
		yield return null;
		PoliticMonsterManager manager = ServiceLocator<PoliticMap>.Instance.MonsterManager;
		while (manager.isUserDragonAlive()) {
			yield return null;
		}
		setStateChara();
		clearAllSelectFlg();
		charaCard_.callContinueInterval();
	}

	/// <summary>
	/// Stopping the coroutine first keeps it from resetting state after the cards are freed.
	/// </summary>
	public override void freeObject()
	{
		StopCoroutine("checkDraronAlive");
		charaCard_.freeObject();
		for (int i = 0; i < skillCards_.Length; i++) {
			skillCards_[i].freeObject();
		}
		hideSkillDesc();
	}

	void showChara()
	{
		showCharaCard();
		setupCategoryPanel(ColorTmp.LightOrangeGray_, "SystemMsg_Anima");
		hideSkillDesc();
	}

	void showSkill()
	{
		showSkillCard();
		setupCategoryPanel(ColorTmp.DarkOrange_, "SystemMsg_Skill");
	}
	
	public void setResultMode()
	{
		showChara();
		charaCard_.setDragonResultViewMode();
		StopCoroutine("checkDraronAlive");
	}

	public int getContinueCount()
	{
		return charaCard_.ContinueCount;
	}
	
	/// <summary>
	/// Name and explanation are resolved from dragon skill id to skill id to message ids. The box
	/// grows from the defaults to fit the text plus 16 padding per side: widths 100 and 180 need
	/// 212; against a default of 200 the difference is 12, so the background and name shift right
	/// by 6. Extra height raises the name and description by the height difference.
	/// </summary>
	void showSkillDesc(string skillId)
	{
		var dragonSkillTable = Singleton<Dragon_skillTableAccessor>.Instance;
		var skillTable = Singleton<SkillTableAccessor>.Instance;
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		
		skillDescRoot_.SetActive(true);
		skillNameText_.Text = msgTable.getMessage(skillTable.getNameId(dragonSkillTable.getSkillId(skillId)));
		skillDescText_.Text = msgTable.getMessage(skillTable.getExplainId(dragonSkillTable.getSkillId(skillId)));
		
		const float descdesignsize_h = 16.0f;
		const float descdesignsize_w = 16.0f;
		
		Vector2 newBgSize = defaultBgSize_;
		Vector3 newBgPos = defaultBgPos_;
		Vector3 newNamePos = defaultNamePos_;
		Vector3 newDescPos = defaultDescPos_;
		
		Vector2 nameSize = skillNameText_.gameObject.GetComponent<MeshRenderer>().bounds.size;
		Vector2 descSize = skillDescText_.gameObject.GetComponent<MeshRenderer>().bounds.size;
		float needBgHeight = nameSize.y + descSize.y + descdesignsize_h * 2;
		float needBgWidth = Mathf.Max(nameSize.x, descSize.x) + descdesignsize_w * 2;
		if (needBgWidth > defaultBgSize_.x) {
			float widthDiff = needBgWidth - defaultBgSize_.x;
			newBgPos.x += (widthDiff / 2.0f);
			newNamePos.x += (widthDiff / 2.0f);
			newBgSize.x = needBgWidth;
		}
		if (needBgHeight > defaultBgSize_.y) {
			float heightDiff = needBgHeight - defaultBgSize_.y;
			newBgSize.y = needBgHeight;
			newNamePos.y += heightDiff;
			newDescPos.y += heightDiff;
		}
		
		skillBg_.SetSize(newBgSize.x, newBgSize.y);
		skillBg_.transform.localPosition = newBgPos;
		skillNameText_.transform.localPosition = newNamePos;
		skillDescText_.transform.localPosition = newDescPos;
		// The guide infobar uses the same 2 second span as hideDescRoutine.
		infobarMng_.createTimer(HudMain.Instance.gameObject, msgTable.getMessage("SystemMsg_SkillPlayGuide"), 2.0f);
		
		// Stopping before starting makes repeated picks restart the 2 second window instead of
		// stacking hides.
		base.StopCoroutine("hideDescRoutine");
		base.StartCoroutine("hideDescRoutine");
	}
	
	void hideSkillDesc()
	{
		skillDescRoot_.SetActive(false);
		infobarMng_.setInfobarActive(false);
	}
	
	IEnumerator hideDescRoutine()
	{
		yield return new WaitForSeconds(2.0f);//この時間は表示しておく
		hideSkillDesc();
	}
	
	/// <summary>
	/// Inverse pair: card index 0 corresponds to DragonSkill1, and index 2 to DragonSkill1 plus 2.
	/// </summary>
	int slotId2SkillIndex(int slotId)
	{
		return (slotId - (int) BattleHudCommandList.CommandSlotId.DragonSkill1);
	}
	
	int skillIndex2SlotId(int slotIndex)
	{
		return (slotIndex + (int) BattleHudCommandList.CommandSlotId.DragonSkill1);
	}
	
	/// <summary>
	/// Panel width is the text width plus 32, floored at 82: text 40 wide gives 82, text 70 wide
	/// gives 102. The text is centred at half that width, and the bounds are read after CalcSize.
	/// </summary>
	void setupCategoryPanel(Color panelColor, string msgId)
	{
		dragonCategoryPanel_.Color = panelColor;
		categoryText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage(msgId);
		categoryText_.CalcSize();

		MeshRenderer textMeshRenderer = categoryText_.gameObject.GetComponent<MeshRenderer>();
		float textWidth = textMeshRenderer.bounds.size.x;

		float whiteSpaceWideWith = Mathf.Max(textWidth + categoryPanelWhiteSpaceWidth_g, minCategoryPanelWidth_g);
		dragonCategoryPanel_.SetSize(whiteSpaceWideWith, dragonCategoryPanel_.height);
		categoryText_.transform.SetLocalPosX(whiteSpaceWideWith / 2.0f);
	}
	
	/// <summary>
	/// The chara card and skill root are always toggled opposite to each other, so only one view
	/// shows.
	/// </summary>
	void showCharaCard()
	{
		charaCard_.gameObject.SetActive(true);
		skillRoot_.gameObject.SetActive(false);
	}

	void showSkillCard()
	{
		charaCard_.gameObject.SetActive(false);
		skillRoot_.gameObject.SetActive(true);
	}
}
