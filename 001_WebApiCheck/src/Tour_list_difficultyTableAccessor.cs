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
/// tour_list_difficulty へのアクセサ
/// </summary>
public class Tour_list_difficultyTableAccessor : TableAccessorCore
{
    /// <summary>
    /// Each instance is tied to the tour_list_difficulty data at construction, and every getter
    /// below reads its row through the inherited get lookup.
    /// </summary>
    public Tour_list_difficultyTableAccessor()
    {
        // The first argument names the JSON file and the second names the table; both use the same
        // base name.
        reset("tour_list_difficulty.json", "tour_list_difficulty");
    }


    /// <summary>
    /// id を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>id</returns>
    public float getId(string key)
    {
        // The key selects one row; a null result is handled just below instead of being
        // dereferenced.
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // A missing row yields 0, so a caller cannot tell it apart from a row that stores
            // zero.
            return 0;
        }
        // The stored number is read as a double and narrowed to float, so whole numbers above
        // 16,777,216 can lose precision; for example, 16,777,217 comes back as 16,777,216.
        return (float)((double)row["id"]);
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
        // tourTime is read the same way as id, with 0 for a missing row.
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
            // Unlike the number getters, a missing row gives null here, so callers must check for
            // null before iterating the result.
            return null;
        }
        return (ParameterTable.Array)(row["bestChara"]);
    }


    /// <summary>
    /// pointUp を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>pointUp</returns>
    public float getPointUp(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // In this table pointUp is a single number read like id, while the other tour tables in
        // this document return it as an array.
        return (float)((double)row["pointUp"]);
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
            // clearPoint also gives null for a missing row instead of an empty array.
            return null;
        }
        return (ParameterTable.Array)(row["clearPoint"]);
    }

}
