/*
 * Runs one prisoner character on the map with two state machines: fsm_ holds the phase (hidden in
 * the prison, escape stages, moving), and fsmSub_ runs the movement steps while fsm_ is in
 * stateMoveToTarget_. createInstance attaches the component and records the prison, setup loads
 * speed, model, scale and height from the monster table and hides the prisoner, and
 * commandStartEscape puts it at the prison and starts escaping. Each escape stage sets
 * walkingTarget_.pos_ and nextStateForGoal_ before entering the move state, and the goal sub-state
 * returns to nextStateForGoal_. The movement sub-states share path_, passWalls_ and
 * passFacilities_ and use them up from the front.
 */
using UnityEngine;

using System.Collections.Generic;
using System;
using System.Linq;

/** 囚人  */
public class PoliticPrisoner : PoliticCharacter
{
	/** インスタンスを作った時に付ける番号 */
	private static int instanceCounter_g = 0;


	/**
	 * コンストラクタ
	 */
	public PoliticPrisoner()
	{
	}	
	
	/** ランダム生成器 */
	public static Xorshift Random
	{
		// Because this member is named Random, every Random.Range call inside this class uses this
		// Xorshift and not UnityEngine.Random. The generator is read from the map on each access.
		get { return PoliticMap.Instance.RandomForEffect; }
	}



	/**
	 * Awake
	 */
	void Awake()
	{
		init();

		// Each state delegate is created once here and reused by every transition. Only
		// stateMoveToTarget_goal is built later, when the walking state reaches the target.
		stateEmpty_ = new FSMBase.State(stateEmpty);
		stateInHouse_ = new FSMBase.State(stateInHouse);
		stateMoveToTarget_ = new FSMBase.State(stateMoveToTarget);
		stateEscape1_ = new FSMBase.State(stateEscape1);
		stateEscape2_ = new FSMBase.State(stateEscape2);
		stateEscapeEnd_ = new FSMBase.State(stateEscapeEnd);
		
		stateMoveToTarget_getPath_ = new FSMBase.State(stateMoveToTarget_getPath);
		stateMoveToTarget_walking_ = new FSMBase.State(stateMoveToTarget_walking);
		stateMoveToTarget_JumpingOverWall_ = new FSMBase.State(stateMoveToTarget_JumpingOverWall);
		stateMoveToTarget_avoidingObstacle_ = new FSMBase.State(stateMoveToTarget_avoidingObstacle);


		// setup calls emotionalSign_.setup and decoration_.clear, so these objects must exist
		// before setup runs.
		emotionalSign_ = new PoliticEmotionalSign(this);
		decoration_ = new PoliticDecoration();

		// The lists start empty rather than null because getPath fills them by ref and the walking
		// states read Count and [0] without null checks.
		path_ = new List<Vector3>();
		passWalls_ = new List<PoliticBuilding>();
		passFacilities_ = new List<PpfFacilityInfo>();	
		// empty_g has a null building, so walkingTarget_.building_ stays null until something
		// assigns it; the escape states write only pos_.
		walkingTarget_ = WalkingTarget.empty_g;
	}
	
	
	/** スペシャル */
	private enum Special
	{
		None = 0,

		/// <summary>
		/// Each value is a separate bit so abilities combine with |=, as setup does for Jumper.
		/// </summary>
		WallBreaker = 1 << 0,	//!< [プレイヤー側]壁を破壊できる
		Healer = 1 << 1,		//!< [プレイヤー側]自分以外のプレイヤー側を回復する	
		
		Jumper = 1 << 2,		//!< [プレイヤー側]柵を飛び越えられる
	}

	// ここからメンバ変数 ---------------------------------------------------------------------

	
	/** モンスターのID文字列 */
	private string monsterId_ = string.Empty;
	/** エモーショナルサイン */
	private PoliticEmotionalSign emotionalSign_ = null;
	/** 囚人がいる刑務所 */
	private PoliticBuilding prison_ = null;
	/** デコレーション */
	private PoliticDecoration decoration_ = null;

