/*
 * Forwards each event raised by the graph's pieces to the Relay method with the same event name
 * and number. Where an event carries data, the handler first copies that data into graph fields.
 * The handlers keep no state of their own. The only fields they write are the shared event fields
 * (target name, state hash, signal) and the sixteen level parameter fields, and every call
 * overwrites them. Control goes straight from the raiser, through the handler, into the relay on
 * the same call stack.
 */
using UnityEngine;

// The event handlers of this graph that no piece declares: each hands its event on to its relay.
public partial class boss_018_logic : uScriptLogic
{
   /// <summary>
   /// Handlers that take plain System.EventArgs read neither sender nor arguments. Their only work
   /// is the relay call, so the relay runs synchronously, inside the raiser's call.
   /// </summary>
   private void Instance_OnActionInEpisodeHandler_2(object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_2();
   }

   private void Instance_OnBecameHostHandler_190(object o, System.EventArgs e)
   {
      Relay_OnBecameHostHandler_190();
   }

   /// <summary>
   /// OnBreak, OnDown and OnReaction (all numbered 147) write the same targetName field. It holds
   /// the target of whichever of the three fired last, so anything that reads it later sees that
   /// value, not necessarily its own event's value.
   /// </summary>
   private void Instance_OnBreakHandler_147(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      // The field is set before the relay call so the relay, and anything it starts, reads this
      // event's target. Swapping the two lines would hand them the previous event's target.
      event_UnityEngine_GameObject_targetName_147 = e.targetName;
      Relay_OnBreakHandler_147();
   }

   private void Instance_OnDeadHandler_2(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_2();
   }

   private void Instance_OnDownHandler_147(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_147 = e.targetName;
      Relay_OnDownHandler_147();
   }

   private void Instance_OnEndHandler_2(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_2();
   }

