/*
 * Holds the scene references for the quest-select screen and builds its shared runtime objects.
 * setup must run before the pools or panels are used: it creates five item pools from scene
 * resources and the reward balloon controller, and assigns the left and right panels to their
 * parent transforms. Those parent assignments are what showPanel compares against; it keeps at
 * most one current panel per side and hides the previous one before showing the new one.
 * hideAllPanel and free walk the same seven panels.
 */
using System;
using UnityEngine;

[Serializable]
public class QuestSelectObjectHolder
{
	/// <summary>
	/// Scroll-list panel that exposes its serialized list, slider, texts and button read-only; it
	/// holds nothing to release, so free is empty.
	/// </summary>
	[Serializable]
	public class ScrollListPanel : QuestSelectPanelBase
	{
		[SerializeField]
		private UIScrollList scrolllist_;

		[SerializeField]
		private ScrollListSlider slider_;

		[SerializeField]
		private SpriteText topText_;

		[SerializeField]
		private SpriteText middleText_;

		[SerializeField]
		private UIButton topButton_;

		public UIScrollList ScrollList
		{
			get
			{
				return scrolllist_;
			}
		}

		public ScrollListSlider Slider
		{
			get
			{
				return slider_;
			}
		}

		public SpriteText TopText
		{
			get
			{
				return topText_;
			}
		}

		public SpriteText MiddleText
		{
			get
			{
				return middleText_;
			}
		}

		public UIButton TopButton
		{
			get
			{
				return topButton_;
			}
		}

		public override void free()
		{
		}
	}

	/// <summary>
	/// Upper bound passed to each of the five pools in setup; every pool starts with zero objects.
	/// </summary>
	private const int maxPoolCapacity = 128;

	[SerializeField]
	private QuestSelectStateMenu stateMenu_;

	[SerializeField]
	private Transform poolObjectParent_;

	[SerializeField]
	private Transform leftPanelParent_;

	[SerializeField]
	private Transform rightPanelParent_;

	[SerializeField]
	private ScrollListPanel leftScrollListPanel_;

	[SerializeField]
	private ScrollListPanel rightScrollListPanel_;

	[SerializeField]
	private ScrollListPanel raidScrollListPanel_;

	[SerializeField]
	private PullUpdateScrollList pullUpdateScrollList_;

	[SerializeField]
	private QuestSelectHistoryPanel historyPanel_;

	[SerializeField]
	private QuestSelectCoopDeckPanel coopDeckPanel_;

	[SerializeField]
	private QuestSelectPvpPanel pvpPanel_;

	[SerializeField]
	private QuestSelectMiniRankingPanel miniRankingPanel_;

	[SerializeField]
	private QuestSelectCurePanel curePanel_;

	[SerializeField]
	private QuestSelectBackItem raidDifficultyListBackItem_;

	[SerializeField]
	private GuildBgPanel bgPanel_;

	[SerializeField]
	private UIButton helpButton_;

	private RewardObjectBalloonController rewardBalloonController_;

	private QuestSelectView viewRoot_;

	private FlexibleGameObjectPool<QuestSelectAreaItem> areaItemPool_;

	private FlexibleGameObjectPool<QuestSelectStageItem> stageItemPool_;

	private FlexibleGameObjectPool<QuestSelectRaidSearchItem> raidSearchItemPool_;

	private FlexibleGameObjectPool<QuestSelectRaidDifficultyItem> raidDifficultyItemPool_;

	private FlexibleGameObjectPool<QuestSelectCalledRaidItem> calledRaidItemPool_;

	/// <summary>
	/// Panel currently shown on the left side, tracked so showPanel can hide it when another left
	/// panel is shown; null until the first one is shown.
	/// </summary>
	private QuestSelectPanelBase currentLeftPanel_;

	/// <summary>
	/// Same as currentLeftPanel_, for panels parented to rightPanelParent_.
	/// </summary>
	private QuestSelectPanelBase currentRightPanel_;

