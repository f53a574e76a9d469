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

// Fires the one output (1 to 6) that CurrentOutput names; a number outside that range is clamped.
public class uScriptCon_ManualSwitch : uScriptLogic
{
    private int current;

    public bool Output1 { get { return current == 1; } }
    public bool Output2 { get { return current == 2; } }
    public bool Output3 { get { return current == 3; } }
    public bool Output4 { get { return current == 4; } }
    public bool Output5 { get { return current == 5; } }
    public bool Output6 { get { return current == 6; } }

    public void In(int CurrentOutput)
    {
        current = Mathf.Clamp(CurrentOutput, 1, 6);
    }
}
