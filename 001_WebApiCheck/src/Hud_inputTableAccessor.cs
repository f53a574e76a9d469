/// <summary>
/// Resets onto hud_input.json but adds no getters of its own.
/// </summary>
public class Hud_inputTableAccessor : TableAccessorCore
{
	public Hud_inputTableAccessor()
	{
		reset("hud_input.json", "hud_input");
	}

}
