/*
 * Adds a shake force to the boss movie-space camera. The amount is not scaled and goes only on the
 * second vector component, and fadeTime is passed through.
 */
using UnityEngine;

[NodePath ("Nest/Actions/MovieSpace")]
[FriendlyName ("Shake MovieSpace Camera", "演出スペースのカメラをシェイクする")]
public class uScript_ShakeMovieSpaceCamera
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
		float offsetAmount, 
		float fadeTime
	)
	{
		var camera = ServiceLocator< BossMovieSpace >.Instance.Camera;
		camera.addShakeForce( new Vector2( 0f, offsetAmount ), 0f, fadeTime );
	}
}
