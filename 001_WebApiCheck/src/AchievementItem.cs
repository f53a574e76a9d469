/*
 * Fills one achievement row from a GameAchievement. Name and description come from the achievement
 * and message tables, stars light by level, and a gauge shows progress toward the table's target
 * value. The overload that takes a callback sets up the receive button by status and fills the
 * reward slots through setRewardView. The other overload shows only the gauge with a percentage
 * and shrinks an overlong name. toClearState and toReceivedState later switch the button and
 * completion text without rebuilding the row.
 */
using System;
using UnityEngine;

public class AchievementItem : MonoBehaviour
{
	/// <summary>
	/// One reward slot: an amount text and an icon whose animation name picks the sprite.
	/// setRewardView fills slot i from reward i.
	/// </summary>
	[Serializable]
	public class RewardView
	{
		public SpriteText amount_;

		public utilityObject type_;
	}

	[SerializeField]
	private SpriteText name_;

	[SerializeField]
	private SpriteText desc_;

	/// <summary>
	/// Used only as a width to measure against in the gauge-only setup, which then destroys it.
	/// When left unset, the name keeps its size.
	/// </summary>
	[SerializeField]
	private UIButton nameWidthMax_;

	[SerializeField]
	private UIButton receiveButton_;

	[SerializeField]
	private SpriteText completeText_;

	[SerializeField]
	private PackedSprite[] stars_;

	[SerializeField]
	private RewardView[] view_;

	[SerializeField]
	private SpriteText btnLabel_;

	[SerializeField]
	private SpriteText conditionText_;

	[SerializeField]
	private GaugeController progressGauge_;

	[SerializeField]
	private SpriteText nextLabel_;

	[SerializeField]
	private SpriteText curLabel_;

	[SerializeField]
	private SpriteText nextValue_;

	[SerializeField]
	private SpriteText curValue_;

	[SerializeField]
	private Transform clearRibbon_;

	[SerializeField]
	private SpriteText clearText_;

	[SerializeField]
	private Transform numberRibbon_;

	[SerializeField]
	private SpriteText gaugePercent_;

	private GameAchievement achievement_;

	private const string expIcon_ = "rgicon_004";

	public GameAchievement AchievementData
	{
		get
		{
			return achievement_;
		}
	}

	/// <summary>
	/// Builds the full row and wires the receive button, so a press plays a voice and hands the
	/// achievement id to recieveFunc. A status outside the three handled ones hides the button
	/// label and returns early, leaving the button without a delegate and the labels unset.
	/// </summary>
	public void setup(GameAchievement achievement, Action<string> recieveFunc)
	{
		achievement_ = achievement;
		string achievementTableId = achievement_.AchievementTableId;
		AchievementTableAccessor instance = Singleton<AchievementTableAccessor>.Instance;
		MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
		float targetValue = instance.getTargetValue(achievementTableId);
		name_.Text = instance2.getMessage(instance.getName(achievementTableId));
		desc_.Text = StringUtil.format(instance2.getMessage(instance.getDesc(achievementTableId)), (int)targetValue);
		// Lit stars are Level - 1 until the reward is received, then Level. For example, Level 3
		// lights two stars while Clear and three once ReceiveReward. Stars past that count are not
		// turned off here.
		int litStarCount = ((achievement_.Status != GameAchievement.State.ReceiveReward) ? (achievement_.Level - 1) : achievement_.Level);
		for (int i = 0; i < stars_.Length; i++)
		{
			if (litStarCount > i)
			{
				stars_[i].PlayAnim("on");
			}
		}
		btnLabel_.transform.localScale = getBtnTextScale();
		clearRibbon_.gameObject.SetActive(false);
		switch (achievement_.Status)
		{
		case GameAchievement.State.None:
			progressGauge_.gameObject.SetActive(true);
			receiveButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			btnLabel_.Text = instance2.getMessage("AchievementMsg_NotAchieve");
			completeText_.gameObject.SetActive(false);
			curValue_.Text = StringUtil.ToSeparatorString(achievement_.Velue);
			nextValue_.Text = StringUtil.ToSeparatorString(targetValue);
			progressGauge_.Max = targetValue;
			// The gauge value is capped at the target, so a value of 120 against a target of 100
			// shows a full gauge.
			progressGauge_.Value = Mathf.Min(achievement_.Velue, targetValue);
			setRewardView();
			break;
		case GameAchievement.State.Clear:
			completeText_.gameObject.SetActive(true);
			receiveButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			curValue_.Text = StringUtil.ToSeparatorString(achievement_.Velue);
			nextValue_.Text = StringUtil.ToSeparatorString(targetValue);
			progressGauge_.Max = targetValue;
			progressGauge_.Value = targetValue;
			btnLabel_.Text = instance2.getMessage("AchievementMsg_RewardReceive");
			setRewardView();
			break;
		case GameAchievement.State.ReceiveReward:
			completeText_.gameObject.SetActive(true);
			progressGauge_.gameObject.SetActive(true);
			receiveButton_.gameObject.SetActive(false);
			btnLabel_.Text = instance2.getMessage("AchievementMsg_Received");
			clearRibbon_.gameObject.SetActive(true);
			numberRibbon_.gameObject.SetActive(false);
			curValue_.Text = "----";
			nextValue_.Text = "----";
			clearText_.Text = instance2.getMessage("AchievementMsg_Complete");
			break;
		default:
			btnLabel_.gameObject.SetActive(false);
			return;
		}
		setRewardView();
		receiveButton_.SetValueChangedDelegate(delegate
		{
			ServiceLocator<SoundPlayer>.Instance.voicePlay("VOICE_other_0013");
			recieveFunc(achievement_.AchievementId);
		});
		completeText_.Text = instance2.getMessage("AchievementMsg_Complete");
		conditionText_.Text = instance2.getMessage("AchievementMsg_CompleteCondition");
		nextLabel_.Text = instance2.getMessage("SystemMsg_Achievement_target");
		curLabel_.Text = instance2.getMessage("SystemMsg_Achievement_current");
	}

