/*
 * Graph action that outputs the transform findNode returns for the given node name on the boss.
 */
using UnityEngine;

[FriendlyName("Find Node", "ボスのノードを名前から取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindNode : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string name, out Transform node)
	{
		node = bossBase.findNode(name);
	}
}
