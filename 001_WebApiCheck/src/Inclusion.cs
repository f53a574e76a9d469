using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 空のリスト
/// </summary>
public static class EmptyList<T>
{
    /// <summary>
    /// Shared instance; anything added to it is seen by every user.
    /// </summary>
    public static readonly List<T> Instance = new List<T>();
}

/// <summary>
/// 空の配列
/// </summary>
public static class EmptyArray<T>
{
    /// <summary>
    /// Zero-length array, shared across all callers of the same T.
    /// </summary>
    public static readonly T[] Instance = new T[0];
}
