/*
 * Builds and drives one selectable entry in a quest event list. A static factory instantiates the
 * prefab and calls setup, which fills the labels from the message table and the SETUP_DATA_ST
 * values, stores that struct and hooks the background button to eventEnd. After that, Update
 * rewrites the remaining-time label each frame from setupData.endDateAt and the server clock. A
 * tap plays a sound and raises onPush with this instance, so the owner can read setupData. The
 * DISABLED state of bg_ acts as a shared switch: setup sets it when the clear count is zero,
 * Update sets it when the time text runs out, and once it is set Update leaves the label alone.
 */
using System;
using UnityEngine;

public class BattleQuestEventSelectItemButton : MonoBehaviour
{
    /// <summary>
    /// Raised with this button when it is tapped; if nothing is subscribed, a tap only plays the
    /// sound.
    /// </summary>
    public Action<BattleQuestEventSelectItemButton> onPush;

    [SerializeField]
    private UIButton bg_;
    [SerializeField]
    private SpriteText lvTitleSpText_;
    [SerializeField]
    private SpriteText lvNumSpText_;
    [SerializeField]
    private SpriteText nameSpText_;
    [SerializeField]
    private SpriteText destructionTitleSpText_;
    [SerializeField]
    private SpriteText bootyTitleSpText_;
    [SerializeField]
    private SpriteText goldNumberText_;
    [SerializeField]
    private SpriteText manaNumberText_;
    [SerializeField]
    private SpriteText granNumberText_;

    [SerializeField]
    private GameObject clearCountFrameObj_;
    [SerializeField]
    private SpriteText clearCountNumSpText_;
    [SerializeField]
    private SpriteText timeSpText_;
 
    [SerializeField]
    private PackedSprite statusIcon_;
    [SerializeField]
    private utilityObject[] aStarIcon_;

    /// <summary>
    /// Label prefix read from the message table at the end of setup; Update puts it in front of the
    /// countdown text.
    /// </summary>
    private string textResidue_ = string.Empty;

    /// <summary>
    /// Kept so that Update can read endDateAt and so that whoever receives onPush can read the
    /// entry's id and values from the sender.
    /// </summary>
    public SETUP_DATA_ST setupData{ get; private set; }

    public struct SETUP_DATA_ST
    {
        public string id;
        public string titleNameText;
        public int lvNum ;
        public int goldNum;
        public int manaNum;
        public int granNum;
        public int startNum;
        public bool bNew;
        public bool bClear;
        public DateTime endDateAt;
        public int clearCountNum;
    }

    public static GameObject createPrefab()
    {
        return UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "battleQuestEventSelectItemBtn")) as GameObject;
    }

    /// <summary>
    /// Returns null when the prefab is null or when setup reports false; otherwise it returns the
    /// new instance's component, already filled.
    /// </summary>
    public static BattleQuestEventSelectItemButton createInst(GameObject in_btnPrefab,BattleQuestEventSelectItemButton.SETUP_DATA_ST in_setupData)
    {
        if (in_btnPrefab == null)
        {
            return null;
        }

        GameObject newObj = UnityEngine.Object.Instantiate(in_btnPrefab) as GameObject;
        BattleQuestEventSelectItemButton createObj = newObj.GetComponent<BattleQuestEventSelectItemButton>();
        if (createObj.setup(in_setupData) == false)
        {
            return null;
        }
        return createObj;
    }

    public static BattleQuestEventSelectItemButton create(BattleQuestEventSelectItemButton.SETUP_DATA_ST in_setupData)
    {
        return createInst(createPrefab(), in_setupData);
    }


    public bool setup(BattleQuestEventSelectItemButton.SETUP_DATA_ST in_setupData)
    {
        MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;

        bootyTitleSpText_.Text = messageTableAccessor.getMessage("SystemMsg_RemainReward_Title");

        lvTitleSpText_.Text = messageTableAccessor.getMessage("SystemMsg_Lv_Title");
        destructionTitleSpText_.Text = messageTableAccessor.getMessage("SystemMsg_DestroyRatio");




        goldNumberText_.Text = in_setupData.goldNum.ToString();
        manaNumberText_.Text = in_setupData.manaNum.ToString();
        if (granNumberText_ != null)
        {
            granNumberText_.Text = in_setupData.granNum.ToString();
        }
        
        nameSpText_.Text = in_setupData.titleNameText;
        lvNumSpText_.Text = in_setupData.lvNum.ToString();

        // Switches the first startNum star icons to the medal animation; the remaining icons keep
        // their prefab state.
        for (int i=0;i<in_setupData.startNum;i++)
        {
            if (in_setupData.startNum <= i)
            {
                break;
            }
            aStarIcon_[i].AnimName = "icon_medal_001_00";
        }

        setupData = in_setupData;


        bg_.SetInputDelegate(eventEnd);

        // bClear takes precedence over bNew; with neither flag set, the status icon is hidden.
        if (in_setupData.bClear)
        {
            statusIcon_.PlayAnim("complete");
        }
        else if (in_setupData.bNew)
        {
            statusIcon_.PlayAnim("new");
        }
        else
        {
            statusIcon_.gameObject.SetActive(false);
        }

        // A count of 0 or more shows the count label. Exactly 0 also sets the button to DISABLED
        // and blanks the time label, which Update then leaves blank. Any negative count hides the
        // count frame instead.
        if (0 <= in_setupData.clearCountNum)
        {
            if (in_setupData.clearCountNum == 0)
            {
                HudRoot.SetUIBtnControlStateByDisabledGrayColor(bg_, UIButton.CONTROL_STATE.DISABLED);
                timeSpText_.Text = string.Empty;
            }
            clearCountNumSpText_.Text = messageTableAccessor.getMessage("SystemMsg_ClearCountTitle") +" "+ in_setupData.clearCountNum.ToString();
        }
        else if (in_setupData.clearCountNum <= -1)
        {
            clearCountFrameObj_.SetActive(false);
        }

        textResidue_= messageTableAccessor.getMessage("SystemMsg_Residue");
        return true;
    }

    private void Update()
    {

        string timeText = TimeFormatter.Instance.formatTimeSpan_D_to_S(setupData.endDateAt - ServiceLocator<ClockTimer>.Instance.ServerDate);

        if (bg_.controlState == UIButton.CONTROL_STATE.DISABLED)
        {
            return;
        }

        timeSpText_.Text = textResidue_ + " " + timeText;

        // An empty formatted span disables the button, so this is the last frame in which the
        // label changes.
        if (string.IsNullOrEmpty(timeText))
        {
            HudRoot.SetUIBtnControlStateByDisabledGrayColor(bg_, UIButton.CONTROL_STATE.DISABLED);
           
        }
        

    }



    private void eventEnd(ref POINTER_INFO ptr)
    {
        // Only taps react; any other pointer event reaching this delegate is ignored.
        if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP) 
        { 
            return; 
        }

        SoundPlayer soundPlayer = ServiceLocator<SoundPlayer>.Instance;
        soundPlayer.sePlay("nt_sys_000");

        if (onPush != null)
        {
            onPush(this);
        }


    }
}
