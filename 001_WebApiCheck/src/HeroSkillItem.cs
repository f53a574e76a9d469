/*
 * A Unity list row that shows one dragon skill: its name, its description, a lock or level state,
 * an equipped marker and a timed power-up with shortcut and cancel buttons. setup must run first.
 * It fills the texts from the message tables, picks the visuals for the given eSTATE, wires the
 * tap delegates that forward to the public callbacks, and ends by calling changeSlotCondition.
 * After that, Update polls skillData_.timeLevel_ every frame and treats an empty powerupTime_ text
 * as the flag for whether the upgrading layout is on screen. activatePowerUpButton and
 * changeSlotCondition can be called again later to refresh the button and equip state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroSkillItem : MonoBehaviour
{
	public enum eSTATE
	{
		eNormal = 0,
		eLock = 1,
		eOverlap = 2,
		eRemove = 3
	}

	/// <summary>
	/// Level cap. From level 20 upward, setup leaves powerupButton_'s active flag as it already was
	/// instead of setting it from powerupButtonEnable_.
	/// </summary>
	private const int skillLvMax_g = 20;

	[SerializeField]
	private Transform skillIconRoot_;

	[SerializeField]
	private UIButton bgButton_;

	[SerializeField]
	private UIButton powerupButton_;

	[SerializeField]
	private UIButton cancelButton_;

	[SerializeField]
	private UIButton shortcutButton_;

	[SerializeField]
	private SpriteText name_;

	[SerializeField]
	private SpriteText desc_;

	[SerializeField]
	private BTButton overlap_;

	[SerializeField]
	private SpriteText setSlotText_;

	[SerializeField]
	private GameObject shortcutCost_;

	[SerializeField]
	private SpriteText shortcutCostValue_;

	[SerializeField]
	private PackedSprite equip_;

	[SerializeField]
	private BTButton equipBg_;

	[SerializeField]
	private SpriteText powerupTime_;

	[SerializeField]
	private GameObject newMarker_;

	[SerializeField]
	private GameObject invalidBossRoot_;

	[SerializeField]
	private SpriteText invalidMsg_;

	[SerializeField]
	private SpriteText invalidType_;

	/// <summary>
	/// Fired on a tap of bgButton_ with the idFrame passed to setup. When it is null, taps on the
	/// background do nothing, not even the sound.
	/// </summary>
	public Action<HeroSkillItem, DragonDataContainer.Data.SkillData, int> selectCallback_;

	/// <summary>
	/// Power-up, shortcut and cancel callbacks. When one is null, its button's tap does nothing.
	/// </summary>
	public Action<HeroSkillItem, DragonDataContainer.Data.SkillData> powerupCallback_;

	public Action<HeroSkillItem, DragonDataContainer.Data.SkillData> powerupShotCutCallback_;

	public Action<HeroSkillItem, DragonDataContainer.Data.SkillData> powerupCancelCallback_;

	private DragonSkillIcon skillIcon_;

	private DragonDataContainer.Data.SkillData skillData_;

	private TimeFormatter formatter_;

	private MessageTableAccessor msgTable_;

	private eSTATE state_;

	/// <summary>
	/// Set by setup to false for eLock and true for every other state. activatePowerUpButton reads
	/// it before showing the power-up button.
	/// </summary>
	private bool powerupButtonEnable_;

	private SoundPlayer soundPlayer_;

	/// <summary>
	/// True when relationSkillId_ is non-empty. Such a skill takes its level from another dragon's
	/// skill and always gets the SystemMsg_PowerupButton2 label.
	/// </summary>
	private bool isRelationSkill_;

	private readonly string powerUpBtnNameFormat = "heroSkillPowerUpBtn_{0}";

	/// <summary>
	/// Warm tint (255, 229, 178) put on the background and equip backgrounds while an upgrade is
	/// pending. Update sets them back to white when the timer ends.
	/// </summary>
	private static Color32 powerupColor_ = new Color32(byte.MaxValue, 229, 178, byte.MaxValue);

	public eSTATE State
	{
		get
		{
			return state_;
		}
	}

	public DragonDataContainer.Data.SkillData SkillData
	{
		get
		{
			return skillData_;
		}
	}

	public void setup(DragonDataContainer.Data.SkillData skillData, eSTATE state, GameObject skillIconObject, List<int> skillSetSlotIndexList, DragonDataContainer.Data.SettingSkillDataFrame.eType skillType, int idFrame)
	{
		((Component)overlap_).gameObject.SetActive(false);
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
		((AutoSpriteBase)equip_).PlayAnim(HudUtil.getEquipMarkAnimIndex());
		((Component)equip_).gameObject.SetActive(false);
		powerupTime_.Text = string.Empty;
		state_ = state;
		formatter_ = Singleton<TimeFormatter>.Instance;
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		// relationSkillId_ must not be null, because its Length is read here.
		isRelationSkill_ = skillData.relationSkillId_.Length > 0;
		if (isRelationSkill_)
		{
			// Copies the linked dragon's owned skill level into the passed object, which mutates
			// the caller's data. If either key is missing from the dictionaries, the lookup
			// throws.
			skillData.lvNum_ = Singleton<DragonDataContainer>.Instance.dataDic[skillData.relationDragonId_].aHaveSkillDataDict_[skillData.relationSkillId_].lvNum_;
		}
		skillData_ = skillData;
		// The icon is instantiated only once, so later setup calls reuse it and only reattach the
		// data.
		if (skillIcon_ == null && skillIconObject != null)
		{
			skillIcon_ = DragonSkillIcon.createInst(skillIconObject);
			((Component)skillIcon_).transform.parent = skillIconRoot_;
			((Component)skillIcon_).transform.localPosition = Vector3.zero;
			((Component)skillIcon_).transform.localScale = Vector3.one;
		}
		if (skillIcon_ != null)
		{
			skillIcon_.attachSkillData = skillData;
		}
		Dragon_skillTableAccessor instance = Singleton<Dragon_skillTableAccessor>.Instance;
		SkillTableAccessor instance2 = Singleton<SkillTableAccessor>.Instance;
		string skillId = instance.getSkillId(skillData.idName_);
		string skillName = string.Empty;
		string nameId = instance2.getNameId(skillId);
		if (!string.IsNullOrEmpty(nameId))
		{
			skillName = msgTable_.getMessage(nameId);
		}
		name_.Text = skillName;
		string skillExplanation = string.Empty;
		string explainId = instance2.getExplainId(skillId);
		if (!string.IsNullOrEmpty(explainId))
		{
			skillExplanation = msgTable_.getMessage(explainId);
		}
		desc_.Text = skillExplanation;
		// eLock greys out and disables the background and replaces the description with the unlock
		// level. eOverlap disables the background but keeps power-up enabled. eNormal and eRemove
		// both take the default branch.
		switch (state)
		{
		case eSTATE.eLock:
			skillIcon_.setState(DragonSkillIcon.eSTATE.InLook);
			powerupButtonEnable_ = false;
			if (isRelationSkill_)
			{
				string monstart_id = Singleton<DragonTableAccessor>.Instance.getMonstart_id(skillData.relationDragonId_);
				// For a relation skill, the unlock text is prefixed with the monster name of the
				// linked dragon.
				desc_.Text = msgTable_.getMessage(Singleton<MonsterTableAccessor>.Instance.getNameId(monstart_id)) + StringUtil.format(msgTable_.getMessage("SystemMsg_DragonLvUnlock"), skillData.unlockLvNum_);
			}
			else
			{
				desc_.Text = StringUtil.format(msgTable_.getMessage("SystemMsg_DragonLvUnlock"), skillData.unlockLvNum_);
			}
			HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(bgButton_, UIButton.CONTROL_STATE.DISABLED);
			break;
		case eSTATE.eOverlap:
			skillIcon_.setState(DragonSkillIcon.eSTATE.InLV);
			powerupButtonEnable_ = true;
			bgButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			break;
		default:
			skillIcon_.setState(DragonSkillIcon.eSTATE.InLV);
			powerupButtonEnable_ = true;
			HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(bgButton_, UIButton.CONTROL_STATE.NORMAL);
			break;
		}
		// isNew_ is cleared once the marker has been shown, so the marker appears only on the
		// first setup after the flag is set.
		if (skillData_.isNew_)
		{
			newMarker_.SetActive(true);
			skillData_.isNew_ = false;
		}
		else
		{
			newMarker_.SetActive(false);
		}
		if (skillData_.lvNum_ < skillLvMax_g)
		{
			((Component)powerupButton_).gameObject.SetActive(powerupButtonEnable_);
		}
		((UnityEngine.Object)((Component)powerupButton_).gameObject).name = StringUtil.format(powerUpBtnNameFormat, skillData.skillId_);
		shortcutButton_.Text = msgTable_.getMessage("SystemMsg_CutTimeButton");
		// Label rule, repeated in activatePowerUpButton: at or above the table's max level, or for
		// a relation skill, use PowerupButton2; otherwise use PowerupButton.
		if (instance2.getMaxLv(skillId) <= skillData.lvNum_ || isRelationSkill_)
		{
			powerupButton_.Text = msgTable_.getMessage("SystemMsg_PowerupButton2");
		}
		else
		{
			powerupButton_.Text = msgTable_.getMessage("SystemMsg_PowerupButton");
		}
		cancelButton_.Text = msgTable_.getMessage("SystemMsg_Cancel");
		shortcutCostValue_.Text = StringUtil.ToSeparatorString(skillData_.timeLevel_.GemForCutTime);
		// A positive RestSec means an upgrade timer is running. The shortcut, cancel and cost
		// widgets then replace the power-up button.
		if (skillData_.timeLevel_.RestSec > 0.0)
		{
			((Component)shortcutButton_).gameObject.SetActive(true);
			((Component)cancelButton_).gameObject.SetActive(true);
			shortcutCost_.SetActive(true);
			((Component)powerupButton_).gameObject.SetActive(false);
		}
		else
		{
			((Component)shortcutButton_).gameObject.SetActive(false);
			((Component)cancelButton_).gameObject.SetActive(false);
			shortcutCost_.SetActive(false);
		}
		invalidMsg_.Text = msgTable_.getMessage("SystemMsg_AnimaSkillUnusable");
		invalidType_.Text = msgTable_.getMessage("SystemMsg_AnimaSkillUnusable_Boss");
		setInvalidBossInfo(skillData);
		((AutoSpriteControlBase)bgButton_).SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			// Only TAP events count. The GameObject's name is passed on to InsertEventUIManager
			// after the callback.
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && selectCallback_ != null)
			{
				soundPlayer_.sePlay("nt_sys_000");
				selectCallback_(this, skillData_, idFrame);
				InsertEventUIManager instance3 = Singleton<InsertEventUIManager>.Instance;
				instance3.call(((UnityEngine.Object)this).name);
			}
		});
		((AutoSpriteControlBase)powerupButton_).SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				pressPowerupButton();
			}
		});
		((AutoSpriteControlBase)shortcutButton_).SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				pressShortcutButton();
			}
		});
		((AutoSpriteControlBase)cancelButton_).SetInputDelegate(delegate(ref POINTER_INFO ptr)
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				pressCancelButton();
			}
		});
		// Must come after state_ and skillData_ are assigned, because changeSlotCondition reads
		// both.
		changeSlotCondition(skillSetSlotIndexList);
		// Scale factors for powerupTime_, one per listed language code.
		localizeTextScale.LangScale[] newScales = new localizeTextScale.LangScale[4]
		{
			new localizeTextScale.LangScale("en".ToString(), 0.7f),
			new localizeTextScale.LangScale("de".ToString(), 0.6f),
			new localizeTextScale.LangScale("fr".ToString(), 0.7f),
			new localizeTextScale.LangScale("es".ToString(), 0.7f)
		};
		((Component)powerupTime_).transform.localScale = localizeTextScale.Instance.getScale(newScales, ((Component)powerupTime_).transform);
		localizeTextScale.Instance.scalingTextToButton(powerupButton_, 12f);
		localizeTextScale.Instance.scalingTextToButton(cancelButton_, 12f);
		localizeTextScale.Instance.scalingTextToButton(shortcutButton_, 12f);
		localizeTextScale.Instance.scalingTextToButton(((Component)((Component)invalidMsg_).transform.parent).GetComponent<UIButton>(), invalidMsg_, 8f);
		localizeTextScale.LangScale[] newScales2 = new localizeTextScale.LangScale[1]
		{
			new localizeTextScale.LangScale("es".ToString(), 0.6f)
		};
		((Component)((AutoSpriteControlBase)shortcutButton_).spriteText).transform.localScale = localizeTextScale.Instance.getScale(newScales2, ((Component)((AutoSpriteControlBase)shortcutButton_).spriteText).transform);
		localizeTextScale.LangScale[] newScales3 = new localizeTextScale.LangScale[1]
		{
			new localizeTextScale.LangScale("es".ToString(), 0.5f)
		};
		((Component)invalidMsg_).transform.localScale = localizeTextScale.Instance.getScale(newScales3, ((Component)invalidMsg_).transform);
		localizeTextScale.LangScale[] newScales4 = new localizeTextScale.LangScale[1]
		{
			new localizeTextScale.LangScale("es".ToString(), 0.55f)
		};
		((Component)invalidType_).transform.localScale = localizeTextScale.Instance.getScale(newScales4, ((Component)invalidType_).transform);
	}

	/// <summary>
	/// A non-empty slot list means the skill is set in a slot: the equip marker shows, the
	/// background is disabled and the new marker shrinks to zero. An empty list on an item that
	/// isn't locked re-enables the background, hides the equip marker and restores the new marker.
	/// A locked item with an empty list only gets the final scale reset. A null list throws at
	/// Count.
	/// </summary>
	public void changeSlotCondition(List<int> skillSetSlotIndexList)
	{
		setSlotText_.Text = string.Empty;
		if (0 < skillSetSlotIndexList.Count)
		{
			((Component)equip_).gameObject.SetActive(true);
			if (skillData_.timeLevel_.RestSec > 0.0)
			{
				equipBg_.Color = powerupColor_;
			}
			bgButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			// Scaling to zero hides the marker but keeps the active flag setup chose, so restoring
			// the scale brings it back.
			newMarker_.transform.localScale = Vector3.zero;
		}
		else if (state_ != eSTATE.eLock)
		{
			HudRoot.SetUIBtnControlStateByDisabledGrayColorNotChild(bgButton_, UIButton.CONTROL_STATE.NORMAL);
			((Component)equip_).gameObject.SetActive(false);
			if (skillData_.timeLevel_.RestSec > 0.0)
			{
				bgButton_.Color = powerupColor_;
			}
			newMarker_.transform.localScale = Vector3.one;
		}
		((Component)bgButton_).gameObject.transform.localScale = Vector3.one;
	}

	private void pressPowerupButton()
	{
		if (powerupCallback_ != null)
		{
			soundPlayer_.sePlay("nt_sys_000");
			powerupCallback_(this, skillData_);
		}
	}

	private void pressShortcutButton()
	{
		if (powerupShotCutCallback_ != null)
		{
			powerupShotCutCallback_(this, skillData_);
		}
	}

	private void pressCancelButton()
	{
		if (powerupCancelCallback_ != null)
		{
			soundPlayer_.sePlay("nt_sys_001");
			// Disabled so it can't be tapped twice. activatePowerUpButton re-enables it while an
			// upgrade is still running.
			cancelButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			powerupCancelCallback_(this, skillData_);
		}
	}

	/// <summary>
	/// Locked items are skipped entirely, so their layout never changes after setup.
	/// </summary>
	private void Update()
	{
		if (state_ != eSTATE.eLock)
		{
			if (skillData_.timeLevel_.IsNowUpgrading)
			{
				// An empty text means the upgrading layout isn't shown yet, so the widget switch
				// runs once, on the first upgrading frame. Every upgrading frame then refreshes
				// the gem cost and the remaining-time text, which also makes the text non-empty.
				if (powerupTime_.text.Length == 0)
				{
					((Component)shortcutButton_).gameObject.SetActive(true);
					((Component)cancelButton_).gameObject.SetActive(true);
					shortcutCost_.SetActive(true);
					bgButton_.Color = powerupColor_;
					((Component)desc_).gameObject.SetActive(false);
					if (((Component)equip_).gameObject.activeSelf)
					{
						equipBg_.Color = powerupColor_;
					}
				}
				shortcutCostValue_.Text = StringUtil.ToSeparatorString(skillData_.timeLevel_.GemForCutTime);
				powerupTime_.Text = msgTable_.getMessage("SystemMsg_AnimaNextLvText") + formatter_.formatTimeSpan_DH_to_S(skillData_.timeLevel_.RestSec, true, true);
			}
			else if (powerupTime_.text.Length > 0)
			{
				if (((Component)equip_).gameObject.activeSelf)
				{
					equipBg_.Color = Color.white;
				}
				powerupTime_.Text = string.Empty;
				bgButton_.Color = Color.white;
				((Component)shortcutButton_).gameObject.SetActive(false);
				((Component)cancelButton_).gameObject.SetActive(false);
				shortcutCost_.SetActive(false);
				((Component)desc_).gameObject.SetActive(true);
			}
			// Checked again each frame because IsNowUpgrading can change between frames.
			setInvalidBossInfo(skillData_);
		}
	}

	/// <summary>
	/// When no upgrade is running, the power-up button is shown only if powerupButtonEnable_ is
	/// true and no time remains. Its state is then NORMAL when active is true and DISABLED
	/// otherwise. During an upgrade, cancel is re-enabled and the power-up button is hidden.
	/// </summary>
	public void activatePowerUpButton(bool active)
	{
		UIButton.CONTROL_STATE cONTROL_STATE = UIButton.CONTROL_STATE.NORMAL;
		if (!skillData_.timeLevel_.IsNowUpgrading)
		{
			if (powerupButtonEnable_ && skillData_.timeLevel_.RestSec <= 0.0)
			{
				((Component)powerupButton_).gameObject.SetActive(true);
			}
			cONTROL_STATE = ((!active) ? UIButton.CONTROL_STATE.DISABLED : UIButton.CONTROL_STATE.NORMAL);
		}
		else
		{
			cancelButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			((Component)powerupButton_).gameObject.SetActive(false);
		}
		Dragon_skillTableAccessor instance = Singleton<Dragon_skillTableAccessor>.Instance;
		SkillTableAccessor instance2 = Singleton<SkillTableAccessor>.Instance;
		string skillId = instance.getSkillId(skillData_.idName_);
		if (instance2.getMaxLv(skillId) <= skillData_.lvNum_ || isRelationSkill_)
		{
			// Overrides the DISABLED state chosen above, so a max-level or relation skill's button
			// stays NORMAL whatever active is.
			cONTROL_STATE = UIButton.CONTROL_STATE.NORMAL;
			powerupButton_.Text = msgTable_.getMessage("SystemMsg_PowerupButton2");
		}
		else
		{
			powerupButton_.Text = msgTable_.getMessage("SystemMsg_PowerupButton");
		}
		powerupButton_.SetControlState(cONTROL_STATE);
	}

	/// <summary>
	/// The boss-unusable notice shows only for a skill flagged isInvalidBoss_ that is neither
	/// locked nor upgrading.
	/// </summary>
	private void setInvalidBossInfo(DragonDataContainer.Data.SkillData skillData)
	{
		if (skillData.isInvalidBoss_ && !skillData.bLock_ && !skillData.timeLevel_.IsNowUpgrading)
		{
			invalidBossRoot_.SetActive(true);
		}
		else
		{
			invalidBossRoot_.SetActive(false);
		}
	}
}
