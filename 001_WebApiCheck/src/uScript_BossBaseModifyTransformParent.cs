/*
 * Two-input graph action in which Attach and Detach forward to the behavior's
 * attachTransformParent and detachTransformParent. Each input assumes the boss behavior is a
 * BossBehaviorMecanimBase.
 */
using UnityEngine;

[FriendlyName("Modify Transform Parent", "子ボスの親ノードの設定を変更する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseModifyTransformParent : uScriptLogic
{
	public bool Out { get { return true; } }
	public void Attach(BossBase bossBase)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		behavior.attachTransformParent();
	}
	public void Detach(BossBase bossBase)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		behavior.detachTransformParent();
	}
}
