/*
 * Keeps the building layout of a 48×48 main grid together with the meshes and derived grids that
 * follow it. Awake creates the lawn and ZOC meshes and the three grids. setup then stores the map
 * and runs resize, which positions the field, sizes every grid and lays out the town and lawn
 * areas before forcing a map-change event. putBuilding, putObstacle and removeBuilding write
 * buildings into the main grid and the lawn mesh and mark the layout dirty.
 * dispatchMapChangeEvent, when the layout is dirty or the call is forced, runs the subscribed
 * handlers; onMapChange, subscribed in Awake, rebuilds the empty-cell data, the ZOC grid and the
 * passing grid from the main grid.
 */
using System.Collections.Generic;
using UnityEngine;

using System;

public class PoliticField : MonoBehaviour {
	private const int mainCellNumXMax_g = 48;
	private const int mainCellNumYMax_g = 48;
	
	private const int townCellNumXMax_g = 40;
	private const int townCellNumYMax_g = 40;
	
	private const int lawnCellNumXMax_g = 48;
	private const int lawnCellNumYMax_g = 48;

	private const float zocMeshChangeFadeTime_g	= 1.0f;
	private const float zocMeshChangeWaitTime_g	= 3.0f;

	public const float mainCellDiagonalLength_g = 128.0f;
	public const float mainCellSize_g = 90.51953f;
	public const float main2passingCellSize_g = 3.0f;
	/// <summary>
	/// Passing cells are three times finer than main cells: 90.51953 / 3 ≈ 30.173178, which matches
	/// main2passingCellSize_g.
	/// </summary>
	public const float passingCellSize_g = 30.173178f;

	private Vector3 position_;

	private	PoliticGridMesh		lawnGridMesh_;
	private readonly Vector3	gridMeshPosition_g = new Vector3(-0.5f, 0.0f, 0.0f);
	private	PoliticZocGridMesh	zocMesh_;

	private PoliticBuildingGrid	mainGrid_;
	private PoliticZocGrid		zocGrid_;
	private PoliticPassingGrid	passingGrid_;

	private	PoliticMap	map_;
	private Rect		lawnGridRect_ = new Rect();

	/// <summary>
	/// Starts true, so the first unforced dispatch still runs. It is cleared only after the
	/// handlers have run.
	/// </summary>
	private bool		isMapDirty_ = true;

	[SerializeField]
	private	PoliticStageBackground	stageBackground_;
	private	Vector3					stageBackgroundPosition_ = Vector3.zero;
	
	public	int	FieldGridNumX { get{ return mainCellNumXMax_g; } }
	public	int	FieldGridNumY { get{ return mainCellNumYMax_g; } }

	public	int	TownGridNumX { get{ return townCellNumXMax_g; } }
	public	int	TownGridNumY { get{ return townCellNumYMax_g; } }
	

	public event System.Action MapChangeHandler;
	public event System.Action SortiedHandler;

	public static readonly float passingCellSizeBin_g = Rounder.Cutoff(passingCellSize_g);
	public static readonly float cellSizeBin_g = Rounder.Cutoff(mainCellSize_g);

	private void Awake() {
		position_ = transform.position;

		lawnGridMesh_ = new GameObject(typeof(PoliticGridMesh).Name).AddComponent<PoliticGridMesh>();
		lawnGridMesh_.transform.parent = transform;

		zocMesh_ = new GameObject(typeof(PoliticZocGridMesh).Name).AddComponent<PoliticZocGridMesh>();
		zocMesh_.transform.parent = transform;

		mainGrid_ = new PoliticBuildingGrid();
		mainGrid_.setup(mainCellNumXMax_g, mainCellNumYMax_g, mainCellSize_g);

		zocGrid_ = new PoliticZocGrid();
		zocGrid_.setup(mainCellNumXMax_g, mainCellNumYMax_g, mainCellSize_g);
		zocGrid_.OutSideLineWidth = 4;
		zocGrid_.OutSideLineHeight = 4;
		zocGrid_.ZocMesh = zocMesh_;

		passingGrid_ = new PoliticPassingGrid();
		// Passing-grid storage is allocated at 144×144, which is exactly 48 main cells × 3, the
		// largest size resize can request.
		passingGrid_.setup(106 + 38, 106 + 38, passingCellSize_g);

		// Because of these subscriptions, both events are non-null once Awake has run, so the
		// dispatch methods invoke them directly.
		MapChangeHandler += onMapChange;
		SortiedHandler += onSortied;
	}

