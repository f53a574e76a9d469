/*
 * Spawns a boss attack effect at a named node and keeps it following that node. In stores the
 * effect body and the node in fields and outputs a BossEffectBody wrapper around the body. Each
 * Driven tick moves the body to the node's current position. Cancel, also reached through
 * Interrupt when a signal arrives, stops and drops the body and unregisters signals.
 */
using UnityEngine;

[FriendlyName("Create Track Effect", "ボスのノードに追従する攻撃エフェクトをパーティクル名から作成する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseCreateTrackEffect : uScriptInterruptionAccepter
{
	PoliticEffectBody body = null;
	Transform trackNode = null;

	public bool Out { get { return true; } }
	public void In(BossBase bossBase, string name, string nodeName, [SocketState(false, false)] out BossEffectBody effectBody)
	{
		BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		
		// ノードの親はボス本体のままね。
		trackNode = bossBase.findNode(nodeName);
		body = behavior.createEffect(name, trackNode);
		
		effectBody = new BossEffectBody(body);
	}
	
	public void Cancel(BossBase bossBase0, Vector3 to0, float range0, float speed0, [SocketState(false, false)] string[] stopSignals)
	{
		if (body != null) {
			body.stop();
		}
		body = null;
		
		UnregisterSignal();
	}

	[Driven]
	public bool Driven()
	{
		// Once Cancel has cleared body, the next tick calls Cancel again and returns false instead
		// of moving anything.
		if (body == null) {
			Cancel(null, Vector3.zero, 0, 0, null);
			return false;
		}
		
		// 追従.
		body.setPosition(trackNode.position, false);
		return true;
	}
	
	protected override void Interrupt(string signal)
	{
		Cancel(null, Vector3.zero, 0, 0, null);
	}
}
