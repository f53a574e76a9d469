/*
 * Relay methods of a uScriptLogic partial class, each of which fires one node of the
 * boss_013_logic graph. A relay copies shared local fields, such as local_BossBase_BossBase or a
 * position vector, into the node's input fields, then calls the node's In, SendSignal or Stop. It
 * then reads the node's output flags and calls the next relay for each flag that is true. Control
 * therefore moves as a chain of nested synchronous calls through this and other parts of the
 * class. Node results written back to shared locals, such as local_rodposi_System_Int32,
 * local_discharge_loop_System_Single and the effect-body locals, become inputs for later relays.
 * Each delay node has three entry points (In, Stop and DrivenDelay) that lead to the same
 * successors, so the delay's outcome reaches the graph whichever entry observes it.
 */
using System;
using UnityEngine;


public partial class boss_013_logic : uScriptLogic
{
	/// <summary>
	/// Copies the shared boss reference into the node's own input field right before the call, so
	/// the node gets whatever local_BossBase_BossBase holds at that moment. No output flag is read,
	/// so the chain ends when In returns.
	/// </summary>
	private void Relay_In_1675()
	{
		logic_uScript_BossBaseFinishFirstContact_bossBase_1675 = local_BossBase_BossBase;
		this.logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_1675.In(logic_uScript_BossBaseFinishFirstContact_bossBase_1675);
	}
	
