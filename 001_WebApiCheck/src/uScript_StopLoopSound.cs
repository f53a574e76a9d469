/*
 * Stops a sound started by PlayLoopSound by destroying its AudioSource's GameObject. A null handle
 * does nothing.
 */
using UnityEngine;

[FriendlyName("Stop Loop Sound", "SEを停止する")]
[NodePath("Nest/Actions")]
public class uScript_StopLoopSound
	: uScriptLogic
{
	public bool Immediate {
		get {
			return true;
		}
	}




	//
	//####################################################################################
	//




	public void In(
		AudioSource handle
	)
	{
		if ( handle != null ) {
			GameObject.Destroy( handle.gameObject );
		}
	}
}
