// ---------------------------------------------
//  Timer.cs
// ---------------------------------------------
using UnityEngine;

public class Timer : MonoBehaviour {
    public delegate void Callback();
    //--------------------------------------------------------------------------
    // variable
    //--------------------------------------------------------------------------
    double finishTime_;
    /// <summary>
    /// The duration given to play, which Ratio uses as the denominator.
    /// </summary>
    float interval_;
    Callback callback_;
    //--------------------------------------------------------------------------
    // public
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------
    // property
    //--------------------------------------------------------------------------
    public float RemainingTime {
        get {
            ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
            // This is clamped to zero, so it never goes negative after the deadline.
            float remainingTime = (float)(finishTime_ - clock.ServerSec);
            return remainingTime < 0.0f ? 0.0f : remainingTime;
        }
    }
    //--------------------------------------------------------------------------
    public float Ratio {
        get {
            // A zero or near-zero duration counts as complete, which avoids dividing by it.
            if(interval_ < 0.0001f) {
            return 1.0f;
            }
            // Example: a 10-second timer with 4 seconds left gives 1 - 0.4 = 0.6.
            return 1.0f - Mathf.Clamp(RemainingTime / interval_, 0f ,1f);
        }
    }
    //--------------------------------------------------------------------------
    public bool IsFinish {
        get {
            ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
            // The timer is finished once server time reaches the deadline; being exactly equal
            // counts as finished.
            float remainingTime = (float)(clock.ServerSec - finishTime_);
            return remainingTime >= 0;
        }
    }
    //--------------------------------------------------------------------------
    public bool step() {
        if(callback_ != null && IsFinish) {
            // The callback is cleared before it runs, so step fires only once, and a callback that
            // calls play again keeps its new callback.
            Callback callback = callback_;
            callback_ = null;
            callback();
            return true;
        }
        return false;
    }
    //--------------------------------------------------------------------------
    public void play(float second, Callback callback) 
    {
        ClockTimer clock = ServiceLocator<ClockTimer>.Instance;
        // Calling play again replaces both the deadline and any pending callback.
        finishTime_ = (double)clock.ServerSec + (double)second;
        interval_ = second;
        callback_ = callback;
    }
}
