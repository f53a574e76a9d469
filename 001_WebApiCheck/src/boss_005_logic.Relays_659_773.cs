/*
 * Continues a partial class whose relay methods each copy current field values, mostly the boss
 * reference in local_myBoss_BossBase, into a node's input fields, call the node, and then read its
 * result flags to pick the next relay. Control moves depth-first through plain synchronous calls,
 * so a relay returns only after every relay it starts has returned. Shared state lives in class
 * fields: the animator state hash that many checks test, a camera position, the attack type and
 * id, a weak-target name and random ints that choose branches. Typical chains here test the
 * animator state through runs of state checks, roll a random int against a threshold, set boss
 * state values, triggers and transitions, and request two bombs once a fixed delay has passed.
 */
using System;


using UnityEngine;


public partial class boss_005_logic : uScriptLogic
{
   /// <summary>
   /// Pushes the current boss into the node's input before calling In, so a boss reference changed
   /// since the last call is used; the name, value and hostOnly inputs keep whatever they already
   /// hold. Relay_In_658 runs only when the node reports Out.
   /// </summary>
   private void Relay_In_659()
   {
      {
         logic_uScript_BossBaseStateSetInt_bossBase_659 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_659.In(logic_uScript_BossBaseStateSetInt_bossBase_659, logic_uScript_BossBaseStateSetInt_name_659, logic_uScript_BossBaseStateSetInt_value_659, logic_uScript_BossBaseStateSetInt_hostOnly_659);
         // Out is read right after In returns; when it is false the chain stops here and nothing
         // else runs.
         bool test_0 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_659.Out;
         if ( test_0 == true )
         {
            Relay_In_658();
         }
      }
   }
   
   /// <summary>
   /// Raises the signal named by the signalName field on objectToSignal through the node's Rise
   /// entry; no output flag is read, so nothing follows in this relay.
   /// </summary>
   private void Relay_Rise_666()
   {
      {
         logic_uScript_RiseInterruption_uScript_RiseInterruption_666.Rise(logic_uScript_RiseInterruption_objectToSignal_666, logic_uScript_RiseInterruption_signalName_666);
      }
   }
   
   /// <summary>
   /// Focuses the camera on whatever local_first_camera_pos_UnityEngine_Vector3 holds at call time,
   /// which Relay_In_668 fills from the boss posture; if that has not run yet, the field's existing
   /// value is used. No follow-up relay is triggered.
   /// </summary>
   private void Relay_In_667()
   {
      {
         logic_uScript_SetCameraFocus_position_667 = local_first_camera_pos_UnityEngine_Vector3;
         logic_uScript_SetCameraFocus_uScript_SetCameraFocus_667.In(logic_uScript_SetCameraFocus_position_667, logic_uScript_SetCameraFocus_zoom_667, logic_uScript_SetCameraFocus_smooth_667);
      }
   }
   
   /// <summary>
   /// Reads the boss posture into three out fields but keeps only the position, copying it into
   /// local_first_camera_pos_UnityEngine_Vector3 for Relay_In_671 and Relay_In_667; the rotation
   /// and forword values stay in their node fields.
   /// </summary>
   private void Relay_In_668()
   {
      {
         logic_uScript_BossBaseGetPosture_bossBase_668 = local_myBoss_BossBase;
         logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_668.In(logic_uScript_BossBaseGetPosture_bossBase_668, out logic_uScript_BossBaseGetPosture_position_668, out logic_uScript_BossBaseGetPosture_rotation_668, out logic_uScript_BossBaseGetPosture_forword_668);
         // The copy is made before Out is tested, so the shared position is updated even when the
         // chain does not go on.
         local_first_camera_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_668;
         bool test_0 = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_668.Out;
         if ( test_0 == true )
         {
            Relay_In_671();
         }
      }
   }
   
   /// <summary>
   /// Sets the camera focus from the shared position and continues on the node's Immediate flag, so
   /// Relay_In_679 runs within this same call.
   /// </summary>
   private void Relay_In_671()
   {
      {
         logic_uScript_SetCameraFocus_position_671 = local_first_camera_pos_UnityEngine_Vector3;
         logic_uScript_SetCameraFocus_uScript_SetCameraFocus_671.In(logic_uScript_SetCameraFocus_position_671, logic_uScript_SetCameraFocus_zoom_671, logic_uScript_SetCameraFocus_smooth_671);
         bool test_0 = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_671.Immediate;
         if ( test_0 == true )
         {
            Relay_In_679();
         }
      }
   }
   
