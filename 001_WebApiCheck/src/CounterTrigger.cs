// ---------------------------------------------
//  CounterTrigger.cs
// ---------------------------------------------
using UnityEngine;

/// <summary>
/// Holds an int counter that calls notify whenever it is set to exactly target.
/// </summary>
public class CounterTrigger : TriggerReference<int> {
    //--------------------------------------------------------------------------
    public CounterTrigger(int target, System.Action notify) {
        // The count starts at zero, and setup does not test it. Every later assignment to
        // Reference that equals target runs notify, even a repeated one. A value that jumps past
        // target never fires.
        setup(0, delegate(int value) { return value == target; }, notify);
    }
}
