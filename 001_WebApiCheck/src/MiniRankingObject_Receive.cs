/*
 * Fills a row's reward-receive panel from a hash: the ranking period, score, an optional core
 * grade and a receive button whose state follows is_reward. loadByHash stores the open and group
 * IDs in fields, and the receive and detail taps pass them on. The receive callback also gets this
 * panel, and setButton on it switches between the receivable and received states.
 */
using System;
using UnityEngine;

public class MiniRankingObject_Receive : MonoBehaviour
{
	[SerializeField]
	private UIButton term_;

	[SerializeField]
	private SpriteText termText_;

	[SerializeField]
	private UIButton point_;

	[SerializeField]
	private SpriteText pointText_;

	[SerializeField]
	private UIButton receive_;

	[SerializeField]
	private UIButton detail_;

	[SerializeField]
	private UIButton nestGrade_;

	[SerializeField]
	private SpriteText nestGradeText_;

	private int openId_;

	private int groupId_;

	private Action<int, int, MiniRankingObject_Receive> receiveCallback_;

	private Action<int, int> oldDetailCallback_;

	private MessageTableAccessor msgTable_;

	public void init(Action<int, int, MiniRankingObject_Receive> callback, Action<int, int> oldDetailCallback)
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		detail_.Text = msgTable_.getMessage("MiniRankingMsg_Btn_Detail");
		term_.Text = msgTable_.getMessage("MiniRankingMsg_Period");
		point_.Text = msgTable_.getMessage("MiniRankingMsg_TotalPoint");
		receiveCallback_ = callback;
		oldDetailCallback_ = oldDetailCallback;
		// The grade block starts hidden; loadByHash shows it only for the CoreSymbolAndCost league
		// type.
		nestGrade_.gameObject.SetActive(false);
		localizeTextScale.Instance.scalingTextToButton(term_, 8f);
		localizeTextScale.Instance.scalingTextToButton(point_, 8f);
		localizeTextScale.LangScale[] array = new localizeTextScale.LangScale[3]
		{
			new localizeTextScale.LangScale("de".ToString(), 0.8f),
			new localizeTextScale.LangScale("fr".ToString(), 0.8f),
			new localizeTextScale.LangScale("es".ToString(), 0.8f)
		};
		receive_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(array, receive_.spriteText.transform);
	}

	public void loadByHash(HashAccessor ha)
	{
		openId_ = ha.getInt("open_id");
		groupId_ = ha.getInt("group_id");
		pointText_.Text = StringUtil.ToSeparatorString(ha.getInt("score"));
		QuestSelectDataHolder.MiniRankingData.LeagueType leagueType = (QuestSelectDataHolder.MiniRankingData.LeagueType)ha.getInt("type");
		if (leagueType == QuestSelectDataHolder.MiniRankingData.LeagueType.CoreSymbolAndCost)
		{
			// getInt is given 1 as the fallback for a missing nest_grade.
			int @int = ha.getInt("nest_grade", 1);
			nestGrade_.gameObject.SetActive(true);
			nestGrade_.Text = msgTable_.getMessage("MiniRankingMsg_Core");
			nestGradeText_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_CoreLevel"), @int.ToString());
		}
		else
		{
			nestGrade_.gameObject.SetActive(false);
		}
		// start_at and end_at are Unix times, converted to DateTime and shown in the formatter's
		// year/month/day form.
		long startUnixTime = ha.getLong("start_at");
		long endUnixTime = ha.getLong("end_at");
		TimeFormatter instance = Singleton<TimeFormatter>.Instance;
		termText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_RankingTermInfo"), instance.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(startUnixTime)), instance.formatDateTime_YMD_diagonal(ClockTimer.getDateTimeByUnixTime(endUnixTime)));
		// An is_reward of 0 means the reward can still be received; any other value shows the
		// received label and disables the button.
		bool canReceive = ha.getInt("is_reward") == 0;
		// The handlers read openId_ and groupId_ at tap time, so they use the values from the
		// latest loadByHash.
		receive_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && receiveCallback_ != null)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				receiveCallback_(openId_, groupId_, this);
			}
		});
		detail_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && receiveCallback_ != null)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				oldDetailCallback_(openId_, groupId_);
			}
		});
		setButton(canReceive);
	}

	/// <summary>
	/// Only the receivable state rescales the label for German, French and Spanish; the received
	/// label keeps its current scale.
	/// </summary>
	public void setButton(bool canReceive)
	{
		if (canReceive)
		{
			receive_.Text = msgTable_.getMessage("MiniRankingMsg_Btn_GetReward");
			receive_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			localizeTextScale.LangScale[] array = new localizeTextScale.LangScale[3]
			{
				new localizeTextScale.LangScale("de".ToString(), 0.8f),
				new localizeTextScale.LangScale("fr".ToString(), 0.8f),
				new localizeTextScale.LangScale("es".ToString(), 0.8f)
			};
			receive_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(array, receive_.spriteText.transform);
		}
		else
		{
			receive_.Text = msgTable_.getMessage("SystemMsg_MiniRanking_RewardReceived");
			receive_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}
}
