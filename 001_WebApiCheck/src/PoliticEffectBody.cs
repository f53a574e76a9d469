using UnityEngine;

// An effect object placed on the town map (synergy aura, guide marker, boss effect).
public class PoliticEffectBody : MonoBehaviour
{
}
