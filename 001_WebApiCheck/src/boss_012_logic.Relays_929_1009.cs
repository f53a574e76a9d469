/*
 * Runs part of a boss's visual-script graph. Each Relay method copies shared locals such as
 * local_BossBase_BossBase, local_statehash_System_Int32 and
 * local_special_chg_p2_UnityEngine_Vector3 into one node's input fields, calls that node, then
 * reads the node's boolean outputs to pick the next relays. Delay, move and rotate nodes come in
 * groups of three relays: In starts the node, Stop or Cancel calls its other entry, and a Driven
 * or DrivenDelay relay polls it and passes outputs on only when the poll returns true.
 * MecanimStateIs nodes compare the shared state hash and branch on Yes or No, and some chain into
 * further checks so several names are tried in turn. Calls are direct and nested, so one relay can
 * run a long chain within a single call.
 */
using UnityEngine;


public partial class boss_012_logic : uScriptLogic
{
   /// <summary>
   /// Starts DelayFixedFrame node 929 with its stored duration, fps, single-frame and stop-signal
   /// fields, then reads its Immediate and AfterDelay flags. Immediate leads to Relay_In_462 and
   /// AfterDelay to Relay_In_444. The two checks are independent, so if both flags are true in the
   /// same call, 462 runs first and 444 second.
   /// </summary>
   private void Relay_In_929()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.In(this.logic_uScript_DelayFixedFrame_Duration_929, this.logic_uScript_DelayFixedFrame_Fps_929, this.logic_uScript_DelayFixedFrame_SingleFrame_929, this.logic_uScript_DelayFixedFrame_StopSignal_929);
      // Raised after each entry call. Relay_DrivenDelay_929 later replaces it with the value
      // returned by DrivenDelay().
      this.logic_uScript_DelayFixedFrame_DrivenDelay_929 = true;
      // Read after the entry call, so these values are whatever the node holds once In returns.
      bool local_4_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.Immediate;
      bool local_5_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.AfterDelay;
      if ( local_4_System_Boolean == true )
      {
         {
            this.Relay_In_462();
         }
      }
      if ( local_5_System_Boolean == true )
      {
         {
            this.Relay_In_444();
         }
      }
   }
   
   /// <summary>
   /// Calls the node's Stop entry with the same four inputs as In, then raises the driven flag and
   /// forwards the outputs exactly as Relay_In_929 does. A Stop that leaves Immediate or AfterDelay
   /// true therefore still continues to 462 or 444.
   /// </summary>
   private void Relay_Stop_929()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.Stop(this.logic_uScript_DelayFixedFrame_Duration_929, this.logic_uScript_DelayFixedFrame_Fps_929, this.logic_uScript_DelayFixedFrame_SingleFrame_929, this.logic_uScript_DelayFixedFrame_StopSignal_929);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_929 = true;
      bool local_4_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.Immediate;
      bool local_5_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.AfterDelay;
      if ( local_4_System_Boolean == true )
      {
         {
            this.Relay_In_462();
         }
      }
      if ( local_5_System_Boolean == true )
      {
         {
            this.Relay_In_444();
         }
      }
   }
   
   /// <summary>
   /// Polls node 929 through DrivenDelay() and stores the result in the driven flag. Immediate and
   /// AfterDelay are read only when that result is true, and they go to the same targets as in
   /// Relay_In_929. A false result ends the call with no relay fired. Unlike In and Stop, no inputs
   /// are passed here.
   /// </summary>
   private void Relay_DrivenDelay_929()
   {
      // The return value overwrites the flag on each poll. A later Relay_In_929 or Relay_Stop_929
      // call sets it to true again, whatever this result was.
      this.logic_uScript_DelayFixedFrame_DrivenDelay_929 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.DrivenDelay();
      if ( this.logic_uScript_DelayFixedFrame_DrivenDelay_929 == true )
      {
         bool local_8_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.Immediate;
         bool local_9_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_929.AfterDelay;
         if ( local_8_System_Boolean == true )
         {
            {
               this.Relay_In_462();
            }
         }
         if ( local_9_System_Boolean == true )
         {
            {
               this.Relay_In_444();
            }
         }
      }
   }
   
   /// <summary>
   /// Starts DelayFixedFrame node 930. Its AfterDelay and Stopped outputs both go to Relay_In_467,
   /// so the chain continues whether the wait ran out or was stopped. Because the two checks are
   /// separate ifs, 467 runs twice when both flags are true in one call.
   /// </summary>
   private void Relay_In_930()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.In(this.logic_uScript_DelayFixedFrame_Duration_930, this.logic_uScript_DelayFixedFrame_Fps_930, this.logic_uScript_DelayFixedFrame_SingleFrame_930, this.logic_uScript_DelayFixedFrame_StopSignal_930);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_930 = true;
      bool local_1_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.AfterDelay;
      bool local_2_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.Stopped;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_467();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_467();
         }
      }
   }
   
   /// <summary>
   /// Same wiring as Relay_In_930 but entered through Stop. A Stopped result here leads on to
   /// Relay_In_467 just as a finished delay does.
   /// </summary>
   private void Relay_Stop_930()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.Stop(this.logic_uScript_DelayFixedFrame_Duration_930, this.logic_uScript_DelayFixedFrame_Fps_930, this.logic_uScript_DelayFixedFrame_SingleFrame_930, this.logic_uScript_DelayFixedFrame_StopSignal_930);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_930 = true;
      bool local_1_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.AfterDelay;
      bool local_2_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.Stopped;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_467();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_467();
         }
      }
   }
   
   /// <summary>
   /// Polls node 930. When DrivenDelay() returns true, AfterDelay and Stopped are each checked on
   /// their own, and either one passes control to Relay_In_467.
   /// </summary>
   private void Relay_DrivenDelay_930()
   {
      this.logic_uScript_DelayFixedFrame_DrivenDelay_930 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.DrivenDelay();
      if ( this.logic_uScript_DelayFixedFrame_DrivenDelay_930 == true )
      {
         bool local_4_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.AfterDelay;
         bool local_5_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_930.Stopped;
         if ( local_4_System_Boolean == true )
         {
            {
               this.Relay_In_467();
            }
         }
         if ( local_5_System_Boolean == true )
         {
            {
               this.Relay_In_467();
            }
         }
      }
   }
   
   /// <summary>
   /// Starts DelayFixedFrame node 934, which has one wired output: AfterDelay leads to
   /// Relay_In_648. No other output of this node is read here.
   /// </summary>
   private void Relay_In_934()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_934.In(this.logic_uScript_DelayFixedFrame_Duration_934, this.logic_uScript_DelayFixedFrame_Fps_934, this.logic_uScript_DelayFixedFrame_SingleFrame_934, this.logic_uScript_DelayFixedFrame_StopSignal_934);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_934 = true;
      bool local_0_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_934.AfterDelay;
      if ( local_0_System_Boolean == true )
      {
         {
            this.Relay_In_648();
         }
      }
   }
   
   /// <summary>
   /// Stop entry for node 934. It continues to Relay_In_648 only if AfterDelay is true after the
   /// call.
   /// </summary>
   private void Relay_Stop_934()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_934.Stop(this.logic_uScript_DelayFixedFrame_Duration_934, this.logic_uScript_DelayFixedFrame_Fps_934, this.logic_uScript_DelayFixedFrame_SingleFrame_934, this.logic_uScript_DelayFixedFrame_StopSignal_934);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_934 = true;
      bool local_0_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_934.AfterDelay;
      if ( local_0_System_Boolean == true )
      {
         {
            this.Relay_In_648();
         }
      }
   }
   
   /// <summary>
   /// Polls node 934. It continues to Relay_In_648 only when DrivenDelay() returns true and
   /// AfterDelay is set.
   /// </summary>
   private void Relay_DrivenDelay_934()
   {
      this.logic_uScript_DelayFixedFrame_DrivenDelay_934 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_934.DrivenDelay();
      if ( this.logic_uScript_DelayFixedFrame_DrivenDelay_934 == true )
      {
         bool local_2_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_934.AfterDelay;
         if ( local_2_System_Boolean == true )
         {
            {
               this.Relay_In_648();
            }
         }
      }
   }
   
   /// <summary>
   /// Copies the shared boss reference into node 939's input and fires BossBaseStateSetTrigger with
   /// its stored name and hostOnly fields. No output is read, so the chain ends here.
   /// </summary>
   private void Relay_In_939()
   {
      // Assigned before the call so node 939 receives the boss reference held at this moment.
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_939 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_939.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_939, this.logic_uScript_BossBaseStateSetTrigger_name_939, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_939);
   }
   
   /// <summary>
   /// Copies the shared boss reference and local_special_chg_p2_UnityEngine_Vector3 into node 940,
   /// then branches on its Left and Right outputs: Left goes to Relay_In_943 and Right to
   /// Relay_In_944. Relay_In_950 rotates toward the same local, so both nodes use one shared
   /// target.
   /// </summary>
   private void Relay_In_940()
   {
      this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_940 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_940 = this.local_special_chg_p2_UnityEngine_Vector3;
      this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_940.In(this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_940, this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_940);
      // Left and Right are read after In and each is checked on its own, so if both were true, 943
      // would run before 944.
      bool local_0_System_Boolean = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_940.Left;
      bool local_1_System_Boolean = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_940.Right;
      if ( local_0_System_Boolean == true )
      {
         {
            this.Relay_In_943();
         }
      }
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_944();
         }
      }
   }
   
   /// <summary>
   /// Fires the state trigger named in node 943's stored name field. It is reached from the Left
   /// output of Relay_In_940.
   /// </summary>
   private void Relay_In_943()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_943 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_943.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_943, this.logic_uScript_BossBaseStateSetTrigger_name_943, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_943);
   }
   
   /// <summary>
   /// Right-hand counterpart of Relay_In_943. It is fired from Relay_In_940's Right output and uses
   /// node 944's own stored name and hostOnly values.
   /// </summary>
   private void Relay_In_944()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_944 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_944.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_944, this.logic_uScript_BossBaseStateSetTrigger_name_944, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_944);
   }
   
   /// <summary>
   /// Tests the shared animator state hash against node 947's stored name. Yes goes to the rotation
   /// in Relay_In_950. No falls through to the next check, Relay_In_955, which can lead on to
   /// Relay_In_346.
   /// </summary>
   private void Relay_In_947()
   {
      // The hash is copied from local_statehash_System_Int32 on every call, so the test always
      // uses the value that local holds at that moment.
      this.logic_uScript_MecanimStateIs_hash_947 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_947.In(this.logic_uScript_MecanimStateIs_hash_947, this.logic_uScript_MecanimStateIs_name_947, this.logic_uScript_MecanimStateIs_hostOnly_947);
      // Yes and No are read from the node after In and are checked independently, in that order.
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_947.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_947.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_950();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_955();
         }
      }
   }
   
   /// <summary>
   /// First of a chain of state checks. If the hash matches node 948's name, control goes to
   /// Relay_In_950. If not, Relay_In_947 tests a second name that also leads to 950. For example, a
   /// hash that matches only 947's name takes the path 948 No, 947 Yes, 950.
   /// </summary>
   private void Relay_In_948()
   {
      this.logic_uScript_MecanimStateIs_hash_948 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_948.In(this.logic_uScript_MecanimStateIs_hash_948, this.logic_uScript_MecanimStateIs_name_948, this.logic_uScript_MecanimStateIs_hostOnly_948);
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_948.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_948.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_950();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_947();
         }
      }
   }
   
   /// <summary>
   /// Starts BossBaseRotateByDirectionTo toward local_special_chg_p2_UnityEngine_Vector3 using the
   /// stored speed, permissible, linear and stopSignals fields. Only the Finished output is wired,
   /// and it leads to Relay_In_951.
   /// </summary>
   private void Relay_In_950()
   {
      this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_950 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseRotateByDirectionTo_to0_950 = this.local_special_chg_p2_UnityEngine_Vector3;
      this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_950.In(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_950, this.logic_uScript_BossBaseRotateByDirectionTo_to0_950, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_950, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_950, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_950, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_950);
      // Raised after the start. Relay_Driven_950 later overwrites it with Driven()'s return value.
      this.logic_uScript_BossBaseRotateByDirectionTo_Driven_950 = true;
      bool local_4_System_Boolean = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_950.Finished;
      if ( local_4_System_Boolean == true )
      {
         {
            this.Relay_In_951();
         }
      }
   }
   
   /// <summary>
   /// Cancels rotation node 950 after refreshing its boss and target inputs from the shared locals.
   /// If Finished is true afterward, Relay_In_951 still runs, as it does after In.
   /// </summary>
   private void Relay_Cancel_950()
   {
      this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_950 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseRotateByDirectionTo_to0_950 = this.local_special_chg_p2_UnityEngine_Vector3;
      this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_950.Cancel(this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_950, this.logic_uScript_BossBaseRotateByDirectionTo_to0_950, this.logic_uScript_BossBaseRotateByDirectionTo_speed0_950, this.logic_uScript_BossBaseRotateByDirectionTo_permissible0_950, this.logic_uScript_BossBaseRotateByDirectionTo_linear0_950, this.logic_uScript_BossBaseRotateByDirectionTo_stopSignals_950);
      this.logic_uScript_BossBaseRotateByDirectionTo_Driven_950 = true;
      bool local_4_System_Boolean = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_950.Finished;
      if ( local_4_System_Boolean == true )
      {
         {
            this.Relay_In_951();
         }
      }
   }
   
   /// <summary>
   /// Polls rotation node 950. The boss and target fields are refreshed from the shared locals
   /// before Driven() is called, so they hold the current local values at that point. Only a true
   /// return lets Finished be checked and Relay_In_951 run.
   /// </summary>
   private void Relay_Driven_950()
   {
      this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_950 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseRotateByDirectionTo_to0_950 = this.local_special_chg_p2_UnityEngine_Vector3;
      // Overwritten on each poll, unlike In and Cancel, which set it to true.
      this.logic_uScript_BossBaseRotateByDirectionTo_Driven_950 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_950.Driven();
      if ( this.logic_uScript_BossBaseRotateByDirectionTo_Driven_950 == true )
      {
         bool local_10_System_Boolean = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_950.Finished;
         if ( local_10_System_Boolean == true )
         {
            {
               this.Relay_In_951();
            }
         }
      }
   }
   
   /// <summary>
   /// Fires node 951's stored state trigger, which ends the rotation path that starts at
   /// Relay_In_950.
   /// </summary>
   private void Relay_In_951()
   {
      this.logic_uScript_BossBaseStateSetTrigger_bossBase_951 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_951.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_951, this.logic_uScript_BossBaseStateSetTrigger_name_951, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_951);
   }
   
   /// <summary>
   /// Third check in the chain after 948 and 947. Yes creates the effect in Relay_In_957, and No
   /// passes control to Relay_In_346.
   /// </summary>
   private void Relay_In_955()
   {
      this.logic_uScript_MecanimStateIs_hash_955 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_955.In(this.logic_uScript_MecanimStateIs_hash_955, this.logic_uScript_MecanimStateIs_name_955, this.logic_uScript_MecanimStateIs_hostOnly_955);
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_955.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_955.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_957();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_346();
         }
      }
   }
   
   /// <summary>
   /// Creates the boss effect named by node 957 and hands back its body through the out field. Out
   /// then starts the delay in Relay_In_961, which leads to Relay_In_962 destroying that same body.
   /// </summary>
   private void Relay_In_957()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_957 = this.local_BossBase_BossBase;
      // The out argument writes the created body into the node's field before Out is read.
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_957.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_957, this.logic_uScript_BossBaseCreateBossEffect_name_957, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_957);
      // Must run before Relay_In_962 reads this local. Without the copy, 962 would act on whatever
      // body the local held before.
      this.local_p_breath_chg_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_957;
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_957.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_961();
         }
      }
   }
   
   /// <summary>
   /// Starts DelayFixedFrame node 961. AfterDelay and Stopped both lead to Relay_In_962, so the
   /// effect created by Relay_In_957 is destroyed whether the wait ends or is stopped. When both
   /// flags are true in one call, 962 runs twice with the same body.
   /// </summary>
   private void Relay_In_961()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.In(this.logic_uScript_DelayFixedFrame_Duration_961, this.logic_uScript_DelayFixedFrame_Fps_961, this.logic_uScript_DelayFixedFrame_SingleFrame_961, this.logic_uScript_DelayFixedFrame_StopSignal_961);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_961 = true;
      bool local_6_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.AfterDelay;
      bool local_7_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.Stopped;
      if ( local_6_System_Boolean == true )
      {
         {
            this.Relay_In_962();
         }
      }
      if ( local_7_System_Boolean == true )
      {
         {
            this.Relay_In_962();
         }
      }
   }
   
   /// <summary>
   /// Stop entry for node 961. An AfterDelay or Stopped flag after the call still sends control to
   /// Relay_In_962.
   /// </summary>
   private void Relay_Stop_961()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.Stop(this.logic_uScript_DelayFixedFrame_Duration_961, this.logic_uScript_DelayFixedFrame_Fps_961, this.logic_uScript_DelayFixedFrame_SingleFrame_961, this.logic_uScript_DelayFixedFrame_StopSignal_961);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_961 = true;
      bool local_6_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.AfterDelay;
      bool local_7_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.Stopped;
      if ( local_6_System_Boolean == true )
      {
         {
            this.Relay_In_962();
         }
      }
      if ( local_7_System_Boolean == true )
      {
         {
            this.Relay_In_962();
         }
      }
   }
   
   /// <summary>
   /// Polls node 961. When DrivenDelay() returns true, AfterDelay or Stopped routes control to
   /// Relay_In_962.
   /// </summary>
   private void Relay_DrivenDelay_961()
   {
      this.logic_uScript_DelayFixedFrame_DrivenDelay_961 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.DrivenDelay();
      if ( this.logic_uScript_DelayFixedFrame_DrivenDelay_961 == true )
      {
         bool local_10_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.AfterDelay;
         bool local_11_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_961.Stopped;
         if ( local_10_System_Boolean == true )
         {
            {
               this.Relay_In_962();
            }
         }
         if ( local_11_System_Boolean == true )
         {
            {
               this.Relay_In_962();
            }
         }
      }
   }
   
   /// <summary>
   /// Destroys the effect body held in local_p_breath_chg_BossEffectBody, which Relay_In_957 set.
   /// The node's outcome is not read, so nothing follows.
   /// </summary>
   private void Relay_In_962()
   {
      this.logic_uScript_BossBaseDestroyBossEffect_effectBody_962 = this.local_p_breath_chg_BossEffectBody;
      this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_962.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_962);
   }
   
   /// <summary>
   /// Second test in a two-step check started by Relay_In_967. Yes leads to Relay_In_891, and No
   /// leads to Relay_In_1053.
   /// </summary>
   private void Relay_In_966()
   {
      this.logic_uScript_MecanimStateIs_hash_966 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_966.In(this.logic_uScript_MecanimStateIs_hash_966, this.logic_uScript_MecanimStateIs_name_966, this.logic_uScript_MecanimStateIs_hostOnly_966);
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_966.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_966.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_891();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1053();
         }
      }
   }
   
   /// <summary>
   /// Tests the shared state hash against node 967's name. Yes leads to Relay_In_891. No tries
   /// Relay_In_966, whose Yes also leads to 891. So 891 runs if either name matches, and 1053 runs
   /// only when neither does.
   /// </summary>
   private void Relay_In_967()
   {
      this.logic_uScript_MecanimStateIs_hash_967 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_967.In(this.logic_uScript_MecanimStateIs_hash_967, this.logic_uScript_MecanimStateIs_name_967, this.logic_uScript_MecanimStateIs_hostOnly_967);
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_967.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_967.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_891();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_966();
         }
      }
   }
   
   /// <summary>
   /// Same direction test as Relay_In_940 on the same point. Here Left and Right lead to state
   /// transitions (973, 975) rather than state triggers.
   /// </summary>
   private void Relay_In_970()
   {
      this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_970 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_970 = this.local_special_chg_p2_UnityEngine_Vector3;
      this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_970.In(this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_970, this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_970);
      bool local_0_System_Boolean = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_970.Left;
      bool local_1_System_Boolean = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_970.Right;
      if ( local_0_System_Boolean == true )
      {
         {
            this.Relay_In_973();
         }
      }
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_975();
         }
      }
   }
   
   /// <summary>
   /// Requests the state transition named in node 973's stored fields for the shared boss. It is
   /// chosen by the Left output of Relay_In_970.
   /// </summary>
   private void Relay_In_973()
   {
      this.logic_uScript_BossBaseStateTransition_bossBase_973 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_973.In(this.logic_uScript_BossBaseStateTransition_bossBase_973, this.logic_uScript_BossBaseStateTransition_name_973, this.logic_uScript_BossBaseStateTransition_hostOnly_973);
   }
   
   /// <summary>
   /// Right-hand counterpart of Relay_In_973, using node 975's own name and hostOnly values.
   /// </summary>
   private void Relay_In_975()
   {
      this.logic_uScript_BossBaseStateTransition_bossBase_975 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_975.In(this.logic_uScript_BossBaseStateTransition_bossBase_975, this.logic_uScript_BossBaseStateTransition_name_975, this.logic_uScript_BossBaseStateTransition_hostOnly_975);
   }
   
   /// <summary>
   /// Sets local_first_special_System_Boolean to true through SetBool node 978, then goes to
   /// Relay_In_970 when Out is set. The local is given the node's out value, so it holds the node's
   /// result rather than a literal.
   /// </summary>
   private void Relay_True_978()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_978.True(out this.logic_uScriptAct_SetBool_Target_978);
      this.local_first_special_System_Boolean = this.logic_uScriptAct_SetBool_Target_978;
      bool local_1_System_Boolean = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_978.Out;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_970();
         }
      }
   }
   
   /// <summary>
   /// Mirror of Relay_True_978 that stores false. Both entries continue to the same direction test
   /// in Relay_In_970, so only the stored flag differs between them.
   /// </summary>
   private void Relay_False_978()
   {
      this.logic_uScriptAct_SetBool_uScriptAct_SetBool_978.False(out this.logic_uScriptAct_SetBool_Target_978);
      this.local_first_special_System_Boolean = this.logic_uScriptAct_SetBool_Target_978;
      bool local_1_System_Boolean = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_978.Out;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_970();
         }
      }
   }
   
   /// <summary>
   /// State-hash check. A match starts the move-back in Relay_In_981, and a miss goes to
   /// Relay_In_317.
   /// </summary>
   private void Relay_In_979()
   {
      this.logic_uScript_MecanimStateIs_hash_979 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_979.In(this.logic_uScript_MecanimStateIs_hash_979, this.logic_uScript_MecanimStateIs_name_979, this.logic_uScript_MecanimStateIs_hostOnly_979);
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_979.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_979.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_981();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_317();
         }
      }
   }
   
   /// <summary>
   /// Starts BossBaseMoveBack with the shared boss and the stored time, speed and stopSignals
   /// fields. No outputs are read here, so no relay follows from this start.
   /// </summary>
   private void Relay_In_981()
   {
      this.logic_uScript_BossBaseMoveBack_bossBase0_981 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_981.In(this.logic_uScript_BossBaseMoveBack_bossBase0_981, this.logic_uScript_BossBaseMoveBack_time0_981, this.logic_uScript_BossBaseMoveBack_speed0_981, this.logic_uScript_BossBaseMoveBack_stopSignals_981);
      this.logic_uScript_BossBaseMoveBack_Driven_981 = true;
   }
   
   /// <summary>
   /// Cancel entry for node 981 with the same inputs. Like In, it raises the driven flag and fires
   /// nothing.
   /// </summary>
   private void Relay_Cancel_981()
   {
      this.logic_uScript_BossBaseMoveBack_bossBase0_981 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_981.Cancel(this.logic_uScript_BossBaseMoveBack_bossBase0_981, this.logic_uScript_BossBaseMoveBack_time0_981, this.logic_uScript_BossBaseMoveBack_speed0_981, this.logic_uScript_BossBaseMoveBack_stopSignals_981);
      this.logic_uScript_BossBaseMoveBack_Driven_981 = true;
   }
   
   /// <summary>
   /// Refreshes the boss input and stores Driven()'s result in the flag. The true branch holds no
   /// relay calls.
   /// </summary>
   private void Relay_Driven_981()
   {
      this.logic_uScript_BossBaseMoveBack_bossBase0_981 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseMoveBack_Driven_981 = this.logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_981.Driven();
      if ( this.logic_uScript_BossBaseMoveBack_Driven_981 == true )
      {
      }
   }
   
   /// <summary>
   /// State-hash check. A match moves the boss toward local_center_UnityEngine_Vector3 through
   /// Relay_In_985, and a miss goes to Relay_In_326.
   /// </summary>
   private void Relay_In_984()
   {
      this.logic_uScript_MecanimStateIs_hash_984 = this.local_statehash_System_Int32;
      this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_984.In(this.logic_uScript_MecanimStateIs_hash_984, this.logic_uScript_MecanimStateIs_name_984, this.logic_uScript_MecanimStateIs_hostOnly_984);
      bool local_1_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_984.Yes;
      bool local_2_System_Boolean = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_984.No;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_985();
         }
      }
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_326();
         }
      }
   }
   
   /// <summary>
   /// Starts BossBaseMoveTo toward local_center_UnityEngine_Vector3 with the stored range, speed
   /// and stopSignals. Only Immediate is wired. It leads into the delay at Relay_In_988, which
   /// reaches Relay_In_324 once AfterDelay is set.
   /// </summary>
   private void Relay_In_985()
   {
      this.logic_uScript_BossBaseMoveTo_bossBase0_985 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseMoveTo_to0_985 = this.local_center_UnityEngine_Vector3;
      this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_985.In(this.logic_uScript_BossBaseMoveTo_bossBase0_985, this.logic_uScript_BossBaseMoveTo_to0_985, this.logic_uScript_BossBaseMoveTo_range0_985, this.logic_uScript_BossBaseMoveTo_speed0_985, this.logic_uScript_BossBaseMoveTo_stopSignals_985);
      this.logic_uScript_BossBaseMoveTo_Driven_985 = true;
      bool local_1_System_Boolean = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_985.Immediate;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_988();
         }
      }
   }
   
   /// <summary>
   /// Cancels move node 985 after refreshing its boss and target. If Immediate is true after the
   /// call, Relay_In_988 still starts.
   /// </summary>
   private void Relay_Cancel_985()
   {
      this.logic_uScript_BossBaseMoveTo_bossBase0_985 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseMoveTo_to0_985 = this.local_center_UnityEngine_Vector3;
      this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_985.Cancel(this.logic_uScript_BossBaseMoveTo_bossBase0_985, this.logic_uScript_BossBaseMoveTo_to0_985, this.logic_uScript_BossBaseMoveTo_range0_985, this.logic_uScript_BossBaseMoveTo_speed0_985, this.logic_uScript_BossBaseMoveTo_stopSignals_985);
      this.logic_uScript_BossBaseMoveTo_Driven_985 = true;
      bool local_1_System_Boolean = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_985.Immediate;
      if ( local_1_System_Boolean == true )
      {
         {
            this.Relay_In_988();
         }
      }
   }
   
   /// <summary>
   /// Polls move node 985 with boss and target refreshed from the shared locals. A true Driven()
   /// result with Immediate set starts Relay_In_988.
   /// </summary>
   private void Relay_Driven_985()
   {
      this.logic_uScript_BossBaseMoveTo_bossBase0_985 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseMoveTo_to0_985 = this.local_center_UnityEngine_Vector3;
      this.logic_uScript_BossBaseMoveTo_Driven_985 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_985.Driven();
      if ( this.logic_uScript_BossBaseMoveTo_Driven_985 == true )
      {
         bool local_12_System_Boolean = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_985.Immediate;
         if ( local_12_System_Boolean == true )
         {
            {
               this.Relay_In_988();
            }
         }
      }
   }
   
   /// <summary>
   /// Starts DelayFixedFrame node 988. Only AfterDelay is wired, and it leads to Relay_In_324.
   /// </summary>
   private void Relay_In_988()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_988.In(this.logic_uScript_DelayFixedFrame_Duration_988, this.logic_uScript_DelayFixedFrame_Fps_988, this.logic_uScript_DelayFixedFrame_SingleFrame_988, this.logic_uScript_DelayFixedFrame_StopSignal_988);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_988 = true;
      bool local_2_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_988.AfterDelay;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_324();
         }
      }
   }
   
   /// <summary>
   /// Stop entry for node 988. It continues to Relay_In_324 only if AfterDelay is true afterward.
   /// </summary>
   private void Relay_Stop_988()
   {
      this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_988.Stop(this.logic_uScript_DelayFixedFrame_Duration_988, this.logic_uScript_DelayFixedFrame_Fps_988, this.logic_uScript_DelayFixedFrame_SingleFrame_988, this.logic_uScript_DelayFixedFrame_StopSignal_988);
      this.logic_uScript_DelayFixedFrame_DrivenDelay_988 = true;
      bool local_2_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_988.AfterDelay;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_324();
         }
      }
   }
   
   /// <summary>
   /// Polls node 988. A true DrivenDelay() result with AfterDelay set continues to Relay_In_324.
   /// </summary>
   private void Relay_DrivenDelay_988()
   {
      this.logic_uScript_DelayFixedFrame_DrivenDelay_988 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_988.DrivenDelay();
      if ( this.logic_uScript_DelayFixedFrame_DrivenDelay_988 == true )
      {
         bool local_4_System_Boolean = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_988.AfterDelay;
         if ( local_4_System_Boolean == true )
         {
            {
               this.Relay_In_324();
            }
         }
      }
   }
   
   /// <summary>
   /// Creates the boss effect named by node 996, then continues to Relay_In_1270 when Out is true.
   /// Unlike in Relay_In_957, the returned body stays only in the node's own out field and is not
   /// copied to a shared local.
   /// </summary>
   private void Relay_In_996()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_996 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_996.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_996, this.logic_uScript_BossBaseCreateBossEffect_name_996, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_996);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_996.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1270();
         }
      }
   }
   
   /// <summary>
   /// Same pattern for node 999, leading to Relay_In_1269. The create relays 996 through 1009 each
   /// lead to a different relay, numbered from 1270 down to 1264.
   /// </summary>
   private void Relay_In_999()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_999 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_999.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_999, this.logic_uScript_BossBaseCreateBossEffect_name_999, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_999);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_999.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1269();
         }
      }
   }
   
   /// <summary>
   /// Creates node 1001's effect and goes to Relay_In_1268 when Out is true. The body is kept in
   /// node 1001's out field.
   /// </summary>
   private void Relay_In_1001()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_1001 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1001.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1001, this.logic_uScript_BossBaseCreateBossEffect_name_1001, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1001);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1001.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1268();
         }
      }
   }
   
   /// <summary>
   /// Creates node 1003's effect and continues to Relay_In_1267 when Out is true.
   /// </summary>
   private void Relay_In_1003()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_1003 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1003.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1003, this.logic_uScript_BossBaseCreateBossEffect_name_1003, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1003);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1003.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1267();
         }
      }
   }
   
   /// <summary>
   /// Creates node 1005's effect. When Out is true, Relay_In_1266 runs next.
   /// </summary>
   private void Relay_In_1005()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_1005 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1005.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1005, this.logic_uScript_BossBaseCreateBossEffect_name_1005, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1005);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1005.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1266();
         }
      }
   }
   
   /// <summary>
   /// Creates node 1007's effect and passes to Relay_In_1265 when Out is true.
   /// </summary>
   private void Relay_In_1007()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_1007 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1007.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1007, this.logic_uScript_BossBaseCreateBossEffect_name_1007, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1007);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1007.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1265();
         }
      }
   }
   
   /// <summary>
   /// Last of this group: creates node 1009's effect and continues to Relay_In_1264 when Out is
   /// true.
   /// </summary>
   private void Relay_In_1009()
   {
      this.logic_uScript_BossBaseCreateBossEffect_bossBase_1009 = this.local_BossBase_BossBase;
      this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1009.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1009, this.logic_uScript_BossBaseCreateBossEffect_name_1009, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1009);
      bool local_2_System_Boolean = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1009.Out;
      if ( local_2_System_Boolean == true )
      {
         {
            this.Relay_In_1264();
         }
      }
   }
}
