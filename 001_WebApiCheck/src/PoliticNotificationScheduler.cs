// Schedules the town map's local notifications (work finished, resources full ...).
using UnityEngine;

public class PoliticNotificationScheduler : MonoBehaviour
{
}
