/*
 * Computes the speed, in distance per fixed step, that covers the gap to a target within the
 * current animation state.
 */
using UnityEngine;

[FriendlyName("Get Move Speed", "移動するスピードをモーションフレームを元に取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetMoveSpeed : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, Vector3 to0, out float speed)
	{
		Vector3 distance = to0 - bossBase.Position;

		speed = 0;
		BossBehaviorMecanimBase behavior = (BossBehaviorMecanimBase)bossBase.BossBehavior;
		if ( behavior != null ){
			// 終了するフレームで距離を割る.
			AnimatorStateInfo currentState = behavior.MainAnimator.GetCurrentAnimatorStateInfo(0);
			// The state length is divided into fixed steps. For example, 6 units over a 1.2 s
			// state at 0.02 s steps is 60 steps, giving 0.1 units per step.
			speed = distance.magnitude / (currentState.length / Time.fixedDeltaTime);
		}
	}
}
