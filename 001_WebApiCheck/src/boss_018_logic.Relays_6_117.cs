/*
 * Drives one boss's behaviour as a graph of small nodes joined by Relay methods: each relay copies
 * shared state such as local_myBoss_BossBase, target, the speed fields and
 * local_signal_System_String into that node's own parameter fields, calls the node, then reads its
 * output flags and calls the next relay. A received signal is stored by Relay_OnReceiveSignal_15
 * and walked through a chain of string comparisons, where a match runs one handler and a mismatch
 * hands the same string to the next comparison. Handlers set speeds, counters and the target
 * point, pick left or right state triggers, move or rotate the boss, wait, and send signals
 * onward. Move, rotate and delay nodes have three entries: In starts them, Cancel or Stop ends
 * them, and a Driven relay re-checks them, and each entry continues down the same path once the
 * node reports it is done. Because all relays share the class fields, the order in which they run
 * decides which target and speeds a node sees.
 */
using UnityEngine;

public partial class boss_018_logic : uScriptLogic
{
 /// <summary>
 /// Stores the node's output in local_rotSpeed_System_Single before following Out, so Relay_In_127
 /// and any later rotate relay (Relay_In_27, Relay_In_83) read the new rotation speed.
 /// </summary>
 private void Relay_In_6()
 {
  this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6.In(logic_uScriptAct_SetFloat_Value_6, out logic_uScriptAct_SetFloat_Target_6);
  this.local_rotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_6;
  bool test_0 = this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6.Out;
  if (test_0 == true)
  {
   this.Relay_In_127();
  }
 }

 /// <summary>
 /// Same pattern for move speed: local_moveSpeed_System_Single is updated first, and Relay_In_38
 /// copies it as the MoveTo speed the next time it runs; the chain then continues to Relay_In_281.
 /// </summary>
 private void Relay_In_7()
 {
  this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.In(logic_uScriptAct_SetFloat_Value_7, out logic_uScriptAct_SetFloat_Target_7);
  this.local_moveSpeed_System_Single = logic_uScriptAct_SetFloat_Target_7;
  bool test_0 = this.logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7.Out;
  if (test_0 == true)
  {
   this.Relay_In_281();
  }
 }

 /// <summary>
 /// Right-side state trigger chosen by Relay_In_14; it has no outgoing relay, so that branch ends
 /// here.
 /// </summary>
 private void Relay_In_10()
 {
  // The boss reference is copied from the shared local on every call, so whichever boss is in
  // local_myBoss_BossBase at that moment receives the trigger.
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_10 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_10.In(logic_uScript_BossBaseStateSetTrigger_bossBase_10, logic_uScript_BossBaseStateSetTrigger_name_10, logic_uScript_BossBaseStateSetTrigger_hostOnly_10);
 }

