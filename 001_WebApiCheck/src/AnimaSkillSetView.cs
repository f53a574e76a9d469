/*
 * Shows one anima's skill sets as pages in a horizontal scroll list, with page dots, a colored set
 * name and arrow buttons that wrap around. Awake creates one slot object and one page dot per
 * skill set, plus a ViewData that remembers, per anima id, which set was last viewed. Start adds
 * the slots to the scroll list and wires the arrows. UpdateSkillIcon assigns the anima and
 * rebuilds the list when its slot count changes. Arrow presses and scroll snaps both go through
 * change and then store the viewed set, and skill edits refresh one set's slots and queue a server
 * request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AnimaSkillSetView : MonoBehaviour
{
	private enum TurningSkillSet
	{
		Prev,
		Next
	}

	public enum SkillKind
	{
		Active,
		Passive
	}

	public enum Mode
	{
		EditSkill,
		SelectSkillSet
	}

	/// <summary>
	/// Per-view state: the anima being shown, a base anima with its set id, the mode, the name of
	/// the last pressed skill button, and a map from anima id to the last viewed skill set index.
	/// </summary>
	private class ViewData
	{
		public string SelectSkillObjectName = string.Empty;

		public int prevSlotCnt;

		public string BaseAnima;

		public int BaseAnimaSkillSetId;

		public Mode mode;

		private Dictionary<string, int> viewingSkillSetNo;

		public DragonDataContainer.Data AnimaData
		{
			get;
			set;
		}

		public ViewData(string baseAnima, int skillSetId)
		{
			BaseAnima = baseAnima;
			BaseAnimaSkillSetId = skillSetId;
			viewingSkillSetNo = new Dictionary<string, int>();
			viewingSkillSetNo.Add(baseAnima, skillSetId);
			mode = Mode.EditSkill;
		}

		/// <summary>
		/// Reads the remembered set for the anima currently in AnimaData.
		/// </summary>
		public int getSkillSetId()
		{
			return getSkillSetId(GetAnimaId());
		}

		/// <summary>
		/// An unknown anima id is registered with set 0 on its first read, so the first read for a
		/// newly shown anima returns 0 and later reads return what SetLastViewSkillSetId stored.
		/// </summary>
		private int getSkillSetId(string animaId)
		{
			if (viewingSkillSetNo.ContainsKey(animaId))
			{
				return viewingSkillSetNo[animaId];
			}
			viewingSkillSetNo.Add(animaId, 0);
			return 0;
		}

		/// <summary>
		/// Only overwrites an existing entry; because getSkillSetId registers ids when it reads
		/// them, an earlier read lets this update take effect.
		/// </summary>
		public void SetLastViewSkillSetId(int skillSetId)
		{
			string animaId = GetAnimaId();
			if (viewingSkillSetNo.ContainsKey(animaId))
			{
				viewingSkillSetNo[GetAnimaId()] = skillSetId;
			}
		}

		/// <summary>
		/// Inserts or overwrites, so it works for animas that have never been shown.
		/// </summary>
		public void SetAnimaInfoForSelect(string animaId, int skillSetId)
		{
			if (viewingSkillSetNo.ContainsKey(animaId))
			{
				viewingSkillSetNo[animaId] = skillSetId;
			}
			else
			{
				viewingSkillSetNo.Add(animaId, skillSetId);
			}
		}

		public void SetBaseAnima(string animaId, int skillSetId)
		{
			BaseAnima = animaId;
			BaseAnimaSkillSetId = skillSetId;
		}

		/// <summary>
		/// Reads the id of the anima assigned through UpdateSkillIcon.
		/// </summary>
		public string GetAnimaId()
		{
			return AnimaData.id_;
		}
	}

	/// <summary>
	/// Local x spacing between neighbouring page dots.
	/// </summary>
	private const float pageObjectDistance = 16f;

	[SerializeField]
	private UIButton name_;

	[SerializeField]
	private UIButton rightArrow_;

	[SerializeField]
	private UIButton leftArrow_;

	[SerializeField]
	private PackedSprite pageSprite_;

	[SerializeField]
	private UIButton activeSkillBg_;

	[SerializeField]
	private SpriteText activeSkillText_;

	[SerializeField]
	private UIButton passiveSkillBg_;

	[SerializeField]
	private SpriteText passiveSkillText_;

	[SerializeField]
	public UIScrollList skillScrollList_;

	private List<PackedSprite> pageSprites_;

	private List<AnimaSkillSetSlots> skillSetSlots_;

	private ViewData viewData_;

	/// <summary>
	/// Header background colors used while the active or passive skill kind is shown.
	/// </summary>
	private Color32 activeSkillColor = new Color32(240, 167, 193, byte.MaxValue);

	private Color32 passiveSkillColor = new Color32(143, 204, 229, byte.MaxValue);

	private const int slotSpaceWidth = 10;

	public Action<DragonDataContainer.Data, HeroSkillBtn, int, bool> onPushBtnSkillFrame_;

	public Action setChangeSkillSet_;

	/// <summary>
	/// Number of skill sets, fixed in Awake; it sizes the slot list, the page dots and every loop
	/// over sets.
	/// </summary>
	private int skillSetCnt;

	/// <summary>
	/// Table maximum of slots per skill kind, used as the full-width reference when the list width
	/// is scaled.
	/// </summary>
	private int eachSkillMax;

	/// <summary>
	/// Full viewable width captured in Start, before createScrollList can shrink it.
	/// </summary>
	private float maxSlotViewableAreaX;

	/// <summary>
	/// Slot objects and dots are created here so that Start can add them to the list; ViewData
	/// starts with the dragon in use and its active set as both the base and the viewed entry.
	/// </summary>
	private void Awake()
	{
		DragonDataContainer instance = Singleton<DragonDataContainer>.Instance;
		skillSetCnt = DragonDataContainer.Data.GetSkillSetMax();
		eachSkillMax = (int)Singleton<DefinesTableAccessor>.Instance.getValue("SuppinAnimaEachSkillMax");
		makePageObject();
		createSkillSetIcons();
		viewData_ = new ViewData(instance.nowUseDragonId, instance.ActiveAnimaSkillSetId);
	}

	private void Start()
	{
		maxSlotViewableAreaX = skillScrollList_.viewableArea.x;
		for (int i = 0; i < skillSetCnt; i++)
		{
			skillScrollList_.AddItem(skillSetSlots_[i].GetComponent<UIListItemContainer>());
		}
		updateAllFocusActiveOff();
		setSkillSetBgColor(isActiveSkillVisible: true, isPassiveSkillVisible: true);
		HudUtil.setButtonDelegate(rightArrow_, "nt_sys_000", delegate
		{
			changeSkillSet(TurningSkillSet.Next);
		}, false);
		HudUtil.setButtonDelegate(leftArrow_, "nt_sys_000", delegate
		{
			changeSkillSet(TurningSkillSet.Prev);
		}, false);
		activeSkillBg_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ActiveSkill2");
		passiveSkillBg_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_PassiveSkill2");
		setScrollSnap();
	}

	/// <summary>
	/// AnimaData must be set first, because createScrollList and getSkillSetId read it; the
	/// remembered set for this anima (0 if it has not been viewed) is then applied.
	/// </summary>
	public void UpdateSkillIcon(DragonDataContainer.Data in_data)
	{
		viewData_.AnimaData = in_data;
		createScrollList();
		updateAllFocusActiveOff();
		change(viewData_.getSkillSetId());
	}

	public int GetViewingSkillSetId()
	{
		return viewData_.getSkillSetId();
	}

	public void SetAnimaInfoForSelect(string animaId, int setSkillId)
	{
		viewData_.SetAnimaInfoForSelect(animaId, setSkillId);
	}

	public void SetMode(Mode mode)
	{
		viewData_.mode = mode;
		// Every slot is switched to set-selection behavior, whichever mode is passed.
		for (int i = 0; i < skillSetSlots_.Count; i++)
		{
			skillSetSlots_[i].SetSelectSkillSetMode();
		}
	}

	private void setScrollSnap()
	{
		skillScrollList_.AddItemSnappedDelegate(delegate(IUIListObject item)
		{
			// A position beyond either end by more than 0.027 means a drag past the edge, and the
			// list wraps: dragging left of item 0 scrolls to the last item, and dragging right of
			// the last scrolls to item 0.
			if (skillScrollList_.ScrollPosition <= -0.027f)
			{
				skillScrollList_.ScrollListTo(0f);
				skillScrollList_.ScrollToItem(skillScrollList_.Count - 1, 0.1f);
			}
			else if (skillScrollList_.ScrollPosition >= 1.027f)
			{
				skillScrollList_.ScrollListTo(1f);
				skillScrollList_.ScrollToItem(0, 0.1f);
			}
			else
			{
				change(item.Index);
				if (setChangeSkillSet_ != null)
				{
					// Read before SetLastViewSkillSetId below, so focus is cleared on the set
					// being left.
					int previousSetId = viewData_.getSkillSetId();
					if (previousSetId != item.Index)
					{
						setChangeSkillSet_();
						updateAllFocusActiveOff(previousSetId);
					}
				}
				viewData_.SetLastViewSkillSetId(item.Index);
			}
		});
	}

	private void makePageObject()
	{
		pageSprites_ = new List<PackedSprite>();
		// Centers the dots around x = 0: with 5 sets x starts at -32, giving -32, -16, 0, 16, 32;
		// with 4 sets it starts at -24, giving -24, -8, 8, 24.
		float x = ((skillSetCnt % 2 != 0) ? ((float)(-16 * (skillSetCnt / 2))) : ((float)(-16 * (skillSetCnt / 2)) + 8f));
		for (int i = 0; i < skillSetCnt; i++)
		{
			if (i == 0)
			{
				// The serialized dot becomes the first one, and the rest are clones under the same
				// parent.
				pageSprite_.transform.localPosition = Vector3.right * x;
				pageSprites_.Add(pageSprite_);
				continue;
			}
			PackedSprite packedSprite = UnityEngine.Object.Instantiate(pageSprite_);
			packedSprite.transform.parent = pageSprite_.transform.parent;
			packedSprite.transform.localPosition = Vector3.right * (x + pageObjectDistance * (float)i);
			pageSprites_.Add(packedSprite);
		}
	}

	private void changeSkillSet(TurningSkillSet changeSkillSet)
	{
		// Wraps both ways: with 5 sets, Next from 4 gives 0 and Prev from 0 gives 4.
		int currentSetId = viewData_.getSkillSetId();
		int newSetId;
		switch (changeSkillSet)
		{
			case TurningSkillSet.Next:
				newSetId = currentSetId + 1;
				if (newSetId >= skillSetCnt)
				{
					newSetId = 0;
				}
				break;
			case TurningSkillSet.Prev:
				newSetId = currentSetId - 1;
				if (currentSetId - 1 < 0)
				{
					newSetId = skillSetCnt - 1;
				}
				break;
			default:
				newSetId = 0;
				break;
		}
		change(newSetId);
		if (setChangeSkillSet_ != null)
		{
			setChangeSkillSet_();
			if (currentSetId != newSetId)
			{
				updateAllFocusActiveOff(currentSetId);
			}
		}
		// A duration of 0 moves the list to the new set at once; the viewed set is stored after
		// that.
		skillScrollList_.ScrollToItem(newSetId, 0f);
		viewData_.SetLastViewSkillSetId(newSetId);
	}

	private void createSkillSetIcons()
	{
		skillSetSlots_ = new List<AnimaSkillSetSlots>();
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "animaSkillSetSlots");
		for (int i = 0; i < skillSetCnt; i++)
		{
			createSkillSetIcons(i, prefab);
		}
	}

	private void createSkillSetIcons(int index, GameObject prefab)
	{
		GameObject gameObject = UnityEngine.Object.Instantiate(prefab) as GameObject;
		gameObject.gameObject.transform.localPosition = Vector3.zero;
		// Each clone gets its index appended to the cleaned name, and pressSkillButton is passed
		// to the slot so that every skill button press reaches pushSkillFrame.
		gameObject.name = StringUtil.replaceClone(gameObject.name) + index;
		AnimaSkillSetSlots component = gameObject.GetComponent<AnimaSkillSetSlots>();
		component.create(index, pressSkillButton);
		skillSetSlots_.Add(component);
	}

	private void pressSkillButton(HeroSkillBtn btn)
	{
		pushSkillFrame(btn);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		InsertEventUIManager insertEventUIManager = Singleton<InsertEventUIManager>.Instance;
		insertEventUIManager.call("heroSkillSlotTap");
	}

	/// <summary>
	/// スキルセットのスクロールリストを初期設定
	/// </summary>
	public void createScrollList()
	{
		// Every set's buttons are refreshed with this anima's slot count, but the list itself is
		// cleared and rebuilt only when some slot shows a different count.
		List<DragonDataContainer.Data.SettingSkillDataFrame> aSkillDataFrameList_ = viewData_.AnimaData.aSkillDataFrameList_;
		int eachSkillMax = DeckDataWithAnima.GetEachSkillMax(viewData_.GetAnimaId());
		bool slotCountsMatch = true;
		for (int i = 0; i < skillSetCnt; i++)
		{
			slotCountsMatch &= skillSetSlots_[i].IsEqualViewSlotCnt(eachSkillMax);
			skillSetSlots_[i].SetupDataInHeroSkillBtn(aSkillDataFrameList_, eachSkillMax, viewData_.AnimaData.skillSetDatas[i]);
		}
		if (!slotCountsMatch)
		{
			// The kind labels are shown only when the anima's slot count differs from the table
			// maximum.
			setSkillKindLabel(eachSkillMax != this.eachSkillMax);
			if (skillScrollList_.Count > 0)
			{
				skillScrollList_.ClearList(false);
			}
			if (eachSkillMax == this.eachSkillMax)
			{
				skillScrollList_.viewableArea.x = maxSlotViewableAreaX;
			}
			else
			{
				// With a viewable width of 400, a table maximum of 5 and an anima count of 3, the
				// width becomes 400 * 3 / 5 + 10 = 250.
				skillScrollList_.viewableArea.x = maxSlotViewableAreaX * (float)eachSkillMax / (float)this.eachSkillMax + 10f;
			}
			for (int j = 0; j < skillSetCnt; j++)
			{
				skillSetSlots_[j].changeSlotCnt(eachSkillMax);
				// Slots are re-parented and positioned before being added back, so that
				// RepositionItems lays out the final layout.
				skillSetSlots_[j].setParentAllSlotsForInvisible();
				adjustSkillSlotPosition(SkillKind.Active, j);
				adjustSkillSlotPosition(SkillKind.Passive, j);
				skillScrollList_.AddItem(skillSetSlots_[j].GetComponent<UIListItemContainer>());
			}
			skillScrollList_.UpdateCamera();
			skillScrollList_.RepositionItems();
		}
		// Restores this anima's remembered set without animation.
		skillScrollList_.ScrollToItem(viewData_.getSkillSetId(), 0f);
	}

	/// <summary>
	/// HeroSkillBtn と DragonDataContainer を結び付けて。
	/// </summary>
	public void UpdateDisplaySkillBtn(int skillSetId)
	{
		List<DragonDataContainer.Data.SettingSkillDataFrame> aSkillDataFrameList_ = viewData_.AnimaData.aSkillDataFrameList_;
		int eachSkillMax = DeckDataWithAnima.GetEachSkillMax(viewData_.GetAnimaId());
		// Refreshes only the given set's buttons, using the current anima's slot count.
		skillSetSlots_[skillSetId].SetupDataInHeroSkillBtn(aSkillDataFrameList_, eachSkillMax, viewData_.AnimaData.skillSetDatas[skillSetId]);
	}

	/// <summary>
	/// Updates the label, the dots and the input masks only; callers store the viewed set in
	/// ViewData themselves.
	/// </summary>
	private void change(int skillSetId)
	{
		setName(skillSetId);
		setPageObject(skillSetId);
		setSkillSetMaskInput(skillSetId);
	}

	private void setSkillSetMaskInput(int skillSetId)
	{
		for (int i = 0; i < skillSetCnt; i++)
		{
			// Passes true for every set except the one shown.
			skillSetSlots_[i].setActiveMaskInput(skillSetId != i);
		}
	}

	private void adjustSkillSlotPosition(SkillKind kind, int skillSetIndex)
	{
		// For animas where IsSuppin holds, skill i goes to slot i. Otherwise slots 0 and 4 are
		// disabled and skills shift by one: slot 1 gets skill 0, slot 2 skill 1, and slot 3 skill
		// 2. The loop runs to the table maximum, not to the anima's own count.
		if (DragonDataContainer.IsSuppin(viewData_.GetAnimaId()))
		{
			for (int i = 0; i < eachSkillMax; i++)
			{
				setSkillIconParent(i, i, kind, skillSetIndex);
			}
			return;
		}
		for (int j = 0; j < eachSkillMax; j++)
		{
			if (j == 0 || j == 4)
			{
				setDisableSkillIcon(j, kind, skillSetIndex);
			}
			else
			{
				setSkillIconParent(j - 1, j, kind, skillSetIndex);
			}
		}
	}

	private void setDisableSkillIcon(int index, SkillKind kind, int skillSetIndex)
	{
		skillSetSlots_[skillSetIndex].setDisableSkillIcon(index, kind);
	}

	private void setSkillIconParent(int skillIndex, int slotIndex, SkillKind kind, int skillSetIndex)
	{
		skillSetSlots_[skillSetIndex].setSkillIconParent(skillIndex, slotIndex, kind);
	}

	private void setName(int skillSetIndex)
	{
		// Indexes 0 to 4 have their own colors, and any other index falls back to white.
		switch (skillSetIndex)
		{
			case 0:
				name_.Color = new Color32(byte.MaxValue, 87, 110, byte.MaxValue);
				break;
			case 1:
				name_.Color = ColorTmp.WashyOrange_;
				break;
			case 2:
				name_.Color = new Color32(129, 230, 83, byte.MaxValue);
				break;
			case 3:
				name_.Color = new Color32(75, 216, byte.MaxValue, byte.MaxValue);
				break;
			case 4:
				name_.Color = ColorTmp.LightRedGray_;
				break;
			default:
				name_.Color = ColorTmp.White;
				break;
		}
		name_.Text = DeckDataWithAnima.GetSetName(skillSetIndex);
	}

	private void setPageObject(int skillSetIndex)
	{
		for (int i = 0; i < pageSprites_.Count; i++)
		{
			// Inactive dots are skipped; animation 1 marks the shown set and animation 0 the
			// others.
			if (pageSprites_[i].gameObject.activeSelf)
			{
				if (skillSetIndex == i)
				{
					pageSprites_[i].PlayAnim(1);
				}
				else
				{
					pageSprites_[i].PlayAnim(0);
				}
			}
		}
	}

	public void pushSkillFrame(HeroSkillBtn btn)
	{
		// True when the same button is pressed twice in a row; the callback receives it as its
		// last argument, with 0 as the third.
		bool arg = viewData_.SelectSkillObjectName == btn.name;
		viewData_.SelectSkillObjectName = btn.name;
		updateAllFocusActiveOff();
		btn.focus();
		if (onPushBtnSkillFrame_ != null)
		{
			onPushBtnSkillFrame_(viewData_.AnimaData, btn, 0, arg);
		}
	}

	public void setFocusActivation(HeroSkillBtn btn, bool active)
	{
		if (active)
		{
			btn.focus();
		}
		else
		{
			btn.unfocus();
		}
	}

	/// <summary>
	/// 全てのスキルのフォーカスをオフ
	/// </summary>
	public void updateAllFocusActiveOff()
	{
		for (int i = 0; i < skillSetCnt; i++)
		{
			updateAllFocusActiveOff(i);
		}
	}

	private void updateAllFocusActiveOff(int skillSetId)
	{
		skillSetSlots_[skillSetId].updateAllFocusActiveOff();
	}

	public void changeActiveSkill(HeroSkillBtn skillBtn)
	{
		// Buttons of another kind are ignored. The request is queued on the RpcQueue with an empty
		// completion callback, so nothing runs here when it finishes.
		if (skillBtn.Type != DragonDataContainer.Data.SettingSkillDataFrame.eType.ACTIVE)
		{
			return;
		}
		string idName = getSkillIdNameInSlot(skillBtn);
		UpdateDisplaySkillBtn(skillBtn.SkillSetId);
		setFocusActivation(skillBtn, true);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).setActiveSkill(viewData_.GetAnimaId(), idName, skillBtn.SkillDataFrame.idFrame_, skillBtn.SkillSetId, delegate
			{
			});
		});
	}

	public void changePassiveSkill(HeroSkillBtn skillBtn)
	{
		// Mirrors changeActiveSkill for passive buttons.
		if (skillBtn.Type != DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE)
		{
			return;
		}
		string idName = getSkillIdNameInSlot(skillBtn);
		UpdateDisplaySkillBtn(skillBtn.SkillSetId);
		setFocusActivation(skillBtn, true);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).setPassiveSkill(viewData_.GetAnimaId(), idName, skillBtn.SkillDataFrame.idFrame_, skillBtn.SkillSetId, delegate
			{
			});
		});
	}

	private string getSkillIdNameInSlot(HeroSkillBtn skillBtn)
	{
		// idFrame_ is read as 1-based, so frame 1 reads index 0 of the set's skills.
		return viewData_.AnimaData.skillSetDatas[skillBtn.SkillSetId].GetSkillIdName(skillBtn.Type, skillBtn.SkillDataFrame.idFrame_ - 1);
	}

	private void setActiveSkillVisible(bool visible)
	{
		// Hidden kinds are shown in a shared gray instead of their own color.
		activeSkillBg_.Color = ((!visible) ? ColorTmp.LightOrangeGray_ : activeSkillColor);
	}

	private void setPassiveSkillVisible(bool visible)
	{
		passiveSkillBg_.Color = ((!visible) ? ColorTmp.LightOrangeGray_ : passiveSkillColor);
	}

	public void setSkillSetBgColor(bool isActiveSkillVisible, bool isPassiveSkillVisible)
	{
		setActiveSkillVisible(isActiveSkillVisible);
		setPassiveSkillVisible(isPassiveSkillVisible);
	}

	public void setPushBtnSkillFrame(Action<DragonDataContainer.Data, HeroSkillBtn, int, bool> onPushBtnSkillFrame)
	{
		onPushBtnSkillFrame_ = onPushBtnSkillFrame;
	}

	private void setSkillKindLabel(bool isActive)
	{
		// A single flag toggles both labels together.
		activeSkillText_.gameObject.SetActive(isActive);
		passiveSkillText_.gameObject.SetActive(isActive);
	}
}
