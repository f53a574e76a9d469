// Base of the states of the quest select screen (story, event, raid, pvp, coop): each is a state handler of
// QuestSelectStateManager and runs its own inner state machine while active.
public abstract class QuestSelectStateBase : FSMBase
{
	protected QuestSelectObjectHolder objectHolder_;
	protected QuestSelectDataHolder dataHolder_;
	protected QuestSelectSceneChanger sceneChanger_;
	protected QuestSelectApiManager apiManager_;
	protected ClockTimer clockTimer_;
	// The state has been shown: init() queued its first inner state, which a later enter() replaces.
	private bool shown_;

	/// <summary>Takes the screen's holders and lets the state make its lists.</summary>
	public void setup(QuestSelectObjectHolder objectHolder, QuestSelectDataHolder dataHolder, QuestSelectSceneChanger sceneChanger)
	{
		objectHolder_ = objectHolder;
		dataHolder_ = dataHolder;
		sceneChanger_ = sceneChanger;
		apiManager_ = Singleton<QuestSelectApiManager>.Instance;
		clockTimer_ = ServiceLocator<ClockTimer>.Instance;
		init();
	}

	/// <summary>State handler for the manager: enter (when shown again; the first time the state runs what init()
	/// queued) and exit on its signals, the inner state machine each update.</summary>
	public int update(int signal)
	{
		switch (signal)
		{
		case FSMBase.Event.ENTER:
			if (shown_)
			{
				enter();
			}
			shown_ = true;
			break;
		case FSMBase.Event.UPDATE:
			update();
			break;
		case FSMBase.Event.EXIT:
			exit();
			break;
		}
		return FSMBase.STATE_CONTINUE;
	}

	/// <summary>Inner state that waits and does nothing.</summary>
	protected int idleState(int signal)
	{
		return FSMBase.STATE_CONTINUE;
	}

	protected abstract void init();

	protected abstract void enter();

	protected abstract void exit();

	public abstract void free();
}
