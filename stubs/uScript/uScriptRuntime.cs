// Stand-in for the visual-script runtime: the logic and event base types, the GUI listener, debug log, master component and node attributes.
using System;
using UnityEngine;

public class uScriptLogic
{
    public delegate void ContinueExecution();

    public virtual void SetParent(GameObject g)
    {
    }

    // No script debugger is attached in a run, so a breakpoint never pauses the graph.
    protected bool CheckDebugBreak(string guid, string name, ContinueExecution method)
    {
        return false;
    }
}

public class uScriptEvent : MonoBehaviour
{
}

public class uScript_GUI : MonoBehaviour
{
}

// Writes the graphs' runtime messages to the engine console at their level.
public static class uScriptDebug
{
    public enum Type
    {
        Debug,
        Message,
        Warning,
        Error,
        Severe
    }

    public static void Log(string message, Type type)
    {
        if (type == Type.Error || type == Type.Severe)
        {
            UnityEngine.Debug.LogError(message);
        }
        else if (type == Type.Warning)
        {
            UnityEngine.Debug.LogWarning(message);
        }
        else
        {
            UnityEngine.Debug.Log(message);
        }
    }
}

// Keeps the last value that each graph reported for a watched variable (the editor reads them; a run only keeps them).
public class uScript_MasterComponent
{
    private static uScript_MasterComponent latest;

    private readonly System.Collections.Generic.Dictionary<string, object> nodeValues =
        new System.Collections.Generic.Dictionary<string, object>();

    public static uScript_MasterComponent LatestMasterComponent
    {
        get
        {
            if (latest == null)
            {
                latest = new uScript_MasterComponent();
            }
            return latest;
        }
    }

    public void UpdateNodeValue(string key, object value)
    {
        nodeValues[key] = value;
    }
}

// The graphs split one class over partial files that repeat its attributes, so these two allow repeats.
[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class FriendlyNameAttribute : Attribute
{
    public FriendlyNameAttribute(string name)
    {
    }

    public FriendlyNameAttribute(string name, string description)
    {
    }
}

[AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
public class NodePathAttribute : Attribute
{
    public NodePathAttribute(string path)
    {
    }
}

public class SocketStateAttribute : Attribute
{
    public SocketStateAttribute(bool visible, bool locked)
    {
    }
}

public class DrivenAttribute : Attribute
{
}

public class NodeDeprecatedAttribute : Attribute
{
}
