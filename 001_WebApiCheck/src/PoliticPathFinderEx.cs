//-----------------------------------------------------------
//!!!!!DON'T DELETE THIS COMMENTS!!!!!
//「政」モード用のA*アルゴリズム実装
//NPCや国家ソルジャーの移動時に経路を計算する
//-----------------------------------------------------------
using UnityEngine;
using Algorithms;
using System.Collections.Generic;

//ジャンプ対応版
public class PoliticPathFinderEx : PoliticPathFinderBase {
	/// <summary>
	/// The grid is a flat array of width_ * height_ cells; cell (x, y) is at index x + y * width_.
	/// </summary>
	const int width_ = 64;  //x size.
	const int height_ = 64; //y size.
	/// <summary>
	/// Cost per cell: 1 means passable and a larger value is the cost of breaking a wall, at most
	/// 255. process builds it once and reuses it until clear sets it to null.
	/// </summary>
	byte[] grid_;		//A*のグリッド情報。costが入っている(1が通行可 １以上は建造物なのでコストが入っている。（壁の場合は破壊するのにかかるコストの処理がある）
	/// <summary>
	/// Costs as built from mainGrid_. updateWallHp scales its result from these values, so they
	/// stay unchanged while grid_ is edited.
	/// </summary>
	byte[] originalGrid_;	//元のグリッド情報。use only to copy grid_
						//以上のグリッドの値はmodeMarginに使用される。
	PathFinderFastEx pathFinder_;
	PoliticBuildingGrid mainGrid_;
	float heuristicEstimate_;
	
	//input info
	Vector3 start_;
	Vector3 goal_;
	bool isFlying_;
	bool isStraightPath_;
	bool isPunishChangeDirection_;
	
	List<Vector3> path_;
	/// <summary>
	/// Walls crossed by the last path, in order from start to goal; a wall is added once for every
	/// path cell that holds it.
	/// </summary>
	List<PoliticBuilding> passWalls_;
	/// <summary>
	/// Non-wall buildings the last path passes through, each with the cells and world points where
	/// the path enters and leaves them.
	/// </summary>
	List<PpfFacilityInfo> passFacilities_;

	//スナイプモード
	byte[] backupGrid_;				//施設を予約するためのバックアップ
	bool isSniping_;				//視界に施設を見つけている状態か
	Vector3 snipePoint_;			//視界の中心
	float snipeRange_;				//視界の半身

	public PoliticPathFinderEx() {
		state_ = ProgressState.Free;
		punishChangeDirection_ = false;
		heuristicEstimate_ = 4f;
		
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		mainGrid_ = map.Field.MainGrid;
		
		path_ = new List<Vector3>();
		passWalls_ = new List<PoliticBuilding>();
		passFacilities_ = new List<PpfFacilityInfo>();

		unregisterSnipeParameter();
	}

	/// <summary>
	/// Accepted only in the Free state. It moves to Registered and clears the previous results and
	/// any snipe setting, so registerSnipeParameter must be called after this.
	/// </summary>
	public override bool register(Vector3 start, Vector3 goal, bool isFlying, bool isStraightPath, bool isPunishChangeDirection, float heuristicEstimate) {
		if (state_ != ProgressState.Free) {
			return false;
		}
		state_ = ProgressState.Registered;

		start_ = start;
		goal_ = goal;
		isFlying_ = isFlying;
		isStraightPath_ = isStraightPath;
		isPunishChangeDirection_ = isPunishChangeDirection;
		heuristicEstimate_ = heuristicEstimate;
		path_.Clear();
		passWalls_.Clear();
		passFacilities_.Clear();

		unregisterSnipeParameter();

		return true;
	}

	//スナイプ判定しない
	public override bool unregisterSnipeParameter() {
		isSniping_ = false;
		return false;
	}

	//スナイプ判定する
	public override bool registerSnipeParameter(Vector3 point, float range) {
		isSniping_ = true;
		snipePoint_ = point;
		// Shifts the centre by the inverse of posOffset in process, so it can be compared with
		// cell positions that do not have that offset added.
		snipePoint_.x -= 45.259766f;
		snipePoint_.z -= -45.259766f;
		snipeRange_ = range;
		return true;
	}

