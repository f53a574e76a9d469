/*
 * Runs the map's layout-editing mode. On entering, it records the grid position and fixed cannon
 * direction of each tracked building. Each frame it turns touch input into a group selection that
 * can be dragged, stored in the HUD inventory or pulled back out. Saving compares that record with
 * the current positions and sends the building list through the edit object for the current map,
 * the guild map or another map. Cancelling writes the record back onto the field. Focus changes
 * finish through endFocusControl unless startFocusControl has opened a batch. A nested wall tool
 * drags a straight line of walls out of inventory, and table-driven wall presets can be popped in
 * as one group.
 */
namespace PoliticMapEditModules
{
	using UnityEngine;

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Linq;

	/// <summary>
	/// Owns a private state machine. Its neutral state is stateNeutral, and WallAdd supplies a
	/// second state; the owner drives everything through update.
	/// </summary>
	public class EditStateLayout
	{
		/// <summary>
		/// Added to the event menu's local position on Entering and subtracted on Leaving, so the
		/// two steps must stay paired or the menu drifts further on each visit.
		/// </summary>
		private readonly Vector3 bldgEventMenuOffsetPos_ = new Vector3(0f, 135f, -19f);
		private PoliticMap map_;
		private FSMBase fsm_ = new MyFsm();
		private PoliticMapEdit edit_;
		private GroupFocus groupFocus_;
		private PoliticHudLayoutMode hudLayerMode_;
		private WallAdd wallAdd_;
		/// <summary>
		/// Position record taken on entering and on save. isChangeEdit compares the field against
		/// it, and settingNowBuildingPosList writes it back.
		/// </summary>
		private List<BUILDING_POSITON_DATA> nowBuildingPosList_ = new List<BUILDING_POSITON_DATA>();
		/// <summary>
		/// Building most recently taken from inventory and not yet committed; releaseBehavior sends
		/// it back to inventory if it is still off the grid.
		/// </summary>
		private PoliticBuilding popedBuilding_ = null;
		/// <summary>
		/// Non-null only after a preset wall arrangement was popped; releaseBehavior then returns
		/// every building in it rather than popedBuilding_ alone.
		/// </summary>
		private List<PoliticBuilding> popedBuildings_ = null;
		/// <summary>
		/// Armed by a long press; the following long release may remove a connected group only if
		/// that long press did not itself add one.
		/// </summary>
		private bool canRemoveSearchBuildingLongButtonUp_ = false;
		/// <summary>
		/// While true, addToFocus and removeFromFocus refuse changes when the group is off the grid
		/// and finish with endFocusControl; startFocusControl clears it so several changes cost one
		/// recompute.
		/// </summary>
		private bool isAutoEndFocusControl_ = true;
		/// <summary>
		/// Read from the user status on Entering; it picks the send call used on save and the
		/// per-map positions used on restore.
		/// </summary>
		private int nowEditMapId_ = 1;

		/// <summary>
		/// Preset wall shapes by layout id, each a list of grid offsets that popArrangedWall shifts
		/// by half the town width.
		/// </summary>
		private Dictionary<int, List<Vector2>> wallLayout_ = null;
		/// <summary>
		/// Set only inside popArrangedWall; while set, onPopBuildingFromInventry returns at once.
		/// </summary>
		private bool isWallLayout = false;

		/// <summary>
		/// When set, Entering moves buildings lying outside the town rect for the edit map into
		/// inventory instead of recording positions; Leaving resets it.
		/// </summary>
		public bool IsMapCopy{get;set;}

		/// <summary>
		/// groupFocus_ must be assigned before WallAdd is built, because the WallAdd constructor
		/// copies it. The ghost getter lets touches on a selected wall's ghost cells be recognised.
		/// The HUD delegate asks isChangeEdit whether there are unsaved changes.
		/// </summary>
		public EditStateLayout(PoliticMapEdit edit)
		{
			edit_ = edit;
			map_ = ServiceLocator<PoliticMap>.Instance;
			groupFocus_ = edit.GroupFocus;
			map_.TouchObjectGetter.setGetFunc(PoliticTouchObjectTypes.BldGhost, getTouchObjectFromGhost);
			wallAdd_ = new WallAdd(this);
			loadWallLayout();

			hudLayerMode_ = map_.Hud.LayoutModeHud;
			hudLayerMode_.isChangeMapCompositionDelegate_ += () => { return isChangeEdit(); };
			hudLayerMode_.setCallback(onTapLayoutHud, onPopBuildingFromInventry);
		}

