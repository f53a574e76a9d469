/*
 * Drives a boss's attack bookkeeping through a web of small relay methods. Each relay copies
 * shared local_ fields into one node's input fields, calls that node, copies any result back, and
 * usually calls the next relay when a flag on the node is set. The shared fields include the
 * per-attack counters local_atk1_cnt to local_atk6_cnt, the attack ID, the state hash, the
 * received signal and the wait time. Control passes by direct nested calls, so a chain such as
 * subtract, subtract, log, log runs to its end inside the first call and then unwinds back up the
 * stack. Because every chain reads and writes the same local_ fields, the order in which relays
 * run decides which value a later node sees. Compare, switch and Mecanim-state nodes pick the next
 * relay, and relays that call nothing after their node end their chain.
 */
using System;
using UnityEngine;

public partial class boss_010_logic : uScriptLogic
{
   /// <summary>
   /// Logs the atk1 counter, then moves to Relay_In_245 (atk2 counter) when the log node's Out flag
   /// is set. That step runs Relay_In_75 in turn. Together they log atk1 and then atk2.
   /// </summary>
   private void Relay_In_170()
   {
// index restarts at 0 on every call, so the counter always lands in slot 0. Any later slots of a
// longer target array keep whatever they held before, and the log node receives them too.
int index = 0;
// Writing slot 0 of a zero-length array would throw IndexOutOfRangeException, so an empty target
// array is first grown to exactly one element. An array that already has one or more elements is
// left at its size.
if (logic_uScriptAct_Log_Target_170.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_170, 0 + 1);
logic_uScriptAct_Log_Target_170[index++] = local_atk1_cnt_System_Int32;
         // The prefix and postfix fields are passed as they stand, with no assignment in this
         // method. Only the target array changes from call to call.
         logic_uScriptAct_Log_uScriptAct_Log_170.In(logic_uScriptAct_Log_Prefix_170, logic_uScriptAct_Log_Target_170, logic_uScriptAct_Log_Postfix_170);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_170.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_245();
               }
   }
   
   
   
   
   /// <summary>
   /// Hands the stored target object and signal name fields to the send-signal node. Nothing is
   /// called afterwards, so the chain that reached this relay ends here.
   /// </summary>
   private void Relay_SendSignal_174()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_174.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_174, logic_uScriptAct_SendSignal_signalName_174 );

   }
   /// <summary>
   /// Adds the node's B field to local_atk_cnt and goes on to Relay_In_115. For example, with B at
   /// 1 a counter of 4 is loaded into A, the node returns 5, and 5 is written back before the next
   /// relay runs.
   /// </summary>
   private void Relay_In_176()
   {
logic_uScriptAct_AddInt_v2_A_176 = local_atk_cnt_System_Int32;
         logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_176.In(logic_uScriptAct_AddInt_v2_A_176, logic_uScriptAct_AddInt_v2_B_176, out logic_uScriptAct_AddInt_v2_IntResult_176, out logic_uScriptAct_AddInt_v2_FloatResult_176);
      // Only the int result is copied back to the shared counter. The float result field is filled
      // by the node but not read in this method.
      local_atk_cnt_System_Int32 = (System.Int32) logic_uScriptAct_AddInt_v2_IntResult_176;
         
            bool test_0 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_176.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_115();
               }
   }
   
   
   /// <summary>
   /// Logs the atk4 counter using the same slot 0 pattern as Relay_In_170. It then moves to
   /// Relay_In_201, which logs atk5, so the two lines come out in atk4, atk5 order.
   /// </summary>
   private void Relay_In_177()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_177.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_177, 0 + 1);
logic_uScriptAct_Log_Target_177[index++] = local_atk4_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_177.In(logic_uScriptAct_Log_Prefix_177, logic_uScriptAct_Log_Target_177, logic_uScriptAct_Log_Postfix_177);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_177.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_201();
               }
   }
   
   
   /// <summary>
   /// Logs the atk5 counter and continues to Relay_In_59. It is the second step after Relay_In_181,
   /// so that pair logs atk4 first and then atk5.
   /// </summary>
   private void Relay_In_179()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_179.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_179, 0 + 1);
