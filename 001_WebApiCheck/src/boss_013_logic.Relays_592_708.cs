/*
 * Relay methods for one boss's behavior graph. Each relay copies shared locals such as
 * local_BossBase_BossBase, local_statehash_System_Int32 and local_signal_System_String into a
 * node's input fields, calls the node, then follows whichever boolean output ports came back true
 * into the next relay. A chain of MecanimStateIs checks tests the same state hash against a
 * different name at each node, so the first Yes decides the branch, and a chain of string compares
 * dispatches on the current signal. The boss rotation is sorted by three float compares into a
 * south, west or north flag, and each flag computes a speed toward the matching position and
 * starts a MoveBack node. Delay and MoveBack nodes arm a Driven flag when started and are
 * re-queried by their Driven relays, while effect locals link a create relay to a later destroy
 * relay.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class boss_013_logic : uScriptLogic
{
	/// <summary>
	/// Spawns an effect at local_move_east_position_UnityEngine_Vector3 under the node's preset
	/// name. The created body stays in logic_uScript_BossBaseCreateEffect_effectBody_592 and is not
	/// copied into a shared local, and Relay_In_1696 runs only when the node reports Out.
	/// </summary>
	private void Relay_In_592()
	{
		{
			logic_uScript_BossBaseCreateEffect_bossBase_592 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateEffect_position_592 = local_move_east_position_UnityEngine_Vector3;
			logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_592.In(logic_uScript_BossBaseCreateEffect_bossBase_592, logic_uScript_BossBaseCreateEffect_name_592, logic_uScript_BossBaseCreateEffect_position_592, out logic_uScript_BossBaseCreateEffect_effectBody_592);
			bool boolPortValue = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_592.Out;
			if (boolPortValue == true)
			{
				Relay_In_1696();
			}
		}
	}
	/// <summary>
	/// Starts the fixed-frame delay with its preset duration, fps, single-frame and stop-signal
	/// inputs, then arms DrivenDelay. If AfterDelay is already true on this same call, Relay_In_589
	/// runs at once instead of waiting for Relay_DrivenDelay_595.
	/// </summary>
	private void Relay_In_595()
	{
		{
			logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_595.In(logic_uScript_DelayFixedFrame_Duration_595, logic_uScript_DelayFixedFrame_Fps_595, logic_uScript_DelayFixedFrame_SingleFrame_595, logic_uScript_DelayFixedFrame_StopSignal_595);
			logic_uScript_DelayFixedFrame_DrivenDelay_595 = true;
			bool boolPortValue = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_595.AfterDelay;
			if (boolPortValue == true)
			{
				Relay_In_589();
			}
		}
	}
	/// <summary>
	/// Stop passes the same preset inputs as In and still follows AfterDelay into Relay_In_589, so
	/// a stop can continue the chain if the node reports the delay as finished.
	/// </summary>
	private void Relay_Stop_595()
	{
		{
			logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_595.Stop(logic_uScript_DelayFixedFrame_Duration_595, logic_uScript_DelayFixedFrame_Fps_595, logic_uScript_DelayFixedFrame_SingleFrame_595, logic_uScript_DelayFixedFrame_StopSignal_595);
			logic_uScript_DelayFixedFrame_DrivenDelay_595 = true;
			bool boolPortValue = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_595.AfterDelay;
			if (boolPortValue == true)
			{
				Relay_In_589();
			}
		}
	}
	/// <summary>
	/// Overwrites the armed flag with the result of DrivenDelay(). Once that returns false, this
	/// relay checks nothing further; while it returns true, Relay_In_589 fires on each call where
	/// AfterDelay is set.
	/// </summary>
	private void Relay_DrivenDelay_595()
	{
		{
			logic_uScript_DelayFixedFrame_DrivenDelay_595 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_595.DrivenDelay();
			if (logic_uScript_DelayFixedFrame_DrivenDelay_595)
			{
				if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_595.AfterDelay)
				{
					Relay_In_589();
				}
			}
		}
	}
	/// <summary>
	/// First step of a dispatch on local_signal_System_String. Same goes to Relay_False_1119, while
	/// Different falls through to Relay_In_665, which tests the same signal against its own B
	/// value. Both ports come from one In call and are checked separately, so the order of these
	/// two checks sets which relay starts first.
	/// </summary>
	private void Relay_In_600()
	{
		{
			logic_uScriptCon_CompareString_A_600 = local_signal_System_String;
			logic_uScriptCon_CompareString_uScriptCon_CompareString_600.In(logic_uScriptCon_CompareString_A_600, logic_uScriptCon_CompareString_B_600);
			bool boolPortValue = logic_uScriptCon_CompareString_uScriptCon_CompareString_600.Same;
			bool boolPortValue0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_600.Different;
			if (boolPortValue == true)
			{
				Relay_False_1119();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_665();
			}
		}
	}
	/// <summary>
	/// Destroys the effect held in local_rot_1_BossEffectBody, then on Out destroys the one in
	/// local_rot_2_BossEffectBody through Relay_In_604. Relay_In_1754 runs only after both destroys
	/// report Out, and a destroy without Out halts the chain there.
	/// </summary>
	private void Relay_In_602()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_602 = local_rot_1_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_602.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_602);
			bool boolPortValue = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_602.Out;
			if (boolPortValue == true)
			{
				Relay_In_604();
			}
		}
	}
	private void Relay_In_604()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_604 = local_rot_2_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_604.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_604);
			bool boolPortValue = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_604.Out;
			if (boolPortValue == true)
			{
				Relay_In_1754();
			}
		}
	}
	/// <summary>
	/// Same two-step destroy pattern for local_rot_3_BossEffectBody and then
	/// local_rot_4_BossEffectBody, ending in Relay_In_1755 only if both report Out.
	/// </summary>
	private void Relay_In_606()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_606 = local_rot_3_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_606.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_606);
			bool boolPortValue = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_606.Out;
			if (boolPortValue == true)
			{
				Relay_In_608();
			}
		}
	}
	private void Relay_In_608()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_608 = local_rot_4_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_608.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_608);
			bool boolPortValue = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_608.Out;
			if (boolPortValue == true)
			{
				Relay_In_1755();
			}
		}
	}
	/// <summary>
	/// Sends the preset signal name to the preset object without reading the node's Out port, so
	/// nothing is chained after it; 611 and 626 below follow the same one-shot pattern.
	/// </summary>
	private void Relay_SendSignal_610()
	{
		{
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_610.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_610, logic_uScriptAct_SendSignal_signalName_610);
		}
	}
	private void Relay_SendSignal_611()
	{
		{
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_611.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_611, logic_uScriptAct_SendSignal_signalName_611);
		}
	}
	private void Relay_SendSignal_626()
	{
		{
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_626.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_626, logic_uScriptAct_SendSignal_signalName_626);
		}
	}
	/// <summary>
	/// Head of a cascade that tests local_statehash_System_Int32 against a different preset state
	/// name at each node: 631, then 640, 674 and 645. The first Yes wins and later names are not
	/// tested. For example, a hash matching only 674's name goes No at 631 and 640, then reads the
	/// boss rotation in Relay_In_675.
	/// </summary>
	private void Relay_In_631()
	{
		{
			logic_uScript_MecanimStateIs_hash_631 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_631.In(logic_uScript_MecanimStateIs_hash_631, logic_uScript_MecanimStateIs_name_631, logic_uScript_MecanimStateIs_hostOnly_631);
			bool boolPortValue = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_631.Yes;
			bool boolPortValue0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_631.No;
			if (boolPortValue == true)
			{
				Relay_In_636();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_640();
			}
		}
	}
	/// <summary>
	/// Creates an effect under this node's preset name and stores it in
	/// local_discharge_BossEffectBody before Out is checked. The local therefore changes even when
	/// Relay_True_1949 is not reached.
	/// </summary>
	private void Relay_In_636()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_636 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_636.In(logic_uScript_BossBaseCreateBossEffect_bossBase_636, logic_uScript_BossBaseCreateBossEffect_name_636, out logic_uScript_BossBaseCreateBossEffect_effectBody_636);
			local_discharge_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_636;
			bool boolPortValue = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_636.Out;
			if (boolPortValue == true)
			{
				Relay_True_1949();
			}
		}
	}
	/// <summary>
	/// Second link of the state cascade: Yes leaves for Relay_In_1409, and No continues to the
	/// rotation check in Relay_In_674.
	/// </summary>
	private void Relay_In_640()
	{
		{
			logic_uScript_MecanimStateIs_hash_640 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_640.In(logic_uScript_MecanimStateIs_hash_640, logic_uScript_MecanimStateIs_name_640, logic_uScript_MecanimStateIs_hostOnly_640);
			bool boolPortValue = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_640.Yes;
			bool boolPortValue0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_640.No;
			if (boolPortValue == true)
			{
				Relay_In_1409();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_674();
			}
		}
	}
	/// <summary>
	/// Same create pattern, kept in local_discharge_atk_BossEffectBody so a later relay can reach
	/// that effect. The local is written before Out is checked, and Relay_In_771 follows only on
	/// Out.
	/// </summary>
	private void Relay_In_641()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_641 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_641.In(logic_uScript_BossBaseCreateBossEffect_bossBase_641, logic_uScript_BossBaseCreateBossEffect_name_641, out logic_uScript_BossBaseCreateBossEffect_effectBody_641);
			local_discharge_atk_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_641;
			bool boolPortValue = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_641.Out;
			if (boolPortValue == true)
			{
				Relay_In_771();
			}
		}
	}
	/// <summary>
	/// Last shown link of the state cascade. Yes sends signal 647, whose Out runs the rotation
	/// sorting in Relay_In_678; No passes to Relay_In_719.
	/// </summary>
	private void Relay_In_645()
	{
		{
			logic_uScript_MecanimStateIs_hash_645 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_645.In(logic_uScript_MecanimStateIs_hash_645, logic_uScript_MecanimStateIs_name_645, logic_uScript_MecanimStateIs_hostOnly_645);
			bool boolPortValue = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_645.Yes;
			bool boolPortValue0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_645.No;
			if (boolPortValue == true)
			{
				Relay_SendSignal_647();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_719();
			}
		}
	}
	/// <summary>
	/// Unlike 610, 611 or 626, this signal's Out port is followed, chaining into the rotation
	/// compares.
	/// </summary>
	private void Relay_SendSignal_647()
	{
		{
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_647.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_647, logic_uScriptAct_SendSignal_signalName_647);
			bool boolPortValue = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_647.Out;
			if (boolPortValue == true)
			{
				Relay_In_678();
			}
		}
	}
	/// <summary>
	/// Starts the MoveBack node with local_654_System_Single as its speed, which Relay_In_651
	/// computes just before calling this relay; time0 and stopSignals keep their preset values.
	/// Driven is armed here and later replaced by the node's own Driven() result in
	/// Relay_Driven_649.
	/// </summary>
	private void Relay_In_649()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_649 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_649 = local_654_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_649.In(logic_uScript_BossBaseMoveBack_bossBase0_649, logic_uScript_BossBaseMoveBack_time0_649, logic_uScript_BossBaseMoveBack_speed0_649, logic_uScript_BossBaseMoveBack_stopSignals_649);
			logic_uScript_BossBaseMoveBack_Driven_649 = true;
		}
	}
	/// <summary>
	/// Cancel refreshes the boss and the speed from the shared locals first, so the node gets the
	/// same inputs as In, and it re-arms Driven to true.
	/// </summary>
	private void Relay_Cancel_649()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_649 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_649 = local_654_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_649.Cancel(logic_uScript_BossBaseMoveBack_bossBase0_649, logic_uScript_BossBaseMoveBack_time0_649, logic_uScript_BossBaseMoveBack_speed0_649, logic_uScript_BossBaseMoveBack_stopSignals_649);
			logic_uScript_BossBaseMoveBack_Driven_649 = true;
		}
	}
	/// <summary>
	/// Copies the locals again before asking Driven(), so a changed boss or speed is fed in on
	/// every call. The branch is empty, so whatever Driven() returns, no relay follows from here.
	/// </summary>
	private void Relay_Driven_649()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_649 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_649 = local_654_System_Single;
			logic_uScript_BossBaseMoveBack_Driven_649 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_649.Driven();
			if (logic_uScript_BossBaseMoveBack_Driven_649)
			{
			}
		}
	}
	/// <summary>
	/// Computes a speed from the boss toward local_move_north_position_UnityEngine_Vector3 into
	/// local_654_System_Single, which Relay_In_649 reads. This relay must run before 649 for the
	/// move to use the north speed.
	/// </summary>
	private void Relay_In_651()
	{
		{
			logic_uScript_BossBaseGetMoveSpeed_bossBase_651 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetMoveSpeed_to0_651 = local_move_north_position_UnityEngine_Vector3;
			logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_651.In(logic_uScript_BossBaseGetMoveSpeed_bossBase_651, logic_uScript_BossBaseGetMoveSpeed_to0_651, out logic_uScript_BossBaseGetMoveSpeed_speed_651);
			local_654_System_Single = logic_uScript_BossBaseGetMoveSpeed_speed_651;
			bool boolPortValue = logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_651.Out;
			if (boolPortValue == true)
			{
				Relay_In_649();
			}
		}
	}
	/// <summary>
	/// A second cascade on the same hash: Yes starts the delay in Relay_In_659, and No tries the
	/// next name in Relay_In_661.
	/// </summary>
	private void Relay_In_656()
	{
		{
			logic_uScript_MecanimStateIs_hash_656 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_656.In(logic_uScript_MecanimStateIs_hash_656, logic_uScript_MecanimStateIs_name_656, logic_uScript_MecanimStateIs_hostOnly_656);
			bool boolPortValue = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_656.Yes;
			bool boolPortValue0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_656.No;
			if (boolPortValue == true)
			{
				Relay_In_659();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_661();
			}
		}
	}
	private void Relay_SendSignal_658()
	{
		{
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_658.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_658, logic_uScriptAct_SendSignal_signalName_658);
		}
	}
	/// <summary>
	/// AfterDelay and Stopped both lead to signal 658, so the signal goes out whether the delay
	/// ends on its own or is stopped. If both ports are true in one call, the signal is sent twice.
	/// </summary>
	private void Relay_In_659()
	{
		{
			logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.In(logic_uScript_DelayFixedFrame_Duration_659, logic_uScript_DelayFixedFrame_Fps_659, logic_uScript_DelayFixedFrame_SingleFrame_659, logic_uScript_DelayFixedFrame_StopSignal_659);
			logic_uScript_DelayFixedFrame_DrivenDelay_659 = true;
			bool boolPortValue = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.AfterDelay;
			bool boolPortValue0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.Stopped;
			if (boolPortValue == true)
			{
				Relay_SendSignal_658();
			}
			
			if (boolPortValue0 == true)
			{
				Relay_SendSignal_658();
			}
		}
	}
	/// <summary>
	/// Stop reads the same two ports as In and routes both to signal 658, so a stop that the node
	/// reports as Stopped still sends the signal.
	/// </summary>
	private void Relay_Stop_659()
	{
		{
			logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.Stop(logic_uScript_DelayFixedFrame_Duration_659, logic_uScript_DelayFixedFrame_Fps_659, logic_uScript_DelayFixedFrame_SingleFrame_659, logic_uScript_DelayFixedFrame_StopSignal_659);
			logic_uScript_DelayFixedFrame_DrivenDelay_659 = true;
			bool boolPortValue = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.AfterDelay;
			bool boolPortValue0 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.Stopped;
			if (boolPortValue == true)
			{
				Relay_SendSignal_658();
			}
			
			if (boolPortValue0 == true)
			{
				Relay_SendSignal_658();
			}
		}
	}
	/// <summary>
	/// Polls node 659. Once DrivenDelay() returns false, neither port is checked; while it returns
	/// true, each set port sends signal 658, which can happen twice in one poll.
	/// </summary>
	private void Relay_DrivenDelay_659()
	{
		{
			logic_uScript_DelayFixedFrame_DrivenDelay_659 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.DrivenDelay();
			if (logic_uScript_DelayFixedFrame_DrivenDelay_659)
			{
				if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.AfterDelay)
				{
					Relay_SendSignal_658();
				}
				
				if (logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_659.Stopped)
				{
					Relay_SendSignal_658();
				}
			}
		}
	}
	/// <summary>
	/// Yes sends signal 664, whose Out continues to Relay_In_1851; No passes the hash on to
	/// Relay_In_714.
	/// </summary>
	private void Relay_In_661()
	{
		{
			logic_uScript_MecanimStateIs_hash_661 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_661.In(logic_uScript_MecanimStateIs_hash_661, logic_uScript_MecanimStateIs_name_661, logic_uScript_MecanimStateIs_hostOnly_661);
			bool boolPortValue = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_661.Yes;
			bool boolPortValue0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_661.No;
			if (boolPortValue == true)
			{
				Relay_SendSignal_664();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_714();
			}
		}
	}
	/// <summary>
	/// Sets the preset trigger name on the boss with its hostOnly flag. No output port is read, so
	/// nothing follows this relay.
	/// </summary>
	private void Relay_In_663()
	{
		{
			logic_uScript_BossBaseStateSetTrigger_bossBase_663 = local_BossBase_BossBase;
			logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_663.In(logic_uScript_BossBaseStateSetTrigger_bossBase_663, logic_uScript_BossBaseStateSetTrigger_name_663, logic_uScript_BossBaseStateSetTrigger_hostOnly_663);
		}
	}
	private void Relay_SendSignal_664()
	{
		{
			logic_uScriptAct_SendSignal_uScriptAct_SendSignal_664.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_664, logic_uScriptAct_SendSignal_signalName_664);
			bool boolPortValue = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_664.Out;
			if (boolPortValue == true)
			{
				Relay_In_1851();
			}
		}
	}
	/// <summary>
	/// Second signal test in the dispatch: Same goes to Relay_In_1997, and Different passes the
	/// signal on to Relay_In_1275.
	/// </summary>
	private void Relay_In_665()
	{
		{
			logic_uScriptCon_CompareString_A_665 = local_signal_System_String;
			logic_uScriptCon_CompareString_uScriptCon_CompareString_665.In(logic_uScriptCon_CompareString_A_665, logic_uScriptCon_CompareString_B_665);
			bool boolPortValue = logic_uScriptCon_CompareString_uScriptCon_CompareString_665.Same;
			bool boolPortValue0 = logic_uScriptCon_CompareString_uScriptCon_CompareString_665.Different;
			if (boolPortValue == true)
			{
				Relay_In_1997();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_1275();
			}
		}
	}
	/// <summary>
	/// Creates an effect under this node's preset name and keeps it in
	/// local_absorption_before_BossEffectBody before checking Out. Relay_In_670 destroys whatever
	/// that local holds, so this relay has to run first for that destroy to hit this effect.
	/// </summary>
	private void Relay_In_667()
	{
		{
			logic_uScript_BossBaseCreateBossEffect_bossBase_667 = local_BossBase_BossBase;
			logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_667.In(logic_uScript_BossBaseCreateBossEffect_bossBase_667, logic_uScript_BossBaseCreateBossEffect_name_667, out logic_uScript_BossBaseCreateBossEffect_effectBody_667);
			local_absorption_before_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_667;
			bool boolPortValue = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_667.Out;
			if (boolPortValue == true)
			{
				Relay_In_819();
			}
		}
	}
	/// <summary>
	/// Destroys the effect stored by Relay_In_667, then continues to Relay_In_861 only if the
	/// destroy reports Out.
	/// </summary>
	private void Relay_In_670()
	{
		{
			logic_uScript_BossBaseDestroyBossEffect_effectBody_670 = local_absorption_before_BossEffectBody;
			logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_670.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_670);
			bool boolPortValue = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_670.Out;
			if (boolPortValue == true)
			{
				Relay_In_861();
			}
		}
	}
	/// <summary>
	/// Yes reads the boss posture through Relay_In_675, and No passes to the last shown check,
	/// Relay_In_645.
	/// </summary>
	private void Relay_In_674()
	{
		{
			logic_uScript_MecanimStateIs_hash_674 = local_statehash_System_Int32;
			logic_uScript_MecanimStateIs_uScript_MecanimStateIs_674.In(logic_uScript_MecanimStateIs_hash_674, logic_uScript_MecanimStateIs_name_674, logic_uScript_MecanimStateIs_hostOnly_674);
			bool boolPortValue = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_674.Yes;
			bool boolPortValue0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_674.No;
			if (boolPortValue == true)
			{
				Relay_In_675();
			}
			if (boolPortValue0 == true)
			{
				Relay_In_645();
			}
		}
	}
	/// <summary>
	/// Keeps only the rotation, in local_boss_rotate_System_Single; position and forward stay in
	/// the node's fields, and no port is followed. Within this cascade, 645 is reached only when
	/// 674 says No. The rotation compared by Relay_In_678 therefore comes from an earlier run of
	/// this relay, not from the current call.
	/// </summary>
	private void Relay_In_675()
	{
		{
			logic_uScript_BossBaseGetPosture_bossBase_675 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_675.In(logic_uScript_BossBaseGetPosture_bossBase_675, out logic_uScript_BossBaseGetPosture_position_675, out logic_uScript_BossBaseGetPosture_rotation_675, out logic_uScript_BossBaseGetPosture_forword_675);
			local_boss_rotate_System_Single = logic_uScript_BossBaseGetPosture_rotation_675;
		}
	}
	/// <summary>
	/// Sorts local_boss_rotate_System_Single by three chained checks against B_678, B_680 and
	/// B_682. Not above B_678 sets south, not above B_680 sets west, not above B_682 sets north,
	/// and anything higher goes to Relay_True_711. For example, if B_678 were 90 and B_680 were
	/// 180, a rotation of 120 passes the first check and fails the second, so west is set and
	/// Relay_In_692 moves toward the west position.
	/// </summary>
	private void Relay_In_678()
	{
		{
			logic_uScriptCon_CompareFloat_A_678 = local_boss_rotate_System_Single;
			logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_678.In(logic_uScriptCon_CompareFloat_A_678, logic_uScriptCon_CompareFloat_B_678);
			bool boolPortValue = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_678.GreaterThan;
			bool boolPortValue0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_678.LessThanOrEqualTo;
			if (boolPortValue == true)
			{
				Relay_In_680();
			}
			if (boolPortValue0 == true)
			{
				Relay_True_704();
			}
		}
	}
	/// <summary>
	/// Reached only when the rotation is above B_678, so the west branch here covers B_678 &lt;
	/// rotation &lt;= B_680.
	/// </summary>
	private void Relay_In_680()
	{
		{
			logic_uScriptCon_CompareFloat_A_680 = local_boss_rotate_System_Single;
			logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_680.In(logic_uScriptCon_CompareFloat_A_680, logic_uScriptCon_CompareFloat_B_680);
			bool boolPortValue = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_680.GreaterThan;
			bool boolPortValue0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_680.LessThanOrEqualTo;
			if (boolPortValue == true)
			{
				Relay_In_682();
			}
			if (boolPortValue0 == true)
			{
				Relay_True_707();
			}
		}
	}
	/// <summary>
	/// Reached only above B_680. A value above B_682 goes to Relay_True_711; otherwise north is set
	/// and the move toward the north position starts through Relay_In_651.
	/// </summary>
	private void Relay_In_682()
	{
		{
			logic_uScriptCon_CompareFloat_A_682 = local_boss_rotate_System_Single;
			logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_682.In(logic_uScriptCon_CompareFloat_A_682, logic_uScriptCon_CompareFloat_B_682);
			bool boolPortValue = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_682.GreaterThan;
			bool boolPortValue0 = logic_uScriptCon_CompareFloat_uScriptCon_CompareFloat_682.LessThanOrEqualTo;
			if (boolPortValue == true)
			{
				Relay_True_711();
			}
			if (boolPortValue0 == true)
			{
				Relay_True_708();
			}
		}
	}
	/// <summary>
	/// Same speed-then-move pair as 651 and 649, aimed at
	/// local_move_east_position_UnityEngine_Vector3. The speed goes into local_688_System_Single,
	/// which Relay_In_687 reads.
	/// </summary>
	private void Relay_In_686()
	{
		{
			logic_uScript_BossBaseGetMoveSpeed_bossBase_686 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetMoveSpeed_to0_686 = local_move_east_position_UnityEngine_Vector3;
			logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_686.In(logic_uScript_BossBaseGetMoveSpeed_bossBase_686, logic_uScript_BossBaseGetMoveSpeed_to0_686, out logic_uScript_BossBaseGetMoveSpeed_speed_686);
			local_688_System_Single = logic_uScript_BossBaseGetMoveSpeed_speed_686;
			bool boolPortValue = logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_686.Out;
			if (boolPortValue == true)
			{
				Relay_In_687();
			}
		}
	}
	/// <summary>
	/// Starts the move with the east speed from local_688_System_Single and arms Driven, which
	/// Relay_Driven_687 later overwrites with the node's own answer.
	/// </summary>
	private void Relay_In_687()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_687 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_687 = local_688_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_687.In(logic_uScript_BossBaseMoveBack_bossBase0_687, logic_uScript_BossBaseMoveBack_time0_687, logic_uScript_BossBaseMoveBack_speed0_687, logic_uScript_BossBaseMoveBack_stopSignals_687);
			logic_uScript_BossBaseMoveBack_Driven_687 = true;
		}
	}
	private void Relay_Cancel_687()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_687 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_687 = local_688_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_687.Cancel(logic_uScript_BossBaseMoveBack_bossBase0_687, logic_uScript_BossBaseMoveBack_time0_687, logic_uScript_BossBaseMoveBack_speed0_687, logic_uScript_BossBaseMoveBack_stopSignals_687);
			logic_uScript_BossBaseMoveBack_Driven_687 = true;
		}
	}
	/// <summary>
	/// Refreshes the boss and the east speed before Driven(); the empty branch chains nothing
	/// either way.
	/// </summary>
	private void Relay_Driven_687()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_687 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_687 = local_688_System_Single;
			logic_uScript_BossBaseMoveBack_Driven_687 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_687.Driven();
			if (logic_uScript_BossBaseMoveBack_Driven_687)
			{
			}
		}
	}
	/// <summary>
	/// West pair: this relay stores the speed toward local_move_west_position_UnityEngine_Vector3
	/// in local_694_System_Single, and Relay_In_693 starts the move with it.
	/// </summary>
	private void Relay_In_692()
	{
		{
			logic_uScript_BossBaseGetMoveSpeed_bossBase_692 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetMoveSpeed_to0_692 = local_move_west_position_UnityEngine_Vector3;
			logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_692.In(logic_uScript_BossBaseGetMoveSpeed_bossBase_692, logic_uScript_BossBaseGetMoveSpeed_to0_692, out logic_uScript_BossBaseGetMoveSpeed_speed_692);
			local_694_System_Single = logic_uScript_BossBaseGetMoveSpeed_speed_692;
			bool boolPortValue = logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_692.Out;
			if (boolPortValue == true)
			{
				Relay_In_693();
			}
		}
	}
	private void Relay_In_693()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_693 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_693 = local_694_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_693.In(logic_uScript_BossBaseMoveBack_bossBase0_693, logic_uScript_BossBaseMoveBack_time0_693, logic_uScript_BossBaseMoveBack_speed0_693, logic_uScript_BossBaseMoveBack_stopSignals_693);
			logic_uScript_BossBaseMoveBack_Driven_693 = true;
		}
	}
	private void Relay_Cancel_693()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_693 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_693 = local_694_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_693.Cancel(logic_uScript_BossBaseMoveBack_bossBase0_693, logic_uScript_BossBaseMoveBack_time0_693, logic_uScript_BossBaseMoveBack_speed0_693, logic_uScript_BossBaseMoveBack_stopSignals_693);
			logic_uScript_BossBaseMoveBack_Driven_693 = true;
		}
	}
	/// <summary>
	/// Refreshes the boss and the west speed on every call; no relay follows, whatever Driven()
	/// returns.
	/// </summary>
	private void Relay_Driven_693()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_693 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_693 = local_694_System_Single;
			logic_uScript_BossBaseMoveBack_Driven_693 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_693.Driven();
			if (logic_uScript_BossBaseMoveBack_Driven_693)
			{
			}
		}
	}
	/// <summary>
	/// South move: it uses local_700_System_Single, which Relay_In_699 fills just before calling
	/// this relay.
	/// </summary>
	private void Relay_In_698()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_698 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_698 = local_700_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_698.In(logic_uScript_BossBaseMoveBack_bossBase0_698, logic_uScript_BossBaseMoveBack_time0_698, logic_uScript_BossBaseMoveBack_speed0_698, logic_uScript_BossBaseMoveBack_stopSignals_698);
			logic_uScript_BossBaseMoveBack_Driven_698 = true;
		}
	}
	private void Relay_Cancel_698()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_698 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_698 = local_700_System_Single;
			logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_698.Cancel(logic_uScript_BossBaseMoveBack_bossBase0_698, logic_uScript_BossBaseMoveBack_time0_698, logic_uScript_BossBaseMoveBack_speed0_698, logic_uScript_BossBaseMoveBack_stopSignals_698);
			logic_uScript_BossBaseMoveBack_Driven_698 = true;
		}
	}
	/// <summary>
	/// Refreshes the boss and the south speed before Driven(); the empty branch chains nothing
	/// either way.
	/// </summary>
	private void Relay_Driven_698()
	{
		{
			logic_uScript_BossBaseMoveBack_bossBase0_698 = local_BossBase_BossBase;
			logic_uScript_BossBaseMoveBack_speed0_698 = local_700_System_Single;
			logic_uScript_BossBaseMoveBack_Driven_698 = logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_698.Driven();
			if (logic_uScript_BossBaseMoveBack_Driven_698)
			{
			}
		}
	}
	/// <summary>
	/// Computes the speed toward local_move_south_position_UnityEngine_Vector3 into
	/// local_700_System_Single, then starts the south move on Out.
	/// </summary>
	private void Relay_In_699()
	{
		{
			logic_uScript_BossBaseGetMoveSpeed_bossBase_699 = local_BossBase_BossBase;
			logic_uScript_BossBaseGetMoveSpeed_to0_699 = local_move_south_position_UnityEngine_Vector3;
			logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_699.In(logic_uScript_BossBaseGetMoveSpeed_bossBase_699, logic_uScript_BossBaseGetMoveSpeed_to0_699, out logic_uScript_BossBaseGetMoveSpeed_speed_699);
			local_700_System_Single = logic_uScript_BossBaseGetMoveSpeed_speed_699;
			bool boolPortValue = logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_699.Out;
			if (boolPortValue == true)
			{
				Relay_In_698();
			}
		}
	}
	/// <summary>
	/// Sets local_south_pos_System_Boolean to true and, on Out, computes the south speed and starts
	/// the move. The other direction flags are not cleared here, so a flag set on an earlier pass
	/// can stay true.
	/// </summary>
	private void Relay_True_704()
	{
		{
			logic_uScriptAct_SetBool_uScriptAct_SetBool_704.True(out logic_uScriptAct_SetBool_Target_704);
			local_south_pos_System_Boolean = logic_uScriptAct_SetBool_Target_704;
			bool boolPortValue = logic_uScriptAct_SetBool_uScriptAct_SetBool_704.Out;
			if (boolPortValue == true)
			{
				Relay_In_699();
			}
		}
	}
	/// <summary>
	/// Writes false to the same flag but continues into the same Relay_In_699, so the south move
	/// starts either way; only the stored flag differs.
	/// </summary>
	private void Relay_False_704()
	{
		{
			logic_uScriptAct_SetBool_uScriptAct_SetBool_704.False(out logic_uScriptAct_SetBool_Target_704);
			local_south_pos_System_Boolean = logic_uScriptAct_SetBool_Target_704;
			bool boolPortValue = logic_uScriptAct_SetBool_uScriptAct_SetBool_704.Out;
			if (boolPortValue == true)
			{
				Relay_In_699();
			}
		}
	}
	/// <summary>
	/// Sets local_west_pos_System_Boolean and then starts the west speed-and-move pair through
	/// Relay_In_692.
	/// </summary>
	private void Relay_True_707()
	{
		{
			logic_uScriptAct_SetBool_uScriptAct_SetBool_707.True(out logic_uScriptAct_SetBool_Target_707);
			local_west_pos_System_Boolean = logic_uScriptAct_SetBool_Target_707;
			bool boolPortValue = logic_uScriptAct_SetBool_uScriptAct_SetBool_707.Out;
			if (boolPortValue == true)
			{
				Relay_In_692();
			}
		}
	}
	/// <summary>
	/// As with 643, the False variant still runs the west move; only local_west_pos_System_Boolean
	/// differs.
	/// </summary>
	private void Relay_False_707()
	{
		{
			logic_uScriptAct_SetBool_uScriptAct_SetBool_707.False(out logic_uScriptAct_SetBool_Target_707);
			local_west_pos_System_Boolean = logic_uScriptAct_SetBool_Target_707;
			bool boolPortValue = logic_uScriptAct_SetBool_uScriptAct_SetBool_707.Out;
			if (boolPortValue == true)
			{
				Relay_In_692();
			}
		}
	}
	/// <summary>
	/// Sets local_north_pos_System_Boolean and then computes the north speed in Relay_In_651, which
	/// starts MoveBack node 649.
	/// </summary>
	private void Relay_True_708()
	{
		{
			logic_uScriptAct_SetBool_uScriptAct_SetBool_708.True(out logic_uScriptAct_SetBool_Target_708);
			local_north_pos_System_Boolean = logic_uScriptAct_SetBool_Target_708;
			bool boolPortValue = logic_uScriptAct_SetBool_uScriptAct_SetBool_708.Out;
			if (boolPortValue == true)
			{
				Relay_In_651();
			}
		}
	}
	/// <summary>
	/// The False variant writes false to the north flag but still starts the same north move.
	/// </summary>
	private void Relay_False_708()
	{
		{
			logic_uScriptAct_SetBool_uScriptAct_SetBool_708.False(out logic_uScriptAct_SetBool_Target_708);
			local_north_pos_System_Boolean = logic_uScriptAct_SetBool_Target_708;
			bool boolPortValue = logic_uScriptAct_SetBool_uScriptAct_SetBool_708.Out;
			if (boolPortValue == true)
			{
				Relay_In_651();
			}
		}
	}
}
