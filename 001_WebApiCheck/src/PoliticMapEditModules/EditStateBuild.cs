/*
 * Runs the building-placement mode of the map editor as a two-state machine, driven by
 * update(signal) from the editor's own state machine. The init state allocates a building from
 * newBuildingId_, attaches OK and Cancel buttons, focuses it and tacks it near
 * newBuildingGridPos_, then hands over to the neutral state, where drags go through the editor's
 * DragFocus. OK starts a coroutine that checks the spot, asks about obstacles, settles money or
 * labor shortfalls, places the building and sends it to the server through the RPC queue.
 * Chain-buildable buildings loop back to init at the next history position. Teardown discards any
 * unplaced building and, if anything other than obstacles was built, marks the other maps.
 */
using System.Collections;
using System.Collections.Generic;
using DataModel;

using UnityEngine;

namespace PoliticMapEditModules
{
	public class EditStateBuild
	{
		/// <summary>
		/// Read by stateInit to allocate the building; reset to empty by clear().
		/// </summary>
		public string newBuildingId_ = string.Empty;
		public PoliticBuilding newBuilding_;
		public Vector2 newBuildingGridPos_;
		public BuildHistory buildHistory_;
		private int buildCount_ = 0;
		/// <summary>
		/// Stays true only while every building placed in this mode is an obstacle; teardown uses
		/// it together with buildCount_.
		/// </summary>
		private bool isAllBuildObstacles_ = true;

		private FSMBase fsm_ = new MyFsm();

		private PoliticMap map_;
		private PoliticMapEdit edit_;
		private GroupFocus groupFocus_;

		private FSMBase.State StateInit{ get; set;} //!< 初期状態
		private FSMBase.State StateNeutral{ get; set;} //!< 中立状態

		public EditStateBuild(PoliticMapEdit edit)
		{
			edit_ = edit;
			map_ = ServiceLocator<PoliticMap>.Instance;
			groupFocus_ = edit.GroupFocus;
			StateInit = new FSMBase.State(stateInit);
			StateNeutral = new FSMBase.State(stateNeutral);

			buildHistory_ = new BuildHistory();
		}

		public int update(int signal)
		{
			switch(signal)
			{
			case FSMBase.SIG_SETUP:
				// Each entry to build mode starts a new count, as the history is cleared before it.
				buildCount_ = 0;
				isAllBuildObstacles_ = true;
				fsm_.transition(StateInit);
				break;
			case FSMBase.SIG_UPDATE:
				fsm_.update();
				break;
			case FSMBase.SIG_TEARDOWN:
				clear();
				// This runs only after at least one build that was not all obstacles: each map
				// index other than the current map then gets the ContainsInventory status.
				if (buildCount_ > 0 && ! isAllBuildObstacles_)
				{
					for (int i = 0; i < PoliticMapEdit.countMapPosType; ++i)
					{
						int mapId = PoliticMapEdit.getArrayIdToMapId(i);
						if (mapId != UserDataHolder.Own.Status.CurrentMap)
						{
							edit_.addMapStatus(mapId, PoliticMapEdit.MapStatus.ContainsInventory);
						}
					}
				}
				break;
			}
			
			return 0;
		}

		//建物配置開始直前まで
		private int stateInit(int signal)
		{
			switch(signal)
			{
			case FSMBase.SIG_SETUP:
				return 0;
			case FSMBase.SIG_UPDATE:
				break;
			case FSMBase.SIG_TEARDOWN:
				return 0;
			}

			// A building left from an earlier pass of this state is removed from the field and
			// freed before a new one is allocated.
			if(null != newBuilding_)
			{
				map_.Field.removeBuilding(newBuilding_);
				map_.BuildingManager.free(newBuilding_);
				groupFocus_.clearBuildings();
				newBuilding_ = null;
			}

			int level = 0;
			string buildingId = newBuildingId_;
			string upid = map_.BuildingManager.makeUserBuildingId(buildingId);
			PoliticBuilding building = map_.BuildingManager.alloc();
			// If no building can be allocated, the editor goes back to its normal state and build
			// mode ends without a building.
			if ( null == building )
			{
				edit_.Fsm.transition(edit_.StateNormal);
				return 0;
			}
			building.setup(UserDataHolder.Own.Status.CurrentMap, upid, buildingId, level);
			building.IsOnGrid = false;
			
			newBuilding_ = building;
			
			//建設用ボタンセットアップ
			PoliticHudBldgSetupButton hudSetupBtn = edit_.attachBuildingSetupButton(building);
			hudSetupBtn.setup(onBuildOk, onBuildCancel);
			
			//建物フォーカス
			edit_.focus(building);
			groupFocus_.clearBeforeGridPos();

			// Shifts the requested point back by half the footprint, truncated, so the building
			// centres on it: position (20, 20) with size (3, 2) becomes (19, 19).
			newBuildingGridPos_ -= new Vector2((int)(building.GridSize.x * 0.5f), (int)(building.GridSize.y * 0.5f));
			Vector2 aroundGridPos;
			// findAround looks near that cell for a spot where canPutBuilding holds; if none is
			// found, the shifted position is used as it is.
			bool isCloset = map_.Field.MainGrid.findAround(newBuildingGridPos_, Vector2.right, (grid, gridPos) => {
				return grid.canPutBuilding(gridPos, building);
			}, out aroundGridPos);
			if (isCloset)
			{
				newBuildingGridPos_ = aroundGridPos;
			}
			edit_.tackBuilding(newBuildingGridPos_);
			
			map_.MapCamera.focusXZ(building.WorldRectXZ.center);

			//状態移行
			fsm_.transition(StateNeutral);
			return 0;
		}

