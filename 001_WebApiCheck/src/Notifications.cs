// Base of GameRestarter, the component that catches web API and clock errors and tells the player of them.
using UnityEngine;

public class Notifications : MonoBehaviour
{
}
