/*
 * Fills a ranking result window from a hashtable of results and hides it when the player dismisses
 * it. Setup must run first: it stores the callback, wires the OK and close buttons to the same
 * handler, writes the title from year and month, fills in the rank and three crown counts, and
 * attaches a language-specific banner under bannerBgPos_. The handler runs the stored callback and
 * then deactivates the window's GameObject.
 */
using System;
using System.Collections;
using UnityEngine;

public class MastersStageResultWindow : MonoBehaviour
{
	[SerializeField]
	private SpriteText title_;

	[SerializeField]
	private UIButton closeBtn_;

	[SerializeField]
	private Transform bannerBgPos_;

	[SerializeField]
	private SpriteText bannerTitle_;

	[SerializeField]
	private SpriteText rankTitle_;

	[SerializeField]
	private SpriteText crownTitle_;

	[SerializeField]
	private SpriteText crown_;

	[SerializeField]
	private SpriteText masterCrownTitle_;

	[SerializeField]
	private SpriteText masterCrown_;

	[SerializeField]
	private SpriteText totalMasterCrownTitle_;

	[SerializeField]
	private SpriteText totalMasterCrown_;

	[SerializeField]
	private UIButton OKBtn_;

	private Action callback;

	public void Setup(Hashtable initHash, Action callback)
	{
		this.callback = callback;
		HudUtil.setButtonDelegate(OKBtn_, "nt_sys_000", nextStep, isBlockWhenTouched: false);
		HudUtil.setButtonDelegate(closeBtn_, "nt_sys_001", nextStep, isBlockWhenTouched: false);
		HashAccessor hashAccessor = new HashAccessor(initHash);
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		int year = hashAccessor.getInt("year");
		int month = hashAccessor.getInt("month");
		string message = instance.getMessage("SystemMsg_MasterStage_Result");
		title_.Text = StringUtil.format(message, year, getMonthText(month, year));
		bannerTitle_.Text = instance.getMessage("SystemMsg_Ranking_Title");
		// The rank is first turned into a localized ordinal string, and that string is then
		// inserted into the rank message template.
		rankTitle_.Text = StringUtil.format(instance.getMessage("SystemMsg_MasterStage_Rank"), StringUtil.LocalOrdinalNumString(hashAccessor.getInt("rank"), "SystemMsg_Rank", string.Empty));
		crownTitle_.Text = instance.getMessage("SystemMsg_MasterStage_Crown");
		// The crown counts are shown with digit separators rather than as raw integers.
		crown_.Text = StringUtil.ToSeparatorString(hashAccessor.getInt("battle_score"));
		masterCrownTitle_.Text = instance.getMessage("SystemMsg_MasterStage_MasterCrown");
		masterCrown_.Text = StringUtil.ToSeparatorString(hashAccessor.getInt("last_master_crown"));
		totalMasterCrownTitle_.Text = instance.getMessage("SystemMsg_MasterStage_TotalMasterCrown");
		totalMasterCrown_.Text = StringUtil.ToSeparatorString(hashAccessor.getInt("master_crown_total"));
		createBgBanner();
	}

	public bool IsFirstSeason(Hashtable initHash)
	{
		return false;
	}

	private void createBgBanner()
	{
		string languageAssetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
		GameObject gameObject = SceneResources.load<GameObject>(languageAssetName, "tournamentResultBanner");
		// If the banner asset fails to load, no banner is created and Setup still finishes
		// normally.
		if (!(gameObject == null))
		{
			GameObject banner = UnityEngine.Object.Instantiate(gameObject);
			// Parenting first and then zeroing localPosition places the banner exactly at
			// bannerBgPos_'s origin.
			banner.transform.parent = bannerBgPos_;
			banner.transform.localPosition = Vector3.zero;
		}
	}

	private string getMonthText(int month, int year)
	{
		return Singleton<TimeFormatter>.Instance.formatDateTime_Month(month, year, 1);
	}

	private void nextStep()
	{
		// Setup must have run before this so that callback is set; the callback fires before the
		// window is hidden.
		callback();
		base.gameObject.SetActive(value: false);
	}

	public void SetActive(bool isActive)
	{
		base.gameObject.SetActive(isActive);
	}
}
