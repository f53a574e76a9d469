/*
 * Forwards events from Mecanim state changes, boss damage, signals, GUI, host changes, manual
 * switches and nested graphs into the matching Relay methods of boss_010_logic, and runs the
 * graph's per-tick and teardown work. Each handler ignores its sender. It copies any payload it
 * needs (state hash, target name or signal) into a member field, then calls one Relay method, so
 * the relay reads that payload from shared state rather than from an argument. Update calls
 * SyncEventListeners, then ticks each nested graph instance, then runs the relay of each driven
 * node whose boolean flag is set. OnDestroy passes teardown to the same nested instances and then
 * detaches this object's handlers from switch, button and nested-graph events.
 */
using System;
using UnityEngine;
public partial class boss_010_logic: uScriptLogic
{
    /// <summary>
    /// Handles entry into a Mecanim state. Relay_OnEnterHandler_0 takes no arguments, so the
    /// entered state's hash reaches it only through event_UnityEngine_GameObject_StateHash_0.
    /// </summary>
    void Instance_OnEnterHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
    {
        // Stored before the relay call. With the two lines swapped, the relay and anything it
        // triggers would read the hash left by the previous enter or leave event.
        event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
        Relay_OnEnterHandler_0();
    }
    /// <summary>
    /// Writes the same hash field as the enter handler. After a leave event the field holds the
    /// hash of the state being left, and only the relay that runs next shows whether the value came
    /// from an enter or a leave.
    /// </summary>
    void Instance_OnLeaveHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
    {
        event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
        Relay_OnLeaveHandler_0();
    }
    /// <summary>
    /// The seven handlers with suffix 2 carry no payload. Each turns one lifecycle event
    /// (initialize, first contact, start, update, dead, end, action in episode) into its Relay
    /// call. The relays therefore run in whatever order the source raises these events, and no
    /// state is written here.
    /// </summary>
    void Instance_OnInitializeHandler_2(object o, System.EventArgs e)
    {
        Relay_OnInitializeHandler_2();
    }
    void Instance_OnFirstContactHandler_2(object o, System.EventArgs e)
    {
        Relay_OnFirstContactHandler_2();
    }
    void Instance_OnStartHandler_2(object o, System.EventArgs e)
    {
        Relay_OnStartHandler_2();
    }
    /// <summary>
    /// Fires on every update event from the source, so Relay_OnUpdateHandler_2 runs as often as
    /// that event is raised. This is separate from this class's own Update method below.
    /// </summary>
    void Instance_OnUpdateHandler_2(object o, System.EventArgs e)
    {
        Relay_OnUpdateHandler_2();
    }
    void Instance_OnDeadHandler_2(object o, System.EventArgs e)
    {
        Relay_OnDeadHandler_2();
    }
    void Instance_OnEndHandler_2(object o, System.EventArgs e)
    {
        Relay_OnEndHandler_2();
    }
    void Instance_OnActionInEpisodeHandler_2(object o, System.EventArgs e)
    {
        Relay_OnActionInEpisodeHandler_2();
    }
    /// <summary>
    /// Break, down and reaction share one targetName field. The value left there comes from
    /// whichever of the three handlers ran last. For example, a break on one target followed by a
    /// reaction on another leaves the second target's name for both relays' later readers.
    /// </summary>
    void Instance_OnBreakHandler_21(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
    {
        // Copied first so Relay_OnBreakHandler_21 sees this event's target, not the one from the
        // preceding damage event.
        event_UnityEngine_GameObject_targetName_21 = e.targetName;
        Relay_OnBreakHandler_21();
    }
    void Instance_OnDownHandler_21(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
    {
        event_UnityEngine_GameObject_targetName_21 = e.targetName;
        Relay_OnDownHandler_21();
    }
    void Instance_OnReactionHandler_21(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
    {
        event_UnityEngine_GameObject_targetName_21 = e.targetName;
        Relay_OnReactionHandler_21();
    }
    /// <summary>
    /// Receives a named signal and hands it to the graph through
    /// event_UnityEngine_GameObject_Signal_229. These handlers never clear the field, so it keeps
    /// the last signal until the next one overwrites it.
    /// </summary>
    void Instance_OnReceiveSignal_229(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
    {
        event_UnityEngine_GameObject_Signal_229 = e.Signal;
        Relay_OnReceiveSignal_229();
    }
    /// <summary>
    /// GUI event with no payload. It relays straight away, so any work Relay_onGUIHandler_580 does
    /// happens once per GUI event the source raises.
    /// </summary>
    void Instance_onGUIHandler_580(object o, System.EventArgs e)
    {
        Relay_onGUIHandler_580();
    }
    /// <summary>
    /// Relays the host-change event. No flag or field is set here, so nothing in this class records
    /// that the event happened except what the relay itself does.
    /// </summary>
    void Instance_OnBecameHostHandler_858(object o, System.EventArgs e)
    {
        Relay_OnBecameHostHandler_858();
    }
    /// <summary>
    /// The six outputs of switch node 95 each map to a separate relay, with Output n going to
    /// Relay_Outputn_95. Which output fires is decided inside the switch node, and these handlers
    /// add no condition of their own.
    /// </summary>
    void uScriptCon_ManualSwitch_Output1_95(object o, System.EventArgs e)
    {
        Relay_Output1_95();
    }
    void uScriptCon_ManualSwitch_Output2_95(object o, System.EventArgs e)
    {
        Relay_Output2_95();
    }
    void uScriptCon_ManualSwitch_Output3_95(object o, System.EventArgs e)
    {
        Relay_Output3_95();
    }
    void uScriptCon_ManualSwitch_Output4_95(object o, System.EventArgs e)
    {
        Relay_Output4_95();
    }
    void uScriptCon_ManualSwitch_Output5_95(object o, System.EventArgs e)
    {
        Relay_Output5_95();
    }
    void uScriptCon_ManualSwitch_Output6_95(object o, System.EventArgs e)
    {
        Relay_Output6_95();
    }
    /// <summary>
    /// Same six-way mapping for switch node 113. Renumbering an output means renaming both the
    /// handler and its relay, and updating the matching removal in OnDestroy.
    /// </summary>
    void uScriptCon_ManualSwitch_Output1_113(object o, System.EventArgs e)
    {
        Relay_Output1_113();
    }
    void uScriptCon_ManualSwitch_Output2_113(object o, System.EventArgs e)
    {
        Relay_Output2_113();
    }
    void uScriptCon_ManualSwitch_Output3_113(object o, System.EventArgs e)
    {
        Relay_Output3_113();
    }
    void uScriptCon_ManualSwitch_Output4_113(object o, System.EventArgs e)
    {
        Relay_Output4_113();
    }
    void uScriptCon_ManualSwitch_Output5_113(object o, System.EventArgs e)
    {
        Relay_Output5_113();
    }
    void uScriptCon_ManualSwitch_Output6_113(object o, System.EventArgs e)
    {
        Relay_Output6_113();
    }
    /// <summary>
    /// Same mapping for switch node 226. Its six handlers are removed at the end of the switch
    /// block in OnDestroy.
    /// </summary>
    void uScriptCon_ManualSwitch_Output1_226(object o, System.EventArgs e)
    {
        Relay_Output1_226();
    }
    void uScriptCon_ManualSwitch_Output2_226(object o, System.EventArgs e)
    {
        Relay_Output2_226();
    }
    void uScriptCon_ManualSwitch_Output3_226(object o, System.EventArgs e)
    {
        Relay_Output3_226();
    }
    void uScriptCon_ManualSwitch_Output4_226(object o, System.EventArgs e)
    {
        Relay_Output4_226();
    }
    void uScriptCon_ManualSwitch_Output5_226(object o, System.EventArgs e)
    {
        Relay_Output5_226();
    }
    void uScriptCon_ManualSwitch_Output6_226(object o, System.EventArgs e)
    {
        Relay_Output6_226();
    }
    /// <summary>
    /// Button node 582 forwards the clicked, down and held events to separate relays, so one press
    /// can drive several relays in the order the button raises them.
    /// </summary>
    void uScriptAct_GUILayoutButton_OnButtonClicked_582(object o, System.EventArgs e)
    {
        Relay_OnButtonClicked_582();
    }
    void uScriptAct_GUILayoutButton_OnButtonDown_582(object o, System.EventArgs e)
    {
        Relay_OnButtonDown_582();
    }
    void uScriptAct_GUILayoutButton_OnButtonHeld_582(object o, System.EventArgs e)
    {
        Relay_OnButtonHeld_582();
    }
    /// <summary>
    /// Per-tick entry point with three fixed stages: listener sync, nested instance updates, then
    /// driven relays. Because the driven checks come last, a driven relay in this call already sees
    /// any state that the nested updates changed during the same call.
    /// </summary>
    public void Update()
    {
        // Runs first, so whatever it changes is in place before any nested instance updates or
        // driven relay runs in this tick.
        SyncEventListeners();
        
        
        
        // Nested graph instances are ticked one after another in this fixed order. If one of these
        // calls raises Finished or Out, the subscribed handler runs inside that call, before the
        // next instance is updated.
        logic_boss_010_first_contact_boss_010_first_contact_607.Update();
        logic_boss_010_level_param_boss_010_level_param_609.Update();
        
        
        // The three posture instances (932, 936, 964) are ticked independently. Each one's Out
        // event is wired to its own handler.
        logic_GetBossNodePosture_GetBossNodePosture_932.Update();
        logic_GetBossNodePosture_GetBossNodePosture_936.Update();
        
        logic_GetBossNodePosture_GetBossNodePosture_964.Update();
        // Sixteen bullet-bomb instances each get their own Update. A new instance must be added
        // both here and in OnDestroy, or it will not be ticked or torn down along with the rest.
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.Update();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.Update();
        
        
        // Each boolean marks a node that needs driving every tick. While a flag stays true its
        // relay runs once per Update call, and while it is false that relay is skipped. The checks
        // run in ascending node number, so when several flags are set in one tick their relays
        // fire in that order.
        if (logic_uScript_DelayFixed_DrivenDelay_143) 
        { Relay_DrivenDelay_143(); }
        if (logic_uScript_DelayFixed_DrivenDelay_268) 
        { Relay_DrivenDelay_268(); }
        if (logic_uScript_DelayFixed_DrivenDelay_287) 
        { Relay_DrivenDelay_287(); }
        if (logic_uScript_DelayFixed_DrivenDelay_293) 
        { Relay_DrivenDelay_293(); }
        // DelayFixedFrame flags (306 here, and later 444, 448, 673 and others) are driven in the
        // same pass as the DelayFixed ones and share the same ascending-order rule.
        if (logic_uScript_DelayFixedFrame_DrivenDelay_306) 
        { Relay_DrivenDelay_306(); }
        if (logic_uScript_DelayFixed_DrivenDelay_329) 
        { Relay_DrivenDelay_329(); }
        if (logic_uScript_DelayFixed_DrivenDelay_337) 
        { Relay_DrivenDelay_337(); }
        if (logic_uScript_DelayFixed_DrivenDelay_368) 
        { Relay_DrivenDelay_368(); }
        if (logic_uScript_DelayFixed_DrivenDelay_369) 
        { Relay_DrivenDelay_369(); }
        if (logic_uScript_DelayFixed_DrivenDelay_374) 
        { Relay_DrivenDelay_374(); }
        if (logic_uScript_DelayFixed_DrivenDelay_375) 
        { Relay_DrivenDelay_375(); }
        if (logic_uScript_DelayFixed_DrivenDelay_381) 
        { Relay_DrivenDelay_381(); }
        if (logic_uScript_DelayFixed_DrivenDelay_389) 
        { Relay_DrivenDelay_389(); }
        // BossBaseMoveTo nodes 397, 404, 408 and, further down, 522 use the Driven flag and
        // Relay_Driven naming instead of DrivenDelay. They are still checked on every tick like
        // the delays.
        if (logic_uScript_BossBaseMoveTo_Driven_397) 
        { Relay_Driven_397(); }
        if (logic_uScript_BossBaseMoveTo_Driven_404) 
        { Relay_Driven_404(); }
        if (logic_uScript_BossBaseMoveTo_Driven_408) 
        { Relay_Driven_408(); }
        if (logic_uScript_DelayFixed_DrivenDelay_438) 
        { Relay_DrivenDelay_438(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_444) 
        { Relay_DrivenDelay_444(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_448) 
        { Relay_DrivenDelay_448(); }
        if (logic_uScript_DelayFixed_DrivenDelay_455) 
        { Relay_DrivenDelay_455(); }
        if (logic_uScript_DelayFixed_DrivenDelay_459) 
        { Relay_DrivenDelay_459(); }
        if (logic_uScript_DelayFixed_DrivenDelay_482) 
        { Relay_DrivenDelay_482(); }
        // The BossBaseRotateByDirectionTo nodes (492, 668, 670, 786, 797, 840) are interleaved
        // with the delays by node number, not grouped by kind. Their position in this sequence
        // sets when they run relative to a delay set in the same tick.
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_492) 
        { Relay_Driven_492(); }
        if (logic_uScript_DelayFixed_DrivenDelay_509) 
        { Relay_DrivenDelay_509(); }
        if (logic_uScript_BossBaseMoveTo_Driven_522) 
        { Relay_Driven_522(); }
        if (logic_uScript_DelayFixed_DrivenDelay_576) 
        { Relay_DrivenDelay_576(); }
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_668) 
        { Relay_Driven_668(); }
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_670) 
        { Relay_Driven_670(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_673) 
        { Relay_DrivenDelay_673(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_689) 
        { Relay_DrivenDelay_689(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_705) 
        { Relay_DrivenDelay_705(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_717) 
        { Relay_DrivenDelay_717(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_728) 
        { Relay_DrivenDelay_728(); }
        if (logic_uScript_DelayFixed_DrivenDelay_757) 
        { Relay_DrivenDelay_757(); }
        if (logic_uScript_DelayFixed_DrivenDelay_763) 
        { Relay_DrivenDelay_763(); }
        if (logic_uScript_DelayFixed_DrivenDelay_768) 
        { Relay_DrivenDelay_768(); }
        if (logic_uScript_DelayFixed_DrivenDelay_771) 
        { Relay_DrivenDelay_771(); }
        if (logic_uScript_DelayFixed_DrivenDelay_774) 
        { Relay_DrivenDelay_774(); }
        if (logic_uScript_DelayFixed_DrivenDelay_777) 
        { Relay_DrivenDelay_777(); }
        if (logic_uScript_DelayFixed_DrivenDelay_780) 
        { Relay_DrivenDelay_780(); }
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_786) 
        { Relay_Driven_786(); }
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_797) 
        { Relay_Driven_797(); }
        // Frame delays 804 to 808 are checked one by one. If all five flags are set, five separate
        // relays run in this single Update call.
        if (logic_uScript_DelayFixedFrame_DrivenDelay_804) 
        { Relay_DrivenDelay_804(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_805) 
        { Relay_DrivenDelay_805(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_806) 
        { Relay_DrivenDelay_806(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_807) 
        { Relay_DrivenDelay_807(); }
        if (logic_uScript_DelayFixedFrame_DrivenDelay_808) 
        { Relay_DrivenDelay_808(); }
        if (logic_uScript_BossBaseRotateByDirectionTo_Driven_840) 
        { Relay_Driven_840(); }
        // Last check of the tick. The flags are read one at a time, in order. If an earlier relay
        // in this call sets a later flag such as this one, its relay runs in this same tick. A
        // flag set for a node that was already checked waits until the next Update.
        if (logic_uScript_DelayFixed_DrivenDelay_903) 
        { Relay_DrivenDelay_903(); }
        
        
        
        
        
        
        
        
    }
    /// <summary>
    /// Teardown in two stages: nested instances first, then handler removal. Each removal builds a
    /// new delegate from the same method on this instance. C# delegate equality compares target and
    /// method, so that delegate matches the one that was subscribed.
    /// </summary>
    public void OnDestroy()
    {
        
        // Covers the same nested instances that Update ticks, in the same order. An instance
        // missing from this list is not given its OnDestroy by this graph.
        logic_boss_010_first_contact_boss_010_first_contact_607.OnDestroy();
        logic_boss_010_level_param_boss_010_level_param_609.OnDestroy();
        
        
        logic_GetBossNodePosture_GetBossNodePosture_932.OnDestroy();
        logic_GetBossNodePosture_GetBossNodePosture_936.OnDestroy();
        
        logic_GetBossNodePosture_GetBossNodePosture_964.OnDestroy();
        // All sixteen bomb instances are torn down individually. None of them shares teardown with
        // another, so each needs its own line here.
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.OnDestroy();
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.OnDestroy();
        
        
        // Removes the six output handlers of switch 95. With the default event accessors, removing
        // a handler that is not in the invocation list leaves the event unchanged instead of
        // throwing.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_95);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_95);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_95);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_95);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_95);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_95);
        // Removal for switch 113 mirrors its six handlers. Output n is paired with
        // uScriptCon_ManualSwitch_Outputn_113.
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_113);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_113);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_113);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_113);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_113);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_113);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_226);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_226);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_226);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_226);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_226);
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_226);
        // Each of the eight button nodes (582, 586, 589, 592, 595, 598, 601, 604) loses four
        // handlers: clicked, down, held and up. That makes thirty-two removals in this block.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_582);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_582);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_582);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_582);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_586);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_586);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_586);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_586);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_589);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_589);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_589);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_589);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_592);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_592);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_592);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_592);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_595);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_595);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_595);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_595);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_598);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_598);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_598);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_598);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_601);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_601);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_601);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_601);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_604);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_604);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_604);
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_604);
        // The first-contact graph signals completion through Finished, while every other nested
        // graph uses Out. The delegate type comes from each graph's own class, so the handler must
        // match that class's uScriptEventHandler.
        logic_boss_010_first_contact_boss_010_first_contact_607.Finished -= new boss_010_first_contact.uScriptEventHandler(boss_010_first_contact_Finished_607);
        logic_boss_010_level_param_boss_010_level_param_609.Out -= new boss_010_level_param.uScriptEventHandler(boss_010_level_param_Out_609);
        // Posture instances are detached one by one, each from its own Out handler, mirroring the
        // three Update calls.
        logic_GetBossNodePosture_GetBossNodePosture_932.Out -= new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_932);
        logic_GetBossNodePosture_GetBossNodePosture_936.Out -= new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_936);
        logic_GetBossNodePosture_GetBossNodePosture_964.Out -= new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_964);
        // Bomb instance handlers are removed per instance. Each of the sixteen pairs its instance
        // number with a handler of the same suffix.
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_997);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_998);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1002);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1006);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1011);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1015);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1020);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1024);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1029);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1031);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1033);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1040);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1045);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1047);
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1049);
        // Final removal. Once OnDestroy returns, Out events from the nested instances removed
        // above no longer reach this object. The payload fields written by the handlers keep their
        // last values.
        logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.Out -= new boss_010_CreateBullet_Bomb.uScriptEventHandler(boss_010_CreateBullet_Bomb_Out_1056);
    }
}
