/*
 * Sets the boss movie-space camera's local position directly, with no interpolation, and continues
 * through Out.
 */
using UnityEngine;


[NodePath("Nest/Actions/MovieSpace")]
[FriendlyName ("Set Position MovieSpace Camera", "演出スペースのカメラの位置の設定")]
public class uScript_SetPositionMovieSpaceCamera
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




	public void In(
		Vector3 position
	)
	{
		var camera = ServiceLocator< BossMovieSpace >.Instance.Camera;
		camera.CameraLocalPosition = position;
	}
}