   /// <summary>
   /// OnEnter and OnLeave share the StateHash field the same way. After a leave followed by an
   /// enter, it holds the entered state's hash.
   /// </summary>
   private void Instance_OnEnterHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      Relay_OnEnterHandler_0();
   }

   private void Instance_OnFirstContactHandler_2(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_2();
   }

   private void Instance_OnInitializeHandler_2(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_2();
   }

   private void Instance_OnLeaveHandler_0(object o, uScript_MecanimEvents.StateEventArgs e)
   {
      event_UnityEngine_GameObject_StateHash_0 = e.StateHash;
      Relay_OnLeaveHandler_0();
   }

   private void Instance_OnReactionHandler_147(object o, uScript_BossBehavourDamageEvents.DamageArgs e)
   {
      event_UnityEngine_GameObject_targetName_147 = e.targetName;
      Relay_OnReactionHandler_147();
   }

   /// <summary>
   /// The signal is stored before relaying, so the relay works with this signal; the next signal
   /// overwrites it.
   /// </summary>
   private void Instance_OnReceiveSignal_15(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e)
   {
      event_UnityEngine_GameObject_Signal_15 = e.Signal;
      Relay_OnReceiveSignal_15();
   }

   private void Instance_OnStartHandler_2(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_2();
   }

   private void Instance_OnUpdateHandler_2(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_2();
   }

   private void Instance_onGUIHandler_620(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_620();
   }

   /// <summary>
   /// The parameter type must be boss_018_first_contact.LogicEventArgs to match that class's event
   /// delegate. The arguments are not read here.
   /// </summary>
   private void boss_018_first_contact_Finished_642(object o, boss_018_first_contact.LogicEventArgs e)
   {
      Relay_Finished_642();
   }

   /// <summary>
   /// All sixteen values are copied from the event into graph fields before the single relay call.
   /// The relay therefore sees one complete set from a single read, never a mix of old and new
   /// values.
   /// </summary>
   private void boss_018_level_param_Out_243(object o, boss_018_level_param.LogicEventArgs e)
   {
      logic_boss_018_level_param_atk01_chg_time_243 = e.atk01_chg_time;
      logic_boss_018_level_param_atk01_wait_time_243 = e.atk01_wait_time;
      logic_boss_018_level_param_atk02_chg_time_243 = e.atk02_chg_time;
      logic_boss_018_level_param_atk02_wait_time_243 = e.atk02_wait_time;
      logic_boss_018_level_param_atk03_chg_time_243 = e.atk03_chg_time;
      logic_boss_018_level_param_atk03_down_time_243 = e.atk03_down_time;
      logic_boss_018_level_param_atk03_wait_time_243 = e.atk03_wait_time;
      logic_boss_018_level_param_atk04_chg_time_243 = e.atk04_chg_time;
      logic_boss_018_level_param_atk04_wait_time_243 = e.atk04_wait_time;
      logic_boss_018_level_param_atk05_chg_time_a_243 = e.atk05_chg_time_a;
      logic_boss_018_level_param_atk05_chg_time_b_243 = e.atk05_chg_time_b;
      logic_boss_018_level_param_atk05_wait_time_243 = e.atk05_wait_time;
      logic_boss_018_level_param_cancel_dmg_243 = e.cancel_dmg;
      logic_boss_018_level_param_difficulty_easy_243 = e.difficulty_easy;
      logic_boss_018_level_param_dmg_time_243 = e.dmg_time;
      logic_boss_018_level_param_down_time_243 = e.down_time;
      // The relay call stays last. Moving it above any assignment would let the relay act on that
      // field's previous value.
      Relay_Out_243();
   }

   /// <summary>
   /// Six GUI buttons, numbered 622 to 626 and 770, each get four handlers: clicked, down, held and
   /// up. Each handler calls the relay with the same event and button number, so which relays run,
   /// and in what order, depends only on when each button raises its events.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_622(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_622();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_623(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_623();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_624(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_624();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_625(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_625();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_626(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_626();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_770(object o, System.EventArgs e)
   {
      Relay_OnButtonClicked_770();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_622(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_622();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_623(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_623();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_624(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_624();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_625(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_625();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_626(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_626();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_770(object o, System.EventArgs e)
   {
      Relay_OnButtonDown_770();
   }

   /// <summary>
   /// Held handlers relay every raise as it comes, with no filtering or counting. A source that
   /// raises this event repeatedly reaches its relay each time.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonHeld_622(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_622();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_623(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_623();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_624(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_624();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_625(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_625();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_626(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_626();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_770(object o, System.EventArgs e)
   {
      Relay_OnButtonHeld_770();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_622(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_622();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_623(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_623();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_624(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_624();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_625(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_625();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_626(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_626();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_770(object o, System.EventArgs e)
   {
      Relay_OnButtonUp_770();
   }

   /// <summary>
   /// Seven manual switches, numbered 50, 154, 171, 334, 337, 439 and 442, each have six output
   /// handlers, Output1 to Output6. The handlers are grouped by output rather than by switch. Each
   /// forwards to the relay with the same output and switch number; pairing the wrong numbers would
   /// send one switch's output down another switch's path.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output1_154(object o, System.EventArgs e)
   {
      Relay_Output1_154();
   }

   private void uScriptCon_ManualSwitch_Output1_171(object o, System.EventArgs e)
   {
      Relay_Output1_171();
   }

   private void uScriptCon_ManualSwitch_Output1_334(object o, System.EventArgs e)
   {
      Relay_Output1_334();
   }

   private void uScriptCon_ManualSwitch_Output1_337(object o, System.EventArgs e)
   {
      Relay_Output1_337();
   }

   private void uScriptCon_ManualSwitch_Output1_439(object o, System.EventArgs e)
   {
      Relay_Output1_439();
   }

   private void uScriptCon_ManualSwitch_Output1_442(object o, System.EventArgs e)
   {
      Relay_Output1_442();
   }

   private void uScriptCon_ManualSwitch_Output1_50(object o, System.EventArgs e)
   {
      Relay_Output1_50();
   }

   private void uScriptCon_ManualSwitch_Output2_154(object o, System.EventArgs e)
   {
      Relay_Output2_154();
   }

   private void uScriptCon_ManualSwitch_Output2_171(object o, System.EventArgs e)
   {
      Relay_Output2_171();
   }

   private void uScriptCon_ManualSwitch_Output2_334(object o, System.EventArgs e)
   {
      Relay_Output2_334();
   }

   private void uScriptCon_ManualSwitch_Output2_337(object o, System.EventArgs e)
   {
      Relay_Output2_337();
   }

   private void uScriptCon_ManualSwitch_Output2_439(object o, System.EventArgs e)
   {
      Relay_Output2_439();
   }

   private void uScriptCon_ManualSwitch_Output2_442(object o, System.EventArgs e)
   {
      Relay_Output2_442();
   }

   private void uScriptCon_ManualSwitch_Output2_50(object o, System.EventArgs e)
   {
      Relay_Output2_50();
   }

   /// <summary>
   /// A new switch or output follows the same rule: one method per output, with the switch number
   /// in both the handler name and its relay call.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output3_154(object o, System.EventArgs e)
   {
      Relay_Output3_154();
   }

   private void uScriptCon_ManualSwitch_Output3_171(object o, System.EventArgs e)
   {
      Relay_Output3_171();
   }

   private void uScriptCon_ManualSwitch_Output3_334(object o, System.EventArgs e)
   {
      Relay_Output3_334();
   }

   private void uScriptCon_ManualSwitch_Output3_337(object o, System.EventArgs e)
   {
      Relay_Output3_337();
   }

   private void uScriptCon_ManualSwitch_Output3_439(object o, System.EventArgs e)
   {
      Relay_Output3_439();
   }

   private void uScriptCon_ManualSwitch_Output3_442(object o, System.EventArgs e)
   {
      Relay_Output3_442();
   }

   private void uScriptCon_ManualSwitch_Output3_50(object o, System.EventArgs e)
   {
      Relay_Output3_50();
   }

   private void uScriptCon_ManualSwitch_Output4_154(object o, System.EventArgs e)
   {
      Relay_Output4_154();
   }

   private void uScriptCon_ManualSwitch_Output4_171(object o, System.EventArgs e)
   {
      Relay_Output4_171();
   }

   private void uScriptCon_ManualSwitch_Output4_334(object o, System.EventArgs e)
   {
      Relay_Output4_334();
   }

   private void uScriptCon_ManualSwitch_Output4_337(object o, System.EventArgs e)
   {
      Relay_Output4_337();
   }

   private void uScriptCon_ManualSwitch_Output4_439(object o, System.EventArgs e)
   {
      Relay_Output4_439();
   }

   private void uScriptCon_ManualSwitch_Output4_442(object o, System.EventArgs e)
   {
      Relay_Output4_442();
   }

   private void uScriptCon_ManualSwitch_Output4_50(object o, System.EventArgs e)
   {
      Relay_Output4_50();
   }

   private void uScriptCon_ManualSwitch_Output5_154(object o, System.EventArgs e)
   {
      Relay_Output5_154();
   }

   private void uScriptCon_ManualSwitch_Output5_171(object o, System.EventArgs e)
   {
      Relay_Output5_171();
   }

   private void uScriptCon_ManualSwitch_Output5_334(object o, System.EventArgs e)
   {
      Relay_Output5_334();
   }

   private void uScriptCon_ManualSwitch_Output5_337(object o, System.EventArgs e)
   {
      Relay_Output5_337();
   }

   private void uScriptCon_ManualSwitch_Output5_439(object o, System.EventArgs e)
   {
      Relay_Output5_439();
   }

   private void uScriptCon_ManualSwitch_Output5_442(object o, System.EventArgs e)
   {
      Relay_Output5_442();
   }

   private void uScriptCon_ManualSwitch_Output5_50(object o, System.EventArgs e)
   {
      Relay_Output5_50();
   }

   private void uScriptCon_ManualSwitch_Output6_154(object o, System.EventArgs e)
   {
      Relay_Output6_154();
   }

   private void uScriptCon_ManualSwitch_Output6_171(object o, System.EventArgs e)
   {
      Relay_Output6_171();
   }

   private void uScriptCon_ManualSwitch_Output6_334(object o, System.EventArgs e)
   {
      Relay_Output6_334();
   }

   private void uScriptCon_ManualSwitch_Output6_337(object o, System.EventArgs e)
   {
      Relay_Output6_337();
   }

   private void uScriptCon_ManualSwitch_Output6_439(object o, System.EventArgs e)
   {
      Relay_Output6_439();
   }

   private void uScriptCon_ManualSwitch_Output6_442(object o, System.EventArgs e)
   {
      Relay_Output6_442();
   }

   /// <summary>
   /// This is the last of the 42 switch handlers; like the rest, it takes no data from its
   /// arguments.
   /// </summary>
   private void uScriptCon_ManualSwitch_Output6_50(object o, System.EventArgs e)
   {
      Relay_Output6_50();
   }
}
