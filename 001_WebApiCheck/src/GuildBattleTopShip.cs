/*
 * Drives one ship icon on the guild battle top screen, showing one member of the own or enemy
 * guild taken from GuildBattleDataHolder by display index. init builds the full look (facing,
 * number plate, medals, battle animation, level and name, target mark) and binds a tap handler
 * that opens GuildBattleTopMiniWindow. setup, reached through update, refreshes the same data but
 * replays animations and side visuals only when they change. When the mini window closes, its
 * returned answer picks a follow-up: removing a rental monster through WebApiClient, starting a
 * guild PvP, scouting, replaying a log, or running live view. FixedUpdate bobs the condition
 * sprite and hides the name when it leaves the scroll list's viewable area, while the static
 * tapped flag, shared by every ship, keeps to one mini window at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// MemberGuildShipIndex must be set before init or setup, since both copy one of the two derived
/// indices into shipIndex.
/// </summary>
public class GuildBattleTopShip : MonoBehaviour
{

    [SerializeField] PackedSprite condition_;           // 船の状態
    [SerializeField] PackedSprite numPlate_;            // メダル数
    [SerializeField] UIButton btn_;                     // 船ボタン
    [SerializeField] SpriteText btnText_;               // 船ボタンのテキスト
    [SerializeField] SpriteText indexText_;             // メダル数テキスト
    /// <summary>
    /// Medals are shown in order up to the member's StarCount; a StarCount above the array length
    /// simply shows all of them.
    /// </summary>
    [SerializeField] GameObject[] medal_;               // メダル
    /// <summary>
    /// Name label; its Renderer is turned off in Awake and toggled each FixedUpdate by whether it
    /// overlaps listBounds_.
    /// </summary>
    [SerializeField] TextMesh name_;
    /// <summary>
    /// Target mark, hidden at the start of every setup and every non-mini-window init, and shown
    /// again only for recommended members under the conditions checked there.
    /// </summary>
    [SerializeField] PackedSprite target_;
    [SerializeField] GameObject wordRoot_ = null;   // 敵のターゲット停止文
    private PackedSprite word_ = null;              // 絵文字 停止文

    /// <summary>
    /// Derived from DefBattleInfo.StarCount by getShipBattleState; the value is cached in
    /// battleState_ so setup replays the condition animation only on change.
    /// </summary>
    enum ShipBattleState
    {
        None = 0,
        OneMedal_Attacked = 1,
        TwoMedal_Attacked = 2,
        ThreeMedal_Attacked = 3,
    }

    /// <summary>
    /// Derived from IsBattleNow alone; it decides whether the ghost ship is visible while the
    /// screen state is IN_BATTLE.
    /// </summary>
    enum ShipMode
    {
        battle = 0,
        notBattle = 1,
    }

    /// <summary>
    /// Invoked with shipIndex, true and the GameObject handed back once the mini window scene is
    /// pushed; the same delegate is also passed to the window under mapChangeAction.
    /// </summary>
    public Action<int, bool, GameObject> tapCallBack_;          // 船がタップされた時のコールバック
    public Action miniWindowClose_ = null;                      // ミニウィンドウが閉じられたタイミングのコールバック
    /// <summary>
    /// Filled from init's updateApi argument and forwarded to the mini window; it holds null when
    /// init is called without that argument.
    /// </summary>
    public Action<Action> rentalCallBack_;                      // ミニウィンドウ内のAPIを叩き、船情報を再度更新するコールバック
    /// <summary>
    /// Setting this also derives the mirrored enemy index, so the two sides count from opposite
    /// ends. Example: with GuildBattleTopMain.shipCnt 10 and a value of 2, memberGuildShipIndex
    /// becomes 2 and enemuGuildShipIndex becomes 7.
    /// </summary>
    public int MemberGuildShipIndex
    {
        set
        {
            memberGuildShipIndex = value;
            enemuGuildShipIndex = GuildBattleTopMain.shipCnt - 1 - memberGuildShipIndex;
        }
    }
    private int memberGuildShipIndex = 0;                       // 自ギルドの表示インデックス
    private int enemuGuildShipIndex = 0;                        // 敵ギルドの表示インデックス
    public static readonly float upperZ = -50.0f;
    private int shipIndex = 0;                                  // 自分の船のインデックス
    /// <summary>
    /// Set by init for normal ships and cleared again for mini window ships, so FixedUpdate does no
    /// work before data is shown and none at all in a mini window.
    /// </summary>
    private bool isDataLoad;                                    // データロード状況
    public GameObject ratte_;                                   // 幽霊船オブジェクト
    private GuildBattleDataHolder dataHolder_;                  // 自分/敵ギルドの連合戦データ
    /// <summary>
    /// Per-ship phase offset of 0 to 0.99 seconds, so ships in the list bob out of step with each
    /// other.
    /// </summary>
    private float shakeRatio;
    /// <summary>
    /// Viewable area of the parent list, narrowed by 25 units per name character; the name is shown
    /// only while its renderer bounds overlap this box.
    /// </summary>
    private Bounds listBounds_;
    private int nameTextCnt_;
    private UIScrollList list_;
    /// <summary>
    /// Static, so one open mini window blocks taps on every ship; it is cleared when the window
    /// closes and in OnDestroy.
    /// </summary>
    public static bool tapped = false;

    /// <summary>
    /// スタート
    /// </summary>
    void Start()
    {
        // Null when the ship is not under a UIScrollList; listBounds_ is then not built here or in
        // setup.
        list_ = transform.GetComponentInParent<UIScrollList>();
        // Random.Range with int arguments excludes the upper bound, giving 0 to 99, so the offset
        // runs from 0.00 to 0.99.
        shakeRatio = UnityEngine.Random.Range(0, 100) / 100f;

        if (list_ != null)
        {
            // The large depth keeps the z position from affecting the overlap test. Width example:
            // viewableArea.x 600 and a 4-character name give 600 - 100 = 500. nameTextCnt_ holds
            // whatever the last init or setup stored, and setup rebuilds this box after it changes
            // the name.
            listBounds_ = new Bounds(list_.transform.position, new Vector3(list_.viewableArea.x - 25 * this.nameTextCnt_, list_.viewableArea.y, 10000));
        }
    }

    void Awake()
    {
        // The name stays hidden until FixedUpdate, after data is loaded, finds it inside the
        // list's visible area.
        name_.GetComponent<Renderer>().enabled = false;
    }

    float time = 0;
    void FixedUpdate()
    {
        // Skips both the visibility test and the bobbing until init has run outside a mini window.
        if (!isDataLoad) return;
        var namebounds = name_.GetComponent<Renderer>().bounds;
        bool isActive = listBounds_.Intersects(namebounds);
        // Writes the Renderer only when the visibility result actually changes.
        if (isActive != name_.GetComponent<Renderer>().enabled)
        {
            name_.GetComponent<Renderer>().enabled = isActive;
        }

        time += Time.fixedDeltaTime;
        // The sine of (time + offset) times pi has a period of 2 seconds, and with amplitude 4 the
        // condition sprite moves between y -4 and 4. Example: time 0.5 and offset 0 give sin(pi/2)
        // = 1, so y = 4; z stays at -5.
        var Roll = Mathf.Sin((time + shakeRatio) * Mathf.PI);
        condition_.transform.localPosition = new Vector3(0, 4 * Roll, -5);
    }

    /// <summary>
    /// 船の状態を取得する
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private ShipBattleState getShipBattleState(GuildMemberInfo info)
    {

        // Zero or a negative count maps to None, 1 and 2 map to their own states, and any count of
        // 3 or more, for example 5, maps to ThreeMedal_Attacked.
        if (info.DefBattleInfo.StarCount <= 0)
        {
            return ShipBattleState.None;
        }

        if (info.DefBattleInfo.StarCount == 1)
        {
            return ShipBattleState.OneMedal_Attacked;
        }

        if (info.DefBattleInfo.StarCount == 2)
        {
            return ShipBattleState.TwoMedal_Attacked;
        }

        return ShipBattleState.ThreeMedal_Attacked;
    }

    /// <summary>
    /// 船のモードをステートから取得する
    /// </summary>
    ShipMode getShipMode(GuildMemberInfo info)
    {
        // Only IsBattleNow decides the mode; the star-based battle state is not consulted.
        if (info.IsBattleNow)
        {
            return ShipMode.battle;
        }

        return ShipMode.notBattle;
    }

    /// <summary>
    /// Last state whose animation was played; setup compares the new state against it so the same
    /// animation is not restarted.
    /// </summary>
    private ShipBattleState battleState_ = ShipBattleState.None;
    /// <summary>
    /// Side last applied; init stores it, and setup reapplies facing, plate colour and the medal
    /// reset only when the requested side differs.
    /// </summary>
    private bool isOwnGuild_ = false;
    /// <summary>
    /// 船の設定
    /// </summary>
    public void setup(bool isOwnGuild)
    {
        //標的、ドクロは全体を非表示
        target_.gameObject.SetActive(false);
        // Re-read on every call so a refresh picks up the holder's current member lists.
        dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
        List<GuildMemberInfo> memberInfoList = isOwnGuild ? dataHolder_.OwnGuild.MemberSortList : dataHolder_.EnemyGuild.MemberSortList;
        // Side-specific visuals are reapplied only when the side changes; a same-side refresh
        // keeps the plate, rotation and text colour that init set.
        if (isOwnGuild != isOwnGuild_)
        {
            // 自分のギルド
            if (isOwnGuild)
            {
                // Own ships are turned 180 degrees about Y so they face the opposite way to enemy
                // ships.
                condition_.transform.localRotation = Quaternion.Euler(0, 180, 0);
                shipIndex = memberGuildShipIndex;
                // The OwnTop plate marks the ship whose member is the signed-in player. The
                // player's user ID string goes through int.Parse for the comparison, which throws
                // if it is not numeric; the Count check keeps the list lookup in range.
                if (memberInfoList != null && memberInfoList.Count > shipIndex && memberInfoList[shipIndex].UserId == int.Parse(UserDataHolder.Own.Status.UserId))
                {
                    numPlate_.PlayAnim((int)GuildBattleDefine.BattleShipNumPlateColor.OwnTop);
                }
                else
                {
                    numPlate_.PlayAnim((int)GuildBattleDefine.BattleShipNumPlateColor.Own);
                }
                indexText_.Color = new Color(0.054f, 0.188f, 0.219f, 1);
            }
            // 相手のギルド
            else
            {
                condition_.transform.localRotation = Quaternion.Euler(0, 0, 0);
                shipIndex = enemuGuildShipIndex;
                numPlate_.PlayAnim((int)GuildBattleDefine.BattleShipNumPlateColor.Enemy);
                indexText_.Color = Color.white;
            }
            for (int i = 0; i < medal_.Length; i++)
            {
                medal_[i].SetActive(false);
            }
            isOwnGuild_ = isOwnGuild;
        }


        // The shown number is one-based: shipIndex 0 shows 1.
        indexText_.Text = (shipIndex + 1).ToString();
        // When the list is shorter than the index, only the level text changes to --, and the
        // medals, name and animation keep their previous values.
        if (memberInfoList != null && memberInfoList.Count > shipIndex)
        {
            var memberInfo = memberInfoList[shipIndex];
            var state = getShipBattleState(memberInfo);
            // One and two stars share the Battle animation and three uses Battle2; the switch runs
            // only when the state differs from battleState_, so repeated refreshes do not restart
            // the animation.
            if (state != this.battleState_)
            {
                switch (state)
                {
                    case ShipBattleState.None: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.NoBattle); break;
                    case ShipBattleState.OneMedal_Attacked: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.Battle); break;
                    case ShipBattleState.TwoMedal_Attacked: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.Battle); break;
                    case ShipBattleState.ThreeMedal_Attacked: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.Battle2); break;
                    default: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.NoBattle); break;
                }

                this.battleState_ = state;
            }

            // All medals are cleared before the first StarCount are shown, so a falling count also
            // hides medals. Example: StarCount 2 with three medals shows medals 0 and 1.
            for (int i = 0; i < medal_.Length; i++)
            {
                medal_[i].SetActive(false);
            }

            // メダル表示
            for (int i = 0; i < medal_.Length; i++)
            {
                if (i < memberInfo.DefBattleInfo.StarCount)
                {
                    medal_[i].SetActive(true);
                }
            }

            btnText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_UserLevel"), memberInfo.SymbolLv);

            // The ghost ship follows IsBattleNow only while the screen state is IN_BATTLE; in any
            // other state it is hidden.
            if (GuildBattleTopMain.state_ == (int)GuildBattleDefine.BattleState.IN_BATTLE)
            {
                var mode = getShipMode(memberInfo);
                switch (mode)
                {
                    case ShipMode.battle:
                        if (ratte_ != null)
                        {
                            ratte_.SetActive(true);
                        }
                        break;
                    case ShipMode.notBattle:
                        if (ratte_ != null)
                        {
                            ratte_.SetActive(false);
                        }
                        break;
                }

                // The target appears for a recommended member only when the holder's OwnGuild is
                // flagged IsOwn, the data is not a log, and the player's own attack count is below
                // 2. Example: an AtkCnt of 2 keeps it hidden.
                if (memberInfo.IsRecommended && dataHolder_.OwnGuild.IsOwn && !dataHolder_.IsLog && dataHolder_.OwnGuild.SelfMemberInfo.AtkCnt < 2)
                {
                    target_.gameObject.SetActive(true);
                }

            }
            else
            {
                if (ratte_ != null)
                {
                    ratte_.SetActive(false);
                }
            }
            name_.text = memberInfo.Name;
            nameTextCnt_ = memberInfo.Name.Length;

            if (list_ != null)
            {
                // The box is rebuilt with the new name length, so a longer name shrinks the
                // visible width and is hidden sooner near the list edges.
                listBounds_ = new Bounds(list_.transform.position, new Vector3(list_.viewableArea.x - 25 * nameTextCnt_, list_.viewableArea.y, 10000));
            }
        }
        else
        {
            btnText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_UserLevel"), "--");
        }
    }

    /// <summary>
    /// 初期化
    /// </summary>
    public void init(bool isOwnGuild, Action<Action> updateApi = null, bool isMiniWindow = false)
    {
        // The language-specific text prefab is created once per ship under wordRoot_; later init
        // calls reuse word_.
        if (null == word_ && null != wordRoot_)
        {
            string assetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
            GameObject asset = SceneResources.load<GameObject>(assetName, "guildBattleTargetShipText");
            GameObject prefab = GameObject.Instantiate<GameObject>(asset);
            prefab.transform.parent = wordRoot_.transform;
            prefab.transform.localPosition = Vector3.zero;
            word_ = prefab.GetComponent<PackedSprite>();
        }

        // Unlike setup, init applies facing, plate, medal reset and animation unconditionally,
        // then records the side so a later same-side setup skips those steps.
        isOwnGuild_ = isOwnGuild;
        dataHolder_ = Singleton<GuildBattleDataHolder>.Instance;
        List<GuildMemberInfo> memberInfoList = isOwnGuild ? dataHolder_.OwnGuild.MemberSortList : dataHolder_.EnemyGuild.MemberSortList;
        //標的、ドクロは全体を非表示
        if (!isMiniWindow)
        {
            // A mini window copy keeps whatever target state it already has.
            target_.gameObject.SetActive(false);
        }

        // 自分のギルド
        if (isOwnGuild)
        {
            condition_.transform.localRotation = Quaternion.Euler(0, 180, 0);
            shipIndex = memberGuildShipIndex;
            if (memberInfoList != null && memberInfoList.Count > shipIndex && memberInfoList[shipIndex].UserId == int.Parse(UserDataHolder.Own.Status.UserId))
            {
                numPlate_.PlayAnim((int)GuildBattleDefine.BattleShipNumPlateColor.OwnTop);
            }
            else
            {
                numPlate_.PlayAnim((int)GuildBattleDefine.BattleShipNumPlateColor.Own);
            }
            indexText_.Color = new Color(0.054f, 0.188f, 0.219f, 1);
        }
        // 相手のギルド
        else
        {
            condition_.transform.localRotation = Quaternion.Euler(0, 0, 0);
            shipIndex = enemuGuildShipIndex;
            numPlate_.PlayAnim((int)GuildBattleDefine.BattleShipNumPlateColor.Enemy);
            indexText_.Color = Color.white;
        }

        for (int i = 0; i < medal_.Length; i++)
        {
            medal_[i].SetActive(false);
        }

        // Stored before the tap handler is bound, since that handler forwards this value to the
        // mini window.
        rentalCallBack_ = updateApi;

        //船内の数字を表示する
        indexText_.Text = (shipIndex + 1).ToString();
        // 船のデータを表示する
        if (memberInfoList != null && memberInfoList.Count > shipIndex)
        {
            var memberInfo = memberInfoList[shipIndex];
            var state = getShipBattleState(memberInfo);
            // battleState_ is recorded here so a following setup replays the animation only when
            // the star count moves to another state.
            this.battleState_ = state;
            switch (state)
            {
                case ShipBattleState.None: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.NoBattle); break;
                case ShipBattleState.OneMedal_Attacked: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.Battle); break;
                case ShipBattleState.TwoMedal_Attacked: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.Battle); break;
                case ShipBattleState.ThreeMedal_Attacked: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.Battle2);break;
                default: condition_.PlayAnim((int)GuildBattleDefine.BattleShipAnimType.NoBattle); break;
            }

            //メダルの表示
            for (int i = 0; i < medal_.Length; i++)
            {
                if (i < memberInfo.DefBattleInfo.StarCount)
                {
                    medal_[i].SetActive(true);
                }
            }

            btnText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_UserLevel"), memberInfo.SymbolLv);

            if (GuildBattleTopMain.state_ == (int)GuildBattleDefine.BattleState.IN_BATTLE)
            {
                var mode = getShipMode(memberInfo);
                switch (mode)
                {
                    case ShipMode.battle:
                        // A mini window copy never shows the ghost ship, though it can still hide
                        // it.
                        if (ratte_ != null && !isMiniWindow)
                        {
                            ratte_.SetActive(true);
                        }
                        break;
                    case ShipMode.notBattle:
                        if (ratte_ != null)
                        {
                            ratte_.SetActive(false);
                        }
                        break;
                }

                // Same target rule as setup, with mini window copies also excluded.
                if (memberInfo.IsRecommended && dataHolder_.OwnGuild.IsOwn && !dataHolder_.IsLog && !isMiniWindow && dataHolder_.OwnGuild.SelfMemberInfo.AtkCnt < 2)
                {
                    target_.gameObject.SetActive(true);
                }

            }
            else
            {
                if (ratte_ != null)
                {
                    ratte_.SetActive(false);
                }
            }
            name_.text = memberInfo.Name;
            nameTextCnt_ = memberInfo.Name.Length;
        }
        else
        {
            btnText_.Text = StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_UserLevel"), "--");
        }

        // Data is marked loaded first, then a mini window copy clears the flag, disables its
        // button and returns before the tap handler is bound, so it neither animates nor opens
        // another window.
        this.isDataLoad = true;
        if (isMiniWindow)
        {
            this.isDataLoad = false;
            btn_.controlIsEnabled = false;
            return;
        }

        // The handler is bound again on every init call; the tapped check stops repeat taps while
        // a window is open, including taps on other ships.
        HudUtil.setListButtonDelegate(btn_, "nt_sys_000", () =>
        {
            if (tapped) return;
            tapped = true;
            GameObject prefab = GuildBattleTopMiniWindow.createPrefab();
            Hashtable param = new Hashtable();
            param.Add(GuildBattleTopMiniWindow.mapChangeAction, tapCallBack_);
            // The lambda reads shipIndex when the tap happens, so the window receives the index
            // current at that moment.
            param.Add(GuildBattleTopMiniWindow.memberIndex, shipIndex);
            // The side sent to the window comes from GuildBattleTopMain.isOwnGuild, not from the
            // init argument.
            param.Add(GuildBattleTopMiniWindow.isOwnGuildText, GuildBattleTopMain.isOwnGuild);
            param.Add(GuildBattleTopMiniWindow.updateApi, rentalCallBack_);
            param.Add(GuildBattleTopMiniWindow.guildBattleIdKey, dataHolder_.GuildBattleId);

            // The first callback receives the pushed window's GameObject and forwards it through
            // tapCallBack_; the second runs when the window closes, with the Hashtable it returns.
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, param, (GameObject hash) =>
            {
            tapCallBack_(shipIndex, true, hash);
            }

            , (Hashtable hash) =>
            {
                // tapped is reset before any result is handled, so taps are accepted again even
                // when the follow-up returns early.
                if (miniWindowClose_ != null) miniWindowClose_();
                tapped = false;
                // A null result means the window closed without choosing an action.
                if (hash != null)
                {
                    GuildBattleMain gbm = Singleton<GuildBattleMain>.Instance;
                    GuildMemberInfo info = null;
                    HashAccessor ha = new HashAccessor(hash);

                    // answer selects the follow-up and userId identifies the member; the
                    // dictionary indexer throws KeyNotFoundException when the ID is absent from
                    // the chosen guild.
                    string answer = ha.getString("answer");
                    int userId = ha.getInt("userId");
                    if (GuildBattleTopMain.isOwnGuild)
                    {
                        info = dataHolder_.OwnGuild.MemberInfoDict[userId];
                    }
                    else
                    {
                        info = dataHolder_.EnemyGuild.MemberInfoDict[userId];
                    }

                    var loader = ServiceLocator<PoliticMapLoader>.Instance;
                    // Runs once the next screen has faded in: it removes all pushed scenes and
                    // resets the HUD's callbacks, menu buttons, back-key action and layout.
                    System.Action fadeInEndCallback = () =>
                    {
                        ServiceLocator<SceneManager>.Instance.removeAll();
                        HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                        HudMain.Instance.BldgEventMenu.clearButtons();
                        HudMain.Instance.clearAndroidBackKeyAction();
                        HudMain.Instance.clearLayout();
                    };

                    if (dataHolder_.IsLog == false)
                    {

                        // && binds tighter than ||, so outside log mode this returns when the
                        // battle is finished while the main state is IN_BATTLE, or whenever the
                        // main state is WAIT_SET_DEF_UNIT; no answer is handled then.
                        if (dataHolder_.isBattleFinish() && gbm.State == (int)GuildBattleDefine.BattleState.IN_BATTLE || gbm.State == (int)GuildBattleDefine.BattleState.WAIT_SET_DEF_UNIT)
                        {
                            return;
                        }
                    }

                    var cpanel = ServiceLocator<ConnectingPanel>.Instance;
                    switch (answer)
                    {
                        // Each removal shows the loading panel and locks input, then queues one
                        // guildBattleTopUnsetRentalMonster call with type 1, 2 or 3 for guild,
                        // friend and defense monsters; the callback unlocks before checking the
                        // result.
                        case "popGuildMonster":
                            {
                                cpanel.onEnable(ConnectingPanel.PanelType.Loading);
                                UIManager.instance.LockInput();
                                ServiceLocator<RpcQueue>.Instance.sequential(
                                    (sender) =>
                                    {
                                        WebApiClient wac = (WebApiClient)sender;
                                        wac.guildBattleTopUnsetRentalMonster(
                                            1,
                                            (result) =>
                                            {
                                                cpanel.onDisable();
                                                UIManager.instance.UnlockInput();
                                                // A null response stops here after unlocking, with
                                                // no message and no refresh.
                                                if (result == null) return;

                                                HashAccessor ctx = new HashAccessor((Hashtable)result);
                                                int resultCode = ctx.getInt("result");
                                                openUnsetRentalMonsterWindow(resultCode);

                                                // Refreshes the ship data through the updateApi
                                                // given to init, passing no completion action.
                                                updateApi(null);
                                            });
                                    }
                                    );
                                break;
                            }
                        case "popFriendMonster":
                            {
                                cpanel.onEnable(ConnectingPanel.PanelType.Loading);
                                UIManager.instance.LockInput();
                                ServiceLocator<RpcQueue>.Instance.sequential(
                                    (sender) =>
                                    {
                                        WebApiClient wac = (WebApiClient)sender;
                                        wac.guildBattleTopUnsetRentalMonster(
                                            2,
                                            (result) =>
                                            {
                                                cpanel.onDisable();
                                                UIManager.instance.UnlockInput();
                                                if (result == null) return;

                                                HashAccessor ctx = new HashAccessor((Hashtable)result);
                                                int resultCode = ctx.getInt("result");
                                                // Friend and defense removals both pass true, so
                                                // their success shows the friend message pair.
                                                openUnsetRentalMonsterWindow(resultCode, true);

                                                updateApi(null);
                                            });
                                    }
                                    );
                                break;
                            }
                        case "popDefenseMonster":
                            {
                                cpanel.onEnable(ConnectingPanel.PanelType.Loading);
                                UIManager.instance.LockInput();
                                ServiceLocator<RpcQueue>.Instance.sequential(
                                    (sender) =>
                                    {
                                        WebApiClient wac = (WebApiClient)sender;
                                        wac.guildBattleTopUnsetRentalMonster(
                                            3,
                                            (result) =>
                                            {
                                                cpanel.onDisable();
                                                UIManager.instance.UnlockInput();
                                                if (result == null) return;

                                                HashAccessor ctx = new HashAccessor((Hashtable)result);
                                                int resultCode = ctx.getInt("result");
                                                openUnsetRentalMonsterWindow(resultCode, true);

                                                updateApi(null);
                                            });
                                    }
                                    );
                                break;
                            }
                        case "attack":
                            // Runs as a coroutine on this component, so it is tied to this ship's
                            // lifetime.
                            StartCoroutine(
                                Singleton<GuildBattleMain>.Instance.onGuildPvp(
                                    userId,
                                    fadeInEndCallback));
                            break;
                        case "scout":
                            // Loads the member's map by user ID, given as a string, in
                            // GuildPvpView mode.
                            loader.loadFromPlayer(
                                userId.ToString(),
                                fadeInEndCallback,
                                null,
                                global::PoliticMap.MapMode.GuildPvpView);
                            break;
                        case "replay":
                            {
                                // The replay ID is built from the member's defense user ID, this
                                // battle's ID and the defense deck ID, under the GuildBattleLog
                                // category.
                                int guildBattleId = dataHolder_.GuildBattleId;
                                int defenceId = info.DefBattleInfo.UserId;
                                PoliticPvpBattleReplayId politicPvpBattleReplayId = PoliticPvpBattleReplayId.makeForGuildBattle(
                                    defenceId,
                                    PoliticPvpBattleReplayId.Categories.GuildBattleLog,
                                    guildBattleId,
                                    info.DefBattleInfo.DeckId);

                                loader.loadFromReplayMap(
                                    politicPvpBattleReplayId,
                                    fadeInEndCallback
                                    );
                                break;
                            }
                        case "liveView":
                            // Passes the member's live view room and its attacker ID, with the
                            // tapped member's user ID as the defender.
                            StartCoroutine(runLiveView(info.LiveViewRoomId, info.LiveViewRoomIdAttackId, userId, fadeInEndCallback));
                            break;
                        default:
                            break;
                    }
                }
            }
        );
        });
    }

    public void update(bool isOwnGuild)
    {
        setup(isOwnGuild);
    }

    /// <summary>
    /// ライブビューを開始する
    /// </summary>
    private IEnumerator runLiveView(string roomId, int attackerId, int defenceId, Action onFadeInEnd)
    {
        // Works in two waits: first the live view API call, then a fresh NestPhotonManager joining
        // the room. Each wait polls a flag once per frame until its callback fires, and the first
        // response in ha is handed to the map loader at the end.
        var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        connectingPanel.onEnable(ConnectingPanel.PanelType.Connecting);
        bool isWait = true;
        HashAccessor ha = null;
        int errCode = 0;
        ServiceLocator<RpcQueue>.Instance.sequential(
            (sender) =>
            {
                WebApiClient wac = (WebApiClient)sender;
                wac.getGuildBattleLiveView(
                    attackerId,
                    defenceId,
                    (result) =>
                    {
                        ha = new HashAccessor(result as Hashtable);
                        int resultCode = ha.getInt("result");
                        // Any non-zero result is kept as the error; zero means success.
                        if (resultCode != 0)
                        {
                            errCode = resultCode;
                        }
                        isWait = false;
                    });
            }
            );

        // Yields one frame at a time until the API callback clears isWait.
        while (isWait)
        {
            yield return 0;
        }

        if (errCode != 0)
        {
            connectingPanel.onDisable();
            openErrorRunLiveViewWindow(errCode);
            yield break;
        }

        // isWait is reused for the second wait.
        isWait = true;
        int photonErrCode = 0;
        ServiceLocator<HudMain>.Instance.PhotonUIConnect = true;
        NestPhotonManager photonManager = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        // An existing manager is cleared of delegates and disconnected, then the loop waits until
        // ServiceLocator stops returning it before a new one is obtained.
        if (photonManager != null)
        {
            photonManager.clearDelegate();
            photonManager.disconnect(false);
            photonManager.ClearPhotonManagerWhenDisconnectedOrTimeout = Time.realtimeSinceStartup;
            while (ServiceLocator<NestPhotonManager>.InstanceOrNull != null)
            {
                yield return 0;
            }
        }

        photonManager = ServiceLocator<NestPhotonManager>.Instance;
        photonManager.startReadyArchiveBattle(roomId, -1L, (int pErrCode) =>
        {
            // Stores the connection error code; only zero lets the map load.
            photonErrCode = pErrCode;
            isWait = false;
        });

        while (isWait)
        {
            yield return 0;
        }

        // On failure the error window opens and the panel closes, and the map is not loaded.
        if (photonErrCode != 0)
        {
            openErrorRunLiveViewWindow(photonErrCode);
            connectingPanel.onDisable();
            yield break;
        }

        connectingPanel.onDisable();
        var loader = ServiceLocator<PoliticMapLoader>.Instance;
        // Preloads the PvP map in LiveViewObserver mode from the first API response; onFadeInEnd
        // runs after the fade.
        loader.loadFromPreloadPvpMap(ha, onFadeInEnd, null, global::PoliticMap.MapMode.LiveViewObserver);
    }

    /// <summary>
    /// ライブビュー開始エラーのウィンドウを表示する
    /// </summary>
    public void openErrorRunLiveViewWindow(int resultCode)
    {
        var messageTable = Singleton<MessageTableAccessor>.Instance;
        string title = messageTable.getMessage("WindowMsg_392_Title");
        string body = messageTable.getMessage("WindowMsg_392_Body");
        // The 392 message pair is the default, and result code -44 switches to the 401 pair.
        if (resultCode == -44)
        {
            title = messageTable.getMessage("WindowMsg_401_Title");
            body = messageTable.getMessage("WindowMsg_401_Body");
        }

        // The close handler is empty; the window only informs.
        commonWindow.pushOneButtonWindow(title, body, messageTable.getMessage("WindowMsg_OK"), null, (Hashtable hash) => { }, 0f, null, true, false);
    }

    /// <summary>
    /// レンタルモンスター解除結果のウィンドウを表示する
    /// </summary>
    private void openUnsetRentalMonsterWindow(int resultCode, bool isFrendRental = false)
    {
        var messageTable = Singleton<MessageTableAccessor>.Instance;
        string title = messageTable.getMessage("WindowMsg_391_Title");
        string body = messageTable.getMessage("WindowMsg_391_Body");
        // Codes not listed keep the 391 pair, the same text set for ERROR_REMOVE_REINFORCE.
        // SUCCESS picks the 442 pair for friend or defense removals and the 388 pair for guild
        // monster removals.
        switch (resultCode)
        {
            case GUILD_BATTLE_RESPONSE_CODE.SUCCESS:
                if (isFrendRental)
                {
                    title = messageTable.getMessage("WindowMsg_442_Title");
                    body = messageTable.getMessage("WindowMsg_442_Body");
                }
                else
                {
                    title = messageTable.getMessage("WindowMsg_388_Title");
                    body = messageTable.getMessage("WindowMsg_388_Body");
                }
                break;
            case GUILD_BATTLE_RESPONSE_CODE.NOT_BELONG_GUILD:
                title = messageTable.getMessage("WindowMsg_389_Title");
                body = messageTable.getMessage("WindowMsg_389_Body");
                break;
            case GUILD_BATTLE_RESPONSE_CODE.NOT_STANDBY_DAY:
                title = messageTable.getMessage("WindowMsg_390_Title");
                body = messageTable.getMessage("WindowMsg_390_Body");
                break;
            case GUILD_BATTLE_RESPONSE_CODE.ERROR_REMOVE_REINFORCE:
                title = messageTable.getMessage("WindowMsg_391_Title");
                body = messageTable.getMessage("WindowMsg_391_Body");
                break;
        }

        commonWindow.pushOneButtonWindow(title, body, messageTable.getMessage("WindowMsg_OK"), null, null, 0f, null, true, false);
    }

    void OnDestroy()
    {
        // ratte_ is destroyed explicitly along with the ship, and tapped is cleared so a window
        // left open at teardown does not block taps on ships created later.
        if (ratte_ != null)
        {
            Destroy(ratte_);
        }
        ratte_ = null;
        tapped = false;
    }
}

/// <summary>
/// Result codes read from the "result" field of guild battle responses; zero is success and every
/// error code is negative.
/// </summary>
public class GUILD_BATTLE_RESPONSE_CODE
{
    // レスポンスエラーコード
    public const int SUCCESS = 0;                      // 成功
    public const int NOT_BELONG_GUILD = -10;           // ギルドに未加入
    public const int NOT_STANDBY_DAY = -20;            // 期間外（待機日）
    public const int NOT_STANDBY_AND_NOT_BATTLE_DAY = -22;            // 期間外（待機日）
    public const int ERROR_REMOVE_REINFORCE = -26;     // レイドバトルで撤退した
    public const int ERROR_BATTLE_NOT_FINISH = -41;     // バトルが終わっていない
    public const int NOT_BATTLE_DAY = -21;        // 期間外（戦闘日）
    public const int ERROR_ALREADY_ATTACK_TWICE = -32;     // 戦闘回数規定
    public const int ERROR_NOW_BATTLE = -31;           // 自分が戦闘中
    public const int ERROR_ENEMY_NOW_BATTLE = -30;     // 攻撃対象が戦闘中
    public const int ERROR_NOT_JOIN = -28; // 自ギルドに未エントリー
    public const int ERROR_ENEMY_NOT_JOIN = -29;	// 相手ギルドに未エントリー
    public const int ERROR_NO_BATTLE_DATA = -33;     // エントリーしていない状態でのバトル中アラート表示
    public const int ERROR_INVALID_BATTLE_KEY = -34;   // 戦闘対象Battle_keyの正当性エラー    
    public const int ERROR_INVALID_DECK = -36;   // 戦闘防衛情報の不正な防衛隊    
    public const int ERROR_INVALID_TARGET = -35;   // 戦闘防衛対象不正
}
