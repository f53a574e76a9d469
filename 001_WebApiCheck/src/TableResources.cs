// ---------------------------------------------
//  TableResources.cs
// テーブルの読み込みクラス。AssetBundleから読み込む
// ---------------------------------------------
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MsgPack;


// テーブル用のアセットを読み込みを一元管理するクラスをイメージ
public class TableResources : MonoBehaviour
{
    //--------------------------------------------------------------------------
    // variable
    //--------------------------------------------------------------------------
    AssetBundle tableAssets_;
    /// <summary>
    /// Download progress from 0 to 1, copied from the loader while loadTableData runs.
    /// </summary>
    float progress_;
    int version_;
    /// <summary>
    /// version_ and hash_ are stored so the coroutine can pass them to Loader.loadTable.
    /// </summary>
    uint hash_;

    //--------------------------------------------------------------------------
    // public
    //--------------------------------------------------------------------------
    public float Progress
    {
        get
        {
            return progress_;
        }
    }


    void Awake()
    {
    }

    public static string TableFileId
    {
        get
        {
            // The bundle name depends on the display language, lowercased; for example "EN" gives
            // "binaryTableAssetsen", and loadTableData appends ".unity3d".
            return "binaryTableAssets" + ServiceLocator<Configs>.Instance.DispLanguage.ToLower();
        }
    }


    public void loadTable(int version, uint hash, System.Action callback)
    {
        // Once a bundle is held, later calls only run the callback at once; their version and hash
        // are ignored until clear drops the bundle.
        if (null != tableAssets_)
        {
            if (null != callback)
                callback();
            return;
        }

        // tableAssets_ is null here, so clear only resets progress_ to zero.
        clear();

        version_ = version;
        hash_ = hash;

        // The coroutine is started by its name, so loadTableData must keep that name and its
        // single callback parameter.
        StartCoroutine("loadTableData", callback);
    }


    //--------------------------------------------------------------------------
    void OnDestroy()
    {
        clear();
    }
    //--------------------------------------------------------------------------
    public void clear()
    {
        progress_ = 0.0f;

        // The bundle is unloaded through Loader under the class name, the same key loadTableData
        // registers it with.
        if (tableAssets_ != null)
        {
            tableAssets_ = null;

            // InstanceOrNull lets clear, including the call from OnDestroy, run when no Loader is
            // present.
            Loader loader = ServiceLocator<Loader>.InstanceOrNull;
            if (null != loader)
            {
                loader.unload(this.GetType().Name);
            }
        }
    }
    //--------------------------------------------------------------------------
    System.Collections.IEnumerator loadTableData(System.Action callback)
    {
        // The loader's result delegate sets isFinish, and the loop below polls it once per frame.
        bool isFinish = false;
        Loader loader = ServiceLocator<Loader>.Instance;
        Loader.DownLoadStatus downloadStatus = new Loader.DownLoadStatus();

        loader.loadTable
            (
                this.GetType().Name,
                TableFileId + ".unity3d",
                version_, hash_,
                delegate(string name, object result)
                {
                    // A result that is not an AssetBundle leaves tableAssets_ null, but it still
                    // ends the wait.
                    tableAssets_ = result as AssetBundle;
                    isFinish = true;
                },
                downloadStatus
            );

        // Progress follows the loader's status each frame until the result delegate has run.
        while (isFinish == false)
        {
            // 進行率更新
            progress_ = downloadStatus.progress_;
            yield return null;
        };

        // 進行率更新
        progress_ = 1.0f;

        // The callback runs after progress reaches 1, whether or not a bundle was obtained.
        if (null != callback)
        {
            callback();
        }
    }
    //--------------------------------------------------------------------------
    public Hashtable load(string name, bool isResources)
    {
        Hashtable table = null;

        // The streaming-assets target reads loose files from streaming assets, but only for non-resource tables.
        if (Configs.TableLoadTarget == Configs.LoadTarget.StreamingAssets && !isResources)
        {
            string fileString = loadTextFile(name);
            table = MiniJSON.JsonDecode(fileString) as Hashtable;
        }
        else
        {
            // The bundle is tried first and Resources second; loadFromAssets returns null only
            // when the bundle lacks the file.
            table = loadFromAssets(name);
            if (table == null)
                table = loadFromResources(name);
        }
        
        
        // Callers never get null from load; a missing file, or text that does not decode to a
        // Hashtable, becomes an empty table.
        if ( table == null )
        {
            return new Hashtable();
        }
        return table;
    }
    //--------------------------------------------------------------------------
    public void unload(ref Hashtable table)
    {
        // This only clears the caller's variable; it does no other release work.
        table = null;
    }

