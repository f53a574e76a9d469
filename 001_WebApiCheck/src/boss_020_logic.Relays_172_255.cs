/*
 * Routes one boss's behaviour graph through relay methods. Each relay copies shared local_* fields
 * (boss, state hash, signal string, flags, positions, timings) into one node's input fields,
 * invokes that node, then reads its output flags and calls the next relay directly, so a whole
 * chain runs on a single call stack. Timed nodes (fixed delays, the barrier, rotation) also have
 * Stop/Cancel and Driven variants that poll the node and dispatch the same branches. Outputs are
 * tested in a fixed order, and each true flag runs its relay to completion before the next test.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class boss_020_logic : uScriptLogic
{

#pragma warning disable 219, 162
	
	/// <summary>
	/// Copies logic_uScriptAct_SetVector3_Value_172 through the SetVector3 node into
	/// local_TargetPos_UnityEngine_Vector3, then continues to Relay_In_376 only when the node
	/// reports Out; the value field is not refreshed here, so TargetPos gets whatever it holds at
	/// call time.
	/// </summary>
	private void Relay_In_172()
	{
		logic_uScriptAct_SetVector3_uScriptAct_SetVector3_172.In(logic_uScriptAct_SetVector3_Value_172, out logic_uScriptAct_SetVector3_TargetVector3_172);
		// The out result lands in the node's own target field first and is then copied to the
		// shared local, so later relays that read local_TargetPos see it.
		local_TargetPos_UnityEngine_Vector3 = logic_uScriptAct_SetVector3_TargetVector3_172;
		bool test = logic_uScriptAct_SetVector3_uScriptAct_SetVector3_172.Out;
		if ( test == true ) { Relay_In_376(); }
		return;
	}

	
	/// <summary>
	/// The True and False variants of node 174 differ only in the value written to
	/// local_IsBreathHard_System_Boolean; both continue to Relay_In_157 on Out, so the next step
	/// runs whichever value was set.
	/// </summary>
	private void Relay_True_174()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_174.True(out logic_uScriptAct_SetBool_Target_174);
		local_IsBreathHard_System_Boolean = logic_uScriptAct_SetBool_Target_174;
		bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_174.Out;
		if ( test == true ) { Relay_In_157(); }
		return;
	}

	
	private void Relay_False_174()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_174.False(out logic_uScriptAct_SetBool_Target_174);
		local_IsBreathHard_System_Boolean = logic_uScriptAct_SetBool_Target_174;
		bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_174.Out;
		if ( test == true ) { Relay_In_157(); }
		return;
	}

	
	/// <summary>
	/// Completion handler of ice-pillar node 176; it dispatches nothing, so the chain ends when
	/// that node finishes.
	/// </summary>
	private void Relay_Out_176()
	{
		return;
	}

	
	/// <summary>
	/// Starts node 176 with the current boss and local_WaitTime_BeforeAttack_System_Single;
	/// IsHorizontal comes from the node's own field, which this method never assigns. Nothing is
	/// read back here, and completion arrives through Relay_Out_176.
	/// </summary>
	private void Relay_In_176()
	{
		logic_boss_020_CreateIcePillar_Boss_bossBase_176 = local_BossBase_BossBase;
		logic_boss_020_CreateIcePillar_Boss_WaitTime_176 = local_WaitTime_BeforeAttack_System_Single;
		logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_176.In(logic_boss_020_CreateIcePillar_Boss_bossBase_176, logic_boss_020_CreateIcePillar_Boss_WaitTime_176, logic_boss_020_CreateIcePillar_Boss_IsHorizontal_176);
		return;
	}

	
	private void Relay_Out_178()
	{
		return;
	}

	
	/// <summary>
	/// Same as Relay_In_176 but on the separate node 178 with its own IsHorizontal field, so the
	/// two pillar starts differ only in that flag and their node instances.
	/// </summary>
	private void Relay_In_178()
	{
		logic_boss_020_CreateIcePillar_Boss_bossBase_178 = local_BossBase_BossBase;
		logic_boss_020_CreateIcePillar_Boss_WaitTime_178 = local_WaitTime_BeforeAttack_System_Single;
		logic_boss_020_CreateIcePillar_Boss_boss_020_CreateIcePillar_Boss_178.In(logic_boss_020_CreateIcePillar_Boss_bossBase_178, logic_boss_020_CreateIcePillar_Boss_WaitTime_178, logic_boss_020_CreateIcePillar_Boss_IsHorizontal_178);
		return;
	}

	
	/// <summary>
	/// Destroys the effect held in local_WhirlingTideCharge_BossEffectBody, then continues to
	/// Relay_In_388 on Out; the shared local is not cleared, so it still names the destroyed effect
	/// afterwards.
	/// </summary>
	private void Relay_In_180()
	{
		logic_uScript_BossBaseDestroyBossEffect_effectBody_180 = local_WhirlingTideCharge_BossEffectBody;
		logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_180.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_180);
		bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_180.Out;
		if ( test == true ) { Relay_In_388(); }
		return;
	}

	
	/// <summary>
	/// Posture lookup completion; passes control straight to the XZ conversion in Relay_In_187.
	/// </summary>
	private void Relay_Out_183()
	{
		Relay_In_187();
		return;
	}

	
	/// <summary>
	/// Hands the current boss and the node's stored NodeName to the posture lookup; no result is
	/// read here, and the chain resumes through Relay_Out_183.
	/// </summary>
	private void Relay_In_183()
	{
		logic_GetBossNodePosture_bossBase_183 = local_BossBase_BossBase;
		logic_GetBossNodePosture_GetBossNodePosture_183.In(logic_GetBossNodePosture_bossBase_183, logic_GetBossNodePosture_NodeName_183);
		return;
	}

	
	/// <summary>
	/// Starts fixed delay 186 with its stored duration, which, unlike delay 212, is not reloaded
	/// from a shared local. Both outputs are read right away: AfterDelay leads to Relay_In_744 and
	/// Stopped to Relay_SendSignal_681. The two checks are independent, so if both flags were true
	/// both relays would run, AfterDelay first.
	/// </summary>
	private void Relay_In_186()
	{
		logic_uScript_DelayFixed_uScript_DelayFixed_186.In(logic_uScript_DelayFixed_Duration_186, logic_uScript_DelayFixed_SingleFrame_186, logic_uScript_DelayFixed_StopSignal_186);
		logic_uScript_DelayFixed_DrivenDelay_186 = true;
		bool test = logic_uScript_DelayFixed_uScript_DelayFixed_186.AfterDelay;
		bool testStopped_186 = logic_uScript_DelayFixed_uScript_DelayFixed_186.Stopped;
		if ( test == true ) { Relay_In_744(); }
		if ( testStopped_186 == true ) { Relay_SendSignal_681(); }
		return;
	}

	
	/// <summary>
	/// Stop uses the same dispatch as In, so a stop that leaves AfterDelay or Stopped set still
	/// triggers the matching relay.
	/// </summary>
	private void Relay_Stop_186()
	{
		logic_uScript_DelayFixed_uScript_DelayFixed_186.Stop(logic_uScript_DelayFixed_Duration_186, logic_uScript_DelayFixed_SingleFrame_186, logic_uScript_DelayFixed_StopSignal_186);
		logic_uScript_DelayFixed_DrivenDelay_186 = true;
		bool test = logic_uScript_DelayFixed_uScript_DelayFixed_186.AfterDelay;
		bool testStopped_186 = logic_uScript_DelayFixed_uScript_DelayFixed_186.Stopped;
		if ( test == true ) { Relay_In_744(); }
		if ( testStopped_186 == true ) { Relay_SendSignal_681(); }
		return;
	}

	
	/// <summary>
	/// Advances the node through DrivenDelay() and stores the result in the flag; outputs are
	/// examined only when it returns true, so a false return dispatches nothing and leaves the flag
	/// false.
	/// </summary>
	private void Relay_DrivenDelay_186()
	{
		logic_uScript_DelayFixed_DrivenDelay_186 = logic_uScript_DelayFixed_uScript_DelayFixed_186.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_186 == true)
		{
			bool test = logic_uScript_DelayFixed_uScript_DelayFixed_186.AfterDelay;
			if ( test == true ) { Relay_In_744(); }
			bool testStopped_186 = logic_uScript_DelayFixed_uScript_DelayFixed_186.Stopped;
			if ( testStopped_186 == true ) { Relay_SendSignal_681(); }
			return;
		}
		return;
	}

	
	/// <summary>
	/// Fans the converted position out to five relays, called strictly in the order 597, 594, 591,
	/// 587, 612; each finishes its whole downstream chain before the next begins, so later ones see
	/// any shared locals the earlier ones changed.
	/// </summary>
	private void Relay_Out_187()
	{
		Relay_In_597();
		Relay_In_594();
		Relay_In_591();
		Relay_In_587();
		Relay_In_612();
		return;
	}

	
	/// <summary>
	/// Converts local_185_UnityEngine_Vector3 as it stands at call time; the result is not copied
	/// to a shared local here, and Relay_Out_187 carries the chain on.
	/// </summary>
	private void Relay_In_187()
	{
		logic_ConvertPositionToXZ_Position_187 = local_185_UnityEngine_Vector3;
		logic_ConvertPositionToXZ_ConvertPositionToXZ_187.In(logic_ConvertPositionToXZ_Position_187);
		return;
	}

	
	/// <summary>
	/// Clicking button 188 writes false to local_IsActive_System_Boolean through Relay_False_192,
	/// with no signal sent.
	/// </summary>
	private void Relay_OnButtonClicked_188()
	{
		Relay_False_192();
		return;
	}

	
	/// <summary>
	/// The down, held and up events of buttons 188 and 194 are accepted but do nothing; only the
	/// click handlers act.
	/// </summary>
	private void Relay_OnButtonDown_188()
	{
	return;
	}

	
	private void Relay_OnButtonHeld_188()
	{
	return;
	}

	
	private void Relay_OnButtonUp_188()
	{
	return;
	}

	
	/// <summary>
	/// Processes button 188 with its stored text, texture, tooltip, style, options and identifier,
	/// then on Out calls Relay_In_194 for the second button in the same pass; clicks are handled
	/// separately through Relay_OnButtonClicked_188.
	/// </summary>
	private void Relay_In_188()
	{
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.In(logic_uScriptAct_GUILayoutButton_Text_188, logic_uScriptAct_GUILayoutButton_Texture_188, logic_uScriptAct_GUILayoutButton_Tooltip_188, logic_uScriptAct_GUILayoutButton_Style_188, logic_uScriptAct_GUILayoutButton_Options_188, logic_uScriptAct_GUILayoutButton_identifier_188);
		bool test = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_188.Out;
		if ( test == true ) { Relay_In_194(); }
		return;
	}

	
	/// <summary>
	/// Writes local_IsBarrier_System_Boolean and, on Out, goes to Relay_False_262 for either value.
	/// </summary>
	private void Relay_True_190()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_190.True(out logic_uScriptAct_SetBool_Target_190);
		local_IsBarrier_System_Boolean = logic_uScriptAct_SetBool_Target_190;
		bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_190.Out;
		if ( test == true ) { Relay_False_262(); }
		return;
	}

	
	private void Relay_False_190()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_190.False(out logic_uScriptAct_SetBool_Target_190);
		local_IsBarrier_System_Boolean = logic_uScriptAct_SetBool_Target_190;
		bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_190.Out;
		if ( test == true ) { Relay_False_262(); }
		return;
	}

	
	/// <summary>
	/// Node 192 sets local_IsActive_System_Boolean and stops; neither variant checks Out or
	/// continues.
	/// </summary>
	private void Relay_True_192()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_192.True(out logic_uScriptAct_SetBool_Target_192);
		local_IsActive_System_Boolean = logic_uScriptAct_SetBool_Target_192;
	return;
	}

	
	private void Relay_False_192()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_192.False(out logic_uScriptAct_SetBool_Target_192);
		local_IsActive_System_Boolean = logic_uScriptAct_SetBool_Target_192;
	return;
	}

	
	/// <summary>
	/// Clicking button 194 sets IsActive true through Relay_True_195, which also sends the
	/// attack-selection signal.
	/// </summary>
	private void Relay_OnButtonClicked_194()
	{
		Relay_True_195();
		return;
	}

	
	private void Relay_OnButtonDown_194()
	{
	return;
	}

	
	private void Relay_OnButtonHeld_194()
	{
	return;
	}

	
	private void Relay_OnButtonUp_194()
	{
	return;
	}

	
	/// <summary>
	/// After button 194 is processed, Out leads to Relay_In_43.
	/// </summary>
	private void Relay_In_194()
	{
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.In(logic_uScriptAct_GUILayoutButton_Text_194, logic_uScriptAct_GUILayoutButton_Texture_194, logic_uScriptAct_GUILayoutButton_Tooltip_194, logic_uScriptAct_GUILayoutButton_Style_194, logic_uScriptAct_GUILayoutButton_Options_194, logic_uScriptAct_GUILayoutButton_identifier_194);
		bool test = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_194.Out;
		if ( test == true ) { Relay_In_43(); }
		return;
	}

	
	/// <summary>
	/// Sets local_IsActive_System_Boolean, then on Out sends the signal named by
	/// local_SelectAttack_defaultname_System_String; the False variant sends the same signal even
	/// though the flag is then false.
	/// </summary>
	private void Relay_True_195()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_195.True(out logic_uScriptAct_SetBool_Target_195);
		local_IsActive_System_Boolean = logic_uScriptAct_SetBool_Target_195;
		bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_195.Out;
		if ( test == true ) { Relay_SendSignal_197(); }
		return;
	}

	
	private void Relay_False_195()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_195.False(out logic_uScriptAct_SetBool_Target_195);
		local_IsActive_System_Boolean = logic_uScriptAct_SetBool_Target_195;
		bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_195.Out;
		if ( test == true ) { Relay_SendSignal_197(); }
		return;
	}

	
	/// <summary>
	/// The signal name is reloaded from the shared local on each send, while the target object
	/// stays the node's own field.
	/// </summary>
	private void Relay_SendSignal_197()
	{
		logic_uScriptAct_SendSignal_signalName_197 = local_SelectAttack_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_197.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_197, logic_uScriptAct_SendSignal_signalName_197);
	return;
	}

	
	/// <summary>
	/// Branches on local_IsActive_System_Boolean as last set by node 192 or 195: true goes to
	/// Relay_In_275, false to Relay_In_98. For example, after a click on button 194 the flag is
	/// true, so Relay_In_275 runs.
	/// </summary>
	private void Relay_In_199()
	{
		logic_uScriptCon_CompareBool_Bool_199 = local_IsActive_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_199.In(logic_uScriptCon_CompareBool_Bool_199);
		bool testTrue_199 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_199.True;
		bool testFalse_199 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_199.False;
		if ( testTrue_199 == true ) { Relay_In_275(); }
		if ( testFalse_199 == true ) { Relay_In_98(); }
		return;
	}

	
	/// <summary>
	/// Creates the named effect on the current boss and keeps the returned body in
	/// local_bossBarrier_BossEffectBody, which Relay_In_228 later destroys; creating again before
	/// that overwrites the only stored reference. Out leads to Relay_In_390.
	/// </summary>
	private void Relay_In_202()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_202 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_202.In(logic_uScript_BossBaseCreateBossEffect_bossBase_202, logic_uScript_BossBaseCreateBossEffect_name_202, out logic_uScript_BossBaseCreateBossEffect_effectBody_202);
		local_bossBarrier_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_202;
		bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_202.Out;
		if ( test == true ) { Relay_In_390(); }
		return;
	}

	
	/// <summary>
	/// Starts the barrier node on the current boss. Out leads to Relay_True_340, while Canceled and
	/// Broken both lead to Relay_False_342, so the later step cannot tell a cancel from a break.
	/// Flags are tested in the order Out, Canceled, Broken, so if Canceled and Broken were both
	/// set, Relay_False_342 would run twice.
	/// </summary>
	private void Relay_In_204()
	{
		logic_uScript_BossBase020Barrior_bossBase_204 = local_BossBase_BossBase;
		logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.In(logic_uScript_BossBase020Barrior_bossBase_204, logic_uScript_BossBase020Barrior_stopSignals_204);
		logic_uScript_BossBase020Barrior_Driven_204 = true;
		bool test = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Out;
		bool testCanceled_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Canceled;
		bool testBroken_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Broken;
		if ( test == true ) { Relay_True_340(); }
		if ( testCanceled_204 == true ) { Relay_False_342(); }
		if ( testBroken_204 == true ) { Relay_False_342(); }
		return;
	}

	
	/// <summary>
	/// Stop dispatches exactly like In, so a stop that reports Canceled still reaches
	/// Relay_False_342.
	/// </summary>
	private void Relay_Stop_204()
	{
		logic_uScript_BossBase020Barrior_bossBase_204 = local_BossBase_BossBase;
		logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Stop(logic_uScript_BossBase020Barrior_bossBase_204, logic_uScript_BossBase020Barrior_stopSignals_204);
		logic_uScript_BossBase020Barrior_Driven_204 = true;
		bool test = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Out;
		bool testCanceled_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Canceled;
		bool testBroken_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Broken;
		if ( test == true ) { Relay_True_340(); }
		if ( testCanceled_204 == true ) { Relay_False_342(); }
		if ( testBroken_204 == true ) { Relay_False_342(); }
		return;
	}

	
	/// <summary>
	/// Driven() takes no arguments, so the refreshed boss field is not passed by this call; outputs
	/// go to the same relays as in Relay_In_204, and only when Driven() returns true.
	/// </summary>
	private void Relay_Driven_204()
	{
		logic_uScript_BossBase020Barrior_bossBase_204 = local_BossBase_BossBase;
		logic_uScript_BossBase020Barrior_Driven_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Driven();
		if (logic_uScript_BossBase020Barrior_Driven_204 == true)
		{
			bool test = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Out;
			if ( test == true ) { Relay_True_340(); }
			bool testCanceled_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Canceled;
			if ( testCanceled_204 == true ) { Relay_False_342(); }
			bool testBroken_204 = logic_uScript_BossBase020Barrior_uScript_BossBase020Barrior_204.Broken;
			if ( testBroken_204 == true ) { Relay_False_342(); }
			return;
		}
		return;
	}

	
	/// <summary>
	/// Tests local_statehash_System_Int32 against the node's stored state name; only a match starts
	/// the barrier through Relay_In_204, and a mismatch dispatches nothing.
	/// </summary>
	private void Relay_In_206()
	{
		logic_uScript_MecanimStateIs_hash_206 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_206.In(logic_uScript_MecanimStateIs_hash_206, logic_uScript_MecanimStateIs_name_206, logic_uScript_MecanimStateIs_hostOnly_206);
		bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_206.Yes;
		if ( test == true ) { Relay_In_204(); }
		return;
	}

	
	/// <summary>
	/// Logs with the node's stored prefix, target and postfix, then continues to Relay_In_110 on
	/// Out.
	/// </summary>
	private void Relay_In_207()
	{
		logic_uScriptAct_Log_uScriptAct_Log_207.In(logic_uScriptAct_Log_Prefix_207, logic_uScriptAct_Log_Target_207, logic_uScriptAct_Log_Postfix_207);
		bool test = logic_uScriptAct_Log_uScriptAct_Log_207.Out;
		if ( test == true ) { Relay_In_110(); }
		return;
	}

	
	/// <summary>
	/// A matching state goes to Relay_True_322, a mismatch to Relay_In_721.
	/// </summary>
	private void Relay_In_208()
	{
		logic_uScript_MecanimStateIs_hash_208 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_208.In(logic_uScript_MecanimStateIs_hash_208, logic_uScript_MecanimStateIs_name_208, logic_uScript_MecanimStateIs_hostOnly_208);
		bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_208.Yes;
		bool testNo_208 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_208.No;
		if ( test == true ) { Relay_True_322(); }
		if ( testNo_208 == true ) { Relay_In_721(); }
		return;
	}

	
	/// <summary>
	/// Fires the node's named trigger on the current boss, then continues to Relay_In_323 on Out.
	/// </summary>
	private void Relay_In_210()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_210 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_210.In(logic_uScript_BossBaseStateSetTrigger_bossBase_210, logic_uScript_BossBaseStateSetTrigger_name_210, logic_uScript_BossBaseStateSetTrigger_hostOnly_210);
		bool test = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_210.Out;
		if ( test == true ) { Relay_In_323(); }
		return;
	}

	
	/// <summary>
	/// Reloads the duration from local_WaitTime_Down_System_Single on every In, Stop and
	/// DrivenDelay call, so changing that local mid-wait changes what the node is given. AfterDelay
	/// fires the trigger in Relay_In_210; a Stopped output is never checked for this node.
	/// </summary>
	private void Relay_In_212()
	{
		logic_uScript_DelayFixed_Duration_212 = local_WaitTime_Down_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_212.In(logic_uScript_DelayFixed_Duration_212, logic_uScript_DelayFixed_SingleFrame_212, logic_uScript_DelayFixed_StopSignal_212);
		logic_uScript_DelayFixed_DrivenDelay_212 = true;
		bool test = logic_uScript_DelayFixed_uScript_DelayFixed_212.AfterDelay;
		if ( test == true ) { Relay_In_210(); }
		return;
	}

	
	private void Relay_Stop_212()
	{
		logic_uScript_DelayFixed_Duration_212 = local_WaitTime_Down_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_212.Stop(logic_uScript_DelayFixed_Duration_212, logic_uScript_DelayFixed_SingleFrame_212, logic_uScript_DelayFixed_StopSignal_212);
		logic_uScript_DelayFixed_DrivenDelay_212 = true;
		bool test = logic_uScript_DelayFixed_uScript_DelayFixed_212.AfterDelay;
		if ( test == true ) { Relay_In_210(); }
		return;
	}

	
	private void Relay_DrivenDelay_212()
	{
		logic_uScript_DelayFixed_Duration_212 = local_WaitTime_Down_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_212 = logic_uScript_DelayFixed_uScript_DelayFixed_212.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_212 == true)
		{
			bool test = logic_uScript_DelayFixed_uScript_DelayFixed_212.AfterDelay;
			if ( test == true ) { Relay_In_210(); }
			return;
		}
		return;
	}

	
	/// <summary>
	/// First link of a chain that compares local_signal_System_String with each node's stored B
	/// string: a match at 216 fires trigger 229, otherwise 220, 222 and 218 are tried in turn. A
	/// match at 220 goes to log 226 and trigger 231; a match at 222 or 218 goes to log 253. For
	/// example, a signal equal only to 218's B fails at 216, 220 and 222 and then reaches
	/// Relay_In_253, while a signal matching none ends at Relay_In_50.
	/// </summary>
	private void Relay_In_216()
	{
		logic_uScriptCon_CompareString_A_216 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_216.In(logic_uScriptCon_CompareString_A_216, logic_uScriptCon_CompareString_B_216);
		bool testSame_216 = logic_uScriptCon_CompareString_uScriptCon_CompareString_216.Same;
		bool testDifferent_216 = logic_uScriptCon_CompareString_uScriptCon_CompareString_216.Different;
		if ( testSame_216 == true ) { Relay_In_229(); }
		if ( testDifferent_216 == true ) { Relay_In_220(); }
		return;
	}

	
	private void Relay_In_218()
	{
		logic_uScriptCon_CompareString_A_218 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_218.In(logic_uScriptCon_CompareString_A_218, logic_uScriptCon_CompareString_B_218);
		bool testSame_218 = logic_uScriptCon_CompareString_uScriptCon_CompareString_218.Same;
		bool testDifferent_218 = logic_uScriptCon_CompareString_uScriptCon_CompareString_218.Different;
		if ( testSame_218 == true ) { Relay_In_253(); }
		if ( testDifferent_218 == true ) { Relay_In_50(); }
		return;
	}

	
	private void Relay_In_220()
	{
		logic_uScriptCon_CompareString_A_220 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_220.In(logic_uScriptCon_CompareString_A_220, logic_uScriptCon_CompareString_B_220);
		bool testSame_220 = logic_uScriptCon_CompareString_uScriptCon_CompareString_220.Same;
		bool testDifferent_220 = logic_uScriptCon_CompareString_uScriptCon_CompareString_220.Different;
		if ( testSame_220 == true ) { Relay_In_226(); }
		if ( testDifferent_220 == true ) { Relay_In_222(); }
		return;
	}

	
	private void Relay_In_222()
	{
		logic_uScriptCon_CompareString_A_222 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_222.In(logic_uScriptCon_CompareString_A_222, logic_uScriptCon_CompareString_B_222);
		bool testSame_222 = logic_uScriptCon_CompareString_uScriptCon_CompareString_222.Same;
		bool testDifferent_222 = logic_uScriptCon_CompareString_uScriptCon_CompareString_222.Different;
		if ( testSame_222 == true ) { Relay_In_253(); }
		if ( testDifferent_222 == true ) { Relay_In_218(); }
		return;
	}

	
	/// <summary>
	/// Logs with the node's stored fields, then fires trigger 231 on Out.
	/// </summary>
	private void Relay_In_226()
	{
		logic_uScriptAct_Log_uScriptAct_Log_226.In(logic_uScriptAct_Log_Prefix_226, logic_uScriptAct_Log_Target_226, logic_uScriptAct_Log_Postfix_226);
		bool test = logic_uScriptAct_Log_uScriptAct_Log_226.Out;
		if ( test == true ) { Relay_In_231(); }
		return;
	}

	
	/// <summary>
	/// Destroys the effect stored by Relay_In_202 and continues to Relay_In_738 on Out;
	/// local_bossBarrier_BossEffectBody is not cleared here.
	/// </summary>
	private void Relay_In_228()
	{
		logic_uScript_BossBaseDestroyBossEffect_effectBody_228 = local_bossBarrier_BossEffectBody;
		logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_228.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_228);
		bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_228.Out;
		if ( test == true ) { Relay_In_738(); }
		return;
	}

	
	/// <summary>
	/// Trigger relays 229, 230, 231 and 251 fire their trigger on the current boss and end the
	/// chain, since none of them checks Out.
	/// </summary>
	private void Relay_In_229()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_229 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_229.In(logic_uScript_BossBaseStateSetTrigger_bossBase_229, logic_uScript_BossBaseStateSetTrigger_name_229, logic_uScript_BossBaseStateSetTrigger_hostOnly_229);
		return;
	}

	
	private void Relay_In_230()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_230 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_230.In(logic_uScript_BossBaseStateSetTrigger_bossBase_230, logic_uScript_BossBaseStateSetTrigger_name_230, logic_uScript_BossBaseStateSetTrigger_hostOnly_230);
		return;
	}

	
	private void Relay_In_231()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_231 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_231.In(logic_uScript_BossBaseStateSetTrigger_bossBase_231, logic_uScript_BossBaseStateSetTrigger_name_231, logic_uScript_BossBaseStateSetTrigger_hostOnly_231);
		return;
	}

	
	/// <summary>
	/// Two-stage state test on local_statehash_System_Int32: a match at 233 goes to Relay_In_457,
	/// otherwise 235 is tested, where a match goes to log 254 and a mismatch to Relay_In_308.
	/// </summary>
	private void Relay_In_233()
	{
		logic_uScript_MecanimStateIs_hash_233 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.In(logic_uScript_MecanimStateIs_hash_233, logic_uScript_MecanimStateIs_name_233, logic_uScript_MecanimStateIs_hostOnly_233);
		bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.Yes;
		bool testNo_233 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_233.No;
		if ( test == true ) { Relay_In_457(); }
		if ( testNo_233 == true ) { Relay_In_235(); }
		return;
	}

	
	private void Relay_In_235()
	{
		logic_uScript_MecanimStateIs_hash_235 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_235.In(logic_uScript_MecanimStateIs_hash_235, logic_uScript_MecanimStateIs_name_235, logic_uScript_MecanimStateIs_hostOnly_235);
		bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_235.Yes;
		bool testNo_235 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_235.No;
		if ( test == true ) { Relay_In_254(); }
		if ( testNo_235 == true ) { Relay_In_308(); }
		return;
	}

	
	/// <summary>
	/// Starts rotating the boss toward local_MoveGoal_UnityEngine_Vector3 at
	/// local_BossRotSpeed_System_Single; the permissible, linear and stop-signal inputs come from
	/// the node's own fields. Relay_In_448 runs only once Finished is reported.
	/// </summary>
	private void Relay_In_237()
	{
		logic_uScript_BossBaseRotateByDirectionTo_bossBase0_237 = local_BossBase_BossBase;
		logic_uScript_BossBaseRotateByDirectionTo_to0_237 = local_MoveGoal_UnityEngine_Vector3;
		logic_uScript_BossBaseRotateByDirectionTo_speed0_237 = local_BossRotSpeed_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_237, logic_uScript_BossBaseRotateByDirectionTo_to0_237, logic_uScript_BossBaseRotateByDirectionTo_speed0_237, logic_uScript_BossBaseRotateByDirectionTo_permissible0_237, logic_uScript_BossBaseRotateByDirectionTo_linear0_237, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_237);
		logic_uScript_BossBaseRotateByDirectionTo_Driven_237 = true;
		bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.Finished;
		if ( test == true ) { Relay_In_448(); }
		return;
	}

	
	/// <summary>
	/// Cancel reloads the same inputs and checks only Finished, so a cancel that leaves Finished
	/// unset dispatches nothing.
	/// </summary>
	private void Relay_Cancel_237()
	{
		logic_uScript_BossBaseRotateByDirectionTo_bossBase0_237 = local_BossBase_BossBase;
		logic_uScript_BossBaseRotateByDirectionTo_to0_237 = local_MoveGoal_UnityEngine_Vector3;
		logic_uScript_BossBaseRotateByDirectionTo_speed0_237 = local_BossRotSpeed_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_237, logic_uScript_BossBaseRotateByDirectionTo_to0_237, logic_uScript_BossBaseRotateByDirectionTo_speed0_237, logic_uScript_BossBaseRotateByDirectionTo_permissible0_237, logic_uScript_BossBaseRotateByDirectionTo_linear0_237, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_237);
		logic_uScript_BossBaseRotateByDirectionTo_Driven_237 = true;
		bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.Finished;
		if ( test == true ) { Relay_In_448(); }
		return;
	}

	
	/// <summary>
	/// Goal and speed are refreshed before each Driven() poll, but Driven() takes no arguments, so
	/// the new values are not passed by this call.
	/// </summary>
	private void Relay_Driven_237()
	{
		logic_uScript_BossBaseRotateByDirectionTo_bossBase0_237 = local_BossBase_BossBase;
		logic_uScript_BossBaseRotateByDirectionTo_to0_237 = local_MoveGoal_UnityEngine_Vector3;
		logic_uScript_BossBaseRotateByDirectionTo_speed0_237 = local_BossRotSpeed_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_Driven_237 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.Driven();
		if (logic_uScript_BossBaseRotateByDirectionTo_Driven_237 == true)
		{
			bool test = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_237.Finished;
			if ( test == true ) { Relay_In_448(); }
			return;
		}
		return;
	}

	
	/// <summary>
	/// Outputs of switch 239 map to signal relays out of numeric order: 1 to atk01 (243), 2 to
	/// atk02 (247), 3 to atk03 (241), 4 to atk04 (246), 5 to atk05 (242), and 6 to 269.
	/// </summary>
	private void Relay_Output1_239()
	{
		Relay_SendSignal_243();
		return;
	}

	
	private void Relay_Output2_239()
	{
		Relay_SendSignal_247();
		return;
	}

	
	private void Relay_Output3_239()
	{
		Relay_SendSignal_241();
		return;
	}

	
	private void Relay_Output4_239()
	{
		Relay_SendSignal_246();
		return;
	}

	
	private void Relay_Output5_239()
	{
		Relay_SendSignal_242();
		return;
	}

	
	private void Relay_Output6_239()
	{
		Relay_SendSignal_269();
		return;
	}

	
	/// <summary>
	/// Passes local_atkID_System_Int32 as the switch's CurrentOutput; this method dispatches
	/// nothing itself and leaves the follow-up to the Relay_OutputN_239 handlers.
	/// </summary>
	private void Relay_In_239()
	{
		logic_uScriptCon_ManualSwitch_CurrentOutput_239 = local_atkID_System_Int32;
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_239.In(logic_uScriptCon_ManualSwitch_CurrentOutput_239);
		return;
	}

	
	/// <summary>
	/// Each attack-signal relay reads its name from its atkNN default-name local at send time, so
	/// changing that local changes the signal sent.
	/// </summary>
	private void Relay_SendSignal_241()
	{
		logic_uScriptAct_SendSignal_signalName_241 = local_atk03_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_241.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_241, logic_uScriptAct_SendSignal_signalName_241);
		return;
	}

	
	private void Relay_SendSignal_242()
	{
		logic_uScriptAct_SendSignal_signalName_242 = local_atk05_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_242.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_242, logic_uScriptAct_SendSignal_signalName_242);
		return;
	}

	
	private void Relay_SendSignal_243()
	{
		logic_uScriptAct_SendSignal_signalName_243 = local_atk01_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_243.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_243, logic_uScriptAct_SendSignal_signalName_243);
		return;
	}

	
	private void Relay_SendSignal_246()
	{
		logic_uScriptAct_SendSignal_signalName_246 = local_atk04_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_246.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_246, logic_uScriptAct_SendSignal_signalName_246);
		return;
	}

	
	private void Relay_SendSignal_247()
	{
		logic_uScriptAct_SendSignal_signalName_247 = local_atk02_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_247.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_247, logic_uScriptAct_SendSignal_signalName_247);
		return;
	}

	
	private void Relay_In_251()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_251 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_251.In(logic_uScript_BossBaseStateSetTrigger_bossBase_251, logic_uScript_BossBaseStateSetTrigger_name_251, logic_uScript_BossBaseStateSetTrigger_hostOnly_251);
		return;
	}

	
	/// <summary>
	/// Logs and then continues to Relay_In_304; it is reached from both compare 222 and compare
	/// 218.
	/// </summary>
	private void Relay_In_253()
	{
		logic_uScriptAct_Log_uScriptAct_Log_253.In(logic_uScriptAct_Log_Prefix_253, logic_uScriptAct_Log_Target_253, logic_uScriptAct_Log_Postfix_253);
		bool test = logic_uScriptAct_Log_uScriptAct_Log_253.Out;
		if ( test == true ) { Relay_In_304(); }
		return;
	}

	
	/// <summary>
	/// Makes sure the log target array has at least one slot, then overwrites slot 0 with
	/// local_MoveGoal_UnityEngine_Vector3. For example, an empty array is resized to length 1,
	/// while a length-3 array keeps its size and logs entries 1 and 2 unchanged. On Out the chain
	/// goes to Relay_In_740.
	/// </summary>
	private void Relay_In_254()
	{
		int index0 = 0;
		if (logic_uScriptAct_Log_Target_254.Length <= index0) { System.Array.Resize(ref logic_uScriptAct_Log_Target_254, index0 + 1); }
		logic_uScriptAct_Log_Target_254[index0++] = local_MoveGoal_UnityEngine_Vector3;
		logic_uScriptAct_Log_uScriptAct_Log_254.In(logic_uScriptAct_Log_Prefix_254, logic_uScriptAct_Log_Target_254, logic_uScriptAct_Log_Postfix_254);
		bool test = logic_uScriptAct_Log_uScriptAct_Log_254.Out;
		if ( test == true ) { Relay_In_740(); }
		return;
	}

	
	/// <summary>
	/// Same slot-0 overwrite as Relay_In_254, here with local_atkID_System_Int32, then continues to
	/// Relay_In_135.
	/// </summary>
	private void Relay_In_255()
	{
		int index0 = 0;
		if (logic_uScriptAct_Log_Target_255.Length <= index0) { System.Array.Resize(ref logic_uScriptAct_Log_Target_255, index0 + 1); }
		logic_uScriptAct_Log_Target_255[index0++] = local_atkID_System_Int32;
		logic_uScriptAct_Log_uScriptAct_Log_255.In(logic_uScriptAct_Log_Prefix_255, logic_uScriptAct_Log_Target_255, logic_uScriptAct_Log_Postfix_255);
		bool test = logic_uScriptAct_Log_uScriptAct_Log_255.Out;
		if ( test == true ) { Relay_In_135(); }
		return;
	}

}
