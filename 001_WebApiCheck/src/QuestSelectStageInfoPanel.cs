/*
 * Shows the selected stage's number, name, mana and gold yields, required battle points and its
 * reward blocks, and wires the start button. setup must run once before setStageData: it clears
 * the texts, loads fixed labels and format strings, records the reward objects' editor positions,
 * creates the shared reward balloon and picks the resource layout by whether the user saves gran.
 * setStageData then fills the texts, styles each reward as cleared or not cleared, and resizes the
 * panel for one reward or three. free releases the reward objects.
 */
using System;
using UnityEngine;

public class QuestSelectStageInfoPanel : MonoBehaviour
{
	/// <summary>
	/// Inspector-set width and positions for the resource panels; one instance lays out mana and
	/// gold only, the other adds the gran panel.
	/// </summary>
	[Serializable]
	private class ResourceLayoutData
	{
		public float bgWidth_;

		public Vector3 goldPos_ = Vector3.zero;

		public Vector3 textPos_ = Vector3.zero;
	}

	/// <summary>
	/// Inspector-set background width and root positions; one instance serves a stage with only the
	/// completion reward, the other a stage with cost and time missions.
	/// </summary>
	[Serializable]
	private class RewardLayoutData
	{
		public float bgWidth_;

		public Vector3 rewardRootPos_ = Vector3.zero;

		public Vector3 buttonRootPos_ = Vector3.zero;
	}

	[SerializeField]
	private BTButton bg_;

	[SerializeField]
	private SpriteText stageNoText_;

	[SerializeField]
	private SpriteText stageNameText_;

	[SerializeField]
	private SpriteText manaText_;

	[SerializeField]
	private BTButton manaPanel_;

	[SerializeField]
	private SpriteText goldText_;

	[SerializeField]
	private BTButton goldPanel_;

	[SerializeField]
	private SpriteText granText_;

	[SerializeField]
	private BTButton granPanel_;

	[SerializeField]
	private SpriteText bpTitleText_;

	[SerializeField]
	private SpriteText userBpText_;

	[SerializeField]
	private SpriteText stageBpText_;

	[SerializeField]
	private Transform buttonRoot_;

	[SerializeField]
	private UIButton startButton_;

	[SerializeField]
	private Transform rewardRoot_;

	[SerializeField]
	private QuestSelectRewardObject completeRewardObj_;

	[SerializeField]
	private QuestSelectRewardObject costRewardObj_;

	[SerializeField]
	private QuestSelectRewardObject timeRewardObj_;

	[SerializeField]
	private ResourceLayoutData defaultLayoutData_;

	[SerializeField]
	private ResourceLayoutData hasGranLayoutData_;

	[SerializeField]
	private RewardLayoutData singleRewardLayoutData_;

	[SerializeField]
	private RewardLayoutData multiRewardLayoutData_;

	private Action startDelegate_;

	/// <summary>
	/// Captured in setup from the completion and cost rewards' prefab positions; setReward moves
	/// the completion reward between them.
	/// </summary>
	private Vector3 rewardObjLeftPos_;

	private Vector3 rewardObjCenterPos_;

	private RewardObjectBalloonController balloonController_;

	/// <summary>
	/// Both format strings stay empty until setup loads them, so setStageData needs setup to have
	/// run first.
	/// </summary>
	private string stageBpFormat_ = string.Empty;

	private string costValueFormat_ = string.Empty;

