// AssetBundleFileList.cs
using System.Collections;

public class AssetBundleFileList : JsonTableAccessorCore
{
    // private member variables.
    private const string tableFilename_g = "assetbundle.json";
    public const string rootKeyName_g = "assetbundle";

    // private.
    private string getKeyName(string key)
    {
        // Every lookup maps the caller's key through Loader.getHashFilePath with false, so callers
        // pass the plain asset key.
        return Loader.getHashFilePath(key, false);
    }

    public void setup(Hashtable table)
    {
        // Wraps the given table under rootKeyName_g, which reset is then told to use as the root.
        var root = new Hashtable();
        root.Add(rootKeyName_g, table);

        base.reset(root, rootKeyName_g);
    }

    public override Hashtable get(string key)
    {
        return base.get(getKeyName(key));
    }

    public string getName(string key)
    {
        var value = this.get(key);
        // A missing entry yields an empty name, hash 0 or version 0 rather than an error.
        if (null == value)
        {
            return string.Empty;
        }

        return (string)value["name"];
    }

    public uint getHash(string key)
    {
        var value = this.get(key);
        if (null == value)
        {
            return 0;
        }

        // The value is unboxed as double before narrowing, so the table must hold numbers as
        // double.
        return (uint)((double)value["hash"]);
    }

    public int getVersion(string key)
    {
        var value = this.get(key);
        if (null == value)
        {
            return 0;
        }

        return (int)((double)value["ver"]);
    }

    public bool isExist(string key)
    {
        return (null != this.get(key));
    }
}