logic_uScriptAct_Log_Target_179[index++] = local_atk5_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_179.In(logic_uScriptAct_Log_Prefix_179, logic_uScriptAct_Log_Target_179, logic_uScriptAct_Log_Postfix_179);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_179.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_59();
               }
   }
   
   
   /// <summary>
   /// Logs the atk4 counter. When the log node's Out flag is set, it hands on to Relay_In_179 for
   /// the atk5 counter.
   /// </summary>
   private void Relay_In_181()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_181.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_181, 0 + 1);
logic_uScriptAct_Log_Target_181[index++] = local_atk4_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_181.In(logic_uScriptAct_Log_Prefix_181, logic_uScriptAct_Log_Target_181, logic_uScriptAct_Log_Postfix_181);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_181.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_179();
               }
   }
   
   
   /// <summary>
   /// Gives the boss state setter the current boss reference and attack ID, plus this relay's own
   /// name and hostOnly fields. Both shared values are copied just before the call, so the node
   /// sees what those fields hold at this moment. Relays 188, 195 and 213 follow the same pattern
   /// with their own fields. None of the four continues a chain.
   /// </summary>
   private void Relay_In_184()
   {
logic_uScript_BossBaseStateSetInt_bossBase_184 = local_BossBase_BossBase;
logic_uScript_BossBaseStateSetInt_value_184 = local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_184.In(logic_uScript_BossBaseStateSetInt_bossBase_184, logic_uScript_BossBaseStateSetInt_name_184, logic_uScript_BossBaseStateSetInt_value_184, logic_uScript_BossBaseStateSetInt_hostOnly_184);
   }
   
   /// <summary>
   /// Logs the atk5 counter, then goes to Relay_In_228, which logs the atk6 counter. That chain
   /// stops at Relay_In_228.
   /// </summary>
   private void Relay_In_185()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_185.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_185, 0 + 1);
logic_uScriptAct_Log_Target_185[index++] = local_atk5_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_185.In(logic_uScriptAct_Log_Prefix_185, logic_uScriptAct_Log_Target_185, logic_uScriptAct_Log_Postfix_185);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_185.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_228();
               }
   }
   
   
   private void Relay_In_188()
   {
logic_uScript_BossBaseStateSetInt_bossBase_188 = local_BossBase_BossBase;
logic_uScript_BossBaseStateSetInt_value_188 = local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_188.In(logic_uScript_BossBaseStateSetInt_bossBase_188, logic_uScript_BossBaseStateSetInt_name_188, logic_uScript_BossBaseStateSetInt_value_188, logic_uScript_BossBaseStateSetInt_hostOnly_188);
   }
   
   /// <summary>
   /// Subtracts the node's B field from the atk5 counter, stores the result, then continues to
   /// Relay_In_198, which does the same to atk6. For example, with B at 1 on both nodes, counters
   /// of 3 and 2 become 2 and 1 before Relay_In_164 runs.
   /// </summary>
   private void Relay_In_191()
   {
logic_uScriptAct_SubtractInt_A_191 = local_atk5_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_191.In(logic_uScriptAct_SubtractInt_A_191, logic_uScriptAct_SubtractInt_B_191, out logic_uScriptAct_SubtractInt_IntResult_191, out logic_uScriptAct_SubtractInt_FloatResult_191);
      // The result is cast and written back into the shared counter, so every later relay in the
      // chain reads the reduced value. No lower bound is applied in this method: a counter of 0
      // with B at 1 becomes -1.
      local_atk5_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_191;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_191.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_198();
               }
   }
   
   
   /// <summary>
   /// Runs its log node without writing anything into the target array first, so whatever that
   /// array already holds is logged. It then starts the chain 220, 223, 253, which logs the atk2,
   /// atk3 and atk4 counters in that order before reaching Relay_In_70.
   /// </summary>
   private void Relay_In_193()
   {
         logic_uScriptAct_Log_uScriptAct_Log_193.In(logic_uScriptAct_Log_Prefix_193, logic_uScriptAct_Log_Target_193, logic_uScriptAct_Log_Postfix_193);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_193.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_220();
               }
   }
   
   
   
   /// <summary>
   /// Logs the atk1 counter, then Relay_In_240 logs atk2 and hands on to Relay_In_153.
   /// </summary>
   private void Relay_In_194()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_194.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_194, 0 + 1);
