/// <summary>
/// Carries one building event: a type string, normally one of the four constants here, the building
/// it concerns, and an attached labor house that the constructor leaves null.
/// </summary>
public struct PoliticBuildingEvent
{
	public const string typeStartUpgrade_g = "startUpgrade";

	public const string typeEndUpgrade_g = "endUpgrade";

	public const string typeCancelUpgrade_g = "cancelUpgrade";

	public const string typeTapBalloon_g = "tapBalloon";

	public string type_;

	public PoliticBuilding building_;

	public PoliticBuilding attachedLaborHouse_;

	public PoliticBuildingEvent(string type, PoliticBuilding building)
	{
		type_ = type;
		building_ = building;
		attachedLaborHouse_ = null;
	}
}
