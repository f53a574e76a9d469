/*
 * Picks one target point among monsters for an attacker standing at a given position. The public
 * searches get a monster list from the map's monster manager, by side or by category, and hand it
 * to the list-based findNearMonster; the range-based search runs its own loop with the same steps.
 * For each candidate, its first target point must lie within a horizontal ring between ShotNear
 * and ShotFar, then pass the caller's filter. Survivors are ranked by the comparison that the
 * attack ability's sort type selects. The constructor builds the comparison table once, and every
 * search reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// モンスター検索.
/// </summary>
public class PoliticMonsterFinder
{
    /// <summary>
    /// Ranks two candidates, each given as a monster, its chosen target point and its squared XZ
    /// distance; a negative result means the left candidate ranks ahead.
    /// </summary>
    private delegate int MonsterComparison(PoliticMonster lhsMonster, PoliticTargetPoint lhsTargetPoint, float lhsSqrDistance,
                                           PoliticMonster rhsMonster, PoliticTargetPoint rhsTargetPoint, float rhsSqrDistance);
    /// <summary>
    /// Indexed by the integer value of AttackTargetSortType and filled in the constructor.
    /// </summary>
    private MonsterComparison[]  compFuncs_;

    public PoliticMonsterFinder()
    {
        // The three slots match the three sort types assigned below; INVALID reuses the distance
        // comparison, so an unset sort type still picks the nearest target.
        compFuncs_ = new MonsterComparison[3];
        compFuncs_[(int)PoliticAttackAbility.AttackTargetSortType.DISTANCE_ASC] = compDistanceAsc;
        compFuncs_[(int)PoliticAttackAbility.AttackTargetSortType.HP_ASC] = compHpAsc;
        compFuncs_[(int)PoliticAttackAbility.AttackTargetSortType.INVALID] = compFuncs_[(int)PoliticAttackAbility.AttackTargetSortType.DISTANCE_ASC];

    }

    private static int compDistanceAsc(PoliticMonster lhsMonster, PoliticTargetPoint lhsTargetPoint, float lhsSqrDistance,
                                       PoliticMonster rhsMonster, PoliticTargetPoint rhsTargetPoint, float rhsSqrDistance)
    {
        // Squared distances are compared directly; both are non-negative, so their order matches
        // the order of the real distances and no square root is needed.
        var cmp = lhsSqrDistance.CompareTo(rhsSqrDistance);

        if (cmp != 0) return cmp;

        //距離比較が引き分けた場合、モンスターのインスタンスIDで比較
        return lhsMonster.mapMonsterId_ - rhsMonster.mapMonsterId_;
    }

    private static int compHpAsc(PoliticMonster lhsMonster, PoliticTargetPoint lhsTargetPoint, float lhsSqrDistance,
                                 PoliticMonster rhsMonster, PoliticTargetPoint rhsTargetPoint, float rhsSqrDistance)
    {
        // Lower HP sorts first; only the sign of the difference is returned after the zero test, so
        // equal HP always falls through to distance.
        var cmp = (lhsTargetPoint.HpL - rhsTargetPoint.HpL);

        if (cmp != 0) return cmp < 0 ? -1 : 1;

        //hpが同じならDistanceで比較
        return compDistanceAsc(lhsMonster, lhsTargetPoint, lhsSqrDistance, rhsMonster, rhsTargetPoint, rhsSqrDistance);
    }

    /// <summary>
    /// カテゴリー検索
    /// </summary>
    /// <param name="category"></param>
    /// <param name="pos"></param>
    /// <param name="attackAbility"></param>
    /// <param name="filter"> ターゲットポイント選択条件 </param>
    /// <returns> 見つからなければnull</returns>
    public PoliticTargetPoint findNearCategolizedForceTargetMonster(PoliticBuildingCategory category, Vector3 pos,
                                                                     PoliticAttackAbility attackAbility, Func<PoliticTargetPoint, bool> filter)
    {
        // The map is looked up through the service locator on each call, so a map must be
        // registered before any search runs.
        var map = ServiceLocator<PoliticMap>.Instance;

        var monsters = map.MonsterManager.getCategolizedForceTargets(category);

        return findNearMonster(monsters, pos, attackAbility, filter);
    }

    /// <summary>
    /// 近くのモンスター検索
    /// </summary>
    /// <returns>モンスターが見角なければnullが帰ります</returns>
    /// <param name="monsters">モンスターの集合</param>
    /// <param name="pos">入力位置</param>
    /// <param name="attackAbility">アタック能力</param>
    /// <param name="filter">ターゲットポイント選択条件</param>
    public PoliticTargetPoint findNearMonster(List<PoliticMonster> monsters, Vector3 pos, PoliticAttackAbility attackAbility, Func<PoliticTargetPoint, bool> filter)
    {
        // An empty or null list returns null before attackAbility is read.
        if (monsters == null || monsters.Count <= 0) return null;

        // Squaring the bounds lets the loop compare squared distances. For example, ShotNear 2 and
        // ShotFar 10 give 4 and 100, so a point 3 units away (9) is kept and one 11 units away
        // (121) is skipped.
        float near = attackAbility.ShotNear * attackAbility.ShotNear;
        float far = attackAbility.ShotFar * attackAbility.ShotFar;
        PoliticRange attackRange = attackAbility.AttackRange;

        PoliticMonster foundMonster = null;
        PoliticTargetPoint foundTarget = null;

        float foundSqrDistance = 0f;

        var compFunc = compFuncs_[(int)attackAbility.TargetSortType];

        for (int i = 0, size = monsters.Count; i < size; ++i)
        {
            //死亡中のモンスターを選択肢から外す
            var monster = monsters[i];

            if (monster.IsDead) continue;

            // Only points reachable by the attacker's range are considered, and only the first one
            // returned is used for distance, filtering and ranking.
            var targetPoints = monster.findTargetablePoints(attackRange);

            if (targetPoints == null || targetPoints.Length <= 0) continue;

            var targetablePoint = targetPoints[0];

            //距離チェック
            var targetPos = targetablePoint.WorldPosition;
            // Only X and Z enter the distance, so a height difference never puts a target out of
            // range.
            float sqDistanceX = targetPos.x - pos.x;
            float sqDistanceZ = targetPos.z - pos.z;

            float squareDistance = sqDistanceX * sqDistanceX + sqDistanceZ * sqDistanceZ;

            // Both bounds are inclusive: a point exactly at the near or far squared distance is
            // kept.
            if (squareDistance < near || far < squareDistance) continue;

            // The filter sees only points already inside the distance ring; a null filter accepts
            // every point.
            if (filter != null && filter(targetablePoint) == false) continue;

            // The first surviving candidate is taken without comparison. A later one replaces it
            // only when the comparison is strictly negative, so on a full tie the monster earlier
            // in the list stays.
            if (foundMonster == null || compFunc(monster, targetablePoint, squareDistance, foundMonster, foundTarget, foundSqrDistance) < 0)
            {
                foundMonster      = monster;
                foundTarget       = targetPoints[0];
                foundSqrDistance  = squareDistance;
            }
        }

        // Null when no monster passed every check.
        return foundTarget;
    }

    /// <summary>
    /// 指定したモンスターのrangeに指定内の距離に存在するかを調べる
    /// </summary>
    /// <returns>モンスターが見角なければnullが帰ります</returns>
    /// <param name="sideType">Side type.</param>
    /// <param name="pos">Position.</param>
    /// <param name="attackAbility">攻撃の情報.</param>
    /// <param name="filter"></param>
    public PoliticTargetPoint findNearMonsterByMonstersRange(Side.Type sideType, Vector3 pos, PoliticAttackAbility attackAbility, Func<PoliticTargetPoint, bool> filter)
    {
        var map = ServiceLocator<PoliticMap>.Instance;

        // モンスター一覧を取得する
        var monsters = map.MonsterManager.getMonstersOf(sideType);
        if (monsters == null || monsters.Count <= 0)
        {
            return null;
        }

        // 距離等を保持する
        float near = attackAbility.ShotNear * attackAbility.ShotNear;
        float far = attackAbility.ShotFar * attackAbility.ShotFar;
        PoliticRange range = attackAbility.AttackRange;

        PoliticMonster foundMonster = null;
        PoliticTargetPoint foundTarget = null;

        float foundSqrDistance = 0f;

        var compFunc = compFuncs_[(int)attackAbility.TargetSortType];

        // 見つける
        for (int i = 0, size = monsters.Count; i < size; ++i)
        {
            //死亡中のモンスターを選択肢から外す
            var monster = monsters[i];

            if (monster.IsDead)
            {
                continue;
            }

            // レンジ確認（モンストsのレンジをアタッカーが満たしているか）
            if (0 == (range & monster.DefaultRange))
            {
                continue;
            }

            var targetablePoints = monster.getTargetPoints();
            var targetablePoint = targetablePoints[0];
            
            //距離チェック
            var targetPos = targetablePoint.WorldPosition;
            float sqDistanceX = targetPos.x - pos.x;
            float sqDistanceZ = targetPos.z - pos.z;

            float squareDistance = sqDistanceX * sqDistanceX + sqDistanceZ * sqDistanceZ;

            // Same inclusive squared-distance ring as the list-based search, measured on X and Z
            // only.
            if (squareDistance < near || far < squareDistance) continue;

            if (filter != null && filter(targetablePoints[0]) == false) continue;

            // Same replacement rule as the list-based search: strictly better wins, so ties keep
            // the earlier monster.
            if (foundMonster == null || compFunc(monster, targetablePoints[0], squareDistance, foundMonster, foundTarget, foundSqrDistance) < 0)
            {
                foundMonster      = monster;
                foundTarget       = targetablePoints[0];
                foundSqrDistance  = squareDistance;
            }
        }

        return foundTarget;
    }

    /// <summary>
    /// 近くのモンスター検索
    /// </summary>
    /// <returns>モンスターが見角なければnullが帰ります</returns>
    /// <param name="targetSideType">Target side type.</param>
    /// <param name="pos">Position.</param>
    /// <param name="attackAbility">攻撃の情報.</param>
    /// <param name="filter">ターゲットポイント選択条件</param>
    public PoliticTargetPoint findNearMonster(Side.Type targetSideType, Vector3 pos, PoliticAttackAbility attackAbility, Func<PoliticTargetPoint, bool> filter)
    {
        var map = ServiceLocator<PoliticMap>.Instance;

        // The side's full monster list goes through the shared list search, so reachable points,
        // distance, filter and sort type apply unchanged.
        var monsters = map.MonsterManager.getMonstersOf(targetSideType);
        return findNearMonster(monsters, pos, attackAbility, filter);
    }

    public PoliticTargetPoint findNearFlyingMonster(Side.Type targetSideType, Vector3 pos, PoliticAttackAbility attackAbility, Func<PoliticTargetPoint, bool> filter)
    {
        var map = ServiceLocator<PoliticMap>.Instance;

        var monsters = map.MonsterManager.getMonstersOf(targetSideType);
        // Wraps the caller's filter with a flying test on the point's parent. For a CommonMonster,
        // the test passes when height control is TypeOffset or IsFlying is set. Any other parent
        // is treated as a PoliticMonster, and isFlyingOrJumping decides.
        return findNearMonster(monsters, pos, attackAbility, filter: (ptp) =>
        {
            bool isFlyingMonster = false;
            var parent = ptp.Parent as CommonMonster;
            if(parent != null)
            {
                isFlyingMonster = parent.HeightControlType == CommonMonster.HeightControl.TypeOffset || parent.IsFlying;
            }
            else
            {
                var pPolMonster = ptp.Parent as PoliticMonster;
                isFlyingMonster = pPolMonster.isFlyingOrJumping();
            }

            if(filter != null)
            {
                // The caller's filter runs first; a point passes only if both the filter and the
                // flying test accept it.
                return filter(ptp) ? isFlyingMonster : false;
            }

            return isFlyingMonster;
        });
    }

    public PoliticTargetPoint findNearMonsterWithSwitch(Side.Type targetSideType, Vector3 pos, PoliticAttackAbility attackAbility, Func<PoliticTargetPoint, bool> filter, bool isFlyingOnly)
    {
        // With isFlyingOnly set, the search is limited to flying or jumping monsters; otherwise it
        // covers all of the side's monsters.
        if(isFlyingOnly)
        {
            return findNearFlyingMonster(targetSideType, pos, attackAbility, filter);
        }
        return findNearMonster(targetSideType, pos, attackAbility, filter);
    }

    public bool isPassFilter(PoliticTargetPoint ptp, Func<PoliticTargetPoint, bool> filter)
    {
        // A null filter accepts every point; otherwise the filter's result decides, which matches
        // how the searches treat a null filter.
        if(filter == null || (filter != null && filter(ptp)))
        {
            return true;
        }
        return false;
    }
}
