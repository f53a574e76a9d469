/*
 * Wires boss behaviour nodes into chains of relay methods. Each relay copies a shared local field
 * (the boss base, a string, a counter or a flag) into its node's input, calls the node, reads the
 * node's output flags and calls the next relay directly, so a whole chain runs synchronously
 * inside one call. The string cascade from Relay_In_153 tests local_150_System_String against each
 * compare node's B operand in turn and fires a different state trigger on the first match. Several
 * of those triggers spawn paired break and smoke effects and then set a per-cannon flag. Other
 * chains keep a counter in local_spatk_cnt_System_Int32 and branch on it and on a random roll,
 * hold local_is_down_System_Boolean alongside a fixed delay timed by
 * local_down_time_System_Single, and branch on local_difficulty_easy_System_Int32.
 */
using UnityEngine;

public partial class boss_014_logic : uScriptLogic
{
	
	/// <summary>
	/// Head of the string cascade. The order of tests is 153, 154, 159, 165, 168, then 167, which
	/// is not numeric. A mismatch at each link falls through to the next, and a mismatch at 167
	/// leaves through Relay_In_497. The string is copied into A_153 at call time, so
	/// local_150_System_String must hold its value before this relay runs. If two links had equal B
	/// operands, the earlier link in this order would always take the match.
	/// </summary>
	void Relay_In_153()
	{
		logic_uScriptCon_CompareString_A_153 = local_150_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_153.In(logic_uScriptCon_CompareString_A_153, logic_uScriptCon_CompareString_B_153);
		bool logic_uScriptCon_CompareString_Same_153 = logic_uScriptCon_CompareString_uScriptCon_CompareString_153.Same;
		bool logic_uScriptCon_CompareString_Different_153 = logic_uScriptCon_CompareString_uScriptCon_CompareString_153.Different;
		// Same and Different are tested as two separate ifs rather than if/else. If the node ever
		// reported both, the Same branch, with everything it calls, would finish before the
		// Different branch started.
		if (logic_uScriptCon_CompareString_Same_153 == true)
		{
			Relay_In_151();
		}
		if (logic_uScriptCon_CompareString_Different_153 == true)
		{
			Relay_In_154();
		}
	}
	
	/// <summary>
	/// Second link. A match fires trigger 155, which leads to the Lleft cannon effects, and a
	/// mismatch moves on to 159.
	/// </summary>
	void Relay_In_154()
	{
		logic_uScriptCon_CompareString_A_154 = local_150_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_154.In(logic_uScriptCon_CompareString_A_154, logic_uScriptCon_CompareString_B_154);
		bool logic_uScriptCon_CompareString_Same_154 = logic_uScriptCon_CompareString_uScriptCon_CompareString_154.Same;
		bool logic_uScriptCon_CompareString_Different_154 = logic_uScriptCon_CompareString_uScriptCon_CompareString_154.Different;
		if (logic_uScriptCon_CompareString_Same_154 == true)
		{
			Relay_In_155();
		}
		if (logic_uScriptCon_CompareString_Different_154 == true)
		{
			Relay_In_159();
		}
	}
	
