/*
 * Ties a wall building to its joint animation and to the wall managers. Death and damage are
 * passed on to the building and monster managers, and setWallAssister switches the wall between
 * plain and magic-wall mode. destroy removes both handlers.
 */
using UnityEngine;

public class PoliticBuildingWall : PoliticBuildingComponent {
	public PoliticBuilding Building {get; private set;}
	public PoliticBuildingJoint Joint {get; private set;}
	public JumpMagicTerritory.Data JumpMagicTerritoryData {get; private set;}
	
	public PoliticBuildingWall() {}
	
	public void setup(PoliticBuilding building) {
		Building = building;
		
		Joint = new PoliticBuildingJoint();
		Joint.setup(Building);
		Joint.AnimIdTable = PoliticBuildingMotion.motionGroups_wall_g;
		
		JumpMagicTerritoryData = new JumpMagicTerritory.Data();

		Building.Handlers.DeadHandler += onDead;
		Building.Handlers.DamageHandler += onDamage;
	}
	
	public override void destroy() {
		if (null != Building) {
			Building.Handlers.DeadHandler -= onDead;
			Building.Handlers.DamageHandler -= onDamage;
		}
		
		base.destroy();
	}
	
	private void onDead() {
		PoliticMap map = PoliticMap.Instance;
		map.BuildingManager.notifyBrokenWall(Building);
		map.MonsterManager.notifyBrokenWall(Building);
	}
	
	private void onDamage() {
		PoliticMap.Instance.BuildingManager.updateWallHp(Building);
	}
	
	/// <summary>
	/// With an assister, the magic-wall motion table is used, the animation time is synced to the
	/// assister, and a MagicWall brain drives the wall. With null, the plain table returns and the
	/// brain is cleared.
	/// </summary>
	public void setWallAssister(PoliticBuilding assister) {
		if (null != assister) {
			PoliticBuildingJoint joint = Building.Joint;
			joint.AnimIdTable = PoliticBuildingMotion.motionGroups_magicWall_g;
			Building.MotionGroup = joint.AnimIdTable[joint.JointFlag];
			Building.MotionTypeId = 1;
			Building.Model.AnimationTime = assister.Model.AnimationTime;
			Building.brain_ = PoliticBrains.MagicWall.createInstance(Building);
		} else {
			PoliticBuildingJoint joint = Building.Joint;
			joint.AnimIdTable = PoliticBuildingMotion.motionGroups_wall_g;
			Building.MotionGroup = joint.AnimIdTable[joint.JointFlag];
			Building.MotionTypeId = 1;
			Building.brain_ = null;
			
			// HPをリセット
			int hpDiff = (int)(Building.MaxHpL * 0.9);
			Vector3 dummyPos = Vector3.zero;
			Building.addDamageL(0, hpDiff, ref dummyPos);
		}
	}
}
