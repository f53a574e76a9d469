/*
 * Lets the player edit the co-op deck. The top slot group holds the deck, and the scroll list
 * below marks monsters that are already in the deck. Tour-locked monsters and the defense monster
 * are flagged unselectable. Taps open menus whose buttons call changeCoopMonster or removeRental,
 * and drags between the list and the slots reach the same methods. Every edit updates the slot,
 * the matching status view and the working ID list baseIds_ together. Leaving through the header
 * back button, the home button or the Android back key runs toDecide, which compares baseIds_ with
 * the cached deck and sends only the changed slots before moving on. setup must run before any
 * handler because it fills the fields the handlers read.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 共闘デッキ用MonsterListページ
/// </summary>
public class SummonMonsterCoopDeck : SummonMonsterListPage {

	/// <summary>
	/// Status panels indexed like the deck slots; panel i shows the monster in slot i, or nothing
	/// once that slot is cleared.
	/// </summary>
	[SerializeField] private SummonMonsterItemStatusView[] statusView_;
	/// <summary>
	/// Background shown while loading; it sits at Vector3.back until setup finishes and is then
	/// moved back to zero.
	/// </summary>
	[SerializeField]private GameObject bg_;
    
    private MessageTableAccessor msgTable_;
    private summonMonsterCache cache_;
    private SoundPlayer soundPlayer_;
    /// <summary>
    /// True while a deck save request is pending; toDecide returns at once while it is set, so
    /// repeated header or back presses do not send a second save.
    /// </summary>
    private bool saving_ = false;

    /// <summary>
    /// The deck's slot group, taken from groups_[0] in setup and used by every handler.
    /// </summary>
    private SummonMonsterListPage.SlotGroup baseGroup_;

    private summonMonsterStatus firstStatus_;

    /// <summary>
    /// Working copy of the deck's monster IDs, one per slot, with -1 for an empty slot; isChanged
    /// compares it by index with the cached IDs.
    /// </summary>
    private List<int> baseIds_;

    //選択出来ないモンスターリスト
    private Dictionary<summonMonsterCache.UnSelectableType, List<int>> dontSelectItem_;

    /// <summary>
    /// Start処理
    /// </summary>
    /// <param name="initHash">遷移に必要な情報が入ったハッシュテーブル</param>
    /// <returns>コルーチン</returns>
    protected override IEnumerator onStart( Hashtable initHash ) {
        ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
        this.bg_.SetActive(true);
        this.bg_.transform.localPosition = Vector3.back;
        HudMain.MultiTouchEnable = false;
        
        // Waits one frame after showing the loading panel and background, then does the
        // synchronous setup work.
        yield return null;
        summonMonsterCache summonCache = ServiceLocator<summonMonsterCache>.Instance;
        summonCache.checkLegendData();
        this.setup();
        this.bg_.transform.localPosition = Vector3.zero;
        HudMain.Instance.pushLayout( "header", null );
        System.Action homeFunc = null;
        // With an exitCallback from the caller, home saves first and then calls it with an empty
        // continuation; otherwise home saves and then goes to the home screen.
        if( initHash!=null && initHash.ContainsKey( "exitCallback" ) ) {
            System.Action<System.Action> onExitCallback = (System.Action<System.Action>)initHash[ "exitCallback" ];
            homeFunc = () => { 
                this.toDecide( () => { onExitCallback( () => {} ); }); 
            };
        } else {
            homeFunc = () => { this.toDecide( () => HudMain.Instance.Generic.goHome() ); };
        }
        // The back and home actions both go through toDecide, so unsaved edits are sent before the
        // page is left.
        HudMain.Instance.Generic.setupHeader( 
            Singleton<MessageTableAccessor>.Instance.getMessage( "HeaderMsg_077" ), 
            () => { this.toDecide( this.toBack ); }, 
            homeFunc, 
            null );
        
        //Androidの戻るボタン
        this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction( () => { this.toDecide( this.toBack ); } );
        
        connectingPanel.onDisable();
    }

    public void setup() {
        this.msgTable_ = Singleton<MessageTableAccessor>.Instance;
        this.soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
        this.cache_ = ServiceLocator<summonMonsterCache>.Instance;

        // baseIds_ is rebuilt here on each setup call and is filled in the same order as the
        // cached deck, so its indices match the slots and status views.
        this.baseIds_ = new List<int>();

        this.baseGroup_ = this.groups_[0];
        this.baseGroup_.setSlot( this.baseGroup_.slots_.Length, null, -1 );
        this.baseGroup_.setSlotInput( SummonMonsterScrollItem.DraggableDirection.Down );


        this.setupListPage( true, -1 );

        // Copies each cached ID into baseIds_, empty ones included; a negative ID clears only the
        // status view, while a real one fills the slot and the view.
        for( int i = 0; i < this.cache_.CoopDeckData.MonsterIds.Count; i ++ ) {
            this.baseIds_.Add( this.cache_.CoopDeckData.MonsterIds[ i ] );

            if( this.cache_.CoopDeckData.MonsterIds[i] < 0 ) {
                this.statusView_[ i ].setStatus( null );
            }
            else {
                summonMonsterStatus status = this.cache_.getMonsterStatus( this.cache_.CoopDeckData.MonsterIds[ i ] );
                this.baseGroup_.slots_[ i ].set( status, this.list_.ParamviewType );
                this.statusView_[ i ].setStatus( status );
                // A placed monster's list entry is marked as in the deck, and its input is
                // disabled while it stays there.
                if( this.baseGroup_.slots_[ i ].MonsterItem.Status != null ) {
                    SummonMonsterScrollItem item = this.list_.getScrollItem( this.baseGroup_.slots_[ i ].MonsterItem.Status );
                    if( item != null ) {
                        this.setSelect( item, true );
                    }
                }
            }
        }

        //初期化リストと選択不可リストを作成しておく
        this.dontSelectItem_ = new Dictionary<summonMonsterCache.UnSelectableType, List<int>>(){
            { summonMonsterCache.UnSelectableType.Tour, this.cache_.getTourLockdMemberList() },
            { summonMonsterCache.UnSelectableType.Defense, new List<int>(){ this.cache_.DefenseMonsterId } }
        };

        //選択不可リストを更新
        foreach( KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> pair in this.dontSelectItem_ ) {
            // getScrollItem gives null for monsters that have no item in the list right now; the
            // switch callback below flags those when their container is shown.
            foreach( int id in pair.Value ){
                SummonMonsterScrollItem item = this.list_.getScrollItem( this.cache_.getMonsterStatus( id ) );
                if( item != null ) {
                    item.setUnselectable( pair.Key );
                }
            }
        }

        //ソートで生成時、スクロールアイテムに選択追加
        this.listMenu_.TapOutClosedCallback = () => {
            // Tapping outside the list menu replays a tap on the selected list item; tapListItem
            // treats a tap on the same item as deselecting it and closes the menu.
            this.tapListItem( this.ListSelectItem, null );
        };

        this.baseGroup_.SlotMenu.TapOutClosedCallback = () => {
            // Tapping outside the slot menu goes through tapGroupItem, which closes the slot menu
            // if it is still open or else clears the slot selection.
            this.tapGroupItem( 0, this.baseGroup_.SelectItem, null );
        };
        // Runs when the list shows a new container of scroll items, and applies the deck markers
        // and unselectable flags to them so they match the deck and the lock lists.
        System.Action<IUIListObject, int> callback = (IUIListObject obj, int id) => {
            SummonMonsterScrollContainer container = obj.gameObject.GetComponent<SummonMonsterScrollContainer>();
            //リストの追加スクロールアイテムを更新
            for( int i = 0; i < container.ScrollItems.Count; i++ ) {
                SummonMonsterScrollItem scrollItem = container.ScrollItems[ i ];
                //自分が選択されていたら選択状態
                for ( int j = 0; j < this.baseGroup_.slots_.Length; j++ ){
                    // Matches by Status.Id because the slot's item and the list's item are
                    // different objects.
                    if( this.baseGroup_.slots_[ j ].MonsterItem.Status != null
                        && this.baseGroup_.slots_[ j ].MonsterItem.Status.Id == scrollItem.Status.Id ) {
                        this.setSelect( scrollItem, true );
                    }
                }

                //選択不可なら
                foreach( KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> pair in this.dontSelectItem_ ) {
                    if( pair.Value.Contains( scrollItem.Status.Id ) ){
                        scrollItem.setUnselectable( pair.Key );
                    }
                }
            }
        };
        this.list_.switchItemCallback_ = callback;
    }

    /// <summary>
    /// ソートして移動
    /// </summary>
    protected override void pageMove() {
        // Acts only when a list item is selected. It closes that item's menu, turns sorting back
        // on, and sets the slot menu back to Remove, or to no button for an empty slot, because
        // Set and Change need a list selection.
        if( this.ListSelectItem != null ) {
            this.listMenuClose();
            this.list_.sortEnabled( true );
            
            if( this.baseGroup_.SelectItem != null ) {
                if( this.baseGroup_.SelectItem.Status == null ) {
                    this.baseGroup_.SlotMenu.setButton( false, string.Empty, null );
                }
                else {
                    this.baseGroup_.SlotMenu.setButton( true, Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_Remove" ), this.removeRental );
                }
            }
        }
    }

    /// <summary>
    /// sort modeから通常モードへ戻ってきた時のコールバック
    /// </summary>
    protected override void sortCallBack() {
        // First removes the marker from each slot's list item, then marks them again and stores
        // them in slot.ListItem; slot items also take the list's current parameter view type.
        this.listMenuClose();
        this.list_.sortEnabled( true );
        //全部の選択解除
        foreach( SummonMonsterScrollItemSlot slot in this.baseGroup_.slots_ ){ 
            if( slot.MonsterItem.Status != null ) {
                SummonMonsterScrollItem OldItem = this.list_.getScrollItem( slot.MonsterItem.Status );
                if( OldItem != null ) {
                    this.setSelect( OldItem, false );
                }
            }
        }

        //選択モンスター更新
        foreach( SummonMonsterScrollItemSlot slot in this.baseGroup_.slots_ ){ 
            slot.MonsterItem.setParameterView(this.list_.ParamviewType);
            if( slot.MonsterItem.Status != null ) {
                slot.ListItem = this.list_.getScrollItem( slot.MonsterItem.Status );
                if( slot.ListItem != null ) {
                    this.setSelect( slot.ListItem, true );
                }
            }
        }

        //選択不可指定更新
        foreach( KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> pair in this.dontSelectItem_ ) {
            foreach( int id in pair.Value ){
                SummonMonsterScrollItem item = this.list_.getScrollItem( this.cache_.getMonsterStatus( id ) );
                if( item != null ) {
                    item.setUnselectable( pair.Key );
                }
            }
        }
    }

    /// <summary>
    /// デッキタッチ
    /// </summary>
    /// <param name="groupIndex">その指定index</param>
    /// <param name="item">選択したアイテム</param>
    /// <param name="dropObject">ドラッグオブジェクト</param>
    protected override void tapGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject ) {
        // A tap on a slot first closes an open slot menu, and a second tap on the selected slot
        // deselects it; otherwise it opens the menu with buttons that depend on whether a list
        // item is selected.
        if( item == null ) {
            return;
        }

        //メニューが開いていたらメニューを閉じる
        if( this.baseGroup_.SlotMenu.IsOpen ) {
            this.baseGroup_.closeMenu();
            this.soundPlayer_.sePlay( "nt_sys_001" );
            return;
        }

        //同じのをタッチしていたら選択を外す
        if( item == this.baseGroup_.SelectItem ) {
            this.baseGroup_.SelectItem.setMarker( null, -1, -1 );
            this.baseGroup_.SelectItem = null;
            return;
        }

        //メニューを開く
        this.baseGroup_.SlotMenu.open( item, item.Status );
        //リスト側のメニューが開いていない時
        if( this.ListSelectItem == null ) {
            // With no list selection the slot menu can only remove, and an empty slot gets a
            // disabled button.
            if( item.Status == null ) {
                this.baseGroup_.SlotMenu.setButton( false, string.Empty, null );
            }
            else {
                this.baseGroup_.SlotMenu.setButton( true, this.msgTable_.getMessage( "SystemMsg_Remove" ), this.removeRental );
            }
        }
        else {
            // With a list item selected, an empty slot offers Set and a filled one offers Change;
            // both call changeCoopMonster, which puts ListSelectItem's monster into this slot.
            if( item.Status == null ) {
                this.baseGroup_.SlotMenu.setButton( true, this.msgTable_.getMessage( "SystemMsg_Set" ), this.changeCoopMonster );
            }
            else{
                this.baseGroup_.SlotMenu.setButton( true, this.msgTable_.getMessage( "SystemMsg_Change" ), this.changeCoopMonster );
            }
        }
        // The tapped slot becomes SelectItem, which changeCoopMonster and removeRental use to find
        // the slot index.
        this.baseGroup_.SelectItem = item;
        this.baseGroup_.SelectItem.setMarker( string.Empty );
        this.soundPlayer_.sePlay( "nt_sys_000" );
    }

    protected override void dragStartGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject ) {
        this.dragStart( item );

        // The dragged slot's marker is cleared while it moves.
        item.setMarker();
    }

    /// <summary>
    /// A slot dropped on nothing, or on an unselectable monster, is cleared; dropped on a deck slot
    /// it moves or swaps; dropped on a list monster already in the deck it is cleared; otherwise
    /// that list monster replaces it.
    /// </summary>
    protected override void droppedGroupItem( int groupIndex, SummonMonsterScrollItem item, GameObject dropObject ) {
        this.dropped( item );
        
        // The dragged slot becomes SelectItem, so the removal and change methods act on it.
        this.baseGroup_.SelectItem = item;

        bool isRemove = false;
        // dropObject is null when the item is released over nothing.
        SummonMonsterScrollItem dropItem = ( dropObject == null ) ? null : dropObject.GetComponent<SummonMonsterScrollItem>();
        if( dropItem == null ) {
            isRemove = true;
        }
        else {
            //選択不可のなかに含まれていたら削除する
            foreach( KeyValuePair<summonMonsterCache.UnSelectableType, List<int>> pair in this.dontSelectItem_ ) {
                if( dropItem.Status != null && pair.Value.Contains( dropItem.Status.Id ) ){
                    isRemove = true;
                    break;
                }
            }
        }

        //要素外であればremove
        if( isRemove ) {
            this.removeRental();
            this.soundPlayer_.sePlay( "nt_sys_001" );
            return;
        }
        
        this.ListSelectItem = dropItem;

        //同じ対象がデッキに含まれていたら要素交換
        int elementIndex = this.baseGroup_.slotsIndex( this.ListSelectItem );
        if( elementIndex >= 0 ) {
            // The target slot is empty, so the monster moves. SelectItem and ListSelectItem are
            // swapped so changeCoopMonster writes the dragged slot's monster into the empty slot.
            // The source slot is then cleared without unmarking the list item, because the monster
            // is still in the deck. Example: slot 0 holds ID 42 and is dropped on empty slot 2, so
            // baseIds_[2] becomes 42 and baseIds_[0] becomes -1.
            if( this.ListSelectItem.Status == null ) {
                SummonMonsterScrollItem temp = this.ListSelectItem;
                int index = this.baseGroup_.slotsIndex( item );
                SummonMonsterScrollItem temp2 = this.baseGroup_.slots_[ index ].MonsterItem;
                this.baseGroup_.SelectItem = temp;
                this.ListSelectItem = temp2;
                this.changeCoopMonster();
                this.removeRental( index, false );
            }
            else if( this.ListSelectItem.Status.Id == this.baseGroup_.SelectItem.Status.Id ) {
                this.ListSelectItem = null;
                this.soundPlayer_.sePlay( "nt_sys_001" );
            }
            else {
                // Both slots are filled, so changeCoopMonster(elementIndex) swaps their monsters,
                // views and IDs.
                this.baseGroup_.SelectItem = item;
                this.changeCoopMonster( elementIndex );
            }
            return;
        }
        //既にデッキにあるモンスターだったら削除する
        if( this.baseIds_.Contains( this.ListSelectItem.Status.Id ) ) {
            // The dragged slot is cleared rather than holding a second copy of a monster that is
            // already in the deck.
            this.ListSelectItem = null;
            this.removeRental();
            this.soundPlayer_.sePlay( "nt_sys_001" );
            return;
        }
        this.soundPlayer_.sePlay( "nt_sys_000" );
        // Reads the drop target again, which is the same list item as ListSelectItem, and puts its
        // monster into the dragged slot.
        this.ListSelectItem = dropObject.GetComponent<SummonMonsterScrollItem>();
        this.changeCoopMonster();
    }

    protected override void tapListItem( SummonMonsterScrollItem item, GameObject dropObject ) {
        // Taps on nothing or on an empty list entry do nothing.
        if( item == null || item.Status == null ){
            return;
        }
        //押されたitemがすでにメニューのなかのアイテムの時はメニューをしまう
        if( this.ListSelectItem != null ) {
            this.ListSelectItem.setMarker();
            //同じものを選択したら
            if( this.ListSelectItem.Status.Id == item.Status.Id ) {
                this.ListSelectItem = null;
                this.listMenu_.close();
                this.list_.sortEnabled( true );
                this.soundPlayer_.sePlay( "nt_sys_001" );
                // With the list selection gone, the slot menu goes back to Remove, or to no button
                // for an empty slot.
                if( this.baseGroup_.SelectItem != null ) {
                    if( this.baseGroup_.SelectItem.Status == null ) {
                        this.baseGroup_.SlotMenu.setButton( false, string.Empty, null );
                    }
                    else {
                        this.baseGroup_.SlotMenu.setButton( true, this.msgTable_.getMessage( "SystemMsg_Remove" ), this.removeRental );
                    }
                }
                return;
            }
        }

        // Selecting a list item opens its menu with no button and turns sorting off; the choice is
        // made through the slot menu.
        item.setMarker( string.Empty );
        this.ListSelectItem = item;

        this.listMenu_.open( item, item.Status );
        this.listMenu_.setButton( false, string.Empty, null );

        this.list_.sortEnabled( false );
        this.soundPlayer_.sePlay( "nt_sys_000" );

        // If a slot is already selected, its menu changes to Set or Change so the pair can be
        // committed.
        if( this.baseGroup_.SelectItem != null ) {
            if( this.baseGroup_.SelectItem.Status == null ) {
                this.baseGroup_.SlotMenu.setButton( true, this.msgTable_.getMessage( "SystemMsg_Set" ), this.changeCoopMonster );
            }
            else{
                this.baseGroup_.SlotMenu.setButton( true, this.msgTable_.getMessage( "SystemMsg_Change" ), this.changeCoopMonster );
            }
        }
    }

    /// <summary>
    /// A drag from the list cancels any open slot or list menu and shows the drop mask;
    /// droppedListItem hides the mask again.
    /// </summary>
    protected override void dragStartListItem( SummonMonsterScrollItem item, GameObject dropObject ) {
        this.dragStart( item );

        //スロットタッチ状態であったらスロットを解除する
        this.baseGroup_.closeMenu();
        if( this.ListSelectItem != null ) {
            this.listMenuClose();
            this.list_.sortEnabled( true );
        }
        this.dropListMaskObj_.SetActive( true );
    }

    protected override void droppedListItem( SummonMonsterScrollItem item, GameObject dropObject ) { 
        this.dropped( item );

        //枠内に入っていなかったら
        this.dropListMaskObj_.SetActive( false );
        // Dropped outside any item: the error sound plays and nothing changes.
        if( dropObject == null || dropObject.GetComponent<SummonMonsterScrollItem>() == null ) {
            this.soundPlayer_.sePlay( "nt_sys_001" );
            return;
        }
        SummonMonsterScrollItem dropItem = dropObject.GetComponent<SummonMonsterScrollItem>();
        // Only deck slots accept a list monster; a drop on another list item is ignored.
        if( this.baseGroup_.slotsIndex( dropItem ) < 0 ) {
            this.soundPlayer_.sePlay( "nt_sys_001" );
            return;
        }
        this.soundPlayer_.sePlay( "nt_sys_000" );
        
        // The slot it was dropped on is the target and the dragged list item is the source for
        // changeCoopMonster.
        this.baseGroup_.SelectItem = dropItem;
        this.ListSelectItem = item;
        this.changeCoopMonster();
    }

    /// <summary>
    /// Marks a list item as in the deck and disables its input, or clears its marker and enables
    /// input again.
    /// </summary>
    private void setSelect( SummonMonsterScrollItem item, bool selecting ) {
        if( selecting ) {
            item.setMarker( "deckSelecting" );
        }
        else {
            item.setMarker();
        }
        
        item.setEnableInput( !selecting );
    }

    /// <summary>
    /// 共闘カードの変更
    /// </summary>
    /// <param name="index">リストにあったindex</param>
    private void changeCoopMonster( int index ) {
        // Swaps the monsters of the selected slot and slot index, keeping the slots, baseIds_ and
        // status views in step; list markers stay because both monsters remain in the deck.
        // Example: slot 0 holds ID 7 and slot 2 holds ID 9; with slot 0 selected and index 2, slot
        // 0 ends with 9 and slot 2 with 7.
        int currentIndex = this.baseGroup_.slotsIndex( this.baseGroup_.SelectItem );
        
        summonMonsterStatus temp = this.baseGroup_.slots_[ currentIndex ].MonsterItem.Status;
        summonMonsterStatus temp2 = this.baseGroup_.slots_[ index ].MonsterItem.Status;

        this.baseGroup_.slots_[ currentIndex ].set( temp2, this.list_.ParamviewType );
        this.baseGroup_.slots_[ index ].set( temp, this.list_.ParamviewType );

        this.baseIds_[ currentIndex ] = temp2.Id;
        this.baseIds_[ index ] = temp.Id;

        this.statusView_[ currentIndex ].setStatus( temp2 );
        this.statusView_[ index ].setStatus( temp );

        this.baseGroup_.closeMenu();
        this.listMenuClose();

        this.list_.sortEnabled( true );
    }

    /// <summary>
    /// 共闘カードの変更
    /// </summary>
    private void changeCoopMonster() {
        // Puts ListSelectItem's monster into the selected slot. The outgoing monster's list entry
        // is unmarked and the incoming one is marked, then the status view and baseIds_ follow.
        int index = this.baseGroup_.slotsIndex( this.baseGroup_.SelectItem );
        if( this.baseGroup_.slots_[ index ].MonsterItem.Status != null ) {
            SummonMonsterScrollItem item = this.list_.getScrollItem( this.baseGroup_.slots_[ index ].MonsterItem.Status );
            if( item != null ) {
                this.setSelect( item, false );
            }
        }

        this.baseGroup_.slots_[ index ].set( this.ListSelectItem.Status, this.list_.ParamviewType );
        
        this.listMenuClose();
        this.baseGroup_.closeMenu();

        // Looked up from the slot after set, so the marker goes on the list entry of the monster
        // now in the slot.
        SummonMonsterScrollItem newCoopScrollItem = this.list_.getScrollItem( this.baseGroup_.slots_[ index ].MonsterItem.Status );
        if( newCoopScrollItem != null ) {
            this.setSelect( newCoopScrollItem, true );
        }
        this.statusView_[ index ].setStatus( this.baseGroup_.slots_[ index ].MonsterItem.Status );
        this.baseIds_[ index ] = this.baseGroup_.slots_[ index ].MonsterItem.Status.Id;
        
        this.list_.sortEnabled( true );
    }

    private void toDecide( System.Action callback ) {
        if( this.saving_ ) {
            return;
        }
        // Menus are closed before the save check so no half-made choice stays open.
        this.listMenuClose();
        this.baseGroup_.closeMenu();

        Hashtable hash = new Hashtable();
        // Saves only when isChanged finds a difference; the callback runs after the save
        // completes, or at once when nothing changed.
        if( this.isChanged( ref hash ) ) {
            this.saving_ = true;
            this.cache_.requestSaveCoopDeck( hash, () => {
                this.saving_ = false;
                callback(); 
            });
        }
        else{
            callback();
        }
    }

    /// <summary>
    /// 変更チェックをしてハッシュを返す
    /// </summary>
    /// <param name="hash">送信用Hash</param>
    /// <returns>ステータスが前から変わっていたか</returns>
    private bool isChanged( ref Hashtable hash ) {
        // Builds the request as {1: {"slot": {slotIndex: newId}}} and lists only the slots whose
        // ID differs from the cache. Example: cached [3, -1, 8] and edited [3, 5, -1] give the
        // slot hash {1: 5, 2: -1}. The hash stays empty when nothing changed.
        bool changed = false;
        List< int > monsterIds = this.cache_.CoopDeckData.MonsterIds;
        Hashtable hash1 = new Hashtable();
        Hashtable slotHash = new Hashtable();
        for( int i = 0; i < monsterIds.Count; i++ ) {
            if( monsterIds[ i ] != this.baseIds_[ i ] ) {
                slotHash.Add( i, this.baseIds_[ i ] );
                changed = true;
            }
        }
        //変更があったら
        if( changed ) {
            hash1.Add( "slot", slotHash );
            hash.Add( 1, hash1 );
        }
        
        return changed;
    }

    /// <summary>
    /// Clears the selected slot: closes the list menu if one is open, unmarks the monster's list
    /// entry, empties the slot and its status view, and sets its baseIds_ entry to -1.
    /// </summary>
    private void removeRental() {
        if( this.ListSelectItem != null ) {
            this.listMenuClose();
        }
        
        int index = this.baseGroup_.slotsIndex( this.baseGroup_.SelectItem );

        SummonMonsterScrollItem item = this.list_.getScrollItem( this.baseGroup_.slots_[ index ].MonsterItem.Status );
        if( item != null ) {
            this.setSelect( item, false );
        }
        
        this.baseGroup_.slots_[ index ].remove();
        this.statusView_[ index ].setStatus( null );
        
        this.baseGroup_.closeMenu();

        this.baseIds_[ index ] = -1;

        this.list_.sortEnabled( true );
    }

    /// <summary>
    /// Works like removeRental() but takes a slot index, with -1 meaning the selected slot, and
    /// unmarks the list entry only when removeList is true; droppedGroupItem passes false after
    /// moving the monster to another slot.
    /// </summary>
    private void removeRental( int removeId, bool removeList ) {
        if( this.ListSelectItem != null ) {
            this.listMenuClose();
        }
        int index = ( removeId == -1 ) ? this.baseGroup_.slotsIndex( this.baseGroup_.SelectItem ) : removeId;
        if( removeList ) {
            SummonMonsterScrollItem item = this.list_.getScrollItem( this.baseGroup_.slots_[ index ].MonsterItem.Status );
            if( item != null ) {
                this.setSelect( item, false );
            }
        }
        
        this.baseGroup_.slots_[ index ].remove();
        this.statusView_[ index ].setStatus( null );
        
        this.baseGroup_.closeMenu();

        this.baseIds_[ index ] = -1;

        this.list_.sortEnabled( true );
    }

    private void toBack() {
        // Returns unless this page is the forward scene and is not already being deleted;
        // otherwise pops the header layout pushed in onStart and deletes the page.
        if( !this.IsFowardScene || this.isDeleting ) {
            return;
        }
        HudMain.Instance.popLayout( null );
        this.onDelete( null );
    }

    #region // override

    /// <summary>
    /// 画面破棄
    /// </summary>
    /// <returns>コルーチン</returns>
    protected override IEnumerator onClose()
    {
        //画面を離れる前にリストを開放しておく
        this.list_.freeList();
        // The slots are freed along with the list, and the Android back action pushed in onStart
        // is removed by its stored ID.
        this.baseGroup_.freeSlots();

        HudMain.Instance.popAndroidBackKeyAction( this.androidBackKeyActionId_ );

        return base.onClose();
    }
    #endregion
}
