// Hides the system bars on devices that allow it (Login creates it through ServiceLocator); a desktop run has no system bars.
using UnityEngine;

public class ImmersiveModeEnabler : MonoBehaviour
{
}
