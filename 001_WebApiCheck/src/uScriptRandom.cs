/*
 * Each instance creates its own Xorshift in Awake and then disables itself, while one static
 * generator is shared by every caller.
 */
using UnityEngine;

/// <summary>
/// ゲーム全体で共通の乱数発生器と、コンポーネントごとの乱数発生器を提供する。
/// </summary>
public class uScriptRandom : MonoBehaviour {
    Xorshift random;
    public uScriptRandom() {
    }

    static Xorshift globalRandom = new Xorshift();
    public static Xorshift GlobalGenerator { get { return globalRandom; } }
    public Xorshift Generator { get { return random; } }

    void Awake() {
        random = new Xorshift();
        enabled = false;
    }

};
