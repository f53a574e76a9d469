using System;
using UnityEngine;

/// <summary>
/// イージングに関する関数です
/// </summary>
public static class Easing
{
    /// <summary>
    /// デリゲート
    /// </summary>
    /// <param name="t">経過時間</param>
    /// <param name="b">初期値</param>
    /// <param name="c">目標値と初期値の差</param>
    /// <param name="d">経過総時間</param>
    public delegate float Delegate(float t, float b, float c, float d);
    
    //! @cond


    private static readonly float rad90_g = (float)(Math.PI * 0.5);
    
    /// <summary>
    /// 等速
    /// </summary>
    /// <param name="t">経過時間</param>
    /// <param name="b">初期値</param>
    /// <param name="c">目標値と初期値の差</param>
    /// <param name="d">経過総時間</param>
    /// <returns>現在の値</returns>
    public static float liner(float t, float b, float c, float d)
    {
        // Straight line from b at t=0 to b+c at t=d; d must not be zero.
        return c * t / d + b;
    }
    
    /// <summary>
    /// sinカーブイーズイン
    /// </summary>
    /// <param name="t">経過時間</param>
    /// <param name="b">前の値</param>
    /// <param name="c">目標値と初期値の差</param>
    /// <param name="d">経過総時間</param>
    /// <returns>現在の値</returns>
    public static float sinEaseIn(float t, float b, float c, float d)
    {
        // Starts slow and ends at b+c when t=d, since cos(pi/2) is 0.
        float retValue = (-c) * Mathf.Cos(t / d * rad90_g) + c + b;
        return retValue;
    }
    
    /// <summary>
    /// sinカーブイーズアウト
    /// </summary>
    /// <param name="t">経過時間</param>
    /// <param name="b">前の値</param>
    /// <param name="c">目標値と初期値の差</param>
    /// <param name="d">経過総時間</param>
    /// <returns>現在の値</returns>
    public static float sinEaseOut(float t, float b, float c, float d)
    {
        // Starts fast and reaches b+c at t=d, since sin(pi/2) is 1.
        float retValue = c * Mathf.Sin(t / d * rad90_g) + b;
        return retValue;
    }
    
    /// <summary>
    /// sinカーブイーズインアウト
    /// </summary>
    /// <param name="t">経過時間</param>
    /// <param name="b">前の値</param>
    /// <param name="c">目標値と初期値の差</param>
    /// <param name="d">経過総時間</param>
    /// <returns>現在の値</returns>
    public static float sinEaseInOut(float t, float b, float c, float d)
    {
        // Half cosine: b at t=0, b+c/2 at t=d/2, b+c at t=d.
        float retValue = (-c) * 0.5f * (Mathf.Cos(Mathf.PI * t / d) - 1f) + b;
        return retValue;
    }
    
    //! @endcond
}
