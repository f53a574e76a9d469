using UnityEngine;

// One aimable point of a target (a building, a unit, a boss part): its owner, index, range and map-wide id.
public class PoliticTargetPoint
{
}
