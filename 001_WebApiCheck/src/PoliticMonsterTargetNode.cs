/*
 * Represents one damageable part of a monster model as a target point, holding the part's own HP
 * and damage parameters, forwarding damage to a boss core and tinting the part's materials. Hits
 * enter through the addPartDamageL overloads, which compute damage from DamageParameter, pass it
 * to the boss HP and the network room, and then reach addDamageL, where only weak nodes lose their
 * own HP and can break. A break runs breakNode_ (by default breakNode), then breakPart, then
 * breakClear. Nodes can be chained before and after each other so damage and parameters spread
 * along the chain. update must run every frame to follow the node transform and animate the weak
 * flash and fade-back colors.
 */
using System;
using UnityEngine;

public class PoliticMonsterTargetNode : PoliticTargetPoint, IPoliticTarget
{
    /// <summary>
    /// These four signatures match the core's addDamageL and addExplosionDamageL overloads; the
    /// constructor binds one of each, and the four public forwarding methods call the core through
    /// them.
    /// </summary>
    private delegate long AddDamageL(int id, int damage, ref Vector3 force);

    private delegate long AddExplosionDamageL(int id, int damage, ref Vector3 origin, float power);

    private delegate long AddDamageParamL(int id, DamageParameter param, ref Vector3 force);

    private delegate long AddExplosionDamageParamL(int id, DamageParameter param, ref Vector3 origin, float power);

    /// <summary>
    /// Shader color property that every color write sets on material_ and on each sub-material.
    /// </summary>
    private const string baseColorProperty_ = "_SystemColor";

    private byte raidNodeId;

    private PoliticMonsterModel core_;

    private BossBase coreBoss_;

    private PoliticTargetPoint[] targetList;

    private AddDamageL addDamageL_;

    private AddExplosionDamageL addExplosionDamageL_;

    private AddDamageParamL addDamageParamL_;

    private AddExplosionDamageParamL addExplosionDamageParamL_;

    private DamageParameter dp_;

    private Action<PoliticMonsterTargetNode> breakNode_;

    private Action<PoliticMonsterTargetNode> breakNodeMessage_;

    private Transform node_;

    private Material material_;

    private float weakLightElapsedTime_;

    /// <summary>
    /// Seconds the flash holds at the original color before fading back toward the weak color;
    /// weakAnimation fades for 2 seconds, then holds for this many.
    /// </summary>
    private readonly float weakLightIntervalTime = 3f;

    /// <summary>
    /// Color currently written to the materials; damage hits set it to damageClr, and weakAnimation
    /// or restoreColor move it a fraction toward toClr or originalClr each frame.
    /// </summary>
    private Color baseClr;

    /// <summary>
    /// Target color of the current weakAnimation fade; it alternates between weakDamage_ and
    /// originalClr.
    /// </summary>
    private Color toClr;

    /// <summary>
    /// Flash color applied on each hit; the IsWeak setter switches it between normalDamage_ and
    /// weakDamage_.
    /// </summary>
    private Color damageClr;

    private Color normalDamage_;

    private Color weakDamage_;

    public bool IsBreakable_;

    private bool isWeak_;

    /// <summary>
    /// ボスからダメージを委譲するならtrue
    /// </summary>
    public bool IsTransmitDamage_;

    public string brokenModel_;

    /// <summary>
    /// Extra materials tinted alongside material_; addMaterial fills material_ first, and every
    /// later material goes here.
    /// </summary>
    private System.Collections.Generic.List<UnityEngine.Material> subMaterial_ = new System.Collections.Generic.List<UnityEngine.Material>();

    /// <summary>
    /// When false, a weak node that reaches 0 HP stays at 0 and runs none of the break steps.
    /// </summary>
    public bool isCanTransitBroken_;

    public string belongParts_ = string.Empty;

    public string weakEffect;

    /// <summary>
    /// Weak-point effect; breakClear stops it and clears the reference.
    /// </summary>
    PoliticEffectBody effect;

    private bool isSkillDamage_;

    /// <summary>
    /// Set by each addPartDamageL call; addDamageL shows a damage number only while it is true.
    /// </summary>
    private bool isDispDamage_;