logic_uScriptAct_Log_Target_194[index++] = local_atk1_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_194.In(logic_uScriptAct_Log_Prefix_194, logic_uScriptAct_Log_Target_194, logic_uScriptAct_Log_Postfix_194);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_194.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_240();
               }
   }
   
   
   private void Relay_In_195()
   {
logic_uScript_BossBaseStateSetInt_bossBase_195 = local_BossBase_BossBase;
logic_uScript_BossBaseStateSetInt_value_195 = local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_195.In(logic_uScript_BossBaseStateSetInt_bossBase_195, logic_uScript_BossBaseStateSetInt_name_195, logic_uScript_BossBaseStateSetInt_value_195, logic_uScript_BossBaseStateSetInt_hostOnly_195);
   }
   
   /// <summary>
   /// Sets local_none_target to true through the set-bool node's True entry; Relay_False_196 sets
   /// it to false. Relay_True_221 and Relay_False_221 write the same field. Relay_In_250 later
   /// branches on it, so whichever of these four ran last decides that branch.
   /// </summary>
   private void Relay_True_196()
   {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_196.True( out logic_uScriptAct_SetBool_Target_196 );
local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_196;

   }
   private void Relay_False_196()
   {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_196.False( out logic_uScriptAct_SetBool_Target_196 );
local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_196;

   }
   /// <summary>
   /// Second step after Relay_In_191. It reduces the atk6 counter by this node's B field and then
   /// continues to Relay_In_164.
   /// </summary>
   private void Relay_In_198()
   {
logic_uScriptAct_SubtractInt_A_198 = local_atk6_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_198.In(logic_uScriptAct_SubtractInt_A_198, logic_uScriptAct_SubtractInt_B_198, out logic_uScriptAct_SubtractInt_IntResult_198, out logic_uScriptAct_SubtractInt_FloatResult_198);
      local_atk6_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_198;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_198.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_164();
               }
   }
   
   
   /// <summary>
   /// Reduces the atk4 counter by the node's B field, writes it back, and continues to Relay_In_65.
   /// </summary>
   private void Relay_In_199()
   {
logic_uScriptAct_SubtractInt_A_199 = local_atk4_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_199.In(logic_uScriptAct_SubtractInt_A_199, logic_uScriptAct_SubtractInt_B_199, out logic_uScriptAct_SubtractInt_IntResult_199, out logic_uScriptAct_SubtractInt_FloatResult_199);
      local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_199;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_199.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_65();
               }
   }
   
   
   
   /// <summary>
   /// Copies the attack 3 wait into the shared local_act_wait through the set-float node. It is
   /// output 3 of the switch in Relay_In_226. Relay_In_230, output 2, stores the attack 2 wait in
   /// the same field, so local_act_wait holds the wait from whichever of them ran last.
   /// </summary>
   private void Relay_In_200()
   {
logic_uScriptAct_SetFloat_Value_200 = local_atk3_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_200.In(logic_uScriptAct_SetFloat_Value_200, out logic_uScriptAct_SetFloat_Target_200);
      local_act_wait_System_Single = (System.Single) logic_uScriptAct_SetFloat_Target_200;

   }
   
   /// <summary>
   /// Logs the atk5 counter and then continues to Relay_In_102. When reached from Relay_In_177, the
   /// log order is atk4 then atk5.
   /// </summary>
   private void Relay_In_201()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_201.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_201, 0 + 1);