	/// <summary>
	/// Runs the whole search in one call and ends in Completed; the getters return null before
	/// that, and a second call without a new register returns false.
	/// </summary>
	public override bool process() {
		if (state_ != ProgressState.Registered && state_ != ProgressState.Finding) {
			return false;
		}
		state_ = ProgressState.Finding;
		
		//make map
		if (grid_ == null)		//グリッド情報がないときは作成する
		{
			grid_ = new byte[width_ * height_];
			if (originalGrid_ == null) {
				originalGrid_ = new byte[width_ * height_];
			}
			if (backupGrid_ == null) {
				backupGrid_ = new byte[width_ * height_];
			}

			//パスファインダーを再作成するならクリアする
			for (int j = 0; j < mainGrid_.CellNumY; ++j) {
				for (int i = 0; i < mainGrid_.CellNumX; ++i) {
					PoliticBuilding building = mainGrid_.get(i, j);
					if (building == null || building.IsDead) {
						// Both arrays get the same value, so grid_ starts as a copy of the base
						// costs.
						grid_ [i + j * width_] = originalGrid_ [i + j * width_] = 1;
					} else if (building.IsCategoryWall) {
						float cost = building.breakCost_;
						//Rはするが表面的なところしたとって処理しない。
						int jointNum = building.Joint.JointCount;
						if (jointNum > 2) {
							cost *= wallCostRate;
						}
		
						// Costs above 255 are held at 255.
						grid_ [i + j * width_] = originalGrid_ [i + j * width_] = (byte)Mathf.Min(cost, 255f);
					} else {//modeMarginにする。もう一回処理するようになってる
						grid_ [i + j * width_] = originalGrid_ [i + j * width_] = 1;
					}
				}
			}
			// Set to null so the A* finder is built again over the new grid_; SearchLimit takes
			// searchCount_ only at that point.
			pathFinder_ = null;
		}
		if (pathFinder_ == null) {
			pathFinder_ = new PathFinderFastEx(grid_, width_, height_);
			pathFinder_.Diagonals = true;
			pathFinder_.HeavyDiagonals = false;
			pathFinder_.Formula = HeuristicFormula.Manhattan;
			pathFinder_.SearchLimit = searchCount_;	//探索回数
			pathFinder_.TieBreaker = false;
		}
		// The estimate and direction penalty can differ per request, so they are set on every
		// call.
		pathFinder_.HeuristicEstimate = heuristicEstimate_;
		pathFinder_.PunishChangeDirection = isPunishChangeDirection_;
		
		Vector2 posOnGrid = mainGrid_.getWorldToGridPosition(start_);	//始点	始点は必ず設定する必要がある。
		// A negative start coordinate becomes 0 before it is truncated to int; the goal is only
		// truncated.
		Point start = new Point((int)(Mathf.Clamp(posOnGrid.x, 0, posOnGrid.x)), (int)(Mathf.Clamp(posOnGrid.y, 0, posOnGrid.y)));
		Vector2 targetOnGrid = mainGrid_.getWorldToGridPosition(goal_);	  //終点
		Point goal = new Point((int)targetOnGrid.x, (int)targetOnGrid.y);
		
		//---要塞入場予約---//
		PpfFacilityInfo temporaryEnter = null;
		
		//経路探索
		PathFinderNode[] pathTmp = null;
		// Number of valid entries in pathTmp, set by FindPath or makeStraightPath; the array can
		// be longer than the route.
		int length = 0;
		// Flying units and straight-path requests skip A* and always get the straight line below.
		if (!isFlying_ && !isStraightPath_) {
			//スナイプを行う場合
			if (isSniping_) {
				//grid_ の状態を退避しておく
				System.Array.Copy(grid_, backupGrid_, grid_.Length);

				//視界内の建造物マスは通行可として扱う
				Vector2 cellPos = Vector2.zero;
				for (int h = 0; h < width_; ++h) {
					for (int i = 0; i < height_; ++i) {
						cellPos.x = h;
						cellPos.y = i;
						Vector3 distCenter = mainGrid_.getGridToWorldPosition(cellPos) - snipePoint_;
						distCenter.y = 0f;
						float dist = distCenter.magnitude;

						// A cell counts as in view when its distance from the shifted centre plus
						// 45.259766 is within snipeRange_, e.g. range 100 and distance 50 give
						// 95.26, so a building cell there becomes passable for this search only.
						if (dist + 45.259766f <= snipeRange_ && grid_[h + i * width_] > 1) {
							grid_[h + i * width_] = 1;
						}
					}
				}
			}
			pathTmp = pathFinder_.FindPath(start, goal, ref length);		// We can find the path tile by tile by looping reading each output

			//grid_ の状態を戻しておく
			if (isSniping_) {
				// Restores the saved costs so the snipe relaxation does not carry over to later
				// searches on the cached grid.
				System.Array.Copy(backupGrid_, grid_, grid_.Length);
			}
		}
		// Also reached when FindPath returns null.
		if (pathTmp == null) {//上の処理で探索できていない場合は直線経路
			pathTmp = makeStraightPath(start, goal, ref length);
		}
		
		//経路から必要なデータを作成する
		Vector3 posOffset = new Vector3(45.259766f, 0f, -45.259766f);
		Vector3 wPos = Vector3.zero;
		Vector3 beforePos = start_;
		//石の座標
		Vector2 gridPos = Vector2.zero;
		Vector2 beforeGridPos = posOnGrid;
		bool isFirst = true;

		// Reads the first length entries from the last one down, so path_ runs from the start end
		// to the goal; makeStraightPath stores the goal first to match.
		for (int i = length; i > 0; i--)		// grid_i will contain route, type of Pathfinder returned address
		{		  
			int gx = pathTmp[i - 1].X;  // You can check for errors if there were no route found, or add your own stuff.
			int gz = pathTmp[i - 1].Y;
			//書かれていないが、finderに渡した段階で0渡すことになっている
			gridPos.x = gx;//今の座標
			gridPos.y = gz;
			wPos = mainGrid_.getGridToWorldPosition(gridPos) + posOffset; //回転対応版
			path_.Add(wPos);
			
			//非空中ならuseFacilityListが作成される
			//NpcMosterのとSoldierのは異なるので、実際は予約エラーが起こっていた
			if (!isFlying_) {
				PoliticBuilding building = mainGrid_.get(gx, gz);
				if (building != null && building.IsDead == false) {
					if (building.IsCategoryWall) {
						// Stepping onto a wall closes any open facility visit, with its exit point
						// halfway between the previous and current path points.
						if (temporaryEnter != null) {
							temporaryEnter.exitGrid = beforeGridPos;
							temporaryEnter.exitPosition = (wPos + beforePos)/2f;
							passFacilities_.Add(temporaryEnter);

							temporaryEnter = null;
						}

						// 壁
						passWalls_.Add(building);
					} else {
						if (building.IsDead == false) {
							// マップ継ぎ目チェック
							if (temporaryEnter != null && temporaryEnter.building != building) {
								temporaryEnter.exitGrid = beforeGridPos;
								temporaryEnter.exitPosition = (wPos + beforePos)/2f;
								passFacilities_.Add(temporaryEnter);
								
								temporaryEnter = null;
							}
							// A visit opens on the first cell of a building. Its entry point is
							// start_ on the first path cell and otherwise the midpoint from the
							// previous point, e.g. (10,0,0) and (14,0,0) give (12,0,0).
							if (temporaryEnter == null) {
								// 施設侵入
								temporaryEnter = new PpfFacilityInfo();
								temporaryEnter.entryGrid = gridPos;
								temporaryEnter.exitGrid = gridPos;
								if (isFirst) {
									temporaryEnter.entryPosition = start_;
								}
								else {
									temporaryEnter.entryPosition = (wPos + beforePos)/2f;
								}
								temporaryEnter.exitPosition = wPos;
								temporaryEnter.building = building;
								temporaryEnter.rect = building.WorldNoPassRectXZ;
							}
						}
					}
				}
				else{
					// An empty or dead cell ends the open visit.
					if (temporaryEnter != null) {
						temporaryEnter.exitGrid = beforeGridPos;
						temporaryEnter.exitPosition = (wPos + beforePos)/2f;
						passFacilities_.Add(temporaryEnter);
						
						temporaryEnter = null;
					}
				}
				// 情報更新
				beforeGridPos = gridPos;
				// The previous cell and point are tracked only for ground units, since only they
				// build facility records.
				beforePos = wPos;
			}

			isFirst = false;
			
		}
		
		//---要塞入場予約---//
		if (temporaryEnter != null) {
			// 要塞脱出判定
			temporaryEnter.exitGrid = gridPos;
			// A visit still open when the path ends exits at goal_, with the last path cell as its
			// exit cell.
			temporaryEnter.exitPosition = goal_;
			passFacilities_.Add(temporaryEnter);

			temporaryEnter = null;
		}

		state_ = ProgressState.Completed;
		return true;
	}

