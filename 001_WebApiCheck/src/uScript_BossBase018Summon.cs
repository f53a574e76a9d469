/*
 * Asks boss 018's behavior to summon children using the given pattern number, then continues at
 * once with Out true.
 */
using UnityEngine;

[FriendlyName("Summon", "子ペンギンを召還")]
[NodePath("Nest/Actions/Boss/018")]
public class uScript_BossBase018Summon : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase,
		int pattern)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0018;
		mecanim.summonChildren(pattern);
	}
}
