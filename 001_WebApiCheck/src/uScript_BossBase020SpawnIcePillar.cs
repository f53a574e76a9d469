/*
 * Passes a position and a charge time to boss 020's behavior to set up one ice pillar; Out is
 * always true.
 */
using UnityEngine;

[FriendlyName("Spawn IcePillar", "氷柱を生成")]
[NodePath("Nest/Actions/Boss/020")]
public class uScript_BossBase020SpawnIcePillar : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase,
		Vector3 position,
		float chargeTime)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
		mecanim.setupIcePillar(position, chargeTime);
	}
}
