using System;
using UnityEngine;

public partial class boss_020_logic : uScriptLogic
{


	private void Relay_In_499()
	{
		{
			// Connections
			logic_uScriptAct_Log_uScriptAct_Log_499.In(logic_uScriptAct_Log_Prefix_499, logic_uScriptAct_Log_Target_499, logic_uScriptAct_Log_Postfix_499);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Action Log [uScriptAct_Log]
		{
			bool test = logic_uScriptAct_Log_uScriptAct_Log_499.Out;
			if (test == true)
			{
				Relay_In_505();
			}
		}
	}

	private void Relay_In_500()
	{
		{
			// Connections
			logic_uScript_BossBaseFindTargetPie_bossBase_500 = local_BossBase_BossBase;
			logic_uScript_BossBaseFindTargetPie_origin_500 = local_496_System_Single;
			logic_uScript_BossBaseFindTargetPie_point_500 = (Vector3)local_NewTargetPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.FindTargetPie [uScript_BossBaseFindTargetPie]
		{
			// The boss's rotation from Relay_In_503 is the origin of the search. The point is
			// passed by ref, so the block can read the previous target and write a new one into
			// it.
			logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_500.In(logic_uScript_BossBaseFindTargetPie_bossBase_500, logic_uScript_BossBaseFindTargetPie_origin_500, logic_uScript_BossBaseFindTargetPie_degree_500, logic_uScript_BossBaseFindTargetPie_limit_500, logic_uScript_BossBaseFindTargetPie_related_500, logic_uScript_BossBaseFindTargetPie_doubleSide_500, logic_uScript_BossBaseFindTargetPie_hostOnly_500, ref logic_uScript_BossBaseFindTargetPie_point_500);
			// Copied back before the branch so that both the Found and NotFound paths see the
			// value the block left in the point.
			local_NewTargetPos_UnityEngine_Vector3 = logic_uScript_BossBaseFindTargetPie_point_500;
			bool test0 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_500.Found;
			bool test1 = logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_500.NotFound;
			// Found and NotFound are tested separately rather than as if/else. If the block ever
			// set both, both relays would run, Found first.
			if (test0 == true)
			{
				Relay_In_501();
			}
			if (test1 == true)
			{
				Relay_In_497();
			}
		}
	}

	/// <summary>
	/// Runs only when a target was found. TargetPos is updated only here, so on NotFound it keeps
	/// its earlier value.
	/// </summary>
	private void Relay_In_501()
	{
		{
			// Connections
			logic_uScriptAct_SetVector3_Value_501 = (Vector3)local_NewTargetPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Vector3 [uScriptAct_SetVector3]
		{
			logic_uScriptAct_SetVector3_uScriptAct_SetVector3_501.In(logic_uScriptAct_SetVector3_Value_501, out logic_uScriptAct_SetVector3_TargetVector3_501);
			// Vector3 is a struct, so TargetPos gets its own copy. Later searches that change
			// NewTargetPos leave it alone.
			local_TargetPos_UnityEngine_Vector3 = logic_uScriptAct_SetVector3_TargetVector3_501;
			bool test = logic_uScriptAct_SetVector3_uScriptAct_SetVector3_501.Out;
			if (test == true)
			{
				Relay_In_499();
			}
		}
	}

	/// <summary>
	/// Fetches the boss posture only to use its rotation as the search origin. The position and
	/// forward outputs are not used in this method.
	/// </summary>
	private void Relay_In_503()
	{
		{
			// Connections
			logic_uScript_BossBaseGetPosture_bossBase_503 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.GetPosture [uScript_BossBaseGetPosture]
		{
			logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_503.In(logic_uScript_BossBaseGetPosture_bossBase_503, out logic_uScript_BossBaseGetPosture_position_503, out logic_uScript_BossBaseGetPosture_rotation_503, out logic_uScript_BossBaseGetPosture_forword_503);
			// The rotation is kept in local_496 because Relay_In_500 reads that local, so this
			// must run before the search.
			local_496_System_Single = logic_uScript_BossBaseGetPosture_rotation_503;
			bool test = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_503.Out;
			if (test == true)
			{
				Relay_In_500();
			}
		}
	}

	/// <summary>
	/// Creates the breath charge effect and keeps its body in local_BreathChargeEffect so it can be
	/// referred to later. The chain carries on to Relay_In_418 only if the block reports Out.
	/// </summary>
	private void Relay_In_505()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateBossEffect_bossBase_505 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateBossEffect [uScript_BossBaseCreateBossEffect]
		{
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505.In(logic_uScript_BossBaseCreateBossEffect_bossBase_505, logic_uScript_BossBaseCreateBossEffect_name_505, out logic_uScript_BossBaseCreateBossEffect_effectBody_505);
			local_BreathChargeEffect_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_505;
			bool test = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505.Out;
			if (test == true)
			{
				Relay_In_418();
			}
		}
	}

	/// <summary>
	/// Fan-out point. After the log, seven branches run one after another in the listed order, each
	/// to completion before the next starts.
	/// </summary>
	private void Relay_In_506()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Action Log [uScriptAct_Log]
		{
			logic_uScriptAct_Log_uScriptAct_Log_506.In(logic_uScriptAct_Log_Prefix_506, logic_uScriptAct_Log_Target_506, logic_uScriptAct_Log_Postfix_506);
			bool test = logic_uScriptAct_Log_uScriptAct_Log_506.Out;
			if (test == true)
			{
				Relay_In_405();
				Relay_In_459();
				Relay_In_395();
				Relay_In_406();
				Relay_In_408();
				// Starts the chain that destroys the four vortex effects and then their four model
				// effects.
				Relay_In_578();
				// Ice pillars are removed last, after every earlier branch has returned.
				Relay_In_611();
			}
		}
	}

	/// <summary>
	/// Sets the rotation speed for one movement variant. Relay_In_509 writes the same local, and
	/// both continue to Relay_In_439, so whichever ran last decides the speed.
	/// </summary>
	private void Relay_In_508()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_508.In(logic_uScriptAct_SetFloat_Value_508, out logic_uScriptAct_SetFloat_Target_508);
			local_BossRotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_508;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_508.Out;
			if (test == true)
			{
				Relay_In_439();
			}
		}
	}

