// The drawing states of the HUD's tab buttons as SetState takes them: the chosen tab is drawn Active (state 0), the others Normal (state 1).
public static class UIButtonColorState
{
	public enum State
	{
		Active = 0,
		Normal = 1,
	}
}
