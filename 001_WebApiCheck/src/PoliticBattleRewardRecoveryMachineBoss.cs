/// <summary>
/// Runs a boss reward-recovery sequence: a machine object appears over a target, grabs a crystal,
/// and then both are reset and hidden. Awake gets the machine and crystal objects from the building
/// manager and caches their child transforms. setup_boss places them and starts the state machine,
/// and an outside caller must call update once per step to advance it. fixPosition drives the time
/// of both animations by step count rather than letting them run on their own clock. The states run
/// in a fixed chain: appear, resize, catch, repeated catch waits until the machine clip ends, then
/// quit.
/// </summary>
public class PoliticBattleRewardRecoveryMachineBoss : PoliticBattleRewardRecoveryMachineBase
{
    public const string crystalPrefabName_g = "bossCrystal";
    /// <summary>
    /// Step counter for the machine clip; fixPosition multiplies it by fixedDeltaTime to set
    /// machineAS_.time, and setup_boss sets it back to zero.
    /// </summary>
    private int machineElapsed_;
    private UnityEngine.AnimationState crystalAS_;
    private bool isBossMachine;
    /// <summary>
    /// Child named "position" inside the crystal object; while the crystal clip plays, the machine
    /// root is moved to its world position on each step.
    /// </summary>
    private UnityEngine.Transform crystalBossOffset_;
    private UnityEngine.Transform crystalParent_;
    /// <summary>
    /// Parent that crystalRoot_ had before stateCatch moved it under the attach node; once it is
    /// non-null, setup_boss restores the earlier parents instead of recording default positions.
    /// </summary>
    private UnityEngine.Transform rootParent_;
    private string canim_ = string.Empty;
    /// <summary>
    /// These three world positions are captured only on the first setup_boss and are written back
    /// by stateQuit.
    /// </summary>
    private UnityEngine.Vector3 defaultPos_ = UnityEngine.Vector3.zero;
    private UnityEngine.Vector3 defaultRootPos_ = UnityEngine.Vector3.zero;
    private UnityEngine.Vector3 defaultOffsetPos_ = UnityEngine.Vector3.zero;

    /// <summary>
    /// Clip names chosen by the id passed to setup_boss; ids 0 and 1 both pick the first name, and
    /// an id outside 0 to 6 throws IndexOutOfRangeException.
    /// </summary>
    private static readonly string[] anmf = new string[7] { "boss_crystal_anim_01", "boss_crystal_anim_01", "boss_crystal_anim_02", "boss_crystal_anim_03", "boss_crystal_anim_04", "boss_crystal_anim_05", "boss_crystal_anim_06" };

    private void Awake()
    {
        // Allocation happens only once per component; the objects are switched on while their
        // children are gathered, because GetComponentsInChildren skips inactive objects by
        // default, and are switched off again afterwards.
        if (allocParent_ == null)
        {
            allocParent_ = PoliticMap.Instance.BuildingManager.allocMachineBoss();
            allocCrystal_ = PoliticMap.Instance.BuildingManager.allocCrystal();
            oriScale_ = allocParent_.transform.localScale;
            if (nodes_ == null)
            {
                allocParent_.SetActive(true);
                nodes_ = allocParent_.GetComponentsInChildren<UnityEngine.Transform>();
                anim_ = searchAnimationClip(machineAnimName_g);
                allocParent_.SetActive(false);
                allocCrystal_.SetActive(true);
                crystalAnim_ = allocCrystal_.GetComponentInChildren<UnityEngine.Animation>();
                UnityEngine.Transform[] componentsInChildren = allocCrystal_.GetComponentsInChildren<UnityEngine.Transform>();
                // crystalRoot_ falls back to the crystal object's own transform, the first element
                // returned, unless a child named "catch_root" exists.
                crystalRoot_ = componentsInChildren[0];
                foreach (UnityEngine.Transform transform in componentsInChildren)
                {
                    transform.gameObject.layer = UnityEngine.LayerMask.NameToLayer(iconLayerName_g);
                    if (transform.name == "position")
                    {
                        crystalBossOffset_ = transform;
                    }
                    if (transform.name == "catch_root")
                    {
                        crystalRoot_ = transform;
                    }
                }
                allocCrystal_.SetActive(false);
            }
        }
        fsm_ = new PoliticBattleRewardRecoveryMachineBase.Fsm();
        // Stays disabled until setup_boss, so update does not advance the state machine before the
        // objects are placed.
        base.enabled = false;
    }

