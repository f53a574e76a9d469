/*
 * Confirms a guild battle attack by listing the player's guild decks, each with six monster icons
 * and an anima icon, next to a status panel that previews one deck's anima. setup stores the
 * answer callback and battle id, then runs start, which builds one DeckPackage per deck from the
 * normal or tournament deck list and previews the first unused deck. Each frame, Update lets the
 * panel and every package refresh from live data. Every way out goes through exit, which reports
 * the answer, shrinks the window, returns the pooled icons and destroys the object.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AnimaLegendConfirmWindow : MonoBehaviour
{
  /// <summary>
  /// Value stored under responseKey_g in the Hashtable passed to the callback when yes is pressed;
  /// the cancel paths pass null instead.
  /// </summary>
  public const string attack_l = "attack";
  public const string responseKey_g = "res";
  /// <summary>
  /// Number of deck mask objects hidden when start runs.
  /// </summary>
  public const int deckNum_ = 2;
  /// <summary>
  /// Length in seconds of the open and close scale animation in windowScale.
  /// </summary>
  public const float scaleTime_ = 0.1f;
  
  [SerializeField]
  public UIButton mask_ = null;
  [SerializeField]
  private SpriteText title_= null;
  [SerializeField]
  private SpriteText bodyText1_= null;
  [SerializeField]
  private SpriteText bodyText2_ = null;
  [SerializeField]
  private UIButton backButton_ = null;
  [SerializeField]
  private AnimaStatusPanel animaStatus_ = null;
  [SerializeField]
  private Transform[] iconRoot_ = null;
  [SerializeField]
  public UIButton yesBtn_ = null;
  [SerializeField]
  private UIButton noBtn_ = null;
  [SerializeField]
  private GameObject[] deckMask_ = null;
  [SerializeField]
  private GameObject cursor_ = null;
  [SerializeField]
  private SpriteText[] skillSetTexts_ = null;
  
  /// <summary>
  /// Handle returned by pushAndroidBackKeyAction in setup and handed back on close, so the back key
  /// handler goes away with the window.
  /// </summary>
  private int androidBackKeyActionId_ = -1;

  private summonMonsterCache cache_;
  private System.Action<Hashtable> callback_;
  private int guildBattleId_;
  private SummonMonsterLegendRecoverWindow legendRecoverWnd_ = null;
  /// <summary>
  /// One entry per deck shown; filled in start and walked by Update, cureAnima and exit.
  /// </summary>
  private List<DeckPackage> deckPackageList_ = null;
  /// <summary>
  /// Deck whose anima the status panel currently shows; updateAnimaObject compares against it to
  /// skip rebuilding the same deck.
  /// </summary>
  private GuildBattleDeckData previewDeckData_ = null;

  /// <summary>
  /// Lower-case name, so Unity does not call it as a message; setup calls it after storing
  /// guildBattleId_, which the normal-battle branch reads.
  /// </summary>
  private void start()
  {
    for (int ii = 0; ii < deckNum_; ii++)
    {
      deckMask_[ii].SetActive(false);
    }
    cache_ = ServiceLocator<summonMonsterCache>.Instance;
    // The mask, back and no buttons all close with a null answer; only yes passes the attack hash.
    HudUtil.setButtonDelegate(mask_, "nt_sys_001", () => exit(null), false);
    HudUtil.setButtonDelegate(backButton_, "nt_sys_001", () => exit(null), false);
    HudUtil.setButtonDelegate(noBtn_, "nt_sys_001", () => exit(null), false);
    HudUtil.setButtonDelegate(yesBtn_, "nt_sys_000", () => {
      var hash = new Hashtable();
      hash.Add(responseKey_g, attack_l);
      exit(hash);
    }, false);
    MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
    yesBtn_.spriteText.Text = mta.getMessage("GuildBattleMsg_Btn_Attack");
    noBtn_.spriteText.Text = mta.getMessage("SystemMsg_Cancel");
    title_.Text = mta.getMessage("WindowMsg_569_Title");
    bodyText1_.Text = mta.getMessage("WindowMsg_569_Body1");
    bodyText2_.Text = mta.getMessage("WindowMsg_569_Body2");

    deckPackageList_ = new List<DeckPackage>();

    var emptyIconPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "emptyIconButton");
    DeckPackage defaultPakage = null;
    // The deck list and the id that marks a deck as used depend on the battle kind: normal battles
    // check the stored guild battle id, tournaments the round id of the watched battle. Any other
    // kind leaves the list empty and previews nothing.
    switch (Singleton<GuildBattleMain>.Instance.kind_)
    {
    case GuildBattleMain.Kind.Normal:
      {
        var deckList = cache_.GuildDeckList;
        // Deck position ii indexes iconRoot_, deckMask_ and skillSetTexts_, so these arrays need
        // an entry for every deck in the list.
        for (int ii = 0; ii < deckList.Count; ii++)
        {
          var data = deckList[ii];
          bool isUsed = data.IsUsedDeck(guildBattleId_);
          var package = new DeckPackage();
          package.setData(data, isUsed);
          package.setObject(this, iconRoot_[ii], deckMask_[ii], skillSetTexts_[ii]);
          package.createIcon(emptyIconPrefab);
          package.setup();
          deckPackageList_.Add(package);
          // The first deck not yet used becomes the initial preview; if every deck is used, the
          // panel keeps the state init left it in.
          if (defaultPakage == null && !isUsed)
          {
            defaultPakage = package;
          }
        }
      }
      break;
    case GuildBattleMain.Kind.Tournament:
      {
        int roundId = Singleton<GuildTournamentDataHolder>.Instance.WatchingBattle.RoundId;
        var deckList = cache_.GuildTournamentDeckList;
        for (int ii = 0; ii < deckList.Count; ii++)
        {
          var data = deckList[ii];
          bool isUsed = data.IsUsedDeck(roundId);
          var package = new DeckPackage();
          package.setData(data, isUsed);
          package.setObject(this, iconRoot_[ii], deckMask_[ii], skillSetTexts_[ii]);
          package.createIcon(emptyIconPrefab);
          package.setup();
          deckPackageList_.Add(package);
          if (defaultPakage == null && !isUsed)
          {
            defaultPakage = package;
          }
        }
      }
      break;
    default:
      break;
    }
    animaStatus_.init();
    // Tapping the panel's icon button starts the anima cure flow through cureAnima.
    animaStatus_.setButtonCallback(new System.Action(cureAnima));
    if (defaultPakage != null)
    {
      defaultPakage.setPreviewAnimaData();
    }
  }

  public void setup(int guildBattleId, System.Action<Hashtable> yesCallback)
  {
    callback_ = yesCallback;
    guildBattleId_ = guildBattleId;
    start();
    // Registered after start so the back key closes the window the same way the cancel buttons do.
    androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(() => exit(null));
  }

  /// <summary>
  /// Runs every frame: the panel counts toward its skill view swap, and each deck polls legend
  /// units and the defeated flag.
  /// </summary>
  private void Update()
  {
    animaStatus_.update();
    for (int ii = 0; ii < deckPackageList_.Count; ii++)
    {
      var packaga = deckPackageList_[ii];
      packaga.updateLegendIcon();
      packaga.updateAnimaIcon();
    }
  }
  
  /// <summary>
  /// Animates uniform scale from start to end over scaleTime_ with input locked, then runs
  /// callback. The mask is sized to cover the camera view, height orthographicSize*2 and width
  /// height*aspect (size 5 and aspect 1.5 give 15 by 10). It is detached during the animation so it
  /// keeps full size while the window scales, and is reattached at the parent's origin afterwards.
  /// </summary>
  private IEnumerator windowScale(float start, float end, System.Action callback = null)
  {
    UIManager.instance.LockInput();

    float cameraSize = Camera.main.orthographicSize * 2.0f;
    mask_.SetSize(cameraSize * Camera.main.aspect, cameraSize);
    var maskParent = mask_.transform.parent;
    mask_.transform.parent = null;
    transform.localScale = start * Vector3.one;
    
    float time = 0.0f;
    while(time < scaleTime_)
    {
      time += Time.deltaTime;
      // Time can overshoot scaleTime_ on the last frame, so the scale is set exactly to end after
      // the loop.
      transform.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
      yield return null;
    }
    transform.localScale = end * Vector3.one;
    mask_.transform.parent = maskParent;
    mask_.transform.localPosition = Vector3.zero;

    UIManager.instance.UnlockInput();

    if(callback != null)
    {
      callback();
    }
  }
    
  /// <summary>
  /// The callback fires right away with the answer, before the close animation. Cleanup runs only
  /// once the scale reaches zero: the pooled icons of every deck and of the panel are released
  /// before the GameObject is destroyed and the back key action is popped.
  /// </summary>
  private void exit(Hashtable hash)
  {
    if(callback_ != null)
    {
      callback_(hash);
    }
    StartCoroutine(windowScale(1.0f, 0.0f, () => {
      Destroy(cursor_);
      for (int ii = 0; ii < deckPackageList_.Count; ii++)
      {
        deckPackageList_[ii].free();
      }
      animaStatus_.free();
      transform.parent = null;
      Destroy(gameObject);
      HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
    }));
  }

  /// <summary>
  /// After a successful cure, re-pushes the current preview with force so the panel shows the new
  /// HP, and has each deck recolor its anima icon.
  /// </summary>
  private void cureAnima()
  {
    HeroUtil.startCureFlow(this, (bool res) => {
      if (res)
      {
        if (previewDeckData_ != null)
        {
          updateAnimaObject(previewDeckData_, true);
        }
        for (int ii = 0; ii < deckPackageList_.Count; ii++)
        {
          var packaga = deckPackageList_[ii];
          packaga.curedAnimaCallback();
        }
      }
    }, false);
  }

  /// <summary>
  /// Starts the legend cure flow for one status; the window it opens is kept so closeWindows can
  /// close it if this window is closed from outside.
  /// </summary>
  private void legendCureFlow(summonMonsterStatus status, System.Action<summonMonsterStatus> callback)
  {
    SummonMonsterUtil.startLegendCureFlow(this, status, callback,
                                          (GameObject wnd) => {
      if(null != wnd)
      {
        legendRecoverWnd_ = wnd.GetComponent<SummonMonsterLegendRecoverWindow>();
      }
    });
  }

  /// <summary>
  /// Rebuilds the panel only when a different deck is chosen or isForceUpdate is set; tapping the
  /// anima of the deck already previewed changes nothing. The deck data fills both skill lists
  /// through ref before the panel shows them.
  /// </summary>
  private void updateAnimaObject(GuildBattleDeckData data, bool isForceUpdate = false)
  {
    var animaData = data.GetDragonData();

    if (isForceUpdate || previewDeckData_ != data)
    {
      List<DragonDataContainer.Data.SkillData> activeSkills = null;
      List<DragonDataContainer.Data.SkillData> passiveSkills = null;
      data.SetSkills(ref activeSkills, ref passiveSkills, animaData);
      animaStatus_.updateObject(animaData, activeSkills, passiveSkills);
      previewDeckData_ = data;
    }
  }

  /// <summary>
  /// Moves the shared cursor under the selected icon, one unit toward the camera (Vector3.back) so
  /// it is drawn in front.
  /// </summary>
  private void setCursorParent(Transform parent)
  {
    cursor_.transform.parent = parent;
    cursor_.transform.localPosition = Vector3.back;
    cursor_.transform.localScale = Vector3.one;
  }

  /// <summary>
  /// Close from outside: shuts the child windows first, then exits with a null answer, as cancel
  /// would.
  /// </summary>
  public void close()
  {
    closeWindows();
    exit(null);
  }

  /// <summary>
  /// Closes the birthday window found by name under the HUD root, and the legend recovery window if
  /// one was opened.
  /// </summary>
  private void closeWindows()
  {
    var hudRoot = ServiceLocator<HudRoot>.Instance;
    var birthDayWindow = hudRoot.transform.FindChild(setBirthdayWindow.objectName_);
    if (birthDayWindow != null)
    {
      var window = birthDayWindow.GetComponent<setBirthdayWindow>();
      if (null != window)
      {
        window.close();
      }
    }

    if(null != legendRecoverWnd_)
    {
      legendRecoverWnd_.close();
    }
  }

  /// <summary>
  /// Holds one deck's UI: its mask overlay, skill set label, pooled monster icons keyed by status
  /// Id, the anima icon, and the legend statuses polled for unit changes.
  /// </summary>
  private class DeckPackage
  {
    struct IconPackage
    {
      public monsterIcon icon_;
      public UIButton button_;
      public IconPackage(monsterIcon inIcon, UIButton inButton)
      {
        icon_ = inIcon;
        button_ = inButton;
      }
    };
    /// <summary>
    /// Monster slots per deck; createIcon adds one more slot for the anima, seven in all.
    /// </summary>
    private const int monsterCount_g = 6;
    private GuildBattleDeckData deckData_ = null;
    private bool isUsed_ = false;
    private AnimaLegendConfirmWindow window_ = null;
    private Transform iconRoot_ = null;
    private GameObject mask_ = null;
    private SpriteText skillSetText_ = null;
    private Dictionary<int, IconPackage> iconDict_ = null;
    private IconPackage animaPackage_;
    private List<summonMonsterStatus> legendStatusList_ = null;

    public DeckPackage()
    {
      iconDict_ = new Dictionary<int, IconPackage>();
      legendStatusList_ = new List<summonMonsterStatus>();
    }

    public void setData(GuildBattleDeckData data, bool isUsed)
    {
      deckData_ = data;
      isUsed_ = isUsed;
    }

    public void setObject(AnimaLegendConfirmWindow window, Transform iconRoot, GameObject mask, SpriteText skillSetText)
    {
      window_ = window;
      iconRoot_= iconRoot;
      mask_= mask;
      skillSetText_ = skillSetText;
    }

    /// <summary>
    /// Creates a row of seven buttons under iconRoot_ and fills them with pooled icons, the six
    /// monster slots first and the anima slot last. If the cache has no statuses for the deck,
    /// nothing is created.
    /// </summary>
    public void createIcon(GameObject emptyIconPrefab)
    {
      iconDict_.Clear();
      legendStatusList_.Clear();
      var cache = ServiceLocator<summonMonsterCache>.Instance;
      List<summonMonsterStatus> deckStatues = cache.getDeckStatues(deckData_);
      
      if (deckStatues == null)
      {
        return;
      }

      for (int ii = 0; ii < monsterCount_g + 1; ii++)
      {
        // Centers the row: xPos = 74*(ii - 3), so ii = 0 gives -222, ii = 3 gives 0 and the anima
        // slot ii = 6 gives 222.
        float xPos = 74 * ( ii - monsterCount_g / 2f);
        var icon = (GameObject)Instantiate(emptyIconPrefab);
        icon.transform.parent = iconRoot_;
        icon.transform.localPosition = new Vector3(xPos, 0, -1.0f);
        icon.transform.localScale = Vector3.one * 0.69f;
        UIButton button = icon.GetComponent<UIButton>();
        summonMonsterStatus status = null;

        Color iconColor = ColorTmp.White;
        System.Action iconAction = null;
        bool isMonster = ii < monsterCount_g;
        if(isMonster)
        {
          status = deckStatues[ii];
          if (status == null)
          {
            // An empty monster slot keeps its blank button but gets no icon, no tap action and no
            // dictionary entry.
            continue;
          }
          // A legend monster is grayed out at zero units, can be tapped to cure while below
          // MaxUnit, and is kept for polling in updateLegendIcon.
          if (status.isLegend())
          {
            if (status.Unit == 0)
            {
              iconColor = ColorTmp.Gray;
            }
            if (status.Unit < status.MaxUnit)
            {
              iconAction = () => {window_.legendCureFlow(status, curedLegendCallback);};
            }
            legendStatusList_.Add(status);
          }
        }
        else
        {
          var dragonData = Singleton<DragonDataContainer>.Instance;
          var animaData = deckData_.GetDragonData();
          // With no anima, the anima slot stays blank and the skill set label is hidden.
          if (animaData == null)
          {
            skillSetText_.gameObject.SetActive(false);
            continue;
          }
          skillSetText_.gameObject.SetActive(true);
          skillSetText_.Text = DeckDataWithAnima.GetSetName (deckData_.SkillSetId);
          
          List<DragonDataContainer.Data.SkillData> activeSkillList = null;
          List<DragonDataContainer.Data.SkillData> passiveSkillList = null;
          deckData_.SetSkills(ref activeSkillList, ref passiveSkillList, animaData);
          // A status built from the anima data lets the anima slot get its icon through the same
          // path as the monsters.
          status = new summonMonsterStatus();
          status.setup(animaData, deckData_.SkillSetId);
          iconColor = dragonData.isDefeated ? ColorTmp.Gray : ColorTmp.White;
          iconAction = () => { setPreviewAnimaData (); };
        }

        monsterIcon monsterIcon_ = null;
        if (null != status)
        {
          monsterIcon_ = cache.MonsterIconPool.alloc ();
          monsterIcon_.setup(status, monsterIcon.ParameterView.Level);
          monsterIcon_.IconColor = iconColor;
          monsterIcon_.SetLocalScaleStatusText( Vector3.one );
          var trans = monsterIcon_.transform;
          trans.parent = button.gameObject.transform;
          trans.localPosition = new Vector3(0, 0, -1.0f);
          trans.localScale = Vector3.one;
          if (isMonster)
          {
            // Monster icons show current units; for the anima the status text is scaled to zero
            // instead.
            monsterIcon_.changeViewType(monsterIcon.ParameterView.CurUnit);
          }
          else
          {
            monsterIcon_.SetLocalScaleStatusText( Vector3.zero );
          }
        }

        if (iconAction != null)
        {
          HudUtil.setButtonDelegate(button, "nt_sys_000", iconAction, false);
        }
        var iconPackage = new IconPackage(monsterIcon_, button);
        // Keyed by status Id; Dictionary.Add throws if two slots share an Id.
        iconDict_.Add(status.Id, iconPackage);
        if (!isMonster)
        {
          animaPackage_ = iconPackage;
        }
      }
    }

    /// <summary>
    /// Shows the darkened mask with its label only over decks already used.
    /// </summary>
    public void setup()
    {
      UIButton buttun = mask_.GetComponent<UIButton>();
      buttun.Color = ColorTmp.ClearBlack;
      buttun.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_569_DeckMask");
      mask_.gameObject.SetActive(isUsed_);
    }

    /// <summary>
    /// Called by the legend cure flow with the updated status. It refreshes that icon and, once
    /// units are full, restores white and disables the button so the cure cannot start again. Ids
    /// with no icon are ignored.
    /// </summary>
    private void curedLegendCallback(summonMonsterStatus newStatus)
    {
      var id = newStatus.Id;
      if (!iconDict_.ContainsKey(id))
      {
        return;
      }
      var iconPackage = iconDict_[id];
      var icon = iconPackage.icon_;
      if (icon != null)
      {
        icon.setup(newStatus, monsterIcon.ParameterView.Level);
        if (newStatus.isLegend() && newStatus.MaxUnit == newStatus.Unit)
        {
          icon.IconColor = Color.white;
        }
        var button = iconPackage.button_;
        if (button != null && newStatus.MaxUnit == newStatus.Unit)
        {
          button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
      }
    }

    public void curedAnimaCallback()
    {
      if (animaPackage_.icon_ != null)
      {
        animaPackage_.icon_.IconColor = ColorTmp.White;
      }
    }

    /// <summary>
    /// Polled each frame: checkLegendData may change Unit, and only a change refreshes the icon.
    /// Leaving zero restores white; reaching MaxUnit disables the button. For example, Unit 0 to 2
    /// of 3 turns the icon white and keeps it tappable, and 2 to 3 disables it.
    /// </summary>
    public void updateLegendIcon()
    {
      if (legendStatusList_ == null)
      {
        return;
      }
      for (int ii = 0; ii < legendStatusList_.Count; ii++)
      {
        var status = legendStatusList_[ii];
        int prevUnit = status.Unit;
        status.checkLegendData();
        if (prevUnit != status.Unit)
        {
          var icon = iconDict_[status.Id];
          var icon_ = icon.icon_;
          icon_.setup(status, monsterIcon.ParameterView.Level);
          if (prevUnit == 0)
          {
            icon_.IconColor = Color.white;
          }
          if (status.Unit == status.MaxUnit)
          {
            var button = icon.button_;
            if (null != button)
            {
              button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
            }
          }
        }
      }
    }

    /// <summary>
    /// Follows the shared defeated flag each frame, so the anima icons of all decks gray out
    /// together.
    /// </summary>
    public void updateAnimaIcon()
    {
      if (animaPackage_.icon_ != null)
      {
        var dragonData = Singleton<DragonDataContainer>.Instance;
        animaPackage_.icon_.IconColor = dragonData.isDefeated ? ColorTmp.Gray : ColorTmp.White;
      }
    }

    /// <summary>
    /// Shows this deck's anima in the panel and moves the cursor onto its icon; runs for the
    /// default deck in start and when the anima slot is tapped.
    /// </summary>
    public void setPreviewAnimaData()
    {
      window_.updateAnimaObject(deckData_);
      if (animaPackage_.icon_ != null)
      {
        window_.setCursorParent(animaPackage_.icon_.transform);
      }
    }

    /// <summary>
    /// Hands the pooled icons back to the cache's pool: monster icons are looked up by the deck's
    /// monster ids, then the anima icon.
    /// </summary>
    public void free()
    {
      var cache = ServiceLocator<summonMonsterCache>.Instance;
      for (int ii = 0; ii < deckData_.MonsterIds.Count; ii++)
      {
        int monsterId = deckData_.MonsterIds[ii];
        if (!iconDict_.ContainsKey(monsterId))
        {
          continue;
        }
        var iconPackage = iconDict_[monsterId];
        var icon_ = iconPackage.icon_;
        icon_.free();
        cache.MonsterIconPool.free(icon_);
      }
      if (animaPackage_.icon_ != null)
      {
        animaPackage_.icon_.free();
        cache.MonsterIconPool.free(animaPackage_.icon_);
      }
      iconDict_.Clear();
    }
  }
}
