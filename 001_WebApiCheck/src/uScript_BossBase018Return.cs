/*
 * Tells boss 018's behavior to return its children, and the node completes at once with Out always
 * true.
 */
using UnityEngine;

[FriendlyName("Return", "子ペンギンを帰還")]
[NodePath("Nest/Actions/Boss/018")]
public class uScript_BossBase018Return : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(
		[SocketState(true, false)] BossBase bossBase)
	{
		var mecanim = bossBase.BossBehavior as BossBehavior_01_0018;
		mecanim.returnChildren();
	}
}