	/// <summary>
	/// Does nothing before process has built the grid. Only grid_ changes, so a rebuild after clear
	/// takes the wall's cost from mainGrid_ again.
	/// </summary>
	public override void removeWall(PoliticBuilding wall) {
		if (grid_ == null) {
			return;
		}
		Vector2 gridPos = mainGrid_.getWorldToGridPosition(wall.Position);
		grid_ [(int)gridPos.x + (int)gridPos.y * width_] = 1;	//入場可とする

	}
	
	public override void updateWallHp(PoliticBuilding wall) {
		if (grid_ == null) {
			return;
		}
		
		Vector2 gridPos = mainGrid_.getWorldToGridPosition(wall.Position);
		int gx = (int)gridPos.x;
		int gy = (int)gridPos.y;
		if (wall.Wall.JumpMagicTerritoryData.isAvailable) {
			//ジャンプは通常探索では行わない
			grid_ [gx + gy * width_] = 1;
		} else {
			// Scales the built cost by the hit points left: base 200 with HpL 50 of MaxHpL 100
			// gives 100, held within 1 to 255, so a wall at 0 hit points costs 1 like open ground.
			int hp = (int)(originalGrid_ [gx + gy * width_] * wall.HpL / wall.MaxHpL);
			grid_ [gx + gy * width_] = (byte)Mathf.Min(Mathf.Max(hp, 1), 255);	//１以上を保証する
		}
	}
	