	public void setup(PoliticMap map) {
		// Returns quietly if Awake has not yet created the meshes.
		if (null == lawnGridMesh_) {
			return;
		}
		
		// map_ must be stored before resize, which reads its transform and camera.
		this.map_ = map;

		resize(mainCellNumXMax_g, mainCellNumYMax_g);

		// resize has already forced a map change. clear then removes buildings silently, which
		// leaves the layout dirty without an event.
		clear();
	}
	
	public void setupLawnGridMeshTexture(Texture2D mainTexture, Texture2D maskTexture) {
		lawnGridMesh_.setTexture(mainTexture, maskTexture);
		zocMesh_.setTexture(mainTexture, maskTexture);
	}

	public void removeBuilding(PoliticBuilding building, bool isSilent = false) {
		if (null == building) {
			return;
		}
		// Does nothing for a building that is not on the grid, so removing the same building twice
		// has no further effect.
		if (!building.IsOnGrid) {
			return;
		}
		
		Rect gridRect = building.GridRect;
		building.IsOnGrid = false;
		
		// Cells are cleared over the building's GridRect. The lawn mesh takes the same rect
		// shifted into lawn coordinates, and lawn cells are cleared even for buildings without
		// lawn.
		mainGrid_.fill(null, gridRect);

		Rect lawnGridRect = getGridRectToLawnGridRect(gridRect);
		lawnGridMesh_.fillGrid((int)lawnGridRect.x, (int)lawnGridRect.y, (int)lawnGridRect.width, (int)lawnGridRect.height, false);

		isMapDirty_ = true;
		
		if (!isSilent) {
			dispatchMapChangeEvent(false);
		}
	}

	private void putBuildingBase(Vector2 gridPos, PoliticBuilding building, bool isSilent) {
		Vector2 gridSize = building.GridSize;

		// Lifting the building from its previous cells is not silent. A map change dispatches here
		// whenever the building was already on the grid, whatever isSilent says.
		removeBuilding(building, false);

		building.GridPos = gridPos;
		building.IsOnGrid = true;
		// No bounds or overlap test happens at this level. putBuilding calls canPutBuilding first
		// for regular buildings, and putObstacle calls nothing.
		mainGrid_.fill(building, (int)gridPos.x, (int)gridPos.y, (int)gridSize.x, (int)gridSize.y);
		building.updateModelPosition();

		if (building.HasLawn) {				
			Rect gridRect = getGridRectToLawnGridRect(new Rect(gridPos.x, gridPos.y, gridSize.x, gridSize.y));
			lawnGridMesh_.fillGrid((int)gridRect.x, (int)gridRect.y, (int)gridRect.width, (int)gridRect.height, true);
		}

		isMapDirty_ = true;

		if (!isSilent) {
			dispatchMapChangeEvent(false);
		}
	}

	private Rect getGridRectToLawnGridRect(Rect gridRect) {
		// Converts main-grid coordinates into the lawn mesh's grid by subtracting the lawn area's
		// origin. With the 48×48 lawn that origin is (0, 0), so coordinates pass through
		// unchanged.
		return new Rect(gridRect.x - lawnGridRect_.x, gridRect.y - lawnGridRect_.y, gridRect.width, gridRect.height);
	}

