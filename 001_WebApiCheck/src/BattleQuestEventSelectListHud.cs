/*
 * Lists the quests of one event and raises a battle request for the quest the player confirms.
 * setup loads the button prefab, puts a select panel under hud_, wires the confirmation window's
 * entry button, and requests the event's quest data from BattleQuestDataMng. When the data
 * arrives, each quest becomes a list button whose press stores it in pressedInst_ and fills the
 * confirmation window. Tapping the entry button then sets battle point use to 1 and raises
 * onChangeBattleScene with the pressed quest's id and new flag. create returns null if setup
 * returns false, and destroy clears the prefab reference before destroying the object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BattleQuestEventSelectListHud : MonoBehaviour
{
    [SerializeField]
    private GameObject hud_;
    [SerializeField]
    private BattleQuestSelectWindow window_;
    /// <summary>
    /// Readable from outside but assigned only in setup; the quest buttons are added to its
    /// scrollList.
    /// </summary>
    public BattleSelectPanel selectPanel_ { get; private set; }
    private GameObject btnPrefab_;
    /// <summary>
    /// Stays null until some quest button is pressed, and until then the entry button ignores taps.
    /// </summary>
    private BattleQuestEventSelectItemButton pressedInst_;
    private Action<BattleQuestEventSelectListHud, string, bool> onChangeBattleScene_;
    /// <summary>
    /// Forwards to the private delegate, so outside code can subscribe and unsubscribe but not
    /// invoke it.
    /// </summary>
    public event Action<BattleQuestEventSelectListHud, string, bool> onChangeBattleScene
    {
        add
        {
            this.onChangeBattleScene_ += value;
        }
        remove
        {
            this.onChangeBattleScene_ -= value;
        }
    }
    public static BattleQuestEventSelectListHud create(string in_eventIdName, string in_questName, PoliticQuestSettings in_questSetting)
    {
        GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestEventSelectListHud");
        GameObject obj = Instantiate(prefab) as GameObject;
        BattleQuestEventSelectListHud inst = obj.GetComponent<BattleQuestEventSelectListHud>();
        if (!(inst.setup(in_eventIdName, in_questName, in_questSetting)))
        {
            return null;
        }

        return inst;
    }
    public static void destroy(BattleQuestEventSelectListHud in_inst)
    {
        in_inst.btnPrefab_ = null;
        Destroy(in_inst.gameObject);
    }
    /// <summary>
    /// Reactivates hud_ and always returns true.
    /// </summary>
    public bool pushExitBtn()
    {
        hud_.gameObject.SetActive(true);
        return true;
    }

    private bool setup(string in_eventIdName, string in_questName, PoliticQuestSettings in_questSetting)
    {
        btnPrefab_ = BattleQuestEventSelectItemButton.createPrefab();
        this.selectPanel_ = BattleSelectPanel.createInst();
        this.selectPanel_.transform.parent = hud_.transform;
        this.selectPanel_.transform.localPosition = Vector3.zero;
        HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
        // The window's touch rectangle is stretched to the full screen size, twice each half-size;
        // for example a half width of 320 gives 640.
        window_.transform.FindChild("freeTouchRect").GetComponent<UIButton>().SetSize(hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f);
        window_.EntryBtn.SetInputDelegate((ref POINTER_INFO ptr) => {
            if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) return;
            if (this.pressedInst_ == null) return;

            // 決定音の再生
            ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
            if (this.onChangeBattleScene_ != null)
            {
                UserDataHolder.Own.Status.BattlePoint.Use = 1; //イベントは1
                this.onChangeBattleScene_(this, pressedInst_.setupData.id, pressedInst_.setupData.bNew);
            }
        });
        // The confirmation window stays hidden until a quest button is pressed.
        window_.gameObject.SetActive(false);

        // エリア情報の読み込み
        BattleQuestDataMng.loadQuestArea(BattleQuestDataMng.eQuestType.ev, in_eventIdName, (in_dic) => {
            // スクロールリストに突っ込む作業
            UIScrollList scrollList = this.selectPanel_.scrollList;
            scrollList.ClearList(true);
            {
                int totalQuestCount = in_dic.Count;
                // The keys are copied to an array and walked from last to first, so the list shows
                // them in the reverse of the dictionary's key order.
                string[] questIdNameArray = new string[in_dic.Keys.Count];
                in_dic.Keys.CopyTo(questIdNameArray, 0);
                for (int i = questIdNameArray.Length - 1; 0 <= i; --i)
                {
                    BattleQuestDataMng.QuestWebApiData areaData = in_dic[questIdNameArray[i]];
                    string questIdName = areaData.idText_;
                    string questName = in_questSetting.StageListTable.getName(questIdName);

                    BattleQuestEventSelectItemButton.SETUP_DATA_ST setupData = new BattleQuestEventSelectItemButton.SETUP_DATA_ST();
                    setupData.id = questIdName;
                    setupData.bNew = areaData.isNew_;
                    // A quest counts as cleared when startNum_ is above 0.
                    setupData.bClear = 0 < areaData.startNum_;
                    setupData.titleNameText = questName;
                    setupData.goldNum = areaData.gold_;
                    setupData.manaNum = areaData.mana_;
                    setupData.startNum = areaData.startNum_;
                    // The remaining count is the table limit minus clears so far; a limit of 5
                    // with 2 clears shows 3.
                    setupData.clearCountNum = in_questSetting.StageListTable.getLimitCount(questIdName) - areaData.clearCnt_;
                    setupData.lvNum = in_questSetting.StageListTable.getLv(questIdName);
                    // Every button gets the same end date: the event's end period converted from
                    // Unix time.
                    setupData.endDateAt = ClockTimer.getDateTimeByUnixTime(in_questSetting.AreaListTable.getEndPeriod(in_eventIdName));
                    BattleQuestEventSelectItemButton inst = BattleQuestEventSelectItemButton.createInst(btnPrefab_, setupData);
                    // questIdName is declared inside the loop, so each button's handler captures
                    // its own quest id rather than the last one.
                    inst.onPush += (in_btnBaseInst) => {
                        this.pressedInst_ = in_btnBaseInst;
                        window_.gameObject.SetActive(true);
                        // questIdName comes from the data's idText_ rather than the dictionary
                        // key, so it is checked; server gold and mana are preferred, and the stage
                        // table values are the fallback.
                        if (in_dic.ContainsKey(questIdName) == true) {
                            BattleQuestDataMng.QuestWebApiData workData = in_dic[questIdName];
                            window_.goldNumberText.Text = workData.gold_.ToString();
                            window_.manaNumberText.Text = workData.mana_.ToString();
                        } else {
                            window_.goldNumberText.Text = in_questSetting.StageListTable.getGold(questIdName).ToString();
                            window_.manaNumberText.Text = in_questSetting.StageListTable.getMana(questIdName).ToString();
                        }
                        window_.questTitleText.Text = in_questSetting.StageListTable.getName(questIdName);
                    };
                    scrollList.AddItem(inst.gameObject);
                }
            }
            // The slider size is recalculated once all buttons are in the list.
            this.selectPanel_.slider.calcSize();
        });

        return true;
    }



    /// <summary>
    /// Hides the confirmation window again.
    /// </summary>
    private void onCancelWindow()
    {
        this.window_.gameObject.SetActive(false);
    }
}
