/*
 * Drives part of a boss's behaviour as chains of relay methods. Each relay loads shared fields
 * (the attack counters, the last received signal string, the BossBase reference, the attack id)
 * into a node's input fields, calls the node, and copies its outputs back into those shared
 * fields. When the node reports an output flag, the relay calls the next relay directly. Because
 * every call is synchronous and nested, a chain runs to its end before its first relay returns;
 * the fixed delay in node 140 is the exception, since it continues only once AfterDelay reads
 * true. These methods are private parts of the partial boss_015_logic class and share its fields
 * with its other parts.
 */
using System;
using UnityEngine;


public partial class boss_015_logic : uScriptLogic
{
   /// <summary>
   /// Logs local_atk1_cnt, then continues through Relay_In_114 and Relay_In_115, so one call logs
   /// counters 1, 2 and 3 in that order and ends at the log node in Relay_In_112.
   /// </summary>
   private void Relay_In_109()
   {
      {
         // Makes the log target array hold at least one slot. Since index starts at 0, the resize
         // happens only when the array is empty (length 0 becomes length 1). Only slot 0 is
         // overwritten, so any further slots keep what they held.
         int index = 0;
         if ( logic_uScriptAct_Log_Target_109.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_109, index + 1 );
         }
         // Slot 0 receives the counter boxed as an object; the index++ has no later reader.
         logic_uScriptAct_Log_Target_109[index++] = local_atk1_cnt_System_Int32;
      }
      // Out is read after In returns. Only when it is true does the chain move on, so a node that
      // leaves Out false stops the logging sequence here.
      logic_uScriptAct_Log_uScriptAct_Log_109.In( logic_uScriptAct_Log_Prefix_109, logic_uScriptAct_Log_Target_109, logic_uScriptAct_Log_Postfix_109 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_109 = logic_uScriptAct_Log_uScriptAct_Log_109.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_109 == true )
      {
         Relay_In_114();
      }
   }

   /// <summary>
   /// Sets local_atk3_cnt from the configured Value_111 through the SetInt node's out parameter. On
   /// Out it lowers local_atk2_cnt in Relay_In_113, which then hands on to Relay_In_108.
   /// </summary>
   private void Relay_In_111()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_111.In( logic_uScriptAct_SetInt_Value_111, out logic_uScriptAct_SetInt_Target_111 );
      // The out value lands in the node's Target field first and is then copied into the counter;
      // the counter changes only through this copy.
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_111;
      bool logic_uScriptAct_SetInt_uScriptAct_SetInt_Out_111 = logic_uScriptAct_SetInt_uScriptAct_SetInt_111.Out;
      if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_Out_111 == true )
      {
         Relay_In_113();
      }
   }

   /// <summary>
   /// Last step of the 109 → 114 → 115 chain. Its Target array is passed without being filled here,
   /// and no Out check follows, so the chain ends with this call.
   /// </summary>
   private void Relay_In_112()
   {
      logic_uScriptAct_Log_uScriptAct_Log_112.In( logic_uScriptAct_Log_Prefix_112, logic_uScriptAct_Log_Target_112, logic_uScriptAct_Log_Postfix_112 );
   }

   /// <summary>
   /// Loads local_atk2_cnt into A_113 on every call, so the subtraction never works from a stale A
   /// value left by an earlier run.
   /// </summary>
   private void Relay_In_113()
   {
      logic_uScriptAct_SubtractInt_A_113 = local_atk2_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_113.In( logic_uScriptAct_SubtractInt_A_113, logic_uScriptAct_SubtractInt_B_113, out logic_uScriptAct_SubtractInt_IntResult_113, out logic_uScriptAct_SubtractInt_FloatResult_113 );
      // Only the integer result is written back; the float result stays in its own field. Example:
      // if the node subtracts B from A, a counter of 3 with B_113 of 1 becomes 2.
      local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_113;
      bool logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_113 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_113.Out;
      if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_113 == true )
      {
         Relay_In_108();
      }
   }

   /// <summary>
   /// Logs local_atk2_cnt in slot 0 of its own target array, then hands on to Relay_In_115 to log
   /// local_atk3_cnt.
   /// </summary>
   private void Relay_In_114()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_114.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_114, index + 1 );
         }
         logic_uScriptAct_Log_Target_114[index++] = local_atk2_cnt_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_114.In( logic_uScriptAct_Log_Prefix_114, logic_uScriptAct_Log_Target_114, logic_uScriptAct_Log_Postfix_114 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_114 = logic_uScriptAct_Log_uScriptAct_Log_114.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_114 == true )
      {
         Relay_In_115();
      }
   }

   /// <summary>
   /// Logs local_atk3_cnt and, on Out, calls Relay_In_112, which closes the logging chain.
   /// </summary>
   private void Relay_In_115()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_115.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_115, index + 1 );
         }
         logic_uScriptAct_Log_Target_115[index++] = local_atk3_cnt_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_115.In( logic_uScriptAct_Log_Prefix_115, logic_uScriptAct_Log_Target_115, logic_uScriptAct_Log_Postfix_115 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_115 = logic_uScriptAct_Log_uScriptAct_Log_115.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_115 == true )
      {
         Relay_In_112();
      }
   }

   /// <summary>
   /// Second subtraction of the chain started by Relay_In_120. After Relay_In_123 lowers counter 2,
   /// this lowers local_atk3_cnt by B_117, and Relay_In_121 then lowers local_atk1_cnt.
   /// </summary>
   private void Relay_In_117()
   {
      logic_uScriptAct_SubtractInt_A_117 = local_atk3_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117.In( logic_uScriptAct_SubtractInt_A_117, logic_uScriptAct_SubtractInt_B_117, out logic_uScriptAct_SubtractInt_IntResult_117, out logic_uScriptAct_SubtractInt_FloatResult_117 );
      local_atk3_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_117;
      bool logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_117 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_117.Out;
      if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_117 == true )
      {
         Relay_In_121();
      }
   }

   /// <summary>
   /// Logs local_atk1_cnt after the three subtractions. Relay_In_124, Relay_In_125 and Relay_In_122
   /// then log counters 2, 3 and 4 in that order.
   /// </summary>
   private void Relay_In_118()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_118.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_118, index + 1 );
         }
         logic_uScriptAct_Log_Target_118[index++] = local_atk1_cnt_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_118.In( logic_uScriptAct_Log_Prefix_118, logic_uScriptAct_Log_Target_118, logic_uScriptAct_Log_Postfix_118 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_118 = logic_uScriptAct_Log_uScriptAct_Log_118.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_118 == true )
      {
         Relay_In_124();
      }
   }

   /// <summary>
   /// Entry of a longer chain. It sets local_atk4_cnt from Value_120, lowers counters 2, 3 and 1 in
   /// that order through Relay_In_123, 117 and 121, and finally logs counters 1 to 4. Each step
   /// runs only if the previous node's Out is true.
   /// </summary>
   private void Relay_In_120()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_120.In( logic_uScriptAct_SetInt_Value_120, out logic_uScriptAct_SetInt_Target_120 );
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_120;
      bool logic_uScriptAct_SetInt_uScriptAct_SetInt_Out_120 = logic_uScriptAct_SetInt_uScriptAct_SetInt_120.Out;
      if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_Out_120 == true )
      {
         Relay_In_123();
      }
   }

   /// <summary>
   /// Lowers local_atk1_cnt by B_121 and writes back the integer result, so the logging that
   /// follows shows every counter after all subtractions in this chain.
   /// </summary>
   private void Relay_In_121()
   {
      logic_uScriptAct_SubtractInt_A_121 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121.In( logic_uScriptAct_SubtractInt_A_121, logic_uScriptAct_SubtractInt_B_121, out logic_uScriptAct_SubtractInt_IntResult_121, out logic_uScriptAct_SubtractInt_FloatResult_121 );
      local_atk1_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_121;
      bool logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_121 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_121.Out;
      if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_121 == true )
      {
         Relay_In_118();
      }
   }

   /// <summary>
   /// Final log of the Relay_In_120 chain. It shows the local_atk4_cnt set at the start, since no
   /// step in between changes it. Out is not read here, so the chain ends.
   /// </summary>
   private void Relay_In_122()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_122.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_122, index + 1 );
         }
         logic_uScriptAct_Log_Target_122[index++] = local_atk4_cnt_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_122.In( logic_uScriptAct_Log_Prefix_122, logic_uScriptAct_Log_Target_122, logic_uScriptAct_Log_Postfix_122 );
   }

   private void Relay_In_123()
   {
      // First subtraction after Relay_In_120 sets counter 4. A_123 is a separate field from A_113,
      // so the two chains that lower counter 2 keep their own inputs.
      logic_uScriptAct_SubtractInt_A_123 = local_atk2_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123.In( logic_uScriptAct_SubtractInt_A_123, logic_uScriptAct_SubtractInt_B_123, out logic_uScriptAct_SubtractInt_IntResult_123, out logic_uScriptAct_SubtractInt_FloatResult_123 );
      local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_123;
      bool logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_123 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123.Out;
      if ( logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_Out_123 == true )
      {
         Relay_In_117();
      }
   }

   /// <summary>
   /// Logs local_atk2_cnt and continues to Relay_In_125.
   /// </summary>
   private void Relay_In_124()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_124.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_124, index + 1 );
         }
         logic_uScriptAct_Log_Target_124[index++] = local_atk2_cnt_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_124.In( logic_uScriptAct_Log_Prefix_124, logic_uScriptAct_Log_Target_124, logic_uScriptAct_Log_Postfix_124 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_124 = logic_uScriptAct_Log_uScriptAct_Log_124.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_124 == true )
      {
         Relay_In_125();
      }
   }

   /// <summary>
   /// Logs local_atk3_cnt and continues to Relay_In_122 for local_atk4_cnt.
   /// </summary>
   private void Relay_In_125()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_125.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_125, index + 1 );
         }
         logic_uScriptAct_Log_Target_125[index++] = local_atk3_cnt_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_125.In( logic_uScriptAct_Log_Prefix_125, logic_uScriptAct_Log_Target_125, logic_uScriptAct_Log_Postfix_125 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_125 = logic_uScriptAct_Log_uScriptAct_Log_125.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_125 == true )
      {
         Relay_In_122();
      }
   }

   /// <summary>
   /// Tests the last received signal string against B_138. A match starts the delay in
   /// Relay_In_140; a mismatch passes the same string to the next test in Relay_In_144. Both flags
   /// are checked with separate ifs, so Same is acted on before Different.
   /// </summary>
   private void Relay_In_138()
   {
      // local_signal_System_String is written in Relay_OnReceiveSignal_179, so this compare sees
      // the most recent signal.
      logic_uScriptCon_CompareString_A_138 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_138.In( logic_uScriptCon_CompareString_A_138, logic_uScriptCon_CompareString_B_138 );
      bool logic_uScriptCon_CompareString_uScriptCon_CompareStringSame_138 = logic_uScriptCon_CompareString_uScriptCon_CompareString_138.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareStringDifferent_138 = logic_uScriptCon_CompareString_uScriptCon_CompareString_138.Different;
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareStringSame_138 == true )
      {
         Relay_In_140();
      }
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareStringDifferent_138 == true )
      {
         Relay_In_144();
      }
   }

   /// <summary>
   /// Starts or feeds the fixed delay node. The chain moves on to Relay_SendSignal_152 at once only
   /// if AfterDelay is already true when In returns.
   /// </summary>
   private void Relay_In_140()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_140.In( logic_uScript_DelayFixed_Duration_140, logic_uScript_DelayFixed_SingleFrame_140, logic_uScript_DelayFixed_StopSignal_140 );
      // The flag is set after every In call; Relay_DrivenDelay_140 overwrites it with what the
      // node's DrivenDelay() returns.
      logic_uScript_DelayFixed_DrivenDelay_140 = true;
      bool logic_uScript_DelayFixed_uScript_DelayFixed_AfterDelay_140 = logic_uScript_DelayFixed_uScript_DelayFixed_140.AfterDelay;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_AfterDelay_140 == true )
      {
         Relay_SendSignal_152();
      }
   }

   /// <summary>
   /// Stop passes the same Duration, SingleFrame and StopSignal as In. Like In, it sets DrivenDelay
   /// and moves on to Relay_SendSignal_152 if AfterDelay reads true afterwards, so stopping can
   /// still fire the signal.
   /// </summary>
   private void Relay_Stop_140()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_140.Stop( logic_uScript_DelayFixed_Duration_140, logic_uScript_DelayFixed_SingleFrame_140, logic_uScript_DelayFixed_StopSignal_140 );
      logic_uScript_DelayFixed_DrivenDelay_140 = true;
      bool logic_uScript_DelayFixed_uScript_DelayFixed_AfterDelay_140 = logic_uScript_DelayFixed_uScript_DelayFixed_140.AfterDelay;
      if ( logic_uScript_DelayFixed_uScript_DelayFixed_AfterDelay_140 == true )
      {
         Relay_SendSignal_152();
      }
   }

   /// <summary>
   /// Polls the delay node. The signal chain fires only when DrivenDelay() returns true and
   /// AfterDelay is also true; if either is false, the chain waits for a later poll.
   /// </summary>
   private void Relay_DrivenDelay_140()
   {
      logic_uScript_DelayFixed_DrivenDelay_140 = logic_uScript_DelayFixed_uScript_DelayFixed_140.DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_140 == true && logic_uScript_DelayFixed_uScript_DelayFixed_140.AfterDelay == true )
      {
         Relay_SendSignal_152();
      }
   }

   /// <summary>
   /// Fires the trigger named name_142 on the boss held in local_BossBase_BossBase, passing
   /// hostOnly through. Reached when local_none_target is false in Relay_In_153.
   /// </summary>
   private void Relay_In_142()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_142 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142.In( logic_uScript_BossBaseStateSetTrigger_bossBase_142, logic_uScript_BossBaseStateSetTrigger_name_142, logic_uScript_BossBaseStateSetTrigger_hostOnly_142 );
   }

   /// <summary>
   /// Second signal test, run only after the string failed to match B_138. A match here searches
   /// for the nearest target; a mismatch hands on to Relay_In_240.
   /// </summary>
   private void Relay_In_144()
   {
      logic_uScriptCon_CompareString_A_144 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_144.In( logic_uScriptCon_CompareString_A_144, logic_uScriptCon_CompareString_B_144 );
      bool logic_uScriptCon_CompareString_uScriptCon_CompareStringSame_144 = logic_uScriptCon_CompareString_uScriptCon_CompareString_144.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareStringDifferent_144 = logic_uScriptCon_CompareString_uScriptCon_CompareString_144.Different;
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareStringSame_144 == true )
      {
         Relay_In_147();
      }
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareStringDifferent_144 == true )
      {
         Relay_In_240();
      }
   }

   /// <summary>
   /// Searches for the nearest target and records the outcome in local_none_target. Found sets it
   /// false through Relay_False_148; NotFound sets it true through Relay_True_151.
   /// </summary>
   private void Relay_In_147()
   {
      logic_uScript_BossBaseFindTargetNearest_bossBase_147 = local_BossBase_BossBase;
      logic_uScript_BossBaseFindTargetNearest_point_147 = target;
      // target goes in by ref and is copied back unconditionally, so the field holds whatever
      // point the node leaves even when NotFound is reported.
      logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.In( logic_uScript_BossBaseFindTargetNearest_bossBase_147, logic_uScript_BossBaseFindTargetNearest_hostOnly_147, ref logic_uScript_BossBaseFindTargetNearest_point_147 );
      target = (UnityEngine.Vector3) logic_uScript_BossBaseFindTargetNearest_point_147;
      bool logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_Found_147 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.Found;
      bool logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_NotFound_147 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_147.NotFound;
      if ( logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_Found_147 == true )
      {
         Relay_False_148();
      }
      if ( logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_NotFound_147 == true )
      {
         Relay_True_151();
      }
   }

   /// <summary>
   /// SetBool node 148 writes its value into its Target field, which is then copied into
   /// local_none_target for Relay_In_153 to read after the delay.
   /// </summary>
   private void Relay_True_148()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_148.True( out logic_uScriptAct_SetBool_Target_148 );
      local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_148;
   }

   private void Relay_False_148()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_148.False( out logic_uScriptAct_SetBool_Target_148 );
      local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_148;
   }

   /// <summary>
   /// Works like the 148 pair but through a separate SetBool node 151. Both pairs write the same
   /// local_none_target field, so whichever runs last decides its value.
   /// </summary>
   private void Relay_True_151()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_151.True( out logic_uScriptAct_SetBool_Target_151 );
      local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_151;
   }

   private void Relay_False_151()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_151.False( out logic_uScriptAct_SetBool_Target_151 );
      local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_151;
   }

   /// <summary>
   /// Sends the configured signal once the delay has elapsed. On Out, Relay_In_153 then branches on
   /// whether a target was found.
   /// </summary>
   private void Relay_SendSignal_152()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_152, logic_uScriptAct_SendSignal_signalName_152 );
      bool logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_152 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_152.Out;
      if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_152 == true )
      {
         Relay_In_153();
      }
   }

   /// <summary>
   /// Branches on local_none_target: true sends signal 155, false sets a BossBase trigger in
   /// Relay_In_142. Example: if Relay_In_147 reported Found, the flag is false and the trigger path
   /// runs.
   /// </summary>
   private void Relay_In_153()
   {
      logic_uScriptCon_CompareBool_Bool_153 = local_none_target_System_Boolean;
      logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.In( logic_uScriptCon_CompareBool_Bool_153 );
      bool logic_uScriptCon_CompareBool_uScriptCon_CompareBoolTrue_153 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.True;
      bool logic_uScriptCon_CompareBool_uScriptCon_CompareBoolFalse_153 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_153.False;
      if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBoolTrue_153 == true )
      {
         Relay_SendSignal_155();
      }
      if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBoolFalse_153 == true )
      {
         Relay_In_142();
      }
   }

   /// <summary>
   /// Sends signal 155 to its configured object; nothing follows in this chain.
   /// </summary>
   private void Relay_SendSignal_155()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_155.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_155, logic_uScriptAct_SendSignal_signalName_155 );
   }

   /// <summary>
   /// Checks the Mecanim state hash in local_statehash against name_163. Yes continues to
   /// Relay_In_728 and No to Relay_In_967. The two flags are tested with separate ifs, so Yes is
   /// handled first.
   /// </summary>
   private void Relay_In_163()
   {
      logic_uScript_MecanimStateIs_hash_163 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.In( logic_uScript_MecanimStateIs_hash_163, logic_uScript_MecanimStateIs_name_163, logic_uScript_MecanimStateIs_hostOnly_163 );
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_163 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.Yes;
      bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_163 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_163.No;
      if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_Yes_163 == true )
      {
         Relay_In_728();
      }
      if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_No_163 == true )
      {
         Relay_In_967();
      }
   }

   private void Relay_SendSignal_166()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_166, logic_uScriptAct_SendSignal_signalName_166 );
      bool logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_166 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_166.Out;
      if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_166 == true )
      {
         Relay_In_171();
      }
   }

   /// <summary>
   /// Runs when the became-host handler fires. It first raises interruption 169, then starts the
   /// signal chain 175 → 166 → 171, which ends by writing an integer state on the boss. This order
   /// means the interruption is raised before any signal is sent.
   /// </summary>
   private void Relay_OnBecameHostHandler_168()
   {
      Relay_Rise_169();
      Relay_SendSignal_175();
   }

   private void Relay_Rise_169()
   {
      logic_uScript_RiseInterruption_uScript_RiseInterruption_169.Rise( logic_uScript_RiseInterruption_objectToSignal_169, logic_uScript_RiseInterruption_signalName_169 );
   }

   /// <summary>
   /// Writes value_171 under name_171 on the boss. The value here is a preset field, unlike
   /// Relay_In_188, 195, 209 and 223, which first load local__atk_ID.
   /// </summary>
   private void Relay_In_171()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_171 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_171.In( logic_uScript_BossBaseStateSetInt_bossBase_171, logic_uScript_BossBaseStateSetInt_name_171, logic_uScript_BossBaseStateSetInt_value_171, logic_uScript_BossBaseStateSetInt_hostOnly_171 );
   }

   /// <summary>
   /// First signal of the host chain; its Out leads to Relay_SendSignal_166 and then to
   /// Relay_In_171.
   /// </summary>
   private void Relay_SendSignal_175()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_175, logic_uScriptAct_SendSignal_signalName_175 );
      bool logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_175 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_175.Out;
      if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_Out_175 == true )
      {
         Relay_SendSignal_166();
      }
   }

   /// <summary>
   /// Entry for received signals. It stores the event's Signal value as a string in local_signal,
   /// which compare relays 138, 144 and 181 read, then passes control to Relay_In_34.
   /// </summary>
   private void Relay_OnReceiveSignal_179()
   {
      local_signal_System_String = (System.String) event_UnityEngine_GameObject_Signal_179;
      Relay_In_34();
   }

   /// <summary>
   /// Third signal test on the same string: a match with B_181 goes to Relay_In_716, a mismatch to
   /// Relay_In_28.
   /// </summary>
   private void Relay_In_181()
   {
      logic_uScriptCon_CompareString_A_181 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_181.In( logic_uScriptCon_CompareString_A_181, logic_uScriptCon_CompareString_B_181 );
      bool logic_uScriptCon_CompareString_uScriptCon_CompareStringSame_181 = logic_uScriptCon_CompareString_uScriptCon_CompareString_181.Same;
      bool logic_uScriptCon_CompareString_uScriptCon_CompareStringDifferent_181 = logic_uScriptCon_CompareString_uScriptCon_CompareString_181.Different;
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareStringSame_181 == true )
      {
         Relay_In_716();
      }
      if ( logic_uScriptCon_CompareString_uScriptCon_CompareStringDifferent_181 == true )
      {
         Relay_In_28();
      }
   }

   /// <summary>
   /// Logs the current attack id local__atk_ID, then, on Out, moves on to Relay_In_718.
   /// </summary>
   private void Relay_In_183()
   {
      {
         int index = 0;
         if ( logic_uScriptAct_Log_Target_183.Length <= index )
         {
            System.Array.Resize<object>( ref logic_uScriptAct_Log_Target_183, index + 1 );
         }
         logic_uScriptAct_Log_Target_183[index++] = local__atk_ID_System_Int32;
      }
      logic_uScriptAct_Log_uScriptAct_Log_183.In( logic_uScriptAct_Log_Prefix_183, logic_uScriptAct_Log_Target_183, logic_uScriptAct_Log_Postfix_183 );
      bool logic_uScriptAct_Log_uScriptAct_LogOut_183 = logic_uScriptAct_Log_uScriptAct_Log_183.Out;
      if ( logic_uScriptAct_Log_uScriptAct_LogOut_183 == true )
      {
         Relay_In_718();
      }
   }

   /// <summary>
   /// Loads local__atk_ID into value_188 on every call rather than keeping a value from an earlier
   /// run, so the boss state gets the id current at this moment.
   /// </summary>
   private void Relay_In_188()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_188 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_value_188 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_188.In( logic_uScript_BossBaseStateSetInt_bossBase_188, logic_uScript_BossBaseStateSetInt_name_188, logic_uScript_BossBaseStateSetInt_value_188, logic_uScript_BossBaseStateSetInt_hostOnly_188 );
   }

   private void Relay_SendSignal_189()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_189.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_189, logic_uScriptAct_SendSignal_signalName_189 );
   }

   /// <summary>
   /// Adds B_190 to the shared local_atk_cnt and writes the integer result back, then stores the
   /// attack id on the boss in Relay_In_188. Each pass raises the counter by whatever B_190 holds.
   /// </summary>
   private void Relay_In_190()
   {
      logic_uScriptAct_AddInt_v2_A_190 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_190.In( logic_uScriptAct_AddInt_v2_A_190, logic_uScriptAct_AddInt_v2_B_190, out logic_uScriptAct_AddInt_v2_IntResult_190, out logic_uScriptAct_AddInt_v2_FloatResult_190 );
      local_atk_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_190;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_190 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_190.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_190 == true )
      {
         Relay_In_188();
      }
   }

   /// <summary>
   /// Gate on local_atk1_cnt. Above B_192 it sends signal 189 and skips the counting; at or below
   /// it, it adds to local_atk_cnt and sets the attack id. Example: with B_192 of 0, a counter of 0
   /// takes the LessThanOrEqualTo path and a counter of 1 takes GreaterThan.
   /// </summary>
   private void Relay_In_192()
   {
      logic_uScriptCon_CompareInt_A_192 = local_atk1_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_192.In( logic_uScriptCon_CompareInt_A_192, logic_uScriptCon_CompareInt_B_192 );
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_192 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_192.GreaterThan;
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_192 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_192.LessThanOrEqualTo;
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_192 == true )
      {
         Relay_SendSignal_189();
      }
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_192 == true )
      {
         Relay_In_190();
      }
   }

   private void Relay_SendSignal_194()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_194.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_194, logic_uScriptAct_SendSignal_signalName_194 );
   }

   private void Relay_In_195()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_195 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_value_195 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_195.In( logic_uScript_BossBaseStateSetInt_bossBase_195, logic_uScript_BossBaseStateSetInt_name_195, logic_uScript_BossBaseStateSetInt_value_195, logic_uScript_BossBaseStateSetInt_hostOnly_195 );
   }

   /// <summary>
   /// Same gate as Relay_In_192 but on local_atk3_cnt against B_197. Above it sends signal 194;
   /// otherwise Relay_In_198 adds to local_atk_cnt and Relay_In_195 writes local__atk_ID to the
   /// boss.
   /// </summary>
   private void Relay_In_197()
   {
      logic_uScriptCon_CompareInt_A_197 = local_atk3_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_197.In( logic_uScriptCon_CompareInt_A_197, logic_uScriptCon_CompareInt_B_197 );
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_197 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_197.GreaterThan;
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_197 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_197.LessThanOrEqualTo;
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_197 == true )
      {
         Relay_SendSignal_194();
      }
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_197 == true )
      {
         Relay_In_198();
      }
   }

   private void Relay_In_198()
   {
      logic_uScriptAct_AddInt_v2_A_198 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_198.In( logic_uScriptAct_AddInt_v2_A_198, logic_uScriptAct_AddInt_v2_B_198, out logic_uScriptAct_AddInt_v2_IntResult_198, out logic_uScriptAct_AddInt_v2_FloatResult_198 );
      local_atk_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_198;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_198 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_198.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_198 == true )
      {
         Relay_In_195();
      }
   }

   private void Relay_SendSignal_203()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_203.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_203, logic_uScriptAct_SendSignal_signalName_203 );
   }

   /// <summary>
   /// Gate on local_atk4_cnt with its branches reversed from 192 and 197. At or below B_204 it
   /// sends signal 203 at once; above it reads the boss's life in Relay_In_211 before deciding.
   /// </summary>
   private void Relay_In_204()
   {
      logic_uScriptCon_CompareInt_A_204 = local_atk4_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_204.In( logic_uScriptCon_CompareInt_A_204, logic_uScriptCon_CompareInt_B_204 );
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_204 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_204.GreaterThan;
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_204 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_204.LessThanOrEqualTo;
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_204 == true )
      {
         Relay_In_211();
      }
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_204 == true )
      {
         Relay_SendSignal_203();
      }
   }

   private void Relay_In_206()
   {
      logic_uScriptAct_AddInt_v2_A_206 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_206.In( logic_uScriptAct_AddInt_v2_A_206, logic_uScriptAct_AddInt_v2_B_206, out logic_uScriptAct_AddInt_v2_IntResult_206, out logic_uScriptAct_AddInt_v2_FloatResult_206 );
      local_atk_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_206;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_206 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_206.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_206 == true )
      {
         Relay_In_209();
      }
   }

   private void Relay_In_209()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_209 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_value_209 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_209.In( logic_uScript_BossBaseStateSetInt_bossBase_209, logic_uScript_BossBaseStateSetInt_name_209, logic_uScript_BossBaseStateSetInt_value_209, logic_uScript_BossBaseStateSetInt_hostOnly_209 );
   }

   /// <summary>
   /// Reads life, max life and percentage from the boss. Only the percentage is kept, in
   /// local_life, for Relay_In_214 to compare.
   /// </summary>
   private void Relay_In_211()
   {
      logic_uScript_BossBaseGetLife_bossBase_211 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_211.In( logic_uScript_BossBaseGetLife_bossBase_211, out logic_uScript_BossBaseGetLife_life_211, out logic_uScript_BossBaseGetLife_maxLife_211, out logic_uScript_BossBaseGetLife_percentage_211 );
      local_life_System_Single = (System.Single) logic_uScript_BossBaseGetLife_percentage_211;
      bool logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_Out_211 = logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_211.Out;
      if ( logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_Out_211 == true )
      {
         Relay_In_214();
      }
   }

   /// <summary>
   /// Life gate. A percentage above B_214 sends signal 203, the same signal as the low-counter
   /// path, so either outcome of the counter test can end in that signal. At or below, it adds to
   /// local_atk_cnt and writes the attack id. Example: with B_214 of 0.5, a percentage of exactly
   /// 0.5 counts as LessThanOrEqualTo and takes the counting path.
   /// </summary>
   private void Relay_In_214()
   {
      logic_uScriptCon_CompareFloat_A_214 = local_life_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_214.In( logic_uScriptCon_CompareFloat_A_214, logic_uScriptCon_CompareFloat_B_214 );
      bool logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatGreaterThan_214 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_214.GreaterThan;
      bool logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatLessThanOrEqualTo_214 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_214.LessThanOrEqualTo;
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatGreaterThan_214 == true )
      {
         Relay_SendSignal_203();
      }
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatLessThanOrEqualTo_214 == true )
      {
         Relay_In_206();
      }
   }

   /// <summary>
   /// Adds B_216 to local_atk_cnt after the life check in Relay_In_221, then Relay_In_223 writes
   /// the attack id to the boss.
   /// </summary>
   private void Relay_In_216()
   {
      logic_uScriptAct_AddInt_v2_A_216 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_216.In( logic_uScriptAct_AddInt_v2_A_216, logic_uScriptAct_AddInt_v2_B_216, out logic_uScriptAct_AddInt_v2_IntResult_216, out logic_uScriptAct_AddInt_v2_FloatResult_216 );
      local_atk_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_216;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_216 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_216.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_216 == true )
      {
         Relay_In_223();
      }
   }

   /// <summary>
   /// Second life gate, reached through Relay_In_224 and Relay_In_222. Above B_221 it sends signal
   /// 225; at or below, it adds to the attack count.
   /// </summary>
   private void Relay_In_221()
   {
      logic_uScriptCon_CompareFloat_A_221 = local_life_System_Single;
      logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_221.In( logic_uScriptCon_CompareFloat_A_221, logic_uScriptCon_CompareFloat_B_221 );
      bool logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatGreaterThan_221 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_221.GreaterThan;
      bool logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatLessThanOrEqualTo_221 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_221.LessThanOrEqualTo;
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatGreaterThan_221 == true )
      {
         Relay_SendSignal_225();
      }
      if ( logic_uScriptCon_CompareFloat_uScriptCon_CompareFloatLessThanOrEqualTo_221 == true )
      {
         Relay_In_216();
      }
   }

   /// <summary>
   /// Fetches life again instead of reusing local_life. The shared field is overwritten here, so
   /// Relay_In_221 compares the current percentage, not one left behind by Relay_In_211.
   /// </summary>
   private void Relay_In_222()
   {
      logic_uScript_BossBaseGetLife_bossBase_222 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_222.In( logic_uScript_BossBaseGetLife_bossBase_222, out logic_uScript_BossBaseGetLife_life_222, out logic_uScript_BossBaseGetLife_maxLife_222, out logic_uScript_BossBaseGetLife_percentage_222 );
      local_life_System_Single = (System.Single) logic_uScript_BossBaseGetLife_percentage_222;
      bool logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_Out_222 = logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_222.Out;
      if ( logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_Out_222 == true )
      {
         Relay_In_221();
      }
   }

   private void Relay_In_223()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_223 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_value_223 = local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_223.In( logic_uScript_BossBaseStateSetInt_bossBase_223, logic_uScript_BossBaseStateSetInt_name_223, logic_uScript_BossBaseStateSetInt_value_223, logic_uScript_BossBaseStateSetInt_hostOnly_223 );
   }

   /// <summary>
   /// Mirror of Relay_In_204 with its own nodes and signal 225. local_atk4_cnt above B_224 leads to
   /// the life check; at or below, it sends signal 225.
   /// </summary>
   private void Relay_In_224()
   {
      logic_uScriptCon_CompareInt_A_224 = local_atk4_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_224.In( logic_uScriptCon_CompareInt_A_224, logic_uScriptCon_CompareInt_B_224 );
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_224 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_224.GreaterThan;
      bool logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_224 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_224.LessThanOrEqualTo;
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntGreaterThan_224 == true )
      {
         Relay_In_222();
      }
      if ( logic_uScriptCon_CompareInt_uScriptCon_CompareIntLessThanOrEqualTo_224 == true )
      {
         Relay_SendSignal_225();
      }
   }

   /// <summary>
   /// Reached from both Relay_In_224 and Relay_In_221, so one signal covers both the low-counter
   /// and the high-life outcomes.
   /// </summary>
   private void Relay_SendSignal_225()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_225.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_225, logic_uScriptAct_SendSignal_signalName_225 );
   }

   /// <summary>
   /// Adds B_227 to local_atk4_cnt and goes on to Relay_In_97. Relay_In_229 and Relay_In_231 do the
   /// same with their own B values before moving to Relay_In_102 and Relay_In_109.
   /// </summary>
   private void Relay_In_227()
   {
      logic_uScriptAct_AddInt_v2_A_227 = local_atk4_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_227.In( logic_uScriptAct_AddInt_v2_A_227, logic_uScriptAct_AddInt_v2_B_227, out logic_uScriptAct_AddInt_v2_IntResult_227, out logic_uScriptAct_AddInt_v2_FloatResult_227 );
      local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_227;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_227 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_227.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_227 == true )
      {
         Relay_In_97();
      }
   }

   private void Relay_In_229()
   {
      logic_uScriptAct_AddInt_v2_A_229 = local_atk4_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_229.In( logic_uScriptAct_AddInt_v2_A_229, logic_uScriptAct_AddInt_v2_B_229, out logic_uScriptAct_AddInt_v2_IntResult_229, out logic_uScriptAct_AddInt_v2_FloatResult_229 );
      local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_229;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_229 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_229.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_229 == true )
      {
         Relay_In_102();
      }
   }

   /// <summary>
   /// Raises local_atk4_cnt and then logs counters 1, 2 and 3 through Relay_In_109. Counter 4 is
   /// not written into any of those target arrays on this path.
   /// </summary>
   private void Relay_In_231()
   {
      logic_uScriptAct_AddInt_v2_A_231 = local_atk4_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_231.In( logic_uScriptAct_AddInt_v2_A_231, logic_uScriptAct_AddInt_v2_B_231, out logic_uScriptAct_AddInt_v2_IntResult_231, out logic_uScriptAct_AddInt_v2_FloatResult_231 );
      local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_231;
      bool logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_231 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_231.Out;
      if ( logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_Out_231 == true )
      {
         Relay_In_109();
      }
   }
}
