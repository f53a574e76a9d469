/*
 * Moves the map camera between two ground points by interpolating on elapsed time, not by adding a
 * velocity. In only records the endpoints, so the camera is first placed on the next Driven step.
 * Cancel stops the motion where it is.
 */
using UnityEngine;

[NodePath("Nest/Actions")]
[FriendlyName ("Move Camera To (Ver2)", "カメラを移動")]
public class uScript_MoveCameraVer2
	: uScriptLogic
{
	public bool Immediate {
		get;
		private set;
	}
	public bool Finished {
		get;
		private set;
	}
	public bool Canceled {
		get;
		private set;
	}




	//
	//####################################################################################
	//




	Vector3 from_;
	Vector3 to_;
	float time_;
	float zoom_;
	
	/// <summary>
	/// The fraction of the move completed, from 0 to 1.
	/// </summary>
	float elapsed_;




	public void In (
		Vector3 from0,
		Vector3 to0,
		float zoom0,
		float time
	)
	{
		Immediate = true;
		Finished = false;
		Canceled = false;

		from_ = PoliticUtil.toGroundPos( from0, 0f );
		to_ = PoliticUtil.toGroundPos( to0, 0f );
		zoom_ = zoom0;
		time_ = time;
		elapsed_ = 0f;
	}

	public void Cancel (
		Vector3 from0,
		Vector3 to0,
		float zoom0,
		float time
	)
	{
		Immediate = false;
		Finished = false;
		Canceled = true;
		// Because Canceled is set, Driven returns false before time_ is read.
		time_ = 0f;
	}




	[Driven]
	public bool Driven ()
	{
		Immediate = false;
		if (Finished || Canceled) {
			return false;
		}
		if (time_ <= 0f) {
			elapsed_ = 1f;
		} else {
			// For example, a time of 0.5 and a fixed step of 0.02 add 0.04 each step and reach the
			// end after 25 steps. A time of zero or less ends in one step.
			elapsed_ += Time.fixedDeltaTime / time_;
		}
		if (elapsed_ >= 1f) {
			elapsed_ = 1f;
			Finished = true;
		}

		var new_pos = from_ + (to_ - from_) * elapsed_;

		var cpos = new Vector2( new_pos.x, new_pos.z );
		ServiceLocator< PoliticMap >.Instance.MapCamera.focusXZ( cpos, zoom_, false );

		return true;
	}
}
