/*
 * Outputs the boss position, its yaw in degrees and its transform forward vector.
 */
using UnityEngine;

[FriendlyName("Get Posture", "ボスの姿勢情報を取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetPosture : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, out Vector3 position, out float rotation, out Vector3 forword)
	{
		position = bossBase.Position;
		rotation = bossBase.Rotation.eulerAngles.y;
		forword = bossBase.transform.forward;
	}
}
