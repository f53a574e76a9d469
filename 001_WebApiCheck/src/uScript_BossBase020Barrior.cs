/*
 * Opens boss 020's barrier and keeps the node driven until the barrier breaks or the node is
 * stopped. Stopping happens through the Stop input or through any registered stop signal, which
 * reaches Interrupt. Broken or Canceled turns true on one driven tick, and on the following tick
 * Driven returns false.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss/020")]
[FriendlyName("Barrior", "バリア")]
public class uScript_BossBase020Barrior : uScriptInterruptionAccepter
{
	BossBehavior_01_0020 mecanim = null;
	bool beStop = false;

	public bool Out { get; private set; }

	public bool Canceled { get; private set; }
	public bool Broken { get; private set; }

	public void In(
		[SocketState(true, false)] BossBase bossBase,
		[SocketState(false, false)] string[] stopSignals)
	{
		mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
		mecanim.openBarrior();
		
		RegisterSignal(stopSignals);

		Out = true;
		Canceled = false;
		Broken = false;
		beStop = false;
	}
	
	public void Stop(
		[SocketState(true, false)] BossBase bossBase,
		[SocketState(false, false)] string[] stopSignals)
	{
		if (mecanim != null)
		{
			mecanim.closeBarrior(false);
			UnregisterSignal();
		}
		beStop = true;
	}

	/// <summary>
	/// Out is true only until the first tick after In. Each flag is checked before it is set, so
	/// the tick that sets Broken or Canceled still returns true and the next one ends the node.
	/// </summary>
	[Driven]
	public bool Driven()
	{
		Out = false;

		if (Canceled)
		{
			return false;
		}

		if(Broken)
		{
			return false;
		}

		if (mecanim.IsBarriorBroken)
		{
			Broken = true;
		}

		if (beStop)
		{
			Canceled = true;
		}

		return true;
	}

	/// <summary>
	/// Stop does not read its arguments, so passing null still closes the barrier and unregisters
	/// the signals.
	/// </summary>
	protected override void Interrupt(string signal)
	{
		if (mecanim != null)
		{
			Stop(null, null);
		}
	}
}
