using UnityEngine;
using Xunit;

// The town's layouts from the HUD's layout button (MapLayoutSelectView): the town's layout copied onto a second one,
// the second edited in the layout edit (its buildings moved by the edit's buttons, saved), given a comment and made
// the current one: the town shows it, and its next load too; a layout saved with its buildings put away keeps them
// waiting in its inventory on the next load, and is not made current.
[Collection("engine")]
public class TownLayoutTests
{
	static PoliticMap Map { get { return ServiceLocator<PoliticMap>.Instance; } }

	static bool idle { get { return !ServiceLocator<ConnectingPanel>.Instance.IsShown && !UIManager.instance.blockInput; } }

	// The layout list opened by the HUD's layout button, once it has read the layouts.
	static MapLayoutSelectView openLayouts()
	{
		Device.tap(HudMain.Instance.Politic, "toLayoutButton_");
		MapLayoutSelectView view = null;
		Assert.True(EngineLoop.RunUntil(() => (view = Device.open<MapLayoutSelectView>()) != null && idle, 60 * 10));
		return view;
	}

	// The town's layout (chosen, as the current one) copied onto the second, then the second opened in the layout edit.
	static MapLayoutSelectItem copyAndEditSecond(MapLayoutSelectView view, GameServer.Player player)
	{
		MapLayoutSelectItem second = Device.field<MapLayoutSelectItem[]>(view, "arkLayoutItems_")[1];
		Assert.True(second.isMapStatusNoEdit());
		Device.tap(view, "copyButton_");
		Device.tap(Device.field<UIButton>(second, "normalBgButton_"));
		Device.tap(view, "copyRunButton_");
		Assert.True(EngineLoop.RunUntil(() => player.layouts.ContainsKey(2) && idle, 60 * 10));
		Assert.True(second.isMapStatusNone());
		Device.tap(Device.field<UIButton>(second, "normalBgButton_"));
		Device.tap(view, "layoutButton_");
		Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.LayoutSwitcher.CurLayoutName == "p_layout" && idle, 60 * 30));
		return second;
	}

	// The layout edit's button, by its field.
	static void tapEdit(string button)
	{
		Device.tap(Device.part<PoliticHudFuncBtn>(HudMain.Instance.LayoutModeHud, button).Button);
	}

	// The town loaded again (as a screen that changed the town reloads it); its main building.
	internal static PoliticBuilding reload()
	{
		bool loaded = false;
		PoliticBuilding main = null;
		ServiceLocator<PoliticMapLoader>.Instance.loadFromPlayer(UserDataHolder.Own.UserId, () => loaded = true, null, PoliticMap.MapMode.Edit);
		Assert.True(EngineLoop.RunUntil(() => loaded && Device.InTown && (main = Map.BuildingManager.getOneByBuildingId("bld1_001")) != null, 60 * 30));
		return main;
	}

	[Fact]
	public void SecondLayoutCopiedMovedCommentedAndMadeCurrentIsTheTownOnItsNextLoad()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
			MapLayoutSelectView view = openLayouts();
			MapLayoutSelectItem second = copyAndEditSecond(view, player);

			// Every building chosen, moved a cell, saved.
			tapEdit("allSelectButton_");
			Device.tap(HudMain.Instance.LayoutModeHud, "moveBldBtnUR_");
			tapEdit("editSaveButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
			Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
			PoliticBuilding main = Map.BuildingManager.getOneByBuildingId("bld1_001");
			Vector2 moved = main.getGridPos(2);
			Assert.Equal(main.getGridPos(1) + new Vector2(1, 0), moved);
			Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.LayoutSwitcher.CurLayoutName == "header" && idle && player.layouts[2][main.UserBuildingId][0] == player.buildings[main.UserBuildingId].x + 1, 60 * 10));

			Device.tap(Device.field<UIButton>(second, "commentEditButton_"));
			Device.type("defence");
			Assert.True(EngineLoop.RunUntil(() => second.Comment == "defence" && idle, 60 * 10));

			Device.tap(view, "equipButton_");
			Assert.True(EngineLoop.RunUntil(() => second.EquipMap && idle, 60 * 10));
			Assert.Equal(2, player.currentMap);
			Device.home();
			Assert.Equal(moved, main.GridPos);

			// The next load shows the second layout, the first kept beside it; the list shows the comment.
			main = reload();
			Assert.Equal(moved, main.GridPos);
			Assert.Equal(moved - new Vector2(1, 0), main.getGridPos(1));
			Assert.Equal(PoliticMapEdit.MapStatus.NoEdit, Map.Edit.getMapStatus(3));
			second = Device.field<MapLayoutSelectItem[]>(openLayouts(), "arkLayoutItems_")[1];
			Assert.Equal("defence", second.Comment);
			Assert.True(second.EquipMap);
			Assert.Empty(device.Exceptions);
		}
	}

	[Fact]
	public void LayoutSavedWithItsBuildingsPutAwayKeepsThemWaitingAndIsNotMadeCurrent()
	{
		using (Device device = new Device())
		{
			Assert.True(Device.BootToTown());
			GameServer.Player player = device.Server.FindPlayer(ServiceLocator<Configs>.Instance.UserId);
			MapLayoutSelectView view = openLayouts();
			MapLayoutSelectItem second = copyAndEditSecond(view, player);
			string main = Map.BuildingManager.getOneByBuildingId("bld1_001").UserBuildingId;

			tapEdit("allSelectButton_");
			tapEdit("allStockButton_");
			tapEdit("editSaveButton_");
			Assert.True(EngineLoop.RunUntil(() => Device.open<commonWindow_ContentYesNo>() != null, 60));
			Device.tapInvoking(Device.open<commonWindow_ContentYesNo>(), "returnYesHash");
			Assert.True(EngineLoop.RunUntil(() => HudMain.Instance.LayoutSwitcher.CurLayoutName == "header" && idle && player.layouts[2][main][0] == GameServer.Player.InventoryCell, 60 * 10));
			Assert.False(second.isMapStatusNone());
			Assert.False(Device.field<UIButton>(view, "equipButton_").Tap());

			Device.home();
			Assert.Equal(PoliticBuilding.InventoryPosition_g, reload().getGridPos(2));
			Assert.Equal(PoliticMapEdit.MapStatus.ContainsInventory, Map.Edit.getMapStatus(2));
			Assert.Equal(1, player.currentMap);
			Assert.Empty(device.Exceptions);
		}
	}
}
