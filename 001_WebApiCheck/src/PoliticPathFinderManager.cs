/*
 * Queues path requests in a fixed-size pool and serves them with one shared path finder. request
 * takes a slot and returns its handle, or -1 when the pool is full. update runs up to MaxProcess
 * pending requests per call through the finder's register, optional registerSnipeParameter,
 * process, getters and release, copying results into the request; getPath copies them out later.
 * Completed requests stay readable for a few update calls and are then released. findPath searches
 * at once without the pool, and wall changes go to the finder's cached grid.
 */
using UnityEngine;
using System.Collections.Generic;
using Algorithms;

//!!!!!DON'T DELETE THIS COMMENTS!!!!!
//about how to implement A* Algorithms: http://www.raywenderlich.com/4946/introduction-to-a-pathfinding
public class PoliticPathFinderManager {

	/// <summary>
	/// 経路探索１回あたりの最大取得数
	/// 実験していないが３０フレーム間に１３００回取得するためには経路探索が平均で２フレーム程度かからなければならない事になる
	/// NPC側の判定はnpcManager側でなるべく３０フレームに５００人前後になるように行うが、それでも２フレームかからない事はないと思うのでそれ以上取得するようになった場合は１ごと増やす
	/// </summary>
	const int MaxProcess = 10;
	
	/// <summary>
	/// 経路探索リクエスト
	/// </summary>
	class Request {
		/// <summary>
		/// Set by update once results are copied; from then on update only counts the request down.
		/// </summary>
		public bool isCompleted;
		
		public Vector3 start;
		public Vector3 goal;

		public List<Vector3> path;
		public List<PoliticBuilding> passWalls;
		public List<PpfFacilityInfo> passFacilities;
		public bool isFlying;
		public bool isStraightPath;
		public bool isPunishChangeDirection;
		public float heuristicEstimate;
		/// <summary>
		/// Number of further update calls a completed request survives; register sets it to 3.
		/// </summary>
		public int dieCounter;

		//スナイプモード
		public bool isSniping_;							//スナイプ判定を行うか
		public Vector3 snipePoint_;						//視界の中心
		public float snipeRange_;						//視線方向へのスナイプ判定距離

		public Request() {
			this.isCompleted = false;
			this.path = new List<Vector3>();
			this.passWalls = new List<PoliticBuilding>();
			this.passFacilities = new List<PpfFacilityInfo>();
		}

		/// <summary>
		/// Clears results and the snipe setting, so a reused slot carries no data from an earlier
		/// request.
		/// </summary>
		public void register(Vector3 start, Vector3 goal, bool isFlying, bool isStraightPath, bool isPunishChangeDirection, float heuristicEstimate)  {
			this.start = start;
			this.goal = goal;
			this.isFlying = isFlying;
			this.isStraightPath = isStraightPath;
			this.isPunishChangeDirection = isPunishChangeDirection;
			this.heuristicEstimate = heuristicEstimate;
			this.path.Clear();
			this.passWalls.Clear();
			this.passFacilities.Clear();
			this.isCompleted = false;

			this.dieCounter = 3;

			this.unregisterSnipeParameter();
		}

		/// <summary>
		/// スナイプ判定なしにする（探索をリセットする際に呼び出す）
		/// </summary>
		void unregisterSnipeParameter() {
			isSniping_ = false;
		}

		/// <summary>
		/// スナイプ判定を行うようになる
		/// </summary>
		public void registerSnipeParameter(Vector3 point, float range) {
			// Stored as given; the path finder applies its own offset when the search runs.
			this.isSniping_ = true;
			this.snipePoint_ = point;
			this.snipeRange_ = range;
		}
	}

	/// <summary>
	/// Request専用のPool
	/// </summary>
	class RequestPool : HolderPool<Request> {
		/// <summary>
		/// Indexes slots by position rather than by handle, so update can walk every slot.
		/// </summary>
		public Holder this[int index] {
			get {
				return this.holders_[index];
			}
		}
		public RequestPool(int count) : base(count) {}
	}

	PoliticPathFinderManager.RequestPool requestPool_;
	PoliticPathFinderBase pathFinder_;
	
	/// <summary>
	/// pathFinderType 0 gives PoliticPathFinder with a 2D grid; any other value gives
	/// PoliticPathFinderEx with a flat grid.
	/// </summary>
	public PoliticPathFinderManager(int count, int pathFinderType) {
		requestPool_ = new PoliticPathFinderManager.RequestPool(count);
		if (pathFinderType == 0) {
			pathFinder_ = new PoliticPathFinder();	
		} else {
			pathFinder_ = new PoliticPathFinderEx();
		}
	}

	/// <summary>
	/// 登録されたリストの登録しきれていない経路探索を行う
	/// </summary>
	public void update() {
		int counter = 0;
		int length = requestPool_.Length;
		for (int i = 0; i < length; ++i) {
			// A handle of -1 marks an unused slot.
			if (requestPool_[i].handle == -1) {
				continue;
			}
			
			Request request = requestPool_[i].element;
			if (request.isCompleted == true) {
				//阻害的にdieCounterが0以下の場合のみ解放する
				if (request.dieCounter <= 0) {
					release(requestPool_[i].handle);
				} else {
					request.dieCounter--;
				}
				continue;
			}
			
			// Pathfasterに登録して探索結果を取ってくる
			pathFinder_.register(request.start, request.goal, request.isFlying, request.isStraightPath, request.isPunishChangeDirection, request.heuristicEstimate);
			if (request.isSniping_) {
				pathFinder_.registerSnipeParameter(request.snipePoint_, request.snipeRange_);
			}
			pathFinder_.process();
			
			// Appends onto lists that register cleared.
			request.path.AddRange(pathFinder_.getPath());
			request.passWalls.AddRange(pathFinder_.getPassWalls());
			request.passFacilities.AddRange(pathFinder_.getPassFacilities());
			request.isCompleted = true;
			
			pathFinder_.release();
			
			//一回の処理が重くなるので小刻みにだす
			counter++;
			// Counts only requests searched in this call; skipped and completed slots don't count,
			// and later pending requests wait for the next update.
			if (counter == MaxProcess) {
				break;
			}
		}
	}