		//建物配置開始直前まで
		private int stateNeutral(int signal)
		{
			switch(signal)
			{
			case FSMBase.SIG_SETUP:
				{
					map_.MapCamera.IsValidControl = true;
					return 0;
				}
			case FSMBase.SIG_UPDATE:
				break;
			case FSMBase.SIG_TEARDOWN:
				return 0;
			}

			// マウス位置取得
			Vector3 wldPos = map_.getInputMouseWorldPosition();

			PoliticBuilding building = null;

			// While DragFocus reports a drag starting, going on or ending, this frame does nothing
			// else; only resultNone_g falls through to the touch handling below.
			int ret = edit_.DragFocus.update();
			switch (ret)
			{
			case DragFocus.resultDragStart_g:
				return 0;
			case DragFocus.resultDrag_g:
				return 0;
			case DragFocus.resultDragEnd_g:
				return 0;
			}
			
			//対象のオブジェクトを取得
			if (null == building)
			{
				// Only a touch on a building marked as focus can start a pre-drag.
				building = map_.TouchObjectGetter.getTouchBuilding(wldPos, PoliticTouchObjectTypes.BldFocus);
			}
			
			//存在有無の判定用
			bool isExistSelectedFocus = null != building;
			
			//入力系は押された瞬間
			PoliticInput input = map_.Input;
			if( input.getButtonDown() )
			{
				//建物をタッチしていたら
				if( isExistSelectedFocus )
				{
					edit_.DragFocus.setDragStatePreDrag(wldPos);
					return 0;
				}
			}
			
			return 0;
		}

		private void searchBuildNextPos()
		{
			// The focus rect is pushed as a non-obstacle entry so that the history's NextPos moves
			// past it; the building is then tacked there whether or not it fits, and the sound
			// plays only if it does.
			buildHistory_.push(groupFocus_.GridRect, false);

			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			PoliticBuildingGrid grid = map.Field.MainGrid;

			PoliticBuilding building = newBuilding_;
			Vector2 nextPos = buildHistory_.NextPos;

			edit_.tackBuilding(nextPos);

			{ // 新規作成建物にフォーカス
				map.MapCamera.focusXZ(building.WorldRectXZ.center);
			}

			bool canPutBuilding = grid.canPutBuilding(nextPos, building);
			if (canPutBuilding) {
				// 配置できたら SE
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_map_000");
			}
		}

		private void onBuildOk()
		{
			MainteAnnounce mainte = Singleton<MainteAnnounce>.InstanceOrNull;
			// During shop maintenance the maintenance message is shown and nothing is built,
			// except in tutorial mode.
			if (mainte != null &&
			    mainte.isMaintenannce(MainteAnnounce.MainteType.Shop)
			    && !Singleton<InsertEventParameter>.Instance.isTutorialMode
			   )
			{
				MessageTableAccessor msgTa = MessageTableAccessor.Instance;
				commonWindow.pushOneButtonWindow(msgTa.getMessage("WindowMsg_173_Title"), mainte.Message, msgTa.getMessage("SystemMsg_OK"));
				return;
			}

			//対象の建物をセットする
			PoliticHudBldgButtonEvent evt = new PoliticHudBldgButtonEvent("startBuild", newBuilding_);

			edit_.Coroutines.startCoroutine(this.onBuildOk(evt));
		}

