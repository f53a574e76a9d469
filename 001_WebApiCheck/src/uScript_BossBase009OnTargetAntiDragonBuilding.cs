using UnityEngine;

[FriendlyName("On Target AntiDragon Building", "対竜建造物の標的マーカーを表示する")]
[NodePath("Nest/Actions/Boss/009")]
public class uScript_BossBase009OnTargetAntiDragonBuilding : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// Shows the target marker on every anti-dragon building at once. Other bosses are skipped.
	/// </summary>
	public void In([SocketState(true, false)] BossBase bossBase)
	{
		var behavior = bossBase.BossBehavior as BossBehavior_01_0009;
		if (behavior != null) {
			behavior.initializeTargetMark();
		}
	}
}
