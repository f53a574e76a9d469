using UnityEngine;

[FriendlyName("Create Bomb", "鳥ボスの爆弾")]
[NodePath("Nest/Actions/Boss/005")]
public class uScript_BossBase005CreateBomb : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// Throws one bomb from the named node along the node's facing, speed units a fixed step.
	/// It lands, shows its warning after delayPressage seconds and blows up delayBomb seconds
	/// later.
	/// </summary>
	public void In(
		[SocketState(true, false)]
			BossBase bossBase,
		string nodeName,
		float speed,
		float delayPressage,
		float delayBomb
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		var trackNode = bossBase.findNode(nodeName);
		var body = new GameObject("Bomb");
		var bomb = body.AddComponent<BossObject_01_0005_Bomb>();
		bomb.initialize(bossBase);
		bomb.setup(trackNode.position, trackNode.forward * speed, delayPressage, delayBomb);
		mecanim.registerGameObject(body);
	}
}
