// A building's speech balloon on the town map (money to collect, reload, finished work ...); tapping it calls back the building.
using UnityEngine;

public class PoliticBalloon : MonoBehaviour
{
}
