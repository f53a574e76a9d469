/*
 * Animates a numeric gauge from its shown value toward a target. Setting Value or ValueMinus
 * computes a per-second rate, then a coroutine moves drawValue_ each frame until it equals value_.
 * The update coroutine handles rises and updateMin handles falls. Each step, and each setter of
 * Max, Min, Total, UpdateSec and ChangeableText, calls objUpdate, which redraws the progress bar,
 * value text, max text and optional remaining-amount text from drawValue_. When the object is
 * inactive in the hierarchy no coroutine can run, so the setters jump drawValue_ straight to the
 * target. MaxEvent and MinEvent fire when the drawn value reaches a bound.
 */
using UnityEngine;

public class GaugeController : MonoBehaviour {
	//======================================.
	public enum ValueTextType {
		Current,	// 現在の値.
		Sub,		// 赤枠の値.
	};

	//======================================.
	[SerializeField]
	private float updateSec_ = 1f;	// 変動完了時間.

	[SerializeField]
	private ProgressGaugeBase progressGauge_;

	[SerializeField]
	private SpriteText valueText_;

	[SerializeField]
	private SpriteText changeableText_;

	[SerializeField]
	private SpriteText maxText_;

	[SerializeField]
	private ValueTextType textType_;

	[SerializeField]
	private utilityObject icon_;

	/// <summary>
	/// Lags behind value_ while animating; IsAnimating is true while the two differ.
	/// </summary>
	private float drawValue_;						// 実際に表示される値(プログレスの位置).
	/// <summary>
	/// Signed rate in units per second, set by the Value and ValueMinus setters and zeroed once the
	/// target is reached.
	/// </summary>
	private float updateValuePerSec_;				// 1秒間の増減.
	public int changeableValue;
	/// <summary>
	/// Lower bound on the rising rate, so a small rise still finishes quickly: with updateSec_ 1,
	/// going from 0 to 5 gives 5 per second, raised to 10, done in 0.5 s.
	/// </summary>
	private readonly float minUpdateValuePerSec = 10;

	private string changeableText = string.Empty;
	private string maxTextFormat_ = "{0}";

	//======================================.
	public SpriteText ValueText
	{
		get{return valueText_;}
	}

	public string ChangeableText
	{
		get{return this.changeableText;}
		set
		{
			this.changeableText = value;
			this.objUpdate();
		}
	}

	/// <summary> 最大値. </summary>
	public float Max {
		get { return max_; }
		set {
			max_ = value;
			this.objUpdate();
		}
	}

	private float max_;

	public float Total {
		get { return total_; }
		set {
			total_ = value;
			this.objUpdate();
		}
	}

	/// <summary>
	/// The value -1 means no total is set, and objUpdate then skips the remaining-amount text.
	/// </summary>
	private float total_ = -1;

	/// <summary>
	/// 値を変えるスピードの値.
	/// </summary>
	public float UpdateSec {
		get{return updateSec_;}
		set
		{
			updateSec_ = value;
			this.objUpdate();
		}
	}

	/// <summary>
	/// 値を表示する値.
	/// </summary>
	public float DrawValue {
		get{return drawValue_;}
		set{drawValue_ = value;}
	}

	/// <summary> 最小値. </summary>
	public float Min {
		get { return min_; }
		set {
			min_ = value;
			this.objUpdate();
		}
	}

	private float min_;

	/// <summary> 現在値. </summary>
	public float Value {
		get { return value_; }
		set {
			value_ = value;
			// Example: updateSec_ 1, drawValue_ 0, new value 100 gives 100 per second. When the
			// new value is below drawValue_, the negative rate is raised to 10, so the first step
			// of update sees sub <= 0 and snaps to the target; animated decreases go through
			// ValueMinus.
			updateValuePerSec_ = Mathf.Max((value_ - drawValue_) / updateSec_, minUpdateValuePerSec);

			// Stopping by name before starting keeps a single update coroutine advancing
			// drawValue_.
			StopCoroutine("update");
			if (gameObject.activeInHierarchy) {
				StartCoroutine("update");
			} else {
				drawValue_ = value_;
				if (this.Max <= drawValue_) {
					drawValue_ = this.Max;
					if (MaxEvent != null) {
						MaxEvent();
					}
				}
				objUpdate();
			}
		}
	}

	private float value_;

