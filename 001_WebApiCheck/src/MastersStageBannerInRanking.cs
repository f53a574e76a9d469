// Banner row at the top of the global player ranking: tells of the last masters-stage ranking (its month) and opens it when tapped; hidden while no masters stage has been held.
using System;
using UnityEngine;

public class MastersStageBannerInRanking : MonoBehaviour
{
	[SerializeField] private UIButton button_;
	[SerializeField] private SpriteText dateText_;

	public void Setup(RankingStateCache.MastersStageData data, Action callback)
	{
		dateText_.Text = data.IsValid ? StringUtil.format("{0}/{1:D2}", data.Year, data.Month) : string.Empty;
		button_.controlIsEnabled = data.IsValid;
		HudUtil.setButtonDelegate(button_, "nt_sys_000", () =>
		{
			if (callback != null)
			{
				callback();
			}
		});
	}
}
