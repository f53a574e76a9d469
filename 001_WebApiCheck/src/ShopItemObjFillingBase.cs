// Base of the shop item fillers: a filler fills one shop row (ShopItemObjRoot) for its building or goods, says whether it
// can be bought, and answers the row's main, detail and mask buttons.
using System;
using UnityEngine;

public abstract class ShopItemObjFillingBase : MonoBehaviour
{
	/// <summary>Whether the row can be bought, or why not.</summary>
	public enum canBuyItem
	{
		Buy,
		EmptyLevel,
		MaxPossession,
		MaxLevel,
		ZeroCapacity,
	}

	protected string buildingId_;
	protected int possession_;
	protected int possessionLimit_;

	private ShopItemObjRoot root_;

	/// <summary>Called with the id of what was bought (or a message key) when the main button's flow ends.</summary>
	protected Action<string> ButtonFinishCallback { get; private set; }

	/// <summary>Called with the row's id when the row is tapped, or null.</summary>
	protected Action<string> TapCallback { get; private set; }

	public virtual void setup(string buildingId, ShopItemObjRoot rootObj, Action<string> finishCallback, Action<string> tapCallback)
	{
		buildingId_ = buildingId;
		root_ = rootObj;
		ButtonFinishCallback = finishCallback;
		TapCallback = tapCallback;
		possession_ = 0;
		possessionLimit_ = 0;
	}

	public virtual void free()
	{
	}

	public abstract void setImage();

	public abstract void pressMainButton();

	public abstract void pressDetailButton();

	public abstract void pressMaskButton();

	/// <summary>Buy while fewer are owned than allowed; a limit of 0 means the nest level is too low.</summary>
	protected canBuyItem checkCanBuyItem(int possession, int possessionLimit)
	{
		if (possession < possessionLimit)
		{
			return canBuyItem.Buy;
		}
		return (0 == possessionLimit) ? canBuyItem.EmptyLevel : canBuyItem.MaxPossession;
	}

	/// <summary>Lowest nest grade that allows more than possession of the building, or -1 when none does.</summary>
	protected int nextPossibleLevel(int possession, string buildingId)
	{
		int gradeCount = Unlock_buildingsTableAccessor.Instance.Count;
		for (int grade = 1; grade <= gradeCount; ++grade)
		{
			if (PoliticBuildingManager.getBuildingCountMax(grade, buildingId) > possession)
			{
				return grade;
			}
		}
		return -1;
	}

	/// <summary>Passes a press on a part of the row to the row's button, so the part acts as the row.</summary>
	protected void ButtonPressHandler(UIButton button, ref POINTER_INFO ptr)
	{
		if (null != button)
		{
			button.OnInput(ref ptr);
		}
	}

	/// <summary>Detail of a building grade: buys it when it can be bought, else tells why not.</summary>
	protected void toDetail(string buildingGradeId, bool canBuy)
	{
		root_.ToDetail = true;
		if (canBuy)
		{
			ButtonFinishCallback(buildingGradeId);
		}
		else
		{
			pressMaskButton();
		}
	}

	/// <summary>The nest is below the level the building needs.</summary>
	protected void emptyLevel()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		int needLevel = nextPossibleLevel(possession_, buildingId_);
		commonWindow.pushEmptyBuildingLvWindow(
			msgTable.getMessage("SystemMsg_Requirements"),
			StringUtil.format(msgTable.getMessage("SystemMsg_ShopNextBuyableLevel"), needLevel),
			msgTable.getLocalMessageFormat(Singleton<Building_gradeTableAccessor>.Instance.getNameMsgId(buildingId_ + "_01"), 1),
			needLevel, null, null);
	}

	/// <summary>As many are owned as the nest allows now.</summary>
	protected void maxPossession()
	{
		pushLimitWindow();
	}

	/// <summary>As many are owned as the highest nest allows.</summary>
	protected void maxLevel()
	{
		pushLimitWindow();
	}

	private void pushLimitWindow()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushOneButtonWindow(
			msgTable.getMessage("SystemMsg_ShopLimitText_Title"),
			msgTable.getMessage("SystemMsg_ShopLimitText_body"),
			msgTable.getMessage("WindowMsg_OK"), null, null);
	}
}
