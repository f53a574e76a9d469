/*
 * Points the map camera at a named boss node and keeps it there for a set time. In focuses at once
 * and stores the node, zoom, smoothing and duration. Driven adds each frame's deltaTime and
 * refocuses on the node until the elapsed time reaches the duration.
 */
using UnityEngine;

[FriendlyName( "Attach Camera To Node", "ボスのノードに追従するカメラ" )]
[NodePath("Nest/Actions")]
public class uScript_BossBaseAttachCameratoNode : uScriptLogic {
	public bool Out { get { return true; } }
	
	public void In(
		[SocketState(true,false)]
			BossBase bossBase,
		string nodeName,
		float zoom0,
		float time,
		bool smooth0
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		trackNode = bossBase.findNode(nodeName);
		currentTime = 0;
		end = time;
		zoom = zoom0;
		smooth = smooth0;

		// uScript Nodeの実行毎にCPU負荷がかかるのを防ぐため、
		// カメラ追従の初期影響時は通常処理をつかっております。
		PoliticMap poliMap = ServiceLocator<PoliticMap>.Instance;
		Vector2 nodePos = Vector2.zero;
		// The node's ground position is flattened for the map: its x goes to the Vector2's x and
		// its z goes to y.
		Vector3 nodeGroundPos = PoliticUtil.toGroundPos(trackNode.position, 0f);
		nodePos.x = nodeGroundPos.x;
		nodePos.y = nodeGroundPos.z;
		poliMap.MapCamera.focusXZ(nodePos, zoom, smooth);
	}

	[Driven]
	public bool Driven()
	{
		currentTime += Time.deltaTime;
		// With time 0, the first tick already ends, so only the focus from In takes effect. With
		// time 2, the camera follows the node for about two seconds of frames.
		if(currentTime >= end)
		{
			return false;
		}
		// カメラ追従中も通常処理を利用しています
		PoliticMap poliMap = ServiceLocator<PoliticMap>.Instance;
			Vector2 nodePos = Vector2.zero;
			Vector3 nodeGroundPos = PoliticUtil.toGroundPos(trackNode.position, 0f);
			nodePos.x = nodeGroundPos.x;
			nodePos.y = nodeGroundPos.z;
			poliMap.MapCamera.focusXZ(nodePos, zoom, smooth);
		return true;
	}

	Transform	trackNode	= null;
	float currentTime	= 0;
	float end	= 0;
	float zoom = 0;
	bool smooth = false;
}
