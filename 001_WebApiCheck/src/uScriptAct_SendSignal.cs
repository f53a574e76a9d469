using UnityEngine;

[FriendlyName("Send Signal", "シグナルを即時送信する")]
[NodePath("Nest/Actions")]
public class uScriptAct_SendSignal : uScriptLogic
{
	private GameObject m_Parent = null;

	public bool Out { get { return true; } }

	/// <summary>
	/// A null target falls back to the graph's parent object. Only a uScript_ReceiveSignal on
	/// the target itself gets the signal; if there is none, nothing happens.
	/// </summary>
	public void SendSignal(
		[FriendlyName("GameObject", "The GameObject to signal (null for the current GameObject).")]
		[SocketState(false, false)]
		GameObject objectToSignal,
		[FriendlyName("Signal Name", "The string-based signal name.")]
		string signalName)
	{
		if (objectToSignal == null) {
			objectToSignal = m_Parent;
		}
		var receiveSignal = objectToSignal.GetComponent<uScript_ReceiveSignal>();
		if (receiveSignal != null) {
			receiveSignal.OnIncomingSignal(m_Parent, signalName);
		}
	}

	public override void SetParent(GameObject parent)
	{
		m_Parent = parent;
	}
}
