/*
 * Runs the multi-upgrade edit mode, in which the player gathers several buildings of one type into
 * the group focus and upgrades them with a single server request. update is driven by signals: on
 * enter it seeds the group from the previous focus and opens the wall-collect HUD, on leave it
 * empties the group and restores single focus, and on any other signal it turns press-and-drag
 * input into add or remove actions. When the HUD reports a confirmed choice, a coroutine checks
 * funds and upgrade errors, starts the upgrades locally, sends the batch request and returns to
 * the normal state. Any abort rebuilds the HUD with the current selection.
 */
namespace PoliticMapEditModules
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;
	using Text = UnityEngine.UI.Text;
	using Image = UnityEngine.UI.Image;
	using Button = UnityEngine.UI.Button;

	public class EditStateMultiUpgrade {

		const int SIGNAL_ENTER = -3;
		const int SIGNAL_LEAVE = -1;

		/// <summary>
		/// Groups of up to 23 buildings show the upgrade effect on each building. Larger groups
		/// show it only on every 8th index (multiEffectDistance_g).
		/// </summary>
		const int multiAllEffectCount_g = 23;
		const int multiEffectDistance_g = 8;

		PoliticMap map_;
		PoliticMapEdit edit_;
		GroupFocus groupFocus_;
		PoliticHudUpgradeWallCollect upgradeWallCollect_;

		/// <summary>
		/// Building the mode was entered with. Its BuildingId decides which buildings may join the
		/// group, so it must be set before isAddTarget runs.
		/// </summary>
		PoliticBuilding firstBuilding_;
		/// <summary>
		/// Building under the pointer on the previous held frame, so that a drag acts once per
		/// building it enters.
		/// </summary>
		PoliticBuilding prevMsOverBuilding_;

		const int dragActionTypeNone_g = 0;
		const int dragActionTypeAdd_g = 1;
		const int dragActionTypeRemove_g = 2;
		/// <summary>
		/// Chosen on button down and kept for the whole drag: add mode when the pressed building
		/// can still join, remove mode when it is already in the group.
		/// </summary>
		int dragActionType_;

		Func<PoliticBuilding, bool> canAdd_;

		public EditStateMultiUpgrade(PoliticMapEdit edit) {
			edit_ = edit;
			map_ = ServiceLocator<PoliticMap>.Instance;
			groupFocus_ = edit.GroupFocus;
			canAdd_ = canAdd;
		}

		/// <summary>
		/// A building qualifies when it exists, isn't already upgrading, shares firstBuilding_'s
		/// BuildingId and is below its maximum grade. Group membership is not checked here.
		/// </summary>
		private bool isAddTarget(PoliticBuilding b) {
			if(null == b) {
				return false;
			}
			if(b.IsNowUpgrading) {
				return false;
			}
			if(b.BuildingId != firstBuilding_.BuildingId) {
				return false;
			}
			if(map_.BuildingManager.getBuildingGradeMax(b.BuildingId) <= b.CurGrade) {
				return false;
			}
			return true;
		}

		private bool canAdd(PoliticBuilding b) {
			if(!isAddTarget(b)) {
				return false;
			}
			if(groupFocus_.contains(b)) {
				return false; // 追加済み
			}
			return true;
		}

		private bool canRemove(PoliticBuilding b) {
			if(!groupFocus_.contains(b)) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Searches outward from origin: first the origin cell, then for d = 1, 2, ... the border
		/// of the (2d+1)-wide square around it. Each ring starts at origin + startDir * d and turns
		/// 90 degrees at each corner until it gets back to the start. For origin (5,5) and d = 1
		/// the square spans x and y 4..6. Returns the first building isMatch accepts, or null.
		/// </summary>
		private PoliticBuilding findBuilding(Vector2 origin, Vector2 startDir, Func<PoliticBuilding, bool> isMatch) {
			PoliticBuildingGrid grid = map_.Field.MainGrid;
			int cellNumXY = grid.CellNumX;
			PoliticBuilding building;

			// 中心
			building = grid.get(origin);
			if(null != building && isMatch(building)) {
				return building;
			}

			// 周辺
			for(int d = 1; d < cellNumXY; ++d) {
				Rect r = new Rect();
				r.width = (1 + 2 * d);
				r.height = r.width;
				r.x = origin.x - (int)(r.width / 2.0f);
				r.y = origin.y - (int)(r.height / 2.0f);
				float l = r.x;
				// t and e are the square's last column and row. The corner test below compares
				// against l, t, b and e.
				float t = r.x + r.width - 1.0f;
				float b = r.y;
				float e = r.y + r.height - 1.0f;

				Vector2 firstGridPos = origin + startDir * d;
				Vector2 curGridPos = firstGridPos;
				Vector2 curDir = PoliticUtil.getRotate90(startDir);
				for(; ; ) {
					building = grid.get(curGridPos);
					if(null != building && isMatch(building)) {
						return building;
					}

					if(l == curGridPos.x && b == curGridPos.y ||
						t == curGridPos.x && b == curGridPos.y ||
						l == curGridPos.x && e == curGridPos.y ||
						t == curGridPos.x && e == curGridPos.y) {

						curDir = PoliticUtil.getRotate90(curDir);
					}

					// A step that leaves the square ends the whole search with null rather than
					// moving on to the next ring.
					if(curGridPos.x < l || t < curGridPos.x || curGridPos.y < b || e < curGridPos.y) {
						return null;
					}

					curGridPos += curDir;
					if(firstGridPos == curGridPos) {
						break;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// With two or more stacked buildings, the search starts on the side pointing from the
		/// first to the second; otherwise it starts toward -x.
		/// </summary>
		private PoliticBuilding findSelectableBuilding(PoliticBuilding originBuilding) {
			Vector2 dir = new Vector2(-1, 0);
			IList<PoliticBuilding> buildings = groupFocus_.StackedBuildings;
			if(2 <= buildings.Count) {
				Vector2 dirTmp = (buildings[1].GridPos - buildings[0].GridPos);
				dir = PoliticUtil.getDir4(dirTmp, dir);
			}

			PoliticBuilding building = findBuilding(originBuilding.GridPos, dir, canAdd_);
			return building;
		}

		private bool HasSelectableBuilding {
			get {
				return null != findSelectableBuilding(firstBuilding_);
			}
		}

		/// <summary>
		/// Adds only buildings that canAdd accepts, and stops if the group refuses them. On success
		/// it refreshes the group's rect and cursor before the optional camera move, and marks the
		/// wall in the HUD when one is open.
		/// </summary>
		private void addTarget(PoliticBuilding building, bool isMoveCamera, bool isPlaySe) {
			if(!canAdd(building)) {
				return;
			}
			if(!groupFocus_.addBuilding(building)) {
				return;
			}

			if(isPlaySe) {
				string se = Singleton<BuildingTableAccessor>.Instance.getTapSE(building.BuildingId);
				SoundPlayer sndPlayer = ServiceLocator<SoundPlayer>.Instance;
				sndPlayer.sePlay(se);
			}

			groupFocus_.calcGridRect();
			groupFocus_.updateCursor();
			if(isMoveCamera) {
				map_.MapCamera.focusXZ(building.WorldRectXZ.center);
			}

			if(null != upgradeWallCollect_) {
				upgradeWallCollect_.selectWall(building);
			}
		}

		private void removeTarget(PoliticBuilding building, bool isMoveCamera, bool isPlaySe) {
			if(!canRemove(building)) {
				return;
			}

			if(isPlaySe) {
			}

			// The main building is read before removal, so the camera moves only when the removal
			// changed which building is main.
			PoliticBuilding mainPrev = groupFocus_.MainBuilding;
			groupFocus_.removeBuilding(building);
			groupFocus_.calcGridRect();
			groupFocus_.updateCursor();
			if(mainPrev != groupFocus_.MainBuilding) {
				if(isMoveCamera) {
					map_.MapCamera.focusXZ(groupFocus_.MainBuilding.WorldRectXZ.center);
				}
			}

			if(null != upgradeWallCollect_) {
				upgradeWallCollect_.selectRemoveWall(building);
			}
		}

		private void removeAllTarget() {
			IList<PoliticBuilding> buildings = groupFocus_.Buildings;
			// Walks from the last index down, so the indices still to visit stay valid as
			// buildings are removed.
			for(int i = buildings.Count - 1; 0 <= i; --i) {
				PoliticBuilding building = buildings[i];
				removeTarget(building, false, false);
			}
		}

		private void onUpgradeWallCollectEvent(object result) {
			// A result that can't start the upgrade leaves the mode for the normal state.
			if(!PoliticHudUpgradeWallCollect.canStartUpgrade(result)) {
				edit_.Fsm.transition(edit_.StateNormal);
				return;
			}

			edit_.Coroutines.startCoroutine(onMultiUpgradeOk());
		}

		/// <summary>
		/// Confirms and runs the batch upgrade. Each check that fails or is cancelled jumps to
		/// retry, which reopens the selection HUD with the group intact. Only a completed request
		/// clears the group and returns to the normal state.
		/// </summary>
		private IEnumerator onMultiUpgradeOk() {

			map_.Hud.replaceLayout("p_multi_upgrade_popup");
			// The cost is read before end(), and the HUD reference is then dropped, so any retry
			// must recreate it.
			int costAmount = upgradeWallCollect_.Cost;
			upgradeWallCollect_.end();
			upgradeWallCollect_ = null;

			IList<PoliticBuilding> buildings = groupFocus_.Buildings;
			if(buildings.Count <= 0) {
				goto retry;
			}
			// The first building's money type selects the wallet charged for the whole batch.
			PoliticMoney cost = buildings[0].UpgradeInfo.Cost;
			UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(cost.moneyType_);

			if(wallet.Value < costAmount) {
				// Asks to buy only the shortfall: a cost of 500 with 320 in the wallet requests
				// 180.
				int additionResource = Math.Max(0, costAmount - wallet.Value);
				bool isCompleteBuyResource = false;
				yield return edit_.Coroutines.startCoroutine(BuyResourceFlow.waitBuyResourceFlow(cost.moneyType_,
					additionResource, true, delegate (bool b) {
					isCompleteBuyResource = b;
				}, true));

				if(!isCompleteBuyResource) {
					goto retry;
				}
				yield return PoliticMapEdit.waitLittle();
			}

			bool isRetryChecks = true;
			// Only the first building is checked. A noLabor error starts the flow that finishes
			// another upgrade and, if that succeeds, checks again; any other error shows an alert
			// and aborts.
			while(isRetryChecks) {
				PoliticBuilding building = buildings[0];
				PoliticBuildingStartUpgradeError error;
				if(building.getStartUpgradeError(out error)) {
					switch(error.type_) {
						case "noLabor":
							bool isComplete = false;
							yield return edit_.Coroutines.startCoroutine(edit_.toOtherFinishUpgradeFlow(building, delegate (bool b) {
								isComplete = b;
							}));
							if(!isComplete) {
								goto retry;
							}
							break;
						default:
							yield return edit_.Coroutines.startCoroutine(edit_.waitStartUpgradeErrorAlert(error));
							goto retry;
					}
					yield return PoliticMapEdit.waitLittle();
				} else {
					isRetryChecks = false;
				}
			}

			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnablePolitic(ConnectingPanel.PanelType.Connecting);

			WebApiClient client = ServiceLocator<RpcQueue>.Instance.Sender;
			// Waits for the RPC sender to go idle before starting the upgrades and queueing the
			// request.
			while(client.IsRunning) {
				yield return null;
			}

			// With 30 buildings allEffect is false, so only indices 0, 8, 16 and 24 show the
			// effect. The same choice is made again after the API reply.
			bool allEffect = buildings.Count <= multiAllEffectCount_g;
			for(int i = buildings.Count - 1; 0 <= i; --i) {
				PoliticBuilding building = buildings[i];
				bool showEffect = allEffect || 0 == (i % multiEffectDistance_g);
				building.startUpgrade(showEffect, false);
			}

			// The wallet is charged locally now. The reply later sets wallet values from the
			// server's resources.
			wallet.Value -= costAmount;
			bool isGoNext = false;
			sendMultiUpgrade(buildings, ServiceLocator<ClockTimer>.Instance.ServerDate, delegate () {
				for(int i = buildings.Count - 1; 0 <= i; --i) {
					PoliticBuilding building = buildings[i];
					bool showEffect = allEffect || 0 == (i % multiEffectDistance_g);
					building.startUpgradeAfterApi(showEffect);
					building.checkUpgrade();
				}
				panel.onDisablePolitic();
				isGoNext = true;
			});
			// Polls once per frame until the request callback sets isGoNext.
			while(!isGoNext) {
				yield return null;
			}

			removeAllTarget();
			edit_.Fsm.transition(edit_.StateNormal);
			yield break;

			// Reached only by goto from a failed or cancelled step.
			retry:
			recreateUpgradWallCollect();
			yield break;
		}

		/// <summary>
		/// Reopens the multi-upgrade layout and marks again every building still in the group.
		/// </summary>
		private void recreateUpgradWallCollect() {
			upgradeWallCollect_ = map_.Hud.UpgradeWallCollect;
			map_.Hud.replaceLayout("p_multi_upgrade");
			upgradeWallCollect_.setup(onUpgradeWallCollectEvent);
			IList<PoliticBuilding> buildings = groupFocus_.Buildings;
			for(int i = buildings.Count - 1; 0 <= i; --i) {
				upgradeWallCollect_.selectWall(buildings[i]);
			}
		}

		private void sendMultiUpgrade(IList<PoliticBuilding> buildings, DateTime actionTime, Action callback = null) {

			// The checker is loaded with the buildings before sending, so WebApiCheck can compare
			// the reply against them.
			WebApiCheck.Checkers.MultiUpgradeChecker checker = new WebApiCheck.Checkers.MultiUpgradeChecker();
			checker.load(buildings);

			ArrayList ubids = new ArrayList(buildings.Count);
			// Ids are sent in reverse group order.
			for(int i = buildings.Count - 1; 0 <= i; --i) {
				ubids.Add(buildings[i].UserBuildingId);
			}

			// The request is built inside the function handed to the RpcQueue, which passes the
			// WebApiClient in as sender.
			RpcQueue.Function function = delegate (object sender) {
				WebApiClient webApi = (WebApiClient)sender;
				webApi.multiUpgradePoliticBuilding(ubids, actionTime, delegate (object result) {
					WebApiCheck.Root.check(result, checker);
					HashAccessor hashRoot = new HashAccessor((Hashtable)result);
					var rewardList = new List<RewardItem>();

					HashAccessor hashResources = hashRoot["resources"];
					// Each key in resources names a money type, and that wallet is set to the
					// server's value.
					foreach(string key in hashResources.Keys) {
						UserStatus.Wallet wallet = UserDataHolder.Own.Status.getWallet(DataModel.MoneyType.getByName(key));
						wallet.Value = hashResources.getInt(key);
					}

					// The callback runs after the wallets are updated but before experience is
					// processed.
					if(null != callback) {
						callback();
					}

					HashAccessor hashProfile = hashRoot["profile"];
					if(hashProfile.hasKey("exp")) {
						int expAfter = hashProfile.getInt("exp");
						// An increase becomes a reward entry for the gained amount: 1200 before
						// and 1350 after gives 150. The new value is stored even when it is not
						// higher.
						if(UserDataHolder.Own.Status.Exp < expAfter) {
							RewardItem r = new RewardItem();
							r.ItemId = "item03_0000501";
							r.Amount = expAfter - UserDataHolder.Own.Status.Exp;
							rewardList.Add(r);
						}
						UserDataHolder.Own.Status.Exp = expAfter;
					}

					// Any gains are shown in an infobar for 3 seconds.
					if(0 < rewardList.Count) {
						map_.Hud.InfobarManager.createTimer(map_.Hud.gameObject
							, RewardItem.getInfobarMessageByList(rewardList), 3.0f);
					}
				});
			};

			ServiceLocator<RpcQueue>.Instance.sequential(function);
		}

		/// <summary>
		/// ENTER and LEAVE set up and tear down the mode. Every other signal runs the per-frame
		/// input handling below.
		/// </summary>
		public int update(int signal) {
			switch(signal) {
				case SIGNAL_ENTER: {
					map_.Hud.transition(HudMain.HudType.MultiUpgrade);

					upgradeWallCollect_ = map_.Hud.UpgradeWallCollect;
					map_.Hud.replaceLayout("p_multi_upgrade");
					upgradeWallCollect_.setup(onUpgradeWallCollectEvent);

					firstBuilding_ = groupFocus_.MainBuilding;
					// The previous selection is copied before edit_.unfocus(), so it survives
					// whatever unfocus does to the group.
					List<PoliticBuilding> prevBuildings = new List<PoliticBuilding>(groupFocus_.Buildings);
					edit_.unfocus();

					// The main building is added first. The others join only if they match its
					// type and can still be upgraded.
					addTarget(firstBuilding_, false, false);
					foreach(PoliticBuilding building in prevBuildings) {
						if(building == firstBuilding_) {
							continue;
						}
						if(isAddTarget(building)) {
							addTarget(building, false, false);
						}
					}

					prevMsOverBuilding_ = null;
					dragActionType_ = dragActionTypeNone_g;
					return 0;
				}

				case SIGNAL_LEAVE: {
					map_.MapCamera.IsValidControl = true;
					// Read before the group is emptied, so the previous main building can get
					// single focus again.
					PoliticBuilding closeFocus = groupFocus_.MainBuilding;
					removeAllTarget();

					if(null != upgradeWallCollect_) {
						upgradeWallCollect_.end();
						upgradeWallCollect_ = null;
					}

					map_.Hud.transition(HudMain.HudType.Politic);
					if(null != closeFocus) {
						edit_.focus(closeFocus, false);
					} else {
						edit_.unfocus();
					}
					return 0;
				}

				default: break;
			}

			PoliticInput input = map_.Input;
			PoliticBuildingGrid grid = map_.Field.MainGrid;

			Vector3 msWorld = map_.getInputMouseWorldPosition();
			Vector2 msGrid = grid.getWorldToGridPosition(msWorld);
			PoliticBuilding overBuilding = grid.get(msGrid);

			// Pressing a matching building locks the camera and fixes the drag mode. Pressing
			// anywhere else leaves the mode at None, so the drag changes nothing.
			if(input.getButtonDown()) {
				dragActionType_ = dragActionTypeNone_g;
				if(null != overBuilding) {
					if(isAddTarget(overBuilding)) {
						map_.MapCamera.IsValidControl = false;

						if(canAdd(overBuilding)) {
							dragActionType_ = dragActionTypeAdd_g;

						} else {
							dragActionType_ = dragActionTypeRemove_g;
						}
					}
				}
			}

			if(input.getButton()) {
				if(null != overBuilding) {
					// Acting only when the pointer moves onto a different building keeps one
					// building from toggling on every frame.
					if(overBuilding != prevMsOverBuilding_) {
						switch(dragActionType_) {
							case dragActionTypeAdd_g: {
								if(canAdd(overBuilding)) {
									addTarget(overBuilding, false, true);
								}
							} break;
							case dragActionTypeRemove_g: {
								if(canRemove(overBuilding)) {
									removeTarget(overBuilding, false, true);
								}
							} break;
							default: break;
						}
					}
				}
				prevMsOverBuilding_ = overBuilding;
			}

			if(input.getButtonUp()) {
				map_.MapCamera.IsValidControl = true;

				prevMsOverBuilding_ = null;

				// Releasing the button with an empty group leaves the mode.
				if(groupFocus_.Buildings.Count <= 0) {
					edit_.Fsm.transition(edit_.StateNormal);
				}
			}

			return 0;
		}
	}
}
