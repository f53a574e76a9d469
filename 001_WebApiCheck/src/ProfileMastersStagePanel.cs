/*
 * Fills a profile panel with masters-stage results from a server hash: four localized title
 * labels, the last and highest rank as localized ordinals, and the total master-crown count with
 * digit separators. Setup then places a background banner under bgPos_. SetActive and SetParent
 * only toggle or re-parent the panel's own GameObject.
 */
using UnityEngine;

public class ProfileMastersStagePanel : MonoBehaviour
{
	[SerializeField]
	private Transform bgPos_;
	[SerializeField]
	private SpriteText panelTitle_;
	[SerializeField]
	private SpriteText lastRankTitle_;
	[SerializeField]
	private SpriteText lastRankNum_;
	[SerializeField]
	private SpriteText highestRankTitle_;
	[SerializeField]
	private SpriteText highestRankNum_;
	[SerializeField]
	private SpriteText totalMasterCrownTitle_;
	[SerializeField]
	private SpriteText totalMasterCrownNum_;

	public void Setup(HashAccessor mastersStageHA)
	{
		var console = Singleton<MessageTableAccessor>.Instance;
		panelTitle_.Text					= console.getMessage("SystemMsg_Mypage_MastersRecord");
		lastRankTitle_.Text					= console.getMessage("SystemMsg_Mypage_LastRecord");
		highestRankTitle_.Text				= console.getMessage("SystemMsg_Mypage_BestRecord");
		totalMasterCrownTitle_.Text			= console.getMessage("SystemMsg_Mypage_TotalCrown");

		var lastRank = mastersStageHA.getInt("last_rank");
		// A last rank of 0 shows "----"; highest_rank gets the same check.
		if(0 != lastRank) {
			lastRankNum_.Text = StringUtil.LocalOrdinalNumString(lastRank, "SystemMsg_Rank", string.Empty);
		}
		else {
			lastRankNum_.Text = "----";
		}
		var highestRank = mastersStageHA.getInt("highest_rank");
		highestRankNum_.Text	= (0 != highestRank) ? StringUtil.LocalOrdinalNumString(highestRank, "SystemMsg_Rank", string.Empty) : "----";

		// The crown total is shown with digit separators and has no zero check, so a total of 0 is
		// displayed as a number rather than "----".
		totalMasterCrownNum_.Text = StringUtil.ToSeparatorString(mastersStageHA.getInt("master_crown_total"));

		createBgBanner();
	}

	private void createBgBanner()
	{
		// The banner prefab is loaded from the bundle named for the current language. If that
		// bundle has no tournamentProfileBanner, the panel is left without a background.
		var ResourceName = ServiceLocator<Configs>.Instance.getLanguageAssetName();

		GameObject bannerPrefab = SceneResources.load<GameObject>(ResourceName, "tournamentProfileBanner");
		if(bannerPrefab == null) return;

		GameObject bannerObj = (GameObject)Instantiate(bannerPrefab);
		bannerObj.transform.parent = bgPos_;
		// Resetting the local position after re-parenting puts the banner at bgPos_'s origin.
		bannerObj.transform.localPosition = Vector3.zero;
	}

	public void SetActive(bool isActive)
	{
		this.gameObject.SetActive(isActive);
	}

	public void SetParent(Transform parent)
	{
		this.gameObject.transform.parent = parent;
	}
}
