/*
 * Calls destroyAllIcePillar on boss 020's behavior and continues at once; Out is always true.
 */
using UnityEngine;

[FriendlyName("Destroy All IcePillar", "すべての氷柱を破棄")]
[NodePath("Nest/Actions/Boss/020")]
public class uScript_BossBase020DestroyAllIcePillar : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0020;
		mecanim.destroyAllIcePillar();
	}
}
