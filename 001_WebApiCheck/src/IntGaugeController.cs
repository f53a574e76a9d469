// Gauge of a whole-number value between a minimum and a maximum: the drawn value moves to the target over UpdateSec,
// and the gauge bar and the value and maximum texts follow it.
using System.Collections;
using UnityEngine;

public class IntGaugeController : MonoBehaviour
{
	[SerializeField] private float updateSec_ = 1f;
	[SerializeField] private ProgressGaugeBase progressGauge_;
	[SerializeField] private SpriteText valueText_;
	[SerializeField] private SpriteText maxText_;

	private long value_;
	private long max_;
	private long min_;
	private double drawValue_;
	private string maxTextFormat_ = "{0}";
	private bool isAwake_;

	/// <summary>Time in seconds that the drawn value takes to reach a new value; 0 or less jumps at once.</summary>
	public float UpdateSec
	{
		get { return updateSec_; }
		set { updateSec_ = value; }
	}

	public ProgressGaugeBase ProgressGauge
	{
		get { return progressGauge_; }
	}

	public string MaxTextFormat
	{
		set
		{
			maxTextFormat_ = value;
			objUpdate();
		}
	}

	public Vector3 ValueTextLocalPosition
	{
		get { return (null != valueText_) ? valueText_.transform.localPosition : Vector3.zero; }
		set { if (null != valueText_) { valueText_.transform.localPosition = value; } }
	}

	public Vector3 MaxTextLocalPosition
	{
		get { return (null != maxText_) ? maxText_.transform.localPosition : Vector3.zero; }
		set { if (null != maxText_) { maxText_.transform.localPosition = value; } }
	}

	public float MaxTextScale
	{
		set { if (null != maxText_) { maxText_.transform.localScale = new Vector3(value, value, 1f); } }
	}

	public long MaxL
	{
		get { return max_; }
		set
		{
			max_ = value;
			objUpdate();
		}
	}

	/// <summary>Target value; the drawn value moves to it.</summary>
	public long ValueL
	{
		get { return value_; }
		set
		{
			value_ = value;
			StopCoroutine("update");
			if (0f < updateSec_ && gameObject.activeInHierarchy)
			{
				StartCoroutine("update");
			}
			else
			{
				drawValue_ = value_;
				objUpdate();
			}
		}
	}

	void Awake()
	{
		awake();
	}

	/// <summary>Makes the gauge bar ready; safe to call more than once.</summary>
	public void awake()
	{
		if (isAwake_)
		{
			return;
		}
		if (null != progressGauge_)
		{
			progressGauge_.awake();
		}
		isAwake_ = true;
	}

	/// <summary>Sets value, maximum and minimum and draws them at once, with no movement.</summary>
	public void init(long value, long max, long min = 0)
	{
		StopCoroutine("update");
		min_ = min;
		max_ = max;
		value_ = value;
		drawValue_ = value;
		objUpdate();
	}

	/// <summary>Adds to the value, kept between the minimum and the maximum.</summary>
	public void addValue(long val)
	{
		long next = value_ + val;
		if (next > max_) { next = max_; }
		if (next < min_) { next = min_; }
		ValueL = next;
	}

	IEnumerator update()
	{
		double start = drawValue_;
		float time = 0f;
		while (time < updateSec_)
		{
			time += Time.deltaTime;
			drawValue_ = start + (value_ - start) * Mathf.Clamp01(time / updateSec_);
			objUpdate();
			yield return null;
		}
		drawValue_ = value_;
		objUpdate();
	}

	void objUpdate()
	{
		if (null != progressGauge_)
		{
			progressGauge_.Rate = (max_ > min_) ? (float)((drawValue_ - min_) / (max_ - min_)) : 0f;
		}
		if (null != valueText_)
		{
			valueText_.Text = StringUtil.ToSeparatorString((long)System.Math.Floor(drawValue_));
		}
		if (null != maxText_)
		{
			maxText_.Text = StringUtil.format(maxTextFormat_, StringUtil.ToSeparatorString(max_));
		}
	}
}
