/*
 * Carries on the boss's script graph: each Relay_ method copies shared locals into one node's
 * input fields, runs that node, writes its outputs back into the locals and then calls the relay
 * wired after it. Control therefore moves as nested calls, and a relay returns only after
 * everything downstream of it has finished. The shared state is the per-attack counters
 * local_atk1_cnt to local_atk6_cnt, local_atk_cnt, local__atk_ID, local_signal, local_act_wait and
 * target. String tests on local_signal pick a branch. Two switch nodes route on local__atk_ID.
 * Counter updates and log nodes run in fixed chains, one counter after another.
 */
using System;
using UnityEngine;

public partial class boss_010_logic : uScriptLogic
{




   /// <summary>
   /// Updates local_atk1_cnt through its own subtract node. On Out it moves to Relay_In_123 and
   /// then Relay_In_158, so the counters change in the order atk1, atk4, atk5 before Relay_In_203
   /// runs.
   /// </summary>
   private void Relay_In_73()
   {
      // The node reads A from this field, so the current counter has to be copied in before In
      // runs; B keeps whatever the field already holds.
      logic_uScriptAct_SubtractInt_A_73 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_73 .In(logic_uScriptAct_SubtractInt_A_73, logic_uScriptAct_SubtractInt_B_73, out logic_uScriptAct_SubtractInt_IntResult_73, out logic_uScriptAct_SubtractInt_FloatResult_73);
      // The node's integer result becomes the new counter value; the float result is filled in but
      // never read here.
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_73;
      // Out is read only after In has returned, so the next relay already sees the updated
      // counter.
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_73.Out;
      if ( test == true )
      {
         Relay_In_123();
         return;
      }
   }
   /// <summary>
   /// Sends the signal named in the field to the object in the field. Nothing follows, so this
   /// relay ends its path.
   /// </summary>
   private void Relay_SendSignal_74()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_74 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_74, logic_uScriptAct_SendSignal_signalName_74);
   }
   /// <summary>
   /// Logs local_atk3_cnt between the node's prefix and postfix strings, then moves on to
   /// Relay_In_181 when the node reports Out.
   /// </summary>
   private void Relay_In_75()
   {
      int index = 0;
      // Makes sure slot 0 exists. An empty array grows from Length 0 to 1. A longer array is left
      // alone: with Length 3 only slot 0 is overwritten, and slots 1 and 2 keep their earlier
      // values.
      if (logic_uScriptAct_Log_Target_75.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_75, 0 + 1); }
      // The int is boxed into the object array. index is always 0 at this point, and nothing reads
      // the incremented value.
      logic_uScriptAct_Log_Target_75[index++] = (object)local_atk3_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_75 .In(logic_uScriptAct_Log_Prefix_75, logic_uScriptAct_Log_Target_75, logic_uScriptAct_Log_Postfix_75);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_75.Out;
      if ( test == true )
      {
         Relay_In_181();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk6_cnt. Out is not tested here, so this relay ends the two-step log chain that
   /// Relay_In_104 starts.
   /// </summary>
   private void Relay_In_78()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_78.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_78, 0 + 1); }
      logic_uScriptAct_Log_Target_78[index++] = (object)local_atk6_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_78 .In(logic_uScriptAct_Log_Prefix_78, logic_uScriptAct_Log_Target_78, logic_uScriptAct_Log_Postfix_78);
   }
   /// <summary>
   /// Updates local_atk1_cnt through a separate node instance from Relay_In_73 and Relay_In_88. It
   /// is reached after Relay_In_157 sets local_atk2_cnt, and on Out it goes on to Relay_In_242.
   /// </summary>
   private void Relay_In_83()
   {
      logic_uScriptAct_SubtractInt_A_83 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_83 .In(logic_uScriptAct_SubtractInt_A_83, logic_uScriptAct_SubtractInt_B_83, out logic_uScriptAct_SubtractInt_IntResult_83, out logic_uScriptAct_SubtractInt_FloatResult_83);
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_83;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_83.Out;
      if ( test == true )
      {
         Relay_In_242();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk3_cnt, then on Out updates local_atk4_cnt through Relay_In_152, which leads
   /// on to Relay_In_61.
   /// </summary>
   private void Relay_In_84()
   {
      logic_uScriptAct_SubtractInt_A_84 = local_atk3_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_84 .In(logic_uScriptAct_SubtractInt_A_84, logic_uScriptAct_SubtractInt_B_84, out logic_uScriptAct_SubtractInt_IntResult_84, out logic_uScriptAct_SubtractInt_FloatResult_84);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_84;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_84.Out;
      if ( test == true )
      {
         Relay_In_152();
         return;
      }
   }
   /// <summary>
   /// Copies local_atk4_act_wait into local_act_wait through a SetFloat node. Relays 85, 92, 119
   /// and 138 each write a different per-attack value into this one slot, so the last of them to
   /// run decides its value.
   /// </summary>
   private void Relay_In_85()
   {
      logic_uScriptAct_SetFloat_Value_85 = (System.Single)local_atk4_act_wait_System_Single;
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_85 .In(logic_uScriptAct_SetFloat_Value_85, out logic_uScriptAct_SetFloat_Target_85);
      local_act_wait_System_Single = (System.Single)logic_uScriptAct_SetFloat_Target_85;
   }
   /// <summary>
   /// Chain atk5, then atk6 through Relay_In_146, then Relay_In_194, with each step running only if
   /// the step before it reports Out.
   /// </summary>
   private void Relay_In_87()
   {
      logic_uScriptAct_SubtractInt_A_87 = local_atk5_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_87 .In(logic_uScriptAct_SubtractInt_A_87, logic_uScriptAct_SubtractInt_B_87, out logic_uScriptAct_SubtractInt_IntResult_87, out logic_uScriptAct_SubtractInt_FloatResult_87);
      local_atk5_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_87;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_87.Out;
      if ( test == true )
      {
         Relay_In_146();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk1_cnt and goes to Relay_In_191. It is also reached from Relay_In_106, after
   /// local_atk3_cnt has changed.
   /// </summary>
   private void Relay_In_88()
   {
      logic_uScriptAct_SubtractInt_A_88 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_88 .In(logic_uScriptAct_SubtractInt_A_88, logic_uScriptAct_SubtractInt_B_88, out logic_uScriptAct_SubtractInt_IntResult_88, out logic_uScriptAct_SubtractInt_FloatResult_88);
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_88;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_88.Out;
      if ( test == true )
      {
         Relay_In_191();
         return;
      }
   }
   /// <summary>
   /// Compares local_signal with this node's B string. It is reached when the test in Relay_In_116
   /// finds a mismatch.
   /// </summary>
   private void Relay_In_90()
   {
      logic_uScriptCon_CompareString_A_90 = (System.String)local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_90 .In(logic_uScriptCon_CompareString_A_90, logic_uScriptCon_CompareString_B_90);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_90.Same;
      bool indirectTest =  logic_uScriptCon_CompareString_uScriptCon_CompareString_90.Different;
      // On a match, Relay_In_95 and then Relay_In_219 run, in that order. This branch does not
      // return, so the Different flag is still checked after both have finished.
      if ( test == true )
      {
         Relay_In_95();
         Relay_In_219();
      }
      // Only the mismatch branch returns; it passes control on to Relay_In_64.
      if ( indirectTest == true )
      {
         Relay_In_64();
         return;
      }
   }
   /// <summary>
   /// Puts local_atk5a_act_wait into the shared local_act_wait slot; nothing follows.
   /// </summary>
   private void Relay_In_92()
   {
      logic_uScriptAct_SetFloat_Value_92 = (System.Single)local_atk5a_act_wait_System_Single;
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_92 .In(logic_uScriptAct_SetFloat_Value_92, out logic_uScriptAct_SetFloat_Target_92);
      local_act_wait_System_Single = (System.Single)logic_uScriptAct_SetFloat_Target_92;
   }
   /// <summary>
   /// Tests local_signal again. A match starts the delay in Relay_In_143. A mismatch moves on to
   /// the next string test in Relay_In_168.
   /// </summary>
   private void Relay_In_94()
   {
      logic_uScriptCon_CompareString_A_94 = (System.String)local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_94 .In(logic_uScriptCon_CompareString_A_94, logic_uScriptCon_CompareString_B_94);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_94.Same;
      bool indirectTest =  logic_uScriptCon_CompareString_uScriptCon_CompareString_94.Different;
      if ( test == true )
      {
         Relay_In_143();
      }
      if ( indirectTest == true )
      {
         Relay_In_168();
         return;
      }
   }
   /// <summary>
   /// Continuations of switch node 95: output 1 leads to Relay_In_241, 2 to Relay_In_157, 3 to
   /// Relay_In_72, 4 to Relay_In_135 and 5 to Relay_In_225.
   /// </summary>
   private void Relay_Output1_95()
   {
      Relay_In_241();
   }
   private void Relay_Output2_95()
   {
      Relay_In_157();
   }
   private void Relay_Output3_95()
   {
      Relay_In_72();
   }
   private void Relay_Output4_95()
   {
      Relay_In_135();
   }
   private void Relay_Output5_95()
   {
      Relay_In_225();
   }
   /// <summary>
   /// Output 6 has an empty body, so a route through it ends here.
   /// </summary>
   private void Relay_Output6_95()
   {
   }
   /// <summary>
   /// Hands local__atk_ID, the value Relay_In_156 writes from its choice node, to the switch as its
   /// current output and runs the switch. The node decides which Relay_OutputN_95 follows; this
   /// method does not call any of them itself.
   /// </summary>
   private void Relay_In_95()
   {
      logic_uScriptCon_ManualSwitch_CurrentOutput_95 = (System.Int32)local__atk_ID_System_Int32;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95 .In(logic_uScriptCon_ManualSwitch_CurrentOutput_95);
   }
   /// <summary>
   /// Sends a signal without a continuation. It is reached when the compare in Relay_In_159 reports
   /// GreaterThan.
   /// </summary>
   private void Relay_SendSignal_97()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_97 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_97, logic_uScriptAct_SendSignal_signalName_97);
   }
   /// <summary>
   /// Replaces local_atk_cnt with the integer result of the AddInt_v2 node, whose A input is the
   /// old count, and moves on to Relay_In_188 on Out.
   /// </summary>
   private void Relay_In_99()
   {
      logic_uScriptAct_AddInt_v2_A_99 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_99 .In(logic_uScriptAct_AddInt_v2_A_99, logic_uScriptAct_AddInt_v2_B_99, out logic_uScriptAct_AddInt_v2_IntResult_99, out logic_uScriptAct_AddInt_v2_FloatResult_99);
      local_atk_cnt_System_Int32 = logic_uScriptAct_AddInt_v2_IntResult_99;
      bool test = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_99.Out;
      if ( test == true )
      {
         Relay_In_188();
         return;
      }
   }
   /// <summary>
   /// Reached from Relay_In_151 when the compare reports LessThanOrEqualTo. It updates
   /// local_atk_cnt the same way Relay_In_99 does, then goes to Relay_In_184.
   /// </summary>
   private void Relay_In_101()
   {
      logic_uScriptAct_AddInt_v2_A_101 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_101 .In(logic_uScriptAct_AddInt_v2_A_101, logic_uScriptAct_AddInt_v2_B_101, out logic_uScriptAct_AddInt_v2_IntResult_101, out logic_uScriptAct_AddInt_v2_FloatResult_101);
      local_atk_cnt_System_Int32 = logic_uScriptAct_AddInt_v2_IntResult_101;
      bool test = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_101.Out;
      if ( test == true )
      {
         Relay_In_184();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk6_cnt through its own node. No continuation follows.
   /// </summary>
   private void Relay_In_102()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_102.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_102, 0 + 1); }
      logic_uScriptAct_Log_Target_102[index++] = (object)local_atk6_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_102 .In(logic_uScriptAct_Log_Prefix_102, logic_uScriptAct_Log_Target_102, logic_uScriptAct_Log_Postfix_102);
   }
   /// <summary>
   /// Starts a two-step log: local_atk5_cnt first, then local_atk6_cnt in Relay_In_78 if this node
   /// reports Out.
   /// </summary>
   private void Relay_In_104()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_104.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_104, 0 + 1); }
      logic_uScriptAct_Log_Target_104[index++] = (object)local_atk5_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_104 .In(logic_uScriptAct_Log_Prefix_104, logic_uScriptAct_Log_Target_104, logic_uScriptAct_Log_Postfix_104);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_104.Out;
      if ( test == true )
      {
         Relay_In_78();
         return;
      }
   }
   /// <summary>
   /// Chain atk3, then atk1 through Relay_In_88, then Relay_In_191.
   /// </summary>
   private void Relay_In_106()
   {
      logic_uScriptAct_SubtractInt_A_106 = local_atk3_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_106 .In(logic_uScriptAct_SubtractInt_A_106, logic_uScriptAct_SubtractInt_B_106, out logic_uScriptAct_SubtractInt_IntResult_106, out logic_uScriptAct_SubtractInt_FloatResult_106);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_106;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_106.Out;
      if ( test == true )
      {
         Relay_In_88();
         return;
      }
   }
   /// <summary>
   /// Looks for the nearest target for local_BossBase around the current target point, passing the
   /// node's hostOnly setting through unchanged.
   /// </summary>
   private void Relay_In_110()
   {
      logic_uScript_BossBaseFindTargetNearest_bossBase_110 = (BossBase)local_BossBase_BossBase;
      // target is both input and output: it is passed by ref, so the node can replace it with the
      // point it finds.
      logic_uScript_BossBaseFindTargetNearest_point_110 = (UnityEngine.Vector3)target;
      logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_110 .In(logic_uScript_BossBaseFindTargetNearest_bossBase_110, logic_uScript_BossBaseFindTargetNearest_hostOnly_110, ref logic_uScript_BossBaseFindTargetNearest_point_110);
      // The copy back happens on every call, so target takes whatever the node left in the field,
      // even when NotFound is set.
      target = logic_uScript_BossBaseFindTargetNearest_point_110;
      
      bool test = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_110.Found;
      bool indirectTest =  logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_110.NotFound;
      // Found leads to Relay_False_196 and NotFound to Relay_True_221. The Found branch has no
      // return, so NotFound is still checked after it.
      if ( test == true )
      {
         Relay_False_196();
      }
      if ( indirectTest == true )
      {
         Relay_True_221();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk3_cnt, then local_atk4_cnt through Relay_In_163 on Out.
   /// </summary>
   private void Relay_In_112()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_112.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_112, 0 + 1); }
      logic_uScriptAct_Log_Target_112[index++] = (object)local_atk3_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_112 .In(logic_uScriptAct_Log_Prefix_112, logic_uScriptAct_Log_Target_112, logic_uScriptAct_Log_Postfix_112);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_112.Out;
      if ( test == true )
      {
         Relay_In_163();
         return;
      }
   }
   /// <summary>
   /// Continuations of switch node 113: output 1 leads to Relay_In_218, 2 to Relay_In_227, 3 to the
   /// local_atk3_cnt compare in Relay_In_151, 4 to Relay_In_63 and 5 to the local_atk5_cnt compare
   /// in Relay_In_159.
   /// </summary>
   private void Relay_Output1_113()
   {
      Relay_In_218();
   }
   private void Relay_Output2_113()
   {
      Relay_In_227();
   }
   private void Relay_Output3_113()
   {
      Relay_In_151();
   }
   private void Relay_Output4_113()
   {
      Relay_In_63();
   }
   private void Relay_Output5_113()
   {
      Relay_In_159();
   }
   /// <summary>
   /// Output 6 is empty, as it is for switch 95.
   /// </summary>
   private void Relay_Output6_113()
   {
   }
   /// <summary>
   /// Routes on the same local__atk_ID as Relay_In_95, so both switches pick by one shared value if
   /// both run.
   /// </summary>
   private void Relay_In_113()
   {
      logic_uScriptCon_ManualSwitch_CurrentOutput_113 = (System.Int32)local__atk_ID_System_Int32;
      logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113 .In(logic_uScriptCon_ManualSwitch_CurrentOutput_113);
   }
   /// <summary>
   /// Stores local__atk_ID in the boss state under the name held in the node's name field, on
   /// local_BossBase. hostOnly is passed through unchanged, and nothing follows.
   /// </summary>
   private void Relay_In_115()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_115 = (BossBase)local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_value_115 = (System.Int32)local__atk_ID_System_Int32;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_115 .In(logic_uScript_BossBaseStateSetInt_bossBase_115, logic_uScript_BossBaseStateSetInt_name_115, logic_uScript_BossBaseStateSetInt_value_115, logic_uScript_BossBaseStateSetInt_hostOnly_115);
   }
   /// <summary>
   /// Tests local_signal against this node's string. A match runs Relay_In_156, which overwrites
   /// local__atk_ID. A mismatch hands the same signal to the next test in Relay_In_90.
   /// </summary>
   private void Relay_In_116()
   {
      logic_uScriptCon_CompareString_A_116 = (System.String)local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_116 .In(logic_uScriptCon_CompareString_A_116, logic_uScriptCon_CompareString_B_116);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_116.Same;
      bool indirectTest =  logic_uScriptCon_CompareString_uScriptCon_CompareString_116.Different;
      if ( test == true )
      {
         Relay_In_156();
      }
      if ( indirectTest == true )
      {
         Relay_In_90();
         return;
      }
   }
   /// <summary>
   /// Log chain: atk1, then atk2 through Relay_In_169, then atk3 through Relay_In_120, then
   /// Relay_In_177.
   /// </summary>
   private void Relay_In_118()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_118.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_118, 0 + 1); }
      logic_uScriptAct_Log_Target_118[index++] = (object)local_atk1_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_118 .In(logic_uScriptAct_Log_Prefix_118, logic_uScriptAct_Log_Target_118, logic_uScriptAct_Log_Postfix_118);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_118.Out;
      if ( test == true )
      {
         Relay_In_169();
         return;
      }
   }
   /// <summary>
   /// Puts local_atk6_act_wait into the shared local_act_wait slot.
   /// </summary>
   private void Relay_In_119()
   {
      logic_uScriptAct_SetFloat_Value_119 = (System.Single)local_atk6_act_wait_System_Single;
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_119 .In(logic_uScriptAct_SetFloat_Value_119, out logic_uScriptAct_SetFloat_Target_119);
      local_act_wait_System_Single = (System.Single)logic_uScriptAct_SetFloat_Target_119;
   }
   /// <summary>
   /// Logs local_atk3_cnt as the third step of the chain that Relay_In_118 starts, then goes on to
   /// Relay_In_177.
   /// </summary>
   private void Relay_In_120()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_120.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_120, 0 + 1); }
      logic_uScriptAct_Log_Target_120[index++] = (object)local_atk3_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_120 .In(logic_uScriptAct_Log_Prefix_120, logic_uScriptAct_Log_Target_120, logic_uScriptAct_Log_Postfix_120);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_120.Out;
      if ( test == true )
      {
         Relay_In_177();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk4_cnt as the middle step between Relay_In_73 and Relay_In_158.
   /// </summary>
   private void Relay_In_123()
   {
      logic_uScriptAct_SubtractInt_A_123 = local_atk4_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123 .In(logic_uScriptAct_SubtractInt_A_123, logic_uScriptAct_SubtractInt_B_123, out logic_uScriptAct_SubtractInt_IntResult_123, out logic_uScriptAct_SubtractInt_FloatResult_123);
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_123;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_123.Out;
      if ( test == true )
      {
         Relay_In_158();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk2_cnt as the second step of the chain that Relay_In_164 starts, then goes to
   /// Relay_In_112.
   /// </summary>
   private void Relay_In_125()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_125.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_125, 0 + 1); }
      logic_uScriptAct_Log_Target_125[index++] = (object)local_atk2_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_125 .In(logic_uScriptAct_Log_Prefix_125, logic_uScriptAct_Log_Target_125, logic_uScriptAct_Log_Postfix_125);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_125.Out;
      if ( test == true )
      {
         Relay_In_112();
         return;
      }
   }
   /// <summary>
   /// Sends a signal and, on Out, continues to Relay_In_250. All three relays of delay node 143
   /// lead here.
   /// </summary>
   private void Relay_SendSignal_131()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_131 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_131, logic_uScriptAct_SendSignal_signalName_131);
      bool test = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_131.Out;
      if ( test == true )
      {
         Relay_In_250();
         return;
      }
   }
   /// <summary>
   /// Plain signal send with no continuation.
   /// </summary>
   private void Relay_SendSignal_132()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_132 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_132, logic_uScriptAct_SendSignal_signalName_132);
   }
   /// <summary>
   /// Updates local_atk6_cnt and moves on to Relay_In_170 on Out.
   /// </summary>
   private void Relay_In_134()
   {
      logic_uScriptAct_SubtractInt_A_134 = local_atk6_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_134 .In(logic_uScriptAct_SubtractInt_A_134, logic_uScriptAct_SubtractInt_B_134, out logic_uScriptAct_SubtractInt_IntResult_134, out logic_uScriptAct_SubtractInt_FloatResult_134);
      local_atk6_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_134;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_134.Out;
      if ( test == true )
      {
         Relay_In_170();
         return;
      }
   }
   /// <summary>
   /// Sets local_atk4_cnt from the node's Value field, a fixed input rather than a local, then goes
   /// to Relay_In_217. It is reached from output 4 of switch 95.
   /// </summary>
   private void Relay_In_135()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_135 .In(logic_uScriptAct_SetInt_Value_135, out logic_uScriptAct_SetInt_Target_135);
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_135;
      bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_135.Out;
      if ( test == true )
      {
         Relay_In_217();
         return;
      }
   }
   /// <summary>
   /// Plain signal send with no continuation.
   /// </summary>
   private void Relay_SendSignal_137()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_137 .SendSignal(logic_uScriptAct_SendSignal_objectToSignal_137, logic_uScriptAct_SendSignal_signalName_137);
   }
   /// <summary>
   /// Puts local_atk1_act_wait into the shared local_act_wait slot.
   /// </summary>
   private void Relay_In_138()
   {
      logic_uScriptAct_SetFloat_Value_138 = (System.Single)local_atk1_act_wait_System_Single;
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_138 .In(logic_uScriptAct_SetFloat_Value_138, out logic_uScriptAct_SetFloat_Target_138);
      local_act_wait_System_Single = (System.Single)logic_uScriptAct_SetFloat_Target_138;
   }
   /// <summary>
   /// Chain atk2, then atk3 through Relay_In_145, then Relay_In_199.
   /// </summary>
   private void Relay_In_141()
   {
      logic_uScriptAct_SubtractInt_A_141 = local_atk2_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_141 .In(logic_uScriptAct_SubtractInt_A_141, logic_uScriptAct_SubtractInt_B_141, out logic_uScriptAct_SubtractInt_IntResult_141, out logic_uScriptAct_SubtractInt_FloatResult_141);
      local_atk2_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_141;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_141.Out;
      if ( test == true )
      {
         Relay_In_145();
         return;
      }
   }
   /// <summary>
   /// Fires the boss state trigger named in the node's name field on local_BossBase. No
   /// continuation follows.
   /// </summary>
   private void Relay_In_142()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_142 = (BossBase)local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_142 .In(logic_uScript_BossBaseStateSetTrigger_bossBase_142, logic_uScript_BossBaseStateSetTrigger_name_142, logic_uScript_BossBaseStateSetTrigger_hostOnly_142);
   }
   /// <summary>
   /// Starts the delay node with its fixed duration, single-frame and stop-signal fields.
   /// </summary>
   private void Relay_In_143()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_143 .In(logic_uScript_DelayFixed_Duration_143, logic_uScript_DelayFixed_SingleFrame_143, logic_uScript_DelayFixed_StopSignal_143);
      // The flag is raised after each In or Stop call. Relay_DrivenDelay_143 replaces it with the
      // node's DrivenDelay() result.
      logic_uScript_DelayFixed_DrivenDelay_143 = true;
      // If AfterDelay is already set on this call, the signal goes out at once.
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_143.AfterDelay;
      if ( test == true )
      {
         Relay_SendSignal_131();
         return;
      }
   }
   /// <summary>
   /// Stop takes the same three inputs and makes the same AfterDelay check, so if AfterDelay is set
   /// once Stop returns, Relay_SendSignal_131 still runs.
   /// </summary>
   private void Relay_Stop_143()
   {
      logic_uScript_DelayFixed_uScript_DelayFixed_143 .Stop(logic_uScript_DelayFixed_Duration_143, logic_uScript_DelayFixed_SingleFrame_143, logic_uScript_DelayFixed_StopSignal_143);
      logic_uScript_DelayFixed_DrivenDelay_143 = true;
      bool test = logic_uScript_DelayFixed_uScript_DelayFixed_143.AfterDelay;
      if ( test == true )
      {
         Relay_SendSignal_131();
         return;
      }
   }
   /// <summary>
   /// Polls the delay node. The signal is sent only when the poll returns true and AfterDelay is
   /// set. A false poll sends nothing, even if AfterDelay is still set from before.
   /// </summary>
   private void Relay_DrivenDelay_143()
   {
      logic_uScript_DelayFixed_DrivenDelay_143 = logic_uScript_DelayFixed_uScript_DelayFixed_143 .DrivenDelay();
      if ( logic_uScript_DelayFixed_DrivenDelay_143 == true && logic_uScript_DelayFixed_uScript_DelayFixed_143.AfterDelay )
      {
         Relay_SendSignal_131();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk3_cnt as the second step after Relay_In_141, then goes to Relay_In_199.
   /// </summary>
   private void Relay_In_145()
   {
      logic_uScriptAct_SubtractInt_A_145 = local_atk3_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_145 .In(logic_uScriptAct_SubtractInt_A_145, logic_uScriptAct_SubtractInt_B_145, out logic_uScriptAct_SubtractInt_IntResult_145, out logic_uScriptAct_SubtractInt_FloatResult_145);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_145;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_145.Out;
      if ( test == true )
      {
         Relay_In_199();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk6_cnt as the second step after Relay_In_87, then goes to Relay_In_194.
   /// </summary>
   private void Relay_In_146()
   {
      logic_uScriptAct_SubtractInt_A_146 = local_atk6_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_146 .In(logic_uScriptAct_SubtractInt_A_146, logic_uScriptAct_SubtractInt_B_146, out logic_uScriptAct_SubtractInt_IntResult_146, out logic_uScriptAct_SubtractInt_FloatResult_146);
      local_atk6_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_146;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_146.Out;
      if ( test == true )
      {
         Relay_In_194();
         return;
      }
   }
   /// <summary>
   /// Compares local_atk3_cnt with the node's B field. GreaterThan sends Relay_SendSignal_174, and
   /// LessThanOrEqualTo goes on to the local_atk_cnt update in Relay_In_101.
   /// </summary>
   private void Relay_In_151()
   {
      logic_uScriptCon_CompareInt_A_151 = local_atk3_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_151 .In(logic_uScriptCon_CompareInt_A_151, logic_uScriptCon_CompareInt_B_151);
      bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_151.GreaterThan;
      bool indirectTest =  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_151.LessThanOrEqualTo;
      // The GreaterThan branch has no return, so the second flag is still checked once the signal
      // has been sent.
      if ( test == true )
      {
         Relay_SendSignal_174();
      }
      if ( indirectTest == true )
      {
         Relay_In_101();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk4_cnt after Relay_In_84 has updated local_atk3_cnt, then goes to
   /// Relay_In_61.
   /// </summary>
   private void Relay_In_152()
   {
      logic_uScriptAct_SubtractInt_A_152 = local_atk4_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_152 .In(logic_uScriptAct_SubtractInt_A_152, logic_uScriptAct_SubtractInt_B_152, out logic_uScriptAct_SubtractInt_IntResult_152, out logic_uScriptAct_SubtractInt_FloatResult_152);
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_152;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_152.Out;
      if ( test == true )
      {
         Relay_In_61();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk3_cnt through its own node, then goes on to Relay_In_67.
   /// </summary>
   private void Relay_In_153()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_153.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_153, 0 + 1); }
      logic_uScriptAct_Log_Target_153[index++] = (object)local_atk3_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_153 .In(logic_uScriptAct_Log_Prefix_153, logic_uScriptAct_Log_Target_153, logic_uScriptAct_Log_Postfix_153);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_153.Out;
      if ( test == true )
      {
         Relay_In_67();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk_cnt through a third AddInt_v2 instance and continues to Relay_In_195.
   /// </summary>
   private void Relay_In_154()
   {
      logic_uScriptAct_AddInt_v2_A_154 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_154 .In(logic_uScriptAct_AddInt_v2_A_154, logic_uScriptAct_AddInt_v2_B_154, out logic_uScriptAct_AddInt_v2_IntResult_154, out logic_uScriptAct_AddInt_v2_FloatResult_154);
      local_atk_cnt_System_Int32 = logic_uScriptAct_AddInt_v2_IntResult_154;
      bool test = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_154.Out;
      if ( test == true )
      {
         Relay_In_195();
         return;
      }
   }
   /// <summary>
   /// Picks a value from the node's list, weight and defaultValue fields and stores it in
   /// local__atk_ID. Both switch nodes and Relay_In_115 later read that value. Control then goes to
   /// Relay_In_207 on Out.
   /// </summary>
   private void Relay_In_156()
   {
      logic_uScript_ChoiceInt_uScript_ChoiceInt_156 .In(logic_uScript_ChoiceInt_list_156, logic_uScript_ChoiceInt_weight_156, logic_uScript_ChoiceInt_defaultValue_156, out logic_uScript_ChoiceInt_result_156);
      local__atk_ID_System_Int32 = logic_uScript_ChoiceInt_result_156;
      bool test = logic_uScript_ChoiceInt_uScript_ChoiceInt_156.Out;
      if ( test == true )
      {
         Relay_In_207();
         return;
      }
   }
   /// <summary>
   /// Sets local_atk2_cnt from the node's fixed Value field, then updates local_atk1_cnt through
   /// Relay_In_83. It is reached from output 2 of switch 95.
   /// </summary>
   private void Relay_In_157()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_157 .In(logic_uScriptAct_SetInt_Value_157, out logic_uScriptAct_SetInt_Target_157);
      local_atk2_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_157;
      bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_157.Out;
      if ( test == true )
      {
         Relay_In_83();
         return;
      }
   }
   /// <summary>
   /// Updates local_atk5_cnt as the last step of the chain from Relay_In_73, then goes to
   /// Relay_In_203.
   /// </summary>
   private void Relay_In_158()
   {
      logic_uScriptAct_SubtractInt_A_158 = local_atk5_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_158 .In(logic_uScriptAct_SubtractInt_A_158, logic_uScriptAct_SubtractInt_B_158, out logic_uScriptAct_SubtractInt_IntResult_158, out logic_uScriptAct_SubtractInt_FloatResult_158);
      local_atk5_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_158;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_158.Out;
      if ( test == true )
      {
         Relay_In_203();
         return;
      }
   }
   /// <summary>
   /// Compares local_atk5_cnt with B. GreaterThan sends Relay_SendSignal_97. LessThanOrEqualTo goes
   /// to Relay_In_69, and that branch is checked even after the signal has been sent.
   /// </summary>
   private void Relay_In_159()
   {
      logic_uScriptCon_CompareInt_A_159 = local_atk5_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_159 .In(logic_uScriptCon_CompareInt_A_159, logic_uScriptCon_CompareInt_B_159);
      bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_159.GreaterThan;
      bool indirectTest =  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_159.LessThanOrEqualTo;
      if ( test == true )
      {
         Relay_SendSignal_97();
      }
      if ( indirectTest == true )
      {
         Relay_In_69();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk4_cnt as the fourth step of the chain from Relay_In_164, then goes to
   /// Relay_In_185.
   /// </summary>
   private void Relay_In_163()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_163.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_163, 0 + 1); }
      logic_uScriptAct_Log_Target_163[index++] = (object)local_atk4_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_163 .In(logic_uScriptAct_Log_Prefix_163, logic_uScriptAct_Log_Target_163, logic_uScriptAct_Log_Postfix_163);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_163.Out;
      if ( test == true )
      {
         Relay_In_185();
         return;
      }
   }
   /// <summary>
   /// Log chain: atk1, then atk2 through Relay_In_125, atk3 through Relay_In_112, atk4 through
   /// Relay_In_163, then Relay_In_185. Each step waits for the previous node's Out.
   /// </summary>
   private void Relay_In_164()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_164.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_164, 0 + 1); }
      logic_uScriptAct_Log_Target_164[index++] = (object)local_atk1_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_164 .In(logic_uScriptAct_Log_Prefix_164, logic_uScriptAct_Log_Target_164, logic_uScriptAct_Log_Postfix_164);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_164.Out;
      if ( test == true )
      {
         Relay_In_125();
         return;
      }
   }
   /// <summary>
   /// Last string test shown here. A match looks for the nearest target in Relay_In_110. A mismatch
   /// goes to Relay_In_235.
   /// </summary>
   private void Relay_In_168()
   {
      logic_uScriptCon_CompareString_A_168 = (System.String)local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_168 .In(logic_uScriptCon_CompareString_A_168, logic_uScriptCon_CompareString_B_168);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_168.Same;
      bool indirectTest =  logic_uScriptCon_CompareString_uScriptCon_CompareString_168.Different;
      if ( test == true )
      {
         Relay_In_110();
      }
      if ( indirectTest == true )
      {
         Relay_In_235();
         return;
      }
   }
   /// <summary>
   /// Logs local_atk2_cnt as the second step after Relay_In_118, then goes to Relay_In_120.
   /// </summary>
   private void Relay_In_169()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_169.Length <= 0 ) { System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_169, 0 + 1); }
      logic_uScriptAct_Log_Target_169[index++] = (object)local_atk2_cnt_System_Int32;
      logic_uScriptAct_Log_uScriptAct_Log_169 .In(logic_uScriptAct_Log_Prefix_169, logic_uScriptAct_Log_Target_169, logic_uScriptAct_Log_Postfix_169);
      bool test = logic_uScriptAct_Log_uScriptAct_Log_169.Out;
      if ( test == true )
      {
         Relay_In_120();
         return;
      }
   }
}
