using UnityEngine;

// A finer grid over the town map (3 cells a main-grid cell) that marks where buildings stop ground units.
public class PoliticPassingGrid : PoliticGrid<bool>
{
	// Marks the cells under every living building's no-pass area of the main grid; the rest are free.
	public void update(PoliticBuildingGrid mainGrid)
	{
		fill(false);
		mainGrid.each(markBuilding);
	}

	// A cell inside the grid that no building blocks.
	public bool isPassable(Vector2 gridPos)
	{
		return isInside(gridPos) && !get(gridPos);
	}

	private void markBuilding(PoliticBuilding building, int x, int y)
	{
		if (building == null || building.IsDead || building.GridPos != new Vector2(x, y))
		{
			return;
		}
		Rect rect = building.WorldNoPassRectXZ;
		Vector2 min = getWorldToGridPositionSafe(new Vector3(rect.xMin, 0f, rect.yMin));
		Vector2 max = getWorldToGridPositionSafe(new Vector3(rect.xMax, 0f, rect.yMax));
		int x0 = Mathf.Clamp((int)Mathf.Min(min.x, max.x), 0, CellNumX - 1);
		int y0 = Mathf.Clamp((int)Mathf.Min(min.y, max.y), 0, CellNumY - 1);
		int x1 = Mathf.Clamp((int)Mathf.Max(min.x, max.x), 0, CellNumX - 1);
		int y1 = Mathf.Clamp((int)Mathf.Max(min.y, max.y), 0, CellNumY - 1);
		fill(true, x0, y0, x1 - x0 + 1, y1 - y0 + 1);
	}
}
