/*
 * Builds a filter menu with four groups of buttons that edit the shared SummonMonsterFilterData
 * instance. Setup must be called first: it stores the change callback, fills in the localized
 * labels, fetches the singleton and then wires each group. In every group button 0 is an "all"
 * button that clears the category, and button i above 0 stands for the flag bit 1 << (i - 1), so
 * the list order in the inspector must match the enum bit order. Each tap updates the data,
 * restyles the affected buttons and then calls the callback with -1. The starting button states
 * come from whatever the shared data already holds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterFilterMenu : MonoBehaviour
{
	[SerializeField]
	private List<UIStateToggleBtn> rareBtn_;

	[SerializeField]
	private List<UIStateToggleBtn> levelBtn_;

	[SerializeField]
	private List<UIStateToggleBtn> ailementBtn_;

	[SerializeField]
	private List<UIStateToggleBtn> potBtn_;

	/// <summary>
	/// Category headings. setText writes to the first four entries, so the list needs at least that
	/// many.
	/// </summary>
	[SerializeField]
	private List<SpriteText> label_;

	private SummonMonsterFilterData filterData;

	/// <summary>
	/// Invoked after every handled tap, always with -1.
	/// </summary>
	private Action<int> selectCallback_;

	public SummonMonsterFilterMenu()
	{
	}

	public void Setup(Action<int> selectCallback)
	{
		selectCallback_ = selectCallback;
		setText();
		// Every input delegate reads filterData, so it must be set before the set*Btns calls wire
		// them.
		filterData = Singleton<SummonMonsterFilterData>.Instance;
		setRareBtns();
		setLevelBtns();
		setAilementBtns();
		setPotBtns();
	}

	private void setRareBtns()
	{
		for (int i = 0; i < rareBtn_.Count; i++)
		{
			if (i == 0)
			{
				// Tapping "all" clears the category and forces every other button off, since those
				// buttons did not receive the tap themselves.
				rareBtn_[0].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						filterData.SetRare(SummonMonsterFilterData.Rare.NonSet);
						setSelectedBtn(0, false, rareBtn_);
						for (int btnIndex = 1; btnIndex < rareBtn_.Count; btnIndex++)
						{
							setNonSelectedBtn(btnIndex, true, rareBtn_);
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsSelectedAllRare())
				{
					setSelectedBtn(0, true, rareBtn_);
				}
			}
			else
			{
				// Subtraction binds tighter than the shift, so button 3 gives 1 << 2 = 4, which is
				// SR.
				SummonMonsterFilterData.Rare targetRare = (SummonMonsterFilterData.Rare)(1 << i - 1);
				// A C# for loop shares one i across all iterations, so this per-iteration copy
				// keeps each delegate tied to its own button.
				int index1 = i;
				rareBtn_[i].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						int index = index1;
						// A bit that is already set is being turned off. If that leaves the
						// category at All or NonSet, the "all" button is shown as selected again.
						// The tapped button's own toggle state is not forced here.
						if (filterData.IsStandingBit(targetRare))
						{
							filterData.SetRare(targetRare);
							if (filterData.IsSelectedAllRare())
							{
								setSelectedBtn(0, true, rareBtn_);
							}
							setNonSelectedBtn(index, false, rareBtn_);
						}
						else
						{
							// Turning a bit on also re-enables the "all" button and forces it off.
							filterData.SetRare(targetRare);
							setSelectedBtn(index, false, rareBtn_);
							setNonSelectedBtn(0, true, rareBtn_);
						}
						selectCallback_(-1);
					}
				});
				// Restores the shown selection from filter data stored before this menu was set
				// up.
				if (filterData.IsStandingBit(targetRare))
				{
					setSelectedBtn(i, true, rareBtn_);
				}
			}
		}
	}

	private void setLevelBtns()
	{
		for (int i = 0; i < levelBtn_.Count; i++)
		{
			if (i == 0)
			{
				levelBtn_[0].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						filterData.SetLevel(SummonMonsterFilterData.Level.NonSet);
						setSelectedBtn(0, false, levelBtn_);
						for (int btnIndex = 1; btnIndex < levelBtn_.Count; btnIndex++)
						{
							setNonSelectedBtn(btnIndex, true, levelBtn_);
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsSelectedAllLevel())
				{
					setSelectedBtn(0, true, levelBtn_);
				}
			}
			else
			{
				// Buttons 1 to 3 map to Min, Mid and Max, matching the labels that setText writes.
				SummonMonsterFilterData.Level targetLevel = (SummonMonsterFilterData.Level)(1 << i - 1);
				int index1 = i;
				levelBtn_[i].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						int index = index1;
						if (filterData.IsStandingBit(targetLevel))
						{
							filterData.SetLevel(targetLevel);
							if (filterData.IsSelectedAllLevel())
							{
								setSelectedBtn(0, true, levelBtn_);
							}
							setNonSelectedBtn(index, false, levelBtn_);
						}
						else
						{
							filterData.SetLevel(targetLevel);
							setSelectedBtn(index, false, levelBtn_);
							setNonSelectedBtn(0, true, levelBtn_);
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsStandingBit(targetLevel))
				{
					setSelectedBtn(i, true, levelBtn_);
				}
			}
		}
	}

	private void setAilementBtns()
	{
		for (int i = 0; i < ailementBtn_.Count; i++)
		{
			if (i == 0)
			{
				ailementBtn_[0].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						filterData.SetAilement(SummonMonsterFilterData.Ailement.NonSet);
						setSelectedBtn(0, false, ailementBtn_);
						for (int btnIndex = 1; btnIndex < ailementBtn_.Count; btnIndex++)
						{
							setNonSelectedBtn(btnIndex, true, ailementBtn_);
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsSelectedAllAilement())
				{
					setSelectedBtn(0, true, ailementBtn_);
				}
			}
			else
			{
				// Buttons 1 to 4 map to None, Fire, Water and Wind, the order that
				// IsContainAilement tests.
				SummonMonsterFilterData.Ailement targetAilement = (SummonMonsterFilterData.Ailement)(1 << i - 1);
				int index1 = i;
				ailementBtn_[i].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						int index = index1;
						if (filterData.IsStandingBit(targetAilement))
						{
							filterData.SetAilement(targetAilement);
							if (filterData.IsSelectedAllAilement())
							{
								setSelectedBtn(0, true, ailementBtn_);
							}
							setNonSelectedBtn(index, false, ailementBtn_);
						}
						else
						{
							filterData.SetAilement(targetAilement);
							setSelectedBtn(index, false, ailementBtn_);
							setNonSelectedBtn(0, true, ailementBtn_);
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsStandingBit(targetAilement))
				{
					setSelectedBtn(i, true, ailementBtn_);
				}
			}
		}
	}

	private void setPotBtns()
	{
		for (int i = 0; i < potBtn_.Count; i++)
		{
			if (i == 0)
			{
				potBtn_[0].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						filterData.SetPot(SummonMonsterFilterData.Pot.NonSet);
						setSelectedBtn(0, false, potBtn_);
						for (int btnIndex = 1; btnIndex < potBtn_.Count; btnIndex++)
						{
							setNonSelectedBtn(btnIndex, true, potBtn_);
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsSelectedAllPot())
				{
					setSelectedBtn(0, true, potBtn_);
				}
			}
			else
			{
				SummonMonsterFilterData.Pot targetPot = (SummonMonsterFilterData.Pot)(1 << i - 1);
				int index1 = i;
				potBtn_[i].SetInputDelegate(delegate(ref POINTER_INFO ptr)
				{
					if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						int index = index1;
						if (filterData.IsStandingBit(targetPot))
						{
							filterData.SetPot(targetPot);
							if (filterData.IsSelectedAllPot())
							{
								setSelectedBtn(0, true, potBtn_);
							}
							setNonSelectedBtn(index, false, potBtn_);
						}
						else
						{
							filterData.SetPot(targetPot);
							setSelectedBtn(index, false, potBtn_);
							setNonSelectedBtn(0, true, potBtn_);
							// Unlike the other groups, pot options exclude each other. Selecting
							// one clears any other pot bit that is set and forces that button off,
							// so at most one of ExcludePot and OnlyPot stays stored after a
							// selection.
							for (int btnIndex = 1; btnIndex < potBtn_.Count; btnIndex++)
							{
								if (btnIndex != index)
								{
									SummonMonsterFilterData.Pot otherPot = (SummonMonsterFilterData.Pot)(1 << btnIndex - 1);
									if (filterData.IsStandingBit(otherPot))
									{
										filterData.SetPot(otherPot);
										setNonSelectedBtn(btnIndex, true, potBtn_);
									}
								}
							}
						}
						selectCallback_(-1);
					}
				});
				if (filterData.IsStandingBit(targetPot))
				{
					setSelectedBtn(i, true, potBtn_);
				}
			}
		}
	}

	/// <summary>
	/// Selected styling uses white text. The "all" button is also disabled and always forced on,
	/// while other buttons change toggle state only when isForceChangeState is true.
	/// </summary>
	private void setSelectedBtn(int index, bool isForceChangeState, List<UIStateToggleBtn> btns)
	{
		btns[index].spriteText.Color = Color.white;
		if (index == 0)
		{
			btns[index].controlIsEnabled = false;
			btns[index].SetToggleState("true");
		}
		else if (isForceChangeState)
		{
			btns[index].SetToggleState("true");
		}
	}

	/// <summary>
	/// Deselected styling uses black text, and the "all" button is enabled again so it can be
	/// tapped.
	/// </summary>
	private void setNonSelectedBtn(int index, bool isForceChangeState, List<UIStateToggleBtn> btns)
	{
		btns[index].spriteText.Color = ColorTmp.Black_;
		if (index == 0)
		{
			btns[index].controlIsEnabled = true;
		}
		if (isForceChangeState)
		{
			btns[index].SetToggleState("false");
		}
	}

	private void setText()
	{
		// The indexes used here set the minimum sizes of the button lists: six rarity, four level,
		// five element and three pot buttons.
		MessageTableAccessor messageTableAccessor = Singleton<MessageTableAccessor>.Instance;
		label_[0].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_Rare");
		label_[1].Text = messageTableAccessor.getMessage("SystemMsg_Sort_LV");
		label_[2].Text = messageTableAccessor.getMessage("SystemMsg_ElementType");
		label_[3].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_Pot");
		rareBtn_[0].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_All");
		rareBtn_[1].Text = messageTableAccessor.getMessage("SystemMsg_Rare1");
		rareBtn_[2].Text = messageTableAccessor.getMessage("SystemMsg_Rare2");
		rareBtn_[3].Text = messageTableAccessor.getMessage("SystemMsg_Rare3");
		rareBtn_[4].Text = messageTableAccessor.getMessage("SystemMsg_Rare4");
		rareBtn_[5].Text = messageTableAccessor.getMessage("SystemMsg_Rare5");
		levelBtn_[0].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_All");
		levelBtn_[1].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_Level1");
		levelBtn_[2].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_Level2_Over");
		levelBtn_[3].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_LevelMax");
		ailementBtn_[0].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_All");
		ailementBtn_[1].Text = messageTableAccessor.getMessage("SystemMsg_ElementNone");
		ailementBtn_[2].Text = messageTableAccessor.getMessage("SystemMsg_ElementFire");
		ailementBtn_[3].Text = messageTableAccessor.getMessage("SystemMsg_ElementWater");
		ailementBtn_[4].Text = messageTableAccessor.getMessage("SystemMsg_ElementWind");
		potBtn_[0].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_All");
		potBtn_[1].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_Pot_Except");
		potBtn_[2].Text = messageTableAccessor.getMessage("SystemMsg_MonsterFilter_Pot_Only");
	}
}
