// Icon of a monster, item or reward in lists and windows: picture, frame and an optional parameter text.
using UnityEngine;

public class monsterIcon : MonoBehaviour
{
}
