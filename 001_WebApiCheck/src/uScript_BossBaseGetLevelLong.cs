/*
 * Reads a long from the boss behavior's LevelParams under the given key; the behavior must be a
 * BossBehaviorMecanimBase.
 */
using UnityEngine;

[FriendlyName("Get Level Long", "レベルパラメータを取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetLevelLong : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string key, out long result)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;

		result = behavior.LevelParams.getLong(key);
	}
}
