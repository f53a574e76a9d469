/*
 * Drives a three-part boss (bodyBoss, leftBoss, rightBoss, plus local_myBoss_BossBase) by passing
 * control through a chain of node objects. Each Relay method copies the current class state into
 * that node's input fields, calls the node, then reads the node's output flags to pick the next
 * Relay. State shared across the chain includes target, local__atk_ID_System_Int32,
 * local_statehash_System_Int32, local_signal_System_String, the rotation and move speeds, and the
 * default left and right postures. Nodes that run over several frames (rotate, move, fixed delay)
 * have a start method, a Cancel or Stop method and a Driven method. The Driven method re-polls the
 * node and continues the chain only once the node reports it has finished.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;


public partial class boss_008_body_logic : uScriptLogic
{
   /// <summary>
   /// Starts turning bodyBoss toward target at local_body_rotSpeed_System_Single, which
   /// Relay_In_337 sets. The permissible, linear and stopSignals arguments come from fields this
   /// method never assigns, so they keep whatever values they already hold. If the node finishes
   /// within this same call, the chain goes straight on to Relay_In_302; otherwise it goes on
   /// later, through Relay_Driven_298.
   /// </summary>
   private void Relay_In_298()
   {


      {
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_298 = this.bodyBoss;
         logic_uScript_BossBaseRotateByDirectionTo_to0_298 = this.target;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_298 = this.local_body_rotSpeed_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_298, logic_uScript_BossBaseRotateByDirectionTo_to0_298, logic_uScript_BossBaseRotateByDirectionTo_speed0_298, logic_uScript_BossBaseRotateByDirectionTo_permissible0_298, logic_uScript_BossBaseRotateByDirectionTo_linear0_298, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_298);
         // Marks the rotation as active after the call. Relay_Driven_298 later overwrites this
         // flag with the node's own Driven() result.
         logic_uScript_BossBaseRotateByDirectionTo_Driven_298 = true;
         
      }
      if(logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298.Finished)
      {
         Relay_In_302();
      }
   }

   /// <summary>
   /// Cancels the rotation. The same three inputs are filled in again first, so Cancel sees the
   /// current target and speed rather than the values from the last start. If the node reports
   /// Finished after cancelling, the chain still goes on into Relay_In_302, just as on normal
   /// completion.
   /// </summary>
   private void Relay_Cancel_298()
   {


      {
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_298 = this.bodyBoss;
         logic_uScript_BossBaseRotateByDirectionTo_to0_298 = this.target;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_298 = this.local_body_rotSpeed_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_298, logic_uScript_BossBaseRotateByDirectionTo_to0_298, logic_uScript_BossBaseRotateByDirectionTo_speed0_298, logic_uScript_BossBaseRotateByDirectionTo_permissible0_298, logic_uScript_BossBaseRotateByDirectionTo_linear0_298, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_298);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_298 = true;
         
      }
      if(logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298.Finished)
      {
         Relay_In_302();
      }
   }

   /// <summary>
   /// Polling step for the rotation. The inputs are refreshed on every poll, so a target or speed
   /// changed since the start takes effect mid-turn. The chain goes on only when Driven() returns
   /// true and Finished is set; either one alone does nothing.
   /// </summary>
   private void Relay_Driven_298()
   {
      {
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_298 = this.bodyBoss;
         logic_uScript_BossBaseRotateByDirectionTo_to0_298 = this.target;
         logic_uScript_BossBaseRotateByDirectionTo_speed0_298 = this.local_body_rotSpeed_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_Driven_298 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298.Driven();
         if(logic_uScript_BossBaseRotateByDirectionTo_Driven_298 && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_298.Finished)
         {
            Relay_In_302();
         }
      }
   }

   /// <summary>
   /// Splits on which side target lies relative to bodyBoss. Left goes to Relay_In_307, which fires
   /// a body trigger and then Relay_In_611. Right goes to Relay_In_273. If the node sets neither
   /// flag, the chain stops here.
   /// </summary>
   private void Relay_In_299()
   {


      {
         logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_299 = this.bodyBoss;
         logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_299 = this.target;
         logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_299.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_299, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_299);
         
      }
      if(logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_299.Left)
      {
         Relay_In_307();
      }
      if(logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_299.Right)
      {
         Relay_In_273();
      }
   }

   /// <summary>
   /// Fires a trigger on bodyBoss. The trigger name and host-only setting come from the fixed node
   /// fields for this step, not from class state. The chain goes on to Relay_In_618 only when the
   /// node reports Out.
   /// </summary>
   private void Relay_In_302()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_302 = this.bodyBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_302.In(logic_uScript_BossBaseStateSetTrigger_bossBase_302, logic_uScript_BossBaseStateSetTrigger_name_302, logic_uScript_BossBaseStateSetTrigger_hostOnly_302);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_302.Out)
      {
         Relay_In_618();
      }
   }

   /// <summary>
   /// Looks for the nearest target, passing target in by ref and writing the result back to
   /// this.target so that later steps read the updated point.
   /// </summary>
   private void Relay_In_304()
   {


      {
         logic_uScript_BossBaseFindTargetNearest_bossBase_304 = this.bodyBoss;
         logic_uScript_BossBaseFindTargetNearest_point_304 = this.target;
         logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_304.In(logic_uScript_BossBaseFindTargetNearest_bossBase_304, logic_uScript_BossBaseFindTargetNearest_hostOnly_304, ref logic_uScript_BossBaseFindTargetNearest_point_304);
         this.target = logic_uScript_BossBaseFindTargetNearest_point_304;
         
      }
      // Found and NotFound both go on to the side check. That means Relay_In_299 always runs,
      // using whatever point the ref argument held after the search.
      if(logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_304.Found)
      {
         Relay_In_299();
      }
      if(logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_304.NotFound)
      {
         Relay_In_299();
      }
   }

   /// <summary>
   /// Fires a trigger on local_myBoss_BossBase and does not check Out, so the chain ends here.
   /// </summary>
   private void Relay_In_306()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_306 = this.local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_306.In(logic_uScript_BossBaseStateSetTrigger_bossBase_306, logic_uScript_BossBaseStateSetTrigger_name_306, logic_uScript_BossBaseStateSetTrigger_hostOnly_306);
         
      }
   }

   /// <summary>
   /// Trigger on bodyBoss for the left-side branch of Relay_In_299; on Out it goes on to
   /// Relay_In_611.
   /// </summary>
   private void Relay_In_307()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_307 = this.bodyBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_307.In(logic_uScript_BossBaseStateSetTrigger_bossBase_307, logic_uScript_BossBaseStateSetTrigger_name_307, logic_uScript_BossBaseStateSetTrigger_hostOnly_307);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_307.Out)
      {
         Relay_In_611();
      }
   }

   /// <summary>
   /// Output handlers for switch 308, one per branch, map outputs to nodes as follows: 1 to
   /// Relay_In_230, 2 to Relay_In_235, 3 to Relay_In_249, 4 to Relay_In_228, 5 to Relay_In_440, 6
   /// to Relay_In_441.
   /// </summary>
   private void Relay_Output1_308()
   {
      Relay_In_230();
   }

   private void Relay_Output2_308()
   {
      Relay_In_235();
   }

   private void Relay_Output3_308()
   {
      Relay_In_249();
   }

   private void Relay_Output4_308()
   {
      Relay_In_228();
   }

   private void Relay_Output5_308()
   {
      Relay_In_440();
   }

   private void Relay_Output6_308()
   {
      Relay_In_441();
   }

   /// <summary>
   /// Feeds local__atk_ID_System_Int32 into the switch as its selected output. This method calls
   /// nothing after the node. The chain goes on only through whichever Relay_OutputN_308 handler
   /// the switch triggers; for example, if it selects output 3, Relay_Output3_308 runs
   /// Relay_In_249.
   /// </summary>
   private void Relay_In_308()
   {


      {
         logic_uScriptCon_ManualSwitch_CurrentOutput_308 = this.local__atk_ID_System_Int32;
         logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.In(logic_uScriptCon_ManualSwitch_CurrentOutput_308);
         
      }
   }

   /// <summary>
   /// Starts moving local_myBoss_BossBase toward target at local_moveSpeed_System_Single. The range
   /// and stopSignals inputs are unassigned fields that keep their stored values. If the move is
   /// already finished, the chain goes on to Relay_In_253; otherwise Relay_Driven_312 picks it up
   /// later.
   /// </summary>
   private void Relay_In_312()
   {


      {
         logic_uScript_BossBaseMoveTo_bossBase0_312 = this.local_myBoss_BossBase;
         logic_uScript_BossBaseMoveTo_to0_312 = this.target;
         logic_uScript_BossBaseMoveTo_speed0_312 = this.local_moveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312.In(logic_uScript_BossBaseMoveTo_bossBase0_312, logic_uScript_BossBaseMoveTo_to0_312, logic_uScript_BossBaseMoveTo_range0_312, logic_uScript_BossBaseMoveTo_speed0_312, logic_uScript_BossBaseMoveTo_stopSignals_312);
         logic_uScript_BossBaseMoveTo_Driven_312 = true;
         
      }
      if(logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312.Finished)
      {
         Relay_In_253();
      }
   }

   /// <summary>
   /// Cancels the move after re-reading the boss, target and speed, so Cancel gets current inputs.
   /// If Finished is then set, the chain still goes on to Relay_In_253.
   /// </summary>
   private void Relay_Cancel_312()
   {


      {
         logic_uScript_BossBaseMoveTo_bossBase0_312 = this.local_myBoss_BossBase;
         logic_uScript_BossBaseMoveTo_to0_312 = this.target;
         logic_uScript_BossBaseMoveTo_speed0_312 = this.local_moveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_312, logic_uScript_BossBaseMoveTo_to0_312, logic_uScript_BossBaseMoveTo_range0_312, logic_uScript_BossBaseMoveTo_speed0_312, logic_uScript_BossBaseMoveTo_stopSignals_312);
         logic_uScript_BossBaseMoveTo_Driven_312 = true;
         
      }
      if(logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312.Finished)
      {
         Relay_In_253();
      }
   }

   /// <summary>
   /// Polling step for the move. Re-reading target on each poll lets a retargeted point steer the
   /// move that is already under way. The chain goes on to Relay_In_253 only when Driven() is true
   /// and the node has finished.
   /// </summary>
   private void Relay_Driven_312()
   {
      {
         logic_uScript_BossBaseMoveTo_bossBase0_312 = this.local_myBoss_BossBase;
         logic_uScript_BossBaseMoveTo_to0_312 = this.target;
         logic_uScript_BossBaseMoveTo_speed0_312 = this.local_moveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_Driven_312 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312.Driven();
         if(logic_uScript_BossBaseMoveTo_Driven_312 && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_312.Finished)
         {
            Relay_In_253();
         }
      }
   }

   /// <summary>
   /// Fires a trigger on local_myBoss_BossBase without checking Out, so nothing follows.
   /// </summary>
   private void Relay_In_313()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_313 = this.local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_313.In(logic_uScript_BossBaseStateSetTrigger_bossBase_313, logic_uScript_BossBaseStateSetTrigger_name_313, logic_uScript_BossBaseStateSetTrigger_hostOnly_313);
         
      }
   }

   /// <summary>
   /// One link of a dispatch on local_signal_System_String. The string is compared with the node's
   /// fixed B value; a match goes to Relay_In_206, and anything else falls through to Relay_In_223.
   /// </summary>
   private void Relay_In_319()
   {


      {
         logic_uScriptCon_CompareString_A_319 = this.local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_319.In(logic_uScriptCon_CompareString_A_319, logic_uScriptCon_CompareString_B_319);
         
      }
      if(logic_uScriptCon_CompareString_uScriptCon_CompareString_319.Same)
      {
         Relay_In_206();
      }
      if(logic_uScriptCon_CompareString_uScriptCon_CompareString_319.Different)
      {
         Relay_In_223();
      }
   }

   /// <summary>
   /// Another signal comparison. A match starts the body rotation at Relay_In_298, and anything
   /// else goes on testing at Relay_In_632.
   /// </summary>
   private void Relay_In_321()
   {


      {
         logic_uScriptCon_CompareString_A_321 = this.local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_321.In(logic_uScriptCon_CompareString_A_321, logic_uScriptCon_CompareString_B_321);
         
      }
      if(logic_uScriptCon_CompareString_uScriptCon_CompareString_321.Same)
      {
         Relay_In_298();
      }
      if(logic_uScriptCon_CompareString_uScriptCon_CompareString_321.Different)
      {
         Relay_In_632();
      }
   }

   /// <summary>
   /// Sends a signal using the node's stored target object and name. No output is checked, so the
   /// chain ends here.
   /// </summary>
   private void Relay_SendSignal_322()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_322.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_322, logic_uScriptAct_SendSignal_signalName_322);
   }

   /// <summary>
   /// Writes a single value to both local__atk_ID_System_Int32 and local_idle_timer_System_Int32,
   /// so the attack ID and idle timer are reset together to the same number. The chain then goes on
   /// to Relay_In_476.
   /// </summary>
   private void Relay_In_323()
   {


      {
         logic_uScriptAct_SetInt_uScriptAct_SetInt_323.In(logic_uScriptAct_SetInt_Value_323, out logic_uScriptAct_SetInt_Target_323);
         this.local__atk_ID_System_Int32 = logic_uScriptAct_SetInt_Target_323;
         this.local_idle_timer_System_Int32 = logic_uScriptAct_SetInt_Target_323;
         
      }
      if(logic_uScriptAct_SetInt_uScriptAct_SetInt_323.Out)
      {
         Relay_In_476();
      }
   }

   /// <summary>
   /// Tests the last stored animator state hash against the node's list of state names. A match
   /// sends signal 327 and then signal 338. No match goes to Relay_In_485.
   /// </summary>
   private void Relay_In_326()
   {


      {
         logic_uScript_MecanimStateIsEither_hash_326 = this.local_statehash_System_Int32;
         logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_326.In(logic_uScript_MecanimStateIsEither_hash_326, logic_uScript_MecanimStateIsEither_names_326, logic_uScript_MecanimStateIsEither_hostOnly_326);
         
      }
      if(logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_326.Yes)
      {
         Relay_SendSignal_327();
      }
      if(logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_326.No)
      {
         Relay_In_485();
      }
   }

   /// <summary>
   /// Sends signal 327 and, once the node reports Out, goes on to send signal 338.
   /// </summary>
   private void Relay_SendSignal_327()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_327.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_327, logic_uScriptAct_SendSignal_signalName_327);
      if(logic_uScriptAct_SendSignal_uScriptAct_SendSignal_327.Out)
      {
         Relay_SendSignal_338();
      }
   }

   /// <summary>
   /// Fires a trigger on rightBoss; on Out it goes on to Relay_In_616.
   /// </summary>
   private void Relay_In_328()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_328 = this.rightBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_328.In(logic_uScript_BossBaseStateSetTrigger_bossBase_328, logic_uScript_BossBaseStateSetTrigger_name_328, logic_uScript_BossBaseStateSetTrigger_hostOnly_328);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_328.Out)
      {
         Relay_In_616();
      }
   }

   /// <summary>
   /// Fires a trigger on rightBoss; on Out it goes on to Relay_In_612.
   /// </summary>
   private void Relay_In_331()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_331 = this.rightBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_331.In(logic_uScript_BossBaseStateSetTrigger_bossBase_331, logic_uScript_BossBaseStateSetTrigger_name_331, logic_uScript_BossBaseStateSetTrigger_hostOnly_331);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_331.Out)
      {
         Relay_In_612();
      }
   }

   /// <summary>
   /// Fires a trigger on leftBoss with no follow-up step.
   /// </summary>
   private void Relay_In_333()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_333 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_333.In(logic_uScript_BossBaseStateSetTrigger_bossBase_333, logic_uScript_BossBaseStateSetTrigger_name_333, logic_uScript_BossBaseStateSetTrigger_hostOnly_333);
         
      }
   }

   /// <summary>
   /// Fires a trigger on leftBoss with no follow-up step.
   /// </summary>
   private void Relay_In_334()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_334 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_334.In(logic_uScript_BossBaseStateSetTrigger_bossBase_334, logic_uScript_BossBaseStateSetTrigger_name_334, logic_uScript_BossBaseStateSetTrigger_hostOnly_334);
         
      }
   }

   /// <summary>
   /// Copies local_rot_speed_System_Single into local_body_rotSpeed_System_Single, the speed the
   /// Relay_298 rotation methods read. Running this before Relay_In_298 therefore decides how fast
   /// the body turns. The chain then goes on to set the hand speed in Relay_In_357.
   /// </summary>
   private void Relay_In_337()
   {


      {
         logic_uScriptAct_SetFloat_Value_337 = this.local_rot_speed_System_Single;
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_337.In(logic_uScriptAct_SetFloat_Value_337, out logic_uScriptAct_SetFloat_Target_337);
         this.local_body_rotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_337;
         
      }
      if(logic_uScriptAct_SetFloat_uScriptAct_SetFloat_337.Out)
      {
         Relay_In_357();
      }
   }

   /// <summary>
   /// Last signal of the 327 to 338 pair; nothing follows.
   /// </summary>
   private void Relay_SendSignal_338()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_338.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_338, logic_uScriptAct_SendSignal_signalName_338);
   }

   /// <summary>
   /// Signal comparison. A match picks a side for a leftBoss trigger through Relay_In_346, and
   /// anything else goes on testing at Relay_In_217.
   /// </summary>
   private void Relay_In_340()
   {


      {
         logic_uScriptCon_CompareString_A_340 = this.local_signal_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_340.In(logic_uScriptCon_CompareString_A_340, logic_uScriptCon_CompareString_B_340);
         
      }
      if(logic_uScriptCon_CompareString_uScriptCon_CompareString_340.Same)
      {
         Relay_In_346();
      }
      if(logic_uScriptCon_CompareString_uScriptCon_CompareString_340.Different)
      {
         Relay_In_217();
      }
   }

   /// <summary>
   /// Fires the leftBoss trigger chosen when target is on the left side; this ends the chain.
   /// </summary>
   private void Relay_In_342()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_342 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_342.In(logic_uScript_BossBaseStateSetTrigger_bossBase_342, logic_uScript_BossBaseStateSetTrigger_name_342, logic_uScript_BossBaseStateSetTrigger_hostOnly_342);
         
      }
   }

   /// <summary>
   /// Chooses between two leftBoss trigger nodes by target side: Left runs Relay_In_342 and Right
   /// runs Relay_In_348. Both act on leftBoss and differ only in their stored trigger fields.
   /// </summary>
   private void Relay_In_346()
   {


      {
         logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_346 = this.bodyBoss;
         logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_346 = this.target;
         logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_346.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_346, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_346);
         
      }
      if(logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_346.Left)
      {
         Relay_In_342();
      }
      if(logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_346.Right)
      {
         Relay_In_348();
      }
   }

   /// <summary>
   /// Fires the leftBoss trigger for the right-side case; nothing follows.
   /// </summary>
   private void Relay_In_348()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_348 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_348.In(logic_uScript_BossBaseStateSetTrigger_bossBase_348, logic_uScript_BossBaseStateSetTrigger_name_348, logic_uScript_BossBaseStateSetTrigger_hostOnly_348);
         
      }
   }

   /// <summary>
   /// Stores the entered state's hash before calling Relay_In_352, because that step reads
   /// local_statehash_System_Int32 and not the event field. Swapping these two lines would make it
   /// test the previous hash.
   /// </summary>
   private void Relay_OnEnterHandler_351()
   {
      this.local_statehash_System_Int32 = this.event_UnityEngine_GameObject_StateHash_351;
      Relay_In_352();
   }

   /// <summary>
   /// On leaving a state, only the hash is stored. No check runs, so the next state test sees this
   /// left state's hash.
   /// </summary>
   private void Relay_OnLeaveHandler_351()
   {
      this.local_statehash_System_Int32 = this.event_UnityEngine_GameObject_StateHash_351;
   }

   /// <summary>
   /// Tests the newly entered state against the node's list of names. A match sends signal 353 and
   /// then goes to Relay_In_681. No match goes to Relay_In_685.
   /// </summary>
   private void Relay_In_352()
   {


      {
         logic_uScript_MecanimStateIsEither_hash_352 = this.local_statehash_System_Int32;
         logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_352.In(logic_uScript_MecanimStateIsEither_hash_352, logic_uScript_MecanimStateIsEither_names_352, logic_uScript_MecanimStateIsEither_hostOnly_352);
         
      }
      if(logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_352.Yes)
      {
         Relay_SendSignal_353();
      }
      if(logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_352.No)
      {
         Relay_In_685();
      }
   }

   /// <summary>
   /// Sends signal 353 and, on Out, goes on to Relay_In_681.
   /// </summary>
   private void Relay_SendSignal_353()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_353.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_353, logic_uScriptAct_SendSignal_signalName_353);
      if(logic_uScriptAct_SendSignal_uScriptAct_SendSignal_353.Out)
      {
         Relay_In_681();
      }
   }

   /// <summary>
   /// Sends signal 354 with no follow-up step.
   /// </summary>
   private void Relay_SendSignal_354()
   {
      logic_uScriptAct_SendSignal_uScriptAct_SendSignal_354.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_354, logic_uScriptAct_SendSignal_signalName_354);
   }

   /// <summary>
   /// Sets local_hand_rotSpeed_System_Single from the node's stored value rather than from class
   /// state. On Out it goes on to Relay_False_498.
   /// </summary>
   private void Relay_In_357()
   {


      {
         logic_uScriptAct_SetFloat_uScriptAct_SetFloat_357.In(logic_uScriptAct_SetFloat_Value_357, out logic_uScriptAct_SetFloat_Target_357);
         this.local_hand_rotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_357;
         
      }
      if(logic_uScriptAct_SetFloat_uScriptAct_SetFloat_357.Out)
      {
         Relay_False_498();
      }
   }

   /// <summary>
   /// Fires a trigger on leftBoss with no follow-up step.
   /// </summary>
   private void Relay_In_358()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_358 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_358.In(logic_uScript_BossBaseStateSetTrigger_bossBase_358, logic_uScript_BossBaseStateSetTrigger_name_358, logic_uScript_BossBaseStateSetTrigger_hostOnly_358);
         
      }
   }

   /// <summary>
   /// Fires a trigger on rightBoss; on Out it goes on to Relay_In_619.
   /// </summary>
   private void Relay_In_359()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_359 = this.rightBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_359.In(logic_uScript_BossBaseStateSetTrigger_bossBase_359, logic_uScript_BossBaseStateSetTrigger_name_359, logic_uScript_BossBaseStateSetTrigger_hostOnly_359);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_359.Out)
      {
         Relay_In_619();
      }
   }

   /// <summary>
   /// Reads rightBoss's current position and rotation and saves them as its default posture. The
   /// forward output is received but not stored. On Out the chain goes on to Relay_In_5.
   /// </summary>
   private void Relay_In_363()
   {


      {
         logic_uScript_BossBaseGetPosture_bossBase_363 = this.rightBoss;
         logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_363.In(logic_uScript_BossBaseGetPosture_bossBase_363, out logic_uScript_BossBaseGetPosture_position_363, out logic_uScript_BossBaseGetPosture_rotation_363, out logic_uScript_BossBaseGetPosture_forword_363);
         this.local_right_pos_default_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_363;
         this.local_right_rot_default_System_Single = logic_uScript_BossBaseGetPosture_rotation_363;
         
      }
      if(logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_363.Out)
      {
         Relay_In_5();
      }
   }

   /// <summary>
   /// Saves leftBoss's posture as its defaults and then goes on to Relay_In_363. The left posture
   /// is therefore captured first, the right second, and only then does Relay_In_5 run.
   /// </summary>
   private void Relay_In_367()
   {


      {
         logic_uScript_BossBaseGetPosture_bossBase_367 = this.leftBoss;
         logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_367.In(logic_uScript_BossBaseGetPosture_bossBase_367, out logic_uScript_BossBaseGetPosture_position_367, out logic_uScript_BossBaseGetPosture_rotation_367, out logic_uScript_BossBaseGetPosture_forword_367);
         this.local_left_pos_default_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_367;
         this.local_left_rot_default_System_Single = logic_uScript_BossBaseGetPosture_rotation_367;
         
      }
      if(logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_367.Out)
      {
         Relay_In_363();
      }
   }

   /// <summary>
   /// Trigger on bodyBoss alone, used when the attack ID does not match in Relay_In_391; on Out it
   /// goes on to Relay_In_630.
   /// </summary>
   private void Relay_In_370()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_370 = this.bodyBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_370.In(logic_uScript_BossBaseStateSetTrigger_bossBase_370, logic_uScript_BossBaseStateSetTrigger_name_370, logic_uScript_BossBaseStateSetTrigger_hostOnly_370);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_370.Out)
      {
         Relay_In_630();
      }
   }

   /// <summary>
   /// Pushes local__atk_ID_System_Int32 into an integer state on bodyBoss. Together with
   /// Relay_In_375 and Relay_In_372, this sends the same attack ID to the body, then rightBoss,
   /// then leftBoss, before the chain goes on to Relay_In_757.
   /// </summary>
   private void Relay_In_371()
   {


      {
         logic_uScript_BossBaseStateSetInt_bossBase_371 = this.bodyBoss;
         logic_uScript_BossBaseStateSetInt_value_371 = this.local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_371.In(logic_uScript_BossBaseStateSetInt_bossBase_371, logic_uScript_BossBaseStateSetInt_name_371, logic_uScript_BossBaseStateSetInt_value_371, logic_uScript_BossBaseStateSetInt_hostOnly_371);
         
      }
      if(logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_371.Out)
      {
         Relay_In_375();
      }
   }

   /// <summary>
   /// Last of the three attack-ID writes, to leftBoss; each part receives the attack ID that was
   /// current when its own step ran.
   /// </summary>
   private void Relay_In_372()
   {


      {
         logic_uScript_BossBaseStateSetInt_bossBase_372 = this.leftBoss;
         logic_uScript_BossBaseStateSetInt_value_372 = this.local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_372.In(logic_uScript_BossBaseStateSetInt_bossBase_372, logic_uScript_BossBaseStateSetInt_name_372, logic_uScript_BossBaseStateSetInt_value_372, logic_uScript_BossBaseStateSetInt_hostOnly_372);
         
      }
      if(logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_372.Out)
      {
         Relay_In_757();
      }
   }

   /// <summary>
   /// Middle attack-ID write, to rightBoss; on Out it goes on to the leftBoss write.
   /// </summary>
   private void Relay_In_375()
   {


      {
         logic_uScript_BossBaseStateSetInt_bossBase_375 = this.rightBoss;
         logic_uScript_BossBaseStateSetInt_value_375 = this.local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_375.In(logic_uScript_BossBaseStateSetInt_bossBase_375, logic_uScript_BossBaseStateSetInt_name_375, logic_uScript_BossBaseStateSetInt_value_375, logic_uScript_BossBaseStateSetInt_hostOnly_375);
         
      }
      if(logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_375.Out)
      {
         Relay_In_372();
      }
   }

   /// <summary>
   /// Fires a trigger on rightBoss; on Out it goes on to Relay_In_631.
   /// </summary>
   private void Relay_In_382()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_382 = this.rightBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_382.In(logic_uScript_BossBaseStateSetTrigger_bossBase_382, logic_uScript_BossBaseStateSetTrigger_name_382, logic_uScript_BossBaseStateSetTrigger_hostOnly_382);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_382.Out)
      {
         Relay_In_631();
      }
   }

   /// <summary>
   /// Fires a trigger on leftBoss with no follow-up step.
   /// </summary>
   private void Relay_In_383()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_383 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_383.In(logic_uScript_BossBaseStateSetTrigger_bossBase_383, logic_uScript_BossBaseStateSetTrigger_name_383, logic_uScript_BossBaseStateSetTrigger_hostOnly_383);
         
      }
   }

   /// <summary>
   /// Second step of the all-parts trigger cascade: rightBoss, then leftBoss through Relay_In_388.
   /// </summary>
   private void Relay_In_387()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_387 = this.rightBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_387.In(logic_uScript_BossBaseStateSetTrigger_bossBase_387, logic_uScript_BossBaseStateSetTrigger_name_387, logic_uScript_BossBaseStateSetTrigger_hostOnly_387);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_387.Out)
      {
         Relay_In_388();
      }
   }

   /// <summary>
   /// Ends the body, right and left cascade with a leftBoss trigger.
   /// </summary>
   private void Relay_In_388()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_388 = this.leftBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_388.In(logic_uScript_BossBaseStateSetTrigger_bossBase_388, logic_uScript_BossBaseStateSetTrigger_name_388, logic_uScript_BossBaseStateSetTrigger_hostOnly_388);
         
      }
   }

   /// <summary>
   /// Starts the cascade that triggers bodyBoss, then rightBoss, then leftBoss. Each step waits for
   /// the previous node's Out.
   /// </summary>
   private void Relay_In_390()
   {


      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_390 = this.bodyBoss;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_390.In(logic_uScript_BossBaseStateSetTrigger_bossBase_390, logic_uScript_BossBaseStateSetTrigger_name_390, logic_uScript_BossBaseStateSetTrigger_hostOnly_390);
         
      }
      if(logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_390.Out)
      {
         Relay_In_387();
      }
   }

   /// <summary>
   /// Compares the attack ID with the node's fixed B value. Equal triggers all three parts through
   /// Relay_In_390. Not equal triggers only bodyBoss through Relay_In_370, which then goes to
   /// Relay_In_630.
   /// </summary>
   private void Relay_In_391()
   {


      {
         logic_uScriptCon_CompareInt_A_391 = this.local__atk_ID_System_Int32;
         logic_uScriptCon_CompareInt_uScriptCon_CompareInt_391.In(logic_uScriptCon_CompareInt_A_391, logic_uScriptCon_CompareInt_B_391);
         
      }
      if(logic_uScriptCon_CompareInt_uScriptCon_CompareInt_391.EqualTo)
      {
         Relay_In_390();
      }
      if(logic_uScriptCon_CompareInt_uScriptCon_CompareInt_391.NotEqualTo)
      {
         Relay_In_370();
      }
   }

   /// <summary>
   /// Starts a fixed delay using the node's stored duration, single-frame and stop-signal fields.
   /// Expiry and being stopped both lead to Relay_In_172, so an early stop goes on exactly as if
   /// the time had run out.
   /// </summary>
   private void Relay_In_394()
   {


      {
         logic_uScript_DelayFixed_uScript_DelayFixed_394.In(logic_uScript_DelayFixed_Duration_394, logic_uScript_DelayFixed_SingleFrame_394, logic_uScript_DelayFixed_StopSignal_394);
         logic_uScript_DelayFixed_DrivenDelay_394 = true;
         
      }
      if(logic_uScript_DelayFixed_uScript_DelayFixed_394.AfterDelay)
      {
         Relay_In_172();
      }
      if(logic_uScript_DelayFixed_uScript_DelayFixed_394.Stopped)
      {
         Relay_In_172();
      }
   }

   /// <summary>
   /// Stops the delay. Because the Stopped output also leads to Relay_In_172, stopping still moves
   /// the chain forward rather than abandoning it.
   /// </summary>
   private void Relay_Stop_394()
   {


      {
         logic_uScript_DelayFixed_uScript_DelayFixed_394.Stop(logic_uScript_DelayFixed_Duration_394, logic_uScript_DelayFixed_SingleFrame_394, logic_uScript_DelayFixed_StopSignal_394);
         logic_uScript_DelayFixed_DrivenDelay_394 = true;
         
      }
      if(logic_uScript_DelayFixed_uScript_DelayFixed_394.AfterDelay)
      {
         Relay_In_172();
      }
      if(logic_uScript_DelayFixed_uScript_DelayFixed_394.Stopped)
      {
         Relay_In_172();
      }
   }

   /// <summary>
   /// Polls the delay each time it is driven. Only when DrivenDelay() returns true are AfterDelay
   /// and Stopped checked, and either one goes on to Relay_In_172.
   /// </summary>
   private void Relay_DrivenDelay_394()
   {
      {
         logic_uScript_DelayFixed_DrivenDelay_394 = logic_uScript_DelayFixed_uScript_DelayFixed_394.DrivenDelay();
         if(logic_uScript_DelayFixed_DrivenDelay_394)
         {
            if(logic_uScript_DelayFixed_uScript_DelayFixed_394.AfterDelay)
            {
               Relay_In_172();
            }
            if(logic_uScript_DelayFixed_uScript_DelayFixed_394.Stopped)
            {
               Relay_In_172();
            }
         }
      }
   }

   /// <summary>
   /// Starts a second fixed delay. Only AfterDelay is checked here, so it goes on to Relay_In_421
   /// just when the delay expires during this call.
   /// </summary>
   private void Relay_In_402()
   {


      {
         logic_uScript_DelayFixed_uScript_DelayFixed_402.In(logic_uScript_DelayFixed_Duration_402, logic_uScript_DelayFixed_SingleFrame_402, logic_uScript_DelayFixed_StopSignal_402);
         logic_uScript_DelayFixed_DrivenDelay_402 = true;
         
      }
      if(logic_uScript_DelayFixed_uScript_DelayFixed_402.AfterDelay)
      {
         Relay_In_421();
      }
   }
}
