/*
 * Creates a registered parent effect and attaches a BossObject_01_NodeTraceEffect to it. That
 * component follows a node inside the parent effect with the named child effect. The parent object
 * is then registered with the boss behavior.
 */
using UnityEngine;

[NodePath("Nest/Actions/Boss")]
[FriendlyName("Create Model Track Effect", "エフェクトを生成し、モデルの指定ノードをエフェクトが追従する")]
public class uScript_BossBaseCreateModelTrackEffect : uScriptLogic
{
	public bool Out { get { return true; } }
	
	public void In
	(
		[SocketState(true, false)]
		BossBase bossBase,
		[FriendlyName("panentName", "親エフェクト名。BossEffectTableに登録した名前")]
			string parentName,
		[FriendlyName("childName", "子エフェクト名。effectテーブルのalias")]
			string childName,
		[FriendlyName("modelNodePath", "子が追従する親のノード名。「/」区切りで階層を表現")]
			string modelNodePath,
		[SocketState(false, false)] out BossEffectBody parentEffectBody
	)
	{
		var mecanim = bossBase.BossBehavior as BossBehaviorMecanimBase;
		parentEffectBody = mecanim.createRegisterdEffect(parentName);
		var parentTransform = parentEffectBody.BodyTransform;
		Transform modelTransform = parentTransform;
		// A null or empty path makes the parent effect's own transform the tracked node. Otherwise
		// Find walks a slash-separated path below it, such as a/b.
		if(!string.IsNullOrEmpty(modelNodePath))
		{
			modelTransform = parentTransform.Find(modelNodePath);
		}
		GameObject parentObj = parentTransform.gameObject;
		var trace = parentObj.AddComponent<BossObject_01_NodeTraceEffect>();
		trace.initialize(bossBase);
		trace.setup(modelTransform, childName);
		// The parent's game object is registered, not the BossEffectBody itself.
		mecanim.registerGameObject(parentObj);
	}
}
