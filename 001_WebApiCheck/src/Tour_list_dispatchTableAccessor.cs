///////////////////////////////////////////////////////////////////////////////////
/// NOTICE
///////////////////////////////////////////////////////////////////////////////////
/// このファイルは「パラメータエディタ」内の「C#テーブルエクスポート」機能を使用して
/// 生成されました。
/// このファイルを直接編集した際、エディタからの再生成等で変更は上書きされます。
////////////////////////////////////////////////////////////////////////////////////

using UnityEngine; 
using System; 
using MessagePack;

/// <summary>
/// tour_list_dispatch へのアクセサ
/// </summary>
public class Tour_list_dispatchTableAccessor : TableAccessorCore
{
    /// <summary>
    /// This class has the same column layout as the chara table minus a few fields, with pointUp
    /// still stored as an array.
    /// </summary>
    public Tour_list_dispatchTableAccessor()
    {
        // The file name and table name must match the exported data.
        reset("tour_list_dispatch.json", "tour_list_dispatch");
    }


    /// <summary>
    /// id を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>id</returns>
    public float getId(string key)
    {
        // A missing key gives null, and each getter then returns its type's default.
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // The stored number is unboxed as double before narrowing to float; a direct float unbox
        // would throw.
        return (float)((double)row["id"]);
    }


    /// <summary>
    /// rare を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>rare</returns>
    public float getRare(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["rare"]);
    }


    /// <summary>
    /// lv を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>lv</returns>
    public float getLv(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["lv"]);
    }


    /// <summary>
    /// tourName を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>tourName</returns>
    public string getTourName(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        return (string)(row["tourName"]);
    }


    /// <summary>
    /// orderName を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>orderName</returns>
    public string getOrderName(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        return (string)(row["orderName"]);
    }


    /// <summary>
    /// tourTime を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>tourTime</returns>
    public float getTourTime(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["tourTime"]);
    }


    /// <summary>
    /// bestChara を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>bestChara</returns>
    public ParameterTable.Array getBestChara(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // Array fields give null for a missing key, so callers must check before iterating.
            return null;
        }
        return (ParameterTable.Array)(row["bestChara"]);
    }


    /// <summary>
    /// pointUp を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>pointUp</returns>
    public ParameterTable.Array getPointUp(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // In this table pointUp is an array, unlike in the difficulty table.
            return null;
        }
        return (ParameterTable.Array)(row["pointUp"]);
    }


    /// <summary>
    /// clearPoint を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>clearPoint</returns>
    public ParameterTable.Array getClearPoint(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return null;
        }
        return (ParameterTable.Array)(row["clearPoint"]);
    }

}
