/*
 * Keeps one state object per quest type and switches the selection screen between them through the
 * base state machine. Each State wraps its object's update method, so running this machine runs
 * the active quest type's own update. setup hands every state object the same object, data and
 * scene-changer holders, and the Is properties report which quest type is current.
 */
using UnityEngine;

public class QuestSelectStateManager : FSMBase
{
    QuestSelectStatePvp		selectStatePvp_;		// ヴァルハラ
    QuestSelectStateStory		selectStateStory_;		// メインクエスト(ストーリー)
    QuestSelectStateEvent		selectStateEvent_;		// イベントクエスト
    QuestSelectStateRaid		selectStateRaid_;		// レイド
    QuestSelectStateCoop		selectStateCoop_;		// 協力クエスト

    /// <summary>
    /// State wrappers, compared by the Is properties to tell which quest type is active.
    /// </summary>
    State			statePvp_;
    State			stateStory_;
    State			stateEvent_;
    State			stateRaid_;
    State			stateCoop_;

    public QuestSelectStateManager()
    {
        selectStatePvp_		= new QuestSelectStatePvp();
        selectStateStory_	= new QuestSelectStateStory();
        selectStateEvent_	= new QuestSelectStateEvent();
        selectStateRaid_	= new QuestSelectStateRaid();
        selectStateCoop_	= new QuestSelectStateCoop();

        // Each State wraps the update method of its state object.
        statePvp_	= new State( selectStatePvp_.update );
        stateStory_	= new State( selectStateStory_.update );
        stateEvent_	= new State( selectStateEvent_.update );
        stateRaid_	= new State( selectStateRaid_.update );
        stateCoop_	= new State( selectStateCoop_.update );
    }

    public bool	IsPvp
    {
        // True only while the Pvp state is the current one.
        get { return equals(statePvp_); }
    }

    public bool	IsStory
    {
        get { return equals(stateStory_); }
    }

    public bool	IsEvent
    {
        get { return equals(stateEvent_); }
    }

    public bool IsRaid
    {
        get { return equals(stateRaid_); }
    }

    public bool IsCoop
    {
        get { return equals(stateCoop_); }
    }

    public void setup(
        QuestSelectObjectHolder     inObjectHolder,
        QuestSelectDataHolder       inDataHolder,
        QuestSelectSceneChanger     inSceneChanger )
    {
        selectStatePvp_.setup(   inObjectHolder, inDataHolder, inSceneChanger );
        selectStateStory_.setup( inObjectHolder, inDataHolder, inSceneChanger );
        selectStateEvent_.setup( inObjectHolder, inDataHolder, inSceneChanger );
        selectStateRaid_.setup(  inObjectHolder, inDataHolder, inSceneChanger );
        selectStateCoop_.setup(  inObjectHolder, inDataHolder, inSceneChanger );
    }

    public void transition( QuestSelectView.QuestType  type )
    {
        // A type that is not listed leaves state null, and that null is passed to base.transition.
        State		state = null;

        switch( type )
        {
            case QuestSelectView.QuestType.Pvp:
                state	= statePvp_;
                break;
            case QuestSelectView.QuestType.Story:
                state	= stateStory_;
                break;
            case QuestSelectView.QuestType.Event:
                state	= stateEvent_;
                break;
            case QuestSelectView.QuestType.Raid:
                state	= stateRaid_;
                break;
            case QuestSelectView.QuestType.Coop:
                state	= stateCoop_;
                break;
        }

        // 状態遷移
        base.transition( state );
    }

    public void free()
    {
        // Frees every state object, including any that were never entered;
        // QuestSelectStateEvent.free checks for controllers that were never created.
        selectStatePvp_.free();
        selectStateStory_.free();
        selectStateEvent_.free();
        selectStateRaid_.free();
        selectStateCoop_.free();
    }
}
