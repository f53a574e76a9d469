// The balloon that shows a damage number over a battle unit.
using UnityEngine;

public class PoliticDamageBalloon : MonoBehaviour
{
}
