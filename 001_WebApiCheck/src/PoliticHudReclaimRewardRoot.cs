/*
 * Spawns reward labels under this object one at a time, one second apart, and destroys itself once
 * every child is gone. Both public overloads wrap their source in a DataContainer and hand it to
 * the createRewardHudObj coroutine. It asks func for each index and skips any entry for which func
 * returns false.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PoliticHudReclaimRewardRoot : MonoBehaviour
{
	private static readonly float waitTime_ = 1f;

	private class DataContainer
	{
		/// <summary>
		/// Fills the category and amount for dataIdx; returning false skips that entry without
		/// instantiating or waiting.
		/// </summary>
		public delegate bool outDataFunc(ref string outCategory, ref int outAmount, int dataIdx);

		public int count;
		public outDataFunc func;
	}
	
	public void createRewardHud(IList<RewardItem> rewards, string buidingId)
	{
		// count is read now but items are read later inside the coroutine, so the list must still
		// hold that many items while it runs.
		DataContainer dataContainer = new DataContainer() {
			count = rewards.Count,
			
			func = (ref string outCategory, ref int outAmount, int dataIdx) => {
				RewardItem reward = rewards[dataIdx];
				
				// Only "param" and "material" rewards are shown, labelled by their SubCategory.
				if (reward.Category != "param" 
						&& reward.Category != "material") {
					return false;
				}
				
				outCategory = reward.SubCategory;
				outAmount = reward.Amount;
				return true;
			}
		};

		StartCoroutine(createRewardHudObj(dataContainer, buidingId));
	}

	public void createRewardHud(string categoryName, int amount)
	{
		DataContainer dataContainer = new DataContainer() {
			count = 1,

			func = (ref string outCategory, ref int outAmount, int dataIdx) => {
				outCategory = categoryName;
				outAmount = amount;
				
				return true;
			}
		};

		// No building id is passed, so a "season" category here gets no icon name.
		StartCoroutine(createRewardHudObj(dataContainer));
	}

	IEnumerator createRewardHudObj(DataContainer dataContainer, string buildingId = "") 
	{
		GameObject rewardObj = SceneResources.load<GameObject>("politicAssets.unity3d", "reclaimReward");

		for(int i = 0; i < dataContainer.count; i++) {
			string category = string.Empty;
			int amount = 0;

			if(false == dataContainer.func(ref category, ref amount, i)) {
				continue;
			}

			var go = Instantiate(rewardObj) as GameObject;
			go.transform.parent = transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;

			var obj = go.GetComponent<PoliticHudReclaimRewardObj>();
			obj.setup(category, amount, buildingId);

			yield return new WaitForSeconds(waitTime_);
		}

		// Waits for the labels, each of which destroys itself, but any other child also keeps this
		// object alive.
		while (transform.childCount > 0)
		{
			yield return null;
		}

		Destroy(gameObject);
	}
}
