/*
 * Drives one part of a boss's uScript behaviour graph, with each Relay method standing for one
 * node. A relay copies shared locals such as the boss reference, target, animator state hash,
 * attack id, wait times and signal string into that node's input fields, calls the node, then
 * reads its output flags and calls the next relay directly. Control therefore moves as a chain of
 * nested method calls, and branching happens by picking one output flag. Long-running nodes
 * (delay, move, rotate) are started by an In or Cancel relay and then re-checked by a matching
 * Driven relay that continues the chain once the node reports it is finished.
 */
using UnityEngine;
#pragma warning disable 0162,0219,0414

public partial class boss_018_logic : uScriptLogic
{
		/// <summary>
		/// Polled form of the fixed delay node: it continues the chain only when the node's
		/// DrivenDelay() call returns true and the node reports AfterDelay in the same call.
		/// </summary>
		private void Relay_DrivenDelay_117()
		{
            // The duration field is refreshed from act_wait before each poll, so a wait time
            // picked by the attack-id switch relays further down is what this delay sees.
            logic_uScript_DelayFixed_Duration_117 = local_act_wait_System_Single;
            logic_uScript_DelayFixed_DrivenDelay_117 = logic_uScript_DelayFixed_uScript_DelayFixed_117.DrivenDelay();
            // Both conditions are needed; while the delay is still running, or once the node stops
            // being driven, nothing is sent.
            if (logic_uScript_DelayFixed_DrivenDelay_117 == true && logic_uScript_DelayFixed_uScript_DelayFixed_117.AfterDelay == true)
            {
                Relay_SendSignal_364();
            }
		}
		
		/// <summary>
		/// Checks whether the animator is in a given state, using the state hash stored in
		/// local_statehash.
		/// </summary>
		private void Relay_In_119()
		{
            logic_uScript_MecanimStateIs_hash_119 = local_statehash_System_Int32;
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_119.In(logic_uScript_MecanimStateIs_hash_119, logic_uScript_MecanimStateIs_name_119, logic_uScript_MecanimStateIs_hostOnly_119);
			//uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_119 will return these values if true
			bool logic_uScript_MecanimStateIs_Yes_119 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_119.Yes;
			// Only the Yes output is wired, so when the state does not match, this relay does
			// nothing and the chain stops here.
			if (logic_uScript_MecanimStateIs_Yes_119)
			{
				Relay_SendSignal_563();
				return;
			}
		}
		
		/// <summary>
		/// Fires a state trigger on the boss. No output flag is read, so this relay ends its chain.
		/// </summary>
		private void Relay_In_121()
		{
            logic_uScript_BossBaseStateSetTrigger_bossBase_121 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_121.In(logic_uScript_BossBaseStateSetTrigger_bossBase_121, logic_uScript_BossBaseStateSetTrigger_name_121, logic_uScript_BossBaseStateSetTrigger_hostOnly_121);
		}
		
		// Set down flag
		private void Relay_In_122()
		{
            // The boss reference is copied into the node field on every call, so a changed
            // local_myBoss is picked up without any other setup.
            logic_uScript_BossBaseStateSetInt_bossBase_122 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_122.In(logic_uScript_BossBaseStateSetInt_bossBase_122, logic_uScript_BossBaseStateSetInt_name_122, logic_uScript_BossBaseStateSetInt_value_122, logic_uScript_BossBaseStateSetInt_hostOnly_122);
			//uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_122 will return these values if true
			bool logic_uScript_BossBaseStateSetInt_Out_122 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_122.Out;
			// The isDown local is cleared only after the state int write reports Out.
			// Relay_True_151 and Relay_False_151 both continue to Relay_In_7, so both paths join
			// again after the flag is set.
			if (logic_uScript_BossBaseStateSetInt_Out_122)
			{
				Relay_False_151();
				return;
			}
		}
		
		/// <summary>
		/// Stores the node's configured value into local_atk_range through the out parameter, then
		/// goes on to reset the counters.
		/// </summary>
		private void Relay_In_127()
		{
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127.In(logic_uScriptAct_SetFloat_Value_127, out logic_uScriptAct_SetFloat_Target_127);
            local_atk_range_System_Single = logic_uScriptAct_SetFloat_Target_127;
			//uScriptAct_SetFloat logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127 will return these values if true
			bool logic_uScriptAct_SetFloat_Out_127 = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127.Out;
			// Order matters: the attack range is set before Relay_In_136 zeroes or reseeds the
			// counters and before Relay_In_603 runs.
			if (logic_uScriptAct_SetFloat_Out_127)
			{
				Relay_In_136();
				return;
			}
		}
		
