using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 中断型割り込みの信号を受け取り、ハンドラを呼び出すクラスです。
/// 中断型割り込みの仕組みとしては、ハンドラの途中で意図的に例外を発生させ処理を中断し、割り込みを実現します。
/// ハンドラの途中で大域脱出の意図は実現されるが、他のハンドラに影響を与えるなどC#の仕組みを鑑みれば明確に行儀が悪い方法となる。
/// なので、やるときは気を付けて使おうという話です。
/// </summary>
public class uScriptInterruptionHub : MonoBehaviour {
    /// <summary>
    /// 割り込み通知口
    /// </summary>
    Dictionary<uScriptInterruptionAccepter, string[]> accepterList;

    /// <summary>
    /// Updateは使わないので無効化しておく。
    /// </summary>
    void Awake() {
        // Turned off because this component is only driven through rise(), never by Update.
        enabled = false;
        accepterList = new Dictionary<uScriptInterruptionAccepter, string[]>();

        // 大域脱出の信号を一回のUpdate分蓄えておくキュー
        interrutionTargetList = new List<uScriptInterruptionAccepter>(64);
    }

    /// <summary>
    /// 中断型割込み信号の受け取り口を登録するメソッド
    /// すでに登録済みの場合、後から登録した値で上書きする。
    /// </summary>
    public void register(uScriptInterruptionAccepter accepter, string[] acceptableSignals) {
        // Re-registering replaces the accepted signals and does not add to them.
        if (!accepterList.ContainsKey(accepter)) {
            accepterList.Add(accepter, acceptableSignals);
        } else {
            accepterList[accepter] = acceptableSignals;
        }
    }

    /// <summary>
    /// 中断型割り込み信号の受け取り口を解除するメソッド
    /// 信号解除が成されると、その受け取り口には割り込みが通知されなくなります。
    /// 実行中の割り込みハンドラには影響が無い。
    /// (割り込みメソッドを呼び出し中なら抜けない)
    /// </summary>
    public void unregister(uScriptInterruptionAccepter accepter) {
        if (accepterList.ContainsKey(accepter)) {
            // The entry stays in the dictionary with a null value. rise() treats null as
            // unregistered, so the dictionary never shrinks.
            accepterList[accepter] = null;
        }
    }

    // 受け取り口の数だけ回すのももったいないので
    List<uScriptInterruptionAccepter> interrutionTargetList;

    /// <summary>
    /// signalを受け付けるよう登録されている全ての通知口に対して、中断型割り込みをかける。
    /// </summary>
    public void rise(string signal) {
        // The list is reused between calls; the targets are notified from a copy, so a handler that
        // raises again and refills the list does not break the loop below.
        interrutionTargetList.Clear();

        // 割り込みを行う口を見つけて、机にでも上げておく。
        // 先にリストにしちゃうのは、割り込みハンドラがunregisterする可能性に備えた処置でもあります。
        foreach (var kvp in accepterList) {
            if (kvp.Value != null) {
                // Matches a signal only by exact string equality.
                if (Array.Find(kvp.Value, x => x == signal) != null) {
                    interrutionTargetList.Add(kvp.Key);
                }
            }
        }

        // 机に上げておいたものに、割り込みをかけていく
        foreach (var accepter in interrutionTargetList.ToArray()) {
            accepter.Rise(signal);
        }
    }
}