logic_uScriptAct_Log_Target_201[index++] = local_atk5_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_201.In(logic_uScriptAct_Log_Prefix_201, logic_uScriptAct_Log_Target_201, logic_uScriptAct_Log_Postfix_201);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_201.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_102();
               }
   }
   
   
   
   /// <summary>
   /// One of three relays that reduce the atk6 counter, along with 198 and 232. Each reads the
   /// counter as left by the others, so running two of them in a row applies both subtractions.
   /// This one continues to Relay_In_118.
   /// </summary>
   private void Relay_In_203()
   {
logic_uScriptAct_SubtractInt_A_203 = local_atk6_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_203.In(logic_uScriptAct_SubtractInt_A_203, logic_uScriptAct_SubtractInt_B_203, out logic_uScriptAct_SubtractInt_IntResult_203, out logic_uScriptAct_SubtractInt_FloatResult_203);
      local_atk6_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_203;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_203.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_118();
               }
   }
   
   
   /// <summary>
   /// Reduces the atk4 counter and continues to Relay_In_87. Reached from Relay_In_242, the pair
   /// lowers atk3 and then atk4.
   /// </summary>
   private void Relay_In_204()
   {
logic_uScriptAct_SubtractInt_A_204 = local_atk4_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_204.In(logic_uScriptAct_SubtractInt_A_204, logic_uScriptAct_SubtractInt_B_204, out logic_uScriptAct_SubtractInt_IntResult_204, out logic_uScriptAct_SubtractInt_FloatResult_204);
      local_atk4_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_204;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_204.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_87();
               }
   }
   
   
   
   /// <summary>
   /// Logs the current attack ID rather than a counter, then continues to Relay_In_113 when the log
   /// node's Out flag is set.
   /// </summary>
   private void Relay_In_207()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_207.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_207, 0 + 1);
logic_uScriptAct_Log_Target_207[index++] = local__atk_ID_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_207.In(logic_uScriptAct_Log_Prefix_207, logic_uScriptAct_Log_Target_207, logic_uScriptAct_Log_Postfix_207);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_207.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_113();
               }
   }
   
   
   
   /// <summary>
   /// Reduces the atk2 counter and continues to Relay_In_84. It runs right after Relay_In_225
   /// resets atk5, so that chain first sets atk5 and then lowers atk2.
   /// </summary>
   private void Relay_In_209()
   {
logic_uScriptAct_SubtractInt_A_209 = local_atk2_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_209.In(logic_uScriptAct_SubtractInt_A_209, logic_uScriptAct_SubtractInt_B_209, out logic_uScriptAct_SubtractInt_IntResult_209, out logic_uScriptAct_SubtractInt_FloatResult_209);
      local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_209;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_209.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_84();
               }
   }
   
   
   private void Relay_In_213()
   {
logic_uScript_BossBaseStateSetInt_bossBase_213 = local_BossBase_BossBase;
logic_uScript_BossBaseStateSetInt_value_213 = local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_213.In(logic_uScript_BossBaseStateSetInt_bossBase_213, logic_uScript_BossBaseStateSetInt_name_213, logic_uScript_BossBaseStateSetInt_value_213, logic_uScript_BossBaseStateSetInt_hostOnly_213);
   }
   
   
   /// <summary>
   /// Another atk2 reduction, alongside 209 and 249. This one leads to Relay_In_106.
   /// </summary>
   private void Relay_In_217()
   {
logic_uScriptAct_SubtractInt_A_217 = local_atk2_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_217.In(logic_uScriptAct_SubtractInt_A_217, logic_uScriptAct_SubtractInt_B_217, out logic_uScriptAct_SubtractInt_IntResult_217, out logic_uScriptAct_SubtractInt_FloatResult_217);
      local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_217;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_217.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_106();
               }
   }
   
   
   /// <summary>
   /// Compares the atk1 counter (A) with the node's B field. Above B, it sends signal 137; at or
   /// below B, it goes to Relay_In_154. For example, with B at 0, a counter of 2 sends the signal
   /// and a counter of 0 takes Relay_In_154.
   /// </summary>
   private void Relay_In_218()
   {
logic_uScriptCon_CompareInt_A_218 = local_atk1_cnt_System_Int32;
         logic_uScriptCon_CompareInt_uScriptCon_CompareInt_218.In(logic_uScriptCon_CompareInt_A_218, logic_uScriptCon_CompareInt_B_218);
            bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_218.GreaterThan;
            bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_218.LessThanOrEqualTo;
            
               // The two flags are tested in separate if statements, with GreaterThan checked
               // first. The node's results, not an else, keep the branches apart.
               if ( test_0 == true ) 
               {
                  Relay_SendSignal_137();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_154();
               }
   }
   
   
   /// <summary>
   /// Logs the attack ID and ends the chain; nothing runs after the log node.
   /// </summary>
   private void Relay_In_219()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_219.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_219, 0 + 1);
