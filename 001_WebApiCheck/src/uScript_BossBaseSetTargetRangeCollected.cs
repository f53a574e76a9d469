using UnityEngine;

[FriendlyName("Set Target Range Collected", "複数のノードの地上・空中ユニットからの狙いやすさをまとめて設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetTargetRangeCollected : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// ground[i] and air[i] belong to targetName[i]; nonzero means reachable. The boss's range is
	/// worked out again once, after every node is set.
	/// </summary>
	public void In(BossBase bossBase, string[] targetName, int[] ground, int[] air)
	{
		for (int i = 0; i < targetName.Length; i++) {
			uScript_BossBaseSetTargetRange.setRange(bossBase, targetName[i], ground[i] != 0, air[i] != 0);
		}
		bossBase.recalcPoliticRange();
	}
}