		/// <summary>
		/// Dispatches HUD events by their string type; unknown types fall to default and do
		/// nothing.
		/// </summary>
		private void onTapLayoutHud(PoliticLayoutModeEvent eve)
		{
			switch(eve.type_)
			{
			case "allSelect":
			{
				// Clears the current selection, then adds every movable building on the grid
				// inside one batch so the cursor and buttons are rebuilt once.
				releaseBehavior();
				startFocusControl();
				IList<PoliticBuilding> buildings = map_.BuildingManager.Buildings;
				for(int i = 0, len = buildings.Count; i < len; i++)
				{
					PoliticBuilding building = buildings[i];
					if(building.IsOnGrid && building.Movable)
					{
						addToFocus(building, false);
					}
				}
				endFocusControl();
			}
			break;
			case "cancelEdit":
			{
				// Cancel drops the selection and writes the recorded positions back onto the
				// field.
				edit_.unfocus();
				settingNowBuildingPosList();
			}
			break;
			case "saveEdit":
			{
				releaseBehavior();

				// With nothing changed, save only unfocuses and sends nothing.
				if(isChangeEdit())
				{
					// Re-records current positions; the list sent holds every tracked building,
					// not only the moved ones.
					createNowBuildingPosList(false, null);
					List<PoliticBuilding> buildingList = new List<PoliticBuilding>();
					for(int i = 0,len = nowBuildingPosList_.Count; i < len; i++)
					{
						buildingList.Add(nowBuildingPosList_[i].building);
					}
					// The edit map id selects the endpoint: own current map, current guild map, or
					// otherwise the sub call with true.
					if( nowEditMapId_ == UserDataHolder.Own.Status.CurrentMap ){
						edit_.sendMoveBuilding(buildingList);
					} else if( nowEditMapId_ == UserDataHolder.Own.Status.CurrentGuildMap ){
						edit_.sendMoveBuildingGuildMap(buildingList);
					}
					else{
						edit_.sendMoveBuildingSub(true, nowEditMapId_, buildingList);
					}

					// The record now equals the saved positions, so this re-applies them to the
					// field, dispatches a map change and clears the group.
					settingNowBuildingPosList();

					edit_.setMapStatus(nowEditMapId_, PoliticMapEdit.MapStatus.None);
				}

				edit_.unfocus();
			}
			break;
			// Quick save always uses the sub call with false and marks the map as containing
			// inventory; unlike saveEdit it does not re-apply the record.
			case "saveQuickEdit":
			{
				releaseBehavior();

				if(isChangeEdit())
				{
					createNowBuildingPosList(false, null);
					List<PoliticBuilding> buildingList = new List<PoliticBuilding>();
					for(int i = 0,len = nowBuildingPosList_.Count; i < len; i++)
					{
						buildingList.Add(nowBuildingPosList_[i].building);
					}

					edit_.sendMoveBuildingSub(false, nowEditMapId_, buildingList);

					edit_.setMapStatus(nowEditMapId_, PoliticMapEdit.MapStatus.ContainsInventory);
				}

				edit_.unfocus();
			}
			break;
			case "stock":
			{
				// Stores the whole selection only when it is movable, then empties the group and
				// removes its buttons.
				hudLayerMode_.editMove(false);
				if(groupFocus_.HasFocus && groupFocus_.CanMove)
				{
					IList<PoliticBuilding> stackedBuildings = groupFocus_.StackedBuildings;
					for(int i = 0, len = stackedBuildings.Count; i < len; i++)
					{
						addToInventory(stackedBuildings[i]);
					}
					groupFocus_.clearBuildings();
					edit_.deleteBuildingButtons();
				}
			}
			break;
			case "wallArrange":
			{
				// Ids with no preset in wallLayout_ are ignored.
				if(wallLayout_.ContainsKey(eve.id_))
				{
					popArrangedWall(wallLayout_[eve.id_]);
				}
			}
			break;
			case "unlock":
			{
				unlockAllBuildings();
			}
			break;
			default:
			break;
			}
		}

		/// <summary>
		/// Clears the position lock on each building the field lists, so addToFocus and the
		/// short-click path accept them again.
		/// </summary>
		private void unlockAllBuildings()
		{
			IList<PoliticBuilding> buildings = map_.Field.getBuildingList();
			for(int i = 0; i < buildings.Count; i++)
			{
				if(buildings[i].IsLockPosition)
				{
					buildings[i].unlockPosition();
				}
			}
		}

		/// <summary>
		/// Called when the HUD hands out an inventory building. It is ignored during the wall tool
		/// or a preset placement. The building goes to the cell under the pointer and is added to
		/// focus, then snaps to the group's grid position. A drag is pre-armed from its vertical
		/// centre: GridPos (10,4) with GridSize.y 2 arms at grid (10,5).
		/// </summary>
		private void onPopBuildingFromInventry(PoliticBuilding building)
		{
			if(fsm_.equals(wallAdd_.stateWallAdd)) { return; }
			if(isWallLayout) { return; }
			
			releaseBehavior();

			building.IsRender = true;
			building.OptionRoot.IsRender = true;

			Vector3 inputMousePos = map_.getInputMouseWorldPosition();
			Vector2 gridPos = map_.Field.MainGrid.getWorldToGridPosition(inputMousePos);
			
			building.GridPos = gridPos;
			addToFocus(building, true);
			building.GridPos = groupFocus_.gridPos_;
			building.updateModelPosition();

			Vector2 gridCenter = building.GridPos;
			gridCenter.y += building.GridSize.y * 0.5f;
			edit_.DragFocus.setDragStatePreDrag( map_.Field.MainGrid.getGridToWorldPosition(gridCenter) );
			
			popedBuilding_ = building;
		}

		/// <summary>
		/// Owner-facing entry: Entering sets up the HUD, record and centre marker, Leaving undoes
		/// that, and any other signal goes to the inner state machine. Always returns 0.
		/// </summary>
		public int update(int signal)
		{
			switch(signal)
			{
			case UpdateSignal.Entering:
			{
				// Forgets a pop left from a previous session so releaseBehavior cannot return it.
				popedBuilding_ = null;

				edit_.unfocus();
				map_.Hud.transition(HudMain.HudType.LayoutMode);
				nowEditMapId_ = UserDataHolder.Own.Status.EditMap;
				MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
				if( IsMapCopy ){
					putIn2Inventory(nowEditMapId_);
					hudLayerMode_.ChangeMap = true;

					// インベントリが空じゃないときのみ注意メッセージを表示
					if(!hudLayerMode_.isInventoryEmpty()){
						commonWindow.pushOneButtonWindow(
							msgTable.getMessage("WindowMsg_636_Title"),
							msgTable.getMessage("WindowMsg_636_Body"),
							msgTable.getMessage("WindowMsg_OK")
						);
					}



				}else{
					// The normal path records positions and moves buildings outside the town rect
					// to inventory. The callback receives names of buildings at the conflict
					// position and shows one warning when the list is non-empty.
					createNowBuildingPosList(true, (List<string> conflicts) => {
						if(0 < conflicts.Count){
							commonWindow.pushOneButtonWindow(
								msgTable.getMessage("WindowMsg_332_Title"),
								msgTable.getMessage("WindowMsg_332_Body"),
								msgTable.getMessage("WindowMsg_OK")
							);
						}
					});
					
				}
				map_.MapCamera.IsValidControl = true;

				map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Layout);
				map_.BuildingManager.setLaborsRender(false);

				hudLayerMode_.enabled = true;
				hudLayerMode_.VisibleInfobar = true;
				hudLayerMode_.setQuickSaveButton();
				
				map_.Hud.BldgEventMenu.transform.localPosition += bldgEventMenuOffsetPos_;

				map_.MapCenterMarker.gameObject.SetActive(true);
				PoliticBuildingGrid grid = map_.Field.MainGrid;

				// Converts the full cell rect to a world XZ rect and places the marker at its
				// centre, offset by the render priority value.
				Rect worldRect = grid.getGridToWorldRectXZ(new Rect(0, 0, grid.CellNumX, grid.CellNumY) );
				Vector2 center = worldRect.center;
				map_.MapCenterMarker.position = new Vector3(center.x, 0f, center.y) + PoliticUtil.getRenderPriorityUpper(-2100f);

				// Each session starts in stateNeutral.
				fsm_.transition(stateNeutral);
			}
			break;
			case UpdateSignal.Leaving:
			{
				IsMapCopy = false;
				map_.Hud.BldgEventMenu.transform.localPosition -= bldgEventMenuOffsetPos_;
				hudLayerMode_.enabled = false;
				map_.BuildingManager.setLaborsRender(true);
				map_.BuildingManager.updateSideJoint();
				edit_.unfocus();
				map_.MapCenterMarker.gameObject.SetActive(false);
			}
			break;
			default:
			// Update and any other signal run the state machine's current state.
			fsm_.update();
			break;
			}

