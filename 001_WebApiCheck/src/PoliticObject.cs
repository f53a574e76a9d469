using UnityEngine;

// An object that lives on the town map (building, unit, gauge, boss effect): its position, side and collisions.
public class PoliticObject : MonoBehaviour
{
}
