/*
 * Outputs the yaw that faces a point as Atan2(x, z), so +z is 0 and +x is 90. A point straight
 * along +x from the boss gives 90.
 */
using UnityEngine;

[FriendlyName("Get Rotate Degree By Position", "任意の座標に回転する為の角度を返す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetRotateDegree : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, Vector3 to0, out float degree)
	{
		// 角度を求める.
		Vector3 distance = to0 - bossBase.Position;
		degree = Mathf.Atan2(distance.x, distance.z) * Mathf.Rad2Deg;
	}
}
