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
/// union_raidboss_overdamage_reward へのアクセサ
/// </summary>
public class Union_raidboss_overdamage_rewardTableAccessor : TableAccessorCore
{
    /// <summary>
    /// Binds this accessor to the union_raidboss_overdamage_reward data, whose only column exposed
    /// here is limit.
    /// </summary>
    public Union_raidboss_overdamage_rewardTableAccessor()
    {
        // The file name and the table name share the base name.
        reset("union_raidboss_overdamage_reward.json", "union_raidboss_overdamage_reward");
    }


    /// <summary>
    /// limit を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>limit</returns>
    public float getLimit(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // A missing row yields a limit of 0, the same as a stored zero.
            return 0;
        }
        // limit is read as double and narrowed to float, so values above 16,777,216 may not be
        // exact.
        return (float)((double)row["limit"]);
    }

}
