/*
 * Relay methods of a node graph for a boss. Each one copies graph variables into a node's input
 * fields, calls one entry of that node (In, Cancel, Stop, Driven or DrivenDelay), copies any
 * output back into a local, and then calls the relay for whichever output signal the node reports.
 * Control moves by direct nested calls, so one relay can run a whole chain in a single call: delay
 * 895 leads to random pick 894, then compare 893, then one of two state triggers. Every boss node
 * reads local_BossBase_BossBase, and the two pie-search nodes read and rewrite the shared target
 * field. Timed nodes (rotations and fixed-frame delays) have start or stop relays that set a
 * Driven flag to true, and Driven relays that reset that flag from the node and continue only once
 * the node reports it is done.
 */
using UnityEngine;
using System;

public partial class boss_012_logic : uScriptLogic
{
   private void Relay_Cancel_886()
   {
      // The inputs are copied again before cancelling, so Cancel sees the current boss and the
      // current special_chg_p3 direction, not whatever was stored when the rotation started.
      // Speed, permissible, linear and stopSignals are passed from their fields unchanged.
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_886 = local_BossBase_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_886 = local_special_chg_p3_UnityEngine_Vector3;
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_886.Cancel( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_886, logic_uScript_BossBaseRotateByDirectionTo_to0_886, logic_uScript_BossBaseRotateByDirectionTo_speed0_886, logic_uScript_BossBaseRotateByDirectionTo_permissible0_886, logic_uScript_BossBaseRotateByDirectionTo_linear0_886, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_886);
      // The flag is set to true unconditionally after Cancel. Relay_Driven_886 later overwrites it
      // with the node's own Driven() result.
      logic_uScript_BossBaseRotateByDirectionTo_Driven_886 =true;
      bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_886.Finished;
      // Relay_In_885 runs only if the rotation node reports Finished right after Cancel. Otherwise
      // nothing continues from this relay.
      if (test)
      {
         Relay_In_885();
      }
   }
   
