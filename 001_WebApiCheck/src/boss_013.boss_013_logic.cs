/*
 * Drives part of a boss's behaviour graph by passing control from one action node to the next.
 * Each Relay method copies the shared local_* fields it needs (the boss, the current animator
 * state hash, target positions, a computed turn speed, sound handles) into that node's own
 * parameter fields, invokes the node, then reads the node's output flags to pick the next Relay
 * method. One branch runs the state hash through a series of animator state checks and, depending
 * on which one matches, moves or turns the boss toward local_center or toward
 * local_move_south_position. Other chains spawn effects one after another, or start and stop
 * looping sounds whose AudioSource handles are kept in two shared fields so later stop nodes can
 * reach them. Move and rotate nodes are started by In, can be stopped by Cancel, and are advanced
 * by their Driven relay. Because every relay reads the shared fields when it is called, the order
 * in which relays run decides which values the nodes see.
 */
using System;
using System.Linq;
using UnityEngine;
using Uni = global::UnityEngine;
public partial class boss_013_logic : uScriptLogic
{
	/// <summary>
	/// Second animator state check in the chain that starts at Relay_In_1785. Yes leads to the turn
	/// toward local_center in Relay_In_1776, and No falls through to the next check in
	/// Relay_In_1767. Yes and No are tested as two separate ifs rather than if/else, so if the node
	/// set both, both branches would run, Yes first.
	/// </summary>
	private void Relay_In_1765()
	{
		// The hash is copied on every call so the check sees local_statehash as it is now, not as
		// it was on an earlier pass. The state name and hostOnly arguments are per-node fields
		// that this relay does not refresh.
		this.logic_uScript_MecanimStateIs_hash_1765 = (System.Int32) this.local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1765.In(logic_uScript_MecanimStateIs_hash_1765, logic_uScript_MecanimStateIs_name_1765, logic_uScript_MecanimStateIs_hostOnly_1765);
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1765.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1765.No;
		if ( test_0 == true )
		{
			Relay_In_1776();
		}
		if ( test_1 == true )
		{
			Relay_In_1767();
		}
	}

	/// <summary>
	/// Third check in the chain. A match starts the move to local_center in Relay_In_1770, and a
	/// miss passes on to Relay_In_1792.
	/// </summary>
	private void Relay_In_1767()
	{
		this.logic_uScript_MecanimStateIs_hash_1767 = (System.Int32) this.local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1767.In(logic_uScript_MecanimStateIs_hash_1767, logic_uScript_MecanimStateIs_name_1767, logic_uScript_MecanimStateIs_hostOnly_1767);
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1767.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1767.No;
		if ( test_0 == true )
		{
			Relay_In_1770();
		}
		if ( test_1 == true )
		{
			Relay_In_1792();
		}
	}

	/// <summary>
	/// Starts moving the boss toward local_center, using the node's preset range, speed and
	/// stop-signal settings. The Driven flag is set to true right after In so the node counts as
	/// active for its Driven relay. If the move completes within this call, Finished is already
	/// true and the trigger in Relay_In_1773 is set at once.
	/// </summary>
	private void Relay_In_1770()
	{
		this.logic_uScript_BossBaseMoveTo_bossBase0_1770 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseMoveTo_to0_1770 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1770.In(logic_uScript_BossBaseMoveTo_bossBase0_1770, logic_uScript_BossBaseMoveTo_to0_1770, logic_uScript_BossBaseMoveTo_range0_1770, logic_uScript_BossBaseMoveTo_speed0_1770, logic_uScript_BossBaseMoveTo_stopSignals_1770);
		logic_uScript_BossBaseMoveTo_Driven_1770 = true;
		bool test_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1770.Finished;
		if ( test_0 == true )
		{
			Relay_In_1773();
		}
	}