    /// <summary>
    /// ノードの生成
    /// </summary>
    /// <param name="original">可視化ダメージを表示するベースオブジェクト</param>
    public PoliticMonsterTargetNode(PoliticMonsterModel original, string nodeName, PoliticRange range, int id)
        :base(original, id)
    {
        core_ = original;
        // Null when the model is not a BossBase; boss-only steps such as the node lookup, boss HP
        // forwarding, the model switch on break and skill damage go through this reference.
        coreBoss_ = original as BossBase;
        
        // Both branches bind the same four delegates, but only a boss core looks up node_, so for
        // any other core node_ stays null until resetNode and the position getters return
        // Vector3.zero.
        if (coreBoss_ != null)
        {
            this.addDamageL_ = new AddDamageL(coreBoss_.addDamageL);
            this.addExplosionDamageL_ = new AddExplosionDamageL(coreBoss_.addExplosionDamageL);
            this.addDamageParamL_ = new AddDamageParamL(coreBoss_.addDamageL);
            this.addExplosionDamageParamL_ = new AddExplosionDamageParamL(coreBoss_.addExplosionDamageL);
            this.node_ = coreBoss_.findNode(nodeName);
        }
        else
        {
            this.addDamageL_ = new AddDamageL(core_.addDamageL);
            this.addExplosionDamageL_ = new AddExplosionDamageL(core_.addExplosionDamageL);
            this.addDamageParamL_ = new AddDamageParamL(core_.addDamageL);
            this.addExplosionDamageParamL_ = new AddExplosionDamageParamL(core_.addExplosionDamageL);
        }

        this.nodeName_ = nodeName;
        this.Range = range;

        // One-element array returned by findTargetablePoints and getTargetPoints, so the node
        // offers only itself as a target.
        this.targetList = new PoliticTargetPoint[1] { this };

        // Takes the core's parameters and side, and starts HpL at MaxHpL from that data.
        this.SetDamageParameter(core_.DamageParameter, core_.SideType); // パーツコアからデータを編集

        // A rate of 1 means weak hits deal unchanged damage until SetDamageRate is called.
        this.damageRate_ = 1f;

        this.IsBreakable_ = false;
        this.isWeak_ = false;

        this.IsTransmitDamage_ = true;

        this.brokenModel_ = null;
        isCanTransitBroken_ = true;

        this.chainNodeBefore_ = null;
        this.chainNodeNext_ = null;

        //--- パーツが壊れた際の処理 ---
        this.breakNodeMessage_ = this.breakNode;
        // breakNode_ starts as this node's own breakNode; setBreakAction can replace it, and
        // playBreakAction, setBreak and a lethal weak hit all call it.
        this.breakNode_ = this.breakNodeMessage_;

        this.baseClr = Color.black;
        this.originalClr = Color.black;
        this.damageClr = Color.red;
        normalDamage_ = Color.red;
        weakDamage_ = Color.white;

        this.brokenMotion_ = string.Empty;

        this.weakEffect = null;
        // The node starts not weak, so the first weak flash fades toward weakDamage_.
        this.toClr = weakDamage_;
        CurrentWeak = false;
    }

    public int RaidPartsId{get{return raidNodeId;}}

    public void setRaidNodeId(byte id)
    {
        raidNodeId = id;
    }

    /// <summary>
    /// このノードの名前
    /// </summary>
    public string nodeName_ { get; private set; }

    /// <summary>
    /// 弱点時にもらうダメージの倍率
    /// </summary>
    public float damageRate_ { get; private set; }

    public PoliticMonsterTargetNode chainNodeBefore_ { get; private set; }

    public PoliticMonsterTargetNode chainNodeNext_ { get; private set; }

    public void setBreakAction(Action<PoliticMonsterTargetNode> act)
    {
        breakNode_ = act;
    }

    public string brokenMotion_ {get;private set;}

    public void setBrokenMotion(string motion)
    {
        brokenMotion_ = motion;
    }

    public void playBreakAction()
    {
        if (this.breakNode_ != null)
        {
            this.breakNode_(this);
        }
    }

    /// <summary>
    /// ノードの再指定
    /// </summary>
    public void resetNode(Transform n)
    {
        this.node_ = n;
    }

    public Transform getNode()
    {
        return this.node_;
    }

    public bool CurrentWeak { get; set; }

    /// <summary>
    /// マテリアルの再指定
    /// </summary>
    public void resetMaterial(Material m)
    {
        this.material_ = m;
        subMaterial_.Clear();
    }