	/** スペシャル */
	private Special special_ = Special.None;
	
	/** 移動力のスケール値 */
	private float moveSpeedScale_ = 1f;
	/** デフォルトの移動力 */
	private float defaultMoveSpeed_ = 0f;
	
	/** 歩行の目的地 */
	private struct WalkingTarget
	{
		public PoliticBuilding building_;
		public Vector3 pos_;				//!< 行先座標
		
		/// <summary>
		/// WalkingTarget is a struct held by value in walkingTarget_, so the escape states change
		/// pos_ on the field itself.
		/// </summary>
		public static readonly WalkingTarget empty_g
			= new WalkingTarget
			{
				building_ = null,
				pos_ = Vector3.zero,
			};
	}
	/** 歩行の目的地 */
	private WalkingTarget walkingTarget_;
	/** 目的地までのパス */
	private List<Vector3> path_;

	/** 通過する壁のリスト */
	private List<PoliticBuilding> passWalls_;
	/** 通過する施設のリスト */
	private List<PpfFacilityInfo> passFacilities_;

	/** 状態 */
	private FSMBase.State stateInHouse_;
	private FSMBase.State stateMoveToTarget_;
	private FSMBase.State stateEmpty_;
	private FSMBase.State stateEscape1_;
	private FSMBase.State stateEscape2_;
	private FSMBase.State stateEscapeEnd_;
	/// <summary>
	/// These four are sub-states run through fsmSub_ while fsm_ is in stateMoveToTarget_.
	/// </summary>
	private FSMBase.State stateMoveToTarget_getPath_;
	private FSMBase.State stateMoveToTarget_walking_;
	private FSMBase.State stateMoveToTarget_JumpingOverWall_;
	private FSMBase.State stateMoveToTarget_avoidingObstacle_;

	/** パスの取り直しが必要か */
	private bool isNeedRefreshPath_ = false;

	/** 次の状態 : 行き先に着いた時 */	
	private FSMBase.State nextStateForGoal_ = null;
	
	/** 着地点 */
	private Vector3 landingPoint_;
	/** 着地点までの距離 */
	private float distanceToLandingPoint_ = 0f;
	
	/** ハンドル番号 */
	private int handlePathFinder_ = 0;


	
	/** FSM以外の掃除 */
	public override void clear()
	{
		// Releases this class's own helpers first, then calls the base clear.
		decoration_.stopAll();
		emotionalSign_.free();
		base.clear();
	}




	/** 更新 */
	public override void update()
	{
		base.update();
		
		if( emotionalSign_ != null ){
			// Moves the emotional sign to the current position on each update.
			emotionalSign_.update(Position);
		}
	}


	// モンスター準備 ---------------------------------------------
	
	/** インスタンスをつくる */
	public static PoliticPrisoner createInstance(PoliticBuilding prison)
	{
		// The counter is pre-incremented, so the first object is named PoliticPrisoner1. A new
		// GameObject is active, so AddComponent runs Awake at once and the returned instance
		// already has its states.
		PoliticPrisoner instance = new GameObject(typeof(PoliticPrisoner).Name+(++instanceCounter_g)).AddComponent<PoliticPrisoner>();
		instance.prison_ = prison;
		return instance;
	}

