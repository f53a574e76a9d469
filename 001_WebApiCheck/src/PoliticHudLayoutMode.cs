/*
 * Runs the HUD for editing a map layout: the command buttons, an inventory of stowed buildings, a
 * fixed infobar and four grid-move buttons. User actions reach the owner as PoliticLayoutModeEvent
 * values through the callback supplied by setCallback; until that call, no events are sent. onInit
 * wires the buttons once, and onSetup starts each edit session and decides whether quick save is
 * allowed. Whether the save button is enabled depends on that flag, on whether the inventory is
 * empty, and on whether a move is in progress. Update polls the move buttons for hold-to-repeat
 * moves, and endMoveBld places or rejects the moved buildings. Save and exit share one closing
 * sequence, which is preceded by a confirmation window when the map changed.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// Carries one action from the HUD to its owner. type_ holds one of the constants below. In this
/// class, id_ is set only by addArrangedWall and is 0 everywhere else.
/// </summary>
public struct PoliticLayoutModeEvent
{
    public const string typeSaveEdit_g    = "saveEdit";
    public const string typeCancelEdit_g  = "cancelEdit";
    public const string typeAllSelect_g   = "allSelect";
    public const string typeStock_g       = "stock";
    public const string typeUnlock_g      = "unlock";
    public const string typeQuickFix_g    = "saveQuickEdit";
    public const string typeWallArrange_g = "wallArrange";

    public string type_;
    public int    id_;

    public PoliticLayoutModeEvent(string type, int id = 0)
    {
        this.type_ = type;
        this.id_ = id;
    }
}

public class PoliticHudLayoutMode : SceneHudBase
{
    private enum MapError
    {
        NoError = 0,
        ExcessBuilding = 1,
        ObstaclePosition = 2
    }

    /// <summary>
    /// This is the type of the building callback given to setCallback. It is extended here and then
    /// handed to the inventory, which calls it with a building.
    /// </summary>
    public delegate void pullBuildingCallback(PoliticBuilding building);

    [SerializeField]
    private PoliticHudLayoutModeInventory   inventory_;   // インベントリ.

    [SerializeField]
    private PoliticHudFuncBtn               editSaveButton_;  // 確定ボタン.

    [SerializeField]
    private PoliticHudFuncBtn               cancelButton_;  // キャンセルボタン.

    [SerializeField]
    private PoliticHudFuncBtn               allStockButton_;  // 一括待機ボタン.

    [SerializeField]
    private PoliticHudFuncBtn               allSelectButton_;  // 一括選択ボタン.

    [SerializeField]
    private PoliticHudFuncBtn               unlockButton_;  // 配置のロック解除ボタン.

    [SerializeField]
    private UIButton                        moveBldBtnUL_;  // 建物移動ボタン（左上）

    [SerializeField]
    private UIButton                        moveBldBtnUR_;  // 建物移動ボタン（右上）

    [SerializeField]
    private UIButton                        moveBldBtnDL_;  // 建物移動ボタン（左下）

    [SerializeField]
    private UIButton                        moveBldBtnDR_;  // 建物移動ボタン（右下）

    [SerializeField]
    private PoliticHudFuncBtn               moveBldBtnSwitch_;  // 建物移動ボタン切り替え

    [SerializeField]
    private GameObject                      moveBldBtnRoot_;    // 建物移動ボタンRoot

    SoundPlayer                             soundPlayer_;
    HudInfobarManager                       infobarManager_;
    System.Action<PoliticLayoutModeEvent>   buttonCallback_;
    MessageTableAccessor                    msgTable_;                          ///< 文字テーブル.
    /// <summary>
    /// Set true by onSetup and false by onStop. clear does nothing while it is false.
    /// </summary>
    bool                                    isValid    = false;                 ///< 有効かどうか
    /// <summary>
    /// Set by addBuildingToInventory, reset by clear, and writable through ChangeMap. While it is
    /// true, save and exit ask for confirmation first.
    /// </summary>
    bool                                    changeMap_ = false;
    /// <summary>
    /// This is the id returned when the back key action is registered. It is needed to pop that
    /// same action when editing ends.
    /// </summary>
    int                                     androidBackKeyActionId_ = 0;        ///< アンドロイドバックボタン.
    /// <summary>
    /// Passed negated as the offset of the fixed infobar from its top anchor.
    /// </summary>
    const float infoUpperSpace_ = 64.0f;

    /// <summary>
    /// Seconds since the last move step. tapMoveBtn zeroes it, so repeated steps during a hold are
    /// spaced by the bldMoveTimeSpan value.
    /// </summary>
    float time_;
    /// <summary>
    /// Seconds the move buttons have been held. Repeating starts only after this exceeds the
    /// bldMoveHoldTime value.
    /// </summary>
    float holdTime_;
    /// <summary>
    /// Set when a step came from a hold, so that releasing the buttons finalizes the move through
    /// endMoveBld.
    /// </summary>
    bool  bldMoveHold_;     ///< 建物移動中状態

    /// <summary>
    /// While false, Update skips all move-button handling.
    /// </summary>
    bool  moveBtnActive_ = true; ///< 移動ボタン状態

    bool  infobarVisible_ = true; ///< インフォバー表示状態

    //lock system
    bool canQuickSave_ = false;

    /// <summary>
    /// Queried by saveMap and exitEdit. If it returns true, confirmation is asked even when
    /// changeMap_ is false.
    /// </summary>
    public event System.Func<bool> isChangeMapCompositionDelegate_;

    protected GameObject infoBarParent;


    public bool ChangeMap
    {
        get { return changeMap_; }
        set { changeMap_ = value; }
    }

    private bool isEditDragging_ = false; //編集中に動かしたかどうか（画面底部のindobar表示用） 

    /// <summary>
    /// Called with true after a save and false after a cancel. The getter is private, so only this
    /// class invokes it.
    /// </summary>
    public System.Action<bool> EndCallback
    {
        private get;
        set;
    }

    // 建物インフォバーの表示状態.
    public bool VisibleInfobar {
        get { return infobarVisible_; }
        // Besides storing the flag, the setter applies it immediately to every infobar in the
        // manager.
        set {
            infobarVisible_ = value;
            infobarManager_.setInfobarActive( value );
        }
    }

    // 初期化
    public override void onInit(){
        transform.localPosition = new Vector3(0f, 0f, 15f); //モバイルレイヤー用

        infobarManager_ = new HudInfobarManager();
        soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        // Each button is bound to its private handler. The move buttons use plain UIButtons, and
        // the others are reached through their Button property.
        HudUtil.setButtonDelegate(allSelectButton_.Button, "nt_sys_000", new System.Action(allSelect), false);
        HudUtil.setButtonDelegate(cancelButton_.Button, "nt_sys_000", new System.Action(exitEdit), false);
        HudUtil.setButtonDelegate(allStockButton_.Button, "nt_sys_000", new System.Action(allErase), false);
        HudUtil.setButtonDelegate(unlockButton_.Button, "nt_sys_000", new System.Action(unlock), false);
        HudUtil.setButtonDelegate(editSaveButton_.Button, "nt_sys_000", new System.Action(saveMap), false);
        HudUtil.setButtonDelegate(moveBldBtnUL_, "nt_sys_000", new System.Action(tapMoveBtnUL), false);
        HudUtil.setButtonDelegate(moveBldBtnUR_, "nt_sys_000", new System.Action(tapMoveBtnUR), false);
        HudUtil.setButtonDelegate(moveBldBtnDL_, "nt_sys_000", new System.Action(tapMoveBtnDL), false);
        HudUtil.setButtonDelegate(moveBldBtnDR_, "nt_sys_000", new System.Action(tapMoveBtnDR), false);
        HudUtil.setButtonDelegate(moveBldBtnSwitch_.Button, "nt_sys_000", new System.Action(tapMoveBtnSwitch), false);
        // The unlock button stays hidden until lockBldPos shows it.
        unlockButton_.Button.gameObject.SetActive (false);

        infobarManager_ = new HudInfobarManager();

        // The infobar parent is a child of this HUD and sits at Vector3.back, one unit along
        // negative z.
        infoBarParent = new GameObject("info");
        infoBarParent.transform.parent = gameObject.transform;
        infoBarParent.transform.localPosition = Vector3.back;

        // Each inventory tap restarts the message coroutine. It is started by name because
        // StopCoroutine with a string only stops coroutines that were started with that same
        // string.
        inventory_.setInventoryTapCallbcak(
            () =>
            {
                StopCoroutine( "changeInfobarInventoryMsg" );
                StartCoroutine( "changeInfobarInventoryMsg" );
            } );
        inventory_.start();
    }

    private bool isSetCurrent()
    {
        // Example: if EditMap is 21, quick save is turned off even when the edit map is neither
        // the current map nor the guild map.
        int bg = 21; //背景マップのmapData.id
        UserStatus s = UserDataHolder.Own.Status;
        return s.CurrentMap == s.EditMap || s.CurrentGuildMap == s.EditMap || bg == s.EditMap;
    }


    // 起動.
    public override void onSetup(){
        HudMain.Instance.pushLayout("p_layout", null);

        infobarManager_.createFixed(infoBarParent, msgTable_.getMessage("InfobarMsg_2003001"),
            PoliticHudInfobar.Anchor.Top, -infoUpperSpace_ );

        isValid = true;
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction (exitEdit);

        // canQuickSave_ is simply the negation of isSetCurrent. Editing any other map turns quick
        // save on.
        if( isSetCurrent() )
        {
            canQuickSave_ = false;
        }
        else
        {
            canQuickSave_ = true;
        }
        changeSaveButtonTextIcon();

        // This sends typeUnlock_g only if setCallback already supplied a callback. It always hides
        // the unlock button.
        unlock();

        moveBtnActive_ = true;
        moveBldBtnSwitch_.setActiveTypeGray( true, false );
        moveBldBtnSwitch_.spriteText.Text = msgTable_.getMessage( "SystemMsg_layout_move_button_on" );
        // The move buttons start hidden. bldMoveBtnUpdate shows them once the focus holds a
        // movable building.
        moveBldBtnRoot_.SetActive( false );
    }

    /// <summary>
    /// Repeats the quick-save decision from onSetup against the current user status, then refreshes
    /// the save label and icon.
    /// </summary>
    public void setQuickSaveButton()
    {
        if (isSetCurrent())
        {
            this.canQuickSave_ = false;
        }
        else
        {
            this.canQuickSave_ = true;
        }
        changeSaveButtonTextIcon();
    }

    // 停止.
    public override void onStop(){
        HudMain.Instance.popLayout(null);
        infobarManager_.deleteFixed();
        isValid = false;
    }

    public void deleteInfobar()
    {
        infobarManager_.deleteFixed();
    }

    public void clear(){
        // The early return lets clear be called before onSetup or after onStop, for example from
        // OnDestroy, without touching the HUD.
        if(!isValid) return;

        editSaveButton_.Button.SetControlState( UIButton.CONTROL_STATE.NORMAL, true );
        changeSaveButtonColor( Color.white );

        if( infobarManager_ != null ) infobarManager_.changeTextFiexed( msgTable_.getMessage("InfobarMsg_2003001") );

        // This cancels a pending text switch, so the message set just above is not overwritten
        // three seconds later.
        this.StopCoroutine("changeInfobarInventoryMsg");

        changeMap_ = false;
        inventory_.clear();
    }

    
    IEnumerator changeInfobarInventoryMsg()
    {
        // 一瞬「建物をしまった」テキストを表示。その後「保存してください」を上書き表示。
        infobarManager_.changeTextFiexed( msgTable_.getMessage("InfobarMsg_2003003") );
        // After 3 seconds the text depends on the inventory: one message when it is empty, another
        // when buildings remain.
        yield return new WaitForSeconds( 3f );
        if ( inventory_.IsEmpty )
        {
            infobarManager_.changeTextFiexed( msgTable_.getMessage("InfobarMsg_2003001") );
        }
        else
        {
            infobarManager_.changeTextFiexed( msgTable_.getMessage("InfobarMsg_2003002") );
        }
    }

    // 保存コールバックをセットする.
    public void setCallback( System.Action<PoliticLayoutModeEvent> buttonCallback, pullBuildingCallback callback ){
        buttonCallback_ = buttonCallback;
        // += on the parameter builds a new delegate that runs the caller's handler first and then
        // this one. If callback is null, only this handler remains.
        callback += delegate(PoliticBuilding building)
            {
                // The save button is re-enabled only when nothing is stowed or quick save is
                // allowed, and never while a drag is in progress.
                if ( inventory_.IsEmpty || this.canQuickSave_ )
                {
                    if( editSaveButton_ != null && !isEditDragging_)
                    {
                        changeSaveButtonEnabled(true);
                        changeSaveButtonTextIcon();
                        this.StopCoroutine("changeInfobarInventoryMsg");
                        infobarManager_.changeTextFiexed( msgTable_.getMessage("InfobarMsg_2003001") );        
                    }
                }
            };
        inventory_.setCallback( callback );

    }

    public void editMove( bool isDragging )
    {
        isEditDragging_ = isDragging;
        // Example: with two buildings stowed and quick save off, the button is disabled even after
        // the drag ends.
        if( this.canQuickSave_ || this.inventory_.IsEmpty )
        {
            if ( editSaveButton_ != null && ! isEditDragging_ )
            {
                changeSaveButtonEnabled(true);
                changeSaveButtonTextIcon();
                return;
            }
        }
        changeSaveButtonEnabled(false);
        changeSaveButtonTextIcon();
    }

    // インベントリから指定の建物を取り出す.
    public PoliticBuilding popBuildingFromInventory( string buildingGradeId ){
        return inventory_.popBuilding( buildingGradeId );
    }

    // インベントリに建物を収める.
    public void addBuildingToInventory( PoliticBuilding building ){
        // With quick save off, stowing a building disables saving until the inventory is empty
        // again.
        if ( !this.canQuickSave_ )
        {
            changeSaveButtonEnabled(false);  //移動を確定しないでを保存できないようにする
        }
        infobarManager_.changeTextFiexed( msgTable_.getMessage("InfobarMsg_2003002") );
        inventory_.addBuilding( building );
        changeSaveButtonTextIcon();
        // Marks the map as changed, so saving or exiting will ask for confirmation.
        changeMap_ = true;
    }

    /// 指定した建物の数をカウントして返す
    public int countBuildingFromInventory(string buildingGradeId)
    {
        return inventory_.countBuilding(buildingGradeId);
    }

    // 一括選択ボタン
    private void allSelect(){
        if( buttonCallback_ != null ) buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeAllSelect_g));
    }

    // 一括片づけボタン
    private void allErase(){
        // The message coroutine is stopped only when a callback exists.
        if( buttonCallback_ != null ) 
        {
            buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeStock_g));
            this.StopCoroutine( "changeInfobarInventoryMsg" );
        }
    }

    private void unlock()
    {
        if( buttonCallback_ != null ) buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeUnlock_g));
        unlockButton_.Button.gameObject.SetActive(false);
    }

    /// <summary>
    /// This is the counterpart of unlock, which hides the button again.
    /// </summary>
    public void lockBldPos()
    {
        if (!unlockButton_.Button.gameObject.activeSelf)
        {
            unlockButton_.Button.gameObject.SetActive(true);
        }
    }

    // 保存ボタン
    private void saveMap(){
        // Without a callback, pressing save does nothing.
        if( buttonCallback_ != null )
        {
            bool isGuildChange = false;
            if (isChangeMapCompositionDelegate_ != null)
            {
                isGuildChange = isChangeMapCompositionDelegate_();
            }

            // On Yes in the window, or at once when nothing changed, the same sequence runs. It
            // sends the save event, runs clear, removes the back key action and the infobar, calls
            // EndCallback(true), and finally sends typeUnlock_g.
            if (changeMap_ || isGuildChange)
            {
                commonWindow.pushYesNoWindow(msgTable_.getMessage("WindowMsg_029_Title"), msgTable_.getMessage("WindowMsg_029_Body"), null,
                    (hashTable) => {
                        if (commonWindow_ContentYesNo.isResultYes(hashTable))
                        {
                            if (inventory_.IsEmpty || !this.canQuickSave_ ) //片付けた建物がない場合か現在マップの場合、通常の保存会員
                            {
                                buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeSaveEdit_g));
                            }
                            else
                            {
                                buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeQuickFix_g));
                            }
                            clear();
                            HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
                            infobarManager_.deleteFixed();
                            if (EndCallback != null)
                            {
                                EndCallback(true);
                            }
                            unlock();
                        }
                    });
            }
            else
            {
              // Empty inventory sends typeSaveEdit_g, and so does a non-empty inventory with quick
              // save off. Only a non-empty inventory with quick save on sends typeQuickFix_g.
              if ( inventory_.IsEmpty || !this.canQuickSave_ ) //片付けた建物がない場合か現在マップの場合、通常の保存会員
              {
                buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeSaveEdit_g));
              }
              else
              {
                buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeQuickFix_g));
              }
              clear();
              HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
              infobarManager_.deleteFixed();
              if (EndCallback != null)
              {
                EndCallback(true);
              }
              unlock();
            }
        }
    }

    // キャンセル/終了ボタン.
    private void exitEdit(){
        // This is also registered as the Android back key action. It mirrors saveMap, but sends
        // typeCancelEdit_g and calls EndCallback(false).
        if( buttonCallback_ != null )
        {
            bool isGuildChange = false;
            if (isChangeMapCompositionDelegate_ != null)
            {
                isGuildChange = isChangeMapCompositionDelegate_();
            }

            if (changeMap_ || isGuildChange)
            {
                commonWindow.pushYesNoWindow(msgTable_.getMessage("WindowMsg_028_Title"), msgTable_.getMessage("WindowMsg_028_Body"), null,
                    (hashTable) => {
                        if (commonWindow_ContentYesNo.isResultYes(hashTable))
                        {
                            buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeCancelEdit_g));
                            clear();
                            HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
                            infobarManager_.deleteFixed();
                            if (EndCallback != null)
                            {
                                EndCallback(false);
                            }
                            unlock();
                        }
                    }
                );
            }
            else
            {
              buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeCancelEdit_g));
              clear();
              HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
              infobarManager_.deleteFixed();
              if (EndCallback != null)
              {
                EndCallback(false);
              }
              unlock();
            }
        }
    }

    /// <summary>
    /// Same as allErase, except that it plays the sound itself first.
    /// </summary>
    private void erase(){
       
        soundPlayer_.sePlay("nt_sys_000");
        if( buttonCallback_ != null )
        {
            buttonCallback_( new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeStock_g));
            this.StopCoroutine( "changeInfobarInventoryMsg" );
        }
    }

    /// <summary>
    /// Directions in grid units: UL is (0,-1), UR is (1,0), DL is (-1,0) and DR is (0,1).
    /// bldMoveBtnUpdate uses the same mapping for held buttons.
    /// </summary>
    private void tapMoveBtnUL(){
        tapMoveBtn( new Vector2( 0f, -1f ) );
    }

    private void tapMoveBtnUR(){
        tapMoveBtn( new Vector2( 1, 0 ) );
    }

    private void tapMoveBtnDL(){
        tapMoveBtn( new Vector2( -1, 0 ) );
    }

    private void tapMoveBtnDR(){
        tapMoveBtn( new Vector2( 0f, 1 ) );
    }

    /// <summary>
    /// Zeroing time_ makes the next hold step wait a full interval.
    /// </summary>
    private void tapMoveBtn( Vector2 move, bool isHold = false ){

        time_ = 0f;

        PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
        if( politicMap.Edit.GroupFocus.CanMove )
        {
            // The focused group is tacked at its grid position plus the step. If the group cannot
            // move, nothing happens, but bldMoveHold_ is still updated.
            Vector2 pos = politicMap.Edit.GroupFocus.gridPos_ + move;
            politicMap.Edit.tackBuilding( pos );

            // A single tap finalizes at once. A hold leaves the buildings tacked until release.
            if( !isHold ) {
                endMoveBld ();

                // ネームプレートは再生成した建物を表示のため、終了処理後にアタッチする
                if (politicMap.Edit.GroupFocus.HasSingleFocus)
                {
                    politicMap.Edit.attachBuildingNamePlate(politicMap.Edit.GroupFocus.MainBuilding);
                }
                else
                {
                    politicMap.Edit.detachBuildingNamePlate();
                }
            }
        }

        bldMoveHold_ = isHold;
    }

    private void tapMoveBtnSwitch(){

        if ( moveBtnActive_ ) {
            
            // A toggle while any direction button is held is ignored, so the mode cannot change
            // mid-move.
            if ( moveBldBtnUL_.controlState == UIButton.CONTROL_STATE.HOVER     ||
                moveBldBtnUR_.controlState == UIButton.CONTROL_STATE.HOVER      ||
                moveBldBtnDL_.controlState == UIButton.CONTROL_STATE.HOVER      ||
                moveBldBtnDR_.controlState == UIButton.CONTROL_STATE.HOVER  ) {
                return;
            }

            moveBtnActive_ = false;

            if( moveBldBtnRoot_.activeSelf )
                moveBldBtnRoot_.SetActive( false );

            moveBldBtnSwitch_.spriteText.Text = msgTable_.getMessage( "SystemMsg_layout_move_button_off" );
            moveBldBtnSwitch_.FuncIcon.SetColor(Color.gray);
        }
        else {
            // Turning the buttons back on does not show them directly. Update shows them on a
            // later frame if a movable building is focused.
            moveBtnActive_ = true;

            moveBldBtnSwitch_.spriteText.Text = msgTable_.getMessage( "SystemMsg_layout_move_button_on" );
            moveBldBtnSwitch_.FuncIcon.SetColor(Color.white);
        }
    }

    void Update(){

        if ( moveBtnActive_ ) {
            bldMoveBtnUpdate();
        }
    }

    void bldMoveBtnUpdate(){

        PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;
        if( politicMap == null || politicMap.Edit == null )
        {
            return;

        }
        if( moveBldBtnRoot_.activeSelf )
        {
            // The buttons are hidden when the focus is empty or cannot move, but the rest of this
            // frame's handling still runs.
            if( politicMap.Edit.GroupFocus.Buildings.Count == 0 ||
                !politicMap.Edit.GroupFocus.CanMove )
            {
                moveBldBtnRoot_.SetActive( false );
            }

            // 長押し判定用時間
            float holdBaseTime = (float)Singleton<DefinesTableAccessor>.Instance.getValueDouble("bldMoveHoldTime");
            float holdIntervalTime = (float)Singleton<DefinesTableAccessor>.Instance.getValueDouble("bldMoveTimeSpan");

            bool isHover = false;
            int x = 0;
            int y = 0;
            // Each held button adds its own direction, so holding UR and DR together steps by
            // (1,1). For example, with a base time of 0.5 and an interval of 0.1, a step happens
            // only when holdTime_ is above 0.5 and time_ is above 0.1.
            if ( moveBldBtnUL_.controlState == UIButton.CONTROL_STATE.HOVER ) {
                if ( holdTime_ > holdBaseTime && time_ > holdIntervalTime) {
                    y += -1;
                }
                isHover = true;
            }
            if ( moveBldBtnUR_.controlState == UIButton.CONTROL_STATE.HOVER ) {
                if ( holdTime_ > holdBaseTime && time_ > holdIntervalTime) {
                    x += 1;
                }
                isHover = true;
            }
            if ( moveBldBtnDL_.controlState == UIButton.CONTROL_STATE.HOVER ) {
                if ( holdTime_ > holdBaseTime && time_ > holdIntervalTime) {
                    x += -1;
                }
                isHover = true;
            }
            if ( moveBldBtnDR_.controlState == UIButton.CONTROL_STATE.HOVER ) {
                if ( holdTime_ > holdBaseTime && time_ > holdIntervalTime) {
                    y += 1;
                }
                isHover = true;
            }

            if( isHover ) {

                // While hold steps happen, every command button still in NORMAL state is greyed
                // out, and the save button is disabled.
                if ( x != 0 || y != 0 ) {

                    tapMoveBtn( new Vector2( (float)x, (float)y), true );

                    // 移動キー表示切替は使用不可とする
                    if( moveBldBtnSwitch_.Button.controlState == UIButton.CONTROL_STATE.NORMAL ) {
                        moveBldBtnSwitch_.setActiveTypeGray( false, true );
                    }

                    // 「保存」も使用不可
                    if( editSaveButton_.Button.controlState == UIButton.CONTROL_STATE.NORMAL ) {
                        changeSaveButtonEnabled( false );
                    }
                    if( allSelectButton_.Button.controlState == UIButton.CONTROL_STATE.NORMAL ) {
                        allSelectButton_.setActiveTypeGray( false, true );
                    }
                    if( allStockButton_.Button.controlState == UIButton.CONTROL_STATE.NORMAL ) {
                        allStockButton_.setActiveTypeGray( false, true );
                    }
                    if( cancelButton_.Button.controlState == UIButton.CONTROL_STATE.NORMAL ) {
                        cancelButton_.setActiveTypeGray( false, true );
                    }
                    if( unlockButton_.Button.controlState == UIButton.CONTROL_STATE.NORMAL ) {
                        unlockButton_.setActiveTypeGray( false, true );
                    }

                    // 移動中は吹き出しはoff
                    politicMap.Edit.deleteBuildingButtons();

                }

                // This runs in the step frame too, after tapMoveBtn zeroed time_, so the interval
                // counts from that frame.
                time_ += Time.deltaTime;
                holdTime_ += Time.deltaTime;
            }
            else {
                // On release both counters reset. If the last step came from a hold, the move is
                // finalized here.
                time_ = 0f;
                holdTime_ = 0f;

                if( bldMoveHold_ ) {
                    endMoveBld();
                }

            }

        }
        else
        {
            // This shows the move buttons only while the mode is on, because Update calls this
            // method only then.
            if ( politicMap.Edit.GroupFocus.Buildings.Count > 0 && politicMap.Edit.GroupFocus.CanMove )
            {
                // 「建物移動ボタンオフ出ない場合で、選択している建物がある」場合、ボタンを表示する
                moveBldBtnRoot_.SetActive( true );
            }
        }
    }

    void endMoveBld() {

        PoliticMap politicMap = ServiceLocator<PoliticMap>.Instance;

        // If the group is on the grid or can be placed, it is put down and untacked.
        // editMove(false) then re-applies the normal save rule.
        if( politicMap.Edit.GroupFocus.IsOnGrid || politicMap.Edit.GroupFocus.CanPut ) {
            politicMap.Edit.putFocus( false );
            politicMap.Edit.untackBuilding();
            editMove( false );

            // 移動後にバトル、撤去、詳細が再生成されていない場合は、この時点で再生成する
            if (politicMap.Hud.BldgEventMenu.IsCreate == false)
            {
                politicMap.Edit.recreateBuildingButtons();
            }
        }
        else {
            // Passing true also leaves isEditDragging_ set. The inventory callback then cannot
            // re-enable save until a later editMove(false).
            editMove( true ); // 置けないので、保存を無効とする
            // 置けない場合も、吹き出しは非表示
            politicMap.Edit.deleteBuildingButtons();
        }

        // 移動のボタンを使用可能とする
        if ( moveBldBtnSwitch_.Button.controlState == UIButton.CONTROL_STATE.PRESSED ) {
            moveBldBtnSwitch_.setActiveTypeGray( true, false );
        }

        if( allSelectButton_.Button.controlState == UIButton.CONTROL_STATE.PRESSED ) {
            allSelectButton_.setActiveTypeGray( true, false );
        }

        if( allStockButton_.Button.controlState == UIButton.CONTROL_STATE.PRESSED ) {
            allStockButton_.setActiveTypeGray( true, false );
        }

        if( cancelButton_.Button.controlState == UIButton.CONTROL_STATE.PRESSED ) {
            cancelButton_.setActiveTypeGray( true, false );
        }

        if( unlockButton_.Button.controlState == UIButton.CONTROL_STATE.PRESSED ) {
            unlockButton_.setActiveTypeGray( true, false );
        }

        bldMoveHold_ = false;
    }

    /// <summary>
    /// clear is a no-op here if onStop already ran.
    /// </summary>
    void OnDestroy(){
        ServiceLocator<buildingImageUvCache>.clear();
        clear();
    }

    public void changeSaveButtonEnabled(bool enable)
    {
        if( editSaveButton_ != null )
        {
            if( enable )
            {
                editSaveButton_.Button.SetControlState( UIButton.CONTROL_STATE.NORMAL );
                changeSaveButtonColor(Color.white);
            }
            else
            {
                editSaveButton_.Button.SetControlState( UIButton.CONTROL_STATE.DISABLED );
                changeSaveButtonColor(Color.gray);
            }
        }
    }

    /// <summary>
    /// The colour is also applied to every PackedSprite under the button, so its icon matches the
    /// enabled or disabled look.
    /// </summary>
    private void changeSaveButtonColor(Color color)
    {
        if( editSaveButton_ == null ) return;

        editSaveButton_.Button.Color = color;
        editSaveButton_.spriteText.SetColor(color);
        foreach( var item in editSaveButton_.Button.GetComponentsInChildren<PackedSprite>() )
            item.Color = color;
    }

    //保存・保存して移動、の切り替え
    private void changeSaveButtonTextIcon()
    {
        // Empty inventory selects one label and icon, and a non-empty inventory with quick save on
        // selects the other. With items stowed and quick save off, the current label is left
        // unchanged.
        if( inventory_.IsEmpty )
        {
            editSaveButton_.NameMsgId = "SystemMsg_Btn_03_014";
            editSaveButton_.IconAnimName = "gmenu_btn_03_014";
        }
        else if ( this.canQuickSave_ )
        {
            editSaveButton_.NameMsgId = "SystemMsg_Btn_03_035";
            editSaveButton_.IconAnimName = "gmenu_btn_03_035";
        }
    }

    public void addArrangedWall(int id)
    {
        // Sends the wall id in id_. This is the only event in this class that carries a nonzero
        // id.
        buttonCallback_(new PoliticLayoutModeEvent(PoliticLayoutModeEvent.typeWallArrange_g, id));
    }

    public bool isInventoryEmpty()
    {
        return this.inventory_.IsEmpty;
    }

}
