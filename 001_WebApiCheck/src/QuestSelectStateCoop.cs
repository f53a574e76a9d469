/** <summary>
  * 協力クエスト選択: the coop areas (quest table 4) on the right list, the coop deck on the left; choosing an area loads its stages and opens its stage map.
  * </summary>
  */
public class QuestSelectStateCoop : QuestSelectStateBase
{
	private const int questTypeNo_ = 4;

	private QuestSelectObjectHolder.ScrollListPanel rightScrollListPanel_ = null;
	private QuestSelectCoopDeckPanel coopDeckPanel_ = null;
	private QuestSelectStoryAreaListCtrl areaListController_ = null;

	private string currentChoiceAreaId_ = string.Empty;
	private string currentEntrantId_ = string.Empty;
	private string currentStageId_ = string.Empty;

	public QuestSelectStateCoop()
	{
	}

	protected override void init()
	{
		rightScrollListPanel_ = objectHolder_.RightScrollListPanel;
		coopDeckPanel_ = objectHolder_.CoopDeckPanel;

		coopDeckPanel_.init();
		coopDeckPanel_.setToDeckCallback(toDeckEdit);
		areaListController_ = new QuestSelectStoryAreaListCtrl();
		areaListController_.init(objectHolder_);
		areaListController_.setup();

		transition(new FSMBase.State(stateInit));
	}

	protected override void enter()
	{
		areaListController_.setup();
		transition(new FSMBase.State(stateSetupView));
	}

	protected override void exit()
	{
		transition(new FSMBase.State(idleState));
		areaListController_.free();
	}

	public override void free()
	{
		if (areaListController_ != null)
		{
			areaListController_.free();
		}
	}

	private int stateInit(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			coopDeckPanel_.loadAnimaData(() =>
			{
				apiManager_.getCoopAreaList((areaListHa) =>
				{
					dataHolder_.CoopData.setAreaDataList(areaListHa.getHashAccessor("areas"), questTypeNo_);
					transition(new FSMBase.State(stateSetupView));
				});
			});
			break;
		}
		return FSMBase.STATE_CONTINUE;
	}

	private int stateSetupView(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			objectHolder_.showPanel(rightScrollListPanel_);
			objectHolder_.showPanel(coopDeckPanel_);
			coopDeckPanel_.updateAnima();
			coopDeckPanel_.updateMonster();

			areaListController_.ItemChoiceCallback = choiceAreaCallback;
			var itor = areaListController_.createList(dataHolder_.CoopData.getAreaItemDataList());
			while (itor.MoveNext()) { }

			// Opened aimed at a coop area (e.g. from a friend's call): that area is chosen and its stage map opened with the entrant.
			if (dataHolder_.PreOpenData.IsTypeCoop && dataHolder_.PreOpenData.HasAreaId && dataHolder_.CoopData.HasArea(dataHolder_.PreOpenData.AreaId))
			{
				string areaId = dataHolder_.PreOpenData.AreaId;
				currentStageId_ = dataHolder_.PreOpenData.StageId;
				currentEntrantId_ = dataHolder_.PreOpenData.EntrantId;
				dataHolder_.PreOpenData.clear();
				areaListController_.choiceItem(areaId);
			}
			else
			{
				objectHolder_.ViewRoot.fadeIn();
				transition(new FSMBase.State(stateIdleView));
			}
			break;
		}
		return FSMBase.STATE_CONTINUE;
	}

	// Idle while shown: the deck panel's timers run.
	private int stateIdleView(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.UPDATE:
			coopDeckPanel_.update();
			break;
		}
		return FSMBase.STATE_CONTINUE;
	}

	private int stateLoadStageList(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			var requestAreaId = currentChoiceAreaId_;
			apiManager_.getCoopStageList(currentChoiceAreaId_, (stageListHa) =>
			{
				// Stored into the area they were requested for; a response for an area that is no
				// longer the current choice goes no further.
				var areaData = dataHolder_.CoopData.getAreaData(requestAreaId);
				areaData.setStageDataListForCoop(stageListHa);
				if (requestAreaId != currentChoiceAreaId_) return;
				Singleton<PoliticQuestSettings>.Instance.setAreaId(requestAreaId, stageListHa.getHash("stages"));
				transition(new FSMBase.State(stateOpenStageSelectMap));
			});
			break;
		}
		return FSMBase.STATE_CONTINUE;
	}

	private int stateOpenStageSelectMap(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			objectHolder_.ViewRoot.fadeIn();
			var areaData = dataHolder_.CoopData.getAreaData(currentChoiceAreaId_);
			QuestSelectSceneChanger.openStageMap(areaData, currentStageId_, currentEntrantId_);
			currentStageId_ = string.Empty;
			currentEntrantId_ = string.Empty;
			transition(new FSMBase.State(stateIdleView));
			break;
		}
		return FSMBase.STATE_CONTINUE;
	}

	private void choiceAreaCallback(string areaId)
	{
		currentChoiceAreaId_ = areaId;
		transition(new FSMBase.State(stateLoadStageList));
	}

	// The coop deck is edited on its own screen; the panel shows the new deck when it closes.
	private void toDeckEdit()
	{
		QuestSelectSceneChanger.openCoopDeckEdit(() =>
		{
			coopDeckPanel_.updateAnima();
			coopDeckPanel_.updateMonster();
		});
	}
}
