using UnityEngine;

// Base of the battle monsters (CommonMonster): a monster model on the town map.
public class MonsterBase : PoliticMonsterModel
{
}