			return 0;
		}

		/// <summary>
		/// Per-frame selection handler. The drag helper runs first; a non-zero result consumes the
		/// frame, so touch classification below runs only when no drag event happened.
		/// </summary>
		private int stateNeutral(int signal)
		{
			if(signal == UpdateSignal.Updating)
			{
				int dragFocusResult = edit_.DragFocus.update();
				if(dragFocusResult != 0)
				{
					switch(dragFocusResult)
					{
					// Result 1 enters move mode and removes the building buttons; result 2 changes
					// nothing but still ends the frame.
					case 1:
					edit_.deleteBuildingButtons();
					hudLayerMode_.editMove(true);
					break;
					case 2:
					break;
					case 3:
					{
						// Result 3 attempts a drop. When the group can be put, the pending pops
						// are cleared first so releaseBehavior will not send them back, then the
						// group is placed. Otherwise move mode stays on. Either way the buttons
						// and name plate are rebuilt.
						bool canPut = groupFocus_.CanPut;
						if(canPut)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_000");
							popedBuilding_ = null;
							if(popedBuildings_ != null)
							{
								popedBuildings_ = null;
							}
							edit_.putFocus(false);
							edit_.untackBuilding();

							hudLayerMode_.editMove(false);

							// A single wall with at least two of its grade in stock keeps the
							// ghost cursor, from which a wall line can be dragged.
							if(groupFocus_.HasSingleFocus && HasGhost(groupFocus_.MainBuilding))
							{
								groupFocus_.setCursorStyleGhost();
							}
						}
						else
						{
							hudLayerMode_.editMove(true);

							if(groupFocus_.HasSingleFocus && HasGhost(groupFocus_.MainBuilding))
							{
								groupFocus_.updateCursor();
							}
						}
						
						edit_.recreateBuildingButtons();

						if(groupFocus_.HasSingleFocus)
						{
							edit_.attachBuildingNamePlate(groupFocus_.MainBuilding);
						}
						else
						{
							edit_.detachBuildingNamePlate();
						}
					}
					break;
					}
					return 0;
				}
				
				Vector3 inputMousePos = map_.getInputMouseWorldPosition();

				PoliticBuilding leftBuilding = null;
				PoliticBuilding rightBuilding = null;

				PoliticInput input = map_.Input;

				// Touches are read only while the button is held. A hit of type BldFocus goes to
				// leftBuilding, and any other result, possibly null, goes to rightBuilding.
				PoliticTouchObject touchObject = PoliticTouchObject.Empty;
				if(input.getButton())
				{
					touchObject = map_.TouchObjectGetter.getTouchObject(inputMousePos, PoliticTouchObjectTypes.BldForLayout);
					PoliticBuilding touchBuilding = touchObject.bld_;
					if(touchObject.type_ == PoliticTouchObjectTypes.BldFocus)
					{
						leftBuilding = touchBuilding;
					}
					else
					{
						rightBuilding = touchBuilding;
					}
				}

				if(input.getButtonDown())
				{
					// Pressing a ghost cell of an on-grid wall switches to the wall tool; pressing
					// the selection arms a drag only for a movable group.
					if(touchObject.type_ == PoliticTouchObjectTypes.BldGhost && groupFocus_.MainBuilding.IsOnGrid)
					{
						fsm_.transition(wallAdd_.stateWallAdd);
					}
					else if(leftBuilding != null)
					{
						if(groupFocus_.CanMove)
						{
							edit_.DragFocus.setDragStatePreDrag(inputMousePos);
						}
					}
				}
				// A still long press on a building outside the group adds it and its whole
				// connected cluster in one batch. If anything was added, the matching long release
				// is disarmed.
				if(input.getLongButtonDown() && !input.IsSwipe && !input.IsMultiTouch)
				{
					canRemoveSearchBuildingLongButtonUp_ = true;
					if(rightBuilding)
					{
						if(!groupFocus_.IsOnGrid)
						{
							releaseBehavior();
						}

						startFocusControl();

						if(findAndAddToFocus(rightBuilding, true))
						{
							canRemoveSearchBuildingLongButtonUp_ = false;
						}

						endFocusControl();
					}
				}
				else if(input.getLongButtonUp())
				{
					// A long release on a selected building removes its connected cluster, but
					// only if still armed, not swiping, and the group sits on the grid.
					if(!input.IsSwipe && leftBuilding != null && canRemoveSearchBuildingLongButtonUp_ && groupFocus_.IsOnGrid)
					{
						startFocusControl();
						findAndRemoveFromFocus(leftBuilding, true);
						endFocusControl();
					}
					canRemoveSearchBuildingLongButtonUp_ = false;
				}

				// Short clicks are checked in order. An immovable building replaces the selection.
				// A selected building is deselected, or an unplaced group is released. An unlocked
				// unselected building replaces the selection. Anything else clears it.
				if(input.IsShortClick)
				{
					hudLayerMode_.VisibleInfobar = false;
					if(rightBuilding != null && !rightBuilding.Movable)
					{
						releaseBehavior();
						addToFocus(rightBuilding, true);
					}else if(leftBuilding != null)
					{
						if(groupFocus_.IsOnGrid)
						{
							removeFromFocus(leftBuilding, true);
						}
						else
						{
							releaseBehavior();
						}
					}
					else if(rightBuilding != null && !rightBuilding.IsLockPosition)
					{
						if(!groupFocus_.IsOnGrid)
						{
							releaseBehavior();
						}
						groupFocus_.clearBuildings();
						addToFocus(rightBuilding, true);
					}
					else
					{
						releaseBehavior();
					}
				}
			}

