/*
 * Changes the boss movie-space camera's field of view linearly over a given time. In sets the
 * start value, or the end value when the time is zero or less. Driven adds a fixed per-step change
 * to the current value until the time runs out, then snaps to the target.
 */
using UnityEngine;


[FriendlyName ("Zoom MovieSpace Camera", "演出スペースのカメラのズーム")]
[NodePath("Nest/Actions/MovieSpace")]
public class uScript_ZoomMovieSpaceCamera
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




	private float to;
	private float velocity;
	private float end;

	private UtilityCamera camera_;




	public void In (
		float from0,
		float to0,
		float time
	)
	{
		Immediate = true;
		Finished = time <= 0f;

		to = to0;

		end = time;
		
		camera_ = ServiceLocator< BossMovieSpace >.Instance.Camera;

		if ( Finished ) {
			camera_.CameraFieldOfView = to0;
		} else {
			camera_.CameraFieldOfView = from0;
			// For example, going from 60 to 30 over 30 fixed frames changes the field of view by
			// -1 per step.
			velocity = (to0 - from0) / BossBehaviorBase.SecToFixedFrame( time );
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

		float newZoom = camera_.CameraFieldOfView + velocity;
		if ( end <= 0f ) {
			newZoom = to;
			Finished = true;
		}

		camera_.CameraFieldOfView = newZoom;

		return true;
	}
}
