/*
 * Builds the detail window of one building in one of three modes held in type_: Infomation,
 * ViewInfo or Confirm. setup reads a Hashtable of arguments and splits the grade id into building
 * key and level. It then starts the asynchronous picture load, adds extra buttons and picks one
 * FillIn method by the building's type from the building table. Each FillIn creates param items
 * through addParamItem and writes their rows with the setStatus helpers, which branch on type_ and
 * compare values at the current, next and maximum grade. Buttons answer through toBackCallback_
 * with an "ans" entry that the static isResult helpers test, and close returns pooled monster
 * icons.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Derives from commonWindow_ContentBase; titleText_, textText_, soundPlayer_ and toBackCallback_
/// come from the base, and base.setup is only called after all contents below are built.
/// </summary>
public class commonWindow_ContentPowerupBuilding : commonWindow_ContentBase
{
    /// <summary>
    /// Window mode read from the "type" hash entry. Infomation is the enum's default value 0, so a
    /// hash without "type" gives an information window. Confirm is the only mode that shows cost,
    /// next-grade values and the nest-grade block.
    /// </summary>
    public enum Type
    {
        Infomation,
        Confirm,
        ViewInfo,
    }

    /// <summary>
    /// Display groups chosen from the building table's type string through categoryDic. Wall has no
    /// string key and is only set by setup for non-magic walls in Confirm mode. Every value has its
    /// own case in setup's switch.
    /// </summary>
    public enum BuildingType
    {
        NestSymbol,
        ProductGold,
        ProductMana,
        ProductGran,
        Defense,
        Attack,
        Wall,
        Guild,
        Friend,
        Magic,
        Monster,
        ExObstacle,
        Rental,
        Legend,
        DragonCannon,
        MagicWall,
    }

    /// <summary>
    /// Maps the type string from BuildingTableAccessor.getBuildingType to a display group; a string
    /// missing here makes the indexer in setup throw KeyNotFoundException. Several keys differ from
    /// the enum names, e.g. "anima" maps to Magic and "monsterSender" to Rental.
    /// </summary>
    public static readonly Dictionary<string, BuildingType> categoryDic = new Dictionary<string, BuildingType>
    {
        { "nest",BuildingType.NestSymbol },
        { "defense",BuildingType.Defense },
        { "attack",BuildingType.Attack },
        { "productGold",BuildingType.ProductGold },
        { "productMana",BuildingType.ProductMana },
        { "guild",BuildingType.Guild },
        { "friend",BuildingType.Friend },
        { "anima",BuildingType.Magic },
        { "monster",BuildingType.Monster},
        { "productGran",BuildingType.ProductGran},
        { "exObstacle",BuildingType.ExObstacle},
        { "monsterSender",BuildingType.Rental},
        { "legend",BuildingType.Legend},
        { "dragonCannon",BuildingType.DragonCannon},
        { "magicWall", BuildingType.MagicWall }
    };

    /// <summary>
    /// Suffixes appended to the map image prefix to name the colour texture and the mask texture
    /// inside the loaded asset bundle; see setImage.
    /// </summary>
    private static readonly string extension_g = "_0000_1_3";
    private static readonly string extensionMask_g = "_0000_1_3_mask";

    /// <summary>
    /// Layout constants of the legend release row: the gap between label and scroll list, the
    /// margin taken from the reward background width, and the square icon size passed to
    /// monsterIcon.SetSize.
    /// </summary>
    private const float spanTextToScrollList_ = 6f;
    private const float frameSpace_ = 24f;
    private const int iconSize_ = 56;

    /// <summary>
    /// Building picture; hidden until the asynchronous load in setImage supplies a texture.
    /// </summary>
    [SerializeField]
    private SimpleSprite image_;
    /// <summary>
    /// Cost of the next grade, tinted red when the wallet holds less than the building's upgrade
    /// cost.
    /// </summary>
    [SerializeField]
    private SpriteText costValueText_;
    [SerializeField]
    private SpriteText timeText_;
    /// <summary>
    /// Currency icon of the cost; its AnimName is picked from the first cost type of the next
    /// grade.
    /// </summary>
    [SerializeField]
    private utilityObject utilityObject_;
    [SerializeField]
    private GameObject costObject_;
    /// <summary>
    /// Main button, hidden by default and shown only when the hash permits upgrading and the
    /// building is not already upgrading. Extra buttons from addUpgradeButton are placed relative
    /// to its original position.
    /// </summary>
    [SerializeField]
    private UIButton upgradeButton_;
    [SerializeField]
    private BTButton textTextBg_;
    /// <summary>
    /// Second line under textText_, left visible only when the upgrade is blocked by the nest
    /// grade.
    /// </summary>
    [SerializeField]
    private SpriteText subTextText_;
    /// <summary>
    /// Hidden at the start of setup; only nest windows fill it with an assistant limit message.
    /// </summary>
    [SerializeField]
    private SpriteText rentalText_;

    // param module
    [SerializeField]
    private Transform paramRoot_;
    /// <summary>
    /// Parameter pages. The first item sits under paramRoot_ on its own; once a second item is
    /// made, both move into this list and paramIndexGauge_ shows one mark per page.
    /// </summary>
    [SerializeField]
    private UIScrollList paramScrollList_;
    [SerializeField]
    private indexGauge paramIndexGauge_;

    // new buildings module
    [SerializeField]
    private GameObject btnRoot_;
    [SerializeField]
    private SpriteText newBuildingsText_;
    /// <summary>
    /// Row of buildings whose unlock count changes at the next nest grade, filled only for a nest
    /// in Confirm mode. scrollBtnL_ and scrollBtnR_ are toggled each frame by Update from its
    /// ScrollPosition.
    /// </summary>
    [SerializeField]
    private UIScrollList newBuildingsList_;
    [SerializeField]
    private UIButton scrollBtnL_;
    [SerializeField]
    private UIButton scrollBtnR_;
    [SerializeField]
    private SpriteText upgradeAlertText_;

    /// <summary>
    /// Last position requested by scrollLeft or scrollRight, stored after clamping.
    /// </summary>
    private float scrollPosition_; // [0, 1]
    /// <summary>
    /// Computed in setup as one item width divided by the scrollable width, so adding it to
    /// ScrollPosition moves the list by about one item.
    /// </summary>
    private float scrollItemInterspace_; // scrollPositionの単位あたりのアイテム数

    // reward module
    [SerializeField]
    private UIButton rewardBg_;
    /// <summary>
    /// Caption of the reward area. The nest reward, the anima and training unlock notices and the
    /// legend release label all write into it.
    /// </summary>
    [SerializeField]
    private SpriteText rewardText_;
    /// <summary>
    /// Parent of the reward icon made by setReward. When it is null, FillInNest stops before the
    /// reward and the rental text.
    /// </summary>
    [SerializeField]
    private Transform reward_;

    // monster module
    [SerializeField]
    private UIScrollList monsterScrollList_;

    /// <summary>
    /// Placed building from the "building" hash entry; it stays null when the entry is missing or
    /// null. Confirm mode dereferences it without a check, so callers must supply it there.
    /// </summary>
    private PoliticBuilding building_;
    /// <summary>
    /// Current level plus one; several setStatus helpers read this field rather than a nextLevel
    /// argument.
    /// </summary>
    private int nextLevel_;
    /// <summary>
    /// Highest grade from the building table, used as the bar maximum of the guild reward rows.
    /// </summary>
    private int maxLevel_;
    /// <summary>
    /// Grade id of the form key_NN. setup splits it at the last underscore into key and level, and
    /// an "itemId" hash entry replaces the building's grade id.
    /// </summary>
    private string buildingId_ = string.Empty;

    /// <summary>
    /// Every setStatus helper and several FillIn methods branch on this field.
    /// </summary>
    Type type_;

    Building_gradeTableAccessor buildingGradeTable_;
    PoliticBuildingManager buildingManager_;
    BuildingTableAccessor buildingTable_;
    MessageTableAccessor msgTable_;
    UserDataHolder udh_;

    /// <summary>
    /// Asset bundle URL of the last setImage call; the load callback declares its own local of the
    /// same name for the split prefix parts.
    /// </summary>
    string path;

    /// <summary>
    /// Monster icons taken from summonMonsterCache's pool by setReward or setLegendReleaseList.
    /// close frees each one and clears the list.
    /// </summary>
    List<monsterIcon> monsterIcons_;
    /// <summary>
    /// Prefab loaded once, on the first addParamItem call.
    /// </summary>
    GameObject paramItemPrefab_;
    /// <summary>
    /// First param item. It stays parented to paramRoot_ until a second item moves it into
    /// paramScrollList_.
    /// </summary>
    GameObject firstParamItem_;

    /// <summary>
    /// Builds the window in one pass: parse the ids, load the picture, add buttons, resize for nest
    /// upgrades, call one FillIn, set up the page gauge, write the mode's title, text and cost,
    /// apply the nest-grade block, then call base.setup. "bgButton", "titleBg" and "backButton" are
    /// read without a ContainsKey test and are only used for a nest in Confirm mode.
    /// </summary>
    public override void setup(Hashtable hash, toBackCall toBack)
    {
        // Table and manager singletons cached for the helpers below; they must be set before any
        // FillIn method runs.
        buildingGradeTable_ = Singleton<Building_gradeTableAccessor>.Instance;
        buildingManager_ = ServiceLocator<PoliticMap>.Instance.BuildingManager;
        buildingTable_ = Singleton<BuildingTableAccessor>.Instance;
        msgTable_ = Singleton<MessageTableAccessor>.Instance;

        string nextGrade = string.Empty;

        // Reward area and rental text start hidden. Only the helpers that have something to show
        // turn them back on.
        rewardBg_.gameObject.SetActive(false);
        rentalText_.gameObject.SetActive(false);

        // Without a "type" entry, type_ keeps its default Infomation.
        if (hash.ContainsKey("type"))
        {
            type_ = (Type)hash["type"];
        }

        var hashVal = hash["building"];
        // A missing or null "building" entry leaves building_ null and buildingId_ empty unless
        // "itemId" supplies an id.
        if ( null != hashVal )
        {
            building_ = (PoliticBuilding)hashVal;

            // 設置前であれば構築アイテムで表示する
            buildingId_ = building_.BuildingGradeId; // ビルグレIDに A_0000_01_2 のような無駄な情報がついている場合がある
        }

        // Read after the building, so an "itemId" entry replaces the building's grade id.
        if (hash.ContainsKey("itemId"))
        {
            buildingId_ = (string)hash["itemId"];
        }

        // Without "userData" the own user's data is used. udh_ feeds the friend count, battle
        // points and the wallet check.
        if (hash.ContainsKey("userData"))
        {
            udh_ = (UserDataHolder)hash["userData"];
        }
        else
        {
            udh_ = UserDataHolder.Own;
        }
        // Splits the grade id at its last underscore: for "abc_05" the key is "abc" and the level
        // is 5, so nextLevel_ becomes 6. The id must contain an underscore followed by digits, or
        // Substring or int.Parse throws.
        string buildingKey = buildingId_.Substring( 0, buildingId_.LastIndexOf( '_' ) );
        string maxGrade = buildingKey;
        int level = int.Parse(buildingId_.Substring(buildingId_.LastIndexOf('_') + 1));
        nextLevel_ = (level + 1);
        // maxLevel_ and maxGradeInt below both come from the same getMaxGrade lookup.
        maxLevel_ = (int)buildingTable_.getMaxGrade(buildingKey.ToString());
        bool isDamaged = false;
        // The table's numeric category id is cast to PoliticBuildingCategory. It selects image
        // variants and the rows shown by FillInAttack and FillInResourcesForPVP.
        var category = (PoliticBuildingCategory)(int)buildingTable_.getCategoryId( buildingKey );
        // Confirm shows the picture of the next grade: the building's id, an underscore and
        // nextLevel_ with two digits, so level 5 gives "<BuildingId>_06". Other modes show the
        // grade being viewed.
        if (type_ == Type.Confirm)
        {
            nextGrade = building_.BuildingId + "_" + nextLevel_.ToString("D2");
            setImage(nextGrade, nextLevel_, category);

            // A start-upgrade error of type "nestGradeOver" marks the upgrade as blocked. The
            // block near the end of setup then disables the button and shows the required nest
            // grade.
            PoliticBuildingStartUpgradeError errorData;
            if ( building_.getStartUpgradeError( out errorData ) )
            {
                if ( "nestGradeOver" == errorData.type_ )
                {
                    isDamaged = true;
                }
            }
        }
        else
        {
            setImage(buildingId_, level, category);
        }

        // Type string from the table mapped through categoryDic; it may be replaced by Wall below.
        BuildingType buildingType = categoryDic[buildingTable_.getBuildingType(buildingKey)];
        // maxGrade is the key plus a two-digit grade: max 7 gives "abc_07" and max 12 gives
        // "abc_12". It is the grade id used as the top of every percentage bar.
        int maxGradeInt = (int)buildingTable_.getMaxGrade(buildingKey.ToString());
        if (10 > maxGradeInt)
        {
            maxGrade += "_0" + maxGradeInt.ToString();
        }
        else
        {
            maxGrade += "_" + maxGradeInt.ToString();
        }

        // The "upgrade" flag counts only when a building exists and permits the upgrade button;
        // otherwise isPermitUpgrade stays false.
        bool isPermitUpgrade = false;
        if ( true == hash.ContainsKey( "upgrade" )
            && null != building_
            && building_.IsPermitDisplayUpgradeButtton )
        {
            isPermitUpgrade = (bool)hash["upgrade"];
        }

        // Offset of 112 used to place two buttons side by side. buttonPosition keeps the original
        // position, so both layouts below are measured from it.
        Vector3 basePosition = Vector3.right * 112f;
        Vector3 buttonPosition = upgradeButton_.transform.localPosition;
        upgradeButton_.gameObject.SetActive( false );
        if (isPermitUpgrade && !building_.IsNowUpgrading)
        {
            upgradeButton_.gameObject.SetActive( true );
            // Level 0 gets the WindowMsg_Repair label and higher levels the upgrade label; either
            // way the button calls upgrade.
            if (0 < level)
            {
                upgradeButton_.Text = msgTable_.getMessage( "SystemMsg_UpGrade" );
            }
            else
            {
                upgradeButton_.Text = msgTable_.getMessage( "WindowMsg_Repair" );
            }
            HudUtil.setButtonDelegate( upgradeButton_, "nt_sys_002", upgrade );
        }

        // 壁 - 今すぐ強化・一括注文
        if ( type_ == Type.Confirm && building_.IsCategoryWall && !building_.IsCategoryMagicWall )
        {
            // Non-magic walls in Confirm mode get a second button for the bulk upgrade: the main
            // button moves 112 right and the new one sits 112 left of the original spot. This
            // happens even while the main button is hidden.
            upgradeButton_.transform.localPosition += basePosition;
            var button = addUpgradeButton(buttonPosition - basePosition);
            button.Text = msgTable_.getMessage("SystemMsg_InBulkUpgrade");
            button.SetValueChangedDelegate((obj) => {
                toUpgradeCollect();
            });

            // Forces the wall parameter layout for these walls, whatever the table's type string
            // was.
            buildingType = BuildingType.Wall;
        }

        // 錬金窯 A - 今すぐ強化・錬金設定
        if ( Type.Infomation == type_
            && null != building_
            && 0 == building_.canSetElement()
            && !building_.IsNowUpgrading)
        {
            // In information mode, a building whose canSetElement returns 0 and that is not
            // upgrading gets an element button. With the upgrade button shown, the main button
            // moves left and the new one right; otherwise the new button takes the main button's
            // place.
            UIButton button;
            if(isPermitUpgrade)
            {
                upgradeButton_.transform.localPosition -= basePosition;
                button = addUpgradeButton(buttonPosition + basePosition);
            }
            else
            {
                button = addUpgradeButton(buttonPosition);
            }

            button.Text = msgTable_.getMessage("SystemMsg_Btn_03_036");
            button.SetValueChangedDelegate((obj) => {
                toElement();
            });
        }

        // ウインドウサイズ更新
        var bgButton = (UIButton)hash["bgButton"];
        var titleBg = (UIButton)hash["titleBg"];
        var backButton = (UIButton)hash["backButton"];

        // Nest in Confirm mode: the window is enlarged for the new-buildings row, the alert is
        // filled with the current level, and one entry is added per building whose unlock count
        // changes between level and nextLevel_.
        if ( BuildingType.NestSymbol == buildingType
            && type_ == Type.Confirm )
        {
            newBuildingsText_.Text = msgTable_.getMessage("WindowMsg_UpgNewBuildings");

            var alertText = msgTable_.getMessage( "WindowMsg_TownHall_Alert" );
            // An empty alert message leaves the alert blank instead of formatting it.
            if (string.IsNullOrEmpty(alertText))
            {
                upgradeAlertText_.Text = string.Empty;
            }
            else
            {
                upgradeAlertText_.Text = StringUtil.format(alertText, level);
            }

            // Enlarges the background and the title bar and moves the back button and the title to
            // match; CalcSize applies each new size.
            bgButton.SetSize(758f, 612f);
            bgButton.CalcSize();
            backButton.transform.localPosition = new Vector3( 344f, 280f, -4f );
            titleBg.SetSize(746f, titleBg.height);
            titleBg.CalcSize();
            titleBg.transform.localPosition = new Vector3( 0f, 280f, -2f );

            var unlockBuildingsTable = Singleton<Unlock_buildingsTableAccessor>.Instance;
            // Unlock tables are keyed by the level string; their values are read as doubles and
            // cast to int counts.
            var mapCurr = unlockBuildingsTable.get(level.ToString());
            var mapNext = unlockBuildingsTable.get(nextLevel_.ToString());

            var commonWindowBuildingImgObj = SceneResources.load<GameObject>( "globalAssets.unity3d", "commonWindow_BuildingImgObj" );
            var keys = buildingTable_.Keys;
            foreach (var key in keys)
            {
                // 一時的に除外する建物対策
                if (!mapCurr.ContainsKey(key)) continue;

                // 解禁がない場合
                var curr = (int)(double)mapCurr[key];
                var next = (int)(double)mapNext[key];
                // Keys whose count does not change add no entry.
                if (curr == next) continue;

                // obj
                var obj = GameObject.Instantiate<GameObject>(commonWindowBuildingImgObj);
                // Each entry shows the key's first grade (key + "_01") with the count change:
                // current 2 and next 3 pass 1, while a current count of 0 passes -1 instead of a
                // difference.
                obj.GetComponent<commonWindow_BuildingImgObj>().setup(key + "_01", 0 != curr ? next - curr : -1);
                newBuildingsList_.AddItem(obj.gameObject);
            }

            // Scroll step is itemWidth over the width that can be scrolled. With 100-wide items
            // spanning 1000 and a viewable width of 400, range is 600 and scrollItemInterspace_ is
            // about 0.167, one item per step. The first and last items are read here, so this runs
            // after all entries are added.
            var firstItem = newBuildingsList_.GetItem(0);
            var lastItem = newBuildingsList_.GetItem(newBuildingsList_.Count - 1);

            float itemWidth = firstItem.BottomRightEdge.x - firstItem.TopLeftEdge.x;
            float range = lastItem.transform.localPosition.x + lastItem.BottomRightEdge.x - (firstItem.transform.localPosition.x + firstItem.TopLeftEdge.x) - newBuildingsList_.viewableArea.x;
            scrollItemInterspace_ = itemWidth / range;

            // Starts at the left end with both arrows off and snapping disabled; Update turns the
            // arrows on from the list's position.
            scrollPosition_ = 0f;
            scrollBtnL_.gameObject.SetActive(false);
            scrollBtnR_.gameObject.SetActive(false);
            newBuildingsList_.snap = false;
        }

        // Every BuildingType value has a case. Outside Confirm mode nextGrade is empty, and the
        // non-Confirm branches of the helpers do not read it.
        switch( buildingType )
        {
        case BuildingType.NestSymbol:
            FillInNest(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.ProductGold:
            {
                FillInGoldOrMana(nextGrade, maxGrade, "Gold", category);
            }
            break;

        case BuildingType.ProductMana:
            {
                FillInGoldOrMana(nextGrade, maxGrade, "Mana", category);
            }
            break;

        case BuildingType.ProductGran:
            {
                FillInGoldOrMana(nextGrade, maxGrade, "Gran", category);
            }
            break;

        case BuildingType.Attack:
            FillInAttack(nextGrade, maxGrade, category);
            break;

        case BuildingType.Guild:
            FillInGuild(level, nextLevel_, maxLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.Defense:
        case BuildingType.Wall:
            FillInWallOrDefense(level, nextLevel_, maxGrade, nextGrade);
            break;
        
        case BuildingType.Monster:
            FillInMonster(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.Friend:
            FillInFriend(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.Magic:
            FillInMagic(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.ExObstacle:
            FillInExObstacle();
            break;

        case BuildingType.Rental:
            FillInRental(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.Legend:
            FillInLegend(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.DragonCannon:
            FillInDragonCannon(level, nextLevel_, maxGrade, nextGrade);
            break;

        case BuildingType.MagicWall:
            FillInMagicWall(maxGrade, nextGrade);
            break;
        }

        // Must follow the FillIn call, so the scroll list already holds its pages.
        setupIndexGauge();

        // Information and view modes hide cost, currency icon and hint parts, and show the name
        // and flavor text instead.
        if (Type.Infomation == type_ || Type.ViewInfo == type_)
        {
            utilityObject_.gameObject.SetActive( false );
            costObject_.SetActive( false );
            subTextText_.gameObject.SetActive( false );
            textTextBg_.gameObject.SetActive( false );
            // Recentres the text inside the upgrade button for these modes; the Confirm branch
            // places it at y 15 instead.
            upgradeButton_.spriteText.gameObject.transform.localPosition = new Vector3(0, 3, -1);

            var maxGradeValue = Singleton<BuildingTableAccessor>.Instance.getMaxGrade(buildingKey);
            var lvText = string.Empty;
            // A level suffix is added only for non-obstacles that have more than one grade and a
            // level above 0. It is a space followed by SystemMsg_LevelValue formatted with the
            // level.
            if( category != PoliticBuildingCategory.Obstacle
                && category != PoliticBuildingCategory.ObstacleNoLawn
                && maxGradeValue > 1 
                && level > 0 )
            {
                lvText = " " + StringUtil.format(msgTable_.getMessage("SystemMsg_LevelValue"), level);
            }
            titleText_.Text = msgTable_.getLocalMessageFormat(buildingGradeTable_.getNameMsgId(buildingId_), 1) + lvText;

            // Flavor text is prefixed with an RGBA colour tag for the sprite text.
            textText_.Text = StringUtil.format("RGBA(0.30,0.24,0.24,1){0}",
                msgTable_.getMessage(buildingGradeTable_.getFlavorMsgId(buildingId_)));

            // In information mode a nest's rental text shows the short limit message for the own
            // nest grade, replacing the one FillInNest wrote for nextLevel_.
            if ( BuildingType.NestSymbol == buildingType
                && Type.Infomation == type_ )
            {
                rentalText_.gameObject.SetActive( true );
                rentalText_.Text = AssistantListManager.getLimitMessageShort( UserDataHolder.Own.HomeMap.NestGrade );
            }
        }
        else
        {
            // ボタン内のスプライトテキストの位置調整
            upgradeButton_.spriteText.gameObject.transform.localPosition = new Vector3(0, 15, -1);

            // Confirm path: cost amount and its colour, currency icon, then the title and text for
            // the next grade.
            Building_gradeTableAccessor buildingGradeAccessor = Singleton<Building_gradeTableAccessor>.Instance;

            var amountParam = buildingGradeAccessor.getCostAmounts(nextGrade);
            // Only the first cost entry is shown; the table holds doubles, hence the
            // double-then-int cast.
            var amount = (int)(double)amountParam[0];
            costValueText_.Text = StringUtil.ToSeparatorString( amount );

            // 所持金に対して不足していた場合(改善時には消す)
            PoliticBuilding.BuildingUpgradeInfo upgradeInfo = building_.UpgradeInfo;
            PoliticMoney budgetMoney = upgradeInfo.Cost;
            UserStatus.Wallet wallet = udh_.Status.getWallet(budgetMoney.moneyType_);
            if (wallet.Value < budgetMoney.amount_)
            {
                // 赤文字に変更
                costValueText_.Color = new Color(1f, 0.3f, 0.3f, costValueText_.color.a);
            }
            else
            {
                costValueText_.Color = new Color(1f, 1f, 1f, costValueText_.color.a);
            }

            // The first cost type string picks the currency icon; any other string leaves AnimName
            // as it was.
            var categoryGold = (string)buildingGradeAccessor.getCostTypes( nextGrade)[0];
            switch (categoryGold)
            {
            case "gold":
                utilityObject_.AnimName = "icon_resorce_002";
                break;
            case "mana":
                utilityObject_.AnimName = "icon_resorce_001";
                break;
            case "gem":
                utilityObject_.AnimName = "icon_resorce_003";
                break;
            case "gran":
                utilityObject_.AnimName = "icon_resorce_007";
                break;
            }

            // Levels above 0 show the target level and the upgrade time from getTimeCost_seconds;
            // level 0 shows the repair title and the flavor text.
            if (0 < level)
            {
                titleText_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_Upgrade"), nextLevel_);

                var time = buildingGradeAccessor.getTimeCost_seconds(nextGrade);
                textText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_UpgTime"),
                    TimeFormatter.Instance.formatTimeSpan_DH_to_S(time, true));
            }
            else
            {
                titleText_.Text = msgTable_.getMessage("WindowMsg_GuildRepair_Title");
                textText_.Text = StringUtil.format(msgTable_.getMessage(buildingGradeAccessor.getFlavorMsgId(buildingId_)));
            }
        }
        // Runs after the mode texts so it can overwrite textText_ with the required nest grade.
        // Only a Confirm window with a visible upgrade button and a nestGradeOver error is
        // disabled and keeps the subtext; in every other case the subtext is hidden.
        if (null != upgradeButton_ &&
           upgradeButton_.gameObject.activeSelf &&
           type_ == Type.Confirm &&
           isDamaged != false)
        {
            upgradeButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);

            // The needed nest grade comes from the manager for the building key at the building's
            // current grade.
            var requireLevel = PoliticMap.Instance.BuildingManager.getNeedNestSymbolGrade(buildingKey, building_.CurGrade);
            textText_.Text = StringUtil.format(msgTable_.getMessage("WindowMsg_UpgRequisiteGrade"), requireLevel);
            subTextText_.Text = msgTable_.getMessage("WindowMsg_PleaseUpgCore");
            textTextBg_.Color = new Color32( 230, 224, 218, 255 );
        }
        else
        {
            subTextText_.gameObject.SetActive(false);
        }
        // base.setup runs only after all contents are built.
        base.setup(hash, toBack);
    }

    /// <summary>
    /// Bar from table lookups: the current and next values are divided by the value at maxId. HP of
    /// 500 now, 800 at the next grade and 2000 at max gives rates 0.25 and 0.4. A zero maximum
    /// gives 0 for both, and without nextId the next rate is 0. Rates are not clamped, so a value
    /// above the maximum gives a rate above 1.
    /// </summary>
    private void SetPercentageBar(BuildingParamItem item, int index, string currId, string maxId, LookUpString lkUpFun, string nextId = null)
    {
        // 数値取得
        float currValue = lkUpFun(currId);
        float maxValue = lkUpFun(maxId);

        // 割合計算
        float ratio = 0;
        if (maxValue != 0f)
        {
            ratio = currValue / maxValue;
        }

        // 設定
        item.setCurProgressBarRate(index, ratio);

        float nextRatio = 0f;
        if (nextId != null)
        {
            float nextValue = lkUpFun(nextId);
            if (maxValue != 0f)
            {
                nextRatio = nextValue / maxValue;
            }
        }

        item.setNextProgressBarRate(index, nextRatio);
    }

    /// <summary>
    /// Sets both rates to nextValue floored at 0; with the default nextValue both bars get 0.
    /// </summary>
    private void SetPercentageBar(BuildingParamItem item, int index, float value, float nextValue = 0f)
    {
        // 割合計算
        float ratio = Mathf.Max(nextValue, 0f);

        // 設定
        item.setCurProgressBarRate(index, ratio);
        item.setNextProgressBarRate(index, ratio);
    }

    /// <summary>
    /// Integer progress bar: value over maxValue clamped to [0, 1], with the next rate 0. 3 of 4
    /// gives 0.75 and 5 of 4 gives 1.
    /// </summary>
    private void SetPercentageBar(BuildingParamItem item, int index, int value, int maxValue)
    {
        // 割合計算
        float ratio = Mathf.Clamp((float)value / maxValue, 0f, 1f);

        // 設定
        item.setCurProgressBarRate(index, ratio);
        item.setNextProgressBarRate(index, 0);
    }

    /// <summary>
    /// Same as the integer overload, but passes a bar colour; used by the guild reward rows.
    /// </summary>
    private void SetPercentageBar(BuildingParamItem item, int index, int value, int maxValue, Color? color)
    {
        // 割合計算
        float ratio = Mathf.Clamp((float)value / (float)maxValue, 0f, 1f);

        // 設定
        item.setCurProgressBarRate(index, ratio, color);
        item.setNextProgressBarRate(index, 0);
    }

    /// <summary>
    /// Picks the message by whether the value changes: poss2 when curr and next differ, poss1 when
    /// equal. Both get curr and next as arguments.
    /// </summary>
    private string MakeUpgradePossibleString(string poss1, string poss2, int curr, int next)
    {
        if (curr != next)
        {
            return StringUtil.format(msgTable_.getMessage(poss2), curr, next);
        }
        return StringUtil.format(msgTable_.getMessage(poss1), curr, next);
    }

    /// <summary>
    /// Same choice, but formats with the given display strings instead of the numbers.
    /// </summary>
    private string MakeUpgradePossibleString(string poss1, string poss2, int curr, int next, string currStr, string nextStr)
    {
        if (curr != next)
        {
            return StringUtil.format(msgTable_.getMessage(poss2), currStr, nextStr);
        }
        return StringUtil.format(msgTable_.getMessage(poss1), currStr, nextStr);
    }

    /// <summary>
    /// When the value changes, poss2 gets the new value and the gain: curr 3 and next 5 give 5 and
    /// 2. Equal values use poss1 with curr and next.
    /// </summary>
    private string MakeUpgradePossibleStringDiff(string poss1, string poss2, int curr, int next)
    {
        if (curr != next)
        {
            return StringUtil.format(msgTable_.getMessage(poss2), next, next - curr);
        }
        return StringUtil.format(msgTable_.getMessage(poss1), curr, next);
    }

    /// <summary>
    /// Looks up both grades and truncates them to int, then formats the next value and the
    /// difference, or current, next and difference when addCurrent is set. HP of 1200.7 and 1500
    /// gives 1500 and 300.
    /// </summary>
    private string MakeDetailString(string format, string currId, string nextId, LookUpString lkUpFun, bool addCurrent = false)
    {
        int currValue = (int)lkUpFun(currId);
        int nextValue = (int)lkUpFun(nextId);

        if (addCurrent)
        {
            return StringUtil.format(msgTable_.getMessage(format), currValue, nextValue, nextValue - currValue);
        }

        return StringUtil.format(msgTable_.getMessage(format), nextValue, nextValue - currValue);
    }

    delegate int LookUpPossession(int grade, string str);
    /// <summary>
    /// Takes a grade id and returns a float from a table; the accessors' Float getters and local
    /// lambdas are passed as it.
    /// </summary>
    delegate float LookUpString(string str);

    /// <summary>
    /// Possession text: the number of this kind of building on the map against the cap at the
    /// current nest grade, both keyed by the first eight characters of buildingId_. The _UPG_
    /// message is used when the counts differ. The result is passed through StringUtil.format again
    /// with no arguments.
    /// </summary>
    private string MakePossessionString()
    {
        int nestGrade = buildingManager_.NestGrade;
        int nowNum = buildingManager_.countBuilding(buildingId_.Substring(0, 8));
        int maxNum = PoliticBuildingManager.getBuildingCountMax(nestGrade, buildingId_.Substring(0, 8));

        return StringUtil.format(MakeUpgradePossibleString("WindowMsg_Possession_body", "WindowMsg_UPG_Possession_body", nowNum, maxNum), new object[] { });
    }

    /// <summary>
    /// Answers the window with "ans" set to "ok", which isResultOk recognises; setup registers this
    /// as the upgrade button's delegate.
    /// </summary>
    private void upgrade()
    {
        /* リソース不足で戻るのと同じ仕組みを使った対策 */
        Hashtable hash = new Hashtable();
        hash.Add("ans", "ok");
        toBackCallback_(hash);
    }

    /// <summary>
    /// Answer of the wall bulk button, recognised by isResultToUpgradeCollect; plays the button
    /// sound before answering.
    /// </summary>
    private void toUpgradeCollect()
    {
        soundPlayer_.sePlay("nt_sys_002");

        var hash = new Hashtable();
        hash.Add("ans", "wallCollect");
        toBackCallback_(hash);
    }

    /// <summary>
    /// Answer of the element button, with "ans" set to "cannonElement"; plays the button sound
    /// before answering.
    /// </summary>
    private void toElement()
    {
        soundPlayer_.sePlay("nt_sys_002");

        var hash = new Hashtable();
        hash.Add("ans", "cannonElement");
        toBackCallback_(hash);
    }

    /// <summary>
    /// True only for a non-null result whose "ans" is "ok"; a non-string "ans" makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public static bool isResultOk(Hashtable result)
    {
        return ( null != result
            && result.ContainsKey( "ans" )
            && "ok" == (string)result["ans"]);
    }

    /// <summary>
    /// True only for a non-null result whose "ans" is "wallCollect"; same cast rule as isResultOk.
    /// </summary>
    public static bool isResultToUpgradeCollect(Hashtable result)
    {
        return (null != result
            && result.ContainsKey("ans")
            && "wallCollect" == (string)result["ans"]);
    }

    /// <summary>
    /// Hides the picture, finds the asset bundle file group from the map image prefix, and loads it
    /// asynchronously. The callback can run after setup has returned. It leaves the picture hidden
    /// if the texture is missing or image_ is gone. Otherwise it applies the texture, the mask when
    /// the material has _MaskTex, and a 512 by 512 pixel UV rect.
    /// </summary>
    private void setImage(string buildingId, int level, PoliticBuildingCategory category)
    {
        image_.gameObject.SetActive(false);

        var prifix = Singleton<Building_gradeTableAccessor>.Instance.getMapImage(buildingId);
        // The file group is looked up under the prefix without its last underscore part: "p_q_r"
        // gives "p_q".
        var fileName = Singleton<BuildingassetsTableAccessor>.Instance.getFileGroup(prifix.Substring(0, prifix.LastIndexOf("_")));
        path = AssetPathConverter.convertUnity3dUrl(fileName);
        Loader loader = ServiceLocator<Loader>.Instance;

        loader.load(AssetGroupName.Building, path, (assetName, result) => {
            AssetBundle ab = result as AssetBundle;

            // A guild at level 0 uses the "_00" image: a prefix "p_q_r" becomes "p_q_00". The
            // captured prifix itself is changed, so the mask load below uses the same name.
            if( PoliticBuildingCategory.Guild == category
                && 0 == level )
            {
                var path = prifix.Split('_');
                prifix = path[0] + "_" + path[1] + "_00";
            }
            Texture2D tex = Unity5Support.LoadU5S(ab, prifix + extension_g, typeof(Texture2D)) as Texture2D;
            if (null == tex)
            {
                return;
            }

            // Unity's null test is also true for a destroyed image_, as when the window closes
            // before the load finishes.
            if (null == image_)
            {
                return;
            }

            image_.GetComponent<Renderer>().material.mainTexture = tex;

            if (image_.GetComponent<Renderer>().material.HasProperty("_MaskTex"))
            {
                Texture2D maskTex = Unity5Support.LoadU5S(ab, prifix + extensionMask_g, typeof(Texture2D)) as Texture2D;
                image_.GetComponent<Renderer>().material.SetTexture("_MaskTex", maskTex);
            }

            image_.gameObject.SetActive(true);
            image_.SetUVsFromPixelCoords(new Rect(0, 0, 512, 512));

        });
    }

    // ギルド拠点訓練所
    private void FillInGuild(int level, int nextLevel, int maxLevel, string maxGrade, string nextId)
    {
        // Rows: HP, request count, yell count, then guild battle rewards for mana and gold, plus
        // gran only when the own status saves gran. index counts the rows of this single param
        // item.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusRequestNum(item, index++, level);
        setStatusYell(item, index++, level);
        setStatusGuildBattleResource(item, index++, level, nextLevel, maxLevel, DataModel.MoneyType.Mana);  // ギルバトマナ
        setStatusGuildBattleResource(item, index++, level, nextLevel, maxLevel, DataModel.MoneyType.Gold);  // ギルバトコンゴウ

        if(UserDataHolder.Own.Status.isSaveGran())
        {
            setStatusGuildBattleResource(item, index++, level, nextLevel, maxLevel, DataModel.MoneyType.Gran);  // ギルバトゴード
        }
    }

    // 攻撃施設
    private void FillInAttack(string nextId, string maxGrade, PoliticBuildingCategory buildingCategory)
    {
        // Rows depend on the category: traps have no HP row, knockback cannons add a knockback
        // row, and rapid cannons add a bullet row outside Confirm mode. Attack, range, target and
        // possession always follow.
        BuildingParamItem item = addParamItem();

        int index = 0;

        // トラップ以外ならHP設定を行う
        if(buildingCategory != PoliticBuildingCategory.Trap)
        {
            setStatusHp(item, index++, maxGrade, nextId);
        }

        // ノックバック
        if(buildingCategory == PoliticBuildingCategory.KnockbackCannon)
        {
            setKnockBack(item, index++, maxGrade, nextId);
        }

        setStatusAttack(item, index++, maxGrade, nextId);  // 攻撃力
        setStatusAttackRange(item, index++, maxGrade, nextId); // 攻撃範囲

        if (buildingCategory == PoliticBuildingCategory.RapidCannon)
        {
            if (Type.Infomation == type_ || Type.ViewInfo == type_)
            {
                setBulletCount(item, index++);  // 弾数
            }
        }

        setStatusAttackTarget(item, index++, maxGrade, nextId); // 攻撃対象
        setStatusPossession(item, index++);
    }

    // 友達施設
    private void FillInFriend(int level, int nextLevel, string maxGrade, string nextId)
    {
        // HP and friend cap rows on one param item.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusFriendNum(item, index++, level); // 友達最大数
    }

    // 錬魔施設
    private void FillInMagic(int level, int nextLevel, string maxGrade, string nextId)
    {
        // HP, anima level cap and anima skill cap, then an equipment row that depends on the
        // unlock grade from the defines table.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusAnimaLv(item, index++, level); // 召喚Lv
        setStatusAnimaSkillLv(item, index++, level); // 召喚スキルLv

        // エクスパンション対応
        int animaGradeBase = Singleton<DefinesTableAccessor>.Instance.getValueInt( "animaBuildingEquipmentGrade" );
        // In Confirm mode, reaching exactly that grade shows the reward notice instead of the row.
        // Otherwise the third row says whether the current level is below it: with a base of 5,
        // level 4 reads impossible and level 5 possible.
        if (type_ == Type.Confirm && nextLevel == animaGradeBase)
        {
            rewardText_.transform.parent.gameObject.SetActive( true );
            rewardText_.Text = StringUtil.format(msgTable_.getMessage("EquipmentMsg_UpgradeLabo"), animaGradeBase);
        }
        else
        {
            item.setTitleText(index, msgTable_.getMessage("EquipmentMsg_CanEquipTitle"));
            string msg = (level < animaGradeBase) ? msgTable_.getMessage("EquipmentMsg_CanEquip_impossible") : msgTable_.getMessage("EquipmentMsg_CanEquip_possible");
            item.setMainValueText( index, msg, BuildingParamItem.MainValueTextType.MaxScale );
        }
    }

    // 訓練施設
    private void FillInRental(int level, int nextLevel, string maxGrade, string nextId)
    {
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);

        // エクスパンション対応
        int tourGradeBase = 2;
        // Same pattern as FillInMagic with tourGradeBase: Confirm with nextLevel 2 shows the
        // notice; otherwise the second row reads impossible below level 2 and possible from it.
        if (type_ == Type.Confirm && nextLevel == tourGradeBase)
        {
            rewardText_.transform.parent.gameObject.SetActive(true);
            rewardText_.Text = StringUtil.format(msgTable_.getMessage("TourMsg_UpgradeTourBuild"), tourGradeBase);
        }
        else
        {
            item.setTitleText(index, msgTable_.getMessage("TourMsg_CanTourBuild"));
            string msg = (level < tourGradeBase) ? msgTable_.getMessage("EquipmentMsg_CanEquip_impossible") : msgTable_.getMessage("EquipmentMsg_CanEquip_possible");
            item.setMainValueText(index, msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
    }

    // 防衛施設・壁
    private void FillInWallOrDefense(int level, int nextLevel, string maxGrade, string nextId)
    {
        // HP and possession only; used for both defence buildings and walls.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusPossession(item, index++);
    }

    // ゴールド・マナ精製所
    private void FillInGoldOrMana(string nextId, string maxGrade, string goldOrMana, PoliticBuildingCategory category)
    {
        // The listed map modes get FillInResourcesSystem, with HP, a text-only stock and
        // possession; every other mode gets FillInResourcesForPVP with bars.
        PoliticMap.MapMode curMode = ServiceLocator<PoliticMap>.Instance.Mode;

        switch (curMode)
        {
        case PoliticMap.MapMode.GuildPvpBattle:
        case PoliticMap.MapMode.GuildPvpReplay:
        case PoliticMap.MapMode.GuildPvpView:
        case PoliticMap.MapMode.LiveViewObserver:
        case PoliticMap.MapMode.MiniRankingPvpBattle:
        case PoliticMap.MapMode.MiniRankingView:
        case PoliticMap.MapMode.MiniRankingPvpReplay:
        case PoliticMap.MapMode.ChampLeaguePvpReplay:
            {
                FillInResourcesSystem(nextId, maxGrade, goldOrMana, category);
            }
            break;
        default:
            {
                FillInResourcesForPVP(nextId, maxGrade, goldOrMana, category);
            }
            break;
        }
    }

    // ゴールド・マナ精製所(生産量なし)
    private void FillInResourcesSystem(string nextId, string maxGrade, string goldOrMana, PoliticBuildingCategory category)
    {
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusStockNoBar(item, index++, maxGrade, nextId, goldOrMana);  // ゴールド・マナ・グラン最大貯蔵量

        setStatusPossession(item, index++);
    }

    // ゴールド・マナ精製所
    private void FillInResourcesForPVP(string nextId, string maxGrade, string goldOrMana, PoliticBuildingCategory category)
    {
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);

        // Output per hour is shown only for the three maker categories; other resource buildings
        // go straight to the stock row.
        if (category == PoliticBuildingCategory.ManaMaker || category == PoliticBuildingCategory.GoldMaker || category == PoliticBuildingCategory.GranMaker)
        {
            setStatusBuild(item, index++, maxGrade, nextId, goldOrMana);  // ゴールド・マナ・グラン時間あたり生産量
        }

        setStatusStock(item, index++, maxGrade, nextId, goldOrMana);  // ゴールド・マナ・グラン最大貯蔵量

        setStatusPossession(item, index++);
    }

    // 召喚施設
    private void FillInMonster(int level, int nextLevel, string maxGrade, string nextId)
    {
        // HP, deck slots, raise rarity, defence rarity and raise count; each of the later four
        // reads the deck table by level string.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusDeckSlotNum(item, index++, level);  // デッキスロット数
        setStatusIncreaseRare(item, index++, level);  // 可能ランク
        setStatusDefenseMonsterRariry(item, index++, level);
        setStatusIncreaseNum(item, index++, level); // 可能全量
    }

    // 精錬所
    private void FillInNest(int level, int nextLevel, string maxGrade, string nextId)
    {
        // HP
        BuildingParamItem item = addParamItem();
        // Rows: HP, battle points and PVP cost. The reward icon and the rental text follow and are
        // skipped when reward_ is not assigned.
        int index = 0;
        setStatusHp(item, index++, maxGrade, nextId);

        // BP
        setStatusBp(item, index++, type_, level, nextLevel );

        // PVP報酬
        setStatusCost(item, index++, type_, level, nextLevel);

        // 開発報酬アイコン
        if( null == reward_)
        {
            return;
        }

        Reward_cslvTableAccessor reward_cslvTable = Singleton<Reward_cslvTableAccessor>.Instance;

        // The reward is keyed by the owner's home nest grade from PoliticMap, not by the level of
        // the building shown.
        var levelKey = PoliticMap.Instance.OwnerUser.HomeMap.NestGrade.ToString();

        var id = reward_cslvTable.getItem_id( levelKey );
        var count = (int)reward_cslvTable.getAmount(levelKey);
        // An empty id or a count of 0 shows no reward.
        if (!string.IsNullOrEmpty(id) && 0 < count)
        {
            setReward(id, count);
        }

        // Limit message for nextLevel_; in information mode setup later replaces it with the short
        // message for the own nest grade.
        rentalText_.gameObject.SetActive( true );
        rentalText_.Text = AssistantListManager.getLimitMessage( nextLevel );
    }

    // EX施設
    private void FillInExObstacle()
    {
        // One row with a title; setExRemainProgress keeps its bar and remaining time current each
        // frame.
        var item = addParamItem();

        int index = 0;

        // タイトル
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_386_Title"));

        // 進捗
        StartCoroutine(setExRemainProgress(item, index));
    }

    // レジェンド施設
    private void FillInLegend(int level, int nextLevel, string maxGrade, string nextId)
    {
        // HP, possession and level cap rows, then the monster list that setLegendReleaseList
        // builds in Confirm mode only.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusPossession(item, index++);
        setStatusLegendLevelCap(item, index++, level, nextLevel);
        setLegendReleaseList(nextLevel);
    }

    // ドラゴン砲
    private void FillInDragonCannon(int level, int nextLevel, string maxGrade, string nextId)
    {
        // First item: HP, attack, range, anima damage cut, target and possession. A second param
        // item holds the roar caption and its rows, so the window gets two pages.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusAttack(item, index++, maxGrade, nextId); // 攻撃力
        setStatusAttackRange(item, index++, maxGrade, nextId); // 攻撃範囲
        setStatusResistAnimaAttack(item, index++, maxGrade, nextId);
        setStatusAttackTarget(item, index++, maxGrade, nextId); // 攻撃対象
        setStatusPossession(item, index++);

        // 範囲外咆哮
        item = addParamItem();
        index = 0;
        setStatusDragonCannonRoar(item, maxGrade, nextId);
    }

    // 魔法の壁
    private void FillInMagicWall(string maxGrade, string nextId)
    {
        // HP, attack, range, move speed reduction, its duration and possession on one param item.
        BuildingParamItem item = addParamItem();

        int index = 0;

        setStatusHp(item, index++, maxGrade, nextId);
        setStatusAttack(item, index++, maxGrade, nextId); // 攻撃力
        setStatusAttackRange(item, index++, maxGrade, nextId); // 攻撃範囲
        setStatusDownMoveSpeed(item, index++, maxGrade, nextId); // 移動速度減少
        setStatusDownMoveSpeedTime(item, index++, maxGrade, nextId); // 持続時間
        setStatusPossession(item, index++);
    }

    //--------------------------------------------------------------------------------
    // EX施設建設進捗
    private IEnumerator setExRemainProgress(BuildingParamItem item, int index)
    {
        // Polls building_.ExObstacle.RemainingTime once a frame and redraws only when it changes.
        // The bar shows elapsed time: maxTime 3600 and remain 900 give 2700 of 3600, a rate of
        // 0.75.
        int maxTime = (int)Singleton<ExobstacleTableAccessor>.Instance.getInterval(building_.UserBuildingId);
        // Because it starts above maxTime, the first comparison differs and the row is drawn on
        // the first frame.
        long remain = maxTime + 1000; // 無駄な計算が入らないように、あり得ない大きさの値
        string mFormet = msgTable_.getMessage("WindowMsg_386_Param_s");
        string hmFormat = msgTable_.getMessage("WindowMsg_386_Param_hs");
        while (remain > 0)
        {
            if (remain != building_.ExObstacle.RemainingTime)
            {
                remain = building_.ExObstacle.RemainingTime;
                // At zero the bar is full and the title switches to the ready text; the loop then
                // ends.
                if (remain <= 0)
                {
                    SetPercentageBar(item, index, 1, 1);
                    item.setTitleText(index, msgTable_.getMessage("WindowMsg_386_Param_ok"));
                }
                else
                {
                    SetPercentageBar(item, index, (int)(maxTime - remain), maxTime);
                    // Hours and Minutes are components of the span: 5400 s gives 1 and 30. Under
                    // an hour only minutes are shown, and under 60 s the text still reads 1
                    // minute.
                    TimeSpan t = TimeSpan.FromSeconds(remain);
                    if (t.Hours == 0)
                    {
                        int display_min = t.Minutes;
                        if (t.Minutes < 1)
                        {
                            display_min = 1; // 1分未満は1分を表示する
                        }
                        item.setSubValueText(index, StringUtil.format(mFormet, display_min), BuildingParamItem.SubValueTextType.BarSupplement);
                    }
                    else
                    {
                        item.setSubValueText(index, StringUtil.format(hmFormat, t.Hours, t.Minutes), BuildingParamItem.SubValueTextType.BarSupplement);
                    }
                }
            }
            yield return null;
        }
    }

    // 召喚スキルLv
    private void setStatusAnimaSkillLv(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_AnimaSkillMax"));

        Anima_building_gradeTableAccessor accessor = Singleton<Anima_building_gradeTableAccessor>.Instance;

        // Keys are "anima_max_grade_" with a two-digit level, so level 4 reads anima_max_grade_04.
        int currMax = (int)accessor.getMax_dragon_skill_level("anima_max_grade_" + level.ToString("D2"));
        int nextMax = (int)accessor.getMax_dragon_skill_level("anima_max_grade_" + nextLevel_.ToString("D2"));

        // Information and view modes show only the current cap. Confirm shows the next cap and the
        // gain through MakeUpgradePossibleStringDiff, and adds the _Fravor line only when the cap
        // changes.
        if (Type.Infomation == type_ || Type.ViewInfo == type_)
        {
            String body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_AnimaSkillMax_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            String body1MsgText = MakeUpgradePossibleStringDiff("WindowMsg_AnimaSkillMax_Body1", "WindowMsg_AnimaSkillMax_Body2", currMax, nextMax);
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MaxScale);

            string getPower = (currMax == nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_AnimaSkillMax_Fravor");
            item.setSubValueText(index, getPower, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // 召喚Lv
    private void setStatusAnimaLv(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_AnimaLvMax"));

        Anima_building_gradeTableAccessor accessor = Singleton<Anima_building_gradeTableAccessor>.Instance;

        // Same keys and layout as the skill cap row, reading getMax_dragon_level.
        int currMax = (int)accessor.getMax_dragon_level("anima_max_grade_" + level.ToString("D2"));
        int nextMax = (int)accessor.getMax_dragon_level("anima_max_grade_" + nextLevel_.ToString("D2"));

        if (Type.Infomation == type_ || Type.ViewInfo == type_)
        {
            String body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_AnimaLvMax_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            String body1MsgText = MakeUpgradePossibleStringDiff("WindowMsg_AnimaLvMax_Body1", "WindowMsg_AnimaLvMax_Body2", currMax, nextMax);
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MaxScale);

            string getPower = (currMax == nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_AnimaLvMax_Fravor");
            item.setSubValueText(index, getPower, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // 友達最大数
    private void setStatusFriendNum(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_FriendNum_Title"));

        string maxGradePre = "friend_max_grade_0";

        Friend_building_gradeTableAccessor accessor = Singleton<Friend_building_gradeTableAccessor>.Instance;

        // The key is the fixed prefix plus the level without padding, so level 3 reads
        // friend_max_grade_03. The own user's extra friend slots are added to both caps, while the
        // friend count comes from udh_.
        int currMax = (int)accessor.getMax_friends(maxGradePre + level.ToString()) + UserDataHolder.Own.Status.ExtendFriendNum;
        int nextMax = (int)accessor.getMax_friends(maxGradePre + nextLevel_.ToString()) + UserDataHolder.Own.Status.ExtendFriendNum;

        // Information and view modes both show the friend count against the current cap; Confirm
        // shows the next cap and the gain.
        if (Type.Infomation == type_)
        {
            var friendCount = udh_.Status.FriendCount;

            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_FriendNum_Body0"), friendCount, currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            var friendCount = udh_.Status.FriendCount;

            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_FriendNum_Body0"), friendCount, currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            String body1MsgText = MakeUpgradePossibleStringDiff("WindowMsg_FriendNum_Body1", "WindowMsg_FriendNum_Body2", currMax, nextMax);
            string getNum = (currMax == nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_FriendNum_Fravor");
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
            item.setSubValueText(index, getNum, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // デッキスロット数
    private void setStatusDeckSlotNum(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_DeckslotNum_Title"));

        Deck_building_gradeTableAccessor accessor = Singleton<Deck_building_gradeTableAccessor>.Instance;

        // Deck table keys are the bare level string. Confirm uses MakeUpgradePossibleString, so
        // the message gets the current and next slot counts.
        int currMax = (int)accessor.getDeck_slot(level.ToString());
        int nextMax = (int)accessor.getDeck_slot(nextLevel_.ToString());

        if (Type.Infomation == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_DeckslotNum_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_DeckslotNum_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            String body1MsgText = MakeUpgradePossibleString("WindowMsg_DeckslotNum_Body1", "WindowMsg_DeckslotNum_Body2", currMax, nextMax);
            string getNum = (currMax == nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_DeckslotNum_Fravor");
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
            item.setSubValueText(index, getNum, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // 最大ランク
    private void setStatusIncreaseRare(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_IncreaseRare_Title"));

        Deck_building_gradeTableAccessor accessor = Singleton<Deck_building_gradeTableAccessor>.Instance;

        int currMax = (int)accessor.getMax_increase_rare(level.ToString());
        int nextMax = (int)accessor.getMax_increase_rare(nextLevel_.ToString());

        // Rarity text: 0 shows the None text; otherwise the short name from
        // "SystemMsg_Rare{n}_short" is wrapped in the Rare template, so rarity 3 looks up
        // SystemMsg_Rare3_short.
        string currMaxString = msgTable_.getMessage( "WindowMsg_IncreaseRare_Body0_None" );
        if (currMax != 0)
        {
            currMaxString = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseRare_Body0_Rare"),
                msgTable_.getMessage(StringUtil.format("SystemMsg_Rare{0}_short", currMax)));
        }

        if (Type.Infomation == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseRare_Body0"), currMaxString);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseRare_Body0"), currMaxString);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            string nextMaxString = msgTable_.getMessage( "SystemMsg_None" );
            if (nextMax != 0)
            {
                nextMaxString = msgTable_.getMessage(StringUtil.format("SystemMsg_Rare{0}_short", nextMax));
            }

            // An unchanged rarity uses Body1 with the same rarity given twice; a change uses Body2
            // with the next short name, or SystemMsg_None when next is 0.
            if (currMax == nextMax)
            {
                string body1MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseRare_Body1"), currMaxString,
                    StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseRare_Body0_Rare"), msgTable_.getMessage(StringUtil.format("SystemMsg_Rare{0}_short", nextMax))));
                item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
            }
            else
            {
                string body2MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseRare_Body2"), currMaxString, nextMaxString);
                item.setMainValueText(index, body2MsgText, BuildingParamItem.MainValueTextType.MinScale);
            }
        }
    }

    // 最大全量
    private void setStatusIncreaseNum(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_IncreaseNum_Title"));

        Deck_building_gradeTableAccessor accessor = Singleton<Deck_building_gradeTableAccessor>.Instance;

        int currMax = (int)accessor.getMax_increase_num(level.ToString());
        int nextMax = (int)accessor.getMax_increase_num(nextLevel_.ToString());

        string currMaxString = msgTable_.getMessage("WindowMsg_IncreaseNum_Body0_None");
        if (currMax != 0)
        {
            // The count goes both to getLocalMessageFormat and to the format arguments.
            currMaxString = StringUtil.format(msgTable_.getLocalMessageFormat("WindowMsg_IncreaseNum_Body0_Rare", currMax), currMax);
        }
        // Unlike currMaxString, nextMaxString has no zero case.
        string nextMaxString = StringUtil.format(msgTable_.getLocalMessageFormat("WindowMsg_IncreaseNum_Body0_Rare", nextMax), nextMax);

        if (Type.Infomation == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseNum_Body0"), currMaxString);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_IncreaseNum_Body0"), currMaxString);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            string body1MsgText = MakeUpgradePossibleString("WindowMsg_IncreaseNum_Body1", "WindowMsg_IncreaseNum_Body2", currMax, nextMax, currMaxString, nextMaxString);
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
    }

    // チャット発言数
    private void setStatusYell(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_GuildYellCount"));

        string maxGradePre = "guild_max_grade_0";

        Guild_building_gradeTableAccessor accessor = Singleton<Guild_building_gradeTableAccessor>.Instance;

        // Guild keys are "guild_max_grade_0" plus the level. For levels 1 to 9 this matches the
        // two-digit keys of setStatusGuildBattleResource, e.g. guild_max_grade_05.
        int currMax = (int)accessor.getMax_send_yell(maxGradePre + level.ToString());
        int nextMax = (int)accessor.getMax_send_yell(maxGradePre + nextLevel_.ToString());

        if (Type.Infomation == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_Yell_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else if (Type.ViewInfo == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_Yell_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            String body1MsgText = MakeUpgradePossibleStringDiff("WindowMsg_Yell_Body1", "WindowMsg_Yell_Body2", currMax, nextMax);

            string getNum = (currMax == nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_Yell_Fravor");
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MaxScale);
            item.setSubValueText(index, getNum, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // ギルド要請リクエスト数
    private void setStatusRequestNum(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_GuildYellRequestCount"));

        string maxGradePre = "guild_max_grade_0";

        Guild_building_gradeTableAccessor accessor = Singleton<Guild_building_gradeTableAccessor>.Instance;

        // Same keys and layout as the yell row, reading getMax_request_yell.
        int currMax = (int)accessor.getMax_request_yell(maxGradePre + level.ToString());
        int nextMax = (int)accessor.getMax_request_yell(maxGradePre + nextLevel_.ToString());

        if (Type.Infomation == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_Request_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else if (Type.ViewInfo == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_Request_Body0"), currMax);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            String body1MsgText = MakeUpgradePossibleStringDiff("WindowMsg_Request_Body1", "WindowMsg_Request_Body2", currMax, nextMax);

            string getNum = (currMax == nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_Request_Fravor");
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MaxScale);
            item.setSubValueText(index, getNum, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // ギルド戦コンゴウ・マナ・ゴード報酬(ギルド拠点訓練所用) 
    private void setStatusGuildBattleResource(BuildingParamItem item, int index,
        int level, int nextLevel, int maxLevel,
        DataModel.MoneyType type)
    {
        // Reward row for one money type in three cases. Confirm compares table caps at level, next
        // and maxLevel. Without a building, the grade 1 cap is shown. With a building, its stored
        // guild battle reward is shown against the cap at level, coloured by money type.
        var accessor = Singleton<Guild_building_gradeTableAccessor>.Instance;

        // 語尾変換
        string postfix = type.Name;
        // Capitalises the first letter of the type name to build message ids: a name "mana" gives
        // "Mana" and so "WindowMsg_StockManaTitle".
        postfix = postfix[0].ToString().ToUpper() + postfix.Substring(1);

        // ギルド再計算
        if (null != building_ && building_.Guild.Level != UserDataHolder.Own.Status.GuildLevel)
        {
            // Brings the building's guild level in line with the own status before the cap ratio
            // is read.
            building_.Guild.changedGuildLevel(UserDataHolder.Own.Status.GuildLevel);
        }

        // アップ倍率
        var upRatio = null != building_ ? building_.Guild.getAddCapRatio() : 0;

        // 計算処理 & タイプ取得
        LookUpString func = null;
        // func wraps the table value of the chosen money type with
        // PoliticBuildingGuild.calcCapacity and upRatio. A money type other than gold, mana or
        // gran returns before the title is set.
        Color color = Color.white;
        {
            switch (type.Id)
            {
            case DataModel.MoneyType.idGold_g:
                func = (key) => {
                    return PoliticBuildingGuild.calcCapacity((int)accessor.getGvg_gold(key), upRatio);
                };
                color = new Color32(254, 219, 53, 255);
                break;

            case DataModel.MoneyType.idMana_g:
                func = (key) => {
                    return PoliticBuildingGuild.calcCapacity((int)accessor.getGvg_mana(key), upRatio);
                };
                color = new Color32(0, 200, 230, 255);
                break;

            case DataModel.MoneyType.idGran_g:
                func = (key) => {
                    return PoliticBuildingGuild.calcCapacity((int)accessor.getGvg_gran(key), upRatio);
                };
                color = new Color32(255, 120, 130, 255);
                break;

            default:
                return;
            }
        }

        // 基本設定
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_Stock" + postfix + "Title"));

        // 経験値バー取得 & メッセージ取得
        var format = "guild_max_grade_{0:D2}";
        // Keys use two digits, so level 3 gives guild_max_grade_03.
        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, StringUtil.format(format, level), StringUtil.format(format, maxLevel), func, StringUtil.format(format, nextLevel));
            var body1msg = MakeDetailString("WindowMsg_UPG_Stock" + postfix + "Param", StringUtil.format(format, level), StringUtil.format(format, nextLevel), func);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else if (null == building_)
        {
            SetPercentageBar(item, index, StringUtil.format(format, 1), StringUtil.format(format, maxLevel), func, null);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_AtkParam"), func(StringUtil.format(format, 1)));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            int value = 0;
            if (building_.Guild.GuildBattleReward.ContainsKey(type))
            {
                value = building_.Guild.GuildBattleReward[type];
            }

            string msg = "";
            // An upRatio of 0 selects the plain message and any other ratio the _UP message; both
            // get the reward and the cap.
            if (upRatio == 0)
            {
                msg = "WindowMsg_Guild_StockParam";
            }
            else
            {
                msg = "WindowMsg_Guild_StockParam_UP";
            }

            // Bar and text use the cap truncated to int; a reward of 300 against a cap of 1200
            // fills a quarter.
            SetPercentageBar(item, index, value, (int)func(StringUtil.format(format, level)), color);

            var body1msg = StringUtil.format(msgTable_.getMessage(msg), value, (int)func(StringUtil.format(format, level)));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // 攻撃対象
    private void setStatusAttackTarget(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_AttackTarget"));

        // Uses the next grade when one is given, else the current grade id.
        var gradeId = !string.IsNullOrEmpty(nextId) ? nextId : buildingId_;
        string body0MsgText = getAttackTargetMsg(buildingGradeTable_.getRange(gradeId));
        item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MaxScale);
    }

    /// <summary>
    /// type indexes the four message ids, so it must be 0 to 3; other values throw
    /// IndexOutOfRangeException.
    /// </summary>
    private string getAttackTargetMsg( int type )
    {
        string[] nameID = {
            "SystemMsg_TargetNone",
            "SystemMsg_TargetLand",
            "SystemMsg_TargetAir",
            "SystemMsg_TargetLandAir"};

        return msgTable_.getMessage(nameID[type]);
    }

    // 攻撃範囲
    private void setStatusAttackRange(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        // Confirm shows current, next and maximum bars plus the next value and gain; other modes
        // show the current bar and value. Both use the HP message formats.
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_AtkRange"));

        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, buildingGradeTable_.getAttackFarFloat, nextId);
            var body1msg = MakeDetailString("WindowMsg_UPG_HpParam", buildingId_, nextId, buildingGradeTable_.getAttackFarFloat);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, buildingGradeTable_.getAttackFarFloat);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_HpParam"), buildingGradeTable_.getAttackFarFloat(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // ゴールド・マナ精製量
    private void setStatusBuild(BuildingParamItem item, int index, string maxGrade, string nextId, string goldOrMana)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_Build" + goldOrMana + "Title"));

        // Output per hour is 3600 divided by the making cycle, times the quantity per cycle: a 60
        // s cycle making 5 gives 300.
        LookUpString lkUpFun = (id) =>
        {
            float factor = 3600f / buildingGradeTable_.getMakingCycle(id);
            return buildingGradeTable_.getMakingQuantity(id) * factor;
        };

        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, lkUpFun, nextId);
            var body1msg = MakeDetailString("WindowMsg_UPG_Build" + goldOrMana + "Param", buildingId_, nextId, lkUpFun);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);

        }
        else
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, lkUpFun);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_Build" + goldOrMana + "Param"), lkUpFun(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // ゴールド・マナ貯蔵量
    private void setStatusStock(BuildingParamItem item, int index, string maxGrade, string nextId, string goldOrMana)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_Stock" + goldOrMana + "Title"));

        // Three cases: Confirm compares table capacities; without a building, the grade's table
        // capacity is shown; with a building, the live tank value is shown against its maximum.
        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, buildingGradeTable_.getResourceCapacityFloat, nextId);
            var body1msg = MakeDetailString("WindowMsg_UPG_Stock" + goldOrMana + "Param", buildingId_, nextId, buildingGradeTable_.getResourceCapacityFloat);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else if (null == building_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, buildingGradeTable_.getResourceCapacityFloat);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_AtkParam"), buildingGradeTable_.getResourceCapacityFloat(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            // A tank holding 250 of 1000 gives a bar of 0.25.
            SetPercentageBar(item, index, building_.TankInterface.Value, building_.TankInterface.ValueMax);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_Stock" + goldOrMana + "Param"), building_.TankInterface.Value, building_.TankInterface.ValueMax);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // ゴールド・マナ貯蔵量
    private void setStatusStockNoBar(BuildingParamItem item, int index, string maxGrade, string nextId, string goldOrMana)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_Stock" + goldOrMana + "Title"));
        Building_gradeTableAccessor accessor = Singleton<Building_gradeTableAccessor>.Instance;

        // Text-only version of setStatusStock; for a placed building it shows the tank value
        // alone, without the maximum.
        if (Type.Confirm == type_)
        {
            var body1msg = MakeDetailString("WindowMsg_UPG_Stock" + goldOrMana + "Param", buildingId_, nextId, buildingGradeTable_.getResourceCapacityFloat);
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else if (null == building_)
        {
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_AtkParam"), buildingGradeTable_.getResourceCapacityFloat(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_AtkParam"), building_.TankInterface.Value);
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
    }

    // HP
    private void setStatusHp(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_Hp"));

        Building_gradeTableAccessor accessor = Singleton<Building_gradeTableAccessor>.Instance;

        // Pattern shared by most numeric rows: Confirm draws current and next bars against
        // maxGrade and writes the next value and gain; other modes draw the current bar and value.
        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getHpFloat, nextId);
            var body1msg = MakeDetailString("WindowMsg_UPG_HpParam", buildingId_, nextId, accessor.getHpFloat);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getHpFloat);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_HpParam"), accessor.getHpFloat(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // HP(バー無し)
    private void setStatusHpNoBar(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        // Same texts as setStatusHp, written as the main value and without bars.
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_Hp"));

        Building_gradeTableAccessor accessor = Singleton<Building_gradeTableAccessor>.Instance;

        if (Type.Confirm == type_)
        {
            var body1msg = MakeDetailString("WindowMsg_UPG_HpParam", buildingId_, nextId, accessor.getHpFloat);
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_HpParam"), accessor.getHpFloat(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
    }

    // 攻撃力
    private void setStatusAttack(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_Atk"));

        Building_gradeTableAccessor accessor = Singleton<Building_gradeTableAccessor>.Instance;

        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getAttackFloat, nextId);
            var body1msg = MakeDetailString("WindowMsg_UPG_AtkParam", buildingId_, nextId, accessor.getAttackFloat);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getAttackFloat);
            // The non-Confirm text uses the HpParam format.
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_HpParam"), accessor.getAttackFloat(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // 保有可能数
    private void setStatusPossession(BuildingParamItem item, int index)
    {
        // Text-only row from MakePossessionString.
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_Possession"));
        item.setMainValueText(index, MakePossessionString(), BuildingParamItem.MainValueTextType.MaxScale);
    }

    // BP
    private void setStatusBp(BuildingParamItem item, int index, Type type, int level, int nextLevel)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_Bp"));

        // Information mode shows the user's live total and capacity. View mode shows the stored
        // value against the table cap for level, and Confirm shows the next cap and the gain.
        if (Type.Infomation == type_)
        {
            UserBattlePoint bp = udh_.Status.BattlePoint;
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_BpNum_Body0"), bp.Total, bp.Capacity);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            Nest_building_gradeTableAccessor accessor = Singleton<Nest_building_gradeTableAccessor>.Instance;

            string maxGradePre = "nest_max_grade_";

            var max = accessor.getMax_bp(maxGradePre + level.ToString("D2"));

            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_BpNum_Body0"), udh_.Status.BattlePoint.Value, max);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            Nest_building_gradeTableAccessor accessor = Singleton<Nest_building_gradeTableAccessor>.Instance;

            string maxGradePre = "nest_max_grade_";

            var currMax = (int)accessor.getMax_bp(maxGradePre + level.ToString("D2"));
            var nextMax = (int)accessor.getMax_bp(maxGradePre + nextLevel.ToString("D2"));

            // Body1 when the cap does not rise, Body2 otherwise; both get the next cap and the
            // difference, so 30 to 35 gives 35 and 5. The _Fravor line appears only on a rise.
            var template = currMax >= nextMax ? "WindowMsg_BpNum_Body1" : "WindowMsg_BpNum_Body2";
            var body1MsgText = StringUtil.format(msgTable_.getMessage(template), nextMax, nextMax - currMax);
            var getNum = (currMax >= nextMax) ? string.Empty : msgTable_.getMessage("WindowMsg_BpNum_Fravor");
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
            item.setSubValueText(index, getNum, BuildingParamItem.SubValueTextType.TextSupplement);
        }
    }

    // PVP報酬
    private void setStatusCost(BuildingParamItem item, int index, Type type, int level, int nextLevel)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_607_Tittle"));

        Nest_building_gradeTableAccessor accessor = Singleton<Nest_building_gradeTableAccessor>.Instance;

        string maxGradePre = "nest_max_grade_";

        // Keys look like nest_max_grade_03. Information and view modes show the current value;
        // Confirm shows the change through MakeUpgradePossibleStringDiff.
        int currMax = (int)accessor.getPvp_cost(maxGradePre + level.ToString("D2"));
        int nextMax = (int)accessor.getPvp_cost(maxGradePre + nextLevel.ToString("D2"));

        if (Type.Infomation == type_)
        {
            var cost = currMax;

            string body1MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_607_Body1"), cost);
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            var body1MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_607_Body1"), currMax);
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            string body1MsgText = MakeUpgradePossibleStringDiff("WindowMsg_607_Body1", "WindowMsg_607_Body2", currMax, nextMax);
            item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
    }

    // 防衛モンスターレア度
    private void setStatusDefenseMonsterRariry(BuildingParamItem item, int index, int level)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_DefenceRare_Title"));

        Deck_building_gradeTableAccessor accessor = Singleton<Deck_building_gradeTableAccessor>.Instance;

        // Same structure as setStatusIncreaseRare, using the defence rarity column and DefenceRare
        // messages.
        int currMax = (int)accessor.getMax_defence_rare(level.ToString());
        int nextMax = (int)accessor.getMax_defence_rare(nextLevel_.ToString());

        string currMaxString = msgTable_.getMessage("WindowMsg_DefenceRare_Body0_None");
        if (currMax != 0)
        {
            currMaxString = StringUtil.format(msgTable_.getMessage("WindowMsg_DefenceRare_Body0_Rare"),
                msgTable_.getMessage(StringUtil.format("SystemMsg_Rare{0}_short", currMax)));
        }

        if (Type.Infomation == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_DefenceRare_Body0"), currMaxString);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else if (Type.ViewInfo == type_)
        {
            string body0MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_DefenceRare_Body0"), currMaxString);
            item.setMainValueText(index, body0MsgText, BuildingParamItem.MainValueTextType.MinScale);
        }
        else
        {
            string nextMaxString = msgTable_.getMessage("SystemMsg_None");
            if (nextMax != 0)
            {
                nextMaxString = msgTable_.getMessage(StringUtil.format("SystemMsg_Rare{0}_short", nextMax));
            }

            if (currMax == nextMax)
            {
                string body1MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_DefenceRare_Body1"), currMaxString,
                    StringUtil.format(msgTable_.getMessage("WindowMsg_DefenceRare_Body0_Rare"), msgTable_.getMessage(StringUtil.format("SystemMsg_Rare{0}_short", nextMax))));
                item.setMainValueText(index, body1MsgText, BuildingParamItem.MainValueTextType.MinScale);
            }
            else
            {
                string body2MsgText = StringUtil.format(msgTable_.getMessage("WindowMsg_DefenceRare_Body2"), currMaxString, nextMaxString);
                item.setMainValueText(index, body2MsgText, BuildingParamItem.MainValueTextType.MinScale);
            }
        }
    }

    // 弾数
    private void setBulletCount(BuildingParamItem item, int index)
    {
        // Not drawn in Confirm mode. A placed cannon shows its live bullets against its maximum;
        // otherwise the cannon table's max bullet count for the key is shown as full.
        if (Type.Confirm == type_)
        {
            return;
        }

        item.setTitleText(index, msgTable_.getMessage("SystemMsg_BulletCount"));
        int value = 0, maxValue = 0;
        if (null != building_)
        {
            value = building_.Cannon.BulletCount;
            maxValue = building_.Cannon.MaxBulletCount;
        }
        else
        {
            maxValue = (int)Singleton<CannonTableAccessor>.Instance.getMaxBullet(buildingId_.Substring(0, buildingId_.LastIndexOf('_')));
            value = maxValue;
        }
        SetPercentageBar(item, index, value, maxValue);
        var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_StockGoldParam"), value, maxValue);
        item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
    }

    // ノックバック
    private void setKnockBack(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("SystemMsg_Knockback"));

        Building_gradeTableAccessor accessor = Singleton<Building_gradeTableAccessor>.Instance;

        // Follows setStatusHp's pattern with the knockback force, using the attack message formats
        // in Confirm.
        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getNockback_attack_forceFloat, nextId);
            var body1msg = MakeDetailString("WindowMsg_UPG_AtkParam", buildingId_, nextId, accessor.getNockback_attack_forceFloat);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getNockback_attack_forceFloat);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_HpParam"), accessor.getNockback_attack_forceFloat(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // 開発報酬アイコン設定
    private void setReward(string itemId, int count)
    {
        // Shows the reward area and places one icon under reward_, then writes the caption.
        rewardBg_.gameObject.SetActive(true);
        reward_.gameObject.SetActive(true);
        ItemTableAccessor item_accessor = Singleton<ItemTableAccessor>.Instance;

        string category = item_accessor.getCategory(itemId);

        // モンスターの場合
        if (category == "monster")
        {
            // Monster rewards use a pooled icon recorded in monsterIcons_ so close can return it;
            // other items instantiate the itemIcon prefab instead.
            monsterIcon icon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
            icon.transform.parent = reward_;
            icon.transform.localPosition = new Vector3(-4f, 0f, -1f);
            icon.transform.localScale = Vector3.one;
            icon.gameObject.SetActive(true);

            icon.setup(item_accessor.getParameterId(itemId));
            if (monsterIcons_ == null)
            {
                monsterIcons_ = new List<monsterIcon>();
            }
            monsterIcons_.Add(icon);
        }
        else
        {
            GameObject obj;

            // スプライト表示
            obj = GameObject.Instantiate<GameObject>(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
            obj.transform.parent = reward_;
            obj.transform.localPosition = Vector3.back;
            obj.transform.localScale = Vector3.one;
            obj.gameObject.SetActive(true);
            obj.GetComponent<itemObject>().setSprite(itemId, -1, -1);
        }

        // Caption with the count, the level text for nextLevel_ and the item's name.
        rewardText_.Text = StringUtil.format(
            Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_UpgradeNestReward"),
            count,
            StringUtil.format(msgTable_.getMessage("SystemMsg_LevelValue"), nextLevel_),
            Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(item_accessor.getNameId(itemId), 1));
    }

    // レジェンドレベルキャップ
    private void setStatusLegendLevelCap(BuildingParamItem item, int index, int level, int nextLevel)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_LegendLevelCap_Title"));

        string mainMessage = null;
        string messageId = null;
        Legend_building_gradeTableAccessor accessor = Singleton<Legend_building_gradeTableAccessor>.Instance;

        string gradeKey = "legend_max_grade_{0:D2}";
        // Confirm picks Body2 when the cap rises and Body1 otherwise, passing current and next
        // caps; other modes show only the current cap with Body0.
        if (Type.Confirm == type_)
        {
            string currKey = StringUtil.format(gradeKey, level);
            string nextKey = StringUtil.format(gradeKey, nextLevel);

            var currMax = (int)accessor.getMax_level(currKey);
            var nextMax = (int)accessor.getMax_level(nextKey);

            if (currMax < nextMax)
            {
                messageId = msgTable_.getMessage("WindowMsg_LegendLevelCap_Body2");
            }
            else
            {
                messageId = msgTable_.getMessage("WindowMsg_LegendLevelCap_Body1");
            }

            mainMessage = StringUtil.format(messageId, currMax, nextMax);
        }
        else
        {
            string currKey = StringUtil.format(gradeKey, level);

            var currMax = (int)accessor.getMax_level(currKey);
            messageId = msgTable_.getMessage("WindowMsg_LegendLevelCap_Body0");
            mainMessage = StringUtil.format(messageId, currMax);
        }

        item.setMainValueText(index, mainMessage, BuildingParamItem.MainValueTextType.MaxScale);
    }

    // 魔法攻撃減算(ドラキャン用)
    private void setStatusResistAnimaAttack(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_CutAnimaDamage_Title"));

        Building_grade_dragoncannonTableAccessor accessor = Singleton<Building_grade_dragoncannonTableAccessor>.Instance;

        // Confirm uses MakeUpgradePossibleStringDiff on truncated values, so the next value and
        // the gain appear only when the value changes.
        if (Type.Confirm == type_)
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getAnima_damageCut, nextId);
            var body1msg = MakeUpgradePossibleStringDiff("WindowMsg_CutAnimaDamage_Body1", "WindowMsg_CutAnimaDamage_Body2", (int)accessor.getAnima_damageCut(buildingId_), (int)accessor.getAnima_damageCut(nextId));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
        else
        {
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getAnima_damageCut);
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_CutAnimaDamage_Body0"), accessor.getAnima_damageCut(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
        }
    }

    // 範囲外咆哮
    private void setStatusDragonCannonRoar(BuildingParamItem item, string maxGrade, string nextId)
    {
        // The roar page keeps its own row counter: a caption at row 0, then attack, attack
        // increase, first wait, attack span and target at rows 1 to 5.
        int index = 0;

        Building_grade_dragoncannonTableAccessor accessor = Singleton<Building_grade_dragoncannonTableAccessor>.Instance;

        string body0MsgText = msgTable_.getMessage("WindowMsg_DragonCannonCaption");
        item.setMainValueText(index++, body0MsgText, BuildingParamItem.MainValueTextType.Caption);

        string body1msg = string.Empty;

        if (Type.Confirm == type_)
        {
            item.setTitleText(index, msgTable_.getMessage("SystemMsg_Atk"));
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getRoar_atk, nextId);
            body1msg = MakeDetailString("WindowMsg_UPG_AtkParam", buildingId_, nextId, accessor.getRoar_atk);
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
            index++;

            item.setTitleText(index, msgTable_.getMessage("WindowMsg_IncrementAttack_Title"));
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getRoar_atkInc, nextId);
            body1msg = MakeUpgradePossibleStringDiff("WindowMsg_IncrementAttack_Body1", "WindowMsg_IncrementAttack_Body2", (int)accessor.getRoar_atkInc(buildingId_), (int)accessor.getRoar_atkInc(nextId));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
            index++;

            item.setTitleText(index, msgTable_.getMessage("WindowMsg_FirstWaitTime_Title"));
            body1msg = MakeUpgradePossibleStringDiff("WindowMsg_FirstWaitTime_Body1", "WindowMsg_FirstWaitTime_Body2", (int)accessor.getRoar_firstWaitTime(buildingId_), (int)accessor.getRoar_firstWaitTime(nextId));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
            index++;

            item.setTitleText(index, msgTable_.getMessage("WindowMsg_AttackSpan_Title"));
            body1msg = MakeUpgradePossibleStringDiff("WindowMsg_AttackSpan_Body1", "WindowMsg_AttackSpan_Body2", (int)accessor.getRoar_waitTime(buildingId_), (int)accessor.getRoar_waitTime(nextId));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
            index++;

            // 攻撃対象
            item.setTitleText(index, msgTable_.getMessage("SystemMsg_AttackTarget"));
            // The target is read from the current grade in both modes.
            body1msg = getAttackTargetMsg((int)accessor.getRoar_range(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            item.setTitleText(index, msgTable_.getMessage("SystemMsg_Atk"));
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getRoar_atk);
            body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_HpParam"), accessor.getRoar_atk(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
            index++;

            item.setTitleText(index, msgTable_.getMessage("WindowMsg_IncrementAttack_Title"));
            SetPercentageBar(item, index, buildingId_, maxGrade, accessor.getRoar_atkInc);
            body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_IncrementAttack_Body0"), accessor.getRoar_atkInc(buildingId_));
            item.setSubValueText(index, body1msg, BuildingParamItem.SubValueTextType.BarSupplement);
            index++;

            item.setTitleText(index, msgTable_.getMessage("WindowMsg_FirstWaitTime_Title"));
            body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_FirstWaitTime_Body0"), accessor.getRoar_firstWaitTime(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
            index++;

            item.setTitleText(index, msgTable_.getMessage("WindowMsg_AttackSpan_Title"));
            body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_AttackSpan_Body0"), accessor.getRoar_waitTime(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
            index++;

            // 攻撃対象
            item.setTitleText(index, msgTable_.getMessage("SystemMsg_AttackTarget"));
            body1msg = getAttackTargetMsg((int)accessor.getRoar_range(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
    }

    // 移動速度減少
    private void setStatusDownMoveSpeed(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_DownMoveSpeed_Title"));

        Building_grade_magicwallTableAccessor accessor = Singleton<Building_grade_magicwallTableAccessor>.Instance;

        if (Type.Confirm == type_)
        {
            // Values are shown as magnitudes, so a table value of -30 displays as 30. Confirm
            // truncates to int before taking the absolute value.
            var body1msg = MakeUpgradePossibleString("WindowMsg_DownMoveSpeed_Body1", "WindowMsg_DownMoveSpeed_Body2",
                Mathf.Abs((int)accessor.getMove_speedDown(buildingId_)), Mathf.Abs((int)accessor.getMove_speedDown(nextId)));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_DownMoveSpeed_Body0"), Mathf.Abs(accessor.getMove_speedDown(buildingId_)));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
    }

    // 持続時間
    private void setStatusDownMoveSpeedTime(BuildingParamItem item, int index, string maxGrade, string nextId)
    {
        item.setTitleText(index, msgTable_.getMessage("WindowMsg_EffectTime_Title"));

        Building_grade_magicwallTableAccessor accessor = Singleton<Building_grade_magicwallTableAccessor>.Instance;

        if (Type.Confirm == type_)
        {
            // Confirm picks Body2 when the duration changes and Body1 when it stays the same.
            var body1msg = MakeUpgradePossibleString("WindowMsg_EffectTime_Body1", "WindowMsg_EffectTime_Body2",
                (int)accessor.getMove_speedDown_time(buildingId_), (int)accessor.getMove_speedDown_time(nextId));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
        else
        {
            var body1msg = StringUtil.format(msgTable_.getMessage("WindowMsg_EffectTime_Body0"), accessor.getMove_speedDown_time(buildingId_));
            item.setMainValueText(index, body1msg, BuildingParamItem.MainValueTextType.MaxScale);
        }
    }

    /// <summary>
    /// Confirm mode only: lists legends whose evolution grade equals nextLevel. With none, the
    /// reward area stays hidden.
    /// </summary>
    private void setLegendReleaseList(int nextLevel)
    {
        if (type_ != Type.Confirm)
            return;

        List<string> legendIds = new List<string>();
        LegendTableAccessor legendfTableAccessor = Singleton<LegendTableAccessor>.Instance;
        string[] legendKeys = legendfTableAccessor.Keys;
        foreach (string key in legendKeys) {
            var grade = (int)legendfTableAccessor.getEvoLegendGrade(key);
            if (grade == nextLevel)
                    legendIds.Add(key);
        }

        if (legendIds.Count == 0)
            return;

        rewardBg_.gameObject.SetActive(true);
        // The label is pinned to the left edge and the list fills what remains. For a 400-wide
        // background, content is 376 and the label starts at -188. A 100-wide label leaves 376 -
        // 100 - 6 = 270 for the list, centred at (376 - 270) / 2 = 53, so it spans -82 to 188.
        float legendReleaseContentWidth = rewardBg_.width - frameSpace_;
        rewardText_.Anchor = SpriteText.Anchor_Pos.Middle_Left;
        rewardText_.SetAlignment( SpriteText.Alignment_Type.Left );
        rewardText_.Text = msgTable_.getMessage("WindowMsg_LegendRelease");
        rewardText_.CalcSize();
        Transform labelTransform = rewardText_.transform;
        labelTransform.SetLocalPosX(legendReleaseContentWidth / -2f);
        MeshRenderer mesh = rewardText_.gameObject.GetComponent<MeshRenderer>();
        float textWidth = mesh.bounds.size.x;
        float scrollListViewableWidth = legendReleaseContentWidth - textWidth - spanTextToScrollList_;
        monsterScrollList_.viewableArea.x = scrollListViewableWidth;
        Transform scrollListTransform = monsterScrollList_.transform;
        scrollListTransform.SetLocalPosX((legendReleaseContentWidth - scrollListViewableWidth) / 2f);
        // Icons taken from the pool are recorded here so close can free them.
        monsterIcons_ = new List<monsterIcon>();
        summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
        for (int i = 0; i < legendIds.Count; i++) {
            string monsterId = legendIds[i];
            // Each icon is wrapped in a new GameObject with a UIListItemContainer, which is what
            // the scroll list adds.
            GameObject item = new GameObject("listItem");
            item.AddComponent<UIListItemContainer>();
            monsterIcon icon = monsterCache.MonsterIconPool.alloc();
            icon.setup(monsterId);
            icon.SetSize(iconSize_, iconSize_);
            var iconTransform = icon.transform;
            iconTransform.parent = item.transform;
            iconTransform.localPosition = Vector3.zero;
            monsterIcons_.Add(icon);
            monsterScrollList_.AddItem(item);
        }
    }

    // ParamItemの追加処理
    private BuildingParamItem addParamItem()
    {
        // Loads the prefab once and reuses it for later items.
        if (paramItemPrefab_ == null)
        { 
            paramItemPrefab_ = SceneResources.load<GameObject>("buildingParamItem");
        }

        var itemObj = GameObject.Instantiate<GameObject>(paramItemPrefab_);

        // The first item goes straight under paramRoot_. The second call moves it into
        // paramScrollList_ and appends the new one, and later calls only append, so the list stays
        // empty while there is one page.
        if (firstParamItem_ == null)
        {
            Transform itemTransform = itemObj.transform;
            itemTransform.parent = paramRoot_;
            itemTransform.localPosition = Vector3.back;
            firstParamItem_ = itemObj;
        }
        else
        { 
            if (paramScrollList_ != null) 
            {
                if (paramScrollList_.Count == 0)
                {
                    paramScrollList_.AddItem(firstParamItem_);
                    paramScrollList_.AddItem(itemObj);
                }
                else
                { 
                    paramScrollList_.AddItem(itemObj);
                }
            }
        }
        // init runs on every new item before any rows are written.
        BuildingParamItem item = itemObj.GetComponent<BuildingParamItem>();
        item.init();
        return item;
    }

    /// <summary>
    /// ページインジケーターの設定
    /// </summary>
    private void setupIndexGauge()
    {
        if( paramScrollList_ == null )
        {
            return;
        }

        // The count is 0 for a single page, because the first item stays outside the list; the
        // gauge is then hidden.
        int itemCount = paramScrollList_.Count;

        // ページの端を示すインディケーターの処理
        if (1 < itemCount)
        {
            paramIndexGauge_.gameObject.SetActive(true);
            paramIndexGauge_.setupIndexes(itemCount);
            // Tapping a mark scrolls to that page over 0.1 s and plays a sound; snapping to a page
            // updates the highlighted mark.
            paramIndexGauge_.setup((index) =>
            {
                paramScrollList_.ScrollToItem(index, 0.1f);
                ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
            });
        }
        else
        {
            paramIndexGauge_.gameObject.SetActive(false);
        }

        paramScrollList_.AddItemSnappedDelegate((item) =>
        {
            paramIndexGauge_.setIndexView(item.Index);
        });        
    }


    private void scrollLeft()
    {
        // Steps one item left from the list's current position: 0.1 minus a step of 0.167 clamps
        // to 0.
        scrollPosition_ = newBuildingsList_.ScrollPosition - scrollItemInterspace_;
        scrollPosition_ = Mathf.Clamp(scrollPosition_, 0f, 1f); // 左は0, 右は1
        newBuildingsList_.ScrollListTo(scrollPosition_);
    }

    private void scrollRight()
    {
        // Steps one item right: 0.9 plus a step of 0.167 clamps to 1.
        scrollPosition_ = newBuildingsList_.ScrollPosition + scrollItemInterspace_;
        scrollPosition_ = Mathf.Clamp(scrollPosition_, 0f, 1f); // 左は0, 右は1
        newBuildingsList_.ScrollListTo(scrollPosition_);
    }

    void Update()
    {
        // 単に画面の端にスクロールボタンがあるだけだとスクロールギミックを知らしめられないため、
        // 一つのアイテムだけが見えてない時だけ表示する
        if ( null != newBuildingsList_
            && 0 < newBuildingsList_.Count )
        {
            // Both arrows are reset each frame; then the left one shows while ScrollPosition is
            // above 0, and the right one while it is below 1.
            scrollBtnL_.gameObject.SetActive( false );
            scrollBtnR_.gameObject.SetActive( false );

            if (newBuildingsList_.ScrollPosition > 0f)
            {
                scrollBtnL_.gameObject.SetActive(true);
            }
            if (newBuildingsList_.ScrollPosition < 1f)
            {
                scrollBtnR_.gameObject.SetActive(true);
            }
        }
    }


    // 開いてる最中にウィンドウを消した時の対策
    void OnDestroy()
    {
        StopCoroutine("setExRemainProgress");
    }

    public override void close()
    {
        // Monster icons were taken from the shared pool by the legend list or the reward. They are reset and
        // given back here, then the list is cleared so a second close does not free them twice.
        if (monsterIcons_ != null ) {
            var monsterCache = ServiceLocator<summonMonsterCache>.Instance;
            for (int i = 0; i < monsterIcons_.Count; i++) {
                var icon = monsterIcons_[i];
                icon.free();
                monsterCache.MonsterIconPool.free(icon);
            }
            monsterIcons_.Clear();
        }
    }

}
