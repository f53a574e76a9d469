using UnityEngine;

/// <summary>
/// Moves the battleship boss's body for its body attacks: a drop onto a spot, or a bound along an
/// arc to it. Idle when neither runs.
/// </summary>
public class BossObject_01_0021_BodyAttack : BossObjectBase
{
	private static readonly Vector3 gravity = new Vector3(0f, -0.98f, 0f);

	private enum Mode { Idle, Fall, Bound }

	private Mode mode_ = Mode.Idle;
	private Vector3 velocity_;
	private Vector3 from_;
	private Vector3 to_;
	private float maxHeight_;
	private float duration_;
	private float elapsed_;

	public bool isIdle { get { return mode_ == Mode.Idle; } }

	public void setup()
	{
		mode_ = Mode.Idle;
	}

	/// <summary>The body comes down over target from its height, speeding up each fixed step.</summary>
	public void fall(Vector3 target)
	{
		var pos = Boss.Position;
		Boss.Position = new Vector3(target.x, pos.y, target.z);
		velocity_ = Vector3.zero;
		mode_ = Mode.Fall;
	}

	/// <summary>The body jumps from where it is to target in duration seconds, maxHeight at the top.</summary>
	public void bound(Vector3 target, float maxHeight, float duration)
	{
		from_ = Boss.Position;
		to_ = target;
		maxHeight_ = maxHeight;
		duration_ = duration;
		elapsed_ = 0f;
		mode_ = Mode.Bound;
	}

	public void stop()
	{
		mode_ = Mode.Idle;
	}

	protected override void bossUpdate()
	{
		if (mode_ == Mode.Fall) {
			velocity_ += gravity;
			var pos = Boss.Position + velocity_;
			if (pos.y <= 0f) {
				pos.y = 0f;
				mode_ = Mode.Idle;
			}
			Boss.Position = pos;
		} else if (mode_ == Mode.Bound) {
			elapsed_ += Time.fixedDeltaTime;
			float t = (duration_ <= 0f) ? 1f : Mathf.Clamp01(elapsed_ / duration_);
			var pos = Vector3.Lerp(from_, to_, t);
			// A parabola through both ends with maxHeight at the middle.
			pos.y += 4f * maxHeight_ * t * (1f - t);
			Boss.Position = pos;
			if (t >= 1f) {
				mode_ = Mode.Idle;
			}
		}
	}
}
