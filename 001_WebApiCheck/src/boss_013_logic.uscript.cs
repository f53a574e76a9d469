/*
 * Connects a boss encounter's event sources to this partial class's relay methods, and removes
 * that connection again on destroy. Each handler receives an event from a signal, an animator
 * state, a damage source, a GUI button, a manual switch or a nested logic object. It copies any
 * payload into a field of the class and then calls the matching Relay_ method, which takes no
 * arguments and reads that field. The level-parameter handler does the same on a larger scale: it
 * stages sixteen tuning values in two sets of fields before it relays. OnDestroy shuts down the
 * three nested logic objects and detaches this object's handlers from the switch, button and
 * nested-logic events.
 */
using System;
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Unity calls this when the component is destroyed. It first lets each of the three nested
    /// logic objects run its own OnDestroy, then removes this object's handlers from their events.
    /// Each removal builds a fresh delegate with new. That still works because C# delegate removal
    /// matches on target object and method, not on delegate instance. Removing a handler that is
    /// not currently subscribed does nothing and does not throw.
    /// </summary>
    public void OnDestroy()
    {
        // The nested objects shut down before their events are detached below. Any Finished or Out
        // event one of them raises during its own OnDestroy can therefore still reach this
        // object's handlers.
        logic_boss_013_first_contact_boss_013_first_contact_753.OnDestroy();
        logic_boss_013_level_param_boss_013_level_param_1110.OnDestroy();
        logic_boss_013_episode_boss_013_episode_1459.OnDestroy();
            // Each manual switch has six outputs, and each output has its own handler with the
            // switch's node number as suffix (20, 33 or 46). A handler is paired with its switch
            // only through that suffix, so renaming one side means renaming the other.
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_20);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_20);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_20);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_20);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_20);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_20.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_20);
            // Switch 33 is detached the same way: six outputs, six handlers, each named by output
            // and node number.
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_33);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_33);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_33);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_33);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_33);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_33.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_33);
            // Switch 46 follows the same pattern as 20 and 33.
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output1 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_46);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output2 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_46);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output3 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_46);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output4 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_46);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output5 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_46);
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_46.Output6 -= new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_46);
            // Every button has four events: clicked, down, held and up. Each must be removed with
            // the same method it was added with. If the method named here differs from the one
            // subscribed, the removal silently matches nothing and the subscription stays in
            // place.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_84);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_84);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_84);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_84.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_84);
            // Detaching Finished means a late completion from the nested first-contact logic can
            // no longer call Relay_Finished_753 on this object once the line has run.
            logic_boss_013_first_contact_boss_013_first_contact_753.Finished -= new boss_013_first_contact.uScriptEventHandler(boss_013_first_contact_Finished_753);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_916);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_916);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_916);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_916.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_916);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_934);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_934);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_934);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_934.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_934);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_937);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_937);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_937);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_937.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_937);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_942);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_942);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_942);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_942.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_942);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_945);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_945);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_945);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_945.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_945);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_948);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_948);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_948);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_948.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_948);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1019);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1019);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1019);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1019);
            // Out delivers the tuning values handled in boss_013_level_param_Out_1110 below.
            // Detaching it stops further value updates from being copied into this object's
            // fields.
            logic_boss_013_level_param_boss_013_level_param_1110.Out -= new boss_013_level_param.uScriptEventHandler(boss_013_level_param_Out_1110);
            // The remaining buttons, from 1317 to 1374, are detached exactly like button 84, four
            // events each.
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1317);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1317);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1317);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1317.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1317);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1323);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1323);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1323);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1323.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1323);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1335);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1335);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1335);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1335.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1335);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1339);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1339);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1339);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1339.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1339);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1345);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1345);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1345);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1345.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1345);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_1374);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_1374);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_1374);
            logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1374.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_1374);
    }

   /// <summary>
   /// The Instance_ handlers with plain EventArgs carry no payload and only forward to their relay.
   /// OnInitialize, OnFirstContact, OnStart, OnUpdate, OnDead, OnEnd and OnActionInEpisode all
   /// share the _0 suffix.
   /// </summary>
   void Instance_OnInitializeHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnInitializeHandler_0();
   }

   /// <summary>
   /// Forwards the first-contact event with no data stored beforehand.
   /// </summary>
   void Instance_OnFirstContactHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnFirstContactHandler_0();
   }

   void Instance_OnStartHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnStartHandler_0();
   }

   /// <summary>
   /// Runs on every update event the source raises. The relay is called synchronously inside the
   /// raising call, so its cost is paid at that rate.
   /// </summary>
   void Instance_OnUpdateHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnUpdateHandler_0();
   }

   /// <summary>
   /// The dead and end events relay directly, the same way as the lifecycle handlers above.
   /// </summary>
   void Instance_OnDeadHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnDeadHandler_0();
   }

   void Instance_OnEndHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnEndHandler_0();
   }

   void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e) 
   {
      this.Relay_OnActionInEpisodeHandler_0();
   }

   /// <summary>
   /// The signal must be stored before the relay is called. The relay has no parameters and reads
   /// event_UnityEngine_GameObject_Signal_39 instead. If these two lines were swapped, the relay
   /// would see the signal from the previous event.
   /// </summary>
   void Instance_OnReceiveSignal_39(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e) 
   {
      event_UnityEngine_GameObject_Signal_39 = e.Signal;
      this.Relay_OnReceiveSignal_39();
   }

   /// <summary>
   /// The GUI event carries nothing to store, so it goes straight to its relay.
   /// </summary>
   void Instance_onGUIHandler_87(object o, System.EventArgs e) 
   {
      this.Relay_onGUIHandler_87();
   }

   /// <summary>
   /// The enter and leave handlers write the same field,
   /// event_UnityEngine_GameObject_StateHash_112. After either one fires, the field holds the hash
   /// from whichever fired last, not one value per direction. Which relay runs tells the graph
   /// whether the hash belongs to a state being entered or left.
   /// </summary>
   void Instance_OnEnterHandler_112(object o, uScript_MecanimEvents.StateEventArgs e) 
   {
      event_UnityEngine_GameObject_StateHash_112 = e.StateHash;
      this.Relay_OnEnterHandler_112();
   }

   /// <summary>
   /// Uses the same store-then-relay order as the enter handler and overwrites the shared hash
   /// field.
   /// </summary>
   void Instance_OnLeaveHandler_112(object o, uScript_MecanimEvents.StateEventArgs e) 
   {
      event_UnityEngine_GameObject_StateHash_112 = e.StateHash;
      this.Relay_OnLeaveHandler_112();
   }

   /// <summary>
   /// The break, down and reaction damage events all write
   /// event_UnityEngine_GameObject_targetName_150. The field therefore reflects only the latest of
   /// the three. Code reading it outside these relays may see the target of a different event kind
   /// than the one it expects.
   /// </summary>
   void Instance_OnBreakHandler_150(object o, uScript_BossBehavourDamageEvents.DamageArgs e) 
   {
      event_UnityEngine_GameObject_targetName_150 = e.targetName;
      this.Relay_OnBreakHandler_150();
   }

   /// <summary>
   /// A down event overwrites the shared target name before its own relay runs.
   /// </summary>
   void Instance_OnDownHandler_150(object o, uScript_BossBehavourDamageEvents.DamageArgs e) 
   {
      event_UnityEngine_GameObject_targetName_150 = e.targetName;
      this.Relay_OnDownHandler_150();
   }

   /// <summary>
   /// A reaction event follows the same order: it stores the target name, then relays.
   /// </summary>
   void Instance_OnReactionHandler_150(object o, uScript_BossBehavourDamageEvents.DamageArgs e) 
   {
      event_UnityEngine_GameObject_targetName_150 = e.targetName;
      this.Relay_OnReactionHandler_150();
   }

   /// <summary>
   /// The host change carries no payload and relays directly.
   /// </summary>
   void Instance_OnBecameHostHandler_1911(object o, System.EventArgs e) 
   {
      this.Relay_OnBecameHostHandler_1911();
   }
   /// <summary>
   /// Each of switch 20's six outputs has its own handler and relay. The branches therefore stay
   /// separate even though every handler has the same shape.
   /// </summary>
   void uScriptCon_ManualSwitch_Output1_20(object o, System.EventArgs e) 
   {
      this.Relay_Output1_20();
   }

   void uScriptCon_ManualSwitch_Output2_20(object o, System.EventArgs e) 
   {
      this.Relay_Output2_20();
   }

   void uScriptCon_ManualSwitch_Output3_20(object o, System.EventArgs e) 
   {
      this.Relay_Output3_20();
   }

   void uScriptCon_ManualSwitch_Output4_20(object o, System.EventArgs e) 
   {
      this.Relay_Output4_20();
   }

   void uScriptCon_ManualSwitch_Output5_20(object o, System.EventArgs e) 
   {
      this.Relay_Output5_20();
   }

   void uScriptCon_ManualSwitch_Output6_20(object o, System.EventArgs e) 
   {
      this.Relay_Output6_20();
   }
   /// <summary>
   /// Switch 33's outputs are forwarded one-to-one in the same way.
   /// </summary>
   void uScriptCon_ManualSwitch_Output1_33(object o, System.EventArgs e) 
   {
      this.Relay_Output1_33();
   }

   void uScriptCon_ManualSwitch_Output2_33(object o, System.EventArgs e) 
   {
      this.Relay_Output2_33();
   }

   void uScriptCon_ManualSwitch_Output3_33(object o, System.EventArgs e) 
   {
      this.Relay_Output3_33();
   }

   void uScriptCon_ManualSwitch_Output4_33(object o, System.EventArgs e) 
   {
      this.Relay_Output4_33();
   }

   void uScriptCon_ManualSwitch_Output5_33(object o, System.EventArgs e) 
   {
      this.Relay_Output5_33();
   }

   void uScriptCon_ManualSwitch_Output6_33(object o, System.EventArgs e) 
   {
      this.Relay_Output6_33();
   }
   /// <summary>
   /// Switch 46's outputs are forwarded one-to-one in the same way.
   /// </summary>
   void uScriptCon_ManualSwitch_Output1_46(object o, System.EventArgs e) 
   {
      this.Relay_Output1_46();
   }

   void uScriptCon_ManualSwitch_Output2_46(object o, System.EventArgs e) 
   {
      this.Relay_Output2_46();
   }

   void uScriptCon_ManualSwitch_Output3_46(object o, System.EventArgs e) 
   {
      this.Relay_Output3_46();
   }

   void uScriptCon_ManualSwitch_Output4_46(object o, System.EventArgs e) 
   {
      this.Relay_Output4_46();
   }

   void uScriptCon_ManualSwitch_Output5_46(object o, System.EventArgs e) 
   {
      this.Relay_Output5_46();
   }

   void uScriptCon_ManualSwitch_Output6_46(object o, System.EventArgs e) 
   {
      this.Relay_Output6_46();
   }
   /// <summary>
   /// Button 84's four events each forward to a relay of the same name. Only the event raised by
   /// the button decides which relay runs.
   /// </summary>
   void uScriptAct_GUILayoutButton_OnButtonClicked_84(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_84();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_84(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_84();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_84(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_84();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_84(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_84();
   }
   /// <summary>
   /// Handles completion of the nested first-contact logic. The LogicEventArgs is received but none
   /// of its members are read, so only the fact of finishing reaches Relay_Finished_753.
   /// </summary>
   void boss_013_first_contact_Finished_753(object o, boss_013_first_contact.LogicEventArgs e) 
   {
      this.Relay_Finished_753();
   }
   /// <summary>
   /// Buttons 916 through 948 use the same four-handler pattern as button 84.
   /// </summary>
   void uScriptAct_GUILayoutButton_OnButtonClicked_916(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_916();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_916(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_916();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_916(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_916();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_916(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_916();
   }
   void uScriptAct_GUILayoutButton_OnButtonClicked_934(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_934();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_934(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_934();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_934(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_934();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_934(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_934();
   }
   void uScriptAct_GUILayoutButton_OnButtonClicked_937(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_937();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_937(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_937();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_937(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_937();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_937(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_937();
   }
   void uScriptAct_GUILayoutButton_OnButtonClicked_942(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_942();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_942(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_942();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_942(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_942();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_942(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_942();
   }
   void uScriptAct_GUILayoutButton_OnButtonClicked_945(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_945();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_945(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_945();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_945(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_945();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_945(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_945();
   }
   void uScriptAct_GUILayoutButton_OnButtonClicked_948(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_948();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_948(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_948();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_948(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_948();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_948(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_948();
   }
   /// <summary>
   /// Button 1019 is forwarded the same way, one relay per event.
   /// </summary>
   void uScriptAct_GUILayoutButton_OnButtonClicked_1019(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_1019();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_1019(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_1019();
   }

   void uScriptAct_GUILayoutButton_OnButtonHeld_1019(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_1019();
   }

   void uScriptAct_GUILayoutButton_OnButtonUp_1019(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonUp_1019();
   }
   /// <summary>
   /// Receives tuning values from the nested level-param logic. It copies all sixteen values from
   /// the event arguments into the logic_..._1110 fields, then from those fields into the local_
   /// fields, and only then calls Relay_Out_1110. For example, if e.down_time arrives as 3, both
   /// logic_boss_013_level_param_down_time_1110 and local_down_time_System_Single hold 3 before the
   /// relay runs.
   /// </summary>
   void boss_013_level_param_Out_1110(object o, boss_013_level_param.LogicEventArgs e) 
   {
      // Stage one copies the event arguments into the per-node fields. The order of these sixteen
      // assignments does not matter, because each reads a different member of e and writes a
      // different field.
      this.logic_boss_013_level_param_atk2_act_wait_1110 = e.atk2_act_wait;
      this.logic_boss_013_level_param_atk1_act_wait_1110 = e.atk1_act_wait;
      this.logic_boss_013_level_param_atk3_act_wait_1110 = e.atk3_act_wait;
      this.logic_boss_013_level_param_atk6_act_wait_1110 = e.atk6_act_wait;
      // mega_flag is copied exactly like the wait and loop values, in both stages.
      this.logic_boss_013_level_param_mega_flag_1110 = e.mega_flag;
      this.logic_boss_013_level_param_atk4_act_wait_1110 = e.atk4_act_wait;
      this.logic_boss_013_level_param_atk5_act_wait_1110 = e.atk5_act_wait;
      this.logic_boss_013_level_param_discharge_loop_1110 = e.discharge_loop;
      this.logic_boss_013_level_param_rod_time_1110 = e.rod_time;
      this.logic_boss_013_level_param_tail_loop_1110 = e.tail_loop;
      this.logic_boss_013_level_param_side_loop_1110 = e.side_loop;
      this.logic_boss_013_level_param_lighting_rod_loop_1110 = e.lighting_rod_loop;
      this.logic_boss_013_level_param_down_time_1110 = e.down_time;
      this.logic_boss_013_level_param_ai_level2_1110 = e.ai_level2;
      this.logic_boss_013_level_param_lighting_rod_act_time_1110 = e.lighting_rod_act_time;
      this.logic_boss_013_level_param_absorption_loop_1110 = e.absorption_loop;
      // Stage two copies the per-node fields into the local_ fields. It must come after stage one,
      // because each line reads a field set just above. Run first, it would copy the values left
      // from the previous Out event, or the fields' initial values on the first event.
      local_atk2_act_wait_System_Single = logic_boss_013_level_param_atk2_act_wait_1110;
      local_atk1_act_wait_System_Single = logic_boss_013_level_param_atk1_act_wait_1110;
      local_atk3_act_wait_System_Single = logic_boss_013_level_param_atk3_act_wait_1110;
      local_atk6_act_wait_System_Single = logic_boss_013_level_param_atk6_act_wait_1110;
      local_mega_flag_System_Single = logic_boss_013_level_param_mega_flag_1110;
      local_atk4_act_wait_System_Single = logic_boss_013_level_param_atk4_act_wait_1110;
      // The atk5 value lands in local_atk5a_act_wait_System_Single, not in a field with an atk5
      // name. Search for that spelling when tracing where atk5_act_wait is used.
      local_atk5a_act_wait_System_Single = logic_boss_013_level_param_atk5_act_wait_1110;
      local_discharge_loop_System_Single = logic_boss_013_level_param_discharge_loop_1110;
      local_rod_time_System_Single = logic_boss_013_level_param_rod_time_1110;
      local_tail_loop_System_Single = logic_boss_013_level_param_tail_loop_1110;
      local_side_loop_System_Single = logic_boss_013_level_param_side_loop_1110;
      local_lighting_rod_loop_System_Single = logic_boss_013_level_param_lighting_rod_loop_1110;
      local_down_time_System_Single = logic_boss_013_level_param_down_time_1110;
      // The event's ai_level2 is stored under local_ai_level_System_Single, so readers of that
      // field get the value named ai_level2 in the event.
      local_ai_level_System_Single = logic_boss_013_level_param_ai_level2_1110;
      local_lighting_rod_act_time_System_Single = logic_boss_013_level_param_lighting_rod_act_time_1110;
      local_absorption_loop_System_Single = logic_boss_013_level_param_absorption_loop_1110;
      // The relay runs last, after both copies finish. Downstream work triggered by it therefore
      // never sees some of the sixteen values updated and others not.
      Relay_Out_1110();
   }

   /// <summary>
   /// Button 1317's handlers follow the same one-event-one-relay pattern.
   /// </summary>
   void uScriptAct_GUILayoutButton_OnButtonClicked_1317(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonClicked_1317();
   }

   void uScriptAct_GUILayoutButton_OnButtonDown_1317(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonDown_1317();
   }

   /// <summary>
   /// A held event is forwarded like the button's other events: the handler only calls
   /// Relay_OnButtonHeld_1317.
   /// </summary>
   void uScriptAct_GUILayoutButton_OnButtonHeld_1317(object o, System.EventArgs e) 
   {
      this.Relay_OnButtonHeld_1317();
   }
}
