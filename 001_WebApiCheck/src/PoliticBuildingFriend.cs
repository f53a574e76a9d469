/*
 * Gives a building a friend-side defense monster spawner and a FriendGate brain built on it, and
 * passes the fire checks on to that spawner.
 */
using UnityEngine;

public class PoliticBuildingFriend : PoliticBuildingComponent {
	public PoliticBuilding Building {get; private set;}
	public PoliticBuildingDefenseMonster DefenseMonster {get; private set;}
	
	public PoliticBuildingFriend() {}
	
	public void setup(PoliticBuilding building) {
		Building = building;
		// setup must run before beforeFire or fired, which both read DefenseMonster.
		DefenseMonster = new PoliticBuildingDefenseMonster();
		DefenseMonster.setup(building, PoliticMonster.Belong.Friend);
		Building.brain_ = PoliticBrains.FriendGate.createInstance(Building, DefenseMonster);
	}
	
	public override bool beforeFire() {
		return DefenseMonster.beforeFire();
	}
	
	public override void fired() {
		DefenseMonster.fired();
	}
}
