/*
 * Creates a particle effect by name at a position with identity rotation through the boss's
 * mecanim behavior, then wraps the returned object in a new BossEffectBody.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Create Effect", "ボスエフェクトをパーティクル名から作成する")]
public class uScript_BossBaseCreateEffect : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In
	(
		[SocketState(true, false)]
		BossBase bossBase,
		string name,
		Vector3 position,
		[SocketState(false, false)] out BossEffectBody effectBody
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		effectBody = new BossEffectBody(mecanim.createEffect(name, position, Quaternion.identity));
	}
}