	public void putBuilding(Vector2 gridPos, PoliticBuilding building, bool isSilent = true) {
		// 配置できる場所かどうか.
		if (!building.IsCategoryObstacle && !building.IsCategoryExObstacle && !building.IsCategorySignboard) {
			Vector2 buildingGridSize = building.GridSize;
			if (!mainGrid_.canPutBuilding(gridPos, building)){
				var exception = new UnityException(StringUtil.format("can't put building. pos:{0}, size:{1}, bldgId:{2}", gridPos, buildingGridSize, building.BuildingGradeId));
				throw exception;
			}
		}

		putBuildingBase(gridPos, building, isSilent);

		//図鑑完成バルーンをアクティブにする処理
		//マス目に土地が残る仕様によりバルーンが表示されないバグに対するパッチ的で強引な処理
		if(building.OptionRoot.Balloon.Instance != null)
		{
			DamageParameter.ElementTypes types = building.ElementTypes;
			// The balloon is reactivated when the building has a mini-ranking element type or a
			// first element type other than None.
			if( building.MiniRankingElementType != DamageParameter.ElementTypes.None || types[0] != DamageParameter.ElementTypes.None )
			{
				building.OptionRoot.Balloon.Instance.gameObject.SetActive( true );//強引
			}
		}
	}
	
	public IList<PoliticBuilding> getBuildingList()
	{
		// Rows are scanned top to bottom, so buildings come out in the order of their first cell
		// (lowest y, then lowest x). The further cells of a multi-cell building find it already in
		// the list by a linear search.
		var buildingList = new List<PoliticBuilding>();
		
		
		for (int y = 0; y < mainGrid_.CellNumY; y++) {
			for (int x = 0; x < mainGrid_.CellNumX; x++) {
				var building = mainGrid_.get(new Vector2(x, y));
				if (building != null) {
					bool canAdd = true;// 追加してよいか
					foreach( PoliticBuilding b in buildingList )
					{
						if( b == building )
						{
							canAdd = false;
						}
					}
					if( canAdd )
					{
						buildingList.Add(building);
					}
				}
			}
		}
		
		return buildingList;
	}

	public void putObstacle(Vector2 gridPos, PoliticBuilding building, bool isSilent) {
		// Works like putBuilding without the placement test and without the balloon step. Here
		// isSilent has no default.
		putBuildingBase(gridPos, building, isSilent);
	}

	public void playZocMesh() {
		zocMesh_.play(zocMeshChangeFadeTime_g, zocMeshChangeWaitTime_g, 1.0f);
	}

	public void dispatchMapChangeEvent(bool isForceDispatch) {
		if (!isMapDirty_ && !isForceDispatch) {
			return;
		}

		MapChangeHandler();
		
		isMapDirty_ = false;
	}

	public void dispatchSortiedEvent() {
		SortiedHandler();
	}

	public void onMapChange() {
		
		// Empty positions of the main grid are recalculated first, then the ZOC and passing grids
		// are rebuilt from the main grid.
		mainGrid_.calcEmptyPoses();
		zocGrid_.update(mainGrid_);
		passingGrid_.update(mainGrid_);
	}

	public void onSortied() {
	}

