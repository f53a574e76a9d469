/*
 * Runs one boss's behaviour as chains of small action nodes. Each Relay method copies the shared
 * values it needs into that node's parameter fields, calls the node, reads its output flags, and
 * calls the next Relay directly, so one entry call runs a whole chain on the same stack. The
 * shared values are the boss reference, the animator state hash, the wait times and the attack
 * counters. State tests compare local_statehash with a named state, then either act or hand
 * control to the next test, which forms cascades. Three counter chains each set one of atk4_cnt,
 * atk5_cnt and atk6_cnt, reduce the other two, then log all three.
 */
using UnityEngine;
using System;

public partial class boss_005_logic : uScriptLogic
{
   /// <summary>
   /// Writes a named integer into the boss state. It is the end point of both the Stopped branch of
   /// the 326 delay and the trigger set in Relay_In_333. Its Out flag is not read, so the chain
   /// stops here.
   /// </summary>
   private void Relay_In_324()
      {
         // The boss reference is copied again on every call, so the node always acts on the
         // current local_myBoss_BossBase and not on a value captured earlier.
         this.logic_uScript_BossBaseStateSetInt_bossBase_324 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_324.In(this.logic_uScript_BossBaseStateSetInt_bossBase_324, this.logic_uScript_BossBaseStateSetInt_name_324, this.logic_uScript_BossBaseStateSetInt_value_324, this.logic_uScript_BossBaseStateSetInt_hostOnly_324);
      }
      
   /// <summary>
   /// Starts the fixed delay of the 326 node and routes its result. AfterDelay goes to
   /// Relay_In_333, which sets a trigger and then writes the int through Relay_In_324. Stopped goes
   /// straight to Relay_In_324. Either way the same integer state write ends the chain.
   /// </summary>
   private void Relay_In_326()
      {
         // The duration is copied from local_act_wait_System_Single on each call, so a changed
         // wait value applies the next time In runs.
         this.logic_uScript_DelayFixed_Duration_326 = this.local_act_wait_System_Single;
         this.logic_uScript_DelayFixed_uScript_DelayFixed_326.In(this.logic_uScript_DelayFixed_Duration_326, this.logic_uScript_DelayFixed_SingleFrame_326, this.logic_uScript_DelayFixed_StopSignal_326);
         // Set true right after In to record that this delay has been started.
         // Relay_DrivenDelay_326 later replaces it with the node's own DrivenDelay() answer.
         this.logic_uScript_DelayFixed_DrivenDelay_326 = true;
         bool bool_AfterDelay_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.AfterDelay;
         bool bool_Stopped_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.Stopped;
         // Both flags are tested independently rather than as else-if. If the node reports both at
         // once, the trigger path runs first, and Relay_In_324 is then reached a second time
         // through the Stopped branch.
         if ( bool_AfterDelay_326 )
         {
            this.Relay_In_333();
         }
         if ( bool_Stopped_326 )
         {
            this.Relay_In_324();
         }
      }
      
   /// <summary>
   /// Same routing as Relay_In_326, but calls the node's Stop with the current duration. A stop
   /// request therefore still fans out through AfterDelay and Stopped and can end in the integer
   /// write of Relay_In_324.
   /// </summary>
   private void Relay_Stop_326()
      {
         this.logic_uScript_DelayFixed_Duration_326 = this.local_act_wait_System_Single;
         this.logic_uScript_DelayFixed_uScript_DelayFixed_326.Stop(this.logic_uScript_DelayFixed_Duration_326, this.logic_uScript_DelayFixed_SingleFrame_326, this.logic_uScript_DelayFixed_StopSignal_326);
         this.logic_uScript_DelayFixed_DrivenDelay_326 = true;
         bool bool_AfterDelay_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.AfterDelay;
         bool bool_Stopped_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.Stopped;
         if ( bool_AfterDelay_326 )
         {
            this.Relay_In_333();
         }
         if ( bool_Stopped_326 )
         {
            this.Relay_In_324();
         }
      }
      
   /// <summary>
   /// Polling entry for the 326 delay. The duration field is refreshed here but not passed to
   /// DrivenDelay(), which takes no arguments; the next In or Stop is what uses it.
   /// </summary>
   private void Relay_DrivenDelay_326()
      {
         this.logic_uScript_DelayFixed_Duration_326 = this.local_act_wait_System_Single;
         this.logic_uScript_DelayFixed_DrivenDelay_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.DrivenDelay();
         // Outputs are read only when DrivenDelay() returned true. On false nothing downstream
         // runs, and the flag stays false until In or Stop sets it again.
         if (this.logic_uScript_DelayFixed_DrivenDelay_326)
         {
            bool bool_AfterDelay_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.AfterDelay;
            bool bool_Stopped_326 = this.logic_uScript_DelayFixed_uScript_DelayFixed_326.Stopped;
            if ( bool_AfterDelay_326 )
            {
               this.Relay_In_333();
            }
            if ( bool_Stopped_326 )
            {
               this.Relay_In_324();
            }
         }
      }
      
