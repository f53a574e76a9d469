using System.Collections;
using UnityEngine;

[FriendlyName("Hit Effect Is", "ヒットイベントが指定したエフェクトによるものか判断する")]
[NodePath("Nest/Conditions")]
public class uScript_HitEffectIs : uScriptLogic
{
	public bool Yes { get; private set; }
	public bool No { get { return !Yes; } }

	/// <summary>
	/// hash is the table of a Util Events event. Yes only for a hit-effect event that carries
	/// effectBody itself.
	/// </summary>
	public void In(Hashtable hash, BossEffectBody effectBody)
	{
		Yes = hash != null
			&& hash[uScript_UtilEvents.eventTypeKey_g] is uScript_UtilEvents.EventType
			&& (uScript_UtilEvents.EventType)hash[uScript_UtilEvents.eventTypeKey_g] == uScript_UtilEvents.EventType.HitEffect
			&& ReferenceEquals(hash[uScript_SetHitEffectEvent.effectBodyKey_g], effectBody);
	}
}
