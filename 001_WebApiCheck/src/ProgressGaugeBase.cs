// Base of the gauges that show a rate from 0 to 1: the rate is kept here and each gauge draws it in update.
using UnityEngine;

public abstract class ProgressGaugeBase : MonoBehaviour
{
	private float rate_;

	/// <summary>Filled share of the gauge, clamped to 0..1; setting it redraws the gauge.</summary>
	public float Rate
	{
		get { return rate_; }
		set
		{
			rate_ = Mathf.Clamp01(value);
			this.awake();
			this.update();
		}
	}

	/// <summary>Takes the gauge's parts; safe to call more than once.</summary>
	public abstract void awake();

	/// <summary>Draws the gauge for the current Rate.</summary>
	protected abstract void update();
}
