using UnityEngine;

[FriendlyName("Switch Rotation Side", "指定角度へ向くのに左右どちらに回るのが近いかで分岐する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSwitchRotationSide : uScriptLogic
{
	public bool Left { get; private set; }
	public bool Right { get; private set; }

	/// <summary>
	/// Angles are yaw in degrees, clockwise seen from above. Right when the shorter turn is
	/// clockwise, Left otherwise (a target straight ahead or behind gives Left).
	/// </summary>
	public void In(BossBase bossBase, float targetDegree)
	{
		float delta = Mathf.DeltaAngle(bossBase.Rotation.eulerAngles.y, targetDegree);
		Right = delta > 0f;
		Left = !Right;
	}
}
