// One pooled damage number floating over the battle field.
using UnityEngine;

public class PoliticBattleDamageValue : MonoBehaviour
{
}