logic_uScriptAct_Log_Target_219[index++] = local__atk_ID_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_219.In(logic_uScriptAct_Log_Prefix_219, logic_uScriptAct_Log_Target_219, logic_uScriptAct_Log_Postfix_219);
   }
   
   
   /// <summary>
   /// Logs the atk2 counter and goes to Relay_In_223, which logs atk3.
   /// </summary>
   private void Relay_In_220()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_220.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_220, 0 + 1);
logic_uScriptAct_Log_Target_220[index++] = local_atk2_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_220.In(logic_uScriptAct_Log_Prefix_220, logic_uScriptAct_Log_Target_220, logic_uScriptAct_Log_Postfix_220);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_220.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_223();
               }
   }
   
   
   private void Relay_True_221()
   {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_221.True( out logic_uScriptAct_SetBool_Target_221 );
local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_221;

   }
   private void Relay_False_221()
   {
         logic_uScriptAct_SetBool_uScriptAct_SetBool_221.False( out logic_uScriptAct_SetBool_Target_221 );
local_none_target_System_Boolean = (System.Boolean) logic_uScriptAct_SetBool_Target_221;

   }
   /// <summary>
   /// Logs the atk3 counter, then Relay_In_253 logs atk4.
   /// </summary>
   private void Relay_In_223()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_223.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_223, 0 + 1);
logic_uScriptAct_Log_Target_223[index++] = local_atk3_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_223.In(logic_uScriptAct_Log_Prefix_223, logic_uScriptAct_Log_Target_223, logic_uScriptAct_Log_Postfix_223);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_223.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_253();
               }
   }
   
   
   
   /// <summary>
   /// Overwrites the atk5 counter with the node's fixed Value field, whatever count it held before.
   /// It then continues to Relay_In_209, which lowers the atk2 counter.
   /// </summary>
   private void Relay_In_225()
   {
         logic_uScriptAct_SetInt_uScriptAct_SetInt_225.In(logic_uScriptAct_SetInt_Value_225, out logic_uScriptAct_SetInt_Target_225);
      local_atk5_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SetInt_Target_225;
         
            bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_225.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_209();
               }
   }
   
   /// <summary>
   /// Route targets of the manual switch in Relay_In_226. Outputs 1 to 6 lead to relays 138, 230,
   /// 200, 85, 92 and 119 in that order. Each route method calls its target directly, with no node
   /// in between.
   /// </summary>
   private void Relay_Output1_226()
   {
      Relay_In_138();
   }
   private void Relay_Output2_226()
   {
      Relay_In_230();
   }
   private void Relay_Output3_226()
   {
      Relay_In_200();
   }
   private void Relay_Output4_226()
   {
      Relay_In_85();
   }
   private void Relay_Output5_226()
   {
      Relay_In_92();
   }
   private void Relay_Output6_226()
   {
      Relay_In_119();
   }
   /// <summary>
   /// Loads the attack ID as the switch's current output and calls the switch node. This method
   /// calls no OutputN relay itself; the switch node's In is its only step.
   /// </summary>
   private void Relay_In_226()
   {
logic_uScriptCon_ManualSwitch_CurrentOutput_226 = local__atk_ID_System_Int32;
         logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.In(logic_uScriptCon_ManualSwitch_CurrentOutput_226);
   }
   
   /// <summary>
   /// Compares the atk2 counter with this node's B field. Above B, it sends signal 74; at or below
   /// B, it goes to Relay_In_99. This mirrors the atk1 check in Relay_In_218.
   /// </summary>
   private void Relay_In_227()
   {
logic_uScriptCon_CompareInt_A_227 = local_atk2_cnt_System_Int32;
         logic_uScriptCon_CompareInt_uScriptCon_CompareInt_227.In(logic_uScriptCon_CompareInt_A_227, logic_uScriptCon_CompareInt_B_227);
            bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_227.GreaterThan;
            bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_227.LessThanOrEqualTo;
            
               if ( test_0 == true ) 
               {
                  Relay_SendSignal_74();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_99();
               }
   }
   
   
   /// <summary>
   /// Logs the atk6 counter and ends the chain started at Relay_In_185.
   /// </summary>
   private void Relay_In_228()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_228.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_228, 0 + 1);