    /// <summary>
    /// Places the machine and crystal at the parent's position, starts the crystal clip selected by
    /// id, and sets up a wait of sec2FFrameInt(4.75f) before stateMachineAppear. The machine is
    /// scaled to zero here and only gets its original scale back in stateMachineResize, so it stays
    /// invisible during that first wait.
    /// </summary>
    public void setup_boss(int id, UnityEngine.Transform parent)
    {
        UnityEngine.GameObject timeGameObject = allocParent_;
        timeGameObject.SetActive(true);
        base.gameObject.transform.position = parent.position;
        timeGameObject.transform.parent = base.transform;
        timeGameObject.transform.localPosition = UnityEngine.Vector3.zero;
        timeGameObject.transform.rotation = UnityEngine.Quaternion.identity;
        if (anim_ == null)
        {
            anim_ = searchAnimationClip(machineAnimName_g);
        }
        if (anim_ != null)
        {
            anim_.cullingType = UnityEngine.AnimationCullingType.AlwaysAnimate;
            anim_.Stop();
        }
        timeGameObject.layer = UnityEngine.LayerMask.NameToLayer(iconLayerName_g);
        // Every node gets the icon layer; the node whose name equals nodePath_g becomes the attach
        // point used by stateCatch, and if none matches, itemAttachNode_ keeps its earlier value.
        UnityEngine.Transform[] array = nodes_;
        foreach (UnityEngine.Transform transform in array)
        {
            if (nodePath_g == transform.name)
            {
                itemAttachNode_ = transform;
            }
            transform.gameObject.layer = UnityEngine.LayerMask.NameToLayer(iconLayerName_g);
        }
        // On a repeat run, the crystal root and crystal go back under the parents they had before
        // the last run; only on the first run are the default world positions recorded, before any
        // reparenting moves them.
        if (rootParent_ != null)
        {
            crystalRoot_.transform.parent = rootParent_;
            crystal_.transform.parent = crystalParent_;
        }
        else
        {
            defaultPos_ = allocCrystal_.transform.position;
            defaultRootPos_ = crystalRoot_.transform.position;
            defaultOffsetPos_ = crystalBossOffset_.transform.position;
        }
        crystal_ = allocCrystal_;
        crystal_.SetActive(true);
        crystal_.gameObject.layer = UnityEngine.LayerMask.NameToLayer(iconLayerName_g);
        // The crystal's current parent is saved before it is moved under this object, so the next
        // setup_boss can return it there.
        crystalParent_ = crystal_.transform.parent;
        crystal_.transform.parent = base.transform;
        crystal_.transform.localPosition = UnityEngine.Vector3.zero;
        crystal_.layer = UnityEngine.LayerMask.NameToLayer(iconLayerName_g);
        PoliticUtil.billBoard(crystal_.transform);
        if (crystalAnim_ == null)
        {
            crystalAnim_ = crystal_.GetComponentInChildren<UnityEngine.Animation>();
        }
        canim_ = anmf[id];
        crystalAnim_.Stop();
        // ClampForever holds the last frame after the clip ends, and fixPosition decides its step
        // from crystalAnim_.isPlaying.
        PoliticUtil.playAnimationSelf(crystalAnim_, anmf[id], UnityEngine.WrapMode.ClampForever);
        procCnt_ = 0;
        elapsed_ = 0;
        machineElapsed_ = 0;
        // Both AnimationStates are cached so that fixPosition can set their time directly on each
        // step.
        machineAS_ = anim_[machineAnimName_g];
        crystalAS_ = crystalAnim_[canim_];
        isBossMachine = true;
        base.enabled = true;
        timeGameObject.transform.localScale = UnityEngine.Vector3.zero;
        wait_ = PoliticUtil.sec2FFrameInt(4.75f);
        nextState_ = stateMachineAppear;
        fsm_.transition(stateWait);
    }

    /// <summary>
    /// Must be called once per step from outside; procCnt_ counts every call, fixPosition runs even
    /// while disabled because it checks isBossMachine itself, and the state machine advances only
    /// while enabled.
    /// </summary>
    public void update()
    {
        procCnt_++;
        fixPosition();
        if (base.enabled)
        {
            fsm_.update();
        }
    }

    /// <summary>
    /// Clip time comes from counted steps, not real elapsed time: with a fixedDeltaTime of 0.02,
    /// the 50th step puts a clip at 1.0 seconds. elapsed_ counts only steps where the crystal clip
    /// plays, and machineElapsed_ only steps where the machine clip plays. While the crystal clip
    /// plays, the machine root is pinned to the crystal's "position" child, so it follows the
    /// crystal's animated motion.
    /// </summary>
    private void fixPosition()
    {
        if (!isBossMachine)
        {
            return;
        }
        if (crystalAnim_.isPlaying)
        {
            elapsed_++;
            crystalAS_.time = (float)elapsed_ * UnityEngine.Time.fixedDeltaTime;
            allocParent_.transform.position = crystalBossOffset_.position;
        }
        if (anim_.isPlaying)
        {
            machineElapsed_++;
            machineAS_.time = (float)machineElapsed_ * UnityEngine.Time.fixedDeltaTime;
        }
    }

