/*
 * Drives a page-turn book widget from touch input. A press on one half of the book starts a drag
 * that scrubs a flip animation by hand. On release, the flip either plays on to its end or
 * rewinds. The button's input delegate only records the latest event and positions, and the state
 * methods run by fsm_ read those fields when LateUpdate steps the machine. Callers set callbacks
 * and side locks through write-only properties, call init once and then setup, and can queue a
 * scripted flip with the public playAnim overload, which the idle state picks up.
 */
using System;
using UnityEngine;

public class BookController : MonoBehaviour
{
    private const string animNameFlipRtoL_g = "resource_dl_1_anim";

    private const string animNameFlipLtoR_g = "resource_dl_2_anim";

    private const string animNameIdle_g = "resource_dl_3_anim";

    private const string flipSeId_g = "pageTurn";

    /// <summary>
    /// Speed used to finish a flip after release. The rewind runs at the negation of this value.
    /// </summary>
    private const float flipSpeed_g = 3f;

    /// <summary>
    /// Longest accumulated hold time, in seconds of summed frame time, for which a release still
    /// counts as a flick.
    /// </summary>
    private const float flickTime_g = 0.5f;

    /// <summary>
    /// Minimum horizontal travel from press to current position for a flick, in the same device
    /// units as the pointer positions.
    /// </summary>
    private const float flickWidth_g = 30f;

    /// <summary>
    /// Must carry an Animation component with the flip and idle clips; init reads that component
    /// and the object's position once.
    /// </summary>
    [SerializeField]
    private GameObject bookObj_;

    [SerializeField]
    private UIButton inputButton_;

    private BookController.MyFSM fsm_;

    private SoundPlayer soundPlayer_;

    private BookController.InputEvent inputEvent_;

    private BookController.AnimPlayEvent animPlayEvent_;

    private Animation bookAnimation_;

    private AnimationState curAnimState_;

    /// <summary>
    /// The book's position relative to HudRoot, captured once in init. isPosRight and isPosLeft
    /// split the book into halves at this x.
    /// </summary>
    private Vector3 bookWorldPos_ = Vector3.zero;

    private Vector3 origPos_ = Vector3.zero;

    private Vector3 curPos_ = Vector3.zero;

    /// <summary>
    /// Frame time summed by dragEvent since the drag began, compared against flickTime_g on
    /// release.
    /// </summary>
    private float pressHoldTime_;

    private AudioClip flipSeAudioClip_;

    /// <summary>
    /// Re-armed when each drag starts, so the page sound plays at most once per drag.
    /// </summary>
    private bool isFilpSePlay_ = true;

    private Action onPressRight_;

    private Action onPressLeft_;

    private Action onAnimFinish_;

    private Action onAnimRewindFinish_;

    /// <summary>
    /// When set, presses on the right half are ignored; isLockFlipLtoR_ does the same for the left
    /// half. Scripted flips queued through the public playAnim bypass both locks.
    /// </summary>
    private bool isLockFlipRtoL_;

    private bool isLockFlipLtoR_;

    public Action OnPressRight
    {
        set
        {
            this.onPressRight_ = value;
        }
    }

    public Action OnPressLeft
    {
        set
        {
            this.onPressLeft_ = value;
        }
    }

    public Action OnAnimFinish
    {
        set
        {
            this.onAnimFinish_ = value;
        }
    }

    public Action OnAnimRewindFinish
    {
        set
        {
            this.onAnimRewindFinish_ = value;
        }
    }

    public bool IsLockFilpRtoL
    {
        set
        {
            this.isLockFlipRtoL_ = value;
        }
    }

    public bool IsLockFilpLtoR
    {
        set
        {
            this.isLockFlipLtoR_ = value;
        }
    }

    /// <summary>
    /// Must run before the first LateUpdate, because fsm_ is created here. It also hooks the button
    /// so that pointer events reach buttonInputDelegate.
    /// </summary>
    public void init()
    {
        this.bookAnimation_ = this.bookObj_.GetComponent<Animation>();
        this.bookWorldPos_ = this.bookObj_.transform.position - ServiceLocator<HudRoot>.Instance.transform.position;
        this.inputButton_.SetInputDelegate(new EZInputDelegate(this.buttonInputDelegate));
        this.fsm_ = new BookController.MyFSM();
        this.soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;
        this.flipSeAudioClip_ = SceneResources.load<AudioClip>("pageTurn");
    }