	/// <summary>
	/// Makes the next process rebuild both grids and the A* finder from mainGrid_.
	/// </summary>
	public override void clear() {
		grid_ = null;		
	}

	/// <summary>
	/// Returns to Free so the next register is accepted.
	/// </summary>
	public override void release() {
		state_ = ProgressState.Free;
	}

	public override List<Vector3> getPath() {
		if (state_ != ProgressState.Completed) {
			return null;
		}
		
		return path_;
	}
	
	public override List<PoliticBuilding> getPassWalls() {
		if (state_ != ProgressState.Completed) {
			return null;
		}
		return passWalls_;
	}
	
	public override List<PpfFacilityInfo> getPassFacilities() {
		if (state_ != ProgressState.Completed) {
			return null;
		}
		return passFacilities_;
	}

	/// <summary>
	/// パスファインダーを使わずに直線の経路を取得する
	/// 回転版
	/// </summary>
	PathFinderNode[] makeStraightPath(Point start, Point goal, ref int length) {
		// Sized for every cell of the grid; length counts the entries actually written.
		PathFinderNode[] pfn = new PathFinderNode[width_ * height_];
		length = 0;
		
		// Bresenham-style line from goal toward start: one cell per step along the longer axis,
		// with err deciding when the other axis steps. Start (0,0) and goal (3,1) give nodes
		// (3,1), (2,1), (1,1), (0,0) and length 4.
		int dx = start.X - goal.X;
		int dy = start.Y - goal.Y;

		int mx = goal.X;
		int my = goal.Y;
		
		int sx = 1;
		if (start.X < goal.X) {
			sx = -1;
			dx = -dx;
		}
		
		int sy = 1;
		if (start.Y < goal.Y) {
			sy = -1;
			dy = -dy;
		}
	 
		float err = 0.0f;
		var node = default(PathFinderNode);
		node.X = mx;
		node.Y = my;
		pfn[length++] = node;
		// The loop ends when the longer axis reaches the start coordinate.
		if (Mathf.Abs(dx) >= Mathf.Abs(dy)) {
			while (mx != start.X) {
				mx += sx;		
				err += dy;
		
				if (err >= dx) {
					err -= dx;
					my += sy;
				}
				
				node.X = mx;
				node.Y = my;
				pfn[length++] = node;
			}
		} else {
			while (my != start.Y) {
				my += sy;
				err += dx;
			
				if (err >= dy) {
					err -= dy;
					mx += sx;
				}
				
				node.X = mx;
				node.Y = my;
				pfn[length++] = node;
			}
		}
		
		return pfn;
	}
}
