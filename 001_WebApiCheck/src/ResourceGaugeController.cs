// Gauge of a resource amount on the battle HUD (loot left, loot taken, command interval): bar and amount text drawn at once.
using UnityEngine;

public class ResourceGaugeController : MonoBehaviour
{
	[SerializeField] private ProgressGaugeBase progressGauge_;
	[SerializeField] private SpriteText valueText_;

	private int currentValue_;
	private int maxValue_;

	public int CurrentValue
	{
		get { return currentValue_; }
		set
		{
			currentValue_ = value;
			objUpdate();
		}
	}

	public int MaxValue
	{
		get { return maxValue_; }
		set
		{
			maxValue_ = value;
			objUpdate();
		}
	}

	public void init(int current, int max)
	{
		currentValue_ = current;
		maxValue_ = max;
		objUpdate();
	}

	/// <summary>Adds to the amount, kept between 0 and the maximum.</summary>
	public void addCurrentValue(int val)
	{
		CurrentValue = Mathf.Clamp(currentValue_ + val, 0, maxValue_);
	}

	void objUpdate()
	{
		if (null != progressGauge_)
		{
			progressGauge_.Rate = (0 < maxValue_) ? (float)currentValue_ / maxValue_ : 0f;
		}
		if (null != valueText_)
		{
			valueText_.Text = StringUtil.ToSeparatorString(currentValue_);
		}
	}
}
