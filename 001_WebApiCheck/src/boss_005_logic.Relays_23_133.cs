/*
 * Drives a boss's scripted behaviour through relay methods. Each relay copies shared fields into a
 * node's input fields, calls that node, reads its output flags and calls the next relay directly,
 * so one incoming event runs as a chain of synchronous calls. The shared fields include
 * local_myBoss_BossBase, local_statehash_System_Int32, local_signal_System_String and target. A
 * received signal is stored in local_signal_System_String and tested by chained string
 * comparisons, where each mismatch hands off to the next test; state checks on
 * local_statehash_System_Int32 cascade the same way through their No outputs. Delay, movement and
 * rotation nodes also have Stop, Cancel and Driven entries that reload the same inputs and
 * continue to the same next relay once the node reports it is done.
 */
using System.Runtime.InteropServices;
using UnityEngine;

public partial class boss_005_logic : uScriptLogic
{

   /// <summary>
   /// Writes the node's Value into local_moveSpeed_System_Single through the out parameter, then
   /// continues at Relay_In_21 when Out is set. Relay_In_109 and its Cancel and Driven entries read
   /// this field as the move speed, so a move begun before this relay runs uses whatever speed was
   /// stored earlier.
   /// </summary>
   private void Relay_In_23()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_23.In(logic_uScriptAct_SetFloat_Value_23, out logic_uScriptAct_SetFloat_Target_23);
      // This copy is what the movement relays see; they read local_moveSpeed_System_Single, not
      // the node's target field.
      local_moveSpeed_System_Single = logic_uScriptAct_SetFloat_Target_23;
      bool logic_uScriptAct_SetFloat_Out_23 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_23.Out;
      if ( logic_uScriptAct_SetFloat_Out_23 == true )
      {
         Relay_In_21();
      }
   }

   /// <summary>
   /// Tests the cached state hash against this node's name. A match sends signal 116 and the chain
   /// ends; a miss moves on to Relay_In_204.
   /// </summary>
   private void Relay_In_25()
   {
      logic_uScript_MecanimStateIs_hash_25 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_25.In(logic_uScript_MecanimStateIs_hash_25, logic_uScript_MecanimStateIs_name_25, logic_uScript_MecanimStateIs_hostOnly_25);
      bool logic_uScript_MecanimStateIs_Yes_25 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_25.Yes;
      bool logic_uScript_MecanimStateIs_No_25 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_25.No;
      // The two outputs are tested with separate ifs rather than else, so which relays run depends
      // only on the flags the node leaves set.
      if ( logic_uScript_MecanimStateIs_Yes_25 == true )
      {
         Relay_SendSignal_116();
      }
      if ( logic_uScript_MecanimStateIs_No_25 == true )
      {
         Relay_In_204();
      }
   }

   /// <summary>
   /// Link in the signal-dispatch chain: a signal equal to this node's B goes to Relay_False_457,
   /// and any other is passed to Relay_In_110. A signal travels down the chain until some
   /// comparison reports Same.
   /// </summary>
   private void Relay_In_31()
   {
      logic_uScriptCon_CompareString_A_31 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_31.In(logic_uScriptCon_CompareString_A_31, logic_uScriptCon_CompareString_B_31);
      bool logic_uScriptCon_CompareString_Same_31 = logic_uScriptCon_CompareString_uScriptCon_CompareString_31.Same;
      bool logic_uScriptCon_CompareString_Different_31 = logic_uScriptCon_CompareString_uScriptCon_CompareString_31.Different;
      if ( logic_uScriptCon_CompareString_Same_31 == true )
      {
         Relay_False_457();
      }
      if ( logic_uScriptCon_CompareString_Different_31 == true )
      {
         Relay_In_110();
      }
   }

   /// <summary>
   /// Sets a named trigger on the boss when Relay_In_38 reports Right. No output is read, so the
   /// chain ends here.
   /// </summary>
   private void Relay_In_34()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_34 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_34.In(logic_uScript_BossBaseStateSetTrigger_bossBase_34, logic_uScript_BossBaseStateSetTrigger_name_34, logic_uScript_BossBaseStateSetTrigger_hostOnly_34);
   }

   /// <summary>
   /// Left-side counterpart of Relay_In_34, reached from Relay_In_38's Left output, and likewise
   /// ends the chain.
   /// </summary>
   private void Relay_In_36()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_36 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_36.In(logic_uScript_BossBaseStateSetTrigger_bossBase_36, logic_uScript_BossBaseStateSetTrigger_name_36, logic_uScript_BossBaseStateSetTrigger_hostOnly_36);
   }

   /// <summary>
   /// Passes the boss and the current target to the side-selection node. A Left result leads to
   /// Relay_In_36 and a Right result to Relay_In_34. Both paths end after setting a trigger, so
   /// nothing follows this relay.
   /// </summary>
   private void Relay_In_38()
   {
      logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_38 = local_myBoss_BossBase;
      logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_38 = target;
      logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_38.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_38, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_38);
      bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_38 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_38.Left;
      bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_38 = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_38.Right;
      if ( logic_uScript_BossBaseSwitchRotationSideByDirection_Left_38 == true )
      {
         Relay_In_36();
      }
      if ( logic_uScript_BossBaseSwitchRotationSideByDirection_Right_38 == true )
      {
         Relay_In_34();
      }
   }

   /// <summary>
   /// Entry point for an incoming signal. The event's string must be stored in
   /// local_signal_System_String before Relay_In_16 starts, because every CompareString relay here
   /// reads that field rather than the event value.
   /// </summary>
   private void Relay_OnReceiveSignal_39()
   {
      local_signal_System_String = event_UnityEngine_GameObject_Signal_39;
      Relay_In_16();
   }

   /// <summary>
   /// Dispatch link: a matching signal goes to Relay_In_741, and any other is passed on to
   /// Relay_In_222.
   /// </summary>
   private void Relay_In_41()
   {
      logic_uScriptCon_CompareString_A_41 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_41.In(logic_uScriptCon_CompareString_A_41, logic_uScriptCon_CompareString_B_41);
      bool logic_uScriptCon_CompareString_Same_41 = logic_uScriptCon_CompareString_uScriptCon_CompareString_41.Same;
      bool logic_uScriptCon_CompareString_Different_41 = logic_uScriptCon_CompareString_uScriptCon_CompareString_41.Different;
      if ( logic_uScriptCon_CompareString_Same_41 == true )
      {
         Relay_In_741();
      }
      if ( logic_uScriptCon_CompareString_Different_41 == true )
      {
         Relay_In_222();
      }
   }

   /// <summary>
   /// Starts a cascade of state checks on the same hash. If this node matches, the atk2 loop wait
   /// begins at Relay_In_67; otherwise Relay_In_56 tests another state.
   /// </summary>
   private void Relay_In_45()
   {
      logic_uScript_MecanimStateIs_hash_45 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_45.In(logic_uScript_MecanimStateIs_hash_45, logic_uScript_MecanimStateIs_name_45, logic_uScript_MecanimStateIs_hostOnly_45);
      bool logic_uScript_MecanimStateIs_Yes_45 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_45.Yes;
      bool logic_uScript_MecanimStateIs_No_45 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_45.No;
      if ( logic_uScript_MecanimStateIs_Yes_45 == true )
      {
         Relay_In_67();
      }
      if ( logic_uScript_MecanimStateIs_No_45 == true )
      {
         Relay_In_56();
      }
   }

   /// <summary>
   /// Sets a named trigger on the boss; nothing follows it.
   /// </summary>
   private void Relay_In_49()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_49 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_49.In(logic_uScript_BossBaseStateSetTrigger_bossBase_49, logic_uScript_BossBaseStateSetTrigger_name_49, logic_uScript_BossBaseStateSetTrigger_hostOnly_49);
   }

   private void Relay_In_53()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_53 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_53.In(logic_uScript_BossBaseStateSetTrigger_bossBase_53, logic_uScript_BossBaseStateSetTrigger_name_53, logic_uScript_BossBaseStateSetTrigger_hostOnly_53);
   }

   /// <summary>
   /// Second check in the cascade from Relay_In_45: a match continues at Relay_In_510, and a miss
   /// at Relay_In_160.
   /// </summary>
   private void Relay_In_56()
   {
      logic_uScript_MecanimStateIs_hash_56 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_56.In(logic_uScript_MecanimStateIs_hash_56, logic_uScript_MecanimStateIs_name_56, logic_uScript_MecanimStateIs_hostOnly_56);
      bool logic_uScript_MecanimStateIs_Yes_56 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_56.Yes;
      bool logic_uScript_MecanimStateIs_No_56 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_56.No;
      if ( logic_uScript_MecanimStateIs_Yes_56 == true )
      {
         Relay_In_510();
      }
      if ( logic_uScript_MecanimStateIs_No_56 == true )
      {
         Relay_In_160();
      }
   }

   /// <summary>
   /// Calls the Break node with its LogOuput setting and keeps breakTime in a field. No output flag
   /// is read, so nothing continues from here.
   /// </summary>
   private void Relay_In_58()
   {
      logic_uScriptAct_Break_uScriptAct_Break_58.In(logic_uScriptAct_Break_LogOuput_58, out logic_uScriptAct_Break_breakTime_58);
   }

   /// <summary>
   /// Sends the configured signal name to the configured object; no relay in this file writes
   /// either field, and the chain ends here.
   /// </summary>
   private void Relay_SendSignal_64()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_64.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_64, logic_uScriptAct_SendSignal_signalName_64);
   }

   private void Relay_In_65()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_65 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_65.In(logic_uScript_BossBaseStateSetTrigger_bossBase_65, logic_uScript_BossBaseStateSetTrigger_name_65, logic_uScript_BossBaseStateSetTrigger_hostOnly_65);
   }

   /// <summary>
   /// Starts a fixed delay whose length is local_atk2_loop_wait_System_Single at the moment of the
   /// call. If the node already reports AfterDelay right after In, Relay_In_691 runs from here
   /// rather than from Relay_DrivenDelay_67.
   /// </summary>
   private void Relay_In_67()
   {
      logic_uScript_DelayFixed_Duration_67 = local_atk2_loop_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_67.In(logic_uScript_DelayFixed_Duration_67, logic_uScript_DelayFixed_SingleFrame_67, logic_uScript_DelayFixed_StopSignal_67);
      logic_uScript_DelayFixed_DrivenDelay_67 = true;
      bool logic_uScript_DelayFixed_AfterDelay_67 = logic_uScript_DelayFixed_uScript_DelayFixed_67.AfterDelay;
      if ( logic_uScript_DelayFixed_AfterDelay_67 == true )
      {
         Relay_In_691();
      }
   }

   /// <summary>
   /// Stops the same delay node with the current duration. If the node still reports AfterDelay,
   /// the chain continues to Relay_In_691 exactly as a finished delay would, so stopping does not
   /// by itself suppress the continuation.
   /// </summary>
   private void Relay_Stop_67()
   {
      logic_uScript_DelayFixed_Duration_67 = local_atk2_loop_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_67.Stop(logic_uScript_DelayFixed_Duration_67, logic_uScript_DelayFixed_SingleFrame_67, logic_uScript_DelayFixed_StopSignal_67);
      logic_uScript_DelayFixed_DrivenDelay_67 = true;
      bool logic_uScript_DelayFixed_AfterDelay_67 = logic_uScript_DelayFixed_uScript_DelayFixed_67.AfterDelay;
      if ( logic_uScript_DelayFixed_AfterDelay_67 == true )
      {
         Relay_In_691();
      }
   }

   /// <summary>
   /// The node's DrivenDelay() result is stored back in the flag, and Relay_In_691 runs only when
   /// that result and AfterDelay are both true. The duration field is refreshed first even though
   /// DrivenDelay() takes no arguments.
   /// </summary>
   private void Relay_DrivenDelay_67()
   {
      logic_uScript_DelayFixed_Duration_67 = local_atk2_loop_wait_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_67 = logic_uScript_DelayFixed_uScript_DelayFixed_67.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_67 == true && logic_uScript_DelayFixed_uScript_DelayFixed_67.AfterDelay == true )
      {
         Relay_In_691();
      }
   }

   /// <summary>
   /// Sets a trigger and, once the node reports Out, runs Relay_In_511 before Relay_In_676, so
   /// Relay_In_511's work is finished before Relay_In_676 starts. This relay is the completion
   /// target of the delay in Relay_In_70.
   /// </summary>
   private void Relay_In_69()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_69 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_69.In(logic_uScript_BossBaseStateSetTrigger_bossBase_69, logic_uScript_BossBaseStateSetTrigger_name_69, logic_uScript_BossBaseStateSetTrigger_hostOnly_69);
      bool logic_uScript_BossBaseStateSetTrigger_Out_69 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_69.Out;
      if ( logic_uScript_BossBaseStateSetTrigger_Out_69 == true )
      {
         Relay_In_511();
         Relay_In_676();
      }
   }

   /// <summary>
   /// Delay of local_atk2_add_action_loop_System_Single with two outcomes: AfterDelay leads to
   /// Relay_In_69, which itself ends by calling Relay_In_511, and Stopped leads straight to
   /// Relay_In_511. So Relay_In_511 is reached whether the delay completes or is stopped, while
   /// Relay_In_69's trigger and Relay_In_676 run only after a completed delay.
   /// </summary>
   private void Relay_In_70()
   {
      logic_uScript_DelayFixed_Duration_70 = local_atk2_add_action_loop_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_70.In(logic_uScript_DelayFixed_Duration_70, logic_uScript_DelayFixed_SingleFrame_70, logic_uScript_DelayFixed_StopSignal_70);
      logic_uScript_DelayFixed_DrivenDelay_70 = true;
      bool logic_uScript_DelayFixed_AfterDelay_70 = logic_uScript_DelayFixed_uScript_DelayFixed_70.AfterDelay;
      bool logic_uScript_DelayFixed_Stopped_70 = logic_uScript_DelayFixed_uScript_DelayFixed_70.Stopped;
      if ( logic_uScript_DelayFixed_AfterDelay_70 == true )
      {
         Relay_In_69();
      }
      if ( logic_uScript_DelayFixed_Stopped_70 == true )
      {
         Relay_In_511();
      }
   }

   /// <summary>
   /// Stop entry for the same delay. The outputs are read after Stop and routed exactly as in
   /// Relay_In_70, so a Stopped result still reaches Relay_In_511.
   /// </summary>
   private void Relay_Stop_70()
   {
      logic_uScript_DelayFixed_Duration_70 = local_atk2_add_action_loop_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_70.Stop(logic_uScript_DelayFixed_Duration_70, logic_uScript_DelayFixed_SingleFrame_70, logic_uScript_DelayFixed_StopSignal_70);
      logic_uScript_DelayFixed_DrivenDelay_70 = true;
      bool logic_uScript_DelayFixed_AfterDelay_70 = logic_uScript_DelayFixed_uScript_DelayFixed_70.AfterDelay;
      bool logic_uScript_DelayFixed_Stopped_70 = logic_uScript_DelayFixed_uScript_DelayFixed_70.Stopped;
      if ( logic_uScript_DelayFixed_AfterDelay_70 == true )
      {
         Relay_In_69();
      }
      if ( logic_uScript_DelayFixed_Stopped_70 == true )
      {
         Relay_In_511();
      }
   }

   /// <summary>
   /// Unlike the other driven delays here, both outputs are checked inside the DrivenDelay() guard.
   /// On a call where DrivenDelay() returns false, neither Relay_In_69 nor Relay_In_511 runs.
   /// </summary>
   private void Relay_DrivenDelay_70()
   {
      logic_uScript_DelayFixed_Duration_70 = local_atk2_add_action_loop_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_70 = logic_uScript_DelayFixed_uScript_DelayFixed_70.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_70 == true )
      {
         if ( logic_uScript_DelayFixed_uScript_DelayFixed_70.AfterDelay == true )
         {
            Relay_In_69();
         }
         if ( logic_uScript_DelayFixed_uScript_DelayFixed_70.Stopped == true )
         {
            Relay_In_511();
         }
      }
   }

   /// <summary>
   /// Writes local__atk_ID_System_Int32 into a named integer on the boss and continues at
   /// Relay_In_262 when Out is set. Relay_In_76 does the same with its own node and continues at
   /// Relay_In_261. The value sent is whatever attack ID was last stored, so it must already be
   /// chosen when this relay runs.
   /// </summary>
   private void Relay_In_72()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_72 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetInt_value_72 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_72.In(logic_uScript_BossBaseStateSetInt_bossBase_72, logic_uScript_BossBaseStateSetInt_name_72, logic_uScript_BossBaseStateSetInt_value_72, logic_uScript_BossBaseStateSetInt_hostOnly_72);
      bool logic_uScript_BossBaseStateSetInt_Out_72 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_72.Out;
      if ( logic_uScript_BossBaseStateSetInt_Out_72 == true )
      {
         Relay_In_262();
      }
   }

   private void Relay_In_76()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_76 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetInt_value_76 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_76.In(logic_uScript_BossBaseStateSetInt_bossBase_76, logic_uScript_BossBaseStateSetInt_name_76, logic_uScript_BossBaseStateSetInt_value_76, logic_uScript_BossBaseStateSetInt_hostOnly_76);
      bool logic_uScript_BossBaseStateSetInt_Out_76 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_76.Out;
      if ( logic_uScript_BossBaseStateSetInt_Out_76 == true )
      {
         Relay_In_261();
      }
   }

   /// <summary>
   /// State check: a match sends signal 137, and a miss continues at Relay_In_267.
   /// </summary>
   private void Relay_In_78()
   {
      logic_uScript_MecanimStateIs_hash_78 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78.In(logic_uScript_MecanimStateIs_hash_78, logic_uScript_MecanimStateIs_name_78, logic_uScript_MecanimStateIs_hostOnly_78);
      bool logic_uScript_MecanimStateIs_Yes_78 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78.Yes;
      bool logic_uScript_MecanimStateIs_No_78 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78.No;
      if ( logic_uScript_MecanimStateIs_Yes_78 == true )
      {
         Relay_SendSignal_137();
      }
      if ( logic_uScript_MecanimStateIs_No_78 == true )
      {
         Relay_In_267();
      }
   }

   private void Relay_In_80()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_80 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_80.In(logic_uScript_BossBaseStateSetTrigger_bossBase_80, logic_uScript_BossBaseStateSetTrigger_name_80, logic_uScript_BossBaseStateSetTrigger_hostOnly_80);
   }

   /// <summary>
   /// Waits local_act_wait_System_Single through a fixed delay and continues at Relay_In_263 when
   /// the node reports AfterDelay. That can happen here, from Relay_Stop_83, or from
   /// Relay_DrivenDelay_83 once DrivenDelay() returns true.
   /// </summary>
   private void Relay_In_83()
   {
      logic_uScript_DelayFixed_Duration_83 = local_act_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_83.In(logic_uScript_DelayFixed_Duration_83, logic_uScript_DelayFixed_SingleFrame_83, logic_uScript_DelayFixed_StopSignal_83);
      logic_uScript_DelayFixed_DrivenDelay_83 = true;
      bool logic_uScript_DelayFixed_AfterDelay_83 = logic_uScript_DelayFixed_uScript_DelayFixed_83.AfterDelay;
      if ( logic_uScript_DelayFixed_AfterDelay_83 == true )
      {
         Relay_In_263();
      }
   }

   private void Relay_Stop_83()
   {
      logic_uScript_DelayFixed_Duration_83 = local_act_wait_System_Single;
      logic_uScript_DelayFixed_uScript_DelayFixed_83.Stop(logic_uScript_DelayFixed_Duration_83, logic_uScript_DelayFixed_SingleFrame_83, logic_uScript_DelayFixed_StopSignal_83);
      logic_uScript_DelayFixed_DrivenDelay_83 = true;
      bool logic_uScript_DelayFixed_AfterDelay_83 = logic_uScript_DelayFixed_uScript_DelayFixed_83.AfterDelay;
      if ( logic_uScript_DelayFixed_AfterDelay_83 == true )
      {
         Relay_In_263();
      }
   }

   private void Relay_DrivenDelay_83()
   {
      logic_uScript_DelayFixed_Duration_83 = local_act_wait_System_Single;
      logic_uScript_DelayFixed_DrivenDelay_83 = logic_uScript_DelayFixed_uScript_DelayFixed_83.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_83 == true && logic_uScript_DelayFixed_uScript_DelayFixed_83.AfterDelay == true )
      {
         Relay_In_263();
      }
   }

   /// <summary>
   /// State check: a match goes to Relay_In_159, and a miss to Relay_In_195.
   /// </summary>
   private void Relay_In_86()
   {
      logic_uScript_MecanimStateIs_hash_86 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_86.In(logic_uScript_MecanimStateIs_hash_86, logic_uScript_MecanimStateIs_name_86, logic_uScript_MecanimStateIs_hostOnly_86);
      bool logic_uScript_MecanimStateIs_Yes_86 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_86.Yes;
      bool logic_uScript_MecanimStateIs_No_86 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_86.No;
      if ( logic_uScript_MecanimStateIs_Yes_86 == true )
      {
         Relay_In_159();
      }
      if ( logic_uScript_MecanimStateIs_No_86 == true )
      {
         Relay_In_195();
      }
   }

   private void Relay_In_89()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_89 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_89.In(logic_uScript_BossBaseStateSetTrigger_bossBase_89, logic_uScript_BossBaseStateSetTrigger_name_89, logic_uScript_BossBaseStateSetTrigger_hostOnly_89);
   }

   /// <summary>
   /// Turns the boss toward target at local_rotSpeed_System_Single; the permissible, linear and
   /// stop-signal settings come from fields no relay here writes. When the node reports Finished,
   /// Relay_In_98 sets a trigger.
   /// </summary>
   private void Relay_In_94()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_94 = local_myBoss_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_94 = target;
      logic_uScript_BossBaseRotateByDirectionTo_speed0_94 = local_rotSpeed_System_Single;
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_94, logic_uScript_BossBaseRotateByDirectionTo_to0_94, logic_uScript_BossBaseRotateByDirectionTo_speed0_94, logic_uScript_BossBaseRotateByDirectionTo_permissible0_94, logic_uScript_BossBaseRotateByDirectionTo_linear0_94, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_94);
      logic_uScript_BossBaseRotateByDirectionTo_Driven_94 = true;
      bool logic_uScript_BossBaseRotateByDirectionTo_Finished_94 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94.Finished;
      if ( logic_uScript_BossBaseRotateByDirectionTo_Finished_94 == true )
      {
         Relay_In_98();
      }
   }

   /// <summary>
   /// Cancel passes the same inputs to the node's Cancel. If Finished is then true, Relay_In_98
   /// still fires its trigger, so a cancel that leaves Finished set is handled the same as
   /// completion.
   /// </summary>
   private void Relay_Cancel_94()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_94 = local_myBoss_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_94 = target;
      logic_uScript_BossBaseRotateByDirectionTo_speed0_94 = local_rotSpeed_System_Single;
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_94, logic_uScript_BossBaseRotateByDirectionTo_to0_94, logic_uScript_BossBaseRotateByDirectionTo_speed0_94, logic_uScript_BossBaseRotateByDirectionTo_permissible0_94, logic_uScript_BossBaseRotateByDirectionTo_linear0_94, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_94);
      logic_uScript_BossBaseRotateByDirectionTo_Driven_94 = true;
      bool logic_uScript_BossBaseRotateByDirectionTo_Finished_94 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94.Finished;
      if ( logic_uScript_BossBaseRotateByDirectionTo_Finished_94 == true )
      {
         Relay_In_98();
      }
   }

   /// <summary>
   /// The boss, target and speed fields are refreshed before Driven() is called, though Driven()
   /// itself takes no arguments. Relay_In_98 runs only on a call where Driven() returns true and
   /// Finished is set.
   /// </summary>
   private void Relay_Driven_94()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_94 = local_myBoss_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_94 = target;
      logic_uScript_BossBaseRotateByDirectionTo_speed0_94 = local_rotSpeed_System_Single;
      logic_uScript_BossBaseRotateByDirectionTo_Driven_94 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94.Driven();
      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_94 == true && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_94.Finished == true )
      {
         Relay_In_98();
      }
   }

   /// <summary>
   /// Trigger set when the rotation from Relay_In_94 finishes; the chain ends here.
   /// </summary>
   private void Relay_In_98()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_98 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_98.In(logic_uScript_BossBaseStateSetTrigger_bossBase_98, logic_uScript_BossBaseStateSetTrigger_name_98, logic_uScript_BossBaseStateSetTrigger_hostOnly_98);
   }

   /// <summary>
   /// Dispatch link: a matching signal starts the rotation toward target at Relay_In_94, and any
   /// other goes on to Relay_In_234.
   /// </summary>
   private void Relay_In_99()
   {
      logic_uScriptCon_CompareString_A_99 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_99.In(logic_uScriptCon_CompareString_A_99, logic_uScriptCon_CompareString_B_99);
      bool logic_uScriptCon_CompareString_Same_99 = logic_uScriptCon_CompareString_uScriptCon_CompareString_99.Same;
      bool logic_uScriptCon_CompareString_Different_99 = logic_uScriptCon_CompareString_uScriptCon_CompareString_99.Different;
      if ( logic_uScriptCon_CompareString_Same_99 == true )
      {
         Relay_In_94();
      }
      if ( logic_uScriptCon_CompareString_Different_99 == true )
      {
         Relay_In_234();
      }
   }

   private void Relay_SendSignal_101()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_101.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_101, logic_uScriptAct_SendSignal_signalName_101);
   }

   /// <summary>
   /// Sends signal 101 if the state matches either of two nodes: this relay checks the first and on
   /// a miss hands to Relay_In_104. That relay checks the second and on a miss falls through to
   /// Relay_In_167.
   /// </summary>
   private void Relay_In_103()
   {
      logic_uScript_MecanimStateIs_hash_103 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_103.In(logic_uScript_MecanimStateIs_hash_103, logic_uScript_MecanimStateIs_name_103, logic_uScript_MecanimStateIs_hostOnly_103);
      bool logic_uScript_MecanimStateIs_Yes_103 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_103.Yes;
      bool logic_uScript_MecanimStateIs_No_103 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_103.No;
      if ( logic_uScript_MecanimStateIs_Yes_103 == true )
      {
         Relay_SendSignal_101();
      }
      if ( logic_uScript_MecanimStateIs_No_103 == true )
      {
         Relay_In_104();
      }
   }

   private void Relay_In_104()
   {
      logic_uScript_MecanimStateIs_hash_104 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104.In(logic_uScript_MecanimStateIs_hash_104, logic_uScript_MecanimStateIs_name_104, logic_uScript_MecanimStateIs_hostOnly_104);
      bool logic_uScript_MecanimStateIs_Yes_104 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104.Yes;
      bool logic_uScript_MecanimStateIs_No_104 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104.No;
      if ( logic_uScript_MecanimStateIs_Yes_104 == true )
      {
         Relay_SendSignal_101();
      }
      if ( logic_uScript_MecanimStateIs_No_104 == true )
      {
         Relay_In_167();
      }
   }

   /// <summary>
   /// Moves the boss toward target at local_moveSpeed_System_Single with
   /// local_atk_range_System_Single as the range, and when the node reports Finished, Relay_In_113
   /// sets a trigger. Range and speed reach the node as arguments only through In and Cancel. A
   /// change to either field takes effect on the next of those calls.
   /// </summary>
   private void Relay_In_109()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_109 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_109 = target;
      logic_uScript_BossBaseMoveTo_range0_109 = local_atk_range_System_Single;
      logic_uScript_BossBaseMoveTo_speed0_109 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109.In(logic_uScript_BossBaseMoveTo_bossBase0_109, logic_uScript_BossBaseMoveTo_to0_109, logic_uScript_BossBaseMoveTo_range0_109, logic_uScript_BossBaseMoveTo_speed0_109, logic_uScript_BossBaseMoveTo_stopSignals_109);
      logic_uScript_BossBaseMoveTo_Driven_109 = true;
      bool logic_uScript_BossBaseMoveTo_Finished_109 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109.Finished;
      if ( logic_uScript_BossBaseMoveTo_Finished_109 == true )
      {
         Relay_In_113();
      }
   }

   /// <summary>
   /// Cancelling the move calls the node's Cancel with the current inputs. If Finished is reported
   /// afterwards, it still runs Relay_In_113.
   /// </summary>
   private void Relay_Cancel_109()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_109 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_109 = target;
      logic_uScript_BossBaseMoveTo_range0_109 = local_atk_range_System_Single;
      logic_uScript_BossBaseMoveTo_speed0_109 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_109, logic_uScript_BossBaseMoveTo_to0_109, logic_uScript_BossBaseMoveTo_range0_109, logic_uScript_BossBaseMoveTo_speed0_109, logic_uScript_BossBaseMoveTo_stopSignals_109);
      logic_uScript_BossBaseMoveTo_Driven_109 = true;
      bool logic_uScript_BossBaseMoveTo_Finished_109 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109.Finished;
      if ( logic_uScript_BossBaseMoveTo_Finished_109 == true )
      {
         Relay_In_113();
      }
   }

   /// <summary>
   /// Driven entry for the move: Relay_In_113 runs only on a call where Driven() returns true and
   /// Finished is set.
   /// </summary>
   private void Relay_Driven_109()
   {
      logic_uScript_BossBaseMoveTo_bossBase0_109 = local_myBoss_BossBase;
      logic_uScript_BossBaseMoveTo_to0_109 = target;
      logic_uScript_BossBaseMoveTo_range0_109 = local_atk_range_System_Single;
      logic_uScript_BossBaseMoveTo_speed0_109 = local_moveSpeed_System_Single;
      logic_uScript_BossBaseMoveTo_Driven_109 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109.Driven();
      if ( logic_uScript_BossBaseMoveTo_Driven_109 == true && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_109.Finished == true )
      {
         Relay_In_113();
      }
   }

   /// <summary>
   /// Dispatch link reached from Relay_In_31: a match starts the approach move at Relay_In_109, and
   /// any other signal goes on to Relay_In_437.
   /// </summary>
   private void Relay_In_110()
   {
      logic_uScriptCon_CompareString_A_110 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_110.In(logic_uScriptCon_CompareString_A_110, logic_uScriptCon_CompareString_B_110);
      bool logic_uScriptCon_CompareString_Same_110 = logic_uScriptCon_CompareString_uScriptCon_CompareString_110.Same;
      bool logic_uScriptCon_CompareString_Different_110 = logic_uScriptCon_CompareString_uScriptCon_CompareString_110.Different;
      if ( logic_uScriptCon_CompareString_Same_110 == true )
      {
         Relay_In_109();
      }
      if ( logic_uScriptCon_CompareString_Different_110 == true )
      {
         Relay_In_437();
      }
   }

   private void Relay_In_113()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_113 = local_myBoss_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_113.In(logic_uScript_BossBaseStateSetTrigger_bossBase_113, logic_uScript_BossBaseStateSetTrigger_name_113, logic_uScript_BossBaseStateSetTrigger_hostOnly_113);
   }

   private void Relay_SendSignal_116()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_116.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_116, logic_uScriptAct_SendSignal_signalName_116);
   }

   /// <summary>
   /// Subtracts the node's B operand from local_atk3_cnt_System_Int32, stores the integer result
   /// back and continues at Relay_In_224. For example, a count of 3 with a B of 1 leaves 2. The
   /// float result is kept in a field but not read here.
   /// </summary>
   private void Relay_In_118()
   {
      logic_uScriptAct_SubtractInt_A_118 = local_atk3_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_118.In(logic_uScriptAct_SubtractInt_A_118, logic_uScriptAct_SubtractInt_B_118, out logic_uScriptAct_SubtractInt_IntResult_118, out logic_uScriptAct_SubtractInt_FloatResult_118);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_118;
      bool logic_uScriptAct_SubtractInt_Out_118 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_118.Out;
      if ( logic_uScriptAct_SubtractInt_Out_118 == true )
      {
         Relay_In_224();
      }
   }

   /// <summary>
   /// First half of a two-step update: local_atk2_cnt_System_Int32 is reduced by this node's B,
   /// then Relay_In_118 reduces local_atk3_cnt_System_Int32. Both counters have changed before
   /// Relay_In_224 runs.
   /// </summary>
   private void Relay_In_119()
   {
      logic_uScriptAct_SubtractInt_A_119 = local_atk2_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_119.In(logic_uScriptAct_SubtractInt_A_119, logic_uScriptAct_SubtractInt_B_119, out logic_uScriptAct_SubtractInt_IntResult_119, out logic_uScriptAct_SubtractInt_FloatResult_119);
      local_atk2_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_119;
      bool logic_uScriptAct_SubtractInt_Out_119 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_119.Out;
      if ( logic_uScriptAct_SubtractInt_Out_119 == true )
      {
         Relay_In_118();
      }
   }

   /// <summary>
   /// Dispatch link: on a match, the attack switch in Relay_In_125 runs before Relay_In_258, so
   /// whatever the selected output relay does happens first. Any other signal goes on to
   /// Relay_In_603.
   /// </summary>
   private void Relay_In_124()
   {
      logic_uScriptCon_CompareString_A_124 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_124.In(logic_uScriptCon_CompareString_A_124, logic_uScriptCon_CompareString_B_124);
      bool logic_uScriptCon_CompareString_Same_124 = logic_uScriptCon_CompareString_uScriptCon_CompareString_124.Same;
      bool logic_uScriptCon_CompareString_Different_124 = logic_uScriptCon_CompareString_uScriptCon_CompareString_124.Different;
      if ( logic_uScriptCon_CompareString_Same_124 == true )
      {
         Relay_In_125();
         Relay_In_258();
      }
      if ( logic_uScriptCon_CompareString_Different_124 == true )
      {
         Relay_In_603();
      }
   }

   /// <summary>
   /// The six Output relays of the switch in Relay_In_125 map its outputs 1 to 6 to Relay_In_241,
   /// 242, 243, 342, 348 and 357 in that order.
   /// </summary>
   private void Relay_Output1_125()
   {
      Relay_In_241();
   }

   private void Relay_Output2_125()
   {
      Relay_In_242();
   }

   private void Relay_Output3_125()
   {
      Relay_In_243();
   }

   private void Relay_Output4_125()
   {
      Relay_In_342();
   }

   private void Relay_Output5_125()
   {
      Relay_In_348();
   }

   private void Relay_Output6_125()
   {
      Relay_In_357();
   }

   /// <summary>
   /// Loads local__atk_ID_System_Int32 into the switch's current-output field and calls In. The
   /// attack ID is read at the moment of the call, so it must already hold the wanted attack.
   /// </summary>
   private void Relay_In_125()
   {
      logic_uScriptCon_ManualSwitch_CurrentOutput_125 = local__atk_ID_System_Int32;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_125.In(logic_uScriptCon_ManualSwitch_CurrentOutput_125);
   }

   /// <summary>
   /// Subtracts B from local_atk3_cnt_System_Int32 and continues at Relay_In_228. It is reached
   /// after Relay_In_131 has updated local_atk1_cnt_System_Int32.
   /// </summary>
   private void Relay_In_128()
   {
      logic_uScriptAct_SubtractInt_A_128 = local_atk3_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_128.In(logic_uScriptAct_SubtractInt_A_128, logic_uScriptAct_SubtractInt_B_128, out logic_uScriptAct_SubtractInt_IntResult_128, out logic_uScriptAct_SubtractInt_FloatResult_128);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_128;
      bool logic_uScriptAct_SubtractInt_Out_128 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_128.Out;
      if ( logic_uScriptAct_SubtractInt_Out_128 == true )
      {
         Relay_In_228();
      }
   }

   /// <summary>
   /// Reduces local_atk1_cnt_System_Int32 by this node's B and hands off to Relay_In_128. This
   /// pairs atk1 with atk3, just as Relay_In_119 pairs atk2 with atk3.
   /// </summary>
   private void Relay_In_131()
   {
      logic_uScriptAct_SubtractInt_A_131 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_131.In(logic_uScriptAct_SubtractInt_A_131, logic_uScriptAct_SubtractInt_B_131, out logic_uScriptAct_SubtractInt_IntResult_131, out logic_uScriptAct_SubtractInt_FloatResult_131);
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_131;
      bool logic_uScriptAct_SubtractInt_Out_131 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_131.Out;
      if ( logic_uScriptAct_SubtractInt_Out_131 == true )
      {
         Relay_In_128();
      }
   }

   /// <summary>
   /// Updates local_atk1_cnt_System_Int32 through its own node and continues at Relay_In_231.
   /// Unlike Relay_In_131, it leaves local_atk3_cnt_System_Int32 unchanged.
   /// </summary>
   private void Relay_In_133()
   {
      logic_uScriptAct_SubtractInt_A_133 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_133.In(logic_uScriptAct_SubtractInt_A_133, logic_uScriptAct_SubtractInt_B_133, out logic_uScriptAct_SubtractInt_IntResult_133, out logic_uScriptAct_SubtractInt_FloatResult_133);
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_133;
      bool logic_uScriptAct_SubtractInt_Out_133 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_133.Out;
      if ( logic_uScriptAct_SubtractInt_Out_133 == true )
      {
         Relay_In_231();
      }
   }
}
