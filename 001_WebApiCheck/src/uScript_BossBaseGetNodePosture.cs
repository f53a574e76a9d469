/*
 * Outputs a node's world position and yaw; a null node yields the zero vector and 0.
 */
using UnityEngine;

[FriendlyName("Get Node Posture", "ボスノードの姿勢情報を取得する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseGetNodePosture : uScriptLogic
{
	public bool Out { get { return true; } }
	public void In(Transform node, out Vector3 position, out float rotation)
	{
		if ( node != null ) {
			position = node.position;
			rotation = node.eulerAngles.y;
		} else {
			position = Vector3.zero;
			rotation = 0;
		}
	}
}