	public QuestSelectStateMenu StateMenu
	{
		get
		{
			return stateMenu_;
		}
	}

	public Transform PoolObjectParent
	{
		get
		{
			return poolObjectParent_;
		}
	}

	public ScrollListPanel LeftScrollListPanel
	{
		get
		{
			return leftScrollListPanel_;
		}
	}

	public ScrollListPanel RightScrollListPanel
	{
		get
		{
			return rightScrollListPanel_;
		}
	}

	public ScrollListPanel RaidScrollListPanel
	{
		get
		{
			return raidScrollListPanel_;
		}
	}

	public PullUpdateScrollList PullUpdateList
	{
		get
		{
			return pullUpdateScrollList_;
		}
	}

	public QuestSelectHistoryPanel HistoryPanel
	{
		get
		{
			return historyPanel_;
		}
	}

	public QuestSelectCoopDeckPanel CoopDeckPanel
	{
		get
		{
			return coopDeckPanel_;
		}
	}

	public QuestSelectPvpPanel PvpPanel
	{
		get
		{
			return pvpPanel_;
		}
	}

	public QuestSelectMiniRankingPanel MiniRankingPanel
	{
		get
		{
			return miniRankingPanel_;
		}
	}

	public QuestSelectCurePanel CurePanel
	{
		get
		{
			return curePanel_;
		}
	}

	public QuestSelectBackItem RaidDifficultyListBackItem
	{
		get
		{
			return raidDifficultyListBackItem_;
		}
	}

	public GuildBgPanel BgPanel
	{
		get
		{
			return bgPanel_;
		}
	}

	public RewardObjectBalloonController RewardBalloonController
	{
		get
		{
			return rewardBalloonController_;
		}
	}

	public UIButton HelpButton
	{
		get
		{
			return helpButton_;
		}
	}

	public QuestSelectView ViewRoot
	{
		get
		{
			return viewRoot_;
		}
	}

	public FlexibleGameObjectPool<QuestSelectAreaItem> AreaItemPool
	{
		get
		{
			return areaItemPool_;
		}
	}

	public FlexibleGameObjectPool<QuestSelectStageItem> StageItemPool
	{
		get
		{
			return stageItemPool_;
		}
	}

	public FlexibleGameObjectPool<QuestSelectRaidSearchItem> RaidSearchItemPool
	{
		get
		{
			return raidSearchItemPool_;
		}
	}

	public FlexibleGameObjectPool<QuestSelectRaidDifficultyItem> RaidDifficultyItemPool
	{
		get
		{
			return raidDifficultyItemPool_;
		}
	}

	public FlexibleGameObjectPool<QuestSelectCalledRaidItem> CalledRaidItemPool
	{
		get
		{
			return calledRaidItemPool_;
		}
	}

