using UnityEngine;

[FriendlyName("Create Bomb", "城ボスの爆弾")]
[NodePath("Nest/Actions/Boss/014")]
public class uScript_BossBase014CreateBomb : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// Fires one bomb from the named node along the node's facing, speed units a fixed step; it
	/// blows up delayBomb seconds after landing. isBig picks the large bomb.
	/// </summary>
	public void In(
		[SocketState(true, false)]
			BossBase bossBase,
		string nodeName,
		float speed,
		float delayBomb,
		bool isBig
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		var trackNode = bossBase.findNode(nodeName);
		var body = new GameObject("Bomb");
		var bomb = body.AddComponent<BossObject_01_0014_Bomb>();
		bomb.initialize(bossBase);
		bomb.setup(trackNode.position, trackNode.forward * speed, delayBomb, isBig);
		mecanim.registerGameObject(body);
	}
}
