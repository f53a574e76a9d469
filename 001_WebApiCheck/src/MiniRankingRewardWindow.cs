/*
 * Fills the window's scroll list with three reward rows on start and scrolls to the last one;
 * toBack frees each row's icons before base.onDelete.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;

public class miniRankingRewardWindow : HudScenePrefab
{
	[SerializeField]
	private UIScrollList scrollList_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		base.transform.localPosition = new Vector3(0.0f , 0.0f , -15.0f);
		var rewardItem = SceneResources.load<GameObject>("globalAssets.unity3d", "miniRankingRewardItem");

		for (int j = 0; j < 3; ++j) 
		{
			var go = Instantiate(rewardItem) as GameObject;
			var item = go.GetComponent<miniRankingRewardItem>();
			item.setup(new Hashtable());
			
			this.scrollList_.AddItem(go);
		}

		this.scrollList_.ScrollToItem(2, 0);

		yield break;
	}

	// 戻る.
	private void toBack()
	{
		// Icons are released before deletion so that pooled monster icons go back to
		// summonMonsterCache's pool.
		for(int i = 0; i < this.scrollList_.Count; i++)
		{
			var obj = this.scrollList_.GetItem(i).gameObject;
			var item = obj.GetComponent<miniRankingRewardItem>();
			item.freeItemObj();
		}

		base.onDelete();
	}
}
