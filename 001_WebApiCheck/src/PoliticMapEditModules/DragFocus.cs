/*
 * Tracks a drag of the focused building group across the main grid with a three-state machine:
 * none, pre-drag and drag. The edit state calls setDragStatePreDrag when a touch lands on the
 * focus. That call takes control away from the camera and records where in the focus rect the
 * touch fell. Each later update() call runs the current state and returns one of the result
 * constants. Pre-drag falls back to none on release or moves to drag on a swipe, and drag keeps
 * moving the building to the cell under the finger until release.
 */
using UnityEngine;

namespace PoliticMapEditModules
{
	public class DragFocus
	{
		/// <summary>
		/// Returned when the drag has nothing to report, including every call in the none state and
		/// the setup and teardown calls of the drag state.
		/// </summary>
		public const int resultNone_g = 0;
		public const int resultDragStart_g = 1;
		public const int resultDrag_g = 2;
		public const int resultDragEnd_g = 3;

		// The results under the names the normal state uses: the drag starts moving, goes on, ends.
		public static class ReturnType
		{
			public const int Move = resultDragStart_g;
			public const int Wait = resultDrag_g;
			public const int End = resultDragEnd_g;
		}

		public Vector2 dragFocusTouchStartXZ_; //!< フォーカスが指定指定あるグリッド内のどこでタッチ開始したか相対座標

		private Vector2 prevGridPos_;
		private PoliticMapEdit edit_;
		private PoliticMap map_;
		private FSMBase fsm_ = new MyFsm();
		private GroupFocus groupFocus_;

		private FSMBase.State StateNone{ get; set;} //!< 無し状態
		private FSMBase.State StatePreDrag{ get; set;} //!< ドラッグ開始前（もしかしたらフリック操作の可能性あり）
		private FSMBase.State StateDrag{ get; set;} //!< ドラッグ中

		public DragFocus(PoliticMapEdit edit)
		{
			map_ = ServiceLocator<PoliticMap>.InstanceOrNull;
			edit_ = edit;
			groupFocus_ = edit_.GroupFocus;
			StateNone = new FSMBase.State(stateNone);
			StatePreDrag = new FSMBase.State(statePreDrag);
			StateDrag = new FSMBase.State(stateDrag);
			fsm_.transition(StateNone);
		}

		/**
		 * 「ドラッグ開始前」状態へ移行
		 */
		public void setDragStatePreDrag(Vector3 dragStartWldPos)
		{
			// Camera control is taken away so the press does not pan the map; the release path in
			// statePreDrag, the none state's setup branch and the drag state's teardown branch set
			// it true again.
			ServiceLocator<PoliticMap>.Instance.MapCamera.IsValidControl = false;
			fsm_.transition(StatePreDrag);
			
			PoliticInput input = map_.Input;
			
			input.forceButtonDown();
			
			//フォーカスが指定あるグリッド内のドラッグ開始座標を保存しておく
			PoliticBuildingGrid grid = map_.Field.MainGrid;
			Vector3 dragStartSnapWldPos = grid.snapWorldPosition(dragStartWldPos);
			Rect dragStartSnapGridRect = grid.getGridToWorldRectXZ(groupFocus_.GridRect);
			// The offset is measured from the focus rect's corner at x and at y+height in world
			// XZ: a snapped touch at x 12, z 7 on a rect with x 10, y 4 and height 5 gives (2,
			// -2).
			Vector2 v;
			v.x = dragStartSnapWldPos.x - dragStartSnapGridRect.x;
			v.y = dragStartSnapWldPos.z - (dragStartSnapGridRect.y + dragStartSnapGridRect.height);
			dragFocusTouchStartXZ_ = v;
		}
		
		/**
		 * ドラッグの状態を無しにする
		 * （フォーカスとの接触開始時に呼ぶ）
		 */
		public void clearDragState()
		{
			fsm_.transition(StateNone);
			dragFocusTouchStartXZ_ = Vector2.zero;
		}

		public int update()
		{
			return  fsm_.update();
		}

		/**
		 * 「無し」状態
		 */
		private int stateNone(int signal)
		{
			switch(signal){
			case FSMBase.SIG_SETUP:
			{
				//ドラッグ系操作を受け付けたいのので以下の処理は、マップのカメラを
				//操作可能状態にする
				PoliticMap map = ServiceLocator<PoliticMap>.Instance;
				if (map.MapCamera.IsValidControl == false) {
					map.MapCamera.IsValidControl = true;
				}
				break;
			}
			}
			
			return resultNone_g;
		}

		/**
		 * 「ドラッグ開始前」状態
		 */
		private int statePreDrag(int signal)
		{
			switch(signal){
			case FSMBase.SIG_UPDATE:
			{
				//タッチ判定
				PoliticInput input = map_.Input;
				
				if (input.getButton() == false)
				{
					fsm_.transition(StateNone);

					ServiceLocator<PoliticMap>.Instance.MapCamera.IsValidControl = true;
					return resultNone_g;
				}
				else if (input.IsSwipe)
				{
					fsm_.transition(StateDrag);
					return resultDragStart_g;
				}
				break;
			}
			}
			return resultNone_g;
		}

		/**
		 * 「ドラッグ中」状態
		 */
		private int stateDrag(int signal)
		{
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			
			switch(signal){
			case FSMBase.SIG_SETUP:
			{
				UIManager.instance.LockInput();

				// (-1, -1) makes the first drag frame count as a cell change, so the building is
				// tacked at once unless that cell is itself (-1, -1).
				prevGridPos_ = new Vector2(-1, -1);
				return resultNone_g;
			}
			case FSMBase.SIG_UPDATE:
			{
				break;
			}
			case FSMBase.SIG_TEARDOWN:
			{
				//選択を解除したかったので以下の処理を追加
				map.MapCamera.IsValidControl = true;
				UIManager.instance.UnlockInput();
				return resultNone_g;
			}
			}
			
			// ドラッグ中
			PoliticBuildingGrid grid = map.Field.MainGrid;
			Vector3 mouseWorldPos = map.getInputMouseWorldPosition();
			Vector3 dragGridWldPos = mouseWorldPos;
			// Subtracting the recorded offset keeps the touched point of the building under the
			// finger: with offset (2, -2) and the mouse at x 15, z 3, the grid lookup uses (13,
			// 5).
			dragGridWldPos.x -= dragFocusTouchStartXZ_.x;
			dragGridWldPos.z -= dragFocusTouchStartXZ_.y;
			Vector2 gridPos = grid.getWorldToGridPosition(dragGridWldPos);
			Vector2 nextPos = gridPos;
			
			// 位置が変化していたら
			if (nextPos != prevGridPos_) {
				prevGridPos_ = nextPos;
				// 範囲外なら何もしない
				if (grid.isInside(nextPos))
				{
					edit_.tackBuilding(nextPos);
				}
			}
			
			PoliticInput input = map.Input;
			// On release, clearDragState returns to the none state and zeroes the offset, and this
			// frame reports resultDragEnd_g.
			if (input.getButton()) //タッチ中であれば
			{
				//入力状態はドラッグ中のままにしておく
				return resultDrag_g;
			}
			else //リリースされたのであれば
			{
				//ドラッグ系の操作を抜けるのでステート状態をクリア
				clearDragState();
			}
			
			return resultDragEnd_g;
		}

		private class MyFsm : FSMBase {}
	}
}
