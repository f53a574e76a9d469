using MsgPack.Serialization;
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
	private void Relay_In_676()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_676 = local_BossBase_BossBase;
			// logic_uScript_BossBaseCreateBossEffect_name_676 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676.In(logic_uScript_BossBaseCreateBossEffect_bossBase_676, logic_uScript_BossBaseCreateBossEffect_name_676, out logic_uScript_BossBaseCreateBossEffect_effectBody_676);
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_676.Out == true )
			{
				Relay_In_677();
			}
		}
	}

	private void Relay_In_677()
	{
		{
			logic_uScript_BossBaseStateSetTrigger_bossBase_677 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateSetTrigger_name_677 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateSetTrigger_hostOnly_677 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_677.In(logic_uScript_BossBaseStateSetTrigger_bossBase_677, logic_uScript_BossBaseStateSetTrigger_name_677, logic_uScript_BossBaseStateSetTrigger_hostOnly_677);
		}
	}

	private void Relay_In_681()
	{
		{
			logic_uScript_BossBaseStateSetTrigger_bossBase_681 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateSetTrigger_name_681 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateSetTrigger_hostOnly_681 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_681.In(logic_uScript_BossBaseStateSetTrigger_bossBase_681, logic_uScript_BossBaseStateSetTrigger_name_681, logic_uScript_BossBaseStateSetTrigger_hostOnly_681);
		}
	}

	private void Relay_In_683()
	{
		{
			logic_uScript_BossBaseStateSetTrigger_bossBase_683 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateSetTrigger_name_683 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateSetTrigger_hostOnly_683 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_683.In(logic_uScript_BossBaseStateSetTrigger_bossBase_683, logic_uScript_BossBaseStateSetTrigger_name_683, logic_uScript_BossBaseStateSetTrigger_hostOnly_683);
		}
	}

	private void Relay_In_685()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_685 = local_p_chg_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_685.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_685);
			if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_685.Out == true )
			{
				Relay_In_1207();
			}
		}
	}

	private void Relay_In_686()
	{
		logic_uScript_DelayFixed_Duration_686 = local_atk_chg_loop_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_686 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_686 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_686.In(logic_uScript_DelayFixed_Duration_686, logic_uScript_DelayFixed_SingleFrame_686, logic_uScript_DelayFixed_StopSignal_686);
		logic_uScript_DelayFixed_DrivenDelay_686 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_686.Immediate;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_686.AfterDelay;
		bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_686.Stopped;
		if ( test_0 == true )
		{
			Relay_In_701();
		}
		
		if ( test_1 == true )
		{
			Relay_In_690();
		}
		
		if ( test_2 == true )
		{
			Relay_In_685();
		}
	}

	private void Relay_Stop_686()
	{
		logic_uScript_DelayFixed_Duration_686 = local_atk_chg_loop_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_686 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_686 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_686.Stop(logic_uScript_DelayFixed_Duration_686, logic_uScript_DelayFixed_SingleFrame_686, logic_uScript_DelayFixed_StopSignal_686);
		logic_uScript_DelayFixed_DrivenDelay_686 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_686.Immediate;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_686.AfterDelay;
		bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_686.Stopped;
		if ( test_0 == true )
		{
			Relay_In_701();
		}
		
		if ( test_1 == true )
		{
			Relay_In_690();
		}
		
		if ( test_2 == true )
		{
			Relay_In_685();
		}
	}

	private void Relay_DrivenDelay_686()
	{
		logic_uScript_DelayFixed_Duration_686 = local_atk_chg_loop_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_686 = logic_uScript_DelayFixed_uScript_DelayFixed_686.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_686 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_686.Immediate == true )
			{
				Relay_In_701();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_686.AfterDelay == true )
			{
				Relay_In_690();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_686.Stopped == true )
			{
				Relay_In_685();
			}
		}
	}

	private void Relay_In_690()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_690 = local_p_chg_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_690.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_690);
			if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_690.Out == true )
			{
				Relay_In_1204();
			}
		}
	}

	private void Relay_In_693()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_693 = local_BossBase_BossBase;
			// logic_uScript_BossBaseCreateBossEffect_name_693 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_693.In(logic_uScript_BossBaseCreateBossEffect_bossBase_693, logic_uScript_BossBaseCreateBossEffect_name_693, out logic_uScript_BossBaseCreateBossEffect_effectBody_693);
			local_herald1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_693;
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_693.Out == true )
			{
				Relay_In_1212();
			}
		}
	}

	private void Relay_In_695()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_695 = local_BossBase_BossBase;
			// logic_uScript_BossBaseCreateBossEffect_name_695 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_695.In(logic_uScript_BossBaseCreateBossEffect_bossBase_695, logic_uScript_BossBaseCreateBossEffect_name_695, out logic_uScript_BossBaseCreateBossEffect_effectBody_695);
			local_herald2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_695;
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_695.Out == true )
			{
				Relay_In_1213();
			}
		}
	}

	private void Relay_In_697()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_697 = local_BossBase_BossBase;
			// logic_uScript_BossBaseCreateBossEffect_name_697 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_697.In(logic_uScript_BossBaseCreateBossEffect_bossBase_697, logic_uScript_BossBaseCreateBossEffect_name_697, out logic_uScript_BossBaseCreateBossEffect_effectBody_697);
			local_herald3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_697;
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_697.Out == true )
			{
				Relay_In_1214();
			}
		}
	}

	private void Relay_In_699()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_699 = local_BossBase_BossBase;
			// logic_uScript_BossBaseCreateBossEffect_name_699 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_699.In(logic_uScript_BossBaseCreateBossEffect_bossBase_699, logic_uScript_BossBaseCreateBossEffect_name_699, out logic_uScript_BossBaseCreateBossEffect_effectBody_699);
			local_herald4_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_699;
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_699.Out == true )
			{
				Relay_In_1215();
			}
		}
	}

	private void Relay_In_700()
	{
		logic_uScript_DelayFixed_Duration_700 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_700 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_700 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_700.In(logic_uScript_DelayFixed_Duration_700, logic_uScript_DelayFixed_SingleFrame_700, logic_uScript_DelayFixed_StopSignal_700);
		logic_uScript_DelayFixed_DrivenDelay_700 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_700.AfterDelay == true )
		{
			Relay_In_693();
		}
	}

	private void Relay_Stop_700()
	{
		logic_uScript_DelayFixed_Duration_700 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_700 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_700 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_700.Stop(logic_uScript_DelayFixed_Duration_700, logic_uScript_DelayFixed_SingleFrame_700, logic_uScript_DelayFixed_StopSignal_700);
		logic_uScript_DelayFixed_DrivenDelay_700 = true;
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_700.AfterDelay == true )
		{
			Relay_In_693();
		}
	}

	private void Relay_DrivenDelay_700()
	{
		logic_uScript_DelayFixed_Duration_700 = local_typhoon_herald_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_700 = logic_uScript_DelayFixed_uScript_DelayFixed_700.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_700 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_700.AfterDelay == true )
			{
				Relay_In_693();
			}
		}
	}

	private void Relay_In_701()
	{
		logic_uScriptAct_MultiplyFloat_v2_A_701 = local_atk_chg_loop_System_Single;
		// logic_uScriptAct_MultiplyFloat_v2_B_701 did not receive a wired value so it must retain its value.
		logic_uScriptAct_MultiplyFloat_v2_uScriptAct_MultiplyFloat_v2_701.In(logic_uScriptAct_MultiplyFloat_v2_A_701, logic_uScriptAct_MultiplyFloat_v2_B_701, out logic_uScriptAct_MultiplyFloat_v2_FloatResult_701, out logic_uScriptAct_MultiplyFloat_v2_IntResult_701);
		local_typhoon_herald_System_Single = logic_uScriptAct_MultiplyFloat_v2_FloatResult_701;
		
		if ( logic_uScriptAct_MultiplyFloat_v2_uScriptAct_MultiplyFloat_v2_701.Out == true )
		{
			Relay_In_700();
		}
	}

	private void Relay_In_705()
	{
		logic_uScript_DelayFixed_Duration_705 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_705 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_705 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_705.In(logic_uScript_DelayFixed_Duration_705, logic_uScript_DelayFixed_SingleFrame_705, logic_uScript_DelayFixed_StopSignal_705);
		logic_uScript_DelayFixed_DrivenDelay_705 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_705.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_705.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1027();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1037();
		}
	}

	private void Relay_Stop_705()
	{
		logic_uScript_DelayFixed_Duration_705 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_705 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_705 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_705.Stop(logic_uScript_DelayFixed_Duration_705, logic_uScript_DelayFixed_SingleFrame_705, logic_uScript_DelayFixed_StopSignal_705);
		logic_uScript_DelayFixed_DrivenDelay_705 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_705.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_705.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1027();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1037();
		}
	}

	private void Relay_DrivenDelay_705()
	{
		logic_uScript_DelayFixed_Duration_705 = local_typhoon_herald_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_705 = logic_uScript_DelayFixed_uScript_DelayFixed_705.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_705 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_705.AfterDelay == true )
			{
				Relay_In_1027();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_705.Stopped == true )
			{
				Relay_In_1037();
			}
		}
	}

	private void Relay_In_706()
	{
		logic_uScript_DelayFixed_Duration_706 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_706 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_706 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_706.In(logic_uScript_DelayFixed_Duration_706, logic_uScript_DelayFixed_SingleFrame_706, logic_uScript_DelayFixed_StopSignal_706);
		logic_uScript_DelayFixed_DrivenDelay_706 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_706.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_706.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1029();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1042();
		}
	}

	private void Relay_Stop_706()
	{
		logic_uScript_DelayFixed_Duration_706 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_706 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_706 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_706.Stop(logic_uScript_DelayFixed_Duration_706, logic_uScript_DelayFixed_SingleFrame_706, logic_uScript_DelayFixed_StopSignal_706);
		logic_uScript_DelayFixed_DrivenDelay_706 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_706.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_706.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1029();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1042();
		}
	}

	private void Relay_DrivenDelay_706()
	{
		logic_uScript_DelayFixed_Duration_706 = local_typhoon_herald_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_706 = logic_uScript_DelayFixed_uScript_DelayFixed_706.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_706 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_706.AfterDelay == true )
			{
				Relay_In_1029();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_706.Stopped == true )
			{
				Relay_In_1042();
			}
		}
	}

	private void Relay_In_708()
	{
		logic_uScript_DelayFixed_Duration_708 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_708 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_708 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_708.In(logic_uScript_DelayFixed_Duration_708, logic_uScript_DelayFixed_SingleFrame_708, logic_uScript_DelayFixed_StopSignal_708);
		logic_uScript_DelayFixed_DrivenDelay_708 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_708.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_708.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1032();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1044();
		}
	}

	private void Relay_Stop_708()
	{
		logic_uScript_DelayFixed_Duration_708 = local_typhoon_herald_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_708 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_708 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_708.Stop(logic_uScript_DelayFixed_Duration_708, logic_uScript_DelayFixed_SingleFrame_708, logic_uScript_DelayFixed_StopSignal_708);
		logic_uScript_DelayFixed_DrivenDelay_708 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_708.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_708.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1032();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1044();
		}
	}

	private void Relay_DrivenDelay_708()
	{
		logic_uScript_DelayFixed_Duration_708 = local_typhoon_herald_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_708 = logic_uScript_DelayFixed_uScript_DelayFixed_708.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_708 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_708.AfterDelay == true )
			{
				Relay_In_1032();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_708.Stopped == true )
			{
				Relay_In_1044();
			}
		}
	}

	private void Relay_In_710()
	{
		// logic_uScriptAct_SetRandomInt_Min_710 did not receive a wired value so it must retain its value.
		// logic_uScriptAct_SetRandomInt_Max_710 did not receive a wired value so it must retain its value.
		logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_710.In(logic_uScriptAct_SetRandomInt_Min_710, logic_uScriptAct_SetRandomInt_Max_710, out logic_uScriptAct_SetRandomInt_TargetInt_710);
		local_711_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_710;
		if ( logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_710.Out == true )
		{
			Relay_In_712();
		}
	}

	private void Relay_In_712()
	{
		logic_uScriptCon_CompareInt_A_712 = local_711_System_Int32;
		// logic_uScriptCon_CompareInt_B_712 did not receive a wired value so it must retain its value.
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_712.In(logic_uScriptCon_CompareInt_A_712, logic_uScriptCon_CompareInt_B_712);
		bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_712.GreaterThan;
		bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_712.LessThanOrEqualTo;
		if ( test_0 == true )
		{
			Relay_In_686();
		}
		
		if ( test_1 == true )
		{
			Relay_In_715();
		}
	}

	private void Relay_In_713()
	{
		{
			logic_uScript_BossBaseStateSetTrigger_bossBase_713 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateSetTrigger_name_713 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateSetTrigger_hostOnly_713 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_713.In(logic_uScript_BossBaseStateSetTrigger_bossBase_713, logic_uScript_BossBaseStateSetTrigger_name_713, logic_uScript_BossBaseStateSetTrigger_hostOnly_713);
		}
	}

	private void Relay_In_715()
	{
		// logic_uScript_DelayFixed_Duration_715 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_SingleFrame_715 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_715 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_715.In(logic_uScript_DelayFixed_Duration_715, logic_uScript_DelayFixed_SingleFrame_715, logic_uScript_DelayFixed_StopSignal_715);
		logic_uScript_DelayFixed_DrivenDelay_715 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_715.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_715.Stopped;
		if ( test_0 == true )
		{
			Relay_In_716();
		}
		
		if ( test_1 == true )
		{
			Relay_In_719();
		}
	}

	private void Relay_Stop_715()
	{
		// logic_uScript_DelayFixed_Duration_715 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_SingleFrame_715 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_715 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_715.Stop(logic_uScript_DelayFixed_Duration_715, logic_uScript_DelayFixed_SingleFrame_715, logic_uScript_DelayFixed_StopSignal_715);
		logic_uScript_DelayFixed_DrivenDelay_715 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_715.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_715.Stopped;
		if ( test_0 == true )
		{
			Relay_In_716();
		}
		
		if ( test_1 == true )
		{
			Relay_In_719();
		}
	}

	private void Relay_DrivenDelay_715()
	{
		logic_uScript_DelayFixed_DrivenDelay_715 = logic_uScript_DelayFixed_uScript_DelayFixed_715.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_715 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_715.AfterDelay == true )
			{
				Relay_In_716();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_715.Stopped == true )
			{
				Relay_In_719();
			}
		}
	}

	private void Relay_In_716()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_716 = local_p_chg_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_716.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_716);
			if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_716.Out == true )
			{
				Relay_In_1209();
			}
		}
	}

	private void Relay_In_719()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_719 = local_p_chg_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_719.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_719);
			if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_719.Out == true )
			{
				Relay_In_1210();
			}
		}
	}

	private void Relay_In_720()
	{
		{
			logic_uScript_BossBaseStateTransition_bossBase_720 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateTransition_name_720 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateTransition_hostOnly_720 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_720.In(logic_uScript_BossBaseStateTransition_bossBase_720, logic_uScript_BossBaseStateTransition_name_720, logic_uScript_BossBaseStateTransition_hostOnly_720);
		}
	}

	private void Relay_In_721()
	{
		logic_uScriptCon_CompareString_A_721 = local_736_System_String;
		// logic_uScriptCon_CompareString_B_721 did not receive a wired value so it must retain its value.
		logic_uScriptCon_CompareString_uScriptCon_CompareString_721.In(logic_uScriptCon_CompareString_A_721, logic_uScriptCon_CompareString_B_721);
		bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_721.Same;
		bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_721.Different;
		if ( test_0 == true )
		{
			Relay_In_720();
		}
		
		if ( test_1 == true )
		{
			Relay_In_723();
		}
	}

	private void Relay_In_722()
	{
		{
			logic_uScript_BossBaseAddDamage_bossBase_722 = local_BossBase_BossBase;
			logic_uScript_BossBaseAddDamage_targetNodeName_722 = local_736_System_String;
			logic_uScript_BossBaseAddDamage_damage_722 = local_lucky_dmg_System_Int32;
			logic_uScript_BossBaseAddDamage_uScript_BossBaseAddDamage_722.In(logic_uScript_BossBaseAddDamage_bossBase_722, logic_uScript_BossBaseAddDamage_targetNodeName_722, logic_uScript_BossBaseAddDamage_damage_722);
			if ( logic_uScript_BossBaseAddDamage_uScript_BossBaseAddDamage_722.Out == true )
			{
				Relay_In_1244();
			}
		}
	}

	private void Relay_In_723()
	{
		{
			logic_uScript_BossBaseStateTransition_bossBase_723 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateTransition_name_723 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateTransition_hostOnly_723 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_723.In(logic_uScript_BossBaseStateTransition_bossBase_723, logic_uScript_BossBaseStateTransition_name_723, logic_uScript_BossBaseStateTransition_hostOnly_723);
		}
	}

	private void Relay_In_724()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_724 = local_BossBase_BossBase;
			// logic_uScript_BossBaseCreateBossEffect_name_724 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_724.In(logic_uScript_BossBaseCreateBossEffect_bossBase_724, logic_uScript_BossBaseCreateBossEffect_name_724, out logic_uScript_BossBaseCreateBossEffect_effectBody_724);
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_724.Out == true )
			{
				Relay_False_1233();
			}
		}
	}

	private void Relay_In_725()
	{
		{
			logic_uScript_BossBaseStateTransition_bossBase_725 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateTransition_name_725 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateTransition_hostOnly_725 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_725.In(logic_uScript_BossBaseStateTransition_bossBase_725, logic_uScript_BossBaseStateTransition_name_725, logic_uScript_BossBaseStateTransition_hostOnly_725);
		}
	}

	private void Relay_In_729()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_729 = local_eff_bo01_16_12_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_729.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_729);
			if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_729.Out == true )
			{
				Relay_In_1075();
			}
		}
	}

	private void Relay_In_730()
	{
		logic_uScriptCon_CompareString_A_730 = local_736_System_String;
		// logic_uScriptCon_CompareString_B_730 did not receive a wired value so it must retain its value.
		logic_uScriptCon_CompareString_uScriptCon_CompareString_730.In(logic_uScriptCon_CompareString_A_730, logic_uScriptCon_CompareString_B_730);
		bool test_0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_730.Same;
		bool test_1 = logic_uScriptCon_CompareString_uScriptCon_CompareString_730.Different;
		if ( test_0 == true )
		{
			Relay_In_725();
		}
		
		if ( test_1 == true )
		{
			Relay_In_721();
		}
	}

	private void Relay_In_732()
	{
		{
			logic_uScript_BossBaseStateTransition_bossBase_732 = local_BossBase_BossBase;
			// logic_uScript_BossBaseStateTransition_name_732 did not receive a wired value so it must retain its value.
			// logic_uScript_BossBaseStateTransition_hostOnly_732 did not receive a wired value so it must retain its value.
			logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_732.In(logic_uScript_BossBaseStateTransition_bossBase_732, logic_uScript_BossBaseStateTransition_name_732, logic_uScript_BossBaseStateTransition_hostOnly_732);
		}
	}

	private void Relay_In_737()
	{
		logic_uScript_DelayFixed_Duration_737 = local_special_atk_time_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_737 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_737 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_737.In(logic_uScript_DelayFixed_Duration_737, logic_uScript_DelayFixed_SingleFrame_737, logic_uScript_DelayFixed_StopSignal_737);
		logic_uScript_DelayFixed_DrivenDelay_737 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_737.Immediate;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_737.AfterDelay;
		bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_737.Stopped;
		if ( test_0 == true )
		{
			Relay_True_1232();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1079();
		}
		
		if ( test_2 == true )
		{
			Relay_In_747();
		}
	}

	private void Relay_Stop_737()
	{
		logic_uScript_DelayFixed_Duration_737 = local_special_atk_time_System_Single;
		// logic_uScript_DelayFixed_SingleFrame_737 did not receive a wired value so it must retain its value.
		// logic_uScript_DelayFixed_StopSignal_737 did not receive a wired value so it must retain its value.
		logic_uScript_DelayFixed_uScript_DelayFixed_737.Stop(logic_uScript_DelayFixed_Duration_737, logic_uScript_DelayFixed_SingleFrame_737, logic_uScript_DelayFixed_StopSignal_737);
		logic_uScript_DelayFixed_DrivenDelay_737 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_737.Immediate;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_737.AfterDelay;
		bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_737.Stopped;
		if ( test_0 == true )
		{
			Relay_True_1232();
		}
		
		if ( test_1 == true )
		{
			Relay_In_1079();
		}
		
		if ( test_2 == true )
		{
			Relay_In_747();
		}
	}

	private void Relay_DrivenDelay_737()
	{
		logic_uScript_DelayFixed_Duration_737 = local_special_atk_time_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_737 = logic_uScript_DelayFixed_uScript_DelayFixed_737.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_737 == true )
		{
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_737.Immediate == true )
			{
				Relay_True_1232();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_737.AfterDelay == true )
			{
				Relay_In_1079();
			}
			
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_737.Stopped == true )
			{
				Relay_In_747();
			}
		}
	}

	private void Relay_In_738()
	{
		{
			logic_uScript_BossBaseGetPosture_bossBase_738 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_738.In(logic_uScript_BossBaseGetPosture_bossBase_738, out logic_uScript_BossBaseGetPosture_position_738, out logic_uScript_BossBaseGetPosture_rotation_738, out logic_uScript_BossBaseGetPosture_forword_738);
			local_734_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_738;
			if ( logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_738.Out == true )
			{
				Relay_In_744();
			}
		}
	}

	private void Relay_In_742()
	{
		{
			logic_uScript_BossBaseGetCurrentWeak_bossBase_742 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_742.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_742, out logic_uScript_BossBaseGetCurrentWeak_targetName_742);
			local_736_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_742;
			if ( logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_742.Out == true )
			{
				Relay_In_1245();
			}
		}
	}

	private void Relay_In_744()
	{
		{
			logic_uScript_SetVortexEffect_bossBase_744 = local_BossBase_BossBase;
			logic_uScript_SetVortexEffect_modelEffect_744 = local_bos1_016_ef02_BossEffectBody;
			logic_uScript_SetVortexEffect_effect_744 = local_eff_bo01_16_12_BossEffectBody;
			logic_uScript_SetVortexEffect_center_744 = local_734_UnityEngine_Vector3;
			// logic_uScript_SetVortexEffect_startAngle_744 did not receive a wired value so it must retain its value.
			// logic_uScript_SetVortexEffect_startRadius_744 did not receive a wired value so it must retain its value.
			// logic_uScript_SetVortexEffect_velocityAngle_744 did not receive a wired value so it must retain its value.
			// logic_uScript_SetVortexEffect_velocityRadius_744 did not receive a wired value so it must retain its value.
			logic_uScript_SetVortexEffect_duration_744 = local_special_atk_time_System_Single;
			logic_uScript_SetVortexEffect_uScript_SetVortexEffect_744.In(logic_uScript_SetVortexEffect_bossBase_744, logic_uScript_SetVortexEffect_modelEffect_744, logic_uScript_SetVortexEffect_effect_744, logic_uScript_SetVortexEffect_center_744, logic_uScript_SetVortexEffect_startAngle_744, logic_uScript_SetVortexEffect_startRadius_744, logic_uScript_SetVortexEffect_velocityAngle_744, logic_uScript_SetVortexEffect_velocityRadius_744, logic_uScript_SetVortexEffect_duration_744);
			if ( logic_uScript_SetVortexEffect_uScript_SetVortexEffect_744.Out == true )
			{
				Relay_In_1074();
			}
		}
	}

	private void Relay_In_745()
	{
		// logic_uScriptCon_CompareInt_A_745 did not receive a wired value so it must retain its value.
		logic_uScriptCon_CompareInt_B_745 = local_hit_count_System_Int32;
		logic_uScriptCon_CompareInt_uScriptCon_CompareInt_745.In(logic_uScriptCon_CompareInt_A_745, logic_uScriptCon_CompareInt_B_745);
		bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_745.EqualTo;
		bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_745.NotEqualTo;
		if ( test_0 == true )
		{
			Relay_In_852();
		}
		
		if ( test_1 == true )
		{
			Relay_In_851();
		}
	}
}
