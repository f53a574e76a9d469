/*
 * Moves the boss movie-space camera's local position in a straight line over a given time. In
 * places the camera at the start, or directly at the end when the time is zero or less. Driven
 * then adds a fixed per-step velocity to the camera's current local position.
 */
using UnityEngine;


[FriendlyName ("Move MovieSpace Camera", "演出スペースのカメラの移動")]
[NodePath("Nest/Actions/MovieSpace")]
public class uScript_MoveMovieSpaceCamera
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




	//
	//####################################################################################
	//




	private Vector3 from;
	private Vector3 to;
	private Vector3 velocity;
	private float end;
	
	private Vector3 dir;
	private UtilityCamera camera_;




	public void In (
		Vector3 from0,
		Vector3 to0,
		float time
	)
	{
		Immediate = true;
		Finished = time <= 0f;

		from = from0;
		to = to0;
		end = time;
		
		camera_ = ServiceLocator< BossMovieSpace >.Instance.Camera;
		
		if ( Finished ) {
			camera_.CameraLocalPosition = to;
		} else {
			dir = to - from;
			// The whole distance is split across the fixed frames for the given time. dir is kept
			// for the overshoot test in Driven.
			velocity = (dir.normalized * (dir.magnitude / BossBehaviorBase.SecToFixedFrame( time )));

			camera_.CameraLocalPosition = from;
		}
	}




	[Driven]
	public bool Driven ()
	{
		Immediate = false;
		if (Finished) {
			return false;
		}




		end -= Time.fixedDeltaTime;

		Vector3 newPos = camera_.CameraLocalPosition + velocity;
		Vector3 toProj = to - newPos;
		// Passing the target along dir, or running out of time, snaps the camera to the target and
		// finishes.
		if ( Vector3.Dot( dir, toProj ) <= 0 || end <= 0f ) {
			newPos = to;
			Finished = true;
		}

		camera_.CameraLocalPosition = newPos;

		return true;
	}
}
