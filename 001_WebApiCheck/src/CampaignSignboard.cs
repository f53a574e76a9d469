// The campaign signboard (prefab "campaignSignboard", which HudPolitic.toCampaignSignboard opens from the signboard
// building): lists the campaigns held now (CampaignDataHolder.SortedCampaignList), each with the item prefab the HUD
// hands in ("itemPrefab"), and keeps them as seen (saveOldCampaignIdList), so the signboard's balloon no longer tells
// of new ones. A campaign's jump closes it with the jump ("jumpType") for the HUD to follow; the close button or the
// back key close it with nothing.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CampaignSignboard : HudScenePrefab
{
	[SerializeField]
	private UIScrollList scrollList_;

	[SerializeField]
	private UIButton closeButton_;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		GameObject itemPrefab = (GameObject)initHash["itemPrefab"];
		CampaignDataHolder holder = Singleton<CampaignDataHolder>.Instance;
		List<int> shownIds = new List<int>();
		foreach (CampaignDataHolder.CampaignData data in holder.SortedCampaignList)
		{
			GameObject go = (GameObject)Instantiate(itemPrefab);
			go.GetComponent<CampaignSignboardItem>().setup(data, toJump);
			scrollList_.AddItem(go);
			shownIds.Add(data.CampaignId);
		}
		holder.saveOldCampaignIdList(shownIds);

		HudUtil.setButtonDelegate(closeButton_, "nt_sys_001", toBack);
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
		yield break;
	}

	private void toJump(CampaignDataHolder.JumpSceneType jumpType)
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		onDelete(new Hashtable { { "jumpType", jumpType } });
	}

	private void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		onDelete(null);
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		return base.onClose();
	}
}
