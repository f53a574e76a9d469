/*
 * Extension methods on AssetBundle that lowercase the asset name and, when it contains a dot, try
 * it with each suffix in binExtList, returning the first hit. Names without a dot go straight to
 * the bundle's own load or contains call.
 */
using UnityEngine;

public static class Unity5Support
{
	/// <summary>
	/// Tried in order, with the bare name last, e.g. "data.csv" tries "data.csv.bytes",
	/// "data.csv.txt", then "data.csv".
	/// </summary>
	static readonly string[] binExtList = new string[] { ".bytes", ".txt", "" };
	/// <summary>
	/// Returns the object's FlareLayer component, or null when it has none.
	/// </summary>
	public static UnityEngine.Object Dummy(GameObject obj)
	{
		FlareLayer flare = obj.GetComponent<FlareLayer>();
		
		return flare;
	}
    /// <summary>
    /// A null bundle returns null instead of throwing.
    /// </summary>
    public static Object LoadU5S(this AssetBundle ab, string name)
    {
        if (ab == null) return null;

        name = name.ToLower();

        if (name.IndexOf('.') < 0) return ab.LoadAsset(name);

        for (int i = 0; i < binExtList.Length; i++)
        {
            Object obj = ab.LoadAsset(name + binExtList[i]);

            if (obj != null) return obj;
        }

        return null;
    }

    public static Object LoadU5S(this AssetBundle ab, string name, System.Type type)
    {
        if (ab == null) return null;

        name = name.ToLower();

        if (name.IndexOf('.') < 0) return ab.LoadAsset(name, type);

        for (int i = 0; i < binExtList.Length; i++)
        {
            Object obj = ab.LoadAsset(name + binExtList[i], type);

            if (obj != null) return obj;
        }

        return null;
    }

    /// <summary>
    /// Checks Contains before each load, so a missing name never reaches LoadAsset.
    /// </summary>
    public static Object ContainsAndLoadU5S(this AssetBundle ab, string name)
    {
        if (ab == null) return null;

        name = name.ToLower();

        if (name.IndexOf('.') < 0)
        {
            if (ab.Contains(name)) return ab.LoadAsset(name);
            return null;
        }

        for (int i = 0; i < binExtList.Length; i++)
        {
            if (ab.Contains(name + binExtList[i])) return ab.LoadAsset(name + binExtList[i]);
        }

        return null;
    }

    public static bool ContainsU5S(this AssetBundle ab, string name)
    {
        name = name.ToLower();

        if (name.IndexOf('.') < 0) return ab.Contains(name);

        for (int i = 0; i < binExtList.Length; i++)
        {
            if (ab.Contains(name + binExtList[i])) return true;
        }

        return false;
    }

    /// <summary>
    /// Returns the request for the first candidate the bundle contains, or null when none match, so
    /// callers must check before waiting on it.
    /// </summary>
    public static AssetBundleRequest LoadAsyncU5S(this AssetBundle ab, string name)
    {
        name = name.ToLower();

        if (name.IndexOf('.') < 0) return ab.LoadAssetAsync(name);

        for (int i = 0; i < binExtList.Length; i++)
        {
            if (ab.Contains(name + binExtList[i])) return ab.LoadAssetAsync(name + binExtList[i]);
        }

        return null;
    }

    public static AssetBundleRequest LoadAsyncU5S(this AssetBundle ab, string name, System.Type type)
    {
        name = name.ToLower();

        if (name.IndexOf('.') < 0) return ab.LoadAssetAsync(name, type);

        for (int i = 0; i < binExtList.Length; i++)
        {
            if (ab.Contains(name + binExtList[i])) return ab.LoadAssetAsync(name + binExtList[i], type);
        }
        
        return null;
    }
}