		private IEnumerator confirmWindowInObstacle()
		{
			bool result = false;
			bool isWait = true;

			MessageTableAccessor msgTa = MessageTableAccessor.Instance;
			string title = msgTa.getMessage("WindowMsg_594_Title");
			string body = msgTa.getMessage("WindowMsg_594_Body");
			commonWindow.pushYesNoWindow(
				title, body, null,
				(res) => {
					if (commonWindow_ContentYesNo.isResultYes(res))
					{
						result = true;
					}
					isWait = false;
				}
			);

			// The window callback clears isWait; the final yield leaves the answer in Current,
			// which the caller reads after awaiting the started coroutine.
			while (isWait)
			{
				yield return null;
			}

			yield return result;
		}

		private IEnumerator onBuildOk(PoliticHudBldgButtonEvent evt)
		{
			//建物
			PoliticBuilding building = evt.building_;

			//フォーカスと建物が一致していない、もしくは配置できない場合はこれ以上処理しないでリターン
			if (groupFocus_.MainBuilding != building
			    || groupFocus_.CanPut == false)
			{
				// リターンする前に次配置位置を探索
				searchBuildNextPos();

				yield break;
			}

			// 障害物見た目配置画層の場合、確認ウィンドウ
			if (building.IsCategoryObstacle)
			{
				IEnumerator confirmWindow = confirmWindowInObstacle();
				yield return edit_.Coroutines.startCoroutine(confirmWindow);
				bool isBuildObstacle = (bool)confirmWindow.Current;
				if (!isBuildObstacle)
				{
					yield break;
				}
			}

			//建物建築前の確認
			bool isRetryChecks = true;
			// The start check repeats after each settled shortfall; a purchase or labor flow that
			// is not completed, or any other error type, ends the coroutine without building.
			while (isRetryChecks)
			{
				PoliticBuildingStartUpgradeError error;
				if (building.getStartUpgradeError(out error))
				{
					bool isRetry = false;
					switch (error.type_)
					{
						case "noMoney":
						{
							int nextGrade = building.CurGrade + 1;
							string nextBuildingGradeId = building.getBuildingGradeId(nextGrade);

							UserStatus us = UserDataHolder.Own.Status;
							PoliticMoney cost = PoliticBuildingManager.getBuildingGradeCost(nextBuildingGradeId);
							UserStatus.Wallet wallet = us.getWallet(cost.moneyType_);
							// Only the shortfall is bought: a cost of 500 against a wallet of 320
							// asks for 180, and a wallet that already covers the cost asks for 0.
							int additionResource = Mathf.Max(cost.amount_ - wallet.Value, 0);

							bool isCompleteBuyResource = false;
							// The setup button's back key is off during the flow so the build
							// cannot be cancelled; it is turned back on if the flow is abandoned.
							map_.BuildingSetupButton.EnableBackKey = false;
							yield return edit_.Coroutines.startCoroutine(BuyResourceFlow.waitBuyResourceFlow(cost.moneyType_, additionResource, true, (b) => {
								isCompleteBuyResource = b;
							}));
							if (!isCompleteBuyResource)
							{
								map_.BuildingSetupButton.EnableBackKey = true;
								yield break;
							}

							isRetry = true;
							break;
						}
						case "noLabor":
						{
							bool isComplete = false;
							map_.BuildingSetupButton.EnableBackKey = false;
							yield return edit_.Coroutines.startCoroutine(edit_.toOtherFinishUpgradeFlow(building, (b) => {
								isComplete = b;
							}));
							if (!isComplete)
							{
								map_.BuildingSetupButton.EnableBackKey = true;
								yield break;
							}

							isRetry = true;
							break;
						}
						default:{
							yield return edit_.Coroutines.startCoroutine(edit_.waitStartUpgradeErrorAlert(error));
							yield break;
						}
					}

					if (isRetry) {
						yield return PoliticMapEdit.waitLittle();
					}
				}
				else
				{
					isRetryChecks = false;
				}
			}


			// フォーカス解除
			edit_.putFocus();
			edit_.untackBuilding();
			ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_001");

			// 建設ボタン非表示
			map_.BuildingSetupButton.gameObject.SetActive(false);

			// The first build waits for the sender to go idle and for the server reply, with the
			// connecting panel shown, before starting the upgrade; later builds start it at once
			// and let the reply arrive in the background.
			if (buildCount_ == 0) // 最初の建築だけ同期フラグを管理
			{
				ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
				panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);

				WebApiClient client = ServiceLocator<RpcQueue>.Instance.Sender;
				while (client.IsRunning)
				{
					yield return null;
				}

				bool isGoNext = false;
				building.startNewBuilding();
				sendBuild(building, ServiceLocator<ClockTimer>.Instance.ServerDate, () => {
					panel.onDisablePolitic();
					building.startUpgradeAfterApi(true);
					building.checkUpgrade();
					isGoNext = true;
				});
				while (!isGoNext)
				{
					yield return null;
				}
			}
			else
			{
				building.startNewBuilding();
				sendBuild(building, ServiceLocator<ClockTimer>.Instance.ServerDate);
				building.startUpgradeAfterApi(true);
				building.checkUpgrade();
			}

