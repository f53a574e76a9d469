using System;
	
public partial class boss_020_logic : uScriptLogic
{
	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_74()
	{
//Set atkID_Before Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_74.In(logic_uScriptAct_SetInt_Value_74, out logic_uScriptAct_SetInt_Target_74);
		// atkID_Before gets the node's fixed value here, not a copy of atkID as in Relay_In_94.
		local_atkID_Before_System_Int32 = logic_uScriptAct_SetInt_Target_74;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_74.Out )
		{ // Setだったらこっち
			Relay_In_114();
		}
	}
	
	/// <summary>
	/// The OnButtonClicked event is sent when the button specified in
	/// the GUI Button node is clicked
	/// </summary>
	private void Relay_OnButtonClicked_79()
	{
		// Only the click event is connected. Down, held and up return without doing anything.
		Relay_SendSignal_80();
	}
	
	/// <summary>
	/// The OnButtonDown event is sent when the button specified in
	/// the GUI Button node is held down for the first time
	/// </summary>
	private void Relay_OnButtonDown_79()
	{
		return;    //if no outgoing connections
	}
	
	/// <summary>
	/// The OnButtonHeld event is sent every draw frame of a GUI
	/// Button node while it is held down
	/// </summary>
	private void Relay_OnButtonHeld_79()
	{
		return;    //if no outgoing connections
	}
	
	/// <summary>
	/// The OnButtonUp event is sent when the button specified in
	/// the GUI Button node is released
	/// </summary>
	private void Relay_OnButtonUp_79()
	{
		return;    //if no outgoing connections
	}
	
	private void Relay_In_79()
	{
//Button
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_79.In(logic_uScriptAct_GUILayoutButton_Text_79, logic_uScriptAct_GUILayoutButton_Texture_79, logic_uScriptAct_GUILayoutButton_Tooltip_79, logic_uScriptAct_GUILayoutButton_Style_79, logic_uScriptAct_GUILayoutButton_Options_79, logic_uScriptAct_GUILayoutButton_identifier_79);
	}
	
	private void Relay_SendSignal_80()
	{
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_80.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_80, logic_uScriptAct_SendSignal_signalName_80);
	}
	
	private void Relay_In_81()
	{
//check add anim now
		logic_uScript_MecanimStateIs_hash_81 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_81.In(logic_uScript_MecanimStateIs_hash_81, logic_uScript_MecanimStateIs_name_81, logic_uScript_MecanimStateIs_hostOnly_81);
		bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_81.Yes;
		bool testnot = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_81.No;
		// Yes and No are tested as two separate ifs, not as if/else. The path depends on both
		// flags, and if both were set, both branches would run in this order.
		if ( test )
		{ //addstateだったら
			Relay_In_89();
		}
		if ( testnot )
		{ //addじゃなかったら
			Relay_In_233();
		}
	}
	
	private void Relay_SendSignal_82()
	{
		// The signal name is copied from SelectAttack_defaultname at send time, so changing that
		// local changes what the next send emits.
		logic_uScriptAct_SendSignal_signalName_82 = local_SelectAttack_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_82.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_82, logic_uScriptAct_SendSignal_signalName_82);
	}
	
	/// <summary>
	/// 戦闘AddAnim
	/// </summary>
	private void Relay_In_84()
	{
//Enter
		logic_uScript_MecanimStateIs_hash_84 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_84.In(logic_uScript_MecanimStateIs_hash_84, logic_uScript_MecanimStateIs_name_84, logic_uScript_MecanimStateIs_hostOnly_84);
		bool test = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_84.Yes;
		bool testnot = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_84.No;
		// These are separate ifs like the other state checks, so a node reporting both flags would
		// run both branches.
		if ( test )
		{ // アドだったらこっち
			Relay_In_88();
		}
		if ( testnot )
		{
			Relay_In_419();
		}
	}
	
	private void Relay_In_87()
	{
//after time
		logic_uScript_DelayFixed_Duration_87 = local_WaitTime_AfterAttack_System_Single;
		// Duration is refreshed from WaitTime_AfterAttack on every entry, so it must be set before
		// this delay starts.
		logic_uScript_DelayFixed_uScript_DelayFixed_87.In(logic_uScript_DelayFixed_Duration_87, logic_uScript_DelayFixed_SingleFrame_87, logic_uScript_DelayFixed_StopSignal_87);
		// The driven flag is raised after every start. Relay_DrivenDelay_87 later replaces it with
		// the result of DrivenDelay().
		logic_uScript_DelayFixed_DrivenDelay_87 = true; //set uScript_DelayFixed_uScript_DelayFixed_87_DrivenDelay
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_87.AfterDelay )
		{
			Relay_In_92();
		}
	}
	
	private void Relay_Stop_87()
	{
//after time
		logic_uScript_DelayFixed_Duration_87 = local_WaitTime_AfterAttack_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_87.Stop(logic_uScript_DelayFixed_Duration_87, logic_uScript_DelayFixed_SingleFrame_87, logic_uScript_DelayFixed_StopSignal_87);
		logic_uScript_DelayFixed_DrivenDelay_87 = true; //set uScript_DelayFixed_uScript_DelayFixed_87_DrivenDelay
		// Stop still continues to Relay_In_92 when the node reports AfterDelay, so stopping does
		// not by itself cancel the after-attack path.
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_87.AfterDelay )
		{
			Relay_In_92();
		}
	}
	
	private void Relay_DrivenDelay_87()
	{
//after time
		logic_uScript_DelayFixed_Duration_87 = local_WaitTime_AfterAttack_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_87 = logic_uScript_DelayFixed_uScript_DelayFixed_87.DrivenDelay();
		// Both the polled result and AfterDelay must hold before the chain goes on.
		if ( logic_uScript_DelayFixed_DrivenDelay_87 &&
		     logic_uScript_DelayFixed_uScript_DelayFixed_87.AfterDelay )
		{
			Relay_In_92();
		}
	}
	
	private void Relay_In_88()
	{
//send log 
		{
			int i = 0;
			// The array is grown only when it is empty, and slot 0 is overwritten on every call.
			// For example, an empty array becomes length 1 holding the wait, and a length 3 array
			// keeps slots 1 and 2 as they were.
			if ( logic_uScriptAct_Log_Target_88.Length <= i ) { Array.Resize<object>(ref logic_uScriptAct_Log_Target_88, i + 1); }
			
			logic_uScriptAct_Log_Target_88[i++] = local_WaitTime_AfterAttack_System_Single;
		}
		logic_uScriptAct_Log_uScriptAct_Log_88.In(logic_uScriptAct_Log_Prefix_88, logic_uScriptAct_Log_Target_88, logic_uScriptAct_Log_Postfix_88);
		// The value just logged is the one Relay_In_87 reads as its duration, since nothing
		// changes it in between.
		if ( logic_uScriptAct_Log_uScriptAct_Log_88.Out )
		{
			Relay_In_87();
		}
	}
	
	private void Relay_In_89()
	{
//uScript_Log_CursorControl_20
		logic_uScriptAct_Log_uScriptAct_Log_89.In(logic_uScriptAct_Log_Prefix_89, logic_uScriptAct_Log_Target_89, logic_uScriptAct_Log_Postfix_89);
		if ( logic_uScriptAct_Log_uScriptAct_Log_89.Out )
		{
			Relay_SendSignal_82();
		}
	}
	
	private void Relay_In_91()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_91 = local_BossBase_BossBase;
		// Out is not checked here, so nothing follows this trigger.
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_91.In(logic_uScript_BossBaseStateSetTrigger_bossBase_91, logic_uScript_BossBaseStateSetTrigger_name_91, logic_uScript_BossBaseStateSetTrigger_hostOnly_91);
	}
	
	private void Relay_In_92()
	{
//send log 
		logic_uScriptAct_Log_uScriptAct_Log_92.In(logic_uScriptAct_Log_Prefix_92, logic_uScriptAct_Log_Target_92, logic_uScriptAct_Log_Postfix_92);
		if ( logic_uScriptAct_Log_uScriptAct_Log_92.Out )
		{
			Relay_SendSignal_460();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_94()
	{
//Set atkID Int
		logic_uScriptAct_SetInt_Value_94 = local_atkID_System_Int32;
		logic_uScriptAct_SetInt_uScriptAct_SetInt_94.In(logic_uScriptAct_SetInt_Value_94, out logic_uScriptAct_SetInt_Target_94);
		// This copies the current atkID into atkID_Before, not into atkID, so atkID_Before keeps
		// the attack id as it stood when this node ran.
		local_atkID_Before_System_Int32 = logic_uScriptAct_SetInt_Target_94;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_94.Out )
		{ // Setだったらこっち
			Relay_In_257();
		}
	}
	
	private void Relay_SendSignal_96()
	{
		// The name is copied at send time, the same way as in Relay_SendSignal_82.
		logic_uScriptAct_SendSignal_signalName_96 = local_SelectAttack_defaultname_System_String;
		logic_uScriptAct_SendSignal_uScriptAct_SendSignal_96.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_96, logic_uScriptAct_SendSignal_signalName_96);
	}
	
	/// <summary>
	/// Invokes an action after a set time has elapsed measured in frames. This is the most
	/// simple delay action.
	/// </summary>
	private void Relay_In_98()
	{
//２フレ〜３フレ後にモーション切り替え
//この間は何もしないので余計なイン出力はいらない
		logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.In(logic_uScript_DelayFixedFrame_Duration_98, logic_uScript_DelayFixedFrame_Fps_98, logic_uScript_DelayFixedFrame_SingleFrame_98, logic_uScript_DelayFixedFrame_StopSignal_98);
		logic_uScript_DelayFixedFrame_DrivenDelay_98 = true; //set uScript_DelayFixedFrame_uScript_DelayFixedFrame_98_DrivenDelay
		if ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.AfterDelay )
		{
			Relay_SendSignal_96();
		}
	}
	
	/// <summary>
	/// Invokes an action after a set time has elapsed measured in frames. This is the most
	/// simple delay action.
	/// </summary>
	private void Relay_Stop_98()
	{
		logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.Stop(logic_uScript_DelayFixedFrame_Duration_98, logic_uScript_DelayFixedFrame_Fps_98, logic_uScript_DelayFixedFrame_SingleFrame_98, logic_uScript_DelayFixedFrame_StopSignal_98);
		logic_uScript_DelayFixedFrame_DrivenDelay_98 = true; //set uScript_DelayFixedFrame_uScript_DelayFixedFrame_98_DrivenDelay
		// Stop still sends the signal when the frame delay reports AfterDelay.
		if ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.AfterDelay )
		{
			Relay_SendSignal_96();
		}
	}
	
	/// <summary>
	/// Invokes an action after a set time has elapsed measured in frames. This is the most
	/// simple delay action.
	/// </summary>
	private void Relay_DrivenDelay_98()
	{
//２フレ〜３フレ後にモーション切り替え
//この間は何もしないので余計なイン出力はいらない
		logic_uScript_DelayFixedFrame_DrivenDelay_98 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.DrivenDelay();
		if ( logic_uScript_DelayFixedFrame_DrivenDelay_98 &&
		     logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_98.AfterDelay )
		{
			Relay_SendSignal_96();
		}
	}
	
	private void Relay_Rise_99()
	{
		logic_uScript_RiseInterruption_uScript_RiseInterruption_99.Rise(logic_uScript_RiseInterruption_objectToSignal_99, logic_uScript_RiseInterruption_signalName_99);
		// Relay_SendSignal_414 runs only when the rise reports Out.
		if ( logic_uScript_RiseInterruption_uScript_RiseInterruption_99.Out )
		{
			Relay_SendSignal_414();
		}
	}
	
	private void Relay_In_101()
	{
//Set atkID_Before Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_101.In(logic_uScriptAct_SetInt_Value_101, out logic_uScriptAct_SetInt_Target_101);
		local_atkID_Before_System_Int32 = logic_uScriptAct_SetInt_Target_101;
	}
	
	private void Relay_In_103()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_103 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_103.In(logic_uScript_BossBaseStateSetTrigger_bossBase_103, logic_uScript_BossBaseStateSetTrigger_name_103, logic_uScript_BossBaseStateSetTrigger_hostOnly_103);
		// Relay_In_103, Relay_In_109 and Relay_In_110 each set their own trigger and then share
		// Relay_Rise_99.
		if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_103.Out )
		{
			Relay_Rise_99();
		}
	}
	
	/// <summary>
	/// Outputs a message to the Unity console.
	/// </summary>
	private void Relay_In_105()
	{
//global state に移動
		{
			int i = 0;
			// The same grow-then-overwrite rule applies: slot 0 always holds local_104 and any
			// later slots are left alone.
			if ( logic_uScriptAct_Log_Target_105.Length <= i ) { Array.Resize<object>(ref logic_uScriptAct_Log_Target_105, i + 1); }
			
			// This is the same string that Relay_In_106 compares next, so the log shows the value
			// the branch is chosen on.
			logic_uScriptAct_Log_Target_105[i++] = local_104_System_String;
		}
		logic_uScriptAct_Log_uScriptAct_Log_105.In(logic_uScriptAct_Log_Prefix_105, logic_uScriptAct_Log_Target_105, logic_uScriptAct_Log_Postfix_105);
		if ( logic_uScriptAct_Log_uScriptAct_Log_105.Out )
		{
			Relay_In_106();
		}
	}
	
	private void Relay_In_106()
	{
		logic_uScriptCon_CompareString_A_106 = local_104_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_106.In(logic_uScriptCon_CompareString_A_106, logic_uScriptCon_CompareString_B_106);
		bool same = logic_uScriptCon_CompareString_uScriptCon_CompareString_106.Same;
		bool different = logic_uScriptCon_CompareString_uScriptCon_CompareString_106.Different;
		// On a match this goes to Relay_In_103. Otherwise Relay_In_107 tests local_104 against a
		// second string.
		if ( same )
		{
			Relay_In_103();
		}
		if ( different )
		{
			Relay_In_107();
		}
	}
	
	private void Relay_In_107()
	{
		logic_uScriptCon_CompareString_A_107 = local_104_System_String;
		logic_uScriptCon_CompareString_uScriptCon_CompareString_107.In(logic_uScriptCon_CompareString_A_107, logic_uScriptCon_CompareString_B_107);
		// No branch handles a mismatch, so a string that matches neither comparison triggers
		// nothing.
		if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_107.Same )
		{
			Relay_In_109();
		}
	}
	
	private void Relay_In_109()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_109 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_109.In(logic_uScript_BossBaseStateSetTrigger_bossBase_109, logic_uScript_BossBaseStateSetTrigger_name_109, logic_uScript_BossBaseStateSetTrigger_hostOnly_109);
		if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_109.Out )
		{
			Relay_Rise_99();
		}
	}
	
	private void Relay_In_110()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_110 = local_BossBase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_110.In(logic_uScript_BossBaseStateSetTrigger_bossBase_110, logic_uScript_BossBaseStateSetTrigger_name_110, logic_uScript_BossBaseStateSetTrigger_hostOnly_110);
		if ( logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_110.Out )
		{
			Relay_Rise_99();
		}
	}
	
	private void Relay_In_112()
	{
//check add anim now
		logic_uScript_MecanimStateIsEither_hash_112 = local_statehash_System_Int32;
		// statehash is copied just before the check, and the node tests it against a list of names
		// rather than a single name.
		logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_112.In(logic_uScript_MecanimStateIsEither_hash_112, logic_uScript_MecanimStateIsEither_names_112, logic_uScript_MecanimStateIsEither_hostOnly_112);
		bool test = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_112.Yes;
		bool testnot = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_112.No;
		// These are separate ifs, so which branch runs depends on both flags the node reports.
		if ( test )
		{ // ポーズだったら
			Relay_In_255();
		}
		if ( testnot )
		{ // ポーズじゃなかったら
			Relay_In_161();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_114()
	{
//Set WaitTime Float chg
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_114.In(logic_uScriptAct_SetFloat_Value_114, out logic_uScriptAct_SetFloat_Target_114);
		// The local is written before Out is checked, so it changes even when the chain stops
		// here. Before-attack is set first, then after-attack.
		local_WaitTime_BeforeAttack_System_Single = logic_uScriptAct_SetFloat_Target_114;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_114.Out )
		{ // Setだったらこっち
			Relay_In_117();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_117()
	{
//Set WaitTime Float wait
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_117.In(logic_uScriptAct_SetFloat_Value_117, out logic_uScriptAct_SetFloat_Target_117);
		// The local is written whether or not Out is set.
		local_WaitTime_AfterAttack_System_Single = logic_uScriptAct_SetFloat_Target_117;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_117.Out )
		{ // Setだったらこっち
			Relay_In_281();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_120()
	{
//Set time
		logic_uScriptAct_SetFloat_Value_120 = local_atk1_chg_time_System_Single;
		// For attack 1 the before-attack wait comes from atk1_chg_time, and Relay_In_121 then sets
		// the after-attack wait from atk1_wait_time.
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_120.In(logic_uScriptAct_SetFloat_Value_120, out logic_uScriptAct_SetFloat_Target_120);
		local_WaitTime_BeforeAttack_System_Single = logic_uScriptAct_SetFloat_Target_120;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_120.Out )
		{ // Setだったらこっち
			Relay_In_121();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_121()
	{
//Set time
		logic_uScriptAct_SetFloat_Value_121 = local_atk1_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_121.In(logic_uScriptAct_SetFloat_Value_121, out logic_uScriptAct_SetFloat_Target_121);
		local_WaitTime_AfterAttack_System_Single = logic_uScriptAct_SetFloat_Target_121;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_121.Out )
		{ // Setだったらこっち
			Relay_In_437();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_123()
	{
//Set time
		logic_uScriptAct_SetFloat_Value_123 = local_atk3_chg_time_System_Single;
		// For attack 3 the before and after waits come from atk3_chg_time and atk3_wait_time, in
		// that order.
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_123.In(logic_uScriptAct_SetFloat_Value_123, out logic_uScriptAct_SetFloat_Target_123);
		local_WaitTime_BeforeAttack_System_Single = logic_uScriptAct_SetFloat_Target_123;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_123.Out )
		{ // Setだったらこっち
			Relay_In_124();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_124()
	{
//Set WaitTime Float wait
		logic_uScriptAct_SetFloat_Value_124 = local_atk3_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_124.In(logic_uScriptAct_SetFloat_Value_124, out logic_uScriptAct_SetFloat_Target_124);
		local_WaitTime_AfterAttack_System_Single = logic_uScriptAct_SetFloat_Target_124;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_124.Out )
		{ // Setだったらこっち
			Relay_In_273();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_127()
	{
//Set time
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127.In(logic_uScriptAct_SetFloat_Value_127, out logic_uScriptAct_SetFloat_Target_127);
		// Unlike attacks 1, 3 and 5, the before-attack wait here is the node's fixed value.
		// Relay_In_128 then takes the after-attack wait from atk4_wait_time.
		local_WaitTime_BeforeAttack_System_Single = logic_uScriptAct_SetFloat_Target_127;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_127.Out )
		{ // Setだったらこっち
			Relay_In_128();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_128()
	{
//Set time
		logic_uScriptAct_SetFloat_Value_128 = local_atk4_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_128.In(logic_uScriptAct_SetFloat_Value_128, out logic_uScriptAct_SetFloat_Target_128);
		local_WaitTime_AfterAttack_System_Single = logic_uScriptAct_SetFloat_Target_128;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_128.Out )
		{ // Setだったらこっち
			Relay_In_433();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_130()
	{
//Set WaitTime Float chg
		logic_uScriptAct_SetFloat_Value_130 = local_atk5_chg_time_System_Single;
		// For attack 5 the before and after waits come from atk5_chg_time and atk5_wait_time, in
		// that order.
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_130.In(logic_uScriptAct_SetFloat_Value_130, out logic_uScriptAct_SetFloat_Target_130);
		local_WaitTime_BeforeAttack_System_Single = logic_uScriptAct_SetFloat_Target_130;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_130.Out )
		{ // Setだったらこっち
			Relay_In_131();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetFloat requires setter since Float is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_131()
	{
//Set WaitTime Float wait
		logic_uScriptAct_SetFloat_Value_131 = local_atk5_wait_time_System_Single;
		logic_uScriptAct_SetFloat_uScriptAct_SetFloat_131.In(logic_uScriptAct_SetFloat_Value_131, out logic_uScriptAct_SetFloat_Target_131);
		local_WaitTime_AfterAttack_System_Single = logic_uScriptAct_SetFloat_Target_131;
		if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_131.Out )
		{ // Setだったらこっち
			Relay_In_295();
		}
	}
	
	private void Relay_In_134()
	{
//send log 
		logic_uScriptAct_Log_uScriptAct_Log_134.In(logic_uScriptAct_Log_Prefix_134, logic_uScriptAct_Log_Target_134, logic_uScriptAct_Log_Postfix_134);
		if ( logic_uScriptAct_Log_uScriptAct_Log_134.Out )
		{
			Relay_In_139();
		}
	}
	
	/// <summary>
	/// Outputs a message to the Unity console.
	/// </summary>
	private void Relay_In_135()
	{
//send log chg start
		{
			int i = 0;
			// The same grow-then-overwrite rule applies, with the before-attack wait in slot 0.
			if ( logic_uScriptAct_Log_Target_135.Length <= i ) { Array.Resize<object>(ref logic_uScriptAct_Log_Target_135, i + 1); }

			logic_uScriptAct_Log_Target_135[i++] = local_WaitTime_BeforeAttack_System_Single;
		}
		logic_uScriptAct_Log_uScriptAct_Log_135.In(logic_uScriptAct_Log_Prefix_135, logic_uScriptAct_Log_Target_135, logic_uScriptAct_Log_Postfix_135);
		if ( logic_uScriptAct_Log_uScriptAct_Log_135.Out )
		{
			Relay_In_137();
			// This runs in the same call that started the before-attack delay, so the attack
			// switch acts at once rather than after WaitTime_BeforeAttack. Only Relay_In_134 and
			// the trigger after it wait for that delay.
			Relay_In_149();
		}
	}
	
	private void Relay_In_137()
	{
//before time
		logic_uScript_DelayFixed_Duration_137 = local_WaitTime_BeforeAttack_System_Single;
		// Duration is refreshed from WaitTime_BeforeAttack on every entry, so it must be set
		// before this delay starts.
		logic_uScript_DelayFixed_uScript_DelayFixed_137.In(logic_uScript_DelayFixed_Duration_137, logic_uScript_DelayFixed_SingleFrame_137, logic_uScript_DelayFixed_StopSignal_137);
		logic_uScript_DelayFixed_DrivenDelay_137 = true; //set uScript_DelayFixed_uScript_DelayFixed_137_DrivenDelay
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_137.AfterDelay )
		{
			Relay_In_134();
		}
	}
	
	private void Relay_Stop_137()
	{
//before time
		logic_uScript_DelayFixed_Duration_137 = local_WaitTime_BeforeAttack_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_137.Stop(logic_uScript_DelayFixed_Duration_137, logic_uScript_DelayFixed_SingleFrame_137, logic_uScript_DelayFixed_StopSignal_137);
		logic_uScript_DelayFixed_DrivenDelay_137 = true; //set uScript_DelayFixed_uScript_DelayFixed_137_DrivenDelay
		// Stop still continues to Relay_In_134 when the node reports AfterDelay.
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_137.AfterDelay )
		{
			Relay_In_134();
		}
	}
	
	private void Relay_DrivenDelay_137()
	{
//before time
		logic_uScript_DelayFixed_Duration_137 = local_WaitTime_BeforeAttack_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_137 = logic_uScript_DelayFixed_uScript_DelayFixed_137.DrivenDelay();
		// Both the polled result and AfterDelay must hold before the before-attack chain goes on.
		if ( logic_uScript_DelayFixed_DrivenDelay_137 &&
		     logic_uScript_DelayFixed_uScript_DelayFixed_137.AfterDelay )
		{
			Relay_In_134();
		}
	}
	
	private void Relay_In_139()
	{
		logic_uScript_BossBaseStateSetTrigger_bossBase_139 = local_BossBase_BossBase;
		// Out is not checked here, so the before-attack chain ends with this trigger.
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_139.In(logic_uScript_BossBaseStateSetTrigger_bossBase_139, logic_uScript_BossBaseStateSetTrigger_name_139, logic_uScript_BossBaseStateSetTrigger_hostOnly_139);
	}

	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_146()
	{
//Set atkID Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_146.In(logic_uScriptAct_SetInt_Value_146, out logic_uScriptAct_SetInt_Target_146);
		// atkID set here is what the switches in Relay_In_149 and Relay_In_152 read.
		local_atkID_System_Int32 = logic_uScriptAct_SetInt_Target_146;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_146.Out )
		{ // Setだったらこっち
			Relay_In_371();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_148()
	{
//Set atkID Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_148.In(logic_uScriptAct_SetInt_Value_148, out logic_uScriptAct_SetInt_Target_148);
		local_atkID_System_Int32 = logic_uScriptAct_SetInt_Target_148;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_148.Out )
		{ // Setだったらこっち
			Relay_In_368();
		}
	}
	
	private void Relay_Output1_149()
	{
		// Outputs 1 and 2 share the same path.
		Relay_In_470();
	}

	private void Relay_Output2_149()
	{
		Relay_In_470();
	}

	private void Relay_Output3_149()
	{
		Relay_In_704();
	}

	/// <summary>
	/// Outputs 4 to 6 have nothing connected, so an atkID that selects them ends the chain here.
	/// </summary>
	private void Relay_Output4_149()
	{
	}

	private void Relay_Output5_149()
	{
	}

	private void Relay_Output6_149()
	{
	}

	private void Relay_In_149()
	{
//atkid check 
		logic_uScriptCon_ManualSwitch_CurrentOutput_149 = local_atkID_System_Int32;
		// CurrentOutput is read from atkID at call time, so one of the atkID setters has to run
		// before this switch.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_149.In(logic_uScriptCon_ManualSwitch_CurrentOutput_149);
	}
	
	private void Relay_Output1_152()
	{
		// Outputs 1 and 2 share the same path.
		Relay_In_417();
	}

	private void Relay_Output2_152()
	{
		Relay_In_417();
	}

	private void Relay_Output3_152()
	{
		// Outputs 3 and 4 both remove the breath charge effect first and then go on to different
		// relays.
		Relay_In_168();
	}

	private void Relay_Output4_152()
	{
		Relay_In_171();
	}

	private void Relay_Output5_152()
	{
		Relay_In_180();
	}

	private void Relay_Output6_152()
	{
	}

	private void Relay_In_152()
	{
//atkid check 
		logic_uScriptCon_ManualSwitch_CurrentOutput_152 = local_atkID_System_Int32;
		// CurrentOutput is read from atkID at call time, so the atkID setters have to run before
		// this switch.
		logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_152.In(logic_uScriptCon_ManualSwitch_CurrentOutput_152);
	}
	
	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_156()
	{
//Set atkID Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_156.In(logic_uScriptAct_SetInt_Value_156, out logic_uScriptAct_SetInt_Target_156);
		local_atkID_System_Int32 = logic_uScriptAct_SetInt_Target_156;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_156.Out )
		{ // Setだったらこっち
			Relay_In_375();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_157()
	{
//Set atkID Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_157.In(logic_uScriptAct_SetInt_Value_157, out logic_uScriptAct_SetInt_Target_157);
		local_atkID_System_Int32 = logic_uScriptAct_SetInt_Target_157;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_157.Out )
		{ // Setだったらこっち
			Relay_In_172();
		}
	}
	
	/// <summary>
	/// uScriptAct_SetInt requires setter since INT is only a struct, and we can't send in a reference
	/// so we use these method to simplify the inputs and outputs.
	/// </summary>
	private void Relay_In_159()
	{
//Set atkID Int
		logic_uScriptAct_SetInt_uScriptAct_SetInt_159.In(logic_uScriptAct_SetInt_Value_159, out logic_uScriptAct_SetInt_Target_159);
		local_atkID_System_Int32 = logic_uScriptAct_SetInt_Target_159;
		if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_159.Out )
		{ // Setだったらこっち
			Relay_In_381();
		}
	}
	
	private void Relay_In_161()
	{
//check add anim now
		logic_uScript_MecanimStateIsEither_hash_161 = local_statehash_System_Int32;
		logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_161.In(logic_uScript_MecanimStateIsEither_hash_161, logic_uScript_MecanimStateIsEither_names_161, logic_uScript_MecanimStateIsEither_hostOnly_161);
		bool test = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_161.Yes;
		bool testnot = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_161.No;
		// These are separate ifs, so which branch runs depends on both flags the node reports.
		if ( test )
		{ // addstateだったら
			Relay_In_152();
		}
		if ( testnot )
		{ // addstateじゃなかったら
			Relay_In_727();
		}
	}
	
	private void Relay_In_162()
	{
// provide ref
		logic_uScript_BossBaseCreateShotModelEffect_bossBase_162 = local_BossBase_BossBase;
// provide ref
		logic_uScript_BossBaseCreateShotModelEffect_target_162 = local_TargetPos_UnityEngine_Vector3;
		logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_162.In(logic_uScript_BossBaseCreateShotModelEffect_bossBase_162, logic_uScript_BossBaseCreateShotModelEffect_modelname_162, logic_uScript_BossBaseCreateShotModelEffect_effectname_162, logic_uScript_BossBaseCreateShotModelEffect_nodeName_162, logic_uScript_BossBaseCreateShotModelEffect_target_162, logic_uScript_BossBaseCreateShotModelEffect_speed_162, out logic_uScript_BossBaseCreateShotModelEffect_endTime_162);
// provide ref
		local_165_System_Single = logic_uScript_BossBaseCreateShotModelEffect_endTime_162;
		if ( logic_uScript_BossBaseCreateShotModelEffect_uScript_BossBaseCreateShotModelEffect_162.Out )
		{
			Relay_In_164();
		}
	}
	
	/// <summary>
	/// Outputs a message to the Unity console.
	/// </summary>
	private void Relay_In_164()
	{
//log 表示
		{
			int i = 0;
			// The same grow-then-overwrite rule applies, with the target position in slot 0.
			if ( logic_uScriptAct_Log_Target_164.Length <= i ) { Array.Resize<object>(ref logic_uScriptAct_Log_Target_164, i + 1); }

			logic_uScriptAct_Log_Target_164[i++] = local_TargetPos_UnityEngine_Vector3;
		}
		logic_uScriptAct_Log_uScriptAct_Log_164.In(logic_uScriptAct_Log_Prefix_164, logic_uScriptAct_Log_Target_164, logic_uScriptAct_Log_Postfix_164);
		if ( logic_uScriptAct_Log_uScriptAct_Log_164.Out )
		{
			Relay_In_166();
		}
	}
	
	/// <summary>
	/// エフェクト終了までしばらく待つ
	/// </summary>
	private void Relay_In_166()
	{
		// Duration is re-read from the stored end time on every entry. Relay_In_162 must run first
		// or the wait uses a stale value.
		logic_uScript_DelayFixed_Duration_166 = local_165_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_166.In(logic_uScript_DelayFixed_Duration_166, logic_uScript_DelayFixed_SingleFrame_166, logic_uScript_DelayFixed_StopSignal_166);
		logic_uScript_DelayFixed_DrivenDelay_166 = true; //set uScript_DelayFixed_uScript_DelayFixed_166_DrivenDelay
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_166.AfterDelay )
		{
			Relay_In_734();
		}
	}
	
	/// <summary>
	/// エフェクト終了までしばらく待つ
	/// </summary>
	private void Relay_Stop_166()
	{
		logic_uScript_DelayFixed_Duration_166 = local_165_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_166.Stop(logic_uScript_DelayFixed_Duration_166, logic_uScript_DelayFixed_SingleFrame_166, logic_uScript_DelayFixed_StopSignal_166);
		logic_uScript_DelayFixed_DrivenDelay_166 = true; //set uScript_DelayFixed_uScript_DelayFixed_166_DrivenDelay
		// Stop still continues to Relay_In_734 when the node reports AfterDelay.
		if ( logic_uScript_DelayFixed_uScript_DelayFixed_166.AfterDelay )
		{
			Relay_In_734();
		}
	}
	
	/// <summary>
	/// エフェクト終了までしばらく待つ
	/// </summary>
	private void Relay_DrivenDelay_166()
	{
		logic_uScript_DelayFixed_Duration_166 = local_165_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_166 = logic_uScript_DelayFixed_uScript_DelayFixed_166.DrivenDelay();
		// Both the polled result and AfterDelay must hold before Relay_In_734 runs.
		if ( logic_uScript_DelayFixed_DrivenDelay_166 &&
		     logic_uScript_DelayFixed_uScript_DelayFixed_166.AfterDelay )
		{
			Relay_In_734();
		}
	}
	
	/// <summary>
	/// end breath charge エフェクト
	/// </summary>
	private void Relay_In_168()
	{
		logic_uScript_BossBaseDestroyBossEffect_effectBody_168 = local_BreathChargeEffect_BossEffectBody;
		logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_168.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_168);
		if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_168.Out )
		{
			Relay_In_382();
		}
	}
	
	/// <summary>
	/// end breath charge エフェクト
	/// </summary>
	private void Relay_In_171()
	{
		logic_uScript_BossBaseDestroyBossEffect_effectBody_171 = local_BreathChargeEffect_BossEffectBody;
		logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_171.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_171);
		if ( logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_171.Out )
		{
			Relay_In_186();
		}
	}
}
