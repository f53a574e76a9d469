/*
 * Runs one stretch of a boss behaviour graph. Each relay method executes one node and then calls
 * the relay of the next node when that node's output fires. Values pass between nodes through
 * shared fields. The local_ fields hold graph-wide values such as the boss reference, the wait
 * time, the signal string, the attack id and positions, and the logic_ fields hold each node's
 * object, inputs and outputs. Every relay first counts itself against MaxRelayCallCount through
 * the shared relayCallCount, and past the limit it logs a severe message and runs nothing. The
 * string compares 91, 108 and 114 dispatch on local_signal, and the six switch outputs of 93
 * choose which attack wait is copied into local_act_wait, which the delay at 79 reads as its
 * duration before continuing to 70.
 */
using System;

public partial class boss_009_logic : uScriptLogic
{
   /// <summary>
   /// Asks node 61 for a rotation degree from the boss toward target, stores it in local_64, and
   /// continues to node 60 only when the node raises Out.
   /// </summary>
   private void Relay_In_61 ()
   {
      // The postfix increment compares the old count, then adds one. With MaxRelayCallCount 3 and
      // a count of 0, three calls see 0, 1 and 2 and run, and the fourth sees 3 and logs instead.
      // The count rises even on the failing path.
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         // When CheckDebugBreak returns true the relay leaves before the node runs, and the call
         // count has already been used. The method passes itself as the last argument.
         if ( CheckDebugBreak("f64612c9-0076-4f14-9e65-41e193e11bcf", "Get_Rotate_Degree_By_Position", Relay_In_61) ) return;
         // START uScriptAct_BossBaseGetRotateDegree SECTION (61) //
         // set the required properties
         logic_uScript_BossBaseGetRotateDegree_bossBase_61 = local_BossBase_BossBase;
         // target is a plain field rather than a local_ variable, so whatever it holds at call
         // time becomes the position the degree is measured toward.
         logic_uScript_BossBaseGetRotateDegree_to0_61 = target;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_BossBaseGetRotateDegree_uScript_BossBaseGetRotateDegree_61.In(logic_uScript_BossBaseGetRotateDegree_bossBase_61, logic_uScript_BossBaseGetRotateDegree_to0_61, out logic_uScript_BossBaseGetRotateDegree_degree_61);
         // END uScriptAct_BossBaseGetRotateDegree SECTION (61) //
         
         // save the values of the variables
         local_64_System_Single = logic_uScript_BossBaseGetRotateDegree_degree_61;
         
         // local_64 is written before this check, so node 60 and anything after it already see the
         // new degree when the relay follows Out.
         if ( logic_uScript_BossBaseGetRotateDegree_uScript_BossBaseGetRotateDegree_61.Out )
         {
            Relay_In_60();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Get Rotate Degree By Position.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Sends signal 67 from its preset object and name, then on Out starts the delay at 79. It is
   /// reached from Relay_SendSignal_77, so the two signals go out in the order 77, then 67.
   /// </summary>
   private void Relay_SendSignal_67 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("38ad5abd-dadf-4c2e-9731-4a6c141fef32", "Send_Signal", Relay_SendSignal_67) ) return;
         // START uScriptAct_SendSignal SECTION (67) //
         // when SendSignal action is taken a new signal is created.  
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_67.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_67, logic_uScriptAct_SendSignal_signalName_67);
         // END uScriptAct_SendSignal SECTION (67) //
         
