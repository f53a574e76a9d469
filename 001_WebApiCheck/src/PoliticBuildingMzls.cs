/*
 * Holds a building's muzzle GameObjects, assigned on the component in the Unity inspector.
 */
using UnityEngine;

public class PoliticBuildingMzls : MonoBehaviour
{
    public GameObject[] mzls_;
}
