/*
 * Finds a living opposing monster inside a pie slice centred on the boss and outputs its position.
 * Both find overloads are public static, so they can be called without a node instance. The first
 * scans the opposite side's monsters and returns the first one inside the slice, in list order.
 * The second adds the boss yaw when related is set and applies the hostOnly rule to point.
 */
using UnityEngine;
using System.Collections.Generic;

[FriendlyName("Find Target Pie", "ボスを中心にoriginで指定される角度からdegreeの指定される扇状の範囲内に存在するユニットを探す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindTargetPie : uScriptLogic
{
	bool isFound = false;
	public bool Found { get { return isFound; } }
	public bool NotFound { get { return !isFound; } }
	public static PoliticMonster find(Side.Type side, Vector3 position, float origin, float degree, float limit)
	{
		float limitSquared = limit * limit;
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		
		List<PoliticMonster> list = map.MonsterManager.getMonstersOf(Side.getOpposite(side));
		if (list.Count > 0 ) {
			foreach (PoliticMonster monster in list) {
				if (monster.IsDead) {
					continue;
				}
				Vector3 to = monster.Position - position;
				// This is the monster's bearing around the vertical axis, with +z as 0 and +x as a
				// quarter turn, compared with origin by its shortest signed difference. degree is
				// the half-width of the slice. For example, with origin 0 and degree 30, a monster
				// at relative (1,0,1) sits 45 degrees off and is skipped.
				float angle = Mathf.DeltaAngle(Mathf.Atan2(to.x, to.z) * 57.29578f, origin);
				if (Mathf.Abs(angle) <= degree) {
					// A limit of 0 or less means the slice has no range cap.
					if ( limit <= 0f || to.sqrMagnitude < limitSquared)
					{
						return monster;
					}
				}
			}
		}
		return null;
	}

	public static bool find(BossBase bossBase, float origin, float degree, float limit, bool related, bool hostOnly, ref Vector3 point)
	{
		// アッシュヴァルカン戦専用.
		if (related) {
			// The boss yaw is added after any sign flip made by the caller, so the slice is placed
			// relative to the boss's facing.
			origin += bossBase.Rotation.eulerAngles.y;
		}

		PoliticMonster nearMonster = find(bossBase.SideType, bossBase.Position, origin, degree, limit);
		
		// ユニットが見つかったら代行処理.
		if ( nearMonster != null ) {
			BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
			if(!hostOnly || behavior.IsAllowHostOnlyLogic) {
				point = nearMonster.Position;
			}
		}

		// Found is true whenever a monster matched, even if hostOnly left point unchanged.
		return nearMonster != null;
	}
	public void In(BossBase bossBase
		, float origin
		, float degree
		, [SocketState(false, false)] float limit
		, [SocketState(false, false)] bool related
		, [SocketState(false, false)] bool doubleSide
		, [SocketState(false, false)] bool hostOnly
		, ref Vector3 point)
	{
		isFound = find(bossBase, origin, degree, limit, related, hostOnly, ref point);

		if (!isFound) {
			// 逆の位置に。
			// 自分より後ろの位置をボスとして見なしてみる.
			if (doubleSide) {
				// The retry negates origin, mirroring the slice across the reference axis; for
				// example, 60 becomes -60.
				isFound = find(bossBase, -origin, degree, limit, related, hostOnly, ref point);
			}
		}
	}

}
