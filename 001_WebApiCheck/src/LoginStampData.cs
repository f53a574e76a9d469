/*
 * Turns a server response Hashtable into the stamp state that the login stamp screens use: when
 * the next stamp is allowed, which stamp this is, the reward sheet keyed by day, and optional
 * period and banner data.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// LoginStamp
/// </summary>
public class LoginStampData  
{
    /// <summary>次にボタンを押せる時間</summary>
    public long nextStampTime;

    /// <summary>いくつ目のスタンプか</summary>
    public int stampCount;
    
    /// <summary>報酬リスト</summary>
    public Hashtable rewards;

    ///<summary>login_campaign_stampのid、お帰りならis_comeback</summary>
    public int type;
    /// <summary> 復帰期間開始</summary>
    public long startTime;
    /// <summary>復帰期間終了</summary>
    public long endTime;
    /// <summary>バナーURL</summary>
    public string banner;

    public LoginStampData(object result)
    {
        HashAccessor ha = new HashAccessor((Hashtable)result);
        nextStampTime = ha.getInt("next_stamp_time");
        stampCount = ha.getInt("stamp_count");
        // The reward sheet is kept as the raw table, and the window reads it by keys such as day1
        // and day2.
        rewards = ha.getHash("login_sheet");
        //typeはログインスタンプ用レスポンスとログインキャンペーン用のレスポンスでキーが違う
        if (ha.hasKey("type"))
        {
            type = ha.getInt("type");
        }
        else
        {
            type = ha.getInt("is_comeback");
        }

        // A response without these keys leaves startTime and endTime at 0.
        if (ha.hasKey("start_time"))
        {
            startTime = ha.getLong("start_time");
        }
        if (ha.hasKey("end_time"))
        {
            endTime = ha.getLong("end_time");
        }
        banner = ha.getString("banner");
    }
}
