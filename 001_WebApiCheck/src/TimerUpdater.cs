// ---------------------------------------------
// TimerUpdater.cs
// ---------------------------------------------
using UnityEngine;
using System.Collections.Generic;

public class TimerUpdater : MonoBehaviour {
    //--------------------------------------------------------------------------
    // variable  
    //--------------------------------------------------------------------------    
    List<Timer> timerList_ = new List<Timer>();
    //--------------------------------------------------------------------------
    // property
    //--------------------------------------------------------------------------
    public bool IsActive { get; set; }


    //--------------------------------------------------------------------------
    // public
    //--------------------------------------------------------------------------
    //--------------------------------------------------------------------------   
    void Start() 
    {
        // Setting IsActive false pauses stepping, but deadlines follow server time, so overdue
        // timers fire on the first frame after it is turned back on.
        IsActive = true;
    }    
    //--------------------------------------------------------------------------   
    void Update() {
        if(!IsActive) {
            return;
        }

        // Walking backward lets entries be removed without skipping the one that shifts into their
        // place.
        for(int i = timerList_.Count - 1; i >= 0; --i) {
            if(timerList_[i].step()) {//終了したら
                //リストから除外
                Timer deleteTimer = timerList_[i];
                timerList_.Remove(deleteTimer);
                // This destroys the whole GameObject that play created for the timer.
                DestroyObject(deleteTimer.gameObject);
            }
        }
    }
    //--------------------------------------------------------------------------
    public Timer play(float seconds, Timer.Callback callback)
    {
        // Each timer gets its own GameObject parented under this one, so destroying the updater
        // destroys its pending timers with it.
        GameObject timerObj = new GameObject(typeof(Timer).Name);
        Timer timer = timerObj.AddComponent<Timer>();
        timer.transform.parent = transform;          
        timer.play(seconds, callback);
        timerList_.Add(timer);
        return timer;
    }
    //--------------------------------------------------------------------------
    public void deleteTimer(Timer timer) {
        // Timers this updater does not hold are ignored, so deleting one twice is harmless.
        if(!timerList_.Contains(timer)) {
            return;
        }
        timerList_.Remove(timer);

        // Unity's null comparison also catches a timer whose object was already destroyed.
        if(timer != null) {
            DestroyObject(timer.gameObject);
        }
    }
}
