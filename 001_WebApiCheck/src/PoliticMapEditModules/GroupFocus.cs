/*
 * Manages a selected group of buildings on the map grid as one unit. Each member is held by a
 * pooled Item, and indexOf, getChildCell and removeBuilding all index the pool's active list.
 * calcGridRect sorts that list by grid position, copies it into buildings_, and derives the
 * group's bounding rectangle, each member's offset and an inner grid for cell lookups, so it must
 * run before offsets or lookups are trusted. The rectangle sizes the building cursor and focus
 * chips. saveBeforeGridPos and revertGridPos bracket a move so it can be undone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using P31;
using UnityEngine;

namespace PoliticMapEditModules
{
public class GroupFocus
{

	/// <summary>
	/// Pool entry linking a building to its offset inside the group rectangle and to the grid
	/// position saved before a move.
	/// </summary>
	private class Item
	{
		public PoliticBuilding			building_;
		public Vector2					beforeGridPos_;
		public Vector2					relPos_;
		
		public static Action<Item>		onFree_g;
		
		public Item() {}
		/// <summary>
		/// The static delegate clears the building reference both when one item is freed in
		/// removeBuilding and when all are freed through freeAll.
		/// </summary>
		static Item() { onFree_g = onFree; }
		private static void onFree(Item item)
		{
			item.building_ = null;
		}
	}
	

	private PoliticBuilding				mainBuilding_;
	private List<PoliticBuilding>		buildings_;
	private IList<PoliticBuilding>		buildingsR_;
	private List<PoliticBuilding>		stackedBuildings_;		// 重ね置きされたビル
	private IList<PoliticBuilding>		stackedBuildingsR_;
	public Vector2						gridPos_ = Vector2.zero;
	public Vector2						gridSize_ = Vector2.zero;
	private ObjectPool<Item>			itemPool_;
	private PoliticGrid<PoliticBuilding>	innerGrid_;
	public PoliticBuildingGhostCursor	ghostCursor_;
	/// <summary>
	/// Incremented for members added while not Movable and decremented when such members are
	/// removed; CanMove requires it to be zero or below.
	/// </summary>
	private int							moveLockCount_;


	public GroupFocus()
	{
		var map = ServiceLocator<PoliticMap>.Instance;
		var grid = map.Field.MainGrid;
		
		buildings_ = new List<PoliticBuilding>();
		buildingsR_ = buildings_.AsReadOnly();
		
		stackedBuildings_ = new List<PoliticBuilding>();
		stackedBuildingsR_ = stackedBuildings_.AsReadOnly();
		
		int n = grid.CellNumXY;
		itemPool_ = new ObjectPool<Item>();
		// The pool holds as many items as the main grid has cells, and addBuilding fails once
		// alloc returns null.
		itemPool_.setup(n, null, index => { var item = new Item(); return item; });
		
		innerGrid_ = new PoliticGrid<PoliticBuilding>();
		innerGrid_.setup(grid.CellNumX, grid.CellNumY, grid.CellSize);
		
		// Stores the method group once so updateSideJoint passes the same delegate every call
		// instead of creating a new one.
		getBuildingByMainGridPos_ = getBuildingByMainGridPos;
		
		ghostCursor_ = (new GameObject("PoliticBuildingGhostCursor")).AddComponent<PoliticBuildingGhostCursor>();
		ghostCursor_.setup();
		ghostCursor_.transform.parent = map.transform;
	}
	public void destroy()
	{
		if(null != ghostCursor_)
		{
			UnityEngine.Object.DestroyImmediate(ghostCursor_.gameObject);
			ghostCursor_ = null;
		}
	}

	public PoliticBuilding MainBuilding
	{
		get { return mainBuilding_; }
		set
		{
			// Buildings that are not members are ignored without error.
			if(!contains(value)) return;
			mainBuilding_ = value;
		}
	}
	
	public bool addBuilding(PoliticBuilding b)
	{
		// Duplicates and position-locked buildings are rejected; the newly added building becomes
		// the main building, and its offset stays zero until calcGridRect runs.
		if(contains(b) || b.IsLockPosition) return false;
		var item = itemPool_.alloc();
		if(null == item) return false;
		b.focus();
		buildings_.Add(b);
		stackedBuildings_.Add(b);
		item.building_ = b;
		item.relPos_ = Vector2.zero;
		mainBuilding_ = b;
		if(!b.Movable) ++moveLockCount_;
		HasLineFocus = false;

		return true;
	}
	
	public void removeBuilding(PoliticBuilding b)
	{
		var i = indexOf(b);
		if(-1 == i) return;
		b.unfocus();
		var actives = itemPool_.Actives;
		var item = actives[i] as Item;
		stackedBuildings_.Remove(b);
		buildings_.Remove(b);
		Item.onFree_g(item);
		itemPool_.free(item);
		if(!b.Movable) --moveLockCount_;
		HasLineFocus = false;

		// The main building falls back to the most recently added remaining member, since
		// stackedBuildings_ keeps insertion order and is never sorted.
		if(b == mainBuilding_ && 0 < stackedBuildings_.Count)
		{
			var mb = stackedBuildings_[stackedBuildings_.Count-1];
			mainBuilding_ = mb;
		}
	}
	
	public bool contains(PoliticBuilding b)
	{
		return -1 != indexOf(b);
	}
	
	/// <summary>
	/// Returns an index into the pool's active list rather than into Buildings, or -1; the two
	/// orders match only after calcGridRect.
	/// </summary>
	public int indexOf(PoliticBuilding b)
	{
		var actives = itemPool_.Actives;
		for(int i = actives.Count-1; 0 <= i; --i)
		{
			var item = actives[i] as Item;
			if(item.building_ == b) return i;
		}
		return -1;
	}
	
	public void clearBuildings()
	{
		// Members are unfocused before freeAll, because the free callback nulls each item's
		// building reference.
		clearFocusChips();
		PoliticBuilding	b = null;
		var actives = itemPool_.Actives;
		for(int i = actives.Count-1; 0 <= i; --i)
		{
			var item = actives[i] as Item;
			b = item.building_;
			b.unfocus();
		}
		mainBuilding_ = null;
		itemPool_.freeAll(Item.onFree_g);
		buildings_.Clear();
		stackedBuildings_.Clear();
		moveLockCount_ = 0;
		HasLineFocus = false;
		updateCursor();
	}

	public IList<PoliticBuilding> Buildings
	{
		get { return buildingsR_; }
	}

	public IList<PoliticBuilding> StackedBuildings
	{
		get { return stackedBuildingsR_; }
	}

	/// <summary>
	/// Compares by row first, then column: (5,1) sorts before (0,2) because 1 &lt; 2.
	/// </summary>
	public static int comparePosition(Vector2 a, Vector2 b)
	{
		var ay = a.y;
		var by = b.y;
		if(ay < by) return -1;
		if(by < ay) return 1;
		var ax = a.x;
		var bx = b.x;
		if(ax < bx) return -1;
		if(bx < ax) return 1;
		return 0;
	}
	
	static private int compareBuilding(Item a, Item b)
	{
		return comparePosition(a.building_.GridPos, b.building_.GridPos);
	}
	
	/// <summary>
	/// The index refers to the pool's active list; adding gridPos_ means that after trimGridRect
	/// shifts the group, the result is the shifted cell.
	/// </summary>
	public Vector2 getChildCell(int index)
	{
		var item = itemPool_.Actives[index] as Item;
		return gridPos_ + item.relPos_;
	}
	
	public Vector2 getBeforeChildCell(int index)
	{
		var item = itemPool_.Actives[index] as Item;
		return item.beforeGridPos_;
	}
	
	public Vector3 CenterWorldPosition
	{
		get
		{
			var map = ServiceLocator<PoliticMap>.Instance;
			var rect = map.Field.MainGrid.getGridToWorldRectXZ(GridRect);
			return new Vector3(rect.center.x, 0, rect.center.y);
		}
	}
	
	public Rect GridRect
	{
		get { return new Rect(gridPos_.x, gridPos_.y, gridSize_.x, gridSize_.y); }
	}
	
	public bool HasFocus
	{
		get { return 0 < buildings_.Count; }
	}
	
	public bool HasSingleFocus
	{
		get { return 1 == buildings_.Count; }
	}
	
	public bool HasMultiFocus
	{
		get { return 2 <= buildings_.Count; }
	}
	
	public bool HasLineFocus
	{
		get;
		set;
	}
	
	/// <summary>
	/// Example: a 2x1 building at (2,3) and a 1x1 building at (5,1) give min (2,1) and max (6,4),
	/// so gridPos_ is (2,1), gridSize_ is (4,3), and the offsets are (0,2) and (3,0).
	/// </summary>
	public void calcGridRect()
	{
		if(!HasFocus) return;
			
		int minX = int.MaxValue, minY = int.MaxValue;
		int maxX = int.MinValue, maxY = int.MinValue;
		
		var items = itemPool_.Actives;
		items.Sort(compareBuilding);
		buildings_.Clear();
		for(int i = 0, n = items.Count; i < n; ++i) buildings_.Add((items[i] as Item).building_);
		for(int i = 0, n = items.Count; i < n; ++i)
		{
			var b = (items[i] as Item).building_;
			minX = (int)Mathf.Min(minX, b.GridPos.x);
			minY = (int)Mathf.Min(minY, b.GridPos.y);
			maxX = (int)Mathf.Max(maxX, b.GridPos.x + b.GridSize.x);
			maxY = (int)Mathf.Max(maxY, b.GridPos.y + b.GridSize.y);
		}
		gridPos_.x = minX;
		gridPos_.y = minY;
		gridSize_.x = maxX - minX;
		gridSize_.y = maxY - minY;
		
		// The inner grid is cleared, then each footprint is stamped at its offset so
		// getBuildingByMainGridPos can map a main-grid cell to a member.
		innerGrid_.fill(null);
		for(int i = 0, n = items.Count; i < n; ++i)
		{
			var item = items[i] as Item;
			item.relPos_ = item.building_.GridPos - gridPos_;
			var gridSize = item.building_.GridSize;
			innerGrid_.fill(item.building_, (int)item.relPos_.x, (int)item.relPos_.y, 
				(int)gridSize.x, (int)gridSize.y);
		}
	}
	
	/// <summary>
	/// Moves only gridPos_ so the group rectangle fits inside the town rectangle, keeping its size
	/// and members' offsets. Example: town x range 0..20, rect x 18 width 4 gives xMax 22 &gt; 20,
	/// so x becomes 16. If the rectangle is wider than the town, the left clamp wins.
	/// </summary>
	public void trimGridRect()
	{
		Rect rect = GridRect;
		var map = ServiceLocator<PoliticMap>.Instance;
		var grid = map.Field.MainGrid;
		
		Rect inRect = grid.TownGridRect;
		float minX = inRect.xMin, minY = inRect.yMin, maxX = inRect.xMax, maxY = inRect.yMax;

		if(rect.xMin < minX) rect.x = minX;
		else if(maxX < rect.xMax) rect.x = maxX - rect.width;
		
		if(rect.yMin < minY) rect.y = minY;
		else if(maxY < rect.yMax) rect.y = maxY - rect.height;
		
		gridPos_.x = rect.x;
		gridPos_.y = rect.y;
	}
	
	public void updateCursor()
	{
		ghostCursor_.hide();
		
		var cursor = PoliticMap.Instance.BuildingCursor;

		// A single immovable member hides the building cursor for the whole group.
		if(!HasFocus || !CanMove)
		{
			cursor.gameObject.SetActive(false);
			return;
		}
		else
		{
			cursor.gameObject.SetActive(true);
			cursor.setSize(gridSize_);
			cursor.transform.position = CenterWorldPosition;
			cursor.CursorStyle = PoliticBuildingCursor.CursorStyleEnum.Normal;
		}
	}
	
	/// <summary>
	/// Switches the building cursor to ghost style and shows the ghost for the main building; the
	/// next updateCursor hides the ghost again.
	/// </summary>
	public void setCursorStyleGhost()
	{
		var cursor = PoliticMap.Instance.BuildingCursor;
		cursor.CursorStyle = PoliticBuildingCursor.CursorStyleEnum.Ghost;
		cursor.setSize(gridSize_);
		ghostCursor_.show(MainBuilding);
	}
	
	public bool IsOnGrid
	{
		get
		{
			for(int i = 0, n = buildings_.Count; i < n; ++i)
			{
				var b = buildings_[i];
				if(!b.IsOnGrid) return false;
			}
			return true;
		}
	}

	public bool CanMove
	{
		get { return moveLockCount_ <= 0; }
	}

	/// <summary>
	/// Tests each member's own footprint against the main grid, not the group rectangle.
	/// </summary>
	public bool CanPut
	{
		get
		{
			var map = ServiceLocator<PoliticMap>.Instance;
			var grid = map.Field.MainGrid;
			
			for(int i = 0, n = buildings_.Count; i < n; ++i)
			{
				var b = buildings_[i];
				if(!grid.isEmpty(b.GridRect)) return false;
			}
			return true;
		}
	}

	public bool IsNeedSend
	{
		get; set;
	}

	public void saveBeforeGridPos()
	{
		var items = itemPool_.Actives;
		for(int i = 0, n = items.Count; i < n; ++i)
		{
			var item = items[i] as Item;
			item.beforeGridPos_ = item.building_.GridPos;
		}
	}
	
	public void revertGridPos()
	{
		var items = itemPool_.Actives;
		for(int i = 0, n = items.Count; i < n; ++i)
		{
			var item = items[i] as Item;
			item.building_.GridPos = item.beforeGridPos_;
		}
		// Recomputes the rectangle and offsets because the restored positions can differ from the
		// current ones.
		calcGridRect();
	}

	public void clearBeforeGridPos()
	{
		var map = ServiceLocator<PoliticMap>.Instance;
		
		var outPos = map.Field.MainGrid.OutsideGridPos;
		var items = itemPool_.Actives;
		for(int i = 0, n = items.Count; i < n; ++i)
		{
			var item = items[i] as Item;
			// Marks every saved position as the main grid's outside position.
			item.beforeGridPos_ = outPos;
		}
	}
	
	public void clearFocusChips()
	{
		var map = ServiceLocator<PoliticMap>.Instance;
		var pool = map.FocusChipPool;
		for(int i = pool.Actives.Count-1; 0 <= i; --i)
		{
			var actives = pool.Actives;
			var chip = actives[i];
			chip.clear();
			pool.free(chip);
		}
	}

	/// <summary>
	/// The cell is converted to a group-relative offset using gridPos_, so results depend on the
	/// last calcGridRect or trimGridRect.
	/// </summary>
	public PoliticBuilding getBuildingByMainGridPos(Vector2 mainGridPos)
	{
		return innerGrid_.get(mainGridPos - gridPos_, null);
	}

	/// <summary>
	/// Returns a touch object for the first listed position that hits a member, carrying that
	/// position's list index.
	/// </summary>
	public PoliticTouchObject getTouchObject(PoliticTouchObjectTypes type, IList<Vector2> gridPosList)
	{
		if(!HasFocus) return PoliticTouchObject.Empty;
		for(int i = 0; i < gridPosList.Count; ++i)
		{
			var b = getBuildingByMainGridPos(gridPosList[i]);
			if(null != b) return PoliticTouchObject.create(type, i, b);
		}
		return PoliticTouchObject.Empty;
	}

	private static Func<int, Item> dyz;

	Func<Vector2, PoliticBuilding>	getBuildingByMainGridPos_;

	public void updateSideJoint()
	{
		var buildings = Buildings;
		for(int i = buildings.Count-1; 0 <= i; --i)
		{
			var b = buildings[i];
			var joint = b.Joint;
			if(null == joint) continue;
			// Each joint resolves neighbours through the inner grid, so only members of this group
			// are found.
			joint.updateSideJoint(getBuildingByMainGridPos_, false);
		}
	}

	/// <summary>
	/// Places one chip per footprint cell inside the main grid, green when canPut is true and red
	/// otherwise; cells are skipped when the chip pool has nothing left to allocate.
	/// </summary>
	public void updateFocusChips(IList<PoliticBuilding> buildings, bool canPut)
	{
		var map = ServiceLocator<PoliticMap>.Instance;
		
		clearFocusChips();
		
		for(int bi = 0, bn = buildings.Count; bi < bn; ++bi)
		{
			var b = buildings[bi];
			
			var rect = b.GridRect;
			for(int gyi = 0, gyn = (int)rect.height; gyi < gyn; ++gyi)
			{
				for(int gxi = 0, gxn = (int)rect.width; gxi < gxn; ++gxi)
				{
					var gridPos = new Vector2(rect.x + gxi, rect.y + gyi);
					if(!map.Field.MainGrid.isInside(gridPos)) continue;

					var chip = map.FocusChipPool.alloc();
					if(null == chip) continue;
				
					string basename = "building_cursor";
					var a = map.assetPool.getLannoria(basename);
					chip.setup(map.ModelBinder, a.name);
					chip.ShadowId = -1;
					chip.AnimationId = 0;
					chip.Scale = Vector2.one * 130f/128f;
					if(canPut) 	chip.Color = new Color32(0, 255, 0, 255);
					else		chip.Color = new Color32(255, 0, 0, 255);
					chip.Layer = 1;
							
					var rectXZ = map.Field.MainGrid.getWorldCellRectXZ(gridPos);
					chip.Position = new Vector3(rectXZ.center.x, 0f, rectXZ.center.y);
					
					chip.Position += PoliticUtil.getRenderPriorityUpper(500.0f);
				}
			}
		}
	}

	public bool hitTest(Vector2 gridPos)
	{
		// Returns false after destroy has released the ghost cursor.
		return null != ghostCursor_ && ghostCursor_.hitTest(gridPos);
	}

}

}
