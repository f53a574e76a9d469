/*
 * Connects uScript node events to per-node Relay methods and runs those relays as a boss graph
 * driven by a boss base, animator state hashes, GUI buttons and timed delays. Each event handler
 * discards its sender and copies any payload from the event args into the node's output field,
 * then into a shared local_ field, before calling the relay with the same node suffix. Relay
 * methods load node inputs from those shared locals, call the node's In, Stop or DrivenDelay, then
 * read its output flags to choose the next relay. Locals such as the boss base, the state hash and
 * the charge times are written by one relay or handler and read later by others. A relay therefore
 * sees whatever value its local holds at the moment it runs.
 */
using System;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public partial class boss_021_logic : uScriptLogic
{
	/// <summary>
	/// Every GUILayoutButton handler follows one pattern: it ignores sender and args and calls the
	/// relay with the same event name and node suffix. The suffix (here 36) ties the handler, the
	/// relay and the node's fields together, so they must be renamed as a group.
	/// </summary>
	private void uScriptAct_GUILayoutButton_OnButtonClicked_36(object o, EventArgs e)
	{
		Relay_OnButtonClicked_36();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_36(object o, EventArgs e)
	{
		Relay_OnButtonDown_36();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_36(object o, EventArgs e)
	{
		Relay_OnButtonHeld_36();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_36(object o, EventArgs e)
	{
		Relay_OnButtonUp_36();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_37(object o, EventArgs e)
	{
		Relay_OnButtonClicked_37();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_37(object o, EventArgs e)
	{
		Relay_OnButtonDown_37();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_37(object o, EventArgs e)
	{
		Relay_OnButtonHeld_37();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_37(object o, EventArgs e)
	{
		Relay_OnButtonUp_37();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_38(object o, EventArgs e)
	{
		Relay_OnButtonClicked_38();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_38(object o, EventArgs e)
	{
		Relay_OnButtonDown_38();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_38(object o, EventArgs e)
	{
		Relay_OnButtonHeld_38();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_38(object o, EventArgs e)
	{
		Relay_OnButtonUp_38();
	}

	/// <summary>
	/// The GUILayout buttons 64, 69, 85 and 86 use the same four-event forwarding, with no payload.
	/// </summary>
	private void uScriptAct_GUILayoutButton_OnButtonClicked_64(object o, EventArgs e)
	{
		Relay_OnButtonClicked_64();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_64(object o, EventArgs e)
	{
		Relay_OnButtonDown_64();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_64(object o, EventArgs e)
	{
		Relay_OnButtonHeld_64();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_64(object o, EventArgs e)
	{
		Relay_OnButtonUp_64();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_69(object o, EventArgs e)
	{
		Relay_OnButtonClicked_69();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_69(object o, EventArgs e)
	{
		Relay_OnButtonDown_69();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_69(object o, EventArgs e)
	{
		Relay_OnButtonHeld_69();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_69(object o, EventArgs e)
	{
		Relay_OnButtonUp_69();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_85(object o, EventArgs e)
	{
		Relay_OnButtonClicked_85();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_85(object o, EventArgs e)
	{
		Relay_OnButtonDown_85();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_85(object o, EventArgs e)
	{
		Relay_OnButtonHeld_85();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_85(object o, EventArgs e)
	{
		Relay_OnButtonUp_85();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_86(object o, EventArgs e)
	{
		Relay_OnButtonClicked_86();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_86(object o, EventArgs e)
	{
		Relay_OnButtonDown_86();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_86(object o, EventArgs e)
	{
		Relay_OnButtonHeld_86();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_86(object o, EventArgs e)
	{
		Relay_OnButtonUp_86();
	}

	/// <summary>
	/// Buttons 134, 400 and 401 forward the same four button events with no payload.
	/// </summary>
	private void uScriptAct_GUILayoutButton_OnButtonClicked_134(object o, EventArgs e)
	{
		Relay_OnButtonClicked_134();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_134(object o, EventArgs e)
	{
		Relay_OnButtonDown_134();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_134(object o, EventArgs e)
	{
		Relay_OnButtonHeld_134();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_134(object o, EventArgs e)
	{
		Relay_OnButtonUp_134();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_400(object o, EventArgs e)
	{
		Relay_OnButtonClicked_400();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_400(object o, EventArgs e)
	{
		Relay_OnButtonDown_400();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_400(object o, EventArgs e)
	{
		Relay_OnButtonHeld_400();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_400(object o, EventArgs e)
	{
		Relay_OnButtonUp_400();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_401(object o, EventArgs e)
	{
		Relay_OnButtonClicked_401();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_401(object o, EventArgs e)
	{
		Relay_OnButtonDown_401();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_401(object o, EventArgs e)
	{
		Relay_OnButtonHeld_401();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_401(object o, EventArgs e)
	{
		Relay_OnButtonUp_401();
	}

	/// <summary>
	/// The Finished event from the first-contact node only forwards to its relay; the
	/// LogicEventArgs payload is not read.
	/// </summary>
	private void boss_021_first_contact_Finished_764(object o, boss_021_first_contact.LogicEventArgs e)
	{
		Relay_Finished_764();
	}

	/// <summary>
	/// Switch 812 has one handler for each of its six outputs. The switch node decides which output
	/// fires, and this code only maps each output to its own relay.
	/// </summary>
	private void uScriptCon_ManualSwitch_Output1_812(object o, EventArgs e)
	{
		Relay_Output1_812();
	}

	private void uScriptCon_ManualSwitch_Output2_812(object o, EventArgs e)
	{
		Relay_Output2_812();
	}

	private void uScriptCon_ManualSwitch_Output3_812(object o, EventArgs e)
	{
		Relay_Output3_812();
	}

	private void uScriptCon_ManualSwitch_Output4_812(object o, EventArgs e)
	{
		Relay_Output4_812();
	}

	private void uScriptCon_ManualSwitch_Output5_812(object o, EventArgs e)
	{
		Relay_Output5_812();
	}

	private void uScriptCon_ManualSwitch_Output6_812(object o, EventArgs e)
	{
		Relay_Output6_812();
	}

	/// <summary>
	/// Switch 814 repeats the six-output mapping with its own relays.
	/// </summary>
	private void uScriptCon_ManualSwitch_Output1_814(object o, EventArgs e)
	{
		Relay_Output1_814();
	}

	private void uScriptCon_ManualSwitch_Output2_814(object o, EventArgs e)
	{
		Relay_Output2_814();
	}

	private void uScriptCon_ManualSwitch_Output3_814(object o, EventArgs e)
	{
		Relay_Output3_814();
	}

	private void uScriptCon_ManualSwitch_Output4_814(object o, EventArgs e)
	{
		Relay_Output4_814();
	}

	private void uScriptCon_ManualSwitch_Output5_814(object o, EventArgs e)
	{
		Relay_Output5_814();
	}

	private void uScriptCon_ManualSwitch_Output6_814(object o, EventArgs e)
	{
		Relay_Output6_814();
	}

	/// <summary>
	/// The payload is stored first in the node's output field and then in the shared local, so any
	/// relay reached from Relay_Out_817 reads the new effect body. Node 817 writes
	/// local_HeadLaser_yocho_1, 819 writes yocho_2 and 822 writes yocho_3.
	/// </summary>
	private void boss_021_SpreadHeadLaser_Out_817(object o, boss_021_SpreadHeadLaser.LogicEventArgs e)
	{
		logic_boss_021_SpreadHeadLaser_yochoEffectBody_817 = e.yochoEffectBody;
		local_HeadLaser_yocho_1_BossEffectBody = logic_boss_021_SpreadHeadLaser_yochoEffectBody_817;
		Relay_Out_817();
	}

	private void boss_021_SpreadHeadLaser_Out_819(object o, boss_021_SpreadHeadLaser.LogicEventArgs e)
	{
		logic_boss_021_SpreadHeadLaser_yochoEffectBody_819 = e.yochoEffectBody;
		local_HeadLaser_yocho_2_BossEffectBody = logic_boss_021_SpreadHeadLaser_yochoEffectBody_819;
		Relay_Out_819();
	}

	private void boss_021_SpreadHeadLaser_Out_822(object o, boss_021_SpreadHeadLaser.LogicEventArgs e)
	{
		logic_boss_021_SpreadHeadLaser_yochoEffectBody_822 = e.yochoEffectBody;
		local_HeadLaser_yocho_3_BossEffectBody = logic_boss_021_SpreadHeadLaser_yochoEffectBody_822;
		Relay_Out_822();
	}

	/// <summary>
	/// Node 825 writes the same local_HeadLaser_yocho_1 as node 817, so the value from whichever of
	/// the two fired last is the one other relays read.
	/// </summary>
	private void boss_021_SpreadHeadLaser_Out_825(object o, boss_021_SpreadHeadLaser.LogicEventArgs e)
	{
		logic_boss_021_SpreadHeadLaser_yochoEffectBody_825 = e.yochoEffectBody;
		local_HeadLaser_yocho_1_BossEffectBody = logic_boss_021_SpreadHeadLaser_yochoEffectBody_825;
		Relay_Out_825();
	}

	/// <summary>
	/// Node 830 shares local_HeadLaser_yocho_3 with node 822, and the last writer wins.
	/// </summary>
	private void boss_021_SpreadHeadLaser_Out_830(object o, boss_021_SpreadHeadLaser.LogicEventArgs e)
	{
		logic_boss_021_SpreadHeadLaser_yochoEffectBody_830 = e.yochoEffectBody;
		local_HeadLaser_yocho_3_BossEffectBody = logic_boss_021_SpreadHeadLaser_yochoEffectBody_830;
		Relay_Out_830();
	}

	/// <summary>
	/// Node 832 shares local_HeadLaser_yocho_2 with node 819 in the same way.
	/// </summary>
	private void boss_021_SpreadHeadLaser_Out_832(object o, boss_021_SpreadHeadLaser.LogicEventArgs e)
	{
		logic_boss_021_SpreadHeadLaser_yochoEffectBody_832 = e.yochoEffectBody;
		local_HeadLaser_yocho_2_BossEffectBody = logic_boss_021_SpreadHeadLaser_yochoEffectBody_832;
		Relay_Out_832();
	}

	/// <summary>
	/// The FireMissileCustomized Out handlers carry no value into the graph and only forward to
	/// their relays.
	/// </summary>
	private void boss_021_FireMissileCustomized_Out_844(object o, boss_021_FireMissileCustomized.LogicEventArgs e)
	{
		Relay_Out_844();
	}

	private void boss_021_FireMissileCustomized_Out_846(object o, boss_021_FireMissileCustomized.LogicEventArgs e)
	{
		Relay_Out_846();
	}

	private void boss_021_FireMissileCustomized_Out_848(object o, boss_021_FireMissileCustomized.LogicEventArgs e)
	{
		Relay_Out_848();
	}

	/// <summary>
	/// PilotAttack Done forwards with no payload.
	/// </summary>
	private void boss_021_PilotAttack_Done_871(object o, boss_021_PilotAttack.LogicEventArgs e)
	{
		Relay_Done_871();
	}

	/// <summary>
	/// PilotAttackCharge nodes hand back a FireEffectBody that is copied into a separate local for
	/// each node. Node 881 writes local_PilotFire, 882 writes BossFire_2, 891 writes BossFire_3 and
	/// 899 writes BossFire_4.
	/// </summary>
	private void boss_021_PilotAttackCharge_Out_881(object o, boss_021_PilotAttackCharge.LogicEventArgs e)
	{
		logic_boss_021_PilotAttackCharge_FireEffectBody_881 = e.FireEffectBody;
		local_PilotFire_BossEffectBody = logic_boss_021_PilotAttackCharge_FireEffectBody_881;
		Relay_Out_881();
	}

	private void boss_021_PilotAttackCharge_Out_882(object o, boss_021_PilotAttackCharge.LogicEventArgs e)
	{
		logic_boss_021_PilotAttackCharge_FireEffectBody_882 = e.FireEffectBody;
		local_BossFire_2_BossEffectBody = logic_boss_021_PilotAttackCharge_FireEffectBody_882;
		Relay_Out_882();
	}

	private void boss_021_PilotAttackCharge_Out_891(object o, boss_021_PilotAttackCharge.LogicEventArgs e)
	{
		logic_boss_021_PilotAttackCharge_FireEffectBody_891 = e.FireEffectBody;
		local_BossFire_3_BossEffectBody = logic_boss_021_PilotAttackCharge_FireEffectBody_891;
		Relay_Out_891();
	}

	private void boss_021_PilotAttackCharge_Out_899(object o, boss_021_PilotAttackCharge.LogicEventArgs e)
	{
		logic_boss_021_PilotAttackCharge_FireEffectBody_899 = e.FireEffectBody;
		local_BossFire_4_BossEffectBody = logic_boss_021_PilotAttackCharge_FireEffectBody_899;
		Relay_Out_899();
	}

	/// <summary>
	/// Missile nodes 903, 907 and 914 forward Out in the same way as 844 to 848.
	/// </summary>
	private void boss_021_FireMissileCustomized_Out_903(object o, boss_021_FireMissileCustomized.LogicEventArgs e)
	{
		Relay_Out_903();
	}

	private void boss_021_FireMissileCustomized_Out_907(object o, boss_021_FireMissileCustomized.LogicEventArgs e)
	{
		Relay_Out_907();
	}

	private void boss_021_FireMissileCustomized_Out_914(object o, boss_021_FireMissileCustomized.LogicEventArgs e)
	{
		Relay_Out_914();
	}

	/// <summary>
	/// Node 924 fills local_BossFire_1, which completes the set of BossFire locals 1 to 4 together
	/// with 882, 891 and 899.
	/// </summary>
	private void boss_021_PilotAttackCharge_Out_924(object o, boss_021_PilotAttackCharge.LogicEventArgs e)
	{
		logic_boss_021_PilotAttackCharge_FireEffectBody_924 = e.FireEffectBody;
		local_BossFire_1_BossEffectBody = logic_boss_021_PilotAttackCharge_FireEffectBody_924;
		Relay_Out_924();
	}

	/// <summary>
	/// Buttons 976 and 978 use the standard four-event forwarding.
	/// </summary>
	private void uScriptAct_GUILayoutButton_OnButtonClicked_976(object o, EventArgs e)
	{
		Relay_OnButtonClicked_976();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_976(object o, EventArgs e)
	{
		Relay_OnButtonDown_976();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_976(object o, EventArgs e)
	{
		Relay_OnButtonHeld_976();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_976(object o, EventArgs e)
	{
		Relay_OnButtonUp_976();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_978(object o, EventArgs e)
	{
		Relay_OnButtonClicked_978();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_978(object o, EventArgs e)
	{
		Relay_OnButtonDown_978();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_978(object o, EventArgs e)
	{
		Relay_OnButtonHeld_978();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_978(object o, EventArgs e)
	{
		Relay_OnButtonUp_978();
	}

	/// <summary>
	/// Switch 1001 maps its six outputs to relays, like switches 812 and 814.
	/// </summary>
	private void uScriptCon_ManualSwitch_Output1_1001(object o, EventArgs e)
	{
		Relay_Output1_1001();
	}

	private void uScriptCon_ManualSwitch_Output2_1001(object o, EventArgs e)
	{
		Relay_Output2_1001();
	}

	private void uScriptCon_ManualSwitch_Output3_1001(object o, EventArgs e)
	{
		Relay_Output3_1001();
	}

	private void uScriptCon_ManualSwitch_Output4_1001(object o, EventArgs e)
	{
		Relay_Output4_1001();
	}

	private void uScriptCon_ManualSwitch_Output5_1001(object o, EventArgs e)
	{
		Relay_Output5_1001();
	}

	private void uScriptCon_ManualSwitch_Output6_1001(object o, EventArgs e)
	{
		Relay_Output6_1001();
	}

	/// <summary>
	/// Button 1030 forwards its four events unchanged.
	/// </summary>
	private void uScriptAct_GUILayoutButton_OnButtonClicked_1030(object o, EventArgs e)
	{
		Relay_OnButtonClicked_1030();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_1030(object o, EventArgs e)
	{
		Relay_OnButtonDown_1030();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_1030(object o, EventArgs e)
	{
		Relay_OnButtonHeld_1030();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_1030(object o, EventArgs e)
	{
		Relay_OnButtonUp_1030();
	}

	/// <summary>
	/// SelectAttack returns two values, a bool for unlocking the pilot attack and a signal name
	/// string. Both are cached before the relay runs, so downstream nodes that read
	/// local_UnlockPilotAttack_System_Boolean or local_987_System_String see this selection.
	/// </summary>
	private void boss_021_SelectAttack_Out_1043(object o, boss_021_SelectAttack.LogicEventArgs e)
	{
		logic_boss_021_SelectAttack_UnlockPilotAttack_1043 = e.UnlockPilotAttack;
		logic_boss_021_SelectAttack_SignalName_1043 = e.SignalName;
		local_UnlockPilotAttack_System_Boolean = logic_boss_021_SelectAttack_UnlockPilotAttack_1043;
		local_987_System_String = logic_boss_021_SelectAttack_SignalName_1043;
		Relay_Out_1043();
	}

	/// <summary>
	/// Each windblow node raises two separate events, Out and Finished, and each event has its own
	/// relay. Nodes 1108 and 1110 are wired the same way.
	/// </summary>
	private void boss_021_windblow_Out_1108(object o, boss_021_windblow.LogicEventArgs e)
	{
		Relay_Out_1108();
	}

	private void boss_021_windblow_Finished_1108(object o, boss_021_windblow.LogicEventArgs e)
	{
		Relay_Finished_1108();
	}

	private void boss_021_windblow_Out_1110(object o, boss_021_windblow.LogicEventArgs e)
	{
		Relay_Out_1110();
	}

	private void boss_021_windblow_Finished_1110(object o, boss_021_windblow.LogicEventArgs e)
	{
		Relay_Finished_1110();
	}

	/// <summary>
	/// Buttons 1123 and 1124 forward their four events with no payload.
	/// </summary>
	private void uScriptAct_GUILayoutButton_OnButtonClicked_1123(object o, EventArgs e)
	{
		Relay_OnButtonClicked_1123();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_1123(object o, EventArgs e)
	{
		Relay_OnButtonDown_1123();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_1123(object o, EventArgs e)
	{
		Relay_OnButtonHeld_1123();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_1123(object o, EventArgs e)
	{
		Relay_OnButtonUp_1123();
	}

	private void uScriptAct_GUILayoutButton_OnButtonClicked_1124(object o, EventArgs e)
	{
		Relay_OnButtonClicked_1124();
	}

	private void uScriptAct_GUILayoutButton_OnButtonDown_1124(object o, EventArgs e)
	{
		Relay_OnButtonDown_1124();
	}

	private void uScriptAct_GUILayoutButton_OnButtonHeld_1124(object o, EventArgs e)
	{
		Relay_OnButtonHeld_1124();
	}

	private void uScriptAct_GUILayoutButton_OnButtonUp_1124(object o, EventArgs e)
	{
		Relay_OnButtonUp_1124();
	}

	/// <summary>
	/// The level parameter node delivers thirteen tuning values. Each value is first stored in the
	/// node's output field for node 1142 and then copied into a graph-local variable.
	/// </summary>
	private void boss_021_level_param_Out_1142(object o, boss_021_level_param.LogicEventArgs e)
	{
		logic_boss_021_level_param_atk01_chg_time_1142 = e.atk01_chg_time;
		logic_boss_021_level_param_atk01R_chg_time_1142 = e.atk01R_chg_time;
		logic_boss_021_level_param_atk01L_chg_time_1142 = e.atk01L_chg_time;
		logic_boss_021_level_param_atk02_chg_time_1142 = e.atk02_chg_time;
		logic_boss_021_level_param_atk03_chg_time_1142 = e.atk03_chg_time;
		logic_boss_021_level_param_atk05_chg_time_1142 = e.atk05_chg_time;
		logic_boss_021_level_param_atk05_max_count_1142 = e.atk05_max_count;
		logic_boss_021_level_param_atk05_end_wait_time_1142 = e.atk05_end_wait_time;
		logic_boss_021_level_param_WindblowPer_OnArm_1142 = e.WindblowPer_OnArm;
		logic_boss_021_level_param_WindblowPer_OnFoot_1142 = e.WindblowPer_OnFoot;
		logic_boss_021_level_param_action_end_wait_time_1142 = e.action_end_wait_time;
		logic_boss_021_level_param_down_time_1142 = e.down_time;
		logic_boss_021_level_param_difficulty_easy_1142 = e.difficulty_easy;
		// The locals are copied only after every output field is set, and the relay runs last. The
		// delays in Relay_In_15, 25 and 27 read local_atk01, atk01L and atk01R on each call, so
		// they pick up these values on their next run.
		local_atk01_chg_time_System_Single = logic_boss_021_level_param_atk01_chg_time_1142;
		local_atk01R_chg_time_System_Single = logic_boss_021_level_param_atk01R_chg_time_1142;
		local_atk01L_chg_time_System_Single = logic_boss_021_level_param_atk01L_chg_time_1142;
		local_atk02_chg_time_System_Single = logic_boss_021_level_param_atk02_chg_time_1142;
		local_atk03_chg_time_System_Single = logic_boss_021_level_param_atk03_chg_time_1142;
		// The atk05 values are stored under PilotAttack names: chg_time becomes ChgTime, max_count
		// becomes MaxTimes and end_wait_time becomes EndWaitTime.
		local_PilotAttack_ChgTime_System_Single = logic_boss_021_level_param_atk05_chg_time_1142;
		local_PilotAttack_MaxTimes_System_Int32 = logic_boss_021_level_param_atk05_max_count_1142;
		local_PilotAttack_EndWaitTime_System_Single = logic_boss_021_level_param_atk05_end_wait_time_1142;
		local_WindblowPer_OnArm_System_Int32 = logic_boss_021_level_param_WindblowPer_OnArm_1142;
		local_WindblowPer_OnFoot_System_Int32 = logic_boss_021_level_param_WindblowPer_OnFoot_1142;
		local_action_end_wait_time_System_Single = logic_boss_021_level_param_action_end_wait_time_1142;
		local_down_time_System_Single = logic_boss_021_level_param_down_time_1142;
		local_difficulty_easy_System_Int32 = logic_boss_021_level_param_difficulty_easy_1142;
		// The relay fires after the complete parameter set is cached, so no downstream node sees a
		// mix of old and new values.
		Relay_Out_1142();
	}

	/// <summary>
	/// On initialize, the graph starts by fetching the boss base in Relay_In_2.
	/// </summary>
	private void Relay_OnInitializeHandler_0()
	{
		Relay_In_2();
	}


	/// <summary>
	/// The first-contact hook sends signal node 1126.
	/// </summary>
	private void Relay_OnFirstContactHandler_0()
	{
		Relay_SendSignal_1126();
	}


	/// <summary>
	/// The start hook sends signal node 1016.
	/// </summary>
	private void Relay_OnStartHandler_0()
	{
		Relay_SendSignal_1016();
	}


	/// <summary>
	/// The update, end and in-episode hooks have nothing wired to them, so those events do nothing
	/// in this graph.
	/// </summary>
	private void Relay_OnUpdateHandler_0()
	{
	}


	/// <summary>
	/// The dead hook goes to Rise node 490.
	/// </summary>
	private void Relay_OnDeadHandler_0()
	{
		Relay_Rise_490();
	}


	private void Relay_OnEndHandler_0()
	{
	}


	private void Relay_OnActionInEpisodeHandler_0()
	{
	}


	/// <summary>
	/// The cached boss base is passed to the finish-first-contact node, and no output flag is
	/// checked, so the flow stops here. If Relay_In_2 has not run yet, local_bossbase_BossBase
	/// holds whatever value it had before.
	/// </summary>
	private void Relay_In_1()
	{
		///////////////////////////////////////////////////
		// Action BossBaseFinishFirstContact
		///////////////////////////////////////////////////
		//Variables Affected bossbase
		logic_uScript_BossBaseFinishFirstContact_bossBase_1 = local_bossbase_BossBase;
		logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_1.In(logic_uScript_BossBaseFinishFirstContact_bossBase_1);
	}


	/// <summary>
	/// GetBossBase returns the boss base through an out parameter.
	/// </summary>
	private void Relay_In_2()
	{
		///////////////////////////////////////////////////
		// Action GetBossBase
		///////////////////////////////////////////////////
		//Variables Affected bossBase
		logic_uScript_GetBossBase_uScript_GetBossBase_2.In(out logic_uScript_GetBossBase_bossBase_2);
		// The boss base is cached so that later nodes, such as Relay_In_1 and Relay_In_21, can
		// pass it as their bossBase input.
		local_bossbase_BossBase = logic_uScript_GetBossBase_bossBase_2;
		// The graph continues only when the node reports Out. Relay_False_84 runs before
		// SendSignal_930, and nothing happens when Out is false.
		bool test = logic_uScript_GetBossBase_uScript_GetBossBase_2.Out;
		if (test == true)
		{
			Relay_False_84();
			Relay_SendSignal_930();
		}
	}


	/// <summary>
	/// This runs every GUI pass and calls In on each button node. GUILayout places controls in call
	/// order, so this order is the on-screen order: 401 is drawn before 400, and 1124 before 1123.
	/// </summary>
	private void Relay_onGUIHandler_6()
	{
		Relay_In_8();
		Relay_In_34();
		Relay_In_36();
		Relay_In_37();
		Relay_In_38();
		Relay_In_64();
		Relay_In_69();
		Relay_In_85();
		Relay_In_86();
		Relay_In_134();
		Relay_In_401();
		Relay_In_400();
		Relay_In_976();
		Relay_In_978();
		Relay_In_1030();
		Relay_In_1124();
		Relay_In_1123();
	}


	/// <summary>
	/// Only a click on button 8 continues the graph, to Relay_In_46. Its Down, Held and Up outputs
	/// are empty.
	/// </summary>
	private void Relay_OnButtonClicked_8()
	{
		Relay_In_46();
	}
	private void Relay_OnButtonDown_8()
	{
	}
	private void Relay_OnButtonHeld_8()
	{
	}
	private void Relay_OnButtonUp_8()
	{
	}


	/// <summary>
	/// The button is redrawn from the node's own text, texture, tooltip, style, options and
	/// identifier fields. Clicks come back through the button events and do not come from a return
	/// value here.
	/// </summary>
	private void Relay_In_8()
	{
		///////////////////////////////////////////////////
		// Action GUILayoutButton
		///////////////////////////////////////////////////
		logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.In(logic_uScriptAct_GUILayoutButton_Text_8, logic_uScriptAct_GUILayoutButton_Texture_8, logic_uScriptAct_GUILayoutButton_Tooltip_8, logic_uScriptAct_GUILayoutButton_Style_8, logic_uScriptAct_GUILayoutButton_Options_8, logic_uScriptAct_GUILayoutButton_identifier_8);
	}


	/// <summary>
	/// On entering an animator state, the state hash is stored in local_hash_System_Int32 and the
	/// graph continues to Relay_In_760. The MecanimStateIs nodes 13 and 23 read this hash later.
	/// </summary>
	private void Relay_OnEnterHandler_10()
	{
		local_hash_System_Int32 = event_UnityEngine_GameObject_StateHash_10;
		Relay_In_760();
	}
	/// <summary>
	/// Leaving a state also overwrites the shared hash but starts no further flow. A state check
	/// that runs after a leave therefore tests the hash of the state that was left.
	/// </summary>
	private void Relay_OnLeaveHandler_10()
	{
		local_hash_System_Int32 = event_UnityEngine_GameObject_StateHash_10;
	}


	/// <summary>
	/// The node compares the cached hash with its name field. The Yes and No flags are tested in
	/// two separate if statements, so the order is fixed: the Yes path to delay 15 is started
	/// before the No path to Relay_In_621.
	/// </summary>
	private void Relay_In_13()
	{
		///////////////////////////////////////////////////
		// Action MecanimStateIs
		///////////////////////////////////////////////////
		//Variables Affected hash
		logic_uScript_MecanimStateIs_hash_13 = local_hash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13.In(logic_uScript_MecanimStateIs_hash_13, logic_uScript_MecanimStateIs_name_13, logic_uScript_MecanimStateIs_hostOnly_13);
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_13.No;
		if (test_0 == true)
		{
			Relay_In_15();
		}
		if (test_1 == true)
		{
			Relay_In_621();
		}
	}


	/// <summary>
	/// Delay 15 waits for local_atk01_chg_time_System_Single. For example, a charge time of 1.5
	/// passes Duration 1.5 to In. After the delay it goes to Relay_In_45, and when stopped it goes
	/// to Relay_In_612.
	/// </summary>
	private void Relay_In_15()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_15 = local_atk01_chg_time_System_Single;
		// Duration is read again from the local on every call, so a parameter change delivered by
		// node 1142 takes effect the next time this relay runs.
		logic_uScript_DelayFixed_uScript_DelayFixed_15.In(logic_uScript_DelayFixed_Duration_15, logic_uScript_DelayFixed_SingleFrame_15, logic_uScript_DelayFixed_StopSignal_15);
		// The DrivenDelay flag is set to true after each In and Stop call. Relay_DrivenDelay_15
		// replaces it with the node's own DrivenDelay() result.
		logic_uScript_DelayFixed_DrivenDelay_15 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_15.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_15.Stopped;
		if (test_0 == true)
		{
			Relay_In_45();
		}
		if (test_1 == true)
		{
			Relay_In_612();
		}
	}


	/// <summary>
	/// Stop uses the same output wiring as In, so a stop that reports Stopped continues to
	/// Relay_In_612, and an AfterDelay result still goes to Relay_In_45.
	/// </summary>
	private void Relay_Stop_15()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_15 = local_atk01_chg_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_15.Stop(logic_uScript_DelayFixed_Duration_15, logic_uScript_DelayFixed_SingleFrame_15, logic_uScript_DelayFixed_StopSignal_15);
		logic_uScript_DelayFixed_DrivenDelay_15 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_15.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_15.Stopped;
		if (test_0 == true)
		{
			Relay_In_45();
		}
		if (test_1 == true)
		{
			Relay_In_612();
		}
	}


	/// <summary>
	/// This polls the delay node. The outputs are checked only when DrivenDelay() returns true, so
	/// nothing downstream fires on polls that return false.
	/// </summary>
	private void Relay_DrivenDelay_15()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_15 = local_atk01_chg_time_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_15 = logic_uScript_DelayFixed_uScript_DelayFixed_15.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_15)
		{
			bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_15.AfterDelay;
			bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_15.Stopped;
			if (test_0 == true)
			{
				Relay_In_45();
			}
			if (test_1 == true)
			{
				Relay_In_612();
			}
		}
	}


	/// <summary>
	/// The trigger node gets the cached boss base together with its own name and hostOnly fields.
	/// Only an Out result continues, to Relay_In_623. It is reached after delay 25 finishes.
	/// </summary>
	private void Relay_In_21()
	{
		///////////////////////////////////////////////////
		// Action BossBaseStateSetTrigger
		///////////////////////////////////////////////////
		//Variables Affected bossbase
		logic_uScript_BossBaseStateSetTrigger_bossBase_21 = local_bossbase_BossBase;
		logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_21.In(logic_uScript_BossBaseStateSetTrigger_bossBase_21, logic_uScript_BossBaseStateSetTrigger_name_21, logic_uScript_BossBaseStateSetTrigger_hostOnly_21);
		bool test_0 = logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_21.Out;
		if (test_0 == true)
		{
			Relay_In_623();
		}
	}


	/// <summary>
	/// This is the second state check on the same shared hash. Yes starts delay 25, which uses the
	/// atk01L charge time, and No goes to Relay_In_627.
	/// </summary>
	private void Relay_In_23()
	{
		///////////////////////////////////////////////////
		// Action MecanimStateIs
		///////////////////////////////////////////////////
		//Variables Affected hash
		logic_uScript_MecanimStateIs_hash_23 = local_hash_System_Int32;
		logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23.In(logic_uScript_MecanimStateIs_hash_23, logic_uScript_MecanimStateIs_name_23, logic_uScript_MecanimStateIs_hostOnly_23);
		bool test_0 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23.Yes;
		bool test_1 = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_23.No;
		if (test_0 == true)
		{
			Relay_In_25();
		}
		if (test_1 == true)
		{
			Relay_In_627();
		}
	}


	/// <summary>
	/// Delay 25 uses local_atk01L_chg_time_System_Single. After the delay it goes to the boss base
	/// trigger in Relay_In_21, and when stopped it goes to Relay_In_625.
	/// </summary>
	private void Relay_In_25()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_25 = local_atk01L_chg_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_25.In(logic_uScript_DelayFixed_Duration_25, logic_uScript_DelayFixed_SingleFrame_25, logic_uScript_DelayFixed_StopSignal_25);
		logic_uScript_DelayFixed_DrivenDelay_25 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_25.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_25.Stopped;
		if (test_0 == true)
		{
			Relay_In_21();
		}
		if (test_1 == true)
		{
			Relay_In_625();
		}
	}


	/// <summary>
	/// Stop for delay 25 keeps the same two exits as In: Relay_In_21 and Relay_In_625.
	/// </summary>
	private void Relay_Stop_25()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_25 = local_atk01L_chg_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_25.Stop(logic_uScript_DelayFixed_Duration_25, logic_uScript_DelayFixed_SingleFrame_25, logic_uScript_DelayFixed_StopSignal_25);
		logic_uScript_DelayFixed_DrivenDelay_25 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_25.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_25.Stopped;
		if (test_0 == true)
		{
			Relay_In_21();
		}
		if (test_1 == true)
		{
			Relay_In_625();
		}
	}


	/// <summary>
	/// This polls delay 25 and checks the exits only while DrivenDelay() returns true.
	/// </summary>
	private void Relay_DrivenDelay_25()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_25 = local_atk01L_chg_time_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_25 = logic_uScript_DelayFixed_uScript_DelayFixed_25.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_25)
		{
			bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_25.AfterDelay;
			bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_25.Stopped;
			if (test_0 == true)
			{
				Relay_In_21();
			}
			if (test_1 == true)
			{
				Relay_In_625();
			}
		}
	}


	/// <summary>
	/// Delay 27 uses the right-side charge time, local_atk01R_chg_time_System_Single. After the
	/// delay it goes to Relay_In_32, and when stopped it goes to Relay_In_634.
	/// </summary>
	private void Relay_In_27()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_27 = local_atk01R_chg_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_27.In(logic_uScript_DelayFixed_Duration_27, logic_uScript_DelayFixed_SingleFrame_27, logic_uScript_DelayFixed_StopSignal_27);
		logic_uScript_DelayFixed_DrivenDelay_27 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_27.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_27.Stopped;
		if (test_0 == true)
		{
			Relay_In_32();
		}
		if (test_1 == true)
		{
			Relay_In_634();
		}
	}


	/// <summary>
	/// Stop for delay 27 routes through the same exits as its In.
	/// </summary>
	private void Relay_Stop_27()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_27 = local_atk01R_chg_time_System_Single;
		logic_uScript_DelayFixed_uScript_DelayFixed_27.Stop(logic_uScript_DelayFixed_Duration_27, logic_uScript_DelayFixed_SingleFrame_27, logic_uScript_DelayFixed_StopSignal_27);
		logic_uScript_DelayFixed_DrivenDelay_27 = true;
		bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_27.AfterDelay;
		bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_27.Stopped;
		if (test_0 == true)
		{
			Relay_In_32();
		}
		if (test_1 == true)
		{
			Relay_In_634();
		}
	}


	/// <summary>
	/// This polls delay 27. When DrivenDelay() returns false, neither Relay_In_32 nor Relay_In_634
	/// runs.
	/// </summary>
	private void Relay_DrivenDelay_27()
	{
		///////////////////////////////////////////////////
		// Action DelayFixed
		///////////////////////////////////////////////////
		//Variables Affected Duration
		logic_uScript_DelayFixed_Duration_27 = local_atk01R_chg_time_System_Single;
		logic_uScript_DelayFixed_DrivenDelay_27 = logic_uScript_DelayFixed_uScript_DelayFixed_27.DrivenDelay();
		if (logic_uScript_DelayFixed_DrivenDelay_27)
		{
			bool test_0 = logic_uScript_DelayFixed_uScript_DelayFixed_27.AfterDelay;
			bool test_1 = logic_uScript_DelayFixed_uScript_DelayFixed_27.Stopped;
			if (test_0 == true)
			{
				Relay_In_32();
			}
			if (test_1 == true)
			{
				Relay_In_634();
			}
		}
	}
}
