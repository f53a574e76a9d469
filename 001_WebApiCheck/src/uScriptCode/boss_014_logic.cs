/*
 * Drives a boss through small relay methods, each loading one node's inputs from shared fields and
 * then following that node's output flags to the next relay. Several fields are read by many
 * relays: local_bossbase_BossBase goes into every boss-node call, and local_signal_System_String
 * feeds a chain of string tests (130, then 133, then 82) that dispatches on the incoming signal.
 * Random draws pick between alternative target searches or triggers. Fixed delays end by sending
 * signals or calling further relays. GUI buttons fire boss state transitions. Break, down and
 * reaction events record the name of the hit target before branching.
 */
using ExitGames.Client.Photon;
using System.Runtime.InteropServices;
using System.Collections;
using UnityEngine;
using uScriptCode;
#region Namespaces
namespace uScriptCode
{
	using Hashtable = ExitGames.Client.Photon.Hashtable;
}
#endregion

public partial class boss_014_logic : uScriptLogic
{
	/// <summary>
	/// Compares the current signal text with this node's fixed B string: a match goes to
	/// Relay_In_177 and a mismatch to Relay_In_567.
	/// </summary>
	private void Relay_In_59()
	{
		// The signal is copied into A on every call, so the comparison always uses the latest
		// signal and not the value from an earlier call.
		this.logic_uScriptCon_CompareString_A_59 = this.local_signal_System_String;
		this.logic_uScriptCon_CompareString_uScriptCon_CompareString_59.In(this.logic_uScriptCon_CompareString_A_59, this.logic_uScriptCon_CompareString_B_59);
		bool conditionIsTrue = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_59.Same;
		bool conditionIsFalse = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_59.Different;
		// Both output flags are tested separately rather than with if/else, so control follows
		// whichever outputs the node raised.
		if (conditionIsTrue == true)
		{
			this.Relay_In_177();
		}
		if (conditionIsFalse == true)
		{
			this.Relay_In_567();
		}
	}

	/// <summary>
	/// One of two first-try target searches chosen by Relay_In_75. It passes the boss and this
	/// node's fixed search settings. A hit sends signal 126. A miss falls back to a second search
	/// in Relay_In_77, and if that also misses, the delay in Relay_In_67 runs.
	/// </summary>
	private void Relay_In_60()
	{
		this.logic_uScript_BossBaseFindTargetPie_bossBase_60 = this.local_bossbase_BossBase;
		// point is passed by ref, so whatever position the node writes is kept in
		// logic_uScript_BossBaseFindTargetPie_point_60 after the call.
		this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_60.In(this.logic_uScript_BossBaseFindTargetPie_bossBase_60, this.logic_uScript_BossBaseFindTargetPie_origin_60, this.logic_uScript_BossBaseFindTargetPie_degree_60, this.logic_uScript_BossBaseFindTargetPie_limit_60, this.logic_uScript_BossBaseFindTargetPie_related_60, this.logic_uScript_BossBaseFindTargetPie_doubleSide_60, this.logic_uScript_BossBaseFindTargetPie_hostOnly_60, ref this.logic_uScript_BossBaseFindTargetPie_point_60);
		bool isFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_60.Found;
		bool isNotFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_60.NotFound;
		if (isFound)
		{
			this.Relay_SendSignal_126();
		}
		if (isNotFound)
		{
			this.Relay_In_77();
		}
	}