	/// <summary>
	/// Only bossBase is refreshed from a local. The enable, size and force inputs are fields passed
	/// as they stand, so any change to them affects every later call. Relay_In_1979 runs only if
	/// the node reports Out.
	/// </summary>
	private void Relay_In_1678()
	{
		logic_uScript_BossBaseSetInviolabilityArea_bossBase_1678 = local_BossBase_BossBase;
		this.logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1678.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_1678, logic_uScript_BossBaseSetInviolabilityArea_enable_1678, logic_uScript_BossBaseSetInviolabilityArea_size_1678, logic_uScript_BossBaseSetInviolabilityArea_force_1678);
		bool test = this.logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_1678.Out;
		if ( test == true )
		{
			Relay_In_1979();
		}
	}
	
	/// <summary>
	/// Object and signal name are fields, not locals, so this relay always sends the same
	/// configured pair unless those fields are changed. The chain continues at Relay_In_183 only
	/// when Out is true after the send.
	/// </summary>
	private void Relay_SendSignal_1681()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1681.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1681, logic_uScriptAct_SendSignal_signalName_1681);
		bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1681.Out;
		if ( test == true )
		{
			Relay_In_183();
		}
	}
	
	/// <summary>
	/// Same pattern as Relay_SendSignal_1681 with its own target and signal fields. Success leads
	/// to Relay_In_191.
	/// </summary>
	private void Relay_SendSignal_1682()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1682.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1682, logic_uScriptAct_SendSignal_signalName_1682);
		bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1682.Out;
		if ( test == true )
		{
			Relay_In_191();
		}
	}
	
	/// <summary>
	/// Same pattern again. Success leads to Relay_In_159.
	/// </summary>
	private void Relay_SendSignal_1683()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1683.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1683, logic_uScriptAct_SendSignal_signalName_1683);
		bool test = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1683.Out;
		if ( test == true )
		{
			Relay_In_159();
		}
	}
	
	/// <summary>
	/// The node fills TargetInt from the Min and Max fields, and the value is copied to
	/// local_rodposi_System_Int32 before Out is checked. The local is therefore updated even if the
	/// chain stops here. Relay_In_1686 later reads it as its B input.
	/// </summary>
	private void Relay_In_1684()
	{
		this.logic_uScriptAct_SetRandomTrueInt_uScriptAct_SetRandomTrueInt_1684.In(logic_uScriptAct_SetRandomTrueInt_Min_1684, logic_uScriptAct_SetRandomTrueInt_Max_1684, out logic_uScriptAct_SetRandomTrueInt_TargetInt_1684);
		local_rodposi_System_Int32 = logic_uScriptAct_SetRandomTrueInt_TargetInt_1684;
		bool test = this.logic_uScriptAct_SetRandomTrueInt_uScriptAct_SetRandomTrueInt_1684.Out;
		if ( test == true )
		{
			Relay_In_562();
		}
	}
	
	/// <summary>
	/// Compares the fixed A field against the value last stored in local_rodposi_System_Int32 by
	/// Relay_In_1684. If Relay_In_1686 runs before any draw, it compares against whatever that
	/// local already held.
	/// </summary>
	private void Relay_In_1686()
	{
		logic_uScriptCon_CompareInt_B_1686 = local_rodposi_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1686.In(logic_uScriptCon_CompareInt_A_1686, logic_uScriptCon_CompareInt_B_1686);
		bool test_0 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1686.EqualTo;
		bool test_1 = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1686.NotEqualTo;
		// The two flags are tested independently rather than with else. The equal branch goes to
		// Relay_In_602 and the unequal one to Relay_In_606, and if both flags were ever set, both
		// branches would run in that order.
		if ( test_0 == true )
		{
			Relay_In_602();
		}
		if ( test_1 == true )
		{
			Relay_In_606();
		}
	}
	
	/// <summary>
	/// Plays the sound named by the field and reads Immediate right after In returns. When it is
	/// true, Relay_In_487 runs within this same call chain.
	/// </summary>
	private void Relay_In_1690()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1690.In(logic_uScript_PlaySound_name_1690);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1690.Immediate;
		if ( test == true )
		{
			Relay_In_487();
		}
	}
	
	/// <summary>
	/// Same as Relay_In_1690 with its own sound name field. Continues at Relay_In_488.
	/// </summary>
	private void Relay_In_1691()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1691.In(logic_uScript_PlaySound_name_1691);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1691.Immediate;
		if ( test == true )
		{
			Relay_In_488();
		}
	}
	
	/// <summary>
	/// Fire-and-forget sound: no output flag is read, so nothing follows from this relay.
	/// </summary>
	private void Relay_In_1692()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1692.In(logic_uScript_PlaySound_name_1692);
	}
	
	/// <summary>
	/// Continues at Relay_In_570 when the node reports Immediate.
	/// </summary>
	private void Relay_In_1693()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1693.In(logic_uScript_PlaySound_name_1693);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1693.Immediate;
		if ( test == true )
		{
			Relay_In_570();
		}
	}
	
	/// <summary>
	/// Fire-and-forget, like Relay_In_1692.
	/// </summary>
	private void Relay_In_1694()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1694.In(logic_uScript_PlaySound_name_1694);
	}
	
	/// <summary>
	/// Fire-and-forget, like Relay_In_1692.
	/// </summary>
	private void Relay_In_1695()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1695.In(logic_uScript_PlaySound_name_1695);
	}
	
	/// <summary>
	/// Continues at Relay_In_590 when Immediate is set.
	/// </summary>
	private void Relay_In_1696()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1696.In(logic_uScript_PlaySound_name_1696);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1696.Immediate;
		if ( test == true )
		{
			Relay_In_590();
		}
	}
	
	/// <summary>
	/// Fire-and-forget, like Relay_In_1692.
	/// </summary>
	private void Relay_In_1697()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1697.In(logic_uScript_PlaySound_name_1697);
	}
	
	/// <summary>
	/// Each of the sound relays from here on that reads Immediate hands control to a different part
	/// of the graph (979, 1013, 1095, 1264, 1215, 521, 1234, 1252, 1501). The node type is shared,
	/// but every relay owns its own node instance and name field.
	/// </summary>
	private void Relay_In_1698()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1698.In(logic_uScript_PlaySound_name_1698);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1698.Immediate;
		if ( test == true )
		{
			Relay_In_979();
		}
	}
	
	private void Relay_In_1699()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1699.In(logic_uScript_PlaySound_name_1699);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1699.Immediate;
		if ( test == true )
		{
			Relay_In_1013();
		}
	}
	
	private void Relay_In_1700()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1700.In(logic_uScript_PlaySound_name_1700);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1700.Immediate;
		if ( test == true )
		{
			Relay_In_1095();
		}
	}
	
	private void Relay_In_1701()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1701.In(logic_uScript_PlaySound_name_1701);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1701.Immediate;
		if ( test == true )
		{
			Relay_In_1264();
		}
	}
	
	/// <summary>
	/// Fire-and-forget.
	/// </summary>
	private void Relay_In_1702()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1702.In(logic_uScript_PlaySound_name_1702);
	}
	
	/// <summary>
	/// Fire-and-forget.
	/// </summary>
	private void Relay_In_1703()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1703.In(logic_uScript_PlaySound_name_1703);
	}
	
	private void Relay_In_1704()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1704.In(logic_uScript_PlaySound_name_1704);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1704.Immediate;
		if ( test == true )
		{
			Relay_In_1215();
		}
	}
	
	private void Relay_In_1705()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1705.In(logic_uScript_PlaySound_name_1705);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1705.Immediate;
		if ( test == true )
		{
			Relay_In_521();
		}
	}
	
	private void Relay_In_1706()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1706.In(logic_uScript_PlaySound_name_1706);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1706.Immediate;
		if ( test == true )
		{
			Relay_In_1234();
		}
	}
	
	private void Relay_In_1707()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1707.In(logic_uScript_PlaySound_name_1707);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1707.Immediate;
		if ( test == true )
		{
			Relay_In_1252();
		}
	}
	
	private void Relay_In_1708()
	{
		this.logic_uScript_PlaySound_uScript_PlaySound_1708.In(logic_uScript_PlaySound_name_1708);
		bool test = this.logic_uScript_PlaySound_uScript_PlaySound_1708.Immediate;
		if ( test == true )
		{
			Relay_In_1501();
		}
	}
	
	/// <summary>
	/// Passes Duration, Fps, SingleFrame and StopSignal to the fixed-frame delay node. The
	/// DrivenDelay field is then set to true; Relay_DrivenDelay_1709 later overwrites it with the
	/// node's own DrivenDelay() result.
	/// </summary>
	private void Relay_In_1709()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1709.In(logic_uScript_DelayFixedFrame_Duration_1709, logic_uScript_DelayFixedFrame_Fps_1709, logic_uScript_DelayFixedFrame_SingleFrame_1709, logic_uScript_DelayFixedFrame_StopSignal_1709);
		logic_uScript_DelayFixedFrame_DrivenDelay_1709 = true;
		// If AfterDelay is already true when In returns, Relay_In_768 runs immediately instead of
		// waiting for a later DrivenDelay poll.
		bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1709.AfterDelay;
		if ( test == true )
		{
			Relay_In_768();
		}
	}
	
	/// <summary>
	/// Stop takes the same four settings as In and is followed by the same AfterDelay test. Any
	/// path that leaves AfterDelay true therefore still reaches Relay_In_768.
	/// </summary>
	private void Relay_Stop_1709()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1709.Stop(logic_uScript_DelayFixedFrame_Duration_1709, logic_uScript_DelayFixedFrame_Fps_1709, logic_uScript_DelayFixedFrame_SingleFrame_1709, logic_uScript_DelayFixedFrame_StopSignal_1709);
		logic_uScript_DelayFixedFrame_DrivenDelay_1709 = true;
		bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1709.AfterDelay;
		if ( test == true )
		{
			Relay_In_768();
		}
	}
	
	/// <summary>
	/// Polls the node and stores its DrivenDelay() result back in the field. Relay_In_768 runs only
	/// when that result and AfterDelay are both true, so a poll returning false forwards nothing
	/// even if AfterDelay is set.
	/// </summary>
	private void Relay_DrivenDelay_1709()
	{
		logic_uScript_DelayFixedFrame_DrivenDelay_1709 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1709.DrivenDelay();
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_1709 == true && this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1709.AfterDelay == true )
		{
			Relay_In_768();
		}
	}
	
	/// <summary>
	/// Same structure as the 1709 delay with its own settings. Its only successor is Relay_In_786,
	/// reached from In, Stop or DrivenDelay.
	/// </summary>
	private void Relay_In_1710()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1710.In(logic_uScript_DelayFixedFrame_Duration_1710, logic_uScript_DelayFixedFrame_Fps_1710, logic_uScript_DelayFixedFrame_SingleFrame_1710, logic_uScript_DelayFixedFrame_StopSignal_1710);
		logic_uScript_DelayFixedFrame_DrivenDelay_1710 = true;
		bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1710.AfterDelay;
		if ( test == true )
		{
			Relay_In_786();
		}
	}
	
	/// <summary>
	/// Mirrors Relay_In_1710 after calling Stop: AfterDelay true still leads to Relay_In_786.
	/// </summary>
	private void Relay_Stop_1710()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1710.Stop(logic_uScript_DelayFixedFrame_Duration_1710, logic_uScript_DelayFixedFrame_Fps_1710, logic_uScript_DelayFixedFrame_SingleFrame_1710, logic_uScript_DelayFixedFrame_StopSignal_1710);
		logic_uScript_DelayFixedFrame_DrivenDelay_1710 = true;
		bool test = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1710.AfterDelay;
		if ( test == true )
		{
			Relay_In_786();
		}
	}
	
	/// <summary>
	/// Both the returned DrivenDelay value and AfterDelay must be true before Relay_In_786 runs.
	/// </summary>
	private void Relay_DrivenDelay_1710()
	{
		logic_uScript_DelayFixedFrame_DrivenDelay_1710 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1710.DrivenDelay();
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_1710 == true && this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1710.AfterDelay == true )
		{
			Relay_In_786();
		}
	}
	
	/// <summary>
	/// Unlike the 1709 and 1710 delays, this one forwards all three outcomes. Immediate goes to
	/// Relay_In_1805, AfterDelay to Relay_In_1859, and Stopped to Relay_In_777.
	/// </summary>
	private void Relay_In_1711()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.In(logic_uScript_DelayFixedFrame_Duration_1711, logic_uScript_DelayFixedFrame_Fps_1711, logic_uScript_DelayFixedFrame_SingleFrame_1711, logic_uScript_DelayFixedFrame_StopSignal_1711);
		logic_uScript_DelayFixedFrame_DrivenDelay_1711 = true;
		bool test_0 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Immediate;
		bool test_1 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.AfterDelay;
		bool test_2 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Stopped;
		// Each flag is tested on its own in the order Immediate, AfterDelay, Stopped. If more than
		// one is set after a single call, their successors all run in that order.
		if ( test_0 == true )
		{
			Relay_In_1805();
		}
		if ( test_1 == true )
		{
			Relay_In_1859();
		}
		if ( test_2 == true )
		{
			Relay_In_777();
		}
	}
	
	/// <summary>
	/// After Stop, the same three flags are read and routed exactly as in Relay_In_1711, so a stop
	/// that sets Stopped reaches Relay_In_777 at once.
	/// </summary>
	private void Relay_Stop_1711()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Stop(logic_uScript_DelayFixedFrame_Duration_1711, logic_uScript_DelayFixedFrame_Fps_1711, logic_uScript_DelayFixedFrame_SingleFrame_1711, logic_uScript_DelayFixedFrame_StopSignal_1711);
		logic_uScript_DelayFixedFrame_DrivenDelay_1711 = true;
		bool test_0 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Immediate;
		bool test_1 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.AfterDelay;
		bool test_2 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1805();
		}
		if ( test_1 == true )
		{
			Relay_In_1859();
		}
		if ( test_2 == true )
		{
			Relay_In_777();
		}
	}
	
	/// <summary>
	/// All three outcome tests sit inside the DrivenDelay check, so a poll that returns false
	/// forwards no outcome at all, not even Stopped.
	/// </summary>
	private void Relay_DrivenDelay_1711()
	{
		logic_uScript_DelayFixedFrame_DrivenDelay_1711 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.DrivenDelay();
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_1711 == true )
		{
			if ( this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Immediate == true )
			{
				Relay_In_1805();
			}
			if ( this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.AfterDelay == true )
			{
				Relay_In_1859();
			}
			if ( this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1711.Stopped == true )
			{
				Relay_In_777();
			}
		}
	}
	
	/// <summary>
	/// Same three-way delay as 1711, routed differently: Immediate to Relay_In_1830, AfterDelay to
	/// Relay_In_784, Stopped to Relay_In_782.
	/// </summary>
	private void Relay_In_1712()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.In(logic_uScript_DelayFixedFrame_Duration_1712, logic_uScript_DelayFixedFrame_Fps_1712, logic_uScript_DelayFixedFrame_SingleFrame_1712, logic_uScript_DelayFixedFrame_StopSignal_1712);
		logic_uScript_DelayFixedFrame_DrivenDelay_1712 = true;
		bool test_0 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Immediate;
		bool test_1 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.AfterDelay;
		bool test_2 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1830();
		}
		if ( test_1 == true )
		{
			Relay_In_784();
		}
		if ( test_2 == true )
		{
			Relay_In_782();
		}
	}
	
	/// <summary>
	/// Stop path of the 1712 delay, with the same three-way routing and ordering as Relay_In_1712.
	/// </summary>
	private void Relay_Stop_1712()
	{
		this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Stop(logic_uScript_DelayFixedFrame_Duration_1712, logic_uScript_DelayFixedFrame_Fps_1712, logic_uScript_DelayFixedFrame_SingleFrame_1712, logic_uScript_DelayFixedFrame_StopSignal_1712);
		logic_uScript_DelayFixedFrame_DrivenDelay_1712 = true;
		bool test_0 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Immediate;
		bool test_1 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.AfterDelay;
		bool test_2 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1830();
		}
		if ( test_1 == true )
		{
			Relay_In_784();
		}
		if ( test_2 == true )
		{
			Relay_In_782();
		}
	}
	
	/// <summary>
	/// As with 1711, the three outcomes are forwarded only when the node's DrivenDelay() returns
	/// true.
	/// </summary>
	private void Relay_DrivenDelay_1712()
	{
		logic_uScript_DelayFixedFrame_DrivenDelay_1712 = this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.DrivenDelay();
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_1712 == true )
		{
			if ( this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Immediate == true )
			{
				Relay_In_1830();
			}
			if ( this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.AfterDelay == true )
			{
				Relay_In_784();
			}
			if ( this.logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1712.Stopped == true )
			{
				Relay_In_782();
			}
		}
	}
	
	/// <summary>
	/// Writes local_759_System_Single into slot 0 of the A array before multiplying. If A is empty,
	/// it is first resized to length 1; for example, an empty A becomes [local_759]. If A already
	/// has more entries, only slot 0 is replaced and the remaining entries are still passed to the
	/// node.
	/// </summary>
	private void Relay_In_1713()
	{
		int index_1713 = 0;
		if (logic_uScriptAct_MultiplyFloat_A_1713.Length <= index_1713)
		{
			Array.Resize<float>(ref logic_uScriptAct_MultiplyFloat_A_1713, index_1713 + 1);
		}
		logic_uScriptAct_MultiplyFloat_A_1713[index_1713++] = local_759_System_Single;
		this.logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_1713.In(logic_uScriptAct_MultiplyFloat_A_1713, logic_uScriptAct_MultiplyFloat_B_1713, out logic_uScriptAct_MultiplyFloat_FloatResult_1713, out logic_uScriptAct_MultiplyFloat_IntResult_1713);
		// Only the float result is copied to local_1714_System_Single; the integer result stays in
		// its node field. The copy happens before Out is checked, so it is kept even if
		// Relay_In_760 is not reached.
		local_1714_System_Single = logic_uScriptAct_MultiplyFloat_FloatResult_1713;
		bool test = this.logic_uScriptAct_MultiplyFloat_uScriptAct_MultiplyFloat_1713.Out;
		if ( test == true )
		{
			Relay_In_760();
		}
	}
	
	/// <summary>
	/// Fourth and last shot of the chain that starts at Relay_In_1738 (p1, then p2 in 1722, p3 in
	/// 1730, and p4 here). It starts from local_special_chg_p4_UnityEngine_Vector3 and uses the
	/// shared local_Thunderball_speed_System_Single.
	/// </summary>
	private void Relay_In_1717()
	{
		logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1717 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1717 = local_special_chg_p4_UnityEngine_Vector3;
		logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1717 = local_Thunderball_speed_System_Single;
		this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1717.In(logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1717, logic_uScript_BossBaseCreateShotModelEffectP2N_modelname_1717, logic_uScript_BossBaseCreateShotModelEffectP2N_effectname_1717, logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1717, logic_uScript_BossBaseCreateShotModelEffectP2N_targetNodeName_1717, logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1717, out logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1717);
		// Every shot in the chain overwrites local_discharge_loop_System_Single with its own
		// endTime. When the chain runs through, the local ends up holding this p4 shot's value,
		// which is in place when Relay_In_1410 runs.
		local_discharge_loop_System_Single = logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1717;
		bool test = this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1717.Out;
		if ( test == true )
		{
			Relay_In_1410();
		}
	}
	
	/// <summary>
	/// First of four effect relays that run in a fixed point order: p1 here, p2 in 1745, p3 in 1721
	/// and p4 in 1746. Each step runs only if the previous node reports Out. The last step starts
	/// the delay in Relay_In_1735.
	/// </summary>
	private void Relay_In_1719()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1719 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1719 = local_special_chg_p1_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1719.In(logic_uScript_BossBaseCreateEffect_bossBase_1719, logic_uScript_BossBaseCreateEffect_name_1719, logic_uScript_BossBaseCreateEffect_position_1719, out logic_uScript_BossBaseCreateEffect_effectBody_1719);
		// The created effect body is kept in local_1718_BossEffectBody. The other points use
		// local_1720 (p2), local_1747 (p3) and local_1749 (p4), so each effect stays reachable
		// through its own local.
		local_1718_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_1719;
		bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1719.Out;
		if ( test == true )
		{
			Relay_In_1745();
		}
	}
	
	/// <summary>
	/// Third effect step, at local_special_chg_p3_UnityEngine_Vector3. Its body is stored in
	/// local_1747_BossEffectBody, and the chain continues to the p4 effect in Relay_In_1746.
	/// </summary>
	private void Relay_In_1721()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1721 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1721 = local_special_chg_p3_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1721.In(logic_uScript_BossBaseCreateEffect_bossBase_1721, logic_uScript_BossBaseCreateEffect_name_1721, logic_uScript_BossBaseCreateEffect_position_1721, out logic_uScript_BossBaseCreateEffect_effectBody_1721);
		local_1747_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_1721;
		bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1721.Out;
		if ( test == true )
		{
			Relay_In_1746();
		}
	}
	
	/// <summary>
	/// Second shot, starting from p2. It also overwrites local_discharge_loop_System_Single, then
	/// hands on to the p3 shot in Relay_In_1730.
	/// </summary>
	private void Relay_In_1722()
	{
		logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1722 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1722 = local_special_chg_p2_UnityEngine_Vector3;
		logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1722 = local_Thunderball_speed_System_Single;
		this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1722.In(logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1722, logic_uScript_BossBaseCreateShotModelEffectP2N_modelname_1722, logic_uScript_BossBaseCreateShotModelEffectP2N_effectname_1722, logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1722, logic_uScript_BossBaseCreateShotModelEffectP2N_targetNodeName_1722, logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1722, out logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1722);
		local_discharge_loop_System_Single = logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1722;
		bool test = this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1722.Out;
		if ( test == true )
		{
			Relay_In_1730();
		}
	}
	
	/// <summary>
	/// Third shot, starting from p3. It passes on to the p4 shot in Relay_In_1717 only if this node
	/// reports Out.
	/// </summary>
	private void Relay_In_1730()
	{
		logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1730 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1730 = local_special_chg_p3_UnityEngine_Vector3;
		logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1730 = local_Thunderball_speed_System_Single;
		this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1730.In(logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1730, logic_uScript_BossBaseCreateShotModelEffectP2N_modelname_1730, logic_uScript_BossBaseCreateShotModelEffectP2N_effectname_1730, logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1730, logic_uScript_BossBaseCreateShotModelEffectP2N_targetNodeName_1730, logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1730, out logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1730);
		local_discharge_loop_System_Single = logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1730;
		bool test = this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1730.Out;
		if ( test == true )
		{
			Relay_In_1717();
		}
	}
	
	/// <summary>
	/// A plain fixed-duration delay with no Fps input, placed between the four effects and the four
	/// shots. AfterDelay starts the shots at Relay_In_1738, while Stopped branches to
	/// Relay_In_1833, so a stopped delay skips the shot chain.
	/// </summary>
	private void Relay_In_1735()
	{
		this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.In(logic_uScript_DelayFixed_Duration_1735, logic_uScript_DelayFixed_SingleFrame_1735, logic_uScript_DelayFixed_StopSignal_1735);
		logic_uScript_DelayFixed_DrivenDelay_1735 = true;
		bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.AfterDelay;
		bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.Stopped;
		// Both flags are checked independently after In, so an outcome already available on return
		// is forwarded at once rather than on a later poll.
		if ( test_0 == true )
		{
			Relay_In_1738();
		}
		if ( test_1 == true )
		{
			Relay_In_1833();
		}
	}
	
	/// <summary>
	/// The Stop path reads the same two flags, so stopping the delay can still lead to
	/// Relay_In_1833, or to the shots if AfterDelay is set.
	/// </summary>
	private void Relay_Stop_1735()
	{
		this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.Stop(logic_uScript_DelayFixed_Duration_1735, logic_uScript_DelayFixed_SingleFrame_1735, logic_uScript_DelayFixed_StopSignal_1735);
		logic_uScript_DelayFixed_DrivenDelay_1735 = true;
		bool test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.AfterDelay;
		bool test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.Stopped;
		if ( test_0 == true )
		{
			Relay_In_1738();
		}
		if ( test_1 == true )
		{
			Relay_In_1833();
		}
	}
	
	/// <summary>
	/// Outcomes are forwarded only when the node's DrivenDelay() returns true. The returned value
	/// replaces the true that In or Stop stored in the field.
	/// </summary>
	private void Relay_DrivenDelay_1735()
	{
		logic_uScript_DelayFixed_DrivenDelay_1735 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.DrivenDelay();
		if ( logic_uScript_DelayFixed_DrivenDelay_1735 == true )
		{
			if ( this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.AfterDelay == true )
			{
				Relay_In_1738();
			}
			if ( this.logic_uScript_DelayFixed_uScript_DelayFixed_1735.Stopped == true )
			{
				Relay_In_1833();
			}
		}
	}
	
	/// <summary>
	/// First shot of the chain, starting at p1. Later steps start at p2, p3 and p4, and all use the
	/// same speed local and write their endTime to the same shared local.
	/// </summary>
	private void Relay_In_1738()
	{
		logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1738 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1738 = local_special_chg_p1_UnityEngine_Vector3;
		logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1738 = local_Thunderball_speed_System_Single;
		this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1738.In(logic_uScript_BossBaseCreateShotModelEffectP2N_bossBase_1738, logic_uScript_BossBaseCreateShotModelEffectP2N_modelname_1738, logic_uScript_BossBaseCreateShotModelEffectP2N_effectname_1738, logic_uScript_BossBaseCreateShotModelEffectP2N_startPosition_1738, logic_uScript_BossBaseCreateShotModelEffectP2N_targetNodeName_1738, logic_uScript_BossBaseCreateShotModelEffectP2N_speed_1738, out logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1738);
		local_discharge_loop_System_Single = logic_uScript_BossBaseCreateShotModelEffectP2N_endTime_1738;
		bool test = this.logic_uScript_BossBaseCreateShotModelEffectP2N_uScript_BossBaseCreateShotModelEffectP2N_1738.Out;
		if ( test == true )
		{
			Relay_In_1722();
		}
	}
	
	/// <summary>
	/// Second effect step, at p2. Its body goes into local_1720_BossEffectBody before the Out
	/// check.
	/// </summary>
	private void Relay_In_1745()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1745 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1745 = local_special_chg_p2_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1745.In(logic_uScript_BossBaseCreateEffect_bossBase_1745, logic_uScript_BossBaseCreateEffect_name_1745, logic_uScript_BossBaseCreateEffect_position_1745, out logic_uScript_BossBaseCreateEffect_effectBody_1745);
		local_1720_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_1745;
		bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1745.Out;
		if ( test == true )
		{
			Relay_In_1721();
		}
	}
	
	/// <summary>
	/// Last effect step, at p4. When it succeeds, Relay_In_1735 starts the delay that separates the
	/// effects from the shots.
	/// </summary>
	private void Relay_In_1746()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1746 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1746 = local_special_chg_p4_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1746.In(logic_uScript_BossBaseCreateEffect_bossBase_1746, logic_uScript_BossBaseCreateEffect_name_1746, logic_uScript_BossBaseCreateEffect_position_1746, out logic_uScript_BossBaseCreateEffect_effectBody_1746);
		local_1749_BossEffectBody = logic_uScript_BossBaseCreateEffect_effectBody_1746;
		bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1746.Out;
		if ( test == true )
		{
			Relay_In_1735();
		}
	}
	
	/// <summary>
	/// Creates an effect at local_move_south_position_UnityEngine_Vector3. The returned effect body
	/// is left in the node's output field and not copied to a local, and nothing follows this
	/// relay.
	/// </summary>
	private void Relay_In_1753()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1753 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1753 = local_move_south_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1753.In(logic_uScript_BossBaseCreateEffect_bossBase_1753, logic_uScript_BossBaseCreateEffect_name_1753, logic_uScript_BossBaseCreateEffect_position_1753, out logic_uScript_BossBaseCreateEffect_effectBody_1753);
	}
	
	/// <summary>
	/// Creates the north effect and, when Out is true, the south one through Relay_In_1753, giving
	/// a north-then-south pair.
	/// </summary>
	private void Relay_In_1754()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1754 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1754 = local_move_north_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1754.In(logic_uScript_BossBaseCreateEffect_bossBase_1754, logic_uScript_BossBaseCreateEffect_name_1754, logic_uScript_BossBaseCreateEffect_position_1754, out logic_uScript_BossBaseCreateEffect_effectBody_1754);
		bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1754.Out;
		if ( test == true )
		{
			Relay_In_1753();
		}
	}
	
	/// <summary>
	/// Creates the east effect and, when Out is true, the west one through Relay_In_1756. This pair
	/// is independent of the north/south pair and has no shared trigger in this part of the class.
	/// </summary>
	private void Relay_In_1755()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1755 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1755 = local_move_east_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1755.In(logic_uScript_BossBaseCreateEffect_bossBase_1755, logic_uScript_BossBaseCreateEffect_name_1755, logic_uScript_BossBaseCreateEffect_position_1755, out logic_uScript_BossBaseCreateEffect_effectBody_1755);
		bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1755.Out;
		if ( test == true )
		{
			Relay_In_1756();
		}
	}
	
	/// <summary>
	/// Last step of the east/west pair. Like Relay_In_1753, it keeps the effect body only in the
	/// node's output field and has no successor.
	/// </summary>
	private void Relay_In_1756()
	{
		logic_uScript_BossBaseCreateEffect_bossBase_1756 = local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_position_1756 = local_move_west_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1756.In(logic_uScript_BossBaseCreateEffect_bossBase_1756, logic_uScript_BossBaseCreateEffect_name_1756, logic_uScript_BossBaseCreateEffect_position_1756, out logic_uScript_BossBaseCreateEffect_effectBody_1756);
	}
}
