// ---------------------------------------------
//  TriggerReference.cs
//  参照渡しのクラスインスタンス
// ---------------------------------------------
using UnityEngine;

/// <summary>
/// Wraps a value and runs a notify action whenever a new value, set through Reference, satisfies a
/// comparison.
/// </summary>
public class TriggerReference<T> {
    //--------------------------------------------------------------------------
    public delegate bool Compare(T value);
    //--------------------------------------------------------------------------
    // variable
    //--------------------------------------------------------------------------
    protected T reference_;
    protected Compare compare_;
    protected System.Action notify_;

    //--------------------------------------------------------------------------
    // public
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    public virtual void setup(T value, Compare cmp, System.Action notify) {
        // setup does not test the initial value, so it never notifies by itself.
        reference_ = value;
        compare_ = cmp;
        notify_  = notify;
    }
    //--------------------------------------------------------------------------
    // property
    //--------------------------------------------------------------------------
    public T Reference {
        get {
            return reference_;
        }
        set {
            reference_ = value;
            // Every set whose value passes compare_ notifies, even when the value is unchanged.
            // setup must run first, because compare_ and notify_ are invoked without null checks.
            if(compare_(reference_)) {
                notify_();
            }
        }
    }  
}
