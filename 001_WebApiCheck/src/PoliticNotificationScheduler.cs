// Schedules the town map's local notifications: while the player edits their own map none are wanted; leaving edit is when they would be set (the device notification service has nothing to take them yet).
using UnityEngine;

public class PoliticNotificationScheduler : MonoBehaviour
{
	public static PoliticNotificationScheduler Instance
	{
		get { return ServiceLocator<PoliticNotificationScheduler>.Instance; }
	}

	public bool IsInEdit { get; private set; }

	public void onEnterEdit()
	{
		IsInEdit = true;
	}

	public void onExitEdit()
	{
		IsInEdit = false;
	}
}
