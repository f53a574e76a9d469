/** <summary>
  * ストーリー選択
  * </summary>
  */
public class QuestSelectStateStory : QuestSelectStateBase
{
	/// <summary>
	/// Creating the instance does no setup: the panels and the area list controller are bound in
	/// init, which must run before enter, exit or any state handler.
	/// </summary>
	public QuestSelectStateStory()
	{
	}

	private QuestSelectObjectHolder.ScrollListPanel rightScrollListPanel_	= null;
	private QuestSelectHistoryPanel historyPanel_							= null;
	private QuestSelectStoryAreaListCtrl areaListController_				= null;

	/// <summary>
	/// Id of the area the user last chose. choiceAreaCallback sets it, stateLoadStageList compares
	/// pending replies against it, and stateOpenStageSelectMap looks up the area to open with it.
	/// </summary>
	private string currentChoiceAreaId_										= string.Empty;



	/// <summary>
	/// Builds the area list controller against the shared object holder, then enters stateInit,
	/// which fetches the area list and the current area's stages before the view is built.
	/// </summary>
	protected override void init()
	{
		rightScrollListPanel_	= objectHolder_.RightScrollListPanel;
		historyPanel_			= objectHolder_.HistoryPanel;

		historyPanel_.init();
		areaListController_ = new QuestSelectStoryAreaListCtrl();
		areaListController_.init(objectHolder_);
		areaListController_.setup();

		transition(new FSMBase.State(stateInit));
	}


	/// <summary>
	/// Goes straight to stateSetupView without fetching again, so it relies on the area and stage
	/// data that stateInit loaded on first entry.
	/// </summary>
	protected override void enter()
	{
		areaListController_.setup();
		transition(new FSMBase.State(stateSetupView));
	}


	/// <summary>
	/// Parks the machine in idleState first, then returns the list items to their pool. The next
	/// enter calls setup and rebuilds the items from scratch.
	/// </summary>
	protected override void exit()
	{
		transition(new FSMBase.State(idleState));
		areaListController_.free();
	}


	public override void free()
	{
		// areaListController_ is only created in init, so it is still null if init never ran.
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
			// Requests run in a chain: area list, then the stage list of the current area, then
			// the view. stateSetupView is only entered after both replies have been stored.
			System.Action<HashAccessor> callback = (areaListHa) =>
			{
				dataHolder_.StoryData.setAreaDataList(areaListHa.getHashAccessor("areas"), 1);

				var areaData = dataHolder_.StoryData.getCurrentAreaBaseData() as QuestSelectDataHolder.AreaData;
				loadStageList(areaData.AreaId, (stageListHa) =>
				{
					areaData.setStageDataList(stageListHa);
					transition(new FSMBase.State(stateSetupView));
				});
			};

			loadAreaList(callback);
			break;

		case FSMBase.Event.UPDATE:
			break;

		case FSMBase.Event.EXIT:
			break;
		}

		return FSMBase.STATE_CONTINUE;
	}


	/// <summary>
	/// Shows the list and history panels, fills the history panel from the current stage, and
	/// builds the area list. It then either jumps to a preset area or fades in and waits for input.
	/// </summary>
	private int stateSetupView(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			
			objectHolder_.showPanel(rightScrollListPanel_);
			objectHolder_.showPanel(historyPanel_);
			var areaData = dataHolder_.StoryData.getCurrentAreaBaseData() as QuestSelectDataHolder.AreaData;
			var stageData = areaData.getCurrentStageData();
			historyPanel_.setup(stageData.StageId, stageData.isClear());

			var itemList = dataHolder_.StoryData.getAreaItemDataList();
			areaListController_.ItemChoiceCallback = choiceAreaCallback;

			var itor = areaListController_.createList(itemList);
			// createList yields once per item. Draining it here builds the whole list within this
			// one ENTER call.
			while (itor.MoveNext()) { }

			if (dataHolder_.PreOpenData.IsTypeStory && dataHolder_.PreOpenData.HasAreaId)
			{
				var areaId = dataHolder_.PreOpenData.AreaId;
				// This goes through the same path as a tap: choiceAreaCallback stores the id and
				// moves to stateLoadStageList. When no list item has that id, nothing is selected,
				// and neither fadeIn nor the idle transition runs here.
				areaListController_.choiceItem(areaId);

				// Clearing the pre-open request keeps a later re-entry from jumping to the same
				// area again.
				dataHolder_.PreOpenData.clear();
			}
			else
			{
				objectHolder_.ViewRoot.fadeIn();
				transition(new FSMBase.State(idleState));
			}

			objectHolder_.ViewRoot.openOnTimeGuide(OneTimeGuideManager.Type.FirstBattle);

			break;

		case FSMBase.Event.UPDATE:
			break;

		case FSMBase.Event.EXIT:
			break;
		}

		return FSMBase.STATE_CONTINUE;
	}


	private int stateLoadStageList(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			
			// The id is copied at request time because currentChoiceAreaId_ can change while the
			// request is pending. For example, choose area A, then B before A replies: A's stages
			// are still stored on A, but only B's reply goes on to open the map.
			var requestAreaId = currentChoiceAreaId_;
			System.Action<HashAccessor> callback = (stageListHa) =>
			{
				// Stores the stages into the area they were requested for; a response for an area
				// that is no longer the current choice goes no further.
				var areaData = dataHolder_.StoryData.getAreaData(requestAreaId);

				areaData.setStageDataList(stageListHa);
				if (requestAreaId != currentChoiceAreaId_) return;

				var stageDataList = stageListHa.getHash("stages");

				var politicQuestSettings = Singleton<PoliticQuestSettings>.Instance;
				politicQuestSettings.setAreaId(requestAreaId, stageDataList);

				transition(new FSMBase.State(stateOpenStageSelectMap));
			};

			loadStageList(currentChoiceAreaId_, callback);
			break;

		case FSMBase.Event.UPDATE:
			break;

		case FSMBase.Event.EXIT:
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

			var areaData = dataHolder_.StoryData.getAreaData(currentChoiceAreaId_);
			// The fade that was skipped in stateSetupView for a preset area happens here, just
			// before the stage map for the chosen area opens.
			QuestSelectSceneChanger.openStageMap(areaData, string.Empty, string.Empty);
			transition(new FSMBase.State(idleState));
			break;

		case FSMBase.Event.UPDATE:
			break;

		case FSMBase.Event.EXIT:
			break;
		}

		return FSMBase.STATE_CONTINUE;
	}

	


	private void loadAreaList(System.Action<HashAccessor> callback)
	{
		apiManager_.getStoryAreaList(callback);
	}


	/** <summary>
	  * 地域選択時のコールバック
	  * </summary>
	  */
	private void choiceAreaCallback(string areaId)
	{
		// The id must be stored before the transition, because the ENTER step of
		// stateLoadStageList reads it at once.
		currentChoiceAreaId_ = areaId;
		transition(new FSMBase.State(stateLoadStageList));
	}


	private void loadStageList(string areaId, System.Action<HashAccessor> callback)
	{
		apiManager_.getStoryStageList(areaId, callback);
	}
}