         if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_67.Out == true)
         {
            // Leads into the delay. After the delay the chain goes on to the int state set at 70
            // and then to 1369.
            Relay_In_79();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Writes a named int state on the boss through node 70. Name, value and hostOnly are preset
   /// node fields, and only the boss reference is refreshed here. On Out it continues to 1369.
   /// </summary>
   private void Relay_In_70 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("1f25a888-5633-4e5f-8904-ffb6ee22bfb8", "State_Set_Int", Relay_In_70) ) return;
         // START uScriptAct_BossBaseStateSetInt SECTION (70) //
         // set the required properties
         logic_uScript_BossBaseStateSetInt_bossBase_70 = local_BossBase_BossBase;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_70.In(logic_uScript_BossBaseStateSetInt_bossBase_70, logic_uScript_BossBaseStateSetInt_name_70, logic_uScript_BossBaseStateSetInt_value_70, logic_uScript_BossBaseStateSetInt_hostOnly_70);
         // END uScriptAct_BossBaseStateSetInt SECTION (70) //
         
         if ( logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_70.Out )
         {
            // Reached from each of the three delay-79 relays once AfterDelay is set.
            Relay_In_1369();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at State Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Sets a named trigger on the boss through node 73. This relay has no outgoing call, so the
   /// chain ends here whatever the node reports.
   /// </summary>
   private void Relay_In_73 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("18d031f3-bfcd-4bf4-9804-83868d807cb6", "State_Set_Trigger", Relay_In_73) ) return;
         // START uScriptAct_BossBaseStateSetTrigger SECTION (73) //
         // set the required properties
         logic_uScript_BossBaseStateSetTrigger_bossBase_73 = local_BossBase_BossBase;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_73.In(logic_uScript_BossBaseStateSetTrigger_bossBase_73, logic_uScript_BossBaseStateSetTrigger_name_73, logic_uScript_BossBaseStateSetTrigger_hostOnly_73);
         // END uScriptAct_BossBaseStateSetTrigger SECTION (73) //
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at State Set Trigger.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// First of the two signal sends. On Out it hands over to Relay_SendSignal_67, and only that
   /// second send leads on to the delay.
   /// </summary>
   private void Relay_SendSignal_77 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("fcd97ad9-90c4-4a11-8f45-5e13f70b7de2", "Send_Signal", Relay_SendSignal_77) ) return;
         // START uScriptAct_SendSignal SECTION (77) //
         // when SendSignal action is taken a new signal is created.  
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_77.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_77, logic_uScriptAct_SendSignal_signalName_77);
         // END uScriptAct_SendSignal SECTION (77) //
         
         if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_77.Out == true)
         {
            Relay_SendSignal_67();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Tests whether the animator state hash in local_statehash matches the node's preset name. Yes
   /// goes to signal 623 and No goes to 564.
   /// </summary>
   private void Relay_In_78 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("0d5f9833-0267-4cbd-be20-0336f4dcef0f", "Mecanim_State_Is", Relay_In_78) ) return;
         // START uScriptAct_MecanimStateIs SECTION (78) //
         // set the required properties
         logic_uScript_MecanimStateIs_hash_78 = local_statehash_System_Int32;
         // Only the hash is refreshed before the test, so local_statehash has to be updated before
         // this relay for the result to be current.
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78.In(logic_uScript_MecanimStateIs_hash_78, logic_uScript_MecanimStateIs_name_78, logic_uScript_MecanimStateIs_hostOnly_78);
         // END uScriptAct_MecanimStateIs SECTION (78) //
         
         // read both outputs before relaying, the next nodes may change them
         bool yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78.Yes;
         bool no = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_78.No;
         
         // The two checks are separate ifs, not if/else. If the node ever reported both Yes and
         // No, the whole Yes chain would run first and the No chain after it.
         if (yes == true)
         {
            Relay_SendSignal_623();
         }
         
         if (no == true)
         {
            Relay_In_564();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Starts or re-enters the fixed delay at 79 using local_act_wait as the duration. That value is
   /// whichever attack wait the last Set Float relay (81, 85, 86, 87, 88 or 89) copied in.
   /// </summary>
   private void Relay_In_79 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("144c195d-3b2d-46ff-9264-f119f4e536d2", "Delay_Fixed", Relay_In_79) ) return;
         // START uScriptAct_DelayFixed SECTION (79) //
         // set the required properties
         logic_uScript_DelayFixed_Duration_79 = local_act_wait_System_Single;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_DelayFixed_uScript_DelayFixed_79.In(logic_uScript_DelayFixed_Duration_79, logic_uScript_DelayFixed_SingleFrame_79, logic_uScript_DelayFixed_StopSignal_79);
         // Sets the driven flag right after In. Relay_DrivenDelay_79 later replaces it with the
         // node's own DrivenDelay() result.
         logic_uScript_DelayFixed_DrivenDelay_79 = true;
         // END uScriptAct_DelayFixed SECTION (79) //
         
         if (logic_uScript_DelayFixed_uScript_DelayFixed_79.AfterDelay == true)
         {
            // Runs only if the node already reports AfterDelay on this call. Otherwise the
            // continuation comes later through Relay_DrivenDelay_79.
            Relay_In_70();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Stops the delay with the same inputs as Relay_In_79, including a fresh read of
   /// local_act_wait, and marks the node as driven again.
   /// </summary>
   private void Relay_Stop_79 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("144c195d-3b2d-46ff-9264-f119f4e536d2", "Delay_Fixed", Relay_Stop_79) ) return;
         // START uScriptAct_DelayFixed SECTION (79) //
         // set the required properties
         logic_uScript_DelayFixed_Duration_79 = local_act_wait_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_79.Stop(logic_uScript_DelayFixed_Duration_79, logic_uScript_DelayFixed_SingleFrame_79, logic_uScript_DelayFixed_StopSignal_79);
         logic_uScript_DelayFixed_DrivenDelay_79 = true;
         // END uScriptAct_DelayFixed SECTION (79) //
         
         if (logic_uScript_DelayFixed_uScript_DelayFixed_79.AfterDelay == true)
         {
            // Even after a stop, the relay continues to 70 if the node reports AfterDelay, so
            // stopping does not by itself block the state set.
            Relay_In_70();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Drives the running delay. Unlike the other relays it has no CheckDebugBreak, but it still
   /// counts against relayCallCount.
   /// </summary>
   private void Relay_DrivenDelay_79 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         // START uScriptAct_DelayFixed SECTION (79) //
         // set the required properties
         logic_uScript_DelayFixed_Duration_79 = local_act_wait_System_Single;
         // The node's DrivenDelay() result is stored in the driven flag. A false result both skips
         // the AfterDelay check below and leaves the flag false.
         logic_uScript_DelayFixed_DrivenDelay_79 = logic_uScript_DelayFixed_uScript_DelayFixed_79.DrivenDelay();
         // END uScriptAct_DelayFixed SECTION (79) //
         
         if (logic_uScript_DelayFixed_DrivenDelay_79 == true)
         {
            // Both conditions must hold: the node must still report being driven, and it must have
            // reached AfterDelay, before the chain moves to 70.
            if (logic_uScript_DelayFixed_uScript_DelayFixed_79.AfterDelay == true)
            {
               Relay_In_70();
            }
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Delay Fixed.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Copies the atk5a wait into local_act_wait through Set Float node 81. It is reached from
   /// switch output 5.
   /// </summary>
   private void Relay_In_81 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("b0ad7080-5962-485a-ae4b-7b3300f1a50e", "Set_Float", Relay_In_81) ) return;
         // START uScriptAct_SetFloat SECTION (81) //
         logic_uScriptAct_SetFloat_Value_81 = local_atk5a_act_wait_System_Single;
         // The value goes in as Value and comes back through the out parameter Target. Only after
         // that is the result written to local_act_wait.
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_81.In(logic_uScriptAct_SetFloat_Value_81, out logic_uScriptAct_SetFloat_Target_81);
         // END uScriptAct_SetFloat SECTION (81) //
         local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_81;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Copies the atk1 wait into local_act_wait. It is reached from switch output 1.
   /// </summary>
   private void Relay_In_85 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("67dcc825-7220-49a6-aa0f-3e87bd36244d", "Set_Float", Relay_In_85) ) return;
         // START uScriptAct_SetFloat SECTION (85) //
         logic_uScriptAct_SetFloat_Value_85 = local_atk1_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_85.In(logic_uScriptAct_SetFloat_Value_85, out logic_uScriptAct_SetFloat_Target_85);
         // END uScriptAct_SetFloat SECTION (85) //
         local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_85;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Copies the atk4 wait into local_act_wait. It is reached from switch output 4, not output 3,
   /// so node numbers do not follow output order.
   /// </summary>
   private void Relay_In_86 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("da1852a1-170c-48b5-8209-cdf52fb10429", "Set_Float", Relay_In_86) ) return;
         // START uScriptAct_SetFloat SECTION (86) //
         logic_uScriptAct_SetFloat_Value_86 = local_atk4_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_86.In(logic_uScriptAct_SetFloat_Value_86, out logic_uScriptAct_SetFloat_Target_86);
         // END uScriptAct_SetFloat SECTION (86) //
         local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_86;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Copies the atk2 wait into local_act_wait. It is reached from switch output 2.
   /// </summary>
   private void Relay_In_87 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("3cd59445-1353-478e-8017-e9241cb0570f", "Set_Float", Relay_In_87) ) return;
         // START uScriptAct_SetFloat SECTION (87) //
         logic_uScriptAct_SetFloat_Value_87 = local_atk2_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_87.In(logic_uScriptAct_SetFloat_Value_87, out logic_uScriptAct_SetFloat_Target_87);
         // END uScriptAct_SetFloat SECTION (87) //
         local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_87;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Copies the atk3 wait into local_act_wait. It is reached from switch output 3.
   /// </summary>
   private void Relay_In_88 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("3f8daf03-0df8-4494-817e-7c575e4cfcec", "Set_Float", Relay_In_88) ) return;
         // START uScriptAct_SetFloat SECTION (88) //
         logic_uScriptAct_SetFloat_Value_88 = local_atk3_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_88.In(logic_uScriptAct_SetFloat_Value_88, out logic_uScriptAct_SetFloat_Target_88);
         // END uScriptAct_SetFloat SECTION (88) //
         local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_88;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Copies the atk6 wait into local_act_wait. It is reached from switch output 6.
   /// </summary>
   private void Relay_In_89 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("1956ce90-77fb-4905-bd0b-f8f04039b5ba", "Set_Float", Relay_In_89) ) return;
         // START uScriptAct_SetFloat SECTION (89) //
         logic_uScriptAct_SetFloat_Value_89 = local_atk6_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_89.In(logic_uScriptAct_SetFloat_Value_89, out logic_uScriptAct_SetFloat_Target_89);
         // END uScriptAct_SetFloat SECTION (89) //
         local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_89;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Float.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// First of three chained string compares on local_signal. Same goes to the attack switch at 93,
   /// and Different passes the signal on to the next compare at 108.
   /// </summary>
   private void Relay_In_91 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("d3d17302-3ff3-4c51-84dc-1da1a205920e", "Compare_String", Relay_In_91) ) return;
         // START uScriptCon_CompareString SECTION (91) //
         logic_uScriptCon_CompareString_A_91 = local_signal_System_String;
         // Only A is refreshed from local_signal. B keeps its preset node value, and that value is
         // what local_signal is matched against.
         logic_uScriptCon_CompareString_uScriptCon_CompareString_91.In(logic_uScriptCon_CompareString_A_91, logic_uScriptCon_CompareString_B_91);
         // END uScriptCon_CompareString SECTION (91) //
         
         // read both outputs before relaying, the next nodes may change them
         bool same = logic_uScriptCon_CompareString_uScriptCon_CompareString_91.Same;
         bool different = logic_uScriptCon_CompareString_uScriptCon_CompareString_91.Different;
         
         if (same == true)
         {
            Relay_In_93();
         }
         
         if (different == true)
         {
            Relay_In_108();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Output relays of switch 93 map as follows: 1 to node 85 (atk1), 2 to 87 (atk2), 3 to 88
   /// (atk3), 4 to 86 (atk4), 5 to 81 (atk5a) and 6 to 89 (atk6). Each of these ends by setting
   /// local_act_wait.
   /// </summary>
   private void Relay_Output1_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_Output1_93) ) return;
         Relay_In_85();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Output 2 sets the atk2 wait through node 87.
   /// </summary>
   private void Relay_Output2_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_Output2_93) ) return;
         Relay_In_87();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Output 3 sets the atk3 wait through node 88.
   /// </summary>
   private void Relay_Output3_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_Output3_93) ) return;
         Relay_In_88();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Output 4 sets the atk4 wait through node 86.
   /// </summary>
   private void Relay_Output4_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_Output4_93) ) return;
         Relay_In_86();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Output 5 sets the atk5a wait through node 81.
   /// </summary>
   private void Relay_Output5_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_Output5_93) ) return;
         Relay_In_81();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Output 6 sets the atk6 wait through node 89.
   /// </summary>
   private void Relay_Output6_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_Output6_93) ) return;
         Relay_In_89();
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Feeds local__atk_ID into switch 93 as the current output. This method calls no output relay
   /// itself, so the choice of wait happens in the Relay_OutputN_93 methods.
   /// </summary>
   private void Relay_In_93 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("02353ec5-da07-4cbc-880b-d0c9fa994566", "Manual_Switch", Relay_In_93) ) return;
         // START uScriptCon_ManualSwitch SECTION (93) //
         logic_uScriptCon_ManualSwitch_CurrentOutput_93 = local__atk_ID_System_Int32;
         logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_93.In(logic_uScriptCon_ManualSwitch_CurrentOutput_93);
         // END uScriptCon_ManualSwitch SECTION (93) //
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Reads the boss posture through node 106 and stores position, rotation and forward into local
   /// variables. There is no follow-on relay.
   /// </summary>
   private void Relay_In_106 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("fbf12dee-24d7-49a9-b0e8-38baf241bd71", "Get_Posture", Relay_In_106) ) return;
         // START uScriptAct_BossBaseGetPosture SECTION (106) //
         // set the required properties
         logic_uScript_BossBaseGetPosture_bossBase_106 = local_BossBase_BossBase;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_106.In(logic_uScript_BossBaseGetPosture_bossBase_106, out logic_uScript_BossBaseGetPosture_position_106, out logic_uScript_BossBaseGetPosture_rotation_106, out logic_uScript_BossBaseGetPosture_forword_106);
         // END uScriptAct_BossBaseGetPosture SECTION (106) //
         
         // save the values of the variables
         local_now_position_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_106;
         // Rotation comes back as a single float, stored in local_104, while forward is a Vector3
         // stored in local_103.
         local_104_System_Single = logic_uScript_BossBaseGetPosture_rotation_106;
         local_103_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_forword_106;
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Get Posture.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Second compare in the signal chain. Same reads the boss posture at 106, and Different moves
   /// on to the third compare at 114.
   /// </summary>
   private void Relay_In_108 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("8c127538-f380-4ac7-a166-78c0eb473263", "Compare_String", Relay_In_108) ) return;
         // START uScriptCon_CompareString SECTION (108) //
         logic_uScriptCon_CompareString_A_108 = local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_108.In(logic_uScriptCon_CompareString_A_108, logic_uScriptCon_CompareString_B_108);
         // END uScriptCon_CompareString SECTION (108) //
         
         // read both outputs before relaying, the next nodes may change them
         bool same = logic_uScriptCon_CompareString_uScriptCon_CompareString_108.Same;
         bool different = logic_uScriptCon_CompareString_uScriptCon_CompareString_108.Different;
         
         if (same == true)
         {
            Relay_In_106();
         }
         
         if (different == true)
         {
            Relay_In_114();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Starts rotating the boss toward local_move_east_position at speed local_112 and marks node
   /// 111 as driven. Nothing follows directly from this relay.
   /// </summary>
   private void Relay_In_111 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("c09c6bc7-e630-4aa9-9fc8-9ba9e4624d96", "Rotate_By_Direction_To", Relay_In_111) ) return;
         // START uScriptAct_BossBaseRotateByDirectionTo SECTION (111) //
         // set the required properties
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_111 = local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_111 = local_move_east_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_111 = local_112_System_Single;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_111.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_111, logic_uScript_BossBaseRotateByDirectionTo_to0_111, logic_uScript_BossBaseRotateByDirectionTo_speed0_111, logic_uScript_BossBaseRotateByDirectionTo_permissible0_111, logic_uScript_BossBaseRotateByDirectionTo_linear0_111, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_111);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_111 = true;
         // END uScriptAct_BossBaseRotateByDirectionTo SECTION (111) //
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Cancels rotation 111. The same three inputs are refreshed first so Cancel receives the
   /// current values.
   /// </summary>
   private void Relay_Cancel_111 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("c09c6bc7-e630-4aa9-9fc8-9ba9e4624d96", "Rotate_By_Direction_To", Relay_Cancel_111) ) return;
         // START uScriptAct_BossBaseRotateByDirectionTo SECTION (111) //
         // set the required properties
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_111 = local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_111 = local_move_east_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_111 = local_112_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_111.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_111, logic_uScript_BossBaseRotateByDirectionTo_to0_111, logic_uScript_BossBaseRotateByDirectionTo_speed0_111, logic_uScript_BossBaseRotateByDirectionTo_permissible0_111, logic_uScript_BossBaseRotateByDirectionTo_linear0_111, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_111);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_111 = true;
         // END uScriptAct_BossBaseRotateByDirectionTo SECTION (111) //
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Drives rotation 111 with fresh inputs. It has no debug-break check, and it stores the node's
   /// Driven() result as the driven flag without relaying anywhere.
   /// </summary>
   private void Relay_Driven_111 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         // START uScriptAct_BossBaseRotateByDirectionTo SECTION (111) //
         // set the required properties
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_111 = local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_111 = local_move_east_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_111 = local_112_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_Driven_111 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_111.Driven();
         // END uScriptAct_BossBaseRotateByDirectionTo SECTION (111) //
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Third compare in the signal chain. Same goes to 1463, and Different goes to 137.
   /// </summary>
   private void Relay_In_114 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("6ddae67f-77ae-413d-80fa-06f31c625dec", "Compare_String", Relay_In_114) ) return;
         // START uScriptCon_CompareString SECTION (114) //
         logic_uScriptCon_CompareString_A_114 = local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_114.In(logic_uScriptCon_CompareString_A_114, logic_uScriptCon_CompareString_B_114);
         // END uScriptCon_CompareString SECTION (114) //
         
         // read both outputs before relaying, the next nodes may change them
         bool same = logic_uScriptCon_CompareString_uScriptCon_CompareString_114.Same;
         bool different = logic_uScriptCon_CompareString_uScriptCon_CompareString_114.Different;
         
         if (same == true)
         {
            Relay_In_1463();
         }
         
         if (different == true)
         {
            Relay_In_137();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }

   /// <summary>
   /// Starts rotating the boss toward local_move_south_position at speed local_117. Unlike node
   /// 111, it follows the node's Immediate output to 1666 within the same call.
   /// </summary>
   private void Relay_In_120 ()
   {
      if ( relayCallCount++ < MaxRelayCallCount )
      {
         if ( CheckDebugBreak("cafe91b9-a572-4af3-8444-b8ff104c8129", "Rotate_By_Direction_To", Relay_In_120) ) return;
         // START uScriptAct_BossBaseRotateByDirectionTo SECTION (120) //
         // set the required properties
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_120 = local_BossBase_BossBase;
         logic_uScript_BossBaseRotateByDirectionTo_to0_120 = local_move_south_position_UnityEngine_Vector3;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_120 = local_117_System_Single;
         // when In action is taken, let us propogate it in to the next action
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_120.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_120, logic_uScript_BossBaseRotateByDirectionTo_to0_120, logic_uScript_BossBaseRotateByDirectionTo_speed0_120, logic_uScript_BossBaseRotateByDirectionTo_permissible0_120, logic_uScript_BossBaseRotateByDirectionTo_linear0_120, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_120);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_120 = true;
         // END uScriptAct_BossBaseRotateByDirectionTo SECTION (120) //
         
         if (logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_120.Immediate == true)
         {
            // Runs only when the node reports Immediate right after In, so the chain to 1666 does
            // not wait for the rotation to be driven.
            Relay_In_1666();
         }
      }
      else
      {
         uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Rotate By Direction To.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Severe);
      }
   }
}
