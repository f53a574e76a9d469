/*
 * Fills a monster status panel from a summonMonsterStatus. One setStatus overload shows plain
 * values, and the other shows each value next to its change from a previous status. Both overloads
 * run init first and then assign msgTable_, which setText and setSkill read, so public setText
 * calls that resolve message ids need a setStatus call before them. setCircles sets up two page
 * indicators and a snap delegate that keeps nowIndex_ and the arrow buttons in step with the
 * scroll list. The push buttons then scroll from nowIndex_. changeColorComparisonState only has an
 * effect after setStatus, because every setText call turns its text white again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SummonMonsterStatusView : MonoBehaviour {
	private const float BgSpaceWidth_g = 12f;
	/// <summary>
	/// Local x offset of the cloned second page indicator from the first one.
	/// </summary>
	private const float pageObjectDistance = 16f;
	[SerializeField] private SpriteText name_;
	[SerializeField] private SpriteText rare_;
	[SerializeField] private SpriteText unit_;
	[SerializeField] private SpriteText levl_;
	[SerializeField] private SpriteText exp_;
	[SerializeField] private SpriteText cost_;
	[SerializeField] private SpriteText hp_;
	[SerializeField] private SpriteText atk_;
	[SerializeField] private SpriteText moveType_;
	[SerializeField] private SpriteText speed_;
	[SerializeField] private SpriteText range_;
	[SerializeField] private SpriteText atkType_;
	[SerializeField] private SpriteText targetInfo_;
	/// <summary>
	/// Used only as a size reference: init hides it, and setText scales each non-empty text to fit
	/// it.
	/// </summary>
	[SerializeField] private UIButton stateWidthMax_;
	/// <summary>
	/// Holds the three texts on the second scroll page, which only the first setStatus overload
	/// fills, and only when isEvo is false.
	/// </summary>
	[SerializeField] private NextPage nextPage_;
	[SerializeField] private SpriteText attackInterval_;
	[SerializeField] private SpriteText dps_;
	[SerializeField] private SpriteText skill_;
	[SerializeField] private SpriteText skillLevel_;
	[SerializeField] private SpriteText skillLevelTitle_;
	[SerializeField] private SpriteText skillDesc_;
	[SerializeField] private ProgressGaugeBase expbar_;
	[SerializeField] private utilityObject elementSprite_;
	[SerializeField] private SpriteText element_;
	[SerializeField] private GameObject rareSpriteRoot_;
	public SpriteText flavor_;
	[SerializeField] private GameObject skillMask_;
	[SerializeField] private PackedSprite pageSprite_;
	[SerializeField] private UIScrollList statusScrollList_;
	/// <summary>
	/// arrows_[0] is shown only when the page is not 0, and arrows_[1] only when it is 0.
	/// </summary>
	[SerializeField] private UIButton[] arrows_;
	[SerializeField] private UIButton skillDetailButton_;
	[SerializeField] private GameObject subDetailTargetPos_;

	/// <summary>
	/// Assigned at the start of each setStatus call, right after init.
	/// </summary>
	private MessageTableAccessor msgTable_;
	/// <summary>
	/// Created once by init and reused afterwards; it stays null when rareSpriteRoot_ is unset, and
	/// then setRaritySprite does nothing.
	/// </summary>
	private PackedSprite rareSprite_;
	/// <summary>
	/// Replaced with a new controller each time setSkill enables the skill detail button.
	/// </summary>
	private SummonMonsterSubDetailController subDetailCtrl_;
	private List<PackedSprite> pageSprites_ = null;
	/// <summary>
	/// Current scroll page: the snap delegate sets it to the snapped item, and the push buttons
	/// change it before scrolling.
	/// </summary>
	private int nowIndex_ = 0;

	[Serializable]
	private class NextPage {
		[SerializeField] private SpriteText favoriteText_;
		[SerializeField] private SpriteText specialATK_DPS_;
		[SerializeField] private SpriteText chara_Feature_;

		public SpriteText FavoriteText {
			get { return favoriteText_; }
		}

		public SpriteText SpecialATK_DPS {
			get { return specialATK_DPS_; }
		}

		public SpriteText Chara_Feature_ {
			get { return chara_Feature_; }
		}
	}

	/// <summary>
	/// Loads the rarity sprite only while rareSprite_ is null, so repeated calls reuse it. Every
	/// call blanks skillLevelTitle_, which setLearnSkillLevel fills again, and hides
	/// stateWidthMax_.
	/// </summary>
	private void init() {
		if (null == rareSprite_ && null != rareSpriteRoot_) {
			string languageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			// The prefab comes from the asset for the current language, so the rarity art follows
			// the display language.
			GameObject asset = SceneResources.load<GameObject>(languageAssetName, "summonMonsterRareSprite");
			GameObject gameObject = (GameObject)Instantiate(asset);
			gameObject.transform.parent = rareSpriteRoot_.transform;
			// Placed at the root's origin after reparenting, so it sits exactly on
			// rareSpriteRoot_.
			gameObject.transform.localPosition = Vector3.zero;
			rareSprite_ = gameObject.GetComponent<PackedSprite>();
		}
		if (null != skillLevelTitle_) {
			skillLevelTitle_.Text = string.Empty;
		}
		if (null != stateWidthMax_) {
			stateWidthMax_.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Shows str as given. A null or empty str becomes noneText ("----") and is not scaled. If the
	/// text's parent has a UIButton with its own spriteText and parentMsgId is non-null, that
	/// button's label becomes the caption message, scaled with 8f. The text must have a parent
	/// transform. A call with three string arguments binds to this overload rather than the params
	/// one, since it matches without expanding params.
	/// </summary>
	public void setText(SpriteText text, string str, string parentMsgId) {
		if (text == null) {
			return;
		}
		// Resetting to white removes any orange left by changeColorComparisonState.
		text.Color = Color.white;
		if (str == null || str.Length == 0) {
			text.Text = noneText;
		} else {
			text.Text = str;
			if (stateWidthMax_ != null) {
				localizeTextScale.Instance.scalingTextToButton(stateWidthMax_, text);
			}
		}
		UIButton component = text.transform.parent.GetComponent<UIButton>();
		if (component != null && component.spriteText != null && parentMsgId != null) {
			component.Text = msgTable_.getMessage(parentMsgId);
			localizeTextScale.Instance.scalingTextToButton(component, 8f);
		}
	}

	/// <summary>
	/// Here format is a message id: it is looked up in msgTable_ and then filled with args.
	/// parentMsgId comes second, unlike in the other overload. For example, (hp_, "SystemMsg_Hp",
	/// "WindowMsg_HpParam", 1200) formats the WindowMsg_HpParam message with 1200 and captions the
	/// parent with SystemMsg_Hp.
	/// </summary>
	public void setText(SpriteText text, string parentMsgId, string format, params object[] args) {
		if (text == null) {
			return;
		}
		text.Color = Color.white;
		if (format == null || format.Length == 0) {
			text.Text = noneText;
		} else {
			text.Text = StringUtil.format(msgTable_.getMessage(format), args);
			if (stateWidthMax_ != null) {
				localizeTextScale.Instance.scalingTextToButton(stateWidthMax_, text);
			}
		}
		UIButton component = text.transform.parent.GetComponent<UIButton>();
		if (component != null && component.spriteText != null && parentMsgId != null) {
			component.Text = msgTable_.getMessage(parentMsgId);
		}
		localizeTextScale.Instance.scalingTextToButton(component, 8f);
	}

	/// <summary>
	/// The scene sprite becomes indicator 0 and a clone becomes indicator 1 under the same parent.
	/// Indicator 0 plays animation 0 and the arrows are set for page 0. The delegate's loop count
	/// of 2 matches the two sprites.
	/// </summary>
	private void setCircles() {
		pageSprites_ = new List<PackedSprite>();
		pageSprites_.Add(pageSprite_);
		PackedSprite packedSprite = Instantiate<PackedSprite>(pageSprite_);
		packedSprite.transform.parent = pageSprite_.transform.parent;
		// Vector3.right * 16 puts the clone at local x = 16.
		packedSprite.transform.localPosition = Vector3.right * pageObjectDistance;
		pageSprites_.Add(packedSprite);
		pageSprites_[0].PlayAnim(0);
		arrows_[0].gameObject.SetActive(false);
		arrows_[1].gameObject.SetActive(true);
		// Snapping to item 1 plays animation 1 on indicator 0 and animation 0 on indicator 1, sets
		// nowIndex_ to 1, shows arrows_[0] and hides arrows_[1]. Inactive indicators are left
		// alone.
		statusScrollList_.AddItemSnappedDelegate(delegate(IUIListObject item) {
			for (int j = 0; j < 2; j++) {
				if (pageSprites_[j].gameObject.activeSelf) {
					if (item.Index == j) {
						pageSprites_[j].PlayAnim(0);
					} else {
						pageSprites_[j].PlayAnim(1);
					}
				}
			}
			nowIndex_ = item.Index;
			if (nowIndex_ == 0) {
				arrows_[0].gameObject.SetActive(false);
				arrows_[1].gameObject.SetActive(true);
			} else {
				arrows_[0].gameObject.SetActive(true);
				arrows_[1].gameObject.SetActive(false);
			}
		});
	}

	/// <summary>
	/// A null status leaves the panel unchanged. isEvo true skips the page indicators and the three
	/// second-page texts.
	/// </summary>
	public void setStatus(summonMonsterStatus status,SummonMonsterSubDetailController.Disp disp, bool isEvo = false) {
		if (status == null) {
			return;
		}
		init();
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
		MonsterBaseStatusContainer monsterBaseStatusContainer = MonsterBaseStatusContainer.createMonsterStatusTextContainer(status);
		if (!isEvo) {
			setCircles();
			setText(nextPage_.FavoriteText, monsterBaseStatusContainer.targetType_, "SystemMsg_ATK_Target");
			// The message id comes from the monster table, is resolved here and is passed to
			// setText as literal text.
			setText(nextPage_.SpecialATK_DPS, msgTable_.getMessage(instance.getAtk_defMsg(status.MonsterId)), "SystemMsg_SpecialATK_DEF");
			setText(nextPage_.Chara_Feature_, msgTable_.getMessage(instance.getOtherMsg(status.MonsterId)), "SystemMsg_Chara_Feature");
			// Gives five language codes a scale of 0.58; the scale getScale returns is then
			// assigned to each of the three second-page texts.
			localizeTextScale.LangScale[] array = new localizeTextScale.LangScale[]
			{
				new localizeTextScale.LangScale("cs", 0.58f),
				new localizeTextScale.LangScale("ct", 0.58f),
				new localizeTextScale.LangScale("de", 0.58f),
				new localizeTextScale.LangScale("fr", 0.58f),
				new localizeTextScale.LangScale("es", 0.58f)
			};
			nextPage_.FavoriteText.transform.localScale = localizeTextScale.Instance.getScale(array, nextPage_.FavoriteText.transform);
			nextPage_.SpecialATK_DPS.transform.localScale = localizeTextScale.Instance.getScale(array, nextPage_.SpecialATK_DPS.transform);
			nextPage_.Chara_Feature_.transform.localScale = localizeTextScale.Instance.getScale(array, nextPage_.Chara_Feature_.transform);
		}
		setText(name_, monsterBaseStatusContainer.name_, null);
		// The rarity message id is built by appending the number: rarity 3 gives
		// "SystemMsg_Rare3".
		setText(rare_, msgTable_.getMessage("SystemMsg_Rare" + instance.getRare(status.MonsterId)), "SystemMsg_RareType");
		setRaritySprite(instance.getRare(status.MonsterId));
		setText(unit_, "SystemMsg_Unit", "WindowMsg_Unit", new object[]
		{
			monsterBaseStatusContainer.unit_
		});
		setText(levl_, "SystemMsg_Level", "WindowMsg_Level", new object[]
		{
			monsterBaseStatusContainer.getlvFormatText(status.Level)
		});
		setText(hp_, "SystemMsg_Hp", "WindowMsg_HpParam", new object[]
		{
			(int)status.HpL
		});
		// A negative Atk switches the labels to the heal and HPS ids and negates the values so
		// they show as positive: an Atk of -50 shows 50 under the SystemMsg_Heal caption.
		if (status.Atk < 0) {
			setText(atk_, "SystemMsg_Heal", "WindowMsg_AtkParam", new object[]
			{
				-status.Atk
			});
			setText(attackInterval_, "SystemMsg_HealInterval", "WindowMsg_AtkInterval", new object[]
			{
				status.AttackInterval
			});
			setText(dps_, "SystemMsg_HPS", "WindowMsg_DPS", new object[]
			{
				-status.DPS
			});
		} else {
			setText(atk_, "SystemMsg_Atk", "WindowMsg_AtkParam", new object[]
			{
				status.Atk
			});
			setText(attackInterval_, "SystemMsg_AttackInterval", "WindowMsg_AtkInterval", new object[]
			{
				status.AttackInterval
			});
			setText(dps_, "SystemMsg_DPS", "WindowMsg_DPS", new object[]
			{
				status.DPS
			});
		}
		setText(speed_, "SystemMsg_Speed", "WindowMsg_Speed", new object[]
		{
			status.Speed
		});
		setText(range_, "SystemMsg_AtkRange", "WindowMsg_AtkRangeParam", new object[]
		{
			status.Range
		});
		setText(cost_, "SystemMsg_Cost", "WindowMsg_CostParam", new object[]
		{
			status.CostPvp
		});
		setText(targetInfo_, monsterBaseStatusContainer.targetRange_, "SystemMsg_AttackTarget");
		setText(moveType_, monsterBaseStatusContainer.moveType_, "SystemMsg_MoveType");
		setText(atkType_, monsterBaseStatusContainer.atkType_, "SystemMsg_AttackType");
		setSkill(status, disp);
		// Only types[0] decides the element. A null container clears the icon animation, and its
		// empty string becomes "----" in setText.
		MonsterBaseStatusContainer.ElementDataNameContainer elementSpriteNameContainer = MonsterBaseStatusContainer.getElementSpriteNameContainer(status.types[0]);
		if (elementSpriteNameContainer == null) {
			if (elementSprite_ != null) {
				elementSprite_.AnimName = string.Empty;
			}
			setText(element_, string.Empty, null);
		} else {
			if (elementSprite_ != null) {
				elementSprite_.AnimName = elementSpriteNameContainer.elementIconSpriteAnimNamet_;
			}
			setText(element_, elementSpriteNameContainer.elementNameText_, "SystemMsg_ElementType");
		}
		// In languages that need automatic line breaks, the flavor text is wrapped by byte count
		// using FlavorWrapLength from the defines table; a value of zero or less falls back to 38.
		if (!HudUtil.isAutoNewLineForMonsterDetail(ServiceLocator<Configs>.Instance.DispLanguage)) {
			setText(flavor_, monsterBaseStatusContainer.flavor_, null);
		} else {
			string text = monsterBaseStatusContainer.flavor_;
			int num = Singleton<DefinesTableAccessor>.Instance.getValueInt("FlavorWrapLength");
			if (num <= 0) {
				num = 38;
			}
			text = StringUtil.GetWraptextByByte(text, num, -1);
			setText(flavor_, text, null);
		}
	}

	/// <summary>
	/// With no skills, the texts get " " instead of "----", because setText replaces only null or
	/// empty strings, and the level display is hidden. Otherwise the monster's first table skill is
	/// compared with emptyText. The status skill id counts as learned when it is greater than 0 and
	/// StringSaver returns something other than "empty". An unlearned skill shows the level needed
	/// to learn it, and a learned one hides the level and sets flag.
	/// </summary>
	private void setSkill(summonMonsterStatus status,SummonMonsterSubDetailController.Disp disp) {
		SkillTableAccessor instance = Singleton<SkillTableAccessor>.Instance;
		if (status.Skills == null || status.Skills.Length == 0) {
			setText(skill_, " ", "SystemMsg_Skill");
			setText(skillDesc_, " ", null);
			setLearnSkillLevel(-1);
		} else {
			summonMonsterStatus.Skill skill = status.Skills[0];
			string value = Singleton<MonsterTableAccessor>.Instance.getSkill(status.MonsterId)[0].ToString();
			string text = emptyText;
			if (skill.skillId__ > 0) {
				text = Singleton<StringSaver>.Instance.find(skill.skillId__);
			}
			bool flag = false;
			if (value == emptyText) {
				setText(skill_, msgTable_.getMessage("SystemMsg_NonSkill"), "SystemMsg_Skill");
				setText(skillDesc_, " ", null);
				setLearnSkillLevel(-1);
			} else {
				setText(skill_, msgTable_.getMessage(instance.getNameId(value)), "SystemMsg_Skill");
				setText(skillDesc_, msgTable_.getMessage(instance.getExplainId(value)), null);
				if (text == emptyText) {
					setLearnSkillLevel(Singleton<MonsterTableAccessor>.Instance.getSkill_get_lv(status.MonsterId));
				} else {
					setLearnSkillLevel(-1);
					flag = true;
				}
			}
			// The detail button stays visible only for a learned skill whose getType is not None.
			// Its controller is created under this transform, set up and hidden, and the button's
			// delegate then shows it.
			if (null != skillDetailButton_) {
				SummonMonsterSubDetailController.Type type_ = SummonMonsterSubDetailController.getType(status);
				if (!flag || type_ == SummonMonsterSubDetailController.Type.None) {
					skillDetailButton_.gameObject.SetActive(false);
				} else {
					skillDetailButton_.Text = this.msgTable_.getMessage("SystemMsg_ChrSkillDetailBtn");
					this.subDetailCtrl_ = new SummonMonsterSubDetailController();
					this.subDetailCtrl_.create(base.transform, -10f);
					this.subDetailCtrl_.setup(status, skillDetailButton_.transform, subDetailTargetPos_.transform.position, disp);
					this.subDetailCtrl_.hide();
					HudUtil.setButtonDelegate(skillDetailButton_, "nt_sys_000", delegate {
						this.subDetailCtrl_.show();
					}, false);
				}
			}
		}
	}

	/// <summary>
	/// A negative level hides the level display by moving its parent and skillMask_ 10000 units
	/// along z instead of deactivating them; each negative call adds another 10000. The title text
	/// is filled in either case.
	/// </summary>
	private void setLearnSkillLevel(int learnLevel) {
		if (skillLevel_ == null) {
			return;
		}
		if (learnLevel < 0) {
			skillLevel_.transform.parent.localPosition += Vector3.forward * 10000f;
			skillMask_.transform.localPosition += Vector3.forward * 10000f;
		} else {
			setText(skillLevel_, StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue"), new object[]
			{
				learnLevel
			}), "SystemMsg_GetSkillLv");
		}
		if (null != skillLevelTitle_) {
			skillLevelTitle_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_get_skill_level_text");
		}
	}

	/// <summary>
	/// The formats take two values: the current value and its difference from prevStatus.
	/// prevStatus must be non-null. isPowerUp skips the page indicators. The skill section uses the
	/// (status, disp) setSkill.
	/// </summary>
	public void setStatus(summonMonsterStatus status, summonMonsterStatus prevStatus,SummonMonsterSubDetailController.Disp disp, bool isPowerUp = false) {
		if (status == null) {
			return;
		}
		init();
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		MonsterTableAccessor instance = Singleton<MonsterTableAccessor>.Instance;
		MonsterBaseStatusContainer monsterBaseStatusContainer = MonsterBaseStatusContainer.createMonsterStatusTextContainer(status);
		if (!isPowerUp) {
			setCircles();
		}
		setText(name_, monsterBaseStatusContainer.name_, null);
		setText(rare_, msgTable_.getMessage("SystemMsg_Rare" + instance.getRare(status.MonsterId)), "SystemMsg_RareType");
		setRaritySprite(instance.getRare(status.MonsterId));
		setText(unit_, "SystemMsg_Unit", "WindowMsg_UPG_Unit", new object[]
		{
			monsterBaseStatusContainer.unit_,
			status.Unit - prevStatus.Unit
		});
		setText(levl_, "SystemMsg_Level", "WindowMsg_UPG_Level", new object[]
		{
			monsterBaseStatusContainer.getlvFormatText(status.Level),
			status.Level - prevStatus.Level
		});
		setText(hp_, "SystemMsg_Hp", "WindowMsg_UPG_HpParam", new object[]
		{
			(int)status.HpL,
			(int)(status.HpL - prevStatus.HpL)
		});
		if (status.Atk < 0) {
			// For healers, the difference is prev minus current: Atk going from -50 to -80 shows
			// 80 with a change of 30.
			setText(atk_, "SystemMsg_Heal", "WindowMsg_UPG_AtkParam", new object[]
			{
				-status.Atk,
				prevStatus.Atk - status.Atk
			});
			setText(attackInterval_, "SystemMsg_HealInterval", "WindowMsg_UPG_AtkInterval", new object[]
			{
				status.AttackInterval,
				status.AttackInterval - prevStatus.AttackInterval
			});
			// DPS is negated the same way, so a healer's larger healing shows as a positive
			// change.
			setText(dps_, "SystemMsg_HPS", "WindowMsg_UPG_DPS", new object[]
			{
				-status.DPS,
				-(status.DPS - prevStatus.DPS)
			});
		} else {
			setText(atk_, "SystemMsg_Atk", "WindowMsg_UPG_AtkParam", new object[]
			{
				status.Atk,
				status.Atk - prevStatus.Atk
			});
			setText(attackInterval_, "SystemMsg_AttackInterval", "WindowMsg_UPG_AtkInterval", new object[]
			{
				status.AttackInterval,
				status.AttackInterval - prevStatus.AttackInterval
			});
			setText(dps_, "SystemMsg_DPS", "WindowMsg_UPG_DPS", new object[]
			{
				status.DPS,
				status.DPS - prevStatus.DPS
			});
		}
		setText(speed_, "SystemMsg_Speed", "WindowMsg_UPG_Speed", new object[]
		{
			status.Speed,
			status.Speed - prevStatus.Speed
		});
		setText(range_, "SystemMsg_AtkRange", "WindowMsg_UPG_AtkRangeParam", new object[]
		{
			status.Range,
			status.Range - prevStatus.Range
		});
		string expFormatText = monsterBaseStatusContainer.getExpFormatText(status.Exp, status.Level);
		setText(exp_, "SystemMsg_Exp", "WindowMsg_UPG_Exp", new object[]
		{
			expFormatText,
			StringUtil.ToSeparatorString(status.Exp - prevStatus.Exp)
		});
		if (expbar_ != null) {
			// The span of the current level is Exp + NextExp - LevelBaseExp, and the fill rate is
			// 1 - NextExp / span. For example, Exp 150, NextExp 50 and LevelBaseExp 100 give a
			// span of 100 and a rate of 0.5.
			int bottomExp_ = status.Exp + status.NextExp - status.LevelBaseExp;
			expbar_.Rate = 1f - (float)status.NextExp / (float)bottomExp_;
		}
		setSkill(status, disp);
		MonsterBaseStatusContainer.ElementDataNameContainer elementSpriteNameContainer = MonsterBaseStatusContainer.getElementSpriteNameContainer(status.types[0]);
		if (elementSpriteNameContainer == null) {
			if (elementSprite_ != null) {
				elementSprite_.AnimName = string.Empty;
			}
			setText(element_, string.Empty, null);
		} else {
			if (elementSprite_ != null) {
				elementSprite_.AnimName = elementSpriteNameContainer.elementIconSpriteAnimNamet_;
			}
			setText(element_, elementSpriteNameContainer.elementNameText_, "SystemMsg_ElementType");
		}
		// The attack type comes from prevStatus.MonsterId, and an empty id shows as "----".
		string attackType = instance.getAttackType(prevStatus.MonsterId);
		setText(atkType_, (!string.IsNullOrEmpty(attackType)) ? msgTable_.getMessage(attackType) : string.Empty, "SystemMsg_AttackType");
	}

	/// <summary>
	/// Null Skills blanks the skill texts to "----". An empty array shows NonSkill and leaves
	/// skillDesc_ as it was. A skill id of 0 or less also shows NonSkill. When the skill name id is
	/// empty, the name shows NonSkill but the level is still shown.
	/// </summary>
	private void setSkill(summonMonsterStatus status, summonMonsterStatus prevStatus) {
		if (status.Skills == null) {
			setText(skill_, string.Empty, "SystemMsg_Skill");
			setText(skillLevel_, string.Empty, null);
			setText(skillDesc_, string.Empty, null);
			return;
		}
		if (status.Skills.Length == 0) {
			setText(skill_, msgTable_.getMessage("SystemMsg_NonSkill"), "SystemMsg_Skill");
			setText(skillLevel_, string.Empty, null);
		} else {
			summonMonsterStatus.Skill skill = status.Skills[0];
			if (skill.skillId__ <= 0) {
				setText(skill_, msgTable_.getMessage("SystemMsg_NonSkill"), "SystemMsg_Skill");
				setText(skillLevel_, string.Empty, null);
				setText(skillDesc_, string.Empty, null);
			} else {
				SkillTableAccessor instance = Singleton<SkillTableAccessor>.Instance;
				string skill_id = Singleton<StringSaver>.Instance.find(skill.skillId__);
				string nameId = instance.getNameId(skill_id);
				if (nameId == null || nameId.Length == 0) {
					setText(skill_, msgTable_.getMessage("SystemMsg_NonSkill"), "SystemMsg_Skill");
					setText(skillDesc_, string.Empty, null);
				} else {
					setText(skill_, msgTable_.getMessage(instance.getNameId(skill_id)), "SystemMsg_Skill");
					setText(skillDesc_, msgTable_.getMessage(instance.getExplainId(skill_id)), null);
				}
				// The level uses two values: the current skill level and its change from
				// prevStatus.Skills[0], so prevStatus must have at least one skill.
				setText(skillLevel_, null, "WindowMsg_UPG_SkillLv", new object[]
				{
					skill.level_,
					skill.level_ - prevStatus.Skills[0].level_
				});
			}
		}
	}

	/// <summary>
	/// Turns orange every field whose underlying value differs between x and y. It never resets
	/// colours itself; both setText overloads reset to white.
	/// </summary>
	public void changeColorComparisonState(summonMonsterStatus x, summonMonsterStatus y) {
		if (x.attackType != y.attackType && atkType_ != null) {
			atkType_.Color = ColorTmp.Orange_;
		}
		// targetInfo_ is compared through the base damage range, and FavoriteText through
		// targetType.
		if (x.DamageParameter.base_.range_ != y.DamageParameter.base_.range_ && targetInfo_ != null) {
			targetInfo_.Color = ColorTmp.Orange_;
		}
		if (x.MoveAir != y.MoveAir && moveType_ != null) {
			moveType_.Color = ColorTmp.Orange_;
		}
		if (x.targetType != y.targetType && nextPage_.FavoriteText != null) {
			nextPage_.FavoriteText.Color = ColorTmp.Orange_;
		}
	}

	/// <summary>
	/// The index is decremented before scrolling over 0.2 s. The snap delegate later overwrites
	/// nowIndex_ with the item actually reached.
	/// </summary>
	private void pushLeftButton() {
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		statusScrollList_.ScrollToItem(--nowIndex_, 0.2f);
	}

	private void pushRightButton() {
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		statusScrollList_.ScrollToItem(++nowIndex_, 0.2f);
	}

	/// <summary>
	/// Frames are zero-based within animation 0: rarity 1 plays frame 0, and rarity 5 plays frame
	/// 4.
	/// </summary>
	private void setRaritySprite(int rarity) {
		if (null != rareSprite_) {
			int animNo = 0;
			int frame = rarity - 1;
			rareSprite_.PlayAnim(animNo, frame);
		}
	}

	/// <summary>
	/// noneText replaces null or empty input in both setText overloads.
	/// </summary>
	private string noneText = "----";
	/// <summary>
	/// Sentinel string that setSkill compares skill ids against to tell a missing or unlearned
	/// skill.
	/// </summary>
	private string emptyText = "empty";
}
