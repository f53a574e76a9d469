/*
 * Connects a boss logic graph's runtime events to its node chains. Each event handler copies its
 * event arguments into fields and calls a matching Relay_ method; each Relay_ method loads shared
 * locals into one logic node, runs it, then follows whichever output flags the node raised. The
 * shared state is local_bossbase_BossBase (set during initialization), local_hash_System_Int32
 * (set by animator enter and leave events) and the local_*_time values (set by the level-parameter
 * node and read by the fixed delays). Debug GUI buttons are drawn from the GUI handler, and their
 * clicks start transitions or triggers on the boss base.
 */
using System;

public partial class boss_014_logic : uScriptLogic
{


   /// <summary>
   /// Stores the state hash in a class field before relaying, because Relay_OnEnterHandler_10 takes
   /// no arguments and reads the hash from that field instead.
   /// </summary>
   private void Instance_OnEnterHandler_10(object o, uScript_MecanimEvents.StateEventArgs e) {
      event_UnityEngine_GameObject_StateHash_10 = e.StateHash;
      Relay_OnEnterHandler_10();
   }

   /// <summary>
   /// Writes the same event field as the enter handler, so whichever of enter or leave fired last
   /// decides the hash the next relay copies.
   /// </summary>
   private void Instance_OnLeaveHandler_10(object o, uScript_MecanimEvents.StateEventArgs e) {
      event_UnityEngine_GameObject_StateHash_10 = e.StateHash;
      Relay_OnLeaveHandler_10();
   }

   /// <summary>
   /// The signal is kept in a field for the same reason as the state hash: Relay_OnReceiveSignal_55
   /// has no parameters and reads it from there.
   /// </summary>
   private void Instance_OnReceiveSignal_55(object o, uScript_ReceiveSignal.ReceiveSignalEventArgs e) {
      event_UnityEngine_GameObject_Signal_55 = e.Signal;
      Relay_OnReceiveSignal_55();
   }

   /// <summary>
   /// All three damage handlers for node 148 write the same targetName field, so it holds the
   /// target of the most recent break, down or reaction event, whichever came last.
   /// </summary>
   private void Instance_OnBreakHandler_148(object o, uScript_BossBehavourDamageEvents.DamageArgs e) {
      event_UnityEngine_GameObject_targetName_148 = e.targetName;
      Relay_OnBreakHandler_148();
   }

   private void Instance_OnDownHandler_148(object o, uScript_BossBehavourDamageEvents.DamageArgs e) {
      event_UnityEngine_GameObject_targetName_148 = e.targetName;
      Relay_OnDownHandler_148();
   }

   private void Instance_OnReactionHandler_148(object o, uScript_BossBehavourDamageEvents.DamageArgs e) {
      event_UnityEngine_GameObject_targetName_148 = e.targetName;
      Relay_OnReactionHandler_148();
   }

   /// <summary>
   /// The event carries no data, so only the relay call matters.
   /// </summary>
   private void Instance_OnBecameHostHandler_874(object o, System.EventArgs e) {
      Relay_OnBecameHostHandler_874();
   }

