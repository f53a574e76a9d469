using System;
using UnityEngine;

// The button of the map layout list that opens the town's layout editor on the chosen layout and brings the list back when the editor closes.
public class EditMapLayoutButton : MonoBehaviour
{
	/// <summary>
	/// Opens the layout editor on item's layout. onOpen runs as the editor opens, onClose as it
	/// closes, onReselect then (to show the layout again), onLayoutEnd last; isMapCopy edits a layout just copied.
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
		edit.changeEditMap(item.MapManageId);
		edit.layoutState.IsMapCopy = isMapCopy;
		if (onOpen != null)
		{
			onOpen();
		}
		map.Hud.LayoutModeHud.EndCallback = (bool isSaved) => {
			map.Hud.LayoutModeHud.EndCallback = null;
			edit.Fsm.transition(edit.StateNormal);
			if (onClose != null)
			{
				onClose();
			}
			if (onReselect != null)
			{
				onReselect();
			}
			if (onLayoutEnd != null)
			{
				onLayoutEnd(new HudLayoutSwitcher.LayoutEndEvent(true));
			}
		};
		edit.Fsm.transition(edit.StateLayout);
	}
}
