/*
 * Shows story tour missions in four tabs, each with its own scroll list and slider. onStart pushes
 * the header layout, scales the footer text and hides the tab buttons. It also loads the mission
 * element prefab. setup must then receive the tour manager object, and initCreateList then fetches
 * the list from the server, reveals the tabs and opens the N tab. Lists are built only when a tab
 * is first shown, are destroyed before the select-tourist window opens or the scene closes, and
 * are rebuilt by toRedisplayWindow.
 */
using System.Collections;
using UnityEngine;

public class StoryTourListWindow : HudScenePrefab
{
    [SerializeField]
    private SpriteText fotterText_;

    [SerializeField]
    private SpriteText fotterAchievementNum_;

    [SerializeField]
    private UIButton[] tabBtn_ = new UIButton[4];

    [SerializeField]
    private SpriteText[] tabBtnText_ = new SpriteText[4];

    [SerializeField]
    private UIScrollList[] scrollList_ = new UIScrollList[4];

    [SerializeField]
    private ScrollListSlider[] slider_ = new ScrollListSlider[4];

    /// <summary>
    /// changeTab reparents the shown list under activePos_ and every other list under
    /// disactivePos_, then resets local position and scale so each list sits exactly on its parent.
    /// </summary>
    [SerializeField]
    private Transform activePos_;

    [SerializeField]
    private Transform disactivePos_;

    private GameObject elementPrefab;

    /// <summary>
    /// Stays null until setup receives a non-null manager; every list, tab and selection method
    /// reads its TourManager component.
    /// </summary>
    private GameObject tourManager;

    /// <summary>
    /// NONE until changeTab first runs; toSelectTab compares against it to ignore taps on the tab
    /// already shown.
    /// </summary>
    private storyTourTab currentActiveTab;

    /// <summary>
    /// Static and built on first use in changeTab; a language whose entry holds 0 gets its footer
    /// count on a new line.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, int> lineBreakLanguages;

