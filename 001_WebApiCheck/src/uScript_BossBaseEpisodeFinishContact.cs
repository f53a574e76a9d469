/*
 * Tells the boss behavior that the episode animation has finished; nothing happens unless the
 * behavior is a BossBehaviorMecanimBase.
 */
using UnityEngine;

[FriendlyName("Episode Finish Contact", "エピソードボスアニメ終了")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseEpisodeFinishContact : uScriptLogic
{
	public void In(BossBase bossBase)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if ( behavior != null ){
			behavior.finishEpisode();
		}
	}
}
