/*
 * Sets the boss movie-space camera's local rotation at once from Euler angles, converted through a
 * new quaternion's eulerAngles, then continues through Out.
 */
using UnityEngine;


[NodePath("Nest/Actions/MovieSpace")]
[FriendlyName ("Set Rotation MovieSpace Camera", "演出スペースのカメラの回転の設定")]
public class uScript_SetRotationMovieSpaceCamera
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
		Vector3 eulerAngle
	)
	{
		var camera = ServiceLocator< BossMovieSpace >.Instance.Camera;
		var rotation = new Quaternion();
		rotation.eulerAngles = eulerAngle;
		camera.CameraLocalRotation = rotation;
	}
}
