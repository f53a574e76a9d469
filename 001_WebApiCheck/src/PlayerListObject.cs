// One player row of the friend and player lists.
using UnityEngine;

public class PlayerListObject : MonoBehaviour
{
}
