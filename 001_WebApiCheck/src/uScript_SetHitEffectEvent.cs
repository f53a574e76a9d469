/*
 * Hooks a boss effect's particle so that a hit raises a HitEffect event on the hit object's
 * uScript_UtilEvents. In stores the effect and registers hitCallback with the boss GameObject. The
 * callback passes a hit on only when the receptor is a GameObject that carries a host BossBase.
 */
using System;
using UnityEngine;
using System.Collections;

[FriendlyName ("Set HitEffect Event", "攻撃エフェクトにヒットするとイベントを発生させるコールバックを設定する")]
[NodePath ("Nest/Actions")]
public class uScript_SetHitEffectEvent : uScriptLogic
{
	public const string effectBodyKey_g = "effectBody";




	private BossEffectBody effectBodyCache_;




	public bool Out {
		get {
			return true;
		}
	}
	
	public void In (
		BossBase bossBase,
		BossEffectBody targetEffect
	)		
	{
		// The callback reads this field when it fires. A later In on the same node therefore makes
		// earlier hooks report the newer effect.
		effectBodyCache_ = targetEffect;
		targetEffect.EffectBodyParticle.SetHitCallback( bossBase.gameObject, hitCallback );
	}

	private void hitCallback( System.Object hitReceptor, PoliticEffectBody effect )
	{
		if ( hitReceptor != null && hitReceptor is GameObject && effect != null ) {
			var hitReceptor_go = hitReceptor as GameObject;

			// クライアントもcallbackが呼ばれてしまう
			// クライアントでの処理は除外する
			var bossBase = hitReceptor_go.GetComponent< BossBase >();
			if ( bossBase == null || !bossBase.getHost() ) {
				return;
			}

			// ヒットＸＸを含む子供たちのイベント処理を発生させる
			var eventReceptor = hitReceptor_go.GetComponent< uScript_UtilEvents >();

			if ( eventReceptor != null ) {
				// Receivers find the effect under the effectBodyKey_g key.
				var valueEvent = new Hashtable{
					{ "eventType", uScript_UtilEvents.EventType.HitEffect },
					{ effectBodyKey_g, effectBodyCache_ },
				};
				eventReceptor.OnUtilEvent( valueEvent );
			}
		}
	}
}
