using UnityEngine;

/// <summary>
/// The event end of a named signal: a graph listens on the object that the signal is sent to.
/// </summary>
[FriendlyName("Receive Signal", "シグナル受信")]
[NodePath("Nest/Events")]
public class uScript_ReceiveSignal : uScriptEvent
{
	public class ReceiveSignalEventArgs : System.EventArgs
	{
		public ReceiveSignalEventArgs(GameObject sender, string signal)
		{
			Sender = sender;
			Signal = signal;
		}

		public GameObject Sender { get; private set; }

		[FriendlyName("Signal", "The string-based signal name.")]
		public string Signal { get; private set; }
	}

	public delegate void uScriptEventHandler(object sender, ReceiveSignalEventArgs args);

	[FriendlyName("On Receive Signal")]
	public event uScriptEventHandler OnReceiveSignal;

	/// <summary>
	/// Hands the signal to every listener at once, inside the sender's call.
	/// </summary>
	public void OnIncomingSignal(GameObject sender, string signal)
	{
		if (OnReceiveSignal != null) {
			OnReceiveSignal(this, new ReceiveSignalEventArgs(sender, signal));
		}
	}
}
