/*
 * Moves the map camera between two ground points while stepping its zoom from the current value to
 * a target. In fixes per-step increments for position and zoom, and places the camera at the start
 * with its present zoom. Driven advances both on each fixed step. Reaching the target point early
 * only stops the motion. The node finishes when the time runs out, and then position and zoom snap
 * to their targets.
 */
using UnityEngine;


[FriendlyName ("Move Camera To And Update Zoom", "カメラを移動かつzoomも時間とともに更新")]
[NodeDeprecated]
[NodePath("Nest/Actions")]
public class uScript_MoveCameraAndUpdateZoom
	: uScriptLogic
{
	public bool Finished {
		get;
		private set;
	}
	public bool Immediate {
		get;
		private set;
	}
	public bool Out {
		get {
			return true;
		}
	}

	private Vector3 from;
	private Vector3 to;
	private Vector3 velocity;
	private float end;

	private float zoom;
	private float zoomDelt;
	private float zoomTarget;

	private Vector3 dir;
	private Vector2 cpos = Vector2.zero;




	public void In (
		Vector3 from0,
		Vector3 to0,
		float zoom0,
		float time
	)
	{
		Immediate = true;
		Finished = false;

		from = PoliticUtil.toGroundPos( from0, 0f );
		to = PoliticUtil.toGroundPos( to0, 0f );
		dir = to - from;

		float fixedFrames = BossBehaviorBase.SecToFixedFrame( time ); 
		velocity = dir.normalized * (dir.magnitude / fixedFrames);

		end = time;


		PoliticMap map = ServiceLocator< PoliticMap >.Instance;

		zoom = map.MapCamera.ZoomAmount;
		// This is the zoom change per fixed frame. For example, going from 2 to 4 over 20 frames
		// adds 0.1 each step.
		zoomDelt = (zoom0 - zoom) / fixedFrames;
		zoomTarget = zoom0;

		map.MapCamera.focusXZ( new Vector2( from.x, from.z ), zoom, false );
	}




	[Driven]
	public bool Driven ()
	{
		Immediate = false;
		if ( Finished ) {
			return false;
		}




		end -= Time.fixedDeltaTime;

		PoliticMap map = ServiceLocator< PoliticMap >.Instance;
		var camera = map.MapCamera;

		Vector3 newPos = camera.CameraGroundPosition + velocity;
		Vector3 toProj = to - newPos;
		// Passing the target only clamps the position. Finishing is left to the timer below.
		if ( Vector3.Dot( dir, toProj ) <= 0 ) {
			newPos = to;
		}
		if ( end <= 0f ) {
			newPos = to;
			zoom = zoomTarget;

			Finished = true;
		} else {
			zoom += zoomDelt; 
		}

		cpos.x = newPos.x;
		cpos.y = newPos.z;
		map.MapCamera.focusXZ( cpos, zoom, false );

		return true;
	}
}
