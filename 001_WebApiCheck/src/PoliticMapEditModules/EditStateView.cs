/*
 * Runs the state for viewing a map in read-only modes. On enter it picks the HUD view type and the
 * music by map mode. It enables mock battle only for a friend, or for a fellow guild member who is
 * not a watcher, and registers how to return home. After that, each update lets taps toggle focus
 * on buildings. Returning home loads the player's own map and releases the Android back-key action
 * once the fade-in ends.
 */
namespace PoliticMapEditModules
{
	using UnityEngine;
	using Text = UnityEngine.UI.Text;
	using Image = UnityEngine.UI.Image;
	using Button = UnityEngine.UI.Button;

	public class EditStateView {

		const int SIGNAL_ENTER = -3;
		const int SIGNAL_UPDATE = -2;
		const int SIGNAL_LEAVE = -1;

		PoliticMap map_;
		PoliticMapEdit edit_;
		GroupFocus groupFocus_;
		FSMBase fsm_ = new MyFsm();

		/// <summary>
		/// -1 means no back-key action is pushed. A pushed id is kept until fadeinEnd pops it.
		/// </summary>
		int androidBackkeyActionId_ = -1;

		public EditStateView(PoliticMapEdit edit) {
			edit_ = edit;
			map_ = ServiceLocator<PoliticMap>.Instance;
			groupFocus_ = edit_.GroupFocus;
		}

		private static readonly string scoutBgm_g = "nt_bgm_mas_019";

		public int update(int signal) {
			switch(signal) {
				case SIGNAL_ENTER: {
					map_.Hud.transition(HudMain.HudType.View);

					switch(map_.Mode) {
						case PoliticMap.MapMode.View: {
							ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(map_.OwnerUser.HomeMap.PoliticBgmName);
							map_.Hud.View.setViewType(HudView.ViewType.View);
							var userHolder = UserDataHolder.Own; // ログインユーザ
							var targetUser = map_.OwnerUser; // 表示対象のユーザ
							bool isMockBattleEnable = targetUser.Status.IsFriend ||
								(userHolder.Status.HasGuild && userHolder.Status.GuildId == targetUser.Status.GuildId
								&& userHolder.Status.GuildMemberAuthority != (int)GuildMemberAuthority.Watcher
								);
							map_.Hud.View.setMockBattleWrapper(isMockBattleEnable);
							map_.Hud.CallbackHolder.ReturnHomeCallback = onReturnHomeAction;
							// Pushes the back-key action only once, and only when the view was
							// opened from the View origin.
							if(0 > androidBackkeyActionId_ && (int)map_.Hud.View.CurFromType == (int)HudView.FromType.View) {
								androidBackkeyActionId_ = map_.Hud.pushAndroidBackKeyAction(onReturnHomeAction);
							}
						}
						break;
						case PoliticMap.MapMode.GuildPvpView: {
							ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(scoutBgm_g);
							map_.Hud.View.setViewType(HudView.ViewType.GuildBattleScout);
							map_.Hud.CallbackHolder.ReturnHomeCallback = onExitAction;
						}
						break;
						// This mode sets no return-home callback.
						case PoliticMap.MapMode.MiniRankingView: {
							ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(scoutBgm_g);
							map_.Hud.View.setViewType(HudView.ViewType.LeagueScout);
						}
						break;
					}

					map_.BuildingManager.setOptionRenderType(PoliticBuildingOptionRoot.RenderTypes.View);
					fsm_.transition(execute);
				}
				return 0;

				case SIGNAL_LEAVE: {
					return 0;
				}

				default: break;
			}

			fsm_.update();
			return 0;
		}

		/// <summary>
		/// Acts only on SIGNAL_UPDATE; enter and leave do nothing here.
		/// </summary>
		private int execute(int signal) {
			switch(signal) {
				case SIGNAL_UPDATE: {
					Vector3 msWorld = Vector3.zero;
					msWorld = map_.getInputMouseWorldPosition();
					PoliticBuilding focusTouchTarget = null;
					PoliticBuilding onlyTouchTarget = null;
					PoliticBuilding overBuilding = map_.TouchObjectGetter.getTouchBuilding(msWorld, PoliticTouchObjectTypes.BldForNormal);
					if(groupFocus_.contains(overBuilding)) {
						focusTouchTarget = overBuilding;
					} else {
						onlyTouchTarget = overBuilding;
					}

					PoliticInput input = map_.Input;
					if(input.IsShortClick) {
						if(focusTouchTarget != null) {
							edit_.unfocus();

						} else if(onlyTouchTarget != null) {
							// Other buildings get view focus only if they are not removable and
							// are being rendered.
							if(!onlyTouchTarget.Removable && onlyTouchTarget.IsRender) {
								edit_.focusByViewMode(onlyTouchTarget);
							}

						} else {
							edit_.unfocus();
						}
					}

					break;
				}
			} // switch(signal)

			return 0;
		}

		private void onReturnHomeAction() {
			// The callback is cleared before the player's own map is loaded. fadeinEnd runs when
			// the loader calls back.
			map_.Hud.CallbackHolder.ReturnHomeCallback = null;

			var mapLoader = ServiceLocator<PoliticMapLoader>.Instance;
			mapLoader.loadFromPlayer(UserDataHolder.Own.UserId, fadeinEnd);
		}

		private void onExitAction() {
		}

		/// <summary>
		/// Pops the back-key action pushed on enter and resets the id, so the next entry can push
		/// again.
		/// </summary>
		private void fadeinEnd() {
			map_.Hud.popAndroidBackKeyAction(androidBackkeyActionId_);
			androidBackkeyActionId_ = -1;
		}

		public void drawDummyGUI() {
		}

		private class MyFsm : FSMBase { } // class MyFsm
	} // class EditStateView
} // namespace