	/// <summary>
	/// Sets the state trigger name_155 on the boss base, with hostOnly_155 passed through. Only
	/// when the node reports Out does the Lleft chain run: break effect 249, smoke effect 250, then
	/// Relay_True_251, which sets local_Lleft_cannon_break_System_Boolean.
	/// </summary>
	void Relay_In_155()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_155 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_155.In(logic_uScript_BossBaseStateSetTrigger_bossBase_155, logic_uScript_BossBaseStateSetTrigger_name_155, logic_uScript_BossBaseStateSetTrigger_hostOnly_155);
		bool logic_uScript_BossBaseStateSetTrigger_Out_155 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_155.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_155 == true)
		{
			Relay_In_249();
		}
	}
	
	/// <summary>
	/// Counterpart of 155 for the Lright cannon, reached when comparison 159 matches. On Out it
	/// runs break effect 259, then smoke 256, then Relay_True_258 sets
	/// local_Lright_cannon_break_System_Boolean.
	/// </summary>
	void Relay_In_157()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_157 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_157.In(logic_uScript_BossBaseStateSetTrigger_bossBase_157, logic_uScript_BossBaseStateSetTrigger_name_157, logic_uScript_BossBaseStateSetTrigger_hostOnly_157);
		bool logic_uScript_BossBaseStateSetTrigger_Out_157 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_157.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_157 == true)
		{
			Relay_In_259();
		}
	}
	
	/// <summary>
	/// Third link. A match fires trigger 157 and a mismatch continues at 165.
	/// </summary>
	void Relay_In_159()
	{
		logic_uScriptCon_CompareString_A_159 = local_150_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_159.In(logic_uScriptCon_CompareString_A_159, logic_uScriptCon_CompareString_B_159);
		bool logic_uScriptCon_CompareString_Same_159 = logic_uScriptCon_CompareString_uScriptCon_CompareString_159.Same;
		bool logic_uScriptCon_CompareString_Different_159 = logic_uScriptCon_CompareString_uScriptCon_CompareString_159.Different;
		if (logic_uScriptCon_CompareString_Same_159 == true)
		{
			Relay_In_157();
		}
		if (logic_uScriptCon_CompareString_Different_159 == true)
		{
			Relay_In_165();
		}
	}
	
	/// <summary>
	/// Trigger reached when comparison 165 matches. It follows the same shape as 155 but continues
	/// to 271.
	/// </summary>
	void Relay_In_160()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_160 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_160.In(logic_uScript_BossBaseStateSetTrigger_bossBase_160, logic_uScript_BossBaseStateSetTrigger_name_160, logic_uScript_BossBaseStateSetTrigger_hostOnly_160);
		bool logic_uScript_BossBaseStateSetTrigger_Out_160 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_160.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_160 == true)
		{
			Relay_In_271();
		}
	}
	
	/// <summary>
	/// Trigger reached when comparison 167 matches, continuing to 273 on Out.
	/// </summary>
	void Relay_In_162()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_162 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_162.In(logic_uScript_BossBaseStateSetTrigger_bossBase_162, logic_uScript_BossBaseStateSetTrigger_name_162, logic_uScript_BossBaseStateSetTrigger_hostOnly_162);
		bool logic_uScript_BossBaseStateSetTrigger_Out_162 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_162.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_162 == true)
		{
			Relay_In_273();
		}
	}
	
	/// <summary>
	/// Trigger reached when comparison 168 matches, continuing to 278 on Out.
	/// </summary>
	void Relay_In_164()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_164 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_164.In(logic_uScript_BossBaseStateSetTrigger_bossBase_164, logic_uScript_BossBaseStateSetTrigger_name_164, logic_uScript_BossBaseStateSetTrigger_hostOnly_164);
		bool logic_uScript_BossBaseStateSetTrigger_Out_164 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_164.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_164 == true)
		{
			Relay_In_278();
		}
	}
	
	/// <summary>
	/// Fourth link. A match fires trigger 160 and a mismatch goes to 168.
	/// </summary>
	void Relay_In_165()
	{
		logic_uScriptCon_CompareString_A_165 = local_150_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_165.In(logic_uScriptCon_CompareString_A_165, logic_uScriptCon_CompareString_B_165);
		bool logic_uScriptCon_CompareString_Same_165 = logic_uScriptCon_CompareString_uScriptCon_CompareString_165.Same;
		bool logic_uScriptCon_CompareString_Different_165 = logic_uScriptCon_CompareString_uScriptCon_CompareString_165.Different;
		if (logic_uScriptCon_CompareString_Same_165 == true)
		{
			Relay_In_160();
		}
		if (logic_uScriptCon_CompareString_Different_165 == true)
		{
			Relay_In_168();
		}
	}
	
	/// <summary>
	/// Last link, reached only after 153, 154, 159, 165 and 168 have all reported Different. A
	/// match fires trigger 162, and a mismatch exits the cascade at Relay_In_497.
	/// </summary>
	void Relay_In_167()
	{
		logic_uScriptCon_CompareString_A_167 = local_150_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_167.In(logic_uScriptCon_CompareString_A_167, logic_uScriptCon_CompareString_B_167);
		bool logic_uScriptCon_CompareString_Same_167 = logic_uScriptCon_CompareString_uScriptCon_CompareString_167.Same;
		bool logic_uScriptCon_CompareString_Different_167 = logic_uScriptCon_CompareString_uScriptCon_CompareString_167.Different;
		if (logic_uScriptCon_CompareString_Same_167 == true)
		{
			Relay_In_162();
		}
		if (logic_uScriptCon_CompareString_Different_167 == true)
		{
			Relay_In_497();
		}
	}
	
	/// <summary>
	/// Fifth link. A match fires trigger 164 and a mismatch goes on to 167, not to a
	/// higher-numbered relay.
	/// </summary>
	void Relay_In_168()
	{
		logic_uScriptCon_CompareString_A_168 = local_150_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_168.In(logic_uScriptCon_CompareString_A_168, logic_uScriptCon_CompareString_B_168);
		bool logic_uScriptCon_CompareString_Same_168 = logic_uScriptCon_CompareString_uScriptCon_CompareString_168.Same;
		bool logic_uScriptCon_CompareString_Different_168 = logic_uScriptCon_CompareString_uScriptCon_CompareString_168.Different;
		if (logic_uScriptCon_CompareString_Same_168 == true)
		{
			Relay_In_164();
		}
		if (logic_uScriptCon_CompareString_Different_168 == true)
		{
			Relay_In_167();
		}
	}
	
	/// <summary>
	/// Asks the boss base for the state transition name_169. No output is read, so control stops
	/// here once the node returns.
	/// </summary>
	void Relay_In_169()
	{
		logic_uScript_BossBaseStateTransition_bossBase_169 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_169.In(logic_uScript_BossBaseStateTransition_bossBase_169, logic_uScript_BossBaseStateTransition_name_169, logic_uScript_BossBaseStateTransition_hostOnly_169);
	}
	
	/// <summary>
	/// The click event of button node 170 is the only button event wired to anything: a click
	/// requests transition 169. The down, held and up handlers below are left empty, so those
	/// events do nothing.
	/// </summary>
	void Relay_OnButtonClicked_170()
	{
		Relay_In_169();
	}
	
	void Relay_OnButtonDown_170()
	{
	}
	
	void Relay_OnButtonHeld_170()
	{
	}
	
	void Relay_OnButtonUp_170()
	{
	}
	
	/// <summary>
	/// Draws button node 170 from its text, texture, tooltip, style, layout options and identifier.
	/// This relay reads no output, so any reaction to the button comes only through the OnButton
	/// relays above.
	/// </summary>
	void Relay_In_170()
	{
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.In(logic_uScriptAct_GUILayoutButton_Text_170, logic_uScriptAct_GUILayoutButton_Texture_170, logic_uScriptAct_GUILayoutButton_Tooltip_170, logic_uScriptAct_GUILayoutButton_Style_170, logic_uScriptAct_GUILayoutButton_Options_170, logic_uScriptAct_GUILayoutButton_identifier_170);
	}
	
	/// <summary>
	/// Loads Value_172 into local_spatk_cnt_System_Int32 and continues to 551 on Out. Relay_In_181
	/// writes the same counter from its own Value field but does not continue.
	/// </summary>
	void Relay_In_172()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_172.In(logic_uScriptAct_SetInt_Value_172, out logic_uScriptAct_SetInt_Target_172);
		local_spatk_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_172;
		bool logic_uScriptAct_SetInt_Out_172 = logic_uScriptAct_SetInt_uScriptAct_SetInt_172.Out;
		if (logic_uScriptAct_SetInt_Out_172 == true)
		{
			Relay_In_551();
		}
	}
	
	/// <summary>
	/// Feeds the counter in as A with B_175 as the second operand, then writes IntResult back into
	/// the counter, so repeated passes accumulate. FloatResult is filled but not read here. The
	/// next step is 45.
	/// </summary>
	void Relay_In_175()
	{
		logic_uScriptAct_AddInt_v2_A_175 = local_spatk_cnt_System_Int32;
		logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_175.In(logic_uScriptAct_AddInt_v2_A_175, logic_uScriptAct_AddInt_v2_B_175, out logic_uScriptAct_AddInt_v2_IntResult_175, out logic_uScriptAct_AddInt_v2_FloatResult_175);
		local_spatk_cnt_System_Int32 = logic_uScriptAct_AddInt_v2_IntResult_175;
		bool logic_uScriptAct_AddInt_v2_Out_175 = logic_uScriptAct_AddInt_v2_uScriptAct_AddInt_v2_175.Out;
		if (logic_uScriptAct_AddInt_v2_Out_175 == true)
		{
			Relay_In_45();
		}
	}
	
	/// <summary>
	/// Branches on the counter against B_177. A count below it goes straight to 558. A count at or
	/// above it first takes the random roll in 182 and the comparison in 184. For example, with
	/// B_177 at 3, counts 0 to 2 go to 558 and a count of 3 leads to the roll.
	/// </summary>
	void Relay_In_177()
	{
		logic_uScriptCon_CompareInt_A_177 = local_spatk_cnt_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_177.In(logic_uScriptCon_CompareInt_A_177, logic_uScriptCon_CompareInt_B_177);
		bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_177 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_177.GreaterThanOrEqualTo;
		bool logic_uScriptCon_CompareInt_LessThan_177 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_177.LessThan;
		if (logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_177 == true)
		{
			Relay_In_182();
		}
		if (logic_uScriptCon_CompareInt_LessThan_177 == true)
		{
			Relay_In_558();
		}
	}
	
	/// <summary>
	/// Sets trigger name_178 and continues to 553 on Out.
	/// </summary>
	void Relay_In_178()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_178 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_178.In(logic_uScript_BossBaseStateSetTrigger_bossBase_178, logic_uScript_BossBaseStateSetTrigger_name_178, logic_uScript_BossBaseStateSetTrigger_hostOnly_178);
		bool logic_uScript_BossBaseStateSetTrigger_Out_178 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_178.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_178 == true)
		{
			Relay_In_553();
		}
	}
	
	/// <summary>
	/// Writes the counter from Value_181. Nothing follows, so this relay only changes state that
	/// 175 and 177 read later.
	/// </summary>
	void Relay_In_181()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_181.In(logic_uScriptAct_SetInt_Value_181, out logic_uScriptAct_SetInt_Target_181);
		local_spatk_cnt_System_Int32 = logic_uScriptAct_SetInt_Target_181;
	}
	
	/// <summary>
	/// Draws a random integer from Min_182 and Max_182 into local_183_System_Int32, which 184 then
	/// reads. Control continues only if the node reports Out.
	/// </summary>
	void Relay_In_182()
	{
		logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_182.In(logic_uScriptAct_SetRandomInt_Min_182, logic_uScriptAct_SetRandomInt_Max_182, out logic_uScriptAct_SetRandomInt_TargetInt_182);
		local_183_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_182;
		bool logic_uScriptAct_SetRandomInt_Out_182 = logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_182.Out;
		if (logic_uScriptAct_SetRandomInt_Out_182 == true)
		{
			Relay_In_184();
		}
	}
	
	/// <summary>
	/// Both branches of the counter check can end at 558. A roll at or above B_184 joins the
	/// low-count path, and only a roll below it diverts to 624. For example, with B_184 at 30, a
	/// roll of 45 goes to 558 and a roll of 12 goes to 624.
	/// </summary>
	void Relay_In_184()
	{
		logic_uScriptCon_CompareInt_A_184 = local_183_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_184.In(logic_uScriptCon_CompareInt_A_184, logic_uScriptCon_CompareInt_B_184);
		bool logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_184 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_184.GreaterThanOrEqualTo;
		bool logic_uScriptCon_CompareInt_LessThan_184 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_184.LessThan;
		if (logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_184 == true)
		{
			Relay_In_558();
		}
		if (logic_uScriptCon_CompareInt_LessThan_184 == true)
		{
			Relay_In_624();
		}
	}
	
	/// <summary>
	/// Continues at 318 whenever this handler is called. Relay_In_185 below reads no Out flag, so
	/// this handler is the only forward path from node 185.
	/// </summary>
	void Relay_Out_185()
	{
		Relay_In_318();
	}
	
	/// <summary>
	/// Hands the current boss base to the boss_014_level_param node. What that node does is decided
	/// inside its own In method.
	/// </summary>
	void Relay_In_185()
	{
		logic_boss_014_level_param_bossBase_185 = local_bossbase_BossBase;
		logic_boss_014_level_param_boss_014_level_param_185.In(logic_boss_014_level_param_bossBase_185);
	}
	
	/// <summary>
	/// Spawns the effect name_194 and keeps the returned body in local_wall_l_eff_BossEffectBody.
	/// On Out it spawns the second effect through 195 into local_wall_r_eff_BossEffectBody. The
	/// handles are held in fields rather than dropped, so other relays can reach them.
	/// </summary>
	void Relay_In_194()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_194 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_194.In(logic_uScript_BossBaseCreateBossEffect_bossBase_194, logic_uScript_BossBaseCreateBossEffect_name_194, out logic_uScript_BossBaseCreateBossEffect_effectBody_194);
		local_wall_l_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_194;
		bool logic_uScript_BossBaseCreateBossEffect_Out_194 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_194.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_194 == true)
		{
			Relay_In_195();
		}
	}
	
	/// <summary>
	/// Second half of the wall effect pair. No output is read, so the chain stops here.
	/// </summary>
	void Relay_In_195()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_195 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_195.In(logic_uScript_BossBaseCreateBossEffect_bossBase_195, logic_uScript_BossBaseCreateBossEffect_name_195, out logic_uScript_BossBaseCreateBossEffect_effectBody_195);
		local_wall_r_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_195;
	}
	
	/// <summary>
	/// Routes on local_signal_System_String. A match with B_196 spawns the wall effect pair, and
	/// any other string goes to 337.
	/// </summary>
	void Relay_In_196()
	{
		logic_uScriptCon_CompareString_A_196 = local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_196.In(logic_uScriptCon_CompareString_A_196, logic_uScriptCon_CompareString_B_196);
		bool logic_uScriptCon_CompareString_Same_196 = logic_uScriptCon_CompareString_uScriptCon_CompareString_196.Same;
		bool logic_uScriptCon_CompareString_Different_196 = logic_uScriptCon_CompareString_uScriptCon_CompareString_196.Different;
		if (logic_uScriptCon_CompareString_Same_196 == true)
		{
			Relay_In_194();
		}
		if (logic_uScriptCon_CompareString_Different_196 == true)
		{
			Relay_In_337();
		}
	}
	
	/// <summary>
	/// Sends signalName_198 to objectToSignal_198, then continues to 2276 on Out.
	/// </summary>
	void Relay_SendSignal_198()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_198.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_198, logic_uScriptAct_SendSignal_signalName_198);
		bool logic_uScriptAct_SendSignal_Out_198 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_198.Out;
		if (logic_uScriptAct_SendSignal_Out_198 == true)
		{
			Relay_In_2276();
		}
	}
	
	/// <summary>
	/// Checks the animator state hash in local_hash_System_Int32 against name_200, with
	/// hostOnly_200 passed through. Yes sends signal 198 and No goes to 53, so the hash must be
	/// refreshed before this relay runs.
	/// </summary>
	void Relay_In_200()
	{
		logic_uScript_MecanimStateIs_hash_200 = local_hash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_200.In(logic_uScript_MecanimStateIs_hash_200, logic_uScript_MecanimStateIs_name_200, logic_uScript_MecanimStateIs_hostOnly_200);
		bool logic_uScript_MecanimStateIs_Yes_200 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_200.Yes;
		bool logic_uScript_MecanimStateIs_No_200 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_200.No;
		if (logic_uScript_MecanimStateIs_Yes_200 == true)
		{
			Relay_SendSignal_198();
		}
		if (logic_uScript_MecanimStateIs_No_200 == true)
		{
			Relay_In_53();
		}
	}
	
	/// <summary>
	/// Spawns the left-leg wall effect and stores its handle. Like 207 for the right leg, it reads
	/// no output and continues nowhere.
	/// </summary>
	void Relay_In_204()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_204 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_204.In(logic_uScript_BossBaseCreateBossEffect_bossBase_204, logic_uScript_BossBaseCreateBossEffect_name_204, out logic_uScript_BossBaseCreateBossEffect_effectBody_204);
		local_wall_leg_left_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_204;
	}
	
	void Relay_In_207()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_207 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_207.In(logic_uScript_BossBaseCreateBossEffect_bossBase_207, logic_uScript_BossBaseCreateBossEffect_name_207, out logic_uScript_BossBaseCreateBossEffect_effectBody_207);
		local_wall_leg_right_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_207;
	}
	
	/// <summary>
	/// Runs MoveNextWeak on the boss base with targetName_209, then goes on to 580 on Out.
	/// </summary>
	void Relay_In_209()
	{
		logic_uScript_BossBaseMoveNextWeak_bossBase_209 = local_bossbase_BossBase;
		logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_209.In(logic_uScript_BossBaseMoveNextWeak_bossBase_209, logic_uScript_BossBaseMoveNextWeak_targetName_209);
		bool logic_uScript_BossBaseMoveNextWeak_Out_209 = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_209.Out;
		if (logic_uScript_BossBaseMoveNextWeak_Out_209 == true)
		{
			Relay_In_580();
		}
	}
	
	/// <summary>
	/// Starts the fixed delay with the current local_down_time_System_Single. DrivenDelay_210 is
	/// set true right after In, so Relay_DrivenDelay_210 will keep polling. AfterDelay is also read
	/// at once, so a node that already reports it moves to 232 within this call.
	/// </summary>
	void Relay_In_210()
	{
		logic_uScript_DelayFixed_Duration_210 = local_down_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_210.In(logic_uScript_DelayFixed_Duration_210, logic_uScript_DelayFixed_SingleFrame_210, logic_uScript_DelayFixed_StopSignal_210);
		logic_uScript_DelayFixed_DrivenDelay_210 = true;
		bool logic_uScript_DelayFixed_AfterDelay_210 = logic_uScript_DelayFixed_uScript_DelayFixed_210.AfterDelay;
		if (logic_uScript_DelayFixed_AfterDelay_210 == true)
		{
			Relay_In_232();
		}
	}
	
	/// <summary>
	/// Stop takes the same arguments as In. It likewise re-arms DrivenDelay_210 and checks
	/// AfterDelay, so a stop that leaves AfterDelay set also fires 232.
	/// </summary>
	void Relay_Stop_210()
	{
		logic_uScript_DelayFixed_Duration_210 = local_down_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_210.Stop(logic_uScript_DelayFixed_Duration_210, logic_uScript_DelayFixed_SingleFrame_210, logic_uScript_DelayFixed_StopSignal_210);
		logic_uScript_DelayFixed_DrivenDelay_210 = true;
		bool logic_uScript_DelayFixed_AfterDelay_210 = logic_uScript_DelayFixed_uScript_DelayFixed_210.AfterDelay;
		if (logic_uScript_DelayFixed_AfterDelay_210 == true)
		{
			Relay_In_232();
		}
	}
	
	/// <summary>
	/// Polling step. It first reloads the duration field from local_down_time_System_Single, then
	/// stores DrivenDelay()'s result back into the flag. It proceeds to 232 only when that result
	/// and AfterDelay are both true. In this file, only In and Stop set the flag back to true after
	/// a false result.
	/// </summary>
	void Relay_DrivenDelay_210()
	{
		logic_uScript_DelayFixed_Duration_210 = local_down_time_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_210 = logic_uScript_DelayFixed_uScript_DelayFixed_210.DrivenDelay();
		bool logic_uScript_DelayFixed_AfterDelay_210 = logic_uScript_DelayFixed_uScript_DelayFixed_210.AfterDelay;
		if (logic_uScript_DelayFixed_DrivenDelay_210 == true && logic_uScript_DelayFixed_AfterDelay_210 == true)
		{
			Relay_In_232();
		}
	}
	
	/// <summary>
	/// Relays 215 and 216 both write local_difficulty_easy_System_Int32, each from its own Value
	/// field, and neither continues. Whichever ran last decides what 219 and 220 compare.
	/// </summary>
	void Relay_In_215()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_215.In(logic_uScriptAct_SetInt_Value_215, out logic_uScriptAct_SetInt_Target_215);
		local_difficulty_easy_System_Int32 = logic_uScriptAct_SetInt_Target_215;
	}
	
	void Relay_In_216()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_216.In(logic_uScriptAct_SetInt_Value_216, out logic_uScriptAct_SetInt_Target_216);
		local_difficulty_easy_System_Int32 = logic_uScriptAct_SetInt_Target_216;
	}
	
	/// <summary>
	/// Branches on whether the difficulty value equals B_219. Equal goes to 105 and not equal goes
	/// to 124.
	/// </summary>
	void Relay_In_219()
	{
		logic_uScriptCon_CompareInt_A_219 = local_difficulty_easy_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_219.In(logic_uScriptCon_CompareInt_A_219, logic_uScriptCon_CompareInt_B_219);
		bool logic_uScriptCon_CompareInt_EqualTo_219 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_219.EqualTo;
		bool logic_uScriptCon_CompareInt_NotEqualTo_219 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_219.NotEqualTo;
		if (logic_uScriptCon_CompareInt_EqualTo_219 == true)
		{
			Relay_In_105();
		}
		if (logic_uScriptCon_CompareInt_NotEqualTo_219 == true)
		{
			Relay_In_124();
		}
	}
	
	/// <summary>
	/// Runs the same equality test against B_220 but with other targets. Equal goes to 112 and not
	/// equal goes to 102.
	/// </summary>
	void Relay_In_220()
	{
		logic_uScriptCon_CompareInt_A_220 = local_difficulty_easy_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_220.In(logic_uScriptCon_CompareInt_A_220, logic_uScriptCon_CompareInt_B_220);
		bool logic_uScriptCon_CompareInt_EqualTo_220 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_220.EqualTo;
		bool logic_uScriptCon_CompareInt_NotEqualTo_220 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_220.NotEqualTo;
		if (logic_uScriptCon_CompareInt_EqualTo_220 == true)
		{
			Relay_In_112();
		}
		if (logic_uScriptCon_CompareInt_NotEqualTo_220 == true)
		{
			Relay_In_102();
		}
	}
	
	/// <summary>
	/// Dead-end trigger chosen by 235 when local_is_down_System_Boolean is false. Its partner 225
	/// is chosen when the flag is true.
	/// </summary>
	void Relay_In_223()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_223 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_223.In(logic_uScript_BossBaseStateSetTrigger_bossBase_223, logic_uScript_BossBaseStateSetTrigger_name_223, logic_uScript_BossBaseStateSetTrigger_hostOnly_223);
	}
	
	void Relay_In_225()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_225 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_225.In(logic_uScript_BossBaseStateSetTrigger_bossBase_225, logic_uScript_BossBaseStateSetTrigger_name_225, logic_uScript_BossBaseStateSetTrigger_hostOnly_225);
	}
	
	/// <summary>
	/// Both the True and False forms of node 228 write local_is_down_System_Boolean before firing
	/// trigger 230. This means the flag is already updated when the chain continues to 611.
	/// </summary>
	void Relay_True_228()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_228.True(out logic_uScriptAct_SetBool_Target_228);
		local_is_down_System_Boolean = logic_uScriptAct_SetBool_Target_228;
		bool logic_uScriptAct_SetBool_Out_228 = logic_uScriptAct_SetBool_uScriptAct_SetBool_228.Out;
		if (logic_uScriptAct_SetBool_Out_228 == true)
		{
			Relay_In_230();
		}
	}
	
	void Relay_False_228()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_228.False(out logic_uScriptAct_SetBool_Target_228);
		local_is_down_System_Boolean = logic_uScriptAct_SetBool_Target_228;
		bool logic_uScriptAct_SetBool_Out_228 = logic_uScriptAct_SetBool_uScriptAct_SetBool_228.Out;
		if (logic_uScriptAct_SetBool_Out_228 == true)
		{
			Relay_In_230();
		}
	}
	
	/// <summary>
	/// Trigger shared by both forms of 228, continuing to 611 on Out.
	/// </summary>
	void Relay_In_230()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_230 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_230.In(logic_uScript_BossBaseStateSetTrigger_bossBase_230, logic_uScript_BossBaseStateSetTrigger_name_230, logic_uScript_BossBaseStateSetTrigger_hostOnly_230);
		bool logic_uScript_BossBaseStateSetTrigger_Out_230 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_230.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_230 == true)
		{
			Relay_In_611();
		}
	}
	
	/// <summary>
	/// End of the delay chain from 210, continuing to 586 on Out.
	/// </summary>
	void Relay_In_232()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_232 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_232.In(logic_uScript_BossBaseStateSetTrigger_bossBase_232, logic_uScript_BossBaseStateSetTrigger_name_232, logic_uScript_BossBaseStateSetTrigger_hostOnly_232);
		bool logic_uScript_BossBaseStateSetTrigger_Out_232 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_232.Out;
		if (logic_uScript_BossBaseStateSetTrigger_Out_232 == true)
		{
			Relay_In_586();
		}
	}
	
	/// <summary>
	/// Node 233 writes the same is_down flag as 228 but fires nothing, which makes it a state-only
	/// update.
	/// </summary>
	void Relay_True_233()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_233.True(out logic_uScriptAct_SetBool_Target_233);
		local_is_down_System_Boolean = logic_uScriptAct_SetBool_Target_233;
	}
	
	void Relay_False_233()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_233.False(out logic_uScriptAct_SetBool_Target_233);
		local_is_down_System_Boolean = logic_uScriptAct_SetBool_Target_233;
	}
	
	/// <summary>
	/// Reads the is_down flag at call time. True selects trigger 225 and false selects 223.
	/// </summary>
	void Relay_In_235()
	{
		logic_uScriptCon_CompareBool_Bool_235 = local_is_down_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_235.In(logic_uScriptCon_CompareBool_Bool_235);
		bool logic_uScriptCon_CompareBool_True_235 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_235.True;
		bool logic_uScriptCon_CompareBool_False_235 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_235.False;
		if (logic_uScriptCon_CompareBool_True_235 == true)
		{
			Relay_In_225();
		}
		if (logic_uScriptCon_CompareBool_False_235 == true)
		{
			Relay_In_223();
		}
	}
	
	/// <summary>
	/// Lcenter cannon chain: break effect, then smoke effect 243, then the flag set in 244. Each
	/// step waits on the previous node's Out, so a spawn that does not report Out leaves
	/// local_Lcenter_cannon_break_System_Boolean unchanged.
	/// </summary>
	void Relay_In_238()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_238 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_238.In(logic_uScript_BossBaseCreateBossEffect_bossBase_238, logic_uScript_BossBaseCreateBossEffect_name_238, out logic_uScript_BossBaseCreateBossEffect_effectBody_238);
		local_cannon_break_Lcenter_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_238;
		bool logic_uScript_BossBaseCreateBossEffect_Out_238 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_238.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_238 == true)
		{
			Relay_In_243();
		}
	}
	
	void Relay_In_243()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_243 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_243.In(logic_uScript_BossBaseCreateBossEffect_bossBase_243, logic_uScript_BossBaseCreateBossEffect_name_243, out logic_uScript_BossBaseCreateBossEffect_effectBody_243);
		local_cannon_smoke_Lcenter_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_243;
		bool logic_uScript_BossBaseCreateBossEffect_Out_243 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_243.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_243 == true)
		{
			Relay_True_244();
		}
	}
	
	/// <summary>
	/// Sets the Lcenter flag. The False relay below clears it, and neither relay continues.
	/// </summary>
	void Relay_True_244()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_244.True(out logic_uScriptAct_SetBool_Target_244);
		local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_244;
	}
	
	void Relay_False_244()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_244.False(out logic_uScriptAct_SetBool_Target_244);
		local_Lcenter_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_244;
	}
	
	/// <summary>
	/// First step of the Lleft chain started by trigger 155. The break effect body goes into its
	/// own field before the smoke step runs.
	/// </summary>
	void Relay_In_249()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_249 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_249.In(logic_uScript_BossBaseCreateBossEffect_bossBase_249, logic_uScript_BossBaseCreateBossEffect_name_249, out logic_uScript_BossBaseCreateBossEffect_effectBody_249);
		local_cannon_break_Lleft_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_249;
		bool logic_uScript_BossBaseCreateBossEffect_Out_249 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_249.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_249 == true)
		{
			Relay_In_250();
		}
	}
	
	void Relay_In_250()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_250 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_250.In(logic_uScript_BossBaseCreateBossEffect_bossBase_250, logic_uScript_BossBaseCreateBossEffect_name_250, out logic_uScript_BossBaseCreateBossEffect_effectBody_250);
		local_cannon_smoke_Lleft_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_250;
		bool logic_uScript_BossBaseCreateBossEffect_Out_250 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_250.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_250 == true)
		{
			Relay_True_251();
		}
	}
	
	/// <summary>
	/// Sets the Lleft flag only at the end of the chain, after both of its effects have reported
	/// Out.
	/// </summary>
	void Relay_True_251()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_251.True(out logic_uScriptAct_SetBool_Target_251);
		local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_251;
	}
	
	void Relay_False_251()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_251.False(out logic_uScriptAct_SetBool_Target_251);
		local_Lleft_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_251;
	}
	
	/// <summary>
	/// Smoke step of the Lright chain, reached from break effect 259 rather than directly from
	/// trigger 157.
	/// </summary>
	void Relay_In_256()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_256 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_256.In(logic_uScript_BossBaseCreateBossEffect_bossBase_256, logic_uScript_BossBaseCreateBossEffect_name_256, out logic_uScript_BossBaseCreateBossEffect_effectBody_256);
		local_cannon_smoke_Lright_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_256;
		bool logic_uScript_BossBaseCreateBossEffect_Out_256 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_256.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_256 == true)
		{
			Relay_True_258();
		}
	}
	
	void Relay_True_258()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_258.True(out logic_uScriptAct_SetBool_Target_258);
		local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_258;
	}
	
	void Relay_False_258()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_258.False(out logic_uScriptAct_SetBool_Target_258);
		local_Lright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_258;
	}
	
	/// <summary>
	/// Lright break effect run after trigger 157. It stores its body and continues to smoke 256 on
	/// Out.
	/// </summary>
	void Relay_In_259()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_259 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_259.In(logic_uScript_BossBaseCreateBossEffect_bossBase_259, logic_uScript_BossBaseCreateBossEffect_name_259, out logic_uScript_BossBaseCreateBossEffect_effectBody_259);
		local_cannon_break_Lright_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_259;
		bool logic_uScript_BossBaseCreateBossEffect_Out_259 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_259.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_259 == true)
		{
			Relay_In_256();
		}
	}
	
	/// <summary>
	/// Rright smoke effect. Unlike the L-side flag setters, its flag relay 265 continues onward to
	/// 722.
	/// </summary>
	void Relay_In_262()
	{
		logic_uScript_BossBaseCreateBossEffect_bossBase_262 = local_bossbase_BossBase;
		logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_262.In(logic_uScript_BossBaseCreateBossEffect_bossBase_262, logic_uScript_BossBaseCreateBossEffect_name_262, out logic_uScript_BossBaseCreateBossEffect_effectBody_262);
		local_cannon_smoke_Rright_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_262;
		bool logic_uScript_BossBaseCreateBossEffect_Out_262 = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_262.Out;
		if (logic_uScript_BossBaseCreateBossEffect_Out_262 == true)
		{
			Relay_True_265();
		}
	}
	
	/// <summary>
	/// Both the True and False forms of node 265 write local_Rright_cannon_break_System_Boolean
	/// before calling 722, so 722 sees the updated flag either way.
	/// </summary>
	void Relay_True_265()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_265.True(out logic_uScriptAct_SetBool_Target_265);
		local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_265;
		bool logic_uScriptAct_SetBool_Out_265 = logic_uScriptAct_SetBool_uScriptAct_SetBool_265.Out;
		if (logic_uScriptAct_SetBool_Out_265 == true)
		{
			Relay_In_722();
		}
	}
	
	void Relay_False_265()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_265.False(out logic_uScriptAct_SetBool_Target_265);
		local_Rright_cannon_break_System_Boolean = logic_uScriptAct_SetBool_Target_265;
		bool logic_uScriptAct_SetBool_Out_265 = logic_uScriptAct_SetBool_uScriptAct_SetBool_265.Out;
		if (logic_uScriptAct_SetBool_Out_265 == true)
		{
			Relay_In_722();
		}
	}
}