    protected override IEnumerator onStart(Hashtable initHash)
    {
        // The header layout pushed here is popped in onClose, keeping the layout stack balanced.
        HudMain.Instance.pushLayout("header", (System.Action<HudLayoutSwitcher.LayoutEndEvent>)null);
        MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
        fotterText_.Text = msgTable.getMessage("TourMsg_FooterChara");
        localizeTextScale ltc = localizeTextScale.Instance;
        // German, French and Spanish footer text is passed to getScale with a 0.7 factor.
        localizeTextScale.LangScale[] langList = new localizeTextScale.LangScale[3]
        {
            new localizeTextScale.LangScale("de", 0.7f),
            new localizeTextScale.LangScale("fr", 0.7f),
            new localizeTextScale.LangScale("es", 0.7f)
        };
        ((Component)fotterText_).transform.localScale = (Vector3)( ltc.getScale(langList, ((Component)fotterText_).transform) );
        ((Component)fotterAchievementNum_).gameObject.SetActive(false);
        initTabBtns();
        this.elementPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "storyTourMission");
        yield return (object)null;
        HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_093"), new System.Action(toBack), new System.Action(toHome), (System.Action) (() => HudMain.Instance.Generic.openHelpWindow("Html_Guide54")));
        // The id is kept so onClose removes exactly this back-key action.
        androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new System.Action(toBack));
    }

    private void initTabBtns()
    {
        MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
        // Buttons stay hidden until the server list arrives; each gets its own tap handler bound
        // here.
        currentActiveTab = storyTourTab.NONE;
        for (int tab = 0; tab < tabBtn_.Length; tab++)
        {
            ((Component)tabBtn_[tab]).gameObject.SetActive(false);
        }
        ((AutoSpriteControlBase)tabBtn_[0]).SetInputDelegate(new EZInputDelegate(N_Press));
        ((AutoSpriteControlBase)tabBtn_[1]).SetInputDelegate(new EZInputDelegate(R_Press));
        ((AutoSpriteControlBase)tabBtn_[2]).SetInputDelegate(new EZInputDelegate(SR_Press));
        ((AutoSpriteControlBase)tabBtn_[3]).SetInputDelegate(new EZInputDelegate(SSR_Press));
        tabBtnText_[0].Text = messageTable.getMessage("TourMsg_Tab_N");
        tabBtnText_[1].Text = messageTable.getMessage("TourMsg_Tab_R");
        tabBtnText_[2].Text = messageTable.getMessage("TourMsg_Tab_SR");
        tabBtnText_[3].Text = messageTable.getMessage("TourMsg_Tab_SSR");
    }

    public void setup(GameObject manager)
    {
        if(manager == null)
        {
            // Closes through onDelete, as SummonMonsterTour does, so onClose runs once and the
            // scene leaves the stack.
            onDelete(null);
        }
        else
        {
            // List creation starts here rather than in onStart because it needs the manager
            // object.
            this.tourManager = manager;
            ((MonoBehaviour)this).StartCoroutine(initCreateList());
        }
    }

    private IEnumerator initCreateList()
    {
        // Input is locked and a loading panel is shown while the request runs; both are released
        // only after the N tab is built.
        UIManager.instance.LockInput();
        ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
        panel.onEnable(ConnectingPanel.PanelType.Loading);
        // Waits for TourManager to fetch story tour data before any tab reads mission or clear
        // counts.
        yield return ((MonoBehaviour)this).StartCoroutine(tourManager.GetComponent<TourManager>().getTourListFromServer(tourAssort.STORY_TOUR));
        yield return (object)null;
        for (int tab = 0; tab < tabBtn_.Length; tab++)
        {
            ((Component)tabBtn_[tab]).gameObject.SetActive(true);
        }
        ((Component)fotterAchievementNum_).gameObject.SetActive(true);
        changeTab(storyTourTab.N);
        panel.onDisable();
        UIManager.instance.UnlockInput();
    }

    /// <summary>
    /// One element is instantiated per mission and given its index, tab, data and both selection
    /// callbacks. For a tab with 5 missions, that means elements with indices 0–4. The slider is
    /// resized once after all items are added, so it matches the full list.
    /// </summary>
    private void createScrollList(storyTourTab tab)
    {
        int tabNumber = (int)tab;
        TourManager tm = tourManager.GetComponent<TourManager>();
        int elementCount = tm.getStoryTourDataLength(tab);
        for (int i = 0; i < elementCount; i++)
        {
            GameObject oj = Object.Instantiate<GameObject>(elementPrefab);
            oj.GetComponent<StoryTour>().setup(i, tab, tm.getStoryTourData(tab, i), selectScrollObj, selectScrollObjReward);
            scrollList_[tabNumber].AddItem(oj);
        }
        slider_[tabNumber].calcSize();
    }

    private void changeTab(storyTourTab activeTab)
    {
        int tabNumber = (int)activeTab;
        for (int tab = 0; tab < tabBtn_.Length; tab++)
        {
            if (tab == tabNumber)
            {
                // A list is filled only while empty, so revisiting a tab reuses its elements;
                // after clearScrollList empties it, the next visit rebuilds it.
                if (scrollList_[tabNumber].Count <= 0)
                {
                    createScrollList(activeTab);
                }
                // The active tab gets dark text on an opaque light button background.
                tabBtnText_[tab].SetColor(new Color(78f / 255f, 62f / 255f, 62f / 255f));
                ((SpriteRoot)tabBtn_[tab]).SetColor(new Color(230f / 255f, 224f / 255f, 218f / 255f, 1f));
                ((Component)scrollList_[tab]).transform.parent = activePos_;
                ((Component)scrollList_[tab]).transform.localPosition = Vector3.zero;
                ((Component)scrollList_[tab]).transform.localScale = Vector3.one;
                int missionNum = tourManager.GetComponent<TourManager>().getMissionNumPerTab(activeTab);
                int clearNum = tourManager.GetComponent<TourManager>().getClearNumPerTab(activeTab);
                // The footer is the clear label, a separator, then clear/total; for example, 3
                // cleared of 10 gives the label plus " 3/10". For de, fr and es the space becomes
                // a newline.
                string lineBreak = " ";
                string dispLanguage = ServiceLocator<Configs>.Instance.DispLanguage;
                if (dispLanguage != null)
                {
                    if (lineBreakLanguages == null)
                    {
                        lineBreakLanguages = new System.Collections.Generic.Dictionary<string, int>(3)
                        {
                            {
                                "de",
                                0
                            },
                            {
                                "fr",
                                0
                            },
                            {
                                "es",
                                0
                            }
                        };
                    }
                    int languageMark;
                    // TryGetValue fails for any unlisted language, so the space separator is kept.
                    if (lineBreakLanguages.TryGetValue(dispLanguage, out languageMark) && languageMark == 0)
                    {
                        lineBreak = "\n";
                    }
                }
                fotterAchievementNum_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("TourMsg_Clear") + lineBreak + clearNum + "/" + missionNum;
                currentActiveTab = activeTab;
            }
            else
            {
                // Inactive tabs get grey text and a fully transparent button background.
                tabBtnText_[tab].SetColor(new Color(177f / 255f, 172f / 255f, 172f / 255f));
                ((SpriteRoot)tabBtn_[tab]).SetColor(new Color(1f, 1f, 1f, 0f));
                ((Component)scrollList_[tab]).transform.parent = disactivePos_;
                ((Component)scrollList_[tab]).transform.localPosition = Vector3.zero;
                ((Component)scrollList_[tab]).transform.localScale = Vector3.one;
            }
        }
    }

    /// <summary>
    /// Records the chosen mission and destroys every tab's elements. It then opens the
    /// select-tourist window, passing onDelete and toRedisplayWindow, which rebuilds the emptied
    /// list.
    /// </summary>
    private void selectScrollObj(int index, storyTourTab tab, UIButton button)
    {
        TourManager tourManager = this.tourManager.GetComponent<TourManager>();
        tourManager.setSelectTourData(tourAssort.STORY_TOUR, index, tab);
        clearScrollList();
        tourManager.createSelectTouristWinodow(onDelete, toRedisplayWindow);
    }

    /// <summary>
    /// Unlike selectScrollObj, this leaves the lists intact while the reward detail window runs.
    /// </summary>
    private void selectScrollObjReward(int index, storyTourTab tab, UIButton button)
    {
        TourManager tourManager = this.tourManager.GetComponent<TourManager>();
        tourManager.setSelectTourData(tourAssort.STORY_TOUR, index, tab);
        ((MonoBehaviour)this).StartCoroutine(tourManager.createTourRewardDetailWindow(tourAssort.STORY_TOUR, TourRewardDetailWindow.calledWindow.STORY_TOUR_MISSION_LIST));
    }

    /// <summary>
    /// Destroys list elements, then undoes the layout push and back-key registration made in
    /// onStart.
    /// </summary>
    protected override IEnumerator onClose()
    {
        close();
        HudMain.Instance.popLayout((System.Action<HudLayoutSwitcher.LayoutEndEvent>)null);
        HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
        yield break;
    }

    /// <summary>
    /// changeTab refills the tab emptied by clearScrollList. The selected index is then mapped onto
    /// 0..1 over missionCount-1 steps.
    /// </summary>
    private void toRedisplayWindow()
    {
        TourManager tm = tourManager.GetComponent<TourManager>();
        storyTourTab storyTourTab = tm.getSelectedStoryTourTab();
        changeTab(storyTourTab);
        float selectIndex = tm.getSelectedTourIndex();
        float missionCount = tm.getMissionNumPerTab(storyTourTab);
        float scrollFraction = 0f;
        // Example: index 4 of 9 missions gives 4/8 = 0.5. Index 0, a single mission or an index
        // past the last leaves the fraction at 0, which also avoids dividing by zero.
        if (missionCount > 0f && selectIndex > 0f && selectIndex <= missionCount - 1f)
        {
            scrollFraction = selectIndex / (missionCount - 1f);
        }
        scrollList_[(int)storyTourTab].ScrollListTo(scrollFraction);
    }

    private void toBack()
    {
        // Acts only while this scene is in front and not already deleting, so repeated back
        // presses delete once.
        if (IsFowardScene && !isDeleting)
        {
            onDelete(null);
        }
    }

    private void toHome()
    {
        // Unlike toBack, this skips the front-scene and deleting checks and passes a "toMap" flag
        // to onDelete.
        Hashtable hashtable = new Hashtable();
        hashtable.Add((object)"toMap", (object)true);
        onDelete(hashtable);
    }

    private void close()
    {
        clearScrollList();
    }

    /// <summary>
    /// Destroys every element in all four lists and resizes each slider.
    /// </summary>
    private void clearScrollList()
    {
        for (int i = 0; i < scrollList_.Length; i++)
        {
            // Components are gathered first and removed afterwards, since removing while walking
            // indices would shift later items and skip some.
            System.Collections.Generic.List<StoryTour> list = new System.Collections.Generic.List<StoryTour>();
            for (int j = 0; j < scrollList_[i].Count; j++)
            {
                StoryTour storyTour = scrollList_[i].GetItem(j).gameObject.GetComponent<StoryTour>();
                list.Add(storyTour);
            }
            removeItem(scrollList_[i], list);
            slider_[i].calcSize();
            scrollList_[i].ClearList(false);
        }
    }

    /// <summary>
    /// Each element is removed from the list, released through its free method, and then its
    /// GameObject is destroyed.
    /// </summary>
    private void removeItem(UIScrollList list, System.Collections.Generic.List<StoryTour> erase)
    {
        for (int i = 0; i < erase.Count; i++)
        {
            list.RemoveItem(((Component)erase[i]).GetComponent<UIListItemContainer>(), false);
            erase[i].free();
            Object.Destroy(((Component)erase[i]).gameObject);
        }
    }

    private void toSelectTab(storyTourTab tab)
    {
        // A tap on the tab already shown plays no sound and does not rebuild anything.
        if (tab == currentActiveTab)
        {
            return;
        }
        ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
        changeTab(tab);
    }

    private void N_Press(ref POINTER_INFO ptr)
    {
        // Only TAP events switch tabs; every other pointer event is ignored, as in the other three
        // handlers.
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            toSelectTab(storyTourTab.N);
        }
    }

    private void R_Press(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            toSelectTab(storyTourTab.R);
        }
    }

    private void SR_Press(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            toSelectTab(storyTourTab.SR);
        }
    }

    private void SSR_Press(ref POINTER_INFO ptr)
    {
        if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
        {
            toSelectTab(storyTourTab.SSR);
        }
    }
}
