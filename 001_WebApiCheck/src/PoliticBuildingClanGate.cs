/*
 * Spawns friendly monsters in front of a clan gate building and throttles how often its ClanGate
 * brain may fire. setup must run first, since every other method reads Building and its brain.
 * beforeFire and fired share two counters: fired records the operator frame and counts spawns, and
 * beforeFire refuses to fire again in the same frame, or once remaining plus spawned monsters
 * reach the brain's maximum.
 */
using UnityEngine;

public class PoliticBuildingClanGate : PoliticBuildingComponent {
	public PoliticBuilding Building {get; private set;}
	
	private int beforeSpawnFrame_;
	private int spawnNum_;
	
	public PoliticBuildingClanGate() {}
	
	public void setup(PoliticBuilding building) {
		Building = building;
		Building.brain_ = PoliticBrains.ClanGate.createInstance(Building);
		
		beforeSpawnFrame_ = 0;
		spawnNum_ = 0;
	}
	
	public void setSpawnId(string monsterId) {
		PoliticBrains.ClanGate ai = Building.brain_ as PoliticBrains.ClanGate;
		if (null != ai) {
			ai.setMonsterId(monsterId);
		}
	}
	
	/// <summary>
	/// Does nothing for a null or empty id. If none of the offset cells is passable, spawnGp stays
	/// the cell converted from spawnPos.
	/// </summary>
	public void spawn(string monsterId) {
		if (string.IsNullOrEmpty(monsterId)) {
			return;
		}
		
		Vector3 spawnPos = Building.getFrontPosition() + new Vector3(-15.08659f, 0, 0);
		PoliticMap map = ServiceLocator<PoliticMap>.Instance;
		PoliticBattleMonsterOperator monsterOpe = map.Battle.MonsterOperator;
		
		Vector2 spawnGp;
		DamageParameter dmgParam = DamageParameter.createFromMonster(monsterId);
		PoliticPassingGrid pg = map.Field.PassingGrid;
		
		spawnGp = pg.getWorldToGridPositionSafe(spawnPos);
		foreach (var offset in PoliticBattleMonsterOperator.RoundOffsetArray) {
			Vector2 offPos = spawnGp + offset;
			// Each offset cell is checked in turn, and the first passable one is taken.
			bool isPassable = map.Field.PassingGrid.isPassable(offPos);
			if (isPassable) {
				// 歩行可能なマスが一つでも見つかったら終了
				spawnGp = offPos;
				break;
			}
		}
		
		dmgParam.event_.belong_ = PoliticMonster.Belong.Friend;
		// In replay mode no defense-monster log is added, so the call ends without spawning
		// anything.
		if (!ServiceLocator<PoliticMap>.Instance.IsModeReplay) {
			monsterOpe.addDefenseMonsterLog(monsterId, 1, dmgParam, 
				PoliticMonster.Belong.Friend, ref spawnGp, map.MonsterManager.BlankSkill, Building.MapShortId);
		}
	}
	
	public override bool beforeFire() {
		PoliticMapBattle battle = PoliticMap.Instance.Battle;
		if (null != battle) {
			PoliticBrains.ClanGate ai = Building.brain_ as PoliticBrains.ClanGate;
			if (null != ai) {
				PoliticBattleMonsterOperator monsterOpe = ai.ope_;
				// Example: with MonsterRemainMax 5, MonsterRemain 3 and spawnNum_ 2, 5 <= 5 holds
				// and firing is refused.
				if (null != monsterOpe && (monsterOpe.FrameCount <= beforeSpawnFrame_ || ai.MonsterRemainMax <= ai.MonsterRemain + spawnNum_)) {
					return false;
				}
			}
		}
		return true;
	}
	
	public override void fired() {
		PoliticMapBattle battle = PoliticMap.Instance.Battle;
		if (null != battle) {
			PoliticBattleMonsterOperator monsterOpe = PoliticMap.Instance.Battle.MonsterOperator;
			if (null != monsterOpe) {
				beforeSpawnFrame_ = monsterOpe.FrameCount;
				
				++spawnNum_;
			}
		}
	}
}