	/// <summary>
	/// Returns the label's current scale, with x and y replaced by 0.7 only when the display
	/// language is "de". Every other language keeps the scale as it is.
	/// </summary>
	private Vector2 getBtnTextScale()
	{
		Vector3 localScale = btnLabel_.transform.localScale;
		string dispLanguage = ServiceLocator<Configs>.Instance.DispLanguage;
		float labelScale = -1f;
		switch (dispLanguage)
		{
		case "de":
			labelScale = 0.7f;
			break;
		}
		if (labelScale > 0f)
		{
			localScale.x = labelScale;
			localScale.y = labelScale;
		}
		return localScale;
	}

	/// <summary>
	/// Gauge-only form: sets name, description, stars and gauge like the other overload, and adds a
	/// percentage. It wires no button and fills no reward slots.
	/// </summary>
	public void setup(GameAchievement achievement)
	{
		achievement_ = achievement;
		string achievementTableId = achievement_.AchievementTableId;
		AchievementTableAccessor instance = Singleton<AchievementTableAccessor>.Instance;
		MessageTableAccessor instance2 = Singleton<MessageTableAccessor>.Instance;
		float targetValue = instance.getTargetValue(achievementTableId);
		name_.Text = instance2.getMessage(instance.getName(achievementTableId));
		desc_.Text = StringUtil.format(instance2.getMessage(instance.getDesc(achievementTableId)), (int)targetValue);
		int litStarCount = ((achievement_.Status != GameAchievement.State.ReceiveReward) ? (achievement_.Level - 1) : achievement_.Level);
		for (int i = 0; i < stars_.Length; i++)
		{
			if (litStarCount > i)
			{
				stars_[i].PlayAnim("on");
			}
		}
		// The percentage is truncated to int and capped at 100. A value of 45 against a target of
		// 60 gives 75.
		gaugePercent_.Text = StringUtil.format(instance2.getMessage("SystemMsg_DestructionRatio"), Mathf.Min(100, (int)(achievement_.Velue / targetValue * 100f)));
		clearRibbon_.gameObject.SetActive(false);
		progressGauge_.gameObject.SetActive(true);
		completeText_.gameObject.SetActive(false);
		progressGauge_.Max = targetValue;
		progressGauge_.Value = Mathf.Min(achievement_.Velue, targetValue);
		completeText_.Text = instance2.getMessage("AchievementMsg_Complete");
		if (nameWidthMax_ != null)
		{
			// On-screen name width is the text width times its x scale. When that exceeds the
			// measuring width, both axes shrink by the ratio: 200 against 150 scales by 0.75.
			float nameWidth = name_.TotalWidth * name_.transform.localScale.x;
			float width = nameWidthMax_.width;
			if (nameWidth > width && nameWidth > 0f)
			{
				float shrinkRatio = width / nameWidth;
				name_.transform.localScale = name_.transform.localScale * shrinkRatio;
			}
			UnityEngine.Object.DestroyObject(nameWidthMax_);
		}
	}

	/// <summary>
	/// Walks the view slots in order against the rewards. A slot with no matching reward, or whose
	/// reward's category is not "param", is hidden. "exp" takes the fixed icon; any other
	/// subcategory takes its money type's icon.
	/// </summary>
	private void setRewardView()
	{
		for (int i = 0; i < view_.Length; i++)
		{
			if (achievement_.Rewards.Length <= i)
			{
				view_[i].type_.gameObject.SetActive(false);
				view_[i].amount_.gameObject.SetActive(false);
			}
			else if (achievement_.Rewards[i].Category != "param")
			{
				view_[i].type_.gameObject.SetActive(false);
				view_[i].amount_.gameObject.SetActive(false);
			}
			else
			{
				string subCategory = achievement_.Rewards[i].SubCategory;
				if (subCategory == "exp")
				{
					view_[i].type_.gameObject.SetActive(true);
					view_[i].type_.AnimName = "rgicon_004";
					view_[i].type_.transform.localScale = Vector3.one * 0.75f;
				}
				else
				{
					view_[i].type_.gameObject.SetActive(true);
					view_[i].type_.transform.localScale = Vector3.one;
					view_[i].type_.AnimName = ItemSubCategory.getMoneyType(subCategory).UtilityAnimName;
				}
				view_[i].amount_.Text = StringUtil.ToSeparatorString(achievement_.Rewards[i].Amount);
				view_[i].type_.gameObject.transform.localScale = new Vector3(0.54f, 0.54f, 1f);
			}
		}
	}

	/// <summary>
	/// Shows the receive button again and hides the completion text, without touching the gauge or
	/// labels.
	/// </summary>
	public void toClearState()
	{
		receiveButton_.gameObject.SetActive(true);
		completeText_.gameObject.SetActive(false);
	}

	public void toReceivedState()
	{
		receiveButton_.gameObject.SetActive(false);
	}
}
