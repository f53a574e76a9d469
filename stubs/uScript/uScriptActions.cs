// Stand-in for the visual-script runtime: the standard action nodes (set, arithmetic, log, delay, GUI layout).
using System;
using System.Globalization;
using System.Text;
using UnityEngine;

public class uScriptAct_SetBool : uScriptLogic
{
    public bool Out { get { return true; } }
    public bool SetTrue { get; private set; }
    public bool SetFalse { get; private set; }

    public void True(out bool Target)
    {
        Target = true;
        SetTrue = true;
        SetFalse = false;
    }

    public void False(out bool Target)
    {
        Target = false;
        SetTrue = false;
        SetFalse = true;
    }
}

public class uScriptAct_SetRandomBool : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(out bool TargetBool)
    {
        TargetBool = UnityEngine.Random.Range(0, 2) == 1;
    }
}

public class uScriptAct_SetRandomTrueInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int Min, int Max, out int TargetInt)
    {
        TargetInt = Max <= Min ? Min : UnityEngine.Random.Range(Min, Max + 1);
    }
}

public class uScriptAct_SetString : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(string Value, bool ToUpperCase, bool ToLowerCase, bool TrimWhitespace, out string Target)
    {
        string s = Value ?? string.Empty;
        if (ToUpperCase) s = s.ToUpperInvariant();
        if (ToLowerCase) s = s.ToLowerInvariant();
        if (TrimWhitespace) s = s.Trim();
        Target = s;
    }
}

public class uScriptAct_SetInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int Value, out int Target)
    {
        Target = Value;
    }
}

// Max is inclusive: Min 1 and Max 100 rolls 1 to 100.
public class uScriptAct_SetRandomInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int Min, int Max, out int TargetInt)
    {
        TargetInt = Max <= Min ? Min : UnityEngine.Random.Range(Min, Max + 1);
    }
}

public class uScriptAct_SetFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float Value, out float Target)
    {
        Target = Value;
    }
}

public class uScriptAct_SetVector3 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(Vector3 Value, out Vector3 TargetVector3)
    {
        TargetVector3 = Value;
    }
}

public class uScriptAct_SetComponentsVector3 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float X, float Y, float Z, out Vector3 OutputVector3)
    {
        OutputVector3 = new Vector3(X, Y, Z);
    }
}

public class uScriptAct_GetComponentsVector3 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(Vector3 InputVector3, out float X, out float Y, out float Z)
    {
        X = InputVector3.x;
        Y = InputVector3.y;
        Z = InputVector3.z;
    }
}

// Sums every value of both lists.
public class uScriptAct_AddInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int[] A, int[] B, out int IntResult, out float FloatResult)
    {
        int sum = 0;
        if (A != null) foreach (int a in A) sum += a;
        if (B != null) foreach (int b in B) sum += b;
        IntResult = sum;
        FloatResult = sum;
    }
}

public class uScriptAct_AddInt_v2 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int A, int B, out int IntResult, out float FloatResult)
    {
        IntResult = A + B;
        FloatResult = IntResult;
    }
}

public class uScriptAct_SubtractInt : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(int A, int B, out int IntResult, out float FloatResult)
    {
        IntResult = A - B;
        FloatResult = IntResult;
    }
}

/// <summary>
/// Has no sockets in this stub, so the node does nothing, unlike the runtime's node, which sums the
/// floats of its two input lists.
/// </summary>
public class uScriptAct_AddFloat : uScriptLogic
{
}

/// <summary>
/// Empty here, whereas the runtime's node adds its two floats.
/// </summary>
public class uScriptAct_AddFloat_v2 : uScriptLogic
{
}

/// <summary>
/// Empty here, whereas the runtime's node subtracts B from A.
/// </summary>
public class uScriptAct_SubtractFloat : uScriptLogic
{
}

// Multiplies every value of both lists together.
public class uScriptAct_MultiplyFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float[] A, float[] B, out float FloatResult, out int IntResult)
    {
        float product = 1f;
        if (A != null) foreach (float a in A) product *= a;
        if (B != null) foreach (float b in B) product *= b;
        FloatResult = product;
        IntResult = (int)product;
    }
}

public class uScriptAct_MultiplyFloat_v2 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float A, float B, out float FloatResult, out int IntResult)
    {
        FloatResult = A * B;
        IntResult = (int)FloatResult;
    }
}

public class uScriptAct_DivideFloat : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(float A, float B, out float FloatResult, out int IntResult)
    {
        FloatResult = A / B;
        IntResult = (int)FloatResult;
    }
}

// Sums every vector of both lists.
public class uScriptAct_AddVector3 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(Vector3[] A, Vector3[] B, out Vector3 Result)
    {
        Vector3 sum = Vector3.zero;
        if (A != null) foreach (Vector3 a in A) sum += a;
        if (B != null) foreach (Vector3 b in B) sum += b;
        Result = sum;
    }
}

public class uScriptAct_AddVector3_v2 : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(Vector3 A, Vector3 B, out Vector3 Result)
    {
        Result = A + B;
    }
}

public class uScriptAct_GetVector3Distance : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(Vector3 A, Vector3 B, out float Distance)
    {
        Distance = Vector3.Distance(A, B);
    }
}

