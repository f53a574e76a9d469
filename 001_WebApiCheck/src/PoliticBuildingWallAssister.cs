/*
 * Switches every living wall whose id equals targetWallId_ into magic-wall mode once the map
 * finishes loading, and back to a plain wall when this assister dies. Both loops walk the building
 * list from the end and skip dead buildings. destroy drops the map and death handlers.
 */
using System.Collections.Generic;

public class PoliticBuildingWallAssister : PoliticBuildingComponent {
	public PoliticBuilding Building {get; private set;}
	public PoliticBuildingWallAssister() {}
	
	private string targetWallId_;
	
	public void setup(PoliticBuilding building) {
		Building = building;
		targetWallId_ = "bld1_112";
		
		Building.Handlers.DeadHandler += onDead;
		
		PoliticMap map = PoliticMap.Instance;
		// The map handler is removed in destroy only if a map instance still exists.
		map.MapLoadEndHandler += onMapLoadEnd;
	}

	public override void destroy() {
		PoliticMap map = PoliticMap.Instance;
		if (null != map) {
			map.MapLoadEndHandler -= onMapLoadEnd;
		}
		
		if (null != Building) {
			Building.Handlers.DeadHandler -= onDead;
		}
		
		base.destroy();
	}
	
	private void onMapLoadEnd() {
		PoliticMap map = PoliticMap.Instance;
		List<PoliticBuilding> buildings = map.BuildingManager.Buildings;
		for (int bIdx = buildings.Count - 1; 0 <= bIdx; --bIdx) {
			PoliticBuilding b = buildings[bIdx];
			if (b.IsDead || b.BuildingId != targetWallId_) {
				continue;
			}
			
			b.Wall.setWallAssister(Building);
		}
	}
	
	private void onDead() {
		PoliticMap map = PoliticMap.Instance;
		List<PoliticBuilding> buildings = map.BuildingManager.Buildings;
		for (int bIdx = buildings.Count - 1; 0 <= bIdx; --bIdx) {
			PoliticBuilding b = buildings[bIdx];
			if (b.IsDead || b.BuildingId != targetWallId_) {
				continue;
			}
			
			b.Wall.setWallAssister(null);
		}
	}
}
