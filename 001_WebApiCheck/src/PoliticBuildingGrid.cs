/*
 * Keeps an occupancy grid of buildings on top of PoliticGrid, with a town rectangle inside it that
 * limits where cells count as empty. The conversions shift positions and rects between whole-grid
 * and town-relative coordinates by the town rect's origin. isEmpty, canPutBuilding and hasBuilding
 * all go through the town check. findAround searches outward for a cell that a caller's predicate
 * accepts, and calcEmptyPoses fills emptyGridPoses_ from the base class's cell walk.
 * getTouchObject turns the first occupied position in a list into a touch object.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class PoliticBuildingGrid : PoliticGrid<PoliticBuilding>
{
	private Rect townGridRect_;

	/// <summary>
	/// Cached once in the constructor, so calcEmptyPoses does not build a new delegate on each
	/// call.
	/// </summary>
	private Action<PoliticBuilding, int, int> addPositionToEmptyGridPoses_;

	public List<Vector2> emptyGridPoses_ = new List<Vector2>();

	public Rect TownGridRect
	{
		get
		{
			return townGridRect_;
		}
		set
		{
			townGridRect_ = value;
		}
	}

	public PoliticBuildingGrid()
	{
		addPositionToEmptyGridPoses_ = addPositionToEmptyGridPoses;
	}

	public Vector2 getGridToTownGridPos(Vector2 gridPos)
	{
		// Positions beyond the cell counts are returned unchanged; the rect overloads below shift
		// without this check.
		if (gridPos.x > (float)CellNumX || gridPos.y > (float)CellNumY)
		{
			return gridPos;
		}
		gridPos.x -= townGridRect_.x;
		gridPos.y -= townGridRect_.y;
		return gridPos;
	}

	public Vector2 getTownGridToGridPos(Vector2 townGridPos)
	{
		if (townGridPos.x > (float)CellNumX || townGridPos.y > (float)CellNumY)
		{
			return townGridPos;
		}
		townGridPos.x += townGridRect_.x;
		townGridPos.y += townGridRect_.y;
		return townGridPos;
	}

	public Rect getGridToTownGridRect(Rect gridRect)
	{
		gridRect.x -= townGridRect_.x;
		gridRect.y -= townGridRect_.y;
		return gridRect;
	}

	public Rect getTownGridToGridRect(Rect townGridRect)
	{
		townGridRect.x += townGridRect_.x;
		townGridRect.y += townGridRect_.y;
		return townGridRect;
	}

	public bool isInsideTownGrid(Vector2 gridPos)
	{
		// The range is half-open: for a town rect at x 4 with width 10, x 4 through 13.99 is
		// inside and x 14 is not.
		return townGridRect_.xMin <= gridPos.x && gridPos.x < townGridRect_.xMax && townGridRect_.yMin <= gridPos.y && gridPos.y < townGridRect_.yMax;
	}

	public bool isInsideTownGrid(Rect gridRect)
	{
		// Rects may touch the far edge, because a rect's xMax is the position just past its last
		// cell.
		return townGridRect_.xMin <= gridRect.xMin && gridRect.xMax <= townGridRect_.xMax && townGridRect_.yMin <= gridRect.yMin && gridRect.yMax <= townGridRect_.yMax;
	}

	public bool isEmpty(Vector2 gridPos)
	{
		return isInsideTownGrid(gridPos) && null == get(gridPos);
	}

	public bool isEmpty(Rect gridRect)
	{
		if (!isInsideTownGrid(gridRect))
		{
			return false;
		}
		// Visits integer cells from min up to but not including max; a rect at (2, 3) of size 2 by
		// 1 checks cells (2, 3) and (3, 3).
		for (int i = (int)gridRect.yMin; i < (int)gridRect.yMax; i++)
		{
			for (int j = (int)gridRect.xMin; j < (int)gridRect.xMax; j++)
			{
				Vector2 gridPos = new Vector2(j, i);
				if (!isEmpty(gridPos))
				{
					return false;
				}
			}
		}
		return true;
	}

	public bool hasBuilding(Vector2 gridPos)
	{
		// Because isEmpty is false outside the town rect, positions there count as having a
		// building.
		return !isEmpty(gridPos);
	}

	/// <summary>
	/// The nearest cell to center (center itself first, then ring by ring outward; within a ring
	/// by distance, then by angle from dir) for which match holds.
	/// </summary>
	public bool findAround(Vector2 center, Vector2 dir, Func<PoliticBuildingGrid, Vector2, bool> match, out Vector2 found)
	{
		// The larger cell count bounds the rings, so every cell is reached from any center inside
		// the grid.
		int maxRing = Mathf.Max(CellNumX, CellNumY);
		for (int r = 0; r <= maxRing; ++r)
		{
			var ring = new List<Vector2>();
			for (int y = -r; y <= r; ++y)
			{
				for (int x = -r; x <= r; ++x)
				{
					// Keeps only cells at Chebyshev distance r, which form the border of the
					// square. r 0 gives just the center and r 1 gives eight offsets.
					if (Mathf.Max(Mathf.Abs(x), Mathf.Abs(y)) == r)
					{
						ring.Add(new Vector2(x, y));
					}
				}
			}
			ring.Sort((a, b) => {
				int d = a.sqrMagnitude.CompareTo(b.sqrMagnitude);
				// In ring 1 with dir (1, 0), the order is (1, 0), (0, 1), (-1, 0), (0, -1),
				// followed by the diagonals, whose squared length is 2.
				return d != 0 ? d : angleFrom(dir, a).CompareTo(angleFrom(dir, b));
			});
			foreach (Vector2 offset in ring)
			{
				Vector2 pos = center + offset;
				if (isInside(pos) && match(this, pos))
				{
					found = pos;
					return true;
				}
			}
		}
		// With no match, found is set to center and false is returned.
		found = center;
		return false;
	}

	// The counterclockwise angle (0 to 360) from dir to offset.
	private static float angleFrom(Vector2 dir, Vector2 offset)
	{
		float a = (Mathf.Atan2(offset.y, offset.x) - Mathf.Atan2(dir.y, dir.x)) * Mathf.Rad2Deg;
		return a < 0f ? a + 360f : a;
	}

	public bool canPutBuilding(Vector2 gridPos, PoliticBuilding building)
	{
		Vector2 gridSize = building.GridSize;
		Rect gridRect = new Rect(gridPos.x, gridPos.y, gridSize.x, gridSize.y);
		return isEmpty(gridRect);
	}

	public void calcEmptyPoses()
	{
		emptyGridPoses_.Clear();
		each(addPositionToEmptyGridPoses_);
	}

	private void addPositionToEmptyGridPoses(PoliticBuilding b, int x, int y)
	{
		if (null != b)
		{
			return;
		}
		// Unlike isEmpty, there is no town check here: any null cell that the base walk visits is
		// recorded.
		emptyGridPoses_.Add(new Vector2(x, y));
	}

	public PoliticTouchObject getTouchObject(PoliticTouchObjectTypes type, IList<Vector2> gridPosList)
	{
		int i = 0;
		for (int count = gridPosList.Count; i < count; i++)
		{
			PoliticBuilding politicBuilding = get(gridPosList[i]);
			if (politicBuilding != null)
			{
				// The index passed is the list position of the first occupied cell, not a cell
				// coordinate.
				return PoliticTouchObject.create(type, i, politicBuilding);
			}
		}
		return PoliticTouchObject.Empty;
	}
}
