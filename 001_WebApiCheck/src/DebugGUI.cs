// Shared helpers of the debug IMGUI screens (BattleQuestCoopDebugHud); only the call those screens make.
public static class DebugGUI
{
	// Called at the top of each debug OnGUI as the screen is drawn; nothing in the program reads such
	// a notice (no scaled layout or stored screen size exists), so it does nothing.
	public static void NoticeUpdateVariableScreenByOnGUI()
	{
	}
}
