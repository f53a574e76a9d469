/*
 * Sets up a whirling wave on boss 020's behavior from a start position, a first destination and
 * its time, a wait, then a second destination and its time. Out is always true.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss/020")]
[FriendlyName("Spawn WhirlingWave", "渦潮を生成")]
public class uScript_BossBase020SpawnWhirlingWave : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase,
		Vector3 position,
		Vector3 destination1,
		float time1,
		float waitTime,
		Vector3 destination2,
		float time2)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
		mecanim.setupWhirlingWave(position, destination1, time1, waitTime, destination2, time2);
	}
}
