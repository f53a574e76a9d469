/*
 * Moves the boss AI for boss_017_logic forward through chained relays. Each Relay method copies
 * the current boss locals (local_myBoss_BossBase, target, speeds, counters and local_signal) into
 * the input fields of one uScript node, calls that node, reads its output flags and calls the next
 * relays directly. Control therefore passes through nested calls within a single chain. String
 * comparisons on local_signal form fall-through chains (232 to 135 to 300, 153 to 20, 203 to 60)
 * that send a signal to movement, targeting or attack-timing branches. local__atk_ID_System_Int32
 * is shared state: Relay_In_166 writes it, and later relays read it both for animator integer
 * states and to choose which attack wait time goes into local_act_wait_System_Single.
 */
using UnityEngine;

public partial class boss_017_logic : uScriptLogic
{
	/// <summary>
	/// Gates attack one on its counter, comparing local_atk1_cnt with the node's B_108 input. If
	/// B_108 were 2, a count of 3 takes GreaterThan and only sends signal 110. A count of 2 takes
	/// LessThanOrEqualTo and goes on to Relay_In_201, which writes the current attack ID to the
	/// boss's integer state.
	/// </summary>
	private void Relay_In_108()
	{
		logic_uScriptCon_CompareInt_A_108 = local_atk1_cnt_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108.In(logic_uScriptCon_CompareInt_A_108, logic_uScriptCon_CompareInt_B_108);
		bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108_GreaterThan_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108.GreaterThan;
		bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108_LessThanOrEqualTo_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108.LessThanOrEqualTo;
		// The two flags are tested as separate ifs rather than if/else, so each branch depends
		// only on its own flag from the node.
		if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108_GreaterThan_0)
		{
			Relay_SendSignal_110();
		}
		if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108_LessThanOrEqualTo_1)
		{
			Relay_In_201();
		}
	}

	/// <summary>
	/// Branches on local_none_target, which the circle search in Relay_In_205 sets. True sends
	/// signal 101. False goes to Relay_In_166, which picks a new attack ID and dispatches it.
	/// </summary>
	private void Relay_In_109()
	{
		logic_uScriptCon_CompareBool_Bool_109 = local_none_target_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109.In(logic_uScriptCon_CompareBool_Bool_109);
		bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109_True_0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109.True;
		bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109_False_1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109.False;
		if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109_True_0)
		{
			Relay_SendSignal_101();
		}
		if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109_False_1)
		{
			Relay_In_166();
		}
	}

	/// <summary>
	/// Fires the node's stored signal on its stored object. This relay has no follow-up.
	/// </summary>
	private void Relay_SendSignal_110()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_110.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_110, logic_uScriptAct_SendSignal_signalName_110);
	}

	/// <summary>
	/// Same shape as Relay_SendSignal_110, using node 111's own object and signal name.
	/// </summary>
	private void Relay_SendSignal_111()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_111.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_111, logic_uScriptAct_SendSignal_signalName_111);
	}

	/// <summary>
	/// Starts a timed wait whose length is read from local_act_wait at this moment. That value is
	/// whatever Relay_In_156, 157, 159, 164 or 165 stored last, so the attack chosen through switch
	/// 151 sets the duration. For example, if Relay_In_157 ran last with atk2_wait_time at 1.5, the
	/// delay is 1.5.
	/// </summary>
	private void Relay_In_115()
	{
		logic_uScript_DelayFixed_Duration_115 = local_act_wait_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_115.In(logic_uScript_DelayFixed_Duration_115, logic_uScript_DelayFixed_SingleFrame_115, logic_uScript_DelayFixed_StopSignal_115);
		// Marks the delay as driven so that Relay_DrivenDelay_115 can keep advancing it.
		// AfterDelay is still checked on this call, so signal 272 can fire straight from In.
		logic_uScript_DelayFixed_DrivenDelay_115 = true;
		bool logic_uScript_DelayFixed_uScript_DelayFixed_115_AfterDelay_0 = logic_uScript_DelayFixed_uScript_DelayFixed_115.AfterDelay;
		if (logic_uScript_DelayFixed_uScript_DelayFixed_115_AfterDelay_0)
		{
			Relay_SendSignal_272();
		}
	}

	/// <summary>
	/// Stops the delay with the same inputs as In, re-reading local_act_wait first. Signal 272
	/// still fires if the node reports AfterDelay after stopping.
	/// </summary>
	private void Relay_Stop_115()
	{
		logic_uScript_DelayFixed_Duration_115 = local_act_wait_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_115.Stop(logic_uScript_DelayFixed_Duration_115, logic_uScript_DelayFixed_SingleFrame_115, logic_uScript_DelayFixed_StopSignal_115);
		logic_uScript_DelayFixed_DrivenDelay_115 = true;
		bool logic_uScript_DelayFixed_uScript_DelayFixed_115_AfterDelay_0 = logic_uScript_DelayFixed_uScript_DelayFixed_115.AfterDelay;
		if (logic_uScript_DelayFixed_uScript_DelayFixed_115_AfterDelay_0)
		{
			Relay_SendSignal_272();
		}
	}

	/// <summary>
	/// Advances the running delay. The return value of DrivenDelay() replaces the flag set by In or
	/// Stop. Signal 272 fires only when that value and AfterDelay are both true.
	/// </summary>
	private void Relay_DrivenDelay_115()
	{
		logic_uScript_DelayFixed_Duration_115 = local_act_wait_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_115 = logic_uScript_DelayFixed_uScript_DelayFixed_115.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_115 && logic_uScript_DelayFixed_uScript_DelayFixed_115.AfterDelay)
		{
			Relay_SendSignal_272();
		}
	}

	/// <summary>
	/// Compares the animator state hash in local_statehash with the node's state name. Only a match
	/// continues, to signal 336. A mismatch ends the chain here because this node has no No branch.
	/// </summary>
	private void Relay_In_117()
	{
		logic_uScript_MecanimStateIs_hash_117 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_117.In(logic_uScript_MecanimStateIs_hash_117, logic_uScript_MecanimStateIs_name_117, logic_uScript_MecanimStateIs_hostOnly_117);
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_117_Yes_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_117.Yes;
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_117_Yes_0)
		{
			Relay_SendSignal_336();
		}
	}

	/// <summary>
	/// Sets the named animator trigger on the boss. Nothing follows.
	/// </summary>
	private void Relay_In_119()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_119 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_119.In(logic_uScript_BossBaseStateSetTrigger_bossBase_119, logic_uScript_BossBaseStateSetTrigger_name_119, logic_uScript_BossBaseStateSetTrigger_hostOnly_119);
	}

	/// <summary>
	/// Sets the node's named integer to its stored value, then clears both flags through
	/// Relay_False_148, which goes on to Relay_In_7.
	/// </summary>
	private void Relay_In_120()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_120 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_120.In(logic_uScript_BossBaseStateSetInt_bossBase_120, logic_uScript_BossBaseStateSetInt_name_120, logic_uScript_BossBaseStateSetInt_value_120, logic_uScript_BossBaseStateSetInt_hostOnly_120);
		bool logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_120_Out_0 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_120.Out;
		if (logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_120_Out_0)
		{
			Relay_False_148();
		}
	}

	/// <summary>
	/// Writes the node's fixed value into local_atk_range, then resets the counters in
	/// Relay_In_134. The range is therefore set before the counters and before Relay_In_345 runs.
	/// </summary>
	private void Relay_In_125()
	{
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_125.In(logic_uScriptAct_SetFloat_Value_125, out logic_uScriptAct_SetFloat_Target_125);
		local_atk_range_System_Single = logic_uScriptAct_SetFloat_Target_125;
		bool logic_uScriptAct_SetFloat_uScriptAct_SetFloat_125_Out_0 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_125.Out;
		if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_125_Out_0)
		{
			Relay_In_134();
		}
	}

	private void Relay_SendSignal_128()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_128.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_128, logic_uScriptAct_SendSignal_signalName_128);
	}

	/// <summary>
	/// Pushes the current attack ID into the boss's integer state. Relay_In_181 and Relay_In_201
	/// have the same shape and differ only in their node and name input.
	/// </summary>
	private void Relay_In_131()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_131 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetInt_value_131 = local__atk_ID_System_Int32;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_131.In(logic_uScript_BossBaseStateSetInt_bossBase_131, logic_uScript_BossBaseStateSetInt_name_131, logic_uScript_BossBaseStateSetInt_value_131, logic_uScript_BossBaseStateSetInt_hostOnly_131);
	}

	/// <summary>
	/// Same gate as Relay_In_108 but for local_atk3_cnt against B_132. Above the limit it sends
	/// signal 128; otherwise Relay_In_131 commits the attack ID.
	/// </summary>
	private void Relay_In_132()
	{
		logic_uScriptCon_CompareInt_A_132 = local_atk3_cnt_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132.In(logic_uScriptCon_CompareInt_A_132, logic_uScriptCon_CompareInt_B_132);
		bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132_GreaterThan_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132.GreaterThan;
		bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132_LessThanOrEqualTo_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132.LessThanOrEqualTo;
		if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132_GreaterThan_0)
		{
			Relay_SendSignal_128();
		}
		if (logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132_LessThanOrEqualTo_1)
		{
			Relay_In_131();
		}
	}

	/// <summary>
	/// One SetInt output is copied into all four attack counters and into _atk_ID, so after this
	/// step they are all equal.
	/// </summary>
	private void Relay_In_134()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_134.In(logic_uScriptAct_SetInt_Value_134, out logic_uScriptAct_SetInt_Target_134);
		local_atk2_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_134;
		// With a node value of 0, for example, atk1_cnt to atk4_cnt and local__atk_ID all read 0
		// before Relay_In_345 runs. Any switch dispatch on the ID before a new choice sees that 0.
		local_atk1_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_134;
		local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_134;
		local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_134;
		local__atk_ID_System_Int32 = logic_uScriptAct_SetInt_Target_134;
		bool logic_uScriptAct_SetInt_uScriptAct_SetInt_134_Out_0 = logic_uScriptAct_SetInt_uScriptAct_SetInt_134.Out;
		if (logic_uScriptAct_SetInt_uScriptAct_SetInt_134_Out_0)
		{
			Relay_In_345();
		}
	}

	/// <summary>
	/// Middle link of a chain on local_signal. Relay_In_232 falls through to here on Different, and
	/// a mismatch here falls through again to Relay_In_300. A match against B_135 starts a slide
	/// toward target.
	/// </summary>
	private void Relay_In_135()
	{
		logic_uScriptCon_CompareString_A_135 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_135.In(logic_uScriptCon_CompareString_A_135, logic_uScriptCon_CompareString_B_135);
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_135_Same_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_135.Same;
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_135_Different_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_135.Different;
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_135_Same_0)
		{
			Relay_In_138();
		}
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_135_Different_1)
		{
			Relay_In_300();
		}
	}

	/// <summary>
	/// Moves the boss toward target at local_slideSpeed, with range0 and stopSignals as stored on
	/// the node. Relay_In_139 fires the trigger once Finished is reported, either on this call or
	/// on a later Driven call.
	/// </summary>
	private void Relay_In_138()
	{
		logic_uScript_BossBaseMoveTo_bossBase0_138 = local_myBoss_BossBase;
		logic_uScript_BossBaseMoveTo_to0_138 = target;
		logic_uScript_BossBaseMoveTo_speed0_138 = local_slideSpeed_System_Single;
		logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.In(logic_uScript_BossBaseMoveTo_bossBase0_138, logic_uScript_BossBaseMoveTo_to0_138, logic_uScript_BossBaseMoveTo_range0_138, logic_uScript_BossBaseMoveTo_speed0_138, logic_uScript_BossBaseMoveTo_stopSignals_138);
		// Marks the move as driven so that Relay_Driven_138 can keep it going after this call
		// returns.
		logic_uScript_BossBaseMoveTo_Driven_138 = true;
		bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138_Finished_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Finished;
		if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138_Finished_0)
		{
			Relay_In_139();
		}
	}

	/// <summary>
	/// Cancels the move using the same freshly loaded inputs. If the node still reports Finished
	/// afterwards, the trigger in Relay_In_139 fires.
	/// </summary>
	private void Relay_Cancel_138()
	{
		logic_uScript_BossBaseMoveTo_bossBase0_138 = local_myBoss_BossBase;
		logic_uScript_BossBaseMoveTo_to0_138 = target;
		logic_uScript_BossBaseMoveTo_speed0_138 = local_slideSpeed_System_Single;
		logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_138, logic_uScript_BossBaseMoveTo_to0_138, logic_uScript_BossBaseMoveTo_range0_138, logic_uScript_BossBaseMoveTo_speed0_138, logic_uScript_BossBaseMoveTo_stopSignals_138);
		logic_uScript_BossBaseMoveTo_Driven_138 = true;
		bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138_Finished_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Finished;
		if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138_Finished_0)
		{
			Relay_In_139();
		}
	}

	/// <summary>
	/// Continues the move. The return value of Driven() replaces the flag, and Relay_In_139 runs
	/// only when that value and Finished are both true.
	/// </summary>
	private void Relay_Driven_138()
	{
		logic_uScript_BossBaseMoveTo_bossBase0_138 = local_myBoss_BossBase;
		logic_uScript_BossBaseMoveTo_to0_138 = target;
		logic_uScript_BossBaseMoveTo_speed0_138 = local_slideSpeed_System_Single;
		logic_uScript_BossBaseMoveTo_Driven_138 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Driven();
		if (logic_uScript_BossBaseMoveTo_Driven_138 && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138.Finished)
		{
			Relay_In_139();
		}
	}

	private void Relay_In_139()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_139 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_139.In(logic_uScript_BossBaseStateSetTrigger_bossBase_139, logic_uScript_BossBaseStateSetTrigger_name_139, logic_uScript_BossBaseStateSetTrigger_hostOnly_139);
	}

	/// <summary>
	/// All three handlers for event 145 store the event's targetName in local_147, which
	/// Relay_In_149 compares later. On Break the handler then raises interruption 171.
	/// </summary>
	private void Relay_OnBreakHandler_145()
	{
		local_147_System_String = event_UnityEngine_GameObject_targetName_145;
		Relay_Rise_171();
	}

	/// <summary>
	/// On Down the handler records the name and then raises interruption 310 instead.
	/// </summary>
	private void Relay_OnDownHandler_145()
	{
		local_147_System_String = event_UnityEngine_GameObject_targetName_145;
		Relay_Rise_310();
	}

	/// <summary>
	/// On Reaction the handler only records the name and starts no relay.
	/// </summary>
	private void Relay_OnReactionHandler_145()
	{
		local_147_System_String = event_UnityEngine_GameObject_targetName_145;
	}

	/// <summary>
	/// Writes one value into both isFlyEff and isDown, then continues to Relay_In_7.
	/// Relay_False_148 does the same with false and is the path Relay_In_120 takes.
	/// </summary>
	private void Relay_True_148()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_148.True(out logic_uScriptAct_SetBool_Target_148);
		local_isFlyEff_System_Boolean = logic_uScriptAct_SetBool_Target_148;
		local_isDown_System_Boolean = logic_uScriptAct_SetBool_Target_148;
		bool logic_uScriptAct_SetBool_uScriptAct_SetBool_148_Out_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_148.Out;
		if (logic_uScriptAct_SetBool_uScriptAct_SetBool_148_Out_0)
		{
			Relay_In_7();
		}
	}

	private void Relay_False_148()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_148.False(out logic_uScriptAct_SetBool_Target_148);
		local_isFlyEff_System_Boolean = logic_uScriptAct_SetBool_Target_148;
		local_isDown_System_Boolean = logic_uScriptAct_SetBool_Target_148;
		bool logic_uScriptAct_SetBool_uScriptAct_SetBool_148_Out_0 = logic_uScriptAct_SetBool_uScriptAct_SetBool_148.Out;
		if (logic_uScriptAct_SetBool_uScriptAct_SetBool_148_Out_0)
		{
			Relay_In_7();
		}
	}

	/// <summary>
	/// Tests the last targetName stored by a 145 handler against B_149. Same goes to Relay_In_364
	/// and Different to Relay_In_308. If no handler has run yet, local_147 holds whatever value it
	/// started with.
	/// </summary>
	private void Relay_In_149()
	{
		logic_uScriptCon_CompareString_A_149 = local_147_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_149.In(logic_uScriptCon_CompareString_A_149, logic_uScriptCon_CompareString_B_149);
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_149_Same_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_149.Same;
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_149_Different_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_149.Different;
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_149_Same_0)
		{
			Relay_In_364();
		}
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_149_Different_1)
		{
			Relay_In_308();
		}
	}

	/// <summary>
	/// The output relays of switch 151 map positions one to five onto Relay_In_156, 157, 159, 164
	/// and 165. Each of those copies one attack's wait time into local_act_wait.
	/// </summary>
	private void Relay_Output1_151()
	{
		Relay_In_156();
	}

	private void Relay_Output2_151()
	{
		Relay_In_157();
	}

	private void Relay_Output3_151()
	{
		Relay_In_159();
	}

	private void Relay_Output4_151()
	{
		Relay_In_164();
	}

	private void Relay_Output5_151()
	{
		Relay_In_165();
	}

	/// <summary>
	/// Position six has no action, so reaching it leaves local_act_wait at its previous value, and
	/// the next delay reuses the earlier wait.
	/// </summary>
	private void Relay_Output6_151()
	{
	}

	/// <summary>
	/// Takes the switch position from local__atk_ID, so the wait time chosen matches the attack
	/// last written by Relay_In_166 or reset by Relay_In_134.
	/// </summary>
	private void Relay_In_151()
	{
		logic_uScriptCon_ManualSwitch_CurrentOutput_151 = local__atk_ID_System_Int32;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_151.In(logic_uScriptCon_ManualSwitch_CurrentOutput_151);
	}

	/// <summary>
	/// On a signal matching B_153, picks the wait time for the current attack through switch 151.
	/// Otherwise the signal passes on to Relay_In_20.
	/// </summary>
	private void Relay_In_153()
	{
		logic_uScriptCon_CompareString_A_153 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_153.In(logic_uScriptCon_CompareString_A_153, logic_uScriptCon_CompareString_B_153);
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_153_Same_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_153.Same;
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_153_Different_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_153.Different;
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_153_Same_0)
		{
			Relay_In_151();
		}
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_153_Different_1)
		{
			Relay_In_20();
		}
	}

	/// <summary>
	/// Copies atk1_wait_time into act_wait. Relays 157, 159, 164 and 165 do the same for attacks
	/// two to five, and whichever runs last decides the delay in Relay_In_115.
	/// </summary>
	private void Relay_In_156()
	{
		logic_uScriptAct_SetFloat_Value_156 = local_atk1_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_156.In(logic_uScriptAct_SetFloat_Value_156, out logic_uScriptAct_SetFloat_Target_156);
		local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_156;
	}

	private void Relay_In_157()
	{
		logic_uScriptAct_SetFloat_Value_157 = local_atk2_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_157.In(logic_uScriptAct_SetFloat_Value_157, out logic_uScriptAct_SetFloat_Target_157);
		local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_157;
	}

	private void Relay_In_159()
	{
		logic_uScriptAct_SetFloat_Value_159 = local_atk3_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_159.In(logic_uScriptAct_SetFloat_Value_159, out logic_uScriptAct_SetFloat_Target_159);
		local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_159;
	}

	private void Relay_In_164()
	{
		logic_uScriptAct_SetFloat_Value_164 = local_atk4_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_164.In(logic_uScriptAct_SetFloat_Value_164, out logic_uScriptAct_SetFloat_Target_164);
		local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_164;
	}

	private void Relay_In_165()
	{
		logic_uScriptAct_SetFloat_Value_165 = local_atk5_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_165.In(logic_uScriptAct_SetFloat_Value_165, out logic_uScriptAct_SetFloat_Target_165);
		local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_165;
	}

	/// <summary>
	/// Runs the choice node with its list, weight and defaultValue inputs, overwrites local__atk_ID
	/// with the result and dispatches on that ID through switch 168.
	/// </summary>
	private void Relay_In_166()
	{
		logic_uScript_ChoiceInt_uScript_ChoiceInt_166.In(logic_uScript_ChoiceInt_list_166, logic_uScript_ChoiceInt_weight_166, logic_uScript_ChoiceInt_defaultValue_166, out logic_uScript_ChoiceInt_result_166);
		local__atk_ID_System_Int32 = logic_uScript_ChoiceInt_result_166;
		bool logic_uScript_ChoiceInt_uScript_ChoiceInt_166_Out_0 = logic_uScript_ChoiceInt_uScript_ChoiceInt_166.Out;
		if (logic_uScript_ChoiceInt_uScript_ChoiceInt_166_Out_0)
		{
			Relay_In_168();
		}
	}

	/// <summary>
	/// Outputs one to five of switch 168 lead to the per-attack branches. Relays 108 and 132 check
	/// attack counters; 107, 247 and 343 continue elsewhere.
	/// </summary>
	private void Relay_Output1_168()
	{
		Relay_In_108();
	}

	private void Relay_Output2_168()
	{
		Relay_In_107();
	}

	private void Relay_Output3_168()
	{
		Relay_In_132();
	}

	private void Relay_Output4_168()
	{
		Relay_In_247();
	}

	private void Relay_Output5_168()
	{
		Relay_In_343();
	}

	/// <summary>
	/// Position six of switch 168 has no action, so that ID starts no attack branch from here.
	/// </summary>
	private void Relay_Output6_168()
	{
	}

	/// <summary>
	/// Uses the newly written local__atk_ID as the switch position, which is why Relay_In_166
	/// stores the ID before calling this relay.
	/// </summary>
	private void Relay_In_168()
	{
		logic_uScriptCon_ManualSwitch_CurrentOutput_168 = local__atk_ID_System_Int32;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_168.In(logic_uScriptCon_ManualSwitch_CurrentOutput_168);
	}

	/// <summary>
	/// Two-stage animator check on local_statehash. A match on this node's name goes to
	/// Relay_In_317; otherwise Relay_In_117 checks a second name against the same hash.
	/// </summary>
	private void Relay_In_169()
	{
		logic_uScript_MecanimStateIs_hash_169 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169.In(logic_uScript_MecanimStateIs_hash_169, logic_uScript_MecanimStateIs_name_169, logic_uScript_MecanimStateIs_hostOnly_169);
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169_Yes_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169.Yes;
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169_No_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169.No;
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169_Yes_0)
		{
			Relay_In_317();
		}
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169_No_1)
		{
			Relay_In_117();
		}
	}

	/// <summary>
	/// Raises interruption 171 on the node's stored object and signal name, then continues to
	/// Relay_In_597 when Out is set. The Break handler reaches this relay.
	/// </summary>
	private void Relay_Rise_171()
	{
		logic_uScript_RiseInterruption_uScript_RiseInterruption_171.Rise(logic_uScript_RiseInterruption_objectToSignal_171, logic_uScript_RiseInterruption_signalName_171);
		bool logic_uScript_RiseInterruption_uScript_RiseInterruption_171_Out_0 = logic_uScript_RiseInterruption_uScript_RiseInterruption_171.Out;
		if (logic_uScript_RiseInterruption_uScript_RiseInterruption_171_Out_0)
		{
			Relay_In_597();
		}
	}

	/// <summary>
	/// Focuses the camera on local_first_camera_pos with the stored zoom and smooth inputs. It
	/// continues to Relay_In_399 only when the node reports Immediate.
	/// </summary>
	private void Relay_In_172()
	{
		logic_uScript_SetCameraFocus_position_172 = local_first_camera_pos_UnityEngine_Vector3;
		logic_uScript_SetCameraFocus_uScript_SetCameraFocus_172.In(logic_uScript_SetCameraFocus_position_172, logic_uScript_SetCameraFocus_zoom_172, logic_uScript_SetCameraFocus_smooth_172);
		bool logic_uScript_SetCameraFocus_uScript_SetCameraFocus_172_Immediate_0 = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_172.Immediate;
		if (logic_uScript_SetCameraFocus_uScript_SetCameraFocus_172_Immediate_0)
		{
			Relay_In_399();
		}
	}

	/// <summary>
	/// Reads the boss posture and stores its position as the camera focus point, then focuses on it
	/// through Relay_In_176. Relay_In_172 reads the same variable, so it sees this position only if
	/// this relay ran first.
	/// </summary>
	private void Relay_In_173()
	{
		logic_uScript_BossBaseGetPosture_bossBase_173 = local_myBoss_BossBase;
		logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_173.In(logic_uScript_BossBaseGetPosture_bossBase_173, out logic_uScript_BossBaseGetPosture_position_173, out logic_uScript_BossBaseGetPosture_rotation_173, out logic_uScript_BossBaseGetPosture_forword_173);
		local_first_camera_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_173;
		bool logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_173_Out_0 = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_173.Out;
		if (logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_173_Out_0)
		{
			Relay_In_176();
		}
	}

	private void Relay_In_176()
	{
		logic_uScript_SetCameraFocus_position_176 = local_first_camera_pos_UnityEngine_Vector3;
		logic_uScript_SetCameraFocus_uScript_SetCameraFocus_176.In(logic_uScript_SetCameraFocus_position_176, logic_uScript_SetCameraFocus_zoom_176, logic_uScript_SetCameraFocus_smooth_176);
		bool logic_uScript_SetCameraFocus_uScript_SetCameraFocus_176_Immediate_0 = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_176.Immediate;
		if (logic_uScript_SetCameraFocus_uScript_SetCameraFocus_176_Immediate_0)
		{
			Relay_In_387();
		}
	}

	private void Relay_In_181()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_181 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetInt_value_181 = local__atk_ID_System_Int32;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_181.In(logic_uScript_BossBaseStateSetInt_bossBase_181, logic_uScript_BossBaseStateSetInt_name_181, logic_uScript_BossBaseStateSetInt_value_181, logic_uScript_BossBaseStateSetInt_hostOnly_181);
	}

	/// <summary>
	/// Searches for the nearest target, using the current target as the ref starting point.
	/// </summary>
	private void Relay_In_185()
	{
		logic_uScript_BossBaseFindTargetNearest_bossBase_185 = local_myBoss_BossBase;
		logic_uScript_BossBaseFindTargetNearest_point_185 = target;
		logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185.In(logic_uScript_BossBaseFindTargetNearest_bossBase_185, logic_uScript_BossBaseFindTargetNearest_hostOnly_185, ref logic_uScript_BossBaseFindTargetNearest_point_185);
		// Target is overwritten even on NotFound, with whatever the node leaves in the ref point.
		target = logic_uScript_BossBaseFindTargetNearest_point_185;
		bool logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185_Found_0 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185.Found;
		bool logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185_NotFound_1 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185.NotFound;
		// Found and NotFound both go to Relay_In_14, so the search outcome changes only what
		// target holds afterwards, not the path.
		if (logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185_Found_0)
		{
			Relay_In_14();
		}
		if (logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185_NotFound_1)
		{
			Relay_In_14();
		}
	}

	/// <summary>
	/// When this instance becomes host, runs one chain in order: interruption 198, state transition
	/// 196, signal 192, integer state 190, then Relay_In_381. Each step runs only if the previous
	/// node's Out flag is set.
	/// </summary>
	private void Relay_OnBecameHostHandler_187()
	{
		Relay_Rise_198();
	}

	private void Relay_In_190()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_190 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_190.In(logic_uScript_BossBaseStateSetInt_bossBase_190, logic_uScript_BossBaseStateSetInt_name_190, logic_uScript_BossBaseStateSetInt_value_190, logic_uScript_BossBaseStateSetInt_hostOnly_190);
		bool logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_190_Out_0 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_190.Out;
		if (logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_190_Out_0)
		{
			Relay_In_381();
		}
	}

	private void Relay_SendSignal_192()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_192.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_192, logic_uScriptAct_SendSignal_signalName_192);
		bool logic_uScriptAct_SendSignal_uScriptAct_SendSignal_192_Out_0 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_192.Out;
		if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_192_Out_0)
		{
			Relay_In_190();
		}
	}

	private void Relay_In_196()
	{
		logic_uScript_BossBaseStateTransition_bossBase_196 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_196.In(logic_uScript_BossBaseStateTransition_bossBase_196, logic_uScript_BossBaseStateTransition_name_196, logic_uScript_BossBaseStateTransition_hostOnly_196);
		bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_196_Out_0 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_196.Out;
		if (logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_196_Out_0)
		{
			Relay_SendSignal_192();
		}
	}

	private void Relay_Rise_198()
	{
		logic_uScript_RiseInterruption_uScript_RiseInterruption_198.Rise(logic_uScript_RiseInterruption_objectToSignal_198, logic_uScript_RiseInterruption_signalName_198);
		bool logic_uScript_RiseInterruption_uScript_RiseInterruption_198_Out_0 = logic_uScript_RiseInterruption_uScript_RiseInterruption_198.Out;
		if (logic_uScript_RiseInterruption_uScript_RiseInterruption_198_Out_0)
		{
			Relay_In_196();
		}
	}

	/// <summary>
	/// Commits the attack ID to the boss state after Relay_In_108 has found atk1_cnt not above its
	/// limit.
	/// </summary>
	private void Relay_In_201()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_201 = local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetInt_value_201 = local__atk_ID_System_Int32;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_201.In(logic_uScript_BossBaseStateSetInt_bossBase_201, logic_uScript_BossBaseStateSetInt_name_201, logic_uScript_BossBaseStateSetInt_value_201, logic_uScript_BossBaseStateSetInt_hostOnly_201);
	}

	/// <summary>
	/// Another link in a string chain. A match on B_203 runs a circle search for a target;
	/// otherwise the signal goes on to Relay_In_60.
	/// </summary>
	private void Relay_In_203()
	{
		logic_uScriptCon_CompareString_A_203 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_203.In(logic_uScriptCon_CompareString_A_203, logic_uScriptCon_CompareString_B_203);
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_203_Same_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_203.Same;
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_203_Different_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_203.Different;
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_203_Same_0)
		{
			Relay_In_205();
		}
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_203_Different_1)
		{
			Relay_In_60();
		}
	}

	/// <summary>
	/// Searches a circle of radius_205 around the boss and writes the result back into target.
	/// </summary>
	private void Relay_In_205()
	{
		logic_uScript_BossBaseFindTargetCircle_bossBase_205 = local_myBoss_BossBase;
		logic_uScript_BossBaseFindTargetCircle_point_205 = target;
		logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205.In(logic_uScript_BossBaseFindTargetCircle_bossBase_205, logic_uScript_BossBaseFindTargetCircle_radius_205, logic_uScript_BossBaseFindTargetCircle_hostOnly_205, ref logic_uScript_BossBaseFindTargetCircle_point_205);
		target = logic_uScript_BossBaseFindTargetCircle_point_205;
		bool logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205_Found_0 = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205.Found;
		bool logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205_NotFound_1 = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205.NotFound;
		// The outcome sets local_none_target without continuing further. Found stores false
		// through Relay_False_207, and NotFound stores true through Relay_True_209, which
		// Relay_In_109 later branches on.
		if (logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205_Found_0)
		{
			Relay_False_207();
		}
		if (logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205_NotFound_1)
		{
			Relay_True_209();
		}
	}

	private void Relay_True_207()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_207.True(out logic_uScriptAct_SetBool_Target_207);
		local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_207;
	}

	private void Relay_False_207()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_207.False(out logic_uScriptAct_SetBool_Target_207);
		local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_207;
	}

	private void Relay_True_209()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_209.True(out logic_uScriptAct_SetBool_Target_209);
		local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_209;
	}

	private void Relay_False_209()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_209.False(out logic_uScriptAct_SetBool_Target_209);
		local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_209;
	}

	/// <summary>
	/// Animator check on local_statehash. A match sends signal 216; a mismatch continues to
	/// Relay_In_402.
	/// </summary>
	private void Relay_In_214()
	{
		logic_uScript_MecanimStateIs_hash_214 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214.In(logic_uScript_MecanimStateIs_hash_214, logic_uScript_MecanimStateIs_name_214, logic_uScript_MecanimStateIs_hostOnly_214);
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214_Yes_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214.Yes;
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214_No_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214.No;
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214_Yes_0)
		{
			Relay_SendSignal_216();
		}
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214_No_1)
		{
			Relay_In_402();
		}
	}

	private void Relay_SendSignal_216()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_216.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_216, logic_uScriptAct_SendSignal_signalName_216);
	}

	/// <summary>
	/// Same pattern with node 219's name. A match sends signal 220; a mismatch goes to
	/// Relay_In_415.
	/// </summary>
	private void Relay_In_219()
	{
		logic_uScript_MecanimStateIs_hash_219 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219.In(logic_uScript_MecanimStateIs_hash_219, logic_uScript_MecanimStateIs_name_219, logic_uScript_MecanimStateIs_hostOnly_219);
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219_Yes_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219.Yes;
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219_No_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219.No;
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219_Yes_0)
		{
			Relay_SendSignal_220();
		}
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219_No_1)
		{
			Relay_In_415();
		}
	}

	private void Relay_SendSignal_220()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_220.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_220, logic_uScriptAct_SendSignal_signalName_220);
	}

	/// <summary>
	/// Same pattern with node 221's name. A match sends signal 420; a mismatch goes to
	/// Relay_In_421.
	/// </summary>
	private void Relay_In_221()
	{
		logic_uScript_MecanimStateIs_hash_221 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221.In(logic_uScript_MecanimStateIs_hash_221, logic_uScript_MecanimStateIs_name_221, logic_uScript_MecanimStateIs_hostOnly_221);
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221_Yes_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221.Yes;
		bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221_No_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221.No;
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221_Yes_0)
		{
			Relay_SendSignal_420();
		}
		if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221_No_1)
		{
			Relay_In_421();
		}
	}

	/// <summary>
	/// Sets local_slideSpeed from the node's stored value before going to Relay_In_6. Relay_In_138
	/// reads this speed each time a slide starts or is driven.
	/// </summary>
	private void Relay_In_231()
	{
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_231.In(logic_uScriptAct_SetFloat_Value_231, out logic_uScriptAct_SetFloat_Target_231);
		local_slideSpeed_System_Single = logic_uScriptAct_SetFloat_Target_231;
		bool logic_uScriptAct_SetFloat_uScriptAct_SetFloat_231_Out_0 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_231.Out;
		if (logic_uScriptAct_SetFloat_uScriptAct_SetFloat_231_Out_0)
		{
			Relay_In_6();
		}
	}

	/// <summary>
	/// Head of the chain through Relay_In_135 and Relay_In_300. A match on B_232 walks toward
	/// target; a mismatch tries B_135 next. A signal that matches B_135 but not B_232 runs both
	/// comparisons and then starts the slide in 138.
	/// </summary>
	private void Relay_In_232()
	{
		logic_uScriptCon_CompareString_A_232 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_232.In(logic_uScriptCon_CompareString_A_232, logic_uScriptCon_CompareString_B_232);
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_232_Same_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_232.Same;
		bool logic_uScriptCon_CompareString_uScriptCon_CompareString_232_Different_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_232.Different;
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_232_Same_0)
		{
			Relay_In_235();
		}
		if (logic_uScriptCon_CompareString_uScriptCon_CompareString_232_Different_1)
		{
			Relay_In_135();
		}
	}

	/// <summary>
	/// Walk counterpart of Relay_In_138, with the same MoveTo inputs but local_moveSpeed. It
	/// continues to Relay_In_236 when Finished is reported on this call.
	/// </summary>
	private void Relay_In_235()
	{
		logic_uScript_BossBaseMoveTo_bossBase0_235 = local_myBoss_BossBase;
		logic_uScript_BossBaseMoveTo_to0_235 = target;
		logic_uScript_BossBaseMoveTo_speed0_235 = local_moveSpeed_System_Single;
		logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_235.In(logic_uScript_BossBaseMoveTo_bossBase0_235, logic_uScript_BossBaseMoveTo_to0_235, logic_uScript_BossBaseMoveTo_range0_235, logic_uScript_BossBaseMoveTo_speed0_235, logic_uScript_BossBaseMoveTo_stopSignals_235);
		// Marks move 235 as driven, as Relay_In_138 does for its own node, so later driven calls
		// can carry the walk to completion.
		logic_uScript_BossBaseMoveTo_Driven_235 = true;
		bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_235_Finished_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_235.Finished;
		if (logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_235_Finished_0)
		{
			Relay_In_236();
		}
	}
}