	private void Relay_In_509()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_509.In(logic_uScriptAct_SetFloat_Value_509, out logic_uScriptAct_SetFloat_Target_509);
			local_BossRotSpeed_System_Single = logic_uScriptAct_SetFloat_Target_509;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_509.Out;
			if (test == true)
			{
				Relay_In_439();
			}
		}
	}

	/// <summary>
	/// The signal is sent with no output check, and nothing follows it in this method.
	/// </summary>
	private void Relay_SendSignal_511()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_511.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_511, logic_uScriptAct_SendSignal_signalName_511);
	}

	/// <summary>
	/// The move distance must be set before Relay_In_490 runs, because this is the only step here
	/// that writes it.
	/// </summary>
	private void Relay_In_513()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_513.In(logic_uScriptAct_SetFloat_Value_513, out logic_uScriptAct_SetFloat_Target_513);
			local_BossMoveDistance_System_Single = logic_uScriptAct_SetFloat_Target_513;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_513.Out;
			if (test == true)
			{
				Relay_In_490();
			}
		}
	}

	/// <summary>
	/// Makes sure the log target array has at least one slot. An empty array is grown to length 1.
	/// Slot 0 is then overwritten on every call, so earlier values are not kept.
	/// </summary>
	private void Relay_In_514()
	{
		{
			// Connections
			{
				int i = 0;
				if (logic_uScriptAct_Log_Target_514.Length <= i)
				{
					Array.Resize<object>(ref logic_uScriptAct_Log_Target_514, i + 1);
				}
				// The bool is boxed into the object array. Each call logs a snapshot of
				// IsMovetoFront taken at that moment.
				logic_uScriptAct_Log_Target_514[i++] = (System.Boolean)local_IsMovetoFront_System_Boolean;
			}
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Action Log [uScriptAct_Log]
		{
			logic_uScriptAct_Log_uScriptAct_Log_514.In(logic_uScriptAct_Log_Prefix_514, logic_uScriptAct_Log_Target_514, logic_uScriptAct_Log_Postfix_514);
			bool test = logic_uScriptAct_Log_uScriptAct_Log_514.Out;
			if (test == true)
			{
				Relay_In_366();
			}
		}
	}

	/// <summary>
	/// First step of one variant: move time, then rotation speed through Relay_In_508. Relay_In_517
	/// does the same through Relay_In_509.
	/// </summary>
	private void Relay_In_516()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_516.In(logic_uScriptAct_SetFloat_Value_516, out logic_uScriptAct_SetFloat_Target_516);
			local_BossMoveTime_System_Single = logic_uScriptAct_SetFloat_Target_516;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_516.Out;
			if (test == true)
			{
				Relay_In_508();
			}
		}
	}

	private void Relay_In_517()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_517.In(logic_uScriptAct_SetFloat_Value_517, out logic_uScriptAct_SetFloat_Target_517);
			local_BossMoveTime_System_Single = logic_uScriptAct_SetFloat_Target_517;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_517.Out;
			if (test == true)
			{
				Relay_In_509();
			}
		}
	}

	/// <summary>
	/// Same one-slot pattern as Relay_In_514. It logs IsNeedMove, then chains into the
	/// IsMovetoFront log.
	/// </summary>
	private void Relay_In_520()
	{
		{
			// Connections
			{
				int i = 0;
				if (logic_uScriptAct_Log_Target_520.Length <= i)
				{
					Array.Resize<object>(ref logic_uScriptAct_Log_Target_520, i + 1);
				}
				logic_uScriptAct_Log_Target_520[i++] = (System.Boolean)local_IsNeedMove_System_Boolean;
			}
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Action Log [uScriptAct_Log]
		{
			logic_uScriptAct_Log_uScriptAct_Log_520.In(logic_uScriptAct_Log_Prefix_520, logic_uScriptAct_Log_Target_520, logic_uScriptAct_Log_Postfix_520);
			bool test = logic_uScriptAct_Log_uScriptAct_Log_520.Out;
			if (test == true)
			{
				Relay_In_514();
			}
		}
	}

	/// <summary>
	/// Success of the pre-attack check leads to Relay_In_94.
	/// </summary>
	private void Relay_Success_522()
	{

		Relay_In_94();
	}


	/// <summary>
	/// Failure of the pre-attack check leads to Relay_In_98.
	/// </summary>
	private void Relay_Failed_522()
	{

		Relay_In_98();
	}


	/// <summary>
	/// Passes the current and previous attack IDs to the check. Its result is not read here; it
	/// arrives through Relay_Success_522 or Relay_Failed_522.
	/// </summary>
	private void Relay_In_522()
	{
		{
			// Connections
			logic_boss_020_CheckBeforeAttack_AtkID_522 = (int)local_atkID_System_Int32;
			logic_boss_020_CheckBeforeAttack_AtkID_Before_522 = (int)local_atkID_Before_System_Int32;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// boss_020_CheckBeforeAttack(Cs) [boss_020_CheckBeforeAttack]
		{
			logic_boss_020_CheckBeforeAttack_boss_020_CheckBeforeAttack_522.In(logic_boss_020_CheckBeforeAttack_AtkID_522, logic_boss_020_CheckBeforeAttack_AtkID_Before_522);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	/// <summary>
	/// Fixes the move goal to the current target. Because Vector3 is copied, a later target search
	/// does not move a goal that is already set.
	/// </summary>
	private void Relay_In_524()
	{
		{
			// Connections
			logic_uScriptAct_SetVector3_Value_524 = (Vector3)local_TargetPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Vector3 [uScriptAct_SetVector3]
		{
			logic_uScriptAct_SetVector3_uScriptAct_SetVector3_524.In(logic_uScriptAct_SetVector3_Value_524, out logic_uScriptAct_SetVector3_TargetVector3_524);
			local_MoveGoal_UnityEngine_Vector3 = logic_uScriptAct_SetVector3_TargetVector3_524;
			bool test = logic_uScriptAct_SetVector3_uScriptAct_SetVector3_524.Out;
			if (test == true)
			{
				Relay_In_454();
			}
		}
	}

	/// <summary>
	/// Branches on IsNeedMove: true leads to Relay_In_443 and false to Relay_In_441.
	/// </summary>
	private void Relay_In_526()
	{
		{
			// Connections
			logic_uScriptCon_CompareBool_Bool_526 = (bool)local_IsNeedMove_System_Boolean;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Compare Bool [uScriptCon_CompareBool]
		{
			logic_uScriptCon_CompareBool_uScriptCon_CompareBool_526.In(logic_uScriptCon_CompareBool_Bool_526);
			bool test0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_526.True;
			bool test1 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_526.False;
			if (test0 == true)
			{
				Relay_In_443();
			}
			if (test1 == true)
			{
				Relay_In_441();
			}
		}
	}

	/// <summary>
	/// Spins vortex 1 around StartPos. The model effect and the effect must both be created before
	/// this runs: Relay_In_587 creates the model, then Relay_In_529 creates the effect and calls
	/// this method.
	/// </summary>
	private void Relay_In_528()
	{
		{
			// Connections
			logic_uScript_SetVortexEffect_bossBase_528 = local_BossBase_BossBase;
			logic_uScript_SetVortexEffect_modelEffect_528 = local_WhirlingTideModel_1_BossEffectBody;
			logic_uScript_SetVortexEffect_effect_528 = local_WhirlingTide_1_BossEffectBody;
			logic_uScript_SetVortexEffect_center_528 = (Vector3)local_StartPos_UnityEngine_Vector3;
			logic_uScript_SetVortexEffect_velocityAngle_528 = (float)local_WhirlingTide_VelocityAngle_System_Single;
			logic_uScript_SetVortexEffect_velocityRadius_528 = (float)local_WhirlingTide_VelocityRadius_System_Single;
			// The angle velocity, radius velocity and duration are read from locals set by
			// Relay_In_538, Relay_In_536 and Relay_In_543. If those have not run, the values from
			// their last assignment are used.
			logic_uScript_SetVortexEffect_duration_528 = (float)local_WhirlingTide_Duration_System_Single;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.SetVortexEffect [uScript_SetVortexEffect]
		{
			// The start angle and start radius are not wired in this method, so this vortex uses
			// whatever those fields already hold.
			logic_uScript_SetVortexEffect_uScript_SetVortexEffect_528.In(logic_uScript_SetVortexEffect_bossBase_528, logic_uScript_SetVortexEffect_modelEffect_528, logic_uScript_SetVortexEffect_effect_528, logic_uScript_SetVortexEffect_center_528, logic_uScript_SetVortexEffect_startAngle_528, logic_uScript_SetVortexEffect_startRadius_528, logic_uScript_SetVortexEffect_velocityAngle_528, logic_uScript_SetVortexEffect_velocityRadius_528, logic_uScript_SetVortexEffect_duration_528);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	/// <summary>
	/// The effect is placed at StartPos. SetVortexEffect uses StartPos as the centre too, so the
	/// vortex starts at its own centre.
	/// </summary>
	private void Relay_In_529()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateEffect_bossBase_529 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_529 = (Vector3)local_StartPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateEffect [uScript_BossBaseCreateEffect]
		{
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_529.In(logic_uScript_BossBaseCreateEffect_bossBase_529, logic_uScript_BossBaseCreateEffect_name_529, logic_uScript_BossBaseCreateEffect_position_529, out logic_uScript_BossBaseCreateEffect_effectBody_529);
			local_WhirlingTide_1_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_529;
			bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_529.Out;
			if (test == true)
			{
				Relay_In_528();
			}
		}
	}

	/// <summary>
	/// The radius velocity is set before the duration (Relay_In_543), and the duration before
	/// Relay_In_183.
	/// </summary>
	private void Relay_In_536()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_536.In(logic_uScriptAct_SetFloat_Value_536, out logic_uScriptAct_SetFloat_Target_536);
			local_WhirlingTide_VelocityRadius_System_Single = logic_uScriptAct_SetFloat_Target_536;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_536.Out;
			if (test == true)
			{
				Relay_In_543();
			}
		}
	}

	/// <summary>
	/// Sets the angle velocity shared by vortices 1 to 4. Vortex 8 uses VelocityAngle2 instead.
	/// </summary>
	private void Relay_In_538()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_538.In(logic_uScriptAct_SetFloat_Value_538, out logic_uScriptAct_SetFloat_Target_538);
			local_WhirlingTide_VelocityAngle_System_Single = logic_uScriptAct_SetFloat_Target_538;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_538.Out;
			if (test == true)
			{
				Relay_In_672();
			}
		}
	}

	private void Relay_In_543()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Set Float [uScriptAct_SetFloat]
		{
			logic_uScriptAct_SetFloat_uScriptAct_SetFloat_543.In(logic_uScriptAct_SetFloat_Value_543, out logic_uScriptAct_SetFloat_Target_543);
			local_WhirlingTide_Duration_System_Single = logic_uScriptAct_SetFloat_Target_543;
			bool test = logic_uScriptAct_SetFloat_uScriptAct_SetFloat_543.Out;
			if (test == true)
			{
				Relay_In_183();
			}
		}
	}

	/// <summary>
	/// Vortex 2. Same wiring as vortex 1, but with the model and effect bodies of slot 2.
	/// </summary>
	private void Relay_In_548()
	{
		{
			// Connections
			logic_uScript_SetVortexEffect_bossBase_548 = local_BossBase_BossBase;
			logic_uScript_SetVortexEffect_modelEffect_548 = local_WhirlingTideModel_2_BossEffectBody;
			logic_uScript_SetVortexEffect_effect_548 = local_WhirlingTide_2_BossEffectBody;
			logic_uScript_SetVortexEffect_center_548 = (Vector3)local_StartPos_UnityEngine_Vector3;
			logic_uScript_SetVortexEffect_velocityAngle_548 = (float)local_WhirlingTide_VelocityAngle_System_Single;
			logic_uScript_SetVortexEffect_velocityRadius_548 = (float)local_WhirlingTide_VelocityRadius_System_Single;
			logic_uScript_SetVortexEffect_duration_548 = (float)local_WhirlingTide_Duration_System_Single;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.SetVortexEffect [uScript_SetVortexEffect]
		{
			logic_uScript_SetVortexEffect_uScript_SetVortexEffect_548.In(logic_uScript_SetVortexEffect_bossBase_548, logic_uScript_SetVortexEffect_modelEffect_548, logic_uScript_SetVortexEffect_effect_548, logic_uScript_SetVortexEffect_center_548, logic_uScript_SetVortexEffect_startAngle_548, logic_uScript_SetVortexEffect_startRadius_548, logic_uScript_SetVortexEffect_velocityAngle_548, logic_uScript_SetVortexEffect_velocityRadius_548, logic_uScript_SetVortexEffect_duration_548);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	/// <summary>
	/// Creates the effect for vortex 2 after its model (Relay_In_591), then sets its spin.
	/// </summary>
	private void Relay_In_554()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateEffect_bossBase_554 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_554 = (Vector3)local_StartPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateEffect [uScript_BossBaseCreateEffect]
		{
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_554.In(logic_uScript_BossBaseCreateEffect_bossBase_554, logic_uScript_BossBaseCreateEffect_name_554, logic_uScript_BossBaseCreateEffect_position_554, out logic_uScript_BossBaseCreateEffect_effectBody_554);
			local_WhirlingTide_2_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_554;
			bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_554.Out;
			if (test == true)
			{
				Relay_In_548();
			}
		}
	}

	/// <summary>
	/// Vortex 4. Same wiring as vortex 1, but with the slot 4 bodies.
	/// </summary>
	private void Relay_In_561()
	{
		{
			// Connections
			logic_uScript_SetVortexEffect_bossBase_561 = local_BossBase_BossBase;
			logic_uScript_SetVortexEffect_modelEffect_561 = local_WhirlingTideModel_4_BossEffectBody;
			logic_uScript_SetVortexEffect_effect_561 = local_WhirlingTide_4_BossEffectBody;
			logic_uScript_SetVortexEffect_center_561 = (Vector3)local_StartPos_UnityEngine_Vector3;
			logic_uScript_SetVortexEffect_velocityAngle_561 = (float)local_WhirlingTide_VelocityAngle_System_Single;
			logic_uScript_SetVortexEffect_velocityRadius_561 = (float)local_WhirlingTide_VelocityRadius_System_Single;
			logic_uScript_SetVortexEffect_duration_561 = (float)local_WhirlingTide_Duration_System_Single;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.SetVortexEffect [uScript_SetVortexEffect]
		{
			logic_uScript_SetVortexEffect_uScript_SetVortexEffect_561.In(logic_uScript_SetVortexEffect_bossBase_561, logic_uScript_SetVortexEffect_modelEffect_561, logic_uScript_SetVortexEffect_effect_561, logic_uScript_SetVortexEffect_center_561, logic_uScript_SetVortexEffect_startAngle_561, logic_uScript_SetVortexEffect_startRadius_561, logic_uScript_SetVortexEffect_velocityAngle_561, logic_uScript_SetVortexEffect_velocityRadius_561, logic_uScript_SetVortexEffect_duration_561);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	private void Relay_In_564()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateEffect_bossBase_564 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_564 = (Vector3)local_StartPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateEffect [uScript_BossBaseCreateEffect]
		{
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_564.In(logic_uScript_BossBaseCreateEffect_bossBase_564, logic_uScript_BossBaseCreateEffect_name_564, logic_uScript_BossBaseCreateEffect_position_564, out logic_uScript_BossBaseCreateEffect_effectBody_564);
			local_WhirlingTide_4_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_564;
			bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_564.Out;
			if (test == true)
			{
				Relay_In_561();
			}
		}
	}

	/// <summary>
	/// Destroy chain: effects 1 to 4, then models 1 to 4. Each step goes on only if the previous
	/// block reports Out, so a step without Out leaves every later body in place.
	/// </summary>
	private void Relay_In_566()
	{
		{
			// Connections
			logic_uScript_SetVortexEffect_bossBase_566 = local_BossBase_BossBase;
			logic_uScript_SetVortexEffect_modelEffect_566 = local_WhirlingTideModel_3_BossEffectBody;
			logic_uScript_SetVortexEffect_effect_566 = local_WhirlingTide_3_BossEffectBody;
			logic_uScript_SetVortexEffect_center_566 = (Vector3)local_StartPos_UnityEngine_Vector3;
			logic_uScript_SetVortexEffect_velocityAngle_566 = (float)local_WhirlingTide_VelocityAngle_System_Single;
			logic_uScript_SetVortexEffect_velocityRadius_566 = (float)local_WhirlingTide_VelocityRadius_System_Single;
			logic_uScript_SetVortexEffect_duration_566 = (float)local_WhirlingTide_Duration_System_Single;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.SetVortexEffect [uScript_SetVortexEffect]
		{
			logic_uScript_SetVortexEffect_uScript_SetVortexEffect_566.In(logic_uScript_SetVortexEffect_bossBase_566, logic_uScript_SetVortexEffect_modelEffect_566, logic_uScript_SetVortexEffect_effect_566, logic_uScript_SetVortexEffect_center_566, logic_uScript_SetVortexEffect_startAngle_566, logic_uScript_SetVortexEffect_startRadius_566, logic_uScript_SetVortexEffect_velocityAngle_566, logic_uScript_SetVortexEffect_velocityRadius_566, logic_uScript_SetVortexEffect_duration_566);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	private void Relay_In_573()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateEffect_bossBase_573 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_573 = (Vector3)local_StartPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateEffect [uScript_BossBaseCreateEffect]
		{
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_573.In(logic_uScript_BossBaseCreateEffect_bossBase_573, logic_uScript_BossBaseCreateEffect_name_573, logic_uScript_BossBaseCreateEffect_position_573, out logic_uScript_BossBaseCreateEffect_effectBody_573);
			local_WhirlingTide_3_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_573;
			bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_573.Out;
			if (test == true)
			{
				Relay_In_566();
			}
		}
	}

	private void Relay_In_578()
	{
		{
			// Connections
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Action Log [uScriptAct_Log]
		{
			logic_uScriptAct_Log_uScriptAct_Log_578.In(logic_uScriptAct_Log_Prefix_578, logic_uScriptAct_Log_Target_578, logic_uScriptAct_Log_Postfix_578);
			bool test = logic_uScriptAct_Log_uScriptAct_Log_578.Out;
			if (test == true)
			{
				Relay_In_579();
				Relay_In_693();
			}
		}
	}

	private void Relay_In_579()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_579 = local_WhirlingTide_1_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_579.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_579);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_579.Out;
			if (test == true)
			{
				Relay_In_582();
			}
		}
	}

	private void Relay_In_582()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_582 = local_WhirlingTide_2_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_582.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_582);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_582.Out;
			if (test == true)
			{
				Relay_In_584();
			}
		}
	}

	private void Relay_In_584()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_584 = local_WhirlingTide_3_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_584.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_584);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_584.Out;
			if (test == true)
			{
				Relay_In_586();
			}
		}
	}

	private void Relay_In_586()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_586 = local_WhirlingTide_4_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_586.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_586);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_586.Out;
			if (test == true)
			{
				Relay_In_604();
			}
		}
	}

	/// <summary>
	/// Creates model 1 first, because its body is passed to SetVortexEffect together with the
	/// effect created next.
	/// </summary>
	private void Relay_In_587()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateModelEffect_bossBase_587 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateModelEffect [uScript_BossBaseCreateModelEffect]
		{
			logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_587.In(logic_uScript_BossBaseCreateModelEffect_bossBase_587, logic_uScript_BossBaseCreateModelEffect_name_587, logic_uScript_BossBaseCreateModelEffect_position_587, out logic_uScript_BossBaseCreateModelEffect_effectBody_587);
			// Stored so that both the vortex setup and Relay_In_604 can reach this body.
			local_WhirlingTideModel_1_BossEffectBody = logic_uScript_BossBaseCreateModelEffect_effectBody_587;
			bool test = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_587.Out;
			if (test == true)
			{
				Relay_In_529();
			}
		}
	}

	private void Relay_In_591()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateModelEffect_bossBase_591 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateModelEffect [uScript_BossBaseCreateModelEffect]
		{
			logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_591.In(logic_uScript_BossBaseCreateModelEffect_bossBase_591, logic_uScript_BossBaseCreateModelEffect_name_591, logic_uScript_BossBaseCreateModelEffect_position_591, out logic_uScript_BossBaseCreateModelEffect_effectBody_591);
			local_WhirlingTideModel_2_BossEffectBody = logic_uScript_BossBaseCreateModelEffect_effectBody_591;
			bool test = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_591.Out;
			if (test == true)
			{
				Relay_In_554();
			}
		}
	}

	private void Relay_In_594()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateModelEffect_bossBase_594 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateModelEffect [uScript_BossBaseCreateModelEffect]
		{
			logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_594.In(logic_uScript_BossBaseCreateModelEffect_bossBase_594, logic_uScript_BossBaseCreateModelEffect_name_594, logic_uScript_BossBaseCreateModelEffect_position_594, out logic_uScript_BossBaseCreateModelEffect_effectBody_594);
			local_WhirlingTideModel_3_BossEffectBody = logic_uScript_BossBaseCreateModelEffect_effectBody_594;
			bool test = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_594.Out;
			if (test == true)
			{
				Relay_In_573();
			}
		}
	}

	private void Relay_In_597()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateModelEffect_bossBase_597 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateModelEffect [uScript_BossBaseCreateModelEffect]
		{
			logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_597.In(logic_uScript_BossBaseCreateModelEffect_bossBase_597, logic_uScript_BossBaseCreateModelEffect_name_597, logic_uScript_BossBaseCreateModelEffect_position_597, out logic_uScript_BossBaseCreateModelEffect_effectBody_597);
			local_WhirlingTideModel_4_BossEffectBody = logic_uScript_BossBaseCreateModelEffect_effectBody_597;
			bool test = logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_597.Out;
			if (test == true)
			{
				Relay_In_564();
			}
		}
	}

	private void Relay_In_604()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_604 = local_WhirlingTideModel_1_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_604.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_604);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_604.Out;
			if (test == true)
			{
				Relay_In_605();
			}
		}
	}

	private void Relay_In_605()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_605 = local_WhirlingTideModel_2_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_605.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_605);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_605.Out;
			if (test == true)
			{
				Relay_In_607();
			}
		}
	}

	private void Relay_In_607()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_607 = local_WhirlingTideModel_3_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_607.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_607);
			bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_607.Out;
			if (test == true)
			{
				Relay_In_609();
			}
		}
	}

	private void Relay_In_609()
	{
		{
			// Connections
			logic_uScript_BossBaseDestroyBossEffect_effectBody_609 = local_WhirlingTideModel_4_BossEffectBody;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.DestroyBossEffect [uScript_BossBaseDestroyBossEffect]
		{
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_609.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_609);
		}
	}

	/// <summary>
	/// Removes all ice pillars in one call. No output is checked, so nothing follows it.
	/// </summary>
	private void Relay_In_611()
	{
		{
			// Connections
			logic_uScript_BossBase020DestroyAllIcePillar_bossBase_611 = local_BossBase_BossBase;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase020.DestroyAllIcePillar [uScript_BossBase020DestroyAllIcePillar]
		{
			logic_uScript_BossBase020DestroyAllIcePillar_uScript_BossBase020DestroyAllIcePillar_611.In(logic_uScript_BossBase020DestroyAllIcePillar_bossBase_611);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	/// <summary>
	/// Only the True output is wired. When IsBarrier is false, nothing happens here.
	/// </summary>
	private void Relay_In_612()
	{
		{
			// Connections
			logic_uScriptCon_CompareBool_Bool_612 = (bool)local_IsBarrier_System_Boolean;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// Compare Bool [uScriptCon_CompareBool]
		{
			logic_uScriptCon_CompareBool_uScriptCon_CompareBool_612.In(logic_uScriptCon_CompareBool_Bool_612);
			bool test0 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_612.True;
			if (test0 == true)
			{
				Relay_In_670();
			}
		}
	}

	/// <summary>
	/// Vortex 8. It shares radius velocity, duration and centre with vortices 1 to 4, but spins
	/// with VelocityAngle2.
	/// </summary>
	private void Relay_In_616()
	{
		{
			// Connections
			logic_uScript_SetVortexEffect_bossBase_616 = local_BossBase_BossBase;
			logic_uScript_SetVortexEffect_modelEffect_616 = local_WhirlingTideModel_8_BossEffectBody;
			logic_uScript_SetVortexEffect_effect_616 = local_WhirlingTide_8_BossEffectBody;
			logic_uScript_SetVortexEffect_center_616 = (Vector3)local_StartPos_UnityEngine_Vector3;
			logic_uScript_SetVortexEffect_velocityAngle_616 = (float)local_WhirlingTide_VelocityAngle2_System_Single;
			logic_uScript_SetVortexEffect_velocityRadius_616 = (float)local_WhirlingTide_VelocityRadius_System_Single;
			logic_uScript_SetVortexEffect_duration_616 = (float)local_WhirlingTide_Duration_System_Single;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.SetVortexEffect [uScript_SetVortexEffect]
		{
			logic_uScript_SetVortexEffect_uScript_SetVortexEffect_616.In(logic_uScript_SetVortexEffect_bossBase_616, logic_uScript_SetVortexEffect_modelEffect_616, logic_uScript_SetVortexEffect_effect_616, logic_uScript_SetVortexEffect_center_616, logic_uScript_SetVortexEffect_startAngle_616, logic_uScript_SetVortexEffect_startRadius_616, logic_uScript_SetVortexEffect_velocityAngle_616, logic_uScript_SetVortexEffect_velocityRadius_616, logic_uScript_SetVortexEffect_duration_616);
			// Connect all Variables below to outgoing Relay-In calls from this event

		}
	}

	/// <summary>
	/// Creates the effect for vortex 8 at StartPos and then sets its spin. Unlike slots 1 to 4, it
	/// is not part of the destroy chain started in Relay_In_578.
	/// </summary>
	private void Relay_In_619()
	{
		{
			// Connections
			logic_uScript_BossBaseCreateEffect_bossBase_619 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_619 = (Vector3)local_StartPos_UnityEngine_Vector3;
			// Connect all Variables below to outgoing Relay-In calls from this event

		}

		// BossBase.CreateEffect [uScript_BossBaseCreateEffect]
		{
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_619.In(logic_uScript_BossBaseCreateEffect_bossBase_619, logic_uScript_BossBaseCreateEffect_name_619, logic_uScript_BossBaseCreateEffect_position_619, out logic_uScript_BossBaseCreateEffect_effectBody_619);
			local_WhirlingTide_8_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_619;
			bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_619.Out;
			if (test == true)
			{
				Relay_In_616();
			}
		}
	}
} // END boss_020_logic
