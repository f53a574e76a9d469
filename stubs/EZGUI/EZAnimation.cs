// Stand-in for the GUI plug-in: timed animations. An animation runs on its object's frame loop,
// easing by its interpolator from start to end, and reports when done.
using System.Collections;
using UnityEngine;

public class EZAnimation
{
    public enum ANIM_MODE { By, To, FromTo }

    public delegate float Interpolator(float time, float start, float delta, float duration);
    public delegate void CompletionDelegate(EZAnimation anim);

    public object Data;
    protected bool running;
}

/// <summary>Moves an object's local position over time.</summary>
public class AnimatePosition : EZAnimation
{
    public static AnimatePosition Do(GameObject sub, ANIM_MODE mode, Vector3 pos, Interpolator interp, float dur, float delay, CompletionDelegate startDel, CompletionDelegate endDel)
    {
        AnimatePosition a = new AnimatePosition();
        Vector3 start = sub.transform.localPosition;
        // FromTo is handled here as To, starting from the current position; the plug-in's FromTo
        // starts from a given position.
        Vector3 delta = (mode == ANIM_MODE.By) ? pos : pos - start;
        MonoBehaviour host = sub.GetComponent<MonoBehaviour>();
        a.running = true;
        if (host != null && host.isActiveAndEnabled)
            host.StartCoroutine(a.Run(sub, start, delta, interp, dur, delay, startDel, endDel));
        else
            a.Finish(sub, start, delta, interp, dur, startDel, endDel);
        return a;
    }

    private IEnumerator Run(GameObject sub, Vector3 start, Vector3 delta, Interpolator interp, float dur, float delay, CompletionDelegate startDel, CompletionDelegate endDel)
    {
        if (delay > 0f)
            yield return new WaitForSeconds(delay);
        if (startDel != null)
            startDel(this);
        float t = 0f;
        while (t < dur && running)
        {
            t += Time.deltaTime;
            float f = interp(Mathf.Min(t, dur), 0f, 1f, dur);
            sub.transform.localPosition = start + delta * f;
            yield return null;
        }
        Finish(sub, start, delta, interp, dur, null, endDel);
    }

    private void Finish(GameObject sub, Vector3 start, Vector3 delta, Interpolator interp, float dur, CompletionDelegate startDel, CompletionDelegate endDel)
    {
        if (startDel != null)
            startDel(this);
        if (running)
            sub.transform.localPosition = start + delta * interp(dur, 0f, 1f, dur);
        running = false;
        if (endDel != null)
            endDel(this);
    }
}
