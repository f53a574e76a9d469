using UnityEngine;

[FriendlyName("Get Random Position", "フィールド内のランダムな位置を取得する")]
[NodePath("Nest/Actions/Boss/009")]
public class uScript_BossBase009GetRandomPosition : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// A ground position inside the field limits, drawn with the boss brain's generator.
	/// </summary>
	public void In([SocketState(true, false)] BossBase bossBase, out Vector3 pos)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		var low = uScript_WorldPositionClampInField.clamp(new Vector3(float.MinValue, 0f, float.MinValue));
		var high = uScript_WorldPositionClampInField.clamp(new Vector3(float.MaxValue, 0f, float.MaxValue));
		pos = mecanim.getRandomPosition(low, high);
	}
}
