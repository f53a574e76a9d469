// A target point that follows a node of a body (a boss part, a treasure head).
using UnityEngine;

public class PoliticTargetNode
{
}