    //--------------------------------------------------------------------------
    public object load2(string name, bool isResources)
    {
        byte[] bytes = null;

        if (Configs.TableLoadTarget == Configs.LoadTarget.StreamingAssets && !isResources)
        {
            // The streaming-assets path reads the raw name.bytes file instead of the bundle.
            bytes = loadBinaryFile(name);
        }
        else
        {
            TextAsset textAsset = loadTextAssetFormTableAssets(name);
            // Unlike load, there is no resource fallback here; a file absent from the bundle
            // gives null.
            if (textAsset == null)
                return null;
            bytes = textAsset.bytes;
        }
        // The raw bytes are wrapped in a ParameterTable.Handle, which callers hand back to unload2
        // for release.
        return new ParameterTable.Handle( bytes );
    }
    //--------------------------------------------------------------------------
    public void unload2(ref object table)
    {
        // Values that are not a Handle, including null, are ignored.
        ParameterTable.Handle h = table as ParameterTable.Handle;
        if( h == null )
            return;

        h.release();
        h = null;
    }

    // MsgPackトランスコーダ
    public static byte[] convertJsonToMessagePack( string asset )
    {
        // The JSON text is parsed into a dictionary, converted by JsonToTable.convert, then packed
        // by JsonTablePacker into MessagePack bytes.
        Dictionary<string,object> table = MiniJSON2.Json.Deserialize(asset) as Dictionary<string,object>;
        MsgPack.JsonTablePacker p = new MsgPack.JsonTablePacker();
        return p.Pack( JsonToTable.convert(table) );
    }
    //--------------------------------------------------------------------------
    //デバッグ用
    static string loadTextFile(string name)
    {
        // For a name "item" this reads StreamingAssetsWWWAccessPath + "/item.txt".
        string path = Configs.StreamingAssetsWWWAccessPath + "/" + name + ".txt";
        string text = SimpleLoader.loadTextWWW(path);
        return text;
    }
    // バイナリ版
    static byte[] loadBinaryFile(string name)
    {
        string path = Configs.StreamingAssetsWWWAccessPath + "/" + name + ".bytes";
        byte[] bytes = SimpleLoader.loadBinary(path);
        return bytes;
    }
    //--------------------------------------------------------------------------
    Hashtable loadFromResources(string name)
    {
        // Resources assets are looked up under the "tables/" folder by the bare table name.
        Object resourcesAsset = Resources.Load("tables/" + name);
		// A missing resource gives an empty table rather than null, matching load's contract.
		if (resourcesAsset == null) {
			return new Hashtable();
		}
	
        string bytes = (resourcesAsset as TextAsset).text;
        // テーブルをテキストからJSONにする
        Hashtable table = MiniJSON.JsonDecode(bytes) as Hashtable;

		return table;
    }
    //--------------------------------------------------------------------------
    Hashtable loadFromAssets(string name)
    {
        TextAsset textAsset = loadTextAssetFormTableAssets(name);
        
        // Returning null here, not an empty table, is what lets load fall back to Resources.
        if (textAsset == null)
        {
            return null;
        }
        
        string bytes = textAsset.text;
        // Dropping the TextAsset reference once its text is copied leaves only the decoded table
        // alive.
        textAsset = null;   //参照切る
        
        // テーブルをテキストからJSONにする
        Hashtable table = MiniJSON.JsonDecode(bytes) as Hashtable;
        
        return table;
    }

    TextAsset loadTextAssetFormTableAssets(string filename)
    {
        // The as cast yields null for an asset that is not a TextAsset.
        TextAsset textAsset = Unity5Support.ContainsAndLoadU5S( tableAssets_, filename ) as TextAsset;
        return textAsset;
    }
}
