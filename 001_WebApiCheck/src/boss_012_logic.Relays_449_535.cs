/*
 * Runs part of a boss encounter as a chain of relay methods. Each relay copies shared local_
 * fields (the boss, the animator state hash, target positions, speeds, effect bodies and the
 * special counter) into one node's input fields, calls that node, reads its output flags and calls
 * the next relay. Animator state checks form ladders that test the same
 * local_statehash_System_Int32 against one name after another, then branch into moving, effect,
 * delay, signal or trigger steps. Timed and moving nodes come as In, Stop or Cancel, and Driven
 * relays that share one node instance and one Driven flag, and they route to the same follow-up
 * when done. Values pass between steps through local_ fields, so the relay that writes a field has
 * to run before the relay that reads it.
 */
using UnityEngine;


public partial class boss_012_logic : uScriptLogic
{

		/// <summary>
		/// Second rung of the ladder that starts at Relay_In_453. It tests the same stored hash
		/// against name_449. Yes creates an effect through Relay_In_470, and No hands the hash on
		/// to Relay_In_472.
		/// </summary>
		private void Relay_In_449()
		{

				// The input field is refreshed from the shared hash before each call. Without this
				// copy, the node would get whatever hash was stored on an earlier call.
				logic_uScript_MecanimStateIs_hash_449 = local_statehash_System_Int32;
				logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449.In(logic_uScript_MecanimStateIs_hash_449, logic_uScript_MecanimStateIs_name_449,  logic_uScript_MecanimStateIs_hostOnly_449 );
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449.Yes;
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449.No;
				// Yes and No are read into locals and checked with two separate ifs, not if/else.
				// If the node reported both, Relay_In_470 would run before Relay_In_472.
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449_Yes )
				{
						Relay_In_470();
				}
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449_No )
				{
						Relay_In_472();
				}
		}

		/// <summary>
		/// Sends the signal in signalName_451 to objectToSignal_451. Neither field is assigned in
		/// these relays, and nothing follows the send.
		/// </summary>
		private void Relay_SendSignal_451()
		{

				logic_uScriptAct_SendSignal_uScriptAct_SendSignal_451.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_451, logic_uScriptAct_SendSignal_signalName_451 );
		}

		/// <summary>
		/// Top of a four-rung ladder over one animator hash: 453, then 449, 472 and 480. Each No
		/// passes to the next rung, and this rung's Yes goes to Relay_In_929. A hash that matches
		/// none of the four names ends at Relay_In_624.
		/// </summary>
		private void Relay_In_453()
		{

				logic_uScript_MecanimStateIs_hash_453 = local_statehash_System_Int32;
				logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453.In(logic_uScript_MecanimStateIs_hash_453, logic_uScript_MecanimStateIs_name_453,  logic_uScript_MecanimStateIs_hostOnly_453 );
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453.Yes;
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453.No;
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453_Yes )
				{
						Relay_In_929();
				}
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_453_No )
				{
						Relay_In_449();
				}
		}

		/// <summary>
		/// Asks the boss node for a turn speed toward local_move_south_position and stores it in
		/// local_turn_rot_speed_System_Single before going on to Relay_In_441. Anything reached
		/// from 441 that reads that field therefore sees the new value.
		/// </summary>
		private void Relay_In_457()
		{

				logic_uScript_BossBaseGetRotateSpeed_bossBase_457 = local_BossBase_BossBase;
				logic_uScript_BossBaseGetRotateSpeed_to0_457 = local_move_south_position_UnityEngine_Vector3;
				// speed_457 is an out argument, so it is overwritten on every call. The copy into
				// the shared field on the next line happens whether or not Out is set.
				logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_457.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_457, logic_uScript_BossBaseGetRotateSpeed_to0_457, out logic_uScript_BossBaseGetRotateSpeed_speed_457);
				local_turn_rot_speed_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_457;
				bool logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_457_Out = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_457.Out;
				if ( logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_457_Out )
				{
						Relay_In_441();
				}
		}

		/// <summary>
		/// Starts moving the boss toward local_move_north_position at the speed in
		/// local_464_System_Single. Relay_In_462 fills that speed just before calling this relay;
		/// reaching 459 any other way reuses the last speed stored there.
		/// </summary>
		private void Relay_In_459()
		{

				logic_uScript_BossBaseMoveTo_bossBase0_459 = local_BossBase_BossBase;
				logic_uScript_BossBaseMoveTo_to0_459 = local_move_north_position_UnityEngine_Vector3;
				logic_uScript_BossBaseMoveTo_speed0_459 = local_464_System_Single;
				// range0_459 and stopSignals_459 are not assigned in these relays and are passed
				// as they stand in their node fields.
				logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_459.In(logic_uScript_BossBaseMoveTo_bossBase0_459, logic_uScript_BossBaseMoveTo_to0_459, logic_uScript_BossBaseMoveTo_range0_459, logic_uScript_BossBaseMoveTo_speed0_459, logic_uScript_BossBaseMoveTo_stopSignals_459);
				// The flag is set true after In; Relay_Driven_459 later replaces it with the
				// node's own Driven() result.
				logic_uScript_BossBaseMoveTo_Driven_459 = true;
		}

		/// <summary>
		/// Cancel refreshes the same inputs as In. A cancel issued after the boss, north target or
		/// speed fields changed therefore passes the new values, not the ones the move started
		/// with.
		/// </summary>
		private void Relay_Cancel_459()
		{

				logic_uScript_BossBaseMoveTo_bossBase0_459 = local_BossBase_BossBase;
				logic_uScript_BossBaseMoveTo_to0_459 = local_move_north_position_UnityEngine_Vector3;
				logic_uScript_BossBaseMoveTo_speed0_459 = local_464_System_Single;
				logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_459.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_459, logic_uScript_BossBaseMoveTo_to0_459, logic_uScript_BossBaseMoveTo_range0_459, logic_uScript_BossBaseMoveTo_speed0_459, logic_uScript_BossBaseMoveTo_stopSignals_459);
				logic_uScript_BossBaseMoveTo_Driven_459 = true;
		}

		/// <summary>
		/// Re-reads the boss, target and speed fields, then stores Driven() in the flag. When the
		/// flag is true the branch is empty, so this north move calls no further relay when done.
		/// </summary>
		private void Relay_Driven_459()
		{

				logic_uScript_BossBaseMoveTo_bossBase0_459 = local_BossBase_BossBase;
				logic_uScript_BossBaseMoveTo_to0_459 = local_move_north_position_UnityEngine_Vector3;
				logic_uScript_BossBaseMoveTo_speed0_459 = local_464_System_Single;
				logic_uScript_BossBaseMoveTo_Driven_459 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_459.Driven();
				if ( logic_uScript_BossBaseMoveTo_Driven_459 )
				{ //finished
				}
		}

		/// <summary>
		/// Computes a move speed toward local_move_north_position and writes it to
		/// local_464_System_Single. Only when Out is set does it go on to Relay_In_459, which moves
		/// toward the same target at that speed. Example: a returned speed of 4.5 starts the north
		/// move at 4.5.
		/// </summary>
		private void Relay_In_462()
		{

				logic_uScript_BossBaseGetMoveSpeed_bossBase_462 = local_BossBase_BossBase;
				logic_uScript_BossBaseGetMoveSpeed_to0_462 = local_move_north_position_UnityEngine_Vector3;
				logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_462.In(logic_uScript_BossBaseGetMoveSpeed_bossBase_462, logic_uScript_BossBaseGetMoveSpeed_to0_462, out logic_uScript_BossBaseGetMoveSpeed_speed_462);
				local_464_System_Single = logic_uScript_BossBaseGetMoveSpeed_speed_462;
				bool logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_462_Out = logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_462.Out;
				if ( logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_462_Out )
				{
						Relay_In_459();
				}
		}

		/// <summary>
		/// Destroys whichever body local_p_breath_chg_BossEffectBody holds now. Relay_In_470 and
		/// Relay_In_491 both write that field, so this acts on the body created most recently by
		/// either.
		/// </summary>
		private void Relay_In_467()
		{

				logic_uScript_BossBaseDestroyBossEffect_effectBody_467 = local_p_breath_chg_BossEffectBody;
				logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_467.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_467);
		}

		/// <summary>
		/// Creates the effect named in name_470 on the boss and keeps its body in
		/// local_p_breath_chg_BossEffectBody, where destroy relays 467, 489 and 492 can reach it.
		/// It goes on to Relay_In_930 only when Out is set.
		/// </summary>
		private void Relay_In_470()
		{

				logic_uScript_BossBaseCreateBossEffect_bossBase_470 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_470.In(logic_uScript_BossBaseCreateBossEffect_bossBase_470, logic_uScript_BossBaseCreateBossEffect_name_470, out logic_uScript_BossBaseCreateBossEffect_effectBody_470);
				// This overwrites the shared reference. A body created earlier by Relay_In_491 and
				// not yet destroyed can no longer be reached through this field.
				local_p_breath_chg_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_470;
				bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_470_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_470.Out;
				if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_470_Out )
				{
						Relay_In_930();
				}
		}

		/// <summary>
		/// Third rung of the ladder. Yes moves the boss to the center in Relay_In_474, and No
		/// passes the same hash to Relay_In_480.
		/// </summary>
		private void Relay_In_472()
		{

				logic_uScript_MecanimStateIs_hash_472 = local_statehash_System_Int32;
				logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.In(logic_uScript_MecanimStateIs_hash_472, logic_uScript_MecanimStateIs_name_472,  logic_uScript_MecanimStateIs_hostOnly_472 );
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.Yes;
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472.No;
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472_Yes )
				{
						Relay_In_474();
				}
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472_No )
				{
						Relay_In_480();
				}
		}

		/// <summary>
		/// Starts a move toward local_center_UnityEngine_Vector3 at local_move_speed_System_Single.
		/// Unlike the north move, Finished is read right after In, so a move that completes within
		/// this call sets the trigger in Relay_In_478 at once.
		/// </summary>
		private void Relay_In_474()
		{

				logic_uScript_BossBaseMoveTo_bossBase0_474 = local_BossBase_BossBase;
				logic_uScript_BossBaseMoveTo_to0_474 = local_center_UnityEngine_Vector3;
				logic_uScript_BossBaseMoveTo_speed0_474 = local_move_speed_System_Single;
				logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474.In(logic_uScript_BossBaseMoveTo_bossBase0_474, logic_uScript_BossBaseMoveTo_to0_474, logic_uScript_BossBaseMoveTo_range0_474, logic_uScript_BossBaseMoveTo_speed0_474, logic_uScript_BossBaseMoveTo_stopSignals_474);
				logic_uScript_BossBaseMoveTo_Driven_474 = true;
				bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474_Finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474.Finished;
				if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474_Finished )
				{
						Relay_In_478();
				}
		}

		/// <summary>
		/// Cancel also reads Finished and routes to Relay_In_478, so a cancel that leaves the node
		/// reporting Finished still sets the trigger.
		/// </summary>
		private void Relay_Cancel_474()
		{

				logic_uScript_BossBaseMoveTo_bossBase0_474 = local_BossBase_BossBase;
				logic_uScript_BossBaseMoveTo_to0_474 = local_center_UnityEngine_Vector3;
				logic_uScript_BossBaseMoveTo_speed0_474 = local_move_speed_System_Single;
				logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_474, logic_uScript_BossBaseMoveTo_to0_474, logic_uScript_BossBaseMoveTo_range0_474, logic_uScript_BossBaseMoveTo_speed0_474, logic_uScript_BossBaseMoveTo_stopSignals_474);
				logic_uScript_BossBaseMoveTo_Driven_474 = true;
				bool logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474_Finished = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474.Finished;
				if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474_Finished )
				{
						Relay_In_478();
				}
		}

		/// <summary>
		/// Finished is checked only when Driven() returns true. In, Cancel and Driven can each
		/// reach Relay_In_478, so whichever path first sees Finished sets the trigger.
		/// </summary>
		private void Relay_Driven_474()
		{

				logic_uScript_BossBaseMoveTo_bossBase0_474 = local_BossBase_BossBase;
				logic_uScript_BossBaseMoveTo_to0_474 = local_center_UnityEngine_Vector3;
				logic_uScript_BossBaseMoveTo_speed0_474 = local_move_speed_System_Single;
				logic_uScript_BossBaseMoveTo_Driven_474 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474.Driven();
				if ( logic_uScript_BossBaseMoveTo_Driven_474 )
				{
						if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_474.Finished )
						{
								Relay_In_478();
						}
				}
		}

		/// <summary>
		/// Sets the trigger named in name_478 on the boss, with hostOnly_478 passed as stored; the
		/// center-move path ends here.
		/// </summary>
		private void Relay_In_478()
		{

				logic_uScript_BossBaseStateSetTrigger_bossBase_478 = local_BossBase_BossBase;
				logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_478.In(logic_uScript_BossBaseStateSetTrigger_bossBase_478, logic_uScript_BossBaseStateSetTrigger_name_478, logic_uScript_BossBaseStateSetTrigger_hostOnly_478);
		}

		/// <summary>
		/// Last rung of the ladder that starts at Relay_In_453. Yes sends signal 483, and No leaves
		/// for Relay_In_624.
		/// </summary>
		private void Relay_In_480()
		{

				logic_uScript_MecanimStateIs_hash_480 = local_statehash_System_Int32;
				logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480.In(logic_uScript_MecanimStateIs_hash_480, logic_uScript_MecanimStateIs_name_480,  logic_uScript_MecanimStateIs_hostOnly_480 );
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480.Yes;
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480.No;
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480_Yes )
				{
						Relay_SendSignal_483();
				}
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_480_No )
				{
						Relay_In_624();
				}
		}

		/// <summary>
		/// Sends the signal held in signalName_483 to objectToSignal_483 and ends this branch of
		/// the ladder.
		/// </summary>
		private void Relay_SendSignal_483()
		{

				logic_uScriptAct_SendSignal_uScriptAct_SendSignal_483.SendSignal( logic_uScriptAct_SendSignal_objectToSignal_483, logic_uScriptAct_SendSignal_signalName_483 );
		}

		/// <summary>
		/// Sets the trigger in name_485. Here it is reached from Relay_In_489 after the effect body
		/// is destroyed, so the trigger follows the removal.
		/// </summary>
		private void Relay_In_485()
		{

				logic_uScript_BossBaseStateSetTrigger_bossBase_485 = local_BossBase_BossBase;
				logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_485.In(logic_uScript_BossBaseStateSetTrigger_bossBase_485, logic_uScript_BossBaseStateSetTrigger_name_485, logic_uScript_BossBaseStateSetTrigger_hostOnly_485);
		}

		/// <summary>
		/// Destroys the current shared body. Only when the destroy node reports Out is the trigger
		/// in Relay_In_485 set.
		/// </summary>
		private void Relay_In_489()
		{

				logic_uScript_BossBaseDestroyBossEffect_effectBody_489 = local_p_breath_chg_BossEffectBody;
				logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_489.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_489);
				bool logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_489_Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_489.Out;
				if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_489_Out )
				{
						Relay_In_485();
				}
		}

		/// <summary>
		/// Creates an effect into the same shared body field as Relay_In_470. It then starts the
		/// delay in Relay_In_493, which decides how that body is removed.
		/// </summary>
		private void Relay_In_491()
		{

				logic_uScript_BossBaseCreateBossEffect_bossBase_491 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_491.In(logic_uScript_BossBaseCreateBossEffect_bossBase_491, logic_uScript_BossBaseCreateBossEffect_name_491, out logic_uScript_BossBaseCreateBossEffect_effectBody_491);
				local_p_breath_chg_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_491;
				bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_491_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_491.Out;
				if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_491_Out )
				{
						Relay_In_493();
				}
		}

		/// <summary>
		/// Destroys the shared body without setting a trigger. The 493 relays call this when the
		/// delay reports Stopped, while AfterDelay goes to Relay_In_489.
		/// </summary>
		private void Relay_In_492()
		{

				logic_uScript_BossBaseDestroyBossEffect_effectBody_492 = local_p_breath_chg_BossEffectBody;
				logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_492.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_492);
		}

		/// <summary>
		/// Waits for local_atk1_chg_System_Single, copied in on each call. AfterDelay leads to
		/// destroy, then trigger (489, then 485); Stopped leads to destroy only (492). Example:
		/// with the field at 1.5 and the delay running its full time, the body from Relay_In_491 is
		/// destroyed and trigger name_485 set; if stopped first, only the destroy happens.
		/// </summary>
		private void Relay_In_493()
		{

				logic_uScript_DelayFixed_Duration_493 = local_atk1_chg_System_Single;
				logic_uScript_DelayFixed_uScript_DelayFixed_493.In(logic_uScript_DelayFixed_Duration_493, logic_uScript_DelayFixed_SingleFrame_493, logic_uScript_DelayFixed_StopSignal_493);
				// The flag is set true after In; Relay_DrivenDelay_493 replaces it with the node's
				// DrivenDelay() result.
				logic_uScript_DelayFixed_DrivenDelay_493 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_493_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_493.AfterDelay;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_493_Stopped = logic_uScript_DelayFixed_uScript_DelayFixed_493.Stopped;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_493_AfterDelay )
				{
						Relay_In_489();
				}
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_493_Stopped )
				{
						Relay_In_492();
				}
		}

		/// <summary>
		/// Stop passes the same duration and reads both flags too. A stop that leaves the node
		/// reporting Stopped removes the body through Relay_In_492.
		/// </summary>
		private void Relay_Stop_493()
		{

				logic_uScript_DelayFixed_Duration_493 = local_atk1_chg_System_Single;
				logic_uScript_DelayFixed_uScript_DelayFixed_493.Stop(logic_uScript_DelayFixed_Duration_493, logic_uScript_DelayFixed_SingleFrame_493, logic_uScript_DelayFixed_StopSignal_493);
				logic_uScript_DelayFixed_DrivenDelay_493 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_493_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_493.AfterDelay;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_493_Stopped = logic_uScript_DelayFixed_uScript_DelayFixed_493.Stopped;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_493_AfterDelay )
				{
						Relay_In_489();
				}
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_493_Stopped )
				{
						Relay_In_492();
				}
		}

		/// <summary>
		/// The flags are read straight from the node, and only when DrivenDelay() returns true. The
		/// two ifs are independent, so both follow-ups would run if both flags were set.
		/// </summary>
		private void Relay_DrivenDelay_493()
		{

				logic_uScript_DelayFixed_Duration_493 = local_atk1_chg_System_Single;
				logic_uScript_DelayFixed_DrivenDelay_493 = logic_uScript_DelayFixed_uScript_DelayFixed_493.DrivenDelay();
				if ( logic_uScript_DelayFixed_DrivenDelay_493 )
				{ //finished
						if ( logic_uScript_DelayFixed_uScript_DelayFixed_493.AfterDelay )
						{
								Relay_In_489();
						}
						if ( logic_uScript_DelayFixed_uScript_DelayFixed_493.Stopped )
						{
								Relay_In_492();
						}
				}
		}

		/// <summary>
		/// Creates a second effect into local_p_breath_chg2_BossEffectBody, separate from the first
		/// body field. Relay_In_497 can destroy it without touching the other body. It continues at
		/// Relay_In_905.
		/// </summary>
		private void Relay_In_495()
		{

				logic_uScript_BossBaseCreateBossEffect_bossBase_495 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495.In(logic_uScript_BossBaseCreateBossEffect_bossBase_495, logic_uScript_BossBaseCreateBossEffect_name_495, out logic_uScript_BossBaseCreateBossEffect_effectBody_495);
				local_p_breath_chg2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_495;
				bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495.Out;
				if ( logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495_Out )
				{
						Relay_In_905();
				}
		}

		/// <summary>
		/// Destroys only the body held in the second field; the first body field is left as it is.
		/// </summary>
		private void Relay_In_497()
		{

				logic_uScript_BossBaseDestroyBossEffect_effectBody_497 = local_p_breath_chg2_BossEffectBody;
				logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_497.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_497);
		}

		/// <summary>
		/// Starts one of two three-effect chains: west (498), south (502), east (503), then
		/// Relay_In_516 writes the special counter. Each step moves on only when its Out is set. A
		/// failed creation stops the rest of the chain and leaves local_special_System_Int32
		/// unchanged.
		/// </summary>
		private void Relay_In_498()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_498 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_498 = local_move_west_position_UnityEngine_Vector3;
				// The created body stays in effectBody_498 and is not copied to any shared field,
				// so no destroy relay here can reach it.
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_498.In(logic_uScript_BossBaseCreateEffect_bossBase_498, logic_uScript_BossBaseCreateEffect_name_498, logic_uScript_BossBaseCreateEffect_position_498, out logic_uScript_BossBaseCreateEffect_effectBody_498);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_498_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_498.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_498_Out )
				{
						Relay_In_502();
				}
		}

		/// <summary>
		/// Starts the other chain: north (499), west (500), south (501), then Relay_In_514 writes
		/// the counter. It shares the west and south effects with the first chain but starts at
		/// north and writes Value_514 instead of Value_516.
		/// </summary>
		private void Relay_In_499()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_499 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_499 = local_move_north_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_499.In(logic_uScript_BossBaseCreateEffect_bossBase_499, logic_uScript_BossBaseCreateEffect_name_499, logic_uScript_BossBaseCreateEffect_position_499, out logic_uScript_BossBaseCreateEffect_effectBody_499);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_499_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_499.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_499_Out )
				{
						Relay_In_500();
				}
		}

		private void Relay_In_500()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_500 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_500 = local_move_west_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_500.In(logic_uScript_BossBaseCreateEffect_bossBase_500, logic_uScript_BossBaseCreateEffect_name_500, logic_uScript_BossBaseCreateEffect_position_500, out logic_uScript_BossBaseCreateEffect_effectBody_500);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_500_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_500.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_500_Out )
				{
						Relay_In_501();
				}
		}

		private void Relay_In_501()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_501 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_501 = local_move_south_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_501.In(logic_uScript_BossBaseCreateEffect_bossBase_501, logic_uScript_BossBaseCreateEffect_name_501, logic_uScript_BossBaseCreateEffect_position_501, out logic_uScript_BossBaseCreateEffect_effectBody_501);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_501_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_501.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_501_Out )
				{
						Relay_In_514();
				}
		}

		private void Relay_In_502()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_502 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_502 = local_move_south_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_502.In(logic_uScript_BossBaseCreateEffect_bossBase_502, logic_uScript_BossBaseCreateEffect_name_502, logic_uScript_BossBaseCreateEffect_position_502, out logic_uScript_BossBaseCreateEffect_effectBody_502);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_502_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_502.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_502_Out )
				{
						Relay_In_503();
				}
		}

		private void Relay_In_503()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_503 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_503 = local_move_east_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_503.In(logic_uScript_BossBaseCreateEffect_bossBase_503, logic_uScript_BossBaseCreateEffect_name_503, logic_uScript_BossBaseCreateEffect_position_503, out logic_uScript_BossBaseCreateEffect_effectBody_503);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_503_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_503.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_503_Out )
				{
						Relay_In_516();
				}
		}

		/// <summary>
		/// Stores Value_514 through the set node into local_special_System_Int32. Compare relays
		/// 517, 531 and 535 read that field, so whichever chain finished last decides their branch.
		/// </summary>
		private void Relay_In_514()
		{

				logic_uScriptAct_SetInt_uScriptAct_SetInt_514.In(logic_uScriptAct_SetInt_Value_514, out logic_uScriptAct_SetInt_Target_514);
				local_special_System_Int32 = logic_uScriptAct_SetInt_Target_514;
		}

		/// <summary>
		/// Ends the west-south-east chain by writing Value_516 into the shared counter, replacing
		/// any value left by Relay_In_514.
		/// </summary>
		private void Relay_In_516()
		{

				logic_uScriptAct_SetInt_uScriptAct_SetInt_516.In(logic_uScriptAct_SetInt_Value_516, out logic_uScriptAct_SetInt_Target_516);
				local_special_System_Int32 = logic_uScriptAct_SetInt_Target_516;
		}

		/// <summary>
		/// Compares the counter with B_517. Equal goes to Relay_In_188, and any other value fires
		/// the shot in Relay_In_520.
		/// </summary>
		private void Relay_In_517()
		{

				logic_uScriptCon_CompareInt_A_517 = local_special_System_Int32;
				logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517.In(logic_uScriptCon_CompareInt_A_517, logic_uScriptCon_CompareInt_B_517);
				bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517_EqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517.EqualTo;
				bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517_NotEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517.NotEqualTo;
				if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517_EqualTo )
				{
						Relay_In_188();
				}
				if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_517_NotEqualTo )
				{
						Relay_In_520();
				}
		}

		/// <summary>
		/// Fires a shot model toward local_move_east_position and stores its endTime in
		/// local_525_System_Single. Relay_In_523 uses that field as its delay, so this relay has to
		/// run first for the delay to match the shot.
		/// </summary>
		private void Relay_In_520()
		{

				logic_uScript_BossBaseCreateShotModelEffect_bossBase_520 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateShotModelEffect_target_520 = local_move_east_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_520.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_520, logic_uScript_BossBaseCreateShotModelEffect_modelname_520, logic_uScript_BossBaseCreateShotModelEffect_effectname_520, logic_uScript_BossBaseCreateShotModelEffect_nodeName_520, logic_uScript_BossBaseCreateShotModelEffect_target_520, logic_uScript_BossBaseCreateShotModelEffect_speed_520, out logic_uScript_BossBaseCreateShotModelEffect_endTime_520);
				local_525_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_520;
				bool logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_520_Out = logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_520.Out;
				if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_520_Out )
				{
						// The chain continues at Relay_In_1276, not straight into the delay, and
						// only when Out is set.
						Relay_In_1276();
				}
		}

		/// <summary>
		/// Creates an effect at the east position, the same point the shot in Relay_In_520 targets,
		/// then continues at Relay_In_1042 when Out is set.
		/// </summary>
		private void Relay_In_522()
		{

				logic_uScript_BossBaseCreateEffect_bossBase_522 = local_BossBase_BossBase;
				logic_uScript_BossBaseCreateEffect_position_522 = local_move_east_position_UnityEngine_Vector3;
				logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_522.In(logic_uScript_BossBaseCreateEffect_bossBase_522, logic_uScript_BossBaseCreateEffect_name_522, logic_uScript_BossBaseCreateEffect_position_522, out logic_uScript_BossBaseCreateEffect_effectBody_522);
				bool logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_522_Out = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_522.Out;
				if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_522_Out )
				{
						Relay_In_1042();
				}
		}

		/// <summary>
		/// Waits for the shot's endTime held in local_525_System_Single, then creates the east
		/// effect in Relay_In_522. Example: if the shot reported an endTime of 0.8, the delay is
		/// started with duration 0.8. Only AfterDelay is read here.
		/// </summary>
		private void Relay_In_523()
		{

				logic_uScript_DelayFixed_Duration_523 = local_525_System_Single;
				logic_uScript_DelayFixed_uScript_DelayFixed_523.In(logic_uScript_DelayFixed_Duration_523, logic_uScript_DelayFixed_SingleFrame_523, logic_uScript_DelayFixed_StopSignal_523);
				logic_uScript_DelayFixed_DrivenDelay_523 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_523_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_523.AfterDelay;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_523_AfterDelay )
				{
						Relay_In_522();
				}
		}

		/// <summary>
		/// Stop reuses the stored endTime and still goes to Relay_In_522 if the node reports
		/// AfterDelay after stopping.
		/// </summary>
		private void Relay_Stop_523()
		{

				logic_uScript_DelayFixed_Duration_523 = local_525_System_Single;
				logic_uScript_DelayFixed_uScript_DelayFixed_523.Stop(logic_uScript_DelayFixed_Duration_523, logic_uScript_DelayFixed_SingleFrame_523, logic_uScript_DelayFixed_StopSignal_523);
				logic_uScript_DelayFixed_DrivenDelay_523 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_523_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_523.AfterDelay;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_523_AfterDelay )
				{
						Relay_In_522();
				}
		}

		/// <summary>
		/// The duration is refreshed, then AfterDelay is checked only once DrivenDelay() returns
		/// true.
		/// </summary>
		private void Relay_DrivenDelay_523()
		{

				logic_uScript_DelayFixed_Duration_523 = local_525_System_Single;
				logic_uScript_DelayFixed_DrivenDelay_523 = logic_uScript_DelayFixed_uScript_DelayFixed_523.DrivenDelay();
				if ( logic_uScript_DelayFixed_DrivenDelay_523 )
				{ //finished
						if ( logic_uScript_DelayFixed_uScript_DelayFixed_523.AfterDelay )
						{
								Relay_In_522();
						}
				}
		}

		/// <summary>
		/// Head of a second ladder on the same hash. Yes starts the delay in Relay_In_532, and No
		/// passes on to Relay_In_529.
		/// </summary>
		private void Relay_In_527()
		{

				logic_uScript_MecanimStateIs_hash_527 = local_statehash_System_Int32;
				logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527.In(logic_uScript_MecanimStateIs_hash_527, logic_uScript_MecanimStateIs_name_527,  logic_uScript_MecanimStateIs_hostOnly_527 );
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527.Yes;
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527.No;
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527_Yes )
				{
						Relay_In_532();
				}
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_527_No )
				{
						Relay_In_529();
				}
		}

		/// <summary>
		/// Yes starts the delay in Relay_In_533. No leaves the ladder for Relay_In_585.
		/// </summary>
		private void Relay_In_529()
		{

				logic_uScript_MecanimStateIs_hash_529 = local_statehash_System_Int32;
				logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529.In(logic_uScript_MecanimStateIs_hash_529, logic_uScript_MecanimStateIs_name_529,  logic_uScript_MecanimStateIs_hostOnly_529 );
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529.Yes;
				bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529.No;
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529_Yes )
				{
						Relay_In_533();
				}
				if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_529_No )
				{
						Relay_In_585();
				}
		}

		/// <summary>
		/// Reached after the delay in Relay_In_532. It compares the counter with B_531 and goes to
		/// Relay_In_536 when equal, or to Relay_In_545 otherwise.
		/// </summary>
		private void Relay_In_531()
		{

				logic_uScriptCon_CompareInt_A_531 = local_special_System_Int32;
				logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531.In(logic_uScriptCon_CompareInt_A_531, logic_uScriptCon_CompareInt_B_531);
				bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531_EqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531.EqualTo;
				bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531_NotEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531.NotEqualTo;
				if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531_EqualTo )
				{
						Relay_In_536();
				}
				if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_531_NotEqualTo )
				{
						Relay_In_545();
				}
		}

		/// <summary>
		/// Duration_532 is not assigned in these relays, so the wait uses whatever the node field
		/// holds. Afterwards Relay_In_531 branches on the special counter.
		/// </summary>
		private void Relay_In_532()
		{

				logic_uScript_DelayFixed_uScript_DelayFixed_532.In(logic_uScript_DelayFixed_Duration_532, logic_uScript_DelayFixed_SingleFrame_532, logic_uScript_DelayFixed_StopSignal_532);
				logic_uScript_DelayFixed_DrivenDelay_532 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_532_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_532.AfterDelay;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_532_AfterDelay )
				{
						Relay_In_531();
				}
		}

		/// <summary>
		/// Stop still reads AfterDelay and can go on to the counter check in Relay_In_531.
		/// </summary>
		private void Relay_Stop_532()
		{

				logic_uScript_DelayFixed_uScript_DelayFixed_532.Stop(logic_uScript_DelayFixed_Duration_532, logic_uScript_DelayFixed_SingleFrame_532, logic_uScript_DelayFixed_StopSignal_532);
				logic_uScript_DelayFixed_DrivenDelay_532 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_532_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_532.AfterDelay;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_532_AfterDelay )
				{
						Relay_In_531();
				}
		}

		/// <summary>
		/// No input is refreshed before DrivenDelay(); the node keeps the duration it was started
		/// with.
		/// </summary>
		private void Relay_DrivenDelay_532()
		{

				logic_uScript_DelayFixed_DrivenDelay_532 = logic_uScript_DelayFixed_uScript_DelayFixed_532.DrivenDelay();
				if ( logic_uScript_DelayFixed_DrivenDelay_532 )
				{ //finished
						if ( logic_uScript_DelayFixed_uScript_DelayFixed_532.AfterDelay )
						{
								Relay_In_531();
						}
				}
		}

		/// <summary>
		/// Same shape as Relay_In_532, with its own fixed duration field, but after the wait it
		/// branches through Relay_In_535.
		/// </summary>
		private void Relay_In_533()
		{

				logic_uScript_DelayFixed_uScript_DelayFixed_533.In(logic_uScript_DelayFixed_Duration_533, logic_uScript_DelayFixed_SingleFrame_533, logic_uScript_DelayFixed_StopSignal_533);
				logic_uScript_DelayFixed_DrivenDelay_533 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_533_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_533.AfterDelay;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_533_AfterDelay )
				{
						Relay_In_535();
				}
		}

		private void Relay_Stop_533()
		{

				logic_uScript_DelayFixed_uScript_DelayFixed_533.Stop(logic_uScript_DelayFixed_Duration_533, logic_uScript_DelayFixed_SingleFrame_533, logic_uScript_DelayFixed_StopSignal_533);
				logic_uScript_DelayFixed_DrivenDelay_533 = true;
				bool logic_uScript_DelayFixed_uScript_DelayFixed_533_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_533.AfterDelay;
				if ( logic_uScript_DelayFixed_uScript_DelayFixed_533_AfterDelay )
				{
						Relay_In_535();
				}
		}

		private void Relay_DrivenDelay_533()
		{

				logic_uScript_DelayFixed_DrivenDelay_533 = logic_uScript_DelayFixed_uScript_DelayFixed_533.DrivenDelay();
				if ( logic_uScript_DelayFixed_DrivenDelay_533 )
				{ //finished
						if ( logic_uScript_DelayFixed_uScript_DelayFixed_533.AfterDelay )
						{
								Relay_In_535();
						}
				}
		}

		/// <summary>
		/// Compares the counter with B_535. Equal goes to Relay_In_555, and any other value goes to
		/// Relay_In_550. The counter value comes from whichever effect chain last wrote it.
		/// </summary>
		private void Relay_In_535()
		{

				logic_uScriptCon_CompareInt_A_535 = local_special_System_Int32;
				logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535.In(logic_uScriptCon_CompareInt_A_535, logic_uScriptCon_CompareInt_B_535);
				bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535_EqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535.EqualTo;
				bool logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535_NotEqualTo = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535.NotEqualTo;
				if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535_EqualTo )
				{
						Relay_In_555();
				}
				if ( logic_uScriptCon_CompareInt_uScriptCon_CompareInt_535_NotEqualTo )
				{
						Relay_In_550();
				}
		}
} // END OF CLASS DEFINITION boss_012_logic
