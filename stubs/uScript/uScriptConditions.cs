// Stand-in for the visual-script runtime: the standard condition nodes (compare and switch).
using UnityEngine;

public class uScriptCon_CompareBool : uScriptLogic
{
    public bool True { get; private set; }
    public bool False { get; private set; }

    public void In(bool Bool)
    {
        True = Bool;
        False = !Bool;
    }
}

public class uScriptCon_CompareInt : uScriptLogic
{
    public bool GreaterThan { get; private set; }
    public bool GreaterThanOrEqualTo { get; private set; }
    public bool EqualTo { get; private set; }
    public bool NotEqualTo { get; private set; }
    public bool LessThanOrEqualTo { get; private set; }
    public bool LessThan { get; private set; }

    public void In(int A, int B)
    {
        GreaterThan = A > B;
        GreaterThanOrEqualTo = A >= B;
        EqualTo = A == B;
        NotEqualTo = A != B;
        LessThanOrEqualTo = A <= B;
        LessThan = A < B;
    }
}

public class uScriptCon_CompareFloat : uScriptLogic
{
    public bool GreaterThan { get; private set; }
    public bool GreaterThanOrEqualTo { get; private set; }
    public bool EqualTo { get; private set; }
    public bool NotEqualTo { get; private set; }
    public bool LessThanOrEqualTo { get; private set; }
    public bool LessThan { get; private set; }

    public void In(float A, float B)
    {
        GreaterThan = A > B;
        GreaterThanOrEqualTo = A >= B;
        EqualTo = A == B;
        NotEqualTo = A != B;
        LessThanOrEqualTo = A <= B;
        LessThan = A < B;
    }
}

public class uScriptCon_CompareString : uScriptLogic
{
    public bool Same { get; private set; }
    public bool Different { get; private set; }

    public void In(string A, string B)
    {
        Same = string.Equals(A, B, System.StringComparison.Ordinal);
        Different = !Same;
    }
}

public class uScriptCon_CompareVector3 : uScriptLogic
{
    public bool Same { get; private set; }
    public bool Different { get; private set; }

    public void In(Vector3 A, Vector3 B)
    {
        Same = A == B;
        Different = !Same;
    }
}

// Fires the one output event (1 to 6) that CurrentOutput names; a number outside that range is clamped.
public class uScriptCon_ManualSwitch : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, System.EventArgs args);

    public event uScriptEventHandler Output1;
    public event uScriptEventHandler Output2;
    public event uScriptEventHandler Output3;
    public event uScriptEventHandler Output4;
    public event uScriptEventHandler Output5;
    public event uScriptEventHandler Output6;

    public void In(int CurrentOutput)
    {
        uScriptEventHandler handler;
        switch (Mathf.Clamp(CurrentOutput, 1, 6))
        {
            case 1: handler = Output1; break;
            case 2: handler = Output2; break;
            case 3: handler = Output3; break;
            case 4: handler = Output4; break;
            case 5: handler = Output5; break;
            default: handler = Output6; break;
        }
        if (handler != null)
        {
            handler(this, System.EventArgs.Empty);
        }
    }
}