			InsertEventUIManager IEUiMng = InsertEventUIManager.Instance;
			IEUiMng.call("putNewBuilding");

			// 新規建物の配置記録
			newBuilding_ = null;
			clear();

			buildHistory_.push(building.GridRect, building.IsCategoryObstacle);
			++buildCount_;
			isAllBuildObstacles_ = isAllBuildObstacles_ && building.IsCategoryObstacle;
			bool isContinueBuild = false;
			if (building.IsChainBuildTarget)
			{
				int count = map_.BuildingManager.countBuilding(building.BuildingId);
				int countMax = map_.BuildingManager.getBuildingCountMax(building.BuildingId);
				// A chain-build building loops back to a fresh init state at the history's next
				// position while its count is below its maximum.
				isContinueBuild = (count < countMax);
			}
			if (isContinueBuild)
			{
				newBuildingId_ = building.BuildingId;
				newBuildingGridPos_ = buildHistory_.NextPos;
				fsm_.transition(new FSMBase.State(stateInit));
			}
			else
			{
				edit_.focus(building);
				edit_.Fsm.transition(edit_.StateNormal);
			}
		}

		private void onBuildCancel()
		{
			//通常状態に戻す
			edit_.Fsm.transition(edit_.StateNormal);
		}

		public bool IsNowBuild {
			get {
				// True while an allocated building is waiting to be placed.
				return (null != this.newBuilding_);
			}
		}

		public void clear()
		{
			// An unplaced building is unfocused, removed and freed; the setup button is reset and
			// hidden in either case.
			if(null != newBuilding_)
			{
				edit_.unfocus();
				map_.Field.removeBuilding(newBuilding_);
				map_.BuildingManager.free(newBuilding_);
			}
			if (null != map_.BuildingSetupButton)
			{
				map_.BuildingSetupButton.clearBackAction();
				map_.BuildingSetupButton.EnableBackKey = true;
				map_.BuildingSetupButton.gameObject.SetActive(false);
			}
			newBuilding_ = null;
			newBuildingId_ = string.Empty;
		}

		void sendBuild(PoliticBuilding building, System.DateTime actionTime, System.Action callback = null)
		{
			// The checker is loaded from the building before the request, and the response is
			// checked against it before it is applied.
			WebApiCheck.Checkers.NewBuildingChecker checker = new WebApiCheck.Checkers.NewBuildingChecker();
			checker.load(building);
			ArrayList param = new ArrayList
			{
				new System.Collections.Hashtable
				{
					{ "x", (int)(building.TownGridPos.x) },
					{ "y", (int)(building.TownGridPos.y) },
					{ "ubid", building.UserBuildingId },
					{ "labor_id", building.AttachedLaborId },
				},
			};

			WebApiClient.Responder response = delegate(object result) {
				WebApiCheck.Root.check(result, checker);

				HashAccessor root = new HashAccessor((System.Collections.Hashtable)result);
				// Each key under resources names a money type, and that wallet is set to the
				// returned value.
				if (root.hasKey("resources"))
				{
					HashAccessor rs = root["resources"];
					foreach (string key in rs.Keys)
					{
						UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key));
						wallet.Value = rs.getInt(key);
					}
				}

				// Returned buildings are passed on only when isObs is true.
				if (root.hasKey("buildings") && root.getBool("isObs"))
				{
					map_.ToInventoryConflictBuyObstacle(root.getHash("buildings"));
				}

				if (null != callback)
				{
					callback();
				}
			};

			RpcQueue.Function function = delegate(object sender) {
				WebApiClient client = (WebApiClient)sender;
				InsertEventParameter ep = Singleton<InsertEventParameter>.Instance;
				// The tutorial flag is read when the queue runs this function, not when it is
				// queued.
				if (!ep.isTutorialMode)
				{
					client.setPoliticBuild(param, actionTime, response);
				}
				else
				{
					client.tutorialSetPoliticBuild(param, actionTime, response);
				}
			};
			ServiceLocator<RpcQueue>.Instance.sequential(function);
		}

		private class MyFsm : FSMBase {}
	}
}
