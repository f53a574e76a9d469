/*
 * Runs a delegate when an animation clip on a GameObject reaches a given time. The static add and
 * addOneShot methods attach this component to the object if it has none, then put an
 * AnimationEvent on the clip whose functionName is onCallback or onOneShotCallback and whose
 * intParameter is a handle. When the event fires, Unity calls that method by name with the handle,
 * and the method looks up the stored delegate. Both kinds draw handles from one counter on the
 * component, so they do not collide.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationCallback : MonoBehaviour
{
    // public methods.

    public static int add(GameObject obj, string clipName, float callbackTime, System.Action callback)
    {
        AnimationCallback anim = obj.GetComponent<AnimationCallback>();
        if (null == anim)
        {
            anim = obj.AddComponent<AnimationCallback>();
        }

        return anim._add(clipName, callbackTime, callback);
    }

    public static int add(GameObject obj, float callbackTime, System.Action callback)
    {
        // An empty clip name makes _add use the Animation component's default clip.
        return add(obj, string.Empty, callbackTime, callback);
    }

    public static int addOneShot(GameObject obj, string clipName, float callbackTime, System.Action callback)
    {
        AnimationCallback anim = obj.GetComponent<AnimationCallback>();
        if (null == anim)
        {
            anim = obj.AddComponent<AnimationCallback>();
        }

        return anim._addOneShot(clipName, callbackTime, callback);
    }

    public static int addOneShot(GameObject obj, float callbackTime, System.Action callback)
    {
        return addOneShot(obj, string.Empty, callbackTime, callback);
    }

    /// <summary>
    /// The event stays on the clip; after removal, onCallback simply finds no entry for its key and
    /// does nothing.
    /// </summary>
    public static void remove(GameObject obj, int handle)
    {
        AnimationCallback anim = obj.GetComponent<AnimationCallback>();
        if (null == anim) { return; }

        anim._remove(handle);
    }

    // private.

    private int _add(string clipName, float time, System.Action callback)
    {
        if (null == callback) { return -1; }

        AnimationClip clip = GetComponent<Animation>().clip;
        if (clipName.Length > 0)
        {
            clip = GetComponent<Animation>().GetClip(clipName);
        }

        // A negative time means the end of the clip: -1 on a 2.5-second clip places the event at
        // 2.5.
        if (time < 0.0f)
        {
            time = clip.length;
        }

        {
            var ev = new AnimationEvent();
            ev.time = time;
            ev.functionName = callbackFunctionName_g;
            ev.intParameter = counter_;

            clip.AddEvent(ev);

            // add callback list.
            callbacks_.Add(counter_, callback);
        }

        // The handle is the counter's value before the increment: the first add returns 0, the
        // next 1.
        ++counter_;
        return counter_ - 1;
    }

    private int _addOneShot(string clipName, float time, System.Action callback)
    {
        if (null == callback) { return -1; }

        AnimationClip clip = GetComponent<Animation>().clip;
        if (clipName.Length > 0)
        {
            clip = GetComponent<Animation>().GetClip(clipName);
        }

        if (time < 0.0f)
        {
            time = clip.length;
        }

        {
            var ev = new AnimationEvent();
            ev.time = time;
            ev.functionName = oneShotCallbackFunctionName_g;
            ev.intParameter = counter_;

            clip.AddEvent(ev);

            // add callback list.
            oneShotCallback_.Add(counter_, callback);
        }

        ++counter_;
        return counter_ - 1;
    }

    private void _remove(int handle)
    {
        if (!callbacks_.ContainsKey(handle)) { return; }

        callbacks_.Remove(handle);
    }

    // private callback.
    private void onCallback(int key)
    {
        if (!callbacks_.ContainsKey(key)) { return; }

        callbacks_[key]();
    }

    private void onOneShotCallback(int key)
    {
        if (!oneShotCallback_.ContainsKey(key)) { return; }

        oneShotCallback_[key]();
        // Removed after the call, so the event still on the clip does nothing when the clip plays
        // again.
        oneShotCallback_.Remove(key);
    }

    // private member variables.

    private static readonly string callbackFunctionName_g = "onCallback";
    /// <summary>
    /// These strings must match the private method names exactly, since Unity finds the receiver by
    /// name.
    /// </summary>
    private static readonly string oneShotCallbackFunctionName_g = "onOneShotCallback";

    private int counter_ = 0;
    private Dictionary<int, System.Action> callbacks_ = new Dictionary<int, System.Action>();
    private Dictionary<int, System.Action> oneShotCallback_ = new Dictionary<int, System.Action>();
}