    /// <summary>
    /// Clears leftover input and positions, then enters the idle state, which starts the idle clip.
    /// </summary>
    public void setup()
    {
        this.clear();
        this.fsm_.transition(new FSMBase.State(this.stateIdle));
    }

    public void clear()
    {
        this.inputEvent_ = BookController.InputEvent.None;
        this.curAnimState_ = null;
        this.pressHoldTime_ = 0f;
        this.origPos_ = Vector3.zero;
        this.curPos_ = Vector3.zero;
    }

    /// <summary>
    /// Overwrites inputEvent_ on every pointer callback, so other events such as moves leave it at
    /// None while still updating curPos_. origPos_ changes only on a press, so all drag distances
    /// are measured from the press point.
    /// </summary>
    private void buttonInputDelegate(ref POINTER_INFO ptr)
    {
        this.inputEvent_ = BookController.InputEvent.None;
        if (this.isPressEvent(ptr.evt))
        {
            this.origPos_ = ptr.origPos;
            this.inputEvent_ = BookController.InputEvent.Press;
        }
        else if (this.isReleaseEvent(ptr.evt))
        {
            this.inputEvent_ = BookController.InputEvent.Release;
        }
        this.curPos_ = ptr.devicePos;
    }

    private bool isPressEvent(POINTER_INFO.INPUT_EVENT evt)
    {
        return evt == POINTER_INFO.INPUT_EVENT.PRESS;
    }

