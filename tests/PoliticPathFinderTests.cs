using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Path finding of the map's units: their requests to PoliticPathFinderManager, searched by PoliticPathFinder (type 0)
// or PoliticPathFinderEx (other types) over the buildings putBuilding marked on the field's grid, as the tables say.
[Collection("engine")]
public class PoliticPathFinderTests : IDisposable
{
    readonly Device device_ = new Device();
    PoliticBuildingGrid grid_;
    List<Vector3> path_ = new List<Vector3>();
    List<PoliticBuilding> walls_ = new List<PoliticBuilding>();
    List<PpfFacilityInfo> facilities_ = new List<PpfFacilityInfo>();

    [Theory, InlineData(0), InlineData(1)]
    public void AUnitsRequestedPathGoesRoundAWall(int finderType)
    {
        PoliticPathFinderManager finder = mapWithWall(finderType);
        int handle = finder.request(cell(8, 7), cell(14, 7), false, false, false, 4f);
        finder.update();
        Assert.True(finder.getPath(handle, ref path_, ref walls_, ref facilities_));
        List<Vector2> cells = path_.ConvertAll(p => grid_.getWorldToGridPosition(p));
        Assert.Equal(new Vector2(8, 7), cells[0]);
        Assert.Equal(new Vector2(14, 7), cells.Last());
        for (int i = 1; i < cells.Count; i++)    // one cell a step, never on the wall
            Assert.True(grid_.get(cells[i]) == null && (cells[i] - cells[i - 1]).sqrMagnitude <= 2f, "step to " + cells[i]);
        Assert.Empty(walls_);
    }

    [Theory, InlineData(0), InlineData(1)]
    public void UnreachableGoalBrokenWallAndTheBuildingAtTheGoal(int finderType)
    {
        PoliticPathFinderManager finder = mapWithWall(finderType);
        PoliticBuilding house = put("bld_house", 16, 8);    // 2x2: cells (16..17, 8..9)
        // Off the field no cell can be reached: the straight line, reporting the wall it goes through.
        finder.findPath(cell(8, 7), cell(52, 7), false, false, false, 4f, ref path_, ref walls_, ref facilities_);
        Assert.Equal(Enumerable.Range(8, 45).Select(x => new Vector2(x, 7)), path_.Select(p => grid_.getWorldToGridPosition(p)));
        Assert.Equal(new[] { grid_.get(11, 7) }, walls_);

        // The wall at (11, 7) breaks, as the building manager's notifyBrokenWall tells the finder: the way goes through it.
        PoliticBuilding broken = grid_.get(11, 7);
        broken.HpL = 0; finder.removeWall(broken);
        path_.Clear(); walls_.Clear(); facilities_.Clear();    // findPath adds to the lists
        finder.findPath(cell(8, 7), house.Position, false, false, false, 4f, ref path_, ref walls_, ref facilities_);
        List<Vector2> cells = path_.ConvertAll(p => grid_.getWorldToGridPosition(p));
        Assert.Contains(new Vector2(11, 7), cells);
        Assert.Empty(walls_);
        // The goal is in the house: entered half-way from the cell before it, left at the goal.
        PpfFacilityInfo info = Assert.Single(facilities_);
        int entry = cells.IndexOf(info.entryGrid);
        Assert.True(info.building == house && entry > 0 && grid_.get(cells[entry - 1]) == null && grid_.get(cells[entry]) == house);
        Assert.True(((path_[entry] + path_[entry - 1]) / 2f - info.entryPosition).magnitude < 0.01f);
        Assert.Equal(house.Position, info.exitPosition);
    }

    // The tables loaded from the table bundle, the map and its field, a wall in column 11 from row 4 to 12.
    PoliticPathFinderManager mapWithWall(int finderType)
    {
        Singleton<TableAccessor>.clear(); Singleton<BuildingTableAccessor>.clear(); Singleton<Building_gradeTableAccessor>.clear();
        Device.LoadHostList();
        // The bundle's files (category 23: wall; 14: no wall).
        Device.LoadTables(
            "building", "{\"building\":{\"bld_wall\":{\"categoryId\":23,\"size\":[1,1]},\"bld_house\":{\"categoryId\":14,\"size\":[2,2]}}}",
            "building_grade", "{\"building_grade\":{\"bld_wall_01\":{\"hp\":100},\"bld_house_01\":{\"hp\":100}}}");
        PoliticMap map = new GameObject("map").AddComponent<PoliticMap>();
        grid_ = (map.field_ = new GameObject("field").AddComponent<PoliticField>()).MainGrid;
        grid_.TownGridRect = new Rect(4, 4, 40, 40);    // the town inside the field, as the field's resize sets it
        for (int y = 4; y <= 12; y++) put("bld_wall", 11, y);
        // As the monster manager makes it (searchCount: the defines table's battleRootSearchCount).
        return new PoliticPathFinderManager(10, finderType) { searchCount = 2000 };
    }

    // A building as the building manager's pool gives it, set up at grade 1 and put on the field.
    PoliticBuilding put(string id, int x, int y)
    {
        PoliticBuilding b = new GameObject(id).AddComponent<PoliticBuilding>();
        b.setup(id + "_u" + x + "_" + y, id, 1, Side.Type.Defense);
        ServiceLocator<PoliticMap>.Instance.Field.putBuilding(new Vector2(x, y), b);
        return b;
    }

    public void Dispose()
    {
        device_.Dispose();
    }

    // The centre of a cell in world space, where a unit standing on it is.
    Vector3 cell(int x, int y) => grid_.getGridToWorldPosition(new Vector2(x + 0.5f, y + 0.5f));
}