    /// <summary>
    /// Swaps in new material instances by matching names against material_ and subMaterial_;
    /// materials with no name match are ignored, and null or empty input changes nothing.
    /// </summary>
    public void resetMaterial(Material[] m)
    {
        if (m == null || m.Length == 0)
        {
            return;
        }

        for (int i = 0; i < m.Length; ++i)
        {
            // Only replaces material_ when it is already set, so this overload never assigns a
            // first material.
            if (material_ != null && m[i].name == material_.name)
            {
                this.material_ = m[i];
            }
        }

        for (int i = 0; i < m.Length; ++i)
        {
            for(int index = 0; index < subMaterial_.Count; ++index)
            {
                if (subMaterial_[index] != null && m[i].name == subMaterial_[index].name)
                {
                    subMaterial_[index] = m[i];
                }
            }
        }
    }

    public void addMaterial(Material m)
    {
        if (this.material_ == null)
        {
            this.material_ = m;
        }
        else
        {
            subMaterial_.Add(m);
        }
    }

    public Color originalClr { get; private set; }

    public void setColor(Color clr)
    {
        this.baseClr = clr;
        this.originalClr = clr;
        this.toClr = clr;
    }

    public void setDamageClr(Color clr)
    {
        // Lerp of a color with itself at t = 1 gives that same color, so damageClr simply becomes
        // clr.
        damageClr = Color.Lerp(clr, clr, 1f);
    }

    public void setDamageClr(Color damage, Color weak)
    {
        normalDamage_ = damage;
        weakDamage_ = weak;
    }

    public bool IsWeak
    {
        get
        {
            return isWeak_;
        }

        // The setter re-targets both the hit flash and the fade: when weak, hits and the fade use
        // weakDamage_; when not, hits use normalDamage_ and the fade returns to originalClr.
        set
        {
            isWeak_ = value;
            if (isWeak_)
            {
                damageClr = weakDamage_;
                this.toClr = weakDamage_;
            }
            else
            {
                damageClr = normalDamage_;
                this.toClr = originalClr;
            }
        }
    }

    //---------------------------------------------------------------------
    public override Vector3 LocalPosition
    {
        get
        {
            if (null == this.node_)
            {
                return Vector3.zero;
            }

            return this.node_.localPosition;
        }
    }

    public override Vector3 WorldPosition
    {
        get
        {
            if (null == this.node_)
            {
                return Vector3.zero;
            }

            return this.node_.position;
        }
    }

    //---------------------------------------------------------------------
    private void weakAnimation()
    {
        // One cycle, traced: for 2 seconds baseClr eases toward weakDamage_, then toClr switches
        // to originalClr and it eases back for 2 seconds, then holds without writing for 3 more
        // seconds (elapsed 2 to 5) before toClr returns to weakDamage_.
        var weakInterval = 2f;
        weakLightElapsedTime_ += Time.deltaTime;

        if (weakLightElapsedTime_ >= weakInterval + weakLightIntervalTime)
        {
            weakLightElapsedTime_ = 0f;
            toClr = weakDamage_;
            return;
        }

        if (weakLightElapsedTime_ >= weakInterval)
        {
            if (toClr != weakDamage_)
            {
                return;
            }
            weakLightElapsedTime_ = 0f;
            toClr = originalClr;
        }
        else
        {
            // The factor deltaTime / 2 * 2 equals deltaTime, so at 60 fps each channel closes
            // about 1.7% of the remaining gap per frame.
            baseClr.r += (toClr.r - baseClr.r) * (Time.deltaTime / weakInterval * 2f);
            baseClr.g += (toClr.g - baseClr.g) * (Time.deltaTime / weakInterval * 2f);
            baseClr.b += (toClr.b - baseClr.b) * (Time.deltaTime / weakInterval * 2f);

            this.material_.SetColor(baseColorProperty_, baseClr);

            if (subMaterial_.Count > 0)
            {
                for (int i = 0; i < subMaterial_.Count; ++i)
                {
                    this.subMaterial_[i].SetColor(baseColorProperty_, baseClr);
                }
            }
        }
    }

    //---------------------------------------------------------------------
    public override void update()
    {
        // Requires node_ to be set, because its position is read here without a check; the result
        // refreshes the base target point's position every frame.
        base.WorldPosition = this.node_.position;

        // Colors animate only once the battle has started and a material is known; the weak flash
        // needs both IsWeak and CurrentWeak, and any other state fades back to originalClr.
        if (this.material_ != null && PoliticBrains.ClanGate.isStartBattle())
        {
            if (isWeak_ && CurrentWeak)
            {
                this.weakAnimation();
            }
            else
            {
                this.restoreColor();
            }
        }

    }