	/** 遭遇戦の準備 */
	public void setup(int id)
	{
		// Every table lookup below uses this fixed monster id.
		string monsterId = "chr2_003_01";
		monsterId_ = monsterId;

		PoliticMap map = PoliticMap.Instance;
		
		//
		// ゲームオブジェクト
		//
		gameObject.SetActive(true);
		// The object is placed at the map's origin. setup later sets only Y, and
		// commandStartEscape moves it to the prison.
		transform.parent = map.gameObject.transform;
		transform.localPosition = Vector3.zero;

		//! 陣営
		side_ = Side.Type.None;
	
		//
		// おおもと
		//
		MonsterTableAccessor tableMonster
			= Singleton<MonsterTableAccessor>.Instance;
	
		//! 移動力
		defaultMoveSpeed_ = tableMonster.getMove_speed(monsterId) * Time.fixedDeltaTime;
		// Speed is a distance per fixed step: the table speed times Time.fixedDeltaTime, times the
		// scale. For example, a table speed of 3 with fixedDeltaTime 0.02 gives 0.06, and times 10
		// gives 0.6 per step.
		moveSpeedScale_ = 10;
		moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
	
		
		//! モデル
		string modelName = tableMonster.getMapImage(monsterId);
		
		// The model is set up with the name of the TextAsset that the asset pool returns for the
		// map image.
		TextAsset ea = map.assetPool_.getLannoria(modelName);
		model_.setup(map.ModelBinder, ea.name);

		model_.AnimationId = 0;
		model_.Layer = PoliticFieldRenderQueue.Caracter;

		//! エモーショナルサイン
		emotionalSign_.setup();

		//! スケール
		DefaultScale = (float)tableMonster.getMapScale(monsterId);
		model_.Scale = Vector3.one* DefaultScale;

		//! エアロハイト
		DefaultAirHeight = (float)tableMonster.getAirHeight(monsterId_);
		// Only the height is meaningful here. X and Z stay 0 until commandStartEscape sets
		// Position.
		Position = new Vector3(0,DefaultAirHeight,0);

		//! マップで移動できる範囲
		range_ = tableMonster.getMoveAir(monsterId) ? PoliticRange.All : PoliticRange.Field;

		
		//! 各種デコレーション
		decoration_.clear();
		decoration_.addSound(PoliticDecoration.Purpose.Build, "nt_map_018"); //「んぱっ！」 施設を建築した時の効果音
		decoration_.addParticle(PoliticDecoration.Purpose.Build, "eff_particle_0029.bin"); //施設を建築した時の豪勢なきらめきポリエフェクト
		decoration_.addParticle(PoliticDecoration.Purpose.Die, "eff_particle_0015.bin"); //残滓が消えていく時のポリエフェクト
	
		//! 囚人の特殊能力：
		special_ = Special.None;
		if( side_ == Side.Type.Defense ) special_ |= Special.Jumper;//壁を飛び越えられる
		
		//
		// FSMにコマンド
		//
		fsm_.transition(stateInHouse_);
	}
	
	/** 影の有無(セットすると影IDがセットされる) */
	public bool IsRenderShadow
	{
		set{
			// This property can only be set. True looks up the shadow type and size in the table,
			// picks a shadow type that fits that width, and scales it to the size. False sets the
			// id to -1 and the scale to 0.
			if( value )
			{
				MonsterTableAccessor tableMonster = Singleton<MonsterTableAccessor>.Instance;
	
				int typeId = PoliticModelState.getShadowTypeId( tableMonster.getShadowType(monsterId_) );
				int size = tableMonster.getShadowSize(monsterId_);
				PoliticModelState.ShadowType st = PoliticModelState.getShadowTypeByWidth(typeId, size);
				
				model_.ShadowId = st.id_;
				model_.ShadowScale = st.getScaleTo(size);
	
			}else{
				model_.ShadowId = -1;
				model_.ShadowScale = 0f;
			}
		}
	}

	/** 壁を飛び越えられるか */
	public override bool isJumpable(PoliticBuilding wall)
	{
		// Every wall counts as jumpable, so the walking state jumps whenever the next path node's
		// cell holds the first wall in passWalls_.
		return true;
	}


