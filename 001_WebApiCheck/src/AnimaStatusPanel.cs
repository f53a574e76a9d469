/*
 * Shows one anima's level and name, icon, defeated state, HP text and gauge, plus its skills in
 * shared slots that alternate between the active and passive lists. The owner calls init once,
 * updateObject whenever the previewed deck changes, update every frame and free on teardown; as a
 * serializable plain class it gets no Unity callbacks of its own. updateObject caches the anima
 * data and skill lists that update later reads to swap the skill view and refresh HP. Tapping the
 * icon button runs the callback given to setButtonCallback.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// デッキステータスパネル.
/// </summary>
[System.Serializable]
public class AnimaStatusPanel
{
    [SerializeField]
    private UIButton emptyIconButton_ = null;

    [SerializeField]
    private SpriteText lvAndNameText_ = null;
    
    [SerializeField]
    private SpriteText defeatedText_ = null;

    [SerializeField]
    private Transform[] skillIconRoots_ = null;
    
    [SerializeField]
    private BTButton skillBg_ = null;
    
    [SerializeField]
    private Color activeColor_ = Color.white;
    
    [SerializeField]
    private Color passiveColor_ = Color.white;
    
    [SerializeField]
    private SpriteText skillTitle_ = null;
    
    [SerializeField]
    private IntGaugeController animaHPGauge_ = null;
    
    [SerializeField]
    private SpriteText animaHPText_ = null;

    /// <summary>
    /// One icon per skill root, shared by the active and passive views.
    /// </summary>
    private List<DragonSkillIcon> skillIconList_ = null;

      private List<DragonDataContainer.Data.SkillData> activeSkillList_ = null;
    private List<DragonDataContainer.Data.SkillData> passiveSkillList_ = null;
    private DragonDataContainer.Data animaDataCache_ = null;
    private monsterIcon animaIcon_ = null;
    private System.Action buttonCallback_ = null;
    /// <summary>
    /// Counts update calls since the last swap between the active and passive skills.
    /// </summary>
    private int waitCount_ = 0;
    private bool isShowSkillActive_ = true;

    /// <summary>
    /// Must run before updateObject or update: it creates the skill icons and the pooled anima
    /// icon, hidden until data arrives. The button reads buttonCallback_ only when tapped, so
    /// setButtonCallback may come after init.
    /// </summary>
    public void init()
    {
        var prefab = DragonSkillIcon.createPrefab();
        skillIconList_ = createSkillIcons(prefab, skillIconRoots_);
        animaIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
        animaIcon_.transform.parent = emptyIconButton_.transform;
        animaIcon_.transform.localPosition = Vector3.back;
        animaIcon_.transform.localScale = Vector3.one;
        animaIcon_.gameObject.SetActive(false);
        MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
        defeatedText_.Text = mta.getMessage("SystemMsg_AnimaIsDead");
      skillTitle_.Text = string.Empty;
        HudUtil.setButtonDelegate(emptyIconButton_, "nt_sys_000", () => {
        if (buttonCallback_ != null)
        {
            buttonCallback_();
        }
        }, false);
    }

    /// <summary>
    /// A null anima clears the panel and disables the heal button.
    /// </summary>
    public void updateObject(DragonDataContainer.Data animaData, List<DragonDataContainer.Data.SkillData> activeSkills, List<DragonDataContainer.Data.SkillData> passiveSkills)
    {
        animaDataCache_ = animaData;
        activeSkillList_ = activeSkills;
        passiveSkillList_ = passiveSkills;
        if (animaData != null)
        {
            MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;
            MonsterBaseStatusContainer mbstc = MonsterBaseStatusContainer.createMonsterStatusTextContainer(animaData.id_);
            string levelText = mta.getMessage("SystemMsg_LevelValue");
            string levelName = StringUtil.format(levelText, animaData.level_);
            lvAndNameText_.Text = levelName + " " + mbstc.name_;
            animaIcon_.gameObject.SetActive(true);
            animaIcon_.setup(animaData.id_);
            var dragon = Singleton<DragonDataContainer>.Instance;
            updateDefeated(dragon.isDefeated);

            // アクティブスキルとパッシブスキルの表示数に差がある場合は、差がある方に合わせる.
            int skillNum = Mathf.Max( activeSkillList_.Count, passiveSkillList_.Count );
            // Roots beyond the larger list count are hidden; 3 active and 5 passive skills keep 5
            // roots visible in both views.
            for( int ii = 0; ii < skillIconList_.Count; ++ii ) {
                skillIconRoots_[ ii ].gameObject.SetActive( ii < skillNum );
            }

            // Each new anima starts on the active view with a fresh 60-call countdown.
            isShowSkillActive_ = true;
            waitCount_ = 0;
            setActiveSkillIcon();

            int currentValue = animaData.getNowHp();
            int maxValue = animaData.hp_;
            string val = getFormattingAnimaValueMsg(currentValue, maxValue);
            StringUtil.setTextToSpriteText(animaHPText_, val);
          animaHPGauge_.init(currentValue, maxValue, 0L);

          // The heal button is disabled at full health and enabled otherwise.
          if (currentValue == maxValue)
          {
            emptyIconButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
          }
          else
          {
            emptyIconButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
          }
        }
        else
        {
            updateEmptyObject();
            updateDefeated(false);
            emptyIconButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        }
    }

    /// <summary>
    /// Fills the slots from the active list. A skill linked to another dragon's skill first takes
    /// its level from that dragon's owned skill data, which writes lvNum_ into the shared skill
    /// object. Null entries and slots past the list are hidden, and the background color and title
    /// mark the view.
    /// </summary>
    private void setActiveSkillIcon()
    {
        if (activeSkillList_ == null)
          {
            return;
          }
        var dragonData = Singleton<DragonDataContainer>.Instance;
        for (int ii = 0; ii < activeSkillList_.Count; ii++)
          {
            if (activeSkillList_[ii] != null)
            {
                var skillData = activeSkillList_[ii];
                if (skillData.relationSkillId_.Length > 0)
                {
                    skillData.lvNum_ = dragonData.dataDic[skillData.relationDragonId_].aHaveSkillDataDict_[skillData.relationSkillId_].lvNum_;
                }
              skillIconList_[ii].gameObject.SetActive(true);
              skillIconList_[ii].transform.localScale = Vector3.one;
              skillIconList_[ii].attachSkillData = skillData;
              skillIconList_[ii].setState(DragonSkillIcon.eSTATE.InLV);
            }
            else
            {
              skillIconList_[ii].transform.localScale = Vector3.zero;
              skillIconList_[ii].gameObject.SetActive(false);
            }
          }
        for (int ii = activeSkillList_.Count; ii < skillIconList_.Count; ii++)
        {
            skillIconList_[ii].gameObject.SetActive(false);
        }
      skillBg_.Color = activeColor_;
      skillTitle_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ActiveSkill2");
    }

    /// <summary>
    /// Same steps as setActiveSkillIcon, for the passive list, with the passive color and title.
    /// </summary>
    private void setPassiveSkillIcon()
    {
        if (passiveSkillList_ == null)
          {
            return;
          }
        var dragonData = Singleton<DragonDataContainer>.Instance;
        for (int ii = 0; ii < passiveSkillList_.Count; ii++)
          {
            if (passiveSkillList_[ii] != null)
            {
                var skillData = passiveSkillList_[ii];
                if (skillData.relationSkillId_.Length > 0)
                {
                    skillData.lvNum_ = dragonData.dataDic[skillData.relationDragonId_].aHaveSkillDataDict_[skillData.relationSkillId_].lvNum_;
                }
              skillIconList_[ii].gameObject.SetActive(true);
              skillIconList_[ii].transform.localScale = Vector3.one;
              skillIconList_[ii].attachSkillData = skillData;
              skillIconList_[ii].setState(DragonSkillIcon.eSTATE.InLV);
            }
            else
            {
              skillIconList_[ii].transform.localScale = Vector3.zero;
              skillIconList_[ii].gameObject.SetActive(false);
            }
          }
        for (int ii = passiveSkillList_.Count; ii < skillIconList_.Count; ii++)
        {
            skillIconList_[ii].gameObject.SetActive(false);
        }
      skillBg_.Color = passiveColor_;
      skillTitle_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_PassiveSkill2");
    }

    /// <summary>
    /// Hides the icons but leaves the skill roots active, and shows "---" in place of level and
    /// name.
    /// </summary>
    public void updateEmptyObject()
    {
        lvAndNameText_.Text = "---";
        animaIcon_.gameObject.SetActive(false);
        defeatedText_.gameObject.SetActive(false);
        for( int ii = 0; ii < skillIconList_.Count; ++ii ) {
            skillIconList_[ ii ].gameObject.SetActive(false);
        }
    }

  /// <summary>
  /// Grays the icon and shows the defeated text when defeated; otherwise restores white and hides
  /// the text.
  /// </summary>
  public void updateDefeated( bool isDefeated )
  {
      if (isDefeated)
      {
          animaIcon_.IconColor = ColorTmp.Gray;
          defeatedText_.gameObject.SetActive(true);
      }
      else
      {
          animaIcon_.IconColor = ColorTmp.White;
          defeatedText_.gameObject.SetActive(false);
      }
  }

    /// <summary>
    /// ステータスオブジェクトタップ時処理を登録.
    /// </summary>
    public void setButtonCallback(System.Action callback)
    {
        buttonCallback_ = callback;
    }

    // スキルアイコンを作成.
    private List<DragonSkillIcon> createSkillIcons(GameObject prefab, Transform[] iconRootList)
    {
        // One hidden icon per root, placed one unit toward the camera, so the list is as long as
        // skillIconRoots_.
        List<DragonSkillIcon> list = new List<DragonSkillIcon>();
        for (int ii = 0; ii < iconRootList.Length; ++ii)
        {
            DragonSkillIcon skillIcon = DragonSkillIcon.createInst(prefab);

            Transform t = skillIcon.transform;
            t.parent = iconRootList[ii];
            t.localPosition = Vector3.back;
            t.localScale = Vector3.one;

            skillIcon.gameObject.SetActive(false);
            list.Add(skillIcon);
        }

        return list;
    }

  /// <summary>
  /// Reactivates the icon before handing it back to the pool; clearing the field makes a second
  /// call do nothing.
  /// </summary>
  public void free()
  {
    if (null != animaIcon_)
    {
      animaIcon_.gameObject.SetActive(true);
      animaIcon_.free();
      var cache = ServiceLocator<summonMonsterCache>.Instance;
      cache.MonsterIconPool.free(animaIcon_);
      animaIcon_ = null;
    }
  }

  /// <summary>
  /// Every 60th call swaps the skill view and refreshes HP; the other calls only count. After
  /// updateObject resets the count, the first swap comes on the 60th call.
  /// </summary>
  public void update()
  {
    waitCount_++;
    if (waitCount_ < 60)
    {
        return;
    }

    if (isShowSkillActive_)
    {
        setPassiveSkillIcon();
    }
    else
    {
        setActiveSkillIcon();
    }
    isShowSkillActive_ = !isShowSkillActive_;

    waitCount_ = 0;
    updateAnima();
  }
    
  /// <summary>
  /// Changes the display only when the gauge value differs from the current HP. At full HP the heal
  /// button is disabled and the defeated look cleared; lower HP leaves the button as it was.
  /// </summary>
  private void updateAnima()
  {
    if (animaDataCache_ == null)
    {
      return;
    }

    int currentValue = animaDataCache_.getNowHp();
    int maxValue     = animaDataCache_.hp_;

    if (animaHPGauge_.ValueL != currentValue)
    {
      animaHPGauge_.ValueL = currentValue;

      string val = getFormattingAnimaValueMsg(currentValue, maxValue);
      StringUtil.setTextToSpriteText(animaHPText_, val);

      if (currentValue == maxValue)
      {
        emptyIconButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
        updateDefeated(false);
      }
    }
  }

  /// <summary>
  /// アニマのステータス表記を整形して返す.
  /// </summary>
  private string getFormattingAnimaValueMsg(int curValue, int maxValue)
  {
    string ret = string.Empty;
    MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

    // The defeated message wins; otherwise 80% or less picks the alert format and more picks the
    // normal one. For example, 800/1000 is 0.8 and alerts, while 801/1000 does not. Both numbers
    // are formatted with separators.
    bool isRedCell = ((float)curValue / (float)maxValue) <= 0.8f;

    if (Singleton<DragonDataContainer>.Instance.isDefeated)
    {
      ret = mta.getMessage("SystemMsg_AnimaIsDeadHP");
    }
    else if(isRedCell)
    {
      ret = mta.getMessage("SystemMsg_AnimaHPAlert");
    }
    else
    {
      ret = mta.getMessage("SystemMsg_BattleHudAnimaHp");
    }
    var curValueStr = StringUtil.ToSeparatorString(curValue);
    var maxValueStr = StringUtil.ToSeparatorString(maxValue);
    return StringUtil.format(ret, curValueStr, maxValueStr);
  }
}