   /// <summary>
   /// Creates the boss effect named by the node's name field and keeps the returned body in
   /// local_atk2_add_bomb_eff_BossEffectBody as a handle for later relays; on Out it plays a sound
   /// through Relay_In_770.
   /// </summary>
   private void Relay_In_676()
   {
      {
         logic_uScript_BossBaseCreateBossEffect_bossBase_676 = local_myBoss_BossBase;
         logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676.In(logic_uScript_BossBaseCreateBossEffect_bossBase_676, logic_uScript_BossBaseCreateBossEffect_name_676, out logic_uScript_BossBaseCreateBossEffect_effectBody_676);
         local_atk2_add_bomb_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_676;
         bool test_0 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676.Out;
         if ( test_0 == true )
         {
            Relay_In_770();
         }
      }
   }
   
   /// <summary>
   /// Fetches the boss's current weak target name into local_683_System_String; on Out the
   /// comparison runs before the log, so Relay_In_687 logs only after the whole chain started by
   /// the comparison has returned.
   /// </summary>
   private void Relay_In_679()
   {
      {
         logic_uScript_BossBaseGetCurrentWeak_bossBase_679 = local_myBoss_BossBase;
         logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_679.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_679, out logic_uScript_BossBaseGetCurrentWeak_targetName_679);
         local_683_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_679;
         bool test_0 = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_679.Out;
         if ( test_0 == true )
         {
            Relay_In_684();
            Relay_In_687();
         }
      }
   }
   
   /// <summary>
   /// Compares the weak name with the B input: Same leads to Relay_In_559, Different to
   /// Relay_In_797.
   /// </summary>
   private void Relay_In_684()
   {
      {
         logic_uScriptCon_CompareString_A_684 = local_683_System_String;
         logic_uScriptCon_CompareString_uScriptCon_CompareString_684.In(logic_uScriptCon_CompareString_A_684, logic_uScriptCon_CompareString_B_684);
         // Both flags are copied into locals before either branch runs, so the branch taken
         // reflects the node's state right after In, not anything a branch changes.
         bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_684.Same;
         bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_684.Different;
         if ( test_0 == true )
         {
            Relay_In_559();
         }

         if ( test_1 == true )
         {
            Relay_In_797();
         }
      }
   }
   
   /// <summary>
   /// Requests the boss state transition named by the node's name field; on Out it narrows the
   /// target range in Relay_In_689, which in turn updates the inviolability area in Relay_In_697.
   /// </summary>
   private void Relay_In_685()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_685 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_685.In(logic_uScript_BossBaseStateTransition_bossBase_685, logic_uScript_BossBaseStateTransition_name_685, logic_uScript_BossBaseStateTransition_hostOnly_685);
         bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_685.Out;
         if ( test_0 == true )
         {
            Relay_In_689();
         }
      }
   }
   
   /// <summary>
   /// Writes the weak target name into the first slot of the log argument array and logs it between
   /// the stored prefix and postfix.
   /// </summary>
   private void Relay_In_687()
   {
      {
         // index_3 starts at 0, so only slot 0 is ever written: an empty array is grown from
         // length 0 to 1, while a longer array keeps its other entries as they were.
         int index_3 = 0;
         if ( logic_uScriptAct_Log_Target_687.Length <= index_3 )
         {
            Array.Resize<object>(ref logic_uScriptAct_Log_Target_687, index_3 + 1);
         }

         logic_uScriptAct_Log_Target_687[index_3++] = local_683_System_String;
         logic_uScriptAct_Log_uScriptAct_Log_687.In(logic_uScriptAct_Log_Prefix_687, logic_uScriptAct_Log_Target_687, logic_uScriptAct_Log_Postfix_687);
      }
   }
   
   /// <summary>
   /// Applies the target name and ground and air inputs to the boss, then on Out moves on to the
   /// inviolability area step.
   /// </summary>
   private void Relay_In_689()
   {
      {
         logic_uScript_BossBaseSetTargetRangeCollected_bossBase_689 = local_myBoss_BossBase;
         logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_689.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_689, logic_uScript_BossBaseSetTargetRangeCollected_targetName_689, logic_uScript_BossBaseSetTargetRangeCollected_ground_689, logic_uScript_BossBaseSetTargetRangeCollected_air_689);
         bool test_0 = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_689.Out;
         if ( test_0 == true )
         {
            Relay_In_697();
         }
      }
   }
   
   /// <summary>
   /// Branches on local_atk2_add_action_loop_System_Single: when it equals B, Relay_In_53 runs at
   /// once; otherwise Relay_In_710 rolls a random int and Relay_In_709 sends it to Relay_In_53 or
   /// Relay_In_49.
   /// </summary>
   private void Relay_In_691()
   {
      {
         logic_uScriptCon_CompareFloat_A_691 = local_atk2_add_action_loop_System_Single;
         logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_691.In(logic_uScriptCon_CompareFloat_A_691, logic_uScriptCon_CompareFloat_B_691);
         bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_691.EqualTo;
         bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_691.NotEqualTo;
         if ( test_0 == true )
         {
            Relay_In_53();
         }

         if ( test_1 == true )
         {
            Relay_In_710();
         }
      }
   }
   
   /// <summary>
   /// Sets the boss inviolability area from the enable, size and force inputs; no output is read,
   /// so this ends its chain.
   /// </summary>
   private void Relay_In_694()
   {
      {
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_694 = local_myBoss_BossBase;
         logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_694.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_694, logic_uScript_BossBaseSetInviolabilityArea_enable_694, logic_uScript_BossBaseSetInviolabilityArea_size_694, logic_uScript_BossBaseSetInviolabilityArea_force_694);
      }
   }
   
   /// <summary>
   /// Last step of the chain begun by Relay_In_685, with its own enable, size and force fields; no
   /// output is read.
   /// </summary>
   private void Relay_In_697()
   {
      {
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_697 = local_myBoss_BossBase;
         logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_697.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_697, logic_uScript_BossBaseSetInviolabilityArea_enable_697, logic_uScript_BossBaseSetInviolabilityArea_size_697, logic_uScript_BossBaseSetInviolabilityArea_force_697);
      }
   }
   
   /// <summary>
   /// Chooses between Relay_In_392 and a random roll: when local_atk5b_loop_wait_System_Single
   /// equals B, 392 runs directly; otherwise Relay_In_702 rolls a number and Relay_In_700 picks 392
   /// or 393.
   /// </summary>
   private void Relay_In_698()
   {
      {
         logic_uScriptCon_CompareFloat_A_698 = local_atk5b_loop_wait_System_Single;
         logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_698.In(logic_uScriptCon_CompareFloat_A_698, logic_uScriptCon_CompareFloat_B_698);
         bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_698.EqualTo;
         bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_698.NotEqualTo;
         if ( test_0 == true )
         {
            Relay_In_392();
         }

         if ( test_1 == true )
         {
            Relay_In_702();
         }
      }
   }
   
   /// <summary>
   /// Compares the rolled int with B: values at or above B go to Relay_In_392, lower ones to
   /// Relay_In_393. With a B of 3, for example, a roll of 3 or 5 takes 392 and a roll of 2 takes
   /// 393.
   /// </summary>
   private void Relay_In_700()
   {
      {
         logic_uScriptCon_CompareInt_A_700 = local_701_System_Int32;
         logic_uScriptCon_CompareInt_uScriptCon_CompareInt_700.In(logic_uScriptCon_CompareInt_A_700, logic_uScriptCon_CompareInt_B_700);
         bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_700.GreaterThanOrEqualTo;
         bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_700.LessThan;
         if ( test_0 == true )
         {
            Relay_In_392();
         }

         if ( test_1 == true )
         {
            Relay_In_393();
         }
      }
   }
   
   /// <summary>
   /// Rolls a random int between the Min and Max inputs into local_701_System_Int32 and, on Out,
   /// hands it to Relay_In_700 for the threshold test.
   /// </summary>
   private void Relay_In_702()
   {
      {
         logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_702.In(logic_uScriptAct_SetRandomInt_Min_702, logic_uScriptAct_SetRandomInt_Max_702, out logic_uScriptAct_SetRandomInt_TargetInt_702);
         local_701_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_702;
         bool test_0 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_702.Out;
         if ( test_0 == true )
         {
            Relay_In_700();
         }
      }
   }
   
   /// <summary>
   /// Creates a bomb at the node named by nodeName with the speed and two delay inputs; the delay
   /// relays always call this and Relay_In_707 together, each with its own fields, so two bombs are
   /// requested one after the other.
   /// </summary>
   private void Relay_In_704()
   {
      {
         logic_uScript_BossBase005CreateBomb_bossBase_704 = local_myBoss_BossBase;
         logic_uScript_BossBase005CreateBomb_uScript_BossBase005CreateBomb_704.In(logic_uScript_BossBase005CreateBomb_bossBase_704, logic_uScript_BossBase005CreateBomb_nodeName_704, logic_uScript_BossBase005CreateBomb_speed_704, logic_uScript_BossBase005CreateBomb_delayPressage_704, logic_uScript_BossBase005CreateBomb_delayBomb_704);
      }
   }
   
   private void Relay_In_707()
   {
      {
         logic_uScript_BossBase005CreateBomb_bossBase_707 = local_myBoss_BossBase;
         logic_uScript_BossBase005CreateBomb_uScript_BossBase005CreateBomb_707.In(logic_uScript_BossBase005CreateBomb_bossBase_707, logic_uScript_BossBase005CreateBomb_nodeName_707, logic_uScript_BossBase005CreateBomb_speed_707, logic_uScript_BossBase005CreateBomb_delayPressage_707, logic_uScript_BossBase005CreateBomb_delayBomb_707);
      }
   }
   
   /// <summary>
   /// Tests the roll from Relay_In_710 against B: at or above B goes to Relay_In_53, below to
   /// Relay_In_49, so a larger B makes Relay_In_49 the likelier path.
   /// </summary>
   private void Relay_In_709()
   {
      {
         logic_uScriptCon_CompareInt_A_709 = local_711_System_Int32;
         logic_uScriptCon_CompareInt_uScriptCon_CompareInt_709.In(logic_uScriptCon_CompareInt_A_709, logic_uScriptCon_CompareInt_B_709);
         bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_709.GreaterThanOrEqualTo;
         bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_709.LessThan;
         if ( test_0 == true )
         {
            Relay_In_53();
         }

         if ( test_1 == true )
         {
            Relay_In_49();
         }
      }
   }
   
   /// <summary>
   /// Rolls a random int between Min and Max into local_711_System_Int32 and, on Out, tests it in
   /// Relay_In_709.
   /// </summary>
   private void Relay_In_710()
   {
      {
         logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_710.In(logic_uScriptAct_SetRandomInt_Min_710, logic_uScriptAct_SetRandomInt_Max_710, out logic_uScriptAct_SetRandomInt_TargetInt_710);
         local_711_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_710;
         bool test_0 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_710.Out;
         if ( test_0 == true )
         {
            Relay_In_709();
         }
      }
   }
   
   private void Relay_Finished_713()
   {
      {

      }
   }
   
   /// <summary>
   /// Starts the feather sequence with the current boss and the attack type that Relay_In_716
   /// stored in local_atk3_type_System_Int32; the three delay inputs keep their stored values. No
   /// output is read, so the chain ends here.
   /// </summary>
   private void Relay_In_713()
   {
      {
         logic_boss_005_feather_BossBase_713 = local_myBoss_BossBase;
         logic_boss_005_feather_Type_713 = local_atk3_type_System_Int32;
         logic_boss_005_feather_boss_005_feather_713.In(logic_boss_005_feather_BossBase_713, logic_boss_005_feather_Type_713, logic_boss_005_feather_DelayFeatherPhase_713, logic_boss_005_feather_DelayFeather_713, logic_boss_005_feather_DelayBomb_713);
      }
   }
   
   /// <summary>
   /// Copies the feather pattern into the choice list, picks one value using the weight and default
   /// inputs, stores it as local_atk3_type_System_Int32 and, on Out, starts the feather sequence
   /// with it.
   /// </summary>
   private void Relay_In_716()
   {
      {
         #region Array Append
         // idx_636 starts at 0, so the list is sized to exactly the pattern length and fully
         // overwritten: a 5-entry list with a 3-entry pattern is resized to 3 and then holds the 3
         // pattern values. The pattern must be non-null, since its Length is read.
         int idx_636 = 0;
         System.Array source_636 = null;

         source_636 = local_feather_pattern_System_Int32Array;
         if ( logic_uScript_ChoiceInt_list_716.Length != idx_636 + source_636.Length )
         {
            System.Array.Resize<int>(ref logic_uScript_ChoiceInt_list_716, idx_636 + source_636.Length );
         }
         // After the copy idx_636 equals the pattern length; it is not read again.
         System.Array.Copy(source_636, 0, (System.Array) logic_uScript_ChoiceInt_list_716, idx_636, source_636.Length); idx_636 += source_636.Length;         
         #endregion
         
         logic_uScript_ChoiceInt_uScript_ChoiceInt_716.In(logic_uScript_ChoiceInt_list_716, logic_uScript_ChoiceInt_weight_716, logic_uScript_ChoiceInt_defaultValue_716, out logic_uScript_ChoiceInt_result_716);
         local_atk3_type_System_Int32 = logic_uScript_ChoiceInt_result_716;
         bool test_0 = logic_uScript_ChoiceInt_uScript_ChoiceInt_716.Out;
         if ( test_0 == true )
         {
            Relay_In_713();
         }
      }
   }
   
   /// <summary>
   /// Logs local__atk_ID_System_Int32 the way Relay_In_687 logs the weak name, boxing the int into
   /// slot 0 of the object array.
   /// </summary>
   private void Relay_In_719()
   {
      {
         int index_3 = 0;
         if ( logic_uScriptAct_Log_Target_719.Length <= index_3 )
         {
            Array.Resize<object>(ref logic_uScriptAct_Log_Target_719, index_3 + 1);
         }

         logic_uScriptAct_Log_Target_719[index_3++] = local__atk_ID_System_Int32;
         logic_uScriptAct_Log_uScriptAct_Log_719.In(logic_uScriptAct_Log_Prefix_719, logic_uScriptAct_Log_Target_719, logic_uScriptAct_Log_Postfix_719);
      }
   }
   
   /// <summary>
   /// Stores the current attack id in the boss state value named by the node's name field, then on
   /// Out logs that id through Relay_In_719.
   /// </summary>
   private void Relay_In_721()
   {
      {
         logic_uScript_BossBaseStateSetInt_bossBase_721 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetInt_value_721 = local__atk_ID_System_Int32;
         logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_721.In(logic_uScript_BossBaseStateSetInt_bossBase_721, logic_uScript_BossBaseStateSetInt_name_721, logic_uScript_BossBaseStateSetInt_value_721, logic_uScript_BossBaseStateSetInt_hostOnly_721);
         bool test_0 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_721.Out;
         if ( test_0 == true )
         {
            Relay_In_719();
         }
      }
   }
   
   /// <summary>
   /// Sends the configured signal to objectToSignal and, on Out, stores and logs the attack id, so
   /// the id is written only after the signal call has returned.
   /// </summary>
   private void Relay_SendSignal_722()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_722.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_722, logic_uScriptAct_SendSignal_signalName_722);
         bool test_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_722.Out;
         if ( test_0 == true )
         {
            Relay_In_721();
         }
      }
   }
   
   /// <summary>
   /// Tests whether the animator hash in local_statehash_System_Int32 matches the named state: a
   /// match goes on to the target checks in Relay_In_733, a mismatch to Relay_In_380.
   /// </summary>
   private void Relay_In_724()
   {
      {
         logic_uScript_MecanimStateIs_hash_724 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_724.In(logic_uScript_MecanimStateIs_hash_724, logic_uScript_MecanimStateIs_name_724, logic_uScript_MecanimStateIs_hostOnly_724);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_724.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_724.No;
         if ( test_0 == true )
         {
            Relay_In_733();
         }

         if ( test_1 == true )
         {
            Relay_In_380();
         }
      }
   }
   
   /// <summary>
   /// Sets the named state trigger on the boss; Relay_In_726, 732, 736 and 758 follow this same
   /// shape with their own name and hostOnly fields, and none of them reads an output, so each ends
   /// its chain.
   /// </summary>
   private void Relay_In_726()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_726 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_726.In(logic_uScript_BossBaseStateSetTrigger_bossBase_726, logic_uScript_BossBaseStateSetTrigger_name_726, logic_uScript_BossBaseStateSetTrigger_hostOnly_726);
      }
   }
   
   /// <summary>
   /// Picks a trigger by local_right_target_System_Boolean: true fires Relay_In_732, false fires
   /// Relay_In_726. It is reached only when Relay_In_733 found local_none_target_System_Boolean
   /// false.
   /// </summary>
   private void Relay_In_729()
   {
      {
         logic_uScriptCon_CompareBool_Bool_729 = local_right_target_System_Boolean;
         logic_uScriptCon_CompareBool_uScriptCon_CompareBool_729.In(logic_uScriptCon_CompareBool_Bool_729);
         bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_729.True;
         bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_729.False;
         if ( test_0 == true )
         {
            Relay_In_732();
         }

         if ( test_1 == true )
         {
            Relay_In_726();
         }
      }
   }
   
   private void Relay_In_732()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_732 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_732.In(logic_uScript_BossBaseStateSetTrigger_bossBase_732, logic_uScript_BossBaseStateSetTrigger_name_732, logic_uScript_BossBaseStateSetTrigger_hostOnly_732);
      }
   }
   
   /// <summary>
   /// local_none_target_System_Boolean is checked first; when it is true, Relay_In_761 picks a
   /// trigger by the act wait value and local_right_target_System_Boolean is never consulted.
   /// </summary>
   private void Relay_In_733()
   {
      {
         logic_uScriptCon_CompareBool_Bool_733 = local_none_target_System_Boolean;
         logic_uScriptCon_CompareBool_uScriptCon_CompareBool_733.In(logic_uScriptCon_CompareBool_Bool_733);
         bool test_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_733.True;
         bool test_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_733.False;
         if ( test_0 == true )
         {
            Relay_In_761();
         }

         if ( test_1 == true )
         {
            Relay_In_729();
         }
      }
   }
   
   private void Relay_In_736()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_736 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_736.In(logic_uScript_BossBaseStateSetTrigger_bossBase_736, logic_uScript_BossBaseStateSetTrigger_name_736, logic_uScript_BossBaseStateSetTrigger_hostOnly_736);
      }
   }
   
   /// <summary>
   /// State check on the shared hash: a match leads to Relay_In_416, a mismatch to Relay_In_415.
   /// </summary>
   private void Relay_In_737()
   {
      {
         logic_uScript_MecanimStateIs_hash_737 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_737.In(logic_uScript_MecanimStateIs_hash_737, logic_uScript_MecanimStateIs_name_737, logic_uScript_MecanimStateIs_hostOnly_737);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_737.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_737.No;
         if ( test_0 == true )
         {
            Relay_In_416();
         }

         if ( test_1 == true )
         {
            Relay_In_415();
         }
      }
   }
   
   /// <summary>
   /// State check on the shared hash: a match leads to Relay_In_419, a mismatch to Relay_In_424.
   /// </summary>
   private void Relay_In_738()
   {
      {
         logic_uScript_MecanimStateIs_hash_738 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_738.In(logic_uScript_MecanimStateIs_hash_738, logic_uScript_MecanimStateIs_name_738, logic_uScript_MecanimStateIs_hostOnly_738);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_738.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_738.No;
         if ( test_0 == true )
         {
            Relay_In_419();
         }

         if ( test_1 == true )
         {
            Relay_In_424();
         }
      }
   }
   
   /// <summary>
   /// Searches for the nearest target, passing the shared target field by ref and copying the
   /// result back. Found and NotFound both lead to Relay_In_38, so the search only changes which
   /// point target holds when that relay runs; if neither flag is set, nothing follows.
   /// </summary>
   private void Relay_In_741()
   {
      {
         logic_uScript_BossBaseFindTargetNearest_bossBase_741 = local_myBoss_BossBase;
         logic_uScript_BossBaseFindTargetNearest_point_741 = target;
         logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_741.In(logic_uScript_BossBaseFindTargetNearest_bossBase_741, logic_uScript_BossBaseFindTargetNearest_hostOnly_741, ref logic_uScript_BossBaseFindTargetNearest_point_741);
         target = logic_uScript_BossBaseFindTargetNearest_point_741;
         bool test_0 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_741.Found;
         bool test_1 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_741.NotFound;
         if ( test_0 == true )
         {
            Relay_In_38();
         }

         if ( test_1 == true )
         {
            Relay_In_38();
         }
      }
   }
   
   /// <summary>
   /// Starts the fixed delay with the duration, single-frame and stop-signal inputs and sets
   /// DrivenDelay true so Relay_DrivenDelay_742 keeps polling it. If AfterDelay is already set when
   /// In returns, both bomb relays fire here.
   /// </summary>
   private void Relay_In_742()
   {
      {
         logic_uScript_DelayFixed_uScript_DelayFixed_742.In(logic_uScript_DelayFixed_Duration_742, logic_uScript_DelayFixed_SingleFrame_742, logic_uScript_DelayFixed_StopSignal_742);
         logic_uScript_DelayFixed_DrivenDelay_742 = true;
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_742.AfterDelay;
         if ( test_0 == true )
         {
            // Bombs are requested in a fixed order, Relay_In_704 before Relay_In_707.
            Relay_In_704();
            Relay_In_707();
         }
      }
   }
   
   /// <summary>
   /// Stops the delay through the node's Stop entry with the same inputs, still sets DrivenDelay
   /// true, and still fires both bomb relays if AfterDelay is set afterwards.
   /// </summary>
   private void Relay_Stop_742()
   {
      {
         logic_uScript_DelayFixed_uScript_DelayFixed_742.Stop(logic_uScript_DelayFixed_Duration_742, logic_uScript_DelayFixed_SingleFrame_742, logic_uScript_DelayFixed_StopSignal_742);
         logic_uScript_DelayFixed_DrivenDelay_742 = true;
         bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_742.AfterDelay;
         if ( test_0 == true )
         {
            Relay_In_704();
            Relay_In_707();
         }
      }
   }
   
   /// <summary>
   /// Polling step for the delay: stores the result of DrivenDelay() in the flag, then fires both
   /// bomb relays only when that result is true and the node reports AfterDelay in the same call.
   /// </summary>
   private void Relay_DrivenDelay_742()
   {
      {
         logic_uScript_DelayFixed_DrivenDelay_742 = logic_uScript_DelayFixed_uScript_DelayFixed_742.DrivenDelay();
      }      

      if ( logic_uScript_DelayFixed_DrivenDelay_742 && logic_uScript_DelayFixed_uScript_DelayFixed_742.AfterDelay )
      {
         Relay_In_704();
         Relay_In_707();
      }
   }

   /// <summary>
   /// A match sends control into a four-step chain of transition, target range, inviolability area
   /// and a second transition; a mismatch goes to Relay_In_2.
   /// </summary>
   private void Relay_In_743()
   {
      {
         logic_uScript_MecanimStateIs_hash_743 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_743.In(logic_uScript_MecanimStateIs_hash_743, logic_uScript_MecanimStateIs_name_743, logic_uScript_MecanimStateIs_hostOnly_743);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_743.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_743.No;
         if ( test_0 == true )
         {
            Relay_In_748();
         }

         if ( test_1 == true )
         {
            Relay_In_2();
         }
      }
   }
   
   private void Relay_In_746()
   {
      {
         logic_uScript_BossBaseSetInviolabilityArea_bossBase_746 = local_myBoss_BossBase;
         logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_746.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_746, logic_uScript_BossBaseSetInviolabilityArea_enable_746, logic_uScript_BossBaseSetInviolabilityArea_size_746, logic_uScript_BossBaseSetInviolabilityArea_force_746);
         bool test_0 = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_746.Out;
         if ( test_0 == true )
         {
            Relay_In_753();
         }
      }
   }
   
   /// <summary>
   /// Each step of this chain continues only on its own Out, so if this transition does not report
   /// Out, the range and area are left untouched and the last transition never runs.
   /// </summary>
   private void Relay_In_748()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_748 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_748.In(logic_uScript_BossBaseStateTransition_bossBase_748, logic_uScript_BossBaseStateTransition_name_748, logic_uScript_BossBaseStateTransition_hostOnly_748);
         bool test_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_748.Out;
         if ( test_0 == true )
         {
            Relay_In_749();
         }
      }
   }
   
   private void Relay_In_749()
   {
      {
         logic_uScript_BossBaseSetTargetRangeCollected_bossBase_749 = local_myBoss_BossBase;
         logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_749.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_749, logic_uScript_BossBaseSetTargetRangeCollected_targetName_749, logic_uScript_BossBaseSetTargetRangeCollected_ground_749, logic_uScript_BossBaseSetTargetRangeCollected_air_749);
         bool test_0 = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_749.Out;
         if ( test_0 == true )
         {
            Relay_In_746();
         }
      }
   }
   
   /// <summary>
   /// Final transition of the chain begun by Relay_In_748; no output is read, so the chain ends
   /// here.
   /// </summary>
   private void Relay_In_753()
   {
      {
         logic_uScript_BossBaseStateTransition_bossBase_753 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_753.In(logic_uScript_BossBaseStateTransition_bossBase_753, logic_uScript_BossBaseStateTransition_name_753, logic_uScript_BossBaseStateTransition_hostOnly_753);
      }
   }
   
   /// <summary>
   /// First of two state checks in front of signal 368: a match sends it through
   /// Relay_SendSignal_368, otherwise Relay_In_766 tests one more state before falling back to
   /// Relay_In_370.
   /// </summary>
   private void Relay_In_754()
   {
      {
         logic_uScript_MecanimStateIs_hash_754 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_754.In(logic_uScript_MecanimStateIs_hash_754, logic_uScript_MecanimStateIs_name_754, logic_uScript_MecanimStateIs_hostOnly_754);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_754.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_754.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_368();
         }

         if ( test_1 == true )
         {
            Relay_In_766();
         }
      }
   }
   
   private void Relay_In_756()
   {
      {
         logic_uScript_MecanimStateIs_hash_756 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_756.In(logic_uScript_MecanimStateIs_hash_756, logic_uScript_MecanimStateIs_name_756, logic_uScript_MecanimStateIs_hostOnly_756);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_756.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_756.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_371();
         }

         if ( test_1 == true )
         {
            Relay_In_763();
         }
      }
   }
   
   /// <summary>
   /// Head of a cascade in which 757, 756, 763 and 765 each test the shared hash against their own
   /// state name; the first match sends signal 371, and only when all four say No does control
   /// reach Relay_In_375. If 763's state matches, 757 and 756 say No, 763 says Yes and 765 is never
   /// checked.
   /// </summary>
   private void Relay_In_757()
   {
      {
         logic_uScript_MecanimStateIs_hash_757 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_757.In(logic_uScript_MecanimStateIs_hash_757, logic_uScript_MecanimStateIs_name_757, logic_uScript_MecanimStateIs_hostOnly_757);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_757.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_757.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_371();
         }

         if ( test_1 == true )
         {
            Relay_In_756();
         }
      }
   }
   
   /// <summary>
   /// Trigger reached from Relay_In_761 when the act wait value differs from B.
   /// </summary>
   private void Relay_In_758()
   {
      {
         logic_uScript_BossBaseStateSetTrigger_bossBase_758 = local_myBoss_BossBase;
         logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_758.In(logic_uScript_BossBaseStateSetTrigger_bossBase_758, logic_uScript_BossBaseStateSetTrigger_name_758, logic_uScript_BossBaseStateSetTrigger_hostOnly_758);
      }
   }
   
   /// <summary>
   /// Compares local_atk5b_act_wait_System_Single with B: equal fires the trigger in Relay_In_736,
   /// any other value the one in Relay_In_758.
   /// </summary>
   private void Relay_In_761()
   {
      {
         logic_uScriptCon_CompareFloat_A_761 = local_atk5b_act_wait_System_Single;
         logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_761.In(logic_uScriptCon_CompareFloat_A_761, logic_uScriptCon_CompareFloat_B_761);
         bool test_0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_761.EqualTo;
         bool test_1 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_761.NotEqualTo;
         if ( test_0 == true )
         {
            Relay_In_736();
         }

         if ( test_1 == true )
         {
            Relay_In_758();
         }
      }
   }
   
   /// <summary>
   /// A match sends signal 374 through Relay_SendSignal_374; a mismatch continues to Relay_In_414.
   /// </summary>
   private void Relay_In_762()
   {
      {
         logic_uScript_MecanimStateIs_hash_762 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762.In(logic_uScript_MecanimStateIs_hash_762, logic_uScript_MecanimStateIs_name_762, logic_uScript_MecanimStateIs_hostOnly_762);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_762.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_374();
         }

         if ( test_1 == true )
         {
            Relay_In_414();
         }
      }
   }
   
   /// <summary>
   /// Third step of the cascade begun by Relay_In_757; a mismatch passes to the last step,
   /// Relay_In_765.
   /// </summary>
   private void Relay_In_763()
   {
      {
         logic_uScript_MecanimStateIs_hash_763 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_763.In(logic_uScript_MecanimStateIs_hash_763, logic_uScript_MecanimStateIs_name_763, logic_uScript_MecanimStateIs_hostOnly_763);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_763.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_763.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_371();
         }

         if ( test_1 == true )
         {
            Relay_In_765();
         }
      }
   }
   
   /// <summary>
   /// Last step of the cascade: a match still sends signal 371, and a mismatch leaves it for
   /// Relay_In_375.
   /// </summary>
   private void Relay_In_765()
   {
      {
         logic_uScript_MecanimStateIs_hash_765 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.In(logic_uScript_MecanimStateIs_hash_765, logic_uScript_MecanimStateIs_name_765, logic_uScript_MecanimStateIs_hostOnly_765);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_765.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_371();
         }

         if ( test_1 == true )
         {
            Relay_In_375();
         }
      }
   }
   
   /// <summary>
   /// Second check in front of signal 368, reached only when Relay_In_754 says No; a further
   /// mismatch goes to Relay_In_370.
   /// </summary>
   private void Relay_In_766()
   {
      {
         logic_uScript_MecanimStateIs_hash_766 = local_statehash_System_Int32;
         logic_uScript_MecanimStateIs_uScript_MecanimStateIs_766.In(logic_uScript_MecanimStateIs_hash_766, logic_uScript_MecanimStateIs_name_766, logic_uScript_MecanimStateIs_hostOnly_766);
         bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_766.Yes;
         bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_766.No;
         if ( test_0 == true )
         {
            Relay_SendSignal_368();
         }

         if ( test_1 == true )
         {
            Relay_In_370();
         }
      }
   }
   
   /// <summary>
   /// Stops the looping sound whose AudioSource is held in
   /// local_nt_bat_112_UnityEngine_AudioSource, using whatever handle that field holds at call
   /// time.
   /// </summary>
   private void Relay_In_768()
   {
      {
         logic_uScript_StopLoopSound_handle_768 = local_nt_bat_112_UnityEngine_AudioSource;
         logic_uScript_StopLoopSound_uScript_StopLoopSound_768.In(logic_uScript_StopLoopSound_handle_768);
      }
   }
   
   /// <summary>
   /// Plays the sound named by the node's name field; it is reached after the bomb effect is
   /// created and ends that chain.
   /// </summary>
   private void Relay_In_770()
   {
      {
         logic_uScript_PlaySound_uScript_PlaySound_770.In(logic_uScript_PlaySound_name_770);
      }
   }
   
   /// <summary>
   /// Plays a named sound and, when the node's Immediate flag is set, goes on to Relay_In_196
   /// within the same call.
   /// </summary>
   private void Relay_In_773()
   {
      {
         logic_uScript_PlaySound_uScript_PlaySound_773.In(logic_uScript_PlaySound_name_773);
         bool test_0 = logic_uScript_PlaySound_uScript_PlaySound_773.Immediate;
         if ( test_0 == true )
         {
            Relay_In_196();
         }
      }
   }

}
