/*
 * Runs boss 021's body attack. Fall or Bound starts a move on BossBehavior_01_0021 and registers
 * the stop signals, and Driven keeps the node alive until the behavior reports isBodyAttackIdle.
 * Hide, or any registered signal arriving through Interrupt, hides the body and unregisters the
 * signals. Done turns true on one tick, and the next tick returns false.
 */
using UnityEngine;

[FriendlyName("Body Attack", "体当たり攻撃")]
[NodePath("Nest/Actions/Boss/021")]
public class uScript_BossBase021BodyAttack : uScriptInterruptionAccepter
{
	BossBehavior_01_0021 behavior_ = null;

	public bool Out { get; private set; }

	public bool Done { get; private set; }

	BossBehavior_01_0021 getBehavior(BossBase bossBase)
	{
		var behavior = bossBase.BossBehavior as BossBehavior_01_0021;
		return behavior;
	}

	public void Fall(
		[SocketState(true, false)] BossBase bossBase,
		Vector3 targetPosition,
		float maxHeight,
		float time,
		[SocketState(false, false)] string[] stopSignals)
	{
		behavior_ = getBehavior(bossBase);
		behavior_.fallBody(targetPosition);

		RegisterSignal(stopSignals);

		Out = true;
		Done = false;
	}

	public void Bound(
		[SocketState(true, false)] BossBase bossBase,
		Vector3 targetPosition,
		float maxHeight,
		float time,
		[SocketState(false, false)] string[] stopSignals)
	{
		behavior_ = getBehavior(bossBase);
		behavior_.boundBody(targetPosition, maxHeight, time);

		RegisterSignal(stopSignals);

		Out = true;
		Done = false;
	}

	public void Hide(
		[SocketState(true, false)] BossBase bossBase,
		Vector3 targetPosition,
		float maxHeight,
		float time,
		[SocketState(false, false)] string[] stopSignals)
	{
		behavior_ = getBehavior(bossBase);
		HideInternal();
	}
	
	/// <summary>
	/// Out is true only from an input call until the next tick. A tick that finds the behavior idle
	/// sets Done but still returns true, so Done can be read once before the node stops.
	/// </summary>
	[Driven]
	public bool Driven()
	{
		Out = false;

		if (Done)
		{
			return false;
		}

		if (behavior_.isBodyAttackIdle)
		{
			Done = true;
		}

		return true;
	}

	void HideInternal()
	{
		behavior_.hideBody();
		UnregisterSignal();

		Out = true;
		Done = false;
	}

	protected override void Interrupt(string signal)
	{
		// behavior_ stays null until Fall, Bound or Hide has run, so a signal before that hides
		// nothing.
		if (behavior_ != null)
		{
			HideInternal();
		}
	}
}
