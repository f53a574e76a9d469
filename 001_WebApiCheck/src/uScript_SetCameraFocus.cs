/*
 * Focuses the map camera on a world position at a given zoom, with optional smoothing.
 */
using UnityEngine;
using System.ComponentModel;

[NodePath("Nest/Actions")]
[FriendlyName ("Set Camera Focus", "カメラを指定位置にフォーカスする")]
public class uScript_SetCameraFocus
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




	public void In (
		Vector3 position,
		
		float zoom,
		[SocketState(false, false)][DefaultValue(true)]
		bool smooth
	)
	{
		PoliticMap map = ServiceLocator< PoliticMap >.Instance;

		Vector2 pos = Vector2.zero;
		// The position is converted with toGroundPos, and only its X and Z become the 2D focus
		// point.
		Vector3 cpos = PoliticUtil.toGroundPos( position, 0f );
		pos.x = cpos.x;
		pos.y = cpos.z;

		map.MapCamera.focusXZ( pos, zoom, smooth );
	}
}
