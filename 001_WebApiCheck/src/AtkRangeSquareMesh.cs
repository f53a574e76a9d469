// The square attack range drawn around a fixed-direction building (drawing does nothing here).
using UnityEngine;

public class AtkRangeSquareMesh : MonoBehaviour
{
}
