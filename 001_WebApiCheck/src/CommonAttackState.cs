/*
 * Runs a monster's attack behaviour as a small state machine whose sequences cover path search,
 * movement along a path, wall jumping and attacking. update routes ENTER, UPDATE and LEAVE
 * signals. Entering the state takes the assault target as TargetLead and starts
 * sequencePathSearch, and each later update may take up a cover-fire request before running the
 * current sequence. A path search is requested through a handle and then polled. When it is ready
 * it fills paths_, walls_ and facilities_, which sequenceMoveByPath consumes from the front while
 * it picks the assault target, an obstacle or a wall to attack. Four Responder flags carry retry
 * choices between path-search rounds, so a request made in one round takes effect only when the
 * next round applies it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class CommonAttackState : StateBase {
    /// <summary>
    /// A two-phase flag. request() only marks a pending wish, and apply() turns that wish into the
    /// enabled value and clears it. Example: request() then apply() gives isEnabled() true, and a
    /// second apply() with no new request gives false. The flag therefore stays on for one
    /// path-search round unless it is requested again.
    /// </summary>
    private class Responder {
        private bool request_;
        private bool enabled_;
        public Responder()
        {
            clear();
        }
        public bool isEnabled()
        {
            return enabled_;
        }
        public void request()
        {
            request_ = true;
        }
        public void apply()
        {
            // The enabled value is overwritten, not OR-ed, so an apply() with nothing pending
            // switches the flag off.
            enabled_ = request_;
            request_ = false;
        }
        public void clear()
        {
            enabled_ = false;
            request_ = false;
        }
    }
    /// <summary>
    /// World-space waypoints from the path finder. Entries are removed from index 0 as the monster
    /// reaches them, and updatePathSearch replaces the last entry with pathTargetPosition.
    /// </summary>
    List<Vector3> paths_;
    /// <summary>
    /// Walls lying on the current path in path order. Dead walls are pruned when the path arrives
    /// and again in findTargetWall, and skipWallGrid drops walls that have been passed.
    /// </summary>
    List<PoliticBuilding> walls_;
    /// <summary>
    /// Facilities on the path together with their entry grid, exit grid, exit position and rect.
    /// Each entry is consumed from the front when the monster reaches its entry grid, or when it is
    /// taken as TargetObst.
    /// </summary>
    List<PpfFacilityInfo> facilities_;
    Vector3 wayPoint_;
    /// <summary>
    /// When true, processLookAt does not turn the monster. Every change of movement goal sets it
    /// back to false, so the monster turns once for each new goal and not on every frame.
    /// </summary>
    bool lookAtProcessOmission_;
    /// <summary>
    /// Handle of the pending path-finder request. A value of -1 means no request is held, which is
    /// what isRequestedPathSearch tests.
    /// </summary>
    int pathFinderHandle_;
    Vector3 pathSourcePosition;
    Vector3 pathTargetPosition;
    /// <summary>
    /// Factor applied to the AI's per-frame move speed in getMoveSpeedPerFrame. The constructor
    /// starts it at 1.
    /// </summary>
    protected float moveSpeedScale_;
    /// <summary>
    /// Ground-level start, landing point and horizontal length of the current wall jump.
    /// sequenceJumpWall uses them to shape the height arc.
    /// </summary>
    Vector3 jumpEnterPosition;
    Vector3 jumpLeavePosition;
    float jumpDistance;
    /// <summary>
    /// True from the start of an attack animation until one of its registered events clears it.
    /// While it is true, sequenceAttack starts no new attack.
    /// </summary>
    bool isAttacking_;
    /// <summary>
    /// Set when the last path request was made for a sniper whose assault target was available.
    /// snipePoint and snipeRange then describe where the monster can fire from.
    /// </summary>
    bool isSniping_;
    Vector3 snipePoint;
    float snipeRange;
    /// <summary>
    /// Number of entries at the tail of paths_ and walls_ that lie inside the snipe range. These
    /// walls need not be broken and these points need not be walked to their grid centres. Both
    /// counts are 0 when not sniping.
    /// </summary>
    int ignorablePathCount;
    int ignorableWallCount;
    /// <summary>
    /// Retry flags for the path search. Each is requested after a failed or unsuitable outcome and
    /// applied in the next sequencePathSearch ENTER.
    /// </summary>
    Responder ignoreJumpMethodForPathSearch;
    Responder forceBreakWallForPathMovement;
    Responder ignoreSmartSnipe;
    Responder ignoreOptimizeAssaultTarget;
    /// <summary>
    /// The lists are given room for 32 entries up front. The handle starts at -1 so that no path
    /// request is held at first.
    /// </summary>
    public CommonAttackState(CommonMonster monster) : base(monster)
    {
        paths_ = new List<Vector3>(32);
        walls_ = new List<PoliticBuilding>(32);
        facilities_ = new List<PpfFacilityInfo>(32);
        pathFinderHandle_ = -1;
        moveSpeedScale_ = 1.0f;
        TargetWall = new PoliticTargetPointWatcher();
        TargetObst = new PoliticTargetPointWatcher();
        TargetLead = new PoliticTargetPointWatcher();
        ignoreJumpMethodForPathSearch = new Responder();
        forceBreakWallForPathMovement = new Responder();
        ignoreSmartSnipe = new Responder();
        ignoreOptimizeAssaultTarget = new Responder();
    }
    /// <summary>
    /// Not stored in this class. It returns the AI logic's current target watcher, so the watch and
    /// unwatch calls made here change state that the AI logic shares.
    /// </summary>
    public PoliticTargetPointWatcher CurrentAim {
        get { return monster_.AILogic.CurrentTarget; }
    }
    public PoliticTargetPointWatcher TargetWall {
        get;
        set;
    }
    public PoliticTargetPointWatcher TargetObst {
        get;
        set;
    }
    /// <summary>
    /// Exit grid of the facility watched in TargetObst. sequenceMoveByPath unwatches the obstacle
    /// once the monster reaches that grid.
    /// </summary>
    Vector2 TargetObstGrid {
        get;
        set;
    }
    public PoliticTargetPointWatcher TargetLead {
        get;
        set;
    }
    public List<Vector3> getPaths()
    {
        return paths_;
    }
    public List<PoliticBuilding> getWalls()
    {
        return walls_;
    }
    /// <summary>
    /// Builds an outcode of where pos lies relative to rect on the XZ plane, with rect's y axis
    /// standing for world z. Bit 1 means left of xMin, 2 right of xMax, 4 below yMin and 8 above
    /// yMax, and 0 means inside. A point exactly on an edge counts as outside. Example: rect x
    /// 0..10, z 0..10 and pos (-2, 0, 12) give 1|8 = 9.
    /// </summary>
    public static int detectOuterRange(Vector3 pos, Rect rect)
    {
        int confliction = 0;
        if (pos.x <= rect.xMin) confliction |= 1;
        if (pos.x >= rect.xMax) confliction |= 2;
        if (pos.z <= rect.yMin) confliction |= 4;
        if (pos.z >= rect.yMax) confliction |= 8;
        return confliction;
    }
    /// <summary>
    /// Intersects the line through p1 and p2 with the vertical line at x, interpolating z linearly.
    /// It falls back to p1.z when the segment has no x extent. The hit is accepted within a 1-unit
    /// margin of the rect's z range and then clamped into it. Example: p1 (0,0,0), p2 (10,0,20) and
    /// x = 5 give z = 10. Only x and z of crossPoint are written.
    /// </summary>
    public static bool detectCrossPointX(Vector3 p1, Vector3 p2, Rect rect, float x, ref Vector3 crossPoint)
    {
        float z = p1.z;
        if (p2.x != p1.x) {
            z += (p2.z - p1.z) * (x - p1.x) / (p2.x - p1.x);
        }
        if (z < (rect.yMin - 1) || z > (rect.yMax + 1)) {
            return false;
        }
        crossPoint.x = x;
        crossPoint.z = Mathf.Clamp(z, rect.yMin, rect.yMax);
        return true;
    }
    /// <summary>
    /// Same as detectCrossPointX with the axes swapped. x is interpolated at the given z, accepted
    /// within a 1-unit margin of xMin..xMax and clamped.
    /// </summary>
    public static bool detectCrossPointZ(Vector3 p1, Vector3 p2, Rect rect, float z, ref Vector3 crossPoint)
    {
        float x = p1.x;
        if (p2.z != p1.z) {
            x += (p2.x - p1.x) * (z - p1.z) / (p2.z - p1.z);
        }
        if (x < (rect.xMin - 1) || x > (rect.xMax + 1)) {
            return false;
        }
        crossPoint.x = Mathf.Clamp(x, rect.xMin, rect.xMax);
        crossPoint.z = z;
        return true;
    }
    /// <summary>
    /// Tries the rect edges allowed by the confliction mask in the fixed order 1, 2, 4, 8. It
    /// returns the bit of the first edge the line crosses and leaves that point in crossPoint, or
    /// returns 0 if none is crossed. Because of this order an X edge wins when bits on both axes
    /// are set.
    /// </summary>
    public static int detectCrossPoint(Vector3 p1, Vector3 p2, Rect rect, int confliction, ref Vector3 crossPoint)
    {
        if ((confliction & 1) != 0) {
            if (detectCrossPointX(p1, p2, rect, rect.xMin, ref crossPoint)) {
                return 1;
            }
        }
        if ((confliction & 2) != 0) {
            if (detectCrossPointX(p1, p2, rect, rect.xMax, ref crossPoint)) {
                return 2;
            }
        }
        if ((confliction & 4) != 0) {
            if (detectCrossPointZ(p1, p2, rect, rect.yMin, ref crossPoint)) {
                return 4;
            }
        }
        if ((confliction & 8) != 0) {
            if (detectCrossPointZ(p1, p2, rect, rect.yMax, ref crossPoint)) {
                return 8;
            }
        }
        return 0;
    }
    protected float getMoveSpeedPerFrame()
    {
        float retval = monster_.AILogic.getMoveSpeedPerFrame();
        retval *= moveSpeedScale_;
        return retval;
    }
    /// <summary>
    /// Converts AttackInterval into frames by dividing it by the fixed time step. The result is
    /// then divided by the synergy and amplified attack-speed scales for ATK_SP, and the amplified
    /// scale is fed the base buff rate times the reciprocal of attackWait_. Example: interval 1.0,
    /// step 0.02 and a synergy scale of 1.25 with the other factors at 1 give 50 / 1.25 = 40
    /// frames. Larger speed scales give shorter intervals.
    /// </summary>
    protected int getAttackIntervalFrame()
    {
        double retval = monster_.AttackInterval / PoliticUtil.fixedDeltaTime / monster_.DamageParameter.getSynergyBuffScale(BuffCategory.ATK_SP) / monster_.DamageParameter.getAmplifiedBuffScale(BuffCategory.ATK_SP, monster_.DamageParameter.base_.getBufRate(BuffCategory.ATK_SP) * (1.0 / monster_.DamageParameter.accelParam_.attackWait_));
        // With ExHarem data available, the interval is also divided by the latest condition's
        // attack speed before it is rounded to whole frames.
        if (monster_.ExHaremData.isAvailable()) {
            retval /= monster_.ExHaremData.LatestCondition.getAttackSpeed();
        }
        return Rounder.ToInt((float)retval);
    }
    /// <summary>
    /// Distance on the XZ plane only. Height differences, such as a jumping or flying monster's y,
    /// do not count.
    /// </summary>
    float getHorizontalDistance(Vector3 sourcePosition, Vector3 targetPosition)
    {
        Vector3 diffXZ = (targetPosition - sourcePosition);
        diffXZ.y = 0.0f;
        return diffXZ.magnitude;
    }
    bool isRequestedPathSearch()
    {
        return pathFinderHandle_ != -1;
    }
    /// <summary>
    /// Flying monsters search from their exact position. Ground monsters search from the position
    /// returned by CommonAILogic.keepAwayFromWall.
    /// </summary>
    void adjustPathSourcePosition()
    {
        if (monster_.IsFlying) {
            pathSourcePosition = monster_.Position;
        } else {
            pathSourcePosition = CommonAILogic.keepAwayFromWall(monster_.Position);
        }
    }
    protected virtual Vector3 createPathTargetPosition(PoliticTargetPointWatcher target)
    {
        return monster_.AILogic.createPathTargetPosition(target);
    }
    /// <summary>
    /// Releases the previously held handle and then asks the shared path finder for a new path from
    /// pathSourcePosition to the target. The result is polled later by updatePathSearch. The source
    /// position must already be set, which sequencePathSearch's ENTER does.
    /// </summary>
    protected void requestPathSearch(PoliticTargetPointWatcher target)
    {
        PoliticMonsterManager manager = BattleShare.Map.MonsterManager;
        manager.PathFinderManager.release(pathFinderHandle_);
        // The wall cost rate is a field on the shared manager, so it is set from this monster's
        // value right before its own request.
        manager.PathFinderManager.wallCostRate = Rounder.Cutoff(monster_.wallCostRate_);
        // Straight and jumper monsters search without jump moves unless a previous round requested
        // ignoreJumpMethodForPathSearch.
        bool ignoreJump = (monster_.IsStraight || monster_.IsJumper);
        ignoreJump &= !ignoreJumpMethodForPathSearch.isEnabled();
        pathTargetPosition = createPathTargetPosition(target);
        bool reqFlying = monster_.IsFlying;
        // When the manager's air-avoid flag is set, every monster searches as a ground walker with
        // jumps ignored, whatever its own flying flag says.
        if (manager.isAirMonterAvoidFacility_) {
            ignoreJump = true;
            reqFlying = false;
        }
        // An invalid target position ends the call without a new request and without changing the
        // sniping state.
        if (!monster_.AILogic.checkValidityPathTargetPosition(pathTargetPosition)) {
            return;
        }
        pathFinderHandle_ = manager.PathFinderManager.request(pathSourcePosition, pathTargetPosition, reqFlying, ignoreJump, false, monster_.MovingCost);
        if (isRequestedPathSearch()) {
            // Sniping is decided per request. Example: ShotFar 300, target radius 50 and
            // RadiusRate 0.5 give a snipeRange of 325 around the target point.
            if (monster_.IsSniper && monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.AssaultTarget, true)) {
                isSniping_ = true;
                snipePoint = monster_.AILogic.AssaultTarget.TargetPoint.WorldPosition;
                snipeRange = monster_.AttackAbility.ShotFar + monster_.AILogic.AssaultTarget.TargetPoint.Radius * monster_.AttackAbility.RadiusRate;
                if (!ignoreSmartSnipe.isEnabled()) { // 接近してくる敵が射程いっぱいを意識して隠れた場合に、
                    // 射程内まで接近兼壁ごと射撃を試みる
                    manager.PathFinderManager.registerSnipeParameter(pathFinderHandle_, snipePoint, snipeRange);
                }
            } else {
                isSniping_ = false;
            }
        }
    }
    /// <summary>
    /// Polls the pending request. It returns false until the path finder has filled the path, wall
    /// and facility lists. Once they are filled it post-processes the lists, releases the handle,
    /// sets it to -1 and returns true. Callers must only call it while a request is held.
    /// </summary>
    protected bool updatePathSearch()
    {
        PoliticMonsterManager manager = BattleShare.Map.MonsterManager;
        bool retval = manager.PathFinderManager.getPath(pathFinderHandle_, ref paths_, ref walls_, ref facilities_);
        if (retval) {
            if (paths_.Count > 0) {
                // The final waypoint is replaced by the exact target position computed when the
                // path was requested.
                paths_[paths_.Count - 1] = pathTargetPosition;
            }
            walls_.RemoveAll((obj) => obj.IsDead);
            ignorablePathCount = 0;
            ignorableWallCount = 0;
            // Walks the walls in path order and stops at the first one whose distance from the
            // snipe point plus a fixed constant fits in snipeRange. That wall and every wall after
            // it form the ignorable tail. Example: 5 walls with the first fit at k = 2 give
            // ignorableWallCount 3. ignorablePathCount counts the path entries from the first
            // point on that wall's grid to the end.
            if (isSniping_) {
                for (int k = 0; k < walls_.Count; k++) {
                    if (getHorizontalDistance(snipePoint, walls_[k].Position) + 45.259766f <= snipeRange) {
                        Vector2 wallGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(walls_[k].Position);
                        for (int m = 0; m < paths_.Count; m++) {
                            Vector2 pathGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[m]);
                            if (pathGrid == wallGrid) {
                                ignorablePathCount = paths_.Count - m;
                                break;
                            }
                        }
                        ignorableWallCount = walls_.Count - k;
                        break;
                    }
                }
            }
            // A fresh path means a fresh heading, so the next processLookAt turns the monster
            // again.
            lookAtProcessOmission_ = false;
            manager.PathFinderManager.release(pathFinderHandle_);
            pathFinderHandle_ = -1;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Drops any pending request and marks none as held. sequencePathSearch's LEAVE uses it so that
    /// no handle is kept after the search sequence ends.
    /// </summary>
    protected void cancelPathSearch()
    {
        PoliticMonsterManager manager = BattleShare.Map.MonsterManager;
        manager.PathFinderManager.release(pathFinderHandle_);
        pathFinderHandle_ = -1;
    }
    /// <summary>
    /// Whether the lead target is still a valid target point. Derived states can override it to use
    /// another rule for when to keep chasing.
    /// </summary>
    protected virtual bool isAvailableTargetLead()
    {
        return monster_.AILogic.isAvailableTargetPoint(TargetLead, true);
    }
    /// <summary>
    /// Lets a straight-walking ground monster, other than healers and wall breakers, attack the
    /// first facility on its path instead of walking around it. Only facilities_[0] is checked.
    /// </summary>
    void findTargetObst()
    {
        if (!monster_.IsStraight) {
            return;
        }
        if (monster_.IsFlying) {
            return;
        }
        if (monster_.IsHealer || monster_.IsWallBreaker) {
            return;
        }
        // Dead buildings, obstacles, charms, traps, cannons with a hidden weapon, buildings
        // without target points and buildings of the monster's own side are left in the list.
        // sequenceMoveByPath then routes around them.
        if (facilities_.Count > 0) {
            PpfFacilityInfo info = facilities_[0];
            if (!info.building.IsDead) {
                PoliticBuildingCategory category = info.building.Category;
                if (category == PoliticBuildingCategory.Obstacle || category == PoliticBuildingCategory.Charm || category == PoliticBuildingCategory.Trap) {
                    return;
                }
                if (info.building.Cannon != null && info.building.Cannon.IsHideWeapon) {
                    return;
                }
                if (info.building.getTargetPoints() != null) {
                    if (info.building.SideType != monster_.SideType) {
                        // An enemy building is watched as the obstacle target and its exit grid is
                        // remembered. It is removed from facilities_ so the detour logic no longer
                        // routes around it.
                        TargetObst.watch(info.building);
                        TargetObstGrid = info.exitGrid;
                        facilities_.RemoveAt(0);
                    }
                }
            }
        }
    }
    /// <summary>
    /// Drops dead walls from the front of walls_ and then decides whether the first living wall
    /// becomes TargetWall. The loop ends at that first living wall whether or not it is watched.
    /// </summary>
    void findTargetWall()
    {
        while (walls_.Count > 0) {
            if (walls_[0].IsDead) {
                walls_.RemoveAt(0);
            } else {
                // Breaking is forced by the responder. Otherwise flying and jumping monsters never
                // target walls here, and wall breakers and side attackers always do. Any other
                // monster breaks the wall only when it lies before the snipe-ignorable tail.
                // Example: 3 walls with ignorableWallCount 3 give no target, and when not sniping
                // the count is 0, so any wall is targeted.
                bool breakRequired = false;
                breakRequired |= forceBreakWallForPathMovement.isEnabled();
                if (!breakRequired) {
                    if (!monster_.IsFlying) {
                        if (!monster_.IsJumper) {
                            breakRequired |= monster_.IsWallBreaker;
                            breakRequired |= monster_.IsSideAttack;
                            if (!breakRequired) {
                                if (walls_.Count > ignorableWallCount) {
                                    breakRequired = true;
                                }
                            }
                        }
                    }
                }
                if (breakRequired) {
                    TargetWall.watch(walls_[0]);
                }
                break;
            }
        }
    }
    /// <summary>
    /// Finds a path to TargetLead, or starts attacking at once when the assault target can already
    /// be hit. It leaves for sequenceMoveByPath when the path is ready, or restarts itself with a
    /// retry flag requested.
    /// </summary>
    int sequencePathSearch(int signal)
    {
        switch (signal) {
            case FSMBase.SIGNAL_ENTER:
            {
                // ENTER clears the wall and obstacle targets and recomputes the search start. It
                // applies all four responders, so requests from the previous round take effect in
                // this one. It also resets the retrace intervals and signals so that old signals
                // do not restart the new search at once.
                monster_.setIdleAnimation(true, null);
                TargetWall.unwatch();
                TargetObst.unwatch();
                adjustPathSourcePosition();
                ignoreJumpMethodForPathSearch.apply();
                forceBreakWallForPathMovement.apply();
                ignoreSmartSnipe.apply();
                ignoreOptimizeAssaultTarget.apply();
                monster_.AILogic.resetReTraceInterval();
                monster_.resetRetracePathSignalByWallBreaking();
                monster_.resetRetracePathSignal();
                break;
            }
            case FSMBase.SIGNAL_UPDATE:
            {
                // The checks run in a fixed priority order: end of battle, forced death,
                // paralysis, forced re-search, loss of the lead target, an attackable assault
                // target, a specific interruption, a revenge target and a guide change. Only when
                // none of them leaves does the path search advance.
                if (monster_.IsEndOfBattle) {
                    monster_.changeResultState();
                    break;
                }
                if (monster_.AILogic.ForcedDestructSignal) {
                    monster_.die();
                    break;
                }
                if (monster_.AILogic.ForcedParalyzeSignal) {
                    monster_.changeParalyzeState();
                    break;
                }
                if (monster_.AILogic.ForcedReSearchSignal) {
                    monster_.changeIdleState();
                    break;
                }
                // Without a lead the monster either restarts the attack state, when an assault
                // target is still available, or goes idle.
                if (!isAvailableTargetLead()) {
                    if (monster_.AILogic.isAvailableAssaultTarget()) {
                        monster_.changeAttackState(false);
                    } else {
                        monster_.changeIdleState();
                    }
                    break;
                }
                // An assault target already in reach needs no path. The sequence switches straight
                // to attacking unless the AI asks for the attack to be cancelled, in which case
                // the monster goes idle.
                if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.AssaultTarget, true)) {
                    if (monster_.AILogic.isAttackable(monster_.AILogic.AssaultTarget)) {
                        if (monster_.AILogic.isNecessaryToCancelAttack(monster_.AILogic.AssaultTarget)) {
                            monster_.changeIdleState();
                        } else {
                            monster_.displayAim(TargetLead);
                            CurrentAim.watch(monster_.AILogic.AssaultTarget.Target, monster_.AILogic.AssaultTarget.TargetPointId);
                            changeSequence(sequenceAttack);
                        }
                        break;
                    }
                }
                if (monster_.specificInterruption()) {
                    break;
                }
                if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.RevengeTarget, true)) {
                    if (monster_.AttackState.IsWorking) {
                        monster_.changeRevengeState();
                        break;
                    }
                }
                if (monster_.checkChangedGuideState()) {
                    monster_.changeGuideState();
                    break;
                }
                // The request is made on the first update and polled on the same and later updates
                // until updatePathSearch reports the path as ready.
                if (!isRequestedPathSearch()) {
                    requestPathSearch(TargetLead);
                }
                if (isRequestedPathSearch() && updatePathSearch()) {
                    // Walls remain before the snipe-ignorable tail, so the sniper could not fire
                    // over every wall. The search is run again with ignoreSmartSnipe enabled,
                    // which skips registering the snipe parameters.
                    if (isSniping_ && !ignoreSmartSnipe.isEnabled() && ignorableWallCount < walls_.Count) {
                        ignoreSmartSnipe.request();
                        changeSequence(sequencePathSearch);
                    } else if (monster_.AttackState.IsWorking && !ignoreOptimizeAssaultTarget.isEnabled() && monster_.AILogic.optimizeAssaultTarget(facilities_)) {
                        ignoreOptimizeAssaultTarget.request();
                        monster_.changeAttackState(false);
                    } else {
                        monster_.displayAim(TargetLead);
                        changeSequence(sequenceMoveByPath);
                    }
                }
                break;
            }
            case FSMBase.SIGNAL_LEAVE:
            {
                // LEAVE resets the fluctuating target position only for monster leads, and always
                // cancels a pending request.
                if (TargetLead.Target is PoliticMonster) {
                    monster_.AILogic.FluctuantTargetPosition = false;
                }
                cancelPathSearch();
                break;
            }
        }
        return FSMBase.STATE_CONTINUE;
    }
    /// <summary>
    /// Removes every wall up to and including the first one on targetGrid. Example: walls on grids
    /// A, B and C with target B leave only C. Nothing changes when no wall lies on that grid.
    /// </summary>
    void skipWallGrid(Vector2 targetGrid)
    {
        for (int n = 0; n < walls_.Count; n++) {
            Vector2 wallGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(walls_[n].Position);
            if (wallGrid == targetGrid) {
                walls_.RemoveRange(0, n + 1);
                break;
            }
        }
    }
    void skipWall(Vector3 targetPosition)
    {
        PoliticField field = BattleShare.Map.Field;
        Vector2 targetGrid = field.MainGrid.getWorldToGridPosition(targetPosition);
        skipWallGrid(targetGrid);
    }
    /// <summary>
    /// Removes the path entries before the first one on targetGrid, and that entry as well when
    /// includeTarget is set. Example: grids A, B and C with target B leave B and C, or only C with
    /// includeTarget. No match leaves the list unchanged.
    /// </summary>
    void skipPathGrid(Vector2 targetGrid, bool includeTarget = false)
    {
        for (int n = 0; n < paths_.Count; n++) {
            Vector2 pathGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[n]);
            if (pathGrid == targetGrid) {
                paths_.RemoveRange(0, n + (includeTarget ? 1 : 0));
                break;
            }
        }
    }
    void skipPath(Vector3 targetPosition, bool includeTarget = false)
    {
        PoliticField field = BattleShare.Map.Field;
        Vector2 targetGrid = field.MainGrid.getWorldToGridPosition(targetPosition);
        skipPathGrid(targetGrid, includeTarget);
    }
    /// <summary>
    /// Turns toward the target at most once until a caller sets lookAtProcessOmission_ back to
    /// false, which callers do whenever the goal point changes.
    /// </summary>
    void processLookAt(Vector3 targetPosition)
    {
        if (lookAtProcessOmission_) {
            return;
        }
        lookAtProcessOmission_ = true;
        monster_.quickLookAtXZ(targetPosition);
    }
    /// <summary>
    /// Jumps over a row of walls on the path. It is entered from sequenceMoveByPath only when
    /// paths_[0] is a living wall cell and more than one point remains, so the first non-wall cell
    /// found has an index of at least 1.
    /// </summary>
    int sequenceJumpWall(int signal)
    {
        switch (signal) {
            case FSMBase.SIGNAL_ENTER:
            {
                // Knock-back and paralysis are blocked during the jump. These increments are
                // paired with the decrements in LEAVE.
                monster_.KnockBackRejection++;
                monster_.ParalyzeRejection++;
                monster_.setHeight(0.0f);
                monster_.HeightControlType = CommonMonster.HeightControl.TypeOffset;
                PoliticBuilding wall = null;
                // Scans the leading wall cells and remembers the last wall seen. The first
                // non-wall cell becomes the landing cell.
                for (int n = 0; n < paths_.Count; n++) {
                    Vector2 targetGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[n]);
                    PoliticBuilding tmp = BattleShare.Map.Field.MainGrid.get(targetGrid);
                    if (tmp != null && tmp.IsCategoryWall && !tmp.IsDead) {
                        wall = tmp;
                    } else {
                        jumpEnterPosition = monster_.Position;
                        jumpEnterPosition.y = 0.0f;
                        // The landing cell's position gets the same fixed x and z offset that
                        // updateWayPoint uses.
                        jumpLeavePosition = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(targetGrid);
                        jumpLeavePosition.x += 45.259766f;
                        jumpLeavePosition.z -= 45.259766f;
                        // The landing point is moved along the line from the previous path point
                        // to the cell, to (len + passingCellSizeBin_g) / 2 from that point.
                        // Example: len 100 and a value of 40 give unit 0.7, so the landing point
                        // is 70 along the line.
                        Vector3 dirVec = jumpLeavePosition - paths_[n - 1];
                        float len = dirVec.magnitude;
                        float unit = (len + PoliticField.passingCellSizeBin_g) / 2.0f / len;
                        jumpLeavePosition = dirVec * unit + paths_[n - 1];
                        jumpDistance = (jumpLeavePosition - jumpEnterPosition).magnitude;
                        // Walls up to the last one jumped are dropped, and path points before the
                        // landing cell are skipped, so movement resumes from the landing cell.
                        if (wall != null) {
                            skipWall(wall.Position);
                            TargetWall.unwatch();
                        }
                        skipPathGrid(targetGrid, false);
                        lookAtProcessOmission_ = false;
                        return FSMBase.STATE_CONTINUE;
                    }
                }
                // Every remaining path point is a wall, so there is nowhere to land. Extra jumpers
                // ask to break walls. Other jumpers first retry the search without jumps and ask
                // to break walls only if that retry also fails.
                if (monster_.IsExtraJumper) {
                    forceBreakWallForPathMovement.request();
                } else if (!ignoreJumpMethodForPathSearch.isEnabled()) {
                    ignoreJumpMethodForPathSearch.request();
                } else {
                    forceBreakWallForPathMovement.request();
                }
                changeSequence(sequencePathSearch);
                break;
            }
            case FSMBase.SIGNAL_UPDATE:
            {
                // The jump moves at three times the walking speed. The speed budget is kept in
                // Rounder's fixed-point units and spent over several steps within one frame.
                int speed = Rounder.Fixed(getMoveSpeedPerFrame() * 3.0f);
                while (speed > 0) {
                    int moved = 0;
                    processLookAt(jumpLeavePosition);
                    moved = Rounder.Fixed(monster_.run(jumpLeavePosition, Rounder.Float(speed)));
                    // When run reports no movement the landing point counts as reached, and
                    // walking resumes along the path.
                    if (moved == 0) {
                        changeSequence(sequenceMoveByPath);
                        return FSMBase.STATE_CONTINUE;
                    }
                    Vector3 currPosition = monster_.Position;
                    currPosition.y = 0.0f;
                    float distance = Vector3.Distance(jumpEnterPosition, currPosition);
                    // Height follows a half sine over the jump length. It is 0 at take-off and
                    // landing and peaks at 100 halfway: a distance of jumpDistance/2 gives
                    // sin(pi/2) * 100 = 100.
                    monster_.setHeight(Mathf.Sin(Mathf.PI * distance / jumpDistance) * 100.0f);
                    speed -= moved;
                }
                break;
            }
            case FSMBase.SIGNAL_LEAVE:
            {
                monster_.KnockBackRejection--;
                monster_.ParalyzeRejection--;
                // LEAVE undoes ENTER's rejection increments and returns height control to the
                // fixed type that update's ENTER also sets.
                monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;
                break;
            }
        }
        return FSMBase.STATE_CONTINUE;
    }
    /// <summary>
    /// Chooses wayPoint_, the point the monster actually walks toward for paths_[0]. The caller
    /// guarantees that paths_ is not empty.
    /// </summary>
    void updateWayPoint()
    {
        // Inside the snipe-ignorable tail the monster walks straight to the raw path point instead
        // of to cell-based way points.
        if (paths_.Count > ignorablePathCount) {
            if (paths_.Count > 1) {
                Vector2 targetGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[1]);
                Vector3 gridedTarget = BattleShare.Map.Field.MainGrid.getGridToWorldPosition(targetGrid);
                gridedTarget.x += 45.259766f;
                gridedTarget.z -= 45.259766f;
                if (monster_.IsFlying) {
                    Vector3 dirVec = gridedTarget - paths_[0];
                    // Stops just short of halfway toward the next cell's offset position. Example:
                    // paths_[0] at x = 0 and the next cell at x = 100 give a way point at x =
                    // 49.5.
                    wayPoint_ = paths_[0] + dirVec * 0.5f * 0.99f;
                } else {
                    PoliticBuilding wall = BattleShare.Map.Field.MainGrid.get(targetGrid);
                    // A living wall on the next cell makes a ground walker stop on the side of
                    // paths_[0], at the wall's radius plus 0.98 × passingCellSizeBin_g from the
                    // wall centre. A zero distance falls back to the wall's centre.
                    if (wall != null && wall.IsCategoryWall && !wall.IsDead) {
                        Vector3 position = paths_[0] - wall.Position;
                        position.y = 0.0f;
                        float length = position.magnitude;
                        if (length > 0.0f) {
                            wayPoint_ = wall.Position + position * (wall.getTargetPoint().Radius + PoliticField.passingCellSizeBin_g * 0.98f) / length;
                        } else {
                            wayPoint_ = wall.Position;
                        }
                    } else {
                        Vector3 dirVec = gridedTarget - paths_[0];
                        wayPoint_ = paths_[0] + dirVec * 0.5f * 0.99f;
                    }
                }
            } else {
                // With only the last point left and a living wall on it, a ground walker stops at
                // the wall's radius from its centre, on its own side.
                if (!monster_.IsFlying) {
                    Vector2 targetGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[0]);
                    PoliticBuilding wall = BattleShare.Map.Field.MainGrid.get(targetGrid);
                    if (wall != null && wall.IsCategoryWall && !wall.IsDead) {
                        Vector3 position = monster_.Position - wall.Position;
                        position.y = 0.0f;
                        float length = position.magnitude;
                        if (length > 0.0f) {
                            wayPoint_ = wall.Position + position * wall.getTargetPoint().Radius / length;
                        } else {
                            wayPoint_ = wall.Position;
                        }
                        return;
                    }
                }
                wayPoint_ = paths_[0];
            }
        } else {
            wayPoint_ = paths_[0];
        }
    }
    /// <summary>
    /// Walks the path and, on the way, switches to attacking the assault target, an obstacle
    /// facility or a wall. It also plans detours around facilities and hands over to
    /// sequenceJumpWall.
    /// </summary>
    int sequenceMoveByPath(int signal)
    {
        switch (signal) {
            case FSMBase.SIGNAL_ENTER:
            {
                monster_.setMoveAnimation(true, null);
                // Path points on grids before the monster's current grid are dropped, and any
                // detour left from before is discarded.
                skipPath(monster_.Position);
                monster_.AvoidingPath.Clear();
                lookAtProcessOmission_ = false;
                if (paths_.Count <= 0) {
                    monster_.changeIdleState();
                    return FSMBase.STATE_CONTINUE;
                }
                break;
            }
            case FSMBase.SIGNAL_UPDATE:
            {
                // Same priority order as in sequencePathSearch. After it come wall selection, the
                // retrace and re-search timers and the retrace signals.
                if (monster_.IsEndOfBattle) {
                    monster_.changeResultState();
                    break;
                }
                if (monster_.AILogic.ForcedDestructSignal) {
                    monster_.die();
                    break;
                }
                if (monster_.AILogic.ForcedParalyzeSignal) {
                    monster_.changeParalyzeState();
                    break;
                }
                if (monster_.AILogic.ForcedReSearchSignal) {
                    monster_.changeIdleState();
                    break;
                }
                if (!isAvailableTargetLead()) {
                    if (monster_.AILogic.isAvailableAssaultTarget()) {
                        monster_.changeAttackState(false);
                    } else {
                        monster_.changeIdleState();
                    }
                    break;
                }
                if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.RevengeTarget, true)) {
                    if (monster_.AttackState.IsWorking) {
                        monster_.changeRevengeState();
                        break;
                    }
                }
                if (monster_.checkChangedGuideState()) {
                    monster_.changeGuideState();
                    break;
                }
                if (!monster_.AILogic.isAvailableTargetPoint(TargetWall, true)) {
                    findTargetWall();
                }
                // Retrace and re-search timers apply only when the lead is a monster, whose
                // position can change while the path is walked.
                if (monster_.AILogic.updateReTraceInterval() && TargetLead.Target is PoliticMonster) {
                    changeSequence(sequencePathSearch);
                    break;
                }
                if ((TargetLead.Target is PoliticMonster) && monster_.AILogic.updateReSearchInterval()) {
                    monster_.changeIdleState();
                    break;
                }
                // A wall-breaking retrace signal sends non-straight, non-flying, non-jumping
                // walkers back to path search, but only when a wall target exists that is not the
                // assault target itself.
                if (monster_.getRetracePathSignalByWallBreaking()) {
                    monster_.resetRetracePathSignalByWallBreaking();
                    if (!monster_.IsStraight && !monster_.IsFlying && !monster_.IsJumper) {
                        if (monster_.AILogic.isAvailableTargetPoint(TargetWall, true)) {
                            if (TargetWall.Target != monster_.AILogic.AssaultTarget.Target) {
                                changeSequence(sequencePathSearch);
                                break;
                            }
                        }
                    }
                }
                if (monster_.getRetracePathSignal()) {
                    monster_.resetRetracePathSignal();
                    if (!monster_.IsFlying && !monster_.IsJumper && !monster_.IsWallBreaker) {
                        changeSequence(sequencePathSearch);
                        break;
                    }
                }
                // The per-frame speed budget is spent over several steps. Reaching a point costs
                // no budget, so the loop keeps popping reached points until the budget is used or
                // the monster stops.
                int speed = Rounder.Fixed(getMoveSpeedPerFrame());
                while (true) {
                    if (!monster_.AILogic.isAvailableTargetPoint(TargetObst, true)) {
                        findTargetObst();
                    }
                    if (monster_.specificInterruption()) {
                        break;
                    }
                    // Once both the detour and the path are empty the AI gets its path-finished
                    // callback. The monster goes idle further down if no target was chosen in the
                    // meantime.
                    if (monster_.AvoidingPath.Count == 0 && paths_.Count == 0) {
                        monster_.AILogic.pathFinishCallback();
                    }
                    if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.AssaultTarget, true)) {
                        if (monster_.AILogic.isAttackable(monster_.AILogic.AssaultTarget)) {
                            if (monster_.AILogic.isNecessaryToCancelAttack(monster_.AILogic.AssaultTarget)) {
                                monster_.changeIdleState();
                                return FSMBase.STATE_CONTINUE;
                            }
                            CurrentAim.watch(monster_.AILogic.AssaultTarget.Target, monster_.AILogic.AssaultTarget.TargetPointId);
                            changeSequence(sequenceAttack);
                            return FSMBase.STATE_CONTINUE;
                        }
                    }
                    // An obstacle target of the monster's own side ends the state in idle instead
                    // of being attacked.
                    if (monster_.AILogic.isAvailableTargetPoint(TargetObst, true)) {
                        if (monster_.AILogic.isAttackable(TargetObst)) {
                            PoliticBuilding building = TargetObst.Target as PoliticBuilding;
                            if (building.SideType == monster_.SideType) {
                                monster_.changeIdleState();
                                return FSMBase.STATE_CONTINUE;
                            }
                            CurrentAim.watch(TargetObst.Target, TargetObst.TargetPointId);
                            changeSequence(sequenceAttack);
                            return FSMBase.STATE_CONTINUE;
                        }
                    }
                    // A wall is attacked unless the monster is an extra jumper or the wall has
                    // jump magic territory data. Either exception is overridden when breaking is
                    // forced.
                    if (monster_.AILogic.isAvailableTargetPoint(TargetWall, true)) {
                        if (!monster_.IsExtraJumper || forceBreakWallForPathMovement.isEnabled()) {
                            PoliticBuilding wall = TargetWall.Target as PoliticBuilding;
                            if (!wall.Wall.JumpMagicTerritoryData.isAvailable || forceBreakWallForPathMovement.isEnabled()) {
                                if (monster_.AILogic.isAttackable(TargetWall)) {
                                    if (wall.SideType == monster_.SideType) {
                                        monster_.changeIdleState();
                                        return FSMBase.STATE_CONTINUE;
                                    }
                                    CurrentAim.watch(TargetWall.Target, TargetWall.TargetPointId);
                                    changeSequence(sequenceAttack);
                                    return FSMBase.STATE_CONTINUE;
                                }
                            }
                        }
                    }
                    if (monster_.AvoidingPath.Count == 0 && paths_.Count == 0) {
                        monster_.changeIdleState();
                        return FSMBase.STATE_CONTINUE;
                    }
                    if (speed <= 0) {
                        break;
                    }
                    // A sniper stops as soon as it is horizontally within snipeRange of the snipe
                    // point.
                    if (isSniping_ && getHorizontalDistance(snipePoint, monster_.Position) <= snipeRange) {
                        monster_.changeIdleState();
                        return FSMBase.STATE_CONTINUE;
                    }
                    // Detour planning starts only when no detour is active and the next path point
                    // is the first facility's entry grid. The facility is removed from the list
                    // whatever the outcome.
                    if (facilities_.Count > 0 && monster_.AvoidingPath.Count == 0) {
                        PpfFacilityInfo info = facilities_[0];
                        Vector2 targetGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[0]);
                        if (targetGrid == info.entryGrid) {
                            monster_.AvoidingPath.Clear();
                            lookAtProcessOmission_ = false;
                            if (!info.building.IsDead) {
                                Vector3 currPosition = monster_.Position;
                                int enteringOuter = detectOuterRange(currPosition, info.rect);
                                int leavingOuter = detectOuterRange(info.exitPosition, info.rect);
                                // The exit lies inside the facility's rect and the building is not
                                // the assault target, so the path is dropped. The next loop pass
                                // then reaches the path-finished callback and idles.
                                if (leavingOuter == 0 && monster_.AILogic.AssaultTarget.Target != info.building) {
                                    paths_.Clear();
                                    lookAtProcessOmission_ = false;
                                } else {
                                    // A monster standing inside the rect is projected out from the
                                    // building centre along its dominant axis to 1.01 × half the
                                    // rect size, which gives it a usable outcode.
                                    if (enteringOuter == 0) {
                                        Vector3 to_direction = currPosition - info.building.Position;
                                        to_direction.y = 0.0f;
                                        float to_xlen = Mathf.Abs(to_direction.x);
                                        float to_zlen = Mathf.Abs(to_direction.z);
                                        if (to_xlen > to_zlen) {
                                            currPosition = info.building.Position + to_direction * (1.01f * info.rect.width * 0.5f) / to_xlen;
                                        } else {
                                            currPosition = info.building.Position + to_direction * (1.01f * info.rect.height * 0.5f) / to_zlen;
                                        }
                                        enteringOuter = detectOuterRange(currPosition, info.rect);
                                    }
                                    // Outcodes that share a bit mean the straight line stays on
                                    // one outer side, so no detour is built. Otherwise the
                                    // crossing points on the entry and exit sides are found. The
                                    // second call masks with the single bit returned by the first.
                                    if ((enteringOuter & leavingOuter) == 0) {
                                        Vector3 e_p = currPosition;
                                        Vector3 l_p = info.exitPosition;
                                        enteringOuter = detectCrossPoint(currPosition, info.exitPosition, info.rect, enteringOuter & (~leavingOuter), ref e_p);
                                        leavingOuter = detectCrossPoint(info.exitPosition, currPosition, info.rect, leavingOuter & (~enteringOuter), ref l_p);
                                        if (enteringOuter != 0 && leavingOuter != 0) {
                                            monster_.AvoidingPath.Add(e_p);

                                            // Entry and exit on adjacent sides share one corner.
                                            // On opposite sides the detour passes two corners on
                                            // the side nearer the middle of the two crossings.
                                            // Example: entering left, leaving right and a midpoint
                                            // below the centre give (xMin, yMin) and then (xMax,
                                            // yMin).
                                            switch (enteringOuter | leavingOuter) {
                                                case 1 | 4:
                                                    monster_.AvoidingPath.Add(new Vector3(info.rect.xMin, 0.0f, info.rect.yMin));
                                                break;
                                                case 2 | 4:
                                                    monster_.AvoidingPath.Add(new Vector3(info.rect.xMax, 0.0f, info.rect.yMin));
                                                break;
                                                case 1 | 8:
                                                    monster_.AvoidingPath.Add(new Vector3(info.rect.xMin, 0.0f, info.rect.yMax));
                                                break;
                                                case 2 | 8:
                                                    monster_.AvoidingPath.Add(new Vector3(info.rect.xMax, 0.0f, info.rect.yMax));
                                                break;
                                                case 1 | 2: // left-right(enter-leave) on X
                                                {
                                                    float avoidZ = (e_p.z + l_p.z) * 0.5f;
                                                    float sideZ;
                                                    if (avoidZ < info.building.Position.z) {
                                                        sideZ = info.rect.yMin;
                                                    } else {
                                                        sideZ = info.rect.yMax;
                                                    }
                                                    if (enteringOuter == 1) {
                                                        monster_.AvoidingPath.Add(new Vector3(info.rect.xMin, 0.0f, sideZ));
                                                        monster_.AvoidingPath.Add(new Vector3(info.rect.xMax, 0.0f, sideZ));
                                                    } else {
                                                        monster_.AvoidingPath.Add(new Vector3(info.rect.xMax, 0.0f, sideZ));
                                                        monster_.AvoidingPath.Add(new Vector3(info.rect.xMin, 0.0f, sideZ));
                                                    }
                                                }
                                                break;
                                                case 4 | 8: // low-high(enter-leave) on Z
                                                {
                                                    float avoidX = (e_p.x + l_p.x) * 0.5f;
                                                    float sideX;
                                                    if (avoidX < info.building.Position.x) {
                                                        sideX = info.rect.xMin;
                                                    } else {
                                                        sideX = info.rect.xMax;
                                                    }
                                                    if (enteringOuter == 4) {
                                                        monster_.AvoidingPath.Add(new Vector3(sideX, 0.0f, info.rect.yMin));
                                                        monster_.AvoidingPath.Add(new Vector3(sideX, 0.0f, info.rect.yMax));
                                                    } else {
                                                        monster_.AvoidingPath.Add(new Vector3(sideX, 0.0f, info.rect.yMax));
                                                        monster_.AvoidingPath.Add(new Vector3(sideX, 0.0f, info.rect.yMin));
                                                    }
                                                }
                                                break;
                                                default:
                                                break;
                                            }
                                            // The detour ends at the exit crossing and then at the
                                            // exit position. Path points through the exit grid are
                                            // dropped, since the detour replaces them.
                                            monster_.AvoidingPath.Add(l_p);
                                            monster_.AvoidingPath.Add(info.exitPosition);
                                            skipPathGrid(info.exitGrid, true);
                                            lookAtProcessOmission_ = false;
                                        }
                                    }
                                }
                            }
                            facilities_.RemoveAt(0);
                        }
                    }
                    // Jumpers hand over to the wall jump when the next point is a living wall, no
                    // detour is active, more points follow and breaking is not forced.
                    if (monster_.IsJumper || monster_.IsExtraJumper) {
                        if (!forceBreakWallForPathMovement.isEnabled() && monster_.AvoidingPath.Count == 0 && paths_.Count > 1) {
                            Vector2 targetGrid = BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[0]);
                            PoliticBuilding wall = BattleShare.Map.Field.MainGrid.get(targetGrid);
                            if (wall != null && wall.IsCategoryWall && !wall.IsDead) {
                                changeSequence(sequenceJumpWall);
                                return FSMBase.STATE_CONTINUE;
                            }
                        }
                    }
                    {
                        int moved = 0;
                        // Detour points come before path points. When run reports no movement the
                        // point is treated as reached and popped, and the heading is reset.
                        if (monster_.AvoidingPath.Count > 0) {
                            processLookAt(monster_.AvoidingPath[0]);
                            moved = Rounder.Fixed(monster_.run(monster_.AvoidingPath[0], Rounder.Float(speed)));
                            if (moved == 0) {
                                monster_.AvoidingPath.RemoveAt(0);
                                lookAtProcessOmission_ = false;
                            }
                        } else if (paths_.Count > 0) {
                            updateWayPoint();
                            processLookAt(wayPoint_);
                            moved = Rounder.Fixed(monster_.run(wayPoint_, Rounder.Float(speed)));
                            if (moved == 0) {
                                // Reaching the obstacle's exit grid means the obstacle has been
                                // passed, so it is no longer watched.
                                if (monster_.AILogic.isAvailableTargetPoint(TargetObst, true)) {
                                    if (TargetObstGrid == BattleShare.Map.Field.MainGrid.getWorldToGridPosition(paths_[0])) {
                                        TargetObst.unwatch();
                                    }
                                }
                                paths_.RemoveAt(0);
                                lookAtProcessOmission_ = false;
                            }
                        }
                        speed -= moved;
                    }
                }
                break;
            }
            case FSMBase.SIGNAL_LEAVE:
            {
                break;
            }
        }
        return FSMBase.STATE_CONTINUE;
    }
    /// <summary>
    /// Starts an attack animation and schedules the hit. Without an attack delay the hit is dealt
    /// when the animation completes. With a delay it is dealt at the delay frame, and isAttacking_
    /// is cleared there unless WaitAttackAnim is set. A last event at max(interval, delay) frames
    /// always clears isAttacking_. Example: interval 40 and delay 15 give a hit at frame 15 and a
    /// guaranteed clear at frame 40.
    /// </summary>
    void playAttackAnimation()
    {
        isAttacking_ = true;
        monster_.setAttackAnimation(false, () => {
            isAttacking_ = false;
            if (monster_.AttackDelayFrame <= 0) {
                // Each dealt hit restarts the AI's wait counter from the current interval, which
                // sequenceAttack counts down once per update.
                monster_.AILogic.AttackWaitFrame = monster_.AttackIntervalFrameCounter;
                monster_.AILogic.attack(CurrentAim);
            }
            if (monster_.UseIdleAnimation) {
                monster_.setIdleAnimation(true, null);
            }
        });
        if (monster_.AttackDelayFrame > 0) {
            monster_.registerAnimationEvent(monster_.AttackDelayFrame, () => {
                if (!monster_.WaitAttackAnim) {
                    isAttacking_ = false;
                }
                monster_.AILogic.AttackWaitFrame = monster_.AttackIntervalFrameCounter;
                monster_.AILogic.attack(CurrentAim);
            });
        }
        monster_.registerAnimationEvent(Mathf.Max(getAttackIntervalFrame(), monster_.AttackDelayFrame), () => {
            isAttacking_ = false;
        });
    }
    /// <summary>
    /// Attacks CurrentAim and repeats the attack whenever the wait counter reaches zero. While it
    /// does so it checks whether to retarget, search again or leave.
    /// </summary>
    int sequenceAttack(int signal)
    {
        switch (signal) {
            case FSMBase.SIGNAL_ENTER:
            {
                isAttacking_ = false;
                // The wait carried in from earlier is capped at the current interval, so a
                // shortened interval is not waited out at its old length.
                monster_.AILogic.AttackWaitFrame = Math.Min(monster_.AILogic.AttackWaitFrame, monster_.AttackIntervalFrameCounter);
                if (monster_.AILogic.AttackWaitFrame > 0) {
                    monster_.setIdleAnimation(true, null);
                    // Monsters without an idle animation freeze their animation while they wait.
                    if (!monster_.UseIdleAnimation) {
                        monster_.AnimCtrl.pause();
                    }
                } else {
                    playAttackAnimation();
                    if (monster_.AILogic.isAvailableTargetPoint(CurrentAim, true)) {
                        lookAtProcessOmission_ = false;
                        processLookAt(CurrentAim.TargetPoint.WorldPosition);
                    }
                    monster_.AttackIntervalFrameCounter = getAttackIntervalFrame();
                }
                break;
            }
            case FSMBase.SIGNAL_UPDATE:
            {
                if (monster_.IsEndOfBattle) {
                    monster_.changeResultState();
                    break;
                }
                if (monster_.AILogic.ForcedDestructSignal) {
                    monster_.die();
                    break;
                }
                if (monster_.AILogic.ForcedParalyzeSignal) {
                    monster_.changeParalyzeState();
                    break;
                }
                // While an attack is playing and WaitAttackAnim is set, the retarget and re-search
                // checks are skipped, so the animation is not cut off.
                if (!monster_.WaitAttackAnim || !isAttacking_) {
                    if (monster_.AILogic.ForcedReSearchSignal) {
                        monster_.changeIdleState();
                        break;
                    }
                    if (monster_.AILogic.isAvailableFollowTarget()) {
                        monster_.changeIdleState();
                        break;
                    }
                    if (!isAvailableTargetLead()) {
                        if (monster_.AILogic.isAvailableAssaultTarget()) {
                            monster_.changeAttackState(false);
                        } else {
                            monster_.changeIdleState();
                        }
                        break;
                    }
                    if (!monster_.AILogic.isAvailableTargetPoint(CurrentAim, true)) {
                        changeSequence(sequencePathSearch);
                        break;
                    }
                    if (monster_.AILogic.isNecessaryToCancelAttack(CurrentAim)) {
                        monster_.changeIdleState();
                        break;
                    }
                    // A different, attackable monster assault target takes over the aim. Building
                    // targets are not switched to mid-attack here.
                    if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.AssaultTarget, true)) {
                        if (CurrentAim.Target != monster_.AILogic.AssaultTarget.Target) {
                            if (monster_.AILogic.AssaultTarget.Target is PoliticMonster) {
                                if (monster_.AILogic.isAttackable(monster_.AILogic.AssaultTarget)) {
                                    if (monster_.AILogic.isNecessaryToCancelAttack(monster_.AILogic.AssaultTarget)) {
                                        monster_.changeIdleState();
                                    } else {
                                        CurrentAim.watch(monster_.AILogic.AssaultTarget.Target, monster_.AILogic.AssaultTarget.TargetPointId);
                                        changeSequence(sequenceAttack);
                                    }
                                    break;
                                }
                            }
                        }
                    }
                    // A healer in mid-attack skips the non-attackable check. Other monsters run it
                    // every update.
                    if (!monster_.IsHealer || !isAttacking_) {
                        if (monster_.AILogic.isNonAttackable(CurrentAim)) {
                            monster_.changeIdleState();
                            break;
                        }
                    }
                    if (monster_.getRetracePathSignalByWallBreaking()) {
                        monster_.resetRetracePathSignalByWallBreaking();
                        if (!monster_.IsStraight && !monster_.IsFlying && !monster_.IsJumper) {
                            if (monster_.AILogic.isAvailableTargetPoint(TargetWall, true)) {
                                if (CurrentAim.Target != monster_.AILogic.AssaultTarget.Target) {
                                    changeSequence(sequencePathSearch);
                                    break;
                                }
                            }
                        }
                    }
                    if (monster_.getRetracePathSignal()) {
                        monster_.resetRetracePathSignal();
                        if (!monster_.IsFlying && !monster_.IsJumper && !monster_.IsWallBreaker) {
                            if (CurrentAim.Target != monster_.AILogic.AssaultTarget.Target) {
                                changeSequence(sequencePathSearch);
                                break;
                            }
                        }
                    }
                }
                if (monster_.specificInterruption()) {
                    break;
                }
                if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.RevengeTarget, true)) {
                    if (monster_.AttackState.IsWorking && !isAttacking_) {
                        monster_.changeRevengeState();
                        break;
                    }
                }
                if (monster_.checkChangedGuideState()) {
                    monster_.changeGuideState();
                    break;
                }
                // The counter drops by one per update and stays at 0 or above. A new attack starts
                // only when no animation holds isAttacking_ and the counter has run out.
                if (monster_.AILogic.AttackWaitFrame > 0) {
                    monster_.AILogic.AttackWaitFrame -= 1;
                }
                if (!isAttacking_ && monster_.AILogic.AttackWaitFrame <= 0) {
                    playAttackAnimation();
                    if (monster_.AILogic.isAvailableTargetPoint(CurrentAim, true)) {
                        lookAtProcessOmission_ = false;
                        processLookAt(CurrentAim.TargetPoint.WorldPosition);
                    }
                    monster_.AttackIntervalFrameCounter = getAttackIntervalFrame();
                } else {
                    break;
                }
                break;
            }
            case FSMBase.SIGNAL_LEAVE:
            {
                // LEAVE returns to idle, drops the aim and restarts the retrace and re-search
                // timers for the sequence that follows.
                monster_.setIdleAnimation(true, null);
                CurrentAim.unwatch();
                monster_.AILogic.resetReTraceInterval();
                monster_.AILogic.resetReSearchInterval();
                break;
            }
        }
        return FSMBase.STATE_CONTINUE;
    }
    /// <summary>
    /// Takes the assault target at state entry as the lead to chase. Derived states may lead
    /// elsewhere.
    /// </summary>
    protected virtual void enter()
    {
        TargetLead.watch(monster_.AILogic.AssaultTarget.Target, monster_.AILogic.AssaultTarget.TargetPointId);
    }
    protected virtual void leave()
    {
    }
    /// <summary>
    /// 援護要請
    /// </summary>
    void processCoverFireRequest()
    {
        // A monster that already has a living revenge target does not take requests. Otherwise the
        // request board picks one that this monster qualifies for.
        if (monster_.AILogic.isAvailableTargetPoint(monster_.AILogic.RevengeTarget, true)) {
            return;
        }
        PoliticMonsterRequestBoard.Request monsterRequest = BattleShare.Map.MonsterManager.RequestBoard.selectByQualification(monster_);
        if (monsterRequest == null) {
            return;
        }
        // A healer takes the requester itself as its revenge target only when isHealable() returns
        // false and the requester is not a dragon, not at full HP and not dead. No receiveRequest
        // call is made in this case.
        if (monster_.IsHealer) {
            if (monsterRequest.Requester.isHealable()) {
                return;
            }
            if (monsterRequest.Requester.isDragon) {
                return;
            }
            if (monsterRequest.Requester.IsHpFull) {
                return;
            }
            if (monsterRequest.Requester.IsDead) {
                return;
            }
            monster_.AILogic.RevengeTarget.watch(monsterRequest.Requester);
        } else {
            // Straight walkers, wall breakers, shadows and monsters with a follow target do not
            // answer cover-fire requests. Other monsters treat the selected request as a
            // cover-fire request.
            if (monster_.IsStraight) {
                return;
            }
            if (monster_.IsWallBreaker) {
                return;
            }
            if (monster_.IsShadow) {
                return;
            }
            if (monster_.AILogic.isAvailableFollowTarget()) {
                return;
            }
            PoliticMonsterRequestBoard.RequestCoverFire monsterRequest_co = monsterRequest as PoliticMonsterRequestBoard.RequestCoverFire;
            // The first living enemy monster whose priority is positive and above the current
            // target's priority is watched as the revenge target, but only if the board accepts
            // this monster for the request.
            for (int m = 0; m < monsterRequest_co.Targets.Count; m++) {
                PoliticMonster target = monsterRequest_co.Targets[m] as PoliticMonster;
                if (target != null) {
                    if (target.IsDead) {
                        continue;
                    }
                    if (target.SideType == monster_.SideType) {
                        continue;
                    }
                    long priority = monster_.AILogic.getTargetMonsterPriority(target);
                    if (priority > 0L) {
                        if (priority > monster_.AILogic.getCurrentTargetPriority()) {
                            if (BattleShare.Map.MonsterManager.RequestBoard.receiveRequest(monsterRequest, monster_)) {
                                monster_.AILogic.RevengeTarget.watch(target);
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Entry point called with FSM signals. It always returns STATE_CONTINUE, and every state
    /// change happens through calls on monster_.
    /// </summary>
    public int update(int signal)
    {
        switch (signal) {
            case FSMBase.SIGNAL_ENTER: {
                // ENTER clears three of the responders, leaving ignoreOptimizeAssaultTarget as it
                // was. It also sets fixed height control, updates the fluctuating target angle for
                // a valid lead and starts with the path search.
                enter();
                monster_.AILogic.CommonAttackState_postEnterCallback();
                ignoreJumpMethodForPathSearch.clear();
                forceBreakWallForPathMovement.clear();
                ignoreSmartSnipe.clear();
                monster_.HeightControlType = CommonMonster.HeightControl.TypeFixed;
                if (isAvailableTargetLead()) {
                    monster_.AILogic.updateFluctuantTargetAngle(TargetLead);
                }
                changeSequence(sequencePathSearch);
                break;
            }
            case FSMBase.SIGNAL_UPDATE: {
                // Cover-fire requests are checked before the current sequence runs, so a revenge
                // target picked here is seen in the same update.
                if (monster_.AttackState.IsWorking) {
                    processCoverFireRequest();
                }
                updateSequence();
                break;
            }
            case FSMBase.SIGNAL_LEAVE: {
                // LEAVE replaces the running sequence with sequenceNoOperation. It clears the
                // fluctuating target position for every kind of lead, whereas sequencePathSearch's
                // LEAVE does so only for monster leads.
                changeSequence(sequenceNoOperation);
                monster_.AILogic.FluctuantTargetPosition = false;
                leave();
                monster_.AILogic.CommonAttackState_postLeaveCallback();
                break;
            }
        }
        return FSMBase.STATE_CONTINUE;
    }
}
