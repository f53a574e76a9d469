/*
 * Chooses and tracks attack targets: enemy monsters and buildings are scored by a per-category
 * weight from the favorite table and by distance, the best of each category is kept in TargetList,
 * and the winner is watched through AssaultTarget. updateAssaultTarget drives the choice; while a
 * FollowTarget is set it instead copies the followed monster's target or, after a distance-scaled
 * wait, heads for that monster. createPathTargetPosition turns a target into a path goal kept off
 * walls and building footprints. Signals raised during a tick are cleared by postUpdate, and the
 * record and allowChange methods write state changes to the replay log and apply logged ones.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TableData = ParameterTable.TableData;

public class CommonAILogic
{
    /// <summary>
    /// Monster this logic drives; every distance, range and side check is measured from it or
    /// against its attack abilities.
    /// </summary>
    protected CommonMonster monster_;

    /// <summary>
    /// Row of the favorite table chosen by the monster's targetTypeId parameter; BaseScore is read
    /// from it once in the constructor.
    /// </summary>
    public TableData FavoriteParameter { get; private set; }

    /// <summary>
    /// One node per entry of MonsterManager.FavoriteKey, each holding the best-scoring candidate
    /// found for that category during a scan; updateTargetList then sorts the nodes by priority,
    /// highest first.
    /// </summary>
    protected List<TargetNode> TargetList { get; set; }

    /// <summary>
    /// Preference weight per favorite category, indexed like FavoriteKey; a weight of zero or less
    /// removes that category from scanning and gives it priority 0.
    /// </summary>
    protected float[] BaseScore { get; set; }

    /// <summary>
    /// Target the monster is currently heading for and attacking; set by updateAssaultTarget,
    /// optimizeAssaultTarget and replayed attack logs.
    /// </summary>
    public PoliticTargetPointWatcher AssaultTarget { get; set; }

    public PoliticTargetPointWatcher CurrentTarget { get; set; }

    /// <summary>
    /// Random source for interval jitter and path offset angles; seeded from the battle at
    /// construction and reseeded on each replayed attack state change.
    /// </summary>
    public Xorshift Random { get; set; }

    /// <summary>
    /// When true (set on a newly started attack) and the monster allows fluctuant routes, path
    /// goals are placed around the target at FluctuantTargetAngle instead of at its centre.
    /// </summary>
    public bool FluctuantTargetPosition { get; set; }
    public float FluctuantTargetAngle { get; set; }

    /// <summary>
    /// Re-path delay in seconds from the defines table, falling back to 3 when the entry is zero or
    /// negative.
    /// </summary>
    float ReTraceIntervalTimeBase { get; set; }
    protected float ReTraceIntervalTime { get; set; }
    /// <summary>
    /// Non-zero suspends the re-path countdown without changing the remaining time;
    /// ReSearchIntervalInvalidation does the same for the re-search countdown.
    /// </summary>
    public int ReTraceIntervalInvalidation { get; set; }

    protected float ReSearchIntervalTime { get; set; }
    public int ReSearchIntervalInvalidation { get; set; }

    /// <summary>
    /// One-tick requests raised during a tick and cleared by postUpdate, so readers must check them
    /// before then.
    /// </summary>
    public bool ForcedDestructSignal { get; set; }
    public bool ForcedParalyzeSignal { get; set; }
    public bool ForcedReSearchSignal { get; set; }

    public int AttackWaitFrame { get; set; }

    public PoliticTargetPointWatcher RevengeTarget { get; set; }

    /// <summary>
    /// Monster being followed; while it is available, target choice copies from it and range checks
    /// against it are relaxed.
    /// </summary>
    public PoliticTargetPointWatcher FollowTarget { get; set; }
    /// <summary>
    /// Gap, in passing cells, a follower keeps from FollowTarget; it replaces the shot distance in
    /// reach checks against the followed point and widens the fluctuant offset radius.
    /// setFollowTarget resets it to 0.
    /// </summary>
    int FollowTargetSpace { get; set; }

    //--------------------------------------------------------------------------
    //  コンストラクタ
    //--------------------------------------------------------------------------
    public CommonAILogic(CommonMonster monster)
    {
        monster_ = monster;

        // Both TargetList and BaseScore are sized to FavoriteKey so one category index can address
        // either.
        TargetList = new List<TargetNode>();
        for (int i = 0; i < BattleShare.Map.MonsterManager.FavoriteKey.Length; i++)
        {
            TargetList.Add(new TargetNode());
        }

        FavoriteTableAccessor favoriteTable = Singleton<FavoriteTableAccessor>.Instance;
        // The monster's targetTypeId selects the row; the int is passed to the table in its string
        // form.
        FavoriteParameter = new TableData(favoriteTable.get(monster_.MonsterParameter.getInt("targetTypeId").ToString()));
        BaseScore = new float[BattleShare.Map.MonsterManager.FavoriteKey.Length];
        for (int i = 0; i < BattleShare.Map.MonsterManager.FavoriteKey.Length; i++)
        {
            // Each category's weight is read from the column named by the category's string form.
            BaseScore[i] = FavoriteParameter.getFloat(PoliticBuildingCategoryConv.categoryToString(BattleShare.Map.MonsterManager.FavoriteKey[i]));
        }

        AssaultTarget = new PoliticTargetPointWatcher();
        CurrentTarget = new PoliticTargetPointWatcher();

        // Without a running battle the seed stays 0, so every monster built then starts from the
        // same sequence.
        uint seed = 0;
        if (BattleShare.Map.Battle != null)
        {
            seed = BattleShare.Map.Battle.MonsterOperator.calcBrainSeed();
        }
        Random = new Xorshift(seed);

        FluctuantTargetPosition = false;
        FluctuantTargetAngle = 0.0f;

        DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
        ReTraceIntervalTimeBase = definesTable.getValue("researchPathTime");
        if (ReTraceIntervalTimeBase <= 0.0f)
        {
            ReTraceIntervalTimeBase = 3.0f;
        }
        // Both countdowns start at zero, which the update methods treat as idle: they never fire
        // until the matching reset method arms them.
        ReTraceIntervalTime = 0.0f;
        ReTraceIntervalInvalidation = 0;

        ReSearchIntervalTime = 0;
        ReSearchIntervalInvalidation = 0;

        resetForcedSignal();

        AttackWaitFrame = 0;

        RevengeTarget = new PoliticTargetPointWatcher();

        FollowTarget = new PoliticTargetPointWatcher();
    }

    /// <summary>
    /// Arms the re-path countdown at the base delay plus a random 0 to 2 second offset, e.g. 3 to
    /// about 5 seconds with the default base, which spreads monsters' re-paths over different
    /// ticks.
    /// </summary>
    public void resetReTraceInterval()
    {
        ReTraceIntervalTime = ReTraceIntervalTimeBase;
        ReTraceIntervalTime += Random.Range(0.0f, 2.0f);
    }

    /// <summary>
    /// Call once per fixed tick. Returns true only on the tick the armed countdown crosses zero,
    /// then leaves it at zero so it stays idle until resetReTraceInterval; with
    /// ReTraceIntervalInvalidation non-zero the time is frozen and false is returned.
    /// </summary>
    public bool updateReTraceInterval()
    {
        if (ReTraceIntervalInvalidation == 0)
        {
            if (ReTraceIntervalTime > 0.0f)
            {
                ReTraceIntervalTime -= PoliticUtil.fixedDeltaTime;
                if (ReTraceIntervalTime <= 0.0f)
                {
                    ReTraceIntervalTime = 0.0f;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Arms the re-search countdown at 7 seconds plus a random 0 to 3 second offset;
    /// allowChangeAttackState calls this when a newly started attack is replayed.
    /// </summary>
    public void resetReSearchInterval()
    {
        ReSearchIntervalTime = 7.0f;
        ReSearchIntervalTime += Random.Range(0.0f, 3.0f);
    }

    /// <summary>
    /// Same one-shot countdown as updateReTraceInterval, gated by ReSearchIntervalInvalidation.
    /// </summary>
    public bool updateReSearchInterval()
    {
        if (ReSearchIntervalInvalidation == 0)
        {
            if (ReSearchIntervalTime > 0.0f)
            {
                ReSearchIntervalTime -= PoliticUtil.fixedDeltaTime;
                if (ReSearchIntervalTime <= 0.0f)
                {
                    ReSearchIntervalTime = 0.0f;
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Horizontal reach test. Fails when the target's scaled edge is nearer than ShotNear, or when
    /// the distance exceeds the larger of the full radius plus one passing cell and the scaled
    /// radius plus shot distance plus bias. Example: distance 10, Radius 2, rate 0.5, shotFar 5,
    /// bias 0 gives a limit of max(2 + cell, 6); with a passing cell of 1 that is 6, so the target
    /// is out of reach.
    /// </summary>
    protected bool isAttackableReach(PoliticTargetPoint target, float shotFar, float targetRadiusRate, float reachBias)
    {
        if (target == FollowTarget.TargetPoint)
        {
            // For the followed point the allowed distance is the follow gap rather than the
            // weapon's range, so a gap of 0 leaves only the radius-plus-one-cell term.
            shotFar = FollowTargetSpace * PoliticField.passingCellSizeBin_g;
        }

        Vector3 difference = target.WorldPosition - monster_.Position;
        // Height is dropped so raised or lowered targets are measured on the ground plane.
        difference.y = 0;
        float distance = difference.magnitude;

        float targetRadius = target.Radius * targetRadiusRate;
        float attackableDistance = shotFar + reachBias;
        if (distance + targetRadius < monster_.AttackAbility.ShotNear)
        {
            return false;
        }
        if (distance > Mathf.Max(target.Radius + PoliticField.passingCellSizeBin_g, targetRadius + attackableDistance))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// These overloads fill in ShotFar and then RadiusRate from the monster's attack ability.
    /// </summary>
    protected bool isAttackableReach(PoliticTargetPoint target, float targetRadiusRate, float reachBias)
    {
        return isAttackableReach(target, monster_.AttackAbility.ShotFar, targetRadiusRate, reachBias);
    }

    protected bool isAttackableReach(PoliticTargetPoint target, float reachBias)
    {
        return isAttackableReach(target, monster_.AttackAbility.RadiusRate, reachBias);
    }

    /// <summary>
    /// Range is a bit mask of the point's kinds and AttackRange the kinds this monster can hit; any
    /// shared bit passes. The followed point passes regardless of the mask.
    /// </summary>
    public virtual bool isAttackableRange(PoliticTargetPoint target)
    {
        if (target == FollowTarget.TargetPoint)
        {
            return true;
        }
        // 攻撃範囲
        if ((target.Range & monster_.AttackAbility.AttackRange) == 0)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Both the mask test and the reach test with zero bias must pass.
    /// </summary>
    public virtual bool isAttackable(PoliticTargetPoint target)
    {
        if (!isAttackableRange(target))
        {
            return false;
        }
        // 攻撃可能距離
        if (!isAttackableReach(target, 0))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Resolves the watcher's point through its target's point array, so the watcher must hold a
    /// target whose array contains TargetPointId.
    /// </summary>
    public bool isAttackable(PoliticTargetPointWatcher watcher)
    {
        IPoliticTarget target = watcher.Target;
        PoliticTargetPoint point = target.getTargetPoints()[watcher.TargetPointId];
        return isAttackable(point);
    }

    /// <summary>
    /// attack consults this overload through the watcher version, not isAttackable directly.
    /// </summary>
    public virtual bool isNonAttackable(PoliticTargetPoint target)
    {
        return !isAttackable(target);
    }

    public bool isNonAttackable(PoliticTargetPointWatcher watcher)
    {
        IPoliticTarget target = watcher.Target;
        PoliticTargetPoint point = target.getTargetPoints()[watcher.TargetPointId];
        return isNonAttackable(point);
    }

    /// <summary>
    /// While a follow target is available, any monster on this monster's own side is a target to
    /// drop; otherwise nothing cancels.
    /// </summary>
    public virtual bool isNecessaryToCancelAttack(IPoliticTarget target)
    {
        if (isAvailableFollowTarget())
        {
            if (target is PoliticMonster)
            {
                PoliticMonster monster = target as PoliticMonster;
                if (monster.SideType == monster_.SideType)
                {
                    return true;
                }
            }
        }
        return false;
    }

    public bool isNecessaryToCancelAttack(PoliticTargetPointWatcher watcher)
    {
        IPoliticTarget target = watcher.Target;
        return isNecessaryToCancelAttack(target);
    }

    /// <summary>
    /// Dead points are rejected; the range mask test is skipped when rangeCheck is false, as
    /// isAvailableFollowTarget does.
    /// </summary>
    protected bool isAvailableTargetPoint(PoliticTargetPoint target, bool rangeCheck = true)
    {
        if (target.IsDead)
        {
            return false;
        }
        if (rangeCheck)
        {
            if (!isAttackableRange(target))
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Null targets and traps that have already fired are rejected before the point test.
    /// </summary>
    public bool isAvailableTargetPoint(PoliticTargetPointWatcher watcher, bool rangeCheck = true)
    {
        if (watcher.Target == null)
        {
            return false;
        }
        // 発動した罠は除外
        PoliticBuilding pb = watcher.Target as PoliticBuilding;
        if (pb != null && pb.Category == PoliticBuildingCategory.Trap && pb.Trap.IsUsed == true)
        {
            return false;
        }

        if (!isAvailableTargetPoint(watcher.TargetPoint, rangeCheck))
        {
            return false;
        }

        return true;
    }

    public virtual bool isAvailableAssaultTarget()
    {
        return isAvailableTargetPoint(AssaultTarget);
    }

    public bool isAvailableFollowTarget()
    {
        return isAvailableTargetPoint(FollowTarget, false); // 追従は射程チェック除外
    }

    /// <summary>
    /// Checks run in order: target still valid and in range, not an own-side monster while
    /// following, and, except for healers, within reach; only then is the attack passed to the
    /// monster with the watched point id.
    /// </summary>
    public virtual void attack(PoliticTargetPointWatcher watcher)
    {
        if (!isAvailableTargetPoint(watcher))
        {
            return;
        }

        if (isNecessaryToCancelAttack(watcher))
        {
            return;
        }

        // 回復スキル持ちは攻撃対象にならないので、攻撃失敗ログを出さない
        if (!monster_.IsHealer)
        {
            if (isNonAttackable(watcher))
            {
                return;
            }
        }

        monster_.attack(watcher.Target, watcher.TargetPointId);
    }

    /// <summary>
    /// Given a position inside a live wall cell, returns the centre of the first non-wall
    /// neighbouring cell, trying the neighbour along the axis where the position lies farthest from
    /// the cell centre, then the other axis, then the diagonal; outside a live wall, or when all
    /// three are walls, the position comes back unchanged.
    /// </summary>
    public static Vector3 keepAwayFromWall(Vector3 sourcePosition)
    {
        Vector2 centerGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(sourcePosition);
        PoliticBuilding building = BattleShare.Map.Field.MainGrid.get(centerGrid);
        if (building != null && building.IsCategoryWall && !building.IsDead)
        {
            // Grid-to-world gives a cell corner; adding half a cell in x and subtracting half in z
            // moves it to the cell centre.
            Vector3 centerWorldPosition = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(centerGrid);
            centerWorldPosition.x += PoliticField.cellSizeBin_g / 2;
            centerWorldPosition.z -= PoliticField.cellSizeBin_g / 2;

            Vector2 distance;
            distance.x = sourcePosition.x - centerWorldPosition.x;
            distance.y = sourcePosition.z - centerWorldPosition.z;
            Vector2 directionA = centerGrid;
            Vector2 directionB = centerGrid;
            Vector2 directionC = centerGrid;
            // Example: an offset of x 0.3, z -0.1 is x-dominant and picks A = (x+1, y), B = (x,
            // y+1) and the diagonal C = (x+1, y+1).
            if (Mathf.Abs(distance.x) > Mathf.Abs(distance.y))
            {
                if (distance.x < 0)
                {
                    directionA.x -= 1;
                    directionC.x -= 1;
                }
                else
                {
                    directionA.x += 1;
                    directionC.x += 1;
                }
                if (distance.y < 0)
                {
                    directionB.y += 1;
                    directionC.y += 1;
                }
                else
                {
                    directionB.y -= 1;
                    directionC.y -= 1;
                }
            }
            else
            {
                if (distance.y < 0)
                {
                    directionA.y += 1;
                    directionC.y += 1;
                }
                else
                {
                    directionA.y -= 1;
                    directionC.y -= 1;
                }
                if (distance.x < 0)
                {
                    directionB.x -= 1;
                    directionC.x -= 1;
                }
                else
                {
                    directionB.x += 1;
                    directionC.x += 1;
                }
            }

            // The first neighbour that is empty, not a wall, or a dead wall wins, and its centre
            // is returned.
            building = BattleShare.Map.Field.MainGrid.get(directionA);
            if (building == null || !building.IsCategoryWall || building.IsDead)
            {
                Vector3 result = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(directionA);
                result.x += PoliticField.cellSizeBin_g / 2;
                result.z -= PoliticField.cellSizeBin_g / 2;
                return result;
            }
            building = BattleShare.Map.Field.MainGrid.get(directionB);
            if (building == null || !building.IsCategoryWall || building.IsDead)
            {
            Vector3 result = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(directionB);
                result.x += PoliticField.cellSizeBin_g / 2;
                result.z -= PoliticField.cellSizeBin_g / 2;
                return result;
            }
            building = BattleShare.Map.Field.MainGrid.get(directionC);
            if (building == null || !building.IsCategoryWall || building.IsDead)
            {
            Vector3 result = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(directionC);
                result.x += PoliticField.cellSizeBin_g / 2;
                result.z -= PoliticField.cellSizeBin_g / 2;
                return result;
            }
        }

        return sourcePosition;
    }
    
    /// <summary>
    /// Distance from the source to the target's surface: centre distance minus radius, floored at 0
    /// so a point inside the radius counts as touching. With horizontal set, height is dropped
    /// first.
    /// </summary>
    protected float getDistance(Vector3 sourcePosition, Vector3 targetPosition, float radius, bool horizontal = false)
    {
        Vector3 direction = targetPosition - sourcePosition;
        if (horizontal)
        {
            direction.y = 0.0f;
        }
        float distance = direction.magnitude;
        distance -= radius;
        distance = Mathf.Max(distance, 0.0f);
        return distance;
    }

    protected float getDistance(Vector3 targetPosition, float radius, bool horizontal = false)
    {
        return getDistance(monster_.Position, targetPosition, radius, horizontal);
    }

    /// <summary>
    /// Target point overloads shrink the point's radius by the monster's RadiusRate before
    /// subtracting it.
    /// </summary>
    protected float getDistance(Vector3 sourcePosition, PoliticTargetPoint targetPoint, bool horizontal = false)
    {
        return getDistance(sourcePosition, targetPoint.WorldPosition, targetPoint.Radius * monster_.AttackAbility.RadiusRate, horizontal);
    }

    protected float getDistance(PoliticTargetPoint targetPoint, bool horizontal = false)
    {
        return getDistance(monster_.Position, targetPoint.WorldPosition, targetPoint.Radius * monster_.AttackAbility.RadiusRate, horizontal);
    }

    /// <summary>
    /// Sets the bearing, in radians on the x-z plane, from the target toward this monster, plus a
    /// random turn of up to a quarter circle either way when fluctuation is on;
    /// createPathTargetPosition places the goal on that bearing. Example: with no fluctuation and
    /// the monster due +x of the target, the angle is 0.
    /// </summary>
    public void updateFluctuantTargetAngle(PoliticTargetPointWatcher target)
    {
        if (FluctuantTargetPosition && monster_.FluctuantRoute)
        {
            FluctuantTargetAngle = Random.Range(-Mathf.PI / 2.0f, Mathf.PI / 2.0f);
        }
        else
        {
            FluctuantTargetAngle = 0.0f;
        }

        Vector3 targetPosition = target.WorldPosition;
        FluctuantTargetAngle += Mathf.Atan2(monster_.Position.z - targetPosition.z, monster_.Position.x - targetPosition.x);
    }

    /// <summary>
    /// Candidate target: the object, the point on it nearest this monster, and its distance score.
    /// </summary>
    public class TargetInfo
    {
        public TargetInfo()
        {
        }

        public IPoliticTarget Target { get; set; }

        public PoliticTargetPoint TargetPoint { get; set; }

        public float Score { get; set; }
    }

    /// <summary>
    /// TargetInfo plus the weighted priority that updateTargetList computes for sorting.
    /// </summary>
    protected class TargetNode : TargetInfo
    {
        public TargetNode()
        {
        }

        public long Priority { get; set; }
    }

    /// <summary>
    /// Rejects a path goal only when this ground monster is following and assaulting the same
    /// object and the goal falls in a cell holding a live wall; every other case is accepted.
    /// </summary>
    public virtual bool checkValidityPathTargetPosition(Vector3 pos)
    {
        if (isAvailableFollowTarget())
        {
            if (!monster_.IsFlying)
            {
                if (AssaultTarget.Target == FollowTarget.Target)
                {
                    Vector2 gPos = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(pos);
                    PoliticBuilding t = BattleShare.Map.Field.MainGrid.get(gPos);
                    if (t != null)
                    {
                        if (!t.IsDead)
                        {
                            if (t.IsCategoryWall)
                            {
                                return false;
                            }
                        }
                    }
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Builds the world position to path toward. With fluctuation the goal sits at
    /// FluctuantTargetAngle on a circle around the point, widened by the follow gap for the
    /// followed monster. Goals on a monster target are then pushed off walls (jumpers only) or out
    /// of other building footprints; building targets are returned as computed.
    /// </summary>
    public virtual Vector3 createPathTargetPosition(PoliticTargetPointWatcher target)
    {
        bool wallCheck = true;
        Vector3 targetPosition = target.WorldPosition;
        if (FluctuantTargetPosition && monster_.FluctuantRoute)
        {
            // 0.99 keeps the goal just inside the point's radius.
            float targetExpectedDistance = target.TargetPoint.Radius * 0.99f;
            if (isAvailableFollowTarget())
            {
                if (target.Target == FollowTarget.Target)
                {
                    targetExpectedDistance += FollowTargetSpace * PoliticField.passingCellSizeBin_g;
                }
            }
            targetPosition.x += Mathf.Cos(FluctuantTargetAngle) * targetExpectedDistance;
            targetPosition.z += Mathf.Sin(FluctuantTargetAngle) * targetExpectedDistance;
            // An offset goal skips the wall handling below unless it is put back on the centre.
            wallCheck = false;
            if (target.Target is PoliticMonster)
            {
                Vector2 gPos = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(targetPosition);
                PoliticBuilding t = BattleShare.Map.Field.MainGrid.get(gPos);
                if (t != null)
                {
                    if (!t.IsDead)
                    {
                        // For a monster target, an offset goal for which detectOuterRange returns
                        // 0 against a live building's no-pass rectangle falls back to the target's
                        // centre and gets the wall handling.
                        if (CommonAttackState.detectOuterRange(targetPosition, t.WorldNoPassRectXZ) == 0)
                        {
                            targetPosition = target.WorldPosition;
                            wallCheck = true;
                        }
                    }
                }
            }
        }

        if (wallCheck)
        {
            if (target.Target is PoliticMonster)
            {
                Vector2 gPos = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(targetPosition);
                PoliticBuilding t = BattleShare.Map.Field.MainGrid.get(gPos);
                if (t != null)
                {
                    if (!t.IsDead)
                    {
                        if (t.IsCategoryWall)
                        {
                            // Only jumpers get a goal moved off a wall cell; other monsters keep a
                            // goal inside the wall.
                            if (monster_.IsJumper)
                            {
                                Vector3 newTargetPosition = keepAwayFromWall(targetPosition);
                                if (newTargetPosition != targetPosition)
                                {
                                    Vector3 centerWorldPosition = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(gPos);
                                    centerWorldPosition.x += PoliticField.cellSizeBin_g / 2;
                                    centerWorldPosition.z -= PoliticField.cellSizeBin_g / 2;

                                    Vector3 distance = centerWorldPosition - newTargetPosition;
                                    // Moves from the free neighbour's centre 0.495 of the way back
                                    // toward the wall cell's centre, landing just short of the
                                    // shared edge: for a neighbour one cell away, 0.005 of a cell
                                    // from it.
                                    targetPosition = newTargetPosition + distance * 0.5f * 0.99f;
                                }
                            }
                        }
                        else
                        {
                            // For a non-wall building whose no-pass rectangle gives
                            // detectOuterRange 0, the offset from the building's position is
                            // rescaled so its larger axis equals 1.01 times half the rectangle's
                            // width or height. Example: offset (1, 0, 0.5) with width 4 becomes
                            // (2.02, 0, 1.01).
                            if (CommonAttackState.detectOuterRange(targetPosition, t.WorldNoPassRectXZ) == 0)
                            {
                                Vector3 distance = targetPosition - t.Position;
                                distance.y = 0;
                                float distanceXabs = Mathf.Abs(distance.x);
                                float distanceZabs = Mathf.Abs(distance.z);
                                if (distanceXabs > distanceZabs)
                                {
                                    targetPosition = t.Position + distance * (t.WorldNoPassRectXZ.width * 1.01f * 0.5f) / distanceXabs;
                                }
                                else
                                {
                                    targetPosition = t.Position + distance * (t.WorldNoPassRectXZ.height * 1.01f * 0.5f) / distanceZabs;
                                }
                            }
                        }
                    }
                }
            }
        }

        return targetPosition;
    }

    /// <summary>
    /// Switches away from a still-valid assault target to the first listed live non-own-side
    /// facility whose category weight is at least the current target's; monster targets are
    /// compared through their favorite category. Straight movers, jumpers, flyers, healers and wall
    /// breakers never switch. On a switch point 0 of the facility is watched and the revenge target
    /// is cleared; returns whether a switch happened.
    /// </summary>
    protected bool optimizeAssaultTarget(List<PpfFacilityInfo> facilities, PoliticTargetPointWatcher watcher, System.Predicate<PoliticBuilding> excluder = null)
    {
        if (monster_.IsStraight || monster_.IsJumper || monster_.IsFlying)
        {
            return false;
        }
        if (monster_.IsHealer || monster_.IsWallBreaker)
        {
            return false;
        }
        
        if (isAvailableTargetPoint(watcher))
        {
            int assaultCategoryIndex;
            if (watcher.Target is PoliticBuilding)
            {
                PoliticBuilding building = watcher.Target as PoliticBuilding;
                assaultCategoryIndex = building.CategoryIndex;
            }
            else if (watcher.Target is PoliticMonster)
            {
                PoliticMonster target = watcher.Target as PoliticMonster;
                assaultCategoryIndex = target.favoriteCategoryId_;
            }
            else
            {
                return false;
            }

            for (int i = 0; i < facilities.Count; ++i)
            {
                PoliticBuilding other = facilities[i].building;
                if (excluder != null && excluder(other))
                {
                    continue;
                }
                if (watcher.Target == other)
                {
                    continue;
                }
                if (other.IsDead)
                {
                    continue;
                }
                // Obstacles, charms and traps are never switched to, nor are facilities with a
                // hidden weapon.
                switch (other.Category)
                {
                    case PoliticBuildingCategory.ObstacleNoLawn:
                    case PoliticBuildingCategory.Obstacle:
                    case PoliticBuildingCategory.Charm:
                    case PoliticBuildingCategory.Trap:
                        break;
                    default:
                        if (other.Cannon != null)
                        {
                            if (other.Cannon.IsHideWeapon)
                            {
                                break;
                            }
                        }

                        if (other.getTargetPoints() != null && other.SideType != monster_.SideType)
                        {
                            // List order decides among qualifying facilities, and >= lets an
                            // equal-weight category replace the current one.
                            if (BaseScore[other.CategoryIndex] >= BaseScore[assaultCategoryIndex])
                            {
                                resetAssaultTarget();
                                AssaultTarget.watch(other, 0);
                                return true;
                            }
                        }
                        break;
                }
            }
        }

        return false;
    }

    public virtual bool optimizeAssaultTarget(List<PpfFacilityInfo> facilities)
    {
        return optimizeAssaultTarget(facilities, AssaultTarget, null);
    }

    /// <summary>
    /// Empties every node so a fresh scan can refill it; Priority returns to 0, below any filled
    /// node's priority.
    /// </summary>
    protected void resetTargetList()
    {
        foreach (TargetNode target in TargetList)
        {
            target.Target = null;
            target.TargetPoint = null;
            target.Score = 0.0f;
            target.Priority = 0;
        }
    }

    /// <summary>
    /// Chooses the point whose scaled surface is nearest in 3D, then reports that point's
    /// horizontal surface distance. Callers pass a non-empty array; an empty one leaves the nearest
    /// point null.
    /// </summary>
    protected PoliticTargetPoint getNearestTargetPoint(PoliticTargetPoint[] targets, out float outDistance)
    {
        PoliticTargetPoint nearestTargetPoint = null;
        float nearestDistance = float.MaxValue;
        foreach (PoliticTargetPoint point in targets)
        {
            float distance = getDistance(point);
            if (distance < nearestDistance)
            {
                nearestTargetPoint = point;
                nearestDistance = distance;
            }
        }
        outDistance = getDistance(nearestTargetPoint, true);
        return nearestTargetPoint;
    }


    /// <summary>
    /// Visits each live monster of the given side other than this one, skipping excluded ones and
    /// those whose category has no positive weight or offer no point this monster can target, and
    /// hands the processor its nearest point, distance score and category.
    /// </summary>
    protected void processTargetableMonsters(System.Action<PoliticMonster, PoliticTargetPoint, float, int> processor, Side.Type sideType, System.Predicate<PoliticMonster> excluder = null)
    {
        List<PoliticMonster> characters = BattleShare.Map.MonsterManager.getMonstersOf(sideType);
        foreach (PoliticMonster character in characters)
        {
            if (excluder != null && excluder(character))
            {
                continue;
            }
            if (character == monster_)
            {
                continue;
            }
            if (character.IsDead)
            {
                continue;
            }

            int categoryIndex = character.favoriteCategoryId_;
            if (BaseScore[categoryIndex] <= 0)
            {
                continue;
            }

            PoliticTargetPoint[] targets = character.findTargetablePoints(monster_.AttackAbility.AttackRange, monster_.IsHealer);
            if (targets == null || targets.Length == 0)
            {
                continue;
            }

            float distance;
            PoliticTargetPoint targetPoint = getNearestTargetPoint(targets, out distance);

            float score = calcTargetScore(distance, character);
            processor(character, targetPoint, score, categoryIndex);
        }
    }

    /// <summary>
    /// Keeps, per category node, the highest-scoring monster; a tie keeps the earlier one.
    /// </summary>
    protected void updateTargetMonsters(Side.Type sideType, System.Predicate<PoliticMonster> excluder = null)
    {
        processTargetableMonsters((PoliticMonster monster, PoliticTargetPoint targetPoint, float score, int categoryIndex) =>
        {
            TargetNode target = TargetList[categoryIndex];
            if (target.Target != null && score <= target.Score)
            {
                return;
            }

            target.Target = monster;
            target.TargetPoint = targetPoint;
            target.Score = score;
        }, sideType, excluder);
    }

    protected virtual void updateTargetMonsters()
    {
        updateTargetMonsters(monster_.OtherSideType);
    }

    /// <summary>
    /// Score falls with distance in cells: 1000 at distance 0, 500 at one cell, 250 at three cells.
    /// </summary>
    protected virtual float calcTargetScore(float distance, PoliticObject target)
    {
        float result;
        float divisor = 1.0f + (distance / PoliticField.cellSizeBin_g);
        result = 1000 / divisor;
        return result;
    }

    /// <summary>
    /// Building counterpart of processTargetableMonsters: live buildings of the given side, minus
    /// obstacles, charms, hidden weapons, categories without an index or positive weight, and
    /// buildings with no point inside the attack mask.
    /// </summary>
    protected void processTargetableBuildings(System.Action<PoliticBuilding, PoliticTargetPoint, float, int> processor, Side.Type sideType, System.Predicate<PoliticBuilding> excluder = null)
    {
        foreach (PoliticBuilding building in BattleShare.Map.BuildingManager.Buildings)
        {
            if (excluder != null && excluder(building))
            {
                continue;
            }
            if (building.IsDead)
            {
                continue;
            }
            if (building.SideType != sideType)
            {
                continue;
            }
            switch (building.Category)
            {
                case PoliticBuildingCategory.Obstacle:
                case PoliticBuildingCategory.Charm:
                    continue;
                // Traps qualify only when unfired and not upgrading; a monster that is not a trap
                // breaker also needs the trap's attack range to overlap its own Range and skips
                // dragon bomb traps.
                case PoliticBuildingCategory.Trap:
                    if (building.Trap.IsUsed)
                    {
                        continue;
                    }
                    if (building.IsNowUpgrading)
                    {
                        continue;
                    }
                    if (!monster_.IsTrapBreaker)
                    {
                        // 罠が敵の攻撃範囲外
                        if ((building.AttackAbility.AttackRange & monster_.Range) == 0)
                        {
                            continue;
                        }
                        // 龍樹はトラップブレーカーじゃないと見向きもしない
                        if (building.Trap.isDragonBomb())
                        {
                            continue;
                        }
                    }
                    break;
                default:
                    break;
            }
            if (building.Cannon != null)
            {
                if (building.Cannon.IsHideWeapon)
                {
                    continue;
                }
            }

            // カテゴリが登録されていない場合
            int categoryIndex = building.CategoryIndex;
            // A negative CategoryIndex marks a building outside the favorite categories, which has
            // no BaseScore entry.
            if (categoryIndex < 0)
            {
                continue;
            }
            if (BaseScore[categoryIndex] <= 0)
            {
                continue;
            }

            PoliticTargetPoint[] targets = building.findTargetablePoints(monster_.AttackAbility.AttackRange);
            if (targets == null || targets.Length == 0)
            {
                continue;
            }

            float distance;
            PoliticTargetPoint targetPoint = getNearestTargetPoint(targets, out distance);
            float score = calcTargetScore(distance, building);
            processor(building, targetPoint, score, categoryIndex);
        }
    }

    /// <summary>
    /// Same per-category best-score rule as updateTargetMonsters, so a monster and a building of
    /// one category compete for one node.
    /// </summary>
    protected void updateTargetBuildings(Side.Type sideType, System.Predicate<PoliticBuilding> excluder = null)
    {
        processTargetableBuildings((PoliticBuilding building, PoliticTargetPoint targetPoint, float score, int categoryIndex) =>
        {
            TargetNode target = TargetList[categoryIndex];
            if (target.Target != null && score <= target.Score)
            {
                return;
            }

            target.Target = building;
            target.TargetPoint = targetPoint;
            target.Score = score;
        }, sideType, excluder);
    }

    protected virtual void updateTargetBuildings()
    {
        updateTargetBuildings(monster_.OtherSideType);
    }

    /// <summary>
    /// Priority is the category weight times the distance score, rounded up: weight 2.5 at score
    /// 250 gives 625. Nodes skipped here keep the priority left by resetTargetList.
    /// </summary>
    protected void updateTargetList()
    {
        for (int i = 0; i < TargetList.Count; ++i)
        {
            TargetNode target = TargetList[i];
            if (BaseScore[i] <= 0)
            {
                continue;
            }

            if (target.Target != null)
            {
                target.Priority = (long)Mathf.Ceil(BaseScore[i] * target.Score);
            }
        }

        // Descending order puts the best candidate in TargetList[0]; List.Sort is not stable, so
        // equal priorities may come out in any order.
        TargetList.Sort(delegate (TargetNode x, TargetNode y)
        {
            if (x.Priority < y.Priority)
            {
                return 1;
            }
            if (x.Priority > y.Priority)
            {
                return -1;
            }
            return 0;
        });
    }

    /// <summary>
    /// Computes from scratch the priority updateTargetList would give one monster; 0 means it is
    /// dead, unweighted or has no targetable point.
    /// </summary>
    public long getTargetMonsterPriority(PoliticMonster monster)
    {
        if (monster.IsDead)
        {
            return 0;
        }

        int categoryIndex = monster.favoriteCategoryId_;
        if (BaseScore[categoryIndex] <= 0)
        {
            return 0;
        }

        PoliticTargetPoint[] targets = monster.findTargetablePoints(monster_.AttackAbility.AttackRange, monster_.IsHealer);
        if (targets == null || targets.Length == 0)
        {
            return 0;
        }

        float distance;
        PoliticTargetPoint targetPoint = getNearestTargetPoint(targets, out distance);
        float score = calcTargetScore(distance, monster);

        return (long)Mathf.Ceil(BaseScore[categoryIndex] * score);
    }

    /// <summary>
    /// Building version of the same priority, also 0 for a building outside the favorite
    /// categories.
    /// </summary>
    public long getTargetBuildingPriority(PoliticBuilding building)
    {
        if (building.IsDead)
        {
            return 0;
        }

        int categoryIndex = building.CategoryIndex;
        if (categoryIndex < 0)
        {
            return 0;
        }
        if (BaseScore[categoryIndex] <= 0)
        {
            return 0;
        }

        PoliticTargetPoint[] targets = building.findTargetablePoints(monster_.AttackAbility.AttackRange);
        if (targets == null || targets.Length == 0)
        {
            return 0;
        }

        float distance;
        PoliticTargetPoint targetPoint = getNearestTargetPoint(targets, out distance);
        float score = calcTargetScore(distance, building);

        return (long)Mathf.Ceil(BaseScore[categoryIndex] * score);
    }

    /// <summary>
    /// Priority of the current assault target as a monster or building, or 0 when it is unavailable
    /// or neither kind.
    /// </summary>
    public virtual long getCurrentTargetPriority()
    {
        if (isAvailableTargetPoint(AssaultTarget))
        {
            if (AssaultTarget.Target is PoliticMonster)
            {
                return getTargetMonsterPriority((PoliticMonster)AssaultTarget.Target);
            }
            if (AssaultTarget.Target is PoliticBuilding)
            {
                return getTargetBuildingPriority((PoliticBuilding)AssaultTarget.Target);
            }
        }
        return 0;
    }

    /// <summary>
    /// Empty virtual hooks; the base logic does nothing on path completion or attack state entry
    /// and exit.
    /// </summary>
    public virtual void pathFinishCallback()
    {
    }

    public virtual void CommonAttackState_postEnterCallback()
    {
    }

    public virtual void CommonAttackState_postLeaveCallback()
    {
    }

    /// <summary>
    /// Clears the revenge target as well as the assault target, so optimizeAssaultTarget drops both
    /// when it switches.
    /// </summary>
    public virtual void resetAssaultTarget()
    {
        AssaultTarget.unwatch();
        RevengeTarget.unwatch();
    }

    /// <summary>
    /// Call after setFollowTarget, which resets the gap to 0.
    /// </summary>
    public void setFollowTargetSpace(int space)
    {
        FollowTargetSpace = space;
    }

    public void resetFollowTargetSpace()
    {
        FollowTargetSpace = 0;
    }

    /// <summary>
    /// Starts following a point; by default also raises ForcedReSearchSignal to request a
    /// re-search.
    /// </summary>
    public void setFollowTarget(IPoliticTarget target, int targetPointId, bool research = true)
    {
        FollowTarget.watch(target, targetPointId);
        resetFollowTargetSpace();

        if (research)
        {
            ForcedReSearchSignal = true;
        }
    }

    public void setFollowTarget(PoliticTargetPointWatcher watcher, bool research = true)
    {
        setFollowTarget(watcher.Target, watcher.TargetPointId, research);
    }

    /// <summary>
    /// Stops following and always requests a re-search.
    /// </summary>
    public void resetFollowTarget()
    {
        FollowTarget.unwatch();
        ForcedReSearchSignal = true;
    }

    /// <summary>
    /// Runs over several frames. Adopts the followed monster's current target when valid;
    /// otherwise, unless already within reach of the followed point with one passing cell of bias,
    /// waits and then assaults the followed monster's point 0 if it is still followable.
    /// FollowTarget must hold a CommonMonster.
    /// </summary>
    private IEnumerator processFollowTarget()
    {
        CommonMonster parent = FollowTarget.Target as CommonMonster;
        if (isAvailableTargetPoint(parent.AILogic.CurrentTarget))
        {
            AssaultTarget.watch(parent.AILogic.CurrentTarget.Target, parent.AILogic.CurrentTarget.TargetPointId);
        }
        else
        {
            if (isAttackableReach(FollowTarget.TargetPoint, PoliticField.passingCellSizeBin_g))  // 一回でも射程に入ったなら、突然当たりターゲットが出現しない限り次のターゲットに行くことはなくなる
            {
                yield break;
            }

            // Gap beyond the follow space plus one cell, floored at 0. The wait is 25 frames minus
            // the frames needed to cover it: 25 when already close, 15 when 10 frames away, none
            // at 25 or more.
            float distance = Mathf.Max(0.0f, (getDistance(parent.getTargetPoints()[0], true) - ((FollowTargetSpace + 1) * PoliticField.passingCellSizeBin_g)));
            int intervalFrame = System.Math.Max(0, 25 - (int)(distance / getMoveSpeedPerFrame()));
            for (int i = 0; i < intervalFrame; ++i)
            {
                yield return null;
            }

            // Rechecked after the wait, since the followed monster may have died or been unset
            // meanwhile.
            if (isAvailableFollowTarget())
            {
                AssaultTarget.watch(parent, 0);
            }
        }
        yield break;
    }

    /// <summary>
    /// Coroutine entry for target choice. While following it yields once per step of
    /// processFollowTarget; otherwise it rescans all monsters and buildings in one frame and
    /// watches the top node when its priority is positive, leaving AssaultTarget untouched when
    /// nothing scored.
    /// </summary>
    public virtual IEnumerator updateAssaultTarget()
    {
        if (isAvailableFollowTarget())
        {
            IEnumerator followEnum = processFollowTarget();
            while (followEnum.MoveNext())
            {
                yield return null;
            }
        }
        else
        {
            // The reset must come first: both update passes only replace a node when it is empty
            // or outscored.
            resetTargetList();
            // モンスターの更新
            updateTargetMonsters();
            // 建物の更新
            updateTargetBuildings();

            updateTargetList();
            if (TargetList[0].Priority > 0)
            {
                AssaultTarget.watch(TargetList[0].Target, TargetList[0].TargetPoint.Id);
            }
        }
        yield break;
    }

    /// <summary>
    /// Empty; the allowChange methods call it without effect.
    /// </summary>
    private void synchronizePosition(PoliticBattleReplayLog log)
    {
    }

    /// <summary>
    /// Logs an attack state for the current assault target, marked newly when the caller reports a
    /// new target; allowChangeAttackState replays it.
    /// </summary>
    public virtual void recordAttackLog(bool targetNewly)
    {
        PoliticBattleReplayLog.CommandType type = targetNewly ? PoliticBattleReplayLog.CommandType.stateAttackNewly : PoliticBattleReplayLog.CommandType.stateAttack;
        monster_.ope_.addMonsterSetStateWithPoliticTarget(type, monster_, AssaultTarget.Target, AssaultTarget.TargetPointId);
    }

    public virtual void recordRevengeLog()
    {
        monster_.ope_.addMonsterSetStateWithPoliticTarget(PoliticBattleReplayLog.CommandType.stateRevenge, monster_, RevengeTarget.Target, RevengeTarget.TargetPointId);
    }

    /// <summary>
    /// Packs the current dynamics force for the log: each component is scaled by 8 and clamped to
    /// ±10000, x and z truncated through short into the vector and y into an int. Example: f.x 1.3
    /// becomes 10.4, stored as 10, and allowChangeBlownState divides back to 1.25.
    /// </summary>
    public virtual void recordBlownLog()
    {
        PoliticSimpleDynamics dyn = BattleShare.Map.Battle.MonsterOperator.Dynamics;
        PoliticSimpleDynamics.Vector f = dyn.getForce(monster_.DynamicsHandle);

        const float forcePowerScale = 8;
        const float forceLimit = 10000;
        Vector2 v = Vector2.zero;
        v.x = (short)(Mathf.Clamp(f.x * forcePowerScale, -forceLimit, forceLimit));
        v.y = (short)(Mathf.Clamp(f.z * forcePowerScale, -forceLimit, forceLimit));
        int w = (int)(Mathf.Clamp(f.y * forcePowerScale, -forceLimit, forceLimit));

        monster_.ope_.addMonsterSetState(PoliticBattleReplayLog.CommandType.stateBlown, monster_, w, ref v);
    }

    /// <summary>
    /// Logs a paralyze state with no extra value.
    /// </summary>
    public virtual void recordParalyzeLog()
    {
        monster_.ope_.addMonsterSetState(PoliticBattleReplayLog.CommandType.stateParalyze, monster_, 0);
    }

    /// <summary>
    /// Applies a logged attack state: resolves the logged target, drops to the null state, reseeds
    /// Random from the battle frame count and this monster's map id, and for a newly started attack
    /// turns on path fluctuation and arms the re-search countdown before re-watching the target and
    /// entering the attack state. Other command types only reseed Random.
    /// </summary>
    public virtual void allowChangeAttackState(PoliticBattleReplayLog log)
    {
        IPoliticTarget target;
        int targetPointId;
        monster_.ope_.findPoliticTargetFromLog(log, out target, out targetPointId);

        // 次の行動を決定
        // 対象マスの更新
        switch ((PoliticBattleReplayLog.CommandType)log.commandType_)
        {
            case PoliticBattleReplayLog.CommandType.stateAttack:
                {
                    monster_.changeNullState();
                    break;
                }
            case PoliticBattleReplayLog.CommandType.stateAttackNewly:
                {
                    goto case PoliticBattleReplayLog.CommandType.stateAttack;
                }
            default:
                {
                    break;
                }
        }

        synchronizePosition(log);

        // The reseed comes before resetReSearchInterval, so its random offset is drawn from the
        // new seed.
        Random.Seed = (uint)(BattleShare.Map.Battle.MonsterOperator.FrameCount + monster_.mapMonsterId_ * 104537);

        if ((PoliticBattleReplayLog.CommandType)log.commandType_ == PoliticBattleReplayLog.CommandType.stateAttackNewly)
        {
            FluctuantTargetPosition = true;
            resetReSearchInterval();
        }
        switch ((PoliticBattleReplayLog.CommandType)log.commandType_)
        {
            case PoliticBattleReplayLog.CommandType.stateAttack:
                {
                    // When the logged target cannot be resolved, the assault target stays empty
                    // while the attack state is still entered.
                    AssaultTarget.unwatch();
                    if (target != null)
                    {
                        AssaultTarget.watch(target, targetPointId);
                    }
                    monster_.changeAttackStateRealy();
                    break;
                }
            case PoliticBattleReplayLog.CommandType.stateAttackNewly:
                {
                    goto case PoliticBattleReplayLog.CommandType.stateAttack;
                }
        }
    }

    /// <summary>
    /// Applies a logged revenge state: the revenge target is replaced by the logged one, or left
    /// empty if it cannot be resolved, before switching state.
    /// </summary>
    public virtual void allowChangeRevengeState(PoliticBattleReplayLog log)
    {
        IPoliticTarget target;
        int targetPointId;
        monster_.ope_.findPoliticTargetFromLog(log, out target, out targetPointId);

        synchronizePosition(log);

        RevengeTarget.unwatch();
        if (target != null)
        {
            RevengeTarget.watch(target, targetPointId);
        }

        monster_.changeRevengeStateRealy();
    }

    /// <summary>
    /// Reverses recordBlownLog's packing: dividing by the same scale of 8 restores the force to
    /// within the truncation step, then the dynamics body is moved to the monster's current
    /// position before the force is applied.
    /// </summary>
    public virtual void allowChangeBlownState(PoliticBattleReplayLog log)
    {
        const float powerScale = 8;
        Vector3 force = Vector3.zero;
        force.x = log.position_.x / powerScale;
        force.z = log.position_.y / powerScale;
        force.y = log.value_ / powerScale;

        PoliticSimpleDynamics dyn = BattleShare.Map.Battle.MonsterOperator.Dynamics;
        dyn.setPosition(monster_.DynamicsHandle, monster_.Position);
        dyn.setForce(monster_.DynamicsHandle, force);

        monster_.changeBlownStateRealy();
    }

    /// <summary>
    /// Enters the paralyze state; the log carries nothing else to apply.
    /// </summary>
    public virtual void allowChangeBlownParalyze(PoliticBattleReplayLog log)
    {
        monster_.changeParalyzeStateRealy();
    }

    /// <summary>
    /// Distance covered in one fixed tick: base speed plus acceleration times the tick, scaled by
    /// the synergy and amplified move-speed buffs, then by the ice and slow effectivity when those
    /// ailments are active. processFollowTarget divides by it to turn distance into frames.
    /// </summary>
    public virtual float getMoveSpeedPerFrame()
    {
        float result;
        result = (monster_.MoveSpeed + monster_.Acceleration) * PoliticUtil.fixedDeltaTime
            * (float)monster_.DamageParameter.getSynergyBuffScale(BuffCategory.MOVE_SP)
            * (float)monster_.DamageParameter.getAmplifiedBuffScale(BuffCategory.MOVE_SP, monster_.DamageParameter.base_.getBufRate(BuffCategory.MOVE_SP) * (float)monster_.DamageParameter.accelParam_.speed_);
        if (monster_.IceAilmentData.isAvailable())
        {
            result *= monster_.IceAilmentData.LatestCondition.getEffectivity();
        }
        if (monster_.SlowAilmentData.isAvailable())
        {
            result *= monster_.SlowAilmentData.LatestCondition.getEffectivity();
        }
        return result;
    }

    public void resetForcedSignal()
    {
        ForcedDestructSignal = false;
        ForcedParalyzeSignal = false;
        ForcedReSearchSignal = false;
    }

    /// <summary>
    /// While following and attacking a valid target, requests a re-search when the assault target
    /// differs from the followed monster's current target, or, when that is unavailable, from the
    /// followed monster itself.
    /// </summary>
    public virtual void update()
    {
        if (isAvailableFollowTarget())
        {
            CommonMonster parent = FollowTarget.Target as CommonMonster;
            if (monster_.AttackState.IsWorking)
            {
                if (isAvailableTargetPoint(AssaultTarget))
                {
                    if (isAvailableTargetPoint(parent.AILogic.CurrentTarget))
                    {
                        if (AssaultTarget.Target != parent.AILogic.CurrentTarget.Target)
                        {
                            ForcedReSearchSignal = true;
                        }
                    }
                    else
                    {
                        if (AssaultTarget.Target != FollowTarget.Target)
                        {
                            ForcedReSearchSignal = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Call after the tick's consumers have read the signals, which are cleared here.
    /// </summary>
    public void postUpdate()
    {
        resetForcedSignal();
    }
}
