/*
 * Creates a model effect by name at a position with identity rotation through the boss's mecanim
 * behavior, and outputs it wrapped in a new BossEffectBody.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Create Model Effect", "ボスモデルエフェクトをプレハブ名から作成する")]
public class uScript_BossBaseCreateModelEffect : uScriptLogic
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
		effectBody = new BossEffectBody(mecanim.createModelEffect(name, position, Quaternion.identity));
	}
}
