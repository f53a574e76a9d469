// Stand-in for the Melee Weapon Trail plug-in: the trail component; no trail is drawn.
using UnityEngine;

public class MeleeWeaponTrail : MonoBehaviour
{
    // Whether the trail would be emitted.
    public bool Emit { get; set; }
}
