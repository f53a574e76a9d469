/*
 * Works out which of a building's four orthogonal neighbours on the main grid join to it, and
 * stores them as a bit flag that picks its animation set. A neighbour joins when it sits exactly
 * one building size away, has the same on-grid state, and shares the building id or is also a
 * wall. An update can also push the opposite bit into each neighbour and refresh that neighbour's
 * animation. A remove pass clears those bits instead. setup must supply the building, and
 * AnimIdTable must be filled before any animation update.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class PoliticBuildingJointFlagsExtensions
{
    /// <summary>
    /// Swaps a single direction for its opposite, so the bit on this building matches the bit the
    /// neighbour keeps for the same shared side.
    /// </summary>
    public static PoliticBuildingJointFlags reverseDir(this PoliticBuildingJointFlags flag)
    {
        switch (flag)
        {
            case PoliticBuildingJointFlags.Up:
                return PoliticBuildingJointFlags.Down;

            case PoliticBuildingJointFlags.Right:
                return PoliticBuildingJointFlags.Left;

            case PoliticBuildingJointFlags.Down:
                return PoliticBuildingJointFlags.Up;

            case PoliticBuildingJointFlags.Left:
                return PoliticBuildingJointFlags.Right;

            // 上記の四方向以外はそのまま返す
            default:
                return flag;
        }
    }
}

public class PoliticBuildingJoint
{
    public PoliticBuilding Building { get; private set; }
    public PoliticBuildingJointFlags JointFlag { get; private set; }
    public int JointCount { get; private set; }
    public Dictionary<PoliticBuildingJointFlags, Dictionary<int, int[]>> AnimIdTable { get; set; }

    // 位置の計算とかでよく使うのでstatic readonly
    static readonly Vector2[] jointBitIndexToVector2_g = new Vector2[]
    {
        new Vector2(1, 0),
        new Vector2(0, 1),
        new Vector2(-1, 0),
        new Vector2(0, -1),
    };

    /// <summary>
    /// The default lookup is held in one cached delegate, so the public overloads pass the same
    /// instance each time.
    /// </summary>
    static Func<Vector2, PoliticBuilding> getBuildingByMainGridPos_g = getBuildingByMainGridPos;
    static PoliticBuilding getBuildingByMainGridPos(Vector2 gridPos)
    {
        var map = PoliticMap.Instance;
        return map.Field.MainGrid.get(gridPos);
    }

    public void setup(PoliticBuilding building)
    {
        Building = building;
    }

    void updateJointFlag(Func<Vector2, PoliticBuilding> getBuildingByGridPos, bool isRemoveJoint, bool isUpdateWithSide)
    {
        var building = Building;
        var nextFlag = PoliticBuildingJointFlags.None;
        var nextCount = 0;

        var gridSize = building.GridSize;

        for (int i = 0, imax = jointBitIndexToVector2_g.Length; i < imax; ++i)
        {
            var dirPure = jointBitIndexToVector2_g[i];
            // Offsets are scaled by the building's own size. Example: GridPos (4,6) and GridSize
            // (2,2) probe (6,6), (4,8), (2,6) and (4,4) for bits 0 to 3.
            var dirActual = new Vector2(dirPure.x * gridSize.x, dirPure.y * gridSize.y);
            var gridPos = building.GridPos + dirActual;
            var targetBuilding = getBuildingByGridPos(gridPos);
            // dir is the bit the neighbour uses for the side facing back toward this building.
            var dir = ((PoliticBuildingJointFlags)(1 << i)).reverseDir();

            // Requiring the neighbour's GridPos to equal the probed cell means a building that
            // only covers that cell, without starting there, does not join.
            if (
                null != targetBuilding &&
                targetBuilding != building &&
                targetBuilding.GridPos == gridPos &&
                targetBuilding.IsOnGrid == building.IsOnGrid &&
                (targetBuilding.BuildingId == building.BuildingId || (targetBuilding.IsCategoryWall && building.IsCategoryWall))
            )
            {
                // たとえ隣に存在してもremoveフラグが立っている場合は
                // 隣を無視するフラグが立つように
                // deadの場合も同様の処理をする
                if (isRemoveJoint || building.IsDead || targetBuilding.IsDead)
                {
                    // The neighbour loses its bit for this side, and this building gets no bit.
                    // With isRemoveJoint every match is skipped, so the flag ends as None.
                    if (isUpdateWithSide)
                    {
                        var side = targetBuilding.Joint;
                        side.JointFlag &= ~dir;
                        targetBuilding.Joint.updateAnimation();
                    }
                    continue;
                }

                nextFlag |= (PoliticBuildingJointFlags)(1 << i);
                ++nextCount;

                if (isUpdateWithSide)
                {
                    targetBuilding.Joint.JointFlag |= dir;
                    targetBuilding.Joint.updateAnimation();
                }
            }
        }

        // A dead building always ends with no joints, whatever its neighbours are.
        if (building.IsDead)
        {
            JointFlag = PoliticBuildingJointFlags.None;
            JointCount = 0;
        }
        else
        {
            JointFlag = nextFlag;
            JointCount = nextCount;
        }
    }

    void updateJointFlag()
    {
        updateJointFlag(getBuildingByMainGridPos_g, false, false);
    }

    public void updateSideJoint(Func<Vector2, PoliticBuilding> getBuildingByGridPos, bool isUpdateWithSide)
    {
        updateJointFlag(getBuildingByGridPos, false, isUpdateWithSide);
        updateAnimation();
    }

    public void updateSideJoint(bool isUpdateWithSide)
    {
        updateSideJoint(getBuildingByMainGridPos_g, isUpdateWithSide);
    }

    /// <summary>
    /// Only the neighbours' animations are refreshed here. This building's own flag is recomputed,
    /// but its animation is not updated.
    /// </summary>
    public void removeSideJoint(bool isUpdateWithSide)
    {
        updateJointFlag(getBuildingByMainGridPos_g, true, isUpdateWithSide);
    }

    void updateAnimation()
    {
        // AnimIdTable needs an entry for every flag combination that can occur. A missing
        // combination throws KeyNotFoundException.
        Building.MotionGroup = AnimIdTable[JointFlag];
        Building.updateAnimation();
    }
}
