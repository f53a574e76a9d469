/*
 * Relays events from GUI buttons, sub-graph nodes and boss posture queries into a chain of Relay_
 * methods that run the boss's per-state logic. Each relay copies shared local_ fields into one
 * node's input fields, calls the node, copies its outputs back into local_ fields, then reads the
 * node's result flags to choose the next relay. The local_ fields, such as the boss base, the last
 * hit target name, the attack counters and the level parameters, are the only state the relays
 * share, so a relay that reads a field depends on an earlier relay having written it.
 * Initialization must fetch the boss base before any relay that passes local_BossBase_BossBase to
 * a node, and the same holds for the state hash and target-name fields read after enter, break and
 * down events.
 */
using System;
using UnityEngine;

public partial class boss_010_logic : uScriptLogic
{
   /// <summary>
   /// Each button handler ignores its sender and event arguments and calls the relay with the same
   /// event name and numeric suffix, so the suffix is the only link between a button event and the
   /// chain it starts.
   /// </summary>
   private void uScriptAct_GUILayoutButton_OnButtonUp_582( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_582( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_586( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_586( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_586( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_586( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_586( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_586( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_586( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_586( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_589( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_589( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_589( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_589( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_589( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_589( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_589( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_589( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_592( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_592( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_592( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_592( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_592( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_592( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_592( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_592( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_595( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_595( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_595( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_595( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_595( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_595( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_595( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_595( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_598( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_598( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_598( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_598( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_598( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_598( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_598( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_598( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_601( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_601( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_601( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_601( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_601( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_601( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_601( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_601( ); }
   private void uScriptAct_GUILayoutButton_OnButtonClicked_604( System.Object o, System.EventArgs e ) { Relay_OnButtonClicked_604( ); }
   private void uScriptAct_GUILayoutButton_OnButtonDown_604( System.Object o, System.EventArgs e ) { Relay_OnButtonDown_604( ); }
   private void uScriptAct_GUILayoutButton_OnButtonHeld_604( System.Object o, System.EventArgs e ) { Relay_OnButtonHeld_604( ); }
   private void uScriptAct_GUILayoutButton_OnButtonUp_604( System.Object o, System.EventArgs e ) { Relay_OnButtonUp_604( ); }
   /// <summary>
   /// The Finished event of the first-contact sub-graph resumes the chain through
   /// Relay_Finished_607; that node is started by Relay__Start_607 from the first-contact handler
   /// below.
   /// </summary>
   private void boss_010_first_contact_Finished_607( System.Object o, boss_010_first_contact.LogicEventArgs e ) { Relay_Finished_607( ); }
   
   /// <summary>
   /// The seven level parameters are copied from the event arguments into the node's output fields
   /// and then into the shared local_ fields before Relay_Out_609 runs, so every relay reached from
   /// that call already sees the new seed time, AI level, down time and loop values.
   /// </summary>
   private void boss_010_level_param_Out_609( System.Object o, boss_010_level_param.LogicEventArgs e )
   {
      logic_boss_010_level_param_seed_time_609 = e.seed_time;
      logic_boss_010_level_param_ai_level_609 = e.ai_level;
      logic_boss_010_level_param_down_time_609 = e.down_time;
      logic_boss_010_level_param_atk_press_loop_609 = e.atk_press_loop;
      logic_boss_010_level_param_atk_arm_loop_609 = e.atk_arm_loop;
      logic_boss_010_level_param_special_loop_609 = e.special_loop;
      logic_boss_010_level_param_atk_rote_loop_609 = e.atk_rote_loop;
      local_seed_time_System_Single = logic_boss_010_level_param_seed_time_609;
      local_ai_level_System_Single = logic_boss_010_level_param_ai_level_609;
      local_down_time_System_Single = logic_boss_010_level_param_down_time_609;
      local_atk_press_loop_System_Single = logic_boss_010_level_param_atk_press_loop_609;
      local_atk_arm_loop_System_Single = logic_boss_010_level_param_atk_arm_loop_609;
      local_special_loop_System_Single = logic_boss_010_level_param_special_loop_609;
      local_atk_rote_loop_System_Single = logic_boss_010_level_param_atk_rote_loop_609;
      Relay_Out_609( );
   }
   
   /// <summary>
   /// Only the position is copied into local_R_seed_center_Pos_UnityEngine_Vector3; the rotation
   /// stays in the node field. The handlers for 936 and 964 write the same local, so whichever
   /// posture result arrives last sets the seed center.
   /// </summary>
   private void GetBossNodePosture_Out_932( System.Object o, GetBossNodePosture.LogicEventArgs e )
   {
      logic_GetBossNodePosture_Pos_932 = e.Pos;
      logic_GetBossNodePosture_Rot_932 = e.Rot;
      local_R_seed_center_Pos_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_932;
      Relay_Out_932( );
   }
   
   /// <summary>
   /// Same copy as the 932 handler but for node 936; it overwrites the shared seed center position.
   /// </summary>
   private void GetBossNodePosture_Out_936( System.Object o, GetBossNodePosture.LogicEventArgs e )
   {
      logic_GetBossNodePosture_Pos_936 = e.Pos;
      logic_GetBossNodePosture_Rot_936 = e.Rot;
      local_R_seed_center_Pos_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_936;
      Relay_Out_936( );
   }
   
   /// <summary>
   /// Same copy as the 932 handler but for node 964; it also overwrites the shared seed center
   /// position.
   /// </summary>
   private void GetBossNodePosture_Out_964( System.Object o, GetBossNodePosture.LogicEventArgs e )
   {
      logic_GetBossNodePosture_Pos_964 = e.Pos;
      logic_GetBossNodePosture_Rot_964 = e.Rot;
      local_R_seed_center_Pos_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_964;
      Relay_Out_964( );
   }
   /// <summary>
   /// The bomb-creation handlers carry no data into the graph; each one only continues the chain
   /// tied to its numeric suffix.
   /// </summary>
   private void boss_010_CreateBullet_Bomb_Out_997( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_997( ); }
   private void boss_010_CreateBullet_Bomb_Out_998( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_998( ); }
   private void boss_010_CreateBullet_Bomb_Out_1002( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1002( ); }
   private void boss_010_CreateBullet_Bomb_Out_1006( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1006( ); }
   private void boss_010_CreateBullet_Bomb_Out_1011( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1011( ); }
   private void boss_010_CreateBullet_Bomb_Out_1015( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1015( ); }
   private void boss_010_CreateBullet_Bomb_Out_1020( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1020( ); }
   private void boss_010_CreateBullet_Bomb_Out_1024( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1024( ); }
   private void boss_010_CreateBullet_Bomb_Out_1029( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1029( ); }
   private void boss_010_CreateBullet_Bomb_Out_1031( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1031( ); }
   private void boss_010_CreateBullet_Bomb_Out_1033( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1033( ); }
   private void boss_010_CreateBullet_Bomb_Out_1040( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1040( ); }
   private void boss_010_CreateBullet_Bomb_Out_1045( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1045( ); }
   private void boss_010_CreateBullet_Bomb_Out_1047( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1047( ); }
   private void boss_010_CreateBullet_Bomb_Out_1049( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1049( ); }
   private void boss_010_CreateBullet_Bomb_Out_1056( System.Object o, boss_010_CreateBullet_Bomb.LogicEventArgs e ) { Relay_Out_1056( ); }
   
   /// <summary>
   /// The state hash from the enter event is stored first because Relay_In_57 reads
   /// local_statehash_System_Int32 to test the Mecanim state. Swapping these lines would test the
   /// hash left by the previous event.
   /// </summary>
   private void Relay_OnEnterHandler_0()
   {
      local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_0;
      Relay_In_57();
   }
   
   /// <summary>
   /// Leaving a state records the hash but starts no chain, so the next relay that reads
   /// local_statehash_System_Int32 sees the hash of the state just left.
   /// </summary>
   private void Relay_OnLeaveHandler_0()
   {
      local_statehash_System_Int32 = event_UnityEngine_GameObject_StateHash_0;
   }
   
   /// <summary>
   /// Relay_In_4 must run first because Relay_In_13 passes local_BossBase_BossBase to its node.
   /// Relay_In_4 runs the whole Relay_In_609 chain before it returns, so Relay_In_13 runs
   /// afterwards. If the boss-base lookup reports no success, Relay_In_609 is skipped, but
   /// Relay_In_13 still runs with the value the lookup wrote.
   /// </summary>
   private void Relay_OnInitializeHandler_2()
   {
      Relay_In_4();
      Relay_In_13();
   }
   
   /// <summary>
   /// First contact starts the first-contact sub-graph; its Finished event comes back through the
   /// handler for 607 above.
   /// </summary>
   private void Relay_OnFirstContactHandler_2()
   {
      Relay__Start_607();
   }
   
   private void Relay_OnStartHandler_2()
   {
      Relay_SendSignal_559();
   }
   
   private void Relay_OnUpdateHandler_2()
   {
   }
   
   /// <summary>
   /// On death the boss base is sent the state transition set up in node 31's name and hostOnly
   /// fields.
   /// </summary>
   private void Relay_OnDeadHandler_2()
   {
      Relay_In_31();
   }
   
   private void Relay_OnEndHandler_2()
   {
   }
   
   private void Relay_OnActionInEpisodeHandler_2()
   {
   }
   
   /// <summary>
   /// The lookup's out value is written to local_BossBase_BossBase before Out is checked, so the
   /// shared field is overwritten even when Out is false. Only a true Out continues into the
   /// level-parameter chain.
   /// </summary>
   private void Relay_In_4()
   {
      logic_uScript_GetBossBase_uScript_GetBossBase_4.In(out logic_uScript_GetBossBase_bossBase_4);
      local_BossBase_BossBase = logic_uScript_GetBossBase_bossBase_4;
      bool test = logic_uScript_GetBossBase_uScript_GetBossBase_4.Out;
      if ( test == true )
      {
         Relay_In_609();
         return;
      }
   }
   
   /// <summary>
   /// Second link of the chain 7 → 5 → 19: stores the rotation speed, then continues to set the
   /// attack range.
   /// </summary>
   private void Relay_In_5()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_5.In(logic_uScriptAct_SetFloat_Value_5, out logic_uScriptAct_SetFloat_Target_5);
      local_rotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_5;
      bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_5.Out;
      if ( test == true )
      {
         Relay_In_19();
         return;
      }
   }
   
   /// <summary>
   /// Start of the chain 7 → 5 → 19. It stores the move speed and, when the set node reports Out,
   /// continues to the rotation speed.
   /// </summary>
   private void Relay_In_7()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.In(logic_uScriptAct_SetFloat_Value_7, out logic_uScriptAct_SetFloat_Target_7);
      local_moveSpeed_System_Single = logic_uScriptAct_SetFloat_Target_7;
      bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.Out;
      if ( test == true )
      {
         Relay_In_5();
         return;
      }
   }
   
   private void Relay_In_13()
   {
      logic_uScript_BossBaseStateSetInt_bossBase_13 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_13.In(logic_uScript_BossBaseStateSetInt_bossBase_13, logic_uScript_BossBaseStateSetInt_name_13, logic_uScript_BossBaseStateSetInt_value_13, logic_uScript_BossBaseStateSetInt_hostOnly_13);
   }
   
   /// <summary>
   /// Last link of the speed chain. It stores the attack range and does not check Out, so nothing
   /// follows it.
   /// </summary>
   private void Relay_In_19()
   {
      logic_uScriptAct_SetFloat_uScriptAct_SetFloat_19.In(logic_uScriptAct_SetFloat_Value_19, out logic_uScriptAct_SetFloat_Target_19);
      local_atk_range_System_Single = logic_uScriptAct_SetFloat_Target_19;
   }
   
   /// <summary>
   /// One configured value is copied into all six per-attack counters. For example, with Value_20
   /// equal to 3, atk1 through atk6 each become 3, and on Out the chain goes on to read the boss
   /// posture.
   /// </summary>
   private void Relay_In_20()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_20.In(logic_uScriptAct_SetInt_Value_20, out logic_uScriptAct_SetInt_Target_20);
      local_atk2_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_20;
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_20;
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_20;
      local_atk5_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_20;
      local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_20;
      local_atk6_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_20;
      bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_20.Out;
      if ( test == true )
      {
         Relay_In_41();
         return;
      }
   }
   
   /// <summary>
   /// A break event stores the target name, then runs four relays in a fixed order: it logs the
   /// name, compares it against two configured strings, and raises the interruption signal last.
   /// The string checks do not stop one another, so both transitions run if both comparisons report
   /// Same.
   /// </summary>
   private void Relay_OnBreakHandler_21()
   {
      local_23_System_String = event_UnityEngine_GameObject_targetName_21;
      Relay_In_25();
      Relay_In_26();
      Relay_In_27();
      Relay_Rise_39();
   }
   
   /// <summary>
   /// A down event raises the interruption before Relay_In_851 runs, which is the reverse of the
   /// break handler, where the signal comes last.
   /// </summary>
   private void Relay_OnDownHandler_21()
   {
      local_23_System_String = event_UnityEngine_GameObject_targetName_21;
      Relay_Rise_39();
      Relay_In_851();
   }
   
   /// <summary>
   /// A reaction event only records the target name for later relays; it starts no chain.
   /// </summary>
   private void Relay_OnReactionHandler_21()
   {
      local_23_System_String = event_UnityEngine_GameObject_targetName_21;
   }
   
   /// <summary>
   /// The log target array is grown to at least one element, and only index 0 is set to the target
   /// name. Any further elements keep whatever they held before and are passed to the log node as
   /// they are.
   /// </summary>
   private void Relay_In_25()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_25.Length <= index) System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_25, index + 1);
      logic_uScriptAct_Log_Target_25[index] = local_23_System_String; ++index;
      logic_uScriptAct_Log_uScriptAct_Log_25.In(logic_uScriptAct_Log_Prefix_25, logic_uScriptAct_Log_Target_25, logic_uScriptAct_Log_Postfix_25);
   }
   
   /// <summary>
   /// Only the Same result is followed. A target name that differs from B_26 ends the chain here.
   /// </summary>
   private void Relay_In_26()
   {
      logic_uScriptCon_CompareString_A_26 = local_23_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_26.In(logic_uScriptCon_CompareString_A_26, logic_uScriptCon_CompareString_B_26);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_26.Same;
      if ( test == true )
      {
         Relay_In_28();
         return;
      }
   }
   
   /// <summary>
   /// Same pattern as Relay_In_26 but with B_27, leading to transition 29 instead of 28.
   /// </summary>
   private void Relay_In_27()
   {
      logic_uScriptCon_CompareString_A_27 = local_23_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_27.In(logic_uScriptCon_CompareString_A_27, logic_uScriptCon_CompareString_B_27);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_27.Same;
      if ( test == true )
      {
         Relay_In_29();
         return;
      }
   }
   
   /// <summary>
   /// The transition passes the current boss base from the shared field, so it depends on
   /// Relay_In_4 having run.
   /// </summary>
   private void Relay_In_28()
   {
      logic_uScript_BossBaseStateTransition_bossBase_28 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_28.In(logic_uScript_BossBaseStateTransition_bossBase_28, logic_uScript_BossBaseStateTransition_name_28, logic_uScript_BossBaseStateTransition_hostOnly_28);
   }
   
   private void Relay_In_29()
   {
      logic_uScript_BossBaseStateTransition_bossBase_29 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_29.In(logic_uScript_BossBaseStateTransition_bossBase_29, logic_uScript_BossBaseStateTransition_name_29, logic_uScript_BossBaseStateTransition_hostOnly_29);
   }
   
   /// <summary>
   /// When the transition reports Out, the weak_head flag is set true through Relay_True_38.
   /// </summary>
   private void Relay_In_30()
   {
      logic_uScript_BossBaseStateTransition_bossBase_30 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_30.In(logic_uScript_BossBaseStateTransition_bossBase_30, logic_uScript_BossBaseStateTransition_name_30, logic_uScript_BossBaseStateTransition_hostOnly_30);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_30.Out;
      if ( test == true )
      {
         Relay_True_38();
         return;
      }
   }
   
   private void Relay_In_31()
   {
      logic_uScript_BossBaseStateTransition_bossBase_31 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_31.In(logic_uScript_BossBaseStateTransition_bossBase_31, logic_uScript_BossBaseStateTransition_name_31, logic_uScript_BossBaseStateTransition_hostOnly_31);
   }
   
   /// <summary>
   /// Marks a configured target range as collected on the current boss base. The ground and air
   /// arguments come from node fields, not from shared locals.
   /// </summary>
   private void Relay_In_32()
   {
      logic_uScript_BossBaseSetTargetRangeCollected_bossBase_32 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_32.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_32, logic_uScript_BossBaseSetTargetRangeCollected_targetName_32, logic_uScript_BossBaseSetTargetRangeCollected_ground_32, logic_uScript_BossBaseSetTargetRangeCollected_air_32);
   }
   
   /// <summary>
   /// The set-bool node writes through an out argument, and the result is then copied into the
   /// shared local_weak_head_System_Boolean.
   /// </summary>
   private void Relay_True_38()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_38.True(out logic_uScriptAct_SetBool_Target_38);
      local_weak_head_System_Boolean = logic_uScriptAct_SetBool_Target_38;
   }
   
   /// <summary>
   /// Counterpart of Relay_True_38: it clears the weak_head flag through the same node.
   /// </summary>
   private void Relay_False_38()
   {
      logic_uScriptAct_SetBool_uScriptAct_SetBool_38.False(out logic_uScriptAct_SetBool_Target_38);
      local_weak_head_System_Boolean = logic_uScriptAct_SetBool_Target_38;
   }
   
   /// <summary>
   /// Raises the configured signal on the configured object; it reads no shared local, so it
   /// behaves the same from the break and down handlers.
   /// </summary>
   private void Relay_Rise_39()
   {
      logic_uScript_RiseInterruption_uScript_RiseInterruption_39.Rise(logic_uScript_RiseInterruption_objectToSignal_39, logic_uScript_RiseInterruption_signalName_39);
   }
   
   /// <summary>
   /// Focuses the camera on the stored first camera position. It uses whatever Relay_In_41 last
   /// wrote there and does not check any result.
   /// </summary>
   private void Relay_In_40()
   {
      logic_uScript_SetCameraFocus_position_40 = local_first_camera_pos_UnityEngine_Vector3;
      logic_uScript_SetCameraFocus_uScript_SetCameraFocus_40.In(logic_uScript_SetCameraFocus_position_40, logic_uScript_SetCameraFocus_zoom_40, logic_uScript_SetCameraFocus_smooth_40);
   }
   
   /// <summary>
   /// The boss posture gives a position, rotation and forward vector, but only the position is kept
   /// in a shared field, as the first camera position. On Out, Relay_In_43 focuses the camera on
   /// it.
   /// </summary>
   private void Relay_In_41()
   {
      logic_uScript_BossBaseGetPosture_bossBase_41 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_41.In(logic_uScript_BossBaseGetPosture_bossBase_41, out logic_uScript_BossBaseGetPosture_position_41, out logic_uScript_BossBaseGetPosture_rotation_41, out logic_uScript_BossBaseGetPosture_forword_41);
      local_first_camera_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_41;
      bool test = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_41.Out;
      if ( test == true )
      {
         Relay_In_43();
         return;
      }
   }
   
   /// <summary>
   /// The camera focus node is checked only for its Immediate output; when that is set, the chain
   /// continues to Relay_In_975.
   /// </summary>
   private void Relay_In_43()
   {
      logic_uScript_SetCameraFocus_position_43 = local_first_camera_pos_UnityEngine_Vector3;
      logic_uScript_SetCameraFocus_uScript_SetCameraFocus_43.In(logic_uScript_SetCameraFocus_position_43, logic_uScript_SetCameraFocus_zoom_43, logic_uScript_SetCameraFocus_smooth_43);
      bool test = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_43.Immediate;
      if ( test == true )
      {
         Relay_In_975();
         return;
      }
   }
   
   /// <summary>
   /// The current weak target name is stored before both follow-ups run. Relay_In_49 and every
   /// relay it reaches finish before Relay_In_51 logs the name.
   /// </summary>
   private void Relay_In_45()
   {
      logic_uScript_BossBaseGetCurrentWeak_bossBase_45 = local_BossBase_BossBase;
      logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_45.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_45, out logic_uScript_BossBaseGetCurrentWeak_targetName_45);
      local_48_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_45;
      bool test = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_45.Out;
      if ( test == true )
      {
         Relay_In_49();
         Relay_In_51();
         return;
      }
   }
   
   /// <summary>
   /// Three outcomes follow from the weak name. If it equals B_49, only the target range is marked
   /// collected. If it equals B_55, the boss moves to the next weak point, then runs transition 50,
   /// range 52 and area 54. Any other name runs transition 50, range 52 and area 54 directly.
   /// </summary>
   private void Relay_In_49()
   {
      logic_uScriptCon_CompareString_A_49 = local_48_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_49.In(logic_uScriptCon_CompareString_A_49, logic_uScriptCon_CompareString_B_49);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_49.Same;
      bool test2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_49.Different;
      if ( test == true )
      {
         Relay_In_32();
         return;
      }
      if ( test2 == true )
      {
         Relay_In_55();
         return;
      }
   }
   
   /// <summary>
   /// Range 52 and inviolability area 54 are reached only if this transition reports Out.
   /// </summary>
   private void Relay_In_50()
   {
      logic_uScript_BossBaseStateTransition_bossBase_50 = local_BossBase_BossBase;
      logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_50.In(logic_uScript_BossBaseStateTransition_bossBase_50, logic_uScript_BossBaseStateTransition_name_50, logic_uScript_BossBaseStateTransition_hostOnly_50);
      bool test = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_50.Out;
      if ( test == true )
      {
         Relay_In_52();
         return;
      }
   }
   
   private void Relay_In_51()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_51.Length <= index) System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_51, index + 1);
      logic_uScriptAct_Log_Target_51[index] = local_48_System_String; ++index;
      logic_uScriptAct_Log_uScriptAct_Log_51.In(logic_uScriptAct_Log_Prefix_51, logic_uScriptAct_Log_Target_51, logic_uScriptAct_Log_Postfix_51);
   }
   
   /// <summary>
   /// The inviolability area is set only after the range node reports Out. The enable, size and
   /// force values come from node fields.
   /// </summary>
   private void Relay_In_52()
   {
      logic_uScript_BossBaseSetTargetRangeCollected_bossBase_52 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_52.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_52, logic_uScript_BossBaseSetTargetRangeCollected_targetName_52, logic_uScript_BossBaseSetTargetRangeCollected_ground_52, logic_uScript_BossBaseSetTargetRangeCollected_air_52);
      bool test = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_52.Out;
      if ( test == true )
      {
         Relay_In_54();
         return;
      }
   }
   
   private void Relay_In_54()
   {
      logic_uScript_BossBaseSetInviolabilityArea_bossBase_54 = local_BossBase_BossBase;
      logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_54.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_54, logic_uScript_BossBaseSetInviolabilityArea_enable_54, logic_uScript_BossBaseSetInviolabilityArea_size_54, logic_uScript_BossBaseSetInviolabilityArea_force_54);
   }
   
   /// <summary>
   /// Second test in the weak-name branch. A match first moves to the next weak point, and both
   /// outcomes end up at transition 50.
   /// </summary>
   private void Relay_In_55()
   {
      logic_uScriptCon_CompareString_A_55 = local_48_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_55.In(logic_uScriptCon_CompareString_A_55, logic_uScriptCon_CompareString_B_55);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_55.Same;
      bool test2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_55.Different;
      if ( test == true )
      {
         Relay_In_56();
         return;
      }
      if ( test2 == true )
      {
         Relay_In_50();
         return;
      }
   }
   
   /// <summary>
   /// When the move to the next weak point reports Out, the chain continues with transition 50;
   /// otherwise it stops here.
   /// </summary>
   private void Relay_In_56()
   {
      logic_uScript_BossBaseMoveNextWeak_bossBase_56 = local_BossBase_BossBase;
      logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_56.In(logic_uScript_BossBaseMoveNextWeak_bossBase_56, logic_uScript_BossBaseMoveNextWeak_targetName_56);
      bool test = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_56.Out;
      if ( test == true )
      {
         Relay_In_50();
         return;
      }
   }
   
   /// <summary>
   /// The state hash stored by the enter handler is tested against a configured state name. Yes
   /// continues to Relay_In_916 and No to Relay_In_257, so exactly one of them runs when the node
   /// sets one flag.
   /// </summary>
   private void Relay_In_57()
   {
      logic_uScript_MecanimStateIs_hash_57 = local_statehash_System_Int32;
      logic_uScript_MecanimStateIs_uScript_MecanimStateIs_57.In(logic_uScript_MecanimStateIs_hash_57, logic_uScript_MecanimStateIs_name_57, logic_uScript_MecanimStateIs_hostOnly_57);
      bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_57.Yes;
      bool test2 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_57.No;
      if ( test == true )
      {
         Relay_In_916();
         return;
      }
      if ( test2 == true )
      {
         Relay_In_257();
         return;
      }
   }
   
   /// <summary>
   /// Logs the current atk6 counter through the same one-slot array pattern as the other log
   /// relays.
   /// </summary>
   private void Relay_In_59()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_59.Length <= index) System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_59, index + 1);
      logic_uScriptAct_Log_Target_59[index] = local_atk6_cnt_System_Int32; ++index;
      logic_uScriptAct_Log_uScriptAct_Log_59.In(logic_uScriptAct_Log_Prefix_59, logic_uScriptAct_Log_Target_59, logic_uScriptAct_Log_Postfix_59);
   }
   
   /// <summary>
   /// Subtracts B_61 from the atk1 counter and writes the result back. For example, 3 with B_61
   /// equal to 1 leaves 2, and on Out the chain continues to Relay_In_232.
   /// </summary>
   private void Relay_In_61()
   {
      logic_uScriptAct_SubtractInt_A_61 = local_atk1_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_61.In(logic_uScriptAct_SubtractInt_A_61, logic_uScriptAct_SubtractInt_B_61, out logic_uScriptAct_SubtractInt_IntResult_61, out logic_uScriptAct_SubtractInt_FloatResult_61);
      local_atk1_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_61;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_61.Out;
      if ( test == true )
      {
         Relay_In_232();
         return;
      }
   }
   
   /// <summary>
   /// The GreaterThan branch has no return, so after SendSignal_233 the LessThanOrEqualTo flag is
   /// still checked and can also lead to Relay_In_822.
   /// </summary>
   private void Relay_In_63()
   {
      logic_uScriptCon_CompareInt_A_63 = local_atk4_cnt_System_Int32;
      logic_uScriptCon_CompareInt_uScriptCon_CompareInt_63.In(logic_uScriptCon_CompareInt_A_63, logic_uScriptCon_CompareInt_B_63);
      bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_63.GreaterThan;
      bool test2 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_63.LessThanOrEqualTo;
      if ( test == true )
      {
         Relay_SendSignal_233();
      }
      if ( test2 == true )
      {
         Relay_In_822();
         return;
      }
   }
   
   /// <summary>
   /// Routes on the stored signal string: Same goes to Relay_In_226 and Different goes to
   /// Relay_In_94.
   /// </summary>
   private void Relay_In_64()
   {
      logic_uScriptCon_CompareString_A_64 = local_signal_System_String;
      logic_uScriptCon_CompareString_uScriptCon_CompareString_64.In(logic_uScriptCon_CompareString_A_64, logic_uScriptCon_CompareString_B_64);
      bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_64.Same;
      bool test2 = logic_uScriptCon_CompareString_uScriptCon_CompareString_64.Different;
      if ( test == true )
      {
         Relay_In_226();
         return;
      }
      if ( test2 == true )
      {
         Relay_In_94();
         return;
      }
   }
   
   /// <summary>
   /// Same decrement as Relay_In_61 but for the atk5 counter, continuing to Relay_In_134.
   /// </summary>
   private void Relay_In_65()
   {
      logic_uScriptAct_SubtractInt_A_65 = local_atk5_cnt_System_Int32;
      logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_65.In(logic_uScriptAct_SubtractInt_A_65, logic_uScriptAct_SubtractInt_B_65, out logic_uScriptAct_SubtractInt_IntResult_65, out logic_uScriptAct_SubtractInt_FloatResult_65);
      local_atk5_cnt_System_Int32 = logic_uScriptAct_SubtractInt_IntResult_65;
      bool test = logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_65.Out;
      if ( test == true )
      {
         Relay_In_134();
         return;
      }
   }
   
   /// <summary>
   /// Logs the atk4 counter, and on the log node's Out continues to Relay_In_104, unlike the log
   /// relays that end their chain.
   /// </summary>
   private void Relay_In_67()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_67.Length <= index) System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_67, index + 1);
      logic_uScriptAct_Log_Target_67[index] = local_atk4_cnt_System_Int32; ++index;
      logic_uScriptAct_Log_uScriptAct_Log_67.In(logic_uScriptAct_Log_Prefix_67, logic_uScriptAct_Log_Target_67, logic_uScriptAct_Log_Postfix_67);
      bool test2 = logic_uScriptAct_Log_uScriptAct_Log_67.Out;
      if ( test2 == true )
      {
         Relay_In_104();
         return;
      }
   }
   
   /// <summary>
   /// Adds B_69 to local_atk_cnt_System_Int32, a counter separate from the six per-attack counters.
   /// For example, 4 plus 1 stores 5, then Relay_In_213 runs.
   /// </summary>
   private void Relay_In_69()
   {
      logic_uScriptAct_AddInt_v2_A_69 = local_atk_cnt_System_Int32;
      logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_69.In(logic_uScriptAct_AddInt_v2_A_69, logic_uScriptAct_AddInt_v2_B_69, out logic_uScriptAct_AddInt_v2_IntResult_69, out logic_uScriptAct_AddInt_v2_FloatResult_69);
      local_atk_cnt_System_Int32 = logic_uScriptAct_AddInt_v2_IntResult_69;
      bool test = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_69.Out;
      if ( test == true )
      {
         Relay_In_213();
         return;
      }
   }
   
   /// <summary>
   /// Logs the atk5 counter, then continues to Relay_In_244 when the log node reports Out.
   /// </summary>
   private void Relay_In_70()
   {
      int index = 0;
      if (logic_uScriptAct_Log_Target_70.Length <= index) System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_70, index + 1);
      logic_uScriptAct_Log_Target_70[index] = local_atk5_cnt_System_Int32; ++index;
      logic_uScriptAct_Log_uScriptAct_Log_70.In(logic_uScriptAct_Log_Prefix_70, logic_uScriptAct_Log_Target_70, logic_uScriptAct_Log_Postfix_70);
      bool test2 = logic_uScriptAct_Log_uScriptAct_Log_70.Out;
      if ( test2 == true )
      {
         Relay_In_244();
         return;
      }
   }
   
   /// <summary>
   /// Resets only the atk3 counter, unlike Relay_In_20, which sets all six. On Out it continues to
   /// Relay_In_249.
   /// </summary>
   private void Relay_In_72()
   {
      logic_uScriptAct_SetInt_uScriptAct_SetInt_72.In(logic_uScriptAct_SetInt_Value_72, out logic_uScriptAct_SetInt_Target_72);
      local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_72;
      bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_72.Out;
      if ( test == true )
      {
         Relay_In_249();
         return;
      }
   }
}
