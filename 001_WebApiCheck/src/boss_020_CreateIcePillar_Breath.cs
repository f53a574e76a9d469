/*
 * Runs a boss breath attack as a chain of node calls. In stores its four arguments in fields,
 * spawns a charge effect at StartPos and starts a delay of ChargeTime. When the delay node reports
 * Immediate and IsHard is true, four ice pillar nodes start along the four XZ diagonals, and after
 * a log step a 5-second timer ends in a call that destroys all ice pillars. When the charge delay
 * ends, the charge effect is destroyed, two more effects are spawned, a sound plays, and a
 * 2-second timer destroys those two effects. Delays finish across frames: starting a delay sets a
 * DrivenDelay flag, and Update polls that delay until the node's DrivenDelay returns false. Only
 * the four pillar nodes receive the forwarded lifecycle calls (SetParent, Awake, Start, OnEnable,
 * Update, OnDisable, OnDestroy), so the host must drive this object through them.
 */
using System;
using UnityEngine;

[Serializable]
[FriendlyNameAttribute("boss_020_CreateIcePillar_Breath"), NodePath("Graphs")]
public class boss_020_CreateIcePillar_Breath : uScriptLogic
{
    /// <summary>
    /// Object given to SetParent. It is stored even when null, and in that case the nested nodes
    /// are given no parent.
    /// </summary>
    private UnityEngine.GameObject parentGameObject;
    private uScript_GUI thisScriptsOnGuiListener;
    /// <summary>
    /// Set to true by Start and OnEnable, and to false by OnDisable.
    /// </summary>
    private bool m_RegisteredForEvents = false;
    /// <summary>
    /// Boss passed to In. Every pillar, effect and cleanup step reads it, including steps that run
    /// frames later from Update, so the boss must stay valid until the last delayed step has run.
    /// </summary>
    private BossBase external_9;
    /// <summary>
    /// StartPos from In. It is the spawn point for all three effects and the start position of each
    /// pillar.
    /// </summary>
    private Vector3 external_28 = new Vector3( );
    /// <summary>
    /// ChargeTime from In. It sets the length of the charge delay and each pillar's ChargeWaitTime.
    /// </summary>
    private float external_27;
    /// <summary>
    /// IsHard from In. Only the compare node's True output is wired, so false skips the pillars,
    /// the log step and the pillar cleanup timer, while the charge and breath effects still run.
    /// </summary>
    private bool external_19;
    /// <summary>
    /// Charge effect created by Relay_In_14 and destroyed by Relay_In_18 when the charge delay
    /// ends. A later In call replaces this reference.
    /// </summary>
    private BossEffectBody local_17_BossEffectBody;
    /// <summary>
    /// The two effects spawned after the charge. They are kept here so that the 2-second timer can
    /// destroy both of them.
    /// </summary>
    private BossEffectBody local_32_BossEffectBody;
    private BossEffectBody local_33_BossEffectBody;
    /// <summary>
    /// Per-pillar inputs, copied from the external fields just before each pillar's In call. The
    /// four groups (0, 4, 7, 11) differ only in Direction.
    /// </summary>
    private BossBase logic_boss_020_CreateIcePillar_bossBase_0;
    private Vector3 logic_boss_020_CreateIcePillar_StartPos_0 = new Vector3( );
    private boss_020_CreateIcePillar logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0 = new boss_020_CreateIcePillar( );
    /// <summary>
    /// The four Direction values are the diagonals of the XZ plane with Y set to zero. This one
    /// points toward +X,+Z, and node 4 points to the opposite corner. None of them is unit length:
    /// each has magnitude √2, about 1.414.
    /// </summary>
    private Vector3 logic_boss_020_CreateIcePillar_Direction_0 = new Vector3(1f, 0f, 1f);
    private float logic_boss_020_CreateIcePillar_ChargeWaitTime_0;
    private BossBase logic_boss_020_CreateIcePillar_bossBase_4;
    private Vector3 logic_boss_020_CreateIcePillar_StartPos_4 = new Vector3( );
    private boss_020_CreateIcePillar logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4 = new boss_020_CreateIcePillar( );
    private Vector3 logic_boss_020_CreateIcePillar_Direction_4 = new Vector3(-1f, 0f, -1f);
    private float logic_boss_020_CreateIcePillar_ChargeWaitTime_4;
    private BossBase logic_boss_020_CreateIcePillar_bossBase_7;
    private Vector3 logic_boss_020_CreateIcePillar_StartPos_7 = new Vector3( );
    private boss_020_CreateIcePillar logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7 = new boss_020_CreateIcePillar( );
    private Vector3 logic_boss_020_CreateIcePillar_Direction_7 = new Vector3(1f, 0f, -1f);
    private float logic_boss_020_CreateIcePillar_ChargeWaitTime_7;
    private BossBase logic_boss_020_CreateIcePillar_bossBase_11;
    private Vector3 logic_boss_020_CreateIcePillar_StartPos_11 = new Vector3( );
    private boss_020_CreateIcePillar logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11 = new boss_020_CreateIcePillar( );
    private Vector3 logic_boss_020_CreateIcePillar_Direction_11 = new Vector3(-1f, 0f, 1f);
    private float logic_boss_020_CreateIcePillar_ChargeWaitTime_11;
    /// <summary>
    /// The initial 0 is replaced with ChargeTime before every call that uses this delay node.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_13 = 0f;
    private bool logic_uScript_DelayFixed_SingleFrame_13 = (bool) false;
    private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_13 = new uScript_DelayFixed( );
    /// <summary>
    /// Names passed to the delay node as its stop signals. All three delay nodes receive the same
    /// pair.
    /// </summary>
    private string[] logic_uScript_DelayFixed_StopSignal_13 = new string[]{"stop", "coop_stop"};
    private bool logic_uScript_DelayFixed_Immediate_13 = (bool) true;
    private bool logic_uScript_DelayFixed_AfterDelay_13 = (bool) true;
    private bool logic_uScript_DelayFixed_Stopped_13 = (bool) true;
    /// <summary>
    /// While this is true, Update calls Relay_DrivenDelay_13 each frame. Relay_In_13 and
    /// Relay_Stop_13 set it to true, and the poll sets it to false once the node's DrivenDelay
    /// returns false.
    /// </summary>
    private bool logic_uScript_DelayFixed_DrivenDelay_13 = (bool) false;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_14;
    /// <summary>
    /// Effect names are passed unchanged to the create-effect node, together with the boss and
    /// StartPos.
    /// </summary>
    private string logic_uScript_BossBaseCreateEffect_name_14 = "eff_bo01_20_14";
    private Vector3 logic_uScript_BossBaseCreateEffect_position_14 = new Vector3( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_14;
    private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_14 = new uScript_BossBaseCreateEffect( );
    private bool logic_uScript_BossBaseCreateEffect_Out_14 = true;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_18;
    private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_18 = new uScript_BossBaseDestroyBossEffect( );
    private bool logic_uScript_BossBaseDestroyBossEffect_Out_18 = true;
    private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21 = new uScriptCon_CompareBool( );
    private bool logic_uScriptCon_CompareBool_Bool_21;
    private bool logic_uScriptCon_CompareBool_True_21 = true;
    private bool logic_uScriptCon_CompareBool_False_21 = true;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_25;
    private string logic_uScript_BossBaseCreateEffect_name_25 = "eff_bo01_20_07";
    private Vector3 logic_uScript_BossBaseCreateEffect_position_25 = new Vector3( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_25;
    private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_25 = new uScript_BossBaseCreateEffect( );
    private bool logic_uScript_BossBaseCreateEffect_Out_25 = true;
    private BossBase logic_uScript_BossBaseCreateEffect_bossBase_26;
    private string logic_uScript_BossBaseCreateEffect_name_26 = "eff_bo01_20_08";
    private Vector3 logic_uScript_BossBaseCreateEffect_position_26 = new Vector3( );
    private BossEffectBody logic_uScript_BossBaseCreateEffect_effectBody_26;
    private uScript_BossBaseCreateEffect logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_26 = new uScript_BossBaseCreateEffect( );
    private bool logic_uScript_BossBaseCreateEffect_Out_26 = true;
    private uScript_PlaySound logic_uScript_PlaySound_uScript_PlaySound_30 = new uScript_PlaySound( );
    private string logic_uScript_PlaySound_name_30 = "nt_bat_320";
    private bool logic_uScript_PlaySound_Immediate_30 = (bool) true;
    /// <summary>
    /// Length of the timer that starts after the sound node reports Immediate and ends by
    /// destroying both breath effects.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_31 = (float) 2;
    private bool logic_uScript_DelayFixed_SingleFrame_31 = (bool) false;
    private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_31 = new uScript_DelayFixed( );
    private string[] logic_uScript_DelayFixed_StopSignal_31 = new string[]{"stop", "coop_stop"};
    private bool logic_uScript_DelayFixed_Immediate_31 = (bool) true;
    private bool logic_uScript_DelayFixed_AfterDelay_31 = (bool) true;
    private bool logic_uScript_DelayFixed_Stopped_31 = (bool) true;
    private bool logic_uScript_DelayFixed_DrivenDelay_31 = (bool) false;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_34;
    private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_34 = new uScript_BossBaseDestroyBossEffect( );
    private bool logic_uScript_BossBaseDestroyBossEffect_Out_34 = true;
    private BossEffectBody logic_uScript_BossBaseDestroyBossEffect_effectBody_35;
    private uScript_BossBaseDestroyBossEffect logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_35 = new uScript_BossBaseDestroyBossEffect( );
    private bool logic_uScript_BossBaseDestroyBossEffect_Out_35 = true;
    /// <summary>
    /// Length of the timer that starts after the log step and ends by destroying all ice pillars.
    /// </summary>
    private float logic_uScript_DelayFixed_Duration_36 = (float) 5;
    private bool logic_uScript_DelayFixed_SingleFrame_36 = (bool) false;
    private uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_36 = new uScript_DelayFixed( );
    private string[] logic_uScript_DelayFixed_StopSignal_36 = new string[]{"stop", "coop_stop"};
    private bool logic_uScript_DelayFixed_Immediate_36 = (bool) true;
    private bool logic_uScript_DelayFixed_AfterDelay_36 = (bool) true;
    private bool logic_uScript_DelayFixed_Stopped_36 = (bool) true;
    private bool logic_uScript_DelayFixed_DrivenDelay_36 = (bool) false;
    private BossBase logic_uScript_BossBase020DestroyAllIcePillar_bossBase_37;
    private uScript_BossBase020DestroyAllIcePillar logic_uScript_BossBase020DestroyAllIcePillar_uScript_BossBase020DestroyAllIcePillar_37 = new uScript_BossBase020DestroyAllIcePillar( );
    private bool logic_uScript_BossBase020DestroyAllIcePillar_Out_37 = true;
    /// <summary>
    /// The target array is empty, so the log call gets only this prefix and an empty postfix. Its
    /// Out output is what starts the 5-second pillar cleanup timer.
    /// </summary>
    private object logic_uScriptAct_Log_Prefix_39 = (object)"DESTROY";
    private object[] logic_uScriptAct_Log_Target_39 = new object[]{};
    private object logic_uScriptAct_Log_Postfix_39 = (object)string.Empty;
    private uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_39 = new uScriptAct_Log( );
    private bool logic_uScriptAct_Log_Out_39 = true;
    /// <summary>
    /// All nodes are created by field initializers, so construction needs no further setup here.
    /// </summary>
    public boss_020_CreateIcePillar_Breath()
    {
    }
    private void SyncUnityHooks()
    {
        this.SyncEventListeners();
    }
    private void RegisterForUnityHooks()
    {
        this.SyncEventListeners();
    }
    /// <summary>
    /// Has an empty body, so SyncUnityHooks, RegisterForUnityHooks and the per-frame call in Update
    /// have no effect through it.
    /// </summary>
    private void SyncEventListeners()
    {
    }
    private void UnregisterEventListeners()
    {
    }
    /// <summary>
    /// Stores g first, then returns on null before forwarding, so a null parent changes only the
    /// local field. Casting to object makes the test a plain reference comparison rather than
    /// UnityEngine.Object's overloaded ==, which also reports destroyed objects as null.
    /// </summary>
    public override void SetParent(GameObject g)
    {
        this.parentGameObject = g;
        if (null == (object)g)
        {
            return;
        }
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.SetParent(g);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.SetParent(g);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.SetParent(g);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_13.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_14.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_18.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_25.SetParent(g);
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_26.SetParent(g);
        logic_uScript_PlaySound_uScript_PlaySound_30.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_31.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_34.SetParent(g);
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_35.SetParent(g);
        logic_uScript_DelayFixed_uScript_DelayFixed_36.SetParent(g);
        logic_uScript_BossBase020DestroyAllIcePillar_uScript_BossBase020DestroyAllIcePillar_37.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_39.SetParent(g);
    }
    /// <summary>
    /// Forwards Awake to the four pillar nodes, then subscribes to each node's Out event. OnDestroy
    /// removes the same handlers, and removal works because delegates with the same target and
    /// method compare equal.
    /// </summary>
    public void Awake()
    {
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.Awake();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.Awake();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.Awake();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.Awake();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.Out += new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_0);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.Out += new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_4);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.Out += new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_7);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.Out += new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_11);
    }
    /// <summary>
    /// Only the pillar nodes get Start here. The delay, effect, sound, compare and log nodes are
    /// driven only through their In, Stop and DrivenDelay calls.
    /// </summary>
    public void Start()
    {
        this.SyncUnityHooks();
        this.m_RegisteredForEvents = true;
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.Start();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.Start();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.Start();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.Start();
    }
    public void OnEnable()
    {
        this.RegisterForUnityHooks();
        m_RegisteredForEvents = true;
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.OnEnable();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.OnEnable();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.OnEnable();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.OnEnable();
    }
    /// <summary>
    /// Pillar nodes are disabled before the local listeners are unregistered, which is the reverse
    /// of the order used in OnEnable.
    /// </summary>
    public void OnDisable()
    {
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.OnDisable();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.OnDisable();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.OnDisable();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.OnDisable();
        this.UnregisterEventListeners();
        m_RegisteredForEvents = false;
    }
    /// <summary>
    /// Pillar nodes update first, then each active delay is polled in the order 13, 31, 36. A delay
    /// that finishes here runs its whole downstream chain inside this call. For example, when the
    /// charge delay ends, Relay_In_31 sets the 31 flag, so the new 2-second timer is polled again
    /// later in this same Update.
    /// </summary>
    public void Update()
    {
        this.SyncEventListeners();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.Update();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.Update();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.Update();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.Update();
        {
            if (logic_uScript_DelayFixed_DrivenDelay_13)
            {
                this.Relay_DrivenDelay_13();
            }
            if (logic_uScript_DelayFixed_DrivenDelay_31)
            {
                this.Relay_DrivenDelay_31();
            }
            if (logic_uScript_DelayFixed_DrivenDelay_36)
            {
                this.Relay_DrivenDelay_36();
            }
        }
    }
    public void OnDestroy()
    {
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.OnDestroy();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.OnDestroy();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.OnDestroy();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.OnDestroy();
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.Out -= new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_0);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.Out -= new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_4);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.Out -= new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_7);
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.Out -= new boss_020_CreateIcePillar.uScriptEventHandler(this.boss_020_CreateIcePillar_Out_11);
    }
    /// <summary>
    /// Every pillar Out event goes to a Relay_Out method with an empty body, so a pillar finishing
    /// starts no further step in this class.
    /// </summary>
    private void boss_020_CreateIcePillar_Out_0(object o, boss_020_CreateIcePillar.LogicEventArgs e)
    {
        Relay_Out_0();
    }
    private void boss_020_CreateIcePillar_Out_4(object o, boss_020_CreateIcePillar.LogicEventArgs e)
    {
        Relay_Out_4();
    }
    private void boss_020_CreateIcePillar_Out_7(object o, boss_020_CreateIcePillar.LogicEventArgs e)
    {
        Relay_Out_7();
    }
    private void boss_020_CreateIcePillar_Out_11(object o, boss_020_CreateIcePillar.LogicEventArgs e)
    {
        Relay_Out_11();
    }
    /// <summary>
    /// Arguments go into fields before Relay_In_14 runs, because delayed steps read the fields
    /// frames later instead of the parameters. Calling In again while a previous run is pending
    /// overwrites these fields, and the pending steps then use the new values.
    /// </summary>
    [FriendlyNameAttribute("In")]
    public void In([FriendlyNameAttribute("bossBase")] BossBase bossBase, [FriendlyNameAttribute("StartPos")] Vector3 StartPos, [FriendlyNameAttribute("ChargeTime")] float ChargeTime, [FriendlyNameAttribute("IsHard")] bool IsHard)
    {
        external_9 = bossBase;
        external_28 = StartPos;
        external_27 = ChargeTime;
        external_19 = IsHard;
        Relay_In_14();
    }
    private void Relay_Out_0()
    {
    }
    /// <summary>
    /// Each pillar receives the same boss, start point and wait time (ChargeTime). Only its fixed
    /// Direction differs.
    /// </summary>
    private void Relay_In_0()
    {
        logic_boss_020_CreateIcePillar_bossBase_0 = external_9;
        logic_boss_020_CreateIcePillar_StartPos_0 = external_28;
        logic_boss_020_CreateIcePillar_ChargeWaitTime_0 = external_27;
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_0.In(logic_boss_020_CreateIcePillar_bossBase_0, logic_boss_020_CreateIcePillar_StartPos_0, logic_boss_020_CreateIcePillar_Direction_0, logic_boss_020_CreateIcePillar_ChargeWaitTime_0);
    }
    private void Relay_Connection_1()
    {
    }
    private void Relay_Out_4()
    {
    }
    private void Relay_In_4()
    {
        logic_boss_020_CreateIcePillar_bossBase_4 = external_9;
        logic_boss_020_CreateIcePillar_StartPos_4 = external_28;
        logic_boss_020_CreateIcePillar_ChargeWaitTime_4 = external_27;
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_4.In(logic_boss_020_CreateIcePillar_bossBase_4, logic_boss_020_CreateIcePillar_StartPos_4, logic_boss_020_CreateIcePillar_Direction_4, logic_boss_020_CreateIcePillar_ChargeWaitTime_4);
    }
    private void Relay_Out_7()
    {
    }
    private void Relay_In_7()
    {
        logic_boss_020_CreateIcePillar_bossBase_7 = external_9;
        logic_boss_020_CreateIcePillar_StartPos_7 = external_28;
        logic_boss_020_CreateIcePillar_ChargeWaitTime_7 = external_27;
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_7.In(logic_boss_020_CreateIcePillar_bossBase_7, logic_boss_020_CreateIcePillar_StartPos_7, logic_boss_020_CreateIcePillar_Direction_7, logic_boss_020_CreateIcePillar_ChargeWaitTime_7);
    }
    private void Relay_Connection_9()
    {
    }
    private void Relay_Out_11()
    {
    }
    private void Relay_In_11()
    {
        logic_boss_020_CreateIcePillar_bossBase_11 = external_9;
        logic_boss_020_CreateIcePillar_StartPos_11 = external_28;
        logic_boss_020_CreateIcePillar_ChargeWaitTime_11 = external_27;
        logic_boss_020_CreateIcePillar_boss_020_CreateIcePillar_11.In(logic_boss_020_CreateIcePillar_bossBase_11, logic_boss_020_CreateIcePillar_StartPos_11, logic_boss_020_CreateIcePillar_Direction_11, logic_boss_020_CreateIcePillar_ChargeWaitTime_11);
    }
    /// <summary>
    /// Immediate and AfterDelay are read right after the node's In call. Immediate leads to the
    /// IsHard check and AfterDelay leads to destroying the charge effect. The two are tested
    /// independently, so both branches can run in one call.
    /// </summary>
    private void Relay_In_13()
    {
        logic_uScript_DelayFixed_Duration_13 = external_27;
        logic_uScript_DelayFixed_uScript_DelayFixed_13.In(logic_uScript_DelayFixed_Duration_13, logic_uScript_DelayFixed_SingleFrame_13, logic_uScript_DelayFixed_StopSignal_13);
        logic_uScript_DelayFixed_DrivenDelay_13 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_13.Immediate;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_13.AfterDelay;
        if (test_0)
        {
            Relay_In_21();
        }
        if (test_1)
        {
            Relay_In_18();
        }
    }
    /// <summary>
    /// Same fan-out as Relay_In_13, but it calls Stop with the same arguments and then follows
    /// whichever outputs the node reports.
    /// </summary>
    private void Relay_Stop_13()
    {
        logic_uScript_DelayFixed_Duration_13 = external_27;
        logic_uScript_DelayFixed_uScript_DelayFixed_13.Stop(logic_uScript_DelayFixed_Duration_13, logic_uScript_DelayFixed_SingleFrame_13, logic_uScript_DelayFixed_StopSignal_13);
        logic_uScript_DelayFixed_DrivenDelay_13 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_13.Immediate;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_13.AfterDelay;
        if (test_0)
        {
            Relay_In_21();
        }
        if (test_1)
        {
            Relay_In_18();
        }
    }
    /// <summary>
    /// Refreshes the duration field from the latest ChargeTime before polling. The flag takes
    /// DrivenDelay's return value, so outputs are followed only on calls where it returns true, and
    /// polling stops once it returns false.
    /// </summary>
    private void Relay_DrivenDelay_13()
    {
        logic_uScript_DelayFixed_Duration_13 = external_27;
        logic_uScript_DelayFixed_DrivenDelay_13 = logic_uScript_DelayFixed_uScript_DelayFixed_13.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_13)
        {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_13.Immediate)
            {
                Relay_In_21();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_13.AfterDelay)
            {
                Relay_In_18();
            }
        }
    }
    /// <summary>
    /// The effect body from the out parameter is stored before Out is checked, so local_17 is set
    /// even when Out is false. In that case no delay starts and nothing else in the attack runs.
    /// </summary>
    private void Relay_In_14()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_14 = external_9;
        logic_uScript_BossBaseCreateEffect_position_14 = external_28;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_14.In(logic_uScript_BossBaseCreateEffect_bossBase_14, logic_uScript_BossBaseCreateEffect_name_14, logic_uScript_BossBaseCreateEffect_position_14, out logic_uScript_BossBaseCreateEffect_effectBody_14);
        local_17_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_14;
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_14.Out)
        {
            Relay_In_13();
        }
    }
    /// <summary>
    /// Destroys the charge effect held in local_17. The breath effects spawn only if the destroy
    /// node reports Out.
    /// </summary>
    private void Relay_In_18()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_18 = local_17_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_18.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_18);
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_18.Out)
        {
            Relay_In_25();
        }
    }
    private void Relay_Connection_19()
    {
    }
    /// <summary>
    /// Example: when IsHard is true, pillars 0, 4, 7 and 11 start in that order, then the log step
    /// runs and starts the 5-second timer. When IsHard is false nothing happens, because the False
    /// output is not followed.
    /// </summary>
    private void Relay_In_21()
    {
        logic_uScriptCon_CompareBool_Bool_21 = external_19;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21.In(logic_uScriptCon_CompareBool_Bool_21);
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_21.True)
        {
            Relay_In_0();
            Relay_In_4();
            Relay_In_7();
            Relay_In_11();
            Relay_In_39();
        }
    }
    /// <summary>
    /// The chain runs 25 → 26 → 30, and each step runs only if the previous one reports Out. If
    /// either spawn does not report Out, neither the sound nor the 2-second timer starts, so
    /// local_32 may hold an effect that no step destroys.
    /// </summary>
    private void Relay_In_25()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_25 = external_9;
        logic_uScript_BossBaseCreateEffect_position_25 = external_28;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_25.In(logic_uScript_BossBaseCreateEffect_bossBase_25, logic_uScript_BossBaseCreateEffect_name_25, logic_uScript_BossBaseCreateEffect_position_25, out logic_uScript_BossBaseCreateEffect_effectBody_25);
        local_32_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_25;
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_25.Out)
        {
            Relay_In_26();
        }
    }
    private void Relay_In_26()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_26 = external_9;
        logic_uScript_BossBaseCreateEffect_position_26 = external_28;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_26.In(logic_uScript_BossBaseCreateEffect_bossBase_26, logic_uScript_BossBaseCreateEffect_name_26, logic_uScript_BossBaseCreateEffect_position_26, out logic_uScript_BossBaseCreateEffect_effectBody_26);
        local_33_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_26;
        if (logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_26.Out)
        {
            Relay_In_30();
        }
    }
    private void Relay_Connection_27()
    {
    }
    private void Relay_Connection_28()
    {
    }
    /// <summary>
    /// Plays the sound by name. Only the Immediate output is followed, and it starts the 2-second
    /// timer.
    /// </summary>
    private void Relay_In_30()
    {
        logic_uScript_PlaySound_uScript_PlaySound_30.In(logic_uScript_PlaySound_name_30);
        if (logic_uScript_PlaySound_uScript_PlaySound_30.Immediate)
        {
            Relay_In_31();
        }
    }
    /// <summary>
    /// AfterDelay and Stopped each call both destroy steps, so the two effects are removed whether
    /// the timer runs out or is stopped by a stop signal. If the node reports both outputs in one
    /// call, the destroy pair runs twice.
    /// </summary>
    private void Relay_In_31()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_31.In(logic_uScript_DelayFixed_Duration_31, logic_uScript_DelayFixed_SingleFrame_31, logic_uScript_DelayFixed_StopSignal_31);
        logic_uScript_DelayFixed_DrivenDelay_31 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_31.AfterDelay;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_31.Stopped;
        if (test_0)
        {
            Relay_In_34();
            Relay_In_35();
        }
        if (test_1)
        {
            Relay_In_34();
            Relay_In_35();
        }
    }
    /// <summary>
    /// Same outputs as Relay_In_31 after calling Stop, so stopping this timer also destroys both
    /// breath effects.
    /// </summary>
    private void Relay_Stop_31()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_31.Stop(logic_uScript_DelayFixed_Duration_31, logic_uScript_DelayFixed_SingleFrame_31, logic_uScript_DelayFixed_StopSignal_31);
        logic_uScript_DelayFixed_DrivenDelay_31 = true;
        bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_31.AfterDelay;
        bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_31.Stopped;
        if (test_0)
        {
            Relay_In_34();
            Relay_In_35();
        }
        if (test_1)
        {
            Relay_In_34();
            Relay_In_35();
        }
    }
    /// <summary>
    /// Worked timing: with ChargeTime 3, the charge delay ends about 3 after In. This timer then
    /// starts, and the two breath effects are destroyed about 2 later, roughly 5 after In.
    /// </summary>
    private void Relay_DrivenDelay_31()
    {
        logic_uScript_DelayFixed_DrivenDelay_31 = logic_uScript_DelayFixed_uScript_DelayFixed_31.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_31)
        {
            if (logic_uScript_DelayFixed_uScript_DelayFixed_31.AfterDelay)
            {
                Relay_In_34();
                Relay_In_35();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_31.Stopped)
            {
                Relay_In_34();
                Relay_In_35();
            }
        }
    }
    /// <summary>
    /// Destroys the effect created by Relay_In_25. No output is checked, so this is an end point of
    /// the chain.
    /// </summary>
    private void Relay_In_34()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_34 = local_32_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_34.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_34);
    }
    /// <summary>
    /// Destroys the effect created by Relay_In_26. Like Relay_In_34, it ends the chain.
    /// </summary>
    private void Relay_In_35()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_35 = local_33_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_35.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_35);
    }
    /// <summary>
    /// Only AfterDelay is followed and Stopped is ignored, so a stop signal ends this timer without
    /// destroying the pillars.
    /// </summary>
    private void Relay_In_36()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_36.In(logic_uScript_DelayFixed_Duration_36, logic_uScript_DelayFixed_SingleFrame_36, logic_uScript_DelayFixed_StopSignal_36);
        logic_uScript_DelayFixed_DrivenDelay_36 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_36.AfterDelay)
        {
            Relay_In_37();
        }
    }
    /// <summary>
    /// Calls Stop on the same node. Pillars are still destroyed only if the node reports
    /// AfterDelay.
    /// </summary>
    private void Relay_Stop_36()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_36.Stop(logic_uScript_DelayFixed_Duration_36, logic_uScript_DelayFixed_SingleFrame_36, logic_uScript_DelayFixed_StopSignal_36);
        logic_uScript_DelayFixed_DrivenDelay_36 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_36.AfterDelay)
        {
            Relay_In_37();
        }
    }
    /// <summary>
    /// Both conditions must hold: the node must still report an active poll and AfterDelay must be
    /// set in the same call before the pillar cleanup runs.
    /// </summary>
    private void Relay_DrivenDelay_36()
    {
        logic_uScript_DelayFixed_DrivenDelay_36 = logic_uScript_DelayFixed_uScript_DelayFixed_36.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_36 && logic_uScript_DelayFixed_uScript_DelayFixed_36.AfterDelay)
        {
            Relay_In_37();
        }
    }
    /// <summary>
    /// Destroys all ice pillars through the boss from the most recent In call, not necessarily the
    /// boss whose pillars started this timer.
    /// </summary>
    private void Relay_In_37()
    {
        logic_uScript_BossBase020DestroyAllIcePillar_bossBase_37 = external_9;
        logic_uScript_BossBase020DestroyAllIcePillar_uScript_BossBase020DestroyAllIcePillar_37.In(logic_uScript_BossBase020DestroyAllIcePillar_bossBase_37);
    }
    /// <summary>
    /// The log step sits between the pillar starts and the cleanup timer. If its Out is false, the
    /// 5-second timer never starts and the pillars are not removed by this class.
    /// </summary>
    private void Relay_In_39()
    {
        logic_uScriptAct_Log_uScriptAct_Log_39.In(logic_uScriptAct_Log_Prefix_39, logic_uScriptAct_Log_Target_39, logic_uScriptAct_Log_Postfix_39);
        if (logic_uScriptAct_Log_uScriptAct_Log_39.Out)
        {
            Relay_In_36();
        }
    }
    /// <summary>
    /// Event-argument type with no data of its own.
    /// </summary>
    public class LogicEventArgs : System.EventArgs
    {
        public LogicEventArgs()
        {
        }
    }
    /// <summary>
    /// Handler signature that pairs a sender with this class's LogicEventArgs.
    /// </summary>
    public delegate void uScriptEventHandler(object sender, boss_020_CreateIcePillar_Breath.LogicEventArgs args);
}
