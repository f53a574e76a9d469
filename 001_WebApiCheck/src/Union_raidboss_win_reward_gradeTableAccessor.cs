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
/// union_raidboss_win_reward_grade へのアクセサ
/// </summary>
public class Union_raidboss_win_reward_gradeTableAccessor : TableAccessorCore
{
    /// <summary>
    /// Binds this accessor to the union_raidboss_win_reward_grade data; each getter returns one
    /// numeric column of the row selected by key.
    /// </summary>
    public Union_raidboss_win_reward_gradeTableAccessor()
    {
        // The file name and the table name share the base name union_raidboss_win_reward_grade.
        reset("union_raidboss_win_reward_grade.json", "union_raidboss_win_reward_grade");
    }


    /// <summary>
    /// gold を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>gold</returns>
    public float getGold(string key)
    {
        // The row lookup is repeated in every getter, so reading all six columns performs six
        // lookups with the same key.
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // A missing row gives 0, so a caller cannot tell it apart from a grade with no gold.
            return 0;
        }
        // The value is read as double and narrowed to float; whole numbers above 16,777,216 can
        // lose precision.
        return (float)((double)row["gold"]);
    }


    /// <summary>
    /// silver を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>silver</returns>
    public float getSilver(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // silver follows the same read and the same 0 default as gold.
        return (float)((double)row["silver"]);
    }


    /// <summary>
    /// bronze を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>bronze</returns>
    public float getBronze(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // bronze also returns 0 for a missing row.
        return (float)((double)row["bronze"]);
    }


    /// <summary>
    /// white を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>white</returns>
    public float getWhite(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // white is read the same way as the other grade columns.
        return (float)((double)row["white"]);
    }


    /// <summary>
    /// treasure を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>treasure</returns>
    public float getTreasure(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // treasure is returned as float, with 0 when no row matches.
        return (float)((double)row["treasure"]);
    }


    /// <summary>
    /// normal_treasure を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>normal_treasure</returns>
    public float getNormal_treasure(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // The column key keeps its underscore, as does the getter name, and it must match the data
        // exactly.
        return (float)((double)row["normal_treasure"]);
    }

}
