/*
 * Asks the boss behavior for a spot where units are densely packed and outputs it, branching on
 * Found or NotFound.
 */
using UnityEngine;

[FriendlyName("Find Target Troop", "ユニットの密度が高い場所を探す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindTargetTroop : uScriptLogic
{
	bool isFound = false;
	public bool Found { get { return isFound; } }
	public bool NotFound { get { return !isFound; } }

	public void In(BossBase bossBase
		, [SocketState(false, false)] bool hostOnly
		, ref Vector3 point
		)
	{
		isFound = false;
		Vector3 foundPoint;
		BossBehaviorMecanimBase behavior = (BossBehaviorMecanimBase)bossBase.BossBehavior;
		if (behavior != null) {
			if (behavior.findTargetTroop(out foundPoint)) {
				isFound = true;
			}
		} else {
			foundPoint = Vector3.zero;
		}

		BossBehaviorMecanimBase mecanimBehavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		if(!hostOnly || mecanimBehavior.IsAllowHostOnlyLogic) {
			// With hostOnly set, point is written only when IsAllowHostOnlyLogic is true;
			// otherwise the caller's value is kept.
			point = foundPoint;
		}
	}
}
