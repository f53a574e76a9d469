// A barrier that absorbs hits on a monster for a number of times.
using UnityEngine;

public class BarrierCondition : ConditionBase
{
}
