// Header banner shown while the last masters-stage ranking is listed: its month, and the button back to the current ranking.
using System;
using UnityEngine;

public class MastersStageRankingBanner : MonoBehaviour
{
	[SerializeField] private SpriteText dateText_;
	[SerializeField] private UIButton backButton_;

	public void Setup(int year, int month, Action backCallback)
	{
		dateText_.Text = StringUtil.format("{0}/{1:D2}", year, month);
		HudUtil.setButtonDelegate(backButton_, "nt_sys_001", () =>
		{
			if (backCallback != null)
			{
				backCallback();
			}
		});
	}
}
