/*
 * Two action nodes for boss 021 that forward to the boss's BossBehavior_01_0021. One fires a
 * missile from a named start node toward a target, with a maximum velocity, a turn time and a turn
 * direction. The other stops all missiles. Both report Out as always true, so the graph continues
 * at once.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss/021")]
[FriendlyName("Fire Missile", "ミサイル攻撃")]
public class uScript_BossBase021FireMissile : uScriptLogic
{
	BossBehavior_01_0021 getBehavior(BossBase bossBase)
	{
		// The as cast gives null when the boss runs a behavior of another type.
		var behavior = bossBase.BossBehavior as BossBehavior_01_0021;
		return behavior;
	}

	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase,
		string startNodeName,
		Vector3 target,
		float maxVelocity,
		float turnTime,
		bool clockwise)
	{
		BossBehavior_01_0021 mecanim = getBehavior(bossBase);
		mecanim.fireMissile(startNodeName, target, maxVelocity, turnTime, clockwise);
	}
}

[NodePath("Nest/Actions/Boss/021")]
[FriendlyName("Stop All Missile", "ミサイルをすべて停止")]
public class uScript_BossBase021StopAllMissile : uScriptLogic
{
	BossBehavior_01_0021 getBehavior(BossBase bossBase)
	{
		var behavior = bossBase.BossBehavior as BossBehavior_01_0021;
		return behavior;
	}

	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)]
		BossBase bossBase)
	{
		BossBehavior_01_0021 behavior = getBehavior(bossBase);
		// Takes no arguments, so every missile is stopped rather than a chosen one.
		behavior.allStopMissile();
	}
}
