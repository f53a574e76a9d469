// Badge that marks something new on a HUD button; the chat view keeps one per tab.
using UnityEngine;

public class HudNewMarker : MonoBehaviour
{
}
