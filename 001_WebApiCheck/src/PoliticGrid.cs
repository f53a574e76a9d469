/*
 * A generic 2D cell grid that stores values in a [y, x] array and converts between grid and world
 * positions. setup allocates the array once at its maximum size. resize only changes the logical
 * cell counts, which isInside, the bounds-checked get and the whole-grid each and fill overloads
 * rely on. Grid x follows world x and grid y follows world −z, with each cell CellSize wide.
 */
using System;
using UnityEngine;

public class PoliticGrid<T> {
	protected T[,] cells_;
	private float cellSize_;

	private int cellNumX_;
	private int cellNumY_;

	private static readonly Vector2 outsideGridPos_g = Vector2.one * -1.0f;

	public PoliticGrid() {
	}

	public void setup(int cellNumXMax, int cellNumYMax, float cellSize) {
		cellSize_ = cellSize;

		// Later resize calls must stay within these dimensions, because each, fill and set index
		// the array directly.
		cells_ = new T[cellNumYMax, cellNumXMax];

		resize(cellNumXMax, cellNumYMax);
	}

	public bool isInside(int x, int y) {
		if (0 > y || cellNumY_ <= y) {
			return false;
		}
		
		if (0 > x || cellNumX_ <= x) {
			return false;
		}
		
		return true;
	}

	public bool isInside(Vector2 gridPos) {
		return isInside((int)gridPos.x, (int)gridPos.y);
	}

	public bool isInside(Vector3 wldPos) {
		var point = getWorldToGridPosition(wldPos);
		return isInside((int)(point.x), (int)(point.y));
	}

	public bool isInside(Rect gridRect) {
		// The right and bottom edges are compared with <, so a rect ending exactly on the edge
		// still fits. For example, x 46 with width 2 gives xMax 48, which is inside a 48-wide
		// grid.
		if (0 > gridRect.xMin || cellNumX_ < gridRect.xMax) {
			return false;
		}

		if (0 > gridRect.yMin || cellNumY_ < gridRect.yMax) {
			return false;
		}

		return true;
	}

	public void resize(int cellNumX, int cellNumY) {
		cellNumX_ = cellNumX;
		cellNumY_ = cellNumY;
	}

	private Vector2 worldVec3ToGridVec2(Vector3 v) {
		return new Vector2(v.x, -v.z);
	}

	public Vector2 getWorldToGridPosition(Vector3 wldPos) {
		// The casts truncate toward zero, so a position just outside the origin, such as grid x
		// −0.5, maps to 0 rather than −1.
		var buildingGridPos = worldVec3ToGridVec2(wldPos / cellSize_);
		buildingGridPos.x = (int)buildingGridPos.x;
		buildingGridPos.y = (int)buildingGridPos.y;

		return buildingGridPos;
	}

	private readonly static Vector2 worldToGridPositionOverrideOffset_g = new Vector2(100, 100);
	public Vector2 getWorldToGridPositionSafe(Vector3 wldPos) {
		// extraoffset is used to override a negative truncation always return ceiling as positive.
		var buildingGridPos = worldVec3ToGridVec2(wldPos / cellSize_);
		// Shifting by 100 before truncating makes values down to −100 round downward: −0.5 + 100 =
		// 99.5, which truncates to 99, then 99 − 100 = −1.
		buildingGridPos += worldToGridPositionOverrideOffset_g;
		buildingGridPos.x = (int)buildingGridPos.x;
		buildingGridPos.y = (int)buildingGridPos.y;
		buildingGridPos -= worldToGridPositionOverrideOffset_g;

		return buildingGridPos;
	}

	public Vector3 snapWorldPosition(Vector3 wldPos) {
		Vector2 p = getWorldToGridPosition(wldPos);
		Vector3 rt = getGridToWorldPosition(p);
		return rt;
	}

