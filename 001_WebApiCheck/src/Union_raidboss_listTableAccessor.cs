///////////////////////////////////////////////////////////////////////////////////
/// NOTICE
///////////////////////////////////////////////////////////////////////////////////
/// このファイルは「パラメータエディタ」内の「C#テーブルエクスポート」機能を使用して
/// 生成されました。
/// このファイルを直接編集した際、エディタからの再生成等で変更は上書きされます。
////////////////////////////////////////////////////////////////////////////////////

using UnityEngine; 
using System; 
using System.Collections.Generic;
using MessagePack;

/// <summary>
/// union_raidboss_list へのアクセサ
/// </summary>
public class Union_raidboss_listTableAccessor : TableAccessorCore
{
    /// <summary>
    /// Binds this accessor to the union_raidboss_list data; besides single values, it turns two
    /// array columns into new string lists.
    /// </summary>
    public Union_raidboss_listTableAccessor()
    {
        // The file name and the table name share the base name union_raidboss_list.
        reset("union_raidboss_list.json", "union_raidboss_list");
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
            // 0 for a missing row cannot be told apart from a stored id of 0.
            return 0;
        }
        // The number is read as double and narrowed to float, so values above 16,777,216 may lose
        // precision.
        return (float)((double)row["id"]);
    }


    /// <summary>
    /// open を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>open</returns>
    public float getOpen(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // open is a number here, not a flag; it is 0 when the row is missing.
        return (float)((double)row["open"]);
    }


    /// <summary>
    /// bossParamId を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>bossParamId</returns>
    public string getBossParamId(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        // bossParamId is read as text, and an empty string stands for a missing row.
        return (string)(row["bossParamId"]);
    }


    /// <summary>
    /// weight を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>weight</returns>
    public float getWeight(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // weight is returned as float; a missing row gives 0.
        return (float)((double)row["weight"]);
    }


    /// <summary>
    /// imageName を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>imageName</returns>
    public string getImageName(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        return (string)(row["imageName"]);
    }


    /// <summary>
    /// ThumbImageName を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>ThumbImageName</returns>
    public string getThumbImageName(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        // This column key starts with an upper-case T, unlike the other keys in this table, and
        // must match the data exactly.
        return (string)(row["ThumbImageName"]);
    }


    /// <summary>
    /// maxLevel を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>maxLevel</returns>
    public float getMaxLevel(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["maxLevel"]);
    }


    /// <summary>
    /// campaignID を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>campaignID</returns>
    public float getCampaignID(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // campaignID is read as a number, with 0 for a missing row.
        return (float)((double)row["campaignID"]);
    }


    /// <summary>
    /// titleMsgId を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>titleMsgId</returns>
    public string getTitleMsgId(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        // titleMsgId is text; an empty string marks a missing row.
        return (string)(row["titleMsgId"]);
    }


    /// <summary>
    /// bodyMsgIds を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>bodyMsgIds</returns>
    public List<string> getBodyMsgIds(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // A missing row gives an empty list rather than null, so callers can always iterate
            // the result.
            return new List<string>();
        }

        // A new list is built on each call, so changing it does not touch the table data.
        List<string> list = new List<string>();
        {
            // The inner block only scopes arr; the stored array is cast once and then walked in
            // its stored order.
            ParameterTable.Array arr = (ParameterTable.Array)row["bodyMsgIds"];
            foreach (ParameterTable.Value val in arr)
            {
                // Each element is turned into a string, so the list keeps the array's length and
                // order.
                list.Add((string)(val));
            }
        }
        return list;
    }


    /// <summary>
    /// msgTextureIds を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>msgTextureIds</returns>
    public List<string> getMsgTextureIds(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // As with bodyMsgIds, a missing row yields an empty list instead of null.
            return new List<string>();
        }

        List<string> list = new List<string>();
        {
            // Unlike bodyMsgIds, this column holds numbers that are turned into text below.
            ParameterTable.Array arr = (ParameterTable.Array)row["msgTextureIds"];
            foreach (ParameterTable.Value val in arr)
            {
                // Each number is read as double, truncated toward zero to int and formatted with
                // at least two digits: 3 becomes "03", 7.9 becomes "07", 12 stays "12" and 123
                // stays "123".
                string convstr = ((int)((double)val)).ToString("00");
                list.Add(convstr);
            }
        }
        // The returned list holds one formatted string per stored number, in the stored order.
        return list;
    }

}