	public void setup(Action inStartDelegate)
	{
		startDelegate_ = inStartDelegate;
		HudUtil.setButtonDelegate(startButton_, "nt_sys_000", startDelegate_, false);
		stageNoText_.Text = string.Empty;
		stageNameText_.Text = string.Empty;
		manaText_.Text = string.Empty;
		goldText_.Text = string.Empty;
		granText_.Text = string.Empty;
		UserStatus status = UserDataHolder.Own.Status;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		UserBattlePoint battlePoint = status.BattlePoint;
		// Chooses the over-capacity message only when Value exceeds Capacity; for example Value
		// 120 and Capacity 100 pick "SystemMsg_BpOver_B", while 100 of 100 keeps the normal
		// message.
		string text = (battlePoint.Capacity >= battlePoint.Value) ? "SystemMsg_BattleHudAnimaHp" : "SystemMsg_BpOver_B";
		string message = instance.getMessage(text);
		StringUtil.setTextToSpriteText(userBpText_, string.Format(message, battlePoint.Value, battlePoint.Capacity));
		bpTitleText_.Text = instance.getMessage("SystemMsg_Bp");
		startButton_.Text = instance.getMessage("SystemMsg_QuestStart");
		stageBpFormat_ = instance.getMessage("SystemMsg_BpNeeded");
		costValueFormat_ = instance.getMessage("SystemMsg_CostLimitMinimum");
		// All three reward objects report taps to switchBalloonAction, so one balloon controller
		// is shared and switched among them.
		completeRewardObj_.setup(switchBalloonAction);
		completeRewardObj_.setTitleText(instance.getMessage("SystemMsg_100PercentRewardHead"));
		completeRewardObj_.BalloonHeaderMsg = instance.getMessage("SystemMsg_100PercentRewardPopUp");
		costRewardObj_.setup(switchBalloonAction);
		costRewardObj_.setTitleText(instance.getMessage("SystemMsg_CostLimitRewardHead"));
		timeRewardObj_.setup(switchBalloonAction);
		timeRewardObj_.setTitleText(instance.getMessage("SystemMsg_TimeLimitRewardHead"));
		// Read before any setReward call moves completeRewardObj_, so these hold the prefab
		// positions.
		rewardObjLeftPos_ = completeRewardObj_.RootLocalPosition;
		rewardObjCenterPos_ = costRewardObj_.RootLocalPosition;
		balloonController_ = new RewardObjectBalloonController();
		balloonController_.create(base.transform);
		balloonController_.hide();
		// The resource layout depends only on the user's gran status, so it is set once here, not
		// per stage.
		setResourceLayout(status.isSaveGran());
	}

	private void switchBalloonAction(QuestSelectRewardObject reward)
	{
		balloonController_.switchActive(reward);
	}

	public void setStageData(QuestSelectDataHolder.StageData data)
	{
		stageNoText_.Text = data.No;
		stageNameText_.Text = data.Name;
		manaText_.Text = StringUtil.ToSeparatorString(data.Mana);
		goldText_.Text = StringUtil.ToSeparatorString(data.Gold);
		// The gran value is always shown as "0", whatever the stage data holds.
		granText_.Text = "0";
		stageBpText_.Text = string.Format(stageBpFormat_, data.CostBp);
		setReward(data);
		// setReward positions the reward objects and setRewardLayout then sizes the background and
		// roots, both keyed on hasMission.
		setRewardLayout(data.hasMission());
		// Hides the balloon so one opened for the previous stage does not stay over the new
		// rewards.
		balloonController_.hide();
	}

