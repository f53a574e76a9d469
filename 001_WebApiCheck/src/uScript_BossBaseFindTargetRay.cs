/*
 * Finds the first living opposing monster whose position lies within width of a horizontal ray
 * from the boss and outputs its position. The direction comes from an angle, optionally relative
 * to the boss yaw. The static find tests each monster by projecting it onto that direction.
 */
using UnityEngine;
using System.Collections.Generic;

[FriendlyName("Find Target Ray", "ボスを中心に指定された方向に存在するユニットを探す")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseFindTargetRay : uScriptLogic
{
	bool isFound = false;
	public bool Found { get { return isFound; } }
	public bool NotFound { get { return !isFound; } }
	public static PoliticMonster find(Side.Type side, Vector3 position, Vector3 direction, float width, bool doubleSide)
	{
		//位置を始点にして角度の方向に距離だけ伸ばした線と、targettの位置の距離が、width以下ならtargettと衝突.
		//width というかこれ半径だけどまあいいや.
		direction.Normalize();
		// Squaring width matches the squared distances compared below. The ray has no length cap.
		float limit = width * width;

		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		
		List<PoliticMonster> list = map.MonsterManager.getMonstersOf(Side.getOpposite(side));
		if (list.Count > 0 ) {
			foreach (PoliticMonster monster in list) {
				if (monster.IsDead) {
					continue;
				}
				Vector3 to = monster.Position - position;
				// With doubleSide, the absolute value makes monsters behind the boss count as if
				// they were in front, so the ray extends both ways.
				float dot = Vector3.Dot(to, direction);
				if (doubleSide) {
					dot = Mathf.Abs(dot);
				}
				if(dot < 0) {
					// ほぼ100%が、衝突判定をしない扱いです。
					continue;
				}
				// This is the squared perpendicular distance to the ray. For example, a monster at
				// relative (3,0,4) with direction (0,0,1) has dot 4, so 25 - 16 = 9, which is a
				// hit when width is 3.
				float distance = to.sqrMagnitude - (dot * dot);
				if(distance <= limit)
				{
					return monster;
				}
			}
		}
		return null;
	}
	public void In(BossBase bossBase
		, float angle
		, float width
		, [SocketState(false, false)] bool related
		, [SocketState(false, false)] bool doubleSide
		, [SocketState(false, false)] bool hostOnly
		, ref Vector3 point
		)
	{
		isFound = false;

		// 自身を中心にしてangleの方向をポイント角度の基点とする.
		if (related) {
			angle += bossBase.Rotation.eulerAngles.y;
		}
		float rad = angle * Mathf.Deg2Rad;
		// Angle 0 points along +z and 90 along +x, matching the Atan2(x, z) bearings used
		// elsewhere.
		Vector3 direction = new Vector3(Mathf.Sin(rad), 0, Mathf.Cos(rad));
		
		PoliticMonster nearMonster = find(bossBase.SideType, bossBase.Position, direction, width, doubleSide);
		
		// ユニットが見つかったら代行処理.
		if ( nearMonster != null ) {
			BossBehaviorMecanimBase behavior = bossBase.BossBehavior as BossBehaviorMecanimBase;
			if(!hostOnly || behavior.IsAllowHostOnlyLogic) {
				point = nearMonster.Position;
				// Found is set only when point is actually written, so a hostOnly block reports
				// NotFound.
				isFound = true;
			}
		}
	}
}