   /// <summary>
   /// This is the per-step counterpart of the rotation toward special_chg_p3. It refreshes the boss
   /// and direction inputs, asks the node whether it is still driven, and stores that answer in the
   /// Driven flag.
   /// </summary>
   private void Relay_Driven_886()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_886 = local_BossBase_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_886 = local_special_chg_p3_UnityEngine_Vector3;
      logic_uScript_BossBaseRotateByDirectionTo_Driven_886 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_886.Driven();
      // Both conditions must hold. A node that is still driven but not Finished, or Finished but
      // no longer driven, does not reach Relay_In_885 from here.
      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_886 && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_886.Finished  ) {
         Relay_In_885();
      }
   }
   
   /// <summary>
   /// This is the end point of the rotation toward special_chg_p2. It fires the state trigger named
   /// by the node's name field on the shared boss, and hostOnly is passed through as configured. It
   /// has no outgoing relay.
   /// </summary>
   private void Relay_In_890()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_890 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_890.In(logic_uScript_BossBaseStateSetTrigger_bossBase_890, logic_uScript_BossBaseStateSetTrigger_name_890, logic_uScript_BossBaseStateSetTrigger_hostOnly_890);
   }
   
   /// <summary>
   /// This starts a rotation of the boss toward local_special_chg_p2_UnityEngine_Vector3. It is a
   /// second rotation node with its own speed, permissible, linear and stopSignals fields, separate
   /// from node 886.
   /// </summary>
   private void Relay_In_891()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_891 = local_BossBase_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_891 = local_special_chg_p2_UnityEngine_Vector3;
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_891.In( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_891, logic_uScript_BossBaseRotateByDirectionTo_to0_891, logic_uScript_BossBaseRotateByDirectionTo_speed0_891, logic_uScript_BossBaseRotateByDirectionTo_permissible0_891, logic_uScript_BossBaseRotateByDirectionTo_linear0_891, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_891);
      logic_uScript_BossBaseRotateByDirectionTo_Driven_891 =true;
      // If the node reports Finished at once on its first In call, trigger 890 fires in the same
      // call. Otherwise the Driven relay has to deliver it later.
      bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_891.Finished;
      if (test)
      {
         Relay_In_890();
      }
   }
   
   /// <summary>
   /// The inputs are refreshed before Cancel, the same way as in the 886 cancel relay, so the node
   /// sees the current special_chg_p2 value.
   /// </summary>
   private void Relay_Cancel_891()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_891 = local_BossBase_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_891 = local_special_chg_p2_UnityEngine_Vector3;
      logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_891.Cancel( logic_uScript_BossBaseRotateByDirectionTo_bossBase0_891, logic_uScript_BossBaseRotateByDirectionTo_to0_891, logic_uScript_BossBaseRotateByDirectionTo_speed0_891, logic_uScript_BossBaseRotateByDirectionTo_permissible0_891, logic_uScript_BossBaseRotateByDirectionTo_linear0_891, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_891);
      // The flag is set to true even after a cancel. Relay_Driven_891 is what later replaces it
      // with the node's real state.
      logic_uScript_BossBaseRotateByDirectionTo_Driven_891 =true;
      bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_891.Finished;
      if (test)
      {
         Relay_In_890();
      }
   }
   
   /// <summary>
   /// Continuation check for rotation 891. The boss and target direction are written again first,
   /// so a direction changed while rotating is handed to Driven().
   /// </summary>
   private void Relay_Driven_891()
   {
      logic_uScript_BossBaseRotateByDirectionTo_bossBase0_891 = local_BossBase_BossBase;
      logic_uScript_BossBaseRotateByDirectionTo_to0_891 = local_special_chg_p2_UnityEngine_Vector3;
      logic_uScript_BossBaseRotateByDirectionTo_Driven_891 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_891.Driven();
      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_891 && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_891.Finished  ) {
         Relay_In_890();
      }
   }
   
   /// <summary>
   /// Compares the random value in local_892_System_Int32 against the node's B field. For the cast:
   /// the value is already an Int32, so the cast leaves it unchanged.
   /// </summary>
   private void Relay_In_893()
   {
      logic_uScriptCon_CompareInt_A_893 = (System.Int32) local_892_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_893.In(logic_uScriptCon_CompareInt_A_893, logic_uScriptCon_CompareInt_B_893);
      bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_893.GreaterThanOrEqualTo;
      bool test1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_893.LessThan;
      // There are two independent ifs, not an else-if. If the node reported both
      // GreaterThanOrEqualTo and LessThan, trigger 897 would fire first and then trigger 899. If
      // it reported neither, nothing would fire.
      if (test)
      {
         Relay_In_897();
      }
      if (test1)
      {
         Relay_In_899();
      }
   }
   
   /// <summary>
   /// Draws an int between the Min and Max fields through the random node. The draw lands in the
   /// node's TargetInt field and is then copied into the shared local_892, which Relay_In_893
   /// reads.
   /// </summary>
   private void Relay_In_894()
   {
      logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_894.In(logic_uScriptAct_SetRandomInt_Min_894, logic_uScriptAct_SetRandomInt_Max_894, out logic_uScriptAct_SetRandomInt_TargetInt_894);
      // local_892 is updated before Out is checked, so the stored value changes even on a call
      // where Out is false and the compare step is skipped.
      local_892_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_894;
      bool test = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_894.Out;
      if (test)
      {
         Relay_In_893();
      }
   }
   
   /// <summary>
   /// Starts (or re-enters) fixed-frame delay 895. Duration, Fps, SingleFrame and StopSignal come
   /// from the node's fields. When the delay is over, control runs the random pick and the compare
   /// chain.
   /// </summary>
   private void Relay_In_895()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_895.In(logic_uScript_DelayFixedFrame_Duration_895, logic_uScript_DelayFixedFrame_Fps_895, logic_uScript_DelayFixedFrame_SingleFrame_895, logic_uScript_DelayFixedFrame_StopSignal_895);
      logic_uScript_DelayFixedFrame_DrivenDelay_895 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_895.AfterDelay;
      if (test)
      {
         Relay_In_894();
      }
   }
   
   /// <summary>
   /// Stop goes through the same AfterDelay check as In. A stop that leaves AfterDelay true still
   /// reaches the random pick.
   /// </summary>
   private void Relay_Stop_895()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_895.Stop(logic_uScript_DelayFixedFrame_Duration_895, logic_uScript_DelayFixedFrame_Fps_895, logic_uScript_DelayFixedFrame_SingleFrame_895, logic_uScript_DelayFixedFrame_StopSignal_895);
      logic_uScript_DelayFixedFrame_DrivenDelay_895 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_895.AfterDelay;
      if (test)
      {
         Relay_In_894();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 895. The random pick runs only when DrivenDelay() returns true and
   /// AfterDelay is set. Stopped is not checked here, so a stopped delay does not continue from
   /// this relay.
   /// </summary>
   private void Relay_DrivenDelay_895()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_895 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_895.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_895 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_895.AfterDelay  ) {
         Relay_In_894();
      }
   }
   
   /// <summary>
   /// This trigger is reached when the compare node reports GreaterThanOrEqualTo. It uses its own
   /// name and hostOnly fields on the shared boss.
   /// </summary>
   private void Relay_In_897()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_897 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_897.In(logic_uScript_BossBaseStateSetTrigger_bossBase_897, logic_uScript_BossBaseStateSetTrigger_name_897, logic_uScript_BossBaseStateSetTrigger_hostOnly_897);
   }
   
   /// <summary>
   /// This trigger is reached when the compare node reports LessThan. It is separate from trigger
   /// 897 so that each branch can set a different state name.
   /// </summary>
   private void Relay_In_899()
   {
      logic_uScript_BossBaseStateSetTrigger_bossBase_899 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_899.In(logic_uScript_BossBaseStateSetTrigger_bossBase_899, logic_uScript_BossBaseStateSetTrigger_name_899, logic_uScript_BossBaseStateSetTrigger_hostOnly_899);
   }
   
   /// <summary>
   /// Writes the node's Value field into local_IsDown_System_Int32 through the SetInt node. Control
   /// goes on to Relay_In_687 only when the node reports Out.
   /// </summary>
   private void Relay_In_900()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_900.In(logic_uScriptAct_SetInt_Value_900, out logic_uScriptAct_SetInt_Target_900);
      local_IsDown_System_Int32 = logic_uScriptAct_SetInt_Target_900;
      bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_900.Out;
      if (test)
      {
         Relay_In_687();
      }
   }
   
   /// <summary>
   /// Unlike the other delays here, node 905 reads Stopped as well. Both AfterDelay and Stopped
   /// lead to Relay_In_497, so the chain continues whether the delay expires or is stopped.
   /// </summary>
   private void Relay_In_905()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.In(logic_uScript_DelayFixedFrame_Duration_905, logic_uScript_DelayFixedFrame_Fps_905, logic_uScript_DelayFixedFrame_SingleFrame_905, logic_uScript_DelayFixedFrame_StopSignal_905);
      logic_uScript_DelayFixedFrame_DrivenDelay_905 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.AfterDelay;
      bool test1 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.Stopped;
      if (test)
      {
         Relay_In_497();
      }
      // This is a separate if, not an else. When AfterDelay and Stopped are both true in the same
      // call, Relay_In_497 runs twice.
      if (test1)
      {
         Relay_In_497();
      }
   }
   
   /// <summary>
   /// Same routing as Relay_In_905 after a Stop call: expiry and stop both go to Relay_In_497, and
   /// both flags true means two calls.
   /// </summary>
   private void Relay_Stop_905()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.Stop(logic_uScript_DelayFixedFrame_Duration_905, logic_uScript_DelayFixedFrame_Fps_905, logic_uScript_DelayFixedFrame_SingleFrame_905, logic_uScript_DelayFixedFrame_StopSignal_905);
      logic_uScript_DelayFixedFrame_DrivenDelay_905 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.AfterDelay;
      bool test1 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.Stopped;
      if (test)
      {
         Relay_In_497();
      }
      if (test1)
      {
         Relay_In_497();
      }
   }
   
   /// <summary>
   /// The nested form runs the AfterDelay and Stopped checks only while DrivenDelay() returns true.
   /// Each check may call Relay_In_497 on its own.
   /// </summary>
   private void Relay_DrivenDelay_905()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_905 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_905 )
      {
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.AfterDelay)
            {
               Relay_In_497();
            }
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_905.Stopped)
            {
               Relay_In_497();
            }
      }
   }
   
   /// <summary>
   /// Sets local_first_special_System_Boolean to the value the SetBool node writes on its True
   /// entry. It then continues to Relay_True_771 if the node reports Out.
   /// </summary>
   private void Relay_True_907()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_907.True(out logic_uScriptAct_SetBool_Target_907);
      local_first_special_System_Boolean = logic_uScriptAct_SetBool_Target_907;
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_907.Out;
      if (test)
      {
         Relay_True_771();
      }
   }
   
   /// <summary>
   /// The False entry also continues to Relay_True_771, not to a False relay. Both entries lead to
   /// the same next step and differ only in the value stored in local_first_special_System_Boolean.
   /// </summary>
   private void Relay_False_907()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_907.False(out logic_uScriptAct_SetBool_Target_907);
      local_first_special_System_Boolean = logic_uScriptAct_SetBool_Target_907;
      bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_907.Out;
      if (test)
      {
         Relay_True_771();
      }
   }
   
   /// <summary>
   /// Pie-shaped target search from the shared boss. The target field goes in by ref through the
   /// point field, and whatever the node leaves there is copied back to target.
   /// </summary>
   private void Relay_In_910()
   {
      logic_uScript_BossBaseFindTargetPie_bossBase_910 = local_BossBase_BossBase;
      logic_uScript_BossBaseFindTargetPie_point_910 = target;
      logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_910.In(logic_uScript_BossBaseFindTargetPie_bossBase_910, logic_uScript_BossBaseFindTargetPie_origin_910, logic_uScript_BossBaseFindTargetPie_degree_910, logic_uScript_BossBaseFindTargetPie_limit_910, logic_uScript_BossBaseFindTargetPie_related_910, logic_uScript_BossBaseFindTargetPie_doubleSide_910, logic_uScript_BossBaseFindTargetPie_hostOnly_910, ref logic_uScript_BossBaseFindTargetPie_point_910);
      // target is overwritten even on NotFound, with whatever the node left in the ref point. It
      // may be unchanged or may be a new value, depending on the node.
      target = logic_uScript_BossBaseFindTargetPie_point_910;
      bool test = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_910.Found;
      bool test1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_910.NotFound;
      // Found and NotFound both go to Relay_In_361, so the search never stops the chain. Two
      // separate ifs mean both flags set would call it twice.
      if (test)
      {
         Relay_In_361();
      }
      if (test1)
      {
         Relay_In_361();
      }
   }
   
   /// <summary>
   /// First-choice pie search with its own origin, degree, limit, related and doubleSide settings.
   /// Like 910, it passes target in by ref and writes the result back.
   /// </summary>
   private void Relay_In_914()
   {
      logic_uScript_BossBaseFindTargetPie_bossBase_914 = local_BossBase_BossBase;
      logic_uScript_BossBaseFindTargetPie_point_914 = target;
      logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_914.In(logic_uScript_BossBaseFindTargetPie_bossBase_914, logic_uScript_BossBaseFindTargetPie_origin_914, logic_uScript_BossBaseFindTargetPie_degree_914, logic_uScript_BossBaseFindTargetPie_limit_914, logic_uScript_BossBaseFindTargetPie_related_914, logic_uScript_BossBaseFindTargetPie_doubleSide_914, logic_uScript_BossBaseFindTargetPie_hostOnly_914, ref logic_uScript_BossBaseFindTargetPie_point_914);
      target = logic_uScript_BossBaseFindTargetPie_point_914;
      bool test = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_914.Found;
      bool test1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_914.NotFound;
      if (test)
      {
         // On Found, control goes to Relay_In_359.
         Relay_In_359();
      }
      // On NotFound, the search falls back to node 910, which may find a target with its own
      // settings. Node 910 then continues to Relay_In_361 whatever its result.
      if (test1)
      {
         Relay_In_910();
      }
   }
   
   /// <summary>
   /// Delay 919 has two exits. Expiry (AfterDelay) goes to Relay_In_436, and stopping (Stopped)
   /// goes to Relay_In_437. Both flags true would run 436 and then 437.
   /// </summary>
   private void Relay_In_919()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.In(logic_uScript_DelayFixedFrame_Duration_919, logic_uScript_DelayFixedFrame_Fps_919, logic_uScript_DelayFixedFrame_SingleFrame_919, logic_uScript_DelayFixedFrame_StopSignal_919);
      logic_uScript_DelayFixedFrame_DrivenDelay_919 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.AfterDelay;
      bool test1 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.Stopped;
      if (test)
      {
         Relay_In_436();
      }
      if (test1)
      {
         Relay_In_437();
      }
   }
   
   /// <summary>
   /// After Stop, the same two exits are checked. A stop that sets Stopped routes to Relay_In_437
   /// from this relay as well as from the Driven relay.
   /// </summary>
   private void Relay_Stop_919()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.Stop(logic_uScript_DelayFixedFrame_Duration_919, logic_uScript_DelayFixedFrame_Fps_919, logic_uScript_DelayFixedFrame_SingleFrame_919, logic_uScript_DelayFixedFrame_StopSignal_919);
      logic_uScript_DelayFixedFrame_DrivenDelay_919 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.AfterDelay;
      bool test1 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.Stopped;
      if (test)
      {
         Relay_In_436();
      }
      if (test1)
      {
         Relay_In_437();
      }
   }
   
   /// <summary>
   /// The two exits are checked only while DrivenDelay() returns true, with AfterDelay tested
   /// before Stopped.
   /// </summary>
   private void Relay_DrivenDelay_919()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_919 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_919 )
      {
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.AfterDelay)
            {
               Relay_In_436();
            }
            if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_919.Stopped)
            {
               Relay_In_437();
            }
      }
   }
   
   /// <summary>
   /// Delay 920 continues to Relay_In_772 when it expires. It has no Stopped exit, so a stopped
   /// delay ends its branch here.
   /// </summary>
   private void Relay_In_920()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_920.In(logic_uScript_DelayFixedFrame_Duration_920, logic_uScript_DelayFixedFrame_Fps_920, logic_uScript_DelayFixedFrame_SingleFrame_920, logic_uScript_DelayFixedFrame_StopSignal_920);
      logic_uScript_DelayFixedFrame_DrivenDelay_920 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_920.AfterDelay;
      if (test)
      {
         Relay_In_772();
      }
   }
   
   /// <summary>
   /// Continues to Relay_In_772 only if AfterDelay is already set when Stop returns.
   /// </summary>
   private void Relay_Stop_920()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_920.Stop(logic_uScript_DelayFixedFrame_Duration_920, logic_uScript_DelayFixedFrame_Fps_920, logic_uScript_DelayFixedFrame_SingleFrame_920, logic_uScript_DelayFixedFrame_StopSignal_920);
      logic_uScript_DelayFixedFrame_DrivenDelay_920 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_920.AfterDelay;
      if (test)
      {
         Relay_In_772();
      }
   }
   
   /// <summary>
   /// Continues to Relay_In_772 once DrivenDelay() and AfterDelay are both true.
   /// </summary>
   private void Relay_DrivenDelay_920()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_920 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_920.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_920 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_920.AfterDelay  ) {
         Relay_In_772();
      }
   }
   
   /// <summary>
   /// Delay 921 leads to Relay_In_799. It follows the same single-exit pattern as delay 920, with
   /// its own Duration, Fps, SingleFrame and StopSignal fields.
   /// </summary>
   private void Relay_In_921()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_921.In(logic_uScript_DelayFixedFrame_Duration_921, logic_uScript_DelayFixedFrame_Fps_921, logic_uScript_DelayFixedFrame_SingleFrame_921, logic_uScript_DelayFixedFrame_StopSignal_921);
      logic_uScript_DelayFixedFrame_DrivenDelay_921 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_921.AfterDelay;
      if (test)
      {
         Relay_In_799();
      }
   }
   
   /// <summary>
   /// Stop path for delay 921. Relay_In_799 runs only if AfterDelay is true after the Stop call.
   /// </summary>
   private void Relay_Stop_921()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_921.Stop(logic_uScript_DelayFixedFrame_Duration_921, logic_uScript_DelayFixedFrame_Fps_921, logic_uScript_DelayFixedFrame_SingleFrame_921, logic_uScript_DelayFixedFrame_StopSignal_921);
      logic_uScript_DelayFixedFrame_DrivenDelay_921 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_921.AfterDelay;
      if (test)
      {
         Relay_In_799();
      }
   }
   
   /// <summary>
   /// Per-step check: Relay_In_799 requires both DrivenDelay() and AfterDelay.
   /// </summary>
   private void Relay_DrivenDelay_921()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_921 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_921.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_921 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_921.AfterDelay  ) {
         Relay_In_799();
      }
   }
   
   /// <summary>
   /// Delay 922 leads to Relay_In_798 when it expires. It has no stop exit.
   /// </summary>
   private void Relay_In_922()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_922.In(logic_uScript_DelayFixedFrame_Duration_922, logic_uScript_DelayFixedFrame_Fps_922, logic_uScript_DelayFixedFrame_SingleFrame_922, logic_uScript_DelayFixedFrame_StopSignal_922);
      logic_uScript_DelayFixedFrame_DrivenDelay_922 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_922.AfterDelay;
      if (test)
      {
         Relay_In_798();
      }
   }
   
   /// <summary>
   /// Stop path for delay 922, gated on AfterDelay like the other single-exit delays.
   /// </summary>
   private void Relay_Stop_922()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_922.Stop(logic_uScript_DelayFixedFrame_Duration_922, logic_uScript_DelayFixedFrame_Fps_922, logic_uScript_DelayFixedFrame_SingleFrame_922, logic_uScript_DelayFixedFrame_StopSignal_922);
      logic_uScript_DelayFixedFrame_DrivenDelay_922 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_922.AfterDelay;
      if (test)
      {
         Relay_In_798();
      }
   }
   
   /// <summary>
   /// DrivenDelay() result is stored first. Relay_In_798 runs only when both it and AfterDelay are
   /// true.
   /// </summary>
   private void Relay_DrivenDelay_922()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_922 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_922.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_922 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_922.AfterDelay  ) {
         Relay_In_798();
      }
   }
   
   /// <summary>
   /// Delay 923 leads to Relay_In_821 when it expires.
   /// </summary>
   private void Relay_In_923()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_923.In(logic_uScript_DelayFixedFrame_Duration_923, logic_uScript_DelayFixedFrame_Fps_923, logic_uScript_DelayFixedFrame_SingleFrame_923, logic_uScript_DelayFixedFrame_StopSignal_923);
      logic_uScript_DelayFixedFrame_DrivenDelay_923 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_923.AfterDelay;
      if (test)
      {
         Relay_In_821();
      }
   }
   
   /// <summary>
   /// Stop path for delay 923. Relay_In_821 runs only if AfterDelay is already true.
   /// </summary>
   private void Relay_Stop_923()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_923.Stop(logic_uScript_DelayFixedFrame_Duration_923, logic_uScript_DelayFixedFrame_Fps_923, logic_uScript_DelayFixedFrame_SingleFrame_923, logic_uScript_DelayFixedFrame_StopSignal_923);
      logic_uScript_DelayFixedFrame_DrivenDelay_923 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_923.AfterDelay;
      if (test)
      {
         Relay_In_821();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 923 before continuing to Relay_In_821.
   /// </summary>
   private void Relay_DrivenDelay_923()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_923 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_923.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_923 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_923.AfterDelay  ) {
         Relay_In_821();
      }
   }
   
   /// <summary>
   /// Delay 924 leads to Relay_In_810 when it expires.
   /// </summary>
   private void Relay_In_924()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_924.In(logic_uScript_DelayFixedFrame_Duration_924, logic_uScript_DelayFixedFrame_Fps_924, logic_uScript_DelayFixedFrame_SingleFrame_924, logic_uScript_DelayFixedFrame_StopSignal_924);
      logic_uScript_DelayFixedFrame_DrivenDelay_924 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_924.AfterDelay;
      if (test)
      {
         Relay_In_810();
      }
   }
   
   /// <summary>
   /// Stop path for delay 924, continuing to Relay_In_810 only on AfterDelay.
   /// </summary>
   private void Relay_Stop_924()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_924.Stop(logic_uScript_DelayFixedFrame_Duration_924, logic_uScript_DelayFixedFrame_Fps_924, logic_uScript_DelayFixedFrame_SingleFrame_924, logic_uScript_DelayFixedFrame_StopSignal_924);
      logic_uScript_DelayFixedFrame_DrivenDelay_924 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_924.AfterDelay;
      if (test)
      {
         Relay_In_810();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 924. Both conditions must hold to reach Relay_In_810.
   /// </summary>
   private void Relay_DrivenDelay_924()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_924 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_924.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_924 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_924.AfterDelay  ) {
         Relay_In_810();
      }
   }
   
   /// <summary>
   /// Delay 925 leads to Relay_In_774 when it expires.
   /// </summary>
   private void Relay_In_925()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_925.In(logic_uScript_DelayFixedFrame_Duration_925, logic_uScript_DelayFixedFrame_Fps_925, logic_uScript_DelayFixedFrame_SingleFrame_925, logic_uScript_DelayFixedFrame_StopSignal_925);
      logic_uScript_DelayFixedFrame_DrivenDelay_925 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_925.AfterDelay;
      if (test)
      {
         Relay_In_774();
      }
   }
   
   /// <summary>
   /// Stop path for delay 925, gated on AfterDelay.
   /// </summary>
   private void Relay_Stop_925()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_925.Stop(logic_uScript_DelayFixedFrame_Duration_925, logic_uScript_DelayFixedFrame_Fps_925, logic_uScript_DelayFixedFrame_SingleFrame_925, logic_uScript_DelayFixedFrame_StopSignal_925);
      logic_uScript_DelayFixedFrame_DrivenDelay_925 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_925.AfterDelay;
      if (test)
      {
         Relay_In_774();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 925 before Relay_In_774.
   /// </summary>
   private void Relay_DrivenDelay_925()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_925 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_925.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_925 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_925.AfterDelay  ) {
         Relay_In_774();
      }
   }
   
   /// <summary>
   /// Delay 926 leads to Relay_In_776 when it expires.
   /// </summary>
   private void Relay_In_926()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_926.In(logic_uScript_DelayFixedFrame_Duration_926, logic_uScript_DelayFixedFrame_Fps_926, logic_uScript_DelayFixedFrame_SingleFrame_926, logic_uScript_DelayFixedFrame_StopSignal_926);
      logic_uScript_DelayFixedFrame_DrivenDelay_926 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_926.AfterDelay;
      if (test)
      {
         Relay_In_776();
      }
   }
   
   /// <summary>
   /// Stop path for delay 926, continuing to Relay_In_776 only if AfterDelay is set.
   /// </summary>
   private void Relay_Stop_926()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_926.Stop(logic_uScript_DelayFixedFrame_Duration_926, logic_uScript_DelayFixedFrame_Fps_926, logic_uScript_DelayFixedFrame_SingleFrame_926, logic_uScript_DelayFixedFrame_StopSignal_926);
      logic_uScript_DelayFixedFrame_DrivenDelay_926 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_926.AfterDelay;
      if (test)
      {
         Relay_In_776();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 926 before Relay_In_776.
   /// </summary>
   private void Relay_DrivenDelay_926()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_926 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_926.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_926 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_926.AfterDelay  ) {
         Relay_In_776();
      }
   }
   
   /// <summary>
   /// Delay 927 leads to Relay_In_778 when it expires.
   /// </summary>
   private void Relay_In_927()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_927.In(logic_uScript_DelayFixedFrame_Duration_927, logic_uScript_DelayFixedFrame_Fps_927, logic_uScript_DelayFixedFrame_SingleFrame_927, logic_uScript_DelayFixedFrame_StopSignal_927);
      logic_uScript_DelayFixedFrame_DrivenDelay_927 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_927.AfterDelay;
      if (test)
      {
         Relay_In_778();
      }
   }
   
   /// <summary>
   /// Stop path for delay 927, gated on AfterDelay.
   /// </summary>
   private void Relay_Stop_927()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_927.Stop(logic_uScript_DelayFixedFrame_Duration_927, logic_uScript_DelayFixedFrame_Fps_927, logic_uScript_DelayFixedFrame_SingleFrame_927, logic_uScript_DelayFixedFrame_StopSignal_927);
      logic_uScript_DelayFixedFrame_DrivenDelay_927 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_927.AfterDelay;
      if (test)
      {
         Relay_In_778();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 927 before Relay_In_778.
   /// </summary>
   private void Relay_DrivenDelay_927()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_927 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_927.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_927 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_927.AfterDelay  ) {
         Relay_In_778();
      }
   }
   
   /// <summary>
   /// Delay 928 leads to Relay_In_780 when it expires. It is the last of the single-exit delays in
   /// this group.
   /// </summary>
   private void Relay_In_928()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_928.In(logic_uScript_DelayFixedFrame_Duration_928, logic_uScript_DelayFixedFrame_Fps_928, logic_uScript_DelayFixedFrame_SingleFrame_928, logic_uScript_DelayFixedFrame_StopSignal_928);
      logic_uScript_DelayFixedFrame_DrivenDelay_928 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_928.AfterDelay;
      if (test)
      {
         Relay_In_780();
      }
   }
   
   /// <summary>
   /// Stop path for delay 928. Relay_In_780 runs only if AfterDelay is true after Stop.
   /// </summary>
   private void Relay_Stop_928()
   {
      logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_928.Stop(logic_uScript_DelayFixedFrame_Duration_928, logic_uScript_DelayFixedFrame_Fps_928, logic_uScript_DelayFixedFrame_SingleFrame_928, logic_uScript_DelayFixedFrame_StopSignal_928);
      logic_uScript_DelayFixedFrame_DrivenDelay_928 =true;
      bool test = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_928.AfterDelay;
      if (test)
      {
         Relay_In_780();
      }
   }
   
   /// <summary>
   /// Per-step check for delay 928. Relay_In_780 runs only when DrivenDelay() and AfterDelay are
   /// both true.
   /// </summary>
   private void Relay_DrivenDelay_928()
   {
      logic_uScript_DelayFixedFrame_DrivenDelay_928 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_928.DrivenDelay();
      if ( logic_uScript_DelayFixedFrame_DrivenDelay_928 && logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_928.AfterDelay  ) {
         Relay_In_780();
      }
   }
}
