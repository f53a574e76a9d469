/*
 * Keeps the boss movie-space camera turned toward a named boss node for a set time. In looks up
 * the node and the camera and arms the countdown. Each Driven step then re-aims the camera at the
 * node's current position, so it follows the node as it moves, until the time runs out. A time of
 * zero or less finishes at once without aiming the camera.
 */
using UnityEngine;


[FriendlyName ("LookAt Node MovieSpace Camera", "演出スペースのカメラをボスのノードを回転で追いかける")]
[NodePath("Nest/Actions/MovieSpace")]
public class uScript_LookAtNodeMovieSpaceCamera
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




	private float end_;

	private Transform node_;
	private UtilityCamera camera_;




	public void In (
		BossBase bossBase,
		string nodeName,
		float time
	)
	{
		Immediate = true;
		Finished = time <= 0f;

		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		node_ = bossBase.findNode( nodeName );
		end_ = time;

		camera_ = ServiceLocator< BossMovieSpace >.Instance.Camera;
	}




	[Driven]
	public bool Driven ()
	{
		Immediate = false;
		if (Finished) {
			return false;
		}




		end_ -= Time.fixedDeltaTime;
		if (end_ <= 0f) {
			Finished = true;
		}
		// カメラをボスに向ける
		camera_.CameraTransform.LookAt(node_.position);

		return true;
	}
}
