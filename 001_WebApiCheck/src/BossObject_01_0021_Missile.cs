using UnityEngine;

/// <summary>
/// One homing missile of the battleship boss. It leaves sideways (turning the given way) and
/// turns toward its target each fixed step until it arrives.
/// </summary>
public class BossObject_01_0021_Missile : BossObjectBase
{
	private Vector3 target_;
	private Vector3 velocity_;
	private float maxVelocity_;
	private float turnSagecity_;

	public bool isActive { get; private set; }

	public void setup()
	{
		isActive = false;
	}

	/// <summary>
	/// maxVelocity is the distance a fixed step; turnSagecity the share (0 to 1) of the way to the
	/// target's direction that the heading turns each step.
	/// </summary>
	public void fire(Vector3 start, Vector3 target, float maxVelocity, float turnSagecity, bool turnClockwise)
	{
		transform.position = start;
		target_ = target;
		maxVelocity_ = maxVelocity;
		turnSagecity_ = Mathf.Clamp01(turnSagecity);
		var toTarget = target - start;
		toTarget.y = 0f;
		// Sideways to the target line: clockwise seen from above is to the right.
		var side = Vector3.Cross(turnClockwise ? Vector3.up : Vector3.down, toTarget).normalized;
		velocity_ = (side + Vector3.up).normalized * maxVelocity;
		isActive = true;
	}

	public void stop()
	{
		isActive = false;
	}

	protected override void bossUpdate()
	{
		if (!isActive) {
			return;
		}
		var pos = transform.position;
		var toTarget = target_ - pos;
		if (toTarget.magnitude <= maxVelocity_) {
			transform.position = target_;
			isActive = false;
			return;
		}
		var heading = Vector3.Lerp(velocity_.normalized, toTarget.normalized, turnSagecity_);
		velocity_ = heading.normalized * maxVelocity_;
		transform.position = pos + velocity_;
	}
}
