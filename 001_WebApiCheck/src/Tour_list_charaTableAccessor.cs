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
/// tour_list_chara へのアクセサ
/// </summary>
public class Tour_list_charaTableAccessor : TableAccessorCore
{
	public static Tour_list_charaTableAccessor Instance { get { return Singleton<Tour_list_charaTableAccessor>.Instance; } }

    /// <summary>
    /// The table's values come from the file and table names passed to reset; the getters below
    /// only read rows through get and never modify them.
    /// </summary>
    public Tour_list_charaTableAccessor()
    {
        // The first argument names the data file and the second names the table. Keep both in step
        // with the exported table, or every get call looks in the wrong place.
        reset("tour_list_chara.json", "tour_list_chara");
    }


    /// <summary>
    /// id を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>id</returns>
    public float getId(string key)
    {
        // A missing key gives null here. Each getter then returns its own default instead of
        // throwing.
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            // Zero is also a legal value in the table, so callers cannot use 0 to tell a missing
            // row from a real one.
            return 0;
        }
        // The stored number is unboxed as double first and only then narrowed to float. Casting
        // the boxed value straight to float would throw at runtime. Integers above 2^24 lose
        // precision here; for example, 16777217 comes back as 16777216.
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
    /// sortId を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>sortId</returns>
    public float getSortId(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["sortId"]);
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
            // An absent row gives an empty string, never null, so callers can use the result
            // without a null check.
            return string.Empty;
        }
        // If the row exists but its cell is not text, this cast throws rather than returning the
        // empty default.
        return (string)(row["tourName"]);
    }


    /// <summary>
    /// tourDesc を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>tourDesc</returns>
    public string getTourDesc(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return string.Empty;
        }
        return (string)(row["tourDesc"]);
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
            // Unlike the number and text getters, array fields return null for a missing row.
            // Callers must check for it before iterating.
            return null;
        }
        // The array is returned as stored, not copied, so callers should treat it as read-only.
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
            return null;
        }
        return (ParameterTable.Array)(row["pointUp"]);
    }


    /// <summary>
    /// mana を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>mana</returns>
    public float getMana(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["mana"]);
    }


    /// <summary>
    /// gold を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>gold</returns>
    public float getGold(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["gold"]);
    }


    /// <summary>
    /// gran を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>gran</returns>
    public float getGran(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["gran"]);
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


    /// <summary>
    /// rewardLotteryId1 を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>rewardLotteryId1</returns>
    public float getRewardLotteryId1(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        // The four reward lottery ids are separate columns, each with its own getter, and each
        // falls back to 0 independently.
        return (float)((double)row["rewardLotteryId1"]);
    }


    /// <summary>
    /// rewardLotteryId2 を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>rewardLotteryId2</returns>
    public float getRewardLotteryId2(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["rewardLotteryId2"]);
    }


    /// <summary>
    /// rewardLotteryId3 を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>rewardLotteryId3</returns>
    public float getRewardLotteryId3(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["rewardLotteryId3"]);
    }


    /// <summary>
    /// rewardLotteryId4 を取得する
    /// </summary>
    /// <param name="key">key</param>
    /// <returns>rewardLotteryId4</returns>
    public float getRewardLotteryId4(string key)
    {
        ParameterTable.Map row = this.get(key);
        if (row == null)
        {
            return 0;
        }
        return (float)((double)row["rewardLotteryId4"]);
    }

}