// Converts a number, bool, string or Vector3 to every output type; a Vector3 reads and writes as "x<sep>y<sep>z".
public class uScriptAct_ConvertVariable : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(object Target, out int IntValue, out long Int64Value, out float FloatValue, out string StringValue,
        out bool BooleanValue, out Vector3 Vector3Value, string FloatGroupSeparator)
    {
        string sep = string.IsNullOrEmpty(FloatGroupSeparator) ? "," : FloatGroupSeparator;
        double number = 0;
        Vector3Value = Vector3.zero;
        if (Target is Vector3)
        {
            Vector3 v = (Vector3)Target;
            Vector3Value = v;
            number = v.magnitude;
            StringValue = string.Join(sep, v.x.ToString(CultureInfo.InvariantCulture),
                v.y.ToString(CultureInfo.InvariantCulture), v.z.ToString(CultureInfo.InvariantCulture));
        }
        else if (Target is string)
        {
            string s = (string)Target;
            StringValue = s;
            bool b;
            if (bool.TryParse(s, out b)) number = b ? 1 : 0;
            else double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
            string[] parts = s.Split(new[] { sep }, StringSplitOptions.None);
            float x, y, z;
            if (parts.Length == 3
                && float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                && float.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z))
            {
                Vector3Value = new Vector3(x, y, z);
            }
        }
        else if (Target is bool)
        {
            number = (bool)Target ? 1 : 0;
            StringValue = (bool)Target ? "True" : "False";
        }
        else if (Target is IConvertible)
        {
            number = Convert.ToDouble(Target, CultureInfo.InvariantCulture);
            StringValue = Convert.ToString(Target, CultureInfo.InvariantCulture);
        }
        else
        {
            StringValue = Target == null ? string.Empty : Target.ToString();
        }
        if (Target is long || Target is int || Target is short || Target is byte || Target is sbyte || Target is ushort || Target is uint)
            Int64Value = Convert.ToInt64(Target, CultureInfo.InvariantCulture);
        else
            Int64Value = number >= long.MaxValue ? long.MaxValue : number <= long.MinValue ? long.MinValue : (long)number;
        IntValue = Int64Value > int.MaxValue ? int.MaxValue : Int64Value < int.MinValue ? int.MinValue : (int)Int64Value;
        FloatValue = (float)number;
        BooleanValue = number != 0;
        if (!(Target is Vector3) && !(Target is string)) Vector3Value = new Vector3(FloatValue, FloatValue, FloatValue);
    }
}

/// <summary>
/// Empty here, whereas the runtime's node joins its inputs into one string.
/// </summary>
public class uScriptAct_Concatenate : uScriptLogic
{
}

// Writes Prefix, the Target values and Postfix as one line to the console.
public class uScriptAct_Log : uScriptLogic
{
    public bool Out { get { return true; } }

    public void In(object Prefix, object[] Target, object Postfix)
    {
        StringBuilder line = new StringBuilder();
        if (Prefix != null) line.Append(Prefix);
        if (Target != null) foreach (object t in Target) line.Append(t);
        if (Postfix != null) line.Append(Postfix);
        Debug.Log(line.ToString());
    }
}

// Would pause the editor; a run has none, so it logs its output and reports the time it was reached.
public class uScriptAct_Break : uScriptLogic
{
    public void In(object LogOuput, out float breakTime)
    {
        if (LogOuput != null) Debug.Log(LogOuput);
        breakTime = Time.time;
    }
}

// Waits Duration seconds of engine time, or one frame with SingleFrame; the graph calls DrivenDelay each frame.
public class uScriptAct_Delay : uScriptLogic
{
    private bool running;
    private bool singleFrame;
    private float remaining;

    public bool AfterDelay { get; private set; }

    public void In(float Duration, bool SingleFrame)
    {
        running = true;
        singleFrame = SingleFrame;
        remaining = Duration;
        AfterDelay = false;
    }

    public void Stop(float Duration, bool SingleFrame)
    {
        running = false;
        AfterDelay = false;
    }

    [Driven]
    public bool DrivenDelay()
    {
        AfterDelay = false;
        if (!running)
        {
            return false;
        }
        if (!singleFrame)
        {
            remaining -= Time.deltaTime;
        }
        if (singleFrame || remaining <= 0f)
        {
            running = false;
            AfterDelay = true;
        }
        return true;
    }
}

// No GUI is drawn in a run, so the button never reports a press.
public class uScriptAct_GUILayoutButton : uScriptLogic
{
    public delegate void uScriptEventHandler(object sender, EventArgs args);

    public event uScriptEventHandler OnButtonClicked;
    public event uScriptEventHandler OnButtonDown;
    public event uScriptEventHandler OnButtonHeld;
    public event uScriptEventHandler OnButtonUp;

    public bool Out { get { return true; } }

    public void In(string Text, Texture Texture, string Tooltip, string Style, GUILayoutOption[] Options, int identifier)
    {
    }
}

/// <summary>
/// Empty here, whereas the runtime's node draws a label with the engine's GUI layout.
/// </summary>
public class uScriptAct_GUILayoutLabel : uScriptLogic
{
}
