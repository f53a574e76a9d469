// The battle HUD's destruction meter: the destroy ratio text, the main-target flag and the three clear stars (50 %, main target, 100 %; in a global raid the damage tiers raise them); stars light one at a time.
using UnityEngine;

public class BattleHudDestroyRatioMeter : MonoBehaviour
{
	private const float starInterval_ = 0.5f;

	[SerializeField] private SpriteText ratioText_;
	[SerializeField] private GameObject ratioRoot_;
	[SerializeField] private GameObject infoBar_;
	[SerializeField] private GameObject[] stars_;

	private float destroyRatio_;
	private bool isBreakMainTarget_;
	private int clearRank_;
	private int shownStars_;
	private float starTimer_;

	public float DestroyRatio
	{
		get { return destroyRatio_; }
		set
		{
			destroyRatio_ = value;
			ratioText_.Text = Mathf.FloorToInt(value).ToString() + "%";
			updateRank();
		}
	}

	public bool IsBreakMainTarget
	{
		get { return isBreakMainTarget_; }
	}

	// True once every earned star is lit.
	public bool IsTrophyAnimFinish
	{
		get { return shownStars_ >= clearRank_; }
	}

	public int ClearRank
	{
		get { return clearRank_; }
	}

	public bool viewInfoBar
	{
		get { return infoBar_ != null && infoBar_.activeSelf; }
		set { if (infoBar_ != null) infoBar_.SetActive(value); }
	}

	public void init()
	{
		destroyRatio_ = 0f;
		isBreakMainTarget_ = false;
		clearRank_ = 0;
		shownStars_ = 0;
		starTimer_ = 0f;
		ratioText_.Text = "0%";
		setRatioActive(true);
		for (int i = 0; i < stars_.Length; i++)
		{
			stars_[i].SetActive(false);
		}
	}

	public void setRatioActive(bool active)
	{
		ratioRoot_.SetActive(active);
	}

	public void informBreakCenterFacility(PoliticBuilding building)
	{
		isBreakMainTarget_ = true;
		updateRank();
	}

	public void informBreakBoss()
	{
		isBreakMainTarget_ = true;
		updateRank();
	}

	// Global raid: the next damage tier is reached.
	public void RankUp()
	{
		if (clearRank_ < stars_.Length)
		{
			clearRank_++;
		}
	}

	public void lateUpdate()
	{
		if (shownStars_ >= clearRank_)
		{
			return;
		}
		starTimer_ -= Time.deltaTime;
		if (starTimer_ <= 0f)
		{
			if (shownStars_ < stars_.Length)
			{
				stars_[shownStars_].SetActive(true);
			}
			shownStars_++;
			starTimer_ = starInterval_;
		}
	}

	private void updateRank()
	{
		clearRank_ = Mathf.Max(clearRank_, HudUtil.getClearRank(destroyRatio_, isBreakMainTarget_));
	}
}
