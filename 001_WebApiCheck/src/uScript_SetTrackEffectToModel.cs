/*
 * Makes one boss effect follow a node of another effect's model. It does this by attaching a
 * BossObject_01_NodeTraceEffect to the parent effect's body object. The component is initialized
 * with the boss and given the node transform and the child's particle, and the object is then
 * registered with the boss behavior.
 */
using UnityEngine;

[FriendlyName("Set Track Effect To Model", "エフェクトAをエフェクトBの指定ノードを追従するようにする")]
[NodePath ("Nest/Actions/Boss")]
public class uScript_SetTrackEffectToModel : uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}




	//
	//####################################################################################
	//




	public void In (
		BossBase bossBase,
		
		[FriendlyName("panent", "親エフェクト モデル")] BossEffectBody parent,
		[FriendlyName("child",  "子エフェクト")] BossEffectBody child,
		[FriendlyName("modelNodePath", "子が追従する親のノード名。「/」区切りで階層を表現")] string modelNodePath
	)
	{
		var BossBehavior = bossBase.BossBehavior as BossBehaviorMecanimBase;

		var parent_transform = parent.BodyTransform;

		var parentTransform = parent_transform;
		// A null or empty path makes the child follow the body transform itself. Otherwise Find
		// resolves the slash-separated path relative to the body.
		if ( !string.IsNullOrEmpty( modelNodePath ) ) {
			parentTransform = parent_transform.Find( modelNodePath ) as Transform;
		}

		// 操作対象のゲームオブジェクト。
		// これを破棄するとスクリプトも破棄される。
		var operateObject = parent_transform.gameObject;

		// 操作スクリプトをアタッチ
		var operater = operateObject.AddComponent< BossObject_01_NodeTraceEffect >();
		// initialize receives the boss before setup supplies what to track.
		operater.initialize( bossBase );
		operater.setup( parentTransform, child.EffectBodyParticle );

		// BossBase.onDestroyPhase、onDestroyTerminateに紐付ける
		BossBehavior.registerGameObject( operateObject );
	}
}
