/*
 * Starts a sound effect by name and returns the AudioSource that sePlay gives back. StopLoopSound
 * takes that handle and stops the sound by destroying its GameObject.
 */
using UnityEngine;

[FriendlyName("Play Loop Sound", "SEを再生する")]
[NodePath("Nest/Actions")]
public class uScript_PlayLoopSound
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
		string name,
		
		out AudioSource handle
	)
	{
		SoundPlayer player = ServiceLocator<SoundPlayer>.Instance;
		handle = player.sePlay( name );
	}
}
