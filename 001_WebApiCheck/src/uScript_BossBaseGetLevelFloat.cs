/*
 * Reads a float from the boss behavior's LevelParams under the given key; what a missing key
 * yields is decided by LevelParams.
 */
using UnityEngine;

[FriendlyName("Get Level Float", "レベルパラメータを取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetLevelFloat : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string key, out float result)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		
		result = behavior.LevelParams.getFloat(key);
	}
}
