/*
 * Boss actions for a uScript-style node graph. Each class is one node: In captures the inputs and
 * Cancel stops the node. Stateful nodes also register stop signals in In, and their [Driven]
 * method advances the boss one step per call, returning true while it still acts. Moves and
 * rotations step by fixed amounts per call or scale by Time.fixedDeltaTime. Wrapper nodes (Move
 * Back, Move Forward, Rotate By Direction To, Rotate By Turning Back To) turn their inputs into a
 * direction, target point or yaw and delegate to an inner node. They forward SetParent, Driven,
 * Immediate and Finished to it. The remaining nodes apply one change in In and expose an Out that
 * is always true.
 */
using UnityEngine;
using System.ComponentModel;


[FriendlyName("Move Back (Deprecated)", "ボスを後ろ向きに指定時間移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveBack : uScriptLogic
{
    /// <summary>
    /// Inner node that does the stepping; this wrapper only supplies the backward direction and
    /// forwards state.
    /// </summary>
    private uScript_BossBaseMoveDirection moveDirection = new uScript_BossBaseMoveDirection();

    public bool Immediate
    {
        get { return moveDirection.Immediate; }
    }
    public bool Finished
    {
        get { return moveDirection.Finished; }
    }

    public void In(
        BossBase bossBase0,
        float    time0,
        float    speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        // The direction is the negated world forward, taken at the moment In runs, so later turns
        // of the boss do not bend the path; related is false because the vector is already in
        // world space.
        moveDirection.In(bossBase0, time0, -bossBase0.transform.forward, speed0, false, stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        float    time0,
        float    speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        moveDirection.Cancel(bossBase0, time0, -bossBase0.transform.forward, speed0, false, stopSignals);
    }

    /// <summary>
    /// The inner node is created by this class rather than by the graph, so it gets the parent here
    /// too.
    /// </summary>
    public override void SetParent(GameObject parent)
    {
        base.SetParent(parent);
        this.moveDirection.SetParent(parent);
    }

    [Driven]
    public bool Driven()
    {
        return moveDirection.Driven();
    }
}


[FriendlyName("Move Back", "ボスを後ろ向きに指定時間移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveBack2 : uScriptLogic
{
    /// <summary>
    /// Inner Move To node; this wrapper turns a length into a target point behind the boss.
    /// </summary>
    private uScript_BossBaseMoveTo2 moveTo = new uScript_BossBaseMoveTo2();

    public bool Immediate
    {
        get { return moveTo.Immediate; }
    }
    public bool Finished
    {
        get { return moveTo.Finished; }
    }

    public void In(
        BossBase bossBase0,
        float    length,
        float    time,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minX,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minZ,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxX,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxZ,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        // Target is length units straight back from the current position, with range 0. Example:
        // at (0,0,0) facing +z with length 5 the target is (0,0,-5), reached over time seconds
        // unless a min/max bound stops it first.
        moveTo.In(bossBase0, bossBase0.Position - bossBase0.transform.forward * length, 0f, time, minX, minZ, maxX, maxZ, stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        float    length,
        float    time,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minX,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minZ,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxX,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxZ,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        moveTo.Cancel(bossBase0, bossBase0.Position - bossBase0.transform.forward * length, 0f, time, minX, minZ, maxX, maxZ, stopSignals);
    }

    public override void SetParent(GameObject parent)
    {
        base.SetParent(parent);
        this.moveTo.SetParent(parent);
    }

    [Driven]
    public bool Driven()
    {
        return moveTo.Driven();
    }
}


[FriendlyName("Move Direction", "ボスを指定方向に移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveDirection : uScriptInterruptionAccepter
{
    /// <summary>
    /// Floor for the per-step speed, so a zero or negative input still moves the boss.
    /// </summary>
    private const float MinimumSpeed = 0.01f;

    /// <summary>
    /// True from In or Cancel until the next Driven call, so it marks the step on which the node
    /// was entered.
    /// </summary>
    public bool Immediate { get; private set; }
    public bool Finished { get; private set; }

    private BossBase bossBase;

    private float time;

    private Vector3 direction;

    private float speed;

    public void In(
        BossBase bossBase0,
        float    time0,
        Vector3  direction0,
        float    speed0,
        [SocketState(false, false)]
        bool related,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished  = false;

        this.bossBase  = bossBase0;

        this.time      = time0;

        // Normalized so that speed alone sets the distance per step; a zero vector stays zero and
        // the boss does not move.
        this.direction = direction0.normalized;

        // When related, the input is read in the boss's local space and converted to world space
        // once; e.g. (1,0,0) becomes the boss's current right side.
        if (related)
        {
            this.direction = bossBase0.transform.TransformDirection(direction);
        }

        // speed is distance per Driven call, not per second; it is not scaled by fixedDeltaTime
        // below.
        this.speed     = Mathf.Max(speed0, MinimumSpeed);

        // Registers stop signals; a matching signal reaches Interrupt, which cancels the move.
        this.RegisterSignal(stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        float    time0,
        Vector3  direction0,
        float    speed0,
        [SocketState(false, false)]
        bool related,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        // Cancel ignores all of its arguments and just clears the state, which is why Interrupt
        // can pass nulls and zeros.
        this.Immediate = true;
        this.Finished  = true;

        this.bossBase  = null;

        this.time      = 0f;

        this.direction = Vector3.zero;

        this.speed     = 0f;

        this.UnregisterSignal();
    }

    [Driven]
    public bool Driven()
    {
        // Clears the entry flag on the first step after In or Cancel.
        this.Immediate = false;

        // After Finished is set, Driven returns false without moving, which ends the node.
        if (this.Finished)
        {
            return false;
        }

        var direction = this.direction;

        // The remaining time drops by one fixed step per call. The step that brings it to zero or
        // below still moves the boss, so a time of 0 yields exactly one move before Driven returns
        // false.
        this.time -= Time.fixedDeltaTime;
        if (this.time <= 0f)
        {
            this.Finished = true;
        }

        var destination = this.bossBase.Position + direction * this.speed;

        // The next position is kept inside the field by the shared clamp, so the boss may stop
        // short of the full step at an edge.
        uScript_WorldPositionClampInField.clamp(ref destination);

        this.bossBase.Position = destination;

        return true;
    }

    protected override void Interrupt(string signal)
    {
        // Arguments are placeholders; Cancel does not read them.
        this.Cancel(null, 0f, Vector3.zero, 0f, false, null);
    }
}


[FriendlyName("Move Forward", "ボスを前方向に移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveForward : uScriptLogic
{
    private uScript_BossBaseMoveDirection moveDirection = new uScript_BossBaseMoveDirection();

    public bool Immediate
    {
        get { return moveDirection.Immediate; }
    }
    public bool Finished
    {
        get { return moveDirection.Finished; }
    }

    public void In(
        BossBase bossBase0,
        float    time0,
        float    speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        // Same as Move Back but along the world forward captured at In.
        moveDirection.In(bossBase0, time0, bossBase0.transform.forward, speed0, false, stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        float    time0,
        float    speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        moveDirection.Cancel(bossBase0, time0, bossBase0.transform.forward, speed0, false, stopSignals);
    }

    public override void SetParent(GameObject parent)
    {
        base.SetParent(parent);
        this.moveDirection.SetParent(parent);
    }

    [Driven]
    public bool Driven()
    {
        return moveDirection.Driven();
    }
}


[FriendlyName("Move Next Weak", "次のウィークポイントに遷移する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveNextWeak : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(BossBase bossBase, [SocketState(false, false)] string targetName)
    {
        // Direct cast: the boss behavior must be a BossBehaviorMecanimBase for either branch.
        BossBehaviorMecanimBase bbmb = (BossBehaviorMecanimBase)bossBase.BossBehavior;
        // An empty or null name steps to the next weak point; otherwise the weak point is chosen
        // by name.
        if (string.IsNullOrEmpty(targetName))
        {
            bbmb.moveNextWeakPoint();
        }
        else
        {
            // Passes -1 on when no weak point has that name.
            int targetIndex = findTargetIndexByName(bossBase, targetName);
            bbmb.setNextWeakPoint(targetIndex);
        }
    }

    /// <summary>
    /// Linear scan of WeakList for the first entry whose value equals the name; its key is returned
    /// as the index.
    /// </summary>
    private int findTargetIndexByName(BossBase bossBase, string name)
    {
        foreach (var valuePair in bossBase.BossBehavior.WeakList)
        {
            if (valuePair.Value == name)
            {
                return valuePair.Key;
            }
        }
        return -1;
    }

}


[FriendlyName("Move Round", "周回")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveRound : uScriptInterruptionAccepter
{
    public bool Immediate { get; private set; }
    public bool Finished { get; private set; }

    private BossBase bossBase_;

    private Vector3 rotationPivot_;

    /// <summary>
    /// Angles in degrees around the pivot; 0 points along +z and 90 along +x, matching Unity yaw.
    /// </summary>
    private float startAngle_, currentAngle_, destinationAngle_;
    private float radius_;
    private float rotatePerSecond_;
    private float easeFirst_, easeLast_;
    private float minimumFactor_;

    public void In(
        BossBase bossBase,
        Vector3 pivot,
        float targetAngle,
        float rotatePerSecond,
        float easeFirst,
        float easeLast,
        float minimumFactor,
        [DefaultValue(true), SocketState(false, false)]
        bool related,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.bossBase_ = bossBase;
        this.rotationPivot_ = pivot;

        // Start angle and radius come from where the boss is now. Example: pivot (0,0,0), boss at
        // (0,0,5) gives angle 0 and radius 5; the y offset counts toward the radius.
        var relative = bossBase.Position - pivot;
        this.startAngle_ = this.currentAngle_ = Mathf.Atan2(relative.x, relative.z) * Mathf.Rad2Deg;
        this.radius_ = relative.magnitude;

        // related makes targetAngle an offset from the current angle; otherwise it is an absolute
        // angle and is not wrapped, so 350 from 10 sweeps 340 degrees.
        this.destinationAngle_ = related ? this.currentAngle_ + targetAngle : targetAngle;
        var currentToDestination = this.destinationAngle_ - this.currentAngle_;

        // Speed is in turns per second, with a floor of 0.01 and a sign toward the destination.
        // Mathf.Sign returns 1 for 0, so a zero sweep counts as positive.
        this.rotatePerSecond_ = Mathf.Max(rotatePerSecond, 0.01f)
                              * Mathf.Sign(this.destinationAngle_ - this.currentAngle_);
        // Ease spans become degrees of the total sweep. Example: a 90 degree sweep with easeFirst
        // 0.2 gives an 18 degree ease-in.
        this.easeFirst_ = Mathf.Abs(currentToDestination * easeFirst);
        this.easeLast_ = Mathf.Abs(currentToDestination * easeLast);
        // Clamped so the eased speed never falls below 1 percent of full speed and never exceeds
        // it.
        this.minimumFactor_ = Mathf.Clamp(minimumFactor, 0.01f, 1f);

        this.Immediate = true;
        this.Finished = false;

        this.RegisterSignal(stopSignals);
    }
    public void Cancel(
        BossBase bossBase,
        Vector3 pivot,
        float target,
        float rotatePerSecond,
        float easeFirst,
        float easeLast,
        float minimumFactor,
        [DefaultValue(false), SocketState(false, false)]
        bool related,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished = true;

        this.UnregisterSignal();
    }

    [Driven]
    public bool Driven()
    {
        this.Immediate = false;

        // Reports the end once and clears Finished as it does so.
        if (this.Finished)
        {
            this.Finished = false;
            return false;
        }

        // Each factor rises linearly from minimumFactor_ to 1 across its ease span. Example:
        // minimum 0.2, 18 degree span, 9 degrees from start gives 0.5*0.8+0.2 = 0.6. A zero span
        // means no easing.
        var easingFactorFirst = this.easeFirst_ != 0f ? (Mathf.Clamp01(Mathf.Abs(this.currentAngle_ - this.startAngle_) / this.easeFirst_) * (1f - this.minimumFactor_) + this.minimumFactor_) : 1f;
        var easingFactorLast = this.easeLast_ != 0f ? (Mathf.Clamp01(Mathf.Abs(this.currentAngle_ - this.destinationAngle_) / this.easeLast_) * (1f - this.minimumFactor_) + this.minimumFactor_) : 1f;
        // The slower of ease-in and ease-out applies, so overlapping spans on a short sweep stay
        // slow throughout.
        var easingFactor = Mathf.Min(easingFactorFirst, easingFactorLast);

        // Degrees this step. Example: 0.5 turns per second with fixedDeltaTime 0.02 at full speed
        // gives 0.5*360*0.02 = 3.6 degrees.
        var amountAngle = this.rotatePerSecond_ * 360f * Time.fixedDeltaTime * easingFactor;

        // 通り過ぎないか確認
        var before = Mathf.Abs(this.destinationAngle_ - this.currentAngle_);
        var after = Mathf.Abs(this.destinationAngle_ - (this.currentAngle_ + amountAngle));
        // If the step would end farther from the destination than now, it overshoots, so the angle
        // snaps to the destination and the move ends. A zero sweep ends on the first step this
        // way.
        if (before < after)
        {   // 通り過ぎるので目的の角度で最終調整
            this.Finished = true;
            this.currentAngle_ = this.destinationAngle_;
        }
        else
        {
            this.currentAngle_ += amountAngle;
        }

        var euler = this.bossBase_.Rotation.eulerAngles;
        // Faces along the direction of travel: the tangent, 90 degrees ahead of the radial angle,
        // turned at most 10 degrees per step so the facing catches up gradually.
        euler.y = Mathf.MoveTowardsAngle(euler.y, currentAngle_ + (amountAngle > 0f ? 90f : -90f), 10f);
        this.bossBase_.Rotation = Quaternion.Euler(euler);
        var currentAngle = this.currentAngle_ * Mathf.Deg2Rad;
        // Position is recomputed from angle and radius each step, so it stays on the circle. Y is
        // taken from the pivot, which flattens the boss onto the pivot's height.
        this.bossBase_.Position = new Vector3(Mathf.Sin(currentAngle), 0f, Mathf.Cos(currentAngle)) * this.radius_ + this.rotationPivot_;

        return true;
    }

    protected override void Interrupt(string signal)
    {
        this.Cancel(null, Vector3.zero, 0f, 0f, 0f, 0f, 0f, false, null);
    }
}


[FriendlyName("Move To (Deprecated)", "ボスを指定位置に移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveTo : uScriptInterruptionAccepter
{
    private const float MinimumSpeed = 0.01f;

    private BossBase bossBase_;

    private Vector3 to_;

    private float speed_, range_;

    /// <summary>
    /// Set by Cancel so that the next Driven returns true once more before returning false.
    /// </summary>
    private bool canceled_;

    public bool Immediate { get; private set; }
    public bool Finished  { get; private set; }

    public void In(
        BossBase bossBase0,
        Vector3  to0,
        float    range0,
        float    speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished  = false;

        this.canceled_ = false;

        this.bossBase_ = bossBase0;

        // The target is clamped once here, so it is always inside the field.
        this.to_ = uScript_WorldPositionClampInField.clamp(to0);

        this.speed_ = Mathf.Max(speed0, MinimumSpeed);
        this.range_ = range0;

        this.RegisterSignal(stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        Vector3  to0,
        float    range0,
        float    speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished  = true;

        this.canceled_ = true;

        this.bossBase_ = null;

        this.to_ = Vector3.zero;

        this.speed_ = 0f;
        this.range_ = 0f;

        this.UnregisterSignal();
    }

    [Driven]
    public bool Driven() 
    {
        this.Immediate = false;

        // The step right after a cancel reports true without moving and clears the flag; the
        // following call hits Finished and returns false.
        if (this.canceled_)
        {
            this.canceled_ = false;
            return true;
        }

        if (this.Finished)
        {
            return false;
        }

        // v0 is the remaining offset now and v1 is one step of length speed_ toward the target.
        var v0 = this.to_ - this.bossBase_.Position;
        var v1 = v0.normalized * this.speed_;

        var destination = this.bossBase_.Position + v1;
        var v2 = this.to_ - destination;

        // A non-positive dot means the step lands on or past the target, or the remainder falls
        // below range_. Either ends the move; unlike Move To Curb, the last step is applied as
        // computed rather than snapped to to_.
        if (Vector3.Dot(v0, v2) <= 0f || v2.magnitude < this.range_)
        {
            this.Finished = true;
        }

        this.bossBase_.Position = destination;
        return true;
    }

    protected override void Interrupt(string signal)
    {
        this.Cancel(null, Vector3.zero, 0f, 0f, null);
    }
}


[FriendlyName("Move To", "ボスを指定位置に移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveTo2 : uScriptInterruptionAccepter
{
    private const float MinimumSpeed = 0.01f;

    private BossBase bossBase_;

    private Vector3 to_;

    /// <summary>
    /// Velocity in units per second, scaled by fixedDeltaTime each step.
    /// </summary>
    private Vector3 moveAmount_;

    private float range_;

    private bool canceled_;

    public bool Immediate { get; private set; }
    public bool Finished { get; private set; }

    // 移動可能範囲
    private float minX_;
    /// <summary>
    /// Holds the z bound despite the name, as the assignments in In show.
    /// </summary>
    private float minY_;
    private float maxX_;
    private float maxY_;

    public void In(
        BossBase bossBase0,
        Vector3  to0,
        float    range0,
        float    time,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minX,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minZ,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxX,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxZ,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished = false;

        this.canceled_ = false;

        this.minX_ = minX;
        this.minY_ = minZ;
        this.maxX_ = maxX;
        this.maxY_ = maxZ;

        this.bossBase_ = bossBase0;

        this.to_ = uScript_WorldPositionClampInField.clamp(to0);

        // Example: from (0,0,0) to (10,0,0) over time 2 gives (5,0,0) per second, or 0.1 per step
        // with fixedDeltaTime 0.02.
        this.moveAmount_ = (this.to_ - this.bossBase_.Position) / time;

        this.range_ = range0;

        this.RegisterSignal(stopSignals);
    }

    public void Cancel(
        BossBase bossBase0,
        Vector3  to0,
        float    range0,
        float    time,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minX,
        [SocketState(false, false), DefaultValue(float.MinValue)]
        float minZ,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxX,
        [SocketState(false, false), DefaultValue(float.MaxValue)]
        float maxZ,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished = true;

        this.canceled_ = true;

        this.bossBase_ = null;

        this.to_ = Vector3.zero;

        this.moveAmount_ = Vector3.zero;

        this.range_ = 0f;

        this.UnregisterSignal();
    }

    [Driven]
    public bool Driven()
    {
        this.Immediate = false;

        // Same one-extra-true handshake after a cancel as in Move To.
        if (this.canceled_)
        {
            this.canceled_ = false;
            return true;
        }

        if (this.Finished)
        {
            return false;
        }

        // The step is computed first and always applied below, even on the step that ends the
        // move.
        var destination = this.bossBase_.Position + this.moveAmount_ * Time.fixedDeltaTime;
        var v0 = this.to_ - destination;

        // Ends when the step reaches or passes the target, or gets within range_. Otherwise it
        // ends on reaching any bound; bounds are inclusive, and the defaults of float.MinValue and
        // float.MaxValue leave the area unbounded.
        if (Vector3.Dot(this.moveAmount_, v0) <= 0f || v0.magnitude < this.range_)
        {
            this.Finished = true;
        }
        else if (destination.x <= this.minX_ || destination.x >= this.maxX_ || destination.z <= this.minY_ || destination.z >= this.maxY_)
        {   // 移動可能範囲を超える場合
            this.Finished = true;
        }

        this.bossBase_.Position = destination;
        return true;
    }

    protected override void Interrupt(string signal)
    {
        this.Cancel(null, Vector3.zero, 0f, 0f, 0f, 0f, 0f, 0f, null);
    }

}

[FriendlyName("Move To Curb", "ボスを場外の指定位置に移動させる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseMoveToCurb : uScriptInterruptionAccepter
{   // uScript_BossBaseMoveToとほぼ同様だが、目的地をフィールド内に制限しない
    private const float MinimumSpeed = 0.01f;

    public bool Immediate { get; private set; }
    public bool Finished { get; private set; }

    private BossBase bossBase;

    private Vector3 to;

    private float speed, range;

    public void In(
        BossBase bossBase0,
        Vector3 to0,
        float range0,
        float speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        Immediate = true;
        Finished = false;

        bossBase = bossBase0;

        // Not passed through the field clamp, so targets outside the field are allowed.
        to = to0;

        // speed is distance per Driven call, floored at 0.01.
        speed = Mathf.Max(speed0, MinimumSpeed);
        this.range = range0;

        RegisterSignal(stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        Vector3 to0,
        float range0,
        float speed0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        Immediate = true;
        Finished = true;

        bossBase = null;

        to = Vector3.zero;

        speed = 0f;
        range = 0f;

        UnregisterSignal();
    }

    [Driven]
    public bool Driven()
    {
        Immediate = false;

        if (Finished)
        {
            return false;
        }

        var v0 = to - bossBase.Position;
        var v1 = v0.normalized * speed;

        var destination = bossBase.Position + v1;
        var v2 = to - destination;

        // Same end test as Move To, but the boss is placed exactly on the target on the last step.
        if (Vector3.Dot(v0, v2) <= 0f || v2.magnitude < range)
        {
            destination = to;

            Finished = true;
        }

        bossBase.Position = destination;
        return true;
    }

    protected override void Interrupt(string signal)
    {
        this.Cancel(null, Vector3.zero, 0f, 0f, null);
    }
}


[FriendlyName("uScript_BossBaseResetAnimationState", "ボスのメカニムステートを初期化する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_uScript_BossBaseResetAnimationState : uScriptLogic
{
	public bool Out {
		get {
			return true;
		}
	}

	public void In(BossBase bossBase) {
		// Resets the Mecanim state of the boss's behavior through resetState.
		BossBehaviorMecanimBase bbm = bossBase.BossBehavior as BossBehaviorMecanimBase;
		bbm.resetState ();
	}
}


[FriendlyName("Rotate By Direction To", "ボスを指定された位置を向くように回転する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseRotateByDirectionTo : uScriptLogic
{
    /// <summary>
    /// Inner Rotate To node that receives the yaw pointing at the given position.
    /// </summary>
    private uScript_BossBaseRotateTo rotateTo = new uScript_BossBaseRotateTo();

    public bool Immediate
    {
        get { return rotateTo.Immediate; }
    }
    public bool Finished
    {
        get { return rotateTo.Finished; }
    }

    public void In(
        BossBase bossBase0,
        Vector3 to0,
        float speed0,
        [SocketState(false, false)]
        float    permissible0,
        [DefaultValue(false), SocketState(false, false)]
        bool     linear0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        // Yaw from the boss to the point, measured on x/z only. Example: a point at +x gives 90
        // and a point at +z gives 0.
        var direction = to0 - bossBase0.Position;
        var angleToDirection = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;

        rotateTo.In(bossBase0, angleToDirection, speed0, permissible0, linear0, stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        Vector3  to0,
        float    speed0,
        [SocketState(false, false)]
        float permissible0,
        [DefaultValue(false), SocketState(false, false)]
        bool linear0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        // Cancel passes the current yaw as the target; the inner Cancel ignores it anyway.
        rotateTo.Cancel(bossBase0, bossBase0.Rotation.eulerAngles.y, speed0, permissible0, linear0, stopSignals);
    }

    public override void SetParent(GameObject parent)
    {
        base.SetParent(parent);
        this.rotateTo.SetParent(parent);
    }

    [Driven]
    public bool Driven()
    {
        return rotateTo.Driven();
    }
}


[FriendlyName("Rotate To", "ボスを指定された角度に回転する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseRotateTo : uScriptInterruptionAccepter
{
    private const float MinimumSpeed = 0.01f;

    private BossBase bossBase_;

    private float to_, speed_, permissible_;

    /// <summary>
    /// Signed shortest turn from the current yaw, in (-180, 180]; its sign sets the turn direction
    /// and its product with the remaining turn detects passing the target.
    /// </summary>
    private float delta_;

    private bool linear_;

    private bool canceled_;

    public bool Immediate { get; private set; }
    public bool Finished { get; private set; }

    public void In(
        BossBase bossBase0,
        float to0,
        float speed0,
        [SocketState(false, false)]
        float permissible0,
        [DefaultValue(false), SocketState(false, false)]
        bool  linear0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished = false;

        this.canceled_ = false;

        this.bossBase_ = bossBase0;

        this.to_ = to0;

        this.speed_ = Mathf.Max(speed0, MinimumSpeed);

        this.permissible_ = Mathf.Abs(permissible0);

        this.linear_ = linear0;

        // Computed once here; in linear mode this first value fixes the turn direction for the
        // whole move.
        this.delta_ = Mathf.DeltaAngle(this.bossBase_.Rotation.eulerAngles.y, this.to_);

        this.RegisterSignal(stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        float to0,
        float speed0,
        [SocketState(false, false)]
        float permissible0,
        [DefaultValue(false), SocketState(false, false)]
        bool  linear0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        this.Immediate = true;
        this.Finished = true;

        this.canceled_ = true;

        this.bossBase_ = null;

        this.to_ = 0f;

        this.speed_ = 0f;
        this.permissible_ = 0f;

        this.UnregisterSignal();
    }

    [Driven]
    public bool Driven()
    {
        this.Immediate = false;

        if (this.canceled_)
        {
            this.canceled_ = false;
            return true;
        }

        if (this.Finished)
        {
            return false;
        }

        var euler = this.bossBase_.Rotation.eulerAngles;

        // In non-linear mode the shortest direction is recomputed every step, so the turn follows
        // the shorter way even if something else rotates the boss meanwhile.
        if (!this.linear_)
        {
            this.delta_ = Mathf.DeltaAngle(euler.y, this.to_);
        }

        // One step of speed_ degrees in the current direction. Example: yaw 350, target 10: delta
        // 20, destination 355.
        var destination = euler.y + Mathf.Sign(this.delta_) * this.speed_;
        // Signed turn still left after the step; in the example DeltaAngle(355, 10) = 15, the same
        // sign as delta, so the step is taken.
        var permissible = Mathf.DeltaAngle(destination, this.to_);

        // Ends when within the tolerance or when the step would reach or cross the target, shown
        // by a zero or flipped sign. Example: yaw 5 toward 10 at speed 5 leaves 0, so the product
        // is 0.
        if (Mathf.Abs(permissible) < this.permissible_ || this.delta_ * permissible <= 0f)
        {
            // With no tolerance the yaw snaps exactly to the target; with one, the final step is
            // dropped and the yaw stays where it was.
            if (this.permissible_ <= 0f)
            {
                euler.y = this.to_;
            }
            
            this.Finished = true;
        }
        else
        {
            euler.y = destination;
        }

        this.bossBase_.Rotation = Quaternion.Euler(euler);
        return true;
    }

    protected override void Interrupt(string signal)
    {
        this.Cancel(null, 0f, 0f, 0f, false, null);
    }
}


[FriendlyName("Rotate By Turning Back To", "ボスを指定された位置に背中を向けるように回転する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseRotateTurnBackTo : uScriptLogic
{
    private uScript_BossBaseRotateTo rotateTo = new uScript_BossBaseRotateTo();

    public bool Immediate
    {
        get { return rotateTo.Immediate; }
    }
    public bool Finished
    {
        get { return rotateTo.Finished; }
    }

    public void In(
        BossBase bossBase0,
        Vector3 to0,
        float speed0,
        [SocketState(false, false)]
        float permissible0,
        [DefaultValue(false), SocketState(false, false)]
        bool  linear0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        var direction = to0 - bossBase0.Position;
        var angleToDirection = Mathf.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
        // Turning 180 degrees from the facing direction puts the boss's back toward the point;
        // Rotate To's DeltaAngle handles the negative result.
        angleToDirection -= 180f;

        rotateTo.In(bossBase0, angleToDirection, speed0, permissible0, linear0, stopSignals);
    }
    public void Cancel(
        BossBase bossBase0,
        Vector3  to0,
        float    speed0,
        [SocketState(false, false)]
        float permissible0,
        [DefaultValue(false), SocketState(false, false)]
        bool linear0,
        [SocketState(false, false)]
        string[] stopSignals)
    {
        rotateTo.Cancel(bossBase0, bossBase0.Rotation.eulerAngles.y, speed0, permissible0, linear0, stopSignals);
    }

    public override void SetParent(GameObject parent)
    {
        base.SetParent(parent);
        this.rotateTo.SetParent(parent);
    }

    [Driven]
    public bool Driven()
    {
        return rotateTo.Driven();
    }
}


[FriendlyName("Set Anim Speed", "ボスのモデルアニメーションの速度を設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetAnimSpeed : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(BossBase bossBase, float speed)
    {
        BossBehaviorMecanimBase bbm = bossBase.BossBehavior as BossBehaviorMecanimBase;
        // Sets the speed of the main Animator on the Mecanim behavior.
        bbm.MainAnimator.speed = speed;
    }
}


[FriendlyName("Set Damage Break", "ボスを一定ダメージを後にブレイク状態にするよう設定する。breakDamageが0の場合は無効となる")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetDamageBreak : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(BossBase bossBase, long breakDamage)
    {
        // A breakDamage of 0 or less turns the break off and leaves StunRemainL unchanged; a
        // positive value enables it and sets the damage remaining.
        bossBase.isStunDamage_ = breakDamage > 0L;
        if (bossBase.isStunDamage_)
        {
            bossBase.StunRemainL = breakDamage;
        }
    }
}


[FriendlyName("Set Inviolability Area", "ボスの不可侵領域を設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetInviolabilityArea : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(
        BossBase bossBase,
        bool    enable,
        [SocketState(false, false)]
        float size,
        [SocketState(false, false)]
        float force)
    {
        bossBase.isWallEnable_ = enable;

        if (enable)
        {
            // A size or force of 0 falls back to the boss's own wall settings, so the optional
            // sockets can be left empty.
            if (size == 0f)
            {
                size = bossBase.wallSize_;
            }
            if (force == 0f)
            {
                force = bossBase.wallForce_;
            }
            // Only enabling applies size and force; disabling just clears the flag.
            bossBase.setBossWall(size, force);
        }
    }
}


[FriendlyName("Set Position", "ボスの位置を設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetPosition : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(
        BossBase bossBase,
        Vector3 position)
    {
        bossBase.Position = position;
    }
}


[FriendlyName("Set Rotation", "ボスの向きを設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetRotation : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(
        BossBase bossBase,
        float degree)
    {
        // Only the yaw is replaced; the x and z euler angles are kept.
        var euler = bossBase.Rotation.eulerAngles;
        euler.y = degree;
        bossBase.Rotation = Quaternion.Euler(euler);
    }
}


[FriendlyName("Set Shadow Visibility", "ボスの影の表示状態を設定する")]
[NodePath("Nest/Actions/Boss")]
public class uScript_BossBaseSetShadowVisibility : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(BossBase bossBase, bool visible)
    {
        BossBehaviorMecanimBase bbm = bossBase.BossBehavior as BossBehaviorMecanimBase;
        bbm.IsShadowVisible = visible;
    }
}


[NodePath("Nest/Actions/Boss")]
[FriendlyName("Set Shot Model Effect N2N", "飛び道具 ノードからノードへ BossEffectBodyを渡すパターン")]
public class uScript_BossBaseSetShotModelEffectN2N : uScriptLogic
{
    public bool Out
    {
        get { return true; }
    }

    public void In(BossBase bossBase, BossEffectBody modelEffect, BossEffectBody particleEffect, string startNodeName, string targetNodeName, float speed, out float endTime)
    {
        // Sends a shot from one node of the boss to another: a movement script is added to the
        // model effect, and the flight time comes back through endTime.
        var bbm = bossBase.BossBehavior as BossBehaviorMecanimBase;
        var directionCenter = bossBase.transform.position;
        // An empty node name uses the boss transform's position for that end.
        var startPos = getNodePosition(bossBase, startNodeName, directionCenter);
        var targetPos = getNodePosition(bossBase, targetNodeName, directionCenter);
        var dir = targetPos - startPos;
        var speedVec = dir.normalized * speed;
        // Flight time is distance ÷ speed × fixedDeltaTime. Example: 10 units at speed 0.5 with
        // fixedDeltaTime 0.02 gives 20 × 0.02 = 0.4; start and target in the same place give 0.
        endTime = dir.sqrMagnitude > 0f ? dir.magnitude / speedVec.magnitude * Time.fixedDeltaTime : 0f;
        var modelGameObject = modelEffect.BodyTransform.gameObject;
        // The movement script is added to the model effect's body object, then initialized with
        // the boss before setup gets the particle effect, both positions and the per-step
        // velocity.
        var script = modelGameObject.AddComponent<BossObject_01_ShotModelEffect>();
        script.initialize(bossBase);
        script.setup(particleEffect.EffectBodyParticle, startPos, targetPos, speedVec);
        // Registers the model object with the behavior via registerGameObject.
        bbm.registerGameObject(modelGameObject);
    }
    private Vector3 getNodePosition(BossBase bossBase, string nodeName, Vector3 defaultPos)
    {
        Vector3 res ;
        // Only a non-empty name is looked up with findNode; an empty string returns defaultPos.
        if (0 < nodeName.Length) {
            res = bossBase.findNode(nodeName).position;
        } else {
            res = defaultPos;
        }
        return res;
    }
}
