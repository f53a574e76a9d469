/*
 * Runs one insert-event sequence. The sequence is a table of numbered rows, and each row names a
 * command string and a frame value. Rows are read one at a time, and each command string is
 * dispatched through a dictionary to a run method that drives characters, balloons, masks, camera,
 * bosses, HUD, sound, textures or buttons. setup builds the helper controllers and the dispatch
 * table, play starts forwardCommand, and update must then be called every frame so FrameTaskMng_
 * can fire frame delays and step the routines that commands register. A row's frame value decides
 * how that row starts after the previous one: zero runs it at once, a positive count queues it on
 * FrameTaskMng_, and a negative value waits until the previous command calls the delegate it took
 * from getCallback. The commands share phase_, nextCommand_, the table accessor, and caches such
 * as cacheFindGo_, buildingCache_, the sprite dictionary and the created-button list.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// インサートイベントのシーケンスを管理するクラス.
/// 一つのシーケンスで一つインスタンスを作成しています.
/// 各機能の制御クラスを保持し、
/// シーケンスGridの情報を各制御クラスへ伝達します.
/// </summary>
public class InsertEventSequencer
{
    //----- params -----

    //----- field -----
    /// <summary>インサートイベントマネージャーのキャッシュ</summary>
    InsertEventManager insertEventMng_;
    /// <summary>シーケンステーブルから情報を取得するためのアクセサー</summary>
    InsertEventSequenceTableAccessor sequenceTA_;
    /// <summary>コマンドIDから関数を呼び出すための辞書のキャッシュ</summary>
    System.Collections.Generic.Dictionary<string, System.Action<CommandData>> commandActionDict_;
    /// <summary>テクスチャから作った矩形スプライトの辞書のキャッシュ</summary>
    System.Collections.Generic.Dictionary<int, SimpleSprite> createSpriteDict_;
    /// <summary>作成したボタンのリストのキャッシュ</summary>
    System.Collections.Generic.List<UIButton> createButtonList_;
    /// <summary>フィールドのフレーム情報</summary>
    CameraData cameraData_;
    /// <summary>フェードマスク</summary>
    UIButton fadeMask_;
    /// <summary>キャッシュに入っているGO</summary>
    GameObject cacheFindGo_;
    /// <summary>キャッシュに入っているスライド背景のGO</summary>
    GameObject slideBgObj_;
    /// <summary>スライド背景を出す前のカメラのorthographicSize</summary>
    float orthographicSize_;
    /// <summary>引継ぎボタン</summary>
    PoliticHudFuncBtn dataTransBtn_;
    /// <summary>キャッシュに入っている建物</summary>
    PoliticBuilding buildingCache_;

    /// <summary>ユニット配置ボタンの名前</summary>
    readonly string unitPutButtonName_ = "insertEventUnitPutBtn";
    /// <summary>ウィークガイドボタンの名前</summary>
    readonly string weakGuideButtonName_ = "insertEventWeakGuideBtn";
    /// <summary>建物フォーカスボタンの名前</summary>
    readonly string buildingFocusButtonName_ = "insertEventBuildingFocusBtn";
    /// <summary>スキップボタンの名前</summary>
    readonly string skipButtonName_ = "insertEventSkipBtn";
    /// <summary>キャッシュを対象にするための文字列</summary>
    readonly string useCacheToTarget_g = "*cache";

    //----- property -----
    /// <summary>現在の処理中のフェーズ</summary>
    int phase_;
    /// <summary>次のフェーズのデータ</summary>
    CommandData nextCommand_;
    /// <summary>終了コールバック</summary>
    System.Action endEventCallback_;
    /// <summary>フレーム管理クラス</summary>
    public InsertEventFrameTaskManager FrameTaskMng_
    {
        // Set only in setup. The sequencer and every command share this one instance for row
        // delays, timers and routines.
        get;
        private set;
    }

    /// <summary>入力管理クラス</summary>
    public InsertEventInputManager InputMng_
    {
        get;
        private set;
    }

    /// <summary>UI管理クラス</summary>
    public InsertEventUIManager UiMng_
    {
        get;
        private set;
    }

    /// <summary>レイヤー制御クラス</summary>
    public LayerController LayerCntl_
    {
        get;
        private set;
    }

    /// <summary>会話キャラクター制御</summary>
    public TalkingCharacterController TalkingCharacterCntl_
    {
        get;
        private set;
    }

    /// <summary>テキストバルーン制御クラス</summary>
    public TextBalloonController TextBalloonCntl_
    {
        get;
        private set;
    }

    /// <summary>マスク制御クラス</summary>
    public InsertEventMaskController MaskCntl_
    {
        get;
        private set;
    }

    /// <summary>アイコン制御クラス</summary>
    public InsertEventIconController IconCntl_
    {
        get;
        private set;
    }
    
    /// <summary>特殊テキスト制御クラス</summary>
    public InsertEventSpecialText specialText_
    {
        // Assigned by createSpecialText during setup, as a component on its own GameObject under
        // the balloon layer.
        get;
        private set;
    }
    
    /// <summary>エピソードページ制御クラス</summary>
    public insertEventEpisodePageController eventEpisodePage_
    {
        get;
        private set;
    }

    //----- method -----
    /// <summary>
    /// セットアップ.
    /// </summary>
    public void setup(InsertEventManager mng)
    {
        // insertEventMng_ is stored first because getResource and LogError forward to it, and
        // createFadeMask below already loads its prefab through getResource. The collections are
        // created next so no command can find them null.
        insertEventMng_ = mng;
        cameraData_ = new CameraData();
        createButtonList_ = new System.Collections.Generic.List<UIButton>();
        createSpriteDict_ = new System.Collections.Generic.Dictionary<int, SimpleSprite>();

        // LayerCntl_ is built before the other helpers because createSpecialText, createFadeMask
        // and many commands parent their objects to its layer anchors. Each controller gets this
        // sequencer in its setup call.
        LayerCntl_ = new LayerController();
        LayerCntl_.setup(this);

        FrameTaskMng_ = new InsertEventFrameTaskManager();
        
        InputMng_ = new InsertEventInputManager();
        InputMng_.setup(this);

        // UiMng_ is taken from the Singleton instead of being created here. The UI event callbacks
        // that WAIT_EVENT and SKIP_EVENT register, and the clear in reset, therefore act on that
        // shared object.
        UiMng_ = Singleton<InsertEventUIManager>.Instance;

        TalkingCharacterCntl_ = new TalkingCharacterController();
        TalkingCharacterCntl_.setup(this);
        
        TextBalloonCntl_ = new TextBalloonController();
        TextBalloonCntl_.setup(this);

        MaskCntl_ = new InsertEventMaskController();
        MaskCntl_.setup(this);

        IconCntl_ = new InsertEventIconController();
        IconCntl_.setup(this);

        eventEpisodePage_ = new insertEventEpisodePageController();
        eventEpisodePage_.setup(this);

        // createFadeMask leaves fadeMask_ null when no HudRoot is registered. FADE_IN and FADE_OUT
        // then throw on it, and runCommand only logs that.
        createSpecialText();
        createFadeMask();

        // The dispatch table is built last. play must come after setup, because forwardCommand
        // dispatches every row through this table.
        setupCommandFuncDict();
    }

    /// <summary>
    /// インサートイベントのシーケンスを開始する処理.
    /// </summary>
    /// <param name="sequenceId">シーケンスのID</param>
    /// <param name="endCallback">終了コールバック</param>
    public void play(string sequenceId, System.Action endCallback)
    {
        // phase_ restarts at 0, so the first callCommand raises it to 1 and loads row 1. Rows are
        // numbered from 1.
        phase_ = 0;
        endEventCallback_ = endCallback;
        // A new accessor is made for each play, so every row lookup and every value read during
        // this run uses the table named by sequenceId.
        sequenceTA_ = new InsertEventSequenceTableAccessor(sequenceId);
        // forwardCommand runs synchronously here. Leading rows with frame 0 execute before play
        // returns. On a fresh instance with no row 1, the end callback also fires before play
        // returns.
        forwardCommand();
    }

    /// <summary>
    /// インサートイベントのリソースを取得する.
    /// </summary>
    public T getResource<T>(string filename) where T : Object
    {
        // Prefabs, textures and materials are loaded by name through the manager given to setup.
        // runTexture calls insertEventMng_ directly for the same purpose.
        return insertEventMng_.getResource<T>(filename);
    }

    /// <summary>
    /// 毎フレームの更新.
    /// </summary>
    public void update()
    {
        // Within this class, FrameTaskMng_.update is called only here. Queued row delays, CHR
        // timers, shake waits and every routine added with addRoutineTask depend on the owner
        // calling this once per frame.
        FrameTaskMng_.update();
    }

    /// <summary>
    /// エラーログを出力する.
    /// </summary>
    public void LogError(string text)
    {
        // All error reporting in the command methods goes through the manager's LogError. Logging
        // never stops the sequence by itself.
        insertEventMng_.LogError(text);
    }

    //----- private -----
    /// <summary>
    /// コマンドIDに対応する関数を登録しているます.
    /// 新しくコマンドIDを追加する際はここと各フェーズ用のクラスに処理をかくようにします.
    /// </summary>
    void setupCommandFuncDict()
    {
        // Keys are compared with the dictionary's default string comparer, so a table's command
        // strings must match exactly, including case. A collection initializer throws on a
        // repeated key, so each string may appear only once here. A row whose string is missing is
        // only logged by runCommand and then skipped.
        commandActionDict_ = new System.Collections.Generic.Dictionary<string, System.Action<CommandData>>()
        {
            {"CHR", runChr},
            {"CHR_STOP", runChrStop},
            {"SYS_MESSAGE", runSysMessage},
            {"MESSAGE_CLEAR", runMessageClear},
            {"HUD_LAYOUT", runHudLayout},
            {"HUD_AUTO_LAYOUT", runHudAutoLayout},
            {"MASK_ENABLE", runMaskEnable},
            {"UNMASK_OBJECT", runUnmaskObject},
            {"START_EPISODE", runStartEpisode},
            {"PAGE_ENABLE", runPageEnable},
            {"PAGE_IMG", runPageSprite},
            {"PAGE_SENTENCE", runPageSentence},
            {"PAGE_ELOCUTION", runPageElocution},
            {"GO_HOME", runGoHome},
            {"ARROW", runArrow},
            {"ARROW_CLEAR", runArrowClear},
            {"CAMERA_MOVE", runCameraMove},
            {"CAMERA_FOCUS", runCameraFocus},
            {"CAMERA_SHAKE", runCameraShake},
            {"CAMERA_ZOOM", runCameraZoom},
            {"CAMERA_FOCUS_BUILDING", runCameraFocusBuilding},
            {"UNIT_PUT", runUnitPut},
            {"BOSS_PUT", runBossPut},
            {"BOSS_EPISODE", runBossEpisode},
            {"BOSS_MOVE", runBossMove},
            {"BOSS_ROTATE", runBossRotate},
            {"BOSS_ROTATE_MOTION_OLD", runBossRotateMotionOld},
            {"BOSS_ROTATE_MOTION", runBossRotateMotion},
            {"BOSS_MOTION", runBossMotion},
            {"BOSS_MOTION_OLD", runBossMotionOld},
            {"BOSS_MOTION_TRIGGER", runBossMotionTrigger},
            {"BATTLE_UNIT_PUT", runBattleUnitPut},
            {"UNIT_CLEAR", runUnitClear},
            {"SCROLL_ENABLE", runScrollEnable},
            {"BUTTON_ENABLE", runButtonEnable},
            {"UISCENE_CLEAR", runUiSceneClear},
            {"CHANGE_MAP", runChangeMap},
            {"BATTLE_START", runBattleStart},
            {"NAME_EDIT", runNameEdit},
            {"CHR_GET_MOVIE", runChrGetMovie},
            {"GESTURE_DRAG_OBJ", runGestureDragObj},
            {"GESTURE_DRAG_POS", runGestureDragPos},
            {"GESTURE_STOP", runGestureStop},
            {"GESTURE_SUMMON_TAP", runGestureSummonTap},
            {"GRANDMENU", runGrandmenu},
            {"BATTLE_DECK_SETUP", runBattledeckSetup},
            {"BATTLE_TIMER_STOP", runBattleTimerStop},
            {"BOSS_WEAK_ATTACH", runBossWeakAttach},
            {"BOSS_WEAK_FOCUS", runBossWeakFocus},
            {"BOSS_INVINCIBLE", runBossInvincible},
            {"WEAK_GUIDE_BUTTON", runWeakGuideButton},
            {"BUTTON_CLEAR", runButtonClear},
            {"BATTLE_PAUSE", runBattlePause},
            {"BATTLE_RESUME", runBattleResume},
            {"REWARD_GET_ALL", runRewardGetAll},
            {"UNIT_PUT_BUTTON", runUnitPutButton},
            {"BUILDING_FOCUS", runBuildingFocus},
            {"BUILDING_UNFOCUS", runBuildingUnfocus},
            {"BUILDING_MENU_CLEAR", runBuildingMenuClear},
            {"AUTO_BGM", runAutoBgm},
            {"BGM_PLAY", runBgmPlay},
            {"BGM_STOP", runBgmStop},
            {"BGM_NEST", runBgmNest},
            {"JINGLE_PLAY", runJinglePlay},
            {"SE_PLAY", runSePlay},
            {"SE_STREAM_PLAY", runSeStreamPlay},
            {"TEXTURE", runTexture},
            {"TEX_REMOVE", runTexRemove},
            {"TEX_CLEAR", runTexClear},
            {"VOICE_ALL_STOP", runVoiceAllStop},
            {"PARTICLE", runParticle},
            {"HUD_LAYOUT_REFRESH", runHudLayoutRefresh},
            {"SPECIAL_TEXT", runSpecialText},
            {"SPECIAL_TEXT_CLEAR", runSpcialTextClear},
            {"FADE_IN", runFadeIn},
            {"FADE_OUT", runFadeOut},
            {"PLAY_SLIDE_BG", runPlaySlideBg},
            {"REMOVE_SLIDE_BG", runRemoveSlideBg},
            {"SKIP_BUTTON", runSkipButton},
            {"MAP_ACTIVE", runMapActive},
            {"CAMERA_CHASE_UNIT", runCameraChaseUnit},
            {"CAMERA_CHASE_BOSS", runCameraChaseBoss},
            {"NOAH_VISIBLE", runNoahVisible},
            {"DATA_TRANS_BTN", runDataTransBtn},
            {"DATA_TRANS_BTN_CLEAR", runDataTransBtnClear},
            {"TEXT_WINDOW", runTextWindow},
            {"CACHE_MONS_ITEM", runCacheMonsItem},
            {"CACHE_BUILDING", runCacheBuilding},
            {"BUILDING_FOCUS_BUTTON", runBuildingFocusButton},
            {"BUILDING_FOCUS_CACHE", runBuildingFocusCache},
            {"CAMERA_FOCUS_BUILDING_CACHE", runCameraFocusBuildingCache},
            {"CAMERA_FOCUS_BOSS", runCameraFocusBoss},
            {"RESET", runReset},
            {"INPUT_ENABLE", runInputEnable},
            {"WAIT", runWait},
            {"WAIT_EVENT", runWaitEvent},
            {"SKIP_EVENT", runSkipEvent},
            {"TUTORIAL_MODE", runTutorialMode},
            {"FREE_FINISH_UPGRADE", runFreeFinishUpgrade},
            {"IF_FIND_OBJ", runIfFindObj},
            {"IF_FIRST_EVENT", runIfFirstEvent},
            {"UNLOAD_ASSETS", runUnloadAssets},
            {"GOTO_QUEST_EVENT_MAP", runGotoEventMapEvent},
            {"SET_MAP_NATURE", runSetMapNature},
            {"SET_MAP_EPISODE", runSetMapEpisode},
            {"SET_MAP_NORMAL", runSetMapNormal},
            {"SET_MAP_UNFOCUS", runSetMapUnfocus},
            {"CREATE_EFFECT", createEffect},
        };
    }

    /// <summary>
    /// コマンドIDのコマンドイベントを開始します.
    /// </summary>
    /// <param name="command">コマンドデータ</param>
    void runCommand(CommandData command)
    {
        try
        {
            // The lookup happens per row at run time. An unknown command string affects only its
            // own row: it is logged and nothing else runs for that row.
            if (commandActionDict_.ContainsKey(command.CommandId) == true)
            {
                System.Action<CommandData> commandAction = commandActionDict_[command.CommandId];
                commandAction(command);
            }
            else
            {
                LogError("InsertEvent Error : CommandID not found. ID -> " + command.CommandId);
            }
        }
        catch(System.Exception e)
        {
            // Any exception from a command is caught and logged with its phase and command string,
            // so forwardCommand keeps looping as if the command had returned. If the command threw
            // before handing getCallback's delegate to something that calls it, and the next row
            // has a negative frame, nothing advances the sequence.
            LogError("Exception\nID : " + command.Phase.ToString() + ", Command : " + command.CommandId + "\n" + e.ToString());
        }
    }
    
    /// <summary>
    /// IF分岐を挟んでコマンドイベントを進行するかどうかを取得します.
    /// </summary>
    /// <returns></returns>
    public System.Action getCallback()
    {
        // The returned delegate is a no-op unless the next row's frame is negative. It reads
        // nextCommand_ at the moment getCallback is called, so commands call it while they run and
        // keep the delegate for later. Example: row 5 is SYS_MESSAGE and row 6 has frame -1, so
        // the balloon's callback calls forwardCommand and row 6 runs when the balloon ends. With
        // frame 30 on row 6 instead, the balloon's callback does nothing and row 6 runs after 30
        // frames.
        System.Action callback = ()=>{};
        
        if( (nextCommand_ != null) && (nextCommand_.Frame < 0) )
        {
            callback = ()=>{ forwardCommand(); };
        }
        
        return callback;
    }

    /// <summary>
    /// このクラスが保持する情報を初期化します。
    /// </summary>
    public void reset()
    {
        // Clears pending frame tasks, input tasks, UI callbacks, the helper controllers, the
        // TEXTURE sprites and the object cached by CACHE_MONS_ITEM. phase_, nextCommand_, the
        // created buttons, buildingCache_, the slide background and the data-transfer button are
        // left as they are.
        FrameTaskMng_.clearTask();
        InputMng_.clear();
        UiMng_.clear();
        TalkingCharacterCntl_.clear();
        TextBalloonCntl_.clear();
        IconCntl_.clear();
        MaskCntl_.clear();
        eventEpisodePage_.clear();
        clearSprite();
        cacheFindGo_ = null;
    }
    
    //------------------------
    // run command calss
    //------------------------
    /// <summary>
    /// シーケンステーブルを読み進めて行い、次に実行すべきフェーズを
    /// nextCommand_にいれてframeが0ならcallbackを使いコマンドを実行します。
    /// </summary>
    void forwardCommand()
    {
        // Each callCommand runs the row held in nextCommand_ and loads the following one. The loop
        // repeats while that newly loaded row has frame 0. Example: rows 1 to 3 have frames 0, 0
        // and 45. Pass one loads row 1. Pass two runs row 1 and loads row 2. Pass three runs row 2
        // and loads row 3, the loop stops, and forwardCommand is queued for 45 frames, after which
        // row 3 runs.
        do
        {
            callCommand();
        } while (nextCommand_ != null && nextCommand_.Frame == 0);

        // Running out of rows ends the sequence right after the last row is dispatched, even when
        // that command is still animating or waiting. Its getCallback delegate is a no-op in that
        // case, because nextCommand_ was already null.
        if (nextCommand_ == null)
        {
            stop();
            return;
        }
        
        // A negative frame queues nothing here, so the sequence resumes only through a getCallback
        // delegate or a jump. A WAIT row has an empty handler, so any pause it adds comes only
        // from the frame values of the rows.
        if(0 < nextCommand_.Frame)
        {
            FrameTaskMng_.addTask(nextCommand_.Frame, forwardCommand);
        }
    }

    /// <summary>
    /// The order matters. phase_ is advanced and nextCommand_ replaced before the held command
    /// runs, so during the command nextCommand_ already describes the following row. getCallback
    /// and the chase commands rely on this, and jump commands overwrite both values from inside the
    /// run.
    /// </summary>
    void callCommand()
    {
        this.phase_ = this.phase_ + 1;
        CommandData nowCommand = nextCommand_;
        nextCommand_ = getCommandData(phase_);

        if( nowCommand != null )
        {
            runCommand(nowCommand);
        }
    }

    /// <summary>
    /// 処理を終了する事を通知.
    /// </summary>
    void stop()
    {
        // endEventCallback_ is null when play was given no callback; the sequence then ends
        // without notice.
        if (endEventCallback_ != null)
        {
            endEventCallback_();
        }
    }
    /// <summary>
    /// テーブルデータから次に処理をするフェーズデータを引いて、覚えます。
    /// </summary>
    /// <param name="phase">取得するフェーズ</param>
    /// <returns></returns>
    CommandData getCommandData(int phase)
    {
        // A missing phase key is the only end-of-sequence signal, so a numbering gap ends the run.
        // With rows 1, 2 and 4, row 4 is reached only if a jump targets it.
        if( !sequenceTA_.ContainsKey(phase.ToString()) )
        {
            return null;
        }

        // Only phase, frame and command string are read here. Each run method reads the rest of
        // its row by phase from sequenceTA_ when it executes.
        return new CommandData(sequenceTA_, phase);
    }

    /// <summary>
    /// キャラクターIDを制御する処理.
    /// </summary>
    void runChr(CommandData command)
    {
        // 値
        TalkingCharacterController.MecanimCommandValue chrValues = new TalkingCharacterController.MecanimCommandValue();
        // All CHR values are read from the row by phase. The side decides which character's data
        // and balloon position are used below.
        chrValues.setChrValues(sequenceTA_, command.Phase);

        // キャラクター制御
        TalkingCharacterCntl_.playAnime(chrValues);
        TalkingCharacterController.ChrData chrData = TalkingCharacterCntl_.getChrData(chrValues.Side_);

        System.Action balloonCallback = null;
        // commandCallback is taken now, while nextCommand_ still holds the next row. With a
        // message, it is passed to stopChr, so the next row follows once the character has been
        // told to stop. Without a message, the finish trigger calls it directly.
        System.Action commandCallback = getCallback();
        // メッセージがある場合はテキストバルーンを出す.
        if(!string.IsNullOrEmpty(chrValues.MessageId_))
        {
            // メッセージ値
            TextBalloonController.CommandValue textValue = new TextBalloonController.CommandValue();
            textValue.setChrValues(sequenceTA_, command.Phase);
            textValue.setPosition( TalkingCharacterCntl_.getBalloonPos(chrValues.Side_));
            
            // テキストバルーン
            TextBalloon balloon = TextBalloonCntl_.createBalloon(textValue, "chrTextBalloon");
            chrData.setBalloon(balloon);
            
            // テキストを消すコールバック
            balloonCallback = ()=>
            {
                TalkingCharacterCntl_.stopChr(chrValues.Side_, commandCallback);
            };
        }
        else
        {
            balloonCallback = commandCallback;
        }
        
        // The finish type decides what calls balloonCallback. body_finish waits for the body
        // animation to end, timer uses FinishValue_ as a frame count on FrameTaskMng_, and tap
        // waits for an input task. With none, an unknown type or a missing type, balloonCallback
        // is never called.
        string chrFinishType = chrValues.FinishType_;
        if (chrFinishType != null) {
            switch (chrFinishType)
            {
            case "body_finish":
                //アニメの終了のタイミングで次のフェーズに
                chrData.mecanimCharacter_.setBodyFinishCallback(balloonCallback);
                break;
            case "timer":
                // n frame後、次のフェーズに.
                FrameTaskMng_.addTask(chrValues.FinishValue_, balloonCallback);
                break;
            case "tap":
                // タップで、次のフェーズに
                InputMng_.addInputTask(balloonCallback);
                break;
            case "none":
                // なし
                break;
            default:
                LogError ("InsertEvent Error : CHR command's FinishType Error. value -> " + chrValues.FinishType_);
                break;
            }
        }
        else
        {
            LogError ("InsertEvent Error : CHR command's FinishType Error. value -> " + chrValues.FinishType_);

        }
    }

    /// <summary>
    /// Index 1 names the side; the character on that side is stopped, and stopChr receives
    /// getCallback's delegate.
    /// </summary>
    void runChrStop(CommandData command)
    {
        string side = sequenceTA_.getStringValue(1, command.Phase, "");
        TalkingCharacterCntl_.stopChr(side, getCallback());
    }

    /// <summary>
    /// Reads the animation values of the row and plays them, passing -1 as the float argument and
    /// getCallback's delegate.
    /// </summary>
    void runChrAnime(CommandData command)
    {
        // 値
        TalkingCharacterController.CommandValue commandValue = new TalkingCharacterController.CommandValue();
        commandValue.setChrAnimeValues(sequenceTA_, command.Phase);

        // キャラクター制御
        TalkingCharacterCntl_.playAnime(commandValue, -1f, getCallback());
    }

    /// <summary>
    /// Removes the character described by the row; remove gets -1 as its float argument and
    /// getCallback's delegate.
    /// </summary>
    void runChrRemove(CommandData command)
    {
        // 値
        TalkingCharacterController.CommandValue commandValue = new TalkingCharacterController.CommandValue();
        commandValue.setChrRemoveValues(sequenceTA_, command.Phase);

        // キャラクター制御
        TalkingCharacterCntl_.remove(commandValue, -1f, getCallback());
    }

    /// <summary>
    /// The animation call gets an empty delegate, so only the balloon created afterwards carries
    /// getCallback's delegate and can advance the sequence.
    /// </summary>
    void runChrMessage(CommandData command)
    {
        // アニメ変更は入らないので、入れる
        TalkingCharacterController.CommandValue chrValues = new TalkingCharacterController.CommandValue();
        chrValues.setChrMessageValues(sequenceTA_, command.Phase);
        TalkingCharacterCntl_.playAnime(chrValues, -1f, ()=>{});

        // メッセージ値
        TextBalloonController.CommandValue textValue = new TextBalloonController.CommandValue();
        textValue.setChrMessageValues(sequenceTA_, command.Phase);
        textValue.setPosition(TalkingCharacterCntl_.getBalloonPos(chrValues.Side_));

        // テキストを出して、それのみ終了。
        TextBalloonCntl_.createBalloon(textValue, getCallback());
    }

    /// <summary>
    /// システムメッセージを表示するための処理.
    /// </summary>
    void runSysMessage(CommandData command)
    {
        // バルーン値
        TextBalloonController.CommandValue balloonValue = new TextBalloonController.CommandValue();
        // The balloon receives getCallback's delegate, so a following row with a negative frame
        // waits for this balloon.
        balloonValue.setSysMessageValues(sequenceTA_, command.Phase);

        // テキストバルーン
        TextBalloonCntl_.createBalloon(balloonValue, getCallback());
    }

    /// <summary>
    /// システムメッセージの表示をクリアするための処理.
    /// </summary>
    void runMessageClear(CommandData command)
    {
        // Clears the balloons without taking getCallback, so this command alone never starts a
        // next row that has a negative frame.
        TextBalloonCntl_.clear();
    }

    /// <summary>
    /// HUDレイアウトを変更するための処理.
    /// </summary>
    void runHudLayout(CommandData command)
    {
        // The layout end event can be raised more than once. Only an event with IsEnd set advances
        // the sequence, so the next row waits for the switch to finish.
        System.Action callback = getCallback();
        
        HudMain.Instance.LayoutSwitcher.replaceLayout(
            sequenceTA_.getStringValue(1, command.Phase, ""),
            (HudLayoutSwitcher.LayoutEndEvent evt)=>
            { 
                if( !evt.IsEnd ) 
                { 
                    return; 
                }
                
                callback(); 
            });
    }

    /// <summary>
    /// マスク機能の有効設定.
    /// </summary>
    void runMaskEnable(CommandData command)
    {
        // Index 1 turns the mask on or off; per-object cut-outs are set separately by
        // UNMASK_OBJECT.
        MaskCntl_.setMaskEneble(
            sequenceTA_.getBoolValue(1, command.Phase, false) );
    }

    /// <summary>
    /// エピソード遷移を開始する情報をパラメータに渡すためのメソッド.
    /// </summary>
    void runStartEpisode(CommandData command)
    {
        // Only sets the shared isEpisode flag of InsertEventParameter; nothing in this class reads
        // it back.
        Singleton<InsertEventParameter>.Instance.isEpisode = true;
    }
    
    /// <summary>
    /// マスク事抜きの設定/解除.
    /// </summary>
    void runUnmaskObject(CommandData command)
    {
        // Index 1 may be the literal *cache to target the object stored by CACHE_MONS_ITEM;
        // otherwise it is a slash-separated hierarchy path. Index 2 true cuts the object out of
        // the mask, and false masks it again.
        string name = sequenceTA_.getStringValue(1, command.Phase, "");
        bool enable = sequenceTA_.getBoolValue(2, command.Phase, false);
        GameObject target = getCacheOrHierarchyObj(name);
        if (null == target)
        {
            LogError ("InsertEvent Error : Object not found. target name -> " + name);
            return;
        }

        if (enable)
        {
            MaskCntl_.unmaskObject(target);
        }
        else
        {
            MaskCntl_.maskObject(target);
        }
    }

    /// <summary>
    /// エピソードページ機能の有効設定.
    /// </summary>
    void runPageEnable(CommandData command)
    {
        // The page controller reads its own values from the row by phase; PAGE_IMG, PAGE_SENTENCE
        // and PAGE_ELOCUTION work the same way.
        eventEpisodePage_.setPageEneble( sequenceTA_ , command.Phase);
    }
    
    /// <summary>
    /// エピソードページの台詞を変更する.
    /// </summary>
    void runPageSentence(CommandData command)
    {
        eventEpisodePage_.setSentence( sequenceTA_ , command.Phase);
    }
    
    /// <summary>
    /// エピソードページの演出を変更する.
    /// </summary>
    void runPageElocution(CommandData command)
    {
        eventEpisodePage_.setElocution( sequenceTA_ , command.Phase);
    }
    
    /// <summary>
    /// エピソードページの絵を変更する.
    /// </summary>
    void runPageSprite(CommandData command)
    {
        eventEpisodePage_.setSprite( sequenceTA_ , command.Phase);
    }

    /// <summary>
    /// ホームへ戻る.
    /// </summary>
    void runGoHome(CommandData command)
    {
        // フェード有りかどうか取得.
        bool isFade = sequenceTA_.getBoolValue(1, command.Phase, false);

        // Index 1 chooses between the two routines. Both call getCallback as their first step, so
        // they rely on nextCommand_ still holding the following row when the routine first runs.
        if (isFade)
        {
            FrameTaskMng_.addRoutineTask(runGoHomeWithFade());
        }
        else
        {
            FrameTaskMng_.addRoutineTask(runGoHome());
        }
    }
    
    /// <summary>
    /// ホームへもどる処理.
    /// </summary>
    /// <returns></returns>
    IEnumerator runGoHome()
    {
        System.Action callback = getCallback();
        PoliticMap map = PoliticMap.Instance;
        // The HUD is sent home and the building event buttons are cleared before any map reload
        // starts.
        if(HudMain.Instance != null)
        {
            HudMain.Instance.Generic.goHome();
            HudMain.Instance.BldgEventMenu.clearButtons();
        }
        
        if(map != null)
        {
            if(!map.IsModeEdit)
            {
                // 読み込みフレームレート設定と保存
                var lastFrameRate = Application.targetFrameRate;
                // The target frame rate is forced to 60 only while the loader routine runs, and
                // the previous value is restored afterwards. The loader is stepped here and each
                // yielded value is passed up, so its own waits keep their meaning.
                Application.targetFrameRate = 60;

                var mainCoroutine = ServiceLocator<PoliticMapLoader>.Instance._loadFromPlayer(UserDataHolder.Own.UserId, PoliticMap.MapMode.Edit);
                while (mainCoroutine.MoveNext())
                {
                    yield return mainCoroutine.Current;
                }
                
                // 読み込みフレームレート適用
                Application.targetFrameRate = lastFrameRate;
                
                var setting = Singleton<PoliticQuestSettings>.Instance;
                // When the quest settings require building loads to finish, the Loader is polled
                // every frame until it stops loading, and only then does the sequence advance.
                if(setting.IsBldLoadCompleteRequired)
                {
                    while(ServiceLocator<Loader>.Instance.IsLoading)
                    {
                        yield return null;
                    }
                }
                callback();
            }
            else
            {
                // Already in edit mode, so no reload happens; a single end-of-frame wait is kept
                // before advancing.
                yield return new WaitForEndOfFrame();
                callback();
            }
        }
        else
        {
            callback();
        }
    }

    /// <summary>
    /// ホームへもどる処理.
    /// </summary>
    /// <returns></returns>
    IEnumerator runGoHomeWithFade()
    {
        System.Action callback = getCallback();
        PoliticMap map = PoliticMap.Instance;
        
        if(map != null)
        {
            if(!map.IsModeEdit)
            {
                // The loader gets two delegates: the first resets the HUD to home and the second
                // advances the sequence. This routine does not wait for the load; it ends after
                // one more step.
                ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, 
                    ()=>{
                        if(HudMain.Instance != null)
                        {       
                            HudMain.Instance.Generic.goHome();
                            HudMain.Instance.BldgEventMenu.clearButtons();
                        }
                    },
                    ()=>{
                        callback();
                    },
                    PoliticMap.MapMode.Edit);
            }
            else
            {
                if(HudMain.Instance != null)
                {       
                    HudMain.Instance.Generic.goHome();
                    HudMain.Instance.BldgEventMenu.clearButtons();
                }
                yield return new WaitForEndOfFrame();
                callback();
            }
        }
        else
        {
            callback();
        }

        yield return null;
    }
    
    /// <summary>
    /// 矢印を表示するための処理.
    /// </summary>
    void runArrow(CommandData command)
    {
        // アイコン値.
        InsertEventIconController.CommandValue iconValue = new InsertEventIconController.CommandValue();
        // The arrow's values are read from the row by the icon controller; ARROW_CLEAR removes all
        // arrows.
        iconValue.setArrow(sequenceTA_, command.Phase);

        IconCntl_.addArrow(iconValue);
    }
    
    /// <summary>
    /// 矢印をクリアするための処理.
    /// </summary>
    void runArrowClear(CommandData command)
    {
        IconCntl_.clearArrow();
    }
    
    /// <summary>
    /// カメラを指定した開始座標から目標座標へ移動する
    /// </summary>
    /// <param name="command"></param>
    void runCameraMove(CommandData command)
    {
        // まえに移動命令があったらキャンセル
        if( cameraData_.Task_ != null )
        {
            // Only one CAMERA_MOVE runs at a time. A still pending move task is removed before the
            // new values overwrite cameraData_.
            FrameTaskMng_.removeTask( cameraData_.Task_ );
        }

        // Indices 1 and 2 give the start, 3 and 4 the target (both as X and Z), and 5 the duration
        // in frames; see CameraData.
        cameraData_.setCameraMoveValues(sequenceTA_, command.Phase);

        // 毎フレームつかう関数を作成
        System.Action<float> frameCallback = (dt)=>
        {
            // The map is looked up every frame. When it is missing, that frame neither advances
            // CurPos_ nor moves the camera.
            PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
            if (null == map){ return; }
            cameraData_.curPosUpdate(dt);
            
            map.MapCamera.focusXZ(cameraData_.CurPos_, false);
        };

        // 終わったときに呼ぶ関数を作成
        System.Action frameFinish =getCallback();
        // Delegate combination runs getCallback's delegate first and then clears the task
        // reference in cameraData_.
        frameFinish += ()=>{cameraData_.setTask( null ); };

        //process
        InsertEventFrameTaskManager.FrameTask task = FrameTaskMng_.addTask( cameraData_.Frame_, frameCallback, frameFinish);
        
        cameraData_.setTask( task );
    }
    
    /// <summary>
    /// カメラを指定座標へ移動する.
    /// </summary>
    void runCameraFocus(CommandData command)
    {
        // Indices 1 and 2 are the X and Z map coordinates, passed as a Vector2. Index 3, when
        // present, is a zoom in sequence units.
        float x1 = sequenceTA_.getFloatValue(1, command.Phase, 0);
        float y1 = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float zoom = -1;
        
        if (sequenceTA_.ContainValue(3, command.Phase))
        {
            zoom = sequenceTA_.getFloatValue(3, command.Phase, 0);

            // シーケンサー要件のスケール値をゲーム内スケール値へ変換
            HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
            Configs cfg = ServiceLocator<Configs>.Instance;
            if(null == hud){ return; }
            // The table zoom is scaled by the configured screenWidth_ divided by the HUD's full
            // width. With screenWidth_ 1136 and ScreenWidthHalf 480 the ratio is about 1.183, so a
            // table zoom of 2 becomes about 2.37. Without a HudRoot the whole command returns
            // here. The zoom commands further down use the same conversion.
            float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
            zoom = zoom * ScreenZommRatio;
        }
        
        Vector2 pos = new Vector2(x1, y1);

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        
        // zoom stays -1 when index 3 is absent. A negative converted value also takes the call
        // without zoom.
        if(0 > zoom)
        {
            map.MapCamera.focusXZ(pos, true);
        }
        else
        {
            map.MapCamera.focusXZ(pos, zoom, true);
        }
    }

    /// <summary>
    /// カメラを揺らす.
    /// </summary>
    void runCameraShake(CommandData command)
    {
        float x1 = sequenceTA_.getFloatValue(1, command.Phase, 0);
        float y1 = sequenceTA_.getFloatValue(2, command.Phase, 0);
        // Index 3 is a duration in frames. It becomes seconds at 60 per second for the shaker, and
        // the same frame count delays getCallback's delegate. For example, 30 frames give a 0.5
        // second shake and a 30-frame wait.
        int frame = sequenceTA_.getIntValue(3, command.Phase, 0);

        Vector2 force = new Vector2(x1, y1);
        float sec = convertFrameToSec(frame);

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        
        // シェイク開始
        map.MapCamera.cameraShaker_.addForce( force, 0.0f, sec );
        FrameTaskMng_.addTask(frame, getCallback());
	}
    
    /// <summary>
    /// カメラの標準ズーム量を変更する.
    /// </summary>
    void runCameraZoom(CommandData command)
    {
        // Changes the map camera's zoom amount without moving it, and takes no getCallback
        // delegate.
        float zoom = sequenceTA_.getFloatValue(1, command.Phase, 0);

        // シーケンサー要件のスケール値をゲーム内スケール値へ変換
        HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
        Configs cfg = ServiceLocator<Configs>.Instance;
        if(null == hud){ return; }
        float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
        zoom = zoom * ScreenZommRatio;
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }

        map.MapCamera.ZoomAmount = zoom;
    }
    
    /// <summary>
    /// カメラを指定IDの建物の位置へ移動する
    /// </summary>
    /// <param name="command"></param>
    void runCameraFocusBuilding(CommandData command)
    {
        // Index 1 is a building id. Index 2 is an optional zoom, converted like CAMERA_FOCUS.
        // Nothing happens when getOneByBuildingId returns null.
        string id = sequenceTA_.getStringValue(1, command.Phase, "");

        float zoom = -1;
        if (sequenceTA_.ContainValue(2, command.Phase))
        {
            zoom = sequenceTA_.getFloatValue(2, command.Phase, 0);
            
            // シーケンサー要件のスケール値をゲーム内スケール値へ変換
            HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
            Configs cfg = ServiceLocator<Configs>.Instance;
            if(null == hud){ return; }
            float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
            zoom = zoom * ScreenZommRatio;
        }
        

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }

        PoliticBuildingManager buildMng = map.BuildingManager;
        PoliticBuilding building = buildMng.getOneByBuildingId(id);

        if (null != building)
        {

            // The building's world X and Z become the focus point, the same XZ convention as the
            // other focus commands.
            Vector2 pos = new Vector2(building.Position.x, building.Position.z);
            
            if(0 > zoom)
            {
                map.MapCamera.focusXZ(pos, true);
            }
            else
            {
                map.MapCamera.focusXZ(pos, zoom, true);
            }
        }
    }

    /// <summary>
    /// ユニットワールドに敵ユニットを配置する.
    /// </summary>
    /// <param name="command"></param>
    void runUnitPut(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        // Index 1 is the path given to addTutorialMonster, and indices 2 and 3 are X and Z; Y is
        // fixed at 0.
        string path = sequenceTA_.getStringValue(1, command.Phase, "");
        float x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(3, command.Phase, 0);
        Vector3 pos = new Vector3(x, 0.0f, z);

        monsterMng.addTutorialMonster(path, pos);
    }

    /// <summary>
    /// ユニットワールドに敵ボスとボスデコを配置する.
    /// </summary>
    /// <param name="command"></param>
    void runBossPut(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        string path = sequenceTA_.getStringValue(1, command.Phase, "");
        float x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(3, command.Phase, 0);
        // Index 4 is the Y rotation handed to addBossDecoration.
        float rotY = sequenceTA_.getFloatValue(4, command.Phase, 0);

        Vector3 pos = new Vector3(x, 0.0f, z);
        

        // The battle HUD is created through the PoliticMap.Instance static before the boss
        // decoration is added.
        PoliticMap.Instance.Hud.createBattleHud();
        
        monsterMng.addBossDecoration(path, pos, rotY);
    }

    /// <summary>
    /// ボスデコにモーションをさせる.コマンドで指定したステートとインサートイベント待ちをします.
    /// </summary>
    void runBossMotionOld(CommandData command)
    {
        string stateName = sequenceTA_.getStringValue(1, command.Phase, ""); // モーション名
        // Index 2 true selects boss or part 1 instead of 0. A missing boss ends the command
        // without a callback.
        bool isLeft = sequenceTA_.getBoolValue(2, command.Phase, false);  // Leftかどうか
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        
        BossBase bossbase;
        if (isLeft)
        {
            bossbase = monsterMng.getBossOrParts(1);
        }
        else
        {
            bossbase = monsterMng.getBossOrParts(0);
        }
        // ボスが見つからなかった最終手段
        if (bossbase == null)
        {
            return;
        }
        System.Action callback = getCallback();
        // With index 3 present, playAndSet gets it as an end point. Both calls use speed 1 and
        // getCallback's delegate.
        if (sequenceTA_.ContainValue(3, command.Phase)) // モーションが終わったら次のフェーズに
        {
            float endPoint = sequenceTA_.getFloatValue(3, command.Phase, 0);
            bossbase.AnimationController.playAndSet(stateName, 1.0f, endPoint, callback);
        }
        else
        {
            bossbase.AnimationController.play(stateName, 1.0f, callback);
        }
    }

    /// <summary>
    /// ボスのmainAnimatorのトリガーを引き、指定したステートになるまで待つ。
    /// </summary>
    void runBossMotionTrigger(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase = monsterMng.getBossOrParts(0);
        string triggerName = sequenceTA_.getStringValue(1, command.Phase, ""); // トリガー名
        
        if (bossbase == null)
        {
            return;
        }
        // The behavior is cast directly, so a boss whose BossBehavior is another type throws here
        // and runCommand logs it. A null behavior only skips the trigger.
        BossBehaviorMecanimBase behavior = (BossBehaviorMecanimBase)bossbase.BossBehavior;
        if (behavior != null)
        {
            behavior.MainAnimator.SetTrigger(triggerName);
        }
        // Without index 2 nothing waits and getCallback is never taken. With it, a routine polls
        // the main animator until that state is current.
        if (sequenceTA_.ContainValue(2, command.Phase)) // 何もセットされていなければwhile内スルー、セットされていたら待ちに。
        {
            string stateName = sequenceTA_.getStringValue(2, command.Phase, "");
            IEnumerator bossMotionCoro = runEventAfterBossMotion(stateName, bossbase);
            FrameTaskMng_.addRoutineTask(bossMotionCoro);
        }
    }
    
    /// <summary>
    /// ボスデコにモーションをさせる.コマンドで指定したステートとインサートイベント待ちをします.
    /// </summary>
    void runBossMotion(CommandData command)
    {
        string stateName = sequenceTA_.getStringValue(1, command.Phase, ""); // モーション名
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase = monsterMng.getBossOrParts(0);
        
        // ボスが見つからなかった最終手段
        if (bossbase == null)
        {
            return;
        }

        // 新しいボスの状態(mecanim)を呼ぶ
        bossbase.GetComponentInChildren<Animator>().Play(stateName);
        string nextStateName = string.Empty;
        if (sequenceTA_.ContainValue(2, command.Phase)) // 何もセットされていなければwhile内スルー、セットされていたら待ちに。
        {
            nextStateName = sequenceTA_.getStringValue(2, command.Phase, "");
            IEnumerator bossMotionCoro = runEventAfterBossMotion(nextStateName, bossbase);
            FrameTaskMng_.addRoutineTask(bossMotionCoro);
        }
    }
    
    /// <summary>
    /// 指定したステートになるまで待ってからコールバックする。
    /// </summary>
    IEnumerator runEventAfterBossMotion(string stateName, BossBase bossbase)
    {
        BossBehaviorMecanimBase behavior = (BossBehaviorMecanimBase)bossbase.BossBehavior;
        // An empty state name ends the routine without calling back. Otherwise layer 0 of
        // MainAnimator is checked every frame until its current state has that name. getCallback
        // is read only then, so it sees whatever row nextCommand_ holds at that moment.
        if (!string.IsNullOrEmpty(stateName))
        {
            while (!behavior.MainAnimator.GetCurrentAnimatorStateInfo(0).IsName(stateName))
            {
                yield return null;
            }
            System.Action callback = getCallback();
            callback();
        }
    }
    
    /// <summary>
    /// ボスデコを位置を変える.
    /// </summary>
    /// <param name="command"></param>
    void runBossMove(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase = monsterMng.getBossOrParts(0);
        if (bossbase == null)
        {
            return;
        }
        float x = sequenceTA_.getFloatValue(1, command.Phase, 0);
        float y = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(3, command.Phase, 0);
        // Indices 1 to 3 are the target position and index 4, read as an int, is the distance
        // moved per frame in world units.
        int speed = sequenceTA_.getIntValue(4, command.Phase, 0);

        Vector3 target = new Vector3(x, y, z);

        IEnumerator bossMoveCoro = runBossMoveCoro(target, speed, bossbase);
        FrameTaskMng_.addRoutineTask(bossMoveCoro);
    }
    /// <summary>
    /// ボスデコを目標地点まで移動させる
    /// </summary>
    IEnumerator runBossMoveCoro(Vector3 target, int speed, BossBase bossBase)
    {
        // targetに指定の大きさでまっすぐ移動
        Vector3 direction = target - bossBase.Position;
        // The first step is applied before the loop, without waiting a frame. The loop keeps
        // stepping while the remaining vector still points the same way as the original direction.
        // Example: from (0,0,0) to (10,0,0) at speed 3 the boss goes to 3, then 6, 9 and 12 on
        // later frames. At 12 the remainder is -2, so the loop ends 2 past the target. A target
        // equal to the start gives a zero direction and calls back at once.
        Vector3 movePiece = direction.normalized * speed;
        Vector3 move = bossBase.Position + movePiece;
        Vector3 distance = target - move;
        bossBase.Position = move;
        // targetより先に進んでいたら超えていないか反対方向ベクトルの符号が-に
        while (Vector3.Dot(direction, distance) > 0)
        {
            move = bossBase.Position + movePiece;
            distance = target - move;
            bossBase.Position = move;
            yield return null;
        }
        System.Action callback = getCallback();
        callback();
    }
    
    /// <summary>
    /// ボスデコを回転させる（目標回転角度地点の方向を見る）
    /// </summary>
    void runBossRotate(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase = monsterMng.getBossOrParts(0);
        if (bossbase == null)
        {
            return;
        }

        float x = sequenceTA_.getFloatValue(1, command.Phase, 0);
        float y = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(3, command.Phase, 0);
        int speed = sequenceTA_.getIntValue(4, command.Phase, 0);

        Vector3 target = new Vector3(x, y, z);

        IEnumerator bossMoveCoro = runBossRotateCoro(target, speed, bossbase);
        FrameTaskMng_.addRoutineTask(bossMoveCoro);
    }
    /// <summary>
    /// ボスデコを回転させる（目標回転角度地点の方向を見る）
    /// </summary>
    IEnumerator runBossRotateCoro(Vector3 target, int speed, BossBase bossBase)
    {
        // 見るべき位置からの角度
        Vector3 dir = target - bossBase.Position;
        // Atan2(x, z) measures the yaw from +Z toward +X, the convention of Unity's Y rotation, so
        // a direction of (1,0,0) gives 90. The constant converts radians to degrees.
        float radToDeg = 57.29578f; // =180 / Math.PI
        float targetDegree = Mathf.Atan2(dir.x, dir.z) * radToDeg;

        Vector3 euler = bossBase.Rotation.eulerAngles;
        // delta:「現在の向きから見たターゲットまでの角度」
        float delta = Mathf.DeltaAngle(euler.y, targetDegree);

        // 1フレーム分の回転（符号に応じて加減）
        float degree = euler.y + Mathf.Sign(delta) * speed;
        // 1フレーム回転した後のターゲットまでの角度
        float delta2 = Mathf.DeltaAngle(degree, targetDegree);
        // Mathf.DeltaAngle keeps each difference within -180 to 180, so the boss turns the short
        // way. The loop continues while the angle to the target has the same sign before and after
        // the next step, and a step that would reach or pass the target is not applied. Example:
        // from 0 toward 90 at speed 30, the rotation is set to 30, then 60. The next step would
        // land on 90, so delta2 is 0 and the loop ends with the boss at 60.
        while (delta * delta2 > 0) // 右回転・左回転を問わずターゲットを通過すると符号が変わる
        {
            // 1フレームで決められた速度を表現
            euler.y = degree;
            delta = Mathf.DeltaAngle(euler.y, targetDegree);
            // 1フレームで決められた速度を表現
            degree = euler.y + Mathf.Sign(delta) * speed;
            delta2 = Mathf.DeltaAngle(degree, targetDegree);

            bossBase.Rotation = Quaternion.Euler(euler);

            yield return null;
        }
        System.Action callback = getCallback();
        callback();
    }

    /// <summary>
    /// ボスデコを回転させる（そのまま正面が見るべき位置の方向を見る）
    /// </summary>
    void runBossRotateMotion(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase = monsterMng.getBossOrParts(0);
        if (bossbase == null)
        {
            return;
        }
        string stateIdLeft = sequenceTA_.getStringValue(1, command.Phase, "");  // 左見るモーションを呼ぶ行為
        string stateIdRight = sequenceTA_.getStringValue(2, command.Phase, ""); // 右見るモーションを呼ぶ行為

        float x = sequenceTA_.getFloatValue(3, command.Phase, 0);  // 見るべき位置
        float y = sequenceTA_.getFloatValue(4, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(5, command.Phase, 0);

        Vector3 target = new Vector3(x, y, z);
        Vector3 dir = target - bossbase.Position;
        float radToDeg = 57.29578f; // =180 / Math.PI
        float targetDegree = Mathf.Atan2(dir.x, dir.z) * radToDeg;

        Vector3 euler = bossbase.Rotation.eulerAngles;
        // delta:「現在の向きから見たターゲットまでの角度」
        float delta = Mathf.DeltaAngle(euler.y, targetDegree);
        string stateName;
        // A positive signed angle plays the right state (index 2), and zero or negative plays the
        // left state (index 1). Only an animation is played: the boss's rotation is not changed
        // and no getCallback delegate is taken.
        if (delta > 0)
        {
            stateName = stateIdRight;
        }
        else
        {
            stateName = stateIdLeft;
        }
        // 新しいボスの状態(mecanim)を呼ぶ
        bossbase.GetComponentInChildren<Animator>().Play(stateName);
    }

    /// <summary>
    /// ボスデコを回転させる（そのまま正面が見るべき位置の方向を見る）old
    /// </summary>
    void runBossRotateMotionOld(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;
        // Index 6 true uses boss or part 1. The chosen state is played through the
        // AnimationController with speed 1 and no callback.
        bool isLeft = sequenceTA_.getBoolValue(6, command.Phase, false);  // Leftかどうか
        BossBase bossbase;
        if (isLeft)
        {
            bossbase = monsterMng.getBossOrParts(1);
        }
        else
        {
            bossbase = monsterMng.getBossOrParts(0);
        }
        if (bossbase == null)
        {
            return;
        }
        string stateIdLeft = sequenceTA_.getStringValue(1, command.Phase, ""); // モーション名
        string stateIdRight = sequenceTA_.getStringValue(2, command.Phase, ""); // モーション名
        
        float x = sequenceTA_.getFloatValue(3, command.Phase, 0);  // 見るべき位置
        float y = sequenceTA_.getFloatValue(4, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(5, command.Phase, 0);

        Vector3 target = new Vector3(x, y, z);
        Vector3 dir = target - bossbase.Position;
        float radToDeg = 57.29578f; // =180 / Math.PI
        float targetDegree = Mathf.Atan2(dir.x, dir.z) * radToDeg;

        Vector3 euler = bossbase.Rotation.eulerAngles;
        // delta:「現在の向きから見たターゲットまでの角度」
        float delta = Mathf.DeltaAngle(euler.y, targetDegree);
        string stateName;
        if (delta > 0)
        {
            stateName = stateIdRight;
        }
        else
        {
            stateName = stateIdLeft;
        }
        // 古いボスの状態(animation)を呼ぶ
        bossbase.AnimationController.play(stateName, 1.0f);
    }
    
    /// <summary>
    /// エピソードで使うボス敵を配置する.
    /// </summary>
    void runBossEpisode(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        string path = sequenceTA_.getStringValue(1, command.Phase, "");
        PoliticMonsterManager monsterMng = map.MonsterManager;
        // The boss is added by path and then fetched back as the main boss. If that returns null,
        // the command ends without placing the boss or calling back.
        monsterMng.addBossInEpisode(path);

        BossBase bossBase = monsterMng.getMainBoss();
        if (bossBase == null)
        {
            return;
        }
        Vector3 pos = new Vector3(
            sequenceTA_.getFloatValue(2, command.Phase, 0),
            sequenceTA_.getFloatValue(3, command.Phase, 0),
            sequenceTA_.getFloatValue(4, command.Phase, 0));

        IEnumerator monsterCoro = runBossEpisodeCoro(bossBase, pos);
        FrameTaskMng_.addRoutineTask(monsterCoro);
    }
    
    /// <summary>
    /// エピソードで使うボス敵を配置する.
    /// </summary>
    public IEnumerator runBossEpisodeCoro(BossBase bossBase_, Vector3 pos)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        PoliticMonsterManager monsterMng = map.MonsterManager;

        // localPosition is set, so indices 2 to 4 are relative to the boss's parent.
        bossBase_.transform.localPosition = pos;
        
        // The episode routine is stepped by hand and null is yielded for each step. Whatever that
        // routine yields is dropped, so every one of its steps lasts exactly one frame. Afterwards
        // the monster manager is cleared before the sequence advances.
        IEnumerator e = bossBase_.BossBehavior.actionInEpisode();
        while (e.MoveNext())
        {
            yield return null;
        }

        monsterMng.clear();

        System.Action callback = getCallback();
        callback();
    }

    /// <summary>
    /// バトルチュートリアルの敵配置.
    /// </summary>
    /// <param name="command"></param>
    void runBattleUnitPut(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        string path = sequenceTA_.getStringValue(1, command.Phase, "");
        float x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(3, command.Phase, 0);
        // Same row layout as UNIT_PUT (path, X, Z with Y 0), but the monster goes through
        // addBattleTutorialMonster.
        Vector3 pos = new Vector3(x, 0, z);

        monsterMng.addBattleTutorialMonster(path, pos);
    }

    /// <summary>
    /// ユニットを全消去する.
    /// </summary>
    /// <param name="command"></param>
    void runUnitClear(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        // Clears through the manager's tutorial-specific clear and does not take getCallback.
        monsterMng.clearForTutorial();
    }
    
    /// <summary>
    /// 指定したスクロールリストのタッチスクロールを切り替える
    /// </summary>
    /// <param name="command"></param>
    void runScrollEnable(CommandData command)
    {
        string name = sequenceTA_.getStringValue(1, command.Phase, "");
        bool enable = sequenceTA_.getBoolValue(2, command.Phase, false);

        // Looks the object up with GameObject.Find only, so the *cache target of
        // getCacheOrHierarchyObj is not accepted here. A found object without a UIScrollList is
        // logged and left alone.
        GameObject gameObj = GameObject.Find(name);
        if (null == gameObj)
        {
            LogError ("InsertEvent Error : Object not found. target name -> " + name);
            return;
        }
        
        UIScrollList scroll = gameObj.GetComponent<UIScrollList>();
        if (null == scroll)
        {
            LogError ("InsertEvent Error : This is not a UIScrollList. target name -> " + name);
            return;
        }

        scroll.touchScroll = enable;
    }
    
    /// <summary>
    /// 指定したボタンのコライダーを切り替える
    /// </summary>
    /// <param name="command"></param>
    void runButtonEnable(CommandData command)
    {
        string name = sequenceTA_.getStringValue(1, command.Phase, "");
        bool enable = sequenceTA_.getBoolValue(2, command.Phase, false);

        GameObject gameObj = GameObject.Find(name);
        if (null == gameObj)
        {
            LogError ("InsertEvent Error : Object not found. target name -> " + name);
            return;
        }

        // An object without a Collider is skipped silently, unlike a missing object, which is
        // logged.
        if (null == gameObj.GetComponent<Collider>())
        {
            return;
        }

        gameObj.GetComponent<Collider>().enabled = enable;
    }

    /// <summary>
    /// UISceneクリア.
    /// </summary>
    /// <param name="command"></param>
    void runUiSceneClear(CommandData command)
    {
        SceneManager scene = ServiceLocator<SceneManager>.Instance;
        // Removes every scene held by SceneManager and does not wait for anything.
        scene.removeAll();
    }

    /// <summary>
    /// マップを入れ替える.
    /// </summary>
    /// <param name="command"></param>
    void runChangeMap(CommandData command)
    {
        // タイプ
        string type = sequenceTA_.getStringValue(1, command.Phase, "");

        PoliticMapLoader loader = ServiceLocator<PoliticMapLoader>.InstanceOrNull;
        if (null == loader){ return; }

        // Every loader call gets fadeFinish as a delegate. It advances the sequence and then
        // raises the mapFadeInFinish UI event, which WAIT_EVENT rows can name.
        System.Action callback = getCallback();
        System.Action fadeFinish = () =>
        {
            callback();
            UiMng_.call(EventIds.mapFadeInFinish_g); 
        };

        switch (type)
        {
        case MapTypes.tutorial_g:
            loader.loadForTutorialBattle(null, fadeFinish);
            break;

        case MapTypes.politic_g:
            loader.loadFromPlayer(UserDataHolder.Own.UserId,
                null, fadeFinish, PoliticMap.MapMode.Edit);
            break;

        case MapTypes.stage_g:

            string stageId = sequenceTA_.getStringValue(2, command.Phase, "");
            // The stage id from index 2 needs at least three underscore-separated parts. For a_b_c
            // the quest type is a and the area id is a_b, while the full a_b_c is kept as the
            // stage id. A quest type rejected by setupByName is logged, but setup and loading
            // continue.
            string[] ids = stageId.Split(new string[] { "_" }, System.StringSplitOptions.None);

            if (3 > ids.Length)
            {
                LogError("InsertEvent Error : StageId format error. id -> " + stageId);
                return;
            }

            string questTypeName = ids[0];
            string stageType = ids[1];
            string stageArea = string.Format("{0}_{1}", questTypeName, stageType);

            PoliticQuestSettings setting = Singleton<PoliticQuestSettings>.Instance;
            if (!setting.setupByName(questTypeName))
            {
                LogError("InsertEvent Error : QuestTypeName not found. questTypeName -> " + questTypeName);
            }
            setting.setAreaId(stageArea, new Hashtable());
            setting.setStageId(stageId);

            loader.loadFromPresetMap(setting, null, fadeFinish);
            break;

        default:
            LogError("InsertEvent Error : MapType not found. type -> " + type);
            break;
        }
    }

    /// <summary>
    /// バトルを開始する.
    /// </summary>
    /// <param name="command"></param>
    void runBattleStart(CommandData command)
    {
        // Mode
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMap.MapMode mode = map.Mode;

        // 政治マップの編集中以外ならバトルへ
        if (mode != PoliticMap.MapMode.Edit)
        {
            // Only outside edit mode: the battle point Use value is set to 3 and the HUD starts
            // the battle. In edit mode the command does nothing.
            UserDataHolder.Own.Status.BattlePoint.Use = 3;
            HudMain.Instance.Battle.startBattle();
        }
    }

    /// <summary>
    /// HUDのレイアウト自動変更の可否を設定する.
    /// </summary>
    void runHudAutoLayout(CommandData command)
    {
        bool enable = sequenceTA_.getBoolValue(1, command.Phase, false);
        // Index 1 is stored in InsertEventParameter.isAutoLayout; nothing in this class reads it
        // back.
        Singleton<InsertEventParameter>.Instance.isAutoLayout = enable;
    }

    /// <summary>
    /// エピソードの名前登録を開始する.
    /// </summary>
    void runNameEdit(CommandData command)
    {
        // 終了時のコールバックを取得します。
        System.Action endCallback = getCallback();
        // 新しいインサートイベントを作ります。
        InsertEventNameFirstEdit nameFirstEdit = new InsertEventNameFirstEdit();
        
        // 新しいインサートイベントを再生し、終了時のコールバックを渡します。
        nameFirstEdit.play(
            string.Empty,
            LayerCntl_.getLayerAnchor(LayerController.LayerName.BalloonLaryer, InsertEventLayer.Anchor.Center),
            endCallback );
    }

    /// <summary>
    /// キャラクターの必殺ムービーを再生する.
    /// </summary>
    void runChrGetMovie(CommandData command)
    {
        string side = sequenceTA_.getStringValue(1, command.Phase, "");
        // Index 1 is a side and index 2 a hero number; the movie routine is parented to the HUD
        // root transform.
        int heroNo = sequenceTA_.getIntValue(2, command.Phase, 0);
        
        System.Action callback = getCallback();

        ChrGetMovie chrMovie = new ChrGetMovie();
        HudRoot hud = ServiceLocator<HudRoot>.Instance;
        FrameTaskMng_.addRoutineTask( chrMovie.chrGetMovie(side, heroNo, hud.transform, 0, 
            ()=>
            {
                // The first delegate hides the foreground layer's centre anchor. The second shows
                // it again and then advances the sequence, so the foreground stays hidden until
                // the second delegate runs.
                LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center).gameObject.SetActive(false);
            },
            ()=>
            {
                LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center).gameObject.SetActive(true);
                callback();
            },
            true ) );
    }

    /// <summary>
    /// ドラッグアニメーションを特定のオブジェクトからオブジェクトまで指を持っていく.
    /// </summary>
    /// <param name="command"></param>
    void runGestureDragObj(CommandData command)
    {
        // Start and target come from indices 3 and 4, and each may be *cache or a slash path. When
        // either is missing, both names are logged and no drag plays.
        string start = sequenceTA_.getStringValue(3, command.Phase, "");
        string target = sequenceTA_.getStringValue(4, command.Phase, "");
        
        GameObject startObj  = getCacheOrHierarchyObj(start);
        GameObject targetObj = getCacheOrHierarchyObj(target);

        if (null == startObj || null == targetObj)
        {
            ServiceLocator<InsertEventManager>.Instance.LogError ("InsertEvent Error : Object not found. start name -> " + start + ", target name -> " + target);
            return;
        }
        
        // アイコン値.
        InsertEventIconController.CommandValue iconValue = new InsertEventIconController.CommandValue();
        iconValue.setGestureDragObjValues(sequenceTA_, command.Phase, startObj, targetObj);

        IconCntl_.playDrag(iconValue);
    }
    
    /// <summary>
    /// 特定のオブジェクトから座標まで指を動かす.
    /// 不安定要素が多いのでじかに指を離す座標を引数に入れた方がよい.
    /// </summary>
    void runGestureDragPos(CommandData command)
    {
        // アイコン値.
        InsertEventIconController.CommandValue iconValue = new InsertEventIconController.CommandValue();
        // Unlike GESTURE_DRAG_OBJ, no objects are resolved here; the icon controller reads the
        // positions from the row itself.
        iconValue.setGestureDragPosValues(sequenceTA_, command.Phase);

        IconCntl_.playDrag(iconValue);
    }

    /// <summary>
    /// 指のモーションを止める.
    /// </summary>
    /// <param name="command"></param>
    void runGestureStop(CommandData command)
    {
        // アイコン値.
        InsertEventIconController.CommandValue iconValue = new InsertEventIconController.CommandValue();
        iconValue.setGestureDragStopValues(sequenceTA_, command.Phase);

        // Stops the finger icon with the values of the row and takes no getCallback.
        IconCntl_.stopFinger(iconValue);
    }
    
    /// <summary>
    /// 指のタップアニメーションを開始する.
    /// </summary>
    /// <param name="command"></param>
    void runGestureSummonTap(CommandData command)
    {
        // アイコン値.
        InsertEventIconController.CommandValue iconValue = new InsertEventIconController.CommandValue();
        iconValue.setGestureSummonTapValues(sequenceTA_, command.Phase);

        // The tap animation gets getCallback's delegate, so a next row with a negative frame waits
        // for it.
        System.Action callback = getCallback();
        IconCntl_.playSummonTap(iconValue, callback);
    }
    
    /// <summary>
    /// グランドメニューを開く.
    /// </summary>
    void runGrandmenu(CommandData command)
    {
        // Index 1 true opens the grand menu; false closes it immediately through CloseNow.
        bool enable = sequenceTA_.getBoolValue(1, command.Phase, false);
        if (enable)
        {
            HudMain.Instance.Generic.GrandMenu.Open();
        }
        else
        {
            HudMain.Instance.Generic.GrandMenu.CloseNow();
        }
    }

    /// <summary>
    /// バトルデッキを表示する.
    /// </summary>
    /// <param name="command"></param>
    void runBattledeckSetup(CommandData command)
    {
        int heroNumber1 = sequenceTA_.getIntValue(1, command.Phase, 0);
        
        // Index 1 is the hero number passed to setupCommandDeck.
        HudMain.Instance.Battle.setupCommandDeck(heroNumber1);
    }
    
    /// <summary>
    /// バトルデッキの制限時間を止める.
    /// </summary>
    void runBattleTimerStop(CommandData command)
    {
        HudMain.Instance.Battle.forceTimerStop();
    }
    
    /// <summary>
    /// ボスのウィーク箇所にフォーカスさせる.
    /// </summary>
    /// <param name="command"></param>
    void runBossWeakAttach(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase boss = monsterMng.getMainBoss();
        if (null != boss)
        {
            // Only the main boss is affected; with no map or no main boss the command does
            // nothing.
            boss.BossBehavior.tutorialWeakFocus();
        }
    }

    /// <summary>
    /// カメラをウィーク箇所に移動する.
    /// </summary>
    void runBossWeakFocus(CommandData command)
    {
        float zoom = sequenceTA_.getFloatValue(1, command.Phase, 0);

        // シーケンサー要件のスケール値をゲーム内スケール値へ変換
        HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
        Configs cfg = ServiceLocator<Configs>.Instance;
        if(null == hud){ return; }
        float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
        zoom = zoom * ScreenZommRatio;
        
        Vector2 offset = Vector2.zero;
        if (sequenceTA_.ContainValue(2, command.Phase))
        {
            offset.x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        }
        if (sequenceTA_.ContainValue(3, command.Phase))
        {
            offset.y = sequenceTA_.getFloatValue(3, command.Phase, 0);
        }
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        // The zoom at index 1 is always applied here, and the optional offsets at indices 2 and 3
        // are added to the weak node's X and Z. A missing HUD, map, boss with a weak point or
        // current weak node ends the command silently.
        BossBase bossbase = monsterMng.getHasWeakPointBassBase();
        
        if (null == bossbase){ return; }
        PoliticMonsterTargetNode node = bossbase.BossBehavior.getNowWeakNode();
        
        if (null == node){ return; }
        Vector2 point = new Vector2(node.WorldPosition.x + offset.x, node.WorldPosition.z + offset.y);
        map.MapCamera.focusXZ(point, zoom, true);
    }

    /// <summary>
    /// ボスの無敵を解除/切り替え.
    /// </summary>
    void runBossInvincible(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        bool enable = sequenceTA_.getBoolValue(1, command.Phase, false);
        // Index 1 is passed to switchBossInvincible as its on/off value.
        monsterMng.switchBossInvincible(enable);
    }
    
    /// <summary>
    /// チュートリアルのガイドとして弱点を見るモードにするボタンを配置する.
    /// </summary>
    /// <param name="command"></param>
    void runWeakGuideButton(CommandData command)
    {
        // createButton takes x, y, width and height from indices 1 to 4 and places the button on
        // the UI mask layer. A tap makes the monster manager guide to the boss's weak point, then
        // raises a UI event named after the button, which a WAIT_EVENT row can wait on.
        UIButton newButton = createButton(command, weakGuideButtonName_, 
            LayerCntl_.getLayerAnchor(LayerController.LayerName.UiMaskLayer, InsertEventLayer.Anchor.Center) );
        HudUtil.setButtonDelegate(newButton, "nt_sys_001", ()=>
        {
            PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
            if (null == map){ return; }
            PoliticMonsterManager monsterMng = map.MonsterManager;

            monsterMng.guideBossWeakPoint();
            UiMng_.call(weakGuideButtonName_);
        },
        false);
    }
    
    /// <summary>
    /// 今までに生成したボタンを削除する.
    /// </summary>
    void runButtonClear(CommandData command)
    {
        // Object.Destroy is carried out at the end of the frame, but the list is emptied at once,
        // so the buttons made so far are no longer tracked.
        for (int i = 0; i < createButtonList_.Count; i++)
        {
            Object.Destroy(createButtonList_[i].gameObject);
        }

        createButtonList_.Clear();
    }

    /// <summary>
    /// バトルを一時中断する.
    /// </summary>
    void runBattlePause(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMapBattle battle = map.Battle;
        // Pauses the map's battle object; with no map the command does nothing. BATTLE_RESUME
        // below is the counterpart.
        battle.pause();
    }
    
    /// <summary>
    /// バトルを再開する.
    /// </summary>
    void runBattleResume(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMapBattle battle = map.Battle;
        battle.resume();
    }
    
    /// <summary>
    /// 報酬をすべて獲得状態にします。
    /// </summary>
    void runRewardGetAll(CommandData command)
    {
        // Calls forceAllPayOut on the reward processor singleton; nothing is read from the row.
        Singleton<PoliticBattleRewardDistributeProcessor>.Instance.forceAllPayOut();
    }

    /// <summary>
    /// ボタンが押されたらユニットを生成するイベントを動かす.
    /// </summary>
    void runUnitPutButton(CommandData command)
    {
        UIButton newButton = createButton(command, unitPutButtonName_, 
            LayerCntl_.getLayerAnchor(LayerController.LayerName.UiMaskLayer, InsertEventLayer.Anchor.Center) );

        // The raw input delegate is used instead of setButtonDelegate so the tap position can be
        // passed on; see onUnitPutButtonInput.
        newButton.SetInputDelegate(onUnitPutButtonInput);
    }

    /// <summary>
    /// 建物にフォーカスを当てる処理.
    /// </summary>
    /// <param name="command"></param>
    void runBuildingFocus(CommandData command)
    {
        string buildingId = sequenceTA_.getStringValue(1, command.Phase, "");
        int upgradeType = sequenceTA_.getIntValue(2, command.Phase, 0);

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticBuildingManager buildingMng = map.BuildingManager;
        System.Collections.Generic.IList<PoliticBuilding> list = buildingMng.getByBuildingId(buildingId);
        PoliticBuilding targetBuilding = null;
        // The loop assigns each building in turn and stops at the first that fits index 2. 0 takes
        // the first building, a negative value takes the first one that is upgrading, and a
        // positive value takes the first one that is not. When none fits, the last building in the
        // list stays selected. An empty list leaves null and nothing is focused.
        for (int i = 0; i < list.Count; i++)
        {
            targetBuilding = list[i];
            bool isNowUpgrading = targetBuilding.IsNowUpgrading;
            // 条件が【0なら検索しない】負なら条件は【アップグレード中とfalseか、falseとfalse】
            // 正なら条件は【falseとtrueか、アップグレード中とtrue】
            if (upgradeType == 0
                || (upgradeType < 0 && isNowUpgrading != false)
                || (upgradeType > 0 && isNowUpgrading == false))
            {
                break;
            }
        }

        if (null != targetBuilding)
        {
            PoliticMapEdit edit = map.Edit;
            edit.focus(targetBuilding);
        }
    }

    /// <summary>
    /// フォーカスを当てることを解除する.
    /// </summary>
    void runBuildingUnfocus(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }

        // Clears the edit-mode focus without checking the map mode, unlike SET_MAP_UNFOCUS.
        map.Edit.unfocus();
    }

    /// <summary>
    /// 建物の上に浮かぶボタンを非表示にする処理.
    /// </summary>
    /// <param name="command"></param>
    void runBuildingMenuClear(CommandData command)
    {
        // Clears the building event buttons through the HUD, whatever mode the map is in.
        HudMain.Instance.BldgEventMenu.clearButtons();
    }
    /// <summary>
    /// bgmを自動で操作するかどうかを設定する.
    /// </summary>
    void runAutoBgm(CommandData command)
    {
        bool canOperate = sequenceTA_.getBoolValue(1, command.Phase, false);

        // Index 1 is stored as CanOperateBgm on the sound player.
        ServiceLocator<SoundPlayer>.Instance.CanOperateBgm = canOperate;
    }
    
    /// <summary>
    /// bgmを再生する.
    /// </summary>
    void runBgmPlay(CommandData command)
    {
        string soundId = sequenceTA_.getStringValue(1, command.Phase, "");
        float fadeSec = sequenceTA_.getFloatValue(2, command.Phase, 0.0f);
        bool common = sequenceTA_.getBoolValue(3, command.Phase, false);

        // Index 1 is the sound id, index 2 a fade time and index 3 a flag passed through as
        // common. -1 and null are passed as they stand.
        ServiceLocator<SoundPlayer>.Instance.forceBgmPlayWithPointLoop(soundId, fadeSec, -1.0f, common, null);
    }
    
    /// <summary>
    /// bgmを停止する.
    /// </summary>
    void runBgmStop(CommandData command)
    {
        float fadeSec = sequenceTA_.getFloatValue(1, command.Phase, 0.0f);

        // Index 1 is the fade time passed to forceBgmStopWWW.
        ServiceLocator<SoundPlayer>.Instance.forceBgmStopWWW(fadeSec);
    }
    
    /// <summary>
    /// 設定に応じたbgmを再生する.
    /// </summary>
    void runBgmNest(CommandData commandActionDict_)
    {
        // The parameter is named commandActionDict_ and hides the field inside this method;
        // neither one is used here.
        ServiceLocator<Configs>.Instance.playSettingBgm();
    }
    
    /// <summary>
    /// jingleを再生する.
    /// </summary>
    void runJinglePlay(CommandData command)
    {
        string soundId = sequenceTA_.getStringValue(1, command.Phase, "");
        float fadeSec = sequenceTA_.getFloatValue(2, command.Phase, 0.0f);
        bool cut = sequenceTA_.getBoolValue(3, command.Phase, false);
        int loopCount = sequenceTA_.getIntValue(4, command.Phase, 0);
        // Index 1 is the sound id, 2 a fade time, 3 a cut flag and 4 a loop count, passed on with
        // -1 as the third argument.
        ServiceLocator<SoundPlayer>.Instance.forceJingPlay(soundId, fadeSec, -1.0f, cut, loopCount);
    }
    
    /// <summary>
    /// seを再生する.
    /// </summary>
    void runSePlay(CommandData command)
    {
        string soundId = sequenceTA_.getStringValue(1, command.Phase, "");
        ServiceLocator<SoundPlayer>.Instance.sePlay(soundId);
    }
    
    /// <summary>
    /// seを再生する.
    /// </summary>
    void runSeStreamPlay(CommandData command)
    {
        string soundId = sequenceTA_.getStringValue(1, command.Phase, "");
        ServiceLocator<SoundPlayer>.Instance.sePlayWithStream(soundId);
    }
    
    /// <summary>
    /// テクスチャを表示する.
    /// </summary>
    void runTexture(CommandData command)
    {
        string fileName = sequenceTA_.getStringValue(1, command.Phase, "");
        float posX = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float posY = sequenceTA_.getFloatValue(3, command.Phase, 0);
        float posZ = sequenceTA_.getFloatValue(4, command.Phase, 0);
        float scale = sequenceTA_.getFloatValue(5, command.Phase, 0);

        // Indices 2 to 4 are the local position and 5 the scale under the foreground layer's
        // centre anchor. A texture named with _mask appended becomes the mask when it exists;
        // otherwise the texture masks itself.
        Texture2D texture = insertEventMng_.getResource<Texture2D>(fileName);
        if (null == texture)
        {
            LogError ("InsertEvent Error : Texture not found. filename : " + fileName);
            return;
        }
        
        Texture2D mask = insertEventMng_.getResource<Texture2D>(fileName + "_mask");
        if (null == mask)
        {
            mask = texture;
        }

        SimpleSprite sprite = new GameObject("insertEventSprite_" + command.Phase).AddComponent<SimpleSprite>();
        sprite.gameObject.transform.parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center);
        sprite.gameObject.transform.localPosition = new Vector3(posX, posY, posZ);
        sprite.gameObject.transform.localScale = new Vector3(scale, scale, 1);

        MeshRenderer renderer = sprite.GetComponent<MeshRenderer>();
        if (null == renderer)
        {
            return;
        }

        // A new Material copied from insertEventSpriteMaterial is made for each sprite, so each
        // sprite keeps its own pair of textures.
        Material targetMaterial = new Material(insertEventMng_.getResource<Material>("insertEventSpriteMaterial"));
        targetMaterial.SetColor("_Color", Color.white);
        targetMaterial.name = texture.name;
        renderer.material = targetMaterial;
        targetMaterial.SetTexture("_MaskTex", mask);
        targetMaterial.SetTexture("_MainTex", texture);
        renderer.sharedMaterial = targetMaterial;
        
        sprite.pixelPerfect = false;
        sprite.autoResize = false;
        sprite.anchor = SpriteRoot.ANCHOR_METHOD.MIDDLE_CENTER;

        // The sprite is set up at the texture's pixel width and height, with pixel-perfect and
        // auto-resize off. Only the transform scale from index 5 changes its size.
        Vector2 textureSize = new Vector2(texture.width, texture.height);

        Vector2 supposedTextureSize = textureSize;
        Vector2 renderSize = textureSize;
        sprite.supposedTextureSize = supposedTextureSize;
        sprite.Setup(textureSize.x, textureSize.y, new Vector2(0, textureSize.y), renderSize, renderer.material);

        // Sprites are keyed by the phase of their TEXTURE row, and TEX_REMOVE refers to them by
        // that number. Dictionary.Add throws when the key is already present, so running the same
        // TEXTURE row again before removing its sprite ends in an exception that runCommand logs.
        createSpriteDict_.Add(command.Phase, sprite);
    }

    void runTexRemove(CommandData command)
    {
        // Index 1 is the phase number of the TEXTURE row whose sprite should go; an unknown number
        // does nothing.
        int phase = sequenceTA_.getIntValue(1, command.Phase, 0);
        if (createSpriteDict_.ContainsKey(phase))
        {
            SimpleSprite sprite = createSpriteDict_[phase];
            Object.Destroy(sprite.gameObject);
            createSpriteDict_.Remove(phase);
        }
    }
    
    /// <summary>
    /// テクスチャをクリアする.
    /// </summary>
    void runTexClear(CommandData command)
    {
        clearSprite();
    }
    
    /// <summary>
    /// すべての音声を停止する.
    /// </summary>
    void runVoiceAllStop(CommandData command)
    {
        ServiceLocator<SoundPlayer>.Instance.voiceStopAll();
    }
    
    /// <summary>
    /// パーティクルを表示する.
    /// </summary>
    void runParticle(CommandData command)
    {
        string fileName = sequenceTA_.getStringValue(1, command.Phase, "");
        float posX = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float posY = sequenceTA_.getFloatValue(3, command.Phase, 0);
        float posZ = sequenceTA_.getFloatValue(4, command.Phase, 0);
        float scale = sequenceTA_.getFloatValue(5, command.Phase, 0);

        // The particle name in index 1 gets .bin appended, and the scale in index 5 is applied
        // equally to all three axes.
        fileName += ".bin";

        Vector3 pos = new Vector3(posX, posY, posZ);
        Vector3 sc = new Vector3(scale, scale, scale);
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        map.ParticlePlayer.play(fileName, pos, sc, Color.white);
    }

    /// <summary>
    /// HUDのレイアウトをStackをクリアしてから再設定する.
    /// </summary>
    void runHudLayoutRefresh(CommandData command)
    {
        string layoutName = sequenceTA_.getStringValue(1, command.Phase, "");

        System.Action callback = getCallback();
        HudMain hudMain = HudMain.Instance;
        // Clears the layout stack and the Android back-key actions before pushing the new layout.
        // Unlike HUD_LAYOUT, any layout end event advances the sequence, without checking IsEnd.
        hudMain.clearLayout();
        hudMain.clearAndroidBackKeyAction();
        hudMain.pushLayout(layoutName, (HudLayoutSwitcher.LayoutEndEvent evt)=>
                {
                    callback();
                });
    }

    /// <summary>
    /// スペシャルテキストを再生する.
    /// </summary>
    void runSpecialText(CommandData command)
    {
        string id = sequenceTA_.getStringValue(1, command.Phase, "");
        // Index 1 is a message id resolved through MessageTableAccessor. Indices 2 to 5 are passed
        // to play in order as character count, duration, seconds and Z position.
        int charCount = sequenceTA_.getIntValue(2, command.Phase, 0);
        float duration = sequenceTA_.getFloatValue(3, command.Phase, 0);
        float sec = sequenceTA_.getFloatValue(4, command.Phase, 0);
        float posZ = sequenceTA_.getFloatValue(5, command.Phase, 0);

        MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
        string str = mta.getMessage(id);

        specialText_.play(str, charCount, duration, sec, posZ, getCallback());
    }

    /// <summary>
    /// スペシャルテキストを削除する.
    /// </summary>
    void runSpcialTextClear(CommandData command)
    {
        specialText_.clear();
    }

    /// <summary>
    /// フェードイン.
    /// </summary>
    void runFadeIn(CommandData command)
    {
        // Index 1 is the fade time in seconds. The white mask is shown and its alpha goes from 1
        // to 0. When the fade ends, the mask is hidden first and only then is the sequence
        // advanced.
        float time = sequenceTA_.getFloatValue(1, command.Phase, 0);

        System.Action callback = getCallback();
        System.Action fadeFinish = ()=>
        {
            fadeMask_.gameObject.SetActive(false);
            callback();
        };

        fadeMask_.gameObject.SetActive(true);
        fadeMask_.Color = Color.white;
        IEnumerator routine = fadeRoutine(1.0f, 0.0f, time, fadeFinish);
        FrameTaskMng_.addRoutineTask(routine);
    }

    /// <summary>
    /// フェードアウト.
    /// </summary>
    void runFadeOut(CommandData command)
    {
        float time = sequenceTA_.getFloatValue(1, command.Phase, 0);

        fadeMask_.gameObject.SetActive(true);
        fadeMask_.Color = Color.white;
        // Alpha goes from 0 to 1, and the mask stays active and opaque white until a FADE_IN hides
        // it.
        IEnumerator routine = fadeRoutine(0.0f, 1.0f, time, getCallback());
        FrameTaskMng_.addRoutineTask(routine);
    }
    
    /// <summary>
    /// スライド背景を再生する.
    /// </summary>
    void runPlaySlideBg(CommandData command)
    {
        string name = sequenceTA_.getStringValue(1, command.Phase, "");

        // A previous slide background is destroyed first, so only one exists under the character
        // layer.
        if (null != slideBgObj_)
        {
            Object.Destroy(slideBgObj_);
        }

        GameObject prefab = getResource<GameObject>(name);
        slideBgObj_ = Object.Instantiate(prefab) as GameObject;
        slideBgObj_.transform.parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.ChrLayer, InsertEventLayer.Anchor.Center);
        slideBgObj_.transform.localPosition = Vector3.zero;

        HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
        if(null == hudRoot){ return; }
        float width = hudRoot.ScreenWidthHalf * 2;
        float height = hudRoot.ScreenHeightHalf * 2;
        float aspect = height;
        // The main camera's orthographic size becomes 1024 divided by the screen width, times the
        // screen height, halved. For a 1136 by 640 screen that is about 0.901 × 640 / 2 ≈ 288.5.
        // The previous size is saved so REMOVE_SLIDE_BG can restore it.
        float scale =  (1024 / width) * aspect / 2;
        orthographicSize_ = Camera.main.orthographicSize;
        Camera.main.orthographicSize = scale;
    }
    
    /// <summary>
    /// スライド背景を削除する.
    /// </summary>
    void runRemoveSlideBg(CommandData command)
    {
        // Restores the orthographic size saved by PLAY_SLIDE_BG and destroys the background
        // object.
        Camera.main.orthographicSize = orthographicSize_;
        Object.Destroy(slideBgObj_);
    }
    
    /// <summary>
    /// スキップボタンを再生する.
    /// </summary>
    void runSkipButton(CommandData command)
    {
        HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
        if(null == hudRoot){ return; }

        GameObject target = new GameObject(skipButtonName_);
        target.transform.parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center);
        // The position comes from the main camera's view: x is the half-width minus 50, and y is
        // the bottom edge plus 15. With orthographic size 320 and aspect 1.775 this gives (518,
        // -305).
        target.transform.localPosition = 
            new Vector3(Camera.main.orthographicSize * Camera.main.aspect - 50, -Camera.main.orthographicSize + 15, -1);
        UIButton newButton = target.AddComponent<BTButton>();
        newButton.SetSize(300, 90);
        newButton.CalcSize();
        // The button is tracked in createButtonList_, so BUTTON_CLEAR, or a tap on the button
        // itself, destroys it.
        createButtonList_.Add(newButton);

        GameObject prefab = getResource<GameObject>("nestFont");
        GameObject targetText = Object.Instantiate(prefab) as GameObject;
        targetText.transform.parent = newButton.transform;
        targetText.transform.localPosition = Vector3.zero;
        SpriteText text = targetText.GetComponent<SpriteText>();
        text.Text = Singleton<MessageTableAccessor>.Instance.getMessage(@"SystemMsg_Skip");

        // コールバック
        HudUtil.setButtonDelegate(newButton, "nt_sys_000", ()=>
        {
            // A tap raises the skip UI event, which a SKIP_EVENT row can listen for, and then
            // destroys every created button. runButtonClear does not read its argument, so null is
            // accepted.
            UiMng_.call("skip");
            runButtonClear(null);
        },
        false);
    }

    /// <summary>
    /// マップの操作の有効/無効を切り替えます.
    /// </summary>
    void runMapActive(CommandData command)
    {
        bool isActive = sequenceTA_.getBoolValue(1, command.Phase, false);

        if(isActive)
        {
            // Index 1 true calls the HUD's default scene-end callback, and false calls its
            // scene-start callback.
            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
        }
        else
        {
            HudMain.Instance.CallbackHolder.SceneStartCallback();
        }
    }

    /// <summary>
    /// ユニットワールドのユニットを追うカメラを有効にする.
    /// </summary>
    void runCameraChaseUnit(CommandData command)
    {
        float zoom = sequenceTA_.getFloatValue(1, command.Phase, 0);

        // シーケンサー要件のスケール値をゲーム内スケール値へ変換
        HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
        Configs cfg = ServiceLocator<Configs>.Instance;
        if(null == hud){ return; }
        float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
        zoom = zoom * ScreenZommRatio;
        
        // The routine first waits until an offense monster exists and then follows the first one
        // in the list.
        IEnumerator routine = cameraChaseOffeseUnit(zoom);
        FrameTaskMng_.addRoutineTask(routine);
    }
    
    /// <summary>
    /// ユニットワールドのボス敵を追うカメラを有効にする.
    /// </summary>
    void runCameraChaseBoss(CommandData command)
    {
        float zoom = sequenceTA_.getFloatValue(1, command.Phase, 0);

        // シーケンサー要件のスケール値をゲーム内スケール値へ変換
        HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
        Configs cfg = ServiceLocator<Configs>.Instance;
        if(null == hud){ return; }
        float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
        zoom = zoom * ScreenZommRatio;
        
        Vector2 offset = Vector2.zero;
        if (sequenceTA_.ContainValue(2, command.Phase))
        {
            offset.x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        }
        if (sequenceTA_.ContainValue(3, command.Phase))
        {
            offset.y = sequenceTA_.getFloatValue(3, command.Phase, 0);
        }
        
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase = monsterMng.getMainBoss();
        if (null == bossbase)
        {
            return;
        }

        // nextCommand_.Frame is read here. A positive value limits the chase to that many frames
        // in seconds, so the following ends around when the next row starts; otherwise the camera
        // follows until the boss is dead. When this is the last row, nextCommand_ is null and this
        // line throws, which runCommand logs.
        IEnumerator routine =cameraChaseUnit(bossbase, offset, zoom, nextCommand_.Frame);
        FrameTaskMng_.addRoutineTask(routine);
    }
    
    /// <summary>
    /// ノアの見た目を操作する.
    /// </summary>
    void runNoahVisible(CommandData command)
    {
        bool state = sequenceTA_.getBoolValue(1, command.Phase, false);
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticBuildingManager building = map.BuildingManager;
        // Both MagicMaker levels are null-checked; when either is missing, the command does
        // nothing.
        if (null != building.MagicMaker && null != building.MagicMaker.MagicMaker)
        {
            building.MagicMaker.MagicMaker.IsLaborsRender = state;
        }
    }

    /// <summary>
    /// 引継ぎボタンを表示する.
    /// </summary>
    void runDataTransBtn(CommandData command)
    {
        GameObject topGo = getResource<GameObject>("dataTransferButton");
        GameObject selectTopGo = Object.Instantiate(topGo) as GameObject;

        Transform parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.TopLeft);
        selectTopGo.transform.parent = parent;

        // The button is placed at a fixed local position under the foreground layer's top-left
        // anchor. Each tap starts another dataTransfer routine.
        selectTopGo.transform.localPosition = new Vector3(-426, 264, -1);

        dataTransBtn_ = selectTopGo.GetComponent<PoliticHudFuncBtn>();
        
        HudUtil.setButtonDelegate(dataTransBtn_.Button, "nt_sys_000", ()=>
        {
            FrameTaskMng_.addRoutineTask(dataTransfer());
        },
        false);
    }
    
    /// <summary>
    /// 引継ぎボタンを破棄する.
    /// </summary>
    void runDataTransBtnClear(CommandData command)
    {
        if (null != dataTransBtn_)
        {
            // Destroys the button object when one was created; calling it without a prior
            // DATA_TRANS_BTN does nothing.
            Object.Destroy(dataTransBtn_.gameObject);
        }
    }
    
    /// <summary>
    /// テキストウィンドウを出す.
    /// </summary>
    void runTextWindow(CommandData command)
    {
        string titleID = sequenceTA_.getStringValue(1, command.Phase, "");
        string messageID = sequenceTA_.getStringValue(2, command.Phase, "");

        MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
        string title = mta.getMessage(titleID);
        string message = mta.getMessage(messageID);
        Transform parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.BalloonLaryer, InsertEventLayer.Anchor.Center);

        System.Action callback = getCallback();
        // The window's single button shows the WindowMsg_OK message; the window sits at depth -10
        // under the balloon layer's centre anchor. Its close delegate advances the sequence.
        commonWindow.pushOneButtonWindow(title, message, mta.getMessage("WindowMsg_OK"), null,
            (hash)=>
            {
                callback();
            }, -10, parent);
    }
    
    /// <summary>
    /// モンスターアイテムをキャッシュして、以降はキャッシュ対象にできます.
    /// </summary>
    void runCacheMonsItem(CommandData command)
    {
        string targetId = sequenceTA_.getStringValue(1, command.Phase, "");
        int matchNum = sequenceTA_.getIntValue(2, command.Phase, 0);

        string format = "summonMonsterScrollItem_{0}";
        GameObject target = null;
        int index = 0;
        int matchCount = 0;
        // Objects are searched as summonMonsterScrollItem_0, _1 and so on, and the scan stops at
        // the first index with no object, so a gap hides later items. Index 2 picks the nth item
        // whose monster id equals index 1: with 2, the second match is cached. A value of 0 or
        // less takes the first match.
        while (true)
        {
            GameObject item = getHierarchyObj(StringUtil.format(format, index));
            if (null == item)
            {
                break;
            }
            index++;
            
            SummonMonsterScrollItem scroll = item.GetComponent<SummonMonsterScrollItem>();
            if (null == scroll)
            {
                continue;
            }

            if (targetId == scroll.Status.MonsterId)
            {
                matchCount++;
                if (matchNum <= matchCount)
                {
                    target = item;
                    break;
                }
            }
        }

        if (null == target)
        {
            LogError ("InsertEvent Error : Target monster item not found");
            return;
        }

        // Later commands reach this object by passing *cache as the target name; reset sets it
        // back to null.
        cacheFindGo_ = target;
    }

    /// <summary>
    /// 建物をキャッシュして、以降はキャッシュ対象にできます.
    /// </summary>
    void runCacheBuilding(CommandData command)
    {
        string buildingId = sequenceTA_.getStringValue(1, command.Phase, "");
        int upgradeType = sequenceTA_.getIntValue(2, command.Phase, 0);

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticBuildingManager buildingMng = map.BuildingManager;
        System.Collections.Generic.IList<PoliticBuilding> list = buildingMng.getByBuildingId(buildingId);
        PoliticBuilding targetBuilding = null;
        // Same selection rule as BUILDING_FOCUS: stop at the first building that fits the upgrade
        // condition in index 2, or keep the last one.
        for (int i = 0; i < list.Count; i++)
        {
            targetBuilding = list[i];
            bool isNowUpgrading = targetBuilding.IsNowUpgrading;
            // 条件が【0なら検索しない】負なら条件は【アップグレード中とfalseか、falseとfalse】
            // 正なら条件は【falseとtrueか、アップグレード中とtrue】
            if (upgradeType == 0
                || (upgradeType < 0 && isNowUpgrading != false)
                || (upgradeType > 0 && isNowUpgrading == false))
            {
                break;
            }
        }

        // A null result, when no building has the id, is stored as well; the commands that read
        // the cache then log and stop.
        buildingCache_ = targetBuilding;
    }
    
    /// <summary>
    /// Requires CACHE_BUILDING to have run. The button takes its layout from indices 1 to 4 on the
    /// UI mask layer, and a tap focuses the cached building.
    /// </summary>
    void runBuildingFocusButton(CommandData command)
    {
        // キャッシュがないなら
        if (null == buildingCache_)
        {
            LogError ("InsertEvent Error : Nothing cache building");
            return;
        }

        Transform target = LayerCntl_.getLayerAnchor(LayerController.LayerName.UiMaskLayer, InsertEventLayer.Anchor.Center);
        UIButton newButton = createButton(command, buildingFocusButtonName_, target);

        newButton.SetInputDelegate(onBuildingFocusButtonInput);
    }
    
    /// <summary>
    /// Focuses the building stored by CACHE_BUILDING in map edit without a button or tap.
    /// </summary>
    void runBuildingFocusCache(CommandData command)
    {
        // キャッシュがなければ
        if (null == buildingCache_)
        {
            LogError ("InsertEvent Error : Nothing cache building");
            return;
        }

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMapEdit edit = map.Edit;
        edit.focus(buildingCache_);
    }
    
    /// <summary>
    /// ボス敵にカメラフォーカスを移します。
    /// </summary>
    void runCameraFocusBoss(CommandData command)
    {
        float zoom = sequenceTA_.getFloatValue(1, command.Phase, 0);

        // シーケンサー要件のスケール値をゲーム内スケール値へ変換
        HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
        Configs cfg = ServiceLocator<Configs>.Instance;
        if(null == hud){ return; }
        float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf * 2f);
        zoom = zoom * ScreenZommRatio;
        
        Vector2 offset = Vector2.zero;
        if (sequenceTA_.ContainValue(2, command.Phase))
        {
            offset.x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        }
        if (sequenceTA_.ContainValue(3, command.Phase))
        {
            offset.y = sequenceTA_.getFloatValue(3, command.Phase, 0);
        }
        
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        BossBase bossbase;
        // Index 4, when present, chooses the boss or part index; otherwise 0 is used.
        if (sequenceTA_.ContainValue(4, command.Phase))
        {
            bossbase = monsterMng.getBossOrParts(sequenceTA_.getIntValue(4, command.Phase, 0));
        }
        else
        {
            bossbase = monsterMng.getBossOrParts(0);
        }
        
        if (null == bossbase)
        {
            return;
        }

        Vector2 pos = Vector2.zero;
        // The offsets from indices 2 and 3 are added to the boss's X and Z, and the zoom from
        // index 1 is always applied.
        pos.x = bossbase.Position.x + offset.x;
        pos.y = bossbase.Position.z + offset.y;

        map.MapCamera.focusXZ(pos, zoom, true);
    }
    
    /// <summary>
    /// 建物にカメラフォーカスを移します。
    /// </summary>
    void runCameraFocusBuildingCache(CommandData command)
    {
        // キャッシュがなければ
        if (null == buildingCache_)
        {
            LogError ("InsertEvent Error : Nothing cache building");
            return;
        }

        // The zoom at index 1 is optional here. When it is absent, zoom stays -1 and the camera
        // moves without changing zoom.
        float zoom = -1;
        if (sequenceTA_.ContainValue(1, command.Phase))
        {
            zoom = sequenceTA_.getFloatValue(1, command.Phase, 0);

            // シーケンサー要件のスケール値をゲーム内スケール値へ変換
            HudRoot hud = ServiceLocator<HudRoot>.InstanceOrNull;
            Configs cfg = ServiceLocator<Configs>.Instance;
            if (null == hud) { return; }
            float ScreenZommRatio = cfg.screenWidth_ / (hud.ScreenWidthHalf*2f);
            zoom = zoom * ScreenZommRatio;
        }

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        
        
        Vector2 pos = new Vector2(buildingCache_.Position.x, buildingCache_.Position.z);
        if(0 > zoom)
        {
            map.MapCamera.focusXZ(pos, true);
        }
        else
        {
            map.MapCamera.focusXZ(pos, zoom, true);
        }
    }

    /// <summary>
    /// リセット.
    /// </summary>
    void runReset(CommandData command)
    {
        // Runs the same reset as the public method, in the middle of the sequence. Delays and
        // callbacks queued before this row are dropped.
        reset();
    }
    
    /// <summary>
    /// 入力制御切換え.
    /// </summary>
    void runInputEnable(CommandData command)
    {
        // Index 1 is a string passed to the input manager and index 2 the enable flag.
        InputMng_.setInputEneble(
            sequenceTA_.getStringValue(1, command.Phase, ""),
            sequenceTA_.getBoolValue(2, command.Phase, false));
    }
    
    /// <summary>
    /// ウェイト.
    /// </summary>
    void runWait(CommandData command)
    {}
    
    /// <summary>
    /// STRING_VALUEに一致したイベント終了を次のフェーズにします
    /// </summary>
    void runWaitEvent(InsertEventSequencer.CommandData command)
    {
        // Index 1 names a UI event, and getCallback's delegate is registered for it. With a
        // negative frame on the next row, the sequence waits until something calls UiMng_.call
        // with that name, such as the buttons this class creates.
        string uiEventName = sequenceTA_.getStringValue(1, command.Phase, "");

        System.Action callback = getCallback();
        UiMng_.addCallback(uiEventName, callback);
    }

    /// <summary>
    /// スキップイベント.
    /// </summary>
    void runSkipEvent(CommandData command)
    {
        // Pending frame tasks and input tasks are dropped immediately when this row runs, not when
        // the skip event arrives.
        FrameTaskMng_.clearTask();
        InputMng_.clearTask();
        
        string uiEventName = sequenceTA_.getStringValue(1, command.Phase, "");
        int targetPhase = sequenceTA_.getIntValue(2, command.Phase, 0);

        // The target phase is checked against sequenceTA_.Count only for logging; the callback is
        // registered either way.
        if(sequenceTA_.Count < targetPhase)
        {
            LogError ("InsertEvent Error : index out of range. target -> " + targetPhase);
        }

        System.Action callback = ()=>
        {
            // When the UI event arrives, phase_ and nextCommand_ are set to the target row and
            // forwardCommand runs it at once, whatever that row's own frame is. Example: target 40
            // makes row 40 the held row, and callCommand runs it and loads row 41.
            phase_ = targetPhase;
            nextCommand_ = getCommandData(phase_);
            forwardCommand();
        };

        UiMng_.addCallback(uiEventName, callback);
    }
    
    /// <summary>
    /// チュートリアルモードかどうかを切り替える.
    /// </summary>
    void runTutorialMode(CommandData command)
    {
        bool isTutorial = sequenceTA_.getBoolValue(1, command.Phase, false);
        // Index 1 is stored as InsertEventParameter.isTutorialMode; nothing in this class reads it
        // back.
        Singleton<InsertEventParameter>.Instance.isTutorialMode = isTutorial;
    }
    
    /// <summary>
    /// スペシャル修理させる.
    /// </summary>
    void runFreeFinishUpgrade(CommandData command)
    {
        bool isFree = sequenceTA_.getBoolValue(1, command.Phase, false);
        // Index 1 is stored as InsertEventParameter.isFreeFinishUpgrade; nothing in this class
        // reads it back.
        Singleton<InsertEventParameter>.Instance.isFreeFinishUpgrade = isFree;
    }
    
    /// <summary>
    /// 指定したオブジェクトが存在すれば指定したフェーズへジャンプする
    /// </summary>
    /// <param name="command"></param>
    void runIfFindObj(CommandData command)
    {
        string hierarchy = sequenceTA_.getStringValue(1, command.Phase, "");
        bool condition = sequenceTA_.getBoolValue(2, command.Phase, false);
        int jumpPhase = sequenceTA_.getIntValue(3, command.Phase, 0);

        GameObject targetObj = GameObject.Find(hierarchy);

        // The jump is taken when whether the object exists differs from index 2. With index 2
        // false, it jumps when the object is found; with true, it jumps when the object is
        // missing. Otherwise the command does nothing and the sequence continues by the next row's
        // frame.
        if( (null != targetObj) != condition )
        {
            // The jump runs inside this command: callCommand runs row jumpPhase, and
            // forwardCommand continues from there. When it returns, the outer forwardCommand loop
            // resumes with whatever nextCommand_ the jump left behind.
            phase_ = jumpPhase;
            nextCommand_ = getCommandData(phase_);
            forwardCommand();
        }
    }

    /// <summary>
    /// 初めての読み込みかどうかで分岐.
    /// </summary>
    void runIfFirstEvent(CommandData command)
    {
        // ジャンプ先のフェーズ
        int jumpPhase = sequenceTA_.getIntValue(1, command.Phase, 0);

        // Jumps when the manager reports this event is not being read for the first time. On a
        // first read, the rows after this one run normally.
        if (!insertEventMng_.isFirstReadEvent)
        {
            phase_ = jumpPhase;
            nextCommand_ = getCommandData(phase_);
            forwardCommand();
        }
    }
    
    /// <summary>
    /// 使用していないアセットの削除を行い.
    /// </summary>
    void runUnloadAssets(CommandData command)
    {
        System.Action callback = getCallback();
        // The sequence advances only after Resources.UnloadUnusedAssets reports done, through the
        // unloadAssets routine.
        FrameTaskMng_.addRoutineTask(unloadAssets(callback));
    }

    /// <summary>
    /// Index 1 names the effect, and indices 2 and 3 are its X and Z. Y is 0 and the rotation is
    /// identity.
    /// </summary>
    void createEffect(CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (map == null){ return; }

        string effectName = sequenceTA_.getStringValue(1, command.Phase, "");
        float x = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float z = sequenceTA_.getFloatValue(3, command.Phase, 0);

        Vector3 pos = new Vector3(x, 0, z);
        map.EffectPlayer.play(effectName, pos, Quaternion.identity, Side.Type.None, null, false);
    }

    //------------------------

    /// <summary>
    /// ボタンを作るための処理.
    /// </summary>
    UIButton createButton(CommandData command, string name, Transform parentTf, float posZ = -5)
    {
        // Indices 1 to 4 of the calling row give x, y, width and height, so every button command
        // shares this row layout. posZ defaults to -5. Each button is tracked in createButtonList_
        // for BUTTON_CLEAR.
        float x = sequenceTA_.getFloatValue(1, command.Phase, 0);
        float y = sequenceTA_.getFloatValue(2, command.Phase, 0);
        float width = sequenceTA_.getFloatValue(3, command.Phase, 0);
        float height = sequenceTA_.getFloatValue(4, command.Phase, 0);

        GameObject target = new GameObject(name);
        target.transform.parent = parentTf;
        target.transform.localPosition = new Vector3(x, y, posZ);
        UIButton newButton = target.AddComponent<BTButton>();
        newButton.SetSize(width, height);
        newButton.CalcSize();
        createButtonList_.Add(newButton);

        return newButton;
    }

    /// <summary>
    /// Spriteをクリアする.
    /// </summary>
    void clearSprite()
    {
        // Entries are only read while the keys are enumerated. They are removed afterwards in a
        // single Clear, which keeps the enumeration valid.
        foreach (int phase in createSpriteDict_.Keys)
        {
            SimpleSprite sprite = createSpriteDict_[phase];
            Object.Destroy(sprite.gameObject);
        }

        createSpriteDict_.Clear();
    }

    /// <summary>
    /// フレーム数をSecに変換する.
    /// </summary>
    float convertFrameToSec(int frame)
    {
        // Assumes 60 frames per second whatever the real frame rate: 45 frames give 0.75 seconds.
        return frame / 60.0f;
    }

    /// <summary>
    /// フェードを行います。
    /// </summary>
    IEnumerator fadeRoutine(float beginAlpha, float endAlpha, float time, System.Action onFinish)
    {
        // 画面サイズに合わせて調整
        fadeMask_.SetSize(Camera.main.orthographicSize * 2f * Camera.main.aspect, Camera.main.orthographicSize * 2f);

        // The mask is first resized to the main camera's full view. The change is accumulated in
        // steps of subValue times deltaTime over time until the accumulated amount reaches it.
        // Fading from 1 to 0 over 0.5 seconds at 60 fps adds -1/30 per frame, about 30 frames. The
        // last step can overshoot, so alpha is set exactly to endAlpha before onFinish runs.
        float subValue = endAlpha - beginAlpha;
        float updateAlpha = 0f;
        Color color = fadeMask_.Color;
        while (Mathf.Abs(subValue) > Mathf.Abs(updateAlpha))
        {
            updateAlpha += subValue * (Time.deltaTime / time);
            color.a = beginAlpha + updateAlpha;

            fadeMask_.Color = color;
            yield return null;
        }

        color.a = endAlpha;
        fadeMask_.Color = color;

        if (onFinish != null)
        {
            onFinish();
        }
    }

    /// <summary>
    /// スペシャルテキストを生成する.
    /// </summary>
    void createSpecialText()
    {
        // Created on the balloon layer's centre anchor, which is why LayerCntl_ is set up before
        // this call.
        specialText_ = new GameObject("insertEventSpecialText").AddComponent<InsertEventSpecialText>();
        specialText_.gameObject.transform.parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.BalloonLaryer, InsertEventLayer.Anchor.Center);
        specialText_.gameObject.transform.localPosition = Vector3.zero;
        specialText_.setup(this);
    }

    /// <summary>
    /// フェードマスクを作成する.
    /// </summary>
    void createFadeMask()
    {
        HudRoot hudRoot = ServiceLocator<HudRoot>.InstanceOrNull;
        // Without a HudRoot no mask is made and fadeMask_ stays null.
        if(null == hudRoot){ return; }

        GameObject maskGo = getResource<GameObject>("mask");
        GameObject createGo = Object.Instantiate(maskGo) as GameObject;
        fadeMask_ = createGo.GetComponent<UIButton>();
        fadeMask_.Color = Color.white;
        fadeMask_.gameObject.transform.parent = LayerCntl_.getLayerAnchor(LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center);
        
        // Moved 2 units toward -Z, sized to the full HUD screen and left inactive until a fade
        // command shows it.
        fadeMask_.gameObject.transform.localPosition = Vector3.back * 2;
        
        
        fadeMask_.SetSize(hudRoot.ScreenWidthHalf * 2, hudRoot.ScreenHeightHalf * 2);
        fadeMask_.gameObject.SetActive(false);
    }

    void runGotoEventMapEvent(CommandData command)
    {
        // Index 1 maps 1 to Story, 2 to Event, 3 to Raid and 4 to Coop, and anything else to None.
        // Only Story and Event pass index 2 as areaId. onFade is always true.
        int type = sequenceTA_.getIntValue(1, command.Phase, 0);
        string id = sequenceTA_.getStringValue(2, command.Phase, "");

        Hashtable hashTable = new Hashtable();
        hashTable.Add("onFade", true);
        QuestSelectDataHolder.PreOpenDataHolder.OpenType selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.None;
        switch (type)
        {
            case 1:
                selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story;
                break;
            case 2:
                selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Event;
                break;
            case 3:
                selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Raid;
                break;
            case 4:
                selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.Coop;
                break;
            default:
                selectType = QuestSelectDataHolder.PreOpenDataHolder.OpenType.None;
                break;
        }
        hashTable.Add("type", selectType);
        
        // イベントかストーリーの場合はエリアを指定して開きます.
        if (selectType == QuestSelectDataHolder.PreOpenDataHolder.OpenType.Event ||
           selectType == QuestSelectDataHolder.PreOpenDataHolder.OpenType.Story)
        {
            hashTable.Add("areaId", id);
        }
        HudMain.Instance.Generic.GrandMenu.onOpenScene("questselectview", hashTable, HudMain.Instance.Generic.GrandMenu.battleCallback);
    }

    /// <summary>
    /// The SET_MAP commands below switch the building option render type, or unfocus only in edit
    /// mode. Without a map they do nothing.
    /// </summary>
    void runSetMapNature (CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        map.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Natural);
    }
    void runSetMapEpisode (CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        map.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Episode);
    }
    void runSetMapNormal (CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        map.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
    }
    void runSetMapUnfocus (CommandData command)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        if(map.Mode == PoliticMap.MapMode.Edit)
        {
            map.Edit.unfocus();
        }
    }

    /// <summary>
    /// 指定したModnsterをカメラが追い続ける.
    /// </summary>
    IEnumerator cameraChaseUnit(PoliticMonster monster, Vector2 offset ,float zoom, int frame)
    {
        // A frame of zero or less leaves cntTime at -1, which is never counted down, so the camera
        // follows until the monster is null or dead. A positive frame becomes seconds at 60 per
        // second and is reduced by deltaTime every frame, so 90 frames stop the chase after about
        // 1.5 seconds. Each frame centres on the monster's X and Z plus offset.
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if(null == map){ yield break; }
        PoliticMapCamera camera = map.MapCamera;
        float cntTime = -1;
        
        if ( 0 < frame )
        {
            cntTime = convertFrameToSec(frame);
        }
        Vector2 pos = Vector2.zero;
        while (null != monster && !monster.IsDead)
        {
            pos.x = monster.Position.x + offset.x;
            pos.y = monster.Position.z + offset.y;
            camera.focusXZ(pos, zoom, false);

            // frame指定で有限ループ化
            if( 0 < cntTime )
            {
                cntTime -= Time.deltaTime;
                
                if( 0 >= cntTime ){ yield break; }
            }
            
            yield return null;
        }
    }

    /// <summary>
    /// The offense list is fetched once, and its Count is polled each frame. The routine ends as
    /// soon as that list holds a monster.
    /// </summary>
    IEnumerator checkOffenseUnit()
    {
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ yield break; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        System.Collections.Generic.List<PoliticMonster> monsterList = monsterMng.getMonstersOf(Side.Type.Offense);
        while (0 >= monsterList.Count)
        {
            yield return null;
        }
    }
    
    /// <summary>
    /// Waits for checkOffenseUnit, then chases the first offense monster with no offset.
    /// nextCommand_.Frame is read when the wait ends, not when the command ran.
    /// </summary>
    IEnumerator cameraChaseOffeseUnit(float zoom)
    {
        IEnumerator routine = checkOffenseUnit();
        while (routine.MoveNext()) { yield return null; }

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ yield break; }
        PoliticMonsterManager monsterMng = map.MonsterManager;
        System.Collections.Generic.List<PoliticMonster> monsterList = monsterMng.getMonstersOf(Side.Type.Offense);
        PoliticMonster monster = monsterList[0];

        routine = cameraChaseUnit(monster, Vector2.zero, zoom, nextCommand_.Frame);
        while (routine.MoveNext()) { yield return null; }

    }
    
    /// <summary>
    /// オブジェクトのパスを辿って目的のゲームオブジェクトを取得する.
    /// </summary>
    public static GameObject getHierarchyObj(string path)
    {
        // The first path segment is found with GameObject.Find, and each later segment with
        // FindChild under the current object. A later segment with no matching child keeps the
        // current object and the walk continues: for a/x/c with no x under a, c is looked up under
        // a. Null or empty paths, or a first segment that cannot be found, give null.
        if (string.IsNullOrEmpty(path))
        {
            return null;
        }
        
        string[] hierarchyGrid = path.Split('/');
        GameObject targetObj = null;
        for (int i = 0; i < hierarchyGrid.Length; i++)
        {
            string id = hierarchyGrid[i];
            if (null == targetObj)
            {
                targetObj = GameObject.Find(id);
            }
            else
            {
                Transform childTf = targetObj.transform.FindChild(id);
                if (null != childTf)
                {
                    targetObj = childTf.gameObject;
                }
            }
            
            if (null == targetObj)
            {
                return null;
            }
        }

        return targetObj;
    }

    /// <summary>
    /// キャッシュオブジェクトか、ヒエラルキーオブジェクトを取得する.
    /// </summary>
    public GameObject getCacheOrHierarchyObj(string str)
    {
        GameObject target = null;
        // Only the exact string *cache selects cacheFindGo_. That field is null when
        // CACHE_MONS_ITEM found nothing or reset cleared it.
        if (useCacheToTarget_g == str)
        {
            target = cacheFindGo_;
        }
        else
        {
            target = getHierarchyObj(str);
        }
        
        return target;
    }

    /// <summary>
    /// Shows the type selection window and waits for its callback. Code opens the code-entry
    /// window. Sns shows the connecting panel, waits for login, stops when not logged in, then
    /// starts the first-registration flow. In that flow a successful Chain restarts through
    /// GameRestarter, a successful Register destroys the data-transfer button, and Registered opens
    /// the registered window. Cancel and any other type end the routine.
    /// </summary>
    IEnumerator dataTransfer()
    {
        bool isWait;
        float windowDepth = -3;
        Transform windowParent = LayerCntl_.getLayerAnchor( LayerController.LayerName.ForegroundLayer, InsertEventLayer.Anchor.Center );
        SocialServiceUtilityInterface ssui = SocialServiceUtilityInterface.Instance;
        GameObject prefab = getResource<GameObject> ("dataTransferTypeSelectWindow");
        GameObject instance = GameObject.Instantiate(prefab) as GameObject;
        instance.transform.parent = windowParent;
        instance.transform.localPosition = Vector3.forward * windowDepth;
        var dttsw = instance.GetComponent<DataTransferTypeSelectWindow> ();
        isWait = true;

        // 種類選択ウィンドウ
        DataTransferTypeSelectWindow.Type selectType = DataTransferTypeSelectWindow.Type.Cansel;
        // isWait is cleared only by this window callback; the loop below yields one frame at a
        // time until then.
        dttsw.setup (ssui.getSocialServiceName (), (inType) => 
        {
            selectType = inType;
            isWait = false;
        });

        while (isWait) { yield return null; }

        // SNS選択
        switch (selectType) 
        {
            case DataTransferTypeSelectWindow.Type.Code:
                prefab = getResource<GameObject> ("dataTransferCodeInputWindow");
                instance = Object.Instantiate (prefab) as GameObject;
                instance.transform.parent = windowParent;
                instance.transform.localPosition = Vector3.forward * windowDepth;
                var dce = instance.GetComponent<dataCodeEntry> ();
                dce.setupWindow (windowParent);
                break;

            case DataTransferTypeSelectWindow.Type.Sns:
                // 連携シーケンスに入る
                var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
                connectingPanel.onEnable (ConnectingPanel.PanelType.Connecting);
                isWait = true;
                // The login callback clears isWait whether it succeeded or not; the check against
                // IsLogin afterwards decides whether registration starts.
                ssui.login ((bool success) => { isWait = false; });

                while (isWait) { yield return null; }

                connectingPanel.onDisable ();
                if (!ssui.IsLogin) { yield break; }

                // SNS登録ウィンドウ
                ssui.startFirstRegisterFlow (windowParent,windowDepth,
                    (SocialServiceUtilityInterface.RegisterResultType type,bool success) => {
                        if (success) {
                            if (type == SocialServiceUtilityInterface.RegisterResultType.Chain) {
                                ServiceLocator<GameRestarter>.Instance.transitionRestart(true);
                            } else if (type == SocialServiceUtilityInterface.RegisterResultType.Register && dataTransBtn_ != null) {
                                Object.Destroy (dataTransBtn_.gameObject);
                            }
                        }
                        if (type == SocialServiceUtilityInterface.RegisterResultType.Registered) {
                            ssui.openRegisteredWindow (windowDepth,windowParent);
                        }
                    });
                break;
            case DataTransferTypeSelectWindow.Type.Cansel:
            default:
                yield break;
        }
    }
    
    /// <summary>
    /// Resource.UnloadUnusedAssetsが終了するまで待つ.
    /// </summary>
    IEnumerator unloadAssets(System.Action callback)
    {
        // The routine polls the AsyncOperation each frame and calls back once it is done; a null
        // callback is skipped.
        AsyncOperation uur = Resources.UnloadUnusedAssets();
        while (!uur.isDone)
        {
            yield return null;
        }

        if (null != callback)
        {
            callback();
        }
    }

    /// <summary>
    /// Only TAP events count. The tap's device position goes to the battle monster operator when
    /// one exists, and the UI event named after the button is raised in either case.
    /// </summary>
    void onUnitPutButtonInput(ref POINTER_INFO ptr)
    {
        // タップしたとき以外は無視
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) { return; }

        // バトル中はMonsterOperatorがないのでnullチェックをする
        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticBattleMonsterOperator operatorObj = map.Battle.MonsterOperator;
        if (null != operatorObj)
        {
            operatorObj.manualOperation(ptr.devicePos);
        }

        UiMng_.call(unitPutButtonName_);
    }

    /// <summary>
    /// Focuses buildingCache_ as it is at tap time, then raises the UI event named after the
    /// button.
    /// </summary>
    void onBuildingFocusButtonInput(ref POINTER_INFO ptr)
    {
        // タップしたとき以外は無視
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) { return; }

        PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
        if (null == map){ return; }
        PoliticMapEdit edit = map.Edit;
        edit.focus(buildingCache_);
        
        UiMng_.call(buildingFocusButtonName_);
    }
    
    //----- class -----
    /// <summary>
    /// InsertEventSequencerのコマンドデータクラス。
    /// コマンド番号(Phase)、呼び出し時間(Frame)、コマンドネーム(CommandID)を持っています。
    /// </summary>
    public class CommandData
    {
        /// <summary>
        /// 引数をクラス変数に代入します。
        /// </summary>
        /// <param name="sequenceTA">シーケンスTA.</param>
        /// <param name="phase">フェーズ.</param>
        public CommandData(InsertEventSequenceTableAccessor sequenceTA, int phase)
        {
            // The frame value is truncated to int. Zero, positive and negative keep the meanings
            // forwardCommand gives them.
            this.Phase      = phase;
            this.Frame      = (int)sequenceTA.getFrame(phase);
            this.CommandId  = sequenceTA.getCommand(phase);
        }

        public int    Phase    {get; private set;}
        public int    Frame    {get; private set;}
        public string CommandId{get; private set;}
    }

    /// <summary>
    /// カメラの情報を格納するクラス.
    /// </summary>
    class CameraData
    {
        public CameraData()
        {
            // All values start at zero and no task, until setCameraMoveValues and setTask fill
            // them in.
            Frame_      = 0;
            TimeByFrame_= 0;
            CurPos_     = Vector2.zero;
            TragetVec_  = Vector2.zero;
            Task_       = null;
        }

        public int   Frame_         {get; private set;}
        public float TimeByFrame_   {get; private set;}
        public Vector2 CurPos_      {get; private set;}
        public Vector2 TragetVec_   {get; private set;}

        public InsertEventFrameTaskManager.FrameTask Task_ {get; private set;}
        
        public void setCameraMoveValues(InsertEventSequenceTableAccessor table, int phase)
        {
            // Start and target are read with getIntValue from indices 1 to 4, and index 5 is the
            // duration in frames. TimeByFrame_ converts that duration at 60 per second, and
            // TragetVec_ holds the whole displacement.
            Vector2 start   = new Vector2((float)table.getIntValue(1, phase, 0), (float)table.getIntValue(2, phase, 0));
            Vector2 target  = new Vector2((float)table.getIntValue(3, phase, 0), (float)table.getIntValue(4, phase, 0));
            Frame_  = table.getIntValue(5, phase, 0);
            TimeByFrame_  = Frame_ / 60f;
            
            CurPos_     = start;
            TragetVec_  = (target - start);
        }

        public void curPosUpdate(float dt)
        {
            // Each update adds the share dt / TimeByFrame_ of the displacement. From (0,0) to
            // (120,60) over 60 frames gives 1 second, and a 1/60 second frame moves the position
            // by (2,1).
            CurPos_ += TragetVec_ * dt /TimeByFrame_; 
        }
        
        public void setTask(InsertEventFrameTaskManager.FrameTask task)
        {
            // Holds the running move task so the next CAMERA_MOVE can remove it; the finish
            // delegate sets it back to null.
            Task_ = task;
        }
    }
    
    //----- static -----
    /// <summary>
    /// コマンドIDのパラメータ.
    /// </summary>
    public static class CommandIds
    {
        /// <summary>
        /// Constants for the command strings. The dispatch table uses its own literal strings, so a
        /// command exists only once its string is added there with a handler.
        /// </summary>
        public const string chr_g                   = "CHR";
        public const string chr_stop_g              = "CHR_STOP";
        public const string chr_anime_g             = "CHR_ANIME";
        public const string chr_remove_g            = "CHR_REMOVE";
        public const string chr_message_g           = "CHR_MESSAGE";
        public const string sys_message_g           = "SYS_MESSAGE";
        public const string message_clear_g         = "MESSAGE_CLEAR";
        public const string hud_layout_g            = "HUD_LAYOUT";
        public const string mask_enable_g           = "MASK_ENABLE";
        public const string unmask_object_g         = "UNMASK_OBJECT";
        public const string start_episode_g         = "START_EPISODE";
        public const string page_enable_g           = "PAGE_ENABLE";
        public const string page_sentence_g         = "PAGE_SENTENCE";
        public const string page_elocution_g        = "PAGE_ELOCUTION";
        public const string page_img_g              = "PAGE_IMG";
        public const string go_home_g               = "GO_HOME";
        public const string arrow_g                 = "ARROW";
        public const string clear_arrow_g           = "ARROW_CLEAR";
        public const string camera_move_g           = "CAMERA_MOVE";
        public const string camera_focus_g          = "CAMERA_FOCUS";
        public const string camera_shake_g          = "CAMERA_SHAKE";
        public const string camera_zoom_g           = "CAMERA_ZOOM";
        public const string camera_focus_building_g = "CAMERA_FOCUS_BUILDING";
        public const string unit_put_g              = "UNIT_PUT";
        public const string boss_put_g              = "BOSS_PUT";
        public const string boss_episode_g          = "BOSS_EPISODE";
        public const string boss_motion_g           = "BOSS_MOTION";
        public const string boss_motion_old_g       = "BOSS_MOTION_OLD";
        public const string boss_motion_trigger_g   = "BOSS_MOTION_TRIGGER";
        public const string boss_move_g             = "BOSS_MOVE";
        public const string boss_rotate_g           = "BOSS_ROTATE";
        public const string boss_rotate_motion_g     = "BOSS_ROTATE_MOTION";
        public const string boss_rotate_motion_old_g = "BOSS_ROTATE_MOTION_OLD";
        public const string battle_unit_put_g       = "BATTLE_UNIT_PUT";
        public const string unit_clear_g            = "UNIT_CLEAR";
        public const string scroll_enable_g         = "SCROLL_ENABLE";
        public const string button_enable_g         = "BUTTON_ENABLE";
        public const string uiscene_clear_g         = "UISCENE_CLEAR";
        public const string change_map_g            = "CHANGE_MAP";
        public const string battle_start_g          = "BATTLE_START";
        public const string hud_auto_layout_g       = "HUD_AUTO_LAYOUT";
        public const string name_edit_g             = "NAME_EDIT";
        public const string chr_get_movie_g         = "CHR_GET_MOVIE";
        public const string gesture_drag_obj_g      = "GESTURE_DRAG_OBJ";
        public const string gesture_drag_pos_g      = "GESTURE_DRAG_POS";
        public const string gesture_stop_g          = "GESTURE_STOP";
        public const string gesture_summon_tap_g    = "GESTURE_SUMMON_TAP";
        public const string grandmenu_g             = "GRANDMENU";
        public const string battle_deck_setup_g     = "BATTLE_DECK_SETUP";
        public const string battle_timer_stop_g     = "BATTLE_TIMER_STOP";
        public const string boss_weak_attach_g      = "BOSS_WEAK_ATTACH";
        public const string boss_weak_focus_g       = "BOSS_WEAK_FOCUS";
        public const string boss_invincible_g       = "BOSS_INVINCIBLE";
        public const string weak_guide_button_g     = "WEAK_GUIDE_BUTTON";
        public const string button_clear_g          = "BUTTON_CLEAR";
        public const string battle_pause_g          = "BATTLE_PAUSE";
        public const string battle_resume_g         = "BATTLE_RESUME";
        public const string reward_get_all_g        = "REWARD_GET_ALL";
        public const string unit_put_button_g       = "UNIT_PUT_BUTTON";
        public const string building_focus_g        = "BUILDING_FOCUS";
        public const string building_unfocus_g       = "BUILDING_UNFOCUS";
        public const string building_menu_clear_g   = "BUILDING_MENU_CLEAR";
        public const string auto_bgm_g              = "AUTO_BGM";
        public const string bgm_play_g              = "BGM_PLAY";
        public const string bgm_stop_g              = "BGM_STOP";
        public const string bgm_nest_g              = "BGM_NEST";
        public const string jingle_play_g           = "JINGLE_PLAY";
        public const string se_play_g               = "SE_PLAY";
        public const string se_stream_play_g        = "SE_STREAM_PLAY";
        public const string texture_g               = "TEXTURE";
        public const string tex_remove_g            = "TEX_REMOVE";
        public const string tex_clear_g             = "TEX_CLEAR";
        public const string voice_all_stop_g        = "VOICE_ALL_STOP";
        public const string particle_g              = "PARTICLE";
        public const string hud_layout_refresh_g    = "HUD_LAYOUT_REFRESH";
        public const string special_text_g          = "SPECIAL_TEXT";
        public const string special_text_clear_g    = "SPECIAL_TEXT_CLEAR";
        public const string fade_in_g               = "FADE_IN";
        public const string fade_out_g              = "FADE_OUT";
        public const string play_slide_bg_g         = "PLAY_SLIDE_BG";
        public const string remove_slide_bg_g       = "REMOVE_SLIDE_BG";
        public const string skip_button_g           = "SKIP_BUTTON";
        public const string map_active_g            = "MAP_ACTIVE";
        public const string camera_chase_unit_g     = "CAMERA_CHASE_UNIT";
        public const string camera_chase_boss_g     = "CAMERA_CHASE_BOSS";
        public const string noah_visible_g          = "NOAH_VISIBLE";
        public const string data_trans_btn_g        = "DATA_TRANS_BTN";
        public const string data_trans_btn_clear_g  = "DATA_TRANS_BTN_CLEAR";
        public const string text_window_g           = "TEXT_WINDOW";
        public const string cache_mons_item_g       = "CACHE_MONS_ITEM";
        public const string cache_building_g        = "CACHE_BUILDING";
        public const string building_focus_button_g = "BUILDING_FOCUS_BUTTON";
        public const string building_focus_cache_g  = "BUILDING_FOCUS_CACHE";
        public const string camera_focus_building_cache_g = "CAMERA_FOCUS_BUILDING_CACHE";
        public const string camera_focus_boss_g     = "CAMERA_FOCUS_BOSS";
        public const string reset_g                 = "RESET";
        public const string input_enable_g          = "INPUT_ENABLE";
        public const string wait_g                  = "WAIT";
        public const string wait_event_g            = "WAIT_EVENT";
        public const string skip_event_g            = "SKIP_EVENT";
        public const string tutorial_mode_g         = "TUTORIAL_MODE";
        public const string free_finish_upgrade_g   = "FREE_FINISH_UPGRADE";
        public const string if_find_obj_g           = "IF_FIND_OBJ";
        public const string if_first_event_g        = "IF_FIRST_EVENT";
        public const string unload_assets_g         = "UNLOAD_ASSETS";
        
        public const string goto_quest_event_map_g  = "GOTO_QUEST_EVENT_MAP";
        
        public const string set_map_nature = "SET_MAP_NATURE";
        public const string set_map_episode = "SET_MAP_EPISODE";
        public const string set_map_normal = "SET_MAP_NORMAL";
        public const string set_map_unfocus = "SET_MAP_UNFOCUS";
        public const string create_effect = "CREATE_EFFECT";
    }
    
    /// <summary>
    /// UIイベントのIDを定義しています。
    /// </summary>
    public static class EventIds
    {
        /// <summary>
        /// UI event names. CHANGE_MAP raises mapFadeInFinish_g itself, and any of these can be
        /// given as the event name of a WAIT_EVENT or SKIP_EVENT row.
        /// </summary>
        public const string putNewBuilding_g = "putNewBuilding";
        public const string buildComplete_g = "buildComplete";
        public const string buildUpgradeStart_g = "buildUpgradeStart";
        public const string allDestroyed_g = "allDestroyed";
        public const string openGrandMenu_g = "openGrandMenu";
        public const string deckEditSetup_g = "deckEditSetup";
        public const string deckEditDragStart_g = "deckEditDragStart";
        public const string deckEditSetChr_g = "deckEditSetChr";
        public const string deckEditAllSet_g = "deckEditAllSet";
        public const string deckEditHome_g = "deckEditHome";
        public const string battleStart_g = "battleStart";
        public const string addOffenseUnit_g = "addOffenseUnit";
        public const string returnPoliticMap_g = "returnPoliticMap";
        public const string useSkill_g = "useSkill";
        public const string tutorialBossKnockDown_g = "tutorialBossKnockDown";
        public const string heroActiveSkillListOpen_g = "heroActiveSkillListOpen";
        public const string heroActiveSkillListClose_g = "heroActiveSkillListClose";
        public const string heroPassiveSkillListOpen_g = "heroPassiveSkillListOpen";
        public const string heroPassiveSkillListClose_g = "heroPassiveSkillListClose";
        public const string heroSkillSlotTap_g = "heroSkillSlotTap";
        public const string heroSetup_g = "heroSetup";
        public const string heroBack_g = "heroBack";
        public const string battleResultStateWait_g = "battleResultStateWait";
        public const string powerupSetup_g = "powerupSetup";
        public const string powerupSetBase_g = "powerupSetBase";
        public const string powerupSetFabric_g = "powerupSetFabric";
        public const string powerupStart_g = "powerupStart";
        public const string powerupResultSetup_g = "powerupResultSetup";
        public const string evolutionSetup_g = "evolutionSetup";
        public const string evolutionSetTarget_g = "evolutionSetTarget";
        public const string evolutionStart_g = "evolutionStart";
        public const string evolutionResultSetup_g = "evolutionResultSetup";
        public const string evolutionResultEnd_g = "evolutionResultEnd";
        public const string charaTopEnd_g = "charaTopEnd";
        public const string skip_g = "skip";
        public const string mapLoadFinish_g = "mapLoadFinish";
        public const string mapFadeInFinish_g = "mapFadeInFinish";
        public const string battleResultStart_g = "battleResultStart";
        public const string battleResultJingPlay_g = "battleResultJingPlay";
        public const string commonWindowSetup_g = "commonWindowSetup";
        public const string returnPrevScene_g = "returnPrevScene";
        public const string fullAddOffenseUnit_g = "fullAddOffenseUnit";
        public const string buildingSetupButtonSetup_g = "buildingSetupButtonSetup";
        public const string shopTopSetup_g = "shopTopSetup";
    }
    
    /// <summary>
    /// マップタイプ.
    /// </summary>
    public static class MapTypes
    {
        /// <summary>
        /// CHANGE_MAP compares index 1 against these; any other value is logged and no map is
        /// loaded.
        /// </summary>
        public const string tutorial_g = "tutorial";
        public const string politic_g = "politic";
        public const string stage_g = "stage";
    }

    /// <summary>
    /// マップ固定のIDを定義しています。
    /// </summary>
    public static class TutorialMapIds
    {
        public const string phase1_g = "phase1";
    }
    
    /// <summary>
    /// シーケンステーブルのSideIDを定義しています。
    /// </summary>
    public static class SideId
    {
        /// <summary>
        /// Side strings for the table; runChr and CHR_STOP pass the side read from the row on to
        /// the character controller.
        /// </summary>
        public const string left_g = "left";
        public const string right_g = "right";
    }
}