		/// <summary>
		/// Sends a named signal to a configured object and follows no output, so this branch ends
		/// here.
		/// </summary>
		private void Relay_SendSignal_130()
		{
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_130.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_130, logic_uScriptAct_SendSignal_signalName_130);
		}
		
		
		/// <summary>
		/// Writes the current attack id into a named boss state int. Relay_In_184 and Relay_In_204
		/// do the same with their own node instances.
		/// </summary>
		private void Relay_In_133()
		{
            logic_uScript_BossBaseStateSetInt_bossBase_133 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetInt_value_133 = local__atk_ID_System_Int32;
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_133.In(logic_uScript_BossBaseStateSetInt_bossBase_133, logic_uScript_BossBaseStateSetInt_name_133, logic_uScript_BossBaseStateSetInt_value_133, logic_uScript_BossBaseStateSetInt_hostOnly_133);
		}
		
		/// <summary>
		/// Compares the attack-3 counter against the node's configured B value and splits on the
		/// result.
		/// </summary>
		private void Relay_In_134()
		{
            logic_uScriptCon_CompareInt_A_134 = local_atk3_cnt_System_Int32;
            logic_uScriptCon_CompareInt_uScriptCon_CompareInt_134.In(logic_uScriptCon_CompareInt_A_134, logic_uScriptCon_CompareInt_B_134);
			//uScriptCon_CompareInt logic_uScriptCon_CompareInt_uScriptCon_CompareInt_134 will return these values if true
			bool logic_uScriptCon_CompareInt_GreaterThan_134 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_134.GreaterThan;
			bool logic_uScriptCon_CompareInt_LessThanOrEqualTo_134 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_134.LessThanOrEqualTo;
			// Above the limit, the attack id is not written and a signal is sent instead. At or
			// below the limit, Relay_In_133 pushes _atk_ID to the boss state. For example, with B
			// = 2, a counter of 3 sends the signal and a counter of 2 writes the id.
			if (logic_uScriptCon_CompareInt_GreaterThan_134)
			{
				Relay_SendSignal_130();
				return;
			}
			if (logic_uScriptCon_CompareInt_LessThanOrEqualTo_134)
			{
				Relay_In_133();
				return;
			}
		}
		
		// Set cnt
		private void Relay_In_136()
		{
            // One SetInt result is copied into all four per-attack counters and into _atk_ID, so
            // they all start from the same value. With a configured value of 0, every counter and
            // the attack id become 0.
            logic_uScriptAct_SetInt_uScriptAct_SetInt_136.In(logic_uScriptAct_SetInt_Value_136, out logic_uScriptAct_SetInt_Target_136);
            local_atk2_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_136;
            local_atk1_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_136;
            local_atk3_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_136;
            local_atk4_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_136;
            local__atk_ID_System_Int32 = logic_uScriptAct_SetInt_Target_136;
			//uScriptAct_SetInt logic_uScriptAct_SetInt_uScriptAct_SetInt_136 will return these values if true
			bool logic_uScriptAct_SetInt_Out_136 = logic_uScriptAct_SetInt_uScriptAct_SetInt_136.Out;
			// Continues to Relay_In_603 only after every counter has been reset, so later relays
			// never see a mix of old and new counts.
			if (logic_uScriptAct_SetInt_Out_136)
			{
				Relay_In_603();
				return;
			}
		}
		
		/// <summary>
		/// Branches on the last received signal string: a match goes to Relay_In_380, any other
		/// string goes to Relay_In_490.
		/// </summary>
		private void Relay_In_137()
		{
            logic_uScriptCon_CompareString_A_137 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_137.In(logic_uScriptCon_CompareString_A_137, logic_uScriptCon_CompareString_B_137);
			//uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_137 will return these values if true
			bool logic_uScriptCon_CompareString_Same_137 = logic_uScriptCon_CompareString_uScriptCon_CompareString_137.Same;
			bool logic_uScriptCon_CompareString_Different_137 = logic_uScriptCon_CompareString_uScriptCon_CompareString_137.Different;
			if (logic_uScriptCon_CompareString_Same_137)
			{
				Relay_In_380();
				return;
			}
			if (logic_uScriptCon_CompareString_Different_137)
			{
				Relay_In_490();
				return;
			}
		}
		
        // go to target
		private void Relay_In_140()
		{
            // Inputs are reloaded from the shared locals on each call, so the target and slide
            // speed in effect at the start of the move come from whatever was last written to
            // target and local_slideSpeed.
            logic_uScript_BossBaseMoveTo_bossBase0_140 = local_myBoss_BossBase;
            logic_uScript_BossBaseMoveTo_to0_140 = target;
            logic_uScript_BossBaseMoveTo_speed0_140 = local_slideSpeed_System_Single;
            logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.In(logic_uScript_BossBaseMoveTo_bossBase0_140, logic_uScript_BossBaseMoveTo_to0_140, logic_uScript_BossBaseMoveTo_range0_140, logic_uScript_BossBaseMoveTo_speed0_140, logic_uScript_BossBaseMoveTo_stopSignals_140);
            // Marks the move node as driven so that Relay_Driven_140 keeps polling it after this
            // call returns.
            logic_uScript_BossBaseMoveTo_Driven_140 = true;
			//uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140 will return these values if true
			bool logic_uScript_BossBaseMoveTo_Finished_140 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.Finished;
			// If the move already finishes inside In, the chain goes straight to Relay_In_382;
			// otherwise Relay_Driven_140 reaches Relay_In_382 later.
			if (logic_uScript_BossBaseMoveTo_Finished_140)
			{
				Relay_In_382();
				return;
			}
		}
		
		/// <summary>
		/// Cancels the move with the same freshly loaded inputs. It still sets the driven flag and
		/// checks Finished, so a cancel that reports Finished also continues to Relay_In_382.
		/// </summary>
		private void Relay_Cancel_140()
		{
            logic_uScript_BossBaseMoveTo_bossBase0_140 = local_myBoss_BossBase;
            logic_uScript_BossBaseMoveTo_to0_140 = target;
            logic_uScript_BossBaseMoveTo_speed0_140 = local_slideSpeed_System_Single;
            logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_140, logic_uScript_BossBaseMoveTo_to0_140, logic_uScript_BossBaseMoveTo_range0_140, logic_uScript_BossBaseMoveTo_speed0_140, logic_uScript_BossBaseMoveTo_stopSignals_140);
            logic_uScript_BossBaseMoveTo_Driven_140 = true;
			//uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140 will return these values if true
			bool logic_uScript_BossBaseMoveTo_Finished_140 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.Finished;
			if (logic_uScript_BossBaseMoveTo_Finished_140)
			{
				Relay_In_382();
				return;
			}
		}
		
		/// <summary>
		/// Poll step for the move: it reloads the inputs and stores the node's Driven() result in
		/// the driven field, then continues only when both that result and Finished are true.
		/// </summary>
		private void Relay_Driven_140()
		{
            logic_uScript_BossBaseMoveTo_bossBase0_140 = local_myBoss_BossBase;
            logic_uScript_BossBaseMoveTo_to0_140 = target;
            logic_uScript_BossBaseMoveTo_speed0_140 = local_slideSpeed_System_Single;
            logic_uScript_BossBaseMoveTo_Driven_140 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.Driven();
            if (logic_uScript_BossBaseMoveTo_Driven_140 == true && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_140.Finished == true)
            {
                Relay_In_382();
            }
		}
		
		/// <summary>
		/// Fires a second boss state trigger with its own configured name and host-only setting. No
		/// output is followed.
		/// </summary>
		private void Relay_In_141()
		{
            logic_uScript_BossBaseStateSetTrigger_bossBase_141 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_141.In(logic_uScript_BossBaseStateSetTrigger_bossBase_141, logic_uScript_BossBaseStateSetTrigger_name_141, logic_uScript_BossBaseStateSetTrigger_hostOnly_141);
		}
		
		/// <summary>
		/// All three event handlers of the event source 147 first copy the event's target name into
		/// local_149, which Relay_In_152 later compares. A break event then raises interruption
		/// 174.
		/// </summary>
		private void Relay_OnBreakHandler_147()
		{
            local_149_System_String = event_UnityEngine_GameObject_targetName_147;
			Relay_Rise_174();
		}
		
		/// <summary>
		/// A down event stores the target name and raises interruption 505 instead of 174.
		/// </summary>
		private void Relay_OnDownHandler_147()
		{
            local_149_System_String = event_UnityEngine_GameObject_targetName_147;
			Relay_Rise_505();
		}
		
		/// <summary>
		/// A reaction event only records the target name and starts no further relay.
		/// </summary>
		private void Relay_OnReactionHandler_147()
		{
            local_149_System_String = event_UnityEngine_GameObject_targetName_147;
		}
		
		// down true
		private void Relay_True_151()
		{
            logic_uScriptAct_SetBool_uScriptAct_SetBool_151.True(out logic_uScriptAct_SetBool_Target_151);
            local_isDown_System_Boolean = logic_uScriptAct_SetBool_Target_151;
			//uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_151 will return these values if true
			bool logic_uScriptAct_SetBool_Out_151 = logic_uScriptAct_SetBool_uScriptAct_SetBool_151.Out;
			if (logic_uScriptAct_SetBool_Out_151)
			{
				Relay_In_7();
				return;
			}
		}
		
		// down false
		private void Relay_False_151()
		{
            logic_uScriptAct_SetBool_uScriptAct_SetBool_151.False(out logic_uScriptAct_SetBool_Target_151);
            local_isDown_System_Boolean = logic_uScriptAct_SetBool_Target_151;
			//uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_151 will return these values if true
			bool logic_uScriptAct_SetBool_Out_151 = logic_uScriptAct_SetBool_uScriptAct_SetBool_151.Out;
			if (logic_uScriptAct_SetBool_Out_151)
			{
				Relay_In_7();
				return;
			}
		}
		
		/// <summary>
		/// Compares the target name stored by the event handlers. Same goes to Relay_In_710 and
		/// Different to Relay_In_502, so the branch depends on which event last wrote local_149.
		/// </summary>
		private void Relay_In_152()
		{
            logic_uScriptCon_CompareString_A_152 = local_149_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_152.In(logic_uScriptCon_CompareString_A_152, logic_uScriptCon_CompareString_B_152);
			//uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_152 will return these values if true
			bool logic_uScriptCon_CompareString_Same_152 = logic_uScriptCon_CompareString_uScriptCon_CompareString_152.Same;
			bool logic_uScriptCon_CompareString_Different_152 = logic_uScriptCon_CompareString_uScriptCon_CompareString_152.Different;
			if (logic_uScriptCon_CompareString_Same_152)
			{
				Relay_In_710();
				return;
			}
			if (logic_uScriptCon_CompareString_Different_152)
			{
				Relay_In_502();
				return;
			}
		}
		
		// 1
		private void Relay_Output1_154()
		{
			// The six Output relays of switch 154 are the branch entry points, one per attack id.
			// Outputs 1 to 5 each load a different attack wait time.
			Relay_In_159();
		}
		
		// 2
		private void Relay_Output2_154()
		{
			Relay_In_160();
		}
		
		// 3
		private void Relay_Output3_154()
		{
			Relay_In_162();
		}
		
		// 4
		private void Relay_Output4_154()
		{
			Relay_In_167();
		}
		
		// 5
		private void Relay_Output5_154()
		{
			Relay_In_168();
		}
		
		// 6
		private void Relay_Output6_154()
		{
			// Output 6 loads no wait time and continues to Relay_In_720 instead.
			Relay_In_720();
		}
		
		/// <summary>
		/// Hands the current attack id to manual switch 154 as its current output. This relay reads
		/// no output flag itself; the branch runs through the Output relays above.
		/// </summary>
		private void Relay_In_154()
		{
            logic_uScriptCon_ManualSwitch_CurrentOutput_154 = local__atk_ID_System_Int32;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_154.In(logic_uScriptCon_ManualSwitch_CurrentOutput_154);
		}
		
		/// <summary>
		/// When the signal string matches, the per-attack wait time is chosen through switch 154;
		/// any other signal goes to Relay_In_20.
		/// </summary>
		private void Relay_In_156()
		{
            logic_uScriptCon_CompareString_A_156 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_156.In(logic_uScriptCon_CompareString_A_156, logic_uScriptCon_CompareString_B_156);
			//uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_156 will return these values if true
			bool logic_uScriptCon_CompareString_Same_156 = logic_uScriptCon_CompareString_uScriptCon_CompareString_156.Same;
			bool logic_uScriptCon_CompareString_Different_156 = logic_uScriptCon_CompareString_uScriptCon_CompareString_156.Different;
			if (logic_uScriptCon_CompareString_Same_156)
			{
				Relay_In_154();
				return;
			}
			if (logic_uScriptCon_CompareString_Different_156)
			{
				Relay_In_20();
				return;
			}
		}
		
		private void Relay_In_159()
		{
            // Each of these five relays copies one attack's wait time into local_act_wait, the
            // value later used as the duration in Relay_DrivenDelay_117. For example, attack id 2
            // leads through Output2 to Relay_In_160, which stores local_atk2_wait_time.
            logic_uScriptAct_SetFloat_Value_159 = local_atk1_wait_time_System_Single;
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_159.In(logic_uScriptAct_SetFloat_Value_159, out logic_uScriptAct_SetFloat_Target_159);
            // No output flag is followed, so choosing a wait time starts nothing by itself; the
            // delay relay reads it when it runs.
            local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_159;
		}
		
		private void Relay_In_160()
		{
            logic_uScriptAct_SetFloat_Value_160 = local_atk2_wait_time_System_Single;
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_160.In(logic_uScriptAct_SetFloat_Value_160, out logic_uScriptAct_SetFloat_Target_160);
            local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_160;
		}
		
		private void Relay_In_162()
		{
            logic_uScriptAct_SetFloat_Value_162 = local_atk3_wait_time_System_Single;
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_162.In(logic_uScriptAct_SetFloat_Value_162, out logic_uScriptAct_SetFloat_Target_162);
            local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_162;
		}
		
		private void Relay_In_167()
		{
            logic_uScriptAct_SetFloat_Value_167 = local_atk4_wait_time_System_Single;
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_167.In(logic_uScriptAct_SetFloat_Value_167, out logic_uScriptAct_SetFloat_Target_167);
            local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_167;
		}
		
		private void Relay_In_168()
		{
            logic_uScriptAct_SetFloat_Value_168 = local_atk5_wait_time_System_Single;
            logic_uScriptAct_SetFloat_uScriptAct_SetFloat_168.In(logic_uScriptAct_SetFloat_Value_168, out logic_uScriptAct_SetFloat_Target_168);
            local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_168;
		}
		
        // choice
		private void Relay_In_169()
		{
            // Picks an attack id from the configured list with the configured weights, and falls
            // back to the default value where the node uses it. The result becomes _atk_ID, which
            // both switch 171 and switch 154 use.
            logic_uScript_ChoiceInt_uScript_ChoiceInt_169.In(logic_uScript_ChoiceInt_list_169, logic_uScript_ChoiceInt_weight_169, logic_uScript_ChoiceInt_defaultValue_169, out logic_uScript_ChoiceInt_result_169);
            local__atk_ID_System_Int32 = logic_uScript_ChoiceInt_result_169;
			//uScript_ChoiceInt logic_uScript_ChoiceInt_uScript_ChoiceInt_169 will return these values if true
			bool logic_uScript_ChoiceInt_Out_169 = logic_uScript_ChoiceInt_uScript_ChoiceInt_169.Out;
			// Control passes to switch 171 only after _atk_ID has been updated, so the switch
			// routes on the new choice.
			if (logic_uScript_ChoiceInt_Out_169)
			{
				Relay_In_171();
				return;
			}
		}
		
		// 1
		private void Relay_Output1_171()
		{
			Relay_In_110();
		}
		
		// 2
		private void Relay_Output2_171()
		{
			Relay_In_109();
		}
		
		// 3
		private void Relay_Output3_171()
		{
			Relay_In_134();
		}
		
		// 4
		private void Relay_Output4_171()
		{
			Relay_In_321();
		}
		
		// 5
		private void Relay_Output5_171()
		{
			Relay_In_601();
		}
		
		// 6
		private void Relay_Output6_171()
		{
			Relay_In_650();
		}
		
		/// <summary>
		/// Routes on the chosen attack id through switch 171's Output relays. For example, with
		/// _atk_ID equal to 3, Output3 leads to Relay_In_134, the attack-3 counter check, while
		/// Output6 leads to Relay_In_650.
		/// </summary>
		private void Relay_In_171()
		{
            logic_uScriptCon_ManualSwitch_CurrentOutput_171 = local__atk_ID_System_Int32;
            logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_171.In(logic_uScriptCon_ManualSwitch_CurrentOutput_171);
		}
		
		/// <summary>
		/// Tests the animator state hash: Yes continues to Relay_In_517, No to Relay_In_523.
		/// </summary>
		private void Relay_In_172()
		{
            logic_uScript_MecanimStateIs_hash_172 = local_statehash_System_Int32;
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_172.In(logic_uScript_MecanimStateIs_hash_172, logic_uScript_MecanimStateIs_name_172, logic_uScript_MecanimStateIs_hostOnly_172);
			//uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_172 will return these values if true
			bool logic_uScript_MecanimStateIs_Yes_172 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_172.Yes;
			bool logic_uScript_MecanimStateIs_No_172 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_172.No;
			if (logic_uScript_MecanimStateIs_Yes_172)
			{
				Relay_In_517();
				return;
			}
			if (logic_uScript_MecanimStateIs_No_172)
			{
				Relay_In_523();
				return;
			}
		}
		
		/// <summary>
		/// Raises interruption 174 with its configured object and signal name, and goes on to
		/// Relay_In_633 when the node reports Out.
		/// </summary>
		private void Relay_Rise_174()
		{
            logic_uScript_RiseInterruption_uScript_RiseInterruption_174.Rise(logic_uScript_RiseInterruption_objectToSignal_174, logic_uScript_RiseInterruption_signalName_174);
			//uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_174 will return these values if true
			bool logic_uScript_RiseInterruption_Out_174 = logic_uScript_RiseInterruption_uScript_RiseInterruption_174.Out;
			if (logic_uScript_RiseInterruption_Out_174)
			{
				Relay_In_633();
				return;
			}
		}
		
		/// <summary>
		/// Focuses the camera on the stored first camera position with this node's own zoom and
		/// smoothing. It continues to Relay_In_693 only on the Immediate output.
		/// </summary>
		private void Relay_In_175()
		{
            logic_uScript_SetCameraFocus_position_175 = local_first_camera_pos_UnityEngine_Vector3;
            logic_uScript_SetCameraFocus_uScript_SetCameraFocus_175.In(logic_uScript_SetCameraFocus_position_175, logic_uScript_SetCameraFocus_zoom_175, logic_uScript_SetCameraFocus_smooth_175);
			//uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_175 will return these values if true
			bool logic_uScript_SetCameraFocus_Immediate_175 = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_175.Immediate;
			if (logic_uScript_SetCameraFocus_Immediate_175)
			{
				Relay_In_693();
				return;
			}
		}
		
		private void Relay_In_176()
		{
            logic_uScript_BossBaseGetPosture_bossBase_176 = local_myBoss_BossBase;
            // Reads the boss posture, but only the position is copied into a shared local. The
            // rotation and forward outputs stay in this node's fields.
            logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_176.In(logic_uScript_BossBaseGetPosture_bossBase_176, out logic_uScript_BossBaseGetPosture_position_176, out logic_uScript_BossBaseGetPosture_rotation_176, out logic_uScript_BossBaseGetPosture_forword_176);
            local_first_camera_pos_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_176;
			//uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_176 will return these values if true
			bool logic_uScript_BossBaseGetPosture_Out_176 = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_176.Out;
			// The focus in Relay_In_179 reads local_first_camera_pos, so the position has to be
			// stored before that relay is called, as done here.
			if (logic_uScript_BossBaseGetPosture_Out_176)
			{
				Relay_In_179();
				return;
			}
		}
		
		/// <summary>
		/// Same focus step as Relay_In_175, but it continues to Relay_In_779 on its Immediate
		/// output.
		/// </summary>
		private void Relay_In_179()
		{
            logic_uScript_SetCameraFocus_position_179 = local_first_camera_pos_UnityEngine_Vector3;
            logic_uScript_SetCameraFocus_uScript_SetCameraFocus_179.In(logic_uScript_SetCameraFocus_position_179, logic_uScript_SetCameraFocus_zoom_179, logic_uScript_SetCameraFocus_smooth_179);
			//uScript_SetCameraFocus logic_uScript_SetCameraFocus_uScript_SetCameraFocus_179 will return these values if true
			bool logic_uScript_SetCameraFocus_Immediate_179 = logic_uScript_SetCameraFocus_uScript_SetCameraFocus_179.Immediate;
			if (logic_uScript_SetCameraFocus_Immediate_179)
			{
				Relay_In_779();
				return;
			}
		}
		
		private void Relay_In_184()
		{
            logic_uScript_BossBaseStateSetInt_bossBase_184 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetInt_value_184 = local__atk_ID_System_Int32;
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_184.In(logic_uScript_BossBaseStateSetInt_bossBase_184, logic_uScript_BossBaseStateSetInt_name_184, logic_uScript_BossBaseStateSetInt_value_184, logic_uScript_BossBaseStateSetInt_hostOnly_184);
		}
		
		/// <summary>
		/// Looks for the nearest target. The current target is passed by ref, and whatever the node
		/// leaves in it is written back to target.
		/// </summary>
		private void Relay_In_188()
		{
            logic_uScript_BossBaseFindTargetNearest_bossBase_188 = local_myBoss_BossBase;
            logic_uScript_BossBaseFindTargetNearest_point_188 = target;
            logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_188.In(logic_uScript_BossBaseFindTargetNearest_bossBase_188, logic_uScript_BossBaseFindTargetNearest_hostOnly_188, ref logic_uScript_BossBaseFindTargetNearest_point_188);
            target = logic_uScript_BossBaseFindTargetNearest_point_188;
			//uScript_BossBaseFindTargetNearest logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_188 will return these values if true
			bool logic_uScript_BossBaseFindTargetNearest_Found_188 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_188.Found;
			bool logic_uScript_BossBaseFindTargetNearest_NotFound_188 = logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_188.NotFound;
			// Found and NotFound both lead to Relay_In_14, so the flow goes on either way; only
			// the value of target can differ.
			if (logic_uScript_BossBaseFindTargetNearest_Found_188)
			{
				Relay_In_14();
				return;
			}
			if (logic_uScript_BossBaseFindTargetNearest_NotFound_188)
			{
				Relay_In_14();
				return;
			}
		}
		
		/// <summary>
		/// Becoming host raises interruption 201. That starts the chain of a state transition, a
		/// signal and a state int write.
		/// </summary>
		private void Relay_OnBecameHostHandler_190()
		{
			Relay_Rise_201();
		}
		
		/// <summary>
		/// Writes a configured value into a boss state int, then continues to Relay_In_773.
		/// </summary>
		private void Relay_In_193()
		{
            logic_uScript_BossBaseStateSetInt_bossBase_193 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_193.In(logic_uScript_BossBaseStateSetInt_bossBase_193, logic_uScript_BossBaseStateSetInt_name_193, logic_uScript_BossBaseStateSetInt_value_193, logic_uScript_BossBaseStateSetInt_hostOnly_193);
			//uScript_BossBaseStateSetInt logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_193 will return these values if true
			bool logic_uScript_BossBaseStateSetInt_Out_193 = logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_193.Out;
			if (logic_uScript_BossBaseStateSetInt_Out_193)
			{
				Relay_In_773();
				return;
			}
		}
		
		/// <summary>
		/// Sends the signal and, on Out, writes the state int in Relay_In_193. This order keeps the
		/// signal ahead of the state write.
		/// </summary>
		private void Relay_SendSignal_195()
		{
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_195.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_195, logic_uScriptAct_SendSignal_signalName_195);
			//uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_195 will return these values if true
			bool logic_uScriptAct_SendSignal_Out_195 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_195.Out;
			if (logic_uScriptAct_SendSignal_Out_195)
			{
				Relay_In_193();
				return;
			}
		}
		
		/// <summary>
		/// Requests a named boss state transition and, once it reports Out, sends signal 195.
		/// </summary>
		private void Relay_In_199()
		{
            logic_uScript_BossBaseStateTransition_bossBase_199 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_199.In(logic_uScript_BossBaseStateTransition_bossBase_199, logic_uScript_BossBaseStateTransition_name_199, logic_uScript_BossBaseStateTransition_hostOnly_199);
			//uScript_BossBaseStateTransition logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_199 will return these values if true
			bool logic_uScript_BossBaseStateTransition_Out_199 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_199.Out;
			if (logic_uScript_BossBaseStateTransition_Out_199)
			{
				Relay_SendSignal_195();
				return;
			}
		}
		
		/// <summary>
		/// First step of the host chain: the interruption must report Out before the state
		/// transition in Relay_In_199 is requested.
		/// </summary>
		private void Relay_Rise_201()
		{
            logic_uScript_RiseInterruption_uScript_RiseInterruption_201.Rise(logic_uScript_RiseInterruption_objectToSignal_201, logic_uScript_RiseInterruption_signalName_201);
			//uScript_RiseInterruption logic_uScript_RiseInterruption_uScript_RiseInterruption_201 will return these values if true
			bool logic_uScript_RiseInterruption_Out_201 = logic_uScript_RiseInterruption_uScript_RiseInterruption_201.Out;
			if (logic_uScript_RiseInterruption_Out_201)
			{
				Relay_In_199();
				return;
			}
		}
		
		/// <summary>
		/// Pushes the current _atk_ID into a boss state int, like Relay_In_133 and Relay_In_184,
		/// but through its own node and state name.
		/// </summary>
		private void Relay_In_204()
		{
            logic_uScript_BossBaseStateSetInt_bossBase_204 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetInt_value_204 = local__atk_ID_System_Int32;
            logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_204.In(logic_uScript_BossBaseStateSetInt_bossBase_204, logic_uScript_BossBaseStateSetInt_name_204, logic_uScript_BossBaseStateSetInt_value_204, logic_uScript_BossBaseStateSetInt_hostOnly_204);
		}
		
		/// <summary>
		/// A matching signal starts the circle target search in Relay_In_208; a different signal
		/// goes to Relay_In_62.
		/// </summary>
		private void Relay_In_206()
		{
            logic_uScriptCon_CompareString_A_206 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_206.In(logic_uScriptCon_CompareString_A_206, logic_uScriptCon_CompareString_B_206);
			//uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_206 will return these values if true
			bool logic_uScriptCon_CompareString_Same_206 = logic_uScriptCon_CompareString_uScriptCon_CompareString_206.Same;
			bool logic_uScriptCon_CompareString_Different_206 = logic_uScriptCon_CompareString_uScriptCon_CompareString_206.Different;
			if (logic_uScriptCon_CompareString_Same_206)
			{
				Relay_In_208();
				return;
			}
			if (logic_uScriptCon_CompareString_Different_206)
			{
				Relay_In_62();
				return;
			}
		}
		
		private void Relay_In_208()
		{
            logic_uScript_BossBaseFindTargetCircle_bossBase_208 = local_myBoss_BossBase;
            logic_uScript_BossBaseFindTargetCircle_point_208 = target;
            // Searches for a target within the node's configured radius. The target is passed by
            // ref and written back afterwards, even when nothing is found.
            logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_208.In(logic_uScript_BossBaseFindTargetCircle_bossBase_208, logic_uScript_BossBaseFindTargetCircle_radius_208, logic_uScript_BossBaseFindTargetCircle_hostOnly_208, ref logic_uScript_BossBaseFindTargetCircle_point_208);
            target = logic_uScript_BossBaseFindTargetCircle_point_208;
			//uScript_BossBaseFindTargetCircle logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_208 will return these values if true
			bool logic_uScript_BossBaseFindTargetCircle_Found_208 = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_208.Found;
			bool logic_uScript_BossBaseFindTargetCircle_NotFound_208 = logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_208.NotFound;
			// Found clears local_none_target through node 210. NotFound sets it through a separate
			// node, 212, so both nodes write the same local.
			if (logic_uScript_BossBaseFindTargetCircle_Found_208)
			{
				Relay_False_210();
				return;
			}
			if (logic_uScript_BossBaseFindTargetCircle_NotFound_208)
			{
				Relay_True_212();
				return;
			}
		}
		
		// target 는 없다
		private void Relay_True_210()
		{
            logic_uScriptAct_SetBool_uScriptAct_SetBool_210.True(out logic_uScriptAct_SetBool_Target_210);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_210;
		}
		
		// target 발견만함
		private void Relay_False_210()
		{
            logic_uScriptAct_SetBool_uScriptAct_SetBool_210.False(out logic_uScriptAct_SetBool_Target_210);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_210;
		}
		
		/// <summary>
		/// Sets local_none_target to true; the circle search calls this relay when no target is
		/// found.
		/// </summary>
		private void Relay_True_212()
		{
            logic_uScriptAct_SetBool_uScriptAct_SetBool_212.True(out logic_uScriptAct_SetBool_Target_212);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_212;
		}
		
		/// <summary>
		/// Clears local_none_target through node 212.
		/// </summary>
		private void Relay_False_212()
		{
            logic_uScriptAct_SetBool_uScriptAct_SetBool_212.False(out logic_uScriptAct_SetBool_Target_212);
            local_none_target_System_Boolean = logic_uScriptAct_SetBool_Target_212;
		}
		
		/// <summary>
		/// Start of a chain of animator state checks: a Yes sends signal 219, a No goes on to the
		/// next check, Relay_In_233.
		/// </summary>
		private void Relay_In_217()
		{
            logic_uScript_MecanimStateIs_hash_217 = local_statehash_System_Int32;
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_217.In(logic_uScript_MecanimStateIs_hash_217, logic_uScript_MecanimStateIs_name_217, logic_uScript_MecanimStateIs_hostOnly_217);
			//uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_217 will return these values if true
			bool logic_uScript_MecanimStateIs_Yes_217 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_217.Yes;
			bool logic_uScript_MecanimStateIs_No_217 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_217.No;
			if (logic_uScript_MecanimStateIs_Yes_217)
			{
				Relay_SendSignal_219();
				return;
			}
			if (logic_uScript_MecanimStateIs_No_217)
			{
				Relay_In_233();
				return;
			}
		}
		
		/// <summary>
		/// Sends the signal, then continues to Relay_In_687 on Out.
		/// </summary>
		private void Relay_SendSignal_219()
		{
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_219.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_219, logic_uScriptAct_SendSignal_signalName_219);
			//uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_219 will return these values if true
			bool logic_uScriptAct_SendSignal_Out_219 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_219.Out;
			if (logic_uScriptAct_SendSignal_Out_219)
			{
				Relay_In_687();
				return;
			}
		}
		
		private void Relay_In_225()
		{
            // Rotation uses local_stepSpeed, which Relay_In_228 computes just before calling this
            // relay. Calling this relay without that step would use whatever speed was stored
            // earlier.
            logic_uScript_BossBaseRotateByDirectionTo_bossBase0_225 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateByDirectionTo_to0_225 = target;
            logic_uScript_BossBaseRotateByDirectionTo_speed0_225 = local_stepSpeed_System_Single;
            logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_225, logic_uScript_BossBaseRotateByDirectionTo_to0_225, logic_uScript_BossBaseRotateByDirectionTo_speed0_225, logic_uScript_BossBaseRotateByDirectionTo_permissible0_225, logic_uScript_BossBaseRotateByDirectionTo_linear0_225, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_225);
            // Marks the rotation as driven so Relay_Driven_225 keeps polling it.
            logic_uScript_BossBaseRotateByDirectionTo_Driven_225 = true;
			//uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225 will return these values if true
			bool logic_uScript_BossBaseRotateByDirectionTo_Finished_225 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.Finished;
			// Rotations that finish within In go straight on to the trigger in Relay_In_226.
			if (logic_uScript_BossBaseRotateByDirectionTo_Finished_225)
			{
				Relay_In_226();
				return;
			}
		}
		
		/// <summary>
		/// Cancels the rotation with freshly loaded inputs, and still continues to Relay_In_226 if
		/// the node reports Finished.
		/// </summary>
		private void Relay_Cancel_225()
		{
            logic_uScript_BossBaseRotateByDirectionTo_bossBase0_225 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateByDirectionTo_to0_225 = target;
            logic_uScript_BossBaseRotateByDirectionTo_speed0_225 = local_stepSpeed_System_Single;
            logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_225, logic_uScript_BossBaseRotateByDirectionTo_to0_225, logic_uScript_BossBaseRotateByDirectionTo_speed0_225, logic_uScript_BossBaseRotateByDirectionTo_permissible0_225, logic_uScript_BossBaseRotateByDirectionTo_linear0_225, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_225);
            logic_uScript_BossBaseRotateByDirectionTo_Driven_225 = true;
			//uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225 will return these values if true
			bool logic_uScript_BossBaseRotateByDirectionTo_Finished_225 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.Finished;
			if (logic_uScript_BossBaseRotateByDirectionTo_Finished_225)
			{
				Relay_In_226();
				return;
			}
		}
		
		/// <summary>
		/// Poll step for the rotation: it reloads the inputs, stores the Driven() result, and fires
		/// the trigger only when that result and Finished are both true.
		/// </summary>
		private void Relay_Driven_225()
		{
            logic_uScript_BossBaseRotateByDirectionTo_bossBase0_225 = local_myBoss_BossBase;
            logic_uScript_BossBaseRotateByDirectionTo_to0_225 = target;
            logic_uScript_BossBaseRotateByDirectionTo_speed0_225 = local_stepSpeed_System_Single;
            logic_uScript_BossBaseRotateByDirectionTo_Driven_225 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.Driven();
            if (logic_uScript_BossBaseRotateByDirectionTo_Driven_225 == true && logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_225.Finished == true)
            {
                Relay_In_226();
            }
		}
		
		/// <summary>
		/// Fires a boss state trigger once the turn toward the target is finished. No output is
		/// followed.
		/// </summary>
		private void Relay_In_226()
		{
            logic_uScript_BossBaseStateSetTrigger_bossBase_226 = local_myBoss_BossBase;
            logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_226.In(logic_uScript_BossBaseStateSetTrigger_bossBase_226, logic_uScript_BossBaseStateSetTrigger_name_226, logic_uScript_BossBaseStateSetTrigger_hostOnly_226);
		}
		
		/// <summary>
		/// A matching signal starts the turn toward the target through Relay_In_228; any other
		/// signal goes to Relay_In_84.
		/// </summary>
		private void Relay_In_227()
		{
            logic_uScriptCon_CompareString_A_227 = local_signal_System_String;
            logic_uScriptCon_CompareString_uScriptCon_CompareString_227.In(logic_uScriptCon_CompareString_A_227, logic_uScriptCon_CompareString_B_227);
			//uScriptCon_CompareString logic_uScriptCon_CompareString_uScriptCon_CompareString_227 will return these values if true
			bool logic_uScriptCon_CompareString_Same_227 = logic_uScriptCon_CompareString_uScriptCon_CompareString_227.Same;
			bool logic_uScriptCon_CompareString_Different_227 = logic_uScriptCon_CompareString_uScriptCon_CompareString_227.Different;
			if (logic_uScriptCon_CompareString_Same_227)
			{
				Relay_In_228();
				return;
			}
			if (logic_uScriptCon_CompareString_Different_227)
			{
				Relay_In_84();
				return;
			}
		}
		
		private void Relay_In_228()
		{
            logic_uScript_BossBaseGetRotateSpeed_bossBase_228 = local_myBoss_BossBase;
            logic_uScript_BossBaseGetRotateSpeed_to0_228 = target;
            // Asks the node for a rotation speed for turning the boss toward the current target.
            logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_228.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_228, logic_uScript_BossBaseGetRotateSpeed_to0_228, out logic_uScript_BossBaseGetRotateSpeed_speed_228);
            // The speed is stored in local_stepSpeed, so the rotate relays pick it up when they
            // reload their inputs.
            local_stepSpeed_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_228;
			//uScript_BossBaseGetRotateSpeed logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_228 will return these values if true
			bool logic_uScript_BossBaseGetRotateSpeed_Out_228 = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_228.Out;
			if (logic_uScript_BossBaseGetRotateSpeed_Out_228)
			{
				Relay_In_225();
				return;
			}
		}
		
		/// <summary>
		/// Second state check in the chain: Yes sends signal 234, No continues to Relay_In_574.
		/// </summary>
		private void Relay_In_233()
		{
            logic_uScript_MecanimStateIs_hash_233 = local_statehash_System_Int32;
            logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.In(logic_uScript_MecanimStateIs_hash_233, logic_uScript_MecanimStateIs_name_233, logic_uScript_MecanimStateIs_hostOnly_233);
			//uScript_MecanimStateIs logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233 will return these values if true
			bool logic_uScript_MecanimStateIs_Yes_233 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.Yes;
			bool logic_uScript_MecanimStateIs_No_233 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.No;
			if (logic_uScript_MecanimStateIs_Yes_233)
			{
				Relay_SendSignal_234();
				return;
			}
			if (logic_uScript_MecanimStateIs_No_233)
			{
				Relay_In_574();
				return;
			}
		}
		
		/// <summary>
		/// Sends the signal and follows no output, so this branch of the state-check chain ends
		/// here.
		/// </summary>
		private void Relay_SendSignal_234()
		{
            logic_uScriptAct_SendSignal_uScriptAct_SendSignal_234.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_234, logic_uScriptAct_SendSignal_signalName_234);
		}

        /// <summary>
        /// Starts a fixed delay using attack 1's charge time as its duration, together with the
        /// configured single-frame and stop-signal settings.
        /// </summary>
        private void Relay_In_238()
        {
            logic_uScript_DelayFixed_Duration_238 = local_atk1_chg_time_System_Single;
            logic_uScript_DelayFixed_uScript_DelayFixed_238.In(logic_uScript_DelayFixed_Duration_238, logic_uScript_DelayFixed_SingleFrame_238, logic_uScript_DelayFixed_StopSignal_238);
            // Marks the delay as driven so it can be polled afterwards.
            logic_uScript_DelayFixed_DrivenDelay_238 = true;
            //uScript_DelayFixed logic_uScript_DelayFixed_uScript_DelayFixed_238 will return these values if true
            bool logic_uScript_DelayFixed_AfterDelay_238 = logic_uScript_DelayFixed_uScript_DelayFixed_238.AfterDelay;
            // If the node already reports AfterDelay on this call, control passes straight to
            // Relay_In_239.
            if (logic_uScript_DelayFixed_AfterDelay_238)
            {
                Relay_In_239();
                return;
            }
        }
}
