/*
 * Models a boss monster on the battle map. It loads the boss's model, stats and wall collider from
 * the boss table. Incoming hits are routed to the root or to part target nodes, and it tracks
 * stun, parts-broken crystal drops and weak-point marker effects. On networked raid quests it
 * mirrors HP, weak points, actions and host changes received through NestPhotonManager. A boss can
 * have a parent_ and a list of slave_ bosses: broken-part counters and damage are forwarded up to
 * the parent and copied down to the slaves. The expected order is setup, then prepare or
 * prepareInEpisode (which builds the activity controller and behavior), then update every frame,
 * and finally clear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Also acts as an IPoliticTarget: other code hits it through the addDamageL and
/// addExplosionDamageL overloads, which pick a target point by id and fall back to whole-body
/// damage.
/// </summary>
public class BossBase : PoliticMonsterModel, IPoliticTarget
{
    private const float fadeOutInterval_g = 1f;

    /// <summary>
    /// When true and a parent exists, addDamageL replays every hit on the parent, and the network
    /// HP handlers write remainHpL into the parent too. setup sets it to true.
    /// </summary>
    public bool IsTransmitParent_ = false;
    /// <summary>
    /// When true, update copies this boss's rotation, position and HP into every slave each frame.
    /// setup sets it to true.
    /// </summary>
    public bool IsSyncSlave_ = false;
    /// <summary>
    /// Children driven by this boss. setHost, setAttackViewerId, setPartsBrokenCount,
    /// progressBrokenCount, standby and setWeakPoint push state down to them.
    /// </summary>
    public List<BossBase> slave_ = new List<BossBase>();
    /// <summary>
    /// Set by setHost, which applies the same flag to every slave recursively. setup starts it as
    /// true.
    /// </summary>
    private bool isHost_ = false;
    /// <summary>
    /// Read by changeCoopHost: when this client becomes host, "onIdle" is played only if this is
    /// true and the battle has started. Otherwise isWaitHostIdle_ is raised instead.
    /// </summary>
    public bool isCanSwitchIdle_ = false;
    public bool isWaitHostIdle_ = false;
    /// <summary>
    /// When true, a raid part id found only on the parent's target points still counts as a weak
    /// hit for crystal drops and break chat in addOwnDamageL and addOthersDamageL.
    /// </summary>
    public bool isHaveParentParts_ = false;

    private BossActivityController activityController_;
    private bool isBehaviorLegacy_;
    /// <summary>
    /// Raised by onDead. addDamageL reads it to avoid running the death sequence twice, and
    /// addOwnDamageL reads it to stop weak-point updates afterwards.
    /// </summary>
    private bool isEndActivity_ = false;
    public bool IsEndActivity{get{return isEndActivity_;}set{isEndActivity_=value;}}
    public bool IsEndBattle{ get { return isEndBattle; } }

    private GameObject debugTarget_;
    /// <summary>
    /// Multiplier applied to a hit whose attacker attackTarget_ bitmask shares any bit with
    /// extraDamageCategory_. setup sets the rate to 1.0 and the category to 0, so by default no
    /// attacker qualifies.
    /// </summary>
    public float extraDamageRate_;
    public ulong extraDamageCategory_;

    /// <summary>
    /// Countdown decremented in update while positive. On the frame it reaches zero, the camera
    /// refocuses on the root target at the map's default boss zoom size.
    /// </summary>
    public int zoomCnt;

    private readonly string battleBossBriefBGMName_g = "nt_bgm_mas_015";

    /// <summary>
    /// Damage credited to this client on a raid. It grows in addRaidFinishedDamageL and
    /// addOwnDamageL, is zeroed in prepare, and is published to
    /// PoliticQuestSettings.RaidBossOwnDamage.
    /// </summary>
    public int raidBossOwnDamage_{ get; private set; }
    /// <summary>
    /// Adds to this boss's own total, but publishes the parent's total when a parent exists, so the
    /// settings always hold the top boss's figure. A child that calls this therefore raises its own
    /// counter without changing the published value.
    /// </summary>
    public void addRaidFinishedDamageL(int damage)
    {
        raidBossOwnDamage_ += damage;

        PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
        if(parent_ != null)
        {
            settings.RaidBossOwnDamage = parent_.raidBossOwnDamage_;
        }
        else
        {
            settings.RaidBossOwnDamage = raidBossOwnDamage_;
        }
    }

    public int bossLv_ { get; private set; }
    /// <summary>
    /// Live stun counter that isStun subtracts hits from. stunRemainL_ holds the value it refills
    /// to.
    /// </summary>
    protected long stunHitPointL_;

    public long stunHpL_{
        get{
            return stunHitPointL_;
        }
    }

    private long stunRemainL_;
    public long StunRemainL{
        get{
            return stunRemainL_;
        }
        // Setting the threshold also refills the live counter, so a new threshold takes effect at
        // once.
        set{
            stunRemainL_ = value;
            stunHitPointL_ = stunRemainL_;
        }
    }
    // The stun threshold and max HP as plain numbers.
    public int StunRemain{
        get{ return (int)StunRemainL; }
        set{ StunRemainL = value; }
    }
    public long MaxHp{
        get{ return MaxHpL; }
    }
    /// <summary>
    /// Gates isStun: while false, hits never reduce the stun counter.
    /// </summary>
    public bool isStunDamage_{ get; set; }
    public bool isStunState{ get; set; }
    /// <summary>
    /// Assigns the threshold to itself; the setter's side effect refills the live counter to the
    /// full threshold.
    /// </summary>
    public void resetStunRemain()
    {
        StunRemainL = stunRemainL_;
    }

    /// <summary>
    /// Set by the id-based damage overloads to the hit target point id. addDamageL passes
    /// nowDamagedNodeId &gt;= 0 to damageReaction, and a parent receiving forwarded damage gets -1.
    /// </summary>
    public int nowDamagedNodeId{get;set;}
    public int effectHitNodeId{get;set;}

    public void setParent(BossBase parent){ parent_ = parent; }
    public BossBase parent_{ get; private set; }
    public Vector3 LocalPosition{ get { return transform.localPosition; } set { transform.localPosition = value; } }
    // Turns at once to face dir on the XZ plane.
    public void quickRotateXZ(Vector3 dir){ dir.y = 0f; if (dir.sqrMagnitude > 0f) Rotation = Quaternion.LookRotation(dir); }

    public void addSlave(BossBase slave)
    {
        slave_.Add(slave);
    }

    public void resetSlave()
    {
        slave_.Clear();
    }

    /// <summary>
    /// Recurses through the whole slave tree. Each boss calls setHostBehavior on its activity
    /// controller, so prepare must have run on every boss in the tree first.
    /// </summary>
    public void setHost(bool flag)
    {
        isHost_ = flag;
        activityController_.setHostBehavior();
        for (int n = 0; n < slave_.Count; ++n)
        {
            slave_[n].setHost(flag);
        }

    }

    public bool getHost()
    {
        return isHost_;
    }

    /// <summary>
    /// Sum of positive damage seen through addDamageL(int) and through the display-only branches of
    /// the attacker overloads. Only resetAccumulationDamage zeroes it.
    /// </summary>
    private long _accumulationDamage = 0;
    public long AccumulationDamage{ get{ return _accumulationDamage; } }
    public void resetAccumulationDamage(){ 
        _accumulationDamage = 0;
    }

    private PoliticTargetPoint rootTarget_;
    /// <summary>
    /// Index 0 is the root point, which update keeps at rootTarget_'s position; higher indices are
    /// parts.
    /// </summary>
    private PoliticTargetPoint[] targetPoints_ { get { return targetManager_.TargetPoints; } }
    public void setRootTargetPoint(PoliticTargetPoint ptp)
    {
        rootTarget_ = ptp;
    }

    private int frameCount_ = 0;
    public List<BossBehaviorBase.AnimationEventParam> animationEvent;

    /// <summary>
    /// One collision detector handle per addTargetPoint call. update pairs collisionId[i] with
    /// TargetPoints[i+1], assuming points were added in order after the root.
    /// </summary>
    private List<int> collisionId = new List<int>();
    public List<int> TargetCollisionId { get { return collisionId; } }
    public List<int> animationEventHandle = new List<int>();


    public float ModelScale { get { return modelScale_; } }
    public GameObject dispModel_;
    public float modelScale_;


    /// <summary>
    /// Index of the next brokenCrystal_ entry not yet dropped. Entries before it have been awarded.
    /// </summary>
    private int nowBrokenCrystalIndex_ = 0;
    /// <summary>
    /// First entry counted by getResultCrystalList; prepare and prepareInEpisode reset it to 0.
    /// </summary>
    private int startPartsBrokenIndex_ = 0;
    public int nowPartsBrokenCount_{get;private set;}
    /// <summary>
    /// Set by prepare. getResultCrystalList uses it to decide which boss in a parent/slave group
    /// owns the crystal result.
    /// </summary>
    public bool isEnablePartsBrokenCount_;

    /// <summary>
    /// Pairs of (parts-broken count that triggers a drop, value) built by createPartsCrystal. The
    /// value goes through brokenToRarity when dropped and is returned as-is by
    /// getResultCrystalList.
    /// </summary>
    public List<KeyValuePair<int, int>> brokenCrystal_ = new List<KeyValuePair<int, int>>();

    /// <summary>
    /// Maps the stored value to the rarity passed to the drop machine and HUD: 4 gives 2, 3 gives
    /// 4, 2 gives 5, and 1 or any other value gives 6.
    /// </summary>
    private int brokenToRarity(int brokenRarity)
    {
        switch(brokenRarity)
        {
            case 4: return 2;
            case 3: return 4;
            case 2: return 5;
            case 1:
            default: return  6;
        }
    }

    /// <summary>
    /// Returns the broken count at which the next drop happens, or -1 once every entry has dropped
    /// or the list is empty.
    /// </summary>
    public int getNextBrokenCrystalIndex()
    {
        if(nowBrokenCrystalIndex_ < brokenCrystal_.Count)
        {
            return brokenCrystal_[nowBrokenCrystalIndex_].Key;
        }
        return -1;
    }

    /// <summary>
    /// Only the top boss keeps the counter, so a child forwards the call. The index moves to the
    /// first entry whose key is at least brokenCnt: with keys [1, 3, 5] and brokenCnt 2 it becomes
    /// 1. If no key qualifies, the index keeps its old value. Both values are then copied to each
    /// direct slave.
    /// </summary>
    public void setPartsBrokenCount(int brokenCnt)
    {
        if(parent_ != null){
            parent_.setPartsBrokenCount(brokenCnt);
            return;
        }

        nowPartsBrokenCount_ = brokenCnt;
        for(int n=0;n<brokenCrystal_.Count;++n)
        {
            if(brokenCrystal_[n].Key >= brokenCnt)
            {
                nowBrokenCrystalIndex_ = n;
                break;
            }
        }

        for(int n2=0;n2<slave_.Count;++n2)
        {
            slave_[n2].nowPartsBrokenCount_ = nowPartsBrokenCount_;
            slave_[n2].nowBrokenCrystalIndex_ = nowBrokenCrystalIndex_;
        }
    }

    /// <summary>
    /// Records one more broken part. A drop fires only when the next entry's key equals the count
    /// before the increment. With keys [0, 2]: the first call drops entry 0 (count becomes 1), the
    /// second drops nothing (count 2), and the third drops entry 1. Global raids skip counting
    /// entirely, and a child defers to the parent and copies back the result.
    /// </summary>
    public void progressBrokenCount(Transform trans = null)
    {
        if(Singleton<PoliticQuestSettings>.Instance.IsGlobalRaid){
            return;
        }
        if(parent_ != null){
            parent_.progressBrokenCount(trans);
            nowPartsBrokenCount_ = parent_.nowPartsBrokenCount_;
            nowBrokenCrystalIndex_ = parent_.nowBrokenCrystalIndex_;
            return;
        }
        if(nowBrokenCrystalIndex_ < brokenCrystal_.Count)
        {
            if(brokenCrystal_[nowBrokenCrystalIndex_].Key == nowPartsBrokenCount_)
            {
                KeyValuePair<int, int> pair = brokenCrystal_[nowBrokenCrystalIndex_];
                int rareity = brokenToRarity(pair.Value);
                // The drop machine appears at trans when one is given, such as a broken part's or
                // building's transform, else at the boss itself.
                PoliticBattleRewardRecoveryMachineBoss machine = PoliticMap.Instance.BuildingManager.allocMachineBossClass();
				if (trans != null)
				{
					machine.setup_boss(rareity, trans);
				}
				else
				{
					machine.setup_boss (rareity, this.transform);
				}

                ++nowBrokenCrystalIndex_;

                PoliticMap map = PoliticMap.Instance;
                // The HUD crystal notice is shown only in QuestBattle mode; the drop machine is
                // created in any mode.
                if (map.Mode == PoliticMap.MapMode.QuestBattle)
                {
                    HudBattle hudBattle = map.Battle.BattleHud;
                    hudBattle.callDropCrystal(rareity);
                }
            }
        }

        nowPartsBrokenCount_ += 1;
        if(slave_.Count > 0)
        {
            for(int n2=0;n2<slave_.Count;++n2)
            {
                slave_[n2].nowPartsBrokenCount_ = nowPartsBrokenCount_;
                slave_[n2].nowBrokenCrystalIndex_ = nowBrokenCrystalIndex_;
            }
        }
    }

    /// <summary>
    /// Returns the values of entries dropped from startPartsBrokenIndex_ up to the current index. A
    /// boss that does not own the count takes the list of its first slave that does (recursively),
    /// and returns an empty list if none does.
    /// </summary>
    public List<int> getResultCrystalList()
    {
        if(isEnablePartsBrokenCount_)
        {
            List<int> resultList = new List<int>();
            for(int n=startPartsBrokenIndex_;n<nowBrokenCrystalIndex_;++n)
            {
                resultList.Add(brokenCrystal_[n].Value);
            }
            return resultList;
        }
        else
        {
            for(int n=0;n<slave_.Count;++n)
            {
                if(slave_[n].isEnablePartsBrokenCount_)
                {
                    return slave_[n].getResultCrystalList();
                }
            }
            return new List<int>();
        }
    }

	/// <summary>
	/// In the network damage handlers, true means a defeated part advances the broken count at the
	/// part's own node transform. False means it advances only when the id is absent from
	/// weakPointNodeIds, at the boss or building transform.
	/// </summary>
	public bool MultiWeakSupport {get;set;}


    /// <summary>
    /// On-screen marker for one weak target node: an instance of the "Target_" prefab with a gauge
    /// and an Animation. pmtn_ is the node it follows.
    /// </summary>
    private class WeakEffect
    {
        public GameObject weakEffect_;
        public GameObject weakGaugeObj_;
        public IntGaugeController weakGauge_;
        public Animation weakAnim_;
        public string weakMotion_;
        public PoliticMonsterTargetNode pmtn_;
        public WeakEffect(PoliticMonsterTargetNode pmtn)
        {
            pmtn_ = pmtn;
            // The marker and all of its children start on the "DropedRayer" layer, and the prefab
            // must contain the "Scale/Animation/target/gauge" path. billBoard is applied to the
            // marker's root transform.
            weakEffect_ = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>("Target_")) as GameObject;
            weakGauge_ = weakEffect_.GetComponentInChildren<IntGaugeController>();
            weakGaugeObj_ = weakEffect_.transform.FindChild("Scale/Animation/target/gauge").gameObject;
            weakAnim_ = weakEffect_.GetComponentInChildren<Animation>();
            weakEffect_.layer = LayerMask.NameToLayer("DropedRayer");
            Transform[] trans = weakEffect_.GetComponentsInChildren<Transform>();
            for (int n = 0; n < trans.Length; n++)
            {
                trans[n].gameObject.layer = LayerMask.NameToLayer("DropedRayer");
            }

            PoliticUtil.billBoard(weakEffect_.gameObject.transform);
        }
    }

    /// <summary>
    /// Runs each frame after the behavior update. Each marker follows its node's world position.
    /// When a non-"stay" clip has finished, "out" either restarts as "in" (legacy behavior) or
    /// clears the motion, and any other clip moves on to the looping "stay". Markers with no node
    /// or no motion are parked far off-screen at -10000.
    /// </summary>
    private void updateWeakEffect()
    {
        if(isBehaviorLegacy_)
        {
            // フィールド参照を楽にするために更新する
            weakEffectArray_[0].pmtn_ = BossBehavior.getNowWeakNode();
        }

        foreach(WeakEffect e in weakEffectArray_)
        {
            PoliticMonsterTargetNode pmtn = e.pmtn_;
            if(pmtn != null)
            {
                e.weakEffect_.gameObject.transform.position = pmtn.WorldPosition;

                if(e.weakAnim_ != null && e.weakMotion_ != null && e.weakMotion_ != "stay")
                {
                    AnimationState animState = e.weakAnim_[e.weakMotion_];

                    // A clip counts as finished once its time is within one fixed timestep of its
                    // length, because ClampForever clips sit at their end instead of stopping.
                    if (animState.time >= animState.length - Time.fixedDeltaTime)
                    {
                        // When a clip ends, the marker moves to Default unless forefront display
                        // is on, and switchWeakTextLayer then puts the root and the text and gauge
                        // parts back on "DropedRayer".
                        if(e.weakEffect_.gameObject.layer == LayerMask.NameToLayer("DropedRayer")) 
                        {
                            if(!isShowWeakForefront_) { 
                                switchweakEffectLayer(e, "Default");
                                switchWeakTextLayer(e);
                            }
                        }
                        if(e.weakMotion_ == "out")
                        {
                            if(isBehaviorLegacy_)
                            {
                                playWeakMotion(e, "in");
                            }
                            else
                            {
                                e.weakMotion_ = null;
                            }
                        }
                        else
                        {
                            playWeakMotion(e, "stay");
                        }

                    }
                }
            }
            else
            {
                e.weakEffect_.gameObject.transform.position = new Vector3(-10000, -10000, -10000);
            }

            // A marker with a node is still hidden once no animation or motion is set, for example
            // after a non-legacy "out" has finished.
            if (e.weakAnim_ == null || e.weakMotion_ == null)
            {
                e.weakEffect_.gameObject.transform.position = Vector3.one * -10000;
            }
        }
    }

    /// <summary>
    /// Master switch: the private playWeakMotion does nothing while this is false, so markers keep
    /// their current motion.
    /// </summary>
    public bool isDispWeak_;
    /// <summary>
    /// When true, markers stay on the "DropedRayer" layer after their clip ends instead of moving
    /// to Default.
    /// </summary>
    public bool isShowWeakForefront_;

    private List<WeakEffect> weakEffectArray_;

    /// <summary>
    /// An "out" request is ignored when the marker has no motion yet, so a marker that never
    /// appeared does not animate out. "stay" loops and shows the gauge; every other motion clamps
    /// at its end and hides the gauge.
    /// </summary>
    private void playWeakMotion(WeakEffect e, string motion, float startTime = 0f)
    {
        if(isDispWeak_ == false)
        {
            return;
        }

        if(e != null)
        {
            if(e.weakMotion_ == null && motion == "out")
            {
                return;
            }

            e.weakMotion_ = motion;

            if(motion == "stay")
            {
                e.weakGaugeObj_.SetActive(true);
                PoliticUtil.playAnimation(e.weakAnim_, motion, 1, startTime, WrapMode.Loop);
            }
            else
            {
                e.weakGaugeObj_.SetActive(false);
                PoliticUtil.playAnimation(e.weakAnim_, motion, 1, startTime, WrapMode.ClampForever);
            }
        }
    }

    /// <summary>
    /// Looks up the marker by node reference; a node without a marker is silently ignored.
    /// </summary>
    public void playWeakMotion(PoliticMonsterTargetNode pmtn, string motion, float startTime = 0f)
    {
        if(pmtn == null)
        {
            return;
        }

        WeakEffect e = weakEffectArray_.Find(x => x.pmtn_ == (pmtn));
        if(e != null)
        {
            playWeakMotion(e, motion, startTime);
        }
    }

    /// <summary>
    /// Legacy behaviors have a single marker at index 0. Otherwise the marker of the behavior's
    /// current weak node is used.
    /// </summary>
    public void playWeakMotion(string motion, float startTime = 0f)
    {
        if(isBehaviorLegacy_)
        {
            playWeakMotion(weakEffectArray_[0], motion, startTime);
        }
        else
        {
            playWeakMotion(BossBehavior.getNowWeakNode(), motion, startTime);
        }
    }

    /// <summary>
    /// Width given to the wall effect's collision in update.
    /// </summary>
    public float wallSize_ { get; private set; }
    /// <summary>
    /// Stored directly in the knockback force of wallCol_, so wallCol_ must be created first, as
    /// setup does before calling setBossWall.
    /// </summary>
    public float wallForce_
    {
        get
        {
            return wallCol_.attack_.nockbackForce_;
        }
        private set
        {
            wallCol_.attack_.nockbackForce_ = value;
        }
    }

    public void setBossWall(float size, float force)
    {
        wallSize_ = size;
        wallForce_ = force;
    }

    /// <summary>
    /// Damage parameters passed to every spawned wall effect: defense side, range 3, attack 1.
    /// </summary>
    private DamageParameter wallCol_;
    /// <summary>
    /// Last spawned wall effect body. clearBossBase stops it.
    /// </summary>
    private PoliticEffectBody efb_;

    public bool isWallEnable_;
    /// <summary>
    /// Operator frame at which the next wall effect may spawn. After each spawn it is set wallSpan_
    /// frames ahead.
    /// </summary>
    private int wallCnt_;
    private string wallEffect_ = "eff_bo01_0034";
    private int wallSpan_ = 10;

    /// <summary>
    /// Parallel to shadows_: update places shadows_[i] at the node named shadowNodes_[i] every
    /// frame.
    /// </summary>
    private string[] shadowNodes_;
    private LannoriaModel[] shadows_;

    public string coreNode_;
    /// <summary>
    /// Replaces any earlier shadows. dispRate needs at least as many entries as nodes, since each
    /// shadow's scale is read by the same index.
    /// </summary>
    public void createNodesShadow(string[] nodes, float[] dispRate)
    {
        clearShadow();
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;

        shadows_ = new LannoriaModel[nodes.Length];
        shadowNodes_ = nodes;

        for (int i = 0; i < nodes.Length; ++i)
        {
            shadows_[i] = new LannoriaModel();
            shadows_[i].setup(map.ModelBinder, string.Empty);
            shadows_[i].Layer = 1;
            shadows_[i].ShadowScale = dispRate[i];
            shadows_[i].ShadowId = 4;
        }
    }

    public LannoriaModel[] ShadowList { get { return shadows_; } }

    public void switchDamageParam(DamageParameter dst)
    {
        damageParameter_ = dst;
    }

    /// <summary>
    /// Picks the nearest targetable point within src's attack range. When none qualifies, it falls
    /// back to index 0 of src.TargetManager's points.
    /// </summary>
    public override PoliticTargetPoint brainTargetPosition(PoliticMonster src)
    {
        PoliticTargetPoint ptp
            = findTargetableNearestPoints(src.attackAbility_.AttackRange, src.Position, src.brain_);
        if(ptp != null)
        {
            return ptp;
        }
        return src.TargetManager.TargetPoints[0];
    }

    /// <summary>
    /// Registers the point with the collision detector and keeps its handle in collisionId for
    /// update to move. It then adds a target sight and reactivates every point.
    /// </summary>
    public void addTargetPoint(PoliticTargetPoint point)
    {
        targetManager_.addTargetPoint(point);

        PoliticMap map = ServiceLocator<PoliticMap>.Instance;

        collisionId.Add(map.CollisionDetector.issue(point));
        map.CollisionDetector.setActive(collisionId[collisionId.Count - 1], true);
        targetManager_.addTargetSight(point);

        targetManager_.activateAll(true);
    }

    /// <summary>
    /// Subtracts the hit from the live stun counter. A stun triggers only when the counter drops
    /// below zero, not at zero, and the counter then refills without carrying the overflow.
    /// Example: threshold 250, hits of 200 then 60 give 50 and then -10, so the second hit stuns
    /// and the counter returns to 250.
    /// </summary>
    private bool isStun(int damge)
    {
        bool res = false;

        if(isStunDamage_)
        {
            stunHitPointL_ -= damge;
            if(stunHitPointL_ < 0)
            {
                res = true;
                stunHitPointL_ = stunRemainL_;
            }
        }

        return res;
    }


    /// <summary>
    /// Runs only for the main boss with no parent while a battle exists. It adds BossBuildingSpace
    /// to the score, destroys the boss when IsBossStar is set, and finishes the battle when
    /// IsBossStageComplete is set.
    /// </summary>
    private void setDeadStageAction()
    {
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        PoliticMapBattle battle = map.Battle;
        if(null == battle || false == monsterMgr_.isMainBoss(this) || null != parent_){
            return;
        }
        PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
        battle.addScore(settings.BossBuildingSpace);

        if(settings.IsBossStar){
            battle.destoryBoss();
        }

        if(settings.IsBossStageComplete){
            battle.finishBattle();
        }
    }

    /// <summary>
    /// Public entry for running the stage-end actions later, when isWaitDeadAct_ kept onDead from
    /// doing it.
    /// </summary>
    public void deadStageAct()
    {
        setDeadStageAction();
    }

    /// <summary>
    /// In a Photon quest whose room HP is already zero with skill sync on, the boss's remaining
    /// local HP is credited as own damage. The published total is then refreshed, collisions are
    /// switched off, and "onEnd" is played unless the death command is already running.
    /// </summary>
    public override void notifyEndOfBattle()
    {
        isEndBattle = true;

        PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
        if(settings.IsUsingPhotonQuest)
        {
            NestPhotonManager photon = ServiceLocator<NestPhotonManager>.InstanceOrNull;
            if(photon != null && photon.LocalRoomData.BossHpL == 0 && settings.IsSyncSkillToPhoton)
            {
                addRaidFinishedDamageL((int)hpL_);
            }
        }

        if(parent_ != null)
        {
            settings.RaidBossOwnDamage = parent_.raidBossOwnDamage_;
        }
        else
        {
            settings.RaidBossOwnDamage = raidBossOwnDamage_;
        }

        setColliderActive(false);
        targetManager_.activateAll(false);

        if(activityController_.Command != "onDead")
        {
            activityController_.playAndReturn
                ("onEnd",
                    () => { }
                 );
        }
    }

    /// <summary>
    /// Starts the death command, forces HP to zero on the boss and every target point, plays "out"
    /// on each animated marker, and runs the stage-end actions unless they are set to wait. The
    /// battle timer is paused except on raids.
    /// </summary>
    private void onDead()
    {
        activityController_.play
            ("onDead",
                () => { }
                );

        setHitPointL(0);
        isEndActivity_ = true;

        foreach(WeakEffect e in weakEffectArray_)
        {
            if(e.weakAnim_ != null)
            {
                playWeakMotion(e, "out", 0.0f);
            }
        }

        if(isWaitDeadAct_ == false)
        {
            setDeadStageAction();
        }

        if (Singleton<PoliticQuestSettings>.Instance.QType != PoliticQuestSettings.QuestType.Raid)
        {
            PoliticMap.Instance.Battle.BattleHud.pauseBattleTimer();
        }
    }

    /// <summary>
    /// When true, onDead skips setDeadStageAction; the caller must invoke deadStageAct later.
    /// </summary>
    public bool isWaitDeadAct_;

    /// <summary>
    /// Keeps every target point's HP equal to the boss HP. If the target manager has no points,
    /// only the boss value is set.
    /// </summary>
    private void setHitPointL(long hpL)
    {
        hpL_ = hpL;
        PoliticTargetPoint[] ptps = targetPoints_;
        if(ptps == null)
        {
            return;
        }
        for(int n=0;n<ptps.Length;++n)
        {
            ptps[n].HpL = hpL;
        }
    }

    /// <summary>
    /// Core body-damage path. Offline, HP is clamped at zero and damage is cut to what was actually
    /// removed (HP 100 with damage 150 gives HP 0 and damage 100). Online, HP is not reduced here;
    /// the network handlers set it. The method then logs the attack, reports raid damage, checks
    /// death or stun, and forwards to the parent.
    /// </summary>
    public long addDamageL(int damage, bool isRaidDamage)
    {
        // An invincible boss takes nothing and reports its current HP.
        if(isInvincible_)
        {
            return hpL_;
        }

        long orignHp = hpL_;
        NestPhotonManager photon = ServiceLocator<NestPhotonManager>.InstanceOrNull;

        PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
        if(settings.IsUsingPhotonQuest == false)
        {
            hpL_ = Math.Max(0L, hpL_ - damage);
            damage = (int)(orignHp - hpL_);

            BossBehavior.damageReaction(damage, nowDamagedNodeId >= 0);
        }

        PoliticMap map = PoliticMap.Instance;
        PoliticBattleUser user = map.Battle.battleUserBag_.offense_;
        // Slot 255 stands for an attack with no slot id.
        byte slotId = (AttackSlotId != -1) ? (byte)AttackSlotId : (byte)255;
        int attackUserId;
        // The empty branch skips the attack log when the hit came from a summon whose user id is
        // not the local offense user or cannot be parsed.
        if(AttackSummonUserId != 0 && (!Int32.TryParse(user.udh_.UserId, out attackUserId) || attackUserId != AttackSummonUserId))
        {
        }
        else if(damage > 0 && AttackMapMonsterId >= 0)
        {
            PoliticMonsterAttackLog atkLog = monsterMgr_.AttackLog;
            atkLog.updateDamage(slotId, AttackMapMonsterId, damage);
        }
        // Only a boss without a parent reports to the network. A child's hit reaches the network
        // when the forwarding at the end re-enters this method on the parent.
        if(isRaidDamage && parent_ == null && settings.IsUsingPhotonQuest && photon != null && photon.LocalRoomData != null)
        {
            photon.addBossDamage(0, slotId, damage);
            BossBehavior.damageReaction(damage, nowDamagedNodeId >= 0);
        }

        // The orignHp >= 0 test also accepts a boss already at zero, so calls with zero damage
        // repeat the death check. IsEndActivity keeps onDead from running twice unless the patch
        // below applies.
        if(hpL_ <= 0 && 0 <= orignHp)
        {
            bool isDeathPatch = false;
            string animPlay = AnimationController.PlayingAnimation;
            // When the defines-table switch is on and the boss has ended but is not playing an
            // animation containing "dead", onDead is allowed to run again.
            bool isDeathPatchSw = ((int)Singleton<DefinesTableAccessor>.Instance.getValue("is_boss_dead_patch") > 0);
            if(isDeathPatchSw && IsEndActivity && animPlay.IndexOf("dead") < 0)
            {
                isDeathPatch = true;
            }
            
			if (!IsEndActivity || isDeathPatch)
			{
				// On raids, death happens only once the room's shared boss HP is at or below zero;
				// a local zero alone is not enough.
				if (Singleton<PoliticQuestSettings>.Instance.QType == PoliticQuestSettings.QuestType.Raid)
				{
					if (photon != null && photon.LocalRoomData != null && photon.LocalRoomData.BossHpL <= 0)
					{
						onDead();
					}
				}
				else
				{
					onDead();
				}
			}
        }
        else if(isStun(damage))
        {
            isStunState = true;
        }

        // The parent receives the attacker, dragon flag and attack object before the same damage
        // is applied to it, with its node id set to -1 to mark a body hit.
        if(IsTransmitParent_ && parent_ != null)
        {
            parent_.attackerViewerId_ = attackerViewerId_;
            parent_.IsDragonAtk = IsDragonAtk;
            parent_.nowDamagedNodeId = -1;
            parent_.loadAttackObject(this);
            parent_.addDamageL(damage, isRaidDamage);
        }

        return hpL_;
    }

    /// <summary>
    /// Counts positive damage in the accumulation total and applies it as raid damage.
    /// </summary>
    public long addDamageL(int damage)
    {
        if (damage > 0)
        {
            _accumulationDamage += damage;
        }
        return addDamageL(damage, true);
    }

    /// <summary>
    /// An id outside the target points returns 0, not the HP. Id 0 goes to the root node when the
    /// root is a monster node. Otherwise the supplied node takes the hit, and the body path is the
    /// last fallback.
    /// </summary>
    public long addDamageL(int id, int damage, PoliticMonsterTargetNode node, bool isRaidDamage, ref Vector3 force)
    {
        PoliticTargetPoint[] ptps = targetPoints_;
        if(ptps == null || id >= ptps.Length)
        {
            return 0;
        }

        nowDamagedNodeId = id;

        if(id == 0)
        {
            PoliticMonsterTargetNode pmtn = rootTarget_ as PoliticMonsterTargetNode;
            if(pmtn != null)
            {
                return pmtn.addPartDamageL(damage, ref force, isRaidDamage);
            }
        }

        PoliticMonsterTargetNode nodes = node as PoliticMonsterTargetNode;
        if(nodes != null)
        {
            return nodes.addPartDamageL(damage, ref force, isRaidDamage);
        }

        return addDamageL(damage, isRaidDamage);
    }

    /// <summary>
    /// Like the overload above, but the node is looked up from TargetPoints[id], raid damage is
    /// always on, and the fallback also counts toward the accumulation total.
    /// </summary>
    public long addDamageL(int id, int damage, ref Vector3 force)
    {
        PoliticTargetPoint[] ptps = targetPoints_;
        if(ptps == null || id >= ptps.Length)
        {
            return 0;
        }

        nowDamagedNodeId = id;
        
        if(id == 0)
        {
            PoliticMonsterTargetNode pmtn = rootTarget_ as PoliticMonsterTargetNode;
            if(pmtn != null)
            {
                return pmtn.addPartDamageL(damage, ref force, true);
            }
        }

        PoliticMonsterTargetNode nodes = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
        if(nodes != null)
        {
            return nodes.addPartDamageL(damage, ref force, true);
        }

        return addDamageL(damage);
    }

    /// <summary>
    /// Has no bounds check: id must be a valid index into the target points.
    /// </summary>
    public long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
    {
        nowDamagedNodeId = id;
        PoliticMonsterTargetNode nodes = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
        if(null != nodes){
            return nodes.addPartDamageL(damage, ref origin, power);
        }

        return addDamageL(damage);
    }

    /// <summary>
    /// Returns 0 for a missing attacker or an attacker on the boss's own side. While another viewer
    /// is marked as the attacker, the hit is only computed, shown as a damage number and counted,
    /// with no HP change. Otherwise the hit goes to the part node, or a hit parameter is built and
    /// sent through the int overload.
    /// </summary>
    public long addExplosionDamageL(int id, DamageParameter attacker, ref Vector3 origin, float power)
    {
        PoliticTargetPoint[] ptps = targetPoints_;
        if(ptps == null || id >= ptps.Length)
        {
            return 0;
        }

        if(attacker == null || attacker.event_.attackerSide_ == side_)
        {
            return 0;
        }

        if(attackerViewerId_ != summonUserId_ && attackerViewerId_ != 0)
        {
            DamageParameter attackee = this.DamageParameter;
            DamageParameter.HitParameter hitp = DamageParameter.calcHitParameter(attacker, attackee);
            PoliticTargetPoint tp = targetManager_.TargetPoints[id];
            PoliticMonsterTargetNode pmtn = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
            // Weak nodes scale the displayed damage by their damage rate, for example 100 at rate
            // 1.5 becomes 150.
            if(pmtn != null && pmtn.IsWeak)
            {
                hitp.damage_ = (int)(hitp.damage_ * pmtn.damageRate_);
            }

            if ((attacker.base_.attackTarget_ & this.extraDamageCategory_) != 0)
            {
                hitp.damage_ = (int)(hitp.damage_ * this.extraDamageRate_);
            }
            // The number is shown only when the attacker's range bitmask overlaps the target
            // point's range.
            if(hitp.damage_ != 0 && ((attacker.base_.AttackRange & (int)tp.Range) != 0))
            {
                PoliticMap.Instance.MonsterManager.emitDamageValue(hitp.damage_, tp.WorldPosition, side_, hitp, tp.Radius, true);
            }
            if(hitp.damage_ > 0)
            {
                _accumulationDamage += hitp.damage_;
            }
            return hpL_;
        }


        nowDamagedNodeId = id;
        PoliticMonsterTargetNode nodes = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
        if(nodes != null)
        {
            return nodes.addPartDamageL(attacker, ref origin, power);
        }

        PoliticMonsterTargetNode target = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
        if(target != null)
        {
            return target.addPartDamageL(attacker, ref origin, power);
        }

        {
            // なかったら作る
            DamageParameter attackee = this.DamageParameter;
            // The computed hit is stored on the target point and as the boss's last hit before the
            // int overload applies it.
            DamageParameter.HitParameter hitp = DamageParameter.calcHitParameter(attacker, attackee);
            targetManager_.TargetPoints[id].hit_ = hitp;
            damageHit_ = hitp;

            return addExplosionDamageL(id, hitp.damage_, ref origin, power);
        }
    }

    public delegate void onDamageEventHandler(int id, DamageParameter attacker, ref Vector3 dir);
    public delegate void UpdateCallbackHandler();

    /// <summary>
    /// Raised only for hits applied locally, before they are routed to a node; display-only hits
    /// from other viewers skip it.
    /// </summary>
    public event onDamageEventHandler onDamageEvent;
    /// <summary>
    /// Invoked at the end of every update, after weak markers are refreshed.
    /// </summary>
    public event UpdateCallbackHandler updateCallbackEvent;

    /// <summary>
    /// Same side and viewer filtering as addExplosionDamageL, without the range test on the damage
    /// number. For a local hit it raises onDamageEvent and routes to the part node or the root
    /// node.
    /// </summary>
    public long addDamageL(int id, DamageParameter attacker, ref Vector3 dir)
    {
        if(attacker == null || attacker.event_.attackerSide_ == side_){
            return 0;
        }

        if(attackerViewerId_ != summonUserId_ && attackerViewerId_ != 0)
        {
            DamageParameter attackee = this.DamageParameter;
            DamageParameter.HitParameter hitp = DamageParameter.calcHitParameter(attacker, attackee);
            PoliticTargetPoint tp = targetManager_.TargetPoints[id];
            PoliticMonsterTargetNode pmtn = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
            if(pmtn != null && pmtn.IsWeak)
            {
                hitp.damage_ = (int)(hitp.damage_ * pmtn.damageRate_);
            }

            if ((attacker.base_.attackTarget_ & this.extraDamageCategory_) != 0)
            {
                hitp.damage_ = (int)(hitp.damage_ * this.extraDamageRate_);
            }
            if(hitp.damage_ != 0)
            {
                PoliticMap.Instance.MonsterManager.emitDamageValue(hitp.damage_, tp.WorldPosition, side_, hitp, tp.Radius, true);
            }
            if(hitp.damage_ > 0)
            {
                _accumulationDamage += hitp.damage_;
            }
            return hpL_;
        }

        nowDamagedNodeId = id;

        // ヒットイベント
        if(onDamageEvent != null)
        {
            onDamageEvent(id, attacker, ref dir);
        }
        PoliticMonsterTargetNode nodes = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
        if(nodes != null){
            return nodes.addPartDamageL(attacker, ref dir);
        }
        {
            // The root node is tried only for id 0 and only when it is a monster node.
            PoliticMonsterTargetNode root = rootTarget_ as PoliticMonsterTargetNode;
            if(id == 0 && root != null)
            {
                return root.addPartDamageL(attacker, ref dir);
            }
        }
        nodes = targetManager_.TargetPoints[id] as PoliticMonsterTargetNode;
        if(nodes != null){
            return nodes.addPartDamageL(attacker, ref dir);
        }

        {
            // なかったら作る
            DamageParameter attackee = this.DamageParameter;
            // With no node to take the hit, the knockback force is dir scaled by the hit's
            // knockback. The attacker's hit event plays and the hit is stored on the root before
            // the id overload applies it.
            DamageParameter.HitParameter hitp = DamageParameter.calcHitParameter(attacker, attackee);
            Vector3 f = dir*hitp.nockbackForce_;

            attacker.event_.play(hitp);
            damageHit_ = hitp;
            rootTarget_.hit_ = hitp;
            return addDamageL(id, hitp.damage_, ref f);
        }
    }

    public PoliticTargetPoint[] getTargetPoints()
    {
        return targetPoints_;
    }

    /// <summary>
    /// Shows the target sight for the given point id.
    /// </summary>
    public void aim(int id)
    {
        targetManager_.showTargetSight(id);
    }

    /// <summary>
    /// Only direct slaves receive the id, not their own slaves.
    /// </summary>
    public void setAttackViewerId(int id)
    {
        attackerViewerId_ = id;
        for(int n=0;n<slave_.Count;++n)
        {
            slave_[n].attackerViewerId_ = id;
        }
    }

    /// <summary>
    /// Records whether the attack came from a dragon, read from a monster or from an effect body
    /// (false for anything else), then loads the attacker object.
    /// </summary>
    public void checkAttacker(PoliticObject po)
    {

        PoliticMonster pm = po as PoliticMonster;
        if(pm != null)
        {
            IsDragonAtk = pm.isDragon;
        }
        else
        {
            PoliticEffectBody pmef = po as PoliticEffectBody;
            if(pmef != null)
            {
                IsDragonAtk = pmef.IsDragonAtk;
            }
            else
            {
                IsDragonAtk = false;
            }
        }

        loadAttackObject(po);
    }

    public BossBehaviorBase BossBehavior{ get{ return activityController_.Behavior; } }
    public BossActivityController ActivityController{ get{ return activityController_; } }

    public float TimeScale { get; set; }
    /// <summary>
    /// Stored in grid coordinates; getGrid2WorldPosition converts such values to world space.
    /// </summary>
    public Vector2 TargetPosition
    {
        get { return targetPosition_; }
        set
        {
            Vector3 pos = getGrid2WorldPosition(value);
            targetPosition_ = value;
        }
    }

    public Vector3 getGrid2WorldPosition(Vector2 pos)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        PoliticField field = map.Field;
        PoliticBuildingGrid mainGrid = field.MainGrid;
        return mainGrid.getGridToWorldPosition(pos);
    }

    /// <summary>
    /// Uses the main grid's safe conversion for world positions.
    /// </summary>
    public Vector2 getWorldPosition2Grid(Vector3 pos)
    {
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        PoliticField field = map.Field;
        PoliticBuildingGrid mainGrid = field.MainGrid;
        return mainGrid.getWorldToGridPositionSafe(pos);
    }


    private void collectTargetPoint()
    {
        if ((frameCount_++) % 10 != 0) { return; }

        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        PoliticMonsterManager monsterMgr = map.MonsterManager;
        PoliticMonsterRequestBoard requestBoard = monsterMgr.RequestBoard;
        List<PoliticMonster> monsters = monsterMgr.getMonstersOf(Side.Type.Offense);
        if(monsters.Count == 0)
        {
            return;
        }

        requestBoard.postCoverFireRequest(monsters[0], this);
    }

    /// <summary>
    /// WeakBuildingNodeIdList maps a building user id to a node id. This reverse lookup finds the
    /// key for the node id, then the building with that user id. Returns null when either step
    /// fails.
    /// </summary>
    public PoliticBuilding getPoliticBuildingByNodeId(int id)
    {
        foreach(string key in this.BossBehavior.WeakBuildingNodeIdList.Keys)
        {
            if(this.BossBehavior.WeakBuildingNodeIdList[key] == id)
            {
                foreach(PoliticBuilding building in this.BossBehavior.WeakBuildingList)
                {
                    if(key == building.UserBuildingId)
                    {
                        return building;
                    }
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Writes the network HP into every marker node with that raid part id, so gauges show the
    /// shared value.
    /// </summary>
    private void updateNodeHp(int raidId, long remainHpL)
    {
        foreach(WeakEffect e in weakEffectArray_)
        {
            if(e.pmtn_ != null && e.pmtn_.RaidPartsId == raidId)
            {
                e.pmtn_.HpL = remainHpL;
            }
        }

    }

    /// <summary>
    /// Handles the server reply to this client's own damage. For id 0, the HP difference is applied
    /// with raid reporting off so reactions play, HP is set to the authoritative remainHpL and
    /// mirrored to the parent, and a zero hit reruns the death check. Example: HP 1000 and
    /// remainHpL 700 apply 300. Part ids update a weak building or the matching node, then
    /// crystals, weak points and break chat.
    /// </summary>
    public void addOwnDamageL(int frame, byte id, long remainHpL, int damage, bool isDefeated, byte[] weakPointNodeIds, int lastBreakId, int trueGiveDamage)
    {
        PoliticMonsterTargetNode node = null;
        if(IsDead == false)
        {
            bool bossWeakHit = false;
            // Own body damage is credited to the top boss: a child adds it through the parent's
            // addRaidFinishedDamageL.
            if (id == 0)
            {
                if (parent_ != null)
                {
                    parent_.addRaidFinishedDamageL(damage);
                }
                else
                {
                    raidBossOwnDamage_ += damage;
                }

                if (remainHpL != hpL_)
                {
                    int giveDamage = (int)(hpL_ - remainHpL);
                    addDamageL(giveDamage, false);
                }

                hpL_ = remainHpL;
                if (IsTransmitParent_ && parent_ != null)
                {
                    parent_.HpL = remainHpL;
                }

                addDamageL(0, false);
            }
            else
            {
                Vector3 p = Vector3.zero;

                Transform t = transform;
                // Ids mapped to weak buildings go to the building; the damage counts as this
                // client's and as a weak hit.
                if (BossBehavior.WeakBuildingNodeIdList.ContainsValue((int)id))
                {
                    PoliticBuilding building = getPoliticBuildingByNodeId(id);

                    if (building != null)
                    {
                        t = building.transform;
                    }
                    raidBossOwnDamage_ += damage;
                    bossWeakHit = true;

                    addBuildingDamageL(id, remainHpL);
                }
                else
                {

                    PoliticTargetPoint[] candidate = targetPoints_;
                    if (candidate != null)
                    {
                        // Starts at 1, skipping the root point at index 0.
                        for (int n = 1; n < candidate.Length; ++n)
                        {
                            PoliticMonsterTargetNode tmp = candidate[n] as PoliticMonsterTargetNode;
                            if (tmp != null)
                            {
                                if (tmp.RaidPartsId == id)
                                {
                                    node = tmp;
                                    break;
                                }
                            }
                        }
                    }

                    // A part whose network HP reached zero is broken before its HP is compared.
                    if (remainHpL <= 0 && node != null)
                    {
                        node.setBreak();
                    }

                    // Breakable parts may reach 0, others stop at 1: remainHpL -5 gives 0 for a
                    // breakable part and 1 otherwise. Damage is applied only if the node's HP
                    // differs from this clamped value.
                    long current = (
                        node != null && node.IsBreakable_ == true ? 
                        (remainHpL >= 1L ? remainHpL : 0L) :
                        (remainHpL >= 1L ? remainHpL : 1L));

                    if (node != null && node.HpL != current)
                    {
                        // The applied damage uses the raw remainHpL: node HP 500 and remainHpL 200
                        // apply 300.
                        int subtrahend = (int)(node.HpL - remainHpL);

                        updateNodeHp((int)id, remainHpL);
                        addDamageL((int)id, subtrahend, node, false, ref p);
                    }
                    else if(null == node) {
                        // When the part is not on this boss, the parent's parts are searched from
                        // index 1, and the damage and crystal progress go to the parent.
                        if(targetPoints_ != null && parent_ != null)
                        {
                            for (int n = 1; n < parent_.targetPoints_.Length; ++n)
                            {
                                PoliticMonsterTargetNode tmp = parent_.targetManager_.TargetPoints[n] as PoliticMonsterTargetNode;
                                if (tmp != null)
                                {
                                    if (tmp.RaidPartsId == id)
                                    {
                                        node = tmp;
                                        break;
                                    }
                                }
                            }
                        }
                       
                        if (node != null && node.HpL != current)
                        {
                            int subtrahend = (int)(node.HpL - remainHpL);

                            updateNodeHp((int)id, remainHpL);
                            parent_.addDamageL((int)id, subtrahend, node, false, ref p);

							if (isDefeated && parent_.isEnablePartsBrokenCount_ == true)
							{
								if (this.MultiWeakSupport == true) {
									if (node != null && node.getNode() != null)
									{
										t = node.getNode() as Transform;
									}
									progressBrokenCount(t);
								}
								else {
									// Not found in weak count.
									bool notFound = (weakPointNodeIds == null
			                     || Array.IndexOf(weakPointNodeIds, id) < 0);
									if (notFound)
									{
										parent_.progressBrokenCount(t);
									}
								}
							}
                            
                        }
                        // After the parent search, node is cleared, so the block below runs only
                        // when isHaveParentParts_ marked the hit as weak.
                        if (node != null && isHaveParentParts_ == true)
                        {
                            bossWeakHit = true;
                        }
                        node = null;
                    }
                }

				// A defeated part advances the broken count only on a boss that owns the count;
				// MultiWeakSupport chooses between every defeat and defeats absent from the weak
				// list.
				if (node != null || bossWeakHit == true)
				{
					if (isDefeated && isEnablePartsBrokenCount_ == true)
					{
						if (this.MultiWeakSupport == true) {
							if (node != null && node.getNode() != null)
							{
								t = node.getNode() as Transform;
							}
							progressBrokenCount(t);
						}
						else {
							// Not found in weak count.
							bool notFound = (weakPointNodeIds == null
		                     || Array.IndexOf(weakPointNodeIds, id) < 0);
							if (notFound)
							{
								progressBrokenCount(t);
							}
						}
					}
				}
            }

            // Weak points stop updating once the death sequence has started.
            if (!IsEndActivity)
            {
                setWeakPoint(weakPointNodeIds, isDefeated);
            }
            // Break chat is posted only for a part hit that matched a node or counted as a weak
            // hit.
            if (id != 0)
            {
				if (node != null || bossWeakHit == true)
				{
					breakWeakChat(isDefeated, ref weakPointNodeIds, lastBreakId);
				}
            }

        }
        else
        {
            // A dead boss still reruns the death check for body updates, so a pending death on a
            // raid can complete.
            if(id == 0)
            {
                addDamageL(0, false);
            }
        }

    }

    /// <summary>
    /// Handles HP changes caused by other players. It differs from addOwnDamageL in several ways:
    /// it writes the room's BossHpL, applies the whole remaining HP when the body is defeated,
    /// searches parts from index 0, triggers damageReaction explicitly, credits no own damage, and
    /// keeps syncing HP after death.
    /// </summary>
    public void addOthersDamageL(int frame, byte id, long remainHpL, int damage, bool isDefeated, byte[] weakPointNodeIds, int lastBreakId, int trueGiveDamage)
    {
        PoliticMonsterTargetNode node = null;
        NestPhotonManager photon = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if(IsDead == false)
        {
            bool bossWeakHit = false;
            if (id == 0)
            {
                if (isDefeated)
                {
                    if (photon != null && photon.LocalRoomData != null)
                    {
                        photon.LocalRoomData.BossHpL = remainHpL;
                    }
                    // A defeated body takes its full remaining HP, for example 400 damage at HP
                    // 400, so it reaches zero whatever remainHpL says.
                    addDamageL((int)hpL_, false);
                }
                else
                {
                    int giveDamage = (int)(hpL_ - remainHpL);
                    if (photon != null && photon.LocalRoomData != null)
                    {
                        photon.LocalRoomData.BossHpL = remainHpL;
                    }
                    addDamageL(giveDamage, false);
                }

                hpL_ = remainHpL;
                if (IsTransmitParent_ && parent_ != null)
                {
                    parent_.HpL = remainHpL;
                }

                addDamageL(0, false);

                // The reaction plays on the parent's behavior when there is one, flagged by
                // whether that boss is the main boss.
                nowDamagedNodeId = id;
                if (parent_ != null)
                {
                    parent_.BossBehavior.damageReaction(damage, monsterMgr_.isMainBoss(parent_));
                }
                else
                {
                    BossBehavior.damageReaction(damage, monsterMgr_.isMainBoss(this));
                }
            }
            else
            {
                Vector3 p = Vector3.zero;

                Transform t = transform;
                if (BossBehavior.WeakBuildingNodeIdList.ContainsValue((int)id))
                {
                    PoliticBuilding building = getPoliticBuildingByNodeId(id);

                    if (building != null)
                    {
                        t = building.transform;
                    }
                    bossWeakHit = true;

                    addBuildingDamageL(id, remainHpL);
                }
                else
                {
                    PoliticTargetPoint[] candidate = targetPoints_;
                    if (candidate != null)
                    {
                        for (int n = 0; n < candidate.Length; ++n)
                        {
                            PoliticMonsterTargetNode tmp = candidate[n] as PoliticMonsterTargetNode;
                            if (tmp != null && tmp.RaidPartsId == id)
                            {
                                node = tmp;
                                break;
                            }
                        }
                    }

                    if (remainHpL <= 0 && node != null)
                    {
                        node.setBreak();
                    }

                    long current = (
                        node != null && node.IsBreakable_ == true ? 
                        (remainHpL >= 1L ? remainHpL : 0L) :
                        (remainHpL >= 1L ? remainHpL : 1L));

                    if (node != null && node.HpL != current)
                    {
                        int subtrahend = (int)(node.HpL - remainHpL);

                        updateNodeHp((int)id, remainHpL);
                        addDamageL((int)id, subtrahend, node, false, ref p);
                    }
                    else if(null == node) {
                        if (parent_ != null)
                        {
                            PoliticTargetPoint[] parentCandidate = parent_.targetPoints_;
                            if (parentCandidate != null)
                            {
                                for (int n = 0; n < parentCandidate.Length; ++n)
                                {
                                    PoliticMonsterTargetNode tmp = parentCandidate[n] as PoliticMonsterTargetNode;
                                    if (tmp != null && tmp.RaidPartsId == id)
                                    {
                                        node = tmp;
                                        break;
                                    }
                                }
                            }
                        }

                        if (node != null && node.HpL != current)
                        {
                            int subtrahend = (int)(node.HpL - remainHpL);

                            updateNodeHp((int)id, remainHpL);
                            parent_.addDamageL((int)id, subtrahend, node, false, ref p);

                            if (isDefeated && parent_.isEnablePartsBrokenCount_ == true)
                            {
                                if (this.MultiWeakSupport == true) {
                                    if (node != null && node.getNode() != null)
                                    {
                                        t = node.getNode() as Transform;
                                    }
                                    progressBrokenCount(t);
                                }
                                else {
                                    // Not found in weak count.
                                    bool notFound = (weakPointNodeIds == null
                                 || Array.IndexOf(weakPointNodeIds, id) < 0);
                                    if (notFound)
                                    {
                                        parent_.progressBrokenCount(t);
                                    }
                                }
                            }
                        }
                        if (node != null && isHaveParentParts_ == true)
                        {
                            bossWeakHit = true;
                        }
                        node = null;
                    }
                }

                nowDamagedNodeId = id;
                if (parent_ != null)
                {
                    parent_.BossBehavior.damageReaction(damage, monsterMgr_.isMainBoss(parent_));
                }
                else
                {
                    BossBehavior.damageReaction(damage, monsterMgr_.isMainBoss(this));
                }

                if (node != null || bossWeakHit == true)
                {
                    if (isDefeated && isEnablePartsBrokenCount_ == true)
                    {
                        if (this.MultiWeakSupport == true) {
                            if (node != null && node.getNode() != null)
                            {
                                t = node.getNode() as Transform;
                            }
                            progressBrokenCount(t);
                        }
                        else {
                            // Not found in weak count.
                            bool notFound = (weakPointNodeIds == null
                         || Array.IndexOf(weakPointNodeIds, id) < 0);
                            if (notFound)
                            {
                                progressBrokenCount(t);
                            }
                        }
                    }
                }
            }

            // Unlike addOwnDamageL, weak points are updated even after the death sequence has
            // started.
            setWeakPoint(weakPointNodeIds, isDefeated);
            if (id != 0)
            {
                if (node != null || bossWeakHit == true)
                {
                    breakWeakChat(isDefeated, ref weakPointNodeIds, lastBreakId);
                }
            }
        }
        else
        {
            // After death, a defeated body update still writes the room HP and local HP, and
            // reruns the death check.
            if(id == 0)
            {
                if (isDefeated)
                {
                    if (photon != null && photon.LocalRoomData != null)
                    {
                        photon.LocalRoomData.BossHpL = remainHpL;
                    }
                    addDamageL((int)hpL_, false);
                }

                hpL_ = remainHpL;
                if (IsTransmitParent_ && parent_ != null)
                {
                    parent_.HpL = remainHpL;
                }
                addDamageL(0, false);
            }
        }
    }

    /// <summary>
    /// Applies network HP to the weak buildings mapped to this node id, as the difference between
    /// the building's HP and remainHpL. It does nothing outside Photon quests. A building already
    /// at zero with remainHpL zero is skipped unless BossStateA is 0 or 2.
    /// </summary>
    private void addBuildingDamageL(int id, long remainHpL)
    {
        NestPhotonManager photon = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if(photon == null || Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest == false)
        {
            return;
        }

        foreach(string key in this.BossBehavior.WeakBuildingNodeIdList.Keys)
        {
            if(id != this.BossBehavior.WeakBuildingNodeIdList[key])
            {
                continue;
            }
            foreach(PoliticBuilding building in this.BossBehavior.WeakBuildingList)
            {
                if(building.UserBuildingId != key)
                {
                    continue;
                }
                int subtrahend = (int)(building.HpL - remainHpL);
                
                RaidBossRoomData roomData = photon.LocalRoomData;
                if(roomData.BossStateA != 0 && roomData.BossStateA != 2 && remainHpL == 0 && building.HpL == 0)
                {
                    continue;
                }
                building.addDamageLForRaid(subtrahend);
            }
        }
    }

    /// <summary>
    /// Any zero entry in weakPointNodeIds stops the method before a chat is posted. Otherwise, with
    /// Photon chat active and connected, a defeat announces the breaker's name. The local user is
    /// flagged when their id matches lastBreakId as known in the room, and -1 is used when the id
    /// is unknown.
    /// </summary>
    private void breakWeakChat(bool isDefeated, ref byte[] weakPointNodeIds, int lastBreakId)
    {
        if(weakPointNodeIds != null)
        {
            for(int n=0;n<weakPointNodeIds.Length;++n)
            {
                if(weakPointNodeIds[n] == 0)
                {
                    return;
                }
            }
        }

        NestPhotonManager photon = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if(photon != null && Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonChat
            && photon.LocalRoomData != null && photon.ConnectState != NestPhotonManager.ConnectStateEnum.Inactive
            && photon.JoinState != NestPhotonManager.JoinStateEnum.Inactive)
        {
            if(isDefeated)
            {
                int lastBreakedId = photon.LocalRoomData.UserDataDict.ContainsKey(lastBreakId) ? lastBreakId : -1;
                bool isMySelf = Int32.Parse(UserDataHolder.Own.Status.UserId) == lastBreakedId;
                PoliticMap map = PoliticMap.Instance;
                map.Hud.Battle.eventBreakWeak(photon.LocalRoomData.getUserName(lastBreakId), isMySelf);
            }
        }
    }

    /// <summary>
    /// When this boss has no current weak node after the update, the same weak point list is given
    /// to each direct slave's behavior.
    /// </summary>
    private void setWeakPoint(byte[] weakPointNodeIds, bool isDefeatNow)
    {
        BossBehavior.setWeakPoint(weakPointNodeIds, isDefeatNow);

        PoliticMonsterTargetNode node = this.BossBehavior.getNowWeakNode();
        if(node == null)
        {
            foreach(BossBase b in slave_)
            {
                b.BossBehavior.setWeakPoint(weakPointNodeIds, isDefeatNow);
            }
        }
    }

    /// <summary>
    /// Replays boss actions received from the network. "onDead" actions are skipped. Packet args
    /// hold the offset in 0 to 2, the grid in 3 and 4, the yaw times 100000 in 5 and the time in 6,
    /// so args[5] = 9000000 turns the boss 90 degrees. prio never changes, so every action compares
    /// against the minimum priority.
    /// </summary>
    public void actForceMotion(NestPhotonBossActionPacket[] packet)
    {
        this.BossBehavior.photonReceived();
        
        if (packet != null && packet.Length > 0)
        {
            int prio = BossBehaviorBase.ForceMotionParam.PRIORITY_MIN;
            for (int n = 0; n < packet.Length; ++n)
            {
                if (this.BossBehavior.getActionName(packet[n].id) != "onDead")
                {
	                if(this.BossBehavior.getForceActionPriority(packet[n].id) >= prio || packet[n].id == 0)	// initを通すために :)
	                {
                        Vector3 offset = Vector3.zero;
		                Vector2 grid = Vector2.zero;
                        Quaternion rot;
                        int time = packet[n].args[6];

                        offset.Set(packet[n].args[0], packet[n].args[1], packet[n].args[2]);
                        grid.Set(packet[n].args[3], packet[n].args[4]);
                        rot = Quaternion.Euler(0, (float)packet[n].args[5] / 100000.0f, 0);

                        this.BossBehavior.forceAction(packet[n].id, offset, grid, rot, time, packet[n].args);
	                }
                }
            }
        }
    }

    /// <summary>
    /// The host id is compared with the local offense user's id, which must parse as an integer.
    /// The new host starts idling if it can switch and the battle has started, otherwise it waits.
    /// Non-hosts drop host mode, and the building manager is told either way.
    /// </summary>
    public void changeCoopHost(int hostId)
    {
        PoliticMap map = PoliticMap.Instance;
        PoliticBattleUser user = map.Battle.battleUserBag_.offense_;
        if(Int32.Parse(user.udh_.UserId) == hostId)
        {
            setHost(true);
            if(isCanSwitchIdle_ && PoliticBrains.ClanGate.isStartBattle())
            {
                activityController_.play(
                    "onIdle",
                    () => {}
                );
            }
            else
            {
                isWaitHostIdle_ = true;
            }
        }
        else
        {
            setHost(false);
        }
        map.BuildingManager.changeCoopHost(hostId);
    }

    /// <summary>
    /// Does nothing beyond the base update until prepare creates the activity controller. The order
    /// is behavior, weak gauges, target points and collisions, wall effect, shadows, animation,
    /// slave sync, behavior sync objects, weak markers, callback and camera zoom.
    /// </summary>
    public override void update()
    {
        base.update();
        if(activityController_ == null)
        {
            return;
        }

        activityController_.update();
        // weak更新

        if(hpL_ > 0)
        {
            if(BossBehavior != null)
            {
                foreach(WeakEffect e in weakEffectArray_)
                {
                    if(BossBehavior.IsBroken)
                    {
                        e.weakGaugeObj_.SetActive(false);
                    }
                    else if(e.weakMotion_ == "stay")
                    {
                        e.weakGaugeObj_.SetActive(true);

                        if(e.pmtn_ != null)
                        {
                            e.weakGauge_.MaxL = e.pmtn_.MaxHpL;
                            e.weakGauge_.ValueL = e.pmtn_.HpL;
                        }
                    }
                }
            }
        }

        targetManager_.update(Rotation, Position);
        targetManager_.updateNode();

        {
            PoliticMap map = ServiceLocator<PoliticMap>.Instance;
            // Collision handle i moves with target point i + 1, since the root at index 0 has no
            // handle of its own.
            for (int i = 0; i < collisionId.Count; ++i)
            {
                map.CollisionDetector.modify(collisionId[i], targetManager_.TargetPoints[i+1].WorldPosition, targetManager_.TargetPoints[i+1].Radius);
            }

            targetManager_.TargetPoints[0].WorldPosition = rootTarget_.WorldPosition;
        }

        //パスの見えない防御壁を生成
        if (isWallEnable_ && PoliticBrains.ClanGate.isStartBattle() && ope_.FrameCount >= wallCnt_)
        {
            PoliticMap.Instance.EffectPlayer.setNextPlayClone();
            Vector3 pos = rootTarget_.WorldPosition;
            pos.y = 0;
			if (PoliticMap.Instance.Battle.MonsterOperator != null) {
				ope_ = PoliticMap.Instance.Battle.MonsterOperator;
			}
            efb_ = PoliticMap.Instance.EffectPlayer.play
                (wallEffect_,
                    pos,
                    Quaternion.identity,
                    wallCol_,
                    null);
            if(efb_ != null && efb_.EffectParam != null)
            {
                efb_.EffectParam.collision_.size_.x = wallSize_;
            }
            wallCnt_ = ope_.FrameCount + wallSpan_;
        }

        if (shadows_ != null)
        {
            for(int i=0;i<shadows_.Length;++i)
            {
                // Each shadow follows its named node; the node must exist in the model.
                shadows_[i].Position = findNode(shadowNodes_[i]).position;
            }
        }

        AnimationController.update();

        if(IsSyncSlave_)
        {
            for(int n=0;n<slave_.Count;++n)
            {
                slave_[n].Rotation = Rotation;
                slave_[n].Position = Position;
                slave_[n].HpL = hpL_;
            }
        }

        BossBehavior.updateSyncObj();
        updateWeakEffect();

        if(updateCallbackEvent != null)
        {
            updateCallbackEvent();
        }

        if(zoomCnt > 0)
        {
            --zoomCnt;
            if(zoomCnt <= 0)
            {
                BossBehavior.setCameraFocus(rootTarget_.WorldPosition, PoliticMap.Instance.MapCamera.CameraProperty.data_.bossDefaultZoomSize, 0, true);
            }
        }
    }

    /// <summary>
    /// For story, event, raid and coop quests, returns boss_data's "node_drop_flag" as a string. It
    /// returns null for other quest types and when the key is missing.
    /// </summary>
    public static string getNodeDropFlag(Hashtable param)
    {
        PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
        switch (settings.QType)
        {
            case PoliticQuestSettings.QuestType.Story:
            case PoliticQuestSettings.QuestType.Event:
            case PoliticQuestSettings.QuestType.Raid:
            case PoliticQuestSettings.QuestType.Coop:
                HashAccessor hash = new HashAccessor(param);
                Hashtable bossData = hash.getHash("boss_data");

                if (bossData != null)
                {
                    if (bossData.Contains("node_drop_flag"))
                    {
                        var tmp = bossData["node_drop_flag"].ToString();
                        return tmp;
                    }
                }
                return null;
            default:
                return null;
        }
    }

    /// <summary>
    /// Each character is read as a digit: a non-zero digit at position n adds the entry (n, digit).
    /// Example: "0203" adds (1, 2) and (3, 3). Entries are appended in ascending key order, which
    /// progressBrokenCount's sequential index relies on, and the list is not cleared first.
    /// </summary>
    public void createPartsCrystal(string nodePartsFlag)
    {
        string nptDrop = nodePartsFlag;
        for (int n = 0; n < nptDrop.Length; ++n)
        {
            int cnt = (int)nptDrop[n] - (int)'0';
            if (cnt > 0)
            {
                brokenCrystal_.Add(new KeyValuePair<int, int>(n, cnt));
            }
        }
    }

    /// <summary>
    /// Legacy behaviors get one marker bound to the current weak node, which updateWeakEffect
    /// rebinds every frame. Other behaviors get one marker for each target node whose name is in
    /// the behavior's weak list.
    /// </summary>
    private void setupWeakEffect()
    {
        if(isBehaviorLegacy_)
        {
            weakEffectArray_.Add( new WeakEffect(BossBehavior.getNowWeakNode()) );
        }
        else
        {
            foreach (var target in targetPoints_)
            {
                PoliticMonsterTargetNode pmtn = target as PoliticMonsterTargetNode;
                if (pmtn != null)
                {
                    if (BossBehavior.isNameContainedInWeakList(pmtn.nodeName_) == true)
                    {
                        weakEffectArray_.Add(new WeakEffect(pmtn));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Variant of prepare that resets the crystal counters and builds the controller, behavior and
    /// animation, but sets no level, weak markers or network hooks.
    /// </summary>
    public void prepareInEpisode(string name)
    {
        BossTableAccessor boss_table = Singleton<BossTableAccessor>.Instance;
        string className = boss_table.getClass_name(name);

        nowBrokenCrystalIndex_ = 0;
        nowPartsBrokenCount_ = 0;
        startPartsBrokenIndex_ = 0;
        isEnablePartsBrokenCount_ = true;

        rootTarget_ = TargetManager.TargetPoints[0] as PoliticTargetPoint;

        activityController_ = new BossActivityController(this);

        activityController_.setup(className);
        isBehaviorLegacy_ = !(this.BossBehavior is BossBehaviorMecanimBase);
        AnimationController.setup(this);
    }

    /// <summary>
    /// Must run after setup. It picks the level, resets the crystal counters and builds the
    /// controller, behavior, animation and weak markers. On a raid with Photon it also restores
    /// part HP, boss HP and weak points from the room, registers the network handlers and sets the
    /// stun threshold.
    /// </summary>
    public void prepare(string charaName)
    {
        BossTableAccessor boss_table = Singleton<BossTableAccessor>.Instance;
        string className = boss_table.getClass_name(charaName);

        PoliticQuestSettings settings = Singleton<PoliticQuestSettings>.Instance;
        // Level 1 unless this is a Photon quest with a positive raid boss id.
        if (!settings.IsUsingPhotonQuest
         || settings.RaidBossId <= 0)
        {
            bossLv_ = 1;
        }
        else
        {
            bossLv_ = settings.RaidBossLevel;
        }

        nowBrokenCrystalIndex_ = 0;
        nowPartsBrokenCount_ = 0;
        startPartsBrokenIndex_ = 0;
        isEnablePartsBrokenCount_ = true;

        rootTarget_ = TargetManager.TargetPoints[0] as PoliticTargetPoint;

        activityController_ = new BossActivityController(this);

        activityController_.setup(className);
        isBehaviorLegacy_ = !(this.BossBehavior is BossBehaviorMecanimBase);
        AnimationController.setup(this);

        // Markers depend on the behavior's weak list, so they are built after the controller
        // setup.
        setupWeakEffect();

        if (!settings.IsUsingPhotonQuest
         || settings.RaidBossId <= 0)
        {
            return;
        }

        NestPhotonManager photon = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if(photon != null)
        {
            PoliticMonsterTargetNode nowWeak = this.BossBehavior.getNowWeakNode();
            if(nowWeak != null)
            {
                // Restores the current weak node's HP from the room. Zero means the part was
                // broken; a non-breakable part is kept at 1 before setBreak.
                long hpL = photon.getRaidBossPartsHpL((byte)nowWeak.RaidPartsId);

                if(0 <= hpL)
                {
                    nowWeak.HpL = hpL;
                    if(nowWeak.HpL == 0)
                    {
                        if(nowWeak.IsBreakable_ == false)
                        {
                            nowWeak.HpL = 1L;
                        }
                        nowWeak.setBreak();
                    }
                }
            }

            foreach(WeakEffect e in weakEffectArray_)
            {
                if(e.pmtn_ != null)
                {
                    long hpL = photon.getRaidBossPartsHpL((byte)e.pmtn_.RaidPartsId);
    
                    // -1 means the room has no HP for this part, so the local value is kept.
                    if(hpL != -1)
                    {
                        e.pmtn_.HpL = hpL;
                        if(e.pmtn_.HpL == 0)
                        {
                            if(e.pmtn_.IsBreakable_ == false)
                            {
                                e.pmtn_.HpL = 1L;
                            }
                            e.pmtn_.setBreak();
                        }
                    }

                    if(e.weakGaugeObj_ != null)
                    {
                        e.weakGauge_.MaxL = e.pmtn_.MaxHpL;
                        e.weakGauge_.ValueL = e.pmtn_.HpL;
                    }
                }
            }

            raidBossOwnDamage_ = 0;
            BossBehaviorMecanimBase behaviorMecanimBase = this.BossBehavior as BossBehaviorMecanimBase;
            if(behaviorMecanimBase != null)
            {
				// Mecanim behaviors take the network damage callbacks themselves, and only for a
				// boss without a parent; other behaviors use this class's handlers.
				if (parent_ == null)
				{
	                photon.EvtBossHpChangeDel_ = behaviorMecanimBase.addOthersDamageL;
	                photon.ResAddBossDamageDel_ = behaviorMecanimBase.addOwnDamageL;
				}
            }
            else
            {
                photon.EvtBossHpChangeDel_ = addOthersDamageL;
                photon.ResAddBossDamageDel_ = addOwnDamageL;
            }
            // The room's boss HP replaces the local value whenever it is known (zero or more) and
            // differs.
            if(photon.LocalRoomData.BossHpL != hpL_ && photon.LocalRoomData.BossHpL >= 0)
            {
                hpL_ = photon.LocalRoomData.BossHpL;
            }

            this.BossBehavior.setWeakPoint(photon.LocalRoomData.WeakPointIds, false);
            // When the room's first weak id belongs to this boss, any other current weak node is
            // cleared and the behavior moves to that id.
            if(this.BossBehavior.isContainRaidId(photon.LocalRoomData.WeakPointIds[0]))
            {
                byte weakId = photon.LocalRoomData.WeakPointIds[0];

                PoliticMonsterTargetNode node = this.BossBehavior.getNowWeakNode();
                if(node != null && node.RaidPartsId != weakId)
                {
                    node.IsWeak = false;
                    node.CurrentWeak = false;
                    node.setNodeChainParam();
                }
                this.BossBehavior.setNextWeakPointByRaidID(weakId);
            }

            // Action replay and host changes are wired only for the top boss, and only when active
            // Photon sync is on.
            if(settings.IsActiveSyncPhoton && parent_ == null)
            {
                if(behaviorMecanimBase != null)
                {
                    photon.EvtRunBossActionDel_ = behaviorMecanimBase.actForceMotion;
                }
                else
                {
                    photon.EvtRunBossActionDel_ = actForceMotion;
                }
                photon.EvtChangeHostDel_ = changeCoopHost;
            }

        }
		
		// On the raid path the stun threshold becomes a quarter of the HP after room sync, for
		// example 2000 at HP 8000. Non-raid bosses keep the quarter of table HP set in setup.
		StunRemainL = (long)(hpL_ * 0.25);
    }

    /// <summary>
    /// Puts this boss's behavior and each direct slave's behavior into standby.
    /// </summary>
    public void standby()
    {
        BossBehavior.standby();
        foreach(BossBase b in slave_)
        {
            b.BossBehavior.standby();
        }
    }

    /// <summary>
    /// First step of a boss's life. It resets flags, tears down earlier objects and reads stats,
    /// model, shadow, start position, wall and scale from the boss table. weakEffectArray_ must
    /// exist before clearBossBase walks it, and prepare must follow to create the behavior.
    /// </summary>
    public void setup(string charaName)
    {
        bossName_ = charaName;
        coreNode_ = "root";

        setupModel(monsterMgr_.BlankSkill);

        isEndActivity_ = false;
        isHost_ = true;
        isCanSwitchIdle_ = true;
        isHaveParentParts_ = false;
        isWaitHostIdle_ = false;
        isWallEnable_ = true;
        isWaitDeadAct_ = false;

        weakEffectArray_ = new List<WeakEffect>();

        MultiWeakSupport = false;

        extraDamageRate_ = 1.0f;
        extraDamageCategory_ = 0;

        init();
        clearBossBase();

        BossTableAccessor boss_table = Singleton<BossTableAccessor>.Instance;

        ParameterTable.Array assets = boss_table.getModelAsset(bossName_);


        string modelName = assets[0].ToString();


        string damage = boss_table.getDamage(bossName_);
        ParameterTable.Array coords = boss_table.getStart_position(bossName_);

        TimeScale = 1f;

        DamageParameter = global::DamageParameter.createFromMonster(damage);
        string paramName;
        // Children take HP, attack and defense from the parent's table entry, while elements,
        // model and wall come from their own.
        if(parent_ != null)
        {
            paramName = parent_.bossName_;
        }
        else
        {
            paramName = bossName_;
        }
        DamageParameter.base_.hitPointL_ = boss_table.getHpL(paramName);
        DamageParameter.attack_.attack_ = boss_table.getAttackInt(paramName);
        DamageParameter.defense_.defense_ = boss_table.getDefenseInt(paramName);
        DamageParameter.base_.elementTypes_[0] = (DamageParameter.ElementType)boss_table.getElemId1(bossName_);
        DamageParameter.base_.elementTypes_[1] = (DamageParameter.ElementType)boss_table.getElemId2(bossName_);

        side_ = damageParameter_.event_.attackerSide_ = Side.Type.Defense;
        damageParameter_.base_.range_ = 3;

        // Stun threshold starts at a quarter of table HP: 10000 HP gives 2500.
        stunHitPointL_ = (long)(DamageParameter.base_.hitPointL_ * 0.25);
        stunRemainL_ = stunHitPointL_;
        isStunDamage_ = true;


        maxHpL_ = (int)DamageParameter.base_.hitPointL_;
        hpL_ = maxHpL_;

        // Watchers are removed and all target points are set to full HP before the model is built.
        targetManager_.removeWatchersAll();
        setHitPointL(maxHpL_);

        isStunState = false;


        bodyModel_ = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>(modelName)) as GameObject;
        bodyModel_.transform.parent = transform;
        bodyModel_.transform.localPosition = Vector3.zero;
        nodes_ = bodyModel_.GetComponentsInChildren<Transform>();
        dispModel_ = bodyModel_;

        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        model_.setup(map.ModelBinder, string.Empty);
        model_.Layer = 1;
        float shadowScale = boss_table.getShadow_scale(charaName);
        // Shadow type is chosen by width from the table scale, and the scale is converted into
        // that type's terms.
        PoliticModelState.ShadowType sid = PoliticModelState.getShadowTypeByWidth(4, shadowScale);
        model_.ShadowId = sid.id_;
        model_.ShadowScale = sid.getScaleTo(shadowScale);

        range_ = PoliticRange.Ground;

        setPosition(new Vector2((float)(double)coords[0], (float)(double)coords[1]));
        coreNode_ = boss_table.getRootNode(bossName_);

        monsterId_ = boss_table.getDamage(charaName);

        IsTransmitParent_ = true;
        IsSyncSlave_ = true;

        isDispWeak_ = true;
        isShowWeakForefront_ = false;

        {
            wallCol_ = global::DamageParameter.createFromEffect(wallEffect_);
            wallCol_.event_.attackerSide_ = Side.Type.Defense;
            wallCol_.base_.range_ = 3;
            wallCol_.attack_.attack_ = 1;
            wallSize_ = 0;
            setBossWall(boss_table.getWall_size(bossName_), boss_table.getWall_force(bossName_));
        }
        // The first wall can spawn on the first eligible frame.
        wallCnt_ = 0;
        wallSpan_ = 10;

        modelScale_ = boss_table.getModelScale(bossName_);
        // The model must have a child named "Scale"; the table scale multiplies its current local
        // scale.
        Transform transScale = BodyModel.transform.Find("Scale");
        transScale.localScale *= modelScale_;

        // パーティクルテクスチャ付与
        {
            // The first six characters of the boss name key the particle textures, so the name
            // must have at least six characters or Substring throws. freeBossTexture removes the
            // same textures.
            var pList = boss_table.lookup.getParticleTexture(bossName_.Substring(0, 6));
            if(pList != null && pList.Count>0){
                List<Texture2D> texList = new List<Texture2D>(pList.Count);
                for(int i=0;i<pList.Count;++i){
                    texList.Add(SceneResources.load<Texture2D>(pList[i]));
                }

                if(texList != null && texList.Count > 0){
                    map.ParticlePlayer.addTextures(texList);
                }
            }
        }
    }

    /// <summary>
    /// Does nothing when no map is registered; otherwise converts the grid position through the
    /// main grid.
    /// </summary>
    private void setPosition(Vector2 pos)
    {
        if(!ServiceLocator<PoliticMap>.Valid)
        {
            return;
        }

        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        PoliticField field = map.Field;
        Vector3 targetPos = field.MainGrid.getGridToWorldPosition(pos);

        Position = targetPos;
    }

    /// <summary>
    /// Starts the coroutine by name, so the method name must stay "firstContact".
    /// </summary>
    public void doFirstContact()
    {
        StartCoroutine("firstContact");
    }

    /// <summary>
    /// Runs the boss intro. Camera control is locked, the cutscene HUD and cinemascope overlay
    /// appear and the ZOC mesh goes transparent. The behavior's intro enumerator then advances one
    /// step per frame, with its yielded values ignored. Afterwards the boss BGM plays, the overlay
    /// is destroyed, and control and the red ZOC color return.
    /// </summary>
    public IEnumerator firstContact()
    {
        PoliticMap map = ServiceLocator<PoliticMap>.Instance;
        map.MapCamera.IsValidControl = false;
        map.Hud.Battle.startBossCutScene();
        GameObject cinePrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "cinemaScope");
        GameObject cineSco = GameObject.Instantiate(cinePrefab) as GameObject;

        Color zocColor = Color.white;
        zocColor.a = 0f;
        map.Field.ZocMesh.MeshColor = zocColor;

        IEnumerator e = BossBehavior.onFirstContact();
        while(e.MoveNext())
        {
            yield return null;
        }

        ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop (battleBossBriefBGMName_g, 1.0f, -1.0f, true, () => {});
        UnityEngine.Object.DestroyImmediate(cineSco);
        map.Hud.Battle.endBossCutScene();

        map.MapCamera.IsValidControl = true;

        zocColor = Color.red;
        map.Field.ZocMesh.MeshColor = zocColor;

    }

    /// <summary>
    /// Destroys everything setup and prepare created: shadows, collision handles, debug object,
    /// weak markers, the wall effect and body model. It frees textures and drops the controller, so
    /// update idles until prepare runs again.
    /// </summary>
    private void clearBossBase()
    {
        clearShadow();

        collisionId.Clear();
        if(null != debugTarget_){
            UnityEngine.Object.DestroyObject(debugTarget_);
            debugTarget_ = null;
        }

        foreach(WeakEffect e in weakEffectArray_)
        {
            if(e.weakEffect_ != null)
            {
                UnityEngine.Object.Destroy(e.weakEffect_.gameObject);
                e.weakEffect_ = null;
            }
        }

        weakEffectArray_.Clear();

        if(efb_ != null)
        {
            PoliticMap.Instance.EffectPlayer.stop(efb_);
            efb_.stop();
        }

        if (null != bodyModel_)
        {
            UnityEngine.Object.DestroyObject(bodyModel_);
            bodyModel_ = null;
        }

        freeBossTexture();

        activityController_ = null;
    }

    /// <summary>
    /// Clears both parallel arrays and calls clear on every non-null shadow model.
    /// </summary>
    private void clearShadow(){
        if(shadowNodes_ != null){
            for(int i=0; i< shadowNodes_.Length; ++i){
                shadowNodes_[i] = null;
            }
            shadowNodes_ = null;
        }
        if(shadows_!=null){
            for(int i=0; i< shadows_.Length; ++i){
                var tryCast = shadows_[i];
                if(tryCast == null){ continue; }
                shadows_[i].clear();
                shadows_[i] = null;
            }
            shadows_ = null;
        }
    }

    /// <summary>
    /// Moves the marker's root and every descendant to the named layer.
    /// </summary>
    private void switchweakEffectLayer(WeakEffect e, string layerName)
    {
        e.weakEffect_.layer = LayerMask.NameToLayer(layerName);
        Transform[] trans = e.weakEffect_.GetComponentsInChildren<Transform>();
        for (int n = 0; n < trans.Length; n++)
        {
            trans[n].gameObject.layer = LayerMask.NameToLayer(layerName);
        }

    }

    /// <summary>
    /// Puts the marker root back on "DropedRayer", plus the "txt", "gauge", "bar" and "bar2"
    /// children of the "target" node and all their descendants. Other children keep their current
    /// layer.
    /// </summary>
    private void switchWeakTextLayer(WeakEffect e)
    {
        e.weakEffect_.layer = LayerMask.NameToLayer("DropedRayer");
        Transform[] trans = e.weakEffect_.GetComponentsInChildren<Transform>();
        for (int n = 0; n < trans.Length; n++)
        {
            if(trans[n].parent != null)
            {
                if(trans[n].parent.name == "target")
                {
                    if(trans[n].name == "txt"
                    || trans[n].name == "gauge"
                    || trans[n].name == "bar"
                    || trans[n].name == "bar2")
                    {
                        trans[n].gameObject.layer = LayerMask.NameToLayer("DropedRayer");;

                        Transform[] childTrans = trans[n].gameObject.GetComponentsInChildren<Transform>();
                        for(int m=0;m<childTrans.Length;++m)
                        {
                            childTrans[m].gameObject.layer = LayerMask.NameToLayer("DropedRayer");
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Swaps in a different model at runtime. Animation events are backed up, their handles
    /// removed, and then converted onto the new model. The animation table and controller are
    /// rebuilt, the new model takes the current position and rotation, and the old body is
    /// destroyed. Each target node is rebound to the new model's transform and to its first skinned
    /// mesh's materials.
    /// </summary>
    public void switchBossModel(string bossName)
    {
        BossAnimationCallback.BossAnimationEvent backupEvent = BossAnimationCallback.createConvertClass(bodyModel_);
        for (int n = 0; n < animationEventHandle.Count; ++n)
        {
            BossAnimationCallback.remove(bodyModel_, animationEventHandle[n]);
        }
        animationEventHandle.Clear();
        BossAnimationCallback.destroyEvent(bodyModel_);

        dispModel_ = UnityEngine.Object.Instantiate(SceneResources.load<GameObject>(bossName)) as GameObject;
        dispModel_.transform.parent = transform;
        dispModel_.transform.localPosition = Vector3.zero;
        nodes_ = dispModel_.GetComponentsInChildren<Transform>();
        if (backupEvent != null)
        {
            BossAnimationCallback.convert(dispModel_, backupEvent);
            backupEvent = null;
        }

        BossTableAccessor boss_table = Singleton<BossTableAccessor>.Instance;
        AnimationTable.setup(boss_table.getAnimation(bossName));

        AnimationController.reSetup(dispModel_, AnimationTable);

        dispModel_.transform.position = Position;
        dispModel_.transform.rotation = Rotation;
        if (null != bodyModel_)
        {
            UnityEngine.Object.DestroyObject(bodyModel_);
            bodyModel_ = null;
        }
        bodyModel_ = dispModel_;

        foreach (PoliticTargetPoint potp in targetManager_.TargetPoints)
        {
            PoliticMonsterTargetNode pmtn = potp as PoliticMonsterTargetNode;
            if (pmtn != null)
            {
                Material[] mta = null;
                SkinnedMeshRenderer smr = bodyModel_.GetComponentInChildren<SkinnedMeshRenderer>();
                if (smr != null)
                {
                    mta = smr.materials;
                }
                pmtn.resetNode(findNode(pmtn.nodeName_));
                pmtn.resetMaterial(mta);
            }
        }
    }

    /// <summary>
    /// Both overrides do nothing, so the base class's per-unit HP gauge is never added for a boss.
    /// </summary>
    public override void addHPGauge(){}

    public override void removeHPGauge(){}

    /// <summary>
    /// Behavior cleanup runs before the boss's own teardown, and the base clear runs last.
    /// </summary>
    public override void clear()
    {
        if (this.BossBehavior != null)
        {
            this.BossBehavior.clearBoss();
        }

        clearBossBase();

        base.clear();
    }

    /// <summary>
    /// Disables the collider, deactivates every target point and marks them all dead.
    /// </summary>
    public void deleteCollision()
    {
        setColliderActive(false);
        targetManager_.activateAll(false);
        targetManager_.dieAll();
    }

    public void setCoreColliderActive(bool flag)
    {
        setColliderActive(flag);
    }

    /// <summary>
    /// Pair registered through registBossTexture so freeBossTexture can release both.
    /// </summary>
    private class BossTexture
    {
        public BossTexture(){}
        public Texture2D Base { get; set; }
        public Texture T { get; set; }
    }
    /// <summary>
    /// freeBossTexture empties this list.
    /// </summary>
    List<BossTexture> bossTextures_ = new List<BossTexture>(/* capacity: */ 32);

    public void registBossTexture(Texture2D tbase, Texture t)
    {
        bossTextures_.Add(new BossTexture(){Base = tbase, T = t});
    }

    /// <summary>
    /// Base textures are unloaded as assets and T textures are destroyed, then the list is cleared.
    /// The particle textures keyed by the first six characters of the boss name are removed from
    /// the particle player.
    /// </summary>
    public void freeBossTexture()
    {
        for(int n=0; n<bossTextures_.Count; ++n){
            if(bossTextures_[n].Base != null){
                UnityEngine.Resources.UnloadAsset(bossTextures_[n].Base);
            }
            if(bossTextures_[n].T != null){
                UnityEngine.Object.Destroy(bossTextures_[n].T);
            }
        }
        bossTextures_.Clear();

        BossTableAccessor boss_table = Singleton<BossTableAccessor>.Instance;
        var pList = boss_table.lookup.getParticleTexture(bossName_.Substring(0, 6));
        if(pList != null && pList.Count>0){
            PoliticMap.Instance.ParticlePlayer.removeTextures(pList);
        }
    }
}
