/*
 * Computes the turn speed, in degrees per fixed step, needed to finish a rotation within the
 * current animation state.
 */
using UnityEngine;

[FriendlyName("Get Rotate Speed By Degree", "回転するスピードをモーションフレームを元に取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetRotateSpeedByDegree : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, float degree, out float speed)
	{
		speed = 0;
		BossBehaviorMecanimBase behavior = (BossBehaviorMecanimBase)bossBase.BossBehavior;
		if ( behavior != null ){
			AnimatorStateInfo currentState = behavior.MainAnimator.GetCurrentAnimatorStateInfo(0);
			BossBehavior_01_0011 specialBehavior = (bossBase.BossBehavior as BossBehavior_01_0011);
			if (specialBehavior == null) {
				// DeltaAngle takes the short way round; turning from yaw 350 to heading 10 is 20
				// degrees. Over a 1 s state at 0.02 s steps, that is 0.4 per step.
				float distance = Mathf.DeltaAngle(bossBase.Rotation.eulerAngles.y, degree);
				speed = Mathf.Abs(distance) / (currentState.length / Time.fixedDeltaTime);
			} else {
				// For BossBehavior_01_0011, degree is treated as the turn amount itself rather
				// than a target heading.
				speed = Mathf.Abs(degree) / (currentState.length / Time.fixedDeltaTime);
			}
		}
	}
}
