/*
 * Exposes the serialized drop character of a cushion prefab, so the drop list can fill it.
 */
using UnityEngine;

public class raidResultBonus : MonoBehaviour {

	[SerializeField]
	raidBattleResultDropCharacter 		chara_;

	public raidBattleResultDropCharacter Chara{
		get{ 
			return chara_;		
		}
	}
}
