/*
 * Builds, animates and runs the row of action buttons shown over one selected building on the map.
 * createBldgButtons and its RotateLine and LockPosition variants store the building, the event
 * callback and a filter mode. create then waits in a stepped coroutine until earlier buttons
 * finish their exit animation, collects candidate ids from the building's category and state,
 * drops the ids the filter mode rejects, and lays the rest out centred with staggered entry and a
 * fading name plate. Each tap goes through btnInfoDict: simple actions are forwarded as named
 * PoliticHudBldgButtonEvent values to the stored callback, while others clear the menu, open a
 * scene or window, and often rebuild the menu for the same building when it closes. deleteButtons
 * animates the row out and tracks pending exits in destroyCount_, while clearButtons removes
 * everything at once; both first run a one-shot clearButtonsCB_.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HudBldgEventMenu : MonoBehaviour
{
    [SerializeField]
    SpriteText buildingNameText_ = null;
    [SerializeField]
    BTButton buildingNameBg_ = null;
    [SerializeField]
    float createGap;
    [SerializeField]
    float buttonWidth;
    [SerializeField]
    float buttonSpan;
    [SerializeField]
    float updateTime;

    /// <summary>
    /// Every value has an entry in btnInfoDict, so lookups by id in createSingleButton and
    /// setTapAction always find one. The order of ids in a built list, not the order of this enum,
    /// decides left-to-right placement.
    /// </summary>
    public enum BldgButtonId
    {
        Upgrade,
        Info,
        Summon,
        GatherGold,
        GatherMana,
        SelectLine,
        RotateLine,
        RemoveGold,
        RemoveMana,
        Cancel,
        ProductUp,
        BuildComplete,
        ProductVolumeUpTime,
        UpgradeInBulk,
        FriendList,
        AttackAssistSetting,
        DefenseAssistSetting,
        Anima,
        Repair,
        Guild,
        Sell,
        RepairAll,
        Reload,
        ReloadAll,
        GuildRepair,
        ProductUpAll,
        MockBattleVsSelf,
        Increase,
        IncreaseComplete,
        ElementSetting,
        GatherGran,
        RotateCannon,
        GuildHarvest,
        GatherExObject,
        LegendEvolution,
        LegendPowerup,
        HeroDressUp,
        Tour,
        SettingMenu,
        CampaignSignboard,
        DefenseMonsterSetting,
        TrapAutoRepair,
        AutoReload,
        AutoElementContinue,
        CategorySelect,
        LockPosition,
    }

    /// <summary>
    /// Static data for one button: the tap action, the icon name and name message id handed to
    /// HudBldgEventButton.setup, and the sound id handed to HudUtil.setButtonDelegate.
    /// </summary>
    private struct ButtonInfo
    {
        public Action callback_;
        public string iconName_;
        public string nameMsgId_;
        public string seId_;

        public ButtonInfo(Action inCallback, string inIconName, string inNameMsgId, string inSeId)
        {
            callback_ = inCallback;
            iconName_ = inIconName;
            nameMsgId_ = inNameMsgId;
            seId_ = inSeId;
        }
    }

    /// <summary>
    /// Stepped only from Update, so coroutines started on it (createCoro, textStartCoro,
    /// textEndCoro) advance only while this component is active. changeElement and the cut-time
    /// window run on Unity's own StartCoroutine instead.
    /// </summary>
    private Coroutines coroutines_;
    /// <summary>
    /// True from create until deleteButtons or clearButtons; createCoro and textEndCoro read it to
    /// learn whether a newer request or a close happened while they were waiting.
    /// </summary>
    private bool isCreate_;
    /// <summary>
    /// Set for the duration of createCoro, so create can tell that a build is still waiting.
    /// </summary>
    private bool isCreating_;
    /// <summary>
    /// Number of buttons still playing their exit animation; raised by deleteButtons and lowered
    /// once per button through destroyObjCallBack. createCoro does not build while it is above
    /// zero.
    /// </summary>
    private int destroyCount_;
    ArrayList buttons_ = new ArrayList();
    /// <summary>
    /// Buttons handed to their exit animation by deleteButtons; kept so clearButtons can destroy
    /// the ones still alive if it runs before they finish.
    /// </summary>
    ArrayList destroyingButtons_ = new ArrayList();
    PoliticBuilding building_;
    /// <summary>
    /// Receives every simple action as a named event plus the building; the owner passed to
    /// createBldgButtons decides what each name does. No null check is made before calling it.
    /// </summary>
    Action<PoliticHudBldgButtonEvent> bldgButtonEventCB_;
    Dictionary<BldgButtonId, ButtonInfo> btnInfoDict;

    /// <summary>
    /// Chooses the filter applied in getButtonIds: Normal keeps most actions, Layout keeps
    /// placement actions, View keeps only Info.
    /// </summary>
    public enum ButtonFilterTypeEnum
    {
        Normal,
        Layout,
        View,
    }

    private ButtonFilterTypeEnum buttonFilterType_;
    
    /// <summary>
    /// True while a menu is requested or shown, including the wait before createCoro builds it.
    /// </summary>
    public bool IsCreate
    {
        get { return isCreate_; }
    }

    void Awake()
    {
        // Runs before any create call so coroutines_ and the counters exist when the first request
        // arrives.
        this.coroutines_ = new Coroutines();
        this.isCreate_ = false;
        this.isCreating_ = false;
        this.destroyCount_ = 0;

        // The name plate starts at zero size and hidden; setBldgName resizes and shows it when a
        // menu is built.
        this.buildingNameBg_.SetSize(0f, 0f);
        this.buildingNameBg_.CalcSize();
        this.buildingNameBg_.gameObject.SetActive(false);
        // Icon names for the gather and remove buttons come from each money type, so
        // GatherGold/RemoveGold share one icon and GatherMana/RemoveMana share another.
        var digGold = DataModel.MoneyType.Gold.UtilityAnimName;
        var digMana = DataModel.MoneyType.Mana.UtilityAnimName;
        var digGran = DataModel.MoneyType.Gran.UtilityAnimName;
        // Several ids share a handler: all three gather ids call toGather, both remove ids call
        // toRemove, and GuildRepair calls toUpgrade, so the event sent does not tell which of them
        // was tapped. Cancel is the only entry with a different sound id.
        this.btnInfoDict = new Dictionary<BldgButtonId, ButtonInfo>()
        {
            { BldgButtonId.Upgrade, new ButtonInfo(toUpgrade, "upgrade", "SystemMsg_Btn_03_002", "nt_sys_000") },
            { BldgButtonId.Info, new ButtonInfo(toInfo, "info", "SystemMsg_Btn_03_003", "nt_sys_000") },
            { BldgButtonId.Summon, new ButtonInfo(toSummon, "charactor", "SystemMsg_Btn_01_002", "nt_sys_000") },
            { BldgButtonId.GatherGold, new ButtonInfo(toGather, digGold, "SystemMsg_Btn_02_001", "nt_sys_000") },
            { BldgButtonId.GatherMana, new ButtonInfo(toGather, digMana, "SystemMsg_Btn_02_001", "nt_sys_000") },
            { BldgButtonId.SelectLine, new ButtonInfo(toSelectLine, "selectLine", "SystemMsg_Btn_03_004", "nt_sys_000")},
            { BldgButtonId.RotateLine, new ButtonInfo(toRotateLine, "rotateLine", "SystemMsg_Btn_03_005", "nt_sys_000")},
            { BldgButtonId.RemoveGold, new ButtonInfo(toRemove, digGold, "SystemMsg_Btn_02_002", "nt_sys_000") },
            { BldgButtonId.RemoveMana, new ButtonInfo(toRemove, digMana, "SystemMsg_Btn_02_002", "nt_sys_000") },
            { BldgButtonId.Cancel, new ButtonInfo(toCancel, "cancel", "SystemMsg_Btn_03_006", "nt_sys_001") },
            { BldgButtonId.ProductUp, new ButtonInfo(toProductUp, "productUp", "SystemMsg_Btn_03_007", "nt_sys_000")},
            { BldgButtonId.BuildComplete, new ButtonInfo(toBuildComplete, "timeCrunch", "SystemMsg_Btn_03_008", "nt_sys_000")},
            { BldgButtonId.ProductVolumeUpTime, new ButtonInfo(toProductVolumeUpTime, "timeCrunch", "SystemMsg_Btn_03_009", "nt_sys_000")},
            { BldgButtonId.UpgradeInBulk, new ButtonInfo(toUpgradeInBulk, "collectUpgrade", "SystemMsg_Btn_03_010", "nt_sys_000")},
            { BldgButtonId.FriendList, new ButtonInfo(toFriendList, "friend", "SystemMsg_Btn_01_005", "nt_sys_000")},
            { BldgButtonId.AttackAssistSetting, new ButtonInfo(toAttackAssistSetting, "rental", "SystemMsg_Btn_01_006", "nt_sys_000")},
            { BldgButtonId.DefenseAssistSetting, new ButtonInfo(toDefenseAssistSetting, "reinforcement", "SystemMsg_Btn_03_011", "nt_sys_000")} ,
            { BldgButtonId.Anima, new ButtonInfo(toAnima, "anima", "SystemMsg_Btn_01_003", "nt_sys_000")},
            { BldgButtonId.Repair, new ButtonInfo(onRerair, "repair", "SystemMsg_Btn_03_018", "nt_sys_000")},
            { BldgButtonId.Guild, new ButtonInfo(onGuild, "guild", "SystemMsg_Btn_01_004", "nt_sys_000")},
            { BldgButtonId.Sell, new ButtonInfo(onSell, "sale", "SystemMsg_Btn_03_013", "nt_sys_000")},
            { BldgButtonId.RepairAll, new ButtonInfo(onRepairAll, "repairAll", "SystemMsg_Btn_03_023", "nt_sys_000")},
            { BldgButtonId.Reload, new ButtonInfo(onReload, "reload", "SystemMsg_Btn_03_024", "nt_sys_000")},
            { BldgButtonId.ReloadAll, new ButtonInfo(onReloadAll, "reloadAll", "SystemMsg_Btn_03_025", "nt_sys_000")},
            { BldgButtonId.GuildRepair, new ButtonInfo(toUpgrade, "repair", "SystemMsg_Btn_03_018", "nt_sys_000")},
            { BldgButtonId.ProductUpAll, new ButtonInfo(onProductUpAll, "productUpAll", "SystemMsg_Btn_03_026", "nt_sys_000")},
            { BldgButtonId.MockBattleVsSelf, new ButtonInfo(onMockBattleVsSelf, "mockBattleVsSelf", "SystemMsg_Btn_03_027", "nt_sys_000") },
            { BldgButtonId.Increase, new ButtonInfo(onIncrease, "increase", "SystemMsg_Btn_03_029", "nt_sys_000") },
            { BldgButtonId.IncreaseComplete, new ButtonInfo(onIncreaseComplete, "increaseComplete", "SystemMsg_CutTimeButton", "nt_sys_000") },
            { BldgButtonId.ElementSetting, new ButtonInfo(onElementSetting, "element", "SystemMsg_Btn_03_036", "nt_sys_000") },
            { BldgButtonId.GatherGran, new ButtonInfo(toGather, digGran, "SystemMsg_Btn_02_001", "nt_sys_000") },
            { BldgButtonId.RotateCannon, new ButtonInfo(toRotateCannon, "rotateLine", "SystemMsg_Btn_03_005_2", "nt_sys_000") },
            { BldgButtonId.GuildHarvest, new ButtonInfo(toGatherGuildResource, "guildHarvest", "SystemMsg_Btn_02_001", "nt_sys_000") },
            { BldgButtonId.GatherExObject, new ButtonInfo(toGatherExObject, "guildHarvest", "SystemMsg_Btn_02_001", "nt_sys_000") },
            { BldgButtonId.LegendEvolution, new ButtonInfo(toLegendEvolution, "legendEvolution", "SystemMsg_Btn_03_038", "nt_sys_000") },
            { BldgButtonId.LegendPowerup, new ButtonInfo(toLegendPowerup, "legendPowerup", "SystemMsg_Btn_03_037", "nt_sys_000") },
            { BldgButtonId.HeroDressUp, new ButtonInfo(toHeroDressUp, "equipment", "SystemMsg_Btn_03_042", "nt_sys_000") },
            { BldgButtonId.Tour, new ButtonInfo(toTour, "tour", "SystemMsg_Btn_03_043", "nt_sys_000")},
            { BldgButtonId.SettingMenu, new ButtonInfo(onSettingMenu, "setting", "SystemMsg_Setting_Title", "nt_sys_000") },
            { BldgButtonId.CampaignSignboard, new ButtonInfo(onCampaignSignboard, "campaign", "SystemMsg_Btn_03_039", "nt_sys_000") },
            { BldgButtonId.DefenseMonsterSetting, new ButtonInfo(toDefenseMonster, "reinforcement", "SystemMsg_Btn_03_011_2", "nt_sys_000")},
            { BldgButtonId.TrapAutoRepair, new ButtonInfo(onAutoRepair, "autoChargeRepair", "SystemMsg_auto_charge_repair", "nt_sys_000") },
            { BldgButtonId.AutoReload, new ButtonInfo(onAutoReload, "autoChargeReload", "SystemMsg_auto_charge_reload", "nt_sys_000") },
            { BldgButtonId.AutoElementContinue, new ButtonInfo(onAutoElementContinue, "autoChargeElement", "SystemMsg_auto_charge_element", "nt_sys_000") },
            { BldgButtonId.CategorySelect, new ButtonInfo(toCategorySelect, "categorySelect", "SystemMsg_object_select_category", "nt_sys_000")},
            { BldgButtonId.LockPosition, new ButtonInfo(toLockPosition, "lockPosition", "SystemMsg_object_lock", "nt_sys_000")},
        };
    }

    /// <summary>
    /// Passed to each button's startEndCoroutine; each exit that finishes lowers the pending count
    /// that createCoro waits on.
    /// </summary>
    void destroyObjCallBack() { this.destroyCount_--; }

    void Update()
    {
        // Advances the custom coroutine list once per frame; an inactive object gets no Update,
        // which is why deleteButtons falls back to clearButtons in that case.
        this.coroutines_.step();
    }

    Action<PoliticBuilding> clearButtonsCB_;

    public void deleteButtons()
    {
        // When the object is inactive the exit animations would never advance, and destroyCount_
        // would never return to zero and block createCoro, so everything is removed immediately
        // instead.
        if (!this.gameObject.activeInHierarchy)
        {
            clearButtons();
            return;
        }

        // A second call after the menu was already closed does nothing, so the one-shot callback
        // and the exit animation are not repeated.
        if (!this.isCreate_)
            return;
        this.isCreate_ = false;

        // The callback is cleared after one call; toRotateCannon uses it to send the cannon's
        // final direction once when the menu goes away.
        if (clearButtonsCB_ != null)
        {
            this.clearButtonsCB_(this.building_);
            this.clearButtonsCB_ = null;
        }

        if (0 < buttons_.Count)
        {
            // Example: three buttons with createGap 0.1 start exiting at delays 0, 0.1 and 0.2,
            // and destroyCount_ rises by 3 until each reports back.
            this.destroyCount_ += buttons_.Count;
            
            for (var i = 0; i < buttons_.Count; i++)
            {
                var btn = (HudBldgEventButton)buttons_[i];
                btn.startEndCoroutine(this.createGap * i, this.destroyObjCallBack);
            }

            // A fresh copy is taken so buttons_ can be cleared and refilled by the next create
            // while these still animate out.
            destroyingButtons_ = new ArrayList(buttons_);
            buttons_.Clear();
        }

        // Any running fade-in is stopped first so the fade-out starts from the current alpha
        // instead of competing with it.
        this.stopTextCoro();
        this.coroutines_.startCoroutine(this.textEndCoro(), out this.textCoroHandle_);
        HudMain.Instance.Politic.setWrapper(true);
    }

    /// <summary>
    /// Immediate counterpart of deleteButtons: no exit animation, no isCreate_ guard, and safe to
    /// call when the menu is already empty, which is why most scene-opening actions call it first.
    /// </summary>
    public void clearButtons()
    {
        this.isCreate_ = false;

        if (clearButtonsCB_ != null)
        {
            this.clearButtonsCB_(this.building_);
            this.clearButtonsCB_ = null;
        }

        // Live buttons are destroyed right away through Unity rather than through their own exit
        // path.
        for (var i = 0; i < buttons_.Count; i++)
        {
            var btn = (HudBldgEventButton)buttons_[i];
            UnityEngine.Object.Destroy(btn.gameObject);
        }
        buttons_.Clear();

        if (0 < destroyingButtons_.Count)
        {
            // Exits were staggered by index, so the earlier entries finish first and the last
            // destroyCount_ entries are treated as still alive. Example: 5 exiting buttons with 2
            // pending gives first = 3, so indices 3 and 4 get myDestory.
            int first = destroyingButtons_.Count - destroyCount_;
            for (int i = first; i < destroyingButtons_.Count; i++)
            {
                var btn = (HudBldgEventButton)destroyingButtons_[i];
                btn.myDestory();
            }
            destroyingButtons_.Clear();
            // Reset so a later createCoro does not wait for exits that were cut short here.
            destroyCount_ = 0;
        }

        this.stopTextCoro();
        // The name plate is hidden at once rather than faded, matching the immediate removal of
        // the buttons.
        this.buildingNameBg_.gameObject.SetActive(false);
        HudMain.Instance.Politic.setWrapper(true);
    }

    private void createSingleButton(BldgButtonId id, int count, float basePos)
    {
        // A new button object is instantiated from the preloaded prefab for every call; nothing is
        // pooled.
        var prefab = ServiceLocator<Game>.Instance.getPreloadResource("bldgEventButton");
        var button = UnityEngine.Object.Instantiate(prefab) as GameObject;
        button.transform.parent = this.transform;
        // Example: basePos -120, width 100 and span 20 put buttons 0, 1, 2 at x = -120, 0 and 120.
        button.transform.localPosition = new Vector3(basePos + (buttonWidth + buttonSpan) * count, 0.0f, 0.0f);
        var tgtBtn = button.GetComponent<HudBldgEventButton>();
        // The entry delay grows with index in the same way as the exit delay in deleteButtons.
        tgtBtn.setup(id, this.btnInfoDict[id].iconName_, this.btnInfoDict[id].nameMsgId_, building_, createGap * count);
        setTapAction(id, tgtBtn.Button);
        this.buttons_.Add(tgtBtn);
    }

    private void createButtons(List<BldgButtonId> buttonIds)
    {
        // Centres the row: with n buttons the total distance between the first and last centre is
        // (buttonWidth + buttonSpan)(n - 1), and the row starts at minus half of that. For an
        // empty list basePos is positive but no button is made.
        var basePos = -(buttonWidth * (buttonIds.Count - 1) + buttonSpan * (buttonIds.Count - 1)) / 2.0f;
        for (int i = 0; i < buttonIds.Count; ++i)
        {
            this.createSingleButton(buttonIds[i], i, basePos);
        }

        // Runs even when no button was created, so the name plate still appears for an empty row.
        this.setNameText();
    }

    void setNameText()
    {
        // In Layout mode no name plate is shown; the fade coroutine is not started either.
        if (this.buttonFilterType_ == ButtonFilterTypeEnum.Layout)
        {
            return;
        }

        var nameMsgId = Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(building_.BuildingGradeId);
        // The plain building name is fetched once and reused in both branches below.
        var msg = Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(nameMsgId, 1);

        var categoryID = (PoliticBuildingCategory)(int)Singleton<BuildingTableAccessor>.Instance.getCategoryId(building_.BuildingId);
        var maxGrade = Singleton<BuildingTableAccessor>.Instance.getMaxGrade(building_.BuildingId);
        // The grade is read from the last two characters of BuildingGradeId; for an id ending in
        // "05" gradeValue is 5. A non-numeric suffix makes int.Parse throw.
        var grade = this.building_.BuildingGradeId.Substring(this.building_.BuildingGradeId.Length - 2);
        var gradeValue = int.Parse(grade);

        string name;
        // Obstacles, buildings whose max grade is 1 or less, and grade 0 show only the name;
        // others are formatted with the name-and-level template, for example grade 5 formatted
        // next to the name.
        if (categoryID == PoliticBuildingCategory.Obstacle || categoryID == PoliticBuildingCategory.ObstacleNoLawn || maxGrade <= 1 || 0 >= gradeValue)
            name = msg;
        else
        {
            var res = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_BuildingNameAndLevel");
            name = StringUtil.format(res, msg, gradeValue);
        }

        setBldgName(name);
        // Any running fade is stopped so only one coroutine writes the name plate alpha.
        this.stopTextCoro();
        this.coroutines_.startCoroutine(this.textStartCoro(), out this.textCoroHandle_);
    }

    /// <summary>
    /// Buildings still new and charm, obstacle or signboard buildings get no Info button.
    /// </summary>
    private static bool hasInfo(PoliticBuilding building)
    {
        return !building.isNowNewBuilding &&
            !building.IsCategoryCharm &&
            !building.IsCategoryObstacle &&
            !building.IsCategorySignboard;
    }

    /// <summary>
    /// Returns true to keep an id for the given building; getButtonIds removes every id for which
    /// the active filter returns false.
    /// </summary>
    private delegate bool ButtonIdFilter(BldgButtonId id, PoliticBuilding bld);

    /// <summary>
    /// While the building is upgrading only the listed ids survive, which drops Upgrade, gather,
    /// element and similar actions. Otherwise every id is kept except Cancel, BuildComplete and the
    /// two layout ids, so Cancel and BuildComplete, though always considered, only reach the screen
    /// during an upgrade.
    /// </summary>
    private static readonly ButtonIdFilter filterButton_normal = (id, bld) => {
        if(bld.IsNowUpgrading)
        {
            switch(id)
            {
            case BldgButtonId.Info:
            case BldgButtonId.Summon:
            case BldgButtonId.Cancel:
            case BldgButtonId.BuildComplete:
            case BldgButtonId.FriendList:
            case BldgButtonId.AttackAssistSetting:
            case BldgButtonId.DefenseAssistSetting:
            case BldgButtonId.Anima:
            case BldgButtonId.Guild:
            case BldgButtonId.RepairAll:
            case BldgButtonId.ReloadAll:
            case BldgButtonId.MockBattleVsSelf:
            case BldgButtonId.Increase:
            case BldgButtonId.IncreaseComplete:
            case BldgButtonId.RotateCannon:
            case BldgButtonId.GuildHarvest:
            case BldgButtonId.LegendEvolution:
            case BldgButtonId.LegendPowerup:
            case BldgButtonId.HeroDressUp:
            case BldgButtonId.Tour:
            case BldgButtonId.SettingMenu:
            case BldgButtonId.DefenseMonsterSetting:
            case BldgButtonId.TrapAutoRepair:
            case BldgButtonId.AutoReload:
                return true;
            default:
                return false;
            }
        }

        switch (id)
        {
            case BldgButtonId.Cancel:
            case BldgButtonId.BuildComplete:
            case BldgButtonId.CategorySelect:
            case BldgButtonId.LockPosition:
                return false;
        }
        return true;
    };

    /// <summary>
    /// View mode keeps at most the Info button, and only when Normal rules would keep it.
    /// </summary>
    private static readonly ButtonIdFilter filterButton_view = (id, bld) => {
        switch(id)
        {
        case BldgButtonId.Info:
            return filterButton_normal(id, bld);
        }
        return false;
    };

    /// <summary>
    /// Obstacles in Layout mode fall back to Normal rules entirely. Other buildings keep
    /// CategorySelect and LockPosition unconditionally and SelectLine or RotateCannon only if
    /// Normal rules keep them; everything else is dropped.
    /// </summary>
    private static readonly ButtonIdFilter filterButton_layout = (id, bld) => {
        if(bld.IsCategoryObstacle)
            return filterButton_normal(id, bld);

        switch(id)
        {
        case BldgButtonId.CategorySelect:
        case BldgButtonId.LockPosition:
            return true;
        case BldgButtonId.SelectLine:
        case BldgButtonId.RotateCannon:
            return filterButton_normal(id, bld);
        }
        return false;
    };

    /// <summary>
    /// Collects every id that could apply to the building in its current state, in display order;
    /// getButtonIds then filters it by mode. Some branches also change state as they go: obstacles
    /// are put into their remove state and the boostable makers list is stored on the callback
    /// holder.
    /// </summary>
    List<BldgButtonId> getButtonIdsAll()
    {
        List<BldgButtonId> buttonIds = new List<BldgButtonId>();

        if (hasInfo(this.building_))
        {
            buttonIds.Add(BldgButtonId.Info);
        }
        // Cancel is always considered here; filterButton_normal removes it unless the building is
        // upgrading.
        buttonIds.Add(BldgButtonId.Cancel);

        if (this.building_.IsUpgradeTypeNormal)
        {
            buttonIds.Add(BldgButtonId.BuildComplete);
        }
        else if(this.building_.IsUpgradeTypeRemove)
        {
        }

        // LockPosition is offered for placeable buildings, and CategorySelect only when at least
        // one other building on the field shares this BuildingId.
        if ((!this.building_.IsCategoryObstacle) && (!this.building_.IsCategoryExObstacle) && (!this.building_.IsCategorySignboard))
        {
            buttonIds.Add(BldgButtonId.LockPosition);

            var map = ServiceLocator<PoliticMap>.Instance;
            var bldgs = map.Field.getBuildingList();
            for (var i = 0; i < bldgs.Count; i++)
            {
                if (bldgs[i] != this.building_ && bldgs[i].BuildingId == this.building_.BuildingId)
                {
                    buttonIds.Add(BldgButtonId.CategorySelect);
                    break;
                }
            }
        }

        if (this.building_.IsCategoryWall)
        {
            buttonIds.Add(BldgButtonId.SelectLine);
        }

        if (this.building_.IsCategoryObstacle)
        {
            var obstacle = this.building_.Obstacle;
            if (obstacle != null)
            {
                // Collecting the ids for an obstacle already switches the obstacle into its remove
                // state, even before any button is tapped.
                obstacle.SetStateRemove();
            }

            // The remove button matches the removal cost's money type; a cost that is neither gold
            // nor mana adds no remove button.
            var moneyType = this.building_.UpgradeInfo.Cost.moneyType_;
            if (moneyType.IsGold)
            {
                buttonIds.Add(BldgButtonId.RemoveGold);
            }
            else if (moneyType.IsMana)
            {
                buttonIds.Add(BldgButtonId.RemoveMana);
            }
        }

        // Gold, mana and gran makers share one branch: a boosting maker gets ProductVolumeUpTime,
        // otherwise ProductUp.
        bool isMaker = false;
        bool isBoost = false;
        if (this.building_.IsCategoryGoldMaker)
        {
            isMaker = true;
            isBoost = this.building_.MoneyMaker.IsNowBoosting;
        }
        else if (this.building_.IsCategoryManaMaker)
        {
            isMaker = true;
            isBoost = this.building_.ManaMaker.IsNowBoosting;
        }
        else if (this.building_.IsCategoryGranMaker) {
			isMaker = true;
			isBoost = this.building_.GranMaker.IsNowBoosting;
		}
        if (isMaker)
        {
            if (isBoost)
            {
                buttonIds.Add(BldgButtonId.ProductVolumeUpTime);
            }
            else
            {
                buttonIds.Add(BldgButtonId.ProductUp);
                var edit = ServiceLocator<PoliticMap>.Instance.Edit;
                var boostMakers = edit.getCanBoostMakers(this.building_);
                // ProductUpAll needs at least two boostable makers; the list is stored on the
                // callback holder so onProductUpAll can read it when tapped.
                if (boostMakers != null && 1 < boostMakers.Count)
                {
                    HudMain.Instance.CallbackHolder.BoostMakers = boostMakers;
                    buttonIds.Add(BldgButtonId.ProductUpAll);
                }
            }
        }

        if (this.building_.IsPermitDisplayUpgradeButtton)
        {
            buttonIds.Add(BldgButtonId.Upgrade);
            // Ordinary walls also get bulk upgrade; magic walls do not.
            if (this.building_.IsCategoryWall && (!this.building_.IsCategoryMagicWall))
                buttonIds.Add(BldgButtonId.UpgradeInBulk);
        }

        // ElementSetting is offered whenever the building is not invalid for elements, even if a
        // grade requirement is still unmet; onElementSetting explains the unmet requirement on
        // tap.
        if (this.building_.canSetElement() != PoliticBuilding.ElementSettingError.InvalidBuilding)
        {
            buttonIds.Add(BldgButtonId.ElementSetting);

            // AutoElementContinue appears only if some building on the map can have its element
            // set right now.
            var existSet = false;
            var buildings = PoliticMap.Instance.BuildingManager.Buildings;
            for (int i = 0; i < buildings.Count; ++i)
            {
                if (buildings[i].canSetElement() == PoliticBuilding.ElementSettingError.None)
                {
                    existSet = true;
                    break;
                }
            }

            if (existSet)
                buttonIds.Add(BldgButtonId.AutoElementContinue);
        }

        switch (this.building_.Category)
        {
            case PoliticBuildingCategory.GoldMaker:
                buttonIds.Add(BldgButtonId.GatherGold);
                break;

            case PoliticBuildingCategory.ManaMaker:
                buttonIds.Add(BldgButtonId.GatherMana);
                break;

            case PoliticBuildingCategory.GranMaker:
                buttonIds.Add(BldgButtonId.GatherGran);
                break;

            case PoliticBuildingCategory.MonsterMaker:
                buttonIds.Add(BldgButtonId.Increase);
                buttonIds.Add(BldgButtonId.Summon);
                buttonIds.Add(BldgButtonId.DefenseMonsterSetting);
                break;

            case PoliticBuildingCategory.Friend:
                buttonIds.Add(BldgButtonId.FriendList);
                buttonIds.Add(BldgButtonId.DefenseAssistSetting);
                break;

            case PoliticBuildingCategory.MonsterSender:
                buttonIds.Add(BldgButtonId.AttackAssistSetting);
                buttonIds.Add(BldgButtonId.Tour);
                break;

            case PoliticBuildingCategory.MagicMaker:
                buttonIds.Add(BldgButtonId.Anima);
                buttonIds.Add(BldgButtonId.HeroDressUp);
                break;

            case PoliticBuildingCategory.Trap:
                if(building_.Trap.IsUsed)
                    buttonIds.Add(BldgButtonId.Repair);
                // RepairAll replaces TrapAutoRepair whenever any trap on the map is in the used
                // list.
                if(0 < PoliticMap.Instance.BuildingManager.UsedTraps.Count)
                    buttonIds.Add(BldgButtonId.RepairAll);
                else
                    buttonIds.Add(BldgButtonId.TrapAutoRepair);
                break;

            case PoliticBuildingCategory.Guild:
                if (building_.IsCurGradeZero)
                {
                    // A grade-zero guild swaps Upgrade for GuildRepair, which still sends the
                    // upgrade event through toUpgrade.
                    buttonIds.Remove(BldgButtonId.Upgrade);
                    buttonIds.Add(BldgButtonId.GuildRepair);
                }
                else
                {
                    buttonIds.Add(BldgButtonId.Guild);
                    // DefenseAssistSetting is added only for a player who has a guild and whose
                    // member authority value is anything but 9.
                    if (UserDataHolder.Own.Status.HasGuild && UserDataHolder.Own.Status.GuildMemberAuthority != 9)
                        buttonIds.Add(BldgButtonId.DefenseAssistSetting);
                    buttonIds.Add(BldgButtonId.GuildHarvest);
                }
                break;

            case PoliticBuildingCategory.Charm:
                buttonIds.Add(BldgButtonId.Sell);
                break;

            case PoliticBuildingCategory.RapidCannon:
                // A reloadable cannon shows Reload in place of Upgrade.
                if(this.building_.Cannon.CanReload)
                {
                    buttonIds.Remove(BldgButtonId.Upgrade);
                    buttonIds.Add(BldgButtonId.Reload);
                }

                if (0 < PoliticMap.Instance.BuildingManager.UsedCannons.Count)
                    buttonIds.Add(BldgButtonId.ReloadAll);
                else if(!this.building_.IsNowUpgrading)
                {
                    // AutoReload is added when no cannon is in the used list, this cannon is not
                    // upgrading, and at least one rapid cannon on the map is past its new-building
                    // state; the flag is set by the first such cannon.
                    var categories = new PoliticBuildingCategory[]{ PoliticBuildingCategory.RapidCannon };
                    var isNew = false;
                    var cannons = PoliticMap.Instance.BuildingManager.getBuildings(categories);
                    for (int i = 0; i < cannons.Count; i++)
                    {
                        if (!cannons[i].isNowNewBuilding)
                        {
                            isNew = true;
                            break;
                        }
                    }
                    if(isNew)
                        buttonIds.Add(BldgButtonId.AutoReload);
                }
                break;

            case PoliticBuildingCategory.FixCannon:
            case PoliticBuildingCategory.KnockbackCannon:
                buttonIds.Add(BldgButtonId.RotateCannon);
                break;

            case PoliticBuildingCategory.Exobstacle:
                buttonIds.Add(BldgButtonId.GatherExObject);
                break;

            // Same reload rules as RapidCannon, except the upgrading check is not applied; the
            // settings button always comes last.
            case PoliticBuildingCategory.Nest:
                {
                    buttonIds.Add(BldgButtonId.MockBattleVsSelf);
                    if (0 < PoliticMap.Instance.BuildingManager.UsedCannons.Count)
                        buttonIds.Add(BldgButtonId.ReloadAll);
                    else
                    {
                        var categories = new PoliticBuildingCategory[] { PoliticBuildingCategory.RapidCannon };
                        var isNew = false;
                        var cannons = PoliticMap.Instance.BuildingManager.getBuildings(categories);
                        for (int i = 0; i < cannons.Count; i++)
                        {
                            if (!cannons[i].isNowNewBuilding)
                            {
                                isNew = true;
                                break;
                            }
                        }
                        if (isNew)
                            buttonIds.Add(BldgButtonId.AutoReload);
                    }
                    buttonIds.Add(BldgButtonId.SettingMenu);
                }
                break;

            case PoliticBuildingCategory.LegendMonsterMaker:
                // Legend actions appear only once the building is above grade zero.
                if (!building_.IsCurGradeZero)
                {
                    buttonIds.Add(BldgButtonId.LegendEvolution);
                    buttonIds.Add(BldgButtonId.LegendPowerup);
                }
                break;

            case PoliticBuildingCategory.Signboard:
                buttonIds.Add(BldgButtonId.CampaignSignboard);
                break;

            default:
                break;

        }

        return buttonIds;
    }

    /// <summary>
    /// Ids are taken from getButtonIdsAll and pruned by the filter for buttonFilterType_; an
    /// unknown mode falls back to Normal.
    /// </summary>
    List<BldgButtonId> getButtonIds()
    {
        var buttonIds = getButtonIdsAll();

        ButtonIdFilter filter = null;
        switch(this.buttonFilterType_)
        {
        case ButtonFilterTypeEnum.View:
            filter = filterButton_view;
            break;
        case ButtonFilterTypeEnum.Layout:
            filter = filterButton_layout;
            break;
        default:
        case ButtonFilterTypeEnum.Normal:
            filter = filterButton_normal;
            break;
        }

        // Walking backwards keeps indices valid while RemoveAt shifts later entries down.
        for (int i = buttonIds.Count - 1; 0 <= i; i--)
        {
            if (!filter(buttonIds[i], building_))
                buttonIds.RemoveAt(i);
        }
        return buttonIds;
    }

    /// <summary>
    /// Handle of the latest createCoro, used by create to stop a build that is still waiting.
    /// </summary>
    object createCoroHandle_;

    IEnumerator createCoro()
    {
        this.isCreating_ = true;

        // Holds the new row until every earlier button has finished its exit, so old and new
        // buttons do not overlap.
        while (0 < this.destroyCount_)
            yield return null;

        // deleteButtons or clearButtons during the wait sets isCreate_ false, and then nothing is
        // built.
        if (this.isCreate_)
            this.createButtons(this.getButtonIds());

        isCreating_ = false;
    }

    /// <summary>
    /// Re-entrant: a pending build is stopped, any shown row is animated out, and a new build is
    /// scheduled for inBuilding. Because deleteButtons raises destroyCount_, the new createCoro
    /// waits for those exits before reading the building's state.
    /// </summary>
    public void create(PoliticBuilding inBuilding)
    {
        if (this.createCoroHandle_ != null)
        {
            this.coroutines_.stopCoroutine(this.createCoroHandle_);
            this.createCoroHandle_ = null;
            this.isCreating_ = false;
        }

        if (this.isCreating_)
            return;

        if (0 < this.buttons_.Count)
        {
            this.deleteButtons();
        }

        // Called before the build waits, so the wrapper state changes as soon as a menu is
        // requested.
        HudMain.Instance.Politic.setWrapper(false);

        this.isCreate_ = true;
        this.building_ = inBuilding;
        this.coroutines_.startCoroutine(this.createCoro(), out this.createCoroHandle_);
    }

    /// <summary>
    /// Builds a fixed row synchronously, without the filter or the exit wait: LockPosition first in
    /// Layout mode, then RotateLine, then UpgradeInBulk outside Layout mode for non-magic walls.
    /// </summary>
    private void createRotateLineBtn(PoliticBuilding inBuilding) {
        this.clearButtons();

        this.isCreate_ = true;
        this.building_ = inBuilding;

        List<BldgButtonId> buttonIds;
        {
            var l = new List<BldgButtonId>();
            l.Add(BldgButtonId.RotateLine);
            buttonIds = l;
        }

        if (this.buttonFilterType_ == ButtonFilterTypeEnum.Layout)
        {
            buttonIds.Insert(0, BldgButtonId.LockPosition);
        }

        if (this.buttonFilterType_ != ButtonFilterTypeEnum.Layout) {
            if ((!this.building_.IsCategoryMagicWall)) {
                buttonIds.Add(BldgButtonId.UpgradeInBulk);
            }
        }
        // createButtons already calls setNameText, so the name plate text is set and its fade-in
        // restarted a second time here.
        this.createButtons(buttonIds);
        this.setNameText();
        HudMain.Instance.Politic.setWrapper(false);
    }

    /// <summary>
    /// Same synchronous pattern as createRotateLineBtn, with LockPosition as the first button.
    /// </summary>
    private void createLockPositionBtn(PoliticBuilding inBuilding) {
        this.clearButtons();

        this.isCreate_ = true;
        this.building_ = inBuilding;

        List<BldgButtonId> buttonIds;
        {
            var l = new List<BldgButtonId>();
            l.Add(BldgButtonId.LockPosition);
            buttonIds = l;
        }

        if (this.buttonFilterType_ != ButtonFilterTypeEnum.Layout)
        {
            if ((!this.building_.IsCategoryMagicWall))
            {
                buttonIds.Add(BldgButtonId.UpgradeInBulk);
            }
        }
        this.createButtons(buttonIds);
        this.setNameText();
        HudMain.Instance.Politic.setWrapper(false);
    }

    /// <summary>
    /// Handle of the current name plate fade, shared by the fade-in and fade-out so only one runs
    /// at a time.
    /// </summary>
    object textCoroHandle_;

    public void stopTextCoro()
    {
        if (this.textCoroHandle_ != null)
        {
            this.coroutines_.stopCoroutine(this.textCoroHandle_);
            this.textCoroHandle_ = null;
        }
    }

    /// <summary>
    /// Linear fade from alpha 0 to 1: with updateTime 0.5, after 0.25 s the alpha is 0.5. With
    /// updateTime zero or less the loop does not run and the plate stays at alpha 0.
    /// </summary>
    public IEnumerator textStartCoro()
    {
        var time = 0.0f;
        var alpha1 = 0.0f;
        var alpha2 = 1.0f;

        setBldgNameAlpha(alpha1);

        while (time < updateTime)
        {
            time += Time.deltaTime;
            var alpha = alpha1 + (alpha2 - alpha1) * (time / updateTime);
            setBldgNameAlpha(alpha);

            yield return null;
        }
    }

    /// <summary>
    /// Fades the plate from 1 to 0 and then hides it, but only if no new menu was requested during
    /// the fade, since a new menu reuses the plate.
    /// </summary>
    public IEnumerator textEndCoro()
    {
        var time = 0.0f;
        var alpha1 = 1.0f;
        var alpha2 = 0.0f;

        while (time < updateTime)
        {
            time += Time.deltaTime;
            var alpha = alpha1 + (alpha2 - alpha1) * (time / updateTime);
            setBldgNameAlpha(alpha);

            yield return null;
        }

        if (this.isCreate_)
            yield break;
        this.buildingNameBg_.gameObject.SetActive(false);
    }

    void setBldgName(string name)
    {
        this.buildingNameBg_.gameObject.SetActive(true);

        // The background is sized to the rendered text width scaled by the text's x scale, plus 20
        // units of padding, and keeps its current height.
        var width = this.buildingNameText_.GetWidth(name) * this.buildingNameText_.transform.localScale.x;
        this.buildingNameBg_.SetSize(width + 20.0f, this.buildingNameBg_.height);
        this.buildingNameBg_.CalcSize();
        // The background is a button component; its collider is turned off so the name plate does
        // not take taps.
        this.buildingNameBg_.GetComponent<Collider>().enabled = false; 
        this.buildingNameText_.Text = name;
    }

    void setBldgNameAlpha(float alpha)
    {
        // Only alpha changes; the text and background keep their own RGB values.
        var color1 = this.buildingNameText_.Color;
        this.buildingNameText_.Color = new Color(color1.r, color1.g, color1.b, alpha);

        var color2 = this.buildingNameBg_.Color;
        this.buildingNameBg_.Color = new Color(color2.r, color2.g, color2.b, alpha);
    }

    /// <summary>
    /// Public entry for the full menu; the building, callback and mode are stored before create so
    /// button handlers and rebuilds after closed scenes reuse them.
    /// </summary>
    public void createBldgButtons(PoliticBuilding inBuilding, Action<PoliticHudBldgButtonEvent> cb, ButtonFilterTypeEnum buttonFilterType)
    {
        this.building_ = inBuilding;
        this.bldgButtonEventCB_ = cb;
        this.buttonFilterType_ = buttonFilterType;

        this.create(this.building_);
    }

    public void createRotateLineButton(PoliticBuilding inBuilding, Action<PoliticHudBldgButtonEvent> cb, ButtonFilterTypeEnum buttonFilterType)
    {
        this.building_ = inBuilding;
        this.bldgButtonEventCB_ = cb;
        buttonFilterType_ = buttonFilterType;

        this.createRotateLineBtn(this.building_);
    }

    public void createLockPositionButton(PoliticBuilding inBuilding, Action<PoliticHudBldgButtonEvent> cb, ButtonFilterTypeEnum buttonFilterType)
    {
        this.building_ = inBuilding;
        this.bldgButtonEventCB_ = cb;
        buttonFilterType_ = buttonFilterType;

        this.createLockPositionBtn(this.building_);
    }

    /// <summary>
    /// The stored action and a call that reports the tap to InsertEventUIManager are combined into
    /// one multicast delegate, so the button's own action runs first. The name passed is that of
    /// the button's grandparent object.
    /// </summary>
    public void setTapAction(BldgButtonId btnId, UIButton btn)
    {
        var info = this.btnInfoDict[btnId];
        var action = info.callback_;
        action += () => {
            var insert = Singleton<InsertEventUIManager>.Instance;
            insert.call(btn.transform.parent.parent.gameObject.name);
        };
        HudUtil.setButtonDelegate(btn, this.btnInfoDict[btnId].seId_, action, false);
    }

    /// <summary>
    /// Scene start hook for the summon and legend scenes; it only forwards to the holder's start
    /// callback if one is set.
    /// </summary>
    private void summonStartCallback(GameObject go)
    {
        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
        {
            HudMain.Instance.CallbackHolder.SceneStartCallback();
        }
    }

    /// <summary>
    /// On scene end the HUD layout is restored and the menu rebuilt for the same building with the
    /// stored callback and mode before the holder's end callback runs.
    /// </summary>
    private void summonEndCallback(Hashtable table)
    {
        HudMain.Instance.Politic.setPoliticHudLayout();

        this.createBldgButtons(this.building_, this.bldgButtonEventCB_, this.buttonFilterType_);

        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
        {
            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
        }
    }

    private void toSummon()
    {
        // The menu is removed at once because the layout switches away before the scene opens.
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            // The scene is pushed only once the layout change reports it has ended.
            if (!obj.IsEnd)
                return;

            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "charaTopMenu");
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, new Hashtable { { "building", building_ } }, this.summonStartCallback, this.summonEndCallback);
        });
    }

    private void toInfo()
    {
        // Unlike most scene actions this animates the row out, since the detail window opens over
        // the map.
        this.deleteButtons();

        var callBackendParam = new Hashtable {
            { "itemId", building_.BuildingGradeId } ,
            { "building", building_ } ,
            { "canUpgrade", this.buttonFilterType_ == ButtonFilterTypeEnum.Normal } ,
        };

        var map = PoliticMap.Instance;
        // The detailed window with answers is used only on the player's own map in the normal edit
        // state; any other map gets the view-only window.
        if (PoliticMap.Instance.OwnerUser.UserId == UserDataHolder.Own.UserId && map.Edit.IsStateNormal)
        {
            commonWindow.pushDetailBuildingWindow(callBackendParam, null, (hashTable) =>
            {
                if (hashTable != null && hashTable.ContainsKey("ans"))
                {
                    var ans = hashTable["ans"].ToString();
                    // "ok" and "wallCollect" both start an upgrade; any other answer opens element
                    // setting, and no answer rebuilds the menu.
                    if (ans == "ok" || ans == "wallCollect")
                    {
                        toUpgrade();
                    }
                    else
                    {
                        // 属性設定
                        onElementSetting();
                    }
                }
                else
                {
                    this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);
                }
            });
        }
        else
        {
            // The view-only window has no answers to act on, so closing it just rebuilds the menu.
            commonWindow.pushDetailViewBuildingWindow(callBackendParam, PoliticMap.Instance.OwnerUser, null, (hashTable) =>
            {
                this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);
            });
        }
    }

    private void toUpgrade()
    {
        if (this.building_ == null)
            return;

        // The event name is the only thing the owner receives to decide what to do; the other
        // simple handlers below follow the same pattern with their own names.
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("startUpgrade", this.building_));
    }

    private void toGather()
    {
        if (this.building_ == null)
            return;

        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("collectMoney", this.building_));
    }

    private void toSelectLine()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("selectLine", this.building_));
    }

    private void toCategorySelect()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("categorySelect", this.building_));
    }

    private void toLockPosition()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("lockPosition", this.building_));
    }

    private void toRotateLine()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("rotateLine", this.building_));
    }

    private void toRemove()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("remove", this.building_));
    }

    private void toCancel()
    {
        if (this.building_ == null)
            return;

        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("cancelUpgrade", this.building_));
    }

    private void toProductUp()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("boost", this.building_));
    }

    private void toBuildComplete()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("finishUpgrade", this.building_));
    }

    private void toProductVolumeUpTime()
    {
    }

    private void toUpgradeInBulk()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("multiUpgrade", this.building_));
    }

    private void toFriendList()
    {
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "friendListRoot");
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                    (prefabObj) =>
                    {
                        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.SceneStartCallback();
                        }
                    },
                    (hashTable) =>
                    {
                        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                        }

                        // A null result gives an empty action, which falls to the default branch
                        // and restores the menu.
                        var hashAccessor = hashTable != null ? new HashAccessor(hashTable) : null;
                        var action = hashAccessor != null ? hashAccessor.getString("action") : string.Empty;

                        int friendId;
                        switch (action) {
                        case "visit":
                            {
                                // "visit" loads the chosen player's map in View mode instead of
                                // rebuilding this menu.
                                friendId = hashAccessor.getInt("friendId");
                                ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(friendId.ToString(), null, null, PoliticMap.MapMode.View, false, -1);
                            }
                            break;
                        default:
                            {
                                HudMain.Instance.Politic.setPoliticHudLayout();
                                this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);
                            }
                            break;
                        }
                    }
            );
        });
    }

    private void toAttackAssistSetting()
    {
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonRentalReinforcement");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                    (prefabObj) =>
                    {
                        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.SceneStartCallback();
                        }
                    },
                    (hashTable) =>
                    {
                        HudMain.Instance.Politic.setPoliticHudLayout();
                        this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);

                        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                        }
                    }
            );
        });
    }

    private void toTour()
    {
        // Tour needs the building at grade 2 or higher; below that a window names the required
        // grade instead.
        var levelRequired = 2;
        if (building_.CurGrade < levelRequired)
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushEmptyBuildingLvWindow(
                msgTa.getMessage("WindowMsg_465_Title"),
                StringUtil.format(msgTa.getMessage("WindowMsg_465_Body"), building_.BuildingName),
                building_.BuildingName, levelRequired
            );
            return;
        }

        this.toTourHud();
    }
    /// <summary>
    /// Opens the tour scene; on close the HUD layout is restored but this menu is not rebuilt.
    /// </summary>
    public void toTourHud()
    {
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "tourTop");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                    (prefabObj) =>
                    {
                        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.SceneStartCallback();
                        }
                    },
                    (hashTable) =>
                    {
                        HudMain.Instance.Politic.setPoliticHudLayout();

                        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                        }
                    }
            );
        });
    }

    private void toDefenseAssistSetting()
    {
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var fname = "reinforcelWindow";
            // The list type depends on the building: guild buildings open the guild list, others
            // the friend list.
            var hash = building_.IsCategoryGuild
                ? new Hashtable { { ReinforcementList.ReinforcementTypeKey_g, ReinforcementList.ReinforcementType.Guild } }
                : new Hashtable { { ReinforcementList.ReinforcementTypeKey_g, ReinforcementList.ReinforcementType.Friend } };
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", fname);
            // This scene keeps the previous view visible and has no start hook; on close the menu
            // is rebuilt.
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, hash, null, (hashTable) =>
            {
                HudMain.Instance.Politic.setPoliticHudLayout();
                this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);
            });
        });
    }

    private void toAnima()
    {
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "heroHudScene");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                (prefabObj) =>
                {
                    if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.SceneStartCallback();
                    }
                },
                (hashTable) =>
                {
                    // Like toTourHud, closing this scene restores the layout without rebuilding
                    // the menu.
                    HudMain.Instance.Politic.setPoliticHudLayout();

                    if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                    }
                }
            );
        });
    }

    private void toHeroDressUp()
    {
        // The required grade comes from the defines table rather than a fixed value.
        var levelRequired = Singleton<DefinesTableAccessor>.Instance.getValueInt("animaBuildingEquipmentGrade");
        if (building_.CurGrade < levelRequired)
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushEmptyBuildingLvWindow(
                msgTa.getMessage("WindowMsg_465_Title"),
                StringUtil.format(msgTa.getMessage("WindowMsg_465_Body"), building_.BuildingName),
                building_.BuildingName, levelRequired
            );
            return;
        }

        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "heroDressUp");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                (prefabObj) =>
                {
                    if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.SceneStartCallback();
                    }
                },
                (hashTable) =>
                {
                    HudMain.Instance.Politic.setPoliticHudLayout();

                    if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                    }
                }
            );
        });
    }

    private void onRerair()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("repairTrap", this.building_));
    }

    private void onAutoRepair()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("autoRepairTrap", this.building_));
    }

    private void onGuild()
    {
        this.clearButtons();

        // Multi-touch stays off while the guild view is open and is turned back on in its end
        // callback.
        HudMain.MultiTouchEnable = false;

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "guildView");
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                (prefabObj) =>
                {
                    if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.SceneStartCallback();
                    }
                },
                (hashTable) =>
                {
                    HudMain.Instance.Politic.setPoliticHudLayout();

                    HudMain.MultiTouchEnable = true;

                    this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);

                    if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                    }
                }
            );
        });
    }

    private void onSell()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("sell", this.building_));
    }

    /// <summary>
    /// Handled by a callback registered on the holder; when none is set the tap does nothing.
    /// onReloadAll and onProductUpAll follow the same pattern.
    /// </summary>
    private void onRepairAll()
    {
        var cb = HudMain.Instance.CallbackHolder.RepairTrapAllCallback;
        if (cb != null)
            cb();
    }

    private void onReload()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("reload", this.building_));
    }

    private void onReloadAll()
    {
        var cb = HudMain.Instance.CallbackHolder.ReloadCannonAllCallback;
        if(cb != null)
            cb();
    }

    private void onAutoReload()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("autoReload", this.building_));
    }

    private void onProductUpAll()
    {
        var cb = HudMain.Instance.CallbackHolder.BoostMakerAllCallback;
        if (cb != null)
        {
            // Uses the makers list stored while getButtonIdsAll was building this row.
            cb(HudMain.Instance.CallbackHolder.BoostMakers);
        }
    }

    private void onMockBattleVsSelf()
    {
        // Nothing happens unless the party check passes.
        var isParty = HudMain.Instance.Generic.GrandMenu.checkParty();
        if (!isParty)
        {
            return;
        }
        var msgTa = Singleton<MessageTableAccessor>.Instance;
        var connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
        // The loading panel and input lock stay up until the server answers.
        connectingPanel.onEnable(ConnectingPanel.PanelType.Loading);
        UIManager.instance.LockInput();
        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
        {
            var webAc = (WebApiClient)sender;
            webAc.checkMockBattleTimes((result) =>
            {
                if (result == null)
                {
                    return;
                }
                connectingPanel.onDisable();
                UIManager.instance.UnlockInput();
                var ha = new HashAccessor((Hashtable)result);
                // A "gt" key in the response shows a notice and ends the flow.
                if (ha.hasKey("gt"))
                {
                    commonWindow.pushOneButtonWindow(
                            msgTa.getMessage("WindowMsg_285_Title"),
                            msgTa.getMessage("WindowMsg_285_Body_4"),
                            msgTa.getMessage("SystemMsg_OK"),
                            null, null, 0.0f, null, true, false
                        );
                    return;
                }
                if (ha.hasKey("demo"))
                {
                    if (ha["demo"].hasKey("c1"))
                    {
                        // "c1" is read as the remaining count and "max" as the maximum, both shown
                        // in the question; a remaining count of 0 or less shows a notice instead.
                        var maxTimes = ha.getHashAccessor("demo").getInt("max");
                        var remainTimes = ha.getHashAccessor("demo").getInt("c1");
                        if (remainTimes > 0)
                        {
                            commonWindow.pushYesNoWindow(
                                msgTa.getMessage("WindowMsg_285_Title"),
                                StringUtil.format(msgTa.getMessage("WindowMsg_285_Body"), remainTimes, maxTimes),
                                null,
                                (hash) =>
                                {
                                    if (commonWindow_ContentYesNo.isResultYes(hash))
                                    {
                                        this.clearButtons();
                                        // Accepting closes this menu and opens the layout
                                        // selection in mock battle mode.
                                        HudPolitic.openMapLayoutSelectView(true, MapLayoutSelectView.LayoutType.None, MapLayoutSelectView.Mode.MockBattle, string.Empty, 0, false);
                                    }
                                });
                        }
                        else
                        {
                            commonWindow.pushOneButtonWindow(
                                msgTa.getMessage("WindowMsg_285_Title"),
                                msgTa.getMessage("WindowMsg_285_Body_2"),
                                msgTa.getMessage("SystemMsg_OK"),
                                null, null, 0.0f, null, true, false
                            );
                        }
                    }
                    else
                    {
                        // A "demo" entry without "c1" asks a different question but leads to the
                        // same layout selection.
                        commonWindow.pushYesNoWindow(
                            msgTa.getMessage("WindowMsg_285_Title"),
                            msgTa.getMessage("WindowMsg_285_Body_3"),
                            null,
                            (hash) =>
                            {
                                if (commonWindow_ContentYesNo.isResultYes(hash))
                                {
                                    this.clearButtons();
                                    HudPolitic.openMapLayoutSelectView(true, MapLayoutSelectView.LayoutType.None, MapLayoutSelectView.Mode.MockBattle, string.Empty, 0, false);
                                }
                            });
                    }
                    return;
                }
            });
        });
    }

    private void onIncrease()
    {
        // A max_increase_rare of 0 for the current grade means the action is not available yet;
        // the window asks for CurGrade + 1.
        var maxKeep = Singleton<Deck_building_gradeTableAccessor>.Instance.getMax_increase_rare(building_.CurGrade.ToString());
        if (maxKeep == 0)
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushEmptyBuildingLvWindow(
                msgTa.getMessage("WindowMsg_465_Title"),
                StringUtil.format(msgTa.getMessage("WindowMsg_465_Body"), building_.BuildingName),
                building_.BuildingName, building_.CurGrade + 1
            );
            return;
        }

        var mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Monster))
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, msgTa.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
            return;
        }
        var map = ServiceLocator<PoliticMap>.Instance;
        // When checkCollectMoney returns true the action stops here.
        if (map.Edit.checkCollectMoney(this.building_))
        {
            return;
        }

        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterIncrease");
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                (prefabObj) =>
                {
                    if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.SceneStartCallback();
                    }
                },
                (hashTable) =>
                {
                    HudMain.Instance.Politic.setPoliticHudLayout();

                    if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                    {
                        HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                    }
                });
        });
    }

    private void onIncreaseComplete()
    {
        var msgTa = Singleton<MessageTableAccessor>.Instance;
        var mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Monster))
        {
            commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, msgTa.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
            return;
        }
        // Runs on Unity's own coroutine; after the window finishes, the map editor rechecks
        // collection and rebuilds the building buttons.
        this.StartCoroutine(ServiceLocator<summonMonsterCache>.Instance.increaseCutTimeWindow(0, () => {
            var edit = ServiceLocator<PoliticMap>.Instance.Edit;
            edit.checkCollectMoney(this.building_);
            edit.recreateBuildingButtons();
        }));
    }

    private void onElementSetting()
    {
        // The result of canSetElement decides which window, if any, appears; InvalidBuilding does
        // nothing.
        var res = this.building_.canSetElement();
        var msgTa = Singleton<MessageTableAccessor>.Instance;

        switch (res)
        {
            case PoliticBuilding.ElementSettingError.InvalidBuilding:
                {
                    break;
                }
            case PoliticBuilding.ElementSettingError.EmptyNestGrade:
                {
                    var grade = this.building_.canSetElementGrade(res);
                    // The grade requirement here is named after the building whose grade id is
                    // derived from "bld1_001", not after the building that was tapped.
                    var nameMsgId = Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(PoliticBuilding.building2GradeId("bld1_001"));
                    commonWindow.pushEmptyBuildingLvWindow(
                        msgTa.getMessage("WindowMsg_340_Title"),
                        msgTa.getMessage("WindowMsg_340_Body"),
                        msgTa.getLocalMessageFormat(nameMsgId, 1),
                        grade
                    );
                    break;
                }
            case PoliticBuilding.ElementSettingError.EmptyBuildingGrade:
                {
                    var grade = this.building_.canSetElementGrade(res);
                    commonWindow.pushEmptyBuildingLvWindow(
                        msgTa.getMessage("WindowMsg_341_Title"),
                        msgTa.getMessage("WindowMsg_341_Body"),
                        this.building_.BuildingName,
                        grade
                    );
                    break;
                }
            case PoliticBuilding.ElementSettingError.None:
                {
                    commonWindow.pushElementSettingWindow(this.building_, null,
                        (ha) => {
                            if (ha != null && ha.ContainsKey(commonWindow_ContentElementSetting.elementKey_g))
                            {
                                var type = (DamageParameter.ElementType)(int)ha[commonWindow_ContentElementSetting.elementKey_g];
                                // Picking the element already in the first slot costs nothing and
                                // only rebuilds the buttons.
                                if (type == this.building_.ElementTypes[0])
                                {
                                    ServiceLocator<PoliticMap>.Instance.Edit.recreateBuildingButtons();
                                }
                                else
                                {
                                    // A different element goes through changeElement with the cost
                                    // from the window, which rebuilds the buttons when it ends.
                                    this.StartCoroutine(this.changeElement(type, (int)ha[commonWindow_ContentElementSetting.costKey_g], ServiceLocator<PoliticMap>.Instance.Edit.recreateBuildingButtons));
                                }
                            }
                            else if (ha != null && ha.ContainsKey(commonWindow_ContentElementSetting.autoSettingKey_g))
                            {
                                // The window's auto-setting answer is forwarded as the autoElement
                                // event.
                                onAutoElementContinue();
                            }
                            else
                            {
                                ServiceLocator<PoliticMap>.Instance.Edit.recreateBuildingButtons();
                            }
                        }
                    );
                    break;
                }
        }
    }

    /// <summary>
    /// Runs up to three gates, then the server call; every exit path calls callback, so the buttons
    /// are rebuilt whether the change happened or not. The auto-continue service skips the first
    /// two gates.
    /// </summary>
    private IEnumerator changeElement(DamageParameter.ElementType type, int cost, Action callback)
    {
        var msgTable = Singleton<MessageTableAccessor>.Instance;
        var us = UserDataHolder.Own.Status;

        var isEnd = false;

        var toNext = false;

        var autoSetActive = UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.ElementContinue);

        if (autoSetActive)
        {
            toNext = true;
        }
        else
        {
            // Without the auto service, the first gate passes only when isSaveGran is true;
            // otherwise a notice is shown and closing it ends the flow.
            toNext = us.isSaveGran();
        }
        if (!toNext)
        {
            commonWindow.pushOneButtonWindow(
                msgTable.getMessage("WindowMsg_353_Title"),
                msgTable.getMessage("WindowMsg_353_Body"),
                msgTable.getMessage("WindowMsg_OK"),
                null,
                (res0) =>
                {
                    isEnd = true;
                    toNext = true;
                },
                0.0f, null, true
            );
        }

        while (!toNext)
        // 質問完了待ち
        {
            yield return null;
        }

        if (isEnd)
        {
            callback();
            yield break;
        }

        if (autoSetActive)
        {
            toNext = true;
        }
        else
        {
            // The second gate passes when the building has no element yet; replacing an existing
            // element asks for confirmation, and "no" ends the flow.
            toNext = building_.ElementTypes[0] == DamageParameter.ElementType.None;
        }
        if (!toNext)
        {
            commonWindow.pushYesNoWindow(
                msgTable.getMessage("WindowMsg_342_Title"),
                msgTable.getMessage("WindowMsg_342_Body"),
                null,
                (res1) =>
                {
                    if (!commonWindow_ContentYesNo.isResultYes(res1)) isEnd = true;
                    toNext = true;
                }
            );
        }

        while (!toNext)
        // 質問完了待ち
        {
            yield return null;
        }

        if (isEnd)
        {
            callback();
            yield break;
        }

        // Shortfall in gran: with cost 50 and 30 held, empty is 20 and the purchase flow is asked
        // for 20; an incomplete purchase ends the flow.
        var empty = cost - us.WalletGran.Value;
        if (0 < empty)
        {
            yield return this.StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(DataModel.MoneyType.Gran, empty, true, (isComplete) => {
                isEnd = !isComplete;
            }));

            if (isEnd)
            {
                callback();
                yield break;
            }
        }

        ServiceLocator<ConnectingPanel>.Instance.onEnablePolitic(ConnectingPanel.PanelType.Connecting);

        // Reset because the earlier gates left it true; the loop below waits for the server
        // response.
        toNext = false;
        ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
            {
                var webAc = (WebApiClient)sender;
                webAc.setElement(building_.UserBuildingId, (int)type, (result) =>
                    {
                        if (result == null)
                        {
                            return;
                        }

                        var res = new HashAccessor((Hashtable)result);
                        // The response carries the new end time under this building's id in
                        // "cannons" and the full wallet under "resources", which overwrite the
                        // local values.
                        var cannon = res["cannons"][building_.UserBuildingId];
                        var resources = res["resources"];
                        building_.setElementAndEndTime(type, cannon.getLong("end_at"));
                        us.WalletGold.Value = resources.getInt("gold");
                        us.WalletMana.Value = resources.getInt("mana");
                        us.WalletGran.Value = resources.getInt("gran");

                        toNext = true;
                    }
                );
            }
        );

        while (!toNext)
        // 完了待ち
        {
            yield return null;
        }

        ServiceLocator<ConnectingPanel>.Instance.onDisablePolitic();
        callback();
    }

    private void onAutoElementContinue()
    {
        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("autoElement", this.building_));
    }

    /// <summary>
    /// Cycles the direction without a server call: a FiexedId of 4 gives 1, and 2 gives 3. A
    /// missing cannon or negative FiexedId does nothing.
    /// </summary>
    private void toRotateCannon()
    {
        if (this.building_.Cannon == null)
            return;
        if (this.building_.Cannon.FiexedId < 0) {
            return;
        }

        this.building_.setDirection((this.building_.Cannon.FiexedId % 4) + 1);

        // In Normal mode the direction is sent to the server once, when the menu is cleared,
        // reading FiexedId at that time; repeated taps register the callback only once, so only
        // the final direction is sent.
        if (this.clearButtonsCB_ == null && this.buttonFilterType_ == ButtonFilterTypeEnum.Normal)
        {
            this.clearButtonsCB_ = (building) =>
            {
                ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
                {
                    var webAc = (WebApiClient)sender;
                    webAc.setDirection(building.UserBuildingId, building.Cannon.FiexedId, UserDataHolder.Own.Status.EditMap,
                        (result) =>
                        {
                            // なにもしない
                        }
                    );
                });
            };
        }
    }

    private void toGatherGuildResource()
    {
        // The harvest event is sent only when a guild component exists and reports it can collect;
        // toGatherExObject applies the same rule to ExObstacle.
        if (this.building_.Guild == null)
            return;
        if (!this.building_.Guild.CanCollect)
            return;

        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("guildHarvest", this.building_));
    }

    private void toGatherExObject()
    {
        if (this.building_.ExObstacle == null)
            return;
        if (!this.building_.ExObstacle.CanCollect)
            return;

        this.bldgButtonEventCB_(new PoliticHudBldgButtonEvent("exHarvest", this.building_));
    }
    
    private void toLegendEvolution()
    {
        var mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Monster))
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, msgTa.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
            return;
        }
        this.clearButtons();

        // Waits for the layout change to end, then opens the legend page on its evolution tab;
        // toLegendPowerup opens the power-up tab.
        HudMain.Instance.replaceLayout("none", (obj) =>
        {
            if (!obj.IsEnd)
            {
                return;
            }
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterLegendPage");
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
                prefab,
                new Hashtable {
                    {SummonMonsterLegendPage.pageTypeKey_g, SummonMonsterLegendPage.PageType.Evolution}
                },
                this.summonStartCallback,
                this.summonEndCallback
            );
        });
    }

    private void toLegendPowerup()
    {
        // Power-up does nothing unless at least one legend monster exists.
        if (ServiceLocator<summonMonsterCache>.Instance.LegendMonsterCount <= 0)
        {
            return;
        }
        var mainteAnnounce = Singleton<MainteAnnounce>.Instance;
        if (mainteAnnounce.isMaintenannce(MainteAnnounce.MainteType.Monster))
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_173_Title"), mainteAnnounce.Message, msgTa.getMessage("SystemMsg_OK"), null, null, 0.0f, null, true, false);
            return;
        }
        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) =>
        {
            if (!obj.IsEnd)
            {
                return;
            }
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterLegendPage");
            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(
                prefab,
                new Hashtable { 
                    {SummonMonsterLegendPage.pageTypeKey_g, SummonMonsterLegendPage.PageType.Powerup}
                },
                this.summonStartCallback,
                this.summonEndCallback
            );
        });
    }

    /// <summary>
    /// The settings window opens over the map without clearing this menu; closing it rebuilds the
    /// buttons through the map editor.
    /// </summary>
    void onSettingMenu() {

        SceneManager.PrefabEndCallback end = (hashTable) => {
            var edit = ServiceLocator<PoliticMap>.Instance.Edit;
            edit.recreateBuildingButtons();
        };

        ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
            SceneResources.load<GameObject>("settingWindow"),
            null,
            null,
            end
        );
    }

    private void onCampaignSignboard() {
        HudMain.Instance.Politic.toCampaignSignboard();
    }

    private void toDefenseMonster()
    {
        // Same grade-2 requirement as toTour before the defense monster scene opens.
        var levelRequired = 2;
        if (building_.CurGrade < levelRequired)
        {
            var msgTa = Singleton<MessageTableAccessor>.Instance;
            commonWindow.pushEmptyBuildingLvWindow(
                msgTa.getMessage("WindowMsg_465_Title"),
                StringUtil.format(msgTa.getMessage("WindowMsg_465_Body"), building_.BuildingName),
                building_.BuildingName, levelRequired
            );
            return;
        }

        this.clearButtons();

        HudMain.Instance.replaceLayout("none", (obj) => {
            var prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterDefense");

            ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, null,
                    (prefabObj) =>
                    {
                        if (HudMain.Instance.CallbackHolder.SceneStartCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.SceneStartCallback();
                        }
                    },
                    (hashTable) =>
                    {
                        HudMain.Instance.Politic.setPoliticHudLayout();
                        // Rebuilt before the holder's end callback runs, in the same order as
                        // toAttackAssistSetting.
                        this.createBldgButtons(building_, this.bldgButtonEventCB_, this.buttonFilterType_);

                        if (HudMain.Instance.CallbackHolder.DefaultSceneEndCallback != null)
                        {
                            HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
                        }
                    }
            );
        });
    }
}
