/*
 * Graph action that destroys a boss effect through its BossEffectBody wrapper; a null input does
 * nothing.
 */
using UnityEngine;

[FriendlyName("Destroy Boss Effect", "ボスの攻撃エフェクトを削除する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseDestroyBossEffect : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossEffectBody effectBody)
	{
		if (effectBody != null) {
			effectBody.destroy();
		}
	}
}
