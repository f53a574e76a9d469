using UnityEngine;

/// <summary>
/// 中断型割り込みを受ける口
/// </summary>
public abstract class uScriptInterruptionAccepter : uScriptLogic {
    /// <summary>
    /// 通知元
    /// </summary>
    GameObject parentGameObject;

    /// <summary>
    /// 通知先
    /// </summary>
    uScriptInterruptionHub interruptionHub;

    /// <summary>
    /// 通知を受け取る口
    /// </summary>
    public RiseHandler Rise;

    /// <summary>
    /// 割り込み通知をハンドリングするロジック
    /// </summary>
    protected abstract void Interrupt(string signal);

    /// <summary>
    /// Rise is bound to the virtual Interrupt, so the hub can call any accepter through one
    /// delegate.
    /// </summary>
    public uScriptInterruptionAccepter() {
        Rise = (signal) => Interrupt(signal);
    }

    protected uScriptInterruptionHub Hub {
        // Looks up the hub only once a parent is set, then caches the first hub found.
        get {
            if (parentGameObject != null && interruptionHub == null) {
                interruptionHub = parentGameObject.GetComponent<uScriptInterruptionHub>();
            }
            return interruptionHub;
        }
    }

    /// <summary>
    /// 通知を飛ばす先を設定する
    /// </summary>
    public virtual void SetParent(GameObject parent) {
        // Changing the parent clears the cached hub, so the new parent's hub is looked up.
        parentGameObject = parent;
        interruptionHub = null;
    }

    /// <summary>
    /// 有効な割り込み信号の受信登録
    /// </summary>
    protected void RegisterSignal(string[] acceptableSignals) {
        // Without a hub, registration is silently skipped.
        if (Hub != null) {
            interruptionHub.register(this, acceptableSignals);
        }
    }

    /// <summary>
    /// 割り込み信号の受信解除
    /// </summary>
    protected void UnregisterSignal() {
        if (Hub != null) {
            interruptionHub.unregister(this);
        }
    }

    /// <summary>
    /// 割り込みハンドラロジックに通知を飛ばすためのデリゲード
    /// </summary>
    public delegate void RiseHandler(string signal);
}