	/// <summary>
	/// 即時で経路探索を行う
	/// </summary>
	public void findPath(Vector3 start, Vector3 goal, bool isFlying, bool isStraightPath, bool isPunishChangeDirection, float heuristicEstimate, ref List<Vector3> path, ref List<PoliticBuilding> passWalls, ref List<PpfFacilityInfo> passFacilities) {
		
		// Results are appended to the caller's lists without clearing them first.
		pathFinder_.register(start, goal, isFlying, isStraightPath, isPunishChangeDirection, heuristicEstimate);
		pathFinder_.process();

		path.AddRange(pathFinder_.getPath());
		passWalls.AddRange(pathFinder_.getPassWalls());
		passFacilities.AddRange(pathFinder_.getPassFacilities());

		pathFinder_.release();
	}

	public void findPath(Vector3 start, Vector3 goal, bool isFlying, bool isStraightPath, bool isPunishChangeDirection, float heuristicEstimate, Vector3 point, float range, ref List<Vector3> path, ref List<PoliticBuilding> passWalls, ref List<PpfFacilityInfo> passFacilities) {

		pathFinder_.register(start, goal, isFlying, isStraightPath, isPunishChangeDirection, heuristicEstimate);
		// Must follow register, which resets the snipe setting.
		pathFinder_.registerSnipeParameter(point, range);
		pathFinder_.process();

		path.AddRange(pathFinder_.getPath());
		passWalls.AddRange(pathFinder_.getPassWalls());
		passFacilities.AddRange(pathFinder_.getPassFacilities());

		pathFinder_.release();
	}

	/// <summary>
	/// Drops every pending and completed request along with the finder's grid.
	/// </summary>
	public void clear() {
		pathFinder_.clear();
		requestPool_.clear();
	}
	//for service
	public void clearGrid() {
		pathFinder_.clear();
	}
	
	/// <summary>
	/// Read only when the finder builds its grid, so a new rate takes effect after clear or
	/// clearGrid.
	/// </summary>
	public float wallCostRate {
		set { 
			pathFinder_.wallCostRate = value;			
		}
	}
	
	/// <summary>
	/// Passed to the A* finder only when it is built with a new grid, likewise after clear or
	/// clearGrid.
	/// </summary>
	public int searchCount {
		set { 
			pathFinder_.searchCount_ = value;
		}
	}
	
	void OnDestroy() {
		
	}	
	
	/// <summary>
	/// リクエストを登録する（ハンドルを返す）
	/// 登録が溢れている場合は-1を返す
	/// </summary>
	public int request(Vector3 start, Vector3 goal, bool isFlying, bool isStraightPath, bool isPunishChangeDirection, float heuristicEstimate) {
		//リクエストを登録する
		int handle = requestPool_.issue();
		if (handle == -1) {
			return -1;
		}
		Request request = requestPool_.getByHandle(handle).element;
		request.register(start, goal, isFlying, isStraightPath, isPunishChangeDirection, heuristicEstimate);
		return handle;
	}

	/// <summary>
	/// スナイプモードの追加判定を行うパラメータを挿入する
	/// </summary>
	public void registerSnipeParameter(int handle, Vector3 point, float range) {
		// Must come after request, whose register resets the snipe setting, and before the update
		// that searches this handle.
		Request request = requestPool_.getByHandle(handle).element;
		request.registerSnipeParameter(point, range);
	}
	
	/// <summary>
	/// パスファインダに壁を削除されたことを伝える
	/// </summary>
	public void removeWall(PoliticBuilding wall) {
		pathFinder_.removeWall(wall);
	}
	
	public void updateWallHp(PoliticBuilding wall) {
		pathFinder_.updateWallHp(wall);
	}
	
	/// <summary>
	/// 登録を解除する
	/// </summary>
	public bool release(int handle) {
		return requestPool_.release(handle);
	}
	
	public bool getPath(int handle, ref List<Vector3> path, ref List<PoliticBuilding> passWalls, ref List<PpfFacilityInfo> passFacilities) {
		// The caller's lists are cleared first, so on false they are empty; a request not yet
		// searched has an empty path and also gives false.
		StructPool<Request>.Holder holder = requestPool_.getByHandle(handle);
		//リストを初期化しておく
		path.Clear();
		passWalls.Clear();
		passFacilities.Clear();
		//ハンドルがエラー、もしくは経路がない場合はfalse
		if (holder == null || holder.element.path.Count == 0) {
			return false;
		}
		path.AddRange(holder.element.path);
		passWalls.AddRange(holder.element.passWalls);
		passFacilities.AddRange(holder.element.passFacilities);
		return true;
	}

	public bool isValidHandle(int handle) {
		if (requestPool_.getByHandle(handle) == null) {
			return false;
		}
		return true;
	}
}
