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
/// trap へのアクセサ
/// </summary>
public class TrapTableAccessor : TableAccessorCore
{
    /// <summary>
    /// Binds this accessor to the trap data; its getters return repair costs, a move type and two Y
    /// values for one row selected by key.
    /// </summary>
    public TrapTableAccessor()
    {
        // The JSON file name and the table name both come from the base name trap.
        reset("trap.json", "trap");
    }


    /// <summary>
    /// repairBaseCostAmount を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>repairBaseCostAmount</returns>
    public float getRepairBaseCostAmount(string key)
    {
        // The base lookup yields the row for this key, or null when there is none.
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // A missing row gives 0 cost, the same as a row whose cost is zero.
            return 0;
        }
        // The cost is stored as a number, read as double and returned as float.
        return (float)((double)row["repairBaseCostAmount"]);
    }


    /// <summary>
    /// repairUpCostAmount を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>repairUpCostAmount</returns>
    public float getRepairUpCostAmount(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["repairUpCostAmount"]);
    }


    /// <summary>
    /// moveType を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>moveType</returns>
    public string getMoveType(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // moveType is text; a missing row yields an empty string rather than null.
            return string.Empty;
        }
        return (string)(row["moveType"]);
    }


    /// <summary>
    /// startY を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>startY</returns>
    public float getStartY(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // startY is read as double and narrowed to float, giving 0 for a missing row.
        return (float)((double)row["startY"]);
    }


    /// <summary>
    /// endY を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>endY</returns>
    public float getEndY(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // endY follows the same rule as startY, so a missing row gives both as 0.
        return (float)((double)row["endY"]);
    }

}
