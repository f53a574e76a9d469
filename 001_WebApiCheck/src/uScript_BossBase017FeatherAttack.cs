/*
 * Drives boss 017's feather attack through BossBehavior_01_0017. In starts the attack with angle,
 * length, speed and explode delay, and Stop ends it. Out is always true.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss/017")]
[FriendlyName("Feather Attack", "羽飛ばし攻撃")]
public class uScript_BossBase017FeatherAttack : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase,
		float angle,
		float length,
		float speed,
		float explodeDelay)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0017;
		mecanim.startFeatherAttack(angle, length, speed, explodeDelay);
	}

	/// <summary>
	/// Takes the same inputs as In but passes none of them on; only the stop call is made.
	/// </summary>
	public void Stop(
		[SocketState(true, false)] BossBase bossBase,
		float angle,
		float length,
		float speed,
		float explodeDelay)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0017;
		mecanim.stopFeatherAttack();
	}
}
