// Moves the town map camera to a point (or follows a target) over some time.
using UnityEngine;

public class PoliticCameraSimpleOperator : PoliticCameraOperator
{
}