	/** 基本的には牢屋にいる */
	private int stateInHouse(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				// In the prison the prisoner is hidden: the sub machine is parked in stateEmpty_,
				// the timeline is cleared, and the model and shadow are turned off.
				fsmSub_.transition(stateEmpty_);
				setAnimation(standPtns_g);

				tl_.clear();

				IsRenderShadow = false;
				model_.IsRender = false;
				model_.IsActive = false;
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				// Because visibility is restored on EXIT, any transition out of this state, such
				// as commandStartEscape, shows the prisoner again.
				IsRenderShadow = true;
				model_.IsRender = true;
				model_.IsActive = true;
				break;
				
		}

		return 0;
	}

	/** 脱走 */
	public void commandStartEscape()
	{
		// Position is set before the transition, so the in-house EXIT shows the model already at
		// the prison, and stateEscape1 spreads out from there.
		Position = prison_.Position;
	
		fsm_.transition(stateEscape1_);
	}

	/** 戦闘終了の通知 */
	public override void notifyEndOfBattle()
	{
	}

	/// <summary>
	/// First escape stage. It waits a random 0 to 0.5 s, then walks at 5 times the default speed to
	/// a random spot around the prison and goes to stateEscape2 on arrival.
	/// </summary>
	private int stateEscape1(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				setAnimation(standPtns_g);
			
				tl_.clear();
				tl_.delay(PoliticUtil.sec2FFrame( Random.Range( 0f, .5f ) ));
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				tl_.step();
				// The timeline is empty once the delay has been stepped through; only then does
				// the walk start.
				if( tl_.IsEmpty )
				{
					moveSpeedScale_ = 5f;
					moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
					walkingTarget_.pos_ = getSpreadPosition(prison_);
					// nextStateForGoal_ must be set before entering stateMoveToTarget_, because
					// the goal sub-state moves fsm_ to it on arrival.
					nextStateForGoal_ = stateEscape2_;
					fsm_.transition(stateMoveToTarget_);
				}
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}

		return 0;
	}

	/** 拡散した場所を出す */
	private Vector3 getSpreadPosition(PoliticBuilding building)
	{
		// The offset is 10% to 40% of the rect's width on X and of its height on Z. For example, a
		// 100 by 60 rect gives an X offset between 10 and 40 and a Z offset between 6 and 24, each
		// possibly made negative.
		Rect r = building.WorldRectXZ;
		float sr = r.width * 0.1f;
		float lr = r.width * 0.4f;
		float ud = r.height * 0.1f;
		float ld = r.height * 0.4f;

		float rangeLeftRight = Random.Range( sr, lr );
		float rangeUpDown = Random.Range( ud, ld );
		
		if( Random.Range( 0, 1 ) == 0 ) rangeLeftRight *= -1f;
		if( Random.Range( 0, 1 ) == 0 ) rangeUpDown *= -1f;
		
		// No Y offset is added, so the target has the building's own Y.
		Vector3 pos = building.Position + new Vector3( rangeLeftRight, 0f, rangeUpDown );

		return pos;
	}

	/** 脱走２ */
	private int stateEscape2(int signal)
	{
		// Second escape stage. After a random 0.5 to 2 s pause it picks a corner cell of the main
		// grid and walks there at 10 times speed, then goes to stateEscapeEnd.
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				setAnimation(standPtns_g);
			
				tl_.clear();
				tl_.delay(PoliticUtil.sec2FFrame( Random.Range( .5f, 2f ) ));
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				tl_.step();
				if( tl_.IsEmpty )
				{
					PoliticMap map = PoliticMap.Instance;
					PoliticBuildingGrid grid = map.Field.MainGrid;
					Rect cell;
					
					// The cases give the corner cells (0,0), (last X,0) and (0,last Y); the
					// default case gives (last X,last Y).
					switch( Random.Range( 0, 3 ) )
					{
						case 0:
							cell = grid.getWorldCellRectXZ(new Vector2(0f, 0f));
							break;

						case 1:
							cell = grid.getWorldCellRectXZ(new Vector2(grid.CellNumX - 1, 0f));
							break;

						case 2:
							cell = grid.getWorldCellRectXZ(new Vector2(0f, grid.CellNumY - 1));
							break;

						case 3:
						default:
							cell = grid.getWorldCellRectXZ(new Vector2(grid.CellNumX - 1, grid.CellNumY - 1));
							break;
					}

					moveSpeedScale_ = 10f;
					moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
					// The cell rect is in XZ, so center.y becomes world Z and the target's Y is 0.
					walkingTarget_.pos_ = new Vector3( cell.center.x, 0f, cell.center.y );
					nextStateForGoal_ = stateEscapeEnd_;
					fsm_.transition(stateMoveToTarget_);
				}
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}

		return 0;
	}
	
	/** 脱走終わり */
	private int stateEscapeEnd(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				// The end of the escape hides the prisoner in the same way as stateInHouse, and
				// EXIT shows it again.
				fsmSub_.transition(stateEmpty_);
				setAnimation(standPtns_g);
				tl_.clear();

				IsRenderShadow = false;
				model_.IsRender = false;
				model_.IsActive = false;
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				IsRenderShadow = true;
				model_.IsRender = true;
				model_.IsActive = true;
				break;
		}

		return 0;
	}
	
	// 目的地への歩行 -----------------
	/** 目的地へ歩行する */
	private int stateMoveToTarget(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				// Entering always starts the sub machine at the path request. UPDATE only forwards
				// to the sub machine, and EXIT clears the timeline.
				fsmSub_.transition(stateMoveToTarget_getPath_);
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				fsmSub_.update();
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				tl_.clear();
				break;
		}

		return 0;
	}

	/** 目的地へ向けてパスを取る */
	private void requestPath(Vector3 goal)
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticMonsterManager monsterManager = map.MonsterManager;
		// The previous handle is released before a new request, so at most one request per
		// prisoner is held. The new handle is polled in stateMoveToTarget_getPath.
		monsterManager.LaborPathFinderManager.release(handlePathFinder_);
		bool ignoreDefenseObject = false;	//防衛施設を迂回しない
		
		handlePathFinder_
			= monsterManager.LaborPathFinderManager.request(
				Position,
				goal,
				ignoreDefenseObject,
				false,
				false,
				8f
			);
	}

	/** パスを取る操作を解除する */
	private void cancelPath()
	{
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticMonsterManager monsterManager = map.MonsterManager;
		monsterManager.LaborPathFinderManager.release(handlePathFinder_);
		// -1 means no request is pending, and stateMoveToTarget_getPath then asks again.
		handlePathFinder_ = -1;
	}

	/** 指定した建物の座標 */
	public static Vector3 getTargetPosition(PoliticBuilding building)
	{
		// The point lies just left of the building: X is moved by half the no-pass width plus 1.
		// For example, a building at x = 50 with width 20 gives x = 39.
		Rect worldArea = building.WorldNoPassRectXZ;
		Vector3 worldPosition = building.Position;
		worldPosition.x += -worldArea.width/2f -1f;
		
		return worldPosition;
	}

	/** パスを取る */
	private int stateMoveToTarget_getPath(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				// The refresh flag is cleared only here, so any refresh asked for before this
				// point is met by this new request.
				isNeedRefreshPath_ = false;
				setAnimation( standPtns_g );
				tl_.clear();
				
				requestPath(walkingTarget_.pos_);
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				// With a live handle, an invalid handle is dropped and this sub-state is entered
				// again. A successful getPath fills path_, passWalls_ and passFacilities_, and
				// walking starts. With no handle (-1), a new request is made.
				if( handlePathFinder_ != -1 )
				{
					PoliticMap map = ServiceLocator<PoliticMap>.Instance;
					PoliticMonsterManager monsterManager = map.MonsterManager;

					if( ! monsterManager.LaborPathFinderManager.isValidHandle(handlePathFinder_) )
					{
						monsterManager.LaborPathFinderManager.release(handlePathFinder_);
						handlePathFinder_ = -1;
						fsmSub_.transition(stateMoveToTarget_getPath_);
						break;
					}

					bool isSuccess
						= monsterManager.LaborPathFinderManager.getPath(
							handlePathFinder_,
							ref path_,
							ref passWalls_,
							ref passFacilities_
						);

					if( isSuccess )
					{
						monsterManager.LaborPathFinderManager.release(handlePathFinder_);
						handlePathFinder_ = -1;
						// After a successful read the handle is released and set to -1 before
						// walking.
						fsmSub_.transition(stateMoveToTarget_walking_);
						break;
					}
				}
				else
				{
					requestPath(walkingTarget_.pos_);
				}

				tl_.step();
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}

		return 0;
	}
		
	/** 歩く */
	private int stateMoveToTarget_walking(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				setAnimation( movePtns_g );
				tl_.clear();
				
				// An empty path goes back to the path request. Otherwise makeWayPoint may set an
				// in-between wayPoint_ toward the first node, and the prisoner faces whatever it
				// will run to first.
				if( path_.Count == 0 )
				{
					fsmSub_.transition(stateMoveToTarget_getPath_);
					break;
				}
				
				makeWayPoint(Position, path_[0]);
				if( isEnableWayPoint_ )
				{
					quickLookAtXZ(wayPoint_);
				}
				else
				{
					quickLookAtXZ(path_[0]);
				}
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				// A pending refresh drops the current path before any movement this update.
				if( isNeedRefreshPath_ )
				{
					fsmSub_.transition(stateMoveToTarget_getPath_);
					break;
				}
				
				tl_.step();
				
				if( 0 < path_.Count )
				{
					PoliticMap map = ServiceLocator<PoliticMap>.Instance;

					// この周期で走れる距離
					float distance = moveSpeed_;
					
					// この周期で走れる距離を走り切る
					while( 0f < distance )
					{
						Vector3 p = path_[0];
						
						float usedDistance;
						if( isEnableWayPoint_ )
						{
							usedDistance = run( wayPoint_, distance );
							// run returns the distance it covered. A zero on the waypoint means it
							// was reached, so later passes head to the node itself.
							if( usedDistance == 0f )
							{
								isEnableWayPoint_ = false;
							}
						}
						else
						{
							usedDistance = run( p, distance );
						}
						distance -= usedDistance;
						
						
						// Positions are compared as grid cells, so a node counts as reached once
						// the prisoner is inside its cell, not exactly on it.
						Vector2 centerGrid
							= map.Field.MainGrid.getWorldToGridPosition(Position);
							
						Vector2 goalGrid
							= map.Field.MainGrid.getWorldToGridPosition(p);

						// 壁を通らなければならない
						if( 0 < passWalls_.Count )
						{
							PoliticBuilding passWall = passWalls_[0];

							if( isJumpable(passWall) )
							{
								PoliticBuilding b
									= map.Field.MainGrid[goalGrid];
								if( b != null && b == passWall )
								{
									fsmSub_.transition(stateMoveToTarget_JumpingOverWall_);
									return 0;
								}
							}
						}
						
						// 防衛施設を通らねばならない
						if( 0 < passFacilities_.Count && ! isEnableWayPoint_ )
						{
							PpfFacilityInfo passFacility = passFacilities_[0];

							if( passFacility.entryGrid == goalGrid )
							{
								fsmSub_.transition(stateMoveToTarget_avoidingObstacle_);
								return 0;
							}
						}
						
						
						// 同じグリッドに来ていたら次の座標に進む
						if( centerGrid == goalGrid )
						{
							// A reached node is dropped and a waypoint is made from it to the next
							// node. The loop ends when the path runs out, even if some distance is
							// left.
							Vector3 lastPath = path_[0];
							path_.RemoveAt(0);
							
							if( 0 == path_.Count )
							{
								break;
							}
							
							makeWayPoint(lastPath, path_[0]);
							if( isEnableWayPoint_ )
							{
								quickLookAtXZ(wayPoint_);
							}
							else
							{
								quickLookAtXZ(path_[0]);
							}
						}
					}
				}
				
				// パスを全て行ったら目的地へ行く
				if( 0 == path_.Count )
				{
					float usedDistance = run(walkingTarget_.pos_, moveSpeed_);
					quickLookAtXZ(walkingTarget_.pos_);

					if( usedDistance == 0f )
					{
						fsmSub_.transition( new FSMBase.State(stateMoveToTarget_goal) );
					}
				}
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}
	  
		return 0;
	}
	
	/** 囚人の平均的高さ */
	private const float OBJECT_HEIGHT = 30.173178f;
	
	/** 石垣を飛び越える */
	private int stateMoveToTarget_JumpingOverWall(int signal)
	{
		// HEIGHT is the peak of the jump arc above DefaultAirHeight.
		const float HEIGHT = 100f;
	
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				if( path_ == null || path_.Count == 0 )
				{
					fsmSub_.transition(stateMoveToTarget_getPath_);
					break;
				}

				setAnimation( movePtns_g );
				tl_.clear();
				
				// 着地点を求める
				distanceToLandingPoint_ = 1f;
				Vector3 last = Position;
				last.y = 0;
				PoliticMap map = ServiceLocator<PoliticMap>.Instance;
				PoliticBuildingGrid grid = map.Field.MainGrid;
				for( ; ; )
				{
					Vector3 now = path_[0];
					Vector2 gridPos = grid.getWorldToGridPosition(now);
					PoliticBuilding b = grid[gridPos];
					
					// 石垣以外なら着地点を求めて終り
					if( b == null || ! b.IsCategoryWall )
					{
						Vector3 direction = now - last;
						float distance = direction.magnitude;
						// The landing point is placed (distance + OBJECT_HEIGHT) / 2 along the
						// segment from the last node. For example, with distance 40, scale = 70.17
						// / 2 / 40 ≈ 0.877, so the landing point is about 35.1 units from last.
						float scale
							= (distance+OBJECT_HEIGHT) / 2f / distance;
						
						landingPoint_ = direction * scale + last;
						// This distance is measured from the current XZ position and is the
						// denominator of the arc in UPDATE.
						distanceToLandingPoint_ = (landingPoint_ - new Vector3(Position.x, 0f, Position.z)).magnitude;
						break;
					}
					
					// 石垣ならば石垣を消してパスも消す
					if( 0 < passWalls_.Count && b == passWalls_[0] )
					{
						passWalls_.RemoveAt(0);
					}
					path_.RemoveAt(0);
					
					
					if( path_.Count == 0 )
					{
						fsmSub_.transition(stateMoveToTarget_getPath_);
						break;
					}
					
					last = now;
				}
				
				// 高速移動に変更
				moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_ * 3;
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				// 高さを調整
				Vector3 p = Position;
				p.y = 0;
				float used = (landingPoint_ - p).magnitude;
				// rate is the remaining distance over the starting distance, clamped to 0..1.
				// sin(rate·π) is 0 at both ends and 1 halfway, so at rate 0.5 the height is HEIGHT
				// + DefaultAirHeight.
				float rate = used / distanceToLandingPoint_;
				rate = Mathf.Clamp( rate, 0f, 1f );
				p.y = Mathf.Sin( rate * Mathf.PI ) * HEIGHT + DefaultAirHeight;
				Position = p;
				
				// この周期で走れる距離
				float distanceSum = moveSpeed_;
				
				// この周期で走れる距離を走り切る
				while( 0f < distanceSum )
				{
					float distance = run( landingPoint_, distanceSum );

					quickLookAtXZ(landingPoint_);
					
					distanceSum -= distance;
					
					// 着地点到達
					if( distance == 0f )
					{
						fsmSub_.transition(stateMoveToTarget_walking_);
						return 0;
					}
				}
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				// 高さを調整
				Vector3 p2 = Position;
				// The height is reset on any exit, so an interrupted jump does not leave the
				// prisoner in the air.
				p2.y = DefaultAirHeight;
				Position = p2;

				// 移動力を戻す
				moveSpeed_ = defaultMoveSpeed_ * moveSpeedScale_;
				break;
		}
	  
		return 0;
	}

	/** 障害物を避ける */
	private int stateMoveToTarget_avoidingObstacle(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				setAnimation( movePtns_g );
				tl_.clear();

				PoliticMap map = ServiceLocator<PoliticMap>.Instance;
				
				// The first facility is removed. The line from the current position to its exit is
				// clipped against its rect to get the entry and exit points, and makeAvoidingPath
				// builds avoidingPath_ around the rect. If the line misses the rect, walking
				// resumes.
				PpfFacilityInfo facility = passFacilities_[0];
				passFacilities_.RemoveAt(0);

				Vector3 entryPosition = facility.entryPosition;
				Vector3 exitPosition = facility.exitPosition;
				bool b = Clipper.clipLineByRect( Position, exitPosition, facility.rect, out entryPosition, out exitPosition );
				if( b )
				{
					makeAvoidingPath(entryPosition, exitPosition, facility.rect);
				}
				else
				{
					fsmSub_.transition(stateMoveToTarget_walking_);
					break;
				}

				// Path nodes are dropped up to, but not including, the first one in the facility's
				// exit cell, so walking resumes on the far side.
				while( 0 < path_.Count )
				{
					Vector2 grid
						= map.Field.MainGrid.getWorldToGridPosition( path_[0] );

					if( grid == facility.exitGrid ) break;

					path_.RemoveAt(0);
				}

				quickLookAtXZ(avoidingPath_[0]);
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				float distance = moveSpeed_;
				
				while( 0f < distance )
				{
					// Each reached avoidance point is removed. When none are left, walking resumes
					// and the loop ends.
					float used = run(avoidingPath_[0], distance);
					distance -= used;
					
					bool isGoaled = used == 0f;
							
					if( isGoaled )
					{
						avoidingPath_.RemoveAt(0);
						
						if( 0 == avoidingPath_.Count )
						{
							fsmSub_.transition(stateMoveToTarget_walking_);
							break;
						}
						
						quickLookAtXZ(avoidingPath_[0]);
					}
				}
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}
	
		return 0;
	}

	/** 目的地へ到着 */
	private int stateMoveToTarget_goal(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				tl_.clear();
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				// Control passes to the fsm_ state chosen by the stage that started the walk:
				// stateEscape2 after stateEscape1, and stateEscapeEnd after stateEscape2.
				fsm_.transition(nextStateForGoal_);
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}

		return 0;
	}
	
	
	// 建物返却審判 -------------------------------------
	
	/** 自分のいる建物まで歩行 : 実行中 */
	private int stateWalkAround_inHouse(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				// This needs walkingTarget_.building_ to be set. The prisoner faces that building,
				// then goes back to stateInHouse_ on the next update.
				quickLookAtXZ(walkingTarget_.building_.Position);
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				fsm_.transition(stateInHouse_);
				break;

			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}

		return 0;
	}

	
	// アイドリング ------------------------------------
	
	/** アイドリング */
	private int stateIdling(int signal)
	{
		switch( signal )
		{
			//-----------------------------------
			// 入場
			//-----------------------------------
			case FSMBase.Signal.ENTRY:
				// The sub machine is parked and the prisoner stands still; UPDATE only steps the
				// timeline.
				fsmSub_.transition(stateEmpty_);
				setAnimation( standPtns_g );
				tl_.clear();
				break;

			//-----------------------------------
			// 更新
			//-----------------------------------
			case FSMBase.Signal.UPDATE:
				tl_.step();
				break;
				
			//-----------------------------------
			// 退場
			//-----------------------------------
			case FSMBase.Signal.EXIT:
				break;
		}
		return 0;
	}
}
