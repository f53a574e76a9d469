/*
 * Drives one part of a boss's node graph. Each Relay_ method copies current local variables (the
 * boss reference, attack counters, the received signal string, the animator state hash, wait
 * durations) into one node's input fields and invokes that node. It then reads the node's output
 * flags to pick the next relay, so control passes as a chain of direct, synchronous calls. The
 * locals are shared state: SetInt and SetBool nodes write them, and log, compare, delay and
 * boss-state nodes read them. Timed nodes (delays and the rotation) come as In, Stop or Cancel,
 * and Driven variants. In and Stop or Cancel set a Driven flag to true, and the Driven variant
 * replaces that flag with the node's own answer before firing any follow-up.
 */
using System;

public partial class boss_005_logic : uScriptLogic
{
#region Methods
	/// <summary>
	/// Logs the third attack counter on its own; it calls no follow-up relay, whatever the Log node
	/// reports.
	/// </summary>
	private void Relay_In_226()
	{
		{
			int index = 0;
			// Makes sure the target array has at least one slot before writing. An empty array
			// (Length 0) passes 0 <= 0 and is resized to length 1. An array of length 3 is left as
			// is, only element 0 is overwritten, and elements 1 and 2 keep their old contents.
			if ( logic_uScriptAct_Log_Target_226.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_226, index + 1 );
			}
			
			// The int is boxed into the object array, so the log shows the counter's value at this
			// moment and not any later change.
			logic_uScriptAct_Log_Target_226[index++] = local_atk3_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_226.In(logic_uScriptAct_Log_Prefix_226, logic_uScriptAct_Log_Target_226, logic_uScriptAct_Log_Postfix_226);
	}

