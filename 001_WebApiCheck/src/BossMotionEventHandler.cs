using UnityEngine;

/// <summary>
/// Sits on a boss's animator object, where the events put in its motions arrive by name, and
/// hands each one to the boss behavior's receiver of the same name.
/// </summary>
public class BossMotionEventHandler : MonoBehaviour
{
	public BossBehaviorMecanimBase Processor { get; set; }

	public void onMotionCreateEffect(string id)
	{
		if (Processor != null) {
			Processor.onMotionCreateEffect(id);
		}
	}

	public void onMotionPlaySound(string name)
	{
		if (Processor != null) {
			Processor.onMotionPlaySound(name);
		}
	}

	public void onMotionTransitState(string name)
	{
		if (Processor != null) {
			Processor.onMotionTransitState(name);
		}
	}

	public void onMotionShakeCamera(string json)
	{
		if (Processor != null) {
			Processor.onMotionShakeCamera(json);
		}
	}

	public void onTrailEmitEnable(string nodeName)
	{
		if (Processor != null) {
			Processor.onTrailEmitEnable(nodeName);
		}
	}

	public void onTrailEmitDisable(string nodeName)
	{
		if (Processor != null) {
			Processor.onTrailEmitDisable(nodeName);
		}
	}
}
