///////////////////////////////////////////////////////////////////////////////////
/// NOTICE
///////////////////////////////////////////////////////////////////////////////////
/// このファイルは「パラメータエディタ」内の「C#テーブルエクスポート」機能を使用して
/// 生成されました。
/// このファイルを直接編集した際、エディタからの再生成等で変更は上書きされます。
////////////////////////////////////////////////////////////////////////////////////

using UnityEngine; 
using MessagePack;

/// <summary>
/// tour_list_disp へのアクセサ
/// </summary>
public class Tour_list_dispTableAccessor : TableAccessorCore
{
    /// <summary>
    /// Binds this accessor to the tour_list_disp data; it exposes only the id and the two text
    /// columns.
    /// </summary>
    public Tour_list_dispTableAccessor()
    {
        // The file name and the table name share the base name tour_list_disp.
        reset("tour_list_disp.json", "tour_list_disp");
    }


    /// <summary>
    /// id を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>id</returns>
    public float getId(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // 0 stands for a missing row, the same as a stored zero id.
            return 0;
        }
        // The stored number is narrowed from double to float, so ids above 16,777,216 may not be
        // exact.
        return (float)((double)row["id"]);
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
            // Text getters return an empty string, not null, for a missing row, so their results
            // can be used without a null check.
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
            // Empty string again for a missing key; orderName is otherwise returned as stored.
            return string.Empty;
        }
        return (string)(row["orderName"]);
    }

}
