/*
 * Runs the event-quest selection screen as a state machine. Areas are fetched from the server and
 * shown in the left list. Choosing an area fetches its stages, while choosing a group first fills
 * a right-hand list with the group's areas. Fetched stages go either to a stage map scene or to a
 * stage list built in place, and insert events play behind a transparent full-screen input mask.
 * The list controllers report choices through callbacks that set currentChoiceAreaId_ or
 * areaItemDataListInGroup_ before switching state, and the state handlers read those fields on
 * Enter. stateUpdate is the resting state: it ticks the lists and restarts from the server fetch
 * once the event data's reload time passes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class QuestSelectStateEvent : QuestSelectStateBase
{
    /// <summary>
    /// Right and left panels, cached from the object holder and shown together by stateSetupView.
    /// </summary>
    private QuestSelectObjectHolder.ScrollListPanel		rightScrollListPanel_;
    private QuestSelectObjectHolder.ScrollListPanel		leftScrollListPanel_;

    /// <summary>
    /// Left list of top-level areas and groups; its choices go to leftItemChoiceCallback.
    /// </summary>
    private QuestSelectEventAreaListCtrl        areaListController_;
    /// <summary>
    /// Stage list for a chosen area that has no stage map; its choices open a stage's details.
    /// </summary>
    private QuestSelectEventStageListCtrl       stageListController_;
    /// <summary>
    /// Right list holding the areas of a chosen group; its choices go to areaItemChoiceCallback,
    /// the same path a single area from the left list takes.
    /// </summary>
    private QuestSelectStoryAreaListCtrl        rightAreaListController_;

    /// <summary>
    /// Area whose stages are being loaded or shown. It is set by areaItemChoiceCallback and by the
    /// pre-open path in stateSetupView, and it is read by the stage states and by
    /// stageItemChoiceCallback.
    /// </summary>
    private string  currentChoiceAreaId_ = string.Empty;

    /// <summary>
    /// Areas of the last chosen group. leftItemChoiceCallback fills it before
    /// stateCreateAreaListInGroup builds the right list from it and statePlayAreaGroupInsertEvent
    /// plays its events.
    /// </summary>
    List<QuestSelectDataHolder.ListItemData>    areaItemDataListInGroup_;

    /// <summary>
    /// Group insert-event coroutine, stepped once per Update signal; it is null when none is
    /// running.
    /// </summary>
    IEnumerator     insertEventEnumerator_;

    /// <summary>
    /// Set by returnFromStageMapCallback and polled by stateOpenStageSelectMap, so the return from
    /// the map is handled on the state machine's own update.
    /// </summary>
    bool    isBackFromStageMap_;

    /// <summary>
    /// True while the right list shows a group, so that a return from the stage map replays the
    /// group's insert events instead of going straight to stateUpdate.
    /// </summary>
    bool	isActiveGroupAreaList_;

    //------------------------------------------------------------------
    // 初期化
    //------------------------------------------------------------------
    protected override void init()
    {
        rightScrollListPanel_		= objectHolder_.RightScrollListPanel;
        leftScrollListPanel_		= objectHolder_.LeftScrollListPanel;

        // The choice callbacks are wired only here, once, while setup() runs again on every
        // enter().
        areaListController_			= new QuestSelectEventAreaListCtrl();
        areaListController_.init( objectHolder_ );
        areaListController_.setup();

        areaListController_.ItemChoiceCallback	= leftItemChoiceCallback;

        rightAreaListController_	= new QuestSelectStoryAreaListCtrl();
        rightAreaListController_.init( objectHolder_ );
        rightAreaListController_.setup();

        rightAreaListController_.ItemChoiceCallback	= areaItemChoiceCallback;

        stageListController_		= new QuestSelectEventStageListCtrl();
        stageListController_.init( objectHolder_ );
        stageListController_.setup();

        stageListController_.ItemChoiceCallback	= stageItemChoiceCallback;

        // Only this first entry starts with a server fetch. stateUpdate also comes back to
        // stateInit when the reload time passes.
        transition(stateInit);
    }

    protected override void enter()
    {
        areaListController_.setup();
        rightAreaListController_.setup();
        stageListController_.setup();

        // Re-entry rebuilds the view from the data already held instead of fetching the area list
        // again.
        transition( stateSetupView );
    }

    protected override void exit()
    {
        // Leaves the current state before the controllers below are freed.
        transition( idleState );

        areaListController_.free();
        stageListController_.free();
        rightAreaListController_.free();

        objectHolder_.RewardBalloonController.hide();
    }

    public override void free()
    {
        // The check covers free() being called before init() has created the controllers. Only the
        // first controller is tested because init creates all three together.
        if( areaListController_ != null ) {
            areaListController_.free();
            stageListController_.free();
            rightAreaListController_.free();
        }
    }

    //------------------------------------------------------------------
    // 状態
    //------------------------------------------------------------------
    // エリアリスト情報取得
    int stateInit( int signal )
    {
        switch( signal ) {
        case Signal.Enter:
            // Runs when the server replies, with the area list under "events". The view is built
            // only after this reply, so Enter itself only starts the request.
            System.Action<HashAccessor>	cb = (areaListHa) => {
                dataHolder_.EventData.setAreaDataList( areaListHa.getHashAccessor( "events" ), 2 );

                transition( stateSetupView );
            };

            loadAreaList( cb );

            // 通知待ちのシグナル
            break;

        case Signal.Update:
            break;
          
        case Signal.Leave:
            break;
        }

        return 0;
    }

    int stateSetupView( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:

                objectHolder_.showPanel( rightScrollListPanel_ );
                objectHolder_.showPanel( leftScrollListPanel_ );

                // All three lists are freed before rebuilding, so every entry starts again from
                // the area list alone.
                areaListController_.free();
                stageListController_.free();
                rightAreaListController_.free();

                List<QuestSelectDataHolder.ListItemData>    itemDataList = dataHolder_.EventData.getAreaItemDataList();
                IEnumerator enumerator = areaListController_.createList( itemDataList );
                // Draining the enumerator builds the whole list within this call rather than
                // across frames.
                while( enumerator.MoveNext() ){}
            
                // Pre-open data names an event area to open at once. Without it, or when the area
                // is not in the fetched list, the screen rests in stateUpdate.
                if( dataHolder_.PreOpenData.IsTypeEvent && dataHolder_.PreOpenData.HasAreaId )
                {
                    // 選択してきたエリアの抽出
                    if( dataHolder_.EventData.HasArea( dataHolder_.PreOpenData.AreaId ) ) {

                        currentChoiceAreaId_ = dataHolder_.PreOpenData.AreaId;
                        // An area that has a category is picked in the left list by its category
                        // id; any other area is picked by its own id.
                        string choiceId = getAreaIdorCategoryId( dataHolder_.PreOpenData.AreaId );
                        areaListController_.choiceItem( choiceId );

                    }else
                    {
                        // Cleared so that the missing area is not looked for again on the next
                        // setup.
                        dataHolder_.PreOpenData.clear();
                        // 続けて一覧インサートイベントが再生されないようにupdateへ移行
                        transition( stateUpdate );
                        // QuestSelectManager.cs上でフェードインフェードアウト処理が発生しているためここでフェードインを実行しておく
                        objectHolder_.ViewRoot.fadeIn();
                    }
                }else{
                    // 続けて一覧インサートイベントが再生されないようにupdateへ移行
                    transition( stateUpdate );

                    // QuestSelectManager.cs上でフェードインフェードアウト処理が発生しているためここでフェードインを実行しておく
                    objectHolder_.ViewRoot.fadeIn();
                }
                // アイコン表示（NEW)
                objectHolder_.ViewRoot.openOnTimeGuide( OneTimeGuideManager.Type.EventQuest, dataHolder_.EventData.IsOpen );
                break;

            case Signal.Update:
                break;
          
            case Signal.Leave:
                break;            
        }

        return 0;
    }

    int stateLoadStageList( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:
                // Copied at request time, because currentChoiceAreaId_ can change before the reply
                // arrives.
                string requestAreaId = currentChoiceAreaId_;
                System.Action<HashAccessor>	cb = (stageListHa) => {
                    // ステージ 全リストの取得
                    // Stored into the area they were requested for; a response for an area that
                    // is no longer the current choice goes no further.
                    QuestSelectDataHolder.AreaData  areaData = dataHolder_.EventData.getAreaData( requestAreaId );
                    areaData.setStageDataList( stageListHa );
                    if( requestAreaId != currentChoiceAreaId_ ) return;

                    // The settings singleton is given the current area's id and stages;
                    // stateOpenStageSelectMap later reads that area id back to choose the BGM.
                    Hashtable  stagesHashtable	= stageListHa.getHash( "stages" );
                    PoliticQuestSettings    settings    = Singleton<PoliticQuestSettings>.Instance;;
                    settings.setAreaId( requestAreaId, stagesHashtable );

                    // イベントクォートの終了時間算出
                    settings.EventEscapeTime    = areaData.EndAt;

                    // Pre-open data is cleared only here, after the requested area's stages are
                    // in. It therefore still directs stateCreateAreaListInGroup while a group is
                    // being opened.
                    if( dataHolder_.PreOpenData.IsTypeEvent && dataHolder_.PreOpenData.HasAreaId )
                    {
                        dataHolder_.PreOpenData.clear();
                        // QuestSelectManager.cs上でフェードインフェードアウト処理が発生しているためここでフェードインを実行しておく
                        objectHolder_.ViewRoot.fadeIn();
                    }

                    // Areas with a valid map image go to the stage map scene; all others get the
                    // stage list built in this screen.
                    if( areaData.isValidMapImgId() ) {
                        transition( stateOpenStageSelectMap );
                    }else
                    {
                        transition( stateCreateStageList );
                    }
                };

                loadStageList( currentChoiceAreaId_, cb );

                // 通知待ちのシグナル
                break;

            case Signal.Update:
                break;
          
            case Signal.Leave:
                break;            
        }

        return 0;
    }

    int stateCreateStageList( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:
                {
                    stageListController_.free();
                    rightAreaListController_.free();

                    stageListController_.activate();

                    QuestSelectDataHolder.AreaData  areaData = dataHolder_.EventData.getAreaData( currentChoiceAreaId_ );
                    List<QuestSelectDataHolder.ListItemData>    stageItemDataList = areaData.getStageItemDataList();

                    IEnumerator enumerator = stageListController_.createList( stageItemDataList );
                    // Drained at once, so the list is complete before the cameras are updated
                    // below.
                    while( enumerator.MoveNext() ){}

                    objectHolder_.LeftScrollListPanel.ScrollList.UpdateCamera();
                    objectHolder_.RightScrollListPanel.ScrollList.UpdateCamera();

                    // The insert event runs as a separate coroutine, so it does not hold up the
                    // transition below.
                    System.Func<IEnumerator>    func = () => playEvent(areaData.AreaId);
                    OneTimeCoroutineCaller.call( func );

                    // インサートイベントの再生が終了する前に次の状態へ遷移してしまうのを防止するため、ここでupdateへ遷移しておく
                    transition( stateUpdate );
                }
                break;

            case Signal.Update:
                break;
          
            case Signal.Leave:
                break;            
        }

        return 0;
    }

    IEnumerator playEvent(string areaId)
    {
        // Full-screen transparent button placed in front of the view, which takes input until the
        // event and a 0.5 s pause are over. For example, half sizes of 480 by 320 give a 960 by
        // 640 button.
        GameObject  mask = GameObject.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "mask" ) ) as GameObject;
        mask.transform.parent        = objectHolder_.ViewRoot.transform;
        // Vector3.back * 400 puts the mask at local z = -400.
        mask.transform.localPosition = Vector3.back * 400f;
        mask.transform.localScale    = Vector3.one;

        // 入力保護
        UIButton maskBtn = mask.GetComponent<UIButton>();
        maskBtn.Color = new Color( 1, 1, 1, 0 ); // 透明

        HudRoot root = ServiceLocator<HudRoot>.Instance;
        maskBtn.SetSize( root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2 );
        maskBtn.CalcSize();

        InsertEventManager  mng = ServiceLocator<InsertEventManager>.Instance;

        // An id of 0 or below means the area has no insert event, so only the 0.5 s wait runs.
        int areaInsertEventId       = Singleton<PoliticQuestSettings>.Instance.AreaListTable.getInsertEventId( areaId );

        bool   isEnd    = false;

        // System.Actionで終了を知る必要があるためローカルクロージャを残しておく
        System.Action   act = () => {
            isEnd   = true;
        };

        if( 0 < areaInsertEventId ) {
            mng.play( InsertEventManager.EventType.Quest, areaInsertEventId, act, true );

            // Polled every frame, since the manager reports the end only by calling act.
            while( !isEnd ) {
                yield return null;
            }
        }
        
        yield return new WaitForSeconds(0.5f);
        
        if( mask.gameObject != null ) {
            mask.transform.parent	= null;
            GameObject.Destroy( mask );
        }
    }

    /// <summary>
    /// Plays, one after another, the insert events of the group's areas that the manager knows,
    /// under the same kind of mask as playEvent. When no area qualifies it yields nothing, and
    /// statePlayAreaGroupInsertEvent sees that on its first MoveNext.
    /// </summary>
    IEnumerator playEvents( List<QuestSelectDataHolder.ListItemData>    areaListItemDataList )
    {
        InsertEventManager  eventMng = ServiceLocator<InsertEventManager>.Instance;

        List<int>   insertEventIds  = new List<int>();

        for( int i=0; i<areaListItemDataList.Count; i++ )
        {
            QuestSelectDataHolder.ListItemData  itemData = areaListItemDataList[i];

            QuestSelectDataHolder.AreaData  areaData    = dataHolder_.EventData.getAreaData( itemData.Id );


            // Areas whose event id the manager does not hold are skipped.
            if( eventMng.containGroupId( InsertEventManager.EventType.Quest, areaData.InsertEventId ) ) {
                insertEventIds.Add( areaData.InsertEventId );
            }
        }

        // Returning before the mask is made means an empty group leaves no mask behind.
        if( insertEventIds.Count == 0) {
            yield break;
        }


        GameObject  mask    = GameObject.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "mask" ) ) as GameObject;
        mask.transform.parent        = objectHolder_.ViewRoot.transform;
        mask.transform.localPosition = Vector3.back * 400f;
        mask.transform.localScale    = Vector3.one;

        // 入力保護
        UIButton    maskBtn     = mask.GetComponent<UIButton>();
        maskBtn.Color = new Color( 1, 1, 1, 0 ); // 透明

        HudRoot     root        = ServiceLocator<HudRoot>.Instance;
        maskBtn.SetSize( root.ScreenWidthHalf * 2, root.ScreenHeightHalf * 2 );
        maskBtn.CalcSize();

        bool   isEnd    = false;

        // System.Actionで終了を知る必要があるためローカルクロージャを残しておく
        System.Action   eventEndCB = () => {
            isEnd   = true;
        };

        for( int i=0; i<insertEventIds.Count; ++i )
        {
            int         groupId     = insertEventIds[i];

            eventMng.play( InsertEventManager.EventType.Quest, groupId, eventEndCB, true );

            while( !isEnd ) {
                yield return null;
            }

            // All events share one end callback, so the flag is reset for the next event to wait
            // on its own end.
            isEnd   = false;
        }

        yield return new WaitForSeconds(0.5f);

        if( mask.gameObject != null ) {
            mask.transform.parent	= null;
            GameObject.Destroy( mask );
        }

        yield break;
    }

    int stateCreateAreaListInGroup( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:
                {
                    stageListController_.free();
                    rightAreaListController_.free();
                    rightAreaListController_.activate();

                    IEnumerator enumerator = rightAreaListController_.createList( areaItemDataListInGroup_ );
                    while( enumerator.MoveNext() ){}

                    objectHolder_.LeftScrollListPanel.ScrollList.UpdateCamera();
                    objectHolder_.RightScrollListPanel.ScrollList.UpdateCamera();

                    // With pre-open data, the target area is chosen at once and the group events
                    // are not played. Otherwise the group's insert events play first.
                    if( dataHolder_.PreOpenData.IsTypeEvent && dataHolder_.PreOpenData.HasAreaId )
                    {
                        string  areaId  = dataHolder_.PreOpenData.AreaId;
                        rightAreaListController_.choiceItem(areaId);
                    }else
                    {
                        transition( statePlayAreaGroupInsertEvent );
                    }
                }
                break;

            case Signal.Update:
                break;
          
            case Signal.Leave:
                break;            
        }

        return 0;
    }

    int statePlayAreaGroupInsertEvent( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:

                // Enter takes the first step itself, so an empty group moves to stateUpdate
                // without waiting for an Update.
                insertEventEnumerator_  = this.playEvents( areaItemDataListInGroup_ );

                if( !insertEventEnumerator_.MoveNext() ) {
                    insertEventEnumerator_  = null;
                    transition( stateUpdate );
                }
                break;

            case Signal.Update:

                // Each Update signal runs the coroutine up to its next yield. This stepping is
                // what drives it, and the state moves on once the coroutine ends.
                if( !insertEventEnumerator_.MoveNext() ) {
                    insertEventEnumerator_ = null;

                    transition( stateUpdate );
                }
                break;

            case Signal.Leave:
                break;
        }

        return 0;
    }

    int stateUpdate( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:
                break;

            case Signal.Update:
            {
                float   delta   = Time.deltaTime;
                stageListController_.update( delta );
                areaListController_.update( delta );
                rightAreaListController_.update( delta );

                // 開催期間リロード用
                long    reloadAt    = dataHolder_.EventData.ReloadAt;
                long    nowTime     = clockTimer_.ServerSec;

                // A reload time of 0 or less means none is set. For example, ReloadAt 1000 with
                // server time 1000 reloads, while server time 999 keeps waiting; a reload
                // refetches the area list and rebuilds the view.
                if( reloadAt > 0 && reloadAt <= nowTime ) {
                    // インサートイベントスキップされますが気にしない
                    transition( stateInit );
                }
            }
            break;

            case Signal.Leave:
                break;            
        }

        return 0;
    }

    int stateOpenStageSelectMap( int signal )
    {
        switch( signal )
        {
            case Signal.Enter:
            {
                stageListController_.free();

                QuestSelectDataHolder.AreaData  areaData    = dataHolder_.EventData.getAreaData(currentChoiceAreaId_);

                // The stage map reports that it has closed through returnFromStageMapCallback.
                QuestSelectSceneChanger.openStageMap(areaData, string.Empty, string.Empty, returnFromStageMapCallback);

                isBackFromStageMap_ = false;

                // 音が止まってしまうので戻ってきた際に音を流し直す
                string  currentAreaId   = Singleton<PoliticQuestSettings>.Instance.AreaId;
                string  bgm             = Singleton<Bgm_custom_areaTableAccessor>.Instance.getBgm_id( currentAreaId );

                SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
                if( bgm != string.Empty && soundPlayer.BgmId != bgm ) {
                    soundPlayer.bgmPlayWithPointLoop( bgm, 0.0f, -1, true );
                }
            }
            break;

            case Signal.Update:
            {
                // Handled here rather than in the callback, so the transition happens on the state
                // machine's update.
                if( isBackFromStageMap_ ) {
                    isBackFromStageMap_ = false;

                    if( isActiveGroupAreaList_ ) {
                        transition( statePlayAreaGroupInsertEvent );
                        // Returns at once so the fall-through to stateUpdate below is skipped.
                        return 0;
                    }

                    transition( stateUpdate );
                }
            }
            break;

            case Signal.Leave:
                break;            
        }


        return 0;
    }

    void returnFromStageMapCallback()
    {
        Configs configs = ServiceLocator<Configs>.Instance;
        // Plays the configured BGM when the map closes, before the flag hands control back to the
        // state.
        configs.playSettingBgm( 0.0f, -1,true );

        isBackFromStageMap_ = true;
    }

    /// <summary>
    /// Returns the category id as a string when the area has one, otherwise the area id.
    /// stateSetupView uses it to pick the left list item for pre-open data.
    /// </summary>
    string getAreaIdorCategoryId( string areaId )
    {
        QuestSelectDataHolder.AreaData areaData = dataHolder_.EventData.getAreaData(areaId);

        if( areaData.hasCategoryId() ) {
            return areaData.CategoryId.ToString();
        }

        return areaData.AreaId;
    }


    /// <summary>
    /// A positive open-episode id makes areaItemChoiceCallback play that episode before loading the
    /// area's stages.
    /// </summary>
    int getAreaOpenEpisodeId( string areaId )
    {
        QuestSelectDataHolder.AreaData  areaData    = dataHolder_.EventData.getAreaData(areaId);
        return areaData.OpenEpisodeId;
    }

    int getAreaEndEpisodeId( string areaId )
    {
        QuestSelectDataHolder.AreaData  areaData    = dataHolder_.EventData.getAreaData(areaId);
        return areaData.endEpisodeId;
    }

    /// <summary>
    /// The callback receives the server's response to the event area list request.
    /// </summary>
    void loadAreaList( System.Action<HashAccessor> callback )
	{
        apiManager_.getEventAreaList( callback );
    }

    void loadStageList( string areaId, System.Action<HashAccessor> callback )
    {
        apiManager_.getEventStageList( areaId, callback );
    }


    //------------------------------------------------------------------
    // Control
    //------------------------------------------------------------------
    void leftItemChoiceCallback( string id )
    {
        // The id names either a single area or a group; any other result only hides the reward
        // balloon.
        QuestSelectDataHolder.AreaBaseData  selectAreaData  = dataHolder_.EventData.getAreaBaseData( id );

        if( selectAreaData is QuestSelectDataHolder.AreaData ) {
            isActiveGroupAreaList_	= false;

            areaItemChoiceCallback( id );
        }else if( selectAreaData is QuestSelectDataHolder.AreaGroupData ) {
            isActiveGroupAreaList_	= true;

            QuestSelectDataHolder.AreaGroupData    areaGroupData    = (QuestSelectDataHolder.AreaGroupData)selectAreaData;
            areaItemDataListInGroup_ = areaGroupData.getAreaItemDataList();

            transition( stateCreateAreaListInGroup );
        }

        objectHolder_.RewardBalloonController.hide();
    }

    /// <summary>
    /// Shared by the left list, for single areas, and by the right list of a group's areas.
    /// </summary>
    void areaItemChoiceCallback( string areaId )
    {
        int     openEpisodeId   = getAreaOpenEpisodeId( areaId );

        // When the area has an episode, it plays first, and the area becomes the choice only in
        // that episode's end callback. Stage loading therefore starts after the episode ends.
        if( openEpisodeId > 0 ) {
            InsertEventManager  eventManager = ServiceLocator<InsertEventManager>.Instance;
            eventManager.play( InsertEventManager.EventType.Quest, openEpisodeId, () => {
                    currentChoiceAreaId_ = areaId;
                    transition( stateLoadStageList );
                }, false
            );

        }else
        {
            currentChoiceAreaId_ = areaId;
            transition( stateLoadStageList );
        }

        objectHolder_.RewardBalloonController.hide();
    }

    // ステージ詳細表示
    void stageItemChoiceCallback( string stageId )
    {
        // The stage is looked up in the current area's data, which stateLoadStageList filled.
        QuestSelectDataHolder.AreaData  areaData    = dataHolder_.EventData.getAreaData(currentChoiceAreaId_);

        // ステージの取得
        QuestSelectDataHolder.StageData stageData = areaData.getStageData( stageId, false );

        stageListController_.setStageDataToItemExpand( stageData );

        objectHolder_.RewardBalloonController.hide();
    }
}
