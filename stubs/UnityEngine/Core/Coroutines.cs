// Stand-in for the Unity engine: coroutine handles and the yield instructions the frame loop understands.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds_;
        public WaitForSeconds(float seconds) { seconds_ = seconds; }
    }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    // A running coroutine: a stack of enumerators (yield return IEnumerator runs the inner one in place),
    // resumed by the frame loop once what it waits for is over.
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner_;
        internal readonly IEnumerator routine_;
        internal readonly string methodName_;
        internal readonly Stack<IEnumerator> stack_ = new Stack<IEnumerator>();
        internal object waitFor_;
        internal float resumeTime_;
        internal bool done_;
        internal int lastFrame_;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            owner_ = owner; routine_ = routine; methodName_ = methodName;
            stack_.Push(routine);
        }

        // True when what the coroutine waits for is over (endOfFrame: the end-of-frame pass is running).
        internal bool Ready(bool endOfFrame)
        {
            object w = waitFor_;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w == null) return true;
            if (w is WaitForSeconds) return Time.time >= resumeTime_;
            if (w is Coroutine) return ((Coroutine)w).done_;
            if (w is AsyncOperation) return ((AsyncOperation)w).isDone;
            return true;
        }

        // Runs the coroutine to its next yield; false when it has ended.
        internal bool Step()
        {
            lastFrame_ = Time.frameCount;
            while (stack_.Count > 0)
            {
                IEnumerator top = stack_.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    stack_.Clear();
                    break;
                }
                // A coroutine stopped from inside itself has had its stack emptied.
                if (done_) return false;
                if (!moved) { stack_.Pop(); continue; }
                object y = top.Current;
                IEnumerator inner = y as IEnumerator;
                if (inner != null) { stack_.Push(inner); continue; }
                waitFor_ = y;
                if (y is WaitForSeconds) resumeTime_ = Time.time + ((WaitForSeconds)y).seconds_;
                return true;
            }
            done_ = true;
            waitFor_ = null;
            return false;
        }
    }
}
