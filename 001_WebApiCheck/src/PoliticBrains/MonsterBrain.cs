using UnityEngine;

namespace PoliticBrains
{
	// Decides what a monster on the town map goes after (a building, a monster, cover fire, a guide).
	public class MonsterBrain
	{
		public enum Purpose { None, Searching, AttackBuilding, AttackMonster, AttackCoverFire, MoveToGuide }
	}
}
