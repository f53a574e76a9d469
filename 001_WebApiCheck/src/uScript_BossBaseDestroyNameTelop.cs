/*
 * Graph action that removes the boss name telop through the boss behavior; bosses whose behavior
 * is not a BossBehaviorMecanimBase are skipped.
 */
using UnityEngine;

[FriendlyName("Destroy Name Telop", "ボスのネームテロップを削除する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseDestroyNameTelop : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if ( behavior != null ){
			behavior.destroyBossName();
		}
	}
}
