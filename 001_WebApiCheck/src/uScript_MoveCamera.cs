/*
 * Moves the map camera in a straight line between two ground points over a given time. In converts
 * both points, works out a fixed per-step velocity and jumps the camera to the start. Each Driven
 * step then adds that velocity to the camera's current ground position, until the camera passes
 * the target or the time runs out.
 */
using UnityEngine;
using System.ComponentModel;

[FriendlyName ("Move Camera To", "カメラを移動")]
[NodeDeprecated]
[NodePath("Nest/Actions")]
public class uScript_MoveCamera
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
	private bool smooth;
	private Vector3 dir;




	public void In (
		Vector3 from0,
		Vector3 to0,
		float zoom0,
		float time,

		[SocketState(false, false)]
		[DefaultValue(true)]
		bool smooth0 = true
	)
	{
		Immediate = true;
		Finished = false;

		from = PoliticUtil.toGroundPos( from0, 0f );
		to = PoliticUtil.toGroundPos( to0, 0f );
		end = time;
		zoom = zoom0;
		smooth = smooth0;
		dir = to - from;
		// This is the per-step offset, the whole distance split over the fixed frames. For
		// example, 10 units over 50 frames moves 0.2 each step.
		velocity = dir.normalized * (dir.magnitude / BossBehaviorBase.SecToFixedFrame( time ));

		// とりあえず移動
		PoliticMap map = ServiceLocator< PoliticMap >.Instance;
		Vector2 cpos = Vector2.zero;
		cpos.x = from.x;
		cpos.y = from.z;
		map.MapCamera.focusXZ( cpos, zoom, smooth );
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

		Vector3 newPos = map.MapCamera.CameraGroundPosition + velocity;
		Vector3 toProj = to - newPos;
		// A dot product of zero or less means the new point has reached or passed the target along
		// dir. That case, or the time running out, snaps the camera to the target.
		if ( Vector3.Dot( dir, toProj ) <= 0f || end <= 0f ) {
			newPos = to;
			Finished = true;
		}
		Vector2 cpos = Vector2.zero;
		cpos.x = newPos.x;
		cpos.y = newPos.z;
		map.MapCamera.focusXZ( cpos, zoom, smooth );

		return true;
	}
}