	public void setup(QuestSelectView view)
	{
		viewRoot_ = view;
		GameObject original = null;
		original = SceneResources.load<GameObject>("questSelectAreaItem");
		areaItemPool_ = new FlexibleGameObjectPool<QuestSelectAreaItem>();
		// Pooled items are parented under poolObjectParent_; the trailing -1 is passed unchanged
		// to every pool.
		areaItemPool_.setup(0, maxPoolCapacity, original, poolObjectParent_, -1);
		original = SceneResources.load<GameObject>("questSelectStageItem");
		stageItemPool_ = new FlexibleGameObjectPool<QuestSelectStageItem>();
		stageItemPool_.setup(0, maxPoolCapacity, original, poolObjectParent_, -1);
		original = SceneResources.load<GameObject>("questSelectRaidSearchItem");
		raidSearchItemPool_ = new FlexibleGameObjectPool<QuestSelectRaidSearchItem>();
		raidSearchItemPool_.setup(0, maxPoolCapacity, original, poolObjectParent_, -1);
		original = SceneResources.load<GameObject>("questSelectRaidDifficultyItem");
		raidDifficultyItemPool_ = new FlexibleGameObjectPool<QuestSelectRaidDifficultyItem>();
		raidDifficultyItemPool_.setup(0, maxPoolCapacity, original, poolObjectParent_, -1);
		original = SceneResources.load<GameObject>("questSelectCalledRaidItem");
		calledRaidItemPool_ = new FlexibleGameObjectPool<QuestSelectCalledRaidItem>();
		calledRaidItemPool_.setup(0, maxPoolCapacity, original, poolObjectParent_, -1);
		rewardBalloonController_ = new RewardObjectBalloonController();
		// The balloon controller is created under the view's transform and starts hidden.
		rewardBalloonController_.create(view.transform);
		rewardBalloonController_.hide();
		// Setting Parent also records each panel's show position, so these calls must come before
		// any showPanel.
		setParentByLeftPanel();
		setParentByRightPanel();
		stateMenu_.initView();
		// Hidden a second time after the state menu is initialized, so the balloon is hidden when
		// setup returns.
		rewardBalloonController_.hide();
	}

	/// <summary>
	/// curePanel_ is not parented here, so it matches neither side in showPanel.
	/// </summary>
	private void setParentByLeftPanel()
	{
		Transform parent = leftPanelParent_;
		leftScrollListPanel_.Parent = parent;
		historyPanel_.Parent = parent;
		coopDeckPanel_.Parent = parent;
		miniRankingPanel_.Parent = parent;
	}

	private void setParentByRightPanel()
	{
		Transform parent = rightPanelParent_;
		rightScrollListPanel_.Parent = parent;
		raidScrollListPanel_.Parent = parent;
		// Uses the PvpPanel property, which returns the same pvpPanel_ field.
		PvpPanel.Parent = parent;
	}

	public void showPanel(QuestSelectPanelBase panel)
	{
		// The side is chosen by comparing the panel's current parent; a panel under neither parent
		// is shown without being tracked, so a later showPanel never hides it.
		if (leftPanelParent_ == panel.Parent)
		{
			if (currentLeftPanel_ != null)
			{
				currentLeftPanel_.hide();
			}
			currentLeftPanel_ = panel;
		}
		else if (rightPanelParent_ == panel.Parent)
		{
			if (currentRightPanel_ != null)
			{
				currentRightPanel_.hide();
			}
			currentRightPanel_ = panel;
		}
		panel.show();
	}

	/// <summary>
	/// Moves panels out of view but leaves currentLeftPanel_ and currentRightPanel_ set, so the
	/// next showPanel hides an already-hidden panel again, which only reapplies the same position.
	/// curePanel_ is not included.
	/// </summary>
	public void hideAllPanel()
	{
		leftScrollListPanel_.hide();
		rightScrollListPanel_.hide();
		raidScrollListPanel_.hide();
		historyPanel_.hide();
		coopDeckPanel_.hide();
		pvpPanel_.hide();
		miniRankingPanel_.hide();
	}

	/// <summary>
	/// Releases the same seven panels that hideAllPanel hides; the item pools are left as they are.
	/// </summary>
	public void free()
	{
		leftScrollListPanel_.free();
		rightScrollListPanel_.free();
		raidScrollListPanel_.free();
		historyPanel_.free();
		coopDeckPanel_.free();
		pvpPanel_.free();
		miniRankingPanel_.free();
	}

	/// <summary>
	/// Returns the back item to the pool parent at its local origin, detaching it from its current
	/// parent.
	/// </summary>
	public void releaseRaidDifficultyListBackItem()
	{
		QuestSelectBackItem raidDifficultyListBackItem = RaidDifficultyListBackItem;
		raidDifficultyListBackItem.transform.parent = poolObjectParent_;
		raidDifficultyListBackItem.transform.localPosition = Vector3.zero;
	}
}
