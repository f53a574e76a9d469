/*
 * Reads a string from the boss behavior's LevelParams under the given key; what a missing key
 * yields is decided by LevelParams.
 */
using UnityEngine;

[FriendlyName("Get Level String", "レベルパラメータを取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetLevelString : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string key, out string result)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;

		result = behavior.LevelParams.getString(key);
	}
}