	public void resize(int w, int h) {
		// Requests larger than 48×48 are ignored, since every grid's array was allocated at that
		// size in Awake.
		if (mainCellNumXMax_g < w || mainCellNumYMax_g < h) {
			return;
		}

		// The field origin moves h cells toward −z; for h = 48 that is about −4344.94. The
		// render-priority offset is then added.
		position_ = new Vector3(0.0f, 0.0f, -h * mainGrid_.CellSize);
		// 盤面の位置変更（一時的）
		map_.transform.localPosition = new Vector3(1810.3906f, 0f, -1810.3906f);

		position_ += PoliticUtil.getRenderPriorityUpper(-2000f);
		transform.position = position_;

		mainGrid_.resize(w, h);

		zocGrid_.resize(mainGrid_.CellNumX, mainGrid_.CellNumY);
		// The passing grid follows at three times the main size: 48 becomes 144.
		passingGrid_.resize((int)( mainGrid_.CellNumX * main2passingCellSize_g ), ( int )( mainGrid_.CellNumY * main2passingCellSize_g ));

		// The town area is centered: (48 − 40) / 2 = 4 gives TownGridRect (4, 4, 40, 40). The lawn
		// offset is (48 − 48) / 2 = 0, so the lawn covers the whole main grid.
		int townCellOffsetX = (mainGrid_.CellNumX - townCellNumXMax_g ) / 2;
		int townCellOffsetY = (mainGrid_.CellNumY - townCellNumYMax_g ) / 2;

		mainGrid_.TownGridRect = new Rect(townCellOffsetX, townCellOffsetY, townCellNumXMax_g, townCellNumYMax_g);

		Rect ir = mainGrid_.TownGridRect;
		var b = new Rect((mainGrid_.CellNumX - lawnCellNumXMax_g) / 2, (mainGrid_.CellNumY - lawnCellNumYMax_g ) / 2, lawnCellNumXMax_g, lawnCellNumYMax_g );
		lawnGridMesh_.transform.localPosition = gridMeshPosition_g + new Vector3(b.x * mainGrid_.CellSize, 0, b.y * mainGrid_.CellSize);
		lawnGridMesh_.setup((int)b.width, (int)b.height, mainCellSize_g);
		lawnGridRect_ = b;

		// The ZOC mesh sits at the base mesh offset plus −0.1 times the map camera's direction.
		Vector3 dir = map_.MapCamera.getDirection() * -0.1f;
		zocMesh_.transform.localPosition = dir + gridMeshPosition_g;
		zocMesh_.setup(mainGrid_.CellNumX, mainGrid_.CellNumY, mainCellSize_g);

		// With the 4-cell town offset, this comes to about (362.08, 0, −362.08).
		stageBackgroundPosition_ = new Vector3(
			ir.x * mainGrid_.CellSize,
			0,
			-ir.y * mainGrid_.CellSize
		);

		// Forced, so the derived grids are rebuilt even if nothing was marked dirty.
		dispatchMapChangeEvent(true);
	}

	public void clear() {
		// Every cell of a multi-cell building is visited, but only the first call removes it.
		// Later calls see IsOnGrid false and return.
		mainGrid_.each((b, x, y) => {
			if (null != b) {
				this.removeBuilding(b, true);
			}
		});

		if (zocGrid_ != null) {
			zocGrid_.clear();
		}

		if (null != zocMesh_) {
			zocMesh_.clear();
		}
	}

	public bool isInside(Rect gridRect, Vector2 gridPos) {
		Rect gRect = new Rect(gridPos.x, gridPos.y, 1.0f, 1.0f);
		return PoliticUtil.isInside2D(gridRect, gRect);
	}

	public PoliticBuildingGrid MainGrid { get { return mainGrid_; } }
	public PoliticZocGrid ZocGrid { get { return zocGrid_; } }
	public PoliticPassingGrid PassingGrid { get { return passingGrid_; } }
	public PoliticZocGridMesh ZocMesh { get { return zocMesh_; } }
	public PoliticStageBackground StageBackground { get { return stageBackground_; } }

	public Color getMonsterAmbientColor(int x, int y, int w, int h) {
		// The ambient value becomes a grey with r = g = b, and alpha stays 1 from Color.white.
		// This version measures against passing-grid dimensions, while the building version uses
		// main-grid dimensions.
		float v = stageBackground_.getAmbientColor(x, y, w , h, PassingGrid.CellNumX, PassingGrid.CellNumY);
		Color rt = Color.white;
		rt.r = rt.g = rt.b = v;
		return rt;
	}

	public Color getBuildingAmbientColor(int x, int y, int w, int h) {
		float v = stageBackground_.getAmbientColor(x, y, w , h, MainGrid.CellNumX, MainGrid.CellNumY);
		Color rt = Color.white;
		rt.r = rt.g = rt.b = v;
		return rt;
	}

	public PoliticGridMesh LawnGridMesh { get { return lawnGridMesh_; } }

	public Vector3 StageBackgroundPosition { get { return stageBackgroundPosition_; } }
}
