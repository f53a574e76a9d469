/*
 * Lays out a player profile inside a scroll list. init hides the deck and masters stage panels and
 * fills the user, guild and PvP panels. It adds the masters stage panel only when that data is
 * non-empty, shifting other panels by serialized offsets that depend on the mode. setup then fills
 * the deck and mini achievement panels, reparents the panels under scrollPanel_, and adds
 * scrollPanel_ and downBg_ to the list.
 */
using UnityEngine;

public class Profile : MonoBehaviour
{
    public enum Mode
    {
        /// <summary>
        /// Mypage is 0. OWN and OTHER carry the same values as MyProfile and OtherProfile, so a
        /// switch on either name matches the same cases.
        /// </summary>
        Mypage = 0,
        OtherProfile,
        MyProfile,
        OWN = MyProfile,        // the profile window's names for the own and another player's profile
        OTHER = OtherProfile,
    }

    [SerializeField]
    private ProfileUser userInfo_;
    [SerializeField]
    private ProfileGuildPanel guildPanel_;
    [SerializeField]
    private ProfileMastersStagePanel mastersStagePanel_;
    [SerializeField]
    private ProfilePvpPanel pvpPanel_;
    [SerializeField]
    private ProfileDeckPanel deckPanel_;
    [SerializeField]
    private ProfileMiniAchievementPanel miniAchievementPanel_;

    [SerializeField]
    private ScrollListSlider scroll_;
    [SerializeField]
    private UIScrollList scrollList_;
    [SerializeField]
    private UIListItemContainer scrollPanel_;
    [SerializeField]
    private UIListItemContainer downBg_;

    /// <summary>
    /// Vertical offsets and a height that are applied only when the masters stage panel is shown;
    /// see the two addMastersStage methods.
    /// </summary>
    [SerializeField]
    private float msPanelListShiftY_;
    [SerializeField]
    private float msPanelMypageScrollShiftY_;
    [SerializeField]
    private float msPanelMypageScrollHeight_;

    public void setDisableCanEditIntroduction()
    {
        userInfo_.CanEditIntroduction = false;
    }

    public void setDebugAction(System.Action debugAction)
    {
        userInfo_.setDebugAction(debugAction);
    }

    /// <summary>
    /// Rebuilds the list from the same two containers and returns it to the top.
    /// </summary>
    public void resetScrollList()
    {
        scrollList_.ClearList(false);
        addItemInScrollList();
        scrollList_.ScrollListTo(0);
    }


    public void init(int userID, HashAccessor profileHA, HashAccessor guildInfoHA, HashAccessor minirankHA
        , HashAccessor userRankHA, HashAccessor mastersStageHA, Mode mode)
    {
        deckPanel_.SetActive(false);
        mastersStagePanel_.SetActive(false);

        userInfo_.Setup(userID, profileHA, mode);
        guildPanel_.Setup(userID, profileHA, guildInfoHA);
        pvpPanel_.Setup(profileHA, userRankHA);

        setMastersStagePanel(mastersStageHA, mode);
    }

    public void setup(HashAccessor deckHa, string herold, HashAccessor miniAchievenmentHa, int legendMonsterMakerGrade)
    {
        // Both hashes are required. If either is null, no panel is filled and nothing is added to
        // the list.
        if (deckHa == null || miniAchievenmentHa == null)
        {
            return;
        }

        deckPanel_.Setup(deckHa, herold, legendMonsterMakerGrade);
        miniAchievementPanel_.Setup(miniAchievenmentHa);

        setItemInProfileScrollPanel();
        addItemInScrollList();
    }

    private void addItemInScrollList()
    {
        // scrollPanel_ holds the reparented panels and downBg_ follows it. The slider size is
        // recalculated after adding so that it matches the new content.
        scrollList_.AddItem(scrollPanel_);
        scrollList_.AddItem(downBg_);
        scroll_.calcSize();
        scrollList_.ScrollToItem(0, 0f);
    }

    private void setItemInProfileScrollPanel()
    {
        guildPanel_.SetParent(scrollPanel_.gameObject.transform);
        pvpPanel_.SetParent(scrollPanel_.gameObject.transform);
        deckPanel_.SetParent(scrollPanel_.gameObject.transform);
        miniAchievementPanel_.SetParent(scrollPanel_.gameObject.transform);
    }

    private void setupMastersStagePanel(HashAccessor mastersStageHa)
    {
        mastersStagePanel_.SetActive(true);
        mastersStagePanel_.Setup(mastersStageHa);
        mastersStagePanel_.SetParent(scrollPanel_.gameObject.transform);
    }

    private void addMastersStageInProfile(HashAccessor mastersStageHa)
    {
        if (mastersStageHa == null) { return; }
        if (mastersStageHa.IsEmpty) { return; }

        setupMastersStagePanel(mastersStageHa);

        // Profile layout: the PvP, deck and mini achievement panels and downBg_ are offset by
        // msPanelListShiftY_, while the guild panel keeps its position.
        var vec = new Vector3(0.0f, msPanelListShiftY_, 0.0f);

        pvpPanel_.AddPosition(vec);
        deckPanel_.AddPosition(vec);
        miniAchievementPanel_.AddPosition(vec);

        addPositionInDownBg(vec);
    }

    private void addPositionInDownBg(Vector3 vec)
    {
        downBg_.gameObject.transform.localPosition += vec;
    }

    private void addMastersStageInMypage(HashAccessor mastersStageHa)
    {
        if (mastersStageHa == null) { return; }
        if (mastersStageHa.IsEmpty) { return; }

        setupMastersStagePanel(mastersStageHa);

        // Mypage layout: the list and the slider move by msPanelMypageScrollShiftY_. The list's
        // viewable height and the slider background width both take msPanelMypageScrollHeight_.
        // Only the PvP panel and downBg_ get the list shift.
        var additionalShift = new Vector3(0.0f, msPanelMypageScrollShiftY_, 0.0f);

        scrollList_.gameObject.transform.localPosition += additionalShift;
        scroll_.gameObject.transform.localPosition += additionalShift;

        scrollList_.viewableArea.y = msPanelMypageScrollHeight_;
        scroll_.bg_.width = msPanelMypageScrollHeight_;

        var vec = new Vector3(0.0f, msPanelListShiftY_, 0.0f);

        pvpPanel_.AddPosition(vec);

        addPositionInDownBg(vec);
        // On this path, guild and PvP are reparented and the items are added to the list directly,
        // so the list is filled during init.
        guildPanel_.SetParent(scrollPanel_.gameObject.transform);
        pvpPanel_.SetParent(scrollPanel_.gameObject.transform);

        addItemInScrollList();
    }

    private void setMastersStagePanel(HashAccessor mastersStageHA, Mode mode)
    {
        Mode status = mode;

        switch (status)
        {
            // OWN and OTHER fall into the profile case through their aliased values. Any other
            // value leaves the masters stage panel hidden.
            case Mode.Mypage:
                addMastersStageInMypage(mastersStageHA);
                break;
            case Mode.OtherProfile:
            case Mode.MyProfile:
                addMastersStageInProfile(mastersStageHA);
                break;
            default:
                break;
        }
    }

    public void freeObject()
    {
        deckPanel_.freeObject();
    }
}
