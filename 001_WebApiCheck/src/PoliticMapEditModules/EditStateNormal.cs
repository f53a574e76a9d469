/*
 * Handles the map's default edit state. On enter it restores the normal HUD, camera control and
 * render type, resets its inner state machine to the neutral state and runs a one-shot enter
 * action; on leave it switches rendering to natural. The neutral state first lets the drag-focus
 * helper handle a drag in progress. When no drag is active, it turns long presses and short clicks
 * on buildings into focus, unfocus, money collection or the campaign signboard.
 */
namespace PoliticMapEditModules
{
	using UnityEngine;
	using Text = UnityEngine.UI.Text;
	using Image = UnityEngine.UI.Image;
	using Button = UnityEngine.UI.Button;

	public class EditStateNormal {

		const int SIGNAL_ENTER = -3;
		const int SIGNAL_LEAVE = -1;

		PoliticMap map_;
		PoliticMapEdit edit_;
		GroupFocus groupFocus_;
		/// <summary>
		/// Inner state machine. Its only state is the neutral handler, and it is updated on every
		/// call that isn't enter or leave.
		/// </summary>
		FSMBase fsm_ = new MyFsm();

		public EditStateNormal(PoliticMapEdit edit) {
			edit_ = edit;
			map_ = ServiceLocator<PoliticMap>.Instance;
			groupFocus_ = edit.GroupFocus;

			StateNeutral = stateNeutral;
		}

		public FSMBase.State StateNeutral { get; private set; }

		public int update(int signal) {

			switch(signal) {
				case SIGNAL_ENTER: {
					// The HUD switch is skipped while the map loads in the background.
					if(!map_.isLoadOnBackGround) {
						map_.Hud.transition(HudMain.HudType.Politic);
					}
					map_.MapCamera.IsValidControl = true;
					map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
					fsm_.transition(StateNeutral);

					// The enter action runs once and is then cleared, so it won't repeat on the
					// next entry.
					if(null != edit_.NormalStateEnterAction) {
						edit_.NormalStateEnterAction();
						edit_.NormalStateEnterAction = null;
					}

					return 0;
				}

				case SIGNAL_LEAVE: {
					map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Natural);
					return 0;
				}

				default: break;
			}

			fsm_.update();
			return 0;
		}

		private int stateNeutral(int signal) {
			switch(signal) {
				case SIGNAL_ENTER: {
				}
				return 0;
				case SIGNAL_LEAVE: {
				}
				return 0;
				default: break;
			}

			Vector3 msWorld = map_.getInputMouseWorldPosition();
			PoliticBuilding overBuilding = null;
			// While a drag moves or waits, tap handling is skipped for the frame. When the drag
			// ends, the group is put down with a sound if its spot is valid, and the building
			// buttons are rebuilt either way.
			switch(edit_.DragFocus.update()) {
				case DragFocus.ReturnType.Move: {
					map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Drag);
					edit_.deleteBuildingButtons();
					return 0;
				}

				case DragFocus.ReturnType.Wait: {
					return 0;
				}

				case DragFocus.ReturnType.End: {
					bool canPut = groupFocus_.CanPut;
					if(canPut) {
						{
							SoundPlayer sound = ServiceLocator<SoundPlayer>.Instance;
							sound.sePlay("nt_map_000");
						}
						map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
						edit_.putFocus();
						edit_.untackBuilding();
						if(groupFocus_.HasMultiFocus) {
						}
					}
					edit_.recreateBuildingButtons();
					return 0;
				}

				default: {
				} break;
			}

			if(null == overBuilding) {
				overBuilding = map_.TouchObjectGetter.getTouchBuilding(msWorld, PoliticTouchObjectTypes.BldForNormal);
			}

			bool isFocusTarget = groupFocus_.contains(overBuilding);
			bool canFocusTarget = null != overBuilding;
			PoliticInput input = map_.Input;
			if(input.getButtonDown()) {
				if(isFocusTarget) {
					// Pressing the focused group arms a pre-drag, but only when the group can
					// move.
					if(groupFocus_.CanMove) {
						edit_.DragFocus.setDragStatePreDrag(msWorld);
					}

				} else if(canFocusTarget) {
				}
			}

			// A long press that isn't a swipe focuses an unfocused building and collects a nest's
			// reward, or opens the campaign board for a signboard.
			if(input.getLongButtonDown() && !input.IsSwipe) {
				if(isFocusTarget) {
				} else if(canFocusTarget) {
					if(!overBuilding.IsCategorySignboard) {
						edit_.focus(overBuilding, true);
						if(overBuilding.IsCategoryNest) {
							edit_.collectNestUpdateReward(overBuilding);
						}
					} else {
						showCampaignBoard(overBuilding);
					}
				}
			}

			// A short click toggles focus. Tapping the focus or empty ground unfocuses; tapping
			// another building unfocuses if money was collected from it, and otherwise focuses it.
			if(input.IsShortClick) {
				if(isFocusTarget) {
					edit_.unfocus();
					map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
				} else if(canFocusTarget) {
					if(edit_.checkCollectMoney(overBuilding)) {
						edit_.unfocus();
						map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
					} else {
						if(!overBuilding.IsCategorySignboard) {
							map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
							edit_.focus(overBuilding, true);
						} else {
							showCampaignBoard(overBuilding);
						}
					}
				} else {
					edit_.unfocus();
					map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.Normal);
				}
			}

			return 0;
		}

		/// <summary>
		/// Clears focus, gives the signboard a dummy focus and opens the campaign board HUD.
		/// </summary>
		private void showCampaignBoard(PoliticBuilding building) {
			edit_.unfocus();
			edit_.dummyFocus(building, true);
			map_.Hud.Politic.toCampaignSignboard();
		}

		private class MyFsm : FSMBase { } // class MyFsm
	} // class EditStateNormal
} // namespace