logic_uScriptAct_Log_Target_228[index++] = local_atk6_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_228.In(logic_uScriptAct_Log_Prefix_228, logic_uScriptAct_Log_Target_228, logic_uScriptAct_Log_Postfix_228);
   }
   
   
   /// <summary>
   /// Stores the received signal string in local_signal before calling Relay_In_116. Relay_In_235
   /// reads local_signal, so it compares against the most recently received signal.
   /// </summary>
   private void Relay_OnReceiveSignal_229()
   {
      local_signal_System_String = (System.String) event_UnityEngine_GameObject_Signal_229;
      Relay_In_116();
   }
   /// <summary>
   /// Output 2 of the switch. It stores the attack 2 wait in local_act_wait.
   /// </summary>
   private void Relay_In_230()
   {
logic_uScriptAct_SetFloat_Value_230 = local_atk2_act_wait_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_230.In(logic_uScriptAct_SetFloat_Value_230, out logic_uScriptAct_SetFloat_Target_230);
      local_act_wait_System_Single = (System.Single) logic_uScriptAct_SetFloat_Target_230;

   }
   
   
   /// <summary>
   /// Reduces the atk6 counter and continues to Relay_In_193. That starts the logging run over the
   /// atk2, atk3 and atk4 counters, so those lines appear after atk6 has changed.
   /// </summary>
   private void Relay_In_232()
   {
logic_uScriptAct_SubtractInt_A_232 = local_atk6_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_232.In(logic_uScriptAct_SubtractInt_A_232, logic_uScriptAct_SubtractInt_B_232, out logic_uScriptAct_SubtractInt_IntResult_232, out logic_uScriptAct_SubtractInt_FloatResult_232);
      local_atk6_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_232;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_232.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_193();
               }
   }
   
   private void Relay_SendSignal_233()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_233.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_233, logic_uScriptAct_SendSignal_signalName_233 );

   }
   
   
   /// <summary>
   /// Compares local_signal, set by Relay_OnReceiveSignal_229, with the node's B string. A match
   /// goes to Relay_In_835 and any other value to Relay_In_348. Both flags are read before either
   /// branch runs.
   /// </summary>
   private void Relay_In_235()
   {
logic_uScriptCon_CompareString_A_235 = local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_235.In(logic_uScriptCon_CompareString_A_235, logic_uScriptCon_CompareString_B_235);
            bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_235.Same;
            bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_235.Different;
            
               if ( test_0 == true ) 
               {
                  Relay_In_835();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_348();
               }
   }
   
   
   /// <summary>
   /// Logs the atk2 counter, then continues to Relay_In_153.
   /// </summary>
   private void Relay_In_240()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_240.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_240, 0 + 1);