    private void restoreColor()
    {
        if (this.baseClr != this.originalClr)
        {
            // Each call closes 35% of the gap per channel, for example 1.0 becomes 0.65 after one
            // frame; a weak node that is not currently flashing fades ten times more slowly, at
            // 3.5%.
            float searchSpeed = 0.35f;

            if (isWeak_)
            {
                searchSpeed = 0.035f;
            }

            this.baseClr.r += (this.originalClr.r - this.baseClr.r) * searchSpeed;
            this.baseClr.g += (this.originalClr.g - this.baseClr.g) * searchSpeed;
            this.baseClr.b += (this.originalClr.b - this.baseClr.b) * searchSpeed;

            this.material_.SetColor(baseColorProperty_, this.baseClr);

            if (subMaterial_.Count > 0)
            {
                for (int i = 0; i < subMaterial_.Count; ++i)
                {
                    this.subMaterial_[i].SetColor(baseColorProperty_, this.baseClr);
                }
            }
        }
    }

    /// <summary>
    /// Replaces the node's parameters and resets both MaxHpL and HpL to the parameter's hit points,
    /// which fully heals the node.
    /// </summary>
    public void SetDamageParameter(DamageParameter dp, Side.Type side)
    {
        this.dp_ = dp;
        this.dp_.event_.attackerSide_ = side;

        long hp = this.dp_.base_.hitPointL_;
        this.MaxHpL = hp;
        this.HpL = hp;
    }

    /// <summary>
    /// Same as the other overload, but builds the parameters from the monster data for monsterId.
    /// </summary>
    public void SetDamageParameter(string monsterId, Side.Type side)
    {
        this.dp_ = DamageParameter.createFromMonster(monsterId);
        this.dp_.event_.attackerSide_ = side;

        long hp = this.dp_.base_.hitPointL_;
        this.MaxHpL = hp;
        this.HpL = hp;
    }

    public void SetDamageRate(float rate)
    {
        // The rate is a percent bonus: 50 gives 1.5, -20 gives 0.8 and 0 gives 1.0.
        this.damageRate_ = 1f + (rate * 0.01f);
    }


    public static void copyNodeParam(PoliticMonsterTargetNode dst, PoliticMonsterTargetNode src)
    {
        // Converts the multiplier back into a percent so SetDamageRate rebuilds it; for example
        // 1.5 becomes 50 and then 1.5 again.
        dst.SetDamageRate((src.damageRate_ - 1) * 100f);
        dst.setRaidNodeId(src.raidNodeId);
        dst.HpL = src.HpL;
        dst.MaxHpL = src.MaxHpL;
        dst.Radius = src.Radius;
        dst.Range = src.Range;
        dst.IsTransmitDamage_ = src.IsTransmitDamage_;
        dst.IsBreakable_ = src.IsBreakable_;
        // Goes through the IsWeak setter, so dst's damage color and fade target follow its own
        // weak and normal colors before damageClr is overwritten below.
        dst.IsWeak = src.IsWeak;
        dst.isCanTransitBroken_ = src.isCanTransitBroken_;
        dst.belongParts_ = src.belongParts_;
        dst.breakNode_ = src.breakNode_;
        dst.belongParts_ = src.belongParts_;
        dst.material_ = src.material_;
        // Assigns the same List instance, so after this a later addMaterial or resetMaterial on
        // either node changes both nodes' sub-materials.
        dst.subMaterial_ = src.subMaterial_;
        dst.damageClr = src.damageClr;
        // setColor also resets baseClr and toClr to src's original color, ending any fade in
        // progress on dst.
        dst.setColor(src.originalClr);
    }

    public void copyNodeParam(PoliticMonsterTargetNode src)
    {
        copyNodeParam(this, src);
    }

    /// <summary>
    /// 連鎖的に壊れたノードの設定
    /// </summary>
    public void setNodeChainParam()
    {
        // Walks every node before this one and then every node after it, copying this node's HP,
        // flags, break action and materials into each, so the whole chain matches this node.
        PoliticMonsterTargetNode vm = this.chainNodeBefore_;
        while (vm != null)
        {
            vm.copyNodeParam(this);
            vm = vm.chainNodeBefore_;
        }

        vm = this.chainNodeNext_;
        while (vm != null)
        {
            vm.copyNodeParam(this);
            vm = vm.chainNodeNext_;
        }
    }

