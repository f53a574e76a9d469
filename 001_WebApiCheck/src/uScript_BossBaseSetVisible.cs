/*
 * Graph node that shows or hides the boss by passing visible to its mecanim behaviour.
 */
using UnityEngine;

[FriendlyName("Set Visible", "ボスの表示・非表示を切り替える")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetVisible : uScriptLogic
{
	public bool Out { get { return true; } }

	public void In(BossBase bossBase, bool visible)
	{
		var behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		behavior.setVisible(visible);
	}
}
