/*
 * Outputs the boss's current and maximum life plus their ratio.
 */
using UnityEngine;

[FriendlyName("Get Life", "ボスのライフを取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetLife : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, out long life, out long maxLife, out float percentage)
	{
		life = bossBase.HpL;
		maxLife = bossBase.MaxHpL;
		// The ratio is computed in double before narrowing. A maxLife of 0 or less is treated as
		// 1, so life 50 with maxLife 0 yields 50, while 50 of 200 yields 0.25.
		percentage = (float)((double)life / (double)(maxLife <= 0 ? 1 : maxLife));
	}
}
