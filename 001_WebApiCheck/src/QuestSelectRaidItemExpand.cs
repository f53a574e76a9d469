/*
 * Expanded detail panel for a raid list entry, with three modes: a normal difficulty, a called
 * raid and a global raid. Each setup overload switches between the local and global views, sizes
 * the clip area, and stores its data and start callback. It also nulls the other two data fields,
 * so only one is set and startRaid fires only that mode's callback. init must run once first,
 * because it wires the start button, records the default damage-text position and creates the
 * crystal icons. Each update call checks whether a global raid has ended.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class QuestSelectRaidItemExpand : ExpandListItem {
	private const int iconSize_ = 60;
	private const float crystalIconScale_ = 1f;
	private const float expandSpeed_ = 6f;
	private const float clipAreaWidth_ = 418f;
	private const float clipAreaHeight_ = 242f;
	/// <summary>
	/// Extra height used in global mode for both the clip area and the root offset: 242 + 30 gives
	/// a 272-high clip area.
	/// </summary>
	public const float clipGlobalAreaAddHeight_ = 30f;

	[SerializeField]
	private Transform expandRoot_;
	[SerializeField]
	private RewardItemIcon mainDropRewardIcon_;
	[SerializeField]
	private RewardItemIcon subDropRewardIcon_;
	[SerializeField]
	private Transform mainCrystalRoot_;
	[SerializeField]
	private Transform subCrystalRoot_;
	[SerializeField]
	private SpriteText rewardDescText_;
	[SerializeField]
	private SpriteText rewardSubDescText_;
	[SerializeField]
	private QuestSelectFirstFindRewardPanel firstFindRewardPanel_;
	[SerializeField]
	private UIButton battleStartButton_;

	[SerializeField]
	private SpriteText globalDamageTitle_;
	[SerializeField]
	private SpriteText globalDamageText_;
	[SerializeField]
	private UIButton globalRewardButton_;
	[SerializeField]
	private SpriteText personDamageTitle_;
	[SerializeField]
	private SpriteText joinText_;
	[SerializeField]
	private SpriteText joinNumText_;
	[SerializeField]
	private SpriteText damageRewardDescText_;
	[SerializeField]
	private GameObject localView;
	[SerializeField]
	private GameObject globalView;
	[SerializeField]
	private UIButton bp_;
	[SerializeField]
	private IntGaugeController hpGauge_;
	[SerializeField]
	private SpriteText hpRateText_;
	[SerializeField]
	private SpriteText freeBpText_;
	[SerializeField]
	private PackedSprite[] starObj_;
	[SerializeField]
	private Transform globalDamagePos_;

	/// <summary>
	/// Written by the global and difficulty setups. It is read by global setup and by
	/// updateStartButton, and updateStartButton looks at it only while globalRaidData_ is set.
	/// </summary>
	private long endAt;
	/// <summary>
	/// Captured in init from the scene layout, so global setup can put the damage text back after
	/// an earlier call moved it to globalDamagePos_.
	/// </summary>
	private Vector3 defaultGlobalDamagePos;
	private PackedSprite mainCrystalIcon_;
	private PackedSprite subCrystalIcon_;
	private QuestSelectDataHolder.RaidbossDifficultyData difficultyData_;
	private QuestSelectDataHolder.CalledRaidbossData calledRaidData_;
	private QuestSelectDataHolder.GlobalRaidbossData globalRaidData_;
	/// <summary>
	/// The three callbacks are never cleared by the other setups; startRaid also needs the matching
	/// data field to be non-null before it calls one.
	/// </summary>
	private Action<QuestSelectDataHolder.CalledRaidbossData> startForCalledCallback_;
	private Action<QuestSelectDataHolder.GlobalRaidbossData> startForGlobalCallback_;
	private Action<QuestSelectDataHolder.RaidbossDifficultyData> startForDifficultyCallback_;

	public void init() {
		// Default clip area is 418 x 242. Every setup overload sets it again, so this value holds
		// only until the first setup.
		clipAreaSize_.Set(clipAreaWidth_, clipAreaHeight_);
		Speed = expandSpeed_;

		MessageTableAccessor ta = Singleton<MessageTableAccessor>.Instance;

		rewardDescText_.Text = ta.getMessage("SystemMsg_RaidReward_MainDesc");
		rewardSubDescText_.Text = ta.getMessage("SystemMsg_RaidReward_Desc");

		// The start button is wired once here; startRaid decides at click time which callback
		// runs.
		HudUtil.setButtonDelegate(battleStartButton_, "nt_sys_000", startRaid);

		defaultGlobalDamagePos = globalDamageText_.gameObject.transform.localPosition;

		setupCrystalIcon();

		mainDropRewardIcon_.setItemContainer(ItemContainer);
		subDropRewardIcon_.setItemContainer(ItemContainer);
		firstFindRewardPanel_.setItemContainer(ItemContainer);

		// Scale table for the sub description: de, fr and es are each given 0.6. getScale receives
		// this table together with the text's transform.
		var tmpScales = new localizeTextScale.LangScale[] {
				new localizeTextScale.LangScale("de", 0.6f),
				new localizeTextScale.LangScale("fr", 0.6f),
				new localizeTextScale.LangScale("es", 0.6f)
				};
		rewardSubDescText_.transform.localScale =
			localizeTextScale.Instance.getScale(tmpScales, rewardSubDescText_.transform);

		battleStartButton_.Color = UnityEngine.Color.white;
		battleStartButton_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);
	}

	public void setup(QuestSelectDataHolder.GlobalRaidbossData calledData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.GlobalRaidbossData> startCallback, bool fromDifficlty = false) {

		localView.SetActive(false);
		globalView.SetActive(true);

		// Global mode grows the clip area by 30 to 272 and shifts expandRoot_ up by the same 30.
		clipAreaSize_.Set(clipAreaWidth_, QuestSelectRaidItemExpand.clipAreaHeight_ + QuestSelectRaidItemExpand.clipGlobalAreaAddHeight_); //30
		expandRoot_.transform.localPosition = new Vector3(0, QuestSelectRaidItemExpand.clipGlobalAreaAddHeight_, 0);

		globalRaidData_ = calledData;
		difficultyData_ = null;
		calledRaidData_ = null;
		startForGlobalCallback_ = startCallback;

		var ta = Singleton<MessageTableAccessor>.Instance;

		// The difficulty list passes true here, which shows the HP gauge. Examples: RealHp 250 of
		// MaxHp 1000 gives 0.25 and shows 25. RealHp 1 gives 0.1, and the ceiling turns it into 1,
		// not 0. A RealHp above MaxHp is capped at 100 in the text and clamped to MaxHp in the
		// gauge.
		if (fromDifficlty) {
            hpGauge_.MaxL = calledData.MaxHp;
            hpGauge_.ValueL = calledData.RealHp <= calledData.MaxHp ? calledData.RealHp : calledData.MaxHp;
            float hpRate = (float)calledData.RealHp / calledData.MaxHp;
            int reaminRate = Mathf.Min(Mathf.CeilToInt(hpRate * 100), 100);
            var hpRateSt = Singleton<MessageTableAccessor>.Instance;
            string remainingHpFormat = hpRateSt.getMessage("SystemMsg_DestructionRatio");
            hpRateText_.Text = StringUtil.format(remainingHpFormat, reaminRate);
            hpGauge_.gameObject.SetActive(true);
            // Restores the position recorded in init, because a call without fromDifficlty moves
            // the text to globalDamagePos_.
            globalDamageText_.gameObject.transform.localPosition = defaultGlobalDamagePos;
        } else {
            hpGauge_.gameObject.SetActive(false);
            globalDamageText_.gameObject.transform.localPosition = globalDamagePos_.localPosition;
        }

		endAt = calledData.EndAt;
		bp_.gameObject.SetActive(true);
		bp_.Text = StringUtil.format(ta.getMessage("SystemMsg_BpNeeded"), calledData.UseBp);
		// The free-battle line appears only when at least one free battle remains.
		if (0 < calledData.FreeBattleCount) {
			freeBpText_.Text = StringUtil.format(ta.getMessage("SystemMsg_gRaid_Top_text18"), calledData.FreeBattleCount);
			freeBpText_.gameObject.SetActive(true);
		} else {
			freeBpText_.gameObject.SetActive(false);
		}
		globalDamageText_.gameObject.SetActive(true);
		globalDamageTitle_.gameObject.SetActive(true);
		globalDamageTitle_.Text = ta.getMessage("SystemMsg_gRaid_Top_text6");
		// Damage dealt is MaxHp minus RealHp, so 1000 − 250 shows 750. When RealHp exceeds MaxHp,
		// a fixed message is shown in place of a negative number.
		if (calledData.MaxHp >= calledData.RealHp) {
			globalDamageText_.Text = ta.getMessage("SystemMsg_gRaid_Top_text7") + (calledData.MaxHp - calledData.RealHp).ToSeparatorString();
		} else {
			globalDamageText_.Text = ta.getMessage("SystemMsg_gRaid_Battle_text4");
		}

		globalRewardButton_.Text = ta.getMessage("SystemMsg_gRaid_Top_text9");
		// The lambda captures param, so each setup call rebinds the reward button to that boss id
		// and level.
		var param = new Dictionary<string, int>() {
			{ "id", calledData.BossId },
			{ "difficulty", calledData.Level },
		};
		HudUtil.setButtonDelegate(globalRewardButton_, "nt_sys_000", () => {
			HudMain.Instance.Generic.openHelpWindow("Html_Guide81", param);
		});

		personDamageTitle_.Text = ta.getMessage("SystemMsg_gRaid_Top_text5");
		damageRewardDescText_.Text = ta.getMessage("SystemMsg_gRaid_Top_text8");
		joinText_.Text = ta.getMessage("SystemMsg_gRaid_Top_text10");
		joinNumText_.Text = StringUtil.format(ta.getMessage("SystemMsg_gRaid_Top_text11"), calledData.JoinCount);
		// Star i plays anim 0 when ClearRank >= i; otherwise it is sized 29 x 29 and plays anim 1.
		// With ClearRank 1 and three stars, indices 0 and 1 use anim 0 and index 2 uses anim 1.
		// ClearRank 0 still gives the first star anim 0.
		for (int i = 0; i < starObj_.Length; ++i) {
			starObj_[i].gameObject.SetActive(true);
			if (calledData.ClearRank >= i) {
				starObj_[i].PlayAnim(0);
			} else {
				starObj_[i].SetSize(29.0f, 29.0f);
				starObj_[i].PlayAnim(1);
			}
		}

		battleStartButton_.Text = ta.getMessage("SystemMsg_gRaid_Top_text21");
		battleStartButton_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);

		// If the raid has already ended at setup time, the start button is labelled as ended,
		// greyed and disabled, and the damage texts and gauge are hidden. updateStartButton does
		// the same if the raid ends while the panel is shown.
		if (ServiceLocator<ClockTimer>.Instance.ServerSec >= endAt) {
			var tmpMa = Singleton<MessageTableAccessor>.Instance;
			battleStartButton_.Text = tmpMa.getMessage("SystemMsg_gRaid_Top_text17");
			battleStartButton_.Color = Color.gray;
			battleStartButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			globalDamageText_.gameObject.SetActive(false);
			globalDamageTitle_.gameObject.SetActive(false);
            hpGauge_.gameObject.SetActive(false);
		}

		localizeTextScale.Instance.scalingTextToButton(globalRewardButton_, 16f);
		battleStartButtonTextScaling();
	}

	/// <summary>
	/// Leaves endAt as it was, but updateStartButton ignores it here because this overload nulls
	/// globalRaidData_.
	/// </summary>
	public void setup(QuestSelectDataHolder.CalledRaidbossData calledData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.CalledRaidbossData> startCallback) {
		clipAreaSize_.Set(clipAreaWidth_, QuestSelectRaidItemExpand.clipAreaHeight_);
		expandRoot_.transform.localPosition = new Vector3(0, 0, 0);
		localView.SetActive(true);
		globalView.SetActive(false);
		calledRaidData_ = calledData;
		difficultyData_ = null;
		globalRaidData_ = null;
		startForCalledCallback_ = startCallback;

		// Reward icons and the first-find panel are filled only in the two local modes; the global
		// setup does not touch them.
		setupRewardIcon( calledData.BossParamId );
		firstFindRewardPanel_.setup( bossData, calledData );

		var ta = Singleton<MessageTableAccessor>.Instance;
		battleStartButton_.Text = ta.getMessage("WindowMsg_170_Title2");
		battleStartButton_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);

		battleStartButtonTextScaling();
	}

	public void setup(QuestSelectDataHolder.RaidbossDifficultyData difficultyData, QuestSelectDataHolder.RaidbossData bossData, Action<QuestSelectDataHolder.RaidbossDifficultyData> startCallback) {
		clipAreaSize_.Set(clipAreaWidth_, QuestSelectRaidItemExpand.clipAreaHeight_);
		expandRoot_.transform.localPosition = new Vector3(0, 0, 0);
		localView.SetActive(true);
		globalView.SetActive(false);
		endAt = difficultyData.EndAt;
		difficultyData_ = difficultyData;
		globalRaidData_ = null;
		calledRaidData_ = null;
		startForDifficultyCallback_ = startCallback;

		setupRewardIcon( difficultyData.BossParamId );
		firstFindRewardPanel_.setup( bossData, difficultyData );

		var ta = Singleton<MessageTableAccessor>.Instance;
		battleStartButton_.Text = ta.getMessage("WindowMsg_170_Title");
		battleStartButton_.SetControlState(UIButton.CONTROL_STATE.ACTIVE);

		battleStartButtonTextScaling();
	}

	private void setupCrystalIcon() {
		// One dropIcon prefab is instantiated twice, once under each crystal root. Both copies are
		// added as children of ItemContainer.
		GameObject gift = SceneResources.load<GameObject>("dropIcon");

		var mainIconObject =
			UnityEngine.Object.Instantiate(gift) as GameObject;
		mainIconObject.transform.parent = mainCrystalRoot_;
		mainIconObject.transform.localPosition = Vector3.zero;
		mainIconObject.transform.localScale = new Vector3(crystalIconScale_, crystalIconScale_, crystalIconScale_);
		ItemContainer.AddChild(mainIconObject);
		mainCrystalIcon_ = mainIconObject.GetComponent<PackedSprite>();
		mainCrystalIcon_.SetAnchor(SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER);
		mainCrystalIcon_.PlayAnim("crystalSSR");

		var subIconObject =
			UnityEngine.Object.Instantiate(gift) as GameObject;
		subIconObject.transform.parent = subCrystalRoot_;
		subIconObject.transform.localPosition = Vector3.zero;
		subIconObject.transform.localScale = new Vector3(crystalIconScale_, crystalIconScale_, crystalIconScale_);
		ItemContainer.AddChild(subIconObject);
		subCrystalIcon_ = subIconObject.GetComponent<PackedSprite>();
		subCrystalIcon_.SetAnchor(SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER);
		subCrystalIcon_.PlayAnim("crystalSR");
	}

	private void setupRewardIcon( string bossParamId ) {
		var rTa = Singleton<Reward01_raidboss_winTableAccessor>.Instance;
		var bTa = Singleton<BossTableAccessor>.Instance;
		// The main icon uses the boss's gold drop id and the sub icon its silver drop id. Each
		// shows the item that getMostValueableItem returns for that id, with count 1.
		var dropPack = bTa.getDropTable(bossParamId);
		string mainDropId = dropPack.getGolddrop(bossParamId);
		string mainDropItem = rTa.getMostValueableItem(mainDropId);
		var mainRewardItem = new RewardItem(mainDropItem, 1, 0);
		mainDropRewardIcon_.setupRewardIcon( mainRewardItem, iconSize_, false );

		string subDropId = dropPack.getSilverdrop(bossParamId);
		string subDropItem = rTa.getMostValueableItem(subDropId);
		var subRewardItem = new RewardItem(subDropItem, 1, 0);
		subDropRewardIcon_.setupRewardIcon( subRewardItem, iconSize_, false );
	}

	private void startRaid() {
		// Only one data field is non-null after any setup, so at most one of these branches can
		// fire.
		if ((difficultyData_ != null) && (startForDifficultyCallback_ != null)) {
			startForDifficultyCallback_(difficultyData_);
		} else if ((calledRaidData_ != null) && (startForCalledCallback_ != null)) {
			startForCalledCallback_(calledRaidData_);
		} else if ((globalRaidData_ != null) && (startForGlobalCallback_ != null)) {
			startForGlobalCallback_(globalRaidData_);
		}
	}

	/// <summary>
	/// Frees the reward icons and the first-find panel. The crystal icons made in init are kept and
	/// reused across setups.
	/// </summary>
	public void free() {
		mainDropRewardIcon_.free();
		subDropRewardIcon_.free();
		firstFindRewardPanel_.free();
	}

	public void updateStartButton() {
		// The DISABLED check makes this run once per ended global raid, and later frames skip it.
		// A setup call sets the button back to active.
		if (
			(globalRaidData_ != null)
			 && (endAt <= ServiceLocator<ClockTimer>.Instance.ServerSec)
			 && (battleStartButton_.controlState != UIButton.CONTROL_STATE.DISABLED)
		) {
			var ma = Singleton<MessageTableAccessor>.Instance;
			battleStartButton_.Text = ma.getMessage("SystemMsg_gRaid_Top_text17");
			battleStartButton_.Color = Color.gray;
			battleStartButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            hpGauge_.gameObject.SetActive(false);
			battleStartButtonTextScaling();
		}
	}

	private void battleStartButtonTextScaling() {
		// The start button text is fitted at 24, while the global reward button in global setup
		// uses 16.
		localizeTextScale.Instance.scalingTextToButton(battleStartButton_, 24);
	}

	public override void update(float dt) {
		base.update(dt);

		// Runs on every frame after base.update, so an open global panel switches to the ended
		// state without another setup call.
		updateStartButton();
	}
}