logic_uScriptAct_Log_Target_240[index++] = local_atk2_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_240.In(logic_uScriptAct_Log_Prefix_240, logic_uScriptAct_Log_Target_240, logic_uScriptAct_Log_Postfix_240);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_240.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_153();
               }
   }
   
   
   /// <summary>
   /// Overwrites the atk1 counter with the node's fixed Value field, then continues to
   /// Relay_In_141.
   /// </summary>
   private void Relay_In_241()
   {
         logic_uScriptAct_SetInt_uScriptAct_SetInt_241.In(logic_uScriptAct_SetInt_Value_241, out logic_uScriptAct_SetInt_Target_241);
      local_atk1_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SetInt_Target_241;
         
            bool test_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_241.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_141();
               }
   }
   
   
   /// <summary>
   /// Reduces the atk3 counter, then Relay_In_204 reduces atk4.
   /// </summary>
   private void Relay_In_242()
   {
logic_uScriptAct_SubtractInt_A_242 = local_atk3_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_242.In(logic_uScriptAct_SubtractInt_A_242, logic_uScriptAct_SubtractInt_B_242, out logic_uScriptAct_SubtractInt_IntResult_242, out logic_uScriptAct_SubtractInt_FloatResult_242);
      local_atk3_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_242;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_242.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_204();
               }
   }
   
   /// <summary>
   /// Logs the atk6 counter and ends its chain.
   /// </summary>
   private void Relay_In_244()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_244.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_244, 0 + 1);
logic_uScriptAct_Log_Target_244[index++] = local_atk6_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_244.In(logic_uScriptAct_Log_Prefix_244, logic_uScriptAct_Log_Target_244, logic_uScriptAct_Log_Postfix_244);
   }
   
   
   /// <summary>
   /// Logs the atk2 counter; its Out flag leads to Relay_In_75.
   /// </summary>
   private void Relay_In_245()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_245.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_245, 0 + 1);