			return 0;
		}

		/// <summary>
		/// Opens a batch; endFocusControl must follow, because only endFocusControl sets the flag
		/// back.
		/// </summary>
		private void startFocusControl()
		{
			isAutoEndFocusControl_ = false;
		}

		/// <summary>
		/// Recomputes the group rect, updates the cursor, recreates or deletes the building
		/// buttons, and attaches the name plate for a single building. Then it closes any batch.
		/// </summary>
		private void endFocusControl()
		{
			groupFocus_.calcGridRect();
			groupFocus_.trimGridRect();

			if(groupFocus_.IsOnGrid || groupFocus_.CanPut)
			{
				// Restore positions are saved only when the group is placed or could be put where
				// it is.
				groupFocus_.saveBeforeGridPos();
			}
			groupFocus_.updateCursor();

			if(groupFocus_.HasSingleFocus && HasGhost(groupFocus_.MainBuilding))
			{
				groupFocus_.setCursorStyleGhost();
			}

			if(groupFocus_.HasFocus)
			{
				edit_.recreateBuildingButtons();
			}
			else
			{
				edit_.deleteBuildingButtons();
			}

			if(groupFocus_.HasSingleFocus)
			{
				edit_.attachBuildingNamePlate(groupFocus_.MainBuilding);
			}
			else
			{
				edit_.detachBuildingNamePlate();
			}

			isAutoEndFocusControl_ = true;
		}

		/// <summary>
		/// Locked buildings are never added. Mixing movable and immovable buildings clears the
		/// selection first, so a group's CanMove matches every member. The isPlaySe flag only
		/// controls the tap sound.
		/// </summary>
		private void addToFocus(PoliticBuilding building, bool isPlaySe)
		{
			if(building.IsLockPosition) { return; }
			if(isAutoEndFocusControl_ && !groupFocus_.IsOnGrid) { return; }

			if(groupFocus_.HasFocus && groupFocus_.CanMove != building.Movable)
			{
				releaseBehavior();
			}

			if(isPlaySe)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlaySolo(building.TapSE);
			}

			groupFocus_.addBuilding(building);

			if(isAutoEndFocusControl_)
			{
				endFocusControl();
			}
		}

		/// <summary>
		/// isForce bypasses the off-grid guard; releaseBehavior uses it to drop pops that never
		/// reached the grid. isPlaySe is not read here.
		/// </summary>
		private void removeFromFocus(PoliticBuilding building, bool isPlaySe, bool isForce = false)
		{
			if(isAutoEndFocusControl_ && !isForce && !groupFocus_.IsOnGrid) { return; }

			groupFocus_.removeBuilding(building);

			if(isAutoEndFocusControl_)
			{
				endFocusControl();
			}
		}

		/// <summary>
		/// Recursive flood fill over edge-adjacent buildings. It returns false for a building
		/// already in the group or locked, which stops the recursion. Obstacles, extra obstacles,
		/// signboards and broken guild buildings are never followed, and recursion depth grows with
		/// the cluster size.
		/// </summary>
		private bool findAndAddToFocus(PoliticBuilding addBuilding, bool isPlaySe)
		{
			if(groupFocus_.contains(addBuilding) || addBuilding.IsLockPosition) { return false; }

			addToFocus(addBuilding, isPlaySe);

			Rect bldCellRect = addBuilding.GridRect;
			Rect[] sides = getSearchCellRectList(bldCellRect);
			PoliticBuildingGrid grid = map_.Field.MainGrid;
			PoliticBuilding tmpBld = null;

			foreach(Rect side in sides)
			{
				for(int sh = 0; sh < side.height; ++sh)
				{
					// Rect coordinates are floats; they are truncated to cell indices.
					int cellY = (int)side.y + sh;

					for(int sw = 0; sw < side.width; ++sw)
					{
						tmpBld = null;

						int cellX = (int)side.x + sw;

						// Strips can reach past the grid edge; those cells are skipped.
						if(grid.isInside(cellX, cellY))
						{
							tmpBld = grid.get(cellX, cellY);
							if(tmpBld != null && !tmpBld.IsCategoryObstacle && !tmpBld.IsBrokenGuildBuilding &&
							   !tmpBld.IsCategoryExObstacle && !tmpBld.IsCategorySignboard){
								findAndAddToFocus(tmpBld, false);
							}
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Mirror of findAndAddToFocus; recursion stops at buildings off the grid or not in the
		/// group.
		/// </summary>
		private bool findAndRemoveFromFocus(PoliticBuilding removeBuilding, bool isPlaySe)
		{
			if(!removeBuilding.IsOnGrid) { return false; }
			if(!groupFocus_.contains(removeBuilding)) { return false; }

			removeFromFocus(removeBuilding, isPlaySe);

			Rect bldCellRect = removeBuilding.GridRect;
			Rect[] sides = getSearchCellRectList(bldCellRect);
			PoliticBuildingGrid grid = map_.Field.MainGrid;
			PoliticBuilding tmpBld = null;
			foreach(Rect side in sides)
			{
				for(int sh = 0; sh < side.height; ++sh)
				{
					int cellY = (int)side.y + sh;

					for(int sw = 0; sw < side.width; ++sw)
					{
						tmpBld = null;

						int cellX = (int)side.x + sw;

						if(grid.isInside(cellX, cellY))
						{
							tmpBld = grid.get(cellX, cellY);
							if(tmpBld != null && !tmpBld.IsCategoryObstacle && !tmpBld.IsBrokenGuildBuilding &&
							   !tmpBld.IsCategoryExObstacle && !tmpBld.IsCategorySignboard){
								findAndRemoveFromFocus(tmpBld, false);
							}
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Returns the four one-cell strips touching the rect's edges, corners excluded, so
		/// diagonal buildings are not connected. For (5,5,2,3): left (4,5,1,3), right (7,5,1,3),
		/// below (5,4,2,1), above (5,8,2,1).
		/// </summary>
		private Rect[] getSearchCellRectList(Rect cellRect)
		{
			Rect[] sides = new Rect[4];
			sides[0] = new Rect(cellRect.x - 1, cellRect.y, 1, cellRect.height);
			sides[1] = new Rect(cellRect.x + cellRect.width, cellRect.y, 1, cellRect.height);
			sides[2] = new Rect(cellRect.x, cellRect.y - 1, cellRect.width, 1);
			sides[3] = new Rect(cellRect.x, cellRect.y + cellRect.height, cellRect.width, 1);
			return sides;
		}

		private PoliticBuilding popFromInventory(string buildingGradeId)
		{
			return hudLayerMode_.popBuildingFromInventory(buildingGradeId);
		}

		/// <summary>
		/// Null and immovable buildings are ignored. The building leaves the field and is hidden,
		/// and its position becomes the inventory sentinel that isChangeEdit treats as stored.
		/// </summary>
		private void addToInventory(PoliticBuilding building)
		{
			if(building == null) { return; }
			if(!building.Movable) { return; }

			if(null != popedBuilding_ && popedBuilding_ == building)
			{
				popedBuilding_ = null;
			}

			hudLayerMode_.VisibleInfobar = true;
			hudLayerMode_.addBuildingToInventory(building);
			building.removeSideJoint(true);
			map_.Field.removeBuilding(building, true);
			building.IsRender = false;
			building.OptionRoot.IsRender = false;
			building.IsGhost = false;
			building.GridPos = PoliticBuilding.InventoryPosition_g;
		}

		/// <summary>
		/// Rebuilds the record from every building except obstacles, extra obstacles, signboards
		/// and broken guild buildings. fixedDir stays -1 unless the building is a fixed or
		/// knockback cannon.
		/// </summary>
		private void createNowBuildingPosList(bool toInventory, Action<List<string>> conflictObstacleCallback)
		{
			nowBuildingPosList_.Clear();
			IList<PoliticBuilding> buildings = map_.BuildingManager.Buildings;
			int buildingCount = buildings.Count;
			List<string> isConflictObstacleBuildingNames = new List<string>();
			PoliticBuilding building = null;
			for(int i = 0; i < buildingCount; i++)
			{
				building = buildings[i];
				if(!building.IsCategoryObstacle && !building.IsBrokenGuildBuilding && !building.IsCategoryExObstacle && !building.IsCategorySignboard)
				{
					BUILDING_POSITON_DATA data = new BUILDING_POSITON_DATA{
						building = building,
						gridPos = building.GridPos,
						fixedDir = -1
					};

					if(building.IsCategoryKnockbackCannon || building.IsCategoryFixCannon){
						data.fixedDir = building.Cannon.FiexedId;
					}

					if(data.gridPos == PoliticBuilding.ConflictPosition_g)
					{
						isConflictObstacleBuildingNames.Add(building.BuildingName);
					}

					nowBuildingPosList_.Add(data);

					// The entry is stored before any move to inventory, so the record keeps the
					// building's position from before the move.
					if(toInventory)
					{
						if(!map_.Field.isInside(map_.Field.MainGrid.TownGridRect, building.GridPos))
						{
							addToInventory(building);
						}
					}
				}
			}

			// When given, the callback is always invoked, possibly with an empty list.
			if(conflictObstacleCallback != null)
			{
				conflictObstacleCallback(isConflictObstacleBuildingNames);
			}
		}

		/// <summary>
		/// Map-copy variant. It tests each building's stored position for mapId rather than its
		/// current GridPos, and records nothing.
		/// </summary>
		private void putIn2Inventory(int mapId)
		{
			IList<PoliticBuilding> buildings = map_.BuildingManager.Buildings;
			int buildingCount = buildings.Count;
			PoliticBuilding building = null;
			for(int i = 0; i < buildingCount; i++)
			{
				building = buildings[i];
				if(!building.IsCategoryObstacle && !building.IsBrokenGuildBuilding && !building.IsCategoryExObstacle && !building.IsCategorySignboard)
				{
					if(!map_.Field.isInside(map_.Field.MainGrid.TownGridRect, building.getGridPos(mapId)))
					{
						addToInventory(building);
					}
				}
			}
		}

		/// <summary>
		/// Public variant that records positions and cannon directions stored for mapId. It never
		/// moves buildings or reports conflicts.
		/// </summary>
		public void createNowBuildingPosList(int mapId)
		{
			nowBuildingPosList_.Clear();
			IList<PoliticBuilding> buildings = map_.BuildingManager.Buildings;
			int buildingCount = buildings.Count;
			List<string> isConflictObstacleBuildingNames = new List<string>();
			PoliticBuilding building = null;
			for(int i = 0; i < buildingCount; i++)
			{
				building = buildings[i];
				if(!building.IsCategoryObstacle && !building.IsBrokenGuildBuilding && !building.IsCategoryExObstacle && !building.IsCategorySignboard)
				{
					BUILDING_POSITON_DATA data = new BUILDING_POSITON_DATA{
						building = building,
						gridPos = building.getGridPos(mapId),
						fixedDir = -1
					};

					if(building.IsCategoryKnockbackCannon || building.IsCategoryFixCannon){
						data.fixedDir = building.Cannon.getFiexedId(mapId);
					}

					if( data.gridPos == PoliticBuilding.ConflictPosition_g)
					{
						isConflictObstacleBuildingNames.Add(building.BuildingName);
					}

					nowBuildingPosList_.Add(data);
				}
			}
		}

		/// <summary>
		/// Writes the record back in two passes. First every building whose position for the edit
		/// map differs is lifted off the field and given its recorded position. Then buildings are
		/// put, so placing one cannot land on a building that has not yet moved.
		/// </summary>
		private void settingNowBuildingPosList()
		{
			if(nowBuildingPosList_ == null) { return; }
			if(0 >= nowBuildingPosList_.Count) { return; }
			PoliticField field = map_.Field;

			PoliticBuilding building = null;
			int len = nowBuildingPosList_.Count;
			for(int i = 0; i < len; i++)
			{
				BUILDING_POSITON_DATA data = nowBuildingPosList_[i];
				building = data.building;
				if(building.getGridPos(nowEditMapId_) != nowBuildingPosList_[i].gridPos)
				{
					if(building.IsOnGrid)
					{
						field.removeBuilding(building, false);
					}
					building.setGridPos(nowEditMapId_, nowBuildingPosList_[i].gridPos);
				}

				// Only positive recorded directions are re-applied; -1 from non-cannons skips
				// this.
				if (nowBuildingPosList_[i].fixedDir > 0) {
					building.setDirection(nowBuildingPosList_[i].fixedDir);
				}
			}

			int length = nowBuildingPosList_.Count;
			for(int i = 0; i < length; i++)
			{
				BUILDING_POSITON_DATA data = nowBuildingPosList_[i];
				building = data.building;
				// Buildings off the grid are put only when their target lies in the town rect;
				// buildings on the grid are put again only when it lies outside it. Each is made
				// visible afterwards.
				if(!building.IsOnGrid)
				{
					if(field.isInside(field.MainGrid.TownGridRect, nowBuildingPosList_[i].gridPos))
					{
						field.putBuilding(nowBuildingPosList_[i].gridPos, building);
					}
				}else{
					if(!field.isInside(field.MainGrid.TownGridRect, nowBuildingPosList_[i].gridPos))
					{
						field.putBuilding(nowBuildingPosList_[i].gridPos, building);
					}
				}

				building.IsRender = true;
				building.OptionRoot.IsRender = true;
			}

			field.dispatchMapChangeEvent(true);

			groupFocus_.clearBuildings();
		}

		/// <summary>
		/// Stops at the first difference: a building on the grid away from its recorded cell, a
		/// building off the grid whose record is not the inventory sentinel, or a changed positive
		/// cannon direction. An empty record yields false.
		/// </summary>
		private bool isChangeEdit()
		{
			int buildingPosCount = nowBuildingPosList_.Count;
			for(int i = 0; i < buildingPosCount; i++)
			{
				if(nowBuildingPosList_[i].building.IsOnGrid)
				{
					if(nowBuildingPosList_[i].building.GridPos != nowBuildingPosList_[i].gridPos) { return true; }
				}
				else
				{
					if(nowBuildingPosList_[i].gridPos != PoliticBuilding.InventoryPosition_g) { return true; }
				}

				if(nowBuildingPosList_[i].fixedDir > 0){
					if (nowBuildingPosList_[i].building.Cannon.FiexedId != nowBuildingPosList_[i].fixedDir) {
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Recorded position for pb, or its current GridPos when it has no record.
		/// </summary>
		public Vector2 prevBuidingPosition(PoliticBuilding pb){
			int index = nowBuildingPosList_.FindIndex((BUILDING_POSITON_DATA d) => {
				return d.building == pb;
			});

			if (index < 0) {
				return pb.GridPos;
			}

			return nowBuildingPosList_ [index].gridPos;
		}

		/// <summary>
		/// Pops still off the grid are force-removed from focus and returned to inventory; placed
		/// pops stay. Either way both pop fields are cleared, the selection is dropped and move
		/// mode ends.
		/// </summary>
		private void releaseBehavior()
		{
			if(popedBuilding_ != null)
			{
				if(!popedBuilding_.IsOnGrid)
				{
					if(popedBuildings_ == null)
					{
						removeFromFocus(popedBuilding_, true, true);
						addToInventory(popedBuilding_);
					}
					else
					{
						foreach(PoliticBuilding building in popedBuildings_)
						{
							removeFromFocus(building, true, true);
							addToInventory(building);
						}
					}
				}
				popedBuilding_ = null;
				popedBuildings_ = null;
			}
			edit_.unfocus();
			hudLayerMode_.editMove(false);
		}

		/// <summary>
		/// True only for walls with at least two of the same grade in inventory: a count of 1 gives
		/// false, 2 gives true.
		/// </summary>
		private bool HasGhost(PoliticBuilding bld)
		{
			return bld.IsCategoryWall && !(2 > hudLayerMode_.countBuildingFromInventory(bld.BuildingGradeId));
		}

		/// <summary>
		/// Hit test registered for BldGhost. It answers only while a single ghost-capable wall is
		/// selected, and returns the index of the first grid position that hits the group.
		/// </summary>
		private PoliticTouchObject getTouchObjectFromGhost(PoliticTouchObjectTypes type, IList<Vector2> gridPosList)
		{
			PoliticBuilding wall = groupFocus_.MainBuilding;
			if(!groupFocus_.HasSingleFocus || !HasGhost(wall) ){ return PoliticTouchObject.Empty; }
			for(int i = 0, iEnd = gridPosList.Count; i < iEnd; ++i)
			{
				Vector2 gridPos = gridPosList[i];
				if(groupFocus_.hitTest(gridPos))
				{
					return PoliticTouchObject.create(type, i, wall);
				}
			}
			return PoliticTouchObject.Empty;
		}

		/// <summary>
		/// Each table key must hold an underscore with integers on both sides, or int.Parse throws.
		/// The prefix is the layout id. All keys are sorted by their suffix, so each layout's
		/// points are appended in suffix order: "3_12" adds a point to layout 3 after "3_7".
		/// </summary>
		private void loadWallLayout()
		{
			wallLayout_ =  new Dictionary<int, List<Vector2>>();

			Wall_layoutTableAccessor table = Singleton<Wall_layoutTableAccessor>.Instance;
			List<string> tableKeys = new List<string>(table.Keys);
			tableKeys.Sort (delegate(string x,string y){
				int xIndex = x.IndexOf("_");
				int yIndex = y.IndexOf("_");
				return  int.Parse(x.Substring(xIndex + 1, x.Length - xIndex - 1)) - int.Parse(y.Substring(yIndex + 1, y.Length - yIndex - 1));
			} );

			for(int i = 0; i < tableKeys.Count; ++i)
			{
				int id = int.Parse(tableKeys[i].Substring(0, tableKeys[i].IndexOf("_")));
				List<Vector2> poses = null;
				if(wallLayout_.ContainsKey(id))
				{
					poses = wallLayout_[id];
				}
				else
				{
					poses = new List<Vector2>();
					wallLayout_.Add(id, poses);
				}
				ParameterTable.Array pos = table.getPos(tableKeys[i]);
				poses.Add(new Vector2((float)(double)pos[0], (float) (double) pos[1]));
			}
		}

		/// <summary>
		/// Clears any selection, then places one wall per preset offset inside a batch. Each wall
		/// is taken from the highest stocked grade of the fixed building id and offset by half the
		/// town width on both axes: with TownGridNumX 40, offset (-3,5) lands at (17,25).
		/// </summary>
		private void popArrangedWall(List<Vector2> wallPoses)
		{
			if(groupFocus_.HasFocus)
			{
				releaseBehavior();
			}

			popedBuildings_ = new List<PoliticBuilding>();
			
			startFocusControl();

			int maxGrade = map_.BuildingManager.getGradeMaxByBuildingId("bld1_002").CurGrade;
			string gradeId = PoliticBuilding.building2GradeId("bld1_002", maxGrade);
			isWallLayout = true;
			int half = map_.Field.TownGridNumX / 2;
			foreach(Vector2 pos in wallPoses)
			{
				// Steps down a grade while the current grade has no stock: with max grade 5 and
				// stock only at grade 3, grades 5 and 4 are skipped. Reaching 0 ends placement.
				for(; hudLayerMode_.countBuildingFromInventory(gradeId) == 0 && 0 < maxGrade; --maxGrade, gradeId = PoliticBuilding.building2GradeId("bld1_002", maxGrade) ){ }
				if(maxGrade == 0){ break; }

				PoliticBuilding building = popFromInventory(gradeId);
				if(null == building){ break; }

				// Marked off the grid so that releaseBehavior returns these walls if the group is
				// never dropped.
				building.IsOnGrid = false;
				building.IsRender = true;
				building.OptionRoot.IsRender = true;
				
				building.GridPos = pos + Vector2.one * half;
				building.updateModelPosition();
				addToFocus(building, false);

				popedBuildings_.Add(building);
			}

			// With no wall available, the batch is closed and nothing is pre-armed.
			if(popedBuildings_.Count == 0)
			{
				endFocusControl();
				isWallLayout = false;
				return;
			}
			// popedBuilding_ must be non-null for releaseBehavior to return the popedBuildings_
			// list.
			popedBuilding_ = popedBuildings_[0];

			groupFocus_.updateSideJoint();
			groupFocus_.updateCursor();
			
			endFocusControl();
			if(groupFocus_.Buildings.Count > 0) {
				edit_.DragFocus.setDragStatePreDrag( map_.Field.MainGrid.getGridToWorldPosition(groupFocus_.gridPos_) );
			}

			isWallLayout = false;
		}

		// The state machine's signals under the names this state uses.
		private static class UpdateSignal
		{
			public const int Entering = FSMBase.Signal.Enter;
			public const int Updating = FSMBase.Signal.Update;
			public const int Leaving = FSMBase.Signal.Exit;
		}

		private class MyFsm : FSMBase
		{
			public MyFsm() : base() {}
		}

		/// <summary>
		/// One recorded entry; fixedDir -1 means no fixed cannon direction.
		/// </summary>
		private struct BUILDING_POSITON_DATA
		{
			public PoliticBuilding building;
			public Vector2 gridPos;
			public int fixedDir;
		}

		/// <summary>
		/// Drag tool for a straight wall line from a start wall. Ghosts are real buildings popped
		/// from inventory and put on the field with the ghost flag. A null entry marks an unusable
		/// cell, so entry i always corresponds to cell i+1 along the drag direction.
		/// </summary>
		private class WallAdd
		{
			private EditStateLayout parent_;
			private List<PoliticBuilding> ghostBldList_ = new List<PoliticBuilding>();
			/// <summary>
			/// Last drag offset from the start wall; comparing its direction with the new one
			/// detects a turn.
			/// </summary>
			private Vector2 gridPosFromAnchor_;
			private PoliticBuilding startBld_;

			private GroupFocus groupFocus_;

			public WallAdd(EditStateLayout parent)
			{
				parent_ = parent;
				groupFocus_ = parent.groupFocus_;
			}

			/// <summary>
			/// Entering locks UI input and the camera and picks the start wall: the focused wall if
			/// on the grid, or else the building under its position. Then the selection is
			/// released. Updating and unknown signals fall through to the drag code; Leaving
			/// unlocks.
			/// </summary>
			public int stateWallAdd(int signal)
			{
				PoliticMap map = PoliticMap.Instance;
				switch(signal)
				{
				case UpdateSignal.Entering:
				{
					UIManager.instance.LockInput();
					map.MapCamera.IsValidControl = false;
					ghostBldList_.Clear();
					if(groupFocus_.MainBuilding.IsOnGrid)
					{
						startBld_ = groupFocus_.MainBuilding;
					}
					else
					{
						startBld_ = map.Field.MainGrid.get(groupFocus_.MainBuilding.GridPos);
					}
					parent_.releaseBehavior();
				}
				return 0;
				case UpdateSignal.Updating:
				if(map.MapCamera.IsValidControl)
				{
					map.MapCamera.IsValidControl = false;
				}
				break;
				case UpdateSignal.Leaving:
				{
					map.MapCamera.IsValidControl = true;
					UIManager.instance.UnlockInput();
				}
				return 0;
				default:
				break;
				}

				PoliticInput input = map.Input;

				PoliticBuildingGrid grid = map.Field.MainGrid;

				Vector3 rayPos = map.getInputMouseWorldPosition();

				Vector2 gridPos = grid.getWorldToGridPosition(rayPos);
				Vector2 advanceDir = new Vector2(1.0f, 0.0f);

				Vector2 prevDir = PoliticUtil.getDir4(gridPosFromAnchor_, advanceDir);

				// bldCnt is the drag length along dir; when dir is (1,0), an offset of (4,-2)
				// gives 4.
				Vector2 dragAnchorToGrid = gridPos - startBld_.GridPos;
				gridPosFromAnchor_ = dragAnchorToGrid;
				Vector2 dir = PoliticUtil.getDir4(dragAnchorToGrid, advanceDir);
				dragAnchorToGrid.x = dragAnchorToGrid.x * dir.x;
				dragAnchorToGrid.y = dragAnchorToGrid.y * dir.y;
				int bldCnt = (int)(Mathf.Abs(dragAnchorToGrid.x) + Mathf.Abs(dragAnchorToGrid.y));
				// On a turn, every ghost is returned at once; afterwards the line grows or shrinks
				// by at most one ghost per frame.
				if(dir != prevDir)
				{
					checkBldCnt(dir, 0, ghostBldList_.Count);
				}

				checkBldCnt(dir, bldCnt, 1);

				// Releasing the button commits the line and returns to stateNeutral.
				if(!input.getButton())
				{
					fixAdd(dir, bldCnt);
					parent_.fsm_.transition(parent_.stateNeutral);
				}

				return 0;
			}


			/// <summary>
			/// Moves the ghost count toward bldCnt by at most stepCnt. A blocked cell adds a null
			/// placeholder; when inventory yields nothing, that step adds nothing. Shrinking takes
			/// entries from the end, returning real ghosts to inventory.
			/// </summary>
			public void checkBldCnt(Vector2 dir, int bldCnt, int stepCnt)
			{
				if(ghostBldList_.Count == bldCnt) { return; }

				PoliticMap map = PoliticMap.Instance;
				PoliticBuildingGrid grid = map.Field.MainGrid;

				if(ghostBldList_.Count < bldCnt)
				{
					for(int i = 0; i < stepCnt && ghostBldList_.Count < bldCnt; ++i)
					{
						int curGhostIdx = ghostBldList_.Count;
						Vector2 gridPos = startBld_.GridPos + dir * (curGhostIdx + 1);
						if(grid.canPutBuilding(gridPos, startBld_))
						{
							PoliticBuilding building = parent_.popFromInventory(startBld_.BuildingGradeId);
							if(null == building) { continue; }
							building.GridPos = gridPos;
							building.updateModelPosition();
							building.IsRender = true;
							building.OptionRoot.IsRender = true;
							building.IsGhost = true;
							ghostBldList_.Add(building);
							ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_002");
							map.Field.putBuilding(gridPos, building, true);
							building.updateSideJoint(true);
						}
						else
						{
							ghostBldList_.Add(null);
						}
					}
				}
				else
				{
					for(int i = 0; i < stepCnt && bldCnt < ghostBldList_.Count; ++i)
					{
						PoliticBuilding building = ghostBldList_.pop();
						if(null != building)
						{
							ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_002");
							building.removeSideJoint(true);
							parent_.addToInventory(building);
						}
					}
				}
			}

			/// <summary>
			/// Commits the ghosts. Each non-null ghost loses the ghost flag, is recomputed at its
			/// cell, and is lifted off the field if needed. It joins the group when it can be put
			/// there, or otherwise goes back to inventory.
			/// </summary>
			public void fixAdd(Vector2 dir, int bldCnt)
			{
				PoliticMap map = PoliticMap.Instance;
				PoliticBuildingGrid grid = map.Field.MainGrid;

				parent_.releaseBehavior();

				for(int i = 0, len = ghostBldList_.Count; i < len; ++i)
				{
					PoliticBuilding building = ghostBldList_[i];
					if(null == building) { continue; }
					building.IsGhost = false;
					building.GridPos = startBld_.GridPos + dir * (i + 1);
					if(building.IsOnGrid)
					{
						map.Field.removeBuilding(building, true);
					}
					if(grid.canPutBuilding(building.GridPos, building))
					{
						
						groupFocus_.addBuilding(building);
						building.IsRender = true;
						building.OptionRoot.IsRender = true;
					}
					else
					{
						parent_.addToInventory(building);
					}
				}

				groupFocus_.calcGridRect();
				ghostBldList_.Clear();

				PoliticBuilding mainBuilding = startBld_;

				// A non-empty group is put down and its main building kept; the group is then
				// cleared so only that building, or the start wall, is reselected.
				if (groupFocus_.HasFocus)
				{
					ServiceLocator<SoundPlayer>.Instance.sePlaySolo("nt_map_000");
					parent_.edit_.putFocus(false);

					mainBuilding = groupFocus_.MainBuilding;
					groupFocus_.clearBuildings();
				}

				parent_.addToFocus(mainBuilding, false);
			}
		}
	}
}
