/*
 * Switches the weak-point tracking mode on boss 021's BossBehavior_01_0021. Eanble sets Track and
 * Hide sets Hide, and both register the stop signals. Disable, or any registered signal arriving
 * through Interrupt, sets None and unregisters them. Out is always true, and no driven tick
 * follows.
 */
using UnityEngine;

[FriendlyName("Weak Track Pilot", "体当たり攻撃")]
[NodePath("Nest/Actions/Boss/021")]
public class uScript_BossBase021WeakTrackPilot : uScriptInterruptionAccepter
{
	BossBehavior_01_0021 behavior_ = null;

	public bool Out { get { return true; } }

	BossBehavior_01_0021 getBehavior(BossBase bossBase)
	{
		var behavior = bossBase.BossBehavior as BossBehavior_01_0021;
		return behavior;
	}

	public void Eanble(
		[SocketState(true, false)] BossBase bossBase,
		[SocketState(false, false)] string[] stopSignals)
	{
		behavior_ = getBehavior(bossBase);
		behavior_.setWeakTrackingPilotMode(BossBehavior_01_0021.WeakTrackMode.Track);

		RegisterSignal(stopSignals);
	}

	public void Hide(
		[SocketState(true, false)] BossBase bossBase,
		[SocketState(false, false)] string[] stopSignals)
	{
		behavior_ = getBehavior(bossBase);
		behavior_.setWeakTrackingPilotMode(BossBehavior_01_0021.WeakTrackMode.Hide);
		
		RegisterSignal(stopSignals);
	}

	public void Disable(
		[SocketState(true, false)] BossBase bossBase,
		[SocketState(false, false)] string[] stopSignals)
	{
		behavior_ = getBehavior(bossBase);
		DisableInternal();
	}

	void DisableInternal()
	{
		behavior_.setWeakTrackingPilotMode(BossBehavior_01_0021.WeakTrackMode.None);
		UnregisterSignal();
	}

	protected override void Interrupt(string signal)
	{
		// behavior_ is set only by an input call, so a signal that comes before any input changes
		// nothing.
		if (behavior_ != null)
		{
			DisableInternal();
		}
	}
}
