public partial class boss_012_logic : uScriptLogic
{
		/// <summary>
		/// Fires a shot model from the boss toward local_move_north_position, then hands control to
		/// Relay_In_1277 when the node reports Out. Only bossBase and target are refreshed from
		/// locals here; model name, effect name, node name and speed come from whatever the node's
		/// own fields already hold.
		/// </summary>
		void Relay_In_536()
		{
			logic_uScript_BossBaseCreateShotModelEffect_bossBase_536 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateShotModelEffect_target_536 = local_move_north_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_536.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_536, logic_uScript_BossBaseCreateShotModelEffect_modelname_536, logic_uScript_BossBaseCreateShotModelEffect_effectname_536, logic_uScript_BossBaseCreateShotModelEffect_nodeName_536, logic_uScript_BossBaseCreateShotModelEffect_target_536, logic_uScript_BossBaseCreateShotModelEffect_speed_536, out logic_uScript_BossBaseCreateShotModelEffect_endTime_536);
			
			// The shot's endTime is copied into local_546 before Out is checked, so it is stored
			// even when Out stays false. Relay_In_543 and its Stop and DrivenDelay variants read
			// local_546 as their delay length, so this relay must have run first or they wait on
			// an older or default value.
			local_546_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_536;
			if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_536 .Out )
			{
				Relay_In_1277();
			}
		}

		/// <summary>
		/// Starts the fixed delay whose length is local_537, the endTime saved by Relay_In_545.
		/// When the delay reports AfterDelay, Relay_In_541 creates an effect at the west position.
		/// </summary>
		void Relay_In_540()
		{
			logic_uScript_DelayFixed_Duration_540 = local_537_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_540.In(logic_uScript_DelayFixed_Duration_540, logic_uScript_DelayFixed_SingleFrame_540, logic_uScript_DelayFixed_StopSignal_540);
			// Setting the driven flag to true after In means a later Relay_DrivenDelay_540 call
			// will poll the node. Relay_DrivenDelay_540 overwrites this flag with the poll result.
			logic_uScript_DelayFixed_DrivenDelay_540 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_540.AfterDelay )
			{
				Relay_In_541();
			}
		}

		/// <summary>
		/// Same inputs as Relay_In_540, but calls Stop instead of In. If the node still reports
		/// AfterDelay after the stop, control still moves on to Relay_In_541.
		/// </summary>
		void Relay_Stop_540()
		{
			logic_uScript_DelayFixed_Duration_540 = local_537_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_540.Stop(logic_uScript_DelayFixed_Duration_540, logic_uScript_DelayFixed_SingleFrame_540, logic_uScript_DelayFixed_StopSignal_540);
			logic_uScript_DelayFixed_DrivenDelay_540 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_540.AfterDelay )
			{
				Relay_In_541();
			}
		}

		/// <summary>
		/// Polls the running delay without restarting it. The return of DrivenDelay() is stored in
		/// the driven flag, and AfterDelay is only checked when that return is true. If it returns
		/// false, the flag stays false and AfterDelay is not consulted until In or Stop sets the
		/// flag to true again.
		/// </summary>
		void Relay_DrivenDelay_540()
		{
			logic_uScript_DelayFixed_Duration_540 = local_537_System_Single;
			logic_uScript_DelayFixed_DrivenDelay_540 = logic_uScript_DelayFixed_uScript_DelayFixed_540.DrivenDelay();
			if (logic_uScript_DelayFixed_DrivenDelay_540)
			{
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_540.AfterDelay )
				{
					Relay_In_541();
				}
			}
		}

		/// <summary>
		/// Creates a boss effect at the west position, using the effect name already held in the
		/// node's name field. On Out it continues to Relay_In_1046; the created body goes into the
		/// node's out field but is not copied to any local.
		/// </summary>
		void Relay_In_541()
		{
			logic_uScript_BossBaseCreateEffect_bossBase_541 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_541 = local_move_west_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_541.In(logic_uScript_BossBaseCreateEffect_bossBase_541, logic_uScript_BossBaseCreateEffect_name_541, logic_uScript_BossBaseCreateEffect_position_541, out logic_uScript_BossBaseCreateEffect_effectBody_541);
			
			if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_541 .Out )
			{
				Relay_In_1046();
			}
		}

		/// <summary>
		/// Creates an effect at the north position, the same spot the shot in Relay_In_536 was
		/// aimed at, then continues to Relay_In_1044 on Out.
		/// </summary>
		void Relay_In_542()
		{
			logic_uScript_BossBaseCreateEffect_bossBase_542 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_542 = local_move_north_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_542.In(logic_uScript_BossBaseCreateEffect_bossBase_542, logic_uScript_BossBaseCreateEffect_name_542, logic_uScript_BossBaseCreateEffect_position_542, out logic_uScript_BossBaseCreateEffect_effectBody_542);
			
			if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_542 .Out )
			{
				Relay_In_1044();
			}
		}

		/// <summary>
		/// Delay whose length is local_546, which Relay_In_536 filled with its shot's endTime. This
		/// makes the north-side effect in Relay_In_542 wait for that stored time. For example, an
		/// endTime of 0.8 sets Duration_543 to 0.8.
		/// </summary>
		void Relay_In_543()
		{
			logic_uScript_DelayFixed_Duration_543 = local_546_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_543.In(logic_uScript_DelayFixed_Duration_543, logic_uScript_DelayFixed_SingleFrame_543, logic_uScript_DelayFixed_StopSignal_543);
			logic_uScript_DelayFixed_DrivenDelay_543 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_543.AfterDelay )
			{
				Relay_In_542();
			}
		}

		/// <summary>
		/// Stop variant of the delay above; it re-reads local_546 into the duration before calling
		/// Stop and follows AfterDelay to Relay_In_542 like the In path.
		/// </summary>
		void Relay_Stop_543()
		{
			logic_uScript_DelayFixed_Duration_543 = local_546_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_543.Stop(logic_uScript_DelayFixed_Duration_543, logic_uScript_DelayFixed_SingleFrame_543, logic_uScript_DelayFixed_StopSignal_543);
			logic_uScript_DelayFixed_DrivenDelay_543 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_543.AfterDelay )
			{
				Relay_In_542();
			}
		}

		/// <summary>
		/// Polling path for the north-side delay; it continues to Relay_In_542 only when
		/// DrivenDelay() returns true and AfterDelay is set.
		/// </summary>
		void Relay_DrivenDelay_543()
		{
			logic_uScript_DelayFixed_Duration_543 = local_546_System_Single;
			logic_uScript_DelayFixed_DrivenDelay_543 = logic_uScript_DelayFixed_uScript_DelayFixed_543.DrivenDelay();
			if (logic_uScript_DelayFixed_DrivenDelay_543)
			{
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_543.AfterDelay )
				{
					Relay_In_542();
				}
			}
		}

		/// <summary>
		/// Fires a shot toward the west position and stores its endTime in local_537, the duration
		/// that Relay_In_540 waits on before Relay_In_541 places the west effect. On Out it
		/// continues to Relay_In_1278.
		/// </summary>
		void Relay_In_545()
		{
			logic_uScript_BossBaseCreateShotModelEffect_bossBase_545 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateShotModelEffect_target_545 = local_move_west_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_545.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_545, logic_uScript_BossBaseCreateShotModelEffect_modelname_545, logic_uScript_BossBaseCreateShotModelEffect_effectname_545, logic_uScript_BossBaseCreateShotModelEffect_nodeName_545, logic_uScript_BossBaseCreateShotModelEffect_target_545, logic_uScript_BossBaseCreateShotModelEffect_speed_545, out logic_uScript_BossBaseCreateShotModelEffect_endTime_545);
			
			local_537_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_545;
			if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_545 .Out )
			{
				Relay_In_1278();
			}
		}

		/// <summary>
		/// Fires a shot toward the south position and stores its endTime in local_553, which
		/// Relay_In_560 uses as its delay length before Relay_In_561 places the south effect. On
		/// Out it continues to Relay_In_1280.
		/// </summary>
		void Relay_In_550()
		{
			logic_uScript_BossBaseCreateShotModelEffect_bossBase_550 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateShotModelEffect_target_550 = local_move_south_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_550.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_550, logic_uScript_BossBaseCreateShotModelEffect_modelname_550, logic_uScript_BossBaseCreateShotModelEffect_effectname_550, logic_uScript_BossBaseCreateShotModelEffect_nodeName_550, logic_uScript_BossBaseCreateShotModelEffect_target_550, logic_uScript_BossBaseCreateShotModelEffect_speed_550, out logic_uScript_BossBaseCreateShotModelEffect_endTime_550);
			
			local_553_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_550;
			if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_550 .Out )
			{
				Relay_In_1280();
			}
		}

		/// <summary>
		/// Delay sized by local_557, which Relay_In_555 fills. When AfterDelay is set, it leads to
		/// Relay_In_556, which is a second west-position effect separate from the one Relay_In_541
		/// creates.
		/// </summary>
		void Relay_In_551()
		{
			logic_uScript_DelayFixed_Duration_551 = local_557_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_551.In(logic_uScript_DelayFixed_Duration_551, logic_uScript_DelayFixed_SingleFrame_551, logic_uScript_DelayFixed_StopSignal_551);
			logic_uScript_DelayFixed_DrivenDelay_551 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_551.AfterDelay )
			{
				Relay_In_556();
			}
		}

		/// <summary>
		/// Stop variant of the delay above; it copies local_557 into the duration again and, if
		/// AfterDelay is still set after Stop, continues to Relay_In_556.
		/// </summary>
		void Relay_Stop_551()
		{
			logic_uScript_DelayFixed_Duration_551 = local_557_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_551.Stop(logic_uScript_DelayFixed_Duration_551, logic_uScript_DelayFixed_SingleFrame_551, logic_uScript_DelayFixed_StopSignal_551);
			logic_uScript_DelayFixed_DrivenDelay_551 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_551.AfterDelay )
			{
				Relay_In_556();
			}
		}

		/// <summary>
		/// Polling path for the delay sized by local_557; it reaches Relay_In_556 only when
		/// DrivenDelay() returns true and AfterDelay is set.
		/// </summary>
		void Relay_DrivenDelay_551()
		{
			logic_uScript_DelayFixed_Duration_551 = local_557_System_Single;
			logic_uScript_DelayFixed_DrivenDelay_551 = logic_uScript_DelayFixed_uScript_DelayFixed_551.DrivenDelay();
			if (logic_uScript_DelayFixed_DrivenDelay_551)
			{
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_551.AfterDelay )
				{
					Relay_In_556();
				}
			}
		}

		/// <summary>
		/// Another westward shot, separate from Relay_In_545. Its endTime goes to local_557 instead
		/// of local_537, so the two west sequences keep their timings apart. On Out it continues to
		/// Relay_In_1279.
		/// </summary>
		void Relay_In_555()
		{
			logic_uScript_BossBaseCreateShotModelEffect_bossBase_555 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateShotModelEffect_target_555 = local_move_west_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_555.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_555, logic_uScript_BossBaseCreateShotModelEffect_modelname_555, logic_uScript_BossBaseCreateShotModelEffect_effectname_555, logic_uScript_BossBaseCreateShotModelEffect_nodeName_555, logic_uScript_BossBaseCreateShotModelEffect_target_555, logic_uScript_BossBaseCreateShotModelEffect_speed_555, out logic_uScript_BossBaseCreateShotModelEffect_endTime_555);
			
			local_557_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_555;
			if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_555 .Out )
			{
				Relay_In_1279();
			}
		}

		/// <summary>
		/// Creates an effect at the west position once the local_557 delay ends, then continues to
		/// Relay_In_1048 on Out.
		/// </summary>
		void Relay_In_556()
		{
			logic_uScript_BossBaseCreateEffect_bossBase_556 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_556 = local_move_west_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_556.In(logic_uScript_BossBaseCreateEffect_bossBase_556, logic_uScript_BossBaseCreateEffect_name_556, logic_uScript_BossBaseCreateEffect_position_556, out logic_uScript_BossBaseCreateEffect_effectBody_556);
			
			if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_556 .Out )
			{
				Relay_In_1048();
			}
		}

		/// <summary>
		/// Delay sized by local_553, the endTime from the southward shot in Relay_In_550.
		/// AfterDelay leads to Relay_In_561.
		/// </summary>
		void Relay_In_560()
		{
			logic_uScript_DelayFixed_Duration_560 = local_553_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_560.In(logic_uScript_DelayFixed_Duration_560, logic_uScript_DelayFixed_SingleFrame_560, logic_uScript_DelayFixed_StopSignal_560);
			logic_uScript_DelayFixed_DrivenDelay_560 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_560.AfterDelay )
			{
				Relay_In_561();
			}
		}

		/// <summary>
		/// Stop variant of the local_553 delay; it copies local_553 into the duration again and, if
		/// AfterDelay is still set after Stop, continues to Relay_In_561.
		/// </summary>
		void Relay_Stop_560()
		{
			logic_uScript_DelayFixed_Duration_560 = local_553_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_560.Stop(logic_uScript_DelayFixed_Duration_560, logic_uScript_DelayFixed_SingleFrame_560, logic_uScript_DelayFixed_StopSignal_560);
			logic_uScript_DelayFixed_DrivenDelay_560 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_560.AfterDelay )
			{
				Relay_In_561();
			}
		}

		/// <summary>
		/// Polling path for the local_553 delay; it reaches Relay_In_561 only when DrivenDelay()
		/// returns true and AfterDelay is set.
		/// </summary>
		void Relay_DrivenDelay_560()
		{
			logic_uScript_DelayFixed_Duration_560 = local_553_System_Single;
			logic_uScript_DelayFixed_DrivenDelay_560 = logic_uScript_DelayFixed_uScript_DelayFixed_560.DrivenDelay();
			if (logic_uScript_DelayFixed_DrivenDelay_560)
			{
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_560.AfterDelay )
				{
					Relay_In_561();
				}
			}
		}

		/// <summary>
		/// Creates an effect at the south position and continues to Relay_In_1050 on Out.
		/// </summary>
		void Relay_In_561()
		{
			logic_uScript_BossBaseCreateEffect_bossBase_561 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_561 = local_move_south_position_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_561.In(logic_uScript_BossBaseCreateEffect_bossBase_561, logic_uScript_BossBaseCreateEffect_name_561, logic_uScript_BossBaseCreateEffect_position_561, out logic_uScript_BossBaseCreateEffect_effectBody_561);
			
			if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_561 .Out )
			{
				Relay_In_1050();
			}
		}

		/// <summary>
		/// Draws a random integer between the node's Min and Max fields and stores it in local_564,
		/// which Relay_In_565 compares next on Out.
		/// </summary>
		void Relay_In_563()
		{
			logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_563.In(logic_uScriptAct_SetRandomInt_Min_563, logic_uScriptAct_SetRandomInt_Max_563, out logic_uScriptAct_SetRandomInt_TargetInt_563);
			
			local_564_System_Int32 = logic_uScriptAct_SetRandomInt_TargetInt_563;
			if ( logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_563 .Out )
			{
				Relay_In_565();
			}
		}

		/// <summary>
		/// Splits on the random value in local_564 against the fixed B field: GreaterThanOrEqualTo
		/// leads to Relay_In_499 and LessThan leads to Relay_In_498. Both flags are read into
		/// locals before either branch runs, so nothing done inside Relay_In_499 can change whether
		/// the LessThan branch fires.
		/// </summary>
		void Relay_In_565()
		{
			logic_uScriptCon_CompareInt_A_565 = local_564_System_Int32;
			logic_uScriptCon_CompareInt_uScriptCon_CompareInt_565.In(logic_uScriptCon_CompareInt_A_565, logic_uScriptCon_CompareInt_B_565);
			
			bool test_0 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_565.GreaterThanOrEqualTo;
			bool test_1 = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_565.LessThan;
					if ( test_0 )
					{
						Relay_In_499();
					}
					if ( test_1 )
					{
						Relay_In_498();
					}
		}

		/// <summary>
		/// Creates a boss-attached effect and keeps its body in
		/// local_p_special_mouth_BossEffectBody. Relay_In_588 destroys whatever that local holds,
		/// so this relay has to run before it. On Out it continues to Relay_In_1291.
		/// </summary>
		void Relay_In_582()
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_582 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_582.In(logic_uScript_BossBaseCreateBossEffect_bossBase_582, logic_uScript_BossBaseCreateBossEffect_name_582, out logic_uScript_BossBaseCreateBossEffect_effectBody_582);
			
			local_p_special_mouth_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_582;
			if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_582 .Out )
			{
				Relay_In_1291();
			}
		}

		/// <summary>
		/// First of a chain of animation-state tests on local_statehash. A Yes here leads to
		/// Relay_In_1259, and a No falls through to Relay_In_591, then Relay_In_604 and
		/// Relay_In_613. The first state name that matches picks the branch.
		/// </summary>
		void Relay_In_585()
		{
			logic_uScript_MecanimStateIs_hash_585 = local_statehash_System_Int32;
			
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_585.In(logic_uScript_MecanimStateIs_hash_585, logic_uScript_MecanimStateIs_name_585, logic_uScript_MecanimStateIs_hostOnly_585);
			
			bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_585.Yes;
			bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_585.No;
					if ( test_0 )
					{
						Relay_In_1259();
					}
					if ( test_1 )
					{
						Relay_In_591();
					}
		}

		/// <summary>
		/// Destroys the effect body held in local_p_special_mouth_BossEffectBody, which
		/// Relay_In_582 set. The local itself is not cleared, so it still refers to the destroyed
		/// body afterwards. On Out it continues to Relay_In_1261.
		/// </summary>
		void Relay_In_588()
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_588 = local_p_special_mouth_BossEffectBody;
			
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_588.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_588);
			
			if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_588 .Out )
			{
				Relay_In_1261();
			}
		}

		/// <summary>
		/// Second test in the state chain, again using local_statehash against this node's own name
		/// field. Yes leads to Relay_In_1284, and No moves on to Relay_In_604.
		/// </summary>
		void Relay_In_591()
		{
			logic_uScript_MecanimStateIs_hash_591 = local_statehash_System_Int32;
			
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_591.In(logic_uScript_MecanimStateIs_hash_591, logic_uScript_MecanimStateIs_name_591, logic_uScript_MecanimStateIs_hostOnly_591);
			
			bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_591.Yes;
			bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_591.No;
					if ( test_0 )
					{
						Relay_In_1284();
					}
					if ( test_1 )
					{
						Relay_In_604();
					}
		}

		/// <summary>
		/// Fires a shot toward local_center and stores its endTime in local_597, which Relay_In_599
		/// uses as its wait before moving on to Relay_In_1285.
		/// </summary>
		void Relay_In_592()
		{
			logic_uScript_BossBaseCreateShotModelEffect_bossBase_592 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateShotModelEffect_target_592 = local_center_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_592.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_592, logic_uScript_BossBaseCreateShotModelEffect_modelname_592, logic_uScript_BossBaseCreateShotModelEffect_effectname_592, logic_uScript_BossBaseCreateShotModelEffect_nodeName_592, logic_uScript_BossBaseCreateShotModelEffect_target_592, logic_uScript_BossBaseCreateShotModelEffect_speed_592, out logic_uScript_BossBaseCreateShotModelEffect_endTime_592);
			
			local_597_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_592;
			if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_592 .Out )
			{
				Relay_In_599();
			}
		}

		/// <summary>
		/// Delay whose Duration field is never assigned from a local in these relays, so it uses
		/// whatever value the field already holds. Immediate leads to Relay_In_1216. AfterDelay and
		/// Stopped both lead to Relay_In_600, so either ending of the delay destroys the effect
		/// saved in local_602.
		/// </summary>
		void Relay_In_596()
		{
			logic_uScript_DelayFixed_uScript_DelayFixed_596.In(logic_uScript_DelayFixed_Duration_596, logic_uScript_DelayFixed_SingleFrame_596, logic_uScript_DelayFixed_StopSignal_596);
			logic_uScript_DelayFixed_DrivenDelay_596 = true;
			// All three flags are captured before any branch runs, so changes made by
			// Relay_In_1216 to this node do not change whether Relay_In_600 fires on this call.
			bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_596.Immediate;
			bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_596.AfterDelay;
			bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_596.Stopped;
			if ( test_0 )
			{
				Relay_In_1216();
			}
			if ( test_1 )
			{
				Relay_In_600();
			}
			if ( test_2 )
			{
				Relay_In_600();
			}
		}

		/// <summary>
		/// Stop variant with the same three outcomes as Relay_In_596. A Stopped result also leads
		/// to Relay_In_600, so stopping the delay still removes the center effect.
		/// </summary>
		void Relay_Stop_596()
		{
			logic_uScript_DelayFixed_uScript_DelayFixed_596.Stop(logic_uScript_DelayFixed_Duration_596, logic_uScript_DelayFixed_SingleFrame_596, logic_uScript_DelayFixed_StopSignal_596);
			logic_uScript_DelayFixed_DrivenDelay_596 = true;
			bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_596.Immediate;
			bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_596.AfterDelay;
			bool test_2 = logic_uScript_DelayFixed_uScript_DelayFixed_596.Stopped;
			if ( test_0 )
			{
				Relay_In_1216();
			}
			if ( test_1 )
			{
				Relay_In_600();
			}
			if ( test_2 )
			{
				Relay_In_600();
			}
		}

		/// <summary>
		/// Unlike Relay_In_596, this polling path reads each flag directly in its own if, after the
		/// previous branch's call has returned.
		/// </summary>
		void Relay_DrivenDelay_596()
		{
			logic_uScript_DelayFixed_DrivenDelay_596 = logic_uScript_DelayFixed_uScript_DelayFixed_596.DrivenDelay();
			if (logic_uScript_DelayFixed_DrivenDelay_596)
			{
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_596.Immediate )
				{
					Relay_In_1216();
				}
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_596.AfterDelay )
				{
					Relay_In_600();
				}
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_596.Stopped )
				{
					Relay_In_600();
				}
			}
		}

		/// <summary>
		/// Waits for local_597, the endTime of the center shot from Relay_In_592, then continues to
		/// Relay_In_1285 on AfterDelay.
		/// </summary>
		void Relay_In_599()
		{
			logic_uScript_DelayFixed_Duration_599 = local_597_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_599.In(logic_uScript_DelayFixed_Duration_599, logic_uScript_DelayFixed_SingleFrame_599, logic_uScript_DelayFixed_StopSignal_599);
			logic_uScript_DelayFixed_DrivenDelay_599 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_599.AfterDelay )
			{
				Relay_In_1285();
			}
		}

		/// <summary>
		/// Stop variant of the local_597 delay; it copies local_597 into the duration again and
		/// follows AfterDelay to Relay_In_1285.
		/// </summary>
		void Relay_Stop_599()
		{
			logic_uScript_DelayFixed_Duration_599 = local_597_System_Single;
			
			logic_uScript_DelayFixed_uScript_DelayFixed_599.Stop(logic_uScript_DelayFixed_Duration_599, logic_uScript_DelayFixed_SingleFrame_599, logic_uScript_DelayFixed_StopSignal_599);
			logic_uScript_DelayFixed_DrivenDelay_599 = true;
			if ( logic_uScript_DelayFixed_uScript_DelayFixed_599.AfterDelay )
			{
				Relay_In_1285();
			}
		}

		/// <summary>
		/// Polling path for the local_597 delay; it reaches Relay_In_1285 only when DrivenDelay()
		/// returns true and AfterDelay is set.
		/// </summary>
		void Relay_DrivenDelay_599()
		{
			logic_uScript_DelayFixed_Duration_599 = local_597_System_Single;
			logic_uScript_DelayFixed_DrivenDelay_599 = logic_uScript_DelayFixed_uScript_DelayFixed_599.DrivenDelay();
			if (logic_uScript_DelayFixed_DrivenDelay_599)
			{
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_599.AfterDelay )
				{
					Relay_In_1285();
				}
			}
		}

		/// <summary>
		/// Destroys the effect that Relay_In_603 stored in local_602. This relay ends its chain: no
		/// output of the destroy node is followed.
		/// </summary>
		void Relay_In_600()
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_600 = local_602_BossEffectBody;
			
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_600.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_600);
		}

		/// <summary>
		/// Shakes the camera with the node's preset offset and fade time. Immediate starts the
		/// delay in Relay_In_596, so the sequence does not wait for the shake to fade.
		/// </summary>
		void Relay_In_601()
		{
			logic_uScript_ShakeCamera_uScript_ShakeCamera_601.In(logic_uScript_ShakeCamera_offsetAmount_601, logic_uScript_ShakeCamera_fadeTime_601);
			
			if ( logic_uScript_ShakeCamera_uScript_ShakeCamera_601 .Immediate )
			{
				Relay_In_596();
			}
		}

		/// <summary>
		/// Creates an effect at local_center and keeps its body in local_602, to be destroyed by
		/// Relay_In_600. The order is create, then camera shake (Relay_In_601), then delay
		/// (Relay_In_596), then destroy.
		/// </summary>
		void Relay_In_603()
		{
			logic_uScript_BossBaseCreateEffect_bossBase_603 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_603 = local_center_UnityEngine_Vector3;
			
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_603.In(logic_uScript_BossBaseCreateEffect_bossBase_603, logic_uScript_BossBaseCreateEffect_name_603, logic_uScript_BossBaseCreateEffect_position_603, out logic_uScript_BossBaseCreateEffect_effectBody_603);
			
			local_602_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_603;
			if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_603 .Out )
			{
				Relay_In_601();
			}
		}

		/// <summary>
		/// Third state test. Yes moves the boss to the center through Relay_In_606, and No goes on
		/// to the last test in Relay_In_613.
		/// </summary>
		void Relay_In_604()
		{
			logic_uScript_MecanimStateIs_hash_604 = local_statehash_System_Int32;
			
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_604.In(logic_uScript_MecanimStateIs_hash_604, logic_uScript_MecanimStateIs_name_604, logic_uScript_MecanimStateIs_hostOnly_604);
			
			bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_604.Yes;
			bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_604.No;
					if ( test_0 )
					{
						Relay_In_606();
					}
					if ( test_1 )
					{
						Relay_In_613();
					}
		}

		/// <summary>
		/// Starts moving the boss toward local_center at local_move_speed, within the node's preset
		/// range. Immediate sends signal 1188 and then runs Relay_In_1441, in that order. Finished
		/// runs Relay_False_1470. The driven flag set here lets Relay_Driven_606 poll the move
		/// later.
		/// </summary>
		void Relay_In_606()
		{
			logic_uScript_BossBaseMoveTo_bossBase0_606 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveTo_to0_606 = local_center_UnityEngine_Vector3;
			logic_uScript_BossBaseMoveTo_speed0_606 = local_move_speed_System_Single;
			logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.In(logic_uScript_BossBaseMoveTo_bossBase0_606, logic_uScript_BossBaseMoveTo_to0_606, logic_uScript_BossBaseMoveTo_range0_606, logic_uScript_BossBaseMoveTo_speed0_606, logic_uScript_BossBaseMoveTo_stopSignals_606);
			logic_uScript_BossBaseMoveTo_Driven_606 = true;
			bool test_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Immediate;
			bool test_1 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Finished;
			if ( test_0 )
			{
				Relay_SendSignal_1188();
				Relay_In_1441();
			}
			if ( test_1 )
			{
				Relay_False_1470();
			}
		}

		/// <summary>
		/// Calls Cancel with freshly copied inputs and then follows the same Immediate and Finished
		/// outputs as Relay_In_606, so a cancel that reports Immediate fires signal 1188 and
		/// Relay_In_1441 again.
		/// </summary>
		void Relay_Cancel_606()
		{
			logic_uScript_BossBaseMoveTo_bossBase0_606 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveTo_to0_606 = local_center_UnityEngine_Vector3;
			logic_uScript_BossBaseMoveTo_speed0_606 = local_move_speed_System_Single;
			logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_606, logic_uScript_BossBaseMoveTo_to0_606, logic_uScript_BossBaseMoveTo_range0_606, logic_uScript_BossBaseMoveTo_speed0_606, logic_uScript_BossBaseMoveTo_stopSignals_606);
			logic_uScript_BossBaseMoveTo_Driven_606 = true;
			bool test_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Immediate;
			bool test_1 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Finished;
			if ( test_0 )
			{
				Relay_SendSignal_1188();
				Relay_In_1441();
			}
			if ( test_1 )
			{
				Relay_False_1470();
			}
		}

		/// <summary>
		/// Re-copies boss, target and speed into the input fields before polling, although Driven()
		/// itself is passed no arguments. The Immediate and Finished flags are checked only while
		/// Driven() returns true.
		/// </summary>
		void Relay_Driven_606()
		{
			logic_uScript_BossBaseMoveTo_bossBase0_606 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveTo_to0_606 = local_center_UnityEngine_Vector3;
			logic_uScript_BossBaseMoveTo_speed0_606 = local_move_speed_System_Single;
			logic_uScript_BossBaseMoveTo_Driven_606 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Driven();
			if (logic_uScript_BossBaseMoveTo_Driven_606)
			{
				if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Immediate )
				{
					Relay_SendSignal_1188();
					Relay_In_1441();
				}
				if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_606.Finished )
				{
					Relay_False_1470();
				}
			}
		}

		/// <summary>
		/// Sets an animation trigger named by the node's name field on the boss. No output is
		/// followed, so the chain ends here.
		/// </summary>
		void Relay_In_610()
		{
			logic_uScript_BossBaseStateSetTrigger_bossBase_610 = local_BossBase_BossBase;
			
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_610.In(logic_uScript_BossBaseStateSetTrigger_bossBase_610, logic_uScript_BossBaseStateSetTrigger_name_610, logic_uScript_BossBaseStateSetTrigger_hostOnly_610);
		}

		/// <summary>
		/// Last state test in the chain. Yes leads to Relay_In_616, and No leads to Relay_In_671,
		/// which is reached only when none of the four state names matched.
		/// </summary>
		void Relay_In_613()
		{
			logic_uScript_MecanimStateIs_hash_613 = local_statehash_System_Int32;
			
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_613.In(logic_uScript_MecanimStateIs_hash_613, logic_uScript_MecanimStateIs_name_613, logic_uScript_MecanimStateIs_hostOnly_613);
			
			bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_613.Yes;
			bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_613.No;
					if ( test_0 )
					{
						Relay_In_616();
					}
					if ( test_1 )
					{
						Relay_In_671();
					}
		}

		/// <summary>
		/// Turns the boss to face local_move_south_position at local_turn_rot_speed, using the
		/// node's preset tolerance and linear setting. Immediate sends signal 620, and Finished
		/// continues to Relay_In_1448. The driven flag is set so that a polling relay can check the
		/// turn later.
		/// </summary>
		void Relay_In_615()
		{
			logic_uScript_BossBaseRotateByDirectionTo_bossBase0_615 = local_BossBase_BossBase;
			logic_uScript_BossBaseRotateByDirectionTo_to0_615 = local_move_south_position_UnityEngine_Vector3;
			logic_uScript_BossBaseRotateByDirectionTo_speed0_615 = local_turn_rot_speed_System_Single;
			logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_615, logic_uScript_BossBaseRotateByDirectionTo_to0_615, logic_uScript_BossBaseRotateByDirectionTo_speed0_615, logic_uScript_BossBaseRotateByDirectionTo_permissible0_615, logic_uScript_BossBaseRotateByDirectionTo_linear0_615, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_615);
			logic_uScript_BossBaseRotateByDirectionTo_Driven_615 = true;
			bool test_0 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Immediate;
			bool test_1 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_615.Finished;
			if ( test_0 )
			{
				Relay_SendSignal_620();
			}
			if ( test_1 )
			{
				Relay_In_1448();
			}
		}
} //End of class
