using System;
using UnityEngine;

// The button of the map layout list that opens the town's layout editor on the chosen layout and brings the list back when the editor closes.
public class EditMapLayoutButton : MonoBehaviour
{
	/// <summary>
	/// Opens the layout editor on item's layout. onOpen runs as the editor opens, onClose as it
	/// closes, onReselect then (to show the layout again), onLayoutEnd once the list's header is back; isMapCopy edits a
	/// layout just copied.
	/// </summary>
	public void editMap(MapLayoutSelectItem item, Action onOpen, Action onClose, Action onReselect,
		Action<HudLayoutSwitcher.LayoutEndEvent> onLayoutEnd, bool isMapCopy)
	{
		PoliticMap map = PoliticMap.Instance;
		if (item == null || map == null || map.Edit == null)
		{
			return;
		}
		PoliticMapEdit edit = map.Edit;
		// The list keeps the map suspended (its scene's start); the editor runs it.
		HudCallbackHolder callbacks = HudMain.Instance.CallbackHolder;
		if (callbacks.DefaultSceneEndCallback != null)
		{
			callbacks.DefaultSceneEndCallback();
		}
		edit.changeEditMap(item.MapManageId);
		edit.layoutState.IsMapCopy = isMapCopy;
		if (onOpen != null)
		{
			onOpen();
		}
		map.Hud.LayoutModeHud.EndCallback = (bool isSaved) => {
			map.Hud.LayoutModeHud.EndCallback = null;
			// The editor ends at once (the town's HUD back), the map suspended again under the list, and the list's
			// header shown in place of the town's HUD.
			edit.Fsm.transition(edit.StateNormal);
			edit.Fsm.update();
			if (callbacks.SceneStartCallback != null)
			{
				callbacks.SceneStartCallback();
			}
			// The layout's item shows what the edit left of it (its state: all placed, or some put away) and when it was
			// saved.
			item.setMapStatus(edit.getMapStatus(item.MapManageId));
			if (isSaved)
			{
				item.setLastUpdateTime(ServiceLocator<ClockTimer>.Instance.ServerSec);
			}
			if (onClose != null)
			{
				onClose();
			}
			if (onReselect != null)
			{
				onReselect();
			}
			HudMain.Instance.replaceLayout("header", onLayoutEnd);
		};
		edit.Fsm.transition(edit.StateLayout);
	}
}