logic_uScriptAct_Log_Target_245[index++] = local_atk2_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_245.In(logic_uScriptAct_Log_Prefix_245, logic_uScriptAct_Log_Target_245, logic_uScriptAct_Log_Postfix_245);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_245.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_75();
               }
   }
   
   
   
   /// <summary>
   /// Passes the boss reference, trigger name and hostOnly fields to the set-trigger node. The
   /// reference is recopied on each call, so the current value of local_BossBase is used. No relay
   /// follows.
   /// </summary>
   private void Relay_In_247()
   {
logic_uScript_BossBaseStateSetTrigger_bossBase_247 = local_BossBase_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_247.In(logic_uScript_BossBaseStateSetTrigger_bossBase_247, logic_uScript_BossBaseStateSetTrigger_name_247, logic_uScript_BossBaseStateSetTrigger_hostOnly_247);
   }
   
   
   /// <summary>
   /// Third atk2 reduction, alongside 209 and 217. This one continues to Relay_In_73.
   /// </summary>
   private void Relay_In_249()
   {
logic_uScriptAct_SubtractInt_A_249 = local_atk2_cnt_System_Int32;
         logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_249.In(logic_uScriptAct_SubtractInt_A_249, logic_uScriptAct_SubtractInt_B_249, out logic_uScriptAct_SubtractInt_IntResult_249, out logic_uScriptAct_SubtractInt_FloatResult_249);
      local_atk2_cnt_System_Int32 = (System.Int32) logic_uScriptAct_SubtractInt_IntResult_249;
         
            bool test_0 = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_249.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_73();
               }
   }
   
   
   /// <summary>
   /// Branches on local_none_target as last set by the SetBool relays 196 or 221. True sends signal
   /// 132 and false goes to Relay_In_840.
   /// </summary>
   private void Relay_In_250()
   {
logic_uScriptCon_CompareBool_Bool_250 = local_none_target_System_Boolean;
         logic_uScriptCon_CompareBool_uScriptCon_CompareBool_250.In(logic_uScriptCon_CompareBool_Bool_250);
            bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_250.True;
            bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_250.False;
            
               if ( test_0 == true ) 
               {
                  Relay_SendSignal_132();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_840();
               }
   }
   
   
   /// <summary>
   /// Logs the atk4 counter as the last log step of the 193, 220, 223, 253 run, then goes to
   /// Relay_In_70.
   /// </summary>
   private void Relay_In_253()
   {
int index = 0;
if (logic_uScriptAct_Log_Target_253.Length <= 0)
   Array.Resize<object>(ref logic_uScriptAct_Log_Target_253, 0 + 1);
logic_uScriptAct_Log_Target_253[index++] = local_atk4_cnt_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_253.In(logic_uScriptAct_Log_Prefix_253, logic_uScriptAct_Log_Target_253, logic_uScriptAct_Log_Postfix_253);
            bool test_0 = logic_uScriptAct_Log_uScriptAct_Log_253.Out;
            
               if ( test_0 == true ) 
               {
                  Relay_In_70();
               }
   }
   
   
   private void Relay_SendSignal_255()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_255.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_255, logic_uScriptAct_SendSignal_signalName_255 );

   }
   
   
   /// <summary>
   /// First of a cascade of Mecanim state tests on local_statehash; each node checks the hash
   /// against its own name field. A match runs that step's action, and a miss passes to the next
   /// test in the order 257, 262, 265, 266. When no state matches, the cascade falls through to
   /// Relay_In_284.
   /// </summary>
   private void Relay_In_257()
   {
logic_uScript_MecanimStateIs_hash_257 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257.In(logic_uScript_MecanimStateIs_hash_257, logic_uScript_MecanimStateIs_name_257, logic_uScript_MecanimStateIs_hostOnly_257);
            bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257.Yes;
            bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257.No;
            
               // A match on the first state sends signal 259 and stops the cascade.
               if ( test_0 == true ) 
               {
                  Relay_SendSignal_259();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_262();
               }
   }
   
   private void Relay_SendSignal_259()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_259.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_259, logic_uScriptAct_SendSignal_signalName_259 );

   }
   
   
   /// <summary>
   /// A match here sends signal 913; a miss moves on to Relay_In_265.
   /// </summary>
   private void Relay_In_262()
   {
logic_uScript_MecanimStateIs_hash_262 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.In(logic_uScript_MecanimStateIs_hash_262, logic_uScript_MecanimStateIs_name_262, logic_uScript_MecanimStateIs_hostOnly_262);
            bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.Yes;
            bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_262.No;
            
               if ( test_0 == true ) 
               {
                  Relay_SendSignal_913();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_265();
               }
   }
   
   /// <summary>
   /// Relay_In_265 and Relay_In_266 both lead to the same delay in Relay_In_268 on a match. Either
   /// of their two states therefore starts the arm-loop wait.
   /// </summary>
   private void Relay_In_265()
   {
logic_uScript_MecanimStateIs_hash_265 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_265.In(logic_uScript_MecanimStateIs_hash_265, logic_uScript_MecanimStateIs_name_265, logic_uScript_MecanimStateIs_hostOnly_265);
            bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_265.Yes;
            bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_265.No;
            
               if ( test_0 == true ) 
               {
                  Relay_In_268();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_266();
               }
   }
   
   /// <summary>
   /// Last test in the cascade. A miss here goes to Relay_In_284.
   /// </summary>
   private void Relay_In_266()
   {
logic_uScript_MecanimStateIs_hash_266 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_266.In(logic_uScript_MecanimStateIs_hash_266, logic_uScript_MecanimStateIs_name_266, logic_uScript_MecanimStateIs_hostOnly_266);
            bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_266.Yes;
            bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_266.No;
            
               if ( test_0 == true ) 
               {
                  Relay_In_268();
               }
      
               if ( test_1 == true ) 
               {
                  Relay_In_284();
               }
   }
   
   /// <summary>
   /// Feeds the arm-loop time (local_atk_arm_loop) to the delay node as its duration, along with
   /// the SingleFrame and StopSignal fields as they stand. Relay_In_271 runs only on a call where
   /// the node's AfterDelay flag is true. On any other call the chain stops at this method.
   /// </summary>
   private void Relay_In_268()
   {
logic_uScript_DelayFixed_Duration_268 = local_atk_arm_loop_System_Single;
         logic_uScript_DelayFixed_uScript_DelayFixed_268.In(logic_uScript_DelayFixed_Duration_268, logic_uScript_DelayFixed_SingleFrame_268, logic_uScript_DelayFixed_StopSignal_268);
         // DrivenDelay is set to true after every call, before AfterDelay is read. It is never
         // cleared in this method.
         logic_uScript_DelayFixed_DrivenDelay_268 = true;
            bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_268.AfterDelay;
            
               if ( test_0 == true ) 
               {
                  Relay_In_271();
               }
   }
   
}
