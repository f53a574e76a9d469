/*
 * Notifies the boss behavior that the first-appearance sequence is over; nothing happens unless
 * the behavior is a BossBehaviorMecanimBase.
 */
using UnityEngine;

[FriendlyName("Finish First Contact", "初回登場演出の終了をシステムに通知する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFinishFirstContact : uScriptLogic
{
	public void In(BossBase bossBase)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if ( behavior != null ){
			behavior.finishFirstContact();
		}
	}
}