	public Vector3 getGridToWorldPosition(Vector2 gridPos) {
		Vector3 rt = Vector3.zero;
		// The result is the cell's corner at world y 0. Cell (2, 3) with size 10 gives (20, 0,
		// −30).
		rt.x += gridPos.x * cellSize_;
		rt.z += -(gridPos.y * cellSize_);

		return rt;
	}

	public Vector2 getGridToOtherGridPos<T2>(Vector2 gridPos, PoliticGrid<T2> otherGrid) {
		Vector3 wlpos = getGridToWorldPosition(gridPos);
		// The conversion passes through world space, so the result is truncated to a cell of the
		// other grid.
		Vector2 rt = otherGrid.getWorldToGridPosition(wlpos);

		return rt;
	}

	public Rect getGridToWorldRectXY(Rect gridRect) {
		return new Rect(
			gridRect.x * cellSize_,
			gridRect.y * cellSize_,
			gridRect.width * cellSize_,
			gridRect.height * cellSize_);
	}

	public Rect getGridToWorldRectXZ(Rect gridRect) {
		return new Rect(
			gridRect.x * cellSize_,
			-(gridRect.y * cellSize_ + gridRect.height * cellSize_),
			gridRect.width * cellSize_,
			gridRect.height * cellSize_);
	}

	/// <summary>
	/// There is no bounds check, so the range must lie within the array.
	/// </summary>
	public void each(Action<T, int, int> func, int x, int y, int width, int height) {
		int maxY = y + height;
		int maxX = x + width;
		var cs = cells_;
		for (int yi = y; yi < maxY; ++yi) {
			for (int xi = x; xi < maxX; ++xi) {
				func(cs[yi, xi], xi, yi);
			}
		}
	}

	public void each(Action<T, int, int> func) {
		each(func, 0, 0, cellNumX_, cellNumY_);
	}

	public void fill(T t, int x, int y, int width, int height) {
		int maxY = y + height;
		int maxX = x + width;
		var cs = cells_;
		for (int yi = y; yi < maxY; ++yi) {
			for (int xi = x; xi < maxX; ++xi) {
				cs[yi, xi] = t;
			}
		}
	}

	public void fill(T t, Rect r) {
		fill(t, (int)r.x, (int)r.y, (int)r.width, (int)r.height);
	}

	public void fill(T t) {
		fill(t, 0, 0, CellNumX, CellNumY);
	}

	public void set(Vector2 gridPos, T value) {
		set((int)gridPos.x, (int)gridPos.y, value);
	}

	public virtual void set(int x, int y, T value) {
		// Writes without a bounds check.
		Cells[y, x] = value;
	}

	public T get(int x, int y) {
		return get(x, y, EmptyValue);
	}

	public T get(int x, int y, T defaultValue) {
		// Out-of-range positions return the given default instead of throwing. The two-argument
		// get passes EmptyValue, which is default(T) unless assigned.
		if (isInside(x, y)) {
			return Cells[y, x];
		}
		return defaultValue;
	}

	public T this[Vector2 gridPos] {
		get { return get(gridPos); }
	}

	public T get(Vector2 gridPos) {
		return get((int)(gridPos.x), (int)(gridPos.y));
	}

	public T get(Vector2 gridPos, T defaultValue) {
		return get((int)(gridPos.x), (int)(gridPos.y), defaultValue);
	}

	public T getByWorldPosition(Vector3 wldPos, T defaultValue) {
		return get(getWorldToGridPosition(wldPos), defaultValue);
	}

	public Rect getWorldCellRectXZ(Vector2 gridPos) {
		Rect gRect = new Rect(gridPos.x, gridPos.y, 1.0f, 1.0f);
		return getGridToWorldRectXZ(gRect);
	}

	public T EmptyValue{ get; set; }
	protected T[,] Cells { get { return cells_; } }
	public float CellSize { get { return cellSize_; } }
	public int CellNumX { get { return cellNumX_; } }
	public int CellNumY { get { return cellNumY_; } }
	public int CellNumXY { get { return CellNumX * CellNumY; } }
	public Vector2 OutsideGridPos { get { return outsideGridPos_g; } }
}
