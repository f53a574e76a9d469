/*
 * Tears down the boss_008_body_logic graph and turns incoming events into calls on its relay
 * methods. OnDestroy first passes destruction on to three nested logic objects, then detaches this
 * object's handlers from those objects, from a set of GUI layout buttons and from a six-way manual
 * switch. Every other method here is an event handler with the usual (sender, args) shape: it
 * ignores the sender, copies whatever payload it needs from the args into a field of the class,
 * and then calls the Relay_ method with the same suffix. The relays take no parameters and read
 * event data only through those fields, so each field write must happen before its relay call.
 */
using System;
using UnityEngine;
using Component = UnityEngine.Component;

public partial class boss_008_body_logic : uScriptLogic
{
   /// <summary>
   /// Cleanup in two phases: nested logic objects are told to shut down first, then this object's
   /// delegates are removed from every event it subscribed to on those objects, the buttons and the
   /// switch. Each logic_ field used here is dereferenced directly, so all of them must be non-null
   /// when this runs, or the first null one throws NullReferenceException and the later removals
   /// are skipped.
   /// </summary>
   public void OnDestroy()
   {
      // The nested objects are shut down while this object's Finished, End and Out handlers are
      // still attached. Anything those calls raise still reaches Relay_Finished_2, Relay_End_11 or
      // Relay_Out_47. Moving the unsubscribe block above these calls would silently drop such late
      // events.
      logic_boss_008_first_contact_boss_008_first_contact_2.OnDestroy();
      logic_boss_008_set_position_boss_008_set_position_11.OnDestroy();
      // The level_param node is shut down last of the three. It is the one whose Out event feeds
      // the parameter copy in boss_008_level_param_Out_47.
      logic_boss_008_level_param_boss_008_level_param_47.OnDestroy();

// Each removal builds a fresh delegate over the same method. C# delegate equality compares target
// and method, so the fresh instance matches and removes the one added at subscription time. If the
// handler was never attached, -= is a no-op, not an error.
logic_boss_008_first_contact_boss_008_first_contact_2.Finished -= new boss_008_first_contact.uScriptEventHandler(boss_008_first_contact_Finished_2);
logic_boss_008_set_position_boss_008_set_position_11.End -= new boss_008_set_position.uScriptEventHandler(boss_008_set_position_End_11);
// Every GUILayoutButton node exposes four events, Clicked, Down, Held and Up, and each is detached
// on its own. The same four-line block repeats per button. When a button node is added or removed,
// its block here must change with it, or the button keeps a delegate that still points at this
// object.
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_17);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_17);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_17);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_17);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_19);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_19);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_19);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_19);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_40);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_40);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_40);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_40);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_44);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_44);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_44);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_44);
// The level_param Out event sits between the button blocks. Its handler is the only one in this
// file that copies a whole argument set before relaying.
logic_boss_008_level_param_boss_008_level_param_47.Out -= new boss_008_level_param.uScriptEventHandler(boss_008_level_param_Out_47);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_70);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_70);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_70);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_70);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_77);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_77);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_77);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_77);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_83);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_83);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_83);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_83);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_90);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_90);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_90);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_90);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_95);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_95);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_95);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_95);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_105);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_105);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_105);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_105);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_109);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_109);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_109);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_109);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_113);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_113);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_113);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_113);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_117);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_117);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_117);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_117);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_126);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_126);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_126);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_126);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_130);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_130);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_130);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_130);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_162);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_162);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_162);
logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_162);
// The manual switch has six outputs, each bound to its own handler, so all six are removed one by
// one. Leaving any out would keep that output wired to a relay after teardown.
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_308);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_308);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_308);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_308);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_308);
logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_308);

   }
   /// <summary>
   /// The handlers with suffix 0 receive plain EventArgs with no payload, so each one only forwards
   /// to the relay of the same name. Nothing is stored first.
   /// </summary>
   private void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_0();
   }
   private void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_0();
   }
   private void Instance_OnStartHandler_0(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_0();
   }
   /// <summary>
   /// Forwards straight to Relay_OnUpdateHandler_0. Whatever work an update costs happens in the
   /// relay, not in this wrapper.
   /// </summary>
   private void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_0();
   }
   /// <summary>
   /// The dead and end handlers follow the same forward-only pattern as initialize and start.
   /// </summary>
   private void Instance_OnDeadHandler_0(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_0();
   }
   private void Instance_OnEndHandler_0(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_0();
   }
   /// <summary>
   /// Mecanim state enter for source 3. The hash from the args is stored in
   /// event_UnityEngine_GameObject_StateHash_3 before the relay runs, because the relay has no
   /// parameter and sees the hash only through that field.
   /// </summary>
   private void Instance_OnEnterHandler_3(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      // Example: args carrying StateHash 12345 leave the field at 12345 when
      // Relay_OnEnterHandler_3 starts. Swapping these two lines would make the relay compare
      // against the previous event's hash.
      event_UnityEngine_GameObject_StateHash_3 = e.StateHash;
      Relay_OnEnterHandler_3();
   }
   /// <summary>
   /// Leave writes the same field as enter. After a leave, the field holds the hash of the state
   /// being left until the next enter or leave overwrites it.
   /// </summary>
   private void Instance_OnLeaveHandler_3(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_3 = e.StateHash;
      Relay_OnLeaveHandler_3();
   }
   /// <summary>
   /// The GUI event carries no data and is forwarded unchanged to its relay.
   /// </summary>
   private void Instance_onGUIHandler_147(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_147();
   }
   /// <summary>
   /// Damage break and damage down share event_UnityEngine_GameObject_targetName_178. Whichever
   /// fired last decides the target name the relays read.
   /// </summary>
   private void Instance_OnBreakHandler_178(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_178 = e.targetName;
      Relay_OnBreakHandler_178();
   }
   /// <summary>
   /// Same order as the break handler: the target name is written before Relay_OnDownHandler_178,
   /// so the relay sees this event's target, not the one from an earlier break.
   /// </summary>
   private void Instance_OnDownHandler_178(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_178 = e.targetName;
      Relay_OnDownHandler_178();
   }
   /// <summary>
   /// The received signal value is kept in event_UnityEngine_GameObject_Signal_283 for
   /// Relay_OnReceiveSignal_283 to read. It stays there after the relay returns, until the next
   /// signal replaces it.
   /// </summary>
   private void Instance_OnReceiveSignal_283(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      event_UnityEngine_GameObject_Signal_283 = e.Signal;
      Relay_OnReceiveSignal_283();
   }
   /// <summary>
   /// State events for source 351 have their own hash field, separate from those of 3 and 721.
   /// Events from one source therefore cannot overwrite the hash another source's relays are
   /// reading.
   /// </summary>
   private void Instance_OnEnterHandler_351(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_351 = e.StateHash;
      Relay_OnEnterHandler_351();
   }
   /// <summary>
   /// Leave for source 351 overwrites the same field that its enter handler wrote.
   /// </summary>
   private void Instance_OnLeaveHandler_351(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_351 = e.StateHash;
      Relay_OnLeaveHandler_351();
   }
   /// <summary>
   /// Source 721 repeats the enter and leave pattern with its own field. A new state source needs
   /// its own field and handler pair in the same shape.
   /// </summary>
   private void Instance_OnEnterHandler_721(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_721 = e.StateHash;
      Relay_OnEnterHandler_721();
   }
   /// <summary>
   /// The hash is written before the relay, as for the other leave handlers.
   /// </summary>
   private void Instance_OnLeaveHandler_721(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_721 = e.StateHash;
      Relay_OnLeaveHandler_721();
   }
   /// <summary>
   /// Forwards the host change with no payload; the relay decides what the host role changes.
   /// </summary>
   private void Instance_OnBecameHostHandler_916(object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_916();
   }
   /// <summary>
   /// The nested first_contact node reports completion here. Its LogicEventArgs are ignored, so
   /// nothing from that node's output reaches the relay through this path.
   /// </summary>
   private void boss_008_first_contact_Finished_2(object o, boss_008_first_contact.LogicEventArgs e)
   {
      Relay_Finished_2();
   }
   /// <summary>
   /// End from the set_position node. As with Finished, the args are not read and only the relay is
   /// triggered.
   /// </summary>
   private void boss_008_set_position_End_11(object o, boss_008_set_position.LogicEventArgs e)
   {
      Relay_End_11();
   }
   /// <summary>
   /// Button 17 handlers. Each of the four button events has its own relay, so a click, a press, a
   /// hold and a release can drive different parts of the graph.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_17(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_17();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_17(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_17();
   }
   /// <summary>
   /// Held forwards the same way as the other three button events. How often it fires depends on
   /// the button node, not on this wrapper.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonHeld_17(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_17();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_17(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_17();
   }
   /// <summary>
   /// Button 19 follows the same four-handler pattern. The numeric suffix ties handler, relay and
   /// logic field together and must match across all three.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_19(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_19();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_19(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_19();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_19(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_19();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_19(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_19();
   }
   /// <summary>
   /// Button 40 handlers. These wrappers carry no state, so editing one button's behaviour means
   /// changing its relay, not these methods.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_40(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_40();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_40(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_40();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_40(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_40();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_40(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_40();
   }
   /// <summary>
   /// Button 44 handlers, same forward-only pattern.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_44(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_44();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_44(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_44();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_44(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_44();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_44(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_44();
   }
   /// <summary>
   /// Receives the tuned level parameters from the level_param node and publishes them to the rest
   /// of the graph. The values go first into the node's logic_ output fields, then into the local_
   /// variables the relays use, and only then is Relay_Out_47 called.
   /// </summary>
   private void boss_008_level_param_Out_47(object o, boss_008_level_param.LogicEventArgs e)
   {
      // Seventeen values are taken from the args in this first block. Every one is stored, even
      // those not passed on to a local_ variable below.
      logic_boss_008_level_param_head_atk_action_wait_47 = e.head_atk_action_wait;
      logic_boss_008_level_param_spatk_loop_wait_47 = e.spatk_loop_wait;
      logic_boss_008_level_param_head_atk_loop_wait_47 = e.head_atk_loop_wait;
      logic_boss_008_level_param_down_time_47 = e.down_time;
      logic_boss_008_level_param_hand_reborn_time_47 = e.hand_reborn_time;
      // hand_reborn_life is copied only into its logic_ field. Of the seventeen values it is the
      // one with no local_ assignment in the block below.
      logic_boss_008_level_param_hand_reborn_life_47 = e.hand_reborn_life;
      logic_boss_008_level_param_rot_speed_47 = e.rot_speed;
      // hard_mode is copied like the timing values. It is written to both its logic_ field and
      // local_hard_mode_System_Single.
      logic_boss_008_level_param_hard_mode_47 = e.hard_mode;
      logic_boss_008_level_param_Rhand_atk2_loop_wait_47 = e.Rhand_atk2_loop_wait;
      logic_boss_008_level_param_Rhand_atk2_action_wait_47 = e.Rhand_atk2_action_wait;
      logic_boss_008_level_param_Rhand_atk1_action_wait_47 = e.Rhand_atk1_action_wait;
      logic_boss_008_level_param_Rhand_atk1_loop_wait_47 = e.Rhand_atk1_loop_wait;
      logic_boss_008_level_param_Lhand_atk1_loop_wait_47 = e.Lhand_atk1_loop_wait;
      logic_boss_008_level_param_Lhand_atk2_loop_wait_47 = e.Lhand_atk2_loop_wait;
      logic_boss_008_level_param_spatk_action_wait_47 = e.spatk_action_wait;
      logic_boss_008_level_param_Lhand_atk1_action_wait_47 = e.Lhand_atk1_action_wait;
      logic_boss_008_level_param_Lhand_atk2_action_wait_47 = e.Lhand_atk2_action_wait;
      // Sixteen local_ variables are refreshed from the logic_ fields just set, not from the args.
      // Example: if e.down_time is 3, both logic_boss_008_level_param_down_time_47 and
      // local_down_time_System_Single hold 3 by the time the relay starts.
      local_head_atk_action_wait_System_Single = logic_boss_008_level_param_head_atk_action_wait_47;
      local_spatk_loop_wait_System_Single = logic_boss_008_level_param_spatk_loop_wait_47;
      local_head_atk_loop_wait_System_Single = logic_boss_008_level_param_head_atk_loop_wait_47;
      local_down_time_System_Single = logic_boss_008_level_param_down_time_47;
      local_hand_reborn_time_System_Single = logic_boss_008_level_param_hand_reborn_time_47;
      // rot_speed is copied the same way as the wait and time values.
      local_rot_speed_System_Single = logic_boss_008_level_param_rot_speed_47;
      local_hard_mode_System_Single = logic_boss_008_level_param_hard_mode_47;
      local_Rhand_atk2_loop_wait_System_Single = logic_boss_008_level_param_Rhand_atk2_loop_wait_47;
      local_Rhand_atk2_action_wait_System_Single = logic_boss_008_level_param_Rhand_atk2_action_wait_47;
      local_Rhand_atk1_action_wait_System_Single = logic_boss_008_level_param_Rhand_atk1_action_wait_47;
      local_Rhand_atk1_loop_wait_System_Single = logic_boss_008_level_param_Rhand_atk1_loop_wait_47;
      local_Lhand_atk1_loop_wait_System_Single = logic_boss_008_level_param_Lhand_atk1_loop_wait_47;
      local_Lhand_atk2_loop_wait_System_Single = logic_boss_008_level_param_Lhand_atk2_loop_wait_47;
      local_spatk_action_wait_System_Single = logic_boss_008_level_param_spatk_action_wait_47;
      local_Lhand_atk1_action_wait_System_Single = logic_boss_008_level_param_Lhand_atk1_action_wait_47;
      local_Lhand_atk2_action_wait_System_Single = logic_boss_008_level_param_Lhand_atk2_action_wait_47;
      // The relay runs after every copy, so whatever it triggers reads the new parameter set.
      // Calling it earlier would expose a mix of old and new values.
      Relay_Out_47();
   }
   /// <summary>
   /// Button 70 handlers, forwarding each event to the matching relay.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_70(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_70();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_70(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_70();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_70(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_70();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_70(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_70();
   }
   /// <summary>
   /// Button 77 handlers, same pattern. Their subscriptions are removed in OnDestroy alongside the
   /// others.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_77(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_77();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_77(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_77();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_77(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_77();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_77(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_77();
   }
   /// <summary>
   /// Button 83 handlers.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_83(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_83();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_83(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_83();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_83(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_83();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_83(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_83();
   }
   /// <summary>
   /// Button 90 handlers. Each wrapper ignores both sender and args.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_90(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_90();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_90(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_90();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_90(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_90();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_90(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_90();
   }
   /// <summary>
   /// Button 95 handlers.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_95(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_95();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_95(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_95();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_95(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_95();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_95(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_95();
   }
   /// <summary>
   /// Button 105 handlers, unchanged pattern. Renaming a relay means renaming it in the matching
   /// wrapper here as well.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_105(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_105();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_105(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_105();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_105(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_105();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_105(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_105();
   }
   /// <summary>
   /// Button 109 handlers.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_109(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_109();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_109(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_109();
   }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_109(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_109();
   }
   private void uScriptAct_GUILayoutButton_OnButtonUp_109(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_109();
   }
   /// <summary>
   /// Button 113 handlers. As with the other buttons, each event keeps its own relay.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_113(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_113();
   }
   private void uScriptAct_GUILayoutButton_OnButtonDown_113(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_113();
   }
   /// <summary>
   /// The held handler for button 113 forwards like the rest. Any repeat or timing for holds lives
   /// in the button node.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonHeld_113(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_113();
   }
}
