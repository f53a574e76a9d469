/*
 * Graph node that branches Left or Right by the shorter turn toward a world position. It turns the
 * position into a yaw and reuses the angle-based node.
 */
using UnityEngine;

[FriendlyName("Switch Rotation Side By Direction", "指定位置へ向くのに左右どちらに回るのが近いかで分岐する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSwitchRotationSideByDirection : uScriptLogic
{
	private uScript_BossBaseSwitchRotationSide switchSide_ = new uScript_BossBaseSwitchRotationSide();

	public bool Left { get { return switchSide_.Left; } }
	public bool Right { get { return switchSide_.Right; } }

	public void In(BossBase bossBase, Vector3 targetPosition)
	{
		var direction = targetPosition - bossBase.Position;
		// Atan2(x, z) measures yaw clockwise from +z, so a direction of (1, 0, 0) gives 90
		// degrees; height is ignored.
		switchSide_.In(bossBase, Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg);
	}
}