 /// <summary>
 /// Left-side state trigger chosen by Relay_In_14.
 /// </summary>
 private void Relay_In_12()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_12 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_12.In(logic_uScript_BossBaseStateSetTrigger_bossBase_12, logic_uScript_BossBaseStateSetTrigger_name_12, logic_uScript_BossBaseStateSetTrigger_hostOnly_12);
 }

 /// <summary>
 /// Decides on which side of the boss the current target lies and fires the matching state trigger:
 /// Left leads to Relay_In_12, Right to Relay_In_10.
 /// </summary>
 private void Relay_In_14()
 {
  this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_14 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_14 = this.target;
  this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_14, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_14);
  // Both flags are read after the single In call and tested by separate ifs, so this method itself
  // does not make the two branches exclusive; the node's flags alone decide which trigger runs.
  bool test_0 = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.Left;
  bool test_1 = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14.Right;
  if (test_0 == true)
  {
   this.Relay_In_12();
  }
  if (test_1 == true)
  {
   this.Relay_In_10();
  }
 }

 /// <summary>
 /// Entry point for received signals: the signal text is saved in local_signal_System_String, which
 /// every CompareString relay below reads as its A value, and dispatch starts at Relay_In_100.
 /// </summary>
 private void Relay_OnReceiveSignal_15()
 {
  this.local_signal_System_String = this.event_UnityEngine_GameObject_Signal_15;
  this.Relay_In_100();
 }

 /// <summary>
 /// One link of the signal dispatch chain: A is the saved signal and B is this node's stored text.
 /// On a match Relay_In_188 handles it; otherwise the same string moves on to Relay_In_81.
 /// </summary>
 private void Relay_In_17()
 {
  this.logic_uScriptCon_CompareString_A_17 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_17.In(logic_uScriptCon_CompareString_A_17, logic_uScriptCon_CompareString_B_17);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_17.Different;
  if (test_0 == true)
  {
   this.Relay_In_188();
  }
  if (test_1 == true)
  {
   this.Relay_In_81();
  }
 }

 /// <summary>
 /// Runs a Break node; the breakTime it writes is not read in this method and no relay follows.
 /// </summary>
 private void Relay_In_20()
 {
  this.logic_uScriptAct_Break_uScriptAct_Break_20.In(logic_uScriptAct_Break_LogOuput_20, out logic_uScriptAct_Break_breakTime_20);
 }

 private void Relay_In_23()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_23 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_23.In(logic_uScript_BossBaseStateSetTrigger_bossBase_23, logic_uScript_BossBaseStateSetTrigger_name_23, logic_uScript_BossBaseStateSetTrigger_hostOnly_23);
 }

 /// <summary>
 /// Starts turning the boss toward target at local_rotSpeed_System_Single. The Driven flag marks
 /// the node as started so Relay_Driven_27 can re-check it; if the node already reports Finished on
 /// this first call, Relay_In_31 runs at once.
 /// </summary>
 private void Relay_In_27()
 {
  this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_27 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseRotateByDirectionTo_to0_27 = this.target;
  this.logic_uScript_BossBaseRotateByDirectionTo_speed0_27 = this.local_rotSpeed_System_Single;
  this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_27, logic_uScript_BossBaseRotateByDirectionTo_to0_27, logic_uScript_BossBaseRotateByDirectionTo_speed0_27, logic_uScript_BossBaseRotateByDirectionTo_permissible0_27, logic_uScript_BossBaseRotateByDirectionTo_linear0_27, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_27);
  this.logic_uScript_BossBaseRotateByDirectionTo_Driven_27 = true;
  bool test_0 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.Finished;
  if (test_0 == true)
  {
   this.Relay_In_31();
  }
 }

 /// <summary>
 /// Cancels the rotation with the current inputs; if the node reports Finished afterwards, the
 /// chain still continues to Relay_In_31 just as a completed rotation would.
 /// </summary>
 private void Relay_Cancel_27()
 {
  this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_27 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseRotateByDirectionTo_to0_27 = this.target;
  this.logic_uScript_BossBaseRotateByDirectionTo_speed0_27 = this.local_rotSpeed_System_Single;
  this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_27, logic_uScript_BossBaseRotateByDirectionTo_to0_27, logic_uScript_BossBaseRotateByDirectionTo_speed0_27, logic_uScript_BossBaseRotateByDirectionTo_permissible0_27, logic_uScript_BossBaseRotateByDirectionTo_linear0_27, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_27);
  this.logic_uScript_BossBaseRotateByDirectionTo_Driven_27 = true;
  bool test_0 = this.logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.Finished;
  if (test_0 == true)
  {
   this.Relay_In_31();
  }
 }

 /// <summary>
 /// Re-check entry for the rotation: the Driven flag is replaced by the node's Driven() result, and
 /// Relay_In_31 runs only when that result and Finished are both true.
 /// </summary>
 private void Relay_Driven_27()
 {
  this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_27 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseRotateByDirectionTo_to0_27 = this.target;
  this.logic_uScript_BossBaseRotateByDirectionTo_speed0_27 = this.local_rotSpeed_System_Single;
  // Driven() is passed none of the fields refreshed above; those copies only keep the stored
  // parameters in step with the shared locals.
  logic_uScript_BossBaseRotateByDirectionTo_Driven_27 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.Driven();
  if (logic_uScript_BossBaseRotateByDirectionTo_Driven_27 == true && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_27.Finished == true)
  {
   this.Relay_In_31();
  }
 }

 /// <summary>
 /// State trigger reached when the directional rotation of Relay_In_27 finishes, whether through
 /// In, Cancel or Driven; nothing follows it.
 /// </summary>
 private void Relay_In_31()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_31 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_31.In(logic_uScript_BossBaseStateSetTrigger_bossBase_31, logic_uScript_BossBaseStateSetTrigger_name_31, logic_uScript_BossBaseStateSetTrigger_hostOnly_31);
 }

 /// <summary>
 /// Dispatch link: a match starts the directional rotation in Relay_In_27, a mismatch passes the
 /// signal on to Relay_In_227.
 /// </summary>
 private void Relay_In_32()
 {
  this.logic_uScriptCon_CompareString_A_32 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_32.In(logic_uScriptCon_CompareString_A_32, logic_uScriptCon_CompareString_B_32);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_32.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_32.Different;
  if (test_0 == true)
  {
   this.Relay_In_27();
  }
  if (test_1 == true)
  {
   this.Relay_In_227();
  }
 }

 /// <summary>
 /// Moves the boss toward target, with local_atk_range_System_Single as the range and
 /// local_moveSpeed_System_Single as the speed; when the node reports Finished, Relay_In_487 runs.
 /// All inputs are read from shared fields at call time, so target must already have been set (for
 /// example by Relay_In_63 or Relay_In_64).
 /// </summary>
 private void Relay_In_38()
 {
  this.logic_uScript_BossBaseMoveTo_bossBase0_38 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseMoveTo_to0_38 = this.target;
  this.logic_uScript_BossBaseMoveTo_range0_38 = this.local_atk_range_System_Single;
  this.logic_uScript_BossBaseMoveTo_speed0_38 = this.local_moveSpeed_System_Single;
  this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.In(logic_uScript_BossBaseMoveTo_bossBase0_38, logic_uScript_BossBaseMoveTo_to0_38, logic_uScript_BossBaseMoveTo_range0_38, logic_uScript_BossBaseMoveTo_speed0_38, logic_uScript_BossBaseMoveTo_stopSignals_38);
  this.logic_uScript_BossBaseMoveTo_Driven_38 = true;
  bool test_0 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.Finished;
  if (test_0 == true)
  {
   this.Relay_In_487();
  }
 }

 /// <summary>
 /// Cancelling the move still leads to Relay_In_487 if Finished is set, so the follow-up cannot
 /// tell a cancelled move from a completed one by this path alone.
 /// </summary>
 private void Relay_Cancel_38()
 {
  this.logic_uScript_BossBaseMoveTo_bossBase0_38 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseMoveTo_to0_38 = this.target;
  this.logic_uScript_BossBaseMoveTo_range0_38 = this.local_atk_range_System_Single;
  this.logic_uScript_BossBaseMoveTo_speed0_38 = this.local_moveSpeed_System_Single;
  this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_38, logic_uScript_BossBaseMoveTo_to0_38, logic_uScript_BossBaseMoveTo_range0_38, logic_uScript_BossBaseMoveTo_speed0_38, logic_uScript_BossBaseMoveTo_stopSignals_38);
  this.logic_uScript_BossBaseMoveTo_Driven_38 = true;
  bool test_0 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.Finished;
  if (test_0 == true)
  {
   this.Relay_In_487();
  }
 }

 /// <summary>
 /// Continues to Relay_In_487 only when Driven() returns true and the node is Finished; otherwise
 /// nothing follows and the flag keeps the Driven() result.
 /// </summary>
 private void Relay_Driven_38()
 {
  this.logic_uScript_BossBaseMoveTo_bossBase0_38 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseMoveTo_to0_38 = this.target;
  this.logic_uScript_BossBaseMoveTo_range0_38 = this.local_atk_range_System_Single;
  this.logic_uScript_BossBaseMoveTo_speed0_38 = this.local_moveSpeed_System_Single;
  logic_uScript_BossBaseMoveTo_Driven_38 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.Driven();
  if (logic_uScript_BossBaseMoveTo_Driven_38 == true && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_38.Finished == true)
  {
   this.Relay_In_487();
  }
 }

 /// <summary>
 /// Dispatch link reached from Relay_In_84: a match runs Relay_In_368, a mismatch continues to
 /// Relay_In_292.
 /// </summary>
 private void Relay_In_39()
 {
  this.logic_uScriptCon_CompareString_A_39 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_39.In(logic_uScriptCon_CompareString_A_39, logic_uScriptCon_CompareString_B_39);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_39.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_39.Different;
  if (test_0 == true)
  {
   this.Relay_In_368();
  }
  if (test_1 == true)
  {
   this.Relay_In_292();
  }
 }

 /// <summary>
 /// State trigger on the boss with no outgoing relay.
 /// </summary>
 private void Relay_In_42()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_42 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_42.In(logic_uScript_BossBaseStateSetTrigger_bossBase_42, logic_uScript_BossBaseStateSetTrigger_name_42, logic_uScript_BossBaseStateSetTrigger_hostOnly_42);
 }

 /// <summary>
 /// Dispatch link: a match selects an attack through the switch in Relay_In_50, a mismatch
 /// continues to Relay_In_156.
 /// </summary>
 private void Relay_In_49()
 {
  this.logic_uScriptCon_CompareString_A_49 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_49.In(logic_uScriptCon_CompareString_A_49, logic_uScriptCon_CompareString_B_49);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_49.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_49.Different;
  if (test_0 == true)
  {
   this.Relay_In_50();
  }
  if (test_1 == true)
  {
   this.Relay_In_156();
  }
 }

 /// <summary>
 /// Output1 of the attack switch sets the attack-1 counter through Relay_In_91; each of the other
 /// outputs below leads into its own relay.
 /// </summary>
 private void Relay_Output1_50()
 {
  this.Relay_In_91();
 }

 private void Relay_Output2_50()
 {
  this.Relay_In_344();
 }

 private void Relay_Output3_50()
 {
  this.Relay_In_350();
 }

 private void Relay_Output4_50()
 {
  this.Relay_In_351();
 }

 private void Relay_Output5_50()
 {
  this.Relay_In_357();
 }

 private void Relay_Output6_50()
 {
  this.Relay_In_664();
 }

 /// <summary>
 /// Hands local__atk_ID_System_Int32 to the manual switch as its current output; the switch's
 /// outputs are the six Relay_OutputN_50 methods above, so this ID must be set before a signal
 /// matching Relay_In_49 arrives for the intended attack path to follow.
 /// </summary>
 private void Relay_In_50()
 {
  this.logic_uScriptCon_ManualSwitch_CurrentOutput_50 = this.local__atk_ID_System_Int32;
  this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_50.In(logic_uScriptCon_ManualSwitch_CurrentOutput_50);
 }

 /// <summary>
 /// Left-side state trigger chosen by Relay_In_59.
 /// </summary>
 private void Relay_In_54()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_54 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_54.In(logic_uScript_BossBaseStateSetTrigger_bossBase_54, logic_uScript_BossBaseStateSetTrigger_name_54, logic_uScript_BossBaseStateSetTrigger_hostOnly_54);
 }

 /// <summary>
 /// Right-side state trigger chosen by Relay_In_59.
 /// </summary>
 private void Relay_In_56()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_56 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_56.In(logic_uScript_BossBaseStateSetTrigger_bossBase_56, logic_uScript_BossBaseStateSetTrigger_name_56, logic_uScript_BossBaseStateSetTrigger_hostOnly_56);
 }

 /// <summary>
 /// Same side test as Relay_In_14 but with its own pair of triggers: Left leads to Relay_In_54,
 /// Right to Relay_In_56. Relay_In_63 calls it right after overwriting target, so the side is
 /// judged against the new point.
 /// </summary>
 private void Relay_In_59()
 {
  this.logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_59 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_59 = this.target;
  this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_59.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_59, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_59);
  bool test_0 = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_59.Left;
  bool test_1 = this.logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_59.Right;
  if (test_0 == true)
  {
   this.Relay_In_54();
  }
  if (test_1 == true)
  {
   this.Relay_In_56();
  }
 }

 /// <summary>
 /// Dispatch link: a match sets target to a stored vector and then picks a side (Relay_In_63), a
 /// mismatch continues to Relay_In_17.
 /// </summary>
 private void Relay_In_62()
 {
  this.logic_uScriptCon_CompareString_A_62 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_62.In(logic_uScriptCon_CompareString_A_62, logic_uScriptCon_CompareString_B_62);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_62.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_62.Different;
  if (test_0 == true)
  {
   this.Relay_In_63();
  }
  if (test_1 == true)
  {
   this.Relay_In_17();
  }
 }

 /// <summary>
 /// Overwrites target with this node's stored Value; target is shared, so every later move, rotate
 /// or nearest-target search uses this point until another relay replaces it.
 /// </summary>
 private void Relay_In_63()
 {
  this.logic_uScriptAct_SetVector3_uScriptAct_SetVector3_63.In(logic_uScriptAct_SetVector3_Value_63, out logic_uScriptAct_SetVector3_TargetVector3_63);
  this.target = logic_uScriptAct_SetVector3_TargetVector3_63;
  bool test_0 = this.logic_uScriptAct_SetVector3_uScriptAct_SetVector3_63.Out;
  if (test_0 == true)
  {
   this.Relay_In_59();
  }
 }

 /// <summary>
 /// Searches for the nearest target, with target passed by ref as the starting point and also
 /// receiving the result.
 /// </summary>
 private void Relay_In_64()
 {
  this.logic_uScript_BossBaseFindTargetNearest_bossBase_64 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseFindTargetNearest_point_64 = this.target;
  this.logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_64.In(logic_uScript_BossBaseFindTargetNearest_bossBase_64, logic_uScript_BossBaseFindTargetNearest_hostOnly_64, ref logic_uScript_BossBaseFindTargetNearest_point_64);
  // target is written back whatever the outcome, so on NotFound it holds whatever the node left in
  // the ref parameter.
  this.target = logic_uScript_BossBaseFindTargetNearest_point_64;
  // The flags map inversely onto local_none_target_System_Boolean: Found calls Relay_False_70 (a
  // target exists) and NotFound calls Relay_True_69. Relay_In_111 later reads this flag to choose
  // its path.
  bool test_0 = this.logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_64.Found;
  bool test_1 = this.logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_64.NotFound;
  if (test_0 == true)
  {
   this.Relay_False_70();
  }
  if (test_1 == true)
  {
   this.Relay_True_69();
  }
 }

 /// <summary>
 /// Marks that no target was found; when Relay_In_111 next runs it will send signal 103.
 /// </summary>
 private void Relay_True_69()
 {
  this.logic_uScriptAct_SetBool_uScriptAct_SetBool_69.True(out logic_uScriptAct_SetBool_Target_69);
  this.local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_69;
 }

 /// <summary>
 /// SetBool nodes 69 and 70 both write the same shared flag, so whichever of these four relays ran
 /// last decides its value.
 /// </summary>
 private void Relay_False_69()
 {
  this.logic_uScriptAct_SetBool_uScriptAct_SetBool_69.False(out logic_uScriptAct_SetBool_Target_69);
  this.local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_69;
 }

 private void Relay_True_70()
 {
  this.logic_uScriptAct_SetBool_uScriptAct_SetBool_70.True(out logic_uScriptAct_SetBool_Target_70);
  this.local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_70;
 }

 private void Relay_False_70()
 {
  this.logic_uScriptAct_SetBool_uScriptAct_SetBool_70.False(out logic_uScriptAct_SetBool_Target_70);
  this.local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_70;
 }

 /// <summary>
 /// Dispatch link: a match runs the nearest-target search in Relay_In_64, a mismatch continues to
 /// Relay_In_206.
 /// </summary>
 private void Relay_In_71()
 {
  this.logic_uScriptCon_CompareString_A_71 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_71.In(logic_uScriptCon_CompareString_A_71, logic_uScriptCon_CompareString_B_71);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_71.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_71.Different;
  if (test_0 == true)
  {
   this.Relay_In_64();
  }
  if (test_1 == true)
  {
   this.Relay_In_206();
  }
 }

 /// <summary>
 /// Right-side state trigger chosen by Relay_In_82.
 /// </summary>
 private void Relay_In_74()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_74 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_74.In(logic_uScript_BossBaseStateSetTrigger_bossBase_74, logic_uScript_BossBaseStateSetTrigger_name_74, logic_uScript_BossBaseStateSetTrigger_hostOnly_74);
 }

 /// <summary>
 /// Left-side state trigger chosen by Relay_In_82.
 /// </summary>
 private void Relay_In_76()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_76 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_76.In(logic_uScript_BossBaseStateSetTrigger_bossBase_76, logic_uScript_BossBaseStateSetTrigger_name_76, logic_uScript_BossBaseStateSetTrigger_hostOnly_76);
 }

 /// <summary>
 /// Dispatch link after Relay_In_17: a match switches rotation side by angle (Relay_In_82), a
 /// mismatch continues to Relay_In_32.
 /// </summary>
 private void Relay_In_81()
 {
  this.logic_uScriptCon_CompareString_A_81 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_81.In(logic_uScriptCon_CompareString_A_81, logic_uScriptCon_CompareString_B_81);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_81.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_81.Different;
  if (test_0 == true)
  {
   this.Relay_In_82();
  }
  if (test_1 == true)
  {
   this.Relay_In_32();
  }
 }

 /// <summary>
 /// Unlike Relay_In_14 and Relay_In_59, the side here is chosen from a stored degree value rather
 /// than from target; Left leads to Relay_In_76 and Right to Relay_In_74.
 /// </summary>
 private void Relay_In_82()
 {
  this.logic_uScript_BossBaseSwitchRotationSide_bossBase_82 = this.local_myBoss_BossBase;
  //logic_uScript_BossBaseSwitchRotationSide_targetDegree_82 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_82.In(logic_uScript_BossBaseSwitchRotationSide_bossBase_82, logic_uScript_BossBaseSwitchRotationSide_targetDegree_82);
  bool test_0 = this.logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_82.Left;
  bool test_1 = this.logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_82.Right;
  if (test_0 == true)
  {
   this.Relay_In_76();
  }
  if (test_1 == true)
  {
   this.Relay_In_74();
  }
 }

 /// <summary>
 /// Rotates the boss to a stored value rather than toward target, at local_rotSpeed_System_Single;
 /// once Finished, Relay_In_90 fires a state trigger.
 /// </summary>
 private void Relay_In_83()
 {
  this.logic_uScript_BossBaseRotateTo_bossBase0_83 = this.local_myBoss_BossBase;
  //logic_uScript_BossBaseRotateTo_to0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_BossBaseRotateTo_speed0_83 = this.local_rotSpeed_System_Single;
  //logic_uScript_BossBaseRotateTo_permissible0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_BossBaseRotateTo_linear0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.In(logic_uScript_BossBaseRotateTo_bossBase0_83, logic_uScript_BossBaseRotateTo_to0_83, logic_uScript_BossBaseRotateTo_speed0_83, logic_uScript_BossBaseRotateTo_permissible0_83, logic_uScript_BossBaseRotateTo_linear0_83, logic_uScript_BossBaseRotateTo_stopSignals_83);
  this.logic_uScript_BossBaseRotateTo_Driven_83 = true;
  bool test_0 = this.logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.Finished;
  if (test_0 == true)
  {
   this.Relay_In_90();
  }
 }

 /// <summary>
 /// A cancelled rotation also leads to Relay_In_90 if the node reports Finished.
 /// </summary>
 private void Relay_Cancel_83()
 {
  this.logic_uScript_BossBaseRotateTo_bossBase0_83 = this.local_myBoss_BossBase;
  //logic_uScript_BossBaseRotateTo_to0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_BossBaseRotateTo_speed0_83 = this.local_rotSpeed_System_Single;
  //logic_uScript_BossBaseRotateTo_permissible0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_BossBaseRotateTo_linear0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.Cancel(logic_uScript_BossBaseRotateTo_bossBase0_83, logic_uScript_BossBaseRotateTo_to0_83, logic_uScript_BossBaseRotateTo_speed0_83, logic_uScript_BossBaseRotateTo_permissible0_83, logic_uScript_BossBaseRotateTo_linear0_83, logic_uScript_BossBaseRotateTo_stopSignals_83);
  this.logic_uScript_BossBaseRotateTo_Driven_83 = true;
  bool test_0 = this.logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.Finished;
  if (test_0 == true)
  {
   this.Relay_In_90();
  }
 }

 /// <summary>
 /// Re-check entry for the rotation: Relay_In_90 runs only when Driven() is true and the node is
 /// Finished.
 /// </summary>
 private void Relay_Driven_83()
 {
  this.logic_uScript_BossBaseRotateTo_bossBase0_83 = this.local_myBoss_BossBase;
  //logic_uScript_BossBaseRotateTo_to0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_BossBaseRotateTo_speed0_83 = this.local_rotSpeed_System_Single;
  //logic_uScript_BossBaseRotateTo_permissible0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_BossBaseRotateTo_linear0_83 method parameter isn't explicitly set so the default value or last set value will be used.
  logic_uScript_BossBaseRotateTo_Driven_83 = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.Driven();
  if (logic_uScript_BossBaseRotateTo_Driven_83 == true && logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_83.Finished == true)
  {
   this.Relay_In_90();
  }
 }

 /// <summary>
 /// Dispatch link: a match starts the stored-value rotation in Relay_In_83, a mismatch continues to
 /// Relay_In_39.
 /// </summary>
 private void Relay_In_84()
 {
  this.logic_uScriptCon_CompareString_A_84 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_84.In(logic_uScriptCon_CompareString_A_84, logic_uScriptCon_CompareString_B_84);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_84.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_84.Different;
  if (test_0 == true)
  {
   this.Relay_In_83();
  }
  if (test_1 == true)
  {
   this.Relay_In_39();
  }
 }

 /// <summary>
 /// End of the Relay_In_83 rotation path; no relay follows the trigger.
 /// </summary>
 private void Relay_In_90()
 {
  this.logic_uScript_BossBaseStateSetTrigger_bossBase_90 = this.local_myBoss_BossBase;
  this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_90.In(logic_uScript_BossBaseStateSetTrigger_bossBase_90, logic_uScript_BossBaseStateSetTrigger_name_90, logic_uScript_BossBaseStateSetTrigger_hostOnly_90);
 }

 /// <summary>
 /// Sets local_atk1_cnt_System_Int32 to this node's Value and continues to Relay_In_459;
 /// Relay_In_110 later compares this counter.
 /// </summary>
 private void Relay_In_91()
 {
  this.logic_uScriptAct_SetInt_uScriptAct_SetInt_91.In(logic_uScriptAct_SetInt_Value_91, out logic_uScriptAct_SetInt_Target_91);
  this.local_atk1_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_91;
  bool test_0 = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_91.Out;
  if (test_0 == true)
  {
   this.Relay_In_459();
  }
 }

 /// <summary>
 /// Checks whether the animator state matches local_statehash_System_Int32 together with the node's
 /// name: Yes sends signal 113, No passes on to Relay_In_217.
 /// </summary>
 private void Relay_In_96()
 {
  this.logic_uScript_MecanimStateIs_hash_96 = this.local_statehash_System_Int32;
  this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_96.In(logic_uScript_MecanimStateIs_hash_96, logic_uScript_MecanimStateIs_name_96, logic_uScript_MecanimStateIs_hostOnly_96);
  bool test_0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_96.Yes;
  bool test_1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_96.No;
  if (test_0 == true)
  {
   this.Relay_SendSignal_113();
  }
  if (test_1 == true)
  {
   this.Relay_In_217();
  }
 }

 /// <summary>
 /// Waits with the node's stored settings, then sends signal 108; this wait is reached when the
 /// received signal matches Relay_In_100's text.
 /// </summary>
 private void Relay_In_97()
 {
  //logic_uScript_DelayFixed_Duration_97 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_SingleFrame_97 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_StopSignal_97 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_DelayFixed_uScript_DelayFixed_97.In(logic_uScript_DelayFixed_Duration_97, logic_uScript_DelayFixed_SingleFrame_97, logic_uScript_DelayFixed_StopSignal_97);
  // The DrivenDelay flag marks the delay as started; Relay_DrivenDelay_97 re-checks it and sends
  // 108 once AfterDelay is set.
  this.logic_uScript_DelayFixed_DrivenDelay_97 = true;
  bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_97.AfterDelay;
  if (test_0 == true)
  {
   this.Relay_SendSignal_108();
  }
 }

 /// <summary>
 /// Stopping the delay still sends signal 108 if the node reports AfterDelay, so a stop at the end
 /// of the wait behaves like normal expiry.
 /// </summary>
 private void Relay_Stop_97()
 {
  //logic_uScript_DelayFixed_Duration_97 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_SingleFrame_97 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_StopSignal_97 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_DelayFixed_uScript_DelayFixed_97.Stop(logic_uScript_DelayFixed_Duration_97, logic_uScript_DelayFixed_SingleFrame_97, logic_uScript_DelayFixed_StopSignal_97);
  this.logic_uScript_DelayFixed_DrivenDelay_97 = true;
  bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_97.AfterDelay;
  if (test_0 == true)
  {
   this.Relay_SendSignal_108();
  }
 }

 /// <summary>
 /// Re-check entry for the delay: signal 108 is sent only when DrivenDelay() returns true and
 /// AfterDelay is set.
 /// </summary>
 private void Relay_DrivenDelay_97()
 {
  //logic_uScript_DelayFixed_Duration_97 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_SingleFrame_97 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_StopSignal_97 method parameter isn't explicitly set so the default value or last set value will be used.
  logic_uScript_DelayFixed_DrivenDelay_97 = logic_uScript_DelayFixed_uScript_DelayFixed_97.DrivenDelay();
  if (logic_uScript_DelayFixed_DrivenDelay_97 == true && logic_uScript_DelayFixed_uScript_DelayFixed_97.AfterDelay == true)
  {
   this.Relay_SendSignal_108();
  }
 }

 /// <summary>
 /// First link of the dispatch chain started by Relay_OnReceiveSignal_15: a match starts the delay
 /// in Relay_In_97, a mismatch tries Relay_In_71.
 /// </summary>
 private void Relay_In_100()
 {
  this.logic_uScriptCon_CompareString_A_100 = this.local_signal_System_String;
  this.logic_uScriptCon_CompareString_uScriptCon_CompareString_100.In(logic_uScriptCon_CompareString_A_100, logic_uScriptCon_CompareString_B_100);
  bool test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_100.Same;
  bool test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_100.Different;
  if (test_0 == true)
  {
   this.Relay_In_97();
  }
  if (test_1 == true)
  {
   this.Relay_In_71();
  }
 }

 /// <summary>
 /// Sent by Relay_In_111 when no target was found; nothing follows.
 /// </summary>
 private void Relay_SendSignal_103()
 {
  this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_103.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_103, logic_uScriptAct_SendSignal_signalName_103);
 }

 /// <summary>
 /// Sent when local_atk2_cnt_System_Int32 is greater than node 109's B; nothing follows.
 /// </summary>
 private void Relay_SendSignal_104()
 {
  this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_104.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_104, logic_uScriptAct_SendSignal_signalName_104);
 }

 /// <summary>
 /// After signal 108 goes out, Relay_In_111 chooses the next step from
 /// local_none_target_System_Boolean, so that flag reflects the latest search only if Relay_In_64
 /// ran before this point.
 /// </summary>
 private void Relay_SendSignal_108()
 {
  this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_108.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_108, logic_uScriptAct_SendSignal_signalName_108);
  bool test_0 = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_108.Out;
  if (test_0 == true)
  {
   this.Relay_In_111();
  }
 }

 /// <summary>
 /// Compares the attack-2 counter with this node's B: above it sends signal 104, at or below it
 /// continues to Relay_In_184. For example, with B = 3 a counter of 4 sends the signal, while a
 /// counter of 3 continues.
 /// </summary>
 private void Relay_In_109()
 {
  this.logic_uScriptCon_CompareInt_A_109 = this.local_atk2_cnt_System_Int32;
  this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_109.In(logic_uScriptCon_CompareInt_A_109, logic_uScriptCon_CompareInt_B_109);
  bool test_0 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_109.GreaterThan;
  bool test_1 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_109.LessThanOrEqualTo;
  if (test_0 == true)
  {
   this.Relay_SendSignal_104();
  }
  if (test_1 == true)
  {
   this.Relay_In_184();
  }
 }

 /// <summary>
 /// Same test for the attack-1 counter that Relay_In_91 sets: above B sends signal 112, at or below
 /// continues to Relay_In_204.
 /// </summary>
 private void Relay_In_110()
 {
  this.logic_uScriptCon_CompareInt_A_110 = this.local_atk1_cnt_System_Int32;
  this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_110.In(logic_uScriptCon_CompareInt_A_110, logic_uScriptCon_CompareInt_B_110);
  bool test_0 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_110.GreaterThan;
  bool test_1 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_110.LessThanOrEqualTo;
  if (test_0 == true)
  {
   this.Relay_SendSignal_112();
  }
  if (test_1 == true)
  {
   this.Relay_In_204();
  }
 }

 /// <summary>
 /// Branches on the none-target flag: true (no target found) sends signal 103, false continues to
 /// Relay_In_169.
 /// </summary>
 private void Relay_In_111()
 {
  this.logic_uScriptCon_CompareBool_Bool_111 = this.local_none_target_System_Boolean;
  this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_111.In(logic_uScriptCon_CompareBool_Bool_111);
  bool test_0 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_111.True;
  bool test_1 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_111.False;
  if (test_0 == true)
  {
   this.Relay_SendSignal_103();
  }
  if (test_1 == true)
  {
   this.Relay_In_169();
  }
 }

 /// <summary>
 /// Signal sent when the attack-1 counter exceeds node 110's B; the chain ends here.
 /// </summary>
 private void Relay_SendSignal_112()
 {
  this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_112.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_112, logic_uScriptAct_SendSignal_signalName_112);
 }

 /// <summary>
 /// Signal sent when the animator check in Relay_In_96 says Yes; the chain ends here.
 /// </summary>
 private void Relay_SendSignal_113()
 {
  this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_113.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_113, logic_uScriptAct_SendSignal_signalName_113);
 }

 /// <summary>
 /// The delay length comes from local_act_wait_System_Single, copied into the node field on every
 /// entry including Stop, so the node always receives the latest value; after the delay, signal 364
 /// is sent.
 /// </summary>
 private void Relay_In_117()
 {
  this.logic_uScript_DelayFixed_Duration_117 = this.local_act_wait_System_Single;
  //logic_uScript_DelayFixed_SingleFrame_117 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_StopSignal_117 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_DelayFixed_uScript_DelayFixed_117.In(logic_uScript_DelayFixed_Duration_117, logic_uScript_DelayFixed_SingleFrame_117, logic_uScript_DelayFixed_StopSignal_117);
  this.logic_uScript_DelayFixed_DrivenDelay_117 = true;
  bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_117.AfterDelay;
  if (test_0 == true)
  {
   this.Relay_SendSignal_364();
  }
 }

 /// <summary>
 /// Stopping this delay still sends signal 364 if AfterDelay is already set.
 /// </summary>
 private void Relay_Stop_117()
 {
  this.logic_uScript_DelayFixed_Duration_117 = this.local_act_wait_System_Single;
  //logic_uScript_DelayFixed_SingleFrame_117 method parameter isn't explicitly set so the default value or last set value will be used.
  //logic_uScript_DelayFixed_StopSignal_117 method parameter isn't explicitly set so the default value or last set value will be used.
  this.logic_uScript_DelayFixed_uScript_DelayFixed_117.Stop(logic_uScript_DelayFixed_Duration_117, logic_uScript_DelayFixed_SingleFrame_117, logic_uScript_DelayFixed_StopSignal_117);
  this.logic_uScript_DelayFixed_DrivenDelay_117 = true;
  bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_117.AfterDelay;
  if (test_0 == true)
  {
   this.Relay_SendSignal_364();
  }
 }
}
