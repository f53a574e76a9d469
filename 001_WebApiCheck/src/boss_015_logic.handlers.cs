/*
 * Receives the graph's events (lifecycle, damage, Mecanim state, util state, signal, nested-graph,
 * GUI button and manual-switch events) and turns each into a call on the Relay method with the
 * same event name and node number. A handler whose event carries a payload first copies it into a
 * graph field and only then relays, so the relay and anything it triggers read the current event's
 * value. Some fields are shared by several handlers, so each event overwrites what the previous
 * one left there. No handler reads its sender, and handlers taking plain System.EventArgs read
 * nothing from their arguments.
 */
using UnityEngine;

// The event handlers of this graph that no piece declares: each hands its event on to its relay.
public partial class boss_015_logic : uScriptLogic
{
   /// <summary>
   /// Handlers with plain System.EventArgs carry no data, so the relay runs against whatever graph
   /// fields earlier events left in place.
   /// </summary>
   private void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_0();
   }

   private void Instance_OnBecameHostHandler_168(object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_168();
   }

   /// <summary>
   /// OnBreak, OnDown and OnReaction all write e.targetName into the one field
   /// event_UnityEngine_GameObject_targetName_64. The field therefore holds the name from whichever
   /// of the three fired last, and a relay that needs it has to read it before another damage event
   /// arrives.
   /// </summary>
   private void Instance_OnBreakHandler_64(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_64 = e.targetName;
      // The field is written before the relay call, so anything the relay reads from it during
      // this call sees this event's target and not the previous one.
      Relay_OnBreakHandler_64();
   }

   private void Instance_OnDeadHandler_0(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_0();
   }

   /// <summary>
   /// Writes the same field as OnBreak, so a Down right after a Break replaces the Break's target
   /// name.
   /// </summary>
   private void Instance_OnDownHandler_64(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_64 = e.targetName;
      Relay_OnDownHandler_64();
   }

   private void Instance_OnEndHandler_0(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_0();
   }

   /// <summary>
   /// OnEnter and OnLeave write the same field, so its value does not tell which of the two fired.
   /// Only the relay that is called, Enter or Leave, separates them.
   /// </summary>
   private void Instance_OnEnterHandler_45(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_45 = e.StateHash;
      Relay_OnEnterHandler_45();
   }

   /// <summary>
   /// Takes Hash from uScript_UtilEvents.StateEventArgs, a different type from the Mecanim
   /// StateEventArgs. It goes into its own _515 field, so it never overwrites the _45 state hash.
   /// </summary>
   private void Instance_OnEventHandler_515(object o, uScript_UtilEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_Hash_515 = e.Hash;
      Relay_OnEventHandler_515();
   }

   private void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_0();
   }

   private void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_0();
   }

   private void Instance_OnLeaveHandler_45(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_45 = e.StateHash;
      Relay_OnLeaveHandler_45();
   }

   private void Instance_OnReactionHandler_64(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_64 = e.targetName;
      Relay_OnReactionHandler_64();
   }

   /// <summary>
   /// Copies e.Signal into a field of its own before relaying, in the same write-then-relay order
   /// as the damage handlers.
   /// </summary>
   private void Instance_OnReceiveSignal_179(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      event_UnityEngine_GameObject_Signal_179 = e.Signal;
      Relay_OnReceiveSignal_179();
   }

   private void Instance_OnStartHandler_0(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_0();
   }

   private void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_0();
   }

   private void Instance_onGUIHandler_42(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_42();
   }

   /// <summary>
   /// Handles the nested boss_015_first_contact graph's Finished event. Its LogicEventArgs are not
   /// read, so only the fact that it finished reaches Relay_Finished_983.
   /// </summary>
   private void boss_015_first_contact_Finished_983(object o, boss_015_first_contact.LogicEventArgs e)
   {
      Relay_Finished_983();
   }

   /// <summary>
   /// Copies all eight results of boss_015_level_param (four attack waits, charge loop, down time,
   /// swords wait and two-swords loop) into the _426 fields before the relay. By the time
   /// Relay_Out_426 runs, each holds this event's value. If the relay were called first, it would
   /// read the values from the previous Out.
   /// </summary>
   private void boss_015_level_param_Out_426(object o, boss_015_level_param.LogicEventArgs e)
   {
      logic_boss_015_level_param_atk1_act_wait_426 = e.atk1_act_wait;
      logic_boss_015_level_param_atk2_act_wait_426 = e.atk2_act_wait;
      logic_boss_015_level_param_atk3_act_wait_426 = e.atk3_act_wait;
      logic_boss_015_level_param_atk4_act_wait_426 = e.atk4_act_wait;
      logic_boss_015_level_param_atk_chg_loop_426 = e.atk_chg_loop;
      logic_boss_015_level_param_down_time_426 = e.down_time;
      logic_boss_015_level_param_swords_wait_426 = e.swords_wait;
      logic_boss_015_level_param_two_swords_loop_426 = e.two_swords_loop;
      Relay_Out_426();
   }

   /// <summary>
   /// Nine GUILayoutButton nodes (362, 363, 368, 371, 374, 375, 380, 381 and 40) each get four
   /// handlers: Clicked, Down, Held and Up. Each handler calls the relay with the same event name
   /// and node number.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_362(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_362();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_363(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_363();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_368(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_368();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_371(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_371();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_374(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_374();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_375(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_375();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_380(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_380();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_381(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_381();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_40(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_40();
   }

   /// <summary>
   /// The Down, Held and Up handlers follow the same pattern as Clicked. None of the button
   /// handlers reads its EventArgs, so the button identity is carried only by which relay runs.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonDown_362(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_362();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_363(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_363();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_368(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_368();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_371(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_371();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_374(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_374();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_375(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_375();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_380(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_380();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_381(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_381();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_40(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_40();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_362(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_362();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_363(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_363();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_368(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_368();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_371(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_371();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_374(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_374();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_375(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_375();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_380(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_380();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_381(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_381();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_40(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_40();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_362(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_362();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_363(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_363();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_368(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_368();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_371(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_371();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_374(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_374();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_375(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_375();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_380(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_380();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_381(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_381();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_40(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_40();
   }

   /// <summary>
   /// Six ManualSwitch nodes (17, 27, 607, 626, 717 and 718) each expose Output1 to Output6, and
   /// every output has its own handler. The handlers pass no switch state, so which output fired is
   /// told only by which relay is called.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_17(object o, System.EventArgs e)
   {
      Relay_Output1_17();
   }

   private void uScriptCon_ManualSwitch_Output1_27(object o, System.EventArgs e)
   {
      Relay_Output1_27();
   }

   private void uScriptCon_ManualSwitch_Output1_607(object o, System.EventArgs e)
   {
      Relay_Output1_607();
   }

   private void uScriptCon_ManualSwitch_Output1_626(object o, System.EventArgs e)
   {
      Relay_Output1_626();
   }

   private void uScriptCon_ManualSwitch_Output1_717(object o, System.EventArgs e)
   {
      Relay_Output1_717();
   }

   private void uScriptCon_ManualSwitch_Output1_718(object o, System.EventArgs e)
   {
      Relay_Output1_718();
   }

   private void uScriptCon_ManualSwitch_Output2_17(object o, System.EventArgs e)
   {
      Relay_Output2_17();
   }

   private void uScriptCon_ManualSwitch_Output2_27(object o, System.EventArgs e)
   {
      Relay_Output2_27();
   }

   private void uScriptCon_ManualSwitch_Output2_607(object o, System.EventArgs e)
   {
      Relay_Output2_607();
   }

   private void uScriptCon_ManualSwitch_Output2_626(object o, System.EventArgs e)
   {
      Relay_Output2_626();
   }

   private void uScriptCon_ManualSwitch_Output2_717(object o, System.EventArgs e)
   {
      Relay_Output2_717();
   }

   private void uScriptCon_ManualSwitch_Output2_718(object o, System.EventArgs e)
   {
      Relay_Output2_718();
   }

   private void uScriptCon_ManualSwitch_Output3_17(object o, System.EventArgs e)
   {
      Relay_Output3_17();
   }

   private void uScriptCon_ManualSwitch_Output3_27(object o, System.EventArgs e)
   {
      Relay_Output3_27();
   }

   private void uScriptCon_ManualSwitch_Output3_607(object o, System.EventArgs e)
   {
      Relay_Output3_607();
   }

   private void uScriptCon_ManualSwitch_Output3_626(object o, System.EventArgs e)
   {
      Relay_Output3_626();
   }

   private void uScriptCon_ManualSwitch_Output3_717(object o, System.EventArgs e)
   {
      Relay_Output3_717();
   }

   private void uScriptCon_ManualSwitch_Output3_718(object o, System.EventArgs e)
   {
      Relay_Output3_718();
   }

   private void uScriptCon_ManualSwitch_Output4_17(object o, System.EventArgs e)
   {
      Relay_Output4_17();
   }

   private void uScriptCon_ManualSwitch_Output4_27(object o, System.EventArgs e)
   {
      Relay_Output4_27();
   }

   private void uScriptCon_ManualSwitch_Output4_607(object o, System.EventArgs e)
   {
      Relay_Output4_607();
   }

   private void uScriptCon_ManualSwitch_Output4_626(object o, System.EventArgs e)
   {
      Relay_Output4_626();
   }

   private void uScriptCon_ManualSwitch_Output4_717(object o, System.EventArgs e)
   {
      Relay_Output4_717();
   }

   private void uScriptCon_ManualSwitch_Output4_718(object o, System.EventArgs e)
   {
      Relay_Output4_718();
   }

   private void uScriptCon_ManualSwitch_Output5_17(object o, System.EventArgs e)
   {
      Relay_Output5_17();
   }

   private void uScriptCon_ManualSwitch_Output5_27(object o, System.EventArgs e)
   {
      Relay_Output5_27();
   }

   private void uScriptCon_ManualSwitch_Output5_607(object o, System.EventArgs e)
   {
      Relay_Output5_607();
   }

   private void uScriptCon_ManualSwitch_Output5_626(object o, System.EventArgs e)
   {
      Relay_Output5_626();
   }

   private void uScriptCon_ManualSwitch_Output5_717(object o, System.EventArgs e)
   {
      Relay_Output5_717();
   }

   private void uScriptCon_ManualSwitch_Output5_718(object o, System.EventArgs e)
   {
      Relay_Output5_718();
   }

   /// <summary>
   /// Output6 is the last output of each switch. Like the others, it passes nothing on but the call
   /// itself.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output6_17(object o, System.EventArgs e)
   {
      Relay_Output6_17();
   }

   private void uScriptCon_ManualSwitch_Output6_27(object o, System.EventArgs e)
   {
      Relay_Output6_27();
   }

   private void uScriptCon_ManualSwitch_Output6_607(object o, System.EventArgs e)
   {
      Relay_Output6_607();
   }

   private void uScriptCon_ManualSwitch_Output6_626(object o, System.EventArgs e)
   {
      Relay_Output6_626();
   }

   private void uScriptCon_ManualSwitch_Output6_717(object o, System.EventArgs e)
   {
      Relay_Output6_717();
   }

   private void uScriptCon_ManualSwitch_Output6_718(object o, System.EventArgs e)
   {
      Relay_Output6_718();
   }
}
