/*
 * Graph node that sets whether ground units, air units, both or neither can target a named boss
 * node. It recomputes the boss's overall range only when that node exists.
 */
using UnityEngine;

[FriendlyName("Set Target Range", "ボスのノードを地上・空中ユニットから狙えるかを設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetTargetRange : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(BossBase bossBase, string targetName, bool ground, bool air)
	{
		if (setRange(bossBase, targetName, ground, air)) {
			bossBase.recalcPoliticRange();
		}
	}

	/// <summary>
	/// A name with no target node is skipped and gives false.
	/// </summary>
	public static bool setRange(BossBase bossBase, string targetName, bool ground, bool air)
	{
		var node = bossBase.BossBehavior.findTargetNode(targetName);
		if (node == null) {
			return false;
		}
		// Starts empty, so ground and air both false store PoliticRange.None.
		var range = PoliticRange.None;
		if (ground) {
			range |= PoliticRange.Ground;
		}
		if (air) {
			range |= PoliticRange.Air;
		}
		node.Range = range;
		return true;
	}
}
