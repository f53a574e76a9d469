/*
 * Turns a server hashtable of lead-mission ids into display records.
 * LeadMissionDataHolder.loadAndCheckNewClear reads the current, cleared, new and collected id
 * lists and builds one LeadMissionData per current, cleared and collected id. It sorts those
 * records by state, then by SortId, and returns separate Cleared records for the new ids. Each
 * record's setData looks up category, sort order, rewards, hint ids and message text in the
 * mission config and message tables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LeadMissionData
{
	public enum CategoryType
	{
		Other,		// その他
		Battle,		// 戦闘
		Character,	// キャラクター
		Map,		// マップ
		Max,
	}

	/// <summary>
	/// The declared order drives sortComparison: Cleared (1) sorts before Current (2), which sorts
	/// before Collected (3).
	/// </summary>
	public enum StateType
	{
		None,		// 現状未使用
		Cleared,	// クリア
		Current,	// クリア前
		Collected,	// 報酬受取済
	}

	public int Id 
	{ 
		get; private set;
	}

	public CategoryType Category 
	{
		get; private set;
	}

	public StateType State 
	{
		get; private set;
	}

	public List<RewardItem> RewardItemList
	{
		get; private set;
	}

	public List<int> OpenHintIdList 
	{
		get; private set;
	}

	public int SortId 
	{
		get; private set;
	}

	public string TitleMsg 
	{
		get; private set;
	}

	public string DescMsg 
	{ 
		get; private set;
	}

	public string CategoryMsg 
	{
		get; private set;
	}

	public Color CategoryBgColor 
	{
		get; private set;
	}

	/// <summary>
	/// Both lists are created once and cleared in place by clear and by the table readers, so a
	/// reference taken from RewardItemList or OpenHintIdList sees later reloads.
	/// </summary>
	public LeadMissionData()
	{
		RewardItemList = new List<RewardItem>();
		OpenHintIdList = new List<int>();
	}

	public void clear()
	{
		Id = 0;
		Category = CategoryType.Other;
		State = StateType.None;
		RewardItemList.Clear();
		OpenHintIdList.Clear();
		TitleMsg = string.Empty;
		DescMsg = string.Empty;
		CategoryMsg = string.Empty;
		CategoryBgColor = ColorTmp.White;
	}

	/// <summary>
	/// Each table lookup is keyed by the id's decimal string, so 42 becomes "42". Category must be
	/// set before the last two lines, because they derive the category label and color from it.
	/// </summary>
	public void setData(int id, StateType state)
	{
		Id = id;
		State = state;

		MissionconfigTableAccessor MissionconfigTable = Singleton<MissionconfigTableAccessor>.Instance;
		{
			string MissionId_I = id.ToString();
			int category = (int)MissionconfigTable.getCategory(MissionId_I);
			Category = getCategory(category);
			SortId = (int)MissionconfigTable.getSortId(MissionId_I);
			getRewardList(id, MissionconfigTable, RewardItemList);
			getOpenHintIdList(id, MissionconfigTable, OpenHintIdList);

		}

		MessageTableAccessor MessageTable = Singleton<MessageTableAccessor>.Instance;
		{
			string MissionId_I = id.ToString();
			string titleId = MissionconfigTable.getTitle(MissionId_I); 
			string descId = MissionconfigTable.getDesc(MissionId_I); 
			TitleMsg = MessageTable.getMessage(titleId);
			DescMsg = MessageTable.getMessage(descId);
		}

		CategoryMsg = MessageTable.getMessage(getCategoryMsgId(Category));
		CategoryBgColor = getCategoryColor(Category);
	}

	/// <summary>
	/// 数値カテゴリをクリアミッションのカテゴリに変換.
	/// </summary>
	public static CategoryType getCategory(int numCategory)
	{
		// There is no range check. A table value of 7 yields an undeclared enum value, which
		// getCategoryMsgId and getCategoryColor both send to their default branch, giving the same
		// result as Other.
		return (CategoryType)numCategory;
	}

	/// <summary>
	/// クリアミッションカテゴリ用のメッセージidを取得.
	/// </summary>
	public static string getCategoryMsgId(CategoryType category)
	{
		string result = string.Empty;
		switch(category)
		{
		case CategoryType.Other:
		default:
			result = "MissionMsg_Category_Raid";
			break;
		case CategoryType.Battle:
			result = "MissionMsg_Category_Battle";
			break;
		case CategoryType.Character:
			result = "MissionMsg_Category_Char";
			break;
		case CategoryType.Map:
			result = "MissionMsg_Category_Home";
			break;
		}
		return result;
	}

	/// <summary>
	/// クリアミッションカテゴリのタグの色を取得.
	/// </summary>
	public static Color getCategoryColor(CategoryType category)
	{
		Color result = ColorTmp.White;
		switch(category)
		{
		case CategoryType.Other:
		default:
			result = ColorTmp.LightOrangeGray_;
			break;
		case CategoryType.Battle:
			result = ColorTmp.PastelRed_;
			break;
		case CategoryType.Character:
			result = ColorTmp.PastelYellow_;
			break;
		case CategoryType.Map:
			result = ColorTmp.PastelGreen_;
			break;
		}
		return result;
	}

	/// <summary>
	/// Reward types and amounts are paired by index, so the amount array needs at least as many
	/// entries as the type array. Amounts arrive as double and are truncated, so 150.0 becomes 150.
	/// </summary>
	private void getRewardList(int id, MissionconfigTableAccessor table, List<RewardItem> rewardList)
	{
		string mId = id.ToString();
		ParameterTable.Array rewardType = table.getReward_type(mId);
		ParameterTable.Array rewardAmount = table.getReward_amount(mId);
		rewardList.Clear();
		for(int i=0; i<rewardType.Count; ++i)
		{
			var type = (string)rewardType[i];
			var amount = (int)(double)rewardAmount[i];
			var item = new RewardItem(type, amount, 0);
			rewardList.Add(item);
		}
	}

	/// <summary>
	/// Hint ids are stored as doubles in the table and truncated to int.
	/// </summary>
	private void getOpenHintIdList(int id, MissionconfigTableAccessor table, List<int> openHintIdList)
	{
		string mId = id.ToString();
		ParameterTable.Array openHint = table.getOpenHint(mId);
		openHintIdList.Clear();
		for(int i=0; i<openHint.Count; ++i)
		{
			int openHintId = (int)(double)openHint[i];
			openHintIdList.Add(openHintId);
		}
	}
}

/// <summary>
/// Keeps the raw id lists from the latest load and the sorted records built from them.
/// </summary>
public class LeadMissionDataHolder
{
	private const string currentKey_g = "current";
	private const string clearedKey_g = "clear";
	private const string newKey_g = "new";
	private const string collected_g = "collected";

	private List<int> currentMissionList_;
	private List<int> clearedMissionList_;
	private List<int> newMissionList_;
	private List<int> collectedList_;
	private List<LeadMissionData> dataList_;

	public LeadMissionDataHolder()
	{
		currentMissionList_ = new List<int>();
		clearedMissionList_ = new List<int>();
		newMissionList_ = new List<int>();
		collectedList_ = new List<int>();
		dataList_ = new List<LeadMissionData>();
	}

	public List<LeadMissionData> DataList 
	{
		get {
			return dataList_;
		}
	}

	/// <summary>
	/// データ読み込みと新規で達成したものをチェック.
	/// </summary>
	public List<LeadMissionData> loadAndCheckNewClear(Hashtable hash)
	{
		// A key absent from the hash leaves that list as it was after the previous load, while
		// dataList_ is rebuilt from all three stored lists on every call. The new-clear records go
		// only to the caller and are not added to dataList_.
		var ha = new HashAccessor(hash);
		if(ha.hasKey(clearedKey_g))
		{
			HashAccessor clearedMissionHa = ha.getHashAccessor(clearedKey_g);
			hash2IntList(clearedMissionHa, clearedMissionList_);
		}

		if(ha.hasKey(currentKey_g))
		{
			HashAccessor currentMissionListHa = ha.getHashAccessor(currentKey_g);
			hash2IntList(currentMissionListHa, currentMissionList_);
		}

		if(ha.hasKey(newKey_g))
		{
			HashAccessor newMissionListHa = ha.getHashAccessor(newKey_g);
			hash2IntList(newMissionListHa, newMissionList_);
		}

		if(ha.hasKey(collected_g))
		{
			HashAccessor collectedHa = ha.getHashAccessor(collected_g);
			hash2IntList(collectedHa, collectedList_);
		}

		dataList_.Clear();
		// Insertion order does not matter because of the sort below. List.Sort is not stable, so
		// records with equal State and SortId may end up in either order.
		setDataList(LeadMissionData.StateType.Current	, currentMissionList_	, dataList_);
		setDataList(LeadMissionData.StateType.Cleared	, clearedMissionList_	, dataList_);
		setDataList(LeadMissionData.StateType.Collected	, collectedList_		, dataList_);

		dataList_.Sort(sortComparison);

		List<LeadMissionData> newClearMissionData = new List<LeadMissionData>();
		setDataList(LeadMissionData.StateType.Cleared, newMissionList_, newClearMissionData);
		return newClearMissionData;
	}

	int sortComparison(LeadMissionData x, LeadMissionData y)
	{
		if(x.State != y.State)
		{
			// Enum subtraction gives, for example, Cleared minus Current = 1 - 2 = -1, which
			// places cleared missions first. Equal states fall back to ascending SortId.
			return x.State - y.State;
		}
		return x.SortId - y.SortId;
	}

	/// <summary>
	/// Reads the keys "0" up to Count-1 as string indices, so Count 3 reads "0", "1" and "2". The
	/// list's old contents are replaced, not appended to.
	/// </summary>
	private void hash2IntList(HashAccessor ha, List<int> list)
	{
		list.Clear();
		for(int i = 0; i < ha.Count; ++i)
		{
			string id = i.ToString();
			int missionId = ha.getInt(id);
			list.Add(missionId);
		}
	}

	/// <summary>
	/// Appends without clearing, so callers clear the target first. A repeated id produces a
	/// repeated record.
	/// </summary>
	private void setDataList(LeadMissionData.StateType state, List<int> idList, List<LeadMissionData> dataList)
	{
		for(int i = 0; i < idList.Count; ++i)
		{
			var id = idList[i];
			LeadMissionData data = new LeadMissionData();
			data.setData(id, state);

			dataList.Add(data);
		}
	}

	/// <summary>
	/// クリア状態が現状のデータを優先順位で取得.
	/// </summary>
	public LeadMissionData getTopPriorityData()
	{
		// Returns the Current record with the lowest SortId, or null if there is none. Because the
		// test is strict, a tie keeps the earlier record in dataList_.
		LeadMissionData topPriority = null;
		for(int i=0; i<dataList_.Count; ++i)
		{
			var data = dataList_[i];
			if(data.State != LeadMissionData.StateType.Current)
			{
				continue;
			}

			if(topPriority == null || topPriority.SortId > data.SortId)
			{
				topPriority = data;
			}
		}

		return topPriority;
	}

	/// <summary>
	/// Counts only ids from the cleared key of the last load. Ids under the new key are not
	/// included.
	/// </summary>
	public int getClearedCount()
	{
		return clearedMissionList_.Count;
	}
}