   /// <summary>
   /// Sends the signal named by signalName_329 to objectToSignal_329. On Out it chains straight
   /// into the second signal in Relay_SendSignal_621, so both signals go out in one pass.
   /// </summary>
   private void Relay_SendSignal_329()
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_329.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_329 , this.logic_uScriptAct_SendSignal_signalName_329 );
         bool bool_Out_329 = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_329.Out;
         if ( bool_Out_329 )
         {
            this.Relay_SendSignal_621();
         }
      }
      
   /// <summary>
   /// Tests whether local_statehash_System_Int32 matches the state named by name_330. Only the Yes
   /// branch is wired: a match fires the two-signal chain starting at Relay_SendSignal_329, and a
   /// mismatch does nothing.
   /// </summary>
   private void Relay_In_330()
      {
         this.logic_uScript_MecanimStateIs_hash_330 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.In(this.logic_uScript_MecanimStateIs_hash_330, this.logic_uScript_MecanimStateIs_name_330, this.logic_uScript_MecanimStateIs_hostOnly_330);
         bool bool_Yes_330 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_330.Yes;
         if ( bool_Yes_330 )
         {
            this.Relay_SendSignal_329();
         }
      }
      
   /// <summary>
   /// Sets a named trigger on the boss and, on Out, writes the named int through Relay_In_324. This
   /// is reached from the AfterDelay branch of the 326 delay.
   /// </summary>
   private void Relay_In_333()
      {
         this.logic_uScript_BossBaseStateSetTrigger_bossBase_333 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_333.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_333, this.logic_uScript_BossBaseStateSetTrigger_name_333, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_333);
         bool bool_Out_333 = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_333.Out;
         if ( bool_Out_333 )
         {
            this.Relay_In_324();
         }
      }
      
   /// <summary>
   /// Second step of the chain begun by Relay_In_342. It subtracts B_335 from atk5_cnt; for
   /// example, atk5_cnt 3 with B 1 leaves 2. The float result is produced but not read here. It
   /// then continues to Relay_In_340 for atk6_cnt.
   /// </summary>
   private void Relay_In_335()
      {
         this.logic_uScriptAct_SubtractInt_A_335 = (int) this.local_atk5_cnt_System_Int32;
         this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_335.In(this.logic_uScriptAct_SubtractInt_A_335, this.logic_uScriptAct_SubtractInt_B_335, out this.logic_uScriptAct_SubtractInt_IntResult_335, out this.logic_uScriptAct_SubtractInt_FloatResult_335 );
         // Writing back to the shared local is what makes the subtraction last; the A field is
         // only a per-call copy.
         this.local_atk5_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SubtractInt_IntResult_335;
         bool bool_Out_335 = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_335.Out;
         if ( bool_Out_335 )
         {
            this.Relay_In_340();
         }
      }
      
   /// <summary>
   /// Logs atk5_cnt, then continues to Relay_In_341 to log atk6_cnt, the last value of the 342
   /// chain.
   /// </summary>
   private void Relay_In_336()
      {
         {
            int index = 0;
            // Target is an object array of log arguments. If it is empty, it is grown to one slot
            // so that slot 0 exists. Array.Resize keeps existing elements and longer arrays keep
            // their length, so only slot 0 is overwritten on each call.
            if (((System.Array)this.logic_uScriptAct_Log_Target_336).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_336, index+1);
            }
            // The int is boxed into slot 0. The post-increment of index has no later use inside
            // this block.
            this.logic_uScriptAct_Log_Target_336[index++] = (System.Int32) this.local_atk5_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_336.In(this.logic_uScriptAct_Log_Prefix_336, this.logic_uScriptAct_Log_Target_336, this.logic_uScriptAct_Log_Postfix_336);
         bool bool_Out_336 = this.logic_uScriptAct_Log_uScriptAct_Log_336.Out;
         if ( bool_Out_336 )
         {
            this.Relay_In_341();
         }
      }
      
   /// <summary>
   /// Logs atk4_cnt as the first of the three logs that close the 342 chain, followed by atk5
   /// through Relay_In_336 and atk6 through Relay_In_341.
   /// </summary>
   private void Relay_In_337()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_337).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_337, index+1);
            }
            this.logic_uScriptAct_Log_Target_337[index++] = (System.Int32) this.local_atk4_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_337.In(this.logic_uScriptAct_Log_Prefix_337, this.logic_uScriptAct_Log_Target_337, this.logic_uScriptAct_Log_Postfix_337);
         bool bool_Out_337 = this.logic_uScriptAct_Log_uScriptAct_Log_337.Out;
         if ( bool_Out_337 )
         {
            this.Relay_In_336();
         }
      }
      
   /// <summary>
   /// Subtracts B_340 from atk6_cnt and stores the result, then starts the logging tail at
   /// Relay_In_337. After this step, both counters other than atk4_cnt have been reduced once.
   /// </summary>
   private void Relay_In_340()
      {
         this.logic_uScriptAct_SubtractInt_A_340 = (int) this.local_atk6_cnt_System_Int32;
         this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_340.In(this.logic_uScriptAct_SubtractInt_A_340, this.logic_uScriptAct_SubtractInt_B_340, out this.logic_uScriptAct_SubtractInt_IntResult_340, out this.logic_uScriptAct_SubtractInt_FloatResult_340 );
         this.local_atk6_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SubtractInt_IntResult_340;
         bool bool_Out_340 = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_340.Out;
         if ( bool_Out_340 )
         {
            this.Relay_In_337();
         }
      }
      
   /// <summary>
   /// Last log of the 342 chain, printing atk6_cnt. Its Out is not read, so the chain ends here.
   /// </summary>
   private void Relay_In_341()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_341).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_341, index+1);
            }
            this.logic_uScriptAct_Log_Target_341[index++] = (System.Int32) this.local_atk6_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_341.In(this.logic_uScriptAct_Log_Prefix_341, this.logic_uScriptAct_Log_Target_341, this.logic_uScriptAct_Log_Postfix_341);
      }
      
   /// <summary>
   /// Entry of the first counter chain. It sets atk4_cnt to Value_342, reduces atk5_cnt in
   /// Relay_In_335 and atk6_cnt in Relay_In_340, then logs atk4, atk5 and atk6 in that order. For
   /// example, with Value 2, atk5 3, atk6 4 and each B at 1, the logs show 2, 2, 3.
   /// </summary>
   private void Relay_In_342()
      {
         // SetInt writes Value_342 to the Target out field, which is then copied into the shared
         // atk4_cnt; later steps read only the local.
         this.logic_uScriptAct_SetInt_uScriptAct_SetInt_342.In( this.logic_uScriptAct_SetInt_Value_342 , out this.logic_uScriptAct_SetInt_Target_342 );
         this.local_atk4_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SetInt_Target_342;
         bool bool_Out_342 = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_342.Out;
         if ( bool_Out_342 )
         {
            this.Relay_In_335();
         }
      }
      
   /// <summary>
   /// Final log of the 348 chain, printing atk6_cnt. Out is not read.
   /// </summary>
   private void Relay_In_344()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_344).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_344, index+1);
            }
            this.logic_uScriptAct_Log_Target_344[index++] = (System.Int32) this.local_atk6_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_344.In(this.logic_uScriptAct_Log_Prefix_344, this.logic_uScriptAct_Log_Target_344, this.logic_uScriptAct_Log_Postfix_344);
      }
      
   /// <summary>
   /// Logs atk4_cnt, then Relay_In_344 logs atk6_cnt to finish the 348 chain.
   /// </summary>
   private void Relay_In_345()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_345).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_345, index+1);
            }
            this.logic_uScriptAct_Log_Target_345[index++] = (System.Int32) this.local_atk4_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_345.In(this.logic_uScriptAct_Log_Prefix_345, this.logic_uScriptAct_Log_Target_345, this.logic_uScriptAct_Log_Postfix_345);
         bool bool_Out_345 = this.logic_uScriptAct_Log_uScriptAct_Log_345.Out;
         if ( bool_Out_345 )
         {
            this.Relay_In_344();
         }
      }
      
   /// <summary>
   /// Third step of the 348 chain. It subtracts B_347 from atk6_cnt and stores the result, then
   /// Relay_In_351 begins the logs with atk5_cnt.
   /// </summary>
   private void Relay_In_347()
      {
         this.logic_uScriptAct_SubtractInt_A_347 = (int) this.local_atk6_cnt_System_Int32;
         this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_347.In(this.logic_uScriptAct_SubtractInt_A_347, this.logic_uScriptAct_SubtractInt_B_347, out this.logic_uScriptAct_SubtractInt_IntResult_347, out this.logic_uScriptAct_SubtractInt_FloatResult_347 );
         this.local_atk6_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SubtractInt_IntResult_347;
         bool bool_Out_347 = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_347.Out;
         if ( bool_Out_347 )
         {
            this.Relay_In_351();
         }
      }
      
   /// <summary>
   /// Entry of the second counter chain, mirroring Relay_In_342. It sets atk5_cnt to Value_348,
   /// reduces atk4_cnt in Relay_In_350 and atk6_cnt in Relay_In_347, then logs atk5, atk4 and atk6.
   /// </summary>
   private void Relay_In_348()
      {
         this.logic_uScriptAct_SetInt_uScriptAct_SetInt_348.In( this.logic_uScriptAct_SetInt_Value_348 , out this.logic_uScriptAct_SetInt_Target_348 );
         this.local_atk5_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SetInt_Target_348;
         bool bool_Out_348 = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_348.Out;
         if ( bool_Out_348 )
         {
            this.Relay_In_350();
         }
      }
      
   /// <summary>
   /// Subtracts B_350 from atk4_cnt and writes it back before moving on to atk6_cnt.
   /// </summary>
   private void Relay_In_350()
      {
         this.logic_uScriptAct_SubtractInt_A_350 = (int) this.local_atk4_cnt_System_Int32;
         this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_350.In(this.logic_uScriptAct_SubtractInt_A_350, this.logic_uScriptAct_SubtractInt_B_350, out this.logic_uScriptAct_SubtractInt_IntResult_350, out this.logic_uScriptAct_SubtractInt_FloatResult_350 );
         this.local_atk4_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SubtractInt_IntResult_350;
         bool bool_Out_350 = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_350.Out;
         if ( bool_Out_350 )
         {
            this.Relay_In_347();
         }
      }
      
   /// <summary>
   /// First log of the 348 chain, printing the newly set atk5_cnt, then continuing to Relay_In_345.
   /// </summary>
   private void Relay_In_351()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_351).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_351, index+1);
            }
            this.logic_uScriptAct_Log_Target_351[index++] = (System.Int32) this.local_atk5_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_351.In(this.logic_uScriptAct_Log_Prefix_351, this.logic_uScriptAct_Log_Target_351, this.logic_uScriptAct_Log_Postfix_351);
         bool bool_Out_351 = this.logic_uScriptAct_Log_uScriptAct_Log_351.Out;
         if ( bool_Out_351 )
         {
            this.Relay_In_345();
         }
      }
      
   /// <summary>
   /// Last log of the 357 chain, printing atk5_cnt. Out is not read.
   /// </summary>
   private void Relay_In_352()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_352).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_352, index+1);
            }
            this.logic_uScriptAct_Log_Target_352[index++] = (System.Int32) this.local_atk5_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_352.In(this.logic_uScriptAct_Log_Prefix_352, this.logic_uScriptAct_Log_Target_352, this.logic_uScriptAct_Log_Postfix_352);
      }
      
   /// <summary>
   /// Third step of the 357 chain. It subtracts B_355 from atk5_cnt and stores the result, then
   /// Relay_In_358 starts the logs with atk6_cnt.
   /// </summary>
   private void Relay_In_355()
      {
         this.logic_uScriptAct_SubtractInt_A_355 = (int) this.local_atk5_cnt_System_Int32;
         this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_355.In(this.logic_uScriptAct_SubtractInt_A_355, this.logic_uScriptAct_SubtractInt_B_355, out this.logic_uScriptAct_SubtractInt_IntResult_355, out this.logic_uScriptAct_SubtractInt_FloatResult_355 );
         this.local_atk5_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SubtractInt_IntResult_355;
         bool bool_Out_355 = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_355.Out;
         if ( bool_Out_355 )
         {
            this.Relay_In_358();
         }
      }
      
   /// <summary>
   /// Logs atk4_cnt, then Relay_In_352 logs atk5_cnt.
   /// </summary>
   private void Relay_In_356()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_356).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_356, index+1);
            }
            this.logic_uScriptAct_Log_Target_356[index++] = (System.Int32) this.local_atk4_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_356.In(this.logic_uScriptAct_Log_Prefix_356, this.logic_uScriptAct_Log_Target_356, this.logic_uScriptAct_Log_Postfix_356);
         bool bool_Out_356 = this.logic_uScriptAct_Log_uScriptAct_Log_356.Out;
         if ( bool_Out_356 )
         {
            this.Relay_In_352();
         }
      }
      
   /// <summary>
   /// Entry of the third counter chain. It sets atk6_cnt to Value_357, reduces atk4_cnt in
   /// Relay_In_360 and then atk5_cnt in Relay_In_355, then logs atk6, atk4 and atk5. Across the
   /// three chains, the counter just set is never the one reduced in the same pass.
   /// </summary>
   private void Relay_In_357()
      {
         this.logic_uScriptAct_SetInt_uScriptAct_SetInt_357.In( this.logic_uScriptAct_SetInt_Value_357 , out this.logic_uScriptAct_SetInt_Target_357 );
         this.local_atk6_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SetInt_Target_357;
         bool bool_Out_357 = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_357.Out;
         if ( bool_Out_357 )
         {
            this.Relay_In_360();
         }
      }
      
   /// <summary>
   /// Logs the newly set atk6_cnt first, then continues to Relay_In_356.
   /// </summary>
   private void Relay_In_358()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_358).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_358, index+1);
            }
            this.logic_uScriptAct_Log_Target_358[index++] = (System.Int32) this.local_atk6_cnt_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_358.In(this.logic_uScriptAct_Log_Prefix_358, this.logic_uScriptAct_Log_Target_358, this.logic_uScriptAct_Log_Postfix_358);
         bool bool_Out_358 = this.logic_uScriptAct_Log_uScriptAct_Log_358.Out;
         if ( bool_Out_358 )
         {
            this.Relay_In_356();
         }
      }
      
   /// <summary>
   /// Subtracts B_360 from atk4_cnt and stores the result, then continues to atk5_cnt in
   /// Relay_In_355.
   /// </summary>
   private void Relay_In_360()
      {
         this.logic_uScriptAct_SubtractInt_A_360 = (int) this.local_atk4_cnt_System_Int32;
         this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_360.In(this.logic_uScriptAct_SubtractInt_A_360, this.logic_uScriptAct_SubtractInt_B_360, out this.logic_uScriptAct_SubtractInt_IntResult_360, out this.logic_uScriptAct_SubtractInt_FloatResult_360 );
         this.local_atk4_cnt_System_Int32 = (System.Int32) this.logic_uScriptAct_SubtractInt_IntResult_360;
         bool bool_Out_360 = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_360.Out;
         if ( bool_Out_360 )
         {
            this.Relay_In_355();
         }
      }
      
   /// <summary>
   /// Writes a named integer into the boss state and, on Out, calls Relay_False_478.
   /// </summary>
   private void Relay_In_361()
      {
         this.logic_uScript_BossBaseStateSetInt_bossBase_361 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_361.In(this.logic_uScript_BossBaseStateSetInt_bossBase_361, this.logic_uScript_BossBaseStateSetInt_name_361, this.logic_uScript_BossBaseStateSetInt_value_361, this.logic_uScript_BossBaseStateSetInt_hostOnly_361);
         bool bool_Out_361 = this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_361.Out;
         if ( bool_Out_361 )
         {
            this.Relay_False_478();
         }
      }
      
   /// <summary>
   /// One link in a cascade of animator-state tests. A match for name_367 sends the signal in
   /// Relay_SendSignal_368; a mismatch passes control to the next test, Relay_In_754.
   /// </summary>
   private void Relay_In_367()
      {
         this.logic_uScript_MecanimStateIs_hash_367 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367.In(this.logic_uScript_MecanimStateIs_hash_367, this.logic_uScript_MecanimStateIs_name_367, this.logic_uScript_MecanimStateIs_hostOnly_367);
         bool bool_Yes_367 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367.Yes;
         bool bool_No_367 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_367.No;
         if ( bool_Yes_367 )
         {
            this.Relay_SendSignal_368();
         }
         if ( bool_No_367 )
         {
            this.Relay_In_754();
         }
      }
      
   /// <summary>
   /// Sends a single signal. Its Out flag is not read, so nothing follows.
   /// </summary>
   private void Relay_SendSignal_368()
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_368.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_368 , this.logic_uScriptAct_SendSignal_signalName_368 );
      }
      
   /// <summary>
   /// Tests two states in turn for the same action. A match here, or a match in the follow-up test
   /// Relay_In_372, sends the signal of Relay_SendSignal_371. Control reaches Relay_In_757 only if
   /// both tests fail.
   /// </summary>
   private void Relay_In_370()
      {
         this.logic_uScript_MecanimStateIs_hash_370 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_370.In(this.logic_uScript_MecanimStateIs_hash_370, this.logic_uScript_MecanimStateIs_name_370, this.logic_uScript_MecanimStateIs_hostOnly_370);
         bool bool_Yes_370 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_370.Yes;
         bool bool_No_370 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_370.No;
         if ( bool_Yes_370 )
         {
            this.Relay_SendSignal_371();
         }
         if ( bool_No_370 )
         {
            this.Relay_In_372();
         }
      }
      
   private void Relay_SendSignal_371()
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_371.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_371 , this.logic_uScriptAct_SendSignal_signalName_371 );
      }
      
   private void Relay_In_372()
      {
         this.logic_uScript_MecanimStateIs_hash_372 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_372.In(this.logic_uScript_MecanimStateIs_hash_372, this.logic_uScript_MecanimStateIs_name_372, this.logic_uScript_MecanimStateIs_hostOnly_372);
         bool bool_Yes_372 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_372.Yes;
         bool bool_No_372 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_372.No;
         if ( bool_Yes_372 )
         {
            this.Relay_SendSignal_371();
         }
         if ( bool_No_372 )
         {
            this.Relay_In_757();
         }
      }
      
   /// <summary>
   /// Sends the signal reached from a match in Relay_In_375. No further relay follows.
   /// </summary>
   private void Relay_SendSignal_374()
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_374.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_374 , this.logic_uScriptAct_SendSignal_signalName_374 );
      }
      
   /// <summary>
   /// A match for name_375 sends the signal in Relay_SendSignal_374; a mismatch falls through to
   /// the next test, Relay_In_762.
   /// </summary>
   private void Relay_In_375()
      {
         this.logic_uScript_MecanimStateIs_hash_375 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_375.In(this.logic_uScript_MecanimStateIs_hash_375, this.logic_uScript_MecanimStateIs_name_375, this.logic_uScript_MecanimStateIs_hostOnly_375);
         bool bool_Yes_375 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_375.Yes;
         bool bool_No_375 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_375.No;
         if ( bool_Yes_375 )
         {
            this.Relay_SendSignal_374();
         }
         if ( bool_No_375 )
         {
            this.Relay_In_762();
         }
      }
      
   /// <summary>
   /// A match for name_380 starts the loop wait of Relay_In_382; a mismatch tries Relay_In_463
   /// instead.
   /// </summary>
   private void Relay_In_380()
      {
         this.logic_uScript_MecanimStateIs_hash_380 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_380.In(this.logic_uScript_MecanimStateIs_hash_380, this.logic_uScript_MecanimStateIs_name_380, this.logic_uScript_MecanimStateIs_hostOnly_380);
         bool bool_Yes_380 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_380.Yes;
         bool bool_No_380 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_380.No;
         if ( bool_Yes_380 )
         {
            this.Relay_In_382();
         }
         if ( bool_No_380 )
         {
            this.Relay_In_463();
         }
      }
      
   /// <summary>
   /// Waits for local_atk5a_loop_wait_System_Single and then sets a boss trigger through
   /// Relay_In_383. Unlike the 326 and 412 delays, this one has no Stopped branch, so a stop
   /// produces no follow-up.
   /// </summary>
   private void Relay_In_382()
      {
         this.logic_uScript_DelayFixed_Duration_382 = this.local_atk5a_loop_wait_System_Single;
         this.logic_uScript_DelayFixed_uScript_DelayFixed_382.In(this.logic_uScript_DelayFixed_Duration_382, this.logic_uScript_DelayFixed_SingleFrame_382, this.logic_uScript_DelayFixed_StopSignal_382);
         this.logic_uScript_DelayFixed_DrivenDelay_382 = true;
         bool bool_AfterDelay_382 = this.logic_uScript_DelayFixed_uScript_DelayFixed_382.AfterDelay;
         if ( bool_AfterDelay_382 )
         {
            this.Relay_In_383();
         }
      }
      
   /// <summary>
   /// Stop request for the 382 delay. AfterDelay is still checked afterwards, so the trigger in
   /// Relay_In_383 fires only if the node reports it.
   /// </summary>
   private void Relay_Stop_382()
      {
         this.logic_uScript_DelayFixed_Duration_382 = this.local_atk5a_loop_wait_System_Single;
         this.logic_uScript_DelayFixed_uScript_DelayFixed_382.Stop(this.logic_uScript_DelayFixed_Duration_382, this.logic_uScript_DelayFixed_SingleFrame_382, this.logic_uScript_DelayFixed_StopSignal_382);
         this.logic_uScript_DelayFixed_DrivenDelay_382 = true;
         bool bool_AfterDelay_382 = this.logic_uScript_DelayFixed_uScript_DelayFixed_382.AfterDelay;
         if ( bool_AfterDelay_382 )
         {
            this.Relay_In_383();
         }
      }
      
   /// <summary>
   /// Polling entry for the 382 delay. AfterDelay is read only when DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_382()
      {
         this.logic_uScript_DelayFixed_Duration_382 = this.local_atk5a_loop_wait_System_Single;
         this.logic_uScript_DelayFixed_DrivenDelay_382 = this.logic_uScript_DelayFixed_uScript_DelayFixed_382.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_382) 
         {
            bool bool_AfterDelay_382 = this.logic_uScript_DelayFixed_uScript_DelayFixed_382.AfterDelay;
            if ( bool_AfterDelay_382 )
            {
               this.Relay_In_383();
            }
         }
      }
      
   /// <summary>
   /// Sets a named trigger on the boss. Out is not read, so this ends the 380 chain.
   /// </summary>
   private void Relay_In_383()
      {
         this.logic_uScript_BossBaseStateSetTrigger_bossBase_383 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_383.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_383, this.logic_uScript_BossBaseStateSetTrigger_name_383, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_383);
      }
      
   /// <summary>
   /// A match for name_386 continues to Relay_In_698; a mismatch goes to Relay_In_432.
   /// </summary>
   private void Relay_In_386()
      {
         this.logic_uScript_MecanimStateIs_hash_386 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_386.In(this.logic_uScript_MecanimStateIs_hash_386, this.logic_uScript_MecanimStateIs_name_386, this.logic_uScript_MecanimStateIs_hostOnly_386);
         bool bool_Yes_386 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_386.Yes;
         bool bool_No_386 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_386.No;
         if ( bool_Yes_386 )
         {
            this.Relay_In_698();
         }
         if ( bool_No_386 )
         {
            this.Relay_In_432();
         }
      }
      
   /// <summary>
   /// Writes a named boolean into the boss state using value_392. Out is not read, so nothing
   /// follows.
   /// </summary>
   private void Relay_In_392()
      {
         this.logic_uScript_BossBaseStateSetBool_bossBase_392 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetBool_uScript_BossBaseStateSetBool_392.In(this.logic_uScript_BossBaseStateSetBool_bossBase_392, this.logic_uScript_BossBaseStateSetBool_name_392, this.logic_uScript_BossBaseStateSetBool_value_392, this.logic_uScript_BossBaseStateSetBool_hostOnly_392);
      }
      
   /// <summary>
   /// The same kind of bool write as Relay_In_392, using its own name, value and hostOnly fields.
   /// </summary>
   private void Relay_In_393()
      {
         this.logic_uScript_BossBaseStateSetBool_bossBase_393 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetBool_uScript_BossBaseStateSetBool_393.In(this.logic_uScript_BossBaseStateSetBool_bossBase_393, this.logic_uScript_BossBaseStateSetBool_name_393, this.logic_uScript_BossBaseStateSetBool_value_393, this.logic_uScript_BossBaseStateSetBool_hostOnly_393);
      }
      
   /// <summary>
   /// Copies Value_397 into local_atk_range_System_Single through SetFloat, then continues at
   /// Relay_In_247 with the new range already in place.
   /// </summary>
   private void Relay_In_397()
      {
         this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_397.In( this.logic_uScriptAct_SetFloat_Value_397 , out this.logic_uScriptAct_SetFloat_Target_397 );
         this.local_atk_range_System_Single = (System.Single) this.logic_uScriptAct_SetFloat_Target_397;
         bool bool_Out_397 = this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_397.Out;
         if ( bool_Out_397 )
         {
            this.Relay_In_247();
         }
      }
      
   private void Relay_SendSignal_400()
      {
         this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_400.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_400 , this.logic_uScriptAct_SendSignal_signalName_400 );
      }
      
   /// <summary>
   /// Logs the current _atk_ID after Relay_In_404 has written it into the boss state. Out is not
   /// read.
   /// </summary>
   private void Relay_In_402()
      {
         {
            int index = 0;
            if (((System.Array)this.logic_uScriptAct_Log_Target_402).Length <= index)
            {
               System.Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_402, index+1);
            }
            this.logic_uScriptAct_Log_Target_402[index++] = (System.Int32) this.local__atk_ID_System_Int32;
         }
         this.logic_uScriptAct_Log_uScriptAct_Log_402.In(this.logic_uScriptAct_Log_Prefix_402, this.logic_uScriptAct_Log_Target_402, this.logic_uScriptAct_Log_Postfix_402);
      }
      
   /// <summary>
   /// Reached when atk6_cnt is not greater than B_405. It writes local__atk_ID_System_Int32 into
   /// the boss int named name_404, then logs it.
   /// </summary>
   private void Relay_In_404()
      {
         this.logic_uScript_BossBaseStateSetInt_bossBase_404 = this.local_myBoss_BossBase;
         // The value field is refreshed from _atk_ID on each call, unlike the value fields left
         // unassigned in Relay_In_324 and Relay_In_361. The boss therefore receives whatever ID is
         // current.
         this.logic_uScript_BossBaseStateSetInt_value_404 = (System.Int32) this.local__atk_ID_System_Int32;
         this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_404.In(this.logic_uScript_BossBaseStateSetInt_bossBase_404, this.logic_uScript_BossBaseStateSetInt_name_404, this.logic_uScript_BossBaseStateSetInt_value_404, this.logic_uScript_BossBaseStateSetInt_hostOnly_404);
         bool bool_Out_404 = this.logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_404.Out;
         if ( bool_Out_404 )
         {
            this.Relay_In_402();
         }
      }
      
   /// <summary>
   /// Compares atk6_cnt with B_405. If it is greater, the signal in Relay_SendSignal_400 is sent;
   /// if it is less or equal, the attack ID is pushed to the boss and logged. For example, with B
   /// 0, atk6_cnt 1 sends the signal while atk6_cnt 0 takes the ID path.
   /// </summary>
   private void Relay_In_405()
      {
         this.logic_uScriptCon_CompareInt_A_405 = (int) this.local_atk6_cnt_System_Int32;
         this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405.In(this.logic_uScriptCon_CompareInt_A_405, this.logic_uScriptCon_CompareInt_B_405);
         bool bool_GreaterThan_405 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405.GreaterThan;
         bool bool_LessThanOrEqualTo_405 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_405.LessThanOrEqualTo;
         if ( bool_GreaterThan_405 )
         {
            this.Relay_SendSignal_400();
         }
         if ( bool_LessThanOrEqualTo_405 )
         {
            this.Relay_In_404();
         }
      }
      
   /// <summary>
   /// A match for name_408 goes to Relay_In_540; a mismatch goes to Relay_In_648.
   /// </summary>
   private void Relay_In_408()
      {
         this.logic_uScript_MecanimStateIs_hash_408 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_408.In(this.logic_uScript_MecanimStateIs_hash_408, this.logic_uScript_MecanimStateIs_name_408, this.logic_uScript_MecanimStateIs_hostOnly_408);
         bool bool_Yes_408 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_408.Yes;
         bool bool_No_408 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_408.No;
         if ( bool_Yes_408 )
         {
            this.Relay_In_540();
         }
         if ( bool_No_408 )
         {
            this.Relay_In_648();
         }
      }
      
   /// <summary>
   /// Waits for local_atk6_loop_wait_System_Single. AfterDelay sets a trigger in Relay_In_413,
   /// which then reaches Relay_In_545; Stopped goes straight to Relay_In_545. A completed wait and
   /// a stopped wait therefore end in the same step, with the completed one setting the trigger
   /// first.
   /// </summary>
   private void Relay_In_412()
      {
         this.logic_uScript_DelayFixed_Duration_412 = this.local_atk6_loop_wait_System_Single;
         this.logic_uScript_DelayFixed_uScript_DelayFixed_412.In(this.logic_uScript_DelayFixed_Duration_412, this.logic_uScript_DelayFixed_SingleFrame_412, this.logic_uScript_DelayFixed_StopSignal_412);
         this.logic_uScript_DelayFixed_DrivenDelay_412 = true;
         bool bool_AfterDelay_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.AfterDelay;
         bool bool_Stopped_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.Stopped;
         if ( bool_AfterDelay_412 )
         {
            this.Relay_In_413();
         }
         if ( bool_Stopped_412 )
         {
            this.Relay_In_545();
         }
      }
      
   /// <summary>
   /// Stop request for the 412 delay, routed through the same AfterDelay and Stopped branches as
   /// Relay_In_412.
   /// </summary>
   private void Relay_Stop_412()
      {
         this.logic_uScript_DelayFixed_Duration_412 = this.local_atk6_loop_wait_System_Single;
         this.logic_uScript_DelayFixed_uScript_DelayFixed_412.Stop(this.logic_uScript_DelayFixed_Duration_412, this.logic_uScript_DelayFixed_SingleFrame_412, this.logic_uScript_DelayFixed_StopSignal_412);
         this.logic_uScript_DelayFixed_DrivenDelay_412 = true;
         bool bool_AfterDelay_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.AfterDelay;
         bool bool_Stopped_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.Stopped;
         if ( bool_AfterDelay_412 )
         {
            this.Relay_In_413();
         }
         if ( bool_Stopped_412 )
         {
            this.Relay_In_545();
         }
      }
      
   /// <summary>
   /// Polling entry for the 412 delay. Both outputs are read only when DrivenDelay() returns true.
   /// </summary>
   private void Relay_DrivenDelay_412()
      {
         this.logic_uScript_DelayFixed_Duration_412 = this.local_atk6_loop_wait_System_Single;
         this.logic_uScript_DelayFixed_DrivenDelay_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.DrivenDelay();
         if (this.logic_uScript_DelayFixed_DrivenDelay_412)
         {
            bool bool_AfterDelay_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.AfterDelay;
            bool bool_Stopped_412 = this.logic_uScript_DelayFixed_uScript_DelayFixed_412.Stopped;
            if ( bool_AfterDelay_412 )
            {
               this.Relay_In_413();
            }
            if ( bool_Stopped_412 )
            {
               this.Relay_In_545();
            }
         }
      }
      
   /// <summary>
   /// Sets a named boss trigger and, on Out, continues at Relay_In_545, joining the Stopped path of
   /// the 412 delay.
   /// </summary>
   private void Relay_In_413()
      {
         this.logic_uScript_BossBaseStateSetTrigger_bossBase_413 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_413.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_413, this.logic_uScript_BossBaseStateSetTrigger_name_413, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_413);
         bool bool_Out_413 = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_413.Out;
         if ( bool_Out_413 )
         {
            this.Relay_In_545();
         }
      }
      
   /// <summary>
   /// A match for name_414 starts the directional move of Relay_In_416; a mismatch tries
   /// Relay_In_737.
   /// </summary>
   private void Relay_In_414()
      {
         this.logic_uScript_MecanimStateIs_hash_414 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_414.In(this.logic_uScript_MecanimStateIs_hash_414, this.logic_uScript_MecanimStateIs_name_414, this.logic_uScript_MecanimStateIs_hostOnly_414);
         bool bool_Yes_414 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_414.Yes;
         bool bool_No_414 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_414.No;
         if ( bool_Yes_414 )
         {
            this.Relay_In_416();
         }
         if ( bool_No_414 )
         {
            this.Relay_In_737();
         }
      }
      
   /// <summary>
   /// A match for name_415 goes to Relay_In_419; a mismatch goes to Relay_In_738.
   /// </summary>
   private void Relay_In_415()
      {
         this.logic_uScript_MecanimStateIs_hash_415 = this.local_statehash_System_Int32;
         this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415.In(this.logic_uScript_MecanimStateIs_hash_415, this.logic_uScript_MecanimStateIs_name_415, this.logic_uScript_MecanimStateIs_hostOnly_415);
         bool bool_Yes_415 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415.Yes;
         bool bool_No_415 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415.No;
         if ( bool_Yes_415 )
         {
            this.Relay_In_419();
         }
         if ( bool_No_415 )
         {
            this.Relay_In_738();
         }
      }
      
   /// <summary>
   /// Starts a boss move using this node's time, direction, speed, related and stopSignals fields,
   /// with the current boss copied in first.
   /// </summary>
   private void Relay_In_416()
      {
         this.logic_uScript_BossBaseMoveDirection_bossBase0_416 = this.local_myBoss_BossBase;
         this.logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416.In(this.logic_uScript_BossBaseMoveDirection_bossBase0_416, this.logic_uScript_BossBaseMoveDirection_time0_416, this.logic_uScript_BossBaseMoveDirection_direction0_416, this.logic_uScript_BossBaseMoveDirection_speed0_416, this.logic_uScript_BossBaseMoveDirection_related_416, this.logic_uScript_BossBaseMoveDirection_stopSignals_416);
         // Set right after In to mark the move as started, like the DrivenDelay flags of the delay
         // nodes.
         this.logic_uScript_BossBaseMoveDirection_Driven_416 = true;
         bool bool_Finished_416 = this.logic_uScript_BossBaseMoveDirection_uScript_BossBaseMoveDirection_416.Finished;
         // Control reaches Relay_In_422 only when the node reports Finished on this call.
         if ( bool_Finished_416 )
         {
            this.Relay_In_422();
         }
      }
}
