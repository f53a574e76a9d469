/*
 * Starts a map camera shake whose strength is scaled by the camera's ScaleRatio.
 */
using UnityEngine;


[NodePath ("Nest/Actions")]
[FriendlyName ("ShakeCamera", "カメラを揺れを開始する")]
public class uScript_ShakeCamera: uScriptLogic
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
		PoliticMap map = ServiceLocator< PoliticMap >.Instance;
		float amount = offsetAmount * map.MapCamera.ScaleRatio;
		// The same scaled amount is applied on both axes. For example, 2 with a ScaleRatio of 0.5
		// gives 1 on X and on Y.
		map.MapCamera.cameraShaker_.addForce( new Vector2( amount, amount ), 0f, fadeTime );
	}
}
