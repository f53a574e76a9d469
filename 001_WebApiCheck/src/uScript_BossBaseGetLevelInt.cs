/*
 * Reads an int from the boss behavior's LevelParams under the given key; the behavior must be a
 * BossBehaviorMecanimBase.
 */
using UnityEngine;

[FriendlyName("Get Level Int", "レベルパラメータを取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetLevelInt : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string key, out int result)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;

		result = behavior.LevelParams.getInt(key);
	}
}
