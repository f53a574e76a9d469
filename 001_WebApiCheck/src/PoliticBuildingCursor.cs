// The cursor drawn under a building while it is moved on the town map.
using UnityEngine;

public class PoliticBuildingCursor : MonoBehaviour
{
}