	/// <summary>
	/// Each reward gets one of two styles: cleared means gray title and button, the "cleared" label
	/// in pastel yellow and a grayed icon; not cleared means white title and button and an orange
	/// value text.
	/// </summary>
	private void setReward(QuestSelectDataHolder.StageData data)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string clearedLabel = messageTable.getMessage("SystemMsg_QuestMissionCleared");
		completeRewardObj_.setReward(data.CompleteRewardData);
		// The completion reward also hides its medal icon when every break is cleared, and shows
		// it again otherwise.
		if (data.isAllBrokenClear())
		{
			Color completeClearedColor = ColorTmp.Gray;
			completeRewardObj_.setMedalIconActive(false);
			completeRewardObj_.setValueText(clearedLabel, ColorTmp.PastelYellow_);
			completeRewardObj_.setTitleColor(completeClearedColor);
			completeRewardObj_.setButtonColor(completeClearedColor);
			completeRewardObj_.rewardIconGrayout();
		}
		else
		{
			Color completeUnclearedColor = ColorTmp.White;
			completeRewardObj_.setMedalIconActive(true);
			completeRewardObj_.setValueText(string.Empty, ColorTmp.LightOrange_);
			completeRewardObj_.setTitleColor(completeUnclearedColor);
			completeRewardObj_.setButtonColor(completeUnclearedColor);
		}
		// With missions the completion reward moves to the left slot beside the cost and time
		// rewards; without them it moves to the center and the other two are hidden.
		if (data.hasMission())
		{
			completeRewardObj_.RootLocalPosition = rewardObjLeftPos_;
			costRewardObj_.setReward(data.CostRewardData);
			string costBalloonFormat = messageTable.getMessage("SystemMsg_CostLimitRewardPopUp");
			// The cost balloon header puts the separator-formatted mission value into the popup
			// format.
			costRewardObj_.BalloonHeaderMsg = StringUtil.format(costBalloonFormat, StringUtil.ToSeparatorString(data.CostMissionValue));
			if (data.CostMissionCleared)
			{
				Color costClearedColor = ColorTmp.Gray;
				costRewardObj_.setValueText(clearedLabel, ColorTmp.PastelYellow_);
				costRewardObj_.setTitleColor(costClearedColor);
				costRewardObj_.setButtonColor(costClearedColor);
				costRewardObj_.rewardIconGrayout();
			}
			else
			{
				Color costUnclearedColor = ColorTmp.White;
				// An uncleared cost mission shows its minimum-cost text built from
				// costValueFormat_ loaded in setup.
				costRewardObj_.setValueText(StringUtil.format(costValueFormat_, data.CostMissionValue), ColorTmp.LightOrange_);
				costRewardObj_.setTitleColor(costUnclearedColor);
				costRewardObj_.setButtonColor(costUnclearedColor);
			}
			TimeFormatter timeFormatter = Singleton<TimeFormatter>.Instance;
			// The time limit is formatted once as minutes and seconds, and that string is used in
			// both the balloon header and the uncleared value text.
			string text = timeFormatter.formatTimeSpan_MS(data.TimeMissionValue);
			timeRewardObj_.setReward(data.TimeRewardData);
			string timeBalloonFormat = messageTable.getMessage("SystemMsg_TimeLimitRewardPopUp");
			timeRewardObj_.BalloonHeaderMsg = StringUtil.format(timeBalloonFormat, text);
			if (data.TimeMissionCleared)
			{
				Color timeClearedColor = ColorTmp.Gray;
				timeRewardObj_.setValueText(clearedLabel, ColorTmp.PastelYellow_);
				timeRewardObj_.setTitleColor(timeClearedColor);
				timeRewardObj_.setButtonColor(timeClearedColor);
				timeRewardObj_.rewardIconGrayout();
			}
			else
			{
				Color timeUnclearedColor = ColorTmp.White;
				timeRewardObj_.setValueText(text, ColorTmp.LightOrange_);
				timeRewardObj_.setTitleColor(timeUnclearedColor);
				timeRewardObj_.setButtonColor(timeUnclearedColor);
			}
		}
		else
		{
			completeRewardObj_.RootLocalPosition = rewardObjCenterPos_;
			costRewardObj_.hide();
			timeRewardObj_.hide();
		}
	}

	/// <summary>
	/// With gran, all three panels take the gran layout width and text position and the gold panel
	/// moves to its gran position; without gran, mana and gold use the default layout and the gran
	/// panel is deactivated.
	/// </summary>
	private void setResourceLayout(bool hasGran)
	{
		if (hasGran)
		{
			// Each SetSize keeps the panel's current height and is followed by CalcSize.
			manaPanel_.SetSize(hasGranLayoutData_.bgWidth_, manaPanel_.height);
			manaPanel_.CalcSize();
			manaText_.transform.localPosition = hasGranLayoutData_.textPos_;
			goldPanel_.SetSize(hasGranLayoutData_.bgWidth_, goldPanel_.height);
			goldPanel_.CalcSize();
			goldPanel_.transform.localPosition = hasGranLayoutData_.goldPos_;
			goldText_.transform.localPosition = hasGranLayoutData_.textPos_;
			granPanel_.gameObject.SetActive(true);
			granPanel_.SetSize(hasGranLayoutData_.bgWidth_, granPanel_.height);
			granPanel_.CalcSize();
			granText_.transform.localPosition = hasGranLayoutData_.textPos_;
		}
		else
		{
			manaPanel_.SetSize(defaultLayoutData_.bgWidth_, manaPanel_.height);
			manaPanel_.CalcSize();
			manaText_.transform.localPosition = defaultLayoutData_.textPos_;
			goldPanel_.SetSize(defaultLayoutData_.bgWidth_, goldPanel_.height);
			goldPanel_.CalcSize();
			goldPanel_.transform.localPosition = defaultLayoutData_.goldPos_;
			goldText_.transform.localPosition = defaultLayoutData_.textPos_;
			granPanel_.gameObject.SetActive(false);
		}
	}

	private void setRewardLayout(bool hasMission)
	{
		// hasMission picks the wide multi-reward layout; otherwise the single-reward layout; only
		// the width changes, the height is kept.
		RewardLayoutData rewardLayoutData = (!hasMission) ? singleRewardLayoutData_ : multiRewardLayoutData_;
		bg_.SetSize(rewardLayoutData.bgWidth_, bg_.height);
		bg_.CalcSize();
		rewardRoot_.localPosition = rewardLayoutData.rewardRootPos_;
		buttonRoot_.localPosition = rewardLayoutData.buttonRootPos_;
	}

	/// <summary>
	/// Frees only the three reward objects; the balloon controller is not touched here.
	/// </summary>
	public void free()
	{
		completeRewardObj_.free();
		costRewardObj_.free();
		timeRewardObj_.free();
	}
}
