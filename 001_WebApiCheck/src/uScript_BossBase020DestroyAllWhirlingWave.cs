/*
 * Calls destroyAllWhirlingWaves on boss 020's behavior, then continues immediately with Out always
 * true.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss/020")]
[FriendlyName("Destroy All WhirlingWave", "すべての渦潮を破棄")]
public class uScript_BossBase020DestroyAllWhirlingWave : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
		mecanim.destroyAllWhirlingWaves();
	}
}