    /// <summary>
    /// ノードと以前以後のノードを紐付ける
    /// </summary>
    public void SetNodeChain(PoliticMonsterTargetNode before, PoliticMonsterTargetNode next)
    {
        this.chainNodeBefore_ = before;
        this.chainNodeNext_ = next;
    }


    private void addChainedDamage(int damage)
    {
        // Uses addSimpleDamageL, which does not chain further, so each linked node takes the
        // damage exactly once per hit on this node.
        PoliticMonsterTargetNode vm = this.chainNodeBefore_;
        while(vm != null)
        {
            vm.addSimpleDamageL(damage);
            vm = vm.chainNodeBefore_;
        }

        vm = this.chainNodeNext_;
        while (vm != null)
        {
            vm.addSimpleDamageL(damage);
            vm = vm.chainNodeNext_;
        }
    }

    private void addPhotonBossDamage(int damage)
    {
        // Boss damage is sent to the room only in network quests; otherwise this step does
        // nothing.
        if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest == false) 
        {
            return;
        }

        // A node held at 1 HP or less sends no further network damage unless it is currently
        // flashing as weak.
        if ((HpL <= 1) && !CurrentWeak)
        {
            return;
        }

        NestPhotonManager inst = ServiceLocator<NestPhotonManager>.InstanceOrNull;
        if (inst != null)
        {
            if(inst.LocalRoomData == null)
            {
                return;
            }

            // An AttackSlotId of -1 is sent as 255 in the byte field; other slot ids are cast to
            // byte.
            byte slotId = (core_.AttackSlotId != -1) ? (byte)core_.AttackSlotId : (byte)255;
            inst.addBossDamage(raidNodeId, slotId, damage);
        }
        
    }

    /// <summary>
    /// The boss core takes the full damage first, and the network copy is sent only when
    /// isRaidBossDamage is true and the node transmits damage; isRaidBossDamage also decides
    /// whether addDamageL shows the number.
    /// </summary>
    public long addPartDamageL(int damage, ref Vector3 force, bool isRaidBossDamage = true)
    {
        if (true == isRaidBossDamage)
        {
            if ((coreBoss_ != null) && (IsTransmitDamage_))
            {
                coreBoss_.addDamageL(damage);
                addPhotonBossDamage(damage);
            }
        }

        isDispDamage_ = isRaidBossDamage;

        return this.addDamageL(damage, true);
    }

    /// <summary>
    /// Explosion variant: it always forwards to the boss when transmitting and always shows the
    /// damage number.
    /// </summary>
    public long addPartDamageL(int damage, ref Vector3 origin, float power)
    {
        if (coreBoss_ != null && IsTransmitDamage_)
        {
            coreBoss_.addDamageL(damage);
            addPhotonBossDamage(damage);
        }

        isDispDamage_ = true;

        return this.addDamageL(damage, true);
    }

    /// <summary>
    /// ダメージパラメータを与えて計算させる版
    /// </summary>
    /// <param name="attacker">攻撃者</param>
    /// <param name="dir">攻撃方向</param>
    /// <returns></returns>
    public long addPartDamageL(DamageParameter attacker, ref Vector3 dir)
    {
        //ダメージ計算して飛ばす
        if (attacker == null || attacker.event_.attackerSide_ == this.dp_.event_.attackerSide_)
        {
            return 0;
        }

        DamageParameter defender = this.dp_;
        // The multiplier from calcDamageRate combines the weak-point rate and the boss's category
        // bonus.
        DamageParameter.HitParameter hp = DamageParameter.calcHitParameter(attacker, defender, this.calcDamageRate(attacker));

        // Knockback is the direction scaled by the hit's knockback force, and it is passed on as
        // the force argument.
        Vector3 vtmp = dir * hp.nockbackForce_;

        attacker.event_.play(hp);
        this.hit_ = hp;
        // The hit result is stored on the node and on the core, and addDamageL reads the node's
        // copy when it shows the damage number.
        this.core_.damageHit_ = hp;

        if (attacker.event_.hitSkill_ != null)
        {
            // Skill hits are also recorded with the boss's monster manager; this step uses
            // coreBoss_, so it needs a boss core.
            this.coreBoss_.monsterMgr_.addSkillDamage(hp.damage_);
        }

        return this.addPartDamageL(hp.damage_, ref vtmp, true);
    }

    public long addPartDamageL(DamageParameter attacker, ref Vector3 origin, float power)
    {
        // Besides the side check, the explosion's AttackRange bits must overlap this node's Range,
        // otherwise it returns 0.
        if (attacker == null
            || attacker.event_.attackerSide_ == this.dp_.event_.attackerSide_
            || (attacker.base_.AttackRange & (int)this.Range) == 0)
        {
            return 0;
        }

        DamageParameter defender = this.dp_;
        DamageParameter.HitParameter hp = DamageParameter.calcHitParameter(attacker, defender, this.calcDamageRate(attacker));
        
        this.hit_ = hp;
        this.core_.damageHit_ = hp;

        if (attacker.event_.hitSkill_ != null)
        {
            this.coreBoss_.monsterMgr_.addSkillDamage(hp.damage_);
        }

        return this.addPartDamageL(hp.damage_, ref origin, power);
    }

    /// <summary>
    /// Default break action: without a broken model, the node returns to 1 HP and stops being
    /// breakable; with one, HP is set to 0 (or 1 when it transmits damage) and the boss switches to
    /// that model.
    /// </summary>
    public virtual void breakNode(PoliticMonsterTargetNode target)
    {
        if (this.brokenModel_ == null)
        {
            this.HpL = 1;
            this.IsBreakable_ = false;
            return;
        }

        this.HpL = 0;
        if (IsTransmitDamage_)
        {
            HpL = 1;
        }

        this.IsBreakable_ = false;
        this.coreBoss_.switchBossModel(this.brokenModel_);
    }

    public void breakClear()
    {
        if(null != this.effect )
        {
            this.effect.effectPlayer_.stop(this.effect);
            this.effect = null;
        }
        // Clears the weak flag directly instead of using the IsWeak setter, so damageClr and toClr
        // keep their last values.
        this.isWeak_ = false;
    }

    /// <summary>True once the part has broken.</summary>
    public bool IsBroken { get; private set; }

    /// <summary>Breaks the part as its damage would: its break action, the count, the weak effect off.</summary>
    public void setBreak()
    {
        // Runs the same steps, in the same order, as a lethal weak hit in addDamageL, but without
        // the HP or isCanTransitBroken_ checks.
        if (this.breakNode_ != null)
        {
            this.breakNode_(this);
        }
        breakPart();
        breakClear();
    }

    public void breakPart()
    {
        IsBroken = true;
        // Advances the boss's broken-part count only when the boss has that counting enabled.
        if (coreBoss_ != null && (coreBoss_.isEnablePartsBrokenCount_))
        {
            coreBoss_.progressBrokenCount(null);
        }
    }

    private float calcDamageRate(DamageParameter attacker)
    {
        //属性によるダメージ倍率の増減
        float elementBoneRatio = 1.0f;
        // The attacker's attackTarget_ bits are masked with the boss's extra-damage category; any
        // overlap applies extraDamageRate_. For example, with weak rate 1.5 and extra rate 2, a
        // weak hit gives 3.0 and a non-weak hit gives 2.0.
        if (this.coreBoss_ != null && (attacker.base_.attackTarget_ & this.coreBoss_.extraDamageCategory_) != 0)
        {
            elementBoneRatio = this.coreBoss_.extraDamageRate_;
        }
        return (this.isWeak_ ? this.damageRate_ : 1.0f) * elementBoneRatio;
    }

    public override long addDamageL(int damage, bool visibleDamage = true)
    {
        // An invincible core takes no damage here and returns its own HP.
        if (this.core_.IsInvincible())
        {
            return this.core_.HpL;
        }

        // バトルモードダメージ数値表示ONフラグで出す
        visibleDamage = visibleDamage & PoliticMap.Instance.Battle.IsVisibleDamage;
        
        // A number is shown only for nonzero damage, when the last addPartDamageL allowed display
        // and the battle setting is on.
        if ((isDispDamage_) && 
            (damage != 0)) 
        {
            if (visibleDamage == true) 
            {
                PoliticMap.Instance.MonsterManager.emitDamageValue(damage, WorldPosition, this.dp_.event_.attackerSide_, this.hit_, this.Radius, true);    
            }
        }

        // Every accepted hit flashes the damage color, even in network quests; restoreColor or
        // weakAnimation then fades it back.
        this.baseClr = this.damageClr;

        // In network quests this node's HP is left unchanged here.
        if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest)
        {
			return HpL;
        }

        if (this.isWeak_)
        {
            // Only a weak node loses its own HP, clamped to the range 0 to MaxHpL; for example,
            // HpL 100 taking 150 becomes 0, and a negative damage of -50 at max 120 becomes 120.
            this.HpL = Math.Min(Math.Max(this.HpL - damage, 0), this.MaxHpL);


            if (this.IsDead && this.isCanTransitBroken_)
            {
                if (this.breakNode_ != null)
                {
                    this.breakNode_(this);
                }

                //パーツが壊れた際の処理を追加
                breakPart();

                //ブレイク時にエフェクトの停止
                breakClear();

            }
            // Linked nodes take the same damage even when this hit did not break the node.
            addChainedDamage(damage);
            return this.HpL;
        }
        // A non-weak node keeps its HP and reports the core's HP instead.
        return this.core_.HpL;
    }

    /// <summary>
    /// Same HP and break handling as addDamageL, but without a damage number or chain propagation;
    /// addChainedDamage uses this method.
    /// </summary>
    public long addSimpleDamageL(int damage)
    {
        if (this.core_.IsInvincible())
        {
            return this.core_.HpL;
        }

        this.baseClr = this.damageClr;

        if (Singleton<PoliticQuestSettings>.Instance.IsUsingPhotonQuest)
        {
            return HpL;
        }

        if (this.isWeak_)
        {
            this.HpL = Math.Min(Math.Max(this.HpL - damage, 0), this.MaxHpL);

            if (this.IsDead && this.isCanTransitBroken_)
            {
                if (this.breakNode_ != null)
                {
                    this.breakNode_(this);
                }

                //パーツが壊れた際の処理を追加
                breakPart();
                //ブレイク時にエフェクトの停止
                breakClear();

            }
            return this.HpL;
        }
        return this.core_.HpL;
    }

    public long addDamageL(int id, int damage, ref Vector3 force)
    {
        return this.addDamageL_(id, damage, ref force);
    }

    public long addExplosionDamageL(int id, int damage, ref Vector3 origin, float power)
    {
        return this.addExplosionDamageL_(id, damage, ref origin, power);
    }

    public long addDamageL(int id, DamageParameter param, ref Vector3 force)
    {
        return this.addDamageParamL_(id, param, ref force);
    }

    public long addExplosionDamageL(int id, DamageParameter param, ref Vector3 origin, float power)
    {
        return this.addExplosionDamageParamL_(id, param, ref origin, power);
    }


    public PoliticTargetPoint[] findTargetablePoints(PoliticRange range)
    {
        // Returns null when the requested range bits share nothing with this node's Range.
        if ((range & this.Range) == 0)
        {
            return null;
        }

        return this.targetList;
    }

    public PoliticTargetPoint[] getTargetPoints()
    {
        return this.targetList;
    }

    public void aim(int id)
    {
        core_.TargetManager.showTargetSight(id);
    }

    public int attackViewerId_;

    /// <summary>
    /// Returns the core's summonUserId_, not the attackViewerId_ field set below.
    /// </summary>
    public int getAttackViewerId()
    {
        return core_.summonUserId_;
    }

    public void setAttackViewerId(int id)
    {
        // Climbs parent_ links to the topmost boss so the id is stored on the root boss as well as
        // on this node and its core.
        BossBase boss = this.coreBoss_;
        while(boss != null && boss.parent_ != null)
        {
            boss = boss.parent_;
        }

        if (boss != null)
        {
            boss.setAttackViewerId(id);
        }
        attackViewerId_ = id;
        this.core_.setAttackViewerId(id);
    }

    public void checkAttacker(PoliticObject po)
    {
        BossBase boss = this.coreBoss_;
        // The attacker is reported to the root boss and also to this node's own core.
        while (boss != null && boss.parent_ != null)
        {
            boss = boss.parent_;
        }

        if (boss != null)
        {
            boss.checkAttacker(po);
        }

        this.core_.checkAttacker(po);
    }

    public void checkAttacker(int summonUserId, int slotId, int mapMonsterId, bool isDragonAtk)
    {
        this.core_.checkAttacker(summonUserId, slotId, mapMonsterId, isDragonAtk);
    }


}
