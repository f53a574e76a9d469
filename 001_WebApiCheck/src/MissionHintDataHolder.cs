/*
 * Keeps the list of opened mission hints and each hint's read flag. load rebuilds the hint list
 * from the "list" entry of a server table and sorts it by SortId. Read flags are stored as bits in
 * PlayerPrefs integers, read lazily into readFlgVariableDict_ and written back only by save.
 * getNewCount adds the unread hints to a separate counter raised by addHintCount.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class MissionHintDataHolder
{
	public MissionHintDataHolder()
	{
		openHintIdList_ = new List<int>();
		readFlgVariableDict_ = new Dictionary<string, int>();
		hintDataList_ = new List<MissionHintData>();
	}

	public List<MissionHintData> HintDataList
	{
		get { return hintDataList_; }
	}

	/// <summary>
	/// A missing "list" key leaves both lists empty.
	/// </summary>
	public void load(Hashtable hash)
	{
		openHintIdList_.Clear();

		HashAccessor ha = new HashAccessor(hash);
		if(ha.hasKey(listKey_g)) {
			HashAccessor listHa = ha.getHashAccessor(listKey_g);
			hash2IntList(listHa, openHintIdList_);
		}
		hintDataList_.Clear();
		setDataList(openHintIdList_, hintDataList_);

		hintDataList_.Sort(sortComparison);
	}

	private int sortComparison(MissionHintData x, MissionHintData y)
	{
		// Subtraction gives an ascending order by SortId.
		return x.SortId - y.SortId;
	}

	private void hash2IntList(HashAccessor ha, List<int> list)
	{
		list.Clear();

		for(int i = 0; i < ha.Count; i++) {
			string key = i.ToString();
			int id = ha.getInt(key);
			list.Add(id);
		}
	}

	public void save()
	{
		foreach (KeyValuePair<string, int> kv in readFlgVariableDict_) {
			PlayerPrefs.SetInt(kv.Key, kv.Value);
		}
		
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Hint ids start at 1, and each stored int holds 31 flags. Hint 40 has index 39, so it lives
	/// under key suffix 1 (39 / 31) at bit 8 (39 % 31). Since bit 30 is the highest used, a set
	/// flag always gives a positive value.
	/// </summary>
	private bool getReadFlg(int hintId)
	{
		int index = hintId - 1;
		
		string key = getReadFlgVariableDictKey(hintId);
		int val = readFlgVariableDict_[key];
		
		return (val & (1 << index % intByteNum_)) > 0;
	}

	public void onReadFlg(int hintId)
	{
		int index = hintId - 1;
		
		string key = getReadFlgVariableDictKey(hintId);
		int val = readFlgVariableDict_[key];
		
		val |= (1 << index % intByteNum_);
		
		readFlgVariableDict_[key] = val;
	}
	
	/// <summary>
	/// On first use the stored int for this key is loaded from PlayerPrefs, defaulting to 0, so
	/// later flag changes work on the cached copy.
	/// </summary>
	private string getReadFlgVariableDictKey(int hintId)
	{
		int index = hintId - 1;
		
		int partKey = index / intByteNum_;
		string key = StringUtil.format(readFlgVariableKeyFormat_g, partKey);
		
		if ( !readFlgVariableDict_.ContainsKey(key) ) {
			int val = PlayerPrefs.GetInt(key, 0);
			readFlgVariableDict_.Add(key, val);
		}
		
		return key;
	}

	private void setDataList(List<int> idList, List<MissionHintData> dataList)
	{
		for(int i = 0; i < idList.Count; i++) 
		{
			int id = idList[i];
			
			MissionHintData data = new MissionHintData();
			bool readFlg = getReadFlg(id);
			data.setData(id, readFlg);

			dataList.Add(data);
		}
	}

	public int getNewCount()
	{
		int newCount = 0;
		for (int i = 0; i < hintDataList_.Count; i++) {
			MissionHintData data = hintDataList_[i];
			if(!data.ReadFlg) {
				newCount += 1;
			}
		}

		// Hints counted by addHintCount are added on top of the unread loaded hints until
		// resetAddedHintCount is called.
		return newCount + addedHintCount_;
	}

	public void addHintCount(int count)
	{
		addedHintCount_ += count;
	}

	public void resetAddedHintCount()
	{
		addedHintCount_ = 0;
	}

	List<int> openHintIdList_;

	private const string listKey_g = "list";
	private const string readFlgVariableKeyFormat_g = "missionHintReadFlg{0}";
	
	private Dictionary<string, int> readFlgVariableDict_;
	private const int intByteNum_ = 31;

	List<MissionHintData> hintDataList_;
	int addedHintCount_;
}