    /// <summary>
    /// Several ways a touch can end count as a release, including moving off the button, so a drag
    /// that leaves the button still resolves.
    /// </summary>
    private bool isReleaseEvent(POINTER_INFO.INPUT_EVENT evt)
    {
        switch (evt)
        {
            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.TAP:
            case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Restarts the named clip from its beginning and stores its state in curAnimState_, so later
    /// speed changes and finish checks act on it. Speed 0 holds the clip on its first frame for
    /// manual scrubbing.
    /// </summary>
    private void playAnim(string animName, float speed)
    {
        this.bookAnimation_.Play(animName, PlayMode.StopAll);
        this.curAnimState_ = this.bookAnimation_[animName];
        this.curAnimState_.speed = speed;
        this.curAnimState_.time = 0f;
    }

    private void setAnimSpeedToCurAnim(float speed)
    {
        if (this.curAnimState_ != null)
        {
            this.curAnimState_.speed = speed;
        }
    }

    /// <summary>
    /// Maps leftward drag onto the right-to-left clip's normalized time; rightward movement counts
    /// as zero. With a button width of 400 and a drag from x 300 to x 100, dragX is 200 and
    /// progress is 0.5. Returns true once the drag spans the full width.
    /// </summary>
    private bool animManualUpdateFlipRtoL(Vector3 origPos, Vector3 curPos)
    {
        float dragX = curPos.x - origPos.x;
        dragX = Mathf.Min(dragX, 0f);
        dragX = Mathf.Abs(dragX);
        float progress = dragX / this.inputButton_.width;
        progress = Mathf.Clamp01(progress);
        this.bookAnimation_["resource_dl_1_anim"].normalizedTime = progress;
        return progress >= 1f;
    }

    /// <summary>
    /// Mirror of the right-to-left case: only rightward drag advances the left-to-right clip.
    /// </summary>
    private bool animManualUpdateFlipLtoR(Vector3 origPos, Vector3 curPos)
    {
        float dragX = curPos.x - origPos.x;
        dragX = Mathf.Max(dragX, 0f);
        float progress = dragX / this.inputButton_.width;
        progress = Mathf.Clamp01(progress);
        this.bookAnimation_["resource_dl_2_anim"].normalizedTime = progress;
        return progress >= 1f;
    }

    private bool isPosRight(Vector3 devicePos)
    {
        return this.devicePos2WorldPos(devicePos).x >= this.bookWorldPos_.x;
    }

    private bool isPosLeft(Vector3 devicePos)
    {
        return this.devicePos2WorldPos(devicePos).x < this.bookWorldPos_.x;
    }

    /// <summary>
    /// Needs leftward travel of at least flickWidth_g within flickTime_g. A 40-unit move held 0.3 s
    /// qualifies, while a 20-unit move or a 0.6 s hold does not.
    /// </summary>
    private bool isFlickRtoL()
    {
        float deltaX = this.curPos_.x - this.origPos_.x;
        float distance = Mathf.Abs(deltaX);
        return deltaX < 0f && distance >= flickWidth_g && this.pressHoldTime_ <= flickTime_g;
    }

    private bool isFlickLtoR()
    {
        float deltaX = this.curPos_.x - this.origPos_.x;
        float distance = Mathf.Abs(deltaX);
        return deltaX > 0f && distance >= flickWidth_g && this.pressHoldTime_ <= flickTime_g;
    }

    /// <summary>
    /// False while no clip has been started. Otherwise it becomes true once the Animation stops
    /// reporting the current clip as playing, which covers both forward and reversed playback.
    /// </summary>
    private bool isFinishCurAnim()
    {
        return this.curAnimState_ != null && !this.bookAnimation_.IsPlaying(this.curAnimState_.name);
    }

    /// <summary>
    /// Converts pointer pixels to HUD coordinates centred on the middle of the screen. With
    /// Screen.width 1080 and ScreenWidthHalf 320, scaleX is 640/1080, so a pointer at x 540 maps to
    /// 0.
    /// </summary>
    private Vector3 devicePos2WorldPos(Vector3 devicePos)
    {
        HudRoot instance = ServiceLocator<HudRoot>.Instance;
        float scaleX = instance.ScreenWidthHalf * 2f / (float)Screen.width;
        float scaleY = instance.ScreenHeightHalf * 2f / (float)Screen.height;
        Vector3 result = devicePos;
        result.x = result.x * scaleX - instance.ScreenWidthHalf;
        result.y = result.y * scaleY - instance.ScreenHeightHalf;
        return result;
    }

    /// <summary>
    /// Resting state after a flip. Under signal -3 it shows the right-to-left clip frozen on its
    /// first frame; under -2 it moves straight on to idle.
    /// </summary>
    private int statePreIdle(int signal)
    {
        switch (signal)
        {
            case -3:
                this.playAnim("resource_dl_1_anim", 0f);
                break;
            case -2:
                this.fsm_.transition(new FSMBase.State(this.stateIdle));
                break;
        }
        return 0;
    }

    private int stateIdle(int signal)
    {
        switch (signal)
        {
            case -3:
                this.playAnim("resource_dl_3_anim", 1f);
                break;
            case -2:
                // A press takes priority and discards any queued scripted flip. Otherwise, a
                // queued flip starts and any stale input is dropped.
                if (this.inputEvent_ == BookController.InputEvent.Press)
                {
                    this.pressEvent();
                    this.animPlayEvent_ = BookController.AnimPlayEvent.None;
                }
                else if (this.animPlayEvent_ != BookController.AnimPlayEvent.None)
                {
                    this.animPlayEvent();
                    this.inputEvent_ = BookController.InputEvent.None;
                }
                break;
        }
        return 0;
    }

    private int stateDrag(int signal)
    {
        switch (signal)
        {
            case -3:
                // Under -3 the flick timer restarts and the sound is re-armed. Under -2, each step
                // handles either the release or further dragging.
                this.pressHoldTime_ = 0f;
                this.isFilpSePlay_ = true;
                break;
            case -2:
                if (this.inputEvent_ == BookController.InputEvent.Release)
                {
                    this.releaseEvent();
                }
                else
                {
                    this.dragEvent();
                }
                // Plays the page sound the first time the scrubbed clip moves past its start, then
                // stays silent until the next drag.
                if (this.isFilpSePlay_ && this.curAnimState_.time > 0f)
                {
                    this.soundPlayer_.sePlayWithClip(this.flipSeAudioClip_, 1f, false, 0, 0, 1);
                    this.isFilpSePlay_ = false;
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Under -3, the clip continues forward at flipSpeed_g from wherever the drag left it. Once it
    /// stops, onAnimFinish_ fires and the book returns through statePreIdle.
    /// </summary>
    private int stateWaitAnimFinish(int signal)
    {
        switch (signal)
        {
            case -3:
                this.setAnimSpeedToCurAnim(flipSpeed_g);
                break;
            case -2:
                if (this.isFinishCurAnim())
                {
                    if (this.onAnimFinish_ != null)
                    {
                        this.onAnimFinish_();
                    }
                    this.fsm_.transition(new FSMBase.State(this.statePreIdle));
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Same as the forward wait, but the negative speed runs the clip back toward its start before
    /// onAnimRewindFinish_ fires.
    /// </summary>
    private int stateWaitRewindAnimFinish(int signal)
    {
        switch (signal)
        {
            case -3:
                this.setAnimSpeedToCurAnim(-flipSpeed_g);
                break;
            case -2:
                if (this.isFinishCurAnim())
                {
                    if (this.onAnimRewindFinish_ != null)
                    {
                        this.onAnimRewindFinish_();
                    }
                    this.fsm_.transition(new FSMBase.State(this.statePreIdle));
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// The press side picks the flip. The right half starts the right-to-left clip and the left
    /// half starts the left-to-right clip, each held at frame 0 for dragging. A locked side leaves
    /// the machine in idle.
    /// </summary>
    private void pressEvent()
    {
        if (this.isPosRight(this.origPos_))
        {
            if (!this.isLockFlipRtoL_)
            {
                if (this.onPressRight_ != null)
                {
                    this.onPressRight_();
                }
                this.playAnim("resource_dl_1_anim", 0f);
                this.fsm_.transition(new FSMBase.State(this.stateDrag));
            }
        }
        else if (!this.isLockFlipLtoR_)
        {
            if (this.onPressLeft_ != null)
            {
                this.onPressLeft_();
            }
            this.playAnim("resource_dl_2_anim", 0f);
            this.fsm_.transition(new FSMBase.State(this.stateDrag));
        }
    }

    private void releaseEvent()
    {
        bool pressedRight = this.isPosRight(this.origPos_);
        // Commits the flip when the release was a flick away from the pressed side, or when the
        // pointer ended on the other half from where it started; anything else rewinds. For
        // example, pressing right and releasing still on the right after a slow, short drag
        // rewinds.
        if ((this.isFlickRtoL() && pressedRight) || (this.isFlickLtoR() && !pressedRight) || pressedRight != this.isPosRight(this.curPos_))
        {
            this.fsm_.transition(new FSMBase.State(this.stateWaitAnimFinish));
        }
        else
        {
            this.fsm_.transition(new FSMBase.State(this.stateWaitRewindAnimFinish));
        }
    }

    /// <summary>
    /// A drag that reaches full width finishes the flip here without timed playback, firing
    /// onAnimFinish_ directly.
    /// </summary>
    private void dragEvent()
    {
        this.pressHoldTime_ += Time.deltaTime;
        bool pageTurned = false;
        if (this.isPosRight(this.origPos_))
        {
            pageTurned = this.animManualUpdateFlipRtoL(this.origPos_, this.curPos_);
        }
        else
        {
            pageTurned = this.animManualUpdateFlipLtoR(this.origPos_, this.curPos_);
        }
        if (pageTurned)
        {
            if (this.onAnimFinish_ != null)
            {
                this.onAnimFinish_();
            }
            this.fsm_.transition(new FSMBase.State(this.statePreIdle));
        }
    }

    /// <summary>
    /// Plays the chosen clip from its start at flip speed and waits for it to end. The queued event
    /// is cleared whatever its value was.
    /// </summary>
    private void animPlayEvent()
    {
        switch (this.animPlayEvent_)
        {
            case BookController.AnimPlayEvent.FlipRtoL:
                this.playAnim("resource_dl_1_anim", 3f);
                this.fsm_.transition(new FSMBase.State(this.stateWaitAnimFinish));
                break;
            case BookController.AnimPlayEvent.FlipLtoR:
                this.playAnim("resource_dl_2_anim", 3f);
                this.fsm_.transition(new FSMBase.State(this.stateWaitAnimFinish));
                break;
        }
        this.animPlayEvent_ = BookController.AnimPlayEvent.None;
    }

    /// <summary>
    /// Only queues the flip, which starts on the idle state's next -2 signal; a press arriving on
    /// that same step wins instead.
    /// </summary>
    public void playAnim(BookController.AnimPlayEvent evt)
    {
        this.animPlayEvent_ = evt;
    }

    /// <summary>
    /// Advances the state machine once per frame. This needs init to have created fsm_.
    /// </summary>
    private void LateUpdate()
    {
        this.fsm_.update();
    }

    private class MyFSM : FSMBase
    {
    }

    private enum InputEvent
    {
        None,
        Press,
        Release
    }

    public enum AnimPlayEvent
    {
        None,
        FlipRtoL,
        FlipLtoR
    }
}