	/// <summary>
	/// Sets a fixed trigger name on the boss. Relay_In_136 reaches it when the random draw is
	/// greater than B.
	/// </summary>
	private void Relay_In_63()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_63 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_63.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_63, this.logic_uScript_BossBaseStateSetTrigger_name_63, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_63);
	}

	/// <summary>
	/// Sends signal name 65 to its fixed object. This is the last step of both search chains,
	/// reached only after both searches in a chain miss and delay 67 finishes.
	/// </summary>
	private void Relay_SendSignal_65()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_65.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_65, this.logic_uScriptAct_SendSignal_signalName_65);
	}

	/// <summary>
	/// Starts or advances delay 67 using its fixed duration.
	/// </summary>
	private void Relay_In_67()
	{
		this.logic_uScript_DelayFixed_uScript_DelayFixed_67.In(this.logic_uScript_DelayFixed_Duration_67, this.logic_uScript_DelayFixed_SingleFrame_67, this.logic_uScript_DelayFixed_StopSignal_67);
		// The flag is set true after every In call. Relay_DrivenDelay_67 later replaces it with
		// the node's DrivenDelay() result.
		this.logic_uScript_DelayFixed_DrivenDelay_67 = true;
		// AfterDelay is read at once, so a delay that reports finished during In sends signal 65
		// within this same call. Otherwise only Relay_Stop_67 or Relay_DrivenDelay_67 can send it.
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_67.AfterDelay;
		if (isFinished)
		{
			this.Relay_SendSignal_65();
		}
	}

	/// <summary>
	/// Stops delay 67 with the same three inputs as In. AfterDelay is still checked, so a stop that
	/// leaves the node finished still sends signal 65.
	/// </summary>
	private void Relay_Stop_67()
	{
		this.logic_uScript_DelayFixed_uScript_DelayFixed_67.Stop(this.logic_uScript_DelayFixed_Duration_67, this.logic_uScript_DelayFixed_SingleFrame_67, this.logic_uScript_DelayFixed_StopSignal_67);
		this.logic_uScript_DelayFixed_DrivenDelay_67 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_67.AfterDelay;
		if (isFinished)
		{
			this.Relay_SendSignal_65();
		}
	}

	/// <summary>
	/// Polls the delay. Signal 65 is sent only when DrivenDelay() returns true and the node also
	/// reports AfterDelay; either one alone is not enough.
	/// </summary>
	private void Relay_DrivenDelay_67()
	{
		this.logic_uScript_DelayFixed_DrivenDelay_67 = this.logic_uScript_DelayFixed_uScript_DelayFixed_67.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_67 && this.logic_uScript_DelayFixed_uScript_DelayFixed_67.AfterDelay)
		{
			this.Relay_SendSignal_65();
		}
	}

	/// <summary>
	/// Sets the trigger chosen when Relay_In_143's random draw is greater than its B value.
	/// </summary>
	private void Relay_In_68()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_68 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_68.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_68, this.logic_uScript_BossBaseStateSetTrigger_name_68, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_68);
	}

	/// <summary>
	/// Second first-try search, taken when the random bool is false. A hit sends signal 128. A miss
	/// tries Relay_In_79, whose own miss also ends in delay 67.
	/// </summary>
	private void Relay_In_69()
	{
		this.logic_uScript_BossBaseFindTargetPie_bossBase_69 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_69.In(this.logic_uScript_BossBaseFindTargetPie_bossBase_69, this.logic_uScript_BossBaseFindTargetPie_origin_69, this.logic_uScript_BossBaseFindTargetPie_degree_69, this.logic_uScript_BossBaseFindTargetPie_limit_69, this.logic_uScript_BossBaseFindTargetPie_related_69, this.logic_uScript_BossBaseFindTargetPie_doubleSide_69, this.logic_uScript_BossBaseFindTargetPie_hostOnly_69, ref this.logic_uScript_BossBaseFindTargetPie_point_69);
		bool isFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_69.Found;
		bool isNotFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_69.NotFound;
		if (isFound)
		{
			this.Relay_SendSignal_128();
		}
		if (isNotFound)
		{
			this.Relay_In_79();
		}
	}

	/// <summary>
	/// Draws a random bool and stores it in local_74_System_Boolean, which Relay_In_75 reads next.
	/// The branch continues only when the node's Out flag is set.
	/// </summary>
	private void Relay_In_73()
	{
		this.logic_uScriptAct_SetRandomBool_uScriptAct_SetRandomBool_73.In(out this.logic_uScriptAct_SetRandomBool_TargetBool_73);
		// Storing the result in the local first is required, because Relay_In_75 reads
		// local_74_System_Boolean and not the node's output field.
		this.local_74_System_Boolean = this.logic_uScriptAct_SetRandomBool_TargetBool_73;
		bool isDone = this.logic_uScriptAct_SetRandomBool_uScriptAct_SetRandomBool_73.Out;
		if (isDone == true)
		{
			this.Relay_In_75();
		}
	}

	/// <summary>
	/// Turns the random bool into a choice of search: true runs Relay_In_60 and false runs
	/// Relay_In_69. For example, a drawn true leads to 60, then to 77 on a miss, then to 67 and
	/// finally to signal 65.
	/// </summary>
	private void Relay_In_75()
	{
		this.logic_uScriptCon_CompareBool_Bool_75 = this.local_74_System_Boolean;
		this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_75.In(this.logic_uScriptCon_CompareBool_Bool_75);
		bool testIsTrue = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_75.True;
		bool testIsFalse = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_75.False;
		if (testIsTrue == true)
		{
			this.Relay_In_60();
		}
		if (testIsFalse == true)
		{
			this.Relay_In_69();
		}
	}

	/// <summary>
	/// Fallback search after Relay_In_60 misses. A hit sends signal 129. A miss starts delay 67,
	/// which both fallback searches share.
	/// </summary>
	private void Relay_In_77()
	{
		this.logic_uScript_BossBaseFindTargetPie_bossBase_77 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_77.In(this.logic_uScript_BossBaseFindTargetPie_bossBase_77, this.logic_uScript_BossBaseFindTargetPie_origin_77, this.logic_uScript_BossBaseFindTargetPie_degree_77, this.logic_uScript_BossBaseFindTargetPie_limit_77, this.logic_uScript_BossBaseFindTargetPie_related_77, this.logic_uScript_BossBaseFindTargetPie_doubleSide_77, this.logic_uScript_BossBaseFindTargetPie_hostOnly_77, ref this.logic_uScript_BossBaseFindTargetPie_point_77);
		bool isFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_77.Found;
		bool isNotFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_77.NotFound;
		if (isFound)
		{
			this.Relay_SendSignal_129();
		}
		if (isNotFound)
		{
			this.Relay_In_67();
		}
	}

	/// <summary>
	/// Fallback search after Relay_In_69 misses. A hit sends signal 127, and a miss also starts
	/// delay 67.
	/// </summary>
	private void Relay_In_79()
	{
		this.logic_uScript_BossBaseFindTargetPie_bossBase_79 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_79.In(this.logic_uScript_BossBaseFindTargetPie_bossBase_79, this.logic_uScript_BossBaseFindTargetPie_origin_79, this.logic_uScript_BossBaseFindTargetPie_degree_79, this.logic_uScript_BossBaseFindTargetPie_limit_79, this.logic_uScript_BossBaseFindTargetPie_related_79, this.logic_uScript_BossBaseFindTargetPie_doubleSide_79, this.logic_uScript_BossBaseFindTargetPie_hostOnly_79, ref this.logic_uScript_BossBaseFindTargetPie_point_79);
		bool isFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_79.Found;
		bool isNotFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_79.NotFound;
		if (isFound)
		{
			this.Relay_SendSignal_127();
		}
		if (isNotFound)
		{
			this.Relay_In_67();
		}
	}

	/// <summary>
	/// Third test in the signal dispatch chain, reached only after the B strings of 130 and 133
	/// both failed to match. A match runs search 83, and anything else continues to Relay_In_196.
	/// </summary>
	private void Relay_In_82()
	{
		this.logic_uScriptCon_CompareString_A_82 = this.local_signal_System_String;
		this.logic_uScriptCon_CompareString_uScriptCon_CompareString_82.In(this.logic_uScriptCon_CompareString_A_82, this.logic_uScriptCon_CompareString_B_82);
		bool conditionIsTrue = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_82.Same;
		bool conditionIsFalse = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_82.Different;
		if (conditionIsTrue == true)
		{
			this.Relay_In_83();
		}
		if (conditionIsFalse == true)
		{
			this.Relay_In_196();
		}
	}

	/// <summary>
	/// Search run when the signal matched in Relay_In_82. A hit sets trigger 85 on the boss. A miss
	/// starts delay 89, which later sends signal 90.
	/// </summary>
	private void Relay_In_83()
	{
		this.logic_uScript_BossBaseFindTargetPie_bossBase_83 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_83.In(this.logic_uScript_BossBaseFindTargetPie_bossBase_83, this.logic_uScript_BossBaseFindTargetPie_origin_83, this.logic_uScript_BossBaseFindTargetPie_degree_83, this.logic_uScript_BossBaseFindTargetPie_limit_83, this.logic_uScript_BossBaseFindTargetPie_related_83, this.logic_uScript_BossBaseFindTargetPie_doubleSide_83, this.logic_uScript_BossBaseFindTargetPie_hostOnly_83, ref this.logic_uScript_BossBaseFindTargetPie_point_83);
		bool isFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_83.Found;
		bool isNotFound = this.logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_83.NotFound;
		if (isFound)
		{
			this.Relay_In_85();
		}
		if (isNotFound)
		{
			this.Relay_In_89();
		}
	}

	/// <summary>
	/// Sets trigger 85 on the boss; nothing follows it in this relay.
	/// </summary>
	private void Relay_In_85()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_85 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_85.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_85, this.logic_uScript_BossBaseStateSetTrigger_name_85, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_85);
	}

	/// <summary>
	/// Starts delay 89 with its fixed duration. It sends signal 90 right away only if the node
	/// already reports AfterDelay.
	/// </summary>
	private void Relay_In_89()
	{
		this.logic_uScript_DelayFixed_uScript_DelayFixed_89.In(this.logic_uScript_DelayFixed_Duration_89, this.logic_uScript_DelayFixed_SingleFrame_89, this.logic_uScript_DelayFixed_StopSignal_89);
		this.logic_uScript_DelayFixed_DrivenDelay_89 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_89.AfterDelay;
		if (isFinished)
		{
			this.Relay_SendSignal_90();
		}
	}

	/// <summary>
	/// Stops delay 89 and still sends signal 90 if the node reports it finished.
	/// </summary>
	private void Relay_Stop_89()
	{
		this.logic_uScript_DelayFixed_uScript_DelayFixed_89.Stop(this.logic_uScript_DelayFixed_Duration_89, this.logic_uScript_DelayFixed_SingleFrame_89, this.logic_uScript_DelayFixed_StopSignal_89);
		this.logic_uScript_DelayFixed_DrivenDelay_89 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_89.AfterDelay;
		if (isFinished)
		{
			this.Relay_SendSignal_90();
		}
	}

	/// <summary>
	/// Sends signal 90 only when DrivenDelay() returns true and AfterDelay is also set.
	/// </summary>
	private void Relay_DrivenDelay_89()
	{
		this.logic_uScript_DelayFixed_DrivenDelay_89 = this.logic_uScript_DelayFixed_uScript_DelayFixed_89.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_89 && this.logic_uScript_DelayFixed_uScript_DelayFixed_89.AfterDelay)
		{
			this.Relay_SendSignal_90();
		}
	}

	/// <summary>
	/// Sends signal name 90 to its fixed object, ending the search-miss path that began in
	/// Relay_In_83.
	/// </summary>
	private void Relay_SendSignal_90()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_90.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_90, this.logic_uScriptAct_SendSignal_signalName_90);
	}

	/// <summary>
	/// Only the click output of button 92 does anything: it runs state transition 94.
	/// </summary>
	private void Relay_OnButtonClicked_92()
	{
		this.Relay_In_94();
	}

	/// <summary>
	/// Left empty, so pressing, holding or releasing button 92 does nothing in this graph.
	/// </summary>
	private void Relay_OnButtonDown_92()
	{
	}

	private void Relay_OnButtonHeld_92()
	{
	}

	private void Relay_OnButtonUp_92()
	{
	}

	/// <summary>
	/// Draws button 92 from its fixed text, texture, tooltip, style, options and identifier. No
	/// output flag is read here.
	/// </summary>
	private void Relay_In_92()
	{
		this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.In(this.logic_uScriptAct_GUILayoutButton_Text_92, this.logic_uScriptAct_GUILayoutButton_Texture_92, this.logic_uScriptAct_GUILayoutButton_Tooltip_92, this.logic_uScriptAct_GUILayoutButton_Style_92, this.logic_uScriptAct_GUILayoutButton_Options_92, this.logic_uScriptAct_GUILayoutButton_identifier_92);
	}

	/// <summary>
	/// Asks the boss to transition to the fixed state name of node 94, passing the host-only
	/// setting along.
	/// </summary>
	private void Relay_In_94()
	{
		this.logic_uScript_BossBaseStateTransition_bossBase_94 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_94.In(this.logic_uScript_BossBaseStateTransition_bossBase_94, this.logic_uScript_BossBaseStateTransition_name_94, this.logic_uScript_BossBaseStateTransition_hostOnly_94);
	}

	/// <summary>
	/// Transition used by button 97. It has the same shape as 94 but its own state name.
	/// </summary>
	private void Relay_In_96()
	{
		this.logic_uScript_BossBaseStateTransition_bossBase_96 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96.In(this.logic_uScript_BossBaseStateTransition_bossBase_96, this.logic_uScript_BossBaseStateTransition_name_96, this.logic_uScript_BossBaseStateTransition_hostOnly_96);
	}

	/// <summary>
	/// A click on button 97 is the only way this shown code reaches Relay_In_96.
	/// </summary>
	private void Relay_OnButtonClicked_97()
	{
		this.Relay_In_96();
	}

	private void Relay_OnButtonDown_97()
	{
	}

	private void Relay_OnButtonHeld_97()
	{
	}

	private void Relay_OnButtonUp_97()
	{
	}

	/// <summary>
	/// Draws button 97. Its click is acted on through Relay_OnButtonClicked_97.
	/// </summary>
	private void Relay_In_97()
	{
		this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.In(this.logic_uScriptAct_GUILayoutButton_Text_97, this.logic_uScriptAct_GUILayoutButton_Texture_97, this.logic_uScriptAct_GUILayoutButton_Tooltip_97, this.logic_uScriptAct_GUILayoutButton_Style_97, this.logic_uScriptAct_GUILayoutButton_Options_97, this.logic_uScriptAct_GUILayoutButton_identifier_97);
	}

	/// <summary>
	/// Tests whether the animator state hash held in local_hash_System_Int32 matches this node's
	/// fixed state name. Yes goes to Relay_In_685 and no goes to Relay_In_938.
	/// </summary>
	private void Relay_In_98()
	{
		// The hash is copied on every call, so the test uses the most recently stored hash.
		this.logic_uScript_MecanimStateIs_hash_98 = this.local_hash_System_Int32;
		this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_98.In(this.logic_uScript_MecanimStateIs_hash_98, this.logic_uScript_MecanimStateIs_name_98, this.logic_uScript_MecanimStateIs_hostOnly_98);
		bool inState = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_98.Yes;
		bool notInState = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_98.No;
		if (inState == true)
		{
			this.Relay_In_685();
		}
		if (notInState == true)
		{
			this.Relay_In_938();
		}
	}

	/// <summary>
	/// Delay whose duration is reloaded from local_atk02_chg_time_System_Single at every entry
	/// point. For example, if the charge time is changed to 2.5 while the delay is pending, the
	/// next In, Stop or DrivenDelay call passes 2.5. Finishing runs Relay_In_220.
	/// </summary>
	private void Relay_In_100()
	{
		this.logic_uScript_DelayFixed_Duration_100 = this.local_atk02_chg_time_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_100.In(this.logic_uScript_DelayFixed_Duration_100, this.logic_uScript_DelayFixed_SingleFrame_100, this.logic_uScript_DelayFixed_StopSignal_100);
		this.logic_uScript_DelayFixed_DrivenDelay_100 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_100.AfterDelay;
		if (isFinished)
		{
			this.Relay_In_220();
		}
	}

	/// <summary>
	/// Stop also reloads the charge time before passing it in, and still runs Relay_In_220 if the
	/// node reports the delay finished.
	/// </summary>
	private void Relay_Stop_100()
	{
		this.logic_uScript_DelayFixed_Duration_100 = this.local_atk02_chg_time_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_100.Stop(this.logic_uScript_DelayFixed_Duration_100, this.logic_uScript_DelayFixed_SingleFrame_100, this.logic_uScript_DelayFixed_StopSignal_100);
		this.logic_uScript_DelayFixed_DrivenDelay_100 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_100.AfterDelay;
		if (isFinished)
		{
			this.Relay_In_220();
		}
	}

	/// <summary>
	/// The duration is refreshed even when only polling. Relay_In_220 runs once DrivenDelay() and
	/// AfterDelay are both true.
	/// </summary>
	private void Relay_DrivenDelay_100()
	{
		this.logic_uScript_DelayFixed_Duration_100 = this.local_atk02_chg_time_System_Single;
		this.logic_uScript_DelayFixed_DrivenDelay_100 = this.logic_uScript_DelayFixed_uScript_DelayFixed_100.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_100 && this.logic_uScript_DelayFixed_uScript_DelayFixed_100.AfterDelay)
		{
			this.Relay_In_220();
		}
	}

	/// <summary>
	/// Sets trigger 102 on the boss; nothing follows it.
	/// </summary>
	private void Relay_In_102()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_102 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_102.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_102, this.logic_uScript_BossBaseStateSetTrigger_name_102, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_102);
	}

	/// <summary>
	/// Second state test on the same stored hash against its own name. Yes goes to Relay_In_692 and
	/// no goes to Relay_In_940.
	/// </summary>
	private void Relay_In_104()
	{
		this.logic_uScript_MecanimStateIs_hash_104 = this.local_hash_System_Int32;
		this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104.In(this.logic_uScript_MecanimStateIs_hash_104, this.logic_uScript_MecanimStateIs_name_104, this.logic_uScript_MecanimStateIs_hostOnly_104);
		bool inState = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104.Yes;
		bool notInState = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_104.No;
		if (inState == true)
		{
			this.Relay_In_692();
		}
		if (notInState == true)
		{
			this.Relay_In_940();
		}
	}

	/// <summary>
	/// Sets trigger 105 on the boss; no output is followed.
	/// </summary>
	private void Relay_In_105()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_105 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_105.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_105, this.logic_uScript_BossBaseStateSetTrigger_name_105, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_105);
	}

	/// <summary>
	/// Same pattern as delay 100, but the duration comes from local_atk03_chg_time_System_Single,
	/// and finishing runs Relay_In_219.
	/// </summary>
	private void Relay_In_108()
	{
		this.logic_uScript_DelayFixed_Duration_108 = this.local_atk03_chg_time_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_108.In(this.logic_uScript_DelayFixed_Duration_108, this.logic_uScript_DelayFixed_SingleFrame_108, this.logic_uScript_DelayFixed_StopSignal_108);
		this.logic_uScript_DelayFixed_DrivenDelay_108 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_108.AfterDelay;
		if (isFinished)
		{
			this.Relay_In_219();
		}
	}

	/// <summary>
	/// Stops delay 108 with the current atk03 charge time and runs Relay_In_219 if the node reports
	/// it finished.
	/// </summary>
	private void Relay_Stop_108()
	{
		this.logic_uScript_DelayFixed_Duration_108 = this.local_atk03_chg_time_System_Single;
		this.logic_uScript_DelayFixed_uScript_DelayFixed_108.Stop(this.logic_uScript_DelayFixed_Duration_108, this.logic_uScript_DelayFixed_SingleFrame_108, this.logic_uScript_DelayFixed_StopSignal_108);
		this.logic_uScript_DelayFixed_DrivenDelay_108 = true;
		bool isFinished = this.logic_uScript_DelayFixed_uScript_DelayFixed_108.AfterDelay;
		if (isFinished)
		{
			this.Relay_In_219();
		}
	}

	/// <summary>
	/// Polls delay 108 after refreshing its duration. Relay_In_219 needs both DrivenDelay() and
	/// AfterDelay to be true.
	/// </summary>
	private void Relay_DrivenDelay_108()
	{
		this.logic_uScript_DelayFixed_Duration_108 = this.local_atk03_chg_time_System_Single;
		this.logic_uScript_DelayFixed_DrivenDelay_108 = this.logic_uScript_DelayFixed_uScript_DelayFixed_108.DrivenDelay();
		if (this.logic_uScript_DelayFixed_DrivenDelay_108 && this.logic_uScript_DelayFixed_uScript_DelayFixed_108.AfterDelay)
		{
			this.Relay_In_219();
		}
	}

	/// <summary>
	/// Sets trigger 112 on the boss; no output is followed.
	/// </summary>
	private void Relay_In_112()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_112 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_112.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_112, this.logic_uScript_BossBaseStateSetTrigger_name_112, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_112);
	}

	/// <summary>
	/// One SetBool node writes nine flags at once: is_down and the eight cannon and rapidgun break
	/// flags all become true. Relay_In_172 then runs once Out is set.
	/// </summary>
	private void Relay_True_114()
	{
		// Every local below gets the same value from this one output, so the nine flags can only
		// change together through this node.
		this.logic_uScriptAct_SetBool_uScriptAct_SetBool_114.True(out this.logic_uScriptAct_SetBool_Target_114);
		this.local_is_down_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Lright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Lcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Rright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Rcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_R_rapidgun_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Lleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_L_rapidgun_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Rleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		bool isDone = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_114.Out;
		if (isDone == true)
		{
			this.Relay_In_172();
		}
	}

	/// <summary>
	/// Mirror of Relay_True_114: it clears is_down and all eight break flags together, then
	/// continues to Relay_In_172.
	/// </summary>
	private void Relay_False_114()
	{
		this.logic_uScriptAct_SetBool_uScriptAct_SetBool_114.False(out this.logic_uScriptAct_SetBool_Target_114);
		this.local_is_down_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Lright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Lcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Rright_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Rcenter_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_R_rapidgun_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Lleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_L_rapidgun_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		this.local_Rleft_cannon_break_System_Boolean = this.logic_uScriptAct_SetBool_Target_114;
		bool isDone = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_114.Out;
		if (isDone == true)
		{
			this.Relay_In_172();
		}
	}

	/// <summary>
	/// A click on button 115 runs Relay_In_215; the other three button outputs do nothing.
	/// </summary>
	private void Relay_OnButtonClicked_115()
	{
		this.Relay_In_215();
	}

	private void Relay_OnButtonDown_115()
	{
	}

	private void Relay_OnButtonHeld_115()
	{
	}

	private void Relay_OnButtonUp_115()
	{
	}

	/// <summary>
	/// Draws button 115 from its fixed fields; no output flag is read here.
	/// </summary>
	private void Relay_In_115()
	{
		this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.In(this.logic_uScriptAct_GUILayoutButton_Text_115, this.logic_uScriptAct_GUILayoutButton_Texture_115, this.logic_uScriptAct_GUILayoutButton_Tooltip_115, this.logic_uScriptAct_GUILayoutButton_Style_115, this.logic_uScriptAct_GUILayoutButton_Options_115, this.logic_uScriptAct_GUILayoutButton_identifier_115);
	}

	/// <summary>
	/// A click on button 116 runs Relay_In_216.
	/// </summary>
	private void Relay_OnButtonClicked_116()
	{
		this.Relay_In_216();
	}

	private void Relay_OnButtonDown_116()
	{
	}

	private void Relay_OnButtonHeld_116()
	{
	}

	private void Relay_OnButtonUp_116()
	{
	}

	/// <summary>
	/// Draws button 116 from its fixed fields; no output flag is read here.
	/// </summary>
	private void Relay_In_116()
	{
		this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.In(this.logic_uScriptAct_GUILayoutButton_Text_116, this.logic_uScriptAct_GUILayoutButton_Texture_116, this.logic_uScriptAct_GUILayoutButton_Tooltip_116, this.logic_uScriptAct_GUILayoutButton_Style_116, this.logic_uScriptAct_GUILayoutButton_Options_116, this.logic_uScriptAct_GUILayoutButton_identifier_116);
	}

	/// <summary>
	/// Sets trigger 124 on the boss; nothing follows it.
	/// </summary>
	private void Relay_In_124()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_124 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_124.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_124, this.logic_uScript_BossBaseStateSetTrigger_name_124, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_124);
	}

	/// <summary>
	/// The four send-signal relays, 126 to 129, each send their own fixed signal name to their own
	/// object. Which one runs shows which of the four searches found a target.
	/// </summary>
	private void Relay_SendSignal_126()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_126.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_126, this.logic_uScriptAct_SendSignal_signalName_126);
	}

	private void Relay_SendSignal_127()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_127.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_127, this.logic_uScriptAct_SendSignal_signalName_127);
	}

	private void Relay_SendSignal_128()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_128.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_128, this.logic_uScriptAct_SendSignal_signalName_128);
	}

	private void Relay_SendSignal_129()
	{
		this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_129.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_129, this.logic_uScriptAct_SendSignal_signalName_129);
	}

	/// <summary>
	/// Head of the signal dispatch chain. A match with B_130 goes to 612, otherwise the chain
	/// continues to 133, then 82, then 196. For example, a signal equal to B_133 but not to B_130
	/// ends up at Relay_In_618.
	/// </summary>
	private void Relay_In_130()
	{
		this.logic_uScriptCon_CompareString_A_130 = this.local_signal_System_String;
		this.logic_uScriptCon_CompareString_uScriptCon_CompareString_130.In(this.logic_uScriptCon_CompareString_A_130, this.logic_uScriptCon_CompareString_B_130);
		bool conditionIsTrue = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_130.Same;
		bool conditionIsFalse = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_130.Different;
		if (conditionIsTrue == true)
		{
			this.Relay_In_612();
		}
		if (conditionIsFalse == true)
		{
			this.Relay_In_133();
		}
	}

	/// <summary>
	/// Second dispatch test. A match goes to Relay_In_618, and any other signal falls through to
	/// the test in Relay_In_82.
	/// </summary>
	private void Relay_In_133()
	{
		this.logic_uScriptCon_CompareString_A_133 = this.local_signal_System_String;
		this.logic_uScriptCon_CompareString_uScriptCon_CompareString_133.In(this.logic_uScriptCon_CompareString_A_133, this.logic_uScriptCon_CompareString_B_133);
		bool conditionIsTrue = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_133.Same;
		bool conditionIsFalse = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_133.Different;
		if (conditionIsTrue == true)
		{
			this.Relay_In_618();
		}
		if (conditionIsFalse == true)
		{
			this.Relay_In_82();
		}
	}

	/// <summary>
	/// Draws a random int between this node's Min and Max fields and stores it in
	/// local_135_System_Int32 for Relay_In_136.
	/// </summary>
	private void Relay_In_134()
	{
		this.logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_134.In(this.logic_uScriptAct_SetRandomInt_Min_134, this.logic_uScriptAct_SetRandomInt_Max_134, out this.logic_uScriptAct_SetRandomInt_TargetInt_134);
		this.local_135_System_Int32 = this.logic_uScriptAct_SetRandomInt_TargetInt_134;
		bool isDone = this.logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_134.Out;
		if (isDone == true)
		{
			this.Relay_In_136();
		}
	}

	/// <summary>
	/// Compares the drawn value with the fixed B. For example, a draw of 7 against a B of 5 is
	/// GreaterThan and goes to 63, while a draw equal to B goes to 138.
	/// </summary>
	private void Relay_In_136()
	{
		this.logic_uScriptCon_CompareInt_A_136 = this.local_135_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_136.In(this.logic_uScriptCon_CompareInt_A_136, this.logic_uScriptCon_CompareInt_B_136);
		bool comparedGreaterThan = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_136.GreaterThan;
		bool comparedLessThanOrEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_136.LessThanOrEqualTo;
		if (comparedGreaterThan == true)
		{
			this.Relay_In_63();
		}
		if (comparedLessThanOrEqualTo == true)
		{
			this.Relay_In_138();
		}
	}

	/// <summary>
	/// Trigger used when the draw in Relay_In_136 is less than or equal to B.
	/// </summary>
	private void Relay_In_138()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_138 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_138.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_138, this.logic_uScript_BossBaseStateSetTrigger_name_138, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_138);
	}

	/// <summary>
	/// Trigger used when the draw in Relay_In_143 is less than or equal to B.
	/// </summary>
	private void Relay_In_140()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_140 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_140.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_140, this.logic_uScript_BossBaseStateSetTrigger_name_140, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_140);
	}

	/// <summary>
	/// Second random-int choice: the value is stored in local_142_System_Int32 and then compared in
	/// Relay_In_143.
	/// </summary>
	private void Relay_In_141()
	{
		this.logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_141.In(this.logic_uScriptAct_SetRandomInt_Min_141, this.logic_uScriptAct_SetRandomInt_Max_141, out this.logic_uScriptAct_SetRandomInt_TargetInt_141);
		this.local_142_System_Int32 = this.logic_uScriptAct_SetRandomInt_TargetInt_141;
		bool isDone = this.logic_uScriptAct_SetRandomInt_uScriptAct_SetRandomInt_141.Out;
		if (isDone == true)
		{
			this.Relay_In_143();
		}
	}

	/// <summary>
	/// A draw greater than B sets trigger 68, and any other draw sets trigger 140.
	/// </summary>
	private void Relay_In_143()
	{
		this.logic_uScriptCon_CompareInt_A_143 = this.local_142_System_Int32;
		this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_143.In(this.logic_uScriptCon_CompareInt_A_143, this.logic_uScriptCon_CompareInt_B_143);
		bool comparedGreaterThan = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_143.GreaterThan;
		bool comparedLessThanOrEqualTo = this.logic_uScriptCon_CompareInt_uScriptCon_CompareInt_143.LessThanOrEqualTo;
		if (comparedGreaterThan == true)
		{
			this.Relay_In_68();
		}
		if (comparedLessThanOrEqualTo == true)
		{
			this.Relay_In_140();
		}
	}

	/// <summary>
	/// Moves the boss to this node's fixed position field, then runs Relay_In_776 once Out is set.
	/// </summary>
	private void Relay_In_146()
	{
		this.logic_uScript_BossBaseSetPosition_bossBase_146 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseSetPosition_uScript_BossBaseSetPosition_146.In(this.logic_uScript_BossBaseSetPosition_bossBase_146, this.logic_uScript_BossBaseSetPosition_position_146);
		bool isDone = this.logic_uScript_BossBaseSetPosition_uScript_BossBaseSetPosition_146.Out;
		if (isDone == true)
		{
			this.Relay_In_776();
		}
	}

	/// <summary>
	/// On a break event, the name of the hit target is stored in local_150_System_String before
	/// Relay_In_153 runs, so that relay sees the new name.
	/// </summary>
	private void Relay_OnBreakHandler_148()
	{
		this.local_150_System_String = this.event_UnityEngine_GameObject_targetName_148;
		this.Relay_In_153();
	}

	/// <summary>
	/// A down event stores the target name the same way and then branches to Relay_In_868.
	/// </summary>
	private void Relay_OnDownHandler_148()
	{
		this.local_150_System_String = this.event_UnityEngine_GameObject_targetName_148;
		this.Relay_In_868();
	}

	/// <summary>
	/// A reaction event only records the target name. No further relay runs, so the stored name
	/// waits for a later break or down event.
	/// </summary>
	private void Relay_OnReactionHandler_148()
	{
		this.local_150_System_String = this.event_UnityEngine_GameObject_targetName_148;
	}

	/// <summary>
	/// Sets trigger 151 on the boss and continues to Relay_In_238 only after the node reports Out.
	/// </summary>
	private void Relay_In_151()
	{
		this.logic_uScript_BossBaseStateSetTrigger_bossBase_151 = this.local_bossbase_BossBase;
		this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_151.In(this.logic_uScript_BossBaseStateSetTrigger_bossBase_151, this.logic_uScript_BossBaseStateSetTrigger_name_151, this.logic_uScript_BossBaseStateSetTrigger_hostOnly_151);
		bool isDone = this.logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_151.Out;
		if (isDone == true)
		{
			this.Relay_In_238();
		}
	}
}
