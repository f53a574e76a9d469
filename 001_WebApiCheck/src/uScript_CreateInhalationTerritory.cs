using UnityEngine;

[FriendlyName("Create Inhalation Territory", "扇形の吸い込み領域を作る")]
[NodePath("Nest/Actions")]
public class uScript_CreateInhalationTerritory : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// The area is registered with the map's monster manager at once and pulls monsters in until
	/// Destroy Territory ends it. angle is the half-angle in degrees.
	/// </summary>
	public void In(Vector3 position, Vector3 direction, float radius, float angle, out TerritoryBase territory)
	{
		territory = new InhalationTerritory(position, direction, radius, angle);
		BattleShare.Map.MonsterManager.TerritoryManager.register(territory);
	}
}
