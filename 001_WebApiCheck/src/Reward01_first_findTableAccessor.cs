/*
 * Reads first-find reward rows and groups them in two static caches by raidbossId: cacheId holds
 * row keys and cacheLv the matching levels. getNextLevelSub fills both on first use for a boss id,
 * while getRaidParam and isNextLevel only read them.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

public class Reward01_first_findTableAccessor : TableAccessorCore
{
	public Reward01_first_findTableAccessor() {
		reset( "reward01_first_find.json", "reward01_first_find" );
	}

    static Dictionary<float, List<int>> cacheLv = new Dictionary<float, List<int>>();
	static Dictionary<float, List<string>> cacheId = new Dictionary<float, List<string>>();

    public string getId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["id"]);
	}

	public float getLv( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["lv"]);
	}

	public string getRewardId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return string.Empty;
		}
		return (string)(data["rewardId"]);
	}

	public float getRaidbossId( string key ) {
		var data = get(key);
		if ( data == null ) {
			return 0;
		}
		return (float)(double)(data["raidbossId"]);
	}

	public List<string> getRaidParam(float bossId){

		return cacheId[bossId];

	}

	public bool isNextLevel(float lv,float bossId)
	{

			// The level is truncated to int first, so 5.7 checks 5. This returns false until the
			// cache holds that boss.
			return cacheLv.ContainsKey(bossId) && cacheLv[bossId].Contains((int)lv);

	}

	/// <summary>
	/// Returns the lowest cached level within startLevel..endLevel inclusive that is not in lv, or
	/// 0. For example, levels 20, 5, 10 sort to 5, 10, 20; with lv [5] and range 1..15, the result
	/// is 10.
	/// </summary>
	public int getNextLevelSub(List<int> lv,int startLevel,int endLevel, float bossId){
		List<int> nextLevelList = new List<int>();

		if(!cacheLv.ContainsKey(bossId)){

		// Keys are walked from last to first, so each cacheId list holds keys in reverse table
		// order.
		for (int i=Keys.Length-1; i>=0; i--){

			float bId = getRaidbossId(Keys[i]);
			int level = (int)getLv(Keys[i]);
			if(cacheId.ContainsKey(bId)){
				cacheId[bId].Add(Keys[i]);
				cacheLv[bId].Add(level);
			}else{
				cacheId.Add(bId,new List<string>(){Keys[i]});
				cacheLv.Add(bId,new List<int>(){level});
			}
		}
		}

		nextLevelList = cacheLv[bossId];
		// Sorts the cached list itself, not a copy.
		nextLevelList.Sort();

		if (lv.Count == 0) {
			
			for (int i = 0; i < nextLevelList.Count; i++) {
				if(nextLevelList [i] >= startLevel && nextLevelList [i] <= endLevel) return nextLevelList [i];
			}
			
		} else {
			
			for (int i = 0; i < nextLevelList.Count; i++) {
				if (!lv.Contains(nextLevelList [i]) && nextLevelList [i] >= startLevel && nextLevelList [i] <= endLevel) return nextLevelList [i];
			}
		}


		
		return 0;
	}
}
