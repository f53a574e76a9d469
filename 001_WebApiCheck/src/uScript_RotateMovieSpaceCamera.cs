/*
 * Turns the boss movie-space camera from one Euler rotation to another over a given time. In
 * converts both angles to quaternions and sets the start rotation, or the end rotation when the
 * time is zero or less. Driven advances the elapsed time by one fixed step and interpolates
 * between the two rotations.
 */
using UnityEngine;


[FriendlyName ("Rotate MovieSpace Camera", "演出スペースのカメラの回転")]
[NodePath("Nest/Actions/MovieSpace")]
public class uScript_RotateMovieSpaceCamera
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




	private float endTime_;
	private float curTime_;

	private Quaternion from_ = default( Quaternion );
	private Quaternion to_ = default( Quaternion );

	private UtilityCamera camera_;




	public void In (
		Vector3 from,
		Vector3 to,
		float time
	)
	{
		Immediate = true;
		Finished = time <= 0f;

		endTime_ = time;
		curTime_ = 0;

		camera_ = ServiceLocator< BossMovieSpace >.Instance.Camera;
		from_ = new Quaternion();
		from_.eulerAngles = from;
		to_ = new Quaternion();
		to_.eulerAngles = to;

		if ( Finished ) {
			camera_.CameraLocalRotation = to_;
		} else {
			camera_.CameraLocalRotation = from_;
		}
	}




	[Driven]
	public bool Driven ()
	{
		Immediate = false;
		if ( Finished ) {
			return false;
		}




		curTime_ += Time.fixedDeltaTime;
		if ( curTime_ >= endTime_ ) {
			camera_.CameraLocalRotation = to_;
			Finished = true;
		}

		// With a time of 1 and a fixed step of 0.02, t grows by 0.02 per step and reaches 1 after
		// 50 steps. Quaternion.Lerp clamps t at 1, so an overrun still lands on to_.
		float t = curTime_ / endTime_;
		camera_.CameraLocalRotation = Quaternion.Lerp( from_, to_, t );

		return true;
	}
}
