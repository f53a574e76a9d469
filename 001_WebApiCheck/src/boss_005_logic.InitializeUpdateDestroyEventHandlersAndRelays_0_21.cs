/*
 * Drives a boss graph from Unity's lifecycle calls and turns incoming events into chains of Relay_
 * calls. Awake and OnDestroy attach and detach handlers on four manual switches and three child
 * graphs, and Update ticks the children before running every delay or movement step whose Driven
 * flag is set. Event handlers store any event data in a field and call one relay; a relay runs one
 * node, reads its output flags and calls the relays that follow, all synchronously. Relays share
 * state only through fields such as local_statehash, the attack counters and the level timings.
 */
using System;
using UnityEngine;

public partial class boss_005_logic : uScriptLogic
{
   /// <summary>
   /// Each handler added here is removed in OnDestroy. Any new subscription needs a matching
   /// removal there, or the sub-graph keeps a reference to this object after it is destroyed.
   /// </summary>
   public void Awake ()
   {
      // The child graphs receive Awake before their events are hooked. The handlers then exist
      // before Start or any Update can raise Finished or Out.
      this.logic_boss_005_first_contact_boss_005_first_contact_548.Awake();
      this.logic_boss_005_level_param_boss_005_level_param_577.Awake();
      this.logic_boss_005_feather_boss_005_feather_713.Awake();
      // All six outputs of switch 9 are hooked even though Relay_Output4_9 to Relay_Output6_9 are
      // empty, and OnDestroy removes the same six. If one of those relays is given a body, no new
      // subscription is needed.
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_9);
      // Switches 125, 601 and 635 are wired the same way, with one handler per output. Each
      // handler only calls the relay that has the same output number and switch suffix.
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_125);
      // The first-contact child reports its end through Finished, which resumes this graph at
      // Relay_Finished_548 after the chain that Relay__Start_548 began.
      this.logic_boss_005_first_contact_boss_005_first_contact_548.Finished += new boss_005_first_contact.uScriptEventHandler(boss_005_first_contact_Finished_548);
      // The level-param child raises Out only when a handler is attached, so the timings reach
      // this graph only after this line has run. An In call on that child before Awake would
      // deliver nothing here.
      this.logic_boss_005_level_param_boss_005_level_param_577.Out += new boss_005_level_param.uScriptEventHandler(boss_005_level_param_Out_577);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_635);
      this.logic_boss_005_feather_boss_005_feather_713.Finished += new boss_005_feather.uScriptEventHandler(boss_005_feather_Finished_713);
   }
   
   /// <summary>
   /// SyncUnityHooks runs before the child graphs start, so this graph's hooks are in place before
   /// a child can raise events in its own Start.
   /// </summary>
   public void Start ()
   {
      this.SyncUnityHooks();
      // Start and OnEnable set this flag and OnDisable clears it, so it is true whenever the hooks
      // were last set up rather than removed.
      this.m_RegisteredForEvents = true;
      this.logic_boss_005_first_contact_boss_005_first_contact_548.Start();
      this.logic_boss_005_level_param_boss_005_level_param_577.Start();
      this.logic_boss_005_feather_boss_005_feather_713.Start();
   }
   
   /// <summary>
   /// The hooks are registered again on every enable, because OnDisable always removes them.
   /// </summary>
   public void OnEnable ()
   {
      this.RegisterForUnityHooks();
      this.m_RegisteredForEvents = true;
      this.logic_boss_005_first_contact_boss_005_first_contact_548.OnEnable();
      this.logic_boss_005_level_param_boss_005_level_param_577.OnEnable();
      this.logic_boss_005_feather_boss_005_feather_713.OnEnable();
   }
   
   /// <summary>
   /// The child graphs are disabled first, and only then are this graph's listeners removed and the
   /// registration flag cleared.
   /// </summary>
   public void OnDisable ()
   {
      // The children are disabled while this graph's listeners are still attached, so an event
      // that a child raises in its own OnDisable still reaches these relays.
      this.logic_boss_005_first_contact_boss_005_first_contact_548.OnDisable();
      this.logic_boss_005_level_param_boss_005_level_param_577.OnDisable();
      this.logic_boss_005_feather_boss_005_feather_713.OnDisable();
      this.UnregisterEventListeners();
      this.m_RegisteredForEvents = false;
   }
   
   /// <summary>
   /// SyncEventListeners runs before any driven step, so hook changes made since the last frame
   /// apply before the steps below fire.
   /// </summary>
   public void Update ()
   {
      this.SyncEventListeners();
      // The children tick before the Driven checks below. Any chain started by a child's event in
      // this frame therefore runs before this frame's delays and movements advance.
      this.logic_boss_005_first_contact_boss_005_first_contact_548.Update();
      this.logic_boss_005_level_param_boss_005_level_param_577.Update();
      this.logic_boss_005_feather_boss_005_feather_713.Update();
      // Each Driven flag marks a timed or movement step that is still running, and its relay keeps
      // it going one frame at a time. The checks run in a fixed order, so if two steps finish in
      // the same frame, the one listed earlier fires its outputs first.
      if ( this.logic_uScript_DelayFixed_DrivenDelay_67 == true )
      {
         // A relay can start other driven steps by setting their flags. A flag checked below the
         // current one is picked up in this same pass, while one checked above must wait for the
         // next Update. For example, if the chain from DrivenDelay_83 set the DrivenDelay_67 flag,
         // that delay would first advance one frame later.
         this.Relay_DrivenDelay_67();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_70 == true )
      {
         this.Relay_DrivenDelay_70();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_83 == true )
      {
         this.Relay_DrivenDelay_83();
      }
      if ( this.logic_uScript_BossBaseRotateByDirectionTo_Driven_94 == true )
      {
         this.Relay_Driven_94();
      }
      if ( this.logic_uScript_BossBaseMoveTo_Driven_109 == true )
      {
         this.Relay_Driven_109();
      }
      if ( this.logic_uScript_BossBaseMoveTo_Driven_147 == true )
      {
         this.Relay_Driven_147();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_151 == true )
      {
         this.Relay_DrivenDelay_151();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_158 == true )
      {
         this.Relay_DrivenDelay_158();
      }
      if ( this.logic_uScript_BossBaseMoveBack_Driven_159 == true )
      {
         this.Relay_Driven_159();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_196 == true )
      {
         this.Relay_DrivenDelay_196();
      }
      if ( this.logic_uScript_BossBaseRotateTo_Driven_233 == true )
      {
         this.Relay_Driven_233();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_256 == true )
      {
         this.Relay_DrivenDelay_256();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_270 == true )
      {
         this.Relay_DrivenDelay_270();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_316 == true )
      {
         this.Relay_DrivenDelay_316();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_326 == true )
      {
         this.Relay_DrivenDelay_326();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_382 == true )
      {
         this.Relay_DrivenDelay_382();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_412 == true )
      {
         this.Relay_DrivenDelay_412();
      }
      if ( this.logic_uScript_BossBaseMoveDirection_Driven_416 == true )
      {
         this.Relay_Driven_416();
      }
      if ( this.logic_uScript_BossBaseMoveDirection_Driven_419 == true )
      {
         this.Relay_Driven_419();
      }
      if ( this.logic_uScript_BossBaseMoveBack_Driven_425 == true )
      {
         this.Relay_Driven_425();
      }
      if ( this.logic_uScript_BossBaseMoveForward_Driven_434 == true )
      {
         this.Relay_Driven_434();
      }
      if ( this.logic_uScript_BossBaseMoveTo_Driven_440 == true )
      {
         this.Relay_Driven_440();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_461 == true )
      {
         this.Relay_DrivenDelay_461();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_492 == true )
      {
         this.Relay_DrivenDelay_492();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_556 == true )
      {
         this.Relay_DrivenDelay_556();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_638 == true )
      {
         this.Relay_DrivenDelay_638();
      }
      if ( this.logic_uScript_DelayFixed_DrivenDelay_742 == true )
      {
         this.Relay_DrivenDelay_742();
      }
   }
   
   /// <summary>
   /// Removal with a fresh delegate still works, because delegates with the same target and method
   /// compare equal.
   /// </summary>
   public void OnDestroy ()
   {
      // The children are torn down while this graph's handlers are still attached, so an event
      // that a child raises during its own OnDestroy still reaches these relays.
      this.logic_boss_005_first_contact_boss_005_first_contact_548.OnDestroy();
      this.logic_boss_005_level_param_boss_005_level_param_577.OnDestroy();
      this.logic_boss_005_feather_boss_005_feather_713.OnDestroy();
      // The 27 removals follow the same order as the 27 subscriptions in Awake, switch by switch
      // and child by child. A handler added there but left out here stays attached to its switch
      // or child.
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_9);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_125);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_125);
      this.logic_boss_005_first_contact_boss_005_first_contact_548.Finished -= new boss_005_first_contact.uScriptEventHandler(boss_005_first_contact_Finished_548);
      this.logic_boss_005_level_param_boss_005_level_param_577.Out -= new boss_005_level_param.uScriptEventHandler(boss_005_level_param_Out_577);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_601);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_635);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_635);
      this.logic_boss_005_feather_boss_005_feather_713.Finished -= new boss_005_feather.uScriptEventHandler(boss_005_feather_Finished_713);
   }
   
   /// <summary>
   /// The state hash is stored in a field before relaying because the relay chain reads that field
   /// rather than taking the event argument.
   /// </summary>
   private void Instance_OnEnterHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      this.event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      this.Relay_OnEnterHandler_0();
   }
   
   private void Instance_OnLeaveHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      // Enter and leave write the same StateHash field, so the later of the two events decides the
      // hash that the following relay copies into local_statehash.
      this.event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      this.Relay_OnLeaveHandler_0();
   }
   
   /// <summary>
   /// The six lifecycle events carry plain EventArgs with no data, so these handlers store nothing
   /// and only forward. OnUpdate and OnEnd forward to relays with empty bodies.
   /// </summary>
   private void Instance_OnInitializeHandler_3(object o, System.EventArgs e)
   {
      this.Relay_OnInitializeHandler_3();
   }
   
   private void Instance_OnFirstContactHandler_3(object o, System.EventArgs e)
   {
      this.Relay_OnFirstContactHandler_3();
   }
   
   private void Instance_OnStartHandler_3(object o, System.EventArgs e)
   {
      this.Relay_OnStartHandler_3();
   }
   
   /// <summary>
   /// Because Relay_OnUpdateHandler_3 is empty, per-frame work for this graph comes only from
   /// Update and its Driven checks, not from this event.
   /// </summary>
   private void Instance_OnUpdateHandler_3(object o, System.EventArgs e)
   {
      this.Relay_OnUpdateHandler_3();
   }
   
   private void Instance_OnDeadHandler_3(object o, System.EventArgs e)
   {
      this.Relay_OnDeadHandler_3();
   }
   
   private void Instance_OnEndHandler_3(object o, System.EventArgs e)
   {
      this.Relay_OnEndHandler_3();
   }
   
   /// <summary>
   /// The signal is stored before the relay because the relay chain reads it from this field.
   /// </summary>
   private void Instance_OnReceiveSignal_39(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      this.event_UnityEngine_GameObject_Signal_39 = e.Signal;
      this.Relay_OnReceiveSignal_39();
   }
   
   /// <summary>
   /// Break and Down share one targetName field, so the most recent event decides the value the
   /// relays read.
   /// </summary>
   private void Instance_OnBreakHandler_464(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      this.event_UnityEngine_GameObject_targetName_464 = e.targetName;
      this.Relay_OnBreakHandler_464();
   }
   
   private void Instance_OnDownHandler_464(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      this.event_UnityEngine_GameObject_targetName_464 = e.targetName;
      this.Relay_OnDownHandler_464();
   }
   
   private void Instance_OnBecameHostHandler_778(object o, System.EventArgs e)
   {
      this.Relay_OnBecameHostHandler_778();
   }
   
   /// <summary>
   /// Switch-output handlers ignore both sender and args. Which output fired is told only by which
   /// handler was called.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_9(object o, System.EventArgs e)
   {
      this.Relay_Output1_9();
   }
   
   private void uScriptCon_ManualSwitch_Output2_9(object o, System.EventArgs e)
   {
      this.Relay_Output2_9();
   }
   
   private void uScriptCon_ManualSwitch_Output3_9(object o, System.EventArgs e)
   {
      this.Relay_Output3_9();
   }
   
   private void uScriptCon_ManualSwitch_Output4_9(object o, System.EventArgs e)
   {
      this.Relay_Output4_9();
   }
   
   private void uScriptCon_ManualSwitch_Output5_9(object o, System.EventArgs e)
   {
      this.Relay_Output5_9();
   }
   
   private void uScriptCon_ManualSwitch_Output6_9(object o, System.EventArgs e)
   {
      this.Relay_Output6_9();
   }
   
   private void uScriptCon_ManualSwitch_Output1_125(object o, System.EventArgs e)
   {
      this.Relay_Output1_125();
   }
   
   private void uScriptCon_ManualSwitch_Output2_125(object o, System.EventArgs e)
   {
      this.Relay_Output2_125();
   }
   
   private void uScriptCon_ManualSwitch_Output3_125(object o, System.EventArgs e)
   {
      this.Relay_Output3_125();
   }
   
   private void uScriptCon_ManualSwitch_Output4_125(object o, System.EventArgs e)
   {
      this.Relay_Output4_125();
   }
   
   private void uScriptCon_ManualSwitch_Output5_125(object o, System.EventArgs e)
   {
      this.Relay_Output5_125();
   }
   
   private void uScriptCon_ManualSwitch_Output6_125(object o, System.EventArgs e)
   {
      this.Relay_Output6_125();
   }
   
   private void boss_005_first_contact_Finished_548(object o, boss_005_first_contact.LogicEventArgs e)
   {
      this.Relay_Finished_548();
   }
   
   /// <summary>
   /// The difficulty timings are copied into the locals before Relay_Out_577 runs, so every step
   /// reached from that relay already sees the new values. Moving Relay_Out_577 above the copies
   /// would run those steps with the old timings.
   /// </summary>
   private void boss_005_level_param_Out_577(object o, boss_005_level_param.LogicEventArgs e)
   {
      // Values are stored in two steps: first into node output fields named after the child's
      // outputs, then into the local_ fields that the rest of the graph reads. The event carries
      // 18 values: 17 float timings and one int array.
      this.logic_boss_005_level_param_atk1_action_wait_577 = e.atk1_action_wait;
      this.logic_boss_005_level_param_atk1_loop_wait_577 = e.atk1_loop_wait;
      this.logic_boss_005_level_param_atk2_action_wait_577 = e.atk2_action_wait;
      this.logic_boss_005_level_param_atk2_add_action_loop_577 = e.atk2_add_action_loop;
      this.logic_boss_005_level_param_atk2_loop_wait_577 = e.atk2_loop_wait;
      this.logic_boss_005_level_param_atk3_action_wait_577 = e.atk3_action_wait;
      this.logic_boss_005_level_param_atk3_charge_wait_577 = e.atk3_charge_wait;
      this.logic_boss_005_level_param_atk3_loop_wait_577 = e.atk3_loop_wait;
      this.logic_boss_005_level_param_atk4_action_wait_577 = e.atk4_action_wait;
      this.logic_boss_005_level_param_atk4_loop_wait_577 = e.atk4_loop_wait;
      this.logic_boss_005_level_param_atk5_a_action_wait_577 = e.atk5_a_action_wait;
      this.logic_boss_005_level_param_atk5_a_loop_wait_577 = e.atk5_a_loop_wait;
      this.logic_boss_005_level_param_atk5_b_action_wait_577 = e.atk5_b_action_wait;
      this.logic_boss_005_level_param_atk5_b_loop_wait_577 = e.atk5_b_loop_wait;
      this.logic_boss_005_level_param_atk6_action_wait_577 = e.atk6_action_wait;
      this.logic_boss_005_level_param_atk6_loop_wait_577 = e.atk6_loop_wait;
      this.logic_boss_005_level_param_down_time_577 = e.down_time;
      this.logic_boss_005_level_param_feather_pattern_577 = e.feather_pattern;
      // The local names differ from the event names. For example, atk1_action_wait goes to
      // local_atk1_act_wait and atk5_a_action_wait goes to local_atk5a_act_wait, so a new timing
      // has to be added to both blocks and paired by hand.
      this.local_atk1_act_wait_System_Single = this.logic_boss_005_level_param_atk1_action_wait_577;
      this.local_atk1_loop_wait_System_Single = this.logic_boss_005_level_param_atk1_loop_wait_577;
      this.local_atk2_act_wait_System_Single = this.logic_boss_005_level_param_atk2_action_wait_577;
      this.local_atk2_add_action_loop_System_Single = this.logic_boss_005_level_param_atk2_add_action_loop_577;
      this.local_atk2_loop_wait_System_Single = this.logic_boss_005_level_param_atk2_loop_wait_577;
      this.local_atk3_act_wait_System_Single = this.logic_boss_005_level_param_atk3_action_wait_577;
      this.local_atk3_charge_wait_System_Single = this.logic_boss_005_level_param_atk3_charge_wait_577;
      this.local_atk3_loop_wait_System_Single = this.logic_boss_005_level_param_atk3_loop_wait_577;
      this.local_atk4_act_wait_System_Single = this.logic_boss_005_level_param_atk4_action_wait_577;
      this.local_atk4_loop_wait_System_Single = this.logic_boss_005_level_param_atk4_loop_wait_577;
      this.local_atk5a_act_wait_System_Single = this.logic_boss_005_level_param_atk5_a_action_wait_577;
      this.local_atk5a_loop_wait_System_Single = this.logic_boss_005_level_param_atk5_a_loop_wait_577;
      this.local_atk5b_act_wait_System_Single = this.logic_boss_005_level_param_atk5_b_action_wait_577;
      this.local_atk5b_loop_wait_System_Single = this.logic_boss_005_level_param_atk5_b_loop_wait_577;
      this.local_atk6_act_wait_System_Single = this.logic_boss_005_level_param_atk6_action_wait_577;
      this.local_atk6_loop_wait_System_Single = this.logic_boss_005_level_param_atk6_loop_wait_577;
      this.local_down_time_System_Single = this.logic_boss_005_level_param_down_time_577;
      // This stores the array reference, not a copy, so the local and the level-param field point
      // to the same int array.
      this.local_feather_pattern_System_Int32Array = this.logic_boss_005_level_param_feather_pattern_577;
      this.Relay_Out_577();
   }
   
   private void uScriptCon_ManualSwitch_Output1_601(object o, System.EventArgs e)
   {
      this.Relay_Output1_601();
   }
   
   private void uScriptCon_ManualSwitch_Output2_601(object o, System.EventArgs e)
   {
      this.Relay_Output2_601();
   }
   
   private void uScriptCon_ManualSwitch_Output3_601(object o, System.EventArgs e)
   {
      this.Relay_Output3_601();
   }
   
   private void uScriptCon_ManualSwitch_Output4_601(object o, System.EventArgs e)
   {
      this.Relay_Output4_601();
   }
   
   private void uScriptCon_ManualSwitch_Output5_601(object o, System.EventArgs e)
   {
      this.Relay_Output5_601();
   }
   
   private void uScriptCon_ManualSwitch_Output6_601(object o, System.EventArgs e)
   {
      this.Relay_Output6_601();
   }
   
   private void uScriptCon_ManualSwitch_Output1_635(object o, System.EventArgs e)
   {
      this.Relay_Output1_635();
   }
   
   private void uScriptCon_ManualSwitch_Output2_635(object o, System.EventArgs e)
   {
      this.Relay_Output2_635();
   }
   
   private void uScriptCon_ManualSwitch_Output3_635(object o, System.EventArgs e)
   {
      this.Relay_Output3_635();
   }
   
   private void uScriptCon_ManualSwitch_Output4_635(object o, System.EventArgs e)
   {
      this.Relay_Output4_635();
   }
   
   private void uScriptCon_ManualSwitch_Output5_635(object o, System.EventArgs e)
   {
      this.Relay_Output5_635();
   }
   
   private void uScriptCon_ManualSwitch_Output6_635(object o, System.EventArgs e)
   {
      this.Relay_Output6_635();
   }
   
   /// <summary>
   /// Finished comes from the feather child's Update, which this graph's Update calls before its
   /// Driven checks. The chain from Relay_Finished_713 therefore runs mid-frame and can set flags
   /// that are checked later in the same pass.
   /// </summary>
   private void boss_005_feather_Finished_713(object o, boss_005_feather.LogicEventArgs e)
   {
      this.Relay_Finished_713();
   }
   
   private void Relay_OnEnterHandler_0()
   {
      // Every MecanimStateIs check reads local_statehash, so it must be updated before
      // Relay_In_743 starts the state checks.
      this.local_statehash_System_Int32 = this.event_UnityEngine_GameObject_StateHash_0;
   
      // Relay_In_743 runs the state checks synchronously inside the animator callback, so all
      // matching and signalling for this state entry is done before the handler returns.
      this.Relay_In_743();
   }
   
   private void Relay_OnLeaveHandler_0()
   {
      // Leaving a state only records its hash and starts no chain. The next check then sees the
      // hash of the state just left until another enter event arrives.
      this.local_statehash_System_Int32 = this.event_UnityEngine_GameObject_StateHash_0;
   }
   
   /// <summary>
   /// Yes and No are tested in two separate ifs instead of if/else, so the result of the
   /// MecanimStateIs node alone decides which branch runs.
   /// </summary>
   private void Relay_In_2()
   {
      this.logic_uScript_MecanimStateIs_hash_2 = this.local_statehash_System_Int32;
      // name_2 and hostOnly_2 are node fields passed unchanged; only the hash differs from call to
      // call, so the same node answers for whichever state was entered last.
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2.In(this.logic_uScript_MecanimStateIs_hash_2, logic_uScript_MecanimStateIs_name_2, logic_uScript_MecanimStateIs_hostOnly_2);
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2.Yes;
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2.No;
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2_Yes == true)
      {
         this.Relay_SendSignal_64();
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_2_No == true)
      {
         // On No, testing moves on to Relay_In_188. Relay_In_18 and Relay_In_19 follow the same
         // chained pattern, in which states are tried one node at a time until one matches.
         this.Relay_In_188();
      }
   }
   
   /// <summary>
   /// Relay_In_5 runs first so that local_myBoss is set from GetBossBase before the chain started
   /// by Relay_In_361 runs.
   /// </summary>
   private void Relay_OnInitializeHandler_3()
   {
      this.Relay_In_5();
      this.Relay_In_361();
   }
   
   private void Relay_OnFirstContactHandler_3()
   {
      // The first-contact event hands control to the child graph through its _Start relay. This
      // graph resumes from that point only when the child raises Finished.
      this.Relay__Start_548();
   }
   
   private void Relay_OnStartHandler_3()
   {
      // Start begins its chain at Relay_In_65. That chain is separate from the Initialize chain,
      // which runs Relay_In_5 and then Relay_In_361.
      this.Relay_In_65();
   }
   
   private void Relay_OnUpdateHandler_3()
   {
   }
   
   private void Relay_OnDeadHandler_3()
   {
      // Death continues at Relay_In_558, while End, like Update, has an empty relay and goes no
      // further.
      this.Relay_In_558();
   }
   
   private void Relay_OnEndHandler_3()
   {
   }
   
   /// <summary>
   /// The boss base is copied into local_myBoss even when Out is false. Relay_In_23 runs only when
   /// Out is true.
   /// </summary>
   private void Relay_In_5()
   {
      // GetBossBase returns its result through an out parameter into the node field, so copying it
      // to local_myBoss is a separate step.
      this.logic_uScript_GetBossBase_uScript_GetBossBase_5.In(out logic_uScript_GetBossBase_bossBase_5);
      this.local_myBoss_BossBase = this.logic_uScript_GetBossBase_bossBase_5;
      bool logic_uScript_GetBossBase_uScript_GetBossBase_5_Out = this.logic_uScript_GetBossBase_uScript_GetBossBase_5.Out;
      if (logic_uScript_GetBossBase_uScript_GetBossBase_5_Out == true)
      {
         this.Relay_In_23();
      }
   }
   
   private void Relay_Output1_9()
   {
      this.Relay_In_13();
   }
   
   private void Relay_Output2_9()
   {
      this.Relay_In_11();
   }
   
   private void Relay_Output3_9()
   {
      this.Relay_In_144();
   }
   
   /// <summary>
   /// Outputs 4 to 6 of switch 9 lead nowhere, so an attack ID of 4, 5 or 6 starts nothing from
   /// this switch.
   /// </summary>
   private void Relay_Output4_9()
   {
   }
   
   private void Relay_Output5_9()
   {
   }
   
   private void Relay_Output6_9()
   {
   }
   
   /// <summary>
   /// The attack ID picks the ManualSwitch output: 1 goes to the atk1 counter check, 2 to the atk2
   /// counter check, and 3 to Relay_In_144.
   /// </summary>
   private void Relay_In_9()
   {
      // The ID is copied into the node's input field before In is called, so that field shows the
      // last ID routed.
      this.logic_uScriptCon_ManualSwitch_CurrentOutput_9 = this.local__atk_ID_System_Int32;
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_9.In(this.logic_uScriptCon_ManualSwitch_CurrentOutput_9);
   }
   
   /// <summary>
   /// If the atk2 counter is greater than B, a signal is sent and the attack chain stops here. At
   /// or below B, the chain moves on to Relay_In_76. For example, with B = 2, the values 0, 1 and 2
   /// continue and 3 sends the signal.
   /// </summary>
   private void Relay_In_11()
   {
      this.logic_uScriptCon_CompareInt_A_11 = this.local_atk2_cnt_System_Int32;
      this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11.In(this.logic_uScriptCon_CompareInt_A_11, logic_uScriptCon_CompareInt_B_11);
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11_GreaterThan = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11.GreaterThan;
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11_LessThanOrEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11.LessThanOrEqualTo;
      if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11_GreaterThan == true)
      {
         // When the limit is passed, only the signal is sent. The counter keeps its value here,
         // and Relay_In_76 is not reached on this path.
         this.Relay_SendSignal_15();
      }
      if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_11_LessThanOrEqualTo == true)
      {
         this.Relay_In_76();
      }
   }
   
   /// <summary>
   /// This follows the same rule for atk1: a counter above B sends signal 17, and a counter at or
   /// below B continues to Relay_In_72.
   /// </summary>
   private void Relay_In_13()
   {
      this.logic_uScriptCon_CompareInt_A_13 = this.local_atk1_cnt_System_Int32;
      this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13.In(this.logic_uScriptCon_CompareInt_A_13, logic_uScriptCon_CompareInt_B_13);
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13_GreaterThan = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13.GreaterThan;
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13_LessThanOrEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13.LessThanOrEqualTo;
      if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13_GreaterThan == true)
      {
         this.Relay_SendSignal_17();
      }
      if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_13_LessThanOrEqualTo == true)
      {
         this.Relay_In_72();
      }
   }
   
   private void Relay_SendSignal_15()
   {
      // The target object and the signal name come from node fields rather than from event data,
      // so every time the atk2 limit is passed the same call is made.
      this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_15.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_15, this.logic_uScriptAct_SendSignal_signalName_15);
   }
   
   /// <summary>
   /// The received signal is compared with B_16. A match starts Relay_In_158, and any other value
   /// goes on to the next comparison in Relay_In_273.
   /// </summary>
   private void Relay_In_16()
   {
      // The received name is tested against one expected name per node, and a mismatch falls
      // through to Relay_In_273. Handling a new signal therefore means adding another link to this
      // chain.
      this.logic_uScriptCon_CompareString_A_16 = this.local_signal_System_String;
      this.logic_uScriptCon_CompareString_uScriptCon_CompareString_16.In(this.logic_uScriptCon_CompareString_A_16, logic_uScriptCon_CompareString_B_16);
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Same = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_16.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Different = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_16.Different;
      if (logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Same == true)
      {
         this.Relay_In_158();
      }
      if (logic_uScriptCon_CompareString_uScriptCon_CompareString_16_Different == true)
      {
         this.Relay_In_273();
      }
   }
   
   private void Relay_SendSignal_17()
   {
      // This works like SendSignal_15 but uses its own target and name fields, and it is reached
      // when the atk1 limit is passed.
      this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_17.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_17, this.logic_uScriptAct_SendSignal_signalName_17);
   }
   
   /// <summary>
   /// This check and Relay_In_19 both lead to SendSignal_101 on a match, so either state sends the
   /// same signal. Only when neither matches does the chain move on to Relay_In_103.
   /// </summary>
   private void Relay_In_18()
   {
      this.logic_uScript_MecanimStateIs_hash_18 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18.In(this.logic_uScript_MecanimStateIs_hash_18, logic_uScript_MecanimStateIs_name_18, logic_uScript_MecanimStateIs_hostOnly_18);
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18.Yes;
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18.No;
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18_Yes == true)
      {
         this.Relay_SendSignal_101();
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_18_No == true)
      {
         this.Relay_In_19();
      }
   }
   
   private void Relay_In_19()
   {
      // This is the same test as Relay_In_18 with a second state name. Both matches call
      // SendSignal_101, so swapping the order of the two checks would not change which signal is
      // sent.
      this.logic_uScript_MecanimStateIs_hash_19 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19.In(this.logic_uScript_MecanimStateIs_hash_19, logic_uScript_MecanimStateIs_name_19, logic_uScript_MecanimStateIs_hostOnly_19);
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19_Yes = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19.Yes;
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19_No = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19.No;
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19_Yes == true)
      {
         this.Relay_SendSignal_101();
      }
      if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_19_No == true)
      {
         this.Relay_In_103();
      }
   }
   
   /// <summary>
   /// local_rotSpeed is set before Relay_In_397, so the steps that follow use the new rotation
   /// speed.
   /// </summary>
   private void Relay_In_21()
   {
      this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_21.In(this.logic_uScriptAct_SetFloat_Value_21, out logic_uScriptAct_SetFloat_Target_21);
      this.local_rotSpeed_System_Single = this.logic_uScriptAct_SetFloat_Target_21;
      // The speed is stored even when Out is false; only the move on to Relay_In_397 depends on
      // Out.
      bool logic_uScriptAct_SetFloat_uScriptAct_SetFloat_21_Out = this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_21.Out;
      if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_21_Out == true)
      {
         this.Relay_In_397();
      }
   }
}
