using UnityEngine;

[FriendlyName("Resurrect", "巨人ボスの手を復活させる")]
[NodePath("Nest/Actions/Boss/008")]
public class uScript_BossBase008Resurrect : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// Brings a hand part back with lifePercentage of its life. Other bosses are skipped.
	/// </summary>
	public void In(
		[SocketState(true, false)]
			BossBase bossBase,
		float lifePercentage
	)
	{
		var parts = bossBase.BossBehavior as BossBehavior_01_0008_parts;
		if (parts != null) {
			parts.resurrect(lifePercentage);
		}
	}
}
