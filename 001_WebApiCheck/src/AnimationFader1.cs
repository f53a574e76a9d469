/*
 * Plays one animation on a single model placed in front of a camera, forward or reversed and
 * stretched to a requested duration, and reports completion through a callback. setup must run
 * first to parent the model under this object and scale it, and play does nothing until then. play
 * starts the named state plus a coroutine that checks Animation.isPlaying each frame, then clears
 * IsRunning and runs the callback. A request with the same direction and state as the last run,
 * once that run has finished, only invokes the callback.
 */
using UnityEngine;
using System.Collections;

public class AnimationFader1 : MonoBehaviour
{
    public bool IsRunning { get; private set; }

    void OnDestroy()
    {
        lastAnimationState_ = null;

        if (null != model_)
        {
            DestroyObject(model_);
            model_ = null;
        }
    }

    public void setup(Camera attachCamera, GameObject model)
    { 
        if (null == attachCamera || null == model)
        {
            Debug.Break();
            return;
        }

        transform.parent = attachCamera.transform;
        transform.localPosition = Vector3.forward * cameraDistance_g;

        model_ = model;
        model_.transform.parent = transform;
        model_.transform.localPosition = Vector3.zero;
        model_.SetActive(false);

        Vector3 scale = Vector3.one;
        // This maps a model built for 960x640 units onto attachCamera's view. For example,
        // orthographicSize 5 with aspect 1.5 gives 15/960 and 10/640, both 0.015625.
        float screenHeight = attachCamera.orthographicSize * 2.0f;
        {
            scale.x = screenHeight * attachCamera.aspect / baseScreenWidth_g;
            scale.y = screenHeight / baseScreenHeight_g;
        }
        transform.localScale = scale;
    }

    private IEnumerator fading(System.Action callback)
    {
        var anim = model_.GetComponent<Animation>();
        while (anim.isPlaying)
        {
            yield return null;
        }

        IsRunning = false;
        if (null != callback)
        {
            callback();
        }
    }

    public void play(string name, float seconds, bool isReverse, System.Action callback)
    {
        if (null == model_) { return; }
        seconds = Mathf.Max(seconds, 0.0f);
        // This stops the previous fading coroutine, so an interrupted run never calls its
        // callback.
        StopAllCoroutines();
        model_.SetActive(true);

        var anim = model_.GetComponent<Animation>();
        var state = anim[name];
        if (null == state) { return; }
        // isFadeOut_ records the direction of the last run; the same direction and state with
        // nothing running means that run already finished.
        if (isFadeOut_ == !isReverse &&
            state == lastAnimationState_ &&
            !IsRunning)
        {
            if (null != callback)
            {
                callback();
            }
            return;
        }
        isFadeOut_ = (!isReverse);
        lastAnimationState_ = state;

        anim.Stop();
        anim.Play(name);
        state.wrapMode = WrapMode.Once;
        // Speed stretches the clip to the requested seconds: a 2-second state with seconds 4 plays
        // at 0.5. When seconds is zero, the speed equals the length, here 2.
        state.speed = (seconds > float.Epsilon) ?
            (state.length / seconds) : state.length;
        if (isReverse)
        {
            state.speed = -state.speed;
            // Reversed playback starts at the end and runs back toward zero at negative speed.
            state.time = state.length;
        }

        StartCoroutine("fading", callback);
        IsRunning = true;
    }

    // private.
    private const float threshold_g = 0.0001f;
    private const float cameraDistance_g = 10.5f;
    private const float baseScreenWidth_g = 960;
    private const float baseScreenHeight_g = 640f;

    private bool isFadeOut_ = false;
    private AnimationState lastAnimationState_ = null;
    private GameObject model_ = null;
}
