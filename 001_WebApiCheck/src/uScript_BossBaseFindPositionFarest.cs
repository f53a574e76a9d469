/*
 * Asks the boss behavior for the map position farthest from the boss and outputs it, branching on
 * Found or NotFound.
 */
using UnityEngine;

[FriendlyName("Find Position Farest", "アッシュヴァルカン用 ボスから最も遠い場所を探す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindPositionFarest : uScriptLogic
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
			if (behavior.findMapPositionFarest(out foundPoint, 3)) {
				isFound = true;
			}
		} else {
			foundPoint = Vector3.zero;
		}

		BossBehaviorMecanimBase mecanimBehavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
		// With hostOnly set, point is written only when IsAllowHostOnlyLogic is true; otherwise
		// the caller's value is kept.
		if(!hostOnly || mecanimBehavior.IsAllowHostOnlyLogic) {
			point = foundPoint;
		}
	}
}
