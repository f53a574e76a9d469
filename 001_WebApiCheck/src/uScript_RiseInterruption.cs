/*
 * Raises a named interruption on a GameObject's uScriptInterruptionHub, using the node's parent
 * GameObject when no target is given.
 */
using UnityEngine;

[NodePath("Nest/Actions")]
[FriendlyName("Rise Interruption", "割り込みを発生させる")]
public class uScript_RiseInterruption
	: uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}




	//
	//####################################################################################
	//




	private GameObject m_Parent = null;

	public void Rise(
		[FriendlyName ("GameObject", "The GameObject to signal (null for the current GameObject).")]
		[SocketState(false, false)]
		GameObject objectToSignal,
		
		[FriendlyName ("Signal Name", "The string-based signal name.")]
		string signalName
	)
	{
		// A null target falls back to the parent stored by SetParent, so SetParent must have run
		// first.
		if (null == objectToSignal)
		{
			objectToSignal = m_Parent;
		}

		var interruptionHub = objectToSignal.GetComponent< uScriptInterruptionHub >();
		// Targets that have no hub are skipped without any error.
		if ( interruptionHub != null ) {
			interruptionHub.rise( signalName );
		}
	}
	
	public override void SetParent(GameObject parent)
	{
		m_Parent = parent;
	}
}