   /// <summary>
   /// The button handlers for nodes 8, 34, 36, 37, 39, 92, 97, 115, 116, 170, 609 and 610 each
   /// forward one button event to the matching Relay_ method without reading the arguments.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonClicked_8(object o, System.EventArgs e) {
      Relay_OnButtonClicked_8();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_8(object o, System.EventArgs e) {
      Relay_OnButtonDown_8();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_8(object o, System.EventArgs e) {
      Relay_OnButtonHeld_8();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_8(object o, System.EventArgs e) {
      Relay_OnButtonUp_8();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_34(object o, System.EventArgs e) {
      Relay_OnButtonClicked_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_34(object o, System.EventArgs e) {
      Relay_OnButtonDown_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_34(object o, System.EventArgs e) {
      Relay_OnButtonHeld_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_34(object o, System.EventArgs e) {
      Relay_OnButtonUp_34();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_36(object o, System.EventArgs e) {
      Relay_OnButtonClicked_36();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_36(object o, System.EventArgs e) {
      Relay_OnButtonDown_36();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_36(object o, System.EventArgs e) {
      Relay_OnButtonHeld_36();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_36(object o, System.EventArgs e) {
      Relay_OnButtonUp_36();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_37(object o, System.EventArgs e) {
      Relay_OnButtonClicked_37();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_37(object o, System.EventArgs e) {
      Relay_OnButtonDown_37();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_37(object o, System.EventArgs e) {
      Relay_OnButtonHeld_37();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_37(object o, System.EventArgs e) {
      Relay_OnButtonUp_37();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_39(object o, System.EventArgs e) {
      Relay_OnButtonClicked_39();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_39(object o, System.EventArgs e) {
      Relay_OnButtonDown_39();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_39(object o, System.EventArgs e) {
      Relay_OnButtonHeld_39();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_39(object o, System.EventArgs e) {
      Relay_OnButtonUp_39();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_92(object o, System.EventArgs e) {
      Relay_OnButtonClicked_92();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_92(object o, System.EventArgs e) {
      Relay_OnButtonDown_92();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_92(object o, System.EventArgs e) {
      Relay_OnButtonHeld_92();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_92(object o, System.EventArgs e) {
      Relay_OnButtonUp_92();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_97(object o, System.EventArgs e) {
      Relay_OnButtonClicked_97();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_97(object o, System.EventArgs e) {
      Relay_OnButtonDown_97();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_97(object o, System.EventArgs e) {
      Relay_OnButtonHeld_97();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_97(object o, System.EventArgs e) {
      Relay_OnButtonUp_97();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_115(object o, System.EventArgs e) {
      Relay_OnButtonClicked_115();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_115(object o, System.EventArgs e) {
      Relay_OnButtonDown_115();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_115(object o, System.EventArgs e) {
      Relay_OnButtonHeld_115();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_115(object o, System.EventArgs e) {
      Relay_OnButtonUp_115();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_116(object o, System.EventArgs e) {
      Relay_OnButtonClicked_116();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_116(object o, System.EventArgs e) {
      Relay_OnButtonDown_116();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_116(object o, System.EventArgs e) {
      Relay_OnButtonHeld_116();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_116(object o, System.EventArgs e) {
      Relay_OnButtonUp_116();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_170(object o, System.EventArgs e) {
      Relay_OnButtonClicked_170();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_170(object o, System.EventArgs e) {
      Relay_OnButtonDown_170();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_170(object o, System.EventArgs e) {
      Relay_OnButtonHeld_170();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_170(object o, System.EventArgs e) {
      Relay_OnButtonUp_170();
   }

   /// <summary>
   /// Copies each tuning value twice: first into this node's own output fields, then into the
   /// local_ fields that the fixed delays read each time they start or stop. A later Out event
   /// therefore changes the duration of any delay started after it. For example, if atk01_chg_time
   /// arrives as 1.5, the next Relay_In_15 passes 1.5 as its Duration.
   /// </summary>
   private void boss_014_level_param_Out_185(object o, boss_014_level_param.LogicEventArgs e) {
      logic_boss_014_level_param_atk01L_chg_time_185 = e.atk01L_chg_time;
      logic_boss_014_level_param_difficulty_easy_185 = e.difficulty_easy;
      logic_boss_014_level_param_down_time_185 = e.down_time;
      logic_boss_014_level_param_atk03_chg_time_185 = e.atk03_chg_time;
      logic_boss_014_level_param_action_end_wait_time_185 = e.action_end_wait_time;
      logic_boss_014_level_param_atk01_chg_time_185 = e.atk01_chg_time;
      logic_boss_014_level_param_atk02_chg_time_185 = e.atk02_chg_time;
      logic_boss_014_level_param_atk01R_chg_time_185 = e.atk01R_chg_time;
      // The locals are assigned only after every node field is set, and Relay_Out_185 runs last.
      // Whatever that relay reaches therefore sees the complete new set of timings, never a mix of
      // old and new values.
      local_atk01L_chg_time_System_Single = logic_boss_014_level_param_atk01L_chg_time_185;
      local_difficulty_easy_System_Int32 = logic_boss_014_level_param_difficulty_easy_185;
      local_down_time_System_Single = logic_boss_014_level_param_down_time_185;
      local_atk03_chg_time_System_Single = logic_boss_014_level_param_atk03_chg_time_185;
      local_action_end_wait_time_System_Single = logic_boss_014_level_param_action_end_wait_time_185;
      local_atk01_chg_time_System_Single = logic_boss_014_level_param_atk01_chg_time_185;
      local_atk02_chg_time_System_Single = logic_boss_014_level_param_atk02_chg_time_185;
      local_atk01R_chg_time_System_Single = logic_boss_014_level_param_atk01R_chg_time_185;
      Relay_Out_185();
   }

   /// <summary>
   /// The finish event carries no data; it only continues the chain.
   /// </summary>
   private void boss_014_first_contact_Finished_291(object o, boss_014_first_contact.LogicEventArgs e) {
      Relay_Finished_291();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_609(object o, System.EventArgs e) {
      Relay_OnButtonClicked_609();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_609(object o, System.EventArgs e) {
      Relay_OnButtonDown_609();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_609(object o, System.EventArgs e) {
      Relay_OnButtonHeld_609();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_609(object o, System.EventArgs e) {
      Relay_OnButtonUp_609();
   }

   private void uScriptAct_GUILayoutButton_OnButtonClicked_610(object o, System.EventArgs e) {
      Relay_OnButtonClicked_610();
   }

   private void uScriptAct_GUILayoutButton_OnButtonDown_610(object o, System.EventArgs e) {
      Relay_OnButtonDown_610();
   }

   private void uScriptAct_GUILayoutButton_OnButtonHeld_610(object o, System.EventArgs e) {
      Relay_OnButtonHeld_610();
   }

   private void uScriptAct_GUILayoutButton_OnButtonUp_610(object o, System.EventArgs e) {
      Relay_OnButtonUp_610();
   }

   /// <summary>
   /// Initialization begins by fetching the boss base that every boss-base node in this class acts
   /// on.
   /// </summary>
   private void Relay_OnInitializeHandler_0() {
      Relay_In_2();
   }

   /// <summary>
   /// Starts the first-contact sub-graph's entry when the boss reports first contact.
   /// </summary>
   private void Relay_OnFirstContactHandler_0() {
      Relay__Start_291();
   }

   /// <summary>
   /// The start, update, end and in-episode relays have empty bodies, so those events do nothing in
   /// this graph.
   /// </summary>
   private void Relay_OnStartHandler_0() {
   }

   private void Relay_OnUpdateHandler_0() {
   }

   /// <summary>
   /// Death continues to Relay_Rise_762.
   /// </summary>
   private void Relay_OnDeadHandler_0() {
      Relay_Rise_762();
   }

   private void Relay_OnEndHandler_0() {
   }

   private void Relay_OnActionInEpisodeHandler_0() {
   }

   private void Relay_In_1() {
      // Reads the boss base at call time, so it acts on whatever Relay_In_2 stored last.
      logic_uScript_BossBaseFinishFirstContact_bossBase_1 = local_bossbase_BossBase;
      logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_1.In(logic_uScript_BossBaseFinishFirstContact_bossBase_1);
   }

   private void Relay_In_2() {
      // The out parameter fills the node's field, which is then copied to local_bossbase_BossBase.
      // Every boss-base node here copies from that local, so until this runs they receive whatever
      // the local held initially.
      logic_uScript_GetBossBase_uScript_GetBossBase_2.In(out logic_uScript_GetBossBase_bossBase_2);
      local_bossbase_BossBase = logic_uScript_GetBossBase_bossBase_2;
      // The local is overwritten even when Out is false; only the continuation to Relay_False_114
      // depends on the flag.
      bool test = logic_uScript_GetBossBase_uScript_GetBossBase_2.Out;
      if ( test == true )
      {
         Relay_False_114();
      }
   }

   /// <summary>
   /// Draws the debug buttons in a fixed order. GUILayout places controls in the order they are
   /// called, so this order sets their on-screen sequence, with 610 drawn before 609.
   /// </summary>
   private void Relay_onGUIHandler_6() {
      Relay_In_8();
      Relay_In_34();
      Relay_In_36();
      Relay_In_37();
      Relay_In_39();
      Relay_In_92();
      Relay_In_97();
      Relay_In_115();
      Relay_In_116();
      Relay_In_170();
      Relay_In_610();
      Relay_In_609();
   }

   /// <summary>
   /// Only clicks do anything for this button: it starts the transition in Relay_In_47, while the
   /// down, held and up relays are empty.
   /// </summary>
   private void Relay_OnButtonClicked_8() {
      Relay_In_47();
   }

   private void Relay_OnButtonDown_8() {
   }

   private void Relay_OnButtonHeld_8() {
   }

   private void Relay_OnButtonUp_8() {
   }

   private void Relay_In_8() {
      // Passes the node's own text, texture, tooltip, style, options and identifier fields;
      // nothing in this class changes them.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.In(logic_uScriptAct_GUILayoutButton_Text_8, logic_uScriptAct_GUILayoutButton_Texture_8, logic_uScriptAct_GUILayoutButton_Tooltip_8, logic_uScriptAct_GUILayoutButton_Style_8, logic_uScriptAct_GUILayoutButton_Options_8, logic_uScriptAct_GUILayoutButton_identifier_8);
   }

   private void Relay_OnEnterHandler_10() {
      // The hash goes into the shared local before Relay_In_1114 continues, so state checks
      // reached from here compare against the state just entered.
      local_hash_System_Int32 = event_UnityEngine_GameObject_StateHash_10;
      Relay_In_1114();
   }

   private void Relay_OnLeaveHandler_10() {
      // Leave only updates the shared hash and continues nowhere. Any state check that runs
      // afterward compares against the state that was left.
      local_hash_System_Int32 = event_UnityEngine_GameObject_StateHash_10;
   }

   private void Relay_In_13() {
      // Compares the shared hash with this node's configured name. Yes and No are read after the
      // call and tested independently.
      logic_uScript_MecanimStateIs_hash_13 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13.In(logic_uScript_MecanimStateIs_hash_13, logic_uScript_MecanimStateIs_name_13, logic_uScript_MecanimStateIs_hostOnly_13);
      bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13.Yes;
      bool test0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13.No;
      if ( test == true )
      {
         // A match starts the atk01 charge delay; a mismatch moves on to Relay_In_963.
         Relay_In_15();
      }
      if ( test0 == true )
      {
         Relay_In_963();
      }
   }

   private void Relay_In_15() {
      // Duration is re-read from the level-parameter local on every start, so it reflects the
      // latest values from boss_014_level_param_Out_185.
      logic_uScript_DelayFixed_Duration_15 = local_atk01_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_15.In(logic_uScript_DelayFixed_Duration_15, logic_uScript_DelayFixed_SingleFrame_15, logic_uScript_DelayFixed_StopSignal_15);
      // Marks the delay for driving after it starts. Relay_DrivenDelay_15 later replaces this flag
      // with the node's own DrivenDelay result.
      logic_uScript_DelayFixed_DrivenDelay_15 = true;
      // AfterDelay and Stopped are tested separately and in that order. If both are set, the
      // trigger path in Relay_In_46 runs before Relay_In_954.
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_15.AfterDelay;
      bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_15.Stopped;
      if ( test == true )
      {
         Relay_In_46();
      }
      if ( test0 == true )
      {
         Relay_In_954();
      }
   }

   private void Relay_Stop_15() {
      // Stop passes the same arguments as In and follows the same outputs. A stop can therefore
      // still lead to Relay_In_46 if the node reports AfterDelay.
      logic_uScript_DelayFixed_Duration_15 = local_atk01_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_15.Stop(logic_uScript_DelayFixed_Duration_15, logic_uScript_DelayFixed_SingleFrame_15, logic_uScript_DelayFixed_StopSignal_15);
      logic_uScript_DelayFixed_DrivenDelay_15 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_15.AfterDelay;
      bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_15.Stopped;
      if ( test == true )
      {
         Relay_In_46();
      }
      if ( test0 == true )
      {
         Relay_In_954();
      }
   }

   private void Relay_DrivenDelay_15() {
      // This only updates the field: DrivenDelay below takes no arguments, so the value does not
      // reach the node through this call.
      logic_uScript_DelayFixed_Duration_15 = local_atk01_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_15 = logic_uScript_DelayFixed_uScript_DelayFixed_15.DrivenDelay();
      // When DrivenDelay returns false, the stored flag becomes false and neither output is
      // checked.
      if (logic_uScript_DelayFixed_DrivenDelay_15 == true) {
         bool test1 = logic_uScript_DelayFixed_uScript_DelayFixed_15.AfterDelay;
         if ( test1 == true )
         {
            Relay_In_46();
         }
         bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_15.Stopped;
         if ( test2 == true )
         {
            Relay_In_954();
         }
      }
   }

   private void Relay_In_21() {
      logic_uScript_BossBaseStateSetTrigger_bossBase_21 = local_bossbase_BossBase;
      // Sets a trigger, named by the node's own field, on the current boss base. It continues to
      // Relay_In_965 only when the node reports Out.
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_21.In(logic_uScript_BossBaseStateSetTrigger_bossBase_21, logic_uScript_BossBaseStateSetTrigger_name_21, logic_uScript_BossBaseStateSetTrigger_hostOnly_21);
      bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_21.Out;
      if ( test == true )
      {
         Relay_In_965();
      }
   }

   private void Relay_In_23() {
      // Follows the same pattern as node 13: a match starts the atk01L delay in Relay_In_25, and a
      // mismatch goes to Relay_In_969.
      logic_uScript_MecanimStateIs_hash_23 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23.In(logic_uScript_MecanimStateIs_hash_23, logic_uScript_MecanimStateIs_name_23, logic_uScript_MecanimStateIs_hostOnly_23);
      bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23.Yes;
      bool test0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23.No;
      if ( test == true )
      {
         Relay_In_25();
      }
      if ( test0 == true )
      {
         Relay_In_969();
      }
   }

   private void Relay_In_25() {
      // Uses atk01L_chg_time. After the delay, the trigger in Relay_In_21 fires; a stop leads to
      // Relay_In_967.
      logic_uScript_DelayFixed_Duration_25 = local_atk01L_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_25.In(logic_uScript_DelayFixed_Duration_25, logic_uScript_DelayFixed_SingleFrame_25, logic_uScript_DelayFixed_StopSignal_25);
      logic_uScript_DelayFixed_DrivenDelay_25 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_25.AfterDelay;
      bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_25.Stopped;
      if ( test == true )
      {
         Relay_In_21();
      }
      if ( test0 == true )
      {
         Relay_In_967();
      }
   }

   private void Relay_Stop_25() {
      // Mirrors Relay_Stop_15 for delay 25, including the possibility that both outputs fire.
      logic_uScript_DelayFixed_Duration_25 = local_atk01L_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_25.Stop(logic_uScript_DelayFixed_Duration_25, logic_uScript_DelayFixed_SingleFrame_25, logic_uScript_DelayFixed_StopSignal_25);
      logic_uScript_DelayFixed_DrivenDelay_25 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_25.AfterDelay;
      bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_25.Stopped;
      if ( test == true )
      {
         Relay_In_21();
      }
      if ( test0 == true )
      {
         Relay_In_967();
      }
   }

   private void Relay_DrivenDelay_25() {
      // This is the driven form of delay 25 and follows the same rules as Relay_DrivenDelay_15.
      logic_uScript_DelayFixed_Duration_25 = local_atk01L_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_25 = logic_uScript_DelayFixed_uScript_DelayFixed_25.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_25 == true) {
         bool test1 = logic_uScript_DelayFixed_uScript_DelayFixed_25.AfterDelay;
         if ( test1 == true )
         {
            Relay_In_21();
         }
         bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_25.Stopped;
         if ( test2 == true )
         {
            Relay_In_967();
         }
      }
   }

   private void Relay_In_27() {
      // Uses atk01R_chg_time. After the delay, the trigger in Relay_In_32 fires; a stop leads to
      // Relay_In_976.
      logic_uScript_DelayFixed_Duration_27 = local_atk01R_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_27.In(logic_uScript_DelayFixed_Duration_27, logic_uScript_DelayFixed_SingleFrame_27, logic_uScript_DelayFixed_StopSignal_27);
      logic_uScript_DelayFixed_DrivenDelay_27 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_27.AfterDelay;
      bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_27.Stopped;
      if ( test == true )
      {
         Relay_In_32();
      }
      if ( test0 == true )
      {
         Relay_In_976();
      }
   }

   private void Relay_Stop_27() {
      // Mirrors Relay_Stop_15 for delay 27.
      logic_uScript_DelayFixed_Duration_27 = local_atk01R_chg_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_27.Stop(logic_uScript_DelayFixed_Duration_27, logic_uScript_DelayFixed_SingleFrame_27, logic_uScript_DelayFixed_StopSignal_27);
      logic_uScript_DelayFixed_DrivenDelay_27 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_27.AfterDelay;
      bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_27.Stopped;
      if ( test == true )
      {
         Relay_In_32();
      }
      if ( test0 == true )
      {
         Relay_In_976();
      }
   }

   private void Relay_DrivenDelay_27() {
      // This is the driven form of delay 27; its outputs are examined only when DrivenDelay
      // returns true.
      logic_uScript_DelayFixed_Duration_27 = local_atk01R_chg_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_27 = logic_uScript_DelayFixed_uScript_DelayFixed_27.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_27 == true) {
         bool test1 = logic_uScript_DelayFixed_uScript_DelayFixed_27.AfterDelay;
         if ( test1 == true )
         {
            Relay_In_32();
         }
         bool test2 = logic_uScript_DelayFixed_uScript_DelayFixed_27.Stopped;
         if ( test2 == true )
         {
            Relay_In_976();
         }
      }
   }

   private void Relay_In_29() {
      // Follows the same pattern as node 13: a match starts the atk01R delay in Relay_In_27, and a
      // mismatch goes to Relay_In_979.
      logic_uScript_MecanimStateIs_hash_29 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29.In(logic_uScript_MecanimStateIs_hash_29, logic_uScript_MecanimStateIs_name_29, logic_uScript_MecanimStateIs_hostOnly_29);
      bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29.Yes;
      bool test0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_29.No;
      if ( test == true )
      {
         Relay_In_27();
      }
      if ( test0 == true )
      {
         Relay_In_979();
      }
   }

   private void Relay_In_32() {
      // Continues to Relay_In_975 only when the trigger node reports Out.
      logic_uScript_BossBaseStateSetTrigger_bossBase_32 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_32.In(logic_uScript_BossBaseStateSetTrigger_bossBase_32, logic_uScript_BossBaseStateSetTrigger_name_32, logic_uScript_BossBaseStateSetTrigger_hostOnly_32);
      bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_32.Out;
      if ( test == true )
      {
         Relay_In_975();
      }
   }

   /// <summary>
   /// Button 34 starts the transition in Relay_In_48; its other events are empty.
   /// </summary>
   private void Relay_OnButtonClicked_34() {
      Relay_In_48();
   }

   private void Relay_OnButtonDown_34() {
   }

   private void Relay_OnButtonHeld_34() {
   }

   private void Relay_OnButtonUp_34() {
   }

   private void Relay_In_34() {
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.In(logic_uScriptAct_GUILayoutButton_Text_34, logic_uScriptAct_GUILayoutButton_Texture_34, logic_uScriptAct_GUILayoutButton_Tooltip_34, logic_uScriptAct_GUILayoutButton_Style_34, logic_uScriptAct_GUILayoutButton_Options_34, logic_uScriptAct_GUILayoutButton_identifier_34);
   }

   /// <summary>
   /// Button 36 starts the transition in Relay_In_49. For example, a click runs the GUI handler,
   /// then this relay, then Relay_In_49 with the current boss base.
   /// </summary>
   private void Relay_OnButtonClicked_36() {
      Relay_In_49();
   }

   private void Relay_OnButtonDown_36() {
   }

   private void Relay_OnButtonHeld_36() {
   }

   private void Relay_OnButtonUp_36() {
   }

   private void Relay_In_36() {
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.In(logic_uScriptAct_GUILayoutButton_Text_36, logic_uScriptAct_GUILayoutButton_Texture_36, logic_uScriptAct_GUILayoutButton_Tooltip_36, logic_uScriptAct_GUILayoutButton_Style_36, logic_uScriptAct_GUILayoutButton_Options_36, logic_uScriptAct_GUILayoutButton_identifier_36);
   }

   /// <summary>
   /// Button 37 starts the transition in Relay_In_50.
   /// </summary>
   private void Relay_OnButtonClicked_37() {
      Relay_In_50();
   }

   private void Relay_OnButtonDown_37() {
   }

   private void Relay_OnButtonHeld_37() {
   }

   private void Relay_OnButtonUp_37() {
   }

   private void Relay_In_37() {
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.In(logic_uScriptAct_GUILayoutButton_Text_37, logic_uScriptAct_GUILayoutButton_Texture_37, logic_uScriptAct_GUILayoutButton_Tooltip_37, logic_uScriptAct_GUILayoutButton_Style_37, logic_uScriptAct_GUILayoutButton_Options_37, logic_uScriptAct_GUILayoutButton_identifier_37);
   }

   /// <summary>
   /// Button 39 sets a trigger through Relay_In_52 rather than starting a transition.
   /// </summary>
   private void Relay_OnButtonClicked_39() {
      Relay_In_52();
   }

   private void Relay_OnButtonDown_39() {
   }

   private void Relay_OnButtonHeld_39() {
   }

   private void Relay_OnButtonUp_39() {
   }

   private void Relay_In_39() {
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.In(logic_uScriptAct_GUILayoutButton_Text_39, logic_uScriptAct_GUILayoutButton_Texture_39, logic_uScriptAct_GUILayoutButton_Tooltip_39, logic_uScriptAct_GUILayoutButton_Style_39, logic_uScriptAct_GUILayoutButton_Options_39, logic_uScriptAct_GUILayoutButton_identifier_39);
   }

   private void Relay_In_41() {
      // Only Yes is wired here. When the hash does not match, nothing follows from this node.
      logic_uScript_MecanimStateIs_hash_41 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_41.In(logic_uScript_MecanimStateIs_hash_41, logic_uScript_MecanimStateIs_name_41, logic_uScript_MecanimStateIs_hostOnly_41);
      bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_41.Yes;
      if ( test == true )
      {
         Relay_In_175();
      }
   }

   private void Relay_In_42() {
      // No output of this trigger node is followed, so setting the trigger ends its chain.
      logic_uScript_BossBaseStateSetTrigger_bossBase_42 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_42.In(logic_uScript_BossBaseStateSetTrigger_bossBase_42, logic_uScript_BossBaseStateSetTrigger_name_42, logic_uScript_BossBaseStateSetTrigger_hostOnly_42);
   }

   private void Relay_In_45() {
      // Waits for action_end_wait_time and then sets the trigger in Relay_In_42. There is no
      // Stopped branch, so a stop that does not report AfterDelay ends the chain.
      logic_uScript_DelayFixed_Duration_45 = local_action_end_wait_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_45.In(logic_uScript_DelayFixed_Duration_45, logic_uScript_DelayFixed_SingleFrame_45, logic_uScript_DelayFixed_StopSignal_45);
      logic_uScript_DelayFixed_DrivenDelay_45 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_45.AfterDelay;
      if ( test == true )
      {
         Relay_In_42();
      }
   }

   private void Relay_Stop_45() {
      // Stop follows only the AfterDelay output, matching Relay_In_45.
      logic_uScript_DelayFixed_Duration_45 = local_action_end_wait_time_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_45.Stop(logic_uScript_DelayFixed_Duration_45, logic_uScript_DelayFixed_SingleFrame_45, logic_uScript_DelayFixed_StopSignal_45);
      logic_uScript_DelayFixed_DrivenDelay_45 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_45.AfterDelay;
      if ( test == true )
      {
         Relay_In_42();
      }
   }

   private void Relay_DrivenDelay_45() {
      // This is the driven form of delay 45; the trigger fires only when DrivenDelay returns true
      // and AfterDelay is set.
      logic_uScript_DelayFixed_Duration_45 = local_action_end_wait_time_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_45 = logic_uScript_DelayFixed_uScript_DelayFixed_45.DrivenDelay();
      if (logic_uScript_DelayFixed_DrivenDelay_45 == true) {
         bool test0 = logic_uScript_DelayFixed_uScript_DelayFixed_45.AfterDelay;
         if ( test0 == true )
         {
            Relay_In_42();
         }
      }
   }

   private void Relay_In_46() {
      // Continues to Relay_In_953 only when the trigger node reports Out.
      logic_uScript_BossBaseStateSetTrigger_bossBase_46 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_46.In(logic_uScript_BossBaseStateSetTrigger_bossBase_46, logic_uScript_BossBaseStateSetTrigger_name_46, logic_uScript_BossBaseStateSetTrigger_hostOnly_46);
      bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_46.Out;
      if ( test == true )
      {
         Relay_In_953();
      }
   }

   private void Relay_In_47() {
      // The transition nodes 47 to 50 differ only in their own name fields. Each one targets the
      // boss base current at click time and follows no output.
      logic_uScript_BossBaseStateTransition_bossBase_47 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_47.In(logic_uScript_BossBaseStateTransition_bossBase_47, logic_uScript_BossBaseStateTransition_name_47, logic_uScript_BossBaseStateTransition_hostOnly_47);
   }

   private void Relay_In_48() {
      logic_uScript_BossBaseStateTransition_bossBase_48 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_48.In(logic_uScript_BossBaseStateTransition_bossBase_48, logic_uScript_BossBaseStateTransition_name_48, logic_uScript_BossBaseStateTransition_hostOnly_48);
   }

   private void Relay_In_49() {
      logic_uScript_BossBaseStateTransition_bossBase_49 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_49.In(logic_uScript_BossBaseStateTransition_bossBase_49, logic_uScript_BossBaseStateTransition_name_49, logic_uScript_BossBaseStateTransition_hostOnly_49);
   }

   private void Relay_In_50() {
      logic_uScript_BossBaseStateTransition_bossBase_50 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_50.In(logic_uScript_BossBaseStateTransition_bossBase_50, logic_uScript_BossBaseStateTransition_name_50, logic_uScript_BossBaseStateTransition_hostOnly_50);
   }

   private void Relay_In_52() {
      // Trigger 52 follows no output, so a click on button 39 ends here.
      logic_uScript_BossBaseStateSetTrigger_bossBase_52 = local_bossbase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_52.In(logic_uScript_BossBaseStateSetTrigger_bossBase_52, logic_uScript_BossBaseStateSetTrigger_name_52, logic_uScript_BossBaseStateSetTrigger_hostOnly_52);
   }

   private void Relay_In_53() {
      // Follows the same pattern as node 13: a match sends the signal in Relay_SendSignal_57, and
      // a mismatch goes to Relay_In_948.
      logic_uScript_MecanimStateIs_hash_53 = local_hash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_53.In(logic_uScript_MecanimStateIs_hash_53, logic_uScript_MecanimStateIs_name_53, logic_uScript_MecanimStateIs_hostOnly_53);
      bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_53.Yes;
      bool test0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_53.No;
      if ( test == true )
      {
         Relay_SendSignal_57();
      }
      if ( test0 == true )
      {
         Relay_In_948();
      }
   }

   private void Relay_OnReceiveSignal_55() {
      // Keeps the received signal in the shared local before Relay_In_59, so the rest of the chain
      // sees the value from this event.
      local_signal_System_String = event_UnityEngine_GameObject_Signal_55;
      Relay_In_59();
   }

   private void Relay_SendSignal_57() {
      // Sends the node's own signal name to its own target object. It reads none of the shared
      // locals, so the hash that led here does not affect what is sent.
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_57.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_57, logic_uScriptAct_SendSignal_signalName_57);
   }
}
