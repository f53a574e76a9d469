/*
 * Turns a target point into a heading with Atan2(x, z) and hands it to the by-degree speed
 * calculation.
 */
using UnityEngine;

[FriendlyName("Get Rotate Speed By Position", "回転するスピードをモーションフレームを元に取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetRotateSpeed : uScriptLogic
{
	/// <summary>
	/// A single instance is kept and reused for every call.
	/// </summary>
	uScript_BossBaseGetRotateSpeedByDegree getRotateSpeed = new uScript_BossBaseGetRotateSpeedByDegree();
	
	public bool Out { get { return true; } }
	public void In(BossBase bossBase, Vector3 to0, out float speed)
	{
		Vector3 distance = to0 - bossBase.Position;
		float degree = Mathf.Atan2(distance.x, distance.z) * Mathf.Rad2Deg;

		getRotateSpeed.In(bossBase, degree, out speed);
	}
}