	/// <summary>
	/// Cancels the move, passing the same current inputs that In uses. Afterwards it is handled
	/// like In: Driven is set to true, and a true Finished still leads to Relay_In_1773, so a
	/// cancelled move can end in the same trigger as a completed one.
	/// </summary>
	private void Relay_Cancel_1770()
	{
		this.logic_uScript_BossBaseMoveTo_bossBase0_1770 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseMoveTo_to0_1770 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1770.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_1770, logic_uScript_BossBaseMoveTo_to0_1770, logic_uScript_BossBaseMoveTo_range0_1770, logic_uScript_BossBaseMoveTo_speed0_1770, logic_uScript_BossBaseMoveTo_stopSignals_1770);
		logic_uScript_BossBaseMoveTo_Driven_1770 = true;
		bool test_0 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1770.Finished;
		if ( test_0 == true )
		{
			Relay_In_1773();
		}
	}

	/// <summary>
	/// Advances the running move. It first refreshes the boss and target fields, so a local_center
	/// changed mid-move is passed to the node, then stores the node's Driven() result.
	/// Relay_In_1773 fires only when Driven() returned true and Finished is also set, so a move
	/// that finishes on a later call raises its trigger from here.
	/// </summary>
	private void Relay_Driven_1770()
	{
		this.logic_uScript_BossBaseMoveTo_bossBase0_1770 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseMoveTo_to0_1770 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		logic_uScript_BossBaseMoveTo_Driven_1770 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1770.Driven();
		if ( logic_uScript_BossBaseMoveTo_Driven_1770 == true && logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1770.Finished == true )
		{
			Relay_In_1773();
		}
	}

	/// <summary>
	/// Sets the boss state trigger named by this node's preset name field on the current
	/// local_BossBase. It ends the move branch and calls nothing further.
	/// </summary>
	private void Relay_In_1773()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_1773 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1773.In(logic_uScript_BossBaseStateSetTrigger_bossBase_1773, logic_uScript_BossBaseStateSetTrigger_name_1773, logic_uScript_BossBaseStateSetTrigger_hostOnly_1773);
	}

	/// <summary>
	/// Asks the node for a rotation speed toward local_center and stores it in local_1774. When Out
	/// is set, it starts the turn in Relay_In_1778. The speed has to be written before that call,
	/// because Relay_In_1778 reads local_1774 and not the node's own out field.
	/// </summary>
	private void Relay_In_1776()
	{
		this.logic_uScript_BossBaseGetRotateSpeed_bossBase_1776 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseGetRotateSpeed_to0_1776 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1776.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_1776, logic_uScript_BossBaseGetRotateSpeed_to0_1776, out logic_uScript_BossBaseGetRotateSpeed_speed_1776);
		this.local_1774_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_1776;
		bool test_0 = logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1776.Out;
		if ( test_0 == true )
		{
			Relay_In_1778();
		}
	}

	/// <summary>
	/// Starts turning the boss toward local_center at the speed in local_1774, with the node's
	/// preset permissible, linear and stop-signal settings. As with the move node, the Driven flag
	/// is set so later Driven calls keep advancing it.
	/// </summary>
	private void Relay_In_1778()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1778 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_1778 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_speed0_1778 = (System.Single) this.local_1774_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1778.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1778, logic_uScript_BossBaseRotateByDirectionTo_to0_1778, logic_uScript_BossBaseRotateByDirectionTo_speed0_1778, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1778, logic_uScript_BossBaseRotateByDirectionTo_linear0_1778, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1778);
		logic_uScript_BossBaseRotateByDirectionTo_Driven_1778 = true;
	}

	/// <summary>
	/// Cancels the turn with the current boss, target and speed. The Driven flag is still set to
	/// true afterwards, the same as after In.
	/// </summary>
	private void Relay_Cancel_1778()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1778 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_1778 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_speed0_1778 = (System.Single) this.local_1774_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1778.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1778, logic_uScript_BossBaseRotateByDirectionTo_to0_1778, logic_uScript_BossBaseRotateByDirectionTo_speed0_1778, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1778, logic_uScript_BossBaseRotateByDirectionTo_linear0_1778, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1778);
		logic_uScript_BossBaseRotateByDirectionTo_Driven_1778 = true;
	}

	/// <summary>
	/// Advances the turn. It re-reads local_center and local_1774 first, so the node works with
	/// their current values, and then records whether the node reports itself as still driven.
	/// </summary>
	private void Relay_Driven_1778()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1778 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_1778 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_speed0_1778 = (System.Single) this.local_1774_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_Driven_1778 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1778.Driven();
		if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1778 == true )
		{
		}
	}

	/// <summary>
	/// Compares local_1782 (the boss position that Relay_In_1783 filled in) with local_center. Same
	/// sets the trigger in Relay_In_1787, and Different sets the one in Relay_In_1788.
	/// </summary>
	private void Relay_In_1780()
	{
		this.logic_uScriptCon_CompareVector3_A_1780 = (UnityEngine.Vector3) this.local_1782_UnityEngine_Vector3;
		this.logic_uScriptCon_CompareVector3_B_1780 = (UnityEngine.Vector3) this.local_center_UnityEngine_Vector3;
		logic_uScriptCon_CompareVector3_uScriptCon_CompareVector3_1780.In(logic_uScriptCon_CompareVector3_A_1780, logic_uScriptCon_CompareVector3_B_1780);
		bool test_0 = logic_uScriptCon_CompareVector3_uScriptCon_CompareVector3_1780.Same;
		bool test_1 = logic_uScriptCon_CompareVector3_uScriptCon_CompareVector3_1780.Different;
		if ( test_0 == true )
		{
			Relay_In_1787();
		}
		if ( test_1 == true )
		{
			Relay_In_1788();
		}
	}

	/// <summary>
	/// Reads the boss's position, rotation and forward vector but keeps only the position, in
	/// local_1782. On Out it runs the comparison in Relay_In_1780, so a comparison reached this way
	/// uses the position just read.
	/// </summary>
	private void Relay_In_1783()
	{
		this.logic_uScript_BossBaseGetPosture_bossBase_1783 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1783.In(logic_uScript_BossBaseGetPosture_bossBase_1783, out logic_uScript_BossBaseGetPosture_position_1783, out logic_uScript_BossBaseGetPosture_rotation_1783, out logic_uScript_BossBaseGetPosture_forword_1783);
		this.local_1782_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_1783;
		bool test_0 = logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1783.Out;
		if ( test_0 == true )
		{
			Relay_In_1780();
		}
	}

	/// <summary>
	/// First state check, where the chain starts. A match goes to Relay_In_1938 and a miss goes on
	/// to Relay_In_1765, so the checks are tried in the order 1785, 1765, 1767, 1792 until one says
	/// Yes. When all four say No, control ends at Relay_In_905. For example, a hash that fails 1785
	/// and 1765 but matches 1767 starts the move to local_center.
	/// </summary>
	private void Relay_In_1785()
	{
		this.logic_uScript_MecanimStateIs_hash_1785 = (System.Int32) this.local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1785.In(logic_uScript_MecanimStateIs_hash_1785, logic_uScript_MecanimStateIs_name_1785, logic_uScript_MecanimStateIs_hostOnly_1785);
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1785.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1785.No;
		if ( test_0 == true )
		{
			Relay_In_1938();
		}
		if ( test_1 == true )
		{
			Relay_In_1765();
		}
	}

	/// <summary>
	/// One of the two trigger nodes chosen by the position comparison. Each node has its own preset
	/// name, so the trigger the boss receives depends on whether its position equals local_center.
	/// </summary>
	private void Relay_In_1787()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_1787 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1787.In(logic_uScript_BossBaseStateSetTrigger_bossBase_1787, logic_uScript_BossBaseStateSetTrigger_name_1787, logic_uScript_BossBaseStateSetTrigger_hostOnly_1787);
	}

	/// <summary>
	/// The Different branch of the comparison. Apart from its preset name and hostOnly values, it
	/// is set up the same way as Relay_In_1787.
	/// </summary>
	private void Relay_In_1788()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_1788 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1788.In(logic_uScript_BossBaseStateSetTrigger_bossBase_1788, logic_uScript_BossBaseStateSetTrigger_name_1788, logic_uScript_BossBaseStateSetTrigger_hostOnly_1788);
	}

	/// <summary>
	/// Last check in the chain. A match computes a turn speed toward local_move_south_position in
	/// Relay_In_1793, and a miss hands control to Relay_In_905.
	/// </summary>
	private void Relay_In_1792()
	{
		this.logic_uScript_MecanimStateIs_hash_1792 = (System.Int32) this.local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1792.In(logic_uScript_MecanimStateIs_hash_1792, logic_uScript_MecanimStateIs_name_1792, logic_uScript_MecanimStateIs_hostOnly_1792);
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1792.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1792.No;
		if ( test_0 == true )
		{
			Relay_In_1793();
		}
		if ( test_1 == true )
		{
			Relay_In_905();
		}
	}

	/// <summary>
	/// Stores the turn speed toward local_move_south_position in local_1796 and stops there. Unlike
	/// Relay_In_1776, it does not start the turn itself and does not check Out, so Relay_In_1795
	/// has to be reached another way.
	/// </summary>
	private void Relay_In_1793()
	{
		this.logic_uScript_BossBaseGetRotateSpeed_bossBase_1793 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseGetRotateSpeed_to0_1793 = (UnityEngine.Vector3) this.local_move_south_position_UnityEngine_Vector3;
		logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1793.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_1793, logic_uScript_BossBaseGetRotateSpeed_to0_1793, out logic_uScript_BossBaseGetRotateSpeed_speed_1793);
		this.local_1796_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_1793;
	}

	/// <summary>
	/// Starts turning the boss toward local_move_south_position at the speed in local_1796, which
	/// Relay_In_1793 writes. If this runs before that relay, the node receives whatever value the
	/// field held before.
	/// </summary>
	private void Relay_In_1795()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1795 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_1795 = (UnityEngine.Vector3) this.local_move_south_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_speed0_1795 = (System.Single) this.local_1796_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1795.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1795, logic_uScript_BossBaseRotateByDirectionTo_to0_1795, logic_uScript_BossBaseRotateByDirectionTo_speed0_1795, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1795, logic_uScript_BossBaseRotateByDirectionTo_linear0_1795, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1795);
		logic_uScript_BossBaseRotateByDirectionTo_Driven_1795 = true;
	}

	/// <summary>
	/// Cancels the south turn with the current boss, target and speed, and marks the node as
	/// driven, the same as the other cancels.
	/// </summary>
	private void Relay_Cancel_1795()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1795 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_1795 = (UnityEngine.Vector3) this.local_move_south_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_speed0_1795 = (System.Single) this.local_1796_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1795.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1795, logic_uScript_BossBaseRotateByDirectionTo_to0_1795, logic_uScript_BossBaseRotateByDirectionTo_speed0_1795, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1795, logic_uScript_BossBaseRotateByDirectionTo_linear0_1795, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1795);
		logic_uScript_BossBaseRotateByDirectionTo_Driven_1795 = true;
	}

	/// <summary>
	/// Advances the south turn after refreshing its three inputs, and stores the node's Driven()
	/// result.
	/// </summary>
	private void Relay_Driven_1795()
	{
		this.logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1795 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseRotateByDirectionTo_to0_1795 = (UnityEngine.Vector3) this.local_move_south_position_UnityEngine_Vector3;
		this.logic_uScript_BossBaseRotateByDirectionTo_speed0_1795 = (System.Single) this.local_1796_System_Single;
		logic_uScript_BossBaseRotateByDirectionTo_Driven_1795 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1795.Driven();
		if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1795 == true )
		{
		}
	}

	/// <summary>
	/// Second step of the effect chain started at Relay_In_1805. On Out it leads to Relay_In_1802.
	/// </summary>
	private void Relay_In_1798()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1798 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1798.In(logic_uScript_BossBaseCreateEffect_bossBase_1798, logic_uScript_BossBaseCreateEffect_name_1798, logic_uScript_BossBaseCreateEffect_position_1798, out logic_uScript_BossBaseCreateEffect_effectBody_1798);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1798.Out;
		if ( test_0 == true )
		{
			Relay_In_1802();
		}
	}

	/// <summary>
	/// Fourth step of that chain. On Out it leads to the last effect, in Relay_In_1806.
	/// </summary>
	private void Relay_In_1801()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1801 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1801.In(logic_uScript_BossBaseCreateEffect_bossBase_1801, logic_uScript_BossBaseCreateEffect_name_1801, logic_uScript_BossBaseCreateEffect_position_1801, out logic_uScript_BossBaseCreateEffect_effectBody_1801);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1801.Out;
		if ( test_0 == true )
		{
			Relay_In_1806();
		}
	}

	/// <summary>
	/// Third step of that chain. On Out it leads to Relay_In_1801.
	/// </summary>
	private void Relay_In_1802()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1802 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1802.In(logic_uScript_BossBaseCreateEffect_bossBase_1802, logic_uScript_BossBaseCreateEffect_name_1802, logic_uScript_BossBaseCreateEffect_position_1802, out logic_uScript_BossBaseCreateEffect_effectBody_1802);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1802.Out;
		if ( test_0 == true )
		{
			Relay_In_1801();
		}
	}

	/// <summary>
	/// Start of a five-step effect chain: 1805, 1798, 1802, 1801, 1806. Each step spawns one effect
	/// for local_BossBase and moves on only when its Out is set, so a step that does not report Out
	/// stops the rest of the chain. Name and position are preset per node and only the boss is
	/// refreshed. Each created effect body stays in the node's own out field.
	/// </summary>
	private void Relay_In_1805()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1805 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1805.In(logic_uScript_BossBaseCreateEffect_bossBase_1805, logic_uScript_BossBaseCreateEffect_name_1805, logic_uScript_BossBaseCreateEffect_position_1805, out logic_uScript_BossBaseCreateEffect_effectBody_1805);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1805.Out;
		if ( test_0 == true )
		{
			Relay_In_1798();
		}
	}

	/// <summary>
	/// Last effect of the chain started at Relay_In_1805. It checks no output and calls nothing
	/// further.
	/// </summary>
	private void Relay_In_1806()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1806 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1806.In(logic_uScript_BossBaseCreateEffect_bossBase_1806, logic_uScript_BossBaseCreateEffect_name_1806, logic_uScript_BossBaseCreateEffect_position_1806, out logic_uScript_BossBaseCreateEffect_effectBody_1806);
	}

	/// <summary>
	/// Eighth step of the chain started at Relay_In_1830. On Out it leads to Relay_In_1814.
	/// </summary>
	private void Relay_In_1809()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1809 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1809.In(logic_uScript_BossBaseCreateEffect_bossBase_1809, logic_uScript_BossBaseCreateEffect_name_1809, logic_uScript_BossBaseCreateEffect_position_1809, out logic_uScript_BossBaseCreateEffect_effectBody_1809);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1809.Out;
		if ( test_0 == true )
		{
			Relay_In_1814();
		}
	}

	/// <summary>
	/// Ninth step of that chain. On Out it leads to Relay_In_1823.
	/// </summary>
	private void Relay_In_1814()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1814 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1814.In(logic_uScript_BossBaseCreateEffect_bossBase_1814, logic_uScript_BossBaseCreateEffect_name_1814, logic_uScript_BossBaseCreateEffect_position_1814, out logic_uScript_BossBaseCreateEffect_effectBody_1814);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1814.Out;
		if ( test_0 == true )
		{
			Relay_In_1823();
		}
	}

	/// <summary>
	/// Second step of that chain. On Out it leads to Relay_In_1824.
	/// </summary>
	private void Relay_In_1815()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1815 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1815.In(logic_uScript_BossBaseCreateEffect_bossBase_1815, logic_uScript_BossBaseCreateEffect_name_1815, logic_uScript_BossBaseCreateEffect_position_1815, out logic_uScript_BossBaseCreateEffect_effectBody_1815);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1815.Out;
		if ( test_0 == true )
		{
			Relay_In_1824();
		}
	}

	/// <summary>
	/// Sixth step of that chain. On Out it leads to Relay_In_1825.
	/// </summary>
	private void Relay_In_1816()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1816 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1816.In(logic_uScript_BossBaseCreateEffect_bossBase_1816, logic_uScript_BossBaseCreateEffect_name_1816, logic_uScript_BossBaseCreateEffect_position_1816, out logic_uScript_BossBaseCreateEffect_effectBody_1816);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1816.Out;
		if ( test_0 == true )
		{
			Relay_In_1825();
		}
	}

	/// <summary>
	/// Fifth step of that chain. On Out it leads to Relay_In_1816.
	/// </summary>
	private void Relay_In_1817()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1817 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1817.In(logic_uScript_BossBaseCreateEffect_bossBase_1817, logic_uScript_BossBaseCreateEffect_name_1817, logic_uScript_BossBaseCreateEffect_position_1817, out logic_uScript_BossBaseCreateEffect_effectBody_1817);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1817.Out;
		if ( test_0 == true )
		{
			Relay_In_1816();
		}
	}

	/// <summary>
	/// Fourth step of that chain. On Out it leads to Relay_In_1817.
	/// </summary>
	private void Relay_In_1822()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1822 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1822.In(logic_uScript_BossBaseCreateEffect_bossBase_1822, logic_uScript_BossBaseCreateEffect_name_1822, logic_uScript_BossBaseCreateEffect_position_1822, out logic_uScript_BossBaseCreateEffect_effectBody_1822);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1822.Out;
		if ( test_0 == true )
		{
			Relay_In_1817();
		}
	}

	/// <summary>
	/// Tenth step of that chain. On Out it leads to the final effect in Relay_In_1828.
	/// </summary>
	private void Relay_In_1823()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1823 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1823.In(logic_uScript_BossBaseCreateEffect_bossBase_1823, logic_uScript_BossBaseCreateEffect_name_1823, logic_uScript_BossBaseCreateEffect_position_1823, out logic_uScript_BossBaseCreateEffect_effectBody_1823);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1823.Out;
		if ( test_0 == true )
		{
			Relay_In_1828();
		}
	}

	/// <summary>
	/// Third step of that chain. On Out it leads to Relay_In_1822.
	/// </summary>
	private void Relay_In_1824()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1824 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1824.In(logic_uScript_BossBaseCreateEffect_bossBase_1824, logic_uScript_BossBaseCreateEffect_name_1824, logic_uScript_BossBaseCreateEffect_position_1824, out logic_uScript_BossBaseCreateEffect_effectBody_1824);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1824.Out;
		if ( test_0 == true )
		{
			Relay_In_1822();
		}
	}

	/// <summary>
	/// Seventh step of that chain. On Out it leads to Relay_In_1809.
	/// </summary>
	private void Relay_In_1825()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1825 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1825.In(logic_uScript_BossBaseCreateEffect_bossBase_1825, logic_uScript_BossBaseCreateEffect_name_1825, logic_uScript_BossBaseCreateEffect_position_1825, out logic_uScript_BossBaseCreateEffect_effectBody_1825);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1825.Out;
		if ( test_0 == true )
		{
			Relay_In_1809();
		}
	}

	/// <summary>
	/// Final effect of the chain from Relay_In_1830. It is the only effect node here whose position
	/// is copied from a shared field, so it spawns at local_special_chg_p1 as that field stands
	/// when the chain reaches this step.
	/// </summary>
	private void Relay_In_1828()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1828 = (BossBase) this.local_BossBase_BossBase;
		this.logic_uScript_BossBaseCreateEffect_position_1828 = (UnityEngine.Vector3) this.local_special_chg_p1_UnityEngine_Vector3;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1828.In(logic_uScript_BossBaseCreateEffect_bossBase_1828, logic_uScript_BossBaseCreateEffect_name_1828, logic_uScript_BossBaseCreateEffect_position_1828, out logic_uScript_BossBaseCreateEffect_effectBody_1828);
	}

	/// <summary>
	/// Start of the longer effect chain. It runs 1830, 1815, 1824, 1822, 1817, 1816, 1825, 1809,
	/// 1814, 1823 and then 1828, eleven effects in that order, as long as each step reports Out. A
	/// step without Out ends the chain there.
	/// </summary>
	private void Relay_In_1830()
	{
		this.logic_uScript_BossBaseCreateEffect_bossBase_1830 = (BossBase) this.local_BossBase_BossBase;
		logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1830.In(logic_uScript_BossBaseCreateEffect_bossBase_1830, logic_uScript_BossBaseCreateEffect_name_1830, logic_uScript_BossBaseCreateEffect_position_1830, out logic_uScript_BossBaseCreateEffect_effectBody_1830);
		bool test_0 = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1830.Out;
		if ( test_0 == true )
		{
			Relay_In_1815();
		}
	}

	/// <summary>
	/// Starts a looping sound and keeps its AudioSource in local_nt_bat_195, which the stop nodes
	/// 1833, 1836, 1838, 1840, 1842, 1844, 1846, 1859, 1861 and 1866 read. The play nodes 1831,
	/// 1857 and 1863 all write that same field, so a stop acts on the source from whichever of them
	/// ran last. Immediate continues at Relay_In_1719.
	/// </summary>
	private void Relay_In_1831()
	{
		logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1831.In(logic_uScript_PlayLoopSound_name_1831, out logic_uScript_PlayLoopSound_handle_1831);
		this.local_nt_bat_195_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1831;
		bool test_0 = logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1831.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1719();
		}
	}

	/// <summary>
	/// Stops the loop whose handle is in local_nt_bat_195 at call time, and calls nothing
	/// afterwards.
	/// </summary>
	private void Relay_In_1833()
	{
		this.logic_uScript_StopLoopSound_handle_1833 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1833.In(logic_uScript_StopLoopSound_handle_1833);
	}

	/// <summary>
	/// The same stop as Relay_In_1833, through a separate node and with no follow-up.
	/// </summary>
	private void Relay_In_1836()
	{
		this.logic_uScript_StopLoopSound_handle_1836 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1836.In(logic_uScript_StopLoopSound_handle_1836);
	}

	/// <summary>
	/// Stops the shared loop and, once the node reports Immediate, continues at Relay_In_1445, so
	/// that step runs only after the stop has been issued.
	/// </summary>
	private void Relay_In_1838()
	{
		this.logic_uScript_StopLoopSound_handle_1838 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1838.In(logic_uScript_StopLoopSound_handle_1838);
		bool test_0 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1838.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1445();
		}
	}

	/// <summary>
	/// Stops the shared loop, then continues at Relay_In_1035 when Immediate is set.
	/// </summary>
	private void Relay_In_1840()
	{
		this.logic_uScript_StopLoopSound_handle_1840 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1840.In(logic_uScript_StopLoopSound_handle_1840);
		bool test_0 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1840.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1035();
		}
	}

	/// <summary>
	/// Stops the shared loop with no follow-up.
	/// </summary>
	private void Relay_In_1842()
	{
		this.logic_uScript_StopLoopSound_handle_1842 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1842.In(logic_uScript_StopLoopSound_handle_1842);
	}

	/// <summary>
	/// Stops the shared loop, then continues at Relay_In_1028 when Immediate is set.
	/// </summary>
	private void Relay_In_1844()
	{
		this.logic_uScript_StopLoopSound_handle_1844 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1844.In(logic_uScript_StopLoopSound_handle_1844);
		bool test_0 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1844.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1028();
		}
	}

	/// <summary>
	/// Stops the shared loop with no follow-up.
	/// </summary>
	private void Relay_In_1846()
	{
		this.logic_uScript_StopLoopSound_handle_1846 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1846.In(logic_uScript_StopLoopSound_handle_1846);
	}

	/// <summary>
	/// Starts a loop whose handle goes into local_nt_bat_218, a field separate from the other
	/// loops, so starting the other loops does not replace this handle. It is stopped by
	/// Relay_In_1853 and Relay_In_1856. Immediate continues at Relay_In_1271.
	/// </summary>
	private void Relay_In_1851()
	{
		logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1851.In(logic_uScript_PlayLoopSound_name_1851, out logic_uScript_PlayLoopSound_handle_1851);
		this.local_nt_bat_218_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1851;
		bool test_0 = logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1851.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1271();
		}
	}

	/// <summary>
	/// Stops the loop held in local_nt_bat_218, with no follow-up.
	/// </summary>
	private void Relay_In_1853()
	{
		this.logic_uScript_StopLoopSound_handle_1853 = (UnityEngine.AudioSource) this.local_nt_bat_218_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1853.In(logic_uScript_StopLoopSound_handle_1853);
	}

	/// <summary>
	/// Stops the loop held in local_nt_bat_218, then raises the signal in Relay_SendSignal_1273
	/// once Immediate is set.
	/// </summary>
	private void Relay_In_1856()
	{
		this.logic_uScript_StopLoopSound_handle_1856 = (UnityEngine.AudioSource) this.local_nt_bat_218_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1856.In(logic_uScript_StopLoopSound_handle_1856);
		bool test_0 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1856.Immediate;
		if ( test_0 == true )
		{
			Relay_SendSignal_1273();
		}
	}

	/// <summary>
	/// Starts a loop and writes its handle into the shared local_nt_bat_195 field, replacing any
	/// handle already there, then continues at Relay_In_1711.
	/// </summary>
	private void Relay_In_1857()
	{
		logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1857.In(logic_uScript_PlayLoopSound_name_1857, out logic_uScript_PlayLoopSound_handle_1857);
		this.local_nt_bat_195_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1857;
		bool test_0 = logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1857.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1711();
		}
	}

	/// <summary>
	/// Stops the shared loop, then continues at Relay_In_775 when Immediate is set.
	/// </summary>
	private void Relay_In_1859()
	{
		this.logic_uScript_StopLoopSound_handle_1859 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1859.In(logic_uScript_StopLoopSound_handle_1859);
		bool test_0 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1859.Immediate;
		if ( test_0 == true )
		{
			Relay_In_775();
		}
	}

	/// <summary>
	/// Stops the shared loop with no follow-up.
	/// </summary>
	private void Relay_In_1861()
	{
		this.logic_uScript_StopLoopSound_handle_1861 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1861.In(logic_uScript_StopLoopSound_handle_1861);
	}

	/// <summary>
	/// Starts a loop into the shared local_nt_bat_195 field, replacing the previous handle, then
	/// continues at Relay_In_1712.
	/// </summary>
	private void Relay_In_1863()
	{
		logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1863.In(logic_uScript_PlayLoopSound_name_1863, out logic_uScript_PlayLoopSound_handle_1863);
		this.local_nt_bat_195_UnityEngine_AudioSource = logic_uScript_PlayLoopSound_handle_1863;
		bool test_0 = logic_uScript_PlayLoopSound_uScript_PlayLoopSound_1863.Immediate;
		if ( test_0 == true )
		{
			Relay_In_1712();
		}
	}

	/// <summary>
	/// Stops the shared loop, then continues at Relay_In_796 when Immediate is set.
	/// </summary>
	private void Relay_In_1866()
	{
		this.logic_uScript_StopLoopSound_handle_1866 = (UnityEngine.AudioSource) this.local_nt_bat_195_UnityEngine_AudioSource;
		logic_uScript_StopLoopSound_uScript_StopLoopSound_1866.In(logic_uScript_StopLoopSound_handle_1866);
		bool test_0 = logic_uScript_StopLoopSound_uScript_StopLoopSound_1866.Immediate;
		if ( test_0 == true )
		{
			Relay_In_796();
		}
	}


}