	/// <summary>
	/// Middle step of the chain started by Relay_In_228: it logs the first attack counter, then
	/// hands off to Relay_In_229 for the third counter, but only if this Log node raised Out.
	/// </summary>
	private void Relay_In_227()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_227.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_227, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_227[index++] = local_atk1_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_227.In(logic_uScriptAct_Log_Prefix_227, logic_uScriptAct_Log_Target_227, logic_uScriptAct_Log_Postfix_227);
		
		
		if ( logic_uScriptAct_Log_uScriptAct_Log_227.Out )
		{
			Relay_In_229();
		}
	}

	/// <summary>
	/// Starts a three-step log chain: the second attack counter here, then the first counter in
	/// Relay_In_227, then the third counter in Relay_In_229. Each step runs only when the previous
	/// Log node reports Out.
	/// </summary>
	private void Relay_In_228()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_228.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_228, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_228[index++] = local_atk2_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_228.In(logic_uScriptAct_Log_Prefix_228, logic_uScriptAct_Log_Target_228, logic_uScriptAct_Log_Postfix_228);
		
		
		if ( logic_uScriptAct_Log_uScriptAct_Log_228.Out )
		{
			Relay_In_227();
		}
	}

	/// <summary>
	/// Last step of the Relay_In_228 chain; it logs the third attack counter and stops there.
	/// </summary>
	private void Relay_In_229()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_229.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_229, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_229[index++] = local_atk3_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_229.In(logic_uScriptAct_Log_Prefix_229, logic_uScriptAct_Log_Target_229, logic_uScriptAct_Log_Postfix_229);
	}

	/// <summary>
	/// Middle step of the chain started by Relay_In_231: it logs the second attack counter, then
	/// continues to Relay_In_232 if Out is raised.
	/// </summary>
	private void Relay_In_230()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_230.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_230, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_230[index++] = local_atk2_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_230.In(logic_uScriptAct_Log_Prefix_230, logic_uScriptAct_Log_Target_230, logic_uScriptAct_Log_Postfix_230);
		
		
		if ( logic_uScriptAct_Log_uScriptAct_Log_230.Out )
		{
			Relay_In_232();
		}
	}

	/// <summary>
	/// Starts a second log chain in a different order from Relay_In_228: third counter, then second
	/// (Relay_In_230), then first (Relay_In_232).
	/// </summary>
	private void Relay_In_231()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_231.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_231, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_231[index++] = local_atk3_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_231.In(logic_uScriptAct_Log_Prefix_231, logic_uScriptAct_Log_Target_231, logic_uScriptAct_Log_Postfix_231);
		
		
		if ( logic_uScriptAct_Log_uScriptAct_Log_231.Out )
		{
			Relay_In_230();
		}
	}

	/// <summary>
	/// Ends the Relay_In_231 chain by logging the first attack counter.
	/// </summary>
	private void Relay_In_232()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_232.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_232, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_232[index++] = local_atk1_cnt_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_232.In(logic_uScriptAct_Log_Prefix_232, logic_uScriptAct_Log_Target_232, logic_uScriptAct_Log_Postfix_232);
	}

	/// <summary>
	/// Starts the boss rotation node. If that node reports Finished, Relay_In_240 sets a boss state
	/// trigger.
	/// </summary>
	private void Relay_In_233()
	{
		// Boss and speed are read again from the locals on every In, Cancel or Driven call, so a
		// new local_rotSpeed_System_Single takes effect at the next call. The target, permissible,
		// linear and stop-signal inputs are passed from their fields as they stand.
		logic_uScript_BossBaseRotateTo_bossBase0_233 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseRotateTo_speed0_233 = (System.Single)local_rotSpeed_System_Single;
		logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233.In(logic_uScript_BossBaseRotateTo_bossBase0_233, logic_uScript_BossBaseRotateTo_to0_233, logic_uScript_BossBaseRotateTo_speed0_233, logic_uScript_BossBaseRotateTo_permissible0_233, logic_uScript_BossBaseRotateTo_linear0_233, logic_uScript_BossBaseRotateTo_stopSignals_233);
		logic_uScript_BossBaseRotateTo_Driven_233 = true;
		// When the rotation reports Finished within this same call, the trigger relay fires at
		// once rather than waiting for a Driven call.
		if ( logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233.Finished )
		{
			Relay_In_240();
		}
	}
	
	/// <summary>
	/// Cancel passes the same inputs and also routes to Relay_In_240 when the node reports
	/// Finished, so the follow-up trigger can be reached on the cancel path too.
	/// </summary>
	private void Relay_Cancel_233()
	{
		logic_uScript_BossBaseRotateTo_bossBase0_233 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseRotateTo_speed0_233 = (System.Single)local_rotSpeed_System_Single;
		logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233.Cancel(logic_uScript_BossBaseRotateTo_bossBase0_233, logic_uScript_BossBaseRotateTo_to0_233, logic_uScript_BossBaseRotateTo_speed0_233, logic_uScript_BossBaseRotateTo_permissible0_233, logic_uScript_BossBaseRotateTo_linear0_233, logic_uScript_BossBaseRotateTo_stopSignals_233);
		logic_uScript_BossBaseRotateTo_Driven_233 = true;
		if ( logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233.Finished )
		{
			Relay_In_240();
		}
	}
	
	private void Relay_Driven_233()
	{
		logic_uScript_BossBaseRotateTo_bossBase0_233 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseRotateTo_speed0_233 = (System.Single)local_rotSpeed_System_Single;
		// The flag takes Driven()'s return value. Because the next test needs both this value and
		// Finished, a false return holds back Relay_In_240 even when Finished is set.
		logic_uScript_BossBaseRotateTo_Driven_233 = logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233.Driven();
		if (logic_uScript_BossBaseRotateTo_Driven_233 && logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_233.Finished)
		{
			Relay_In_240();
		}
	}

	/// <summary>
	/// Compares the last received signal string with the B field. A match starts the rotation in
	/// Relay_In_233, and anything else goes on to Relay_In_31.
	/// </summary>
	private void Relay_In_234()
	{
		logic_uScriptCon_CompareString_A_234 = (System.String)local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_234.In(logic_uScriptCon_CompareString_A_234, logic_uScriptCon_CompareString_B_234);
		
		
		// Same and Different are tested as two separate ifs with Same first, so the rotation relay
		// is reached before the Different branch is checked.
		if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_234.Same )
		{
			Relay_In_233();
		}
		
		if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_234.Different )
		{
			Relay_In_31();
		}
	}

	/// <summary>
	/// Sets a named trigger on the boss and calls nothing after it, so it ends both the In and the
	/// Driven rotation paths.
	/// </summary>
	private void Relay_In_240()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_240 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_240.In(logic_uScript_BossBaseStateSetTrigger_bossBase_240, logic_uScript_BossBaseStateSetTrigger_name_240, logic_uScript_BossBaseStateSetTrigger_hostOnly_240);
	}

	private void Relay_In_241()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_241.In(logic_uScriptAct_SetInt_Value_241, out logic_uScriptAct_SetInt_Target_241);
		// The SetInt result is copied into the first attack counter before Out is checked, so the
		// counter changes even if Relay_In_119 is never called.
		local_atk1_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_241;
		
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_241.Out )
		{
			Relay_In_119();
		}
	}

	private void Relay_In_242()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_242.In(logic_uScriptAct_SetInt_Value_242, out logic_uScriptAct_SetInt_Target_242);
		// Same pattern for the second attack counter; Relay_In_131 follows on Out.
		local_atk2_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_242;
		
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_242.Out )
		{
			Relay_In_131();
		}
	}

	private void Relay_In_243()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_243.In(logic_uScriptAct_SetInt_Value_243, out logic_uScriptAct_SetInt_Target_243);
		// Same pattern for the third attack counter; Relay_In_134 follows on Out.
		local_atk3_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_243;
		
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_243.Out )
		{
			Relay_In_134();
		}
	}

	/// <summary>
	/// Sends a fixed signal to a fixed object and has no follow-up relay.
	/// </summary>
	private void Relay_SendSignal_244()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_244.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_244, logic_uScriptAct_SendSignal_signalName_244);
	}

	private void Relay_In_247()
	{
		logic_uScriptAct_SetInt_uScriptAct_SetInt_247.In(logic_uScriptAct_SetInt_Value_247, out logic_uScriptAct_SetInt_Target_247);
		// The one SetInt result resets both the second and the first attack counters; the third
		// counter is not touched here.
		local_atk2_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_247;
		local_atk1_cnt_System_Int32 = (System.Int32)logic_uScriptAct_SetInt_Target_247;
		
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_247.Out )
		{
			Relay_In_436();
		}
	}

	/// <summary>
	/// Sets a boss trigger and, on Out, goes to Relay_In_539, the same relay the Stopped branch of
	/// delay 256 reaches.
	/// </summary>
	private void Relay_In_251()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_251 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_251.In(logic_uScript_BossBaseStateSetTrigger_bossBase_251, logic_uScript_BossBaseStateSetTrigger_name_251, logic_uScript_BossBaseStateSetTrigger_hostOnly_251);
		
		
		if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_251.Out )
		{
			Relay_In_539();
		}
	}

	private void Relay_In_256()
	{
		// The wait is read again from local_atk3_charge_wait_System_Single on In, Stop and
		// DrivenDelay, so changing that local changes the duration passed at the next call.
		logic_uScript_DelayFixed_Duration_256 = (System.Single)local_atk3_charge_wait_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_256.In(logic_uScript_DelayFixed_Duration_256, logic_uScript_DelayFixed_SingleFrame_256, logic_uScript_DelayFixed_StopSignal_256);
		logic_uScript_DelayFixed_DrivenDelay_256 = true;
		// AfterDelay leads to Relay_False_476 and Stopped leads to Relay_In_539. The two are
		// tested as separate ifs in that order, so the node's flags alone decide which follow-ups
		// run.
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_256.AfterDelay )
		{
			Relay_False_476();
		}
		
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_256.Stopped )
		{
			Relay_In_539();
		}
	}
	
	private void Relay_Stop_256()
	{
		logic_uScript_DelayFixed_Duration_256 = (System.Single)local_atk3_charge_wait_System_Single;
		// Stop passes the same inputs and then checks both outputs in the same order as In.
		logic_uScript_DelayFixed_uScript_DelayFixed_256.Stop(logic_uScript_DelayFixed_Duration_256, logic_uScript_DelayFixed_SingleFrame_256, logic_uScript_DelayFixed_StopSignal_256);
		logic_uScript_DelayFixed_DrivenDelay_256 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_256.AfterDelay )
		{
			Relay_False_476();
		}
		
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_256.Stopped )
		{
			Relay_In_539();
		}
	}
	
	private void Relay_DrivenDelay_256()
	{
		logic_uScript_DelayFixed_Duration_256 = (System.Single)local_atk3_charge_wait_System_Single;
		// Both output checks sit inside the DrivenDelay() result, so a false return holds back
		// both the AfterDelay and the Stopped follow-ups. The 270 and 316 variants below have only
		// the AfterDelay branch.
		logic_uScript_DelayFixed_DrivenDelay_256 = logic_uScript_DelayFixed_uScript_DelayFixed_256.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_256)
		{
			if (logic_uScript_DelayFixed_uScript_DelayFixed_256.AfterDelay)
			{
				Relay_False_476();
			}
			if (logic_uScript_DelayFixed_uScript_DelayFixed_256.Stopped)
			{
				Relay_In_539();
			}
		}
	}

	private void Relay_In_257()
	{
		// Checks the current animator state hash against this node's name field. Yes goes to
		// Relay_In_533 and No goes to Relay_In_490.
		logic_uScript_MecanimStateIs_hash_257 = (System.Int32)local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257.In(logic_uScript_MecanimStateIs_hash_257, logic_uScript_MecanimStateIs_name_257, logic_uScript_MecanimStateIs_hostOnly_257);
		
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257.Yes )
		{
			Relay_In_533();
		}
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_257.No )
		{
			Relay_In_490();
		}
	}

	/// <summary>
	/// Relays 258, 260, 261 and 262 each log the current attack ID with their own prefix and
	/// postfix fields; none of them continues to another relay.
	/// </summary>
	private void Relay_In_258()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_258.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_258, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_258[index++] = local__atk_ID_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_258.In(logic_uScriptAct_Log_Prefix_258, logic_uScriptAct_Log_Target_258, logic_uScriptAct_Log_Postfix_258);
	}

	private void Relay_In_260()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_260.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_260, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_260[index++] = local__atk_ID_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_260.In(logic_uScriptAct_Log_Prefix_260, logic_uScriptAct_Log_Target_260, logic_uScriptAct_Log_Postfix_260);
	}

	private void Relay_In_261()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_261.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_261, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_261[index++] = local__atk_ID_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_261.In(logic_uScriptAct_Log_Prefix_261, logic_uScriptAct_Log_Target_261, logic_uScriptAct_Log_Postfix_261);
	}

	private void Relay_In_262()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_262.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_262, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_262[index++] = local__atk_ID_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_262.In(logic_uScriptAct_Log_Prefix_262, logic_uScriptAct_Log_Target_262, logic_uScriptAct_Log_Postfix_262);
	}

	private void Relay_In_263()
	{
		// Writes the boss's int parameter from the fixed value field rather than from a local,
		// then continues to Relay_In_80 on Out.
		logic_uScript_BossBaseStateSetInt_bossBase_263 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_263.In(logic_uScript_BossBaseStateSetInt_bossBase_263, logic_uScript_BossBaseStateSetInt_name_263, logic_uScript_BossBaseStateSetInt_value_263, logic_uScript_BossBaseStateSetInt_hostOnly_263);
		
		
		if ( logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_263.Out )
		{
			Relay_In_80();
		}
	}

	/// <summary>
	/// Begins a cascade of animator state tests on the same hash: 267, then 303, then 314, then
	/// 321, then 367. For example, a hash that fails 267 and 303 but matches 314 goes 267 No, 303
	/// No, 314 Yes and then starts the loop delay in Relay_In_316.
	/// </summary>
	private void Relay_In_267()
	{
		logic_uScript_MecanimStateIs_hash_267 = (System.Int32)local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_267.In(logic_uScript_MecanimStateIs_hash_267, logic_uScript_MecanimStateIs_name_267, logic_uScript_MecanimStateIs_hostOnly_267);
		
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_267.Yes )
		{
			Relay_SendSignal_301();
		}
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_267.No )
		{
			Relay_In_303();
		}
	}

	private void Relay_True_269()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_269.True(out logic_uScriptAct_SetBool_Target_269);
		// Stores the true or false result in local_none_target_System_Boolean, which Relay_In_286,
		// Relay_In_294 and Relay_In_298 later read to choose their branch.
		local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_269;
	}
	
	private void Relay_False_269()
	{
		logic_uScriptAct_SetBool_uScriptAct_SetBool_269.False(out logic_uScriptAct_SetBool_Target_269);
		local_none_target_System_Boolean = (System.Boolean)logic_uScriptAct_SetBool_Target_269;
	}

	private void Relay_In_270()
	{
		// Unlike delays 256 and 316, the duration is not refreshed from a local here, so the field
		// keeps whatever value it was given before this call.
		logic_uScript_DelayFixed_uScript_DelayFixed_270.In(logic_uScript_DelayFixed_Duration_270, logic_uScript_DelayFixed_SingleFrame_270, logic_uScript_DelayFixed_StopSignal_270);
		logic_uScript_DelayFixed_DrivenDelay_270 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_270.AfterDelay )
		{
			// When the delay has elapsed, Relay_SendSignal_283 sends its signal and then goes on
			// to test local_none_target_System_Boolean in Relay_In_286.
			Relay_SendSignal_283();
		}
	}
	
	private void Relay_Stop_270()
	{
		logic_uScript_DelayFixed_uScript_DelayFixed_270.Stop(logic_uScript_DelayFixed_Duration_270, logic_uScript_DelayFixed_SingleFrame_270, logic_uScript_DelayFixed_StopSignal_270);
		logic_uScript_DelayFixed_DrivenDelay_270 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_270.AfterDelay )
		{
			Relay_SendSignal_283();
		}
	}
	
	private void Relay_DrivenDelay_270()
	{
		// Only AfterDelay is checked, and only when DrivenDelay() returns true.
		logic_uScript_DelayFixed_DrivenDelay_270 = logic_uScript_DelayFixed_uScript_DelayFixed_270.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_270 && logic_uScript_DelayFixed_uScript_DelayFixed_270.AfterDelay)
		{
			Relay_SendSignal_283();
		}
	}

	private void Relay_In_273()
	{
		// Same signal-string test as Relay_In_234, but a match starts delay 270 and anything else
		// goes to Relay_In_187.
		logic_uScriptCon_CompareString_A_273 = (System.String)local_signal_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_273.In(logic_uScriptCon_CompareString_A_273, logic_uScriptCon_CompareString_B_273);
		
		
		if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_273.Same )
		{
			Relay_In_270();
		}
		
		if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_273.Different )
		{
			Relay_In_187();
		}
	}

	private void Relay_In_275()
	{
		{
			int index = 0;
			if ( logic_uScriptAct_Log_Target_275.Length <= index )
			{
				System.Array.Resize<System.Object>( ref logic_uScriptAct_Log_Target_275, index + 1 );
			}
			
			logic_uScriptAct_Log_Target_275[index++] = local__atk_ID_System_Int32;
		}
		logic_uScriptAct_Log_uScriptAct_Log_275.In(logic_uScriptAct_Log_Prefix_275, logic_uScriptAct_Log_Target_275, logic_uScriptAct_Log_Postfix_275);
	}

	private void Relay_SendSignal_277()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_277.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_277, logic_uScriptAct_SendSignal_signalName_277);
	}

	private void Relay_SendSignal_278()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_278.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_278, logic_uScriptAct_SendSignal_signalName_278);
	}

	private void Relay_In_279()
	{
		logic_uScript_BossBaseStateSetInt_bossBase_279 = (BossBase)local_myBoss_BossBase;
		// The boss parameter is set to the current attack ID, and the same ID is then logged
		// through Relay_In_275.
		logic_uScript_BossBaseStateSetInt_value_279 = (System.Int32)local__atk_ID_System_Int32;
		logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_279.In(logic_uScript_BossBaseStateSetInt_bossBase_279, logic_uScript_BossBaseStateSetInt_name_279, logic_uScript_BossBaseStateSetInt_value_279, logic_uScript_BossBaseStateSetInt_hostOnly_279);
		
		
		if ( logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_279.Out )
		{
			Relay_In_275();
		}
	}

	private void Relay_SendSignal_283()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_283.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_283, logic_uScriptAct_SendSignal_signalName_283);
		
		
		if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_283.Out )
		{
			Relay_In_286();
		}
	}

	private void Relay_In_284()
	{
		// Compares the fifth attack counter with the B field. If B held 2, a counter of 3 takes
		// GreaterThan to Relay_SendSignal_278, while a counter of 2 takes LessThanOrEqualTo to
		// Relay_SendSignal_722.
		logic_uScriptCon_CompareInt_A_284 = (System.Int32)local_atk5_cnt_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_284.In(logic_uScriptCon_CompareInt_A_284, logic_uScriptCon_CompareInt_B_284);
		
		
		if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_284.GreaterThan )
		{
			Relay_SendSignal_278();
		}
		
		if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_284.LessThanOrEqualTo )
		{
			Relay_SendSignal_722();
		}
	}

	private void Relay_In_285()
	{
		// Same test on the fourth attack counter. Greater goes to signal 287, and less or equal
		// goes to signal 296, which in turn checks local_none_target_System_Boolean.
		logic_uScriptCon_CompareInt_A_285 = (System.Int32)local_atk4_cnt_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_285.In(logic_uScriptCon_CompareInt_A_285, logic_uScriptCon_CompareInt_B_285);
		
		
		if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_285.GreaterThan )
		{
			Relay_SendSignal_287();
		}
		
		if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_285.LessThanOrEqualTo )
		{
			Relay_SendSignal_296();
		}
	}

	private void Relay_In_286()
	{
		// Reads the flag set by Relay_True_269 or Relay_False_269. True sends signal 277, and
		// false goes to Relay_In_633.
		logic_uScriptCon_CompareBool_Bool_286 = (System.Boolean)local_none_target_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_286.In(logic_uScriptCon_CompareBool_Bool_286);
		
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_286.True )
		{
			Relay_SendSignal_277();
		}
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_286.False )
		{
			Relay_In_633();
		}
	}

	private void Relay_SendSignal_287()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_287.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_287, logic_uScriptAct_SendSignal_signalName_287);
	}

	private void Relay_SendSignal_291()
	{
		// After its signal reports Out, this continues to the local_none_target_System_Boolean
		// test in Relay_In_294.
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_291.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_291, logic_uScriptAct_SendSignal_signalName_291);
		
		
		if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_291.Out )
		{
			Relay_In_294();
		}
	}

	private void Relay_In_294()
	{
		// True sends signal 295, and false goes to Relay_In_631.
		logic_uScriptCon_CompareBool_Bool_294 = (System.Boolean)local_none_target_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_294.In(logic_uScriptCon_CompareBool_Bool_294);
		
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_294.True )
		{
			Relay_SendSignal_295();
		}
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_294.False )
		{
			Relay_In_631();
		}
	}

	private void Relay_SendSignal_295()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_295.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_295, logic_uScriptAct_SendSignal_signalName_295);
	}

	private void Relay_SendSignal_296()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_296.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_296, logic_uScriptAct_SendSignal_signalName_296);
		
		
		if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_296.Out )
		{
			Relay_In_298();
		}
	}

	private void Relay_In_298()
	{
		// True sends signal 299. False goes to Relay_In_279, which writes the attack ID into the
		// boss state and logs it.
		logic_uScriptCon_CompareBool_Bool_298 = (System.Boolean)local_none_target_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_298.In(logic_uScriptCon_CompareBool_Bool_298);
		
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_298.True )
		{
			Relay_SendSignal_299();
		}
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_298.False )
		{
			Relay_In_279();
		}
	}

	private void Relay_SendSignal_299()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_299.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_299, logic_uScriptAct_SendSignal_signalName_299);
	}

	private void Relay_SendSignal_301()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_301.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_301, logic_uScriptAct_SendSignal_signalName_301);
	}

	private void Relay_In_303()
	{
		// Second test in the cascade from Relay_In_267: Yes goes to Relay_In_449, and No goes on
		// to Relay_In_314.
		logic_uScript_MecanimStateIs_hash_303 = (System.Int32)local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_303.In(logic_uScript_MecanimStateIs_hash_303, logic_uScript_MecanimStateIs_name_303, logic_uScript_MecanimStateIs_hostOnly_303);
		
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_303.Yes )
		{
			Relay_In_449();
		}
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_303.No )
		{
			Relay_In_314();
		}
	}

	private void Relay_In_307()
	{
		// Picks one of two boss triggers from local_right_target_System_Boolean: true fires
		// Relay_In_309 and false fires Relay_In_312, and neither continues further.
		logic_uScriptCon_CompareBool_Bool_307 = (System.Boolean)local_right_target_System_Boolean;
		logic_uScriptCon_CompareBool_uScriptCon_CompareBool_307.In(logic_uScriptCon_CompareBool_Bool_307);
		
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_307.True )
		{
			Relay_In_309();
		}
		
		if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_307.False )
		{
			Relay_In_312();
		}
	}

	private void Relay_In_309()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_309 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_309.In(logic_uScript_BossBaseStateSetTrigger_bossBase_309, logic_uScript_BossBaseStateSetTrigger_name_309, logic_uScript_BossBaseStateSetTrigger_hostOnly_309);
	}

	private void Relay_In_312()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_312 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_312.In(logic_uScript_BossBaseStateSetTrigger_bossBase_312, logic_uScript_BossBaseStateSetTrigger_name_312, logic_uScript_BossBaseStateSetTrigger_hostOnly_312);
	}

	private void Relay_In_314()
	{
		logic_uScript_MecanimStateIs_hash_314 = (System.Int32)local_statehash_System_Int32;
		// Third test in the cascade: Yes starts the fourth-attack loop delay, and No goes to
		// Relay_In_321.
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_314.In(logic_uScript_MecanimStateIs_hash_314, logic_uScript_MecanimStateIs_name_314, logic_uScript_MecanimStateIs_hostOnly_314);
		
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_314.Yes )
		{
			Relay_In_316();
		}
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_314.No )
		{
			Relay_In_321();
		}
	}

	private void Relay_In_316()
	{
		// The duration comes from local_atk4_loop_wait_System_Single on every In, Stop and
		// DrivenDelay call. When the delay reports AfterDelay, Relay_In_317 sets a boss trigger.
		logic_uScript_DelayFixed_Duration_316 = (System.Single)local_atk4_loop_wait_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_316.In(logic_uScript_DelayFixed_Duration_316, logic_uScript_DelayFixed_SingleFrame_316, logic_uScript_DelayFixed_StopSignal_316);
		logic_uScript_DelayFixed_DrivenDelay_316 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_316.AfterDelay )
		{
			Relay_In_317();
		}
	}
	
	private void Relay_Stop_316()
	{
		logic_uScript_DelayFixed_Duration_316 = (System.Single)local_atk4_loop_wait_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_316.Stop(logic_uScript_DelayFixed_Duration_316, logic_uScript_DelayFixed_SingleFrame_316, logic_uScript_DelayFixed_StopSignal_316);
		logic_uScript_DelayFixed_DrivenDelay_316 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_316.AfterDelay )
		{
			Relay_In_317();
		}
	}
	
	private void Relay_DrivenDelay_316()
	{
		logic_uScript_DelayFixed_Duration_316 = (System.Single)local_atk4_loop_wait_System_Single;
		// The trigger in Relay_In_317 fires only when DrivenDelay() returns true and AfterDelay is
		// set.
		logic_uScript_DelayFixed_DrivenDelay_316 = logic_uScript_DelayFixed_uScript_DelayFixed_316.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_316 && logic_uScript_DelayFixed_uScript_DelayFixed_316.AfterDelay)
		{
			Relay_In_317();
		}
	}

	private void Relay_In_317()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_317 = (BossBase)local_myBoss_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_317.In(logic_uScript_BossBaseStateSetTrigger_bossBase_317, logic_uScript_BossBaseStateSetTrigger_name_317, logic_uScript_BossBaseStateSetTrigger_hostOnly_317);
	}

	private void Relay_In_321()
	{
		logic_uScript_MecanimStateIs_hash_321 = (System.Int32)local_statehash_System_Int32;
		// Fourth test in the cascade. Yes enters the same delay as Relay_In_314's Yes branch, so
		// two different animator states share one loop wait. No goes on to Relay_In_367.
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_321.In(logic_uScript_MecanimStateIs_hash_321, logic_uScript_MecanimStateIs_name_321, logic_uScript_MecanimStateIs_hostOnly_321);
		
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_321.Yes )
		{
			Relay_In_316();
		}
		
		if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_321.No )
		{
			Relay_In_367();
		}
	}
#endregion
}
