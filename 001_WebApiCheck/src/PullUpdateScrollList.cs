// Scroll list of the quest select screen that reloads its content when pulled past its top.
using UnityEngine;

public class PullUpdateScrollList : MonoBehaviour
{
}