    /// <summary>
    /// On -3 it starts the looping machine clip; on -2 it queues stateMachineResize after a wait of
    /// sec2FFrameInt(0.1f).
    /// </summary>
    private int stateMachineAppear(int state)
    {
        switch (state)
        {
            case -3:
                PoliticUtil.playAnimationSelf(anim_, machineAnimName_g, UnityEngine.WrapMode.Loop);
                break;
            case -2:
                wait_ = PoliticUtil.sec2FFrameInt(0.1f);
                nextState_ = stateMachineResize;
                fsm_.transition(stateWait);
                break;
        }
        return 0;
    }

    /// <summary>
    /// On -3 it restores the machine's original scale, ending the zero-scale hiding set by
    /// setup_boss; on -2 it queues stateCatch after sec2FFrameInt(1.7f).
    /// </summary>
    private int stateMachineResize(int state)
    {
        switch (state)
        {
            case -3:
                allocParent_.transform.localScale = oriScale_;
                break;
            case -2:
                wait_ = PoliticUtil.sec2FFrameInt(1.7f);
                nextState_ = stateCatch;
                fsm_.transition(stateWait);
                break;
        }
        return 0;
    }

    /// <summary>
    /// On -3 the crystal root is reparented under the machine's attach node so it moves with the
    /// machine, and its previous parent is kept in rootParent_ for stateQuit and the next
    /// setup_boss. Without a machine clip, the sequence skips the catch polling and goes to
    /// stateQuit after sec2FFrameInt(1.5f).
    /// </summary>
    private int stateCatch(int state)
    {
        switch (state)
        {
            case -3:
                if (null != crystal_ && null != itemAttachNode_)
                {
                    rootParent_ = crystalRoot_.transform.parent;
                    crystalRoot_.transform.parent = itemAttachNode_;
                    PoliticUtil.playSound("nt_bat_058");
                }
                break;
            case -2:
                if (anim_ != null)
                {
                    wait_ = PoliticUtil.sec2FFrameInt(0.2f);
                    nextState_ = stateCatchWait;
                }
                else
                {
                    wait_ = PoliticUtil.sec2FFrameInt(1.5f);
                    nextState_ = stateQuit;
                }
                fsm_.transition(stateWait);
                break;
        }
        return 0;
    }

    /// <summary>
    /// Re-enters itself after each wait of sec2FFrameInt(0.2f) while the machine clip time is below
    /// its length. Because fixPosition raises that time by fixedDeltaTime per machine step, a
    /// 3-second clip at 0.02 ends the loop after about 150 machine steps.
    /// </summary>
    private int stateCatchWait(int state)
    {
        switch (state)
        {
            case -3:
                // Zeroing the local position snaps the crystal root onto the attach node.
                crystalRoot_.localPosition = UnityEngine.Vector3.zero;
                PoliticUtil.billBoard(crystal_.transform);
                break;
            case -2:
                if (anim_ != null && anim_[machineAnimName_g].time < anim_[machineAnimName_g].length)
                {
                    wait_ = PoliticUtil.sec2FFrameInt(0.2f);
                    nextState_ = stateCatchWait;
                    fsm_.transition(stateWait);
                }
                else
                {
                    fsm_.transition(stateQuit);
                }
                break;
        }
        return 0;
    }

    /// <summary>
    /// Stops and rewinds both clips, puts the crystal pieces back at their recorded default world
    /// positions, and hides both objects.
    /// </summary>
    private int stateQuit(int state)
    {
        switch (state)
        {
            case -3:
                crystalAnim_.Stop();
                crystalAnim_[canim_].time = 0f;
                anim_.Stop();
                anim_[machineAnimName_g].time = 0f;
                crystal_.transform.localPosition = UnityEngine.Vector3.zero;
                crystal_.transform.position = defaultPos_;
                crystal_.transform.rotation = UnityEngine.Quaternion.identity;
                crystal_.transform.localScale = UnityEngine.Vector3.one;
                crystalRoot_.transform.localPosition = UnityEngine.Vector3.zero;
                crystalRoot_.transform.position = defaultRootPos_;
                crystalRoot_.transform.rotation = UnityEngine.Quaternion.identity;
                // This is set while crystalRoot_ is still under the attach node; an original x
                // scale of 2, for example, gives 0.5. Unity's parent setter keeps the world
                // transform, so the parent assignment below carries this scale over.
                crystalRoot_.transform.localScale = UnityEngine.Vector3.one / oriScale_.x;
                crystalBossOffset_.transform.localPosition = UnityEngine.Vector3.zero;
                crystalBossOffset_.transform.localScale = UnityEngine.Vector3.one;
                crystalBossOffset_.transform.position = defaultOffsetPos_;
                crystalBossOffset_.transform.rotation = UnityEngine.Quaternion.identity;
                // rootParent_ is left set after this, so the next setup_boss restores parents
                // instead of recording defaults again.
                crystalRoot_.transform.parent = rootParent_;
                base.enabled = false;
                allocCrystal_.SetActive(false);
                allocParent_.SetActive(false);
                break;
        }
        return 0;
    }
}
