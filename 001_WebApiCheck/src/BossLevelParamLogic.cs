using System.Reflection;
using UnityEngine;

/// <summary>
/// Base of the nested graphs each boss graph runs to read the boss's level parameters (boss_0xx_level_param):
/// every output field of the graph's LogicEventArgs is read from the boss's level row under the field's own
/// name (a flag as a non-zero number); a name the row lacks gives 0, false or, for a list, null.
/// </summary>
public abstract class BossLevelParamLogic : uScriptLogic
{
    public void Awake()
    {
    }

    public void Start()
    {
    }

    public void OnEnable()
    {
    }

    public void OnDisable()
    {
    }

    public void Update()
    {
    }

    public void OnDestroy()
    {
    }

    protected static T read<T>(BossBase bossBase) where T : new()
    {
        var p = (bossBase.BossBehavior as BossBehaviorMecanimBase).LevelParams;
        T args = new T();
        foreach (FieldInfo f in typeof(T).GetFields())
        {
            bool has = p.ContainsKey(f.Name);
            if (f.FieldType == typeof(int)) f.SetValue(args, has ? p.getInt(f.Name) : 0);
            else if (f.FieldType == typeof(int[])) f.SetValue(args, has ? p.getIntList(f.Name) : null);
            else if (f.FieldType == typeof(bool)) f.SetValue(args, has && p.getInt(f.Name) != 0);
            else f.SetValue(args, has ? p.getFloat(f.Name) : 0f);
        }
        return args;
    }
}
