/*
 * Converts a long input to an int output for a uScript node whose Out signal always fires.
 */
using System;
using UnityEngine;

[FriendlyName("Long To Int", "")]
[NodePath("Actions/Math/Int")]
public class uScriptAct_LongToInt : uScriptLogic
{
    public bool Out
    {
        get
        {
            return true;
        }
    }

    public void In(long Target, out int IntResult)
    {
        // In an unchecked context, out-of-range values keep their low 32 bits, so 4294967297
        // becomes 1.
        IntResult = (int)Target;
    }
}
