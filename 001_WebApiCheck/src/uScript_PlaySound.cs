/*
 * Plays a sound effect by name through the SoundPlayer service and discards whatever sePlay
 * returns.
 */
using UnityEngine;

[FriendlyName("Play Sound", "SEを再生する")]
[NodePath("Nest/Actions")]
public class uScript_PlaySound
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
		string name
	)
	{
		SoundPlayer player = ServiceLocator<SoundPlayer>.Instance;
		player.sePlay( name );
	}
}
