/*
 * Fills the quest-select panel for the mini ranking from the league state held in
 * LeagueBattleCommonData. init clears the texts, wires the main button to whatever callback
 * setToMiniRankingCallback stored, and hides the root. setup then shows the root, picks one of the
 * per-state fillers by the hold state, and configures the vote button only in the final round.
 * Each filler sets the detail text, the end-time line and the button label, then shows either the
 * story panel or the default animated background. Callbacks are read only when a button is
 * pressed, so they can be set before or after init.
 */
using System;
using UnityEngine;

[Serializable]
public class QuestSelectMiniRankingPanel : QuestSelectPanelBase
{
	/// <summary>
	/// Values double as animation indices for the default background sprite (Normal 0,
	/// CoreSymbolAndCost 1, ChampionLeague 2), so reordering them changes which animation plays.
	/// </summary>
	private enum BgType
	{
		Normal,
		CoreSymbolAndCost,
		ChampionLeague
	}

	[SerializeField]
	private GameObject defaultBgPanel_;

	[SerializeField]
	private MiniRankingStoryPanel storyPanel_;

	[SerializeField]
	private SpriteText titleText_;

	[SerializeField]
	private BTButton detailBgPanel_;

	[SerializeField]
	private SpriteText detailText_;

	[SerializeField]
	private SpriteText endAtText_;

	[SerializeField]
	private UIButton toMiniRankingButton_;

	[SerializeField]
	private Transform toChampLeagueBtnPos_;

	[SerializeField]
	private Transform toChampVoteBtnPos_;

	[SerializeField]
	private UIButton toChampVoteBtn_;

	/// <summary>
	/// Set through setToMiniRankingCallback and invoked by the button delegate wired in init; while
	/// null, a press does nothing.
	/// </summary>
	private Action toMiniRankingCallback_;

	/// <summary>
	/// Set through setToChampVoteCallback and invoked by the delegate wired in setupVoteBtn; while
	/// null, a press does nothing.
	/// </summary>
	private Action toChampVoteCallback_;

	public void init()
	{
		titleText_.Text = string.Empty;
		detailText_.Text = string.Empty;
		endAtText_.Text = string.Empty;
		toMiniRankingButton_.Text = string.Empty;
		HudUtil.setButtonDelegate(toMiniRankingButton_, "nt_sys_000", delegate
		{
			if (toMiniRankingCallback_ != null)
			{
				toMiniRankingCallback_();
			}
		});
		// The panel stays hidden until setup activates the root.
		root_.gameObject.SetActive(false);
	}

	public void setup(QuestSelectDataHolder.MiniRankingData data)
	{
		root_.gameObject.SetActive(true);
		LeagueBattleCommonData instance = Singleton<LeagueBattleCommonData>.Instance;
		titleText_.Text = instance.Champion.GetTitleText();
		switch (instance.State)
		{
		case LeagueBattleCommonData.HoldState.Open:
			setupStateOpen(data, instance);
			break;
		case LeagueBattleCommonData.HoldState.Ready:
			// In Ready, a player for whom IsNonSurvivalInFinalRound holds gets the no-entry texts
			// instead of the map-making countdown.
			if (!instance.Champion.IsNonSurvivalInFinalRound())
			{
				setupStateReady(data, instance);
			}
			else
			{
				setupStateNoEntry(data, instance);
			}
			break;
		case LeagueBattleCommonData.HoldState.Matching:
			setupStateMatching(data, instance);
			break;
		default:
			setupStateNoEntry(data, instance);
			break;
		}
		// The vote button is configured only in the final round; otherwise its whole anchor is
		// deactivated.
		if (instance.Champion.IsFinalRound())
		{
			setupVoteBtn(instance);
		}
		else
		{
			toChampVoteBtnPos_.gameObject.SetActive(false);
		}
	}

