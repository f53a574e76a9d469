// One mail of the inbox list.
using UnityEngine;

public class InboxObject : MonoBehaviour
{
}
