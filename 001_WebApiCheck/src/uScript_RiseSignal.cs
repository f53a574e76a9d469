/*
 * Sends a named signal to a GameObject's uScript_ReceiveSignal after a delay counted in Driven
 * steps. RiseSignal stores the target and name, and sends at once when the delay is zero or less.
 * Otherwise Driven counts the delay down and sends when it reaches zero. Completed becomes true
 * once the counter is at or below zero.
 */
using UnityEngine;
using System.ComponentModel;

[NodePath("Nest/Actions")]
[FriendlyName("Rise Signal", "シグナル送信")]
public class uScript_RiseSignal
	: uScriptLogic
{
	public bool Immediate {
		get;
		private set;
	}

	public bool Completed {
		get {
			return m_DelayFrames <= 0;
		}
	}




	//
	//####################################################################################
	//




	public delegate void uScriptSendSignalDelegate(GameObject objectToSignal, string name);

	private GameObject m_Parent = null;
	private GameObject m_Target = null;
	private string m_SignalName = null;
	private int m_DelayFrames = 0;

	public void RiseSignal(
		[FriendlyName ("GameObject", "The GameObject to signal (null for the current GameObject).")]
		[SocketState(false, false)]
		GameObject objectToSignal,

		[FriendlyName ("Signal Name", "The string-based signal name.")]
		string signalName,

		[SocketState(false, false)]
		[DefaultValue(1)]
		int delayFrames
	)
	{
		if (null == objectToSignal)
		{
			objectToSignal = m_Parent;
		}

		Immediate = true;
		m_Target = objectToSignal;
		m_SignalName = signalName;
		m_DelayFrames = delayFrames;

		if ( m_DelayFrames <= 0 ) {
			signal();
		}
	}

	public override void SetParent(GameObject parent) {
		m_Parent = parent;
	}




	private void signal()
	{
		// Targets that have no uScript_ReceiveSignal are ignored.
		var receiveSignal = m_Target.GetComponent< uScript_ReceiveSignal >();
		if ( null != receiveSignal)
		{
			receiveSignal.OnIncomingSignal( m_Target, m_SignalName );
		}
	}




	[Driven]
	public bool Driven ()
	{
		Immediate = false;
		if ( m_DelayFrames <= 0 ) {
			return false;
		}

		// For example, a delay of 2 sends on the second Driven step, and the third step returns
		// false.
		if ( --m_DelayFrames == 0 ) {
			signal();
		}

		return true;
	}
}