	private void setupStateNoEntry(QuestSelectDataHolder.MiniRankingData data, LeagueBattleCommonData commonData)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
		// A BattleScore below this defines value blocks entry whatever the hold state: with a
		// required 100 and a score of 99, the CanNotEntry texts are chosen.
		int needCrown = definesTable.getValueInt("miniRankingNeedCrown");
		string detailMessageKey = string.Empty;
		string endAtMessageKey = string.Empty;
		if (commonData.Champion.IsNonSurviveInChampionsLeague())
		{
			detailMessageKey = "SystemMsg_MiniRanking_Q_CanNotEntry";
			endAtMessageKey = "SystemMsg_MiniRanking_Q_CanNotEntry_Desc";
		}
		else if (UserDataHolder.Own.Status.BattleScore < needCrown)
		{
			detailMessageKey = "SystemMsg_MiniRanking_Q_CanNotEntry";
			endAtMessageKey = "SystemMsg_MiniRanking_Q_CanNotEntry_Desc";
		}
		else
		{
			// Open, Ready and Matching keep both keys empty here; of these, only Ready can reach
			// this method, through the IsNonSurvivalInFinalRound branch in setup.
			switch (commonData.State)
			{
			case LeagueBattleCommonData.HoldState.NoOpen:
				detailMessageKey = "SystemMsg_MiniRanking_Q_NoOpen";
				endAtMessageKey = "SystemMsg_MiniRanking_Q_NoOpen_Desc";
				break;
			case LeagueBattleCommonData.HoldState.ResultTotaling:
				detailMessageKey = "SystemMsg_MiniRanking_Q_ResultTotaling";
				endAtMessageKey = "SystemMsg_MiniRanking_Q_ResultTotaling_Desc";
				break;
			case LeagueBattleCommonData.HoldState.Open:
			case LeagueBattleCommonData.HoldState.Ready:
			case LeagueBattleCommonData.HoldState.Matching:
				break;
			default:
				detailMessageKey = "SystemMsg_MiniRanking_Q_NoEntry";
				endAtMessageKey = "SystemMsg_MiniRanking_Q_NoEntry_Desc";
				break;
			}
		}
		setDetailText(messageTable.getMessage(detailMessageKey));
		endAtText_.Text = messageTable.getMessage(endAtMessageKey);
		toMiniRankingButton_.Text = messageTable.getMessage("SystemMsg_MiniRanking_Q_Check");
		// No-entry states use the default background and never the story panel.
		setupDefaultBg(data, commonData);
	}

	private void setupStateOpen(QuestSelectDataHolder.MiniRankingData data, LeagueBattleCommonData commonData)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		// Rank and score both come from data; the score goes through ToSeparatorString before
		// being placed in the detail format.
		setDetailText(StringUtil.LocalOrdinalNumString(data.SelfRank, "SystemMsg_MiniRanking_Q_DetailFormat", StringUtil.ToSeparatorString(data.SelfScore)));
		string message = instance.getMessage("SystemMsg_Shop_SubscriptionPeriodNum");
		// Open, Ready and Matching all format the same GetRestTime span; only the surrounding
		// message differs.
		string arg = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(commonData.GetRestTime());
		endAtText_.Text = StringUtil.format(message, arg);
		toMiniRankingButton_.Text = instance.getMessage("SystemMsg_MiniRanking_Q_Join");
		setupStoryPanel(data, commonData);
	}

	private void setupStateReady(QuestSelectDataHolder.MiniRankingData data, LeagueBattleCommonData commonData)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string detailMessage = instance.getMessage("SystemMsg_MiniRanking_Q_MakingMap");
		setDetailText(detailMessage);
		string endTimeFormat = instance.getMessage("SystemMsg_MiniRanking_Q_ReadyEndTime");
		string arg = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(commonData.GetRestTime());
		endAtText_.Text = StringUtil.format(endTimeFormat, arg);
		toMiniRankingButton_.Text = instance.getMessage("SystemMsg_MiniRanking_Q_Ready");
		setupStoryPanel(data, commonData);
	}

	private void setupStateMatching(QuestSelectDataHolder.MiniRankingData data, LeagueBattleCommonData commonData)
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		string detailMessage = instance.getMessage("SystemMsg_MiniRanking_Q_WaitMatching");
		setDetailText(detailMessage);
		string endTimeFormat = instance.getMessage("SystemMsg_MiniRanking_Q_StartTime");
		string arg = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_S(commonData.GetRestTime());
		endAtText_.Text = StringUtil.format(endTimeFormat, arg);
		toMiniRankingButton_.Text = instance.getMessage("SystemMsg_MiniRanking_Q_Check");
		setupStoryPanel(data, commonData);
	}

	private void setDetailText(string msg)
	{
		detailText_.Text = msg;
		// Width is read from the renderer bounds after the text is assigned, so the assignment
		// must come first. The background gets 40 units of padding but never shrinks below the
		// button: text 200 wide gives 240, but with a 260-wide button it stays 260.
		float paddedTextWidth = detailText_.GetComponent<Renderer>().bounds.size.x + 40f;
		float bgWidth = Mathf.Max(paddedTextWidth, toMiniRankingButton_.width);
		detailBgPanel_.SetSize(bgWidth, detailBgPanel_.height);
	}

	public void setToMiniRankingCallback(Action callback)
	{
		toMiniRankingCallback_ = callback;
	}

	public void setToChampVoteCallback(Action callback)
	{
		toChampVoteCallback_ = callback;
	}

	private void setupDefaultBg(QuestSelectDataHolder.MiniRankingData data, LeagueBattleCommonData commonData)
	{
		storyPanel_.gameObject.SetActive(false);
		defaultBgPanel_.gameObject.SetActive(true);
		int animIndex = 0;
		// While the champion league is held, its background replaces the type carried in data.
		if (!commonData.Champion.IsHeld())
		{
			animIndex = (int)data.Type;
		}
		else
		{
			animIndex = (int)BgType.ChampionLeague;
		}
		defaultBgPanel_.GetComponent<PackedSprite>().PlayAnim(animIndex);
	}

	private void setupStoryPanel(QuestSelectDataHolder.MiniRankingData data, LeagueBattleCommonData commonData)
	{
		// Without story data the panel falls back to the default background.
		if (data.StoryData == null)
		{
			setupDefaultBg(data, commonData);
			return;
		}
		defaultBgPanel_.gameObject.SetActive(false);
		storyPanel_.gameObject.SetActive(true);
		string message = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_MiniRanking");
		storyPanel_.setup(data.StoryData, message);
	}

	private void setupVoteBtn(LeagueBattleCommonData commonData)
	{
		// When no vote button is assigned, nothing happens and the mini-ranking button keeps its
		// current parent.
		if (!(toChampVoteBtn_ == null))
		{
			// Moves the mini-ranking button under the champion-league anchor and resets its local
			// position and scale so it sits exactly on that anchor.
			toMiniRankingButton_.transform.parent = toChampLeagueBtnPos_;
			toMiniRankingButton_.transform.localPosition = Vector3.zero;
			toMiniRankingButton_.transform.localScale = Vector3.one;
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			// Ready shows the vote label; every other state shows the watch label.
			switch (commonData.State)
			{
			case LeagueBattleCommonData.HoldState.Ready:
				toChampVoteBtn_.Text = instance.getMessage("SystemMsg_ChampionLeague_Vote_Btn");
				break;
			default:
				toChampVoteBtn_.Text = instance.getMessage("SystemMsg_ChampionLeague_Watch_Btn");
				break;
			}
			HudUtil.setButtonDelegate(toChampVoteBtn_, "nt_sys_000", delegate
			{
				if (toChampVoteCallback_ != null)
				{
					toChampVoteCallback_();
				}
			});
		}
	}

	/// <summary>
	/// Releases the story panel.
	/// </summary>
	public override void free()
	{
		storyPanel_.free();
	}
}
