// Stand-in for the Unity engine: legacy Animation with its states and clips, animation events and the Animator with its
// controller's clips (nothing moves).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum AnimationCullingType { AlwaysAnimate = 0 }
    public enum AnimationBlendMode { Blend = 0, Additive = 1 }

    public class AnimationClip : Object
    {
        readonly List<AnimationEvent> events_ = new List<AnimationEvent>();
        public float length { get; set; }
        public float frameRate { get; set; } = 60f;
        public WrapMode wrapMode { get; set; }
        public void AddEvent(AnimationEvent evt) { if (evt != null) events_.Add(evt); }
        internal AnimationEvent[] Events { get { return events_.ToArray(); } }
    }

    public class AnimationEvent
    {
        public string functionName { get; set; }
        public int intParameter { get; set; }
        public float time { get; set; }
        public SendMessageOptions messageOptions { get; set; }
    }

    public class AnimationState
    {
        internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; speed = 1f; wrapMode = clip != null ? clip.wrapMode : default(WrapMode); }
        public AnimationClip clip { get; private set; }
        public string name { get; set; }
        public float time { get; set; }
        public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
        public float speed { get; set; }
        public float length { get { return clip != null ? clip.length : 0f; } }
        public WrapMode wrapMode { get; set; }
        public AnimationBlendMode blendMode { get; set; }
    }

    // Keeps its clips and states; playing moves nothing: a clip played is at its end by the frame's animation step, which
    // sends each of its events, and is left playing only when its state never ends (wrapped Loop or ClampForever, as the
    // engine keeps such a state playing until stopped or another is played).
    public class Animation : Behaviour, IEnumerable
    {
        readonly List<AnimationState> states_ = new List<AnimationState>();
        public AnimationClip clip { get; set; }
        public bool playAutomatically { get; set; } = true;
        public WrapMode wrapMode { get; set; }
        public AnimationCullingType cullingType { get; set; }
        AnimationState playing_;
        public bool isPlaying { get { return playing_ != null && (playing_.wrapMode == WrapMode.Loop || playing_.wrapMode == WrapMode.ClampForever); } }
        public AnimationState this[string name] { get { return states_.Find(s => s.name == name); } }
        public AnimationClip GetClip(string name) { AnimationState s = this[name]; return s != null ? s.clip : null; }
        public void AddClip(AnimationClip clip, string newName)
        {
            states_.RemoveAll(s => s.name == newName);
            states_.Add(new AnimationState(clip, newName));
        }
        public bool IsPlaying(string name) { return isPlaying && playing_.name == name; }
        public bool Play() { playing_ = null; return played(clip); }
        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer) { AnimationState s = playing_ = this[animation]; return s != null && played(s.clip); }
        bool played(AnimationClip c)
        {
            if (c != null) Runtime.AnimationPlayed(gameObject, c);
            return c != null;
        }
        public void CrossFade(string animation, float fadeLength = 0.3f) { playing_ = this[animation]; }
        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { }
        public void Stop() { playing_ = null; }
        public void Stop(string name) { if (playing_ != null && playing_.name == name) playing_ = null; }
        public IEnumerator GetEnumerator() { return states_.ToArray().GetEnumerator(); }
    }

    public enum AnimatorControllerParameterType { Trigger = 9 }

    public class AnimatorControllerParameter
    {
        public string name { get; set; }
        public AnimatorControllerParameterType type { get; set; }
    }

    public struct AnimatorStateInfo
    {
        internal bool entered_;
        internal int fullHash_, shortHash_;
        // Nothing plays, so a state that was entered is already at its end; no clip data is
        // loaded, so a state counts as one second long.
        public float normalizedTime { get { return entered_ ? 1f : 0f; } }
        public float length { get { return 1f; } }
        public int fullPathHash { get { return fullHash_; } }
        public int nameHash { get { return fullHash_; } }
        public bool IsName(string name) { int h = Animator.StringToHash(name); return entered_ && (h == fullHash_ || h == shortHash_); }
    }

    // An Animator's controller: its clips, the first being its default state's.
    public class RuntimeAnimatorController : Object
    {
        public AnimationClip[] animationClips { get; set; } = new AnimationClip[0];
    }

    // Keeps the parameters set on it and the state last played; there is no state machine, so
    // no transition is ever taken. Coming active and enabled, it enters its controller's default
    // state, whose clip is played (and so ends at the frame's animation step, sending its events).
    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> params_ = new Dictionary<string, object>();
        readonly Dictionary<int, AnimatorStateInfo> stateByLayer_ = new Dictionary<int, AnimatorStateInfo>();
        bool live_;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        internal void Refresh()
        {
            bool live = isActiveAndEnabled;
            if (live && !live_ && runtimeAnimatorController != null && runtimeAnimatorController.animationClips.Length > 0) Runtime.AnimationPlayed(gameObject, runtimeAnimatorController.animationClips[0]);
            live_ = live;
        }
        public float speed { get; set; } = 1f;
        public int layerCount { get { return 1; } }
        public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : null; }
        // No controller is loaded, so there are no declared parameters.
        public AnimatorControllerParameter[] parameters { get { return new AnimatorControllerParameter[0]; } }
        public static int StringToHash(string name)
        {
            // A stable hash of the name (CRC-32), so the same name always gives the same id.
            uint crc = 0xFFFFFFFF;
            foreach (byte b in System.Text.Encoding.UTF8.GetBytes(name ?? string.Empty))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
            }
            return (int)~crc;
        }
        public void SetTrigger(string name) { params_[name] = true; }
        public void ResetTrigger(string name) { params_[name] = false; }
        public void SetBool(string name, bool value) { params_[name] = value; }
        public void SetInteger(string name, int value) { params_[name] = value; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            AnimatorStateInfo info;
            return stateByLayer_.TryGetValue(layerIndex, out info) ? info : new AnimatorStateInfo();
        }
        // Enters the state at once (there is only the base layer); a name without a layer is taken
        // as a state of the base layer.
        public void Play(string stateName) { Play(stateName, -1, 0f); }
        public void Play(string stateName, int layer, float normalizedTime)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.entered_ = true;
            int dot = stateName.LastIndexOf('.');
            info.shortHash_ = StringToHash(dot < 0 ? stateName : stateName.Substring(dot + 1));
            info.fullHash_ = StringToHash(dot < 0 ? "Base Layer." + stateName : stateName);
            stateByLayer_[layer < 0 ? 0 : layer] = info;
        }
        public void CrossFade(int stateNameHash, float transitionDuration)
        {
            AnimatorStateInfo info = new AnimatorStateInfo();
            info.entered_ = true;
            info.shortHash_ = stateNameHash;
            info.fullHash_ = stateNameHash;
            stateByLayer_[0] = info;
        }
        // Steps the animation: with nothing to play, there is nothing to advance.
        public void Update(float deltaTime) { }
    }
}
