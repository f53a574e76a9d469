/*
 * Moves an effect in a spiral around the Y axis by attaching a BossObject_01_VortexEffect to the
 * model effect's body object. The component is first initialized with the boss and then receives
 * the motion parameters in setup. After that, the object is registered with the boss behavior.
 */
using UnityEngine;

[NodePath ("Nest/Actions/Boss")]
[FriendlyName ("Set Vortex Effect", "エフェクトをY軸を中心に渦状移動させる")]
public class uScript_SetVortexEffect
	: uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}
	
	public void In (
		BossBase bossBase,

		[FriendlyName ("effect1", "モデルエフェクト")] BossEffectBody modelEffect,
		[FriendlyName ("effect2", "エフェクト(モデル・パーティクルどちらでも)")] BossEffectBody effect,
		[FriendlyName ("center", "回転中心座標")] Vector3 center,
		[FriendlyName ("startAngle", "初期回転角")] float startAngle,
		[FriendlyName ("startRadius", "初期半径")] float startRadius,
		[FriendlyName ("velocityAngle", "回転角変動速度")] float velocityAngle,
		[FriendlyName ("velocityRadius", "半径変動速度")] float velocityRadius,
		[FriendlyName ("duration", "継続時間")] float duration
	)
	{
		// 操作対象のゲームオブジェクト。
		// これを破棄するとスクリプトも破棄される。
		var operateObject = modelEffect.BodyTransform.gameObject;

		// 操作スクリプトをアタッチ
		var operater = operateObject.AddComponent< BossObject_01_VortexEffect >();
		operater.initialize( bossBase );
		// The center, start angle and radius, their rates of change and the duration are passed on
		// unchanged. This node computes none of them.
		operater.setup( modelEffect, effect, center, startAngle, startRadius, velocityAngle, velocityRadius, duration );

		// BossBase.onDestroyPhase、onDestroyTerminateに紐付ける
		var BossBehavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		BossBehavior.registerGameObject( operateObject );
	}
}
