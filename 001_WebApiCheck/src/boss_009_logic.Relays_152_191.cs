/*
 * Each private method is one step of the boss_009_logic node graph, and every one follows the same
 * pattern. It increments the shared relayCallCount and, once the count has reached
 * MaxRelayCallCount, logs a warning and does nothing else. Otherwise it calls CheckDebugBreak with
 * itself as the resume delegate, runs its node and then calls the next step directly. Steps share
 * state through fields such as local__atk_ID_System_Int32, local_atk1_cnt_System_Int32,
 * local_atk2_cnt_System_Int32, local_atk3_cnt_System_Int32, local_statehash_System_Int32 and
 * local_signal_System_String, each copied into a per-node input field just before that node's In
 * call. Branching reads outcome flags (Yes/No, Same/Different, GreaterThan/LessThanOrEqualTo, Out)
 * after the node runs, so control passes as a chain of nested calls rather than returning to a
 * dispatcher.
 */
using System;
using UnityEngine;

public partial class boss_009_logic : uScriptLogic
{
	/// <summary>
	/// First Mecanim_State_Is test on the stored state hash. Yes sends signal 158, and No passes on
	/// to the second test in Relay_In_153, so from here 153 is reached only when this test answers
	/// No.
	/// </summary>
	private void Relay_In_152 ()
	{
		int num;
		// The old value is compared before the increment takes effect. With MaxRelayCallCount of
		// 3, calls that see 0, 1 and 2 run, and the fourth call sees 3 and only logs the warning.
		// The counter still rises on refused calls, and nothing in these methods lowers it.
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			// A true result stops this step here. The delegate passed is this same method, so
			// resuming re-enters from the top and increments relayCallCount a second time.
			if (this.CheckDebugBreak("bdd02fc8-bee4-44df-a6dc-736345441bd4", "Mecanim_State_Is", new uScriptLogic.ContinueExecution(this.Relay_In_152)))
			{
				return;
			}
			// The shared hash is copied into this node's own input field right before In, so the
			// test uses whatever value other steps last stored in local_statehash_System_Int32.
			this.logic_uScript_MecanimStateIs_hash_152 = this.local_statehash_System_Int32;
			this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_152.In(this.logic_uScript_MecanimStateIs_hash_152, this.logic_uScript_MecanimStateIs_name_152, this.logic_uScript_MecanimStateIs_hostOnly_152);
			// Both flags are read after In and tested separately, Yes first. The branches follow
			// exactly what the node reports, and nothing in this method makes them exclusive.
			bool eventData = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_152.Yes;
			bool flag = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_152.No;
			if (eventData)
			{
				this.Relay_SendSignal_158();
			}
			if (flag)
			{
				this.Relay_In_153();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Second Mecanim_State_Is test on the same shared hash, using its own name_153 and
	/// hostOnly_153 settings. Yes sends signal 157, and No continues to Relay_In_1111.
	/// </summary>
	private void Relay_In_153 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("0a01a345-4492-4e4b-ad9e-e36557891f1f", "Mecanim_State_Is", new uScriptLogic.ContinueExecution(this.Relay_In_153)))
			{
				return;
			}
			// Reads the hash again instead of reusing the value from Relay_In_152, so a change
			// made between the two tests is seen here.
			this.logic_uScript_MecanimStateIs_hash_153 = this.local_statehash_System_Int32;
			this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_153.In(this.logic_uScript_MecanimStateIs_hash_153, this.logic_uScript_MecanimStateIs_name_153, this.logic_uScript_MecanimStateIs_hostOnly_153);
			bool eventData = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_153.Yes;
			bool flag = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_153.No;
			if (eventData)
			{
				this.Relay_SendSignal_157();
			}
			if (flag)
			{
				this.Relay_In_1111();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Mecanim State Is.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sends signalName_157 to objectToSignal_157. No step follows, so the state-test chain ends
	/// here on this path.
	/// </summary>
	private void Relay_SendSignal_157 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("84039261-d629-4151-a5b8-039725f7c237", "Send_Signal", new uScriptLogic.ContinueExecution(this.Relay_SendSignal_157)))
			{
				return;
			}
			this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_157.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_157, this.logic_uScriptAct_SendSignal_signalName_157);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sends signalName_158 to objectToSignal_158 after the first state test answers Yes. Like the
	/// other Send_Signal steps, it continues to no further step.
	/// </summary>
	private void Relay_SendSignal_158 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("5c642f39-7c91-4f7a-9c89-bb9fd2dfe674", "Send_Signal", new uScriptLogic.ContinueExecution(this.Relay_SendSignal_158)))
			{
				return;
			}
			this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_158.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_158, this.logic_uScriptAct_SendSignal_signalName_158);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// The six OutputN_167 methods pass the same break-point id as Relay_In_167, and each only
	/// guards, offers a break and forwards. Output 1 goes to Relay_In_219, 2 to Relay_In_177, 3 to
	/// Relay_In_188, 4 to Relay_In_238, 5 to Relay_In_248 and 6 to Relay_In_257.
	/// </summary>
	private void Relay_Output1_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output1_167)))
			{
				return;
			}
			this.Relay_In_219();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Output 2 leads to the Set_Int step that overwrites local_atk2_cnt_System_Int32 with
	/// Value_177.
	/// </summary>
	private void Relay_Output2_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output2_167)))
			{
				return;
			}
			this.Relay_In_177();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Output 3 leads to the Set_Int step that overwrites local_atk3_cnt_System_Int32 with
	/// Value_188.
	/// </summary>
	private void Relay_Output3_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output3_167)))
			{
				return;
			}
			this.Relay_In_188();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Outputs 4 to 6 only forward to their target step. Their break checks still use the switch's
	/// id, so a pause here resumes into the output method, not the switch.
	/// </summary>
	private void Relay_Output4_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output4_167)))
			{
				return;
			}
			this.Relay_In_238();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	private void Relay_Output5_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output5_167)))
			{
				return;
			}
			this.Relay_In_248();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	private void Relay_Output6_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output6_167)))
			{
				return;
			}
			this.Relay_In_257();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Hands the shared attack id to the Manual_Switch as its current output. This method calls no
	/// next step after In, and the OutputN_167 methods are separate entry points.
	/// </summary>
	private void Relay_In_167 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("7a62b8d5-5436-45cf-93b1-a36b7e50bccc", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_In_167)))
			{
				return;
			}
			// The switch input is refreshed from local__atk_ID_System_Int32 on every call, so a
			// value chosen by Relay_In_191 before this step is the one used.
			this.logic_uScriptCon_ManualSwitch_CurrentOutput_167 = this.local__atk_ID_System_Int32;
			this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_167.In(this.logic_uScriptCon_ManualSwitch_CurrentOutput_167);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Compares local_atk3_cnt_System_Int32 (A) with the fixed B_168. A count above B sends signal
	/// 189, and a count at or below B continues to Relay_In_206. For example, with B_168 of 0 a
	/// count of 2 sends the signal, while a count of 0 takes the 206 path.
	/// </summary>
	private void Relay_In_168 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("de89c3d4-11f8-448f-a46c-c85d0b14a4f9", "Compare_Int", new uScriptLogic.ContinueExecution(this.Relay_In_168)))
			{
				return;
			}
			// A is refreshed from the shared counter just before comparing, so decrements made by
			// Relay_In_171 are reflected.
			this.logic_uScriptCon_CompareInt_A_168 = this.local_atk3_cnt_System_Int32;
			this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_168.In(this.logic_uScriptCon_CompareInt_A_168, this.logic_uScriptCon_CompareInt_B_168);
			bool eventData = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_168.GreaterThan;
			bool flag = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_168.LessThanOrEqualTo;
			if (eventData)
			{
				this.Relay_SendSignal_189();
			}
			if (flag)
			{
				this.Relay_In_206();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Decrements the atk3 counter in place and then logs all three counters in turn through
	/// Relay_In_187, Relay_In_172 and Relay_In_178.
	/// </summary>
	private void Relay_In_171 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("e910e702-2fab-4c66-bf96-bbe2b575edff", "Subtract_Int", new uScriptLogic.ContinueExecution(this.Relay_In_171)))
			{
				return;
			}
			// A comes from local_atk3_cnt_System_Int32, and the integer result is written straight
			// back to it. With B_171 of 1, a count of 3 becomes 2. The float result is kept in its
			// field but not read by any shown step.
			this.logic_uScriptAct_SubtractInt_A_171 = this.local_atk3_cnt_System_Int32;
			this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_171.In(this.logic_uScriptAct_SubtractInt_A_171, this.logic_uScriptAct_SubtractInt_B_171, out this.logic_uScriptAct_SubtractInt_IntResult_171, out this.logic_uScriptAct_SubtractInt_FloatResult_171);
			this.local_atk3_cnt_System_Int32 = this.logic_uScriptAct_SubtractInt_IntResult_171;
			bool b_OutBool = this.logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_171.Out;
			// The logging chain runs only when the node reports Out. The counter has already been
			// updated before this check either way.
			if (b_OutBool)
			{
				this.Relay_In_187();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Subtract Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the atk2 counter and, on Out, continues to Relay_In_178, which logs the atk3 counter.
	/// This makes the middle link of the 187 to 172 to 178 chain.
	/// </summary>
	private void Relay_In_172 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			// The debug line naming the node comes before the break check, so it is written even
			// when execution pauses here and written again on resume.
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk2_cnt", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("eea23195-c285-4f53-8b8e-c990b48a269b", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_172)))
			{
				return;
			}
			// Makes sure the Target array has a slot 0, growing an empty array to length 1 with
			// Array.Resize, which keeps existing elements. Slot 0 is then overwritten with the
			// current counter value. Entries past index 0, if any, are left unchanged and still go
			// to the log.
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_172.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_172, num2 + 1);
			}
			// The int is boxed into the object array at call time, so the log shows the value as
			// it was at this point, not a live reference to the field.
			this.logic_uScriptAct_Log_Target_172[num2++] = this.local_atk2_cnt_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_172.In(this.logic_uScriptAct_Log_Prefix_172, this.logic_uScriptAct_Log_Target_172, this.logic_uScriptAct_Log_Postfix_172);
			bool b_OutBool = this.logic_uScriptAct_Log_uScriptAct_Log_172.Out;
			if (b_OutBool)
			{
				this.Relay_In_178();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the atk1 counter and, on Out, continues to Relay_In_203.
	/// </summary>
	private void Relay_In_175 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk1_cnt", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("c6699803-f220-42f4-9462-b679630ad66a", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_175)))
			{
				return;
			}
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_175.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_175, num2 + 1);
			}
			this.logic_uScriptAct_Log_Target_175[num2++] = this.local_atk1_cnt_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_175.In(this.logic_uScriptAct_Log_Prefix_175, this.logic_uScriptAct_Log_Target_175, this.logic_uScriptAct_Log_Postfix_175);
			bool b_OutBool = this.logic_uScriptAct_Log_uScriptAct_Log_175.Out;
			if (b_OutBool)
			{
				this.Relay_In_203();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Compares local_signal_System_String (A) with the fixed B_176. Same runs the attack-id switch
	/// and then the attack-id log, and Different goes to Relay_In_17.
	/// </summary>
	private void Relay_In_176 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa8e6bc-1c6e-4d73-af34-3c67991cb5b4", "Compare_String", new uScriptLogic.ContinueExecution(this.Relay_In_176)))
			{
				return;
			}
			// The string is copied in on each call, so the comparison uses the last signal stored
			// by other steps.
			this.logic_uScriptCon_CompareString_A_176 = this.local_signal_System_String;
			this.logic_uScriptCon_CompareString_uScriptCon_CompareString_176.In(this.logic_uScriptCon_CompareString_A_176, this.logic_uScriptCon_CompareString_B_176);
			bool eventData = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_176.Same;
			bool flag = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_176.Different;
			if (eventData)
			{
				// The switch step runs before the attack-id log. Each reads
				// local__atk_ID_System_Int32 as it stands when called, so a step reached through
				// the switch that changed it would show in the log.
				this.Relay_In_167();
				this.Relay_In_181();
			}
			if (flag)
			{
				this.Relay_In_17();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Compare String.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sets the atk2 counter to the node's fixed Value_177 and, on Out, continues to Relay_In_199.
	/// </summary>
	private void Relay_In_177 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("235476d4-61f8-4f1a-bc39-7fe8b8ff305e", "Set_Int", new uScriptLogic.ContinueExecution(this.Relay_In_177)))
			{
				return;
			}
			this.logic_uScriptAct_SetInt_uScriptAct_SetInt_177.In(this.logic_uScriptAct_SetInt_Value_177, out this.logic_uScriptAct_SetInt_Target_177);
			// The node writes into its own Target field, and only this copy makes the new value
			// visible to the logging and comparison steps that read the shared counter.
			this.local_atk2_cnt_System_Int32 = this.logic_uScriptAct_SetInt_Target_177;
			bool b_OutBool = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_177.Out;
			if (b_OutBool)
			{
				this.Relay_In_199();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the atk3 counter. It is the last link of the chain started by Relay_In_171 and
	/// Relay_In_187 and calls no further step.
	/// </summary>
	private void Relay_In_178 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk3_cnt", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("62e27bbc-e293-4d4c-922b-7d57517603b4", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_178)))
			{
				return;
			}
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_178.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_178, num2 + 1);
			}
			this.logic_uScriptAct_Log_Target_178[num2++] = this.local_atk3_cnt_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_178.In(this.logic_uScriptAct_Log_Prefix_178, this.logic_uScriptAct_Log_Target_178, this.logic_uScriptAct_Log_Postfix_178);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the atk1 counter and ends there. It has no Out check and no following step.
	/// </summary>
	private void Relay_In_180 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk1_cnt", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("7431c6ab-01e5-4b45-8e18-8b38b388eaad", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_180)))
			{
				return;
			}
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_180.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_180, num2 + 1);
			}
			this.logic_uScriptAct_Log_Target_180[num2++] = this.local_atk1_cnt_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_180.In(this.logic_uScriptAct_Log_Prefix_180, this.logic_uScriptAct_Log_Target_180, this.logic_uScriptAct_Log_Postfix_180);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the shared attack id right after the Same branch of Relay_In_176 has run the switch,
	/// and calls no further step.
	/// </summary>
	private void Relay_In_181 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk_ID", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("df9b16f8-dfbb-4085-a739-b6a9757a3ca8", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_181)))
			{
				return;
			}
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_181.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_181, num2 + 1);
			}
			this.logic_uScriptAct_Log_Target_181[num2++] = this.local__atk_ID_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_181.In(this.logic_uScriptAct_Log_Prefix_181, this.logic_uScriptAct_Log_Target_181, this.logic_uScriptAct_Log_Postfix_181);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the atk3 counter and, on Out, continues to Relay_In_202.
	/// </summary>
	private void Relay_In_183 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk3_cnt", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("796c9aa5-039c-4b1b-b1f1-a8e37746650a", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_183)))
			{
				return;
			}
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_183.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_183, num2 + 1);
			}
			this.logic_uScriptAct_Log_Target_183[num2++] = this.local_atk3_cnt_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_183.In(this.logic_uScriptAct_Log_Prefix_183, this.logic_uScriptAct_Log_Target_183, this.logic_uScriptAct_Log_Postfix_183);
			bool b_OutBool = this.logic_uScriptAct_Log_uScriptAct_Log_183.Out;
			if (b_OutBool)
			{
				this.Relay_In_202();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sends signalName_184 to objectToSignal_184 and continues to no further step.
	/// </summary>
	private void Relay_SendSignal_184 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("b750940a-90d4-4067-8708-8dba0fc0fb8a", "Send_Signal", new uScriptLogic.ContinueExecution(this.Relay_SendSignal_184)))
			{
				return;
			}
			this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_184.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_184, this.logic_uScriptAct_SendSignal_signalName_184);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// The OutputN_186 methods pass the same break-point id as Relay_In_186. Output 1 forwards to
	/// Relay_In_193, 2 to Relay_In_208 and 3 to the atk3 count comparison in Relay_In_168.
	/// </summary>
	private void Relay_Output1_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output1_186)))
			{
				return;
			}
			this.Relay_In_193();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	private void Relay_Output2_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output2_186)))
			{
				return;
			}
			this.Relay_In_208();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	private void Relay_Output3_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output3_186)))
			{
				return;
			}
			// Output 3 is the route into the count check, which then either sends signal 189 or
			// continues to Relay_In_206 depending on local_atk3_cnt_System_Int32.
			this.Relay_In_168();
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Outputs 4 to 6 of this switch only count the call and offer a break point. They continue to
	/// no other step, yet each call still uses up one unit of the relayCallCount limit.
	/// </summary>
	private void Relay_Output4_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output4_186)))
			{
				return;
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	private void Relay_Output5_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output5_186)))
			{
				return;
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	private void Relay_Output6_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_Output6_186)))
			{
				return;
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// A second Manual_Switch driven by the same shared attack id as Relay_In_167. The same id
	/// value therefore selects matching output numbers on both switches, but their targets differ.
	/// No step is called after In.
	/// </summary>
	private void Relay_In_186 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("eaa7b393-c943-465e-b569-a2a86312dd19", "Manual_Switch", new uScriptLogic.ContinueExecution(this.Relay_In_186)))
			{
				return;
			}
			this.logic_uScriptCon_ManualSwitch_CurrentOutput_186 = this.local__atk_ID_System_Int32;
			this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_186.In(this.logic_uScriptCon_ManualSwitch_CurrentOutput_186);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Manual Switch.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Logs the atk1 counter and, on Out, passes to Relay_In_172. This is the first log after the
	/// decrement in Relay_In_171.
	/// </summary>
	private void Relay_In_187 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			uScriptDebug.Log("[Detox.ScriptEditor.LogicNode] atk1_cnt", uScriptDebug.Type.Debug);
			if (this.CheckDebugBreak("9722188f-7866-44c0-ac85-4e7359a2419e", "Log", new uScriptLogic.ContinueExecution(this.Relay_In_187)))
			{
				return;
			}
			int num2 = 0;
			if (this.logic_uScriptAct_Log_Target_187.Length <= num2)
			{
				Array.Resize<object>(ref this.logic_uScriptAct_Log_Target_187, num2 + 1);
			}
			this.logic_uScriptAct_Log_Target_187[num2++] = this.local_atk1_cnt_System_Int32;
			this.logic_uScriptAct_Log_uScriptAct_Log_187.In(this.logic_uScriptAct_Log_Prefix_187, this.logic_uScriptAct_Log_Target_187, this.logic_uScriptAct_Log_Postfix_187);
			bool b_OutBool = this.logic_uScriptAct_Log_uScriptAct_Log_187.Out;
			if (b_OutBool)
			{
				this.Relay_In_172();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Log.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sets the atk3 counter to the node's fixed Value_188 and, on Out, continues to Relay_In_209.
	/// After this, the comparison in Relay_In_168 and the decrement in Relay_In_171 start from that
	/// value.
	/// </summary>
	private void Relay_In_188 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("1400fc58-c291-42a4-9111-e7b2944ebce5", "Set_Int", new uScriptLogic.ContinueExecution(this.Relay_In_188)))
			{
				return;
			}
			this.logic_uScriptAct_SetInt_uScriptAct_SetInt_188.In(this.logic_uScriptAct_SetInt_Value_188, out this.logic_uScriptAct_SetInt_Target_188);
			this.local_atk3_cnt_System_Int32 = this.logic_uScriptAct_SetInt_Target_188;
			bool b_OutBool = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_188.Out;
			if (b_OutBool)
			{
				this.Relay_In_209();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Set Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Sends signalName_189 to objectToSignal_189. It is reached from Relay_In_168 when the atk3
	/// counter is above B_168, and no step follows.
	/// </summary>
	private void Relay_SendSignal_189 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("269d15eb-3367-4b88-98ec-365123fe3948", "Send_Signal", new uScriptLogic.ContinueExecution(this.Relay_SendSignal_189)))
			{
				return;
			}
			this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_189.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_189, this.logic_uScriptAct_SendSignal_signalName_189);
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Send Signal.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}

	/// <summary>
	/// Picks an integer with the Choice_Int node from list_191, weight_191 and defaultValue_191,
	/// stores it as the shared attack id and, on Out, continues to Relay_In_204.
	/// </summary>
	private void Relay_In_191 ()
	{
		int num;
		this.relayCallCount = (num = this.relayCallCount) + 1;
		if (num < this.MaxRelayCallCount)
		{
			if (this.CheckDebugBreak("b3195558-b14a-4bf2-8121-0c55d729783e", "Choice_Int", new uScriptLogic.ContinueExecution(this.Relay_In_191)))
			{
				return;
			}
			this.logic_uScript_ChoiceInt_uScript_ChoiceInt_191.In(this.logic_uScript_ChoiceInt_list_191, this.logic_uScript_ChoiceInt_weight_191, this.logic_uScript_ChoiceInt_defaultValue_191, out this.logic_uScript_ChoiceInt_result_191);
			// This write is the value that Relay_In_167 and Relay_In_186 later copy as
			// CurrentOutput, and that Relay_In_181 logs. Calling them before this step would route
			// on the previous id.
			this.local__atk_ID_System_Int32 = this.logic_uScript_ChoiceInt_result_191;
			bool b_OutBool = this.logic_uScript_ChoiceInt_uScript_ChoiceInt_191.Out;
			if (b_OutBool)
			{
				this.Relay_In_204();
			}
		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript boss_009_logic.uscript at Choice Int.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Warning);
		}
	}
}
