/*
 * Drives one node graph through the Unity component lifecycle by forwarding each callback to the
 * three nested graph objects and to the nodes that need per-frame work. Awake first wakes the
 * nested graphs, then attaches handler methods to the events of three manual switches, thirteen
 * layout buttons and the nested graphs, so those nodes can push control back into this class.
 * OnEnable and Start turn on hook registration and set m_RegisteredForEvents; OnDisable tears it
 * down and clears the flag. Each frame Update first calls SyncEventListeners, then updates the
 * nested graphs, then calls the Relay method of every node whose driven flag is set.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;
using Object = System.Object;
using IEnumerator = System.Collections.IEnumerator;
using System.Runtime.InteropServices;

using UnityEngine;
using Debug = UnityEngine.Debug;

[FriendlyNameAttribute("Untitled", "")]
[NodePath("Graphs")]
public partial class boss_012_logic : uScriptLogic
{
   /// <summary>
   /// Unity calls Awake once per instance, before OnEnable and Start, so every subscription below
   /// is in place before any Start or Update work can raise an event. Each += adds one more
   /// delegate to a multicast event, so calling this method a second time by hand would run every
   /// handler twice per event.
   /// </summary>
   public void Awake()
   {
      // The three nested graphs are woken before any handler is attached to their Out or Finished
      // events, so each nested graph has run its own Awake setup by the time it is wired to this
      // graph.
      logic_boss_012_level_param_boss_012_level_param_1021.Awake();
      logic_boss_012_first_contact_boss_012_first_contact_1032.Awake();
      logic_boss_012_episode_boss_012_episode_1033.Awake();

      //setup Event Listeners for each node that has event targets
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_21);
      // Switch 21 exposes six outputs, Output1 through Output6, and each one gets its own handler
      // suffixed with the node number. Whichever output the switch fires decides which branch of
      // this graph continues.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_21);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_21.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_21);
      // Switch 34 is wired the same way as switch 21, one handler per output. Handler names pair
      // the output with the node number, so renumbering a node means renaming its handler here as
      // well.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_34);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_34.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_34);
      // Switch 74 is the last of the three manual switches, again with all six outputs wired.
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_74);
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_74.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_74);
      // Every layout button gets four subscriptions: clicked, down, held and up. Each one goes to
      // a handler named after that event and the button's node number, so the graph can respond to
      // any stage of a press, even where a handler does nothing.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_115);
      // Button 121 follows the same four-event pattern as button 115; the buttons are listed in
      // ascending node number.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_121.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_121);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_124.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_124);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_127.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_127);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_130);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_133.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_133);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_134.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_134);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_139);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_139.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_139);
      // Button 204 is wired like the earlier buttons; any button added to the graph needs all four
      // lines and four matching handler methods, or the build fails on the missing names.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_204.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_204);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_221.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_221);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_224.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_224);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_225);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_225.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_225);
      // Button 266 is the last of the thirteen buttons wired in this method.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_266);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_266);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_266);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_266.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_266);
      // The nested level-param graph reports back through its Out event, unlike the other two
      // nested graphs, which raise Finished.
      logic_boss_012_level_param_boss_012_level_param_1021.Out += new boss_012_level_param.uScriptEventHandler(boss_012_level_param_Out_1021);
      // When the nested first-contact graph raises Finished, control comes back into this graph
      // through the matching handler.
      logic_boss_012_first_contact_boss_012_first_contact_1032.Finished += new boss_012_first_contact.uScriptEventHandler(boss_012_first_contact_Finished_1032);
      // The nested episode graph's Finished event is the last subscription. After this point every
      // event source this method wires has a handler.
      logic_boss_012_episode_boss_012_episode_1033.Finished += new boss_012_episode.uScriptEventHandler(boss_012_episode_Finished_1033);
   }

   /// <summary>
   /// Unity calls Start once, before the first Update on this instance and after Awake and the
   /// first OnEnable.
   /// </summary>
   public void Start()
   {
      // SyncUnityHooks runs here, while OnEnable calls RegisterForUnityHooks instead; both are
      // followed by setting m_RegisteredForEvents to true.
      SyncUnityHooks();
      // The flag is set true on both the Start and OnEnable paths and set false only in OnDisable
      // within this method set.
      m_RegisteredForEvents = true;
      // Nested graphs start in the same fixed order used in every lifecycle method: level param,
      // then first contact, then episode.
      logic_boss_012_level_param_boss_012_level_param_1021.Start();
      logic_boss_012_first_contact_boss_012_first_contact_1032.Start();
      logic_boss_012_episode_boss_012_episode_1033.Start();
   }

   /// <summary>
   /// Unity calls OnEnable each time the component becomes enabled, including the first time right
   /// after Awake. A disable-then-enable cycle therefore runs RegisterForUnityHooks again and sets
   /// the flag back to true.
   /// </summary>
   public void OnEnable()
   {
      // Registration happens before the nested graphs are enabled, mirroring OnDisable, where the
      // nested graphs are disabled before this graph's listeners are removed.
      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      logic_boss_012_level_param_boss_012_level_param_1021.OnEnable();
      logic_boss_012_first_contact_boss_012_first_contact_1032.OnEnable();
      logic_boss_012_episode_boss_012_episode_1033.OnEnable();
   }

   /// <summary>
   /// Runs when the component is disabled or destroyed. After it returns, Unity stops calling
   /// Update, so none of the driven relays below run until the component is enabled again.
   /// </summary>
   public void OnDisable()
   {
      // The nested graphs are disabled first, while this graph's event listeners are still
      // attached.
      logic_boss_012_level_param_boss_012_level_param_1021.OnDisable();
      logic_boss_012_first_contact_boss_012_first_contact_1032.OnDisable();
      logic_boss_012_episode_boss_012_episode_1033.OnDisable();
      // Listeners are removed only after all three nested graphs have had their OnDisable call.
      UnregisterEventListeners();
      // The flag is cleared last, after unregistration, so it reads false only once the listeners
      // have been removed.
      m_RegisteredForEvents = false;
   }

   /// <summary>
   /// Called once per frame while the component is enabled. The order is fixed: listener sync, then
   /// the three nested graph updates, then the driven node relays in the order listed.
   /// </summary>
   public void Update()
   {
      // SyncEventListeners runs before any other per-frame work, so the nested graphs and relays
      // below run after this frame's listener sync.
      SyncEventListeners();
      // The nested graphs update before this graph's own relays, in the same level param, first
      // contact, episode order used by the other lifecycle methods.
      logic_boss_012_level_param_boss_012_level_param_1021.Update();
      logic_boss_012_first_contact_boss_012_first_contact_1032.Update();
      logic_boss_012_episode_boss_012_episode_1033.Update();
      // Each driven node has a flag field checked here. While the flag stays set, its Relay method
      // is called once per frame, and clearing the flag stops the calls from the next check
      // onward. Checks run top to bottom in one pass. If relay 143 sets flag 148, relay 148 still
      // runs in this same frame because it is checked later. If relay 148 sets flag 143, relay 143
      // waits until the next frame.
      if (logic_uScript_DelayFixed_DrivenDelay_143){
          Relay_DrivenDelay_143();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_148){
          Relay_DrivenDelay_148();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_191){
          Relay_DrivenDelay_191();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_214){
          Relay_DrivenDelay_214();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_235){
          Relay_DrivenDelay_235();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_239){
          Relay_DrivenDelay_239();
      }
      // The same per-frame pattern applies to the rotate node 247, not only to the fixed delays.
      // Its relay is called on every frame its flag is set.
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_247){
          Relay_Driven_247();
      }
      // The move-to-curb node 265 is driven the same way, through its own flag and relay.
      if (logic_uScript_BossBaseMoveToCurb_Driven_265){
          Relay_Driven_265();
      }
      // Move-to node 301 follows the same pattern. Delay, rotate and move nodes are interleaved by
      // node number, not grouped by kind.
      if (logic_uScript_BossBaseMoveTo_Driven_301){
          Relay_Driven_301();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_333){
          Relay_DrivenDelay_333();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_338){
          Relay_DrivenDelay_338();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_350){
          Relay_DrivenDelay_350();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_351){
          Relay_DrivenDelay_351();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_387){
          Relay_DrivenDelay_387();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_397){
          Relay_DrivenDelay_397();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_407){
          Relay_DrivenDelay_407();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_409){
          Relay_DrivenDelay_409();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_423){
          Relay_DrivenDelay_423();
      }
      // Rotate node 441 and the two move-to nodes after it use the Relay_Driven_ method name,
      // while the delay nodes use Relay_DrivenDelay_. Each check calls the method that carries its
      // own node number.
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_441){
          Relay_Driven_441();
      }
      if (logic_uScript_BossBaseMoveTo_Driven_459){
          Relay_Driven_459();
      }
      if (logic_uScript_BossBaseMoveTo_Driven_474){
          Relay_Driven_474();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_493){
          Relay_DrivenDelay_493();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_523){
          Relay_DrivenDelay_523();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_532){
          Relay_DrivenDelay_532();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_533){
          Relay_DrivenDelay_533();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_540){
          Relay_DrivenDelay_540();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_543){
          Relay_DrivenDelay_543();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_551){
          Relay_DrivenDelay_551();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_560){
          Relay_DrivenDelay_560();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_596){
          Relay_DrivenDelay_596();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_599){
          Relay_DrivenDelay_599();
      }
      // Move-to node 606 and rotate node 615 sit between delay nodes, so within one frame they run
      // after delay 599 and before delay 636.
      if (logic_uScript_BossBaseMoveTo_Driven_606){
          Relay_Driven_606();
      }
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_615){
          Relay_Driven_615();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_636){
          Relay_DrivenDelay_636();
      }
      if (logic_uScript_BossBaseMoveTo_Driven_680){
          Relay_Driven_680();
      }
      if (logic_uScript_BossBaseMoveTo_Driven_766){
          Relay_Driven_766();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_782){
          Relay_DrivenDelay_782();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_786){
          Relay_DrivenDelay_786();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_790){
          Relay_DrivenDelay_790();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_797){
          Relay_DrivenDelay_797();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_801){
          Relay_DrivenDelay_801();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_813){
          Relay_DrivenDelay_813();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_815){
          Relay_DrivenDelay_815();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_819){
          Relay_DrivenDelay_819();
      }
      // Four rotate nodes, 866, 881, 886 and 891, are checked one after another. If more than one
      // flag is set, all of their relays run in this frame in that order.
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_866){
          Relay_Driven_866();
      }
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_881){
          Relay_Driven_881();
      }
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_886){
          Relay_Driven_886();
      }
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_891){
          Relay_Driven_891();
      }
      // From here on some flags belong to DelayFixedFrame nodes rather than DelayFixed nodes. They
      // are polled and relayed exactly like the others; any difference between the two kinds lies
      // in their relay methods.
      if (logic_uScript_DelayFixedFrame_DrivenDelay_895){
          Relay_DrivenDelay_895();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_905){
          Relay_DrivenDelay_905();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_919){
          Relay_DrivenDelay_919();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_920){
          Relay_DrivenDelay_920();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_921){
          Relay_DrivenDelay_921();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_922){
          Relay_DrivenDelay_922();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_923){
          Relay_DrivenDelay_923();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_924){
          Relay_DrivenDelay_924();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_925){
          Relay_DrivenDelay_925();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_926){
          Relay_DrivenDelay_926();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_927){
          Relay_DrivenDelay_927();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_928){
          Relay_DrivenDelay_928();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_929){
          Relay_DrivenDelay_929();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_930){
          Relay_DrivenDelay_930();
      }
      // Node 934 follows the run of DelayFixedFrame nodes 919 through 930, each with its own flag
      // and relay.
      if (logic_uScript_DelayFixedFrame_DrivenDelay_934){
          Relay_DrivenDelay_934();
      }
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_950){
          Relay_Driven_950();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_961){
          Relay_DrivenDelay_961();
      }
      // The move-back node 981 is the only node of that kind in this list; it is driven through
      // the same flag-then-relay check.
      if (logic_uScript_BossBaseMoveBack_Driven_981){
          Relay_Driven_981();
      }
      if (logic_uScript_BossBaseMoveTo_Driven_985){
          Relay_Driven_985();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_988){
          Relay_DrivenDelay_988();
      }
      // Nodes 1018 through 1216 are DelayFixed nodes again, each with an independent flag, so any
      // number of them can be active in the same frame.
      if (logic_uScript_DelayFixed_DrivenDelay_1018){
          Relay_DrivenDelay_1018();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1038){
          Relay_DrivenDelay_1038();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1039){
          Relay_DrivenDelay_1039();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1064){
          Relay_DrivenDelay_1064();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1076){
          Relay_DrivenDelay_1076();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1081){
          Relay_DrivenDelay_1081();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1094){
          Relay_DrivenDelay_1094();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1104){
          Relay_DrivenDelay_1104();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1105){
          Relay_DrivenDelay_1105();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1111){
          Relay_DrivenDelay_1111();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1114){
          Relay_DrivenDelay_1114();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1190){
          Relay_DrivenDelay_1190();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1192){
          Relay_DrivenDelay_1192();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1216){
          Relay_DrivenDelay_1216();
      }
      // Frame-delay node 1220, move-to-curb node 1221 and rotate node 1225 are checked in
      // succession. A relay among them that sets a later flag in this group takes effect within
      // the same frame.
      if (logic_uScript_DelayFixedFrame_DrivenDelay_1220){
          Relay_DrivenDelay_1220();
      }
      if (logic_uScript_BossBaseMoveToCurb_Driven_1221){
          Relay_Driven_1221();
      }
      if (logic_uScript_BossBaseRotateByDirectionTo_Driven_1225){
          Relay_Driven_1225();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_1290){
          Relay_DrivenDelay_1290();
      }
      if (logic_uScript_DelayFixedFrame_DrivenDelay_1291){
          Relay_DrivenDelay_1291();
      }
      // The final DelayFixed checks run after every frame-delay node, so any relay here sees the
      // state left by all earlier relays in this frame.
      if (logic_uScript_DelayFixed_DrivenDelay_1332){
          Relay_DrivenDelay_1332();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1342){
          Relay_DrivenDelay_1342();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1344){
          Relay_DrivenDelay_1344();
      }
      if (logic_uScript_DelayFixed_DrivenDelay_1359){
          Relay_DrivenDelay_1359();
      }
      // The two move-to nodes 1370 and 1455 are the last checks in Update. A relay that sets any
      // flag checked above them only has its effect on the next frame.
      if (logic_uScript_BossBaseMoveTo_Driven_1370){
          Relay_Driven_1370();
      }
      if (logic_uScript_BossBaseMoveTo_Driven_1455){
          Relay_Driven_1455();
      }
   }
}
