// Stand-in for the iTween tweening plug-in: a tween is a component on its target that moves, scales, turns or counts linearly over its time (easing is not drawn) and sends its onupdate/oncomplete messages.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeOutElastic }

    public enum LoopType { none, loop, pingPong }

    enum Kind { MoveTo, MoveAdd, ScaleTo, RotateTo, ValueTo }

    Kind kind_;
    Hashtable args_;
    bool started_;
    float elapsed_;
    float time_;
    LoopType loop_;
    Vector3 from_, to_;
    float fromValue_, toValue_;

    // The arguments as name, value, name, value ...
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable(args.Length / 2);
        // A trailing argument with no value is dropped here, whereas the plug-in's Hash logs an
        // error for an odd count and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { launch(target, Kind.MoveTo, args); }
    public static void MoveAdd(GameObject target, Hashtable args) { launch(target, Kind.MoveAdd, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { launch(target, Kind.ScaleTo, args); }
    public static void RotateTo(GameObject target, Hashtable args) { launch(target, Kind.RotateTo, args); }
    public static void ValueTo(GameObject target, Hashtable args) { launch(target, Kind.ValueTo, args); }

    // Stops every tween on the target.
    public static void Stop(GameObject target) { Stop(target, null); }

    // Stops the target's tweens of one kind (the method's name, such as "ValueTo"); null stops all.
    public static void Stop(GameObject target, string type)
    {
        if (target == null) return;
        foreach (iTween tween in target.GetComponents<iTween>())
            if (type == null || string.Equals(tween.kind_.ToString(), type, StringComparison.OrdinalIgnoreCase)) Destroy(tween);
    }

    static void launch(GameObject target, Kind kind, Hashtable args)
    {
        if (target == null) return;
        iTween tween = target.AddComponent<iTween>();
        tween.kind_ = kind;
        tween.args_ = args ?? new Hashtable();
        // Only "time" and "looptype" are read at launch, so a "delay" argument is ignored and the
        // tween starts on its first frame, where the plug-in would wait that many seconds.
        tween.time_ = number(tween.args_, "time", 1f);
        object loop = tween.args_["looptype"];
        tween.loop_ = loop is LoopType ? (LoopType)loop : loop is string ? (LoopType)Enum.Parse(typeof(LoopType), (string)loop, true) : LoopType.none;
    }

    static float number(Hashtable args, string key, float fallback)
    {
        object v = args[key];
        return v == null ? fallback : Convert.ToSingle(v);
    }

    bool isLocal { get { return args_["islocal"] is bool && (bool)args_["islocal"]; } }

    Vector3 current()
    {
        switch (kind_)
        {
            case Kind.ScaleTo: return transform.localScale;
            case Kind.RotateTo: return transform.localEulerAngles;
            default: return isLocal ? transform.localPosition : transform.position;
        }
    }

    void apply(Vector3 v)
    {
        switch (kind_)
        {
            case Kind.ScaleTo: transform.localScale = v; break;
            case Kind.RotateTo: transform.localEulerAngles = v; break;
            default:
                if (isLocal) transform.localPosition = v; else transform.position = v;
                break;
        }
    }

    // The end: the given axes (or a whole "scale") replace the start's; MoveAdd adds them instead.
    Vector3 end(Vector3 start)
    {
        if (kind_ == Kind.ScaleTo && args_["scale"] is Vector3) return (Vector3)args_["scale"];
        if (kind_ == Kind.MoveAdd)
            return new Vector3(start.x + number(args_, "x", 0f), start.y + number(args_, "y", 0f), start.z + number(args_, "z", 0f));
        return new Vector3(number(args_, "x", start.x), number(args_, "y", start.y), number(args_, "z", start.z));
    }

    void Update()
    {
        elapsed_ += Time.deltaTime;
        if (!started_)
        {
            started_ = true;
            if (kind_ == Kind.ValueTo) { fromValue_ = number(args_, "from", 0f); toValue_ = number(args_, "to", 0f); }
            else { from_ = current(); to_ = end(from_); }
        }
        float t = time_ <= 0f ? 1f : Mathf.Clamp01(elapsed_ / time_);
        // Euler angles are lerped as plain numbers, so 350 to 10 degrees turns back through 180,
        // where the plug-in's RotateTo takes the shorter way through 0.
        if (kind_ == Kind.ValueTo) message("onupdate", Mathf.Lerp(fromValue_, toValue_, t));
        else apply(Vector3.Lerp(from_, to_, t));
        if (t < 1f) return;

        if (loop_ == LoopType.none)
        {
            Destroy(this);
            message("oncomplete", null);
            return;
        }
        if (loop_ == LoopType.pingPong)
        {
            Vector3 v = from_; from_ = to_; to_ = v;
            float f = fromValue_; fromValue_ = toValue_; toValue_ = f;
        }
        elapsed_ = 0f;
    }

    // Sends the named callback to its "...target" object, or to this tween's object.
    void message(string key, object value)
    {
        string method = args_[key] as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject receiver = args_[key + "target"] as GameObject ?? gameObject;
        receiver.SendMessage(method, value, SendMessageOptions.DontRequireReceiver);
    }
}
