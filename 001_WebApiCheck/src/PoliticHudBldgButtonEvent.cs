// What a building's HUD button asks for ("startUpgrade", "remove", "boost" ...) and for which building; HudBldgEventMenu
// and the build state send it, PoliticMapEdit acts on it.
public class PoliticHudBldgButtonEvent
{
	public readonly string type_;
	public readonly PoliticBuilding building_;

	public PoliticHudBldgButtonEvent(string type, PoliticBuilding building)
	{
		type_ = type;
		building_ = building;
	}
}
