/*
 * Outputs the name held in the behavior's CurrentMasterWeakName. The boss behavior must be a
 * BossBehaviorMecanimBase, because the cast result is used without a null check.
 */
using UnityEngine;

[FriendlyName("Get Current Weak", "現在のウィークポイントを取得")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetCurrentWeak : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, out string targetName)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		targetName = behavior.CurrentMasterWeakName;
	}
}
