/*
 * Creates an effect registered under the given name through the boss's mecanim behavior and
 * outputs the BossEffectBody it returns.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Create Boss Effect", "ボスの攻撃エフェクトを作成する")]
public class uScript_BossBaseCreateBossEffect : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In
	(
		[SocketState(true, false)]
		BossBase bossBase,
		string name,
		out BossEffectBody effectBody
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		effectBody = mecanim.createRegisterdEffect(name);
	}
}
