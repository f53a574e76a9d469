using UnityEngine;

// A building on the town map: its grade, position, build-up time and the components that make it work.
public class PoliticBuilding : PoliticObject
{
	public enum BuildingUpgradeType { Normal, Remove }
	public enum ElementSettingError { None, InvalidBuilding, EmptyBuildingGrade, EmptyNestGrade }
	public enum ElementType { Empty }
	public enum Can { Yes }
}