	/// <summary> 現在値. </summary>
	public float ValueMinus {
		get { return value_; }
		set {
			value_ = value;
			// No division by updateSec_ here: the rate equals the distance, so a fall takes about
			// one second whatever updateSec_ is, unless updateSec_ is zero or negative.
			updateValuePerSec_ = value_ - drawValue_;

			StopCoroutine("updateMin");
			if (gameObject.activeInHierarchy) {
				StartCoroutine("updateMin");
			} else {
				drawValue_ = value_;
				if (this.Min >= drawValue_) {
					drawValue_ = this.Min;
					if (MinEvent != null) {
						MinEvent();
					}
				}
				objUpdate();
			}
		}
	}
	//----------------------------------------------------.
	public string MaxTextFormat {
		set
		{
			this.maxTextFormat_ = value;
		}
	}

	public System.Action MaxEvent
	{
		private get;set;
	}

	public System.Action MinEvent
	{
		private get;set;
	}

	//============================================================.
	// ゲージ増減.
	//============================================================.
	public void addValue(float val) {
		// Clamps the target into [Min, Max] before the Value setter starts the animation.
		Value = Mathf.Clamp (Value + val, Min, Max);
	}

	public bool IsAnimating
	{
		get
		{
			return drawValue_ != Value;
		}
	}

	System.Collections.IEnumerator update() {

		do {
			float update = updateValuePerSec_ * Time.deltaTime;
			drawValue_ += update;
			float sub = Value - drawValue_;
			// Ends the animation once drawValue_ reaches or passes Value in the direction of
			// travel, and at once when updateSec_ is zero or negative.
			if ((0 <= updateValuePerSec_ && sub <= 0) ||
				(updateValuePerSec_ <= 0 && 0 <= sub) ||
				0 >= this.updateSec_) {
				drawValue_ = Value;
				updateValuePerSec_ = 0;
			}

			// Clamping to Max and raising MaxEvent both happen only when Max is positive and a
			// MaxEvent handler is set.
			if(0 < Max)
			{
				if( drawValue_ >= Max)
				{
					if( MaxEvent != null)
					{
						drawValue_ = Max;
						MaxEvent();
					}
				}
			}

			objUpdate();
			yield return null;
		} while(drawValue_ != Value);
	}

	System.Collections.IEnumerator updateMin() {

		do {
			float update = updateValuePerSec_ * Time.deltaTime;
			drawValue_ += update;
			float sub = Value - drawValue_;
			if ((0 <= updateValuePerSec_ && sub <= 0) ||
				(updateValuePerSec_ <= 0 && 0 <= sub) ||
				0 >= this.updateSec_) {
				drawValue_ = Value;
				updateValuePerSec_ = 0;
			}

			if(0 < Max)
			{
				if( drawValue_ <= min_)
				{
					if( MinEvent != null)
					{
						drawValue_ = min_;
						MinEvent();
					}
				}
			}
			
			objUpdate();
			yield return null;
		} while(drawValue_ != Value);
	}

	void objUpdate()
	{
		//=====[ゲージの描画の更新]=====.
		if (null != progressGauge_) {
			// Position of the drawn value between Min and Max: Min 0, Max 200, drawValue_ 50 gives
			// 0.25. With Max zero or negative the rate is 0.
			progressGauge_.Rate = (0 < Max) ? (drawValue_ - Min) / (Max - Min) : 0;
		}
		//=====[文字の更新]=====.
		if (null != valueText_) {
			// Shows the floor of drawValue_ with changeableText as a prefix.
			valueText_.Text = this.changeableText + StringUtil.ToSeparatorString(Mathf.FloorToInt(drawValue_));
		}
		//=====[最大文字の更新]=====.
		if (null != maxText_) {
			maxText_.Text = StringUtil.format(this.maxTextFormat_, Max);
		}

		if (total_ != -1) {
			// Scales the remaining fraction of Max by total_: Max 200, drawValue_ 50, total_ 1000
			// gives floor(0.75 * 1000) = 750.
			changeableValue = Mathf.FloorToInt(((Max - drawValue_)/ Max) * total_);
			if (changeableText_ != null) {
				// A remaining amount of zero clears the text instead of showing 0.
				if(changeableValue == 0)
				{
					changeableText_.Text = string.Empty;
				}
				else
				{
					var msg = Singleton<MessageTableAccessor>.Instance;
					changeableText_.Text = msg.getMessage("SystemMsg_AnimaNextLvText") + StringUtil.ToSeparatorString(changeableValue);
				}

			}
		}
	}
	//----------------------------------------------------.
	public void setIconAnim( string animName)
	{
		if( icon_ != null)
		{
			icon_.AnimName = animName;
		}
	}
}
