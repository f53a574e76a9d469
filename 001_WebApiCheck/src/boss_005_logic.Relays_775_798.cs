/*
 * Each relay copies shared class fields such as local_myBoss_BossBase into a node's input field,
 * calls that node's In or SendSignal, reads the node's result flags, and calls the next relay only
 * when the matching flag is true. When Relay_OnBecameHostHandler_778 runs, the chain goes 779,
 * then 780, then a branch on the string that 779 stored in local_791_System_String. The Same path
 * runs 783, then 775, and only if local_charge_mode_System_Boolean is true, 787 and 788. The
 * Different path runs 781. Both paths end at Relay_SendSignal_796 and then Relay_In_794.
 * Relay_In_797 is a separate branch on local_683_System_String that always reaches Relay_In_685.
 */
using System;
using UnityEngine;

public partial class boss_005_logic : uScriptLogic
{
    void Relay_In_775()
    {
        // The flag is read at call time, so a false local_charge_mode_System_Boolean ends the
        // chain here and neither 787 nor the signal at 796 runs on this path.
        logic_uScriptCon_CompareBool_Bool_775 = (System.Boolean) local_charge_mode_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_775.In(logic_uScriptCon_CompareBool_Bool_775);
        bool logic_uScriptCon_CompareBool_True_775 = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_775.True;
        
        if (true == logic_uScriptCon_CompareBool_True_775)
        {
            Relay_In_787();
        }
    }
    
    void Relay_OnBecameHostHandler_778()
    {
        // Relay_In_779 runs its whole chain, including any signal at 796, before Relay_Rise_666
        // starts, because these are plain nested calls.
        Relay_In_779();
        Relay_Rise_666();
    }
    
    void Relay_In_779()
    {
        logic_uScript_BossBaseGetCurrentWeak_bossBase_779 = (BossBase) local_myBoss_BossBase;
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_779.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_779, out logic_uScript_BossBaseGetCurrentWeak_targetName_779);
        // The target name is stored before Out is checked, so local_791_System_String is
        // overwritten even when Out is false and the chain stops.
        local_791_System_String = (System.String) logic_uScript_BossBaseGetCurrentWeak_targetName_779;
        bool logic_uScript_BossBaseGetCurrentWeak_Out_779 = logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_779.Out;
        
        if (true == logic_uScript_BossBaseGetCurrentWeak_Out_779)
        {
            Relay_In_780();
        }
    }
    
    void Relay_In_780()
    {
        // The value compared here is the one Relay_In_779 stored just before, so calling this
        // relay alone compares whatever local_791_System_String last held.
        logic_uScriptCon_CompareString_A_780 = (System.String) local_791_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_780.In(logic_uScriptCon_CompareString_A_780, logic_uScriptCon_CompareString_B_780);
        bool logic_uScriptCon_CompareString_Same_780 = logic_uScriptCon_CompareString_uScriptCon_CompareString_780.Same;
        bool logic_uScriptCon_CompareString_Different_780 = logic_uScriptCon_CompareString_uScriptCon_CompareString_780.Different;
        
        // The Same and Different flags are tested in two separate if statements rather than an
        // else, so each one that is true starts its own path.
        if (true == logic_uScriptCon_CompareString_Same_780)
        {
            Relay_In_783();
        }
        
        if (true == logic_uScriptCon_CompareString_Different_780)
        {
            Relay_In_781();
        }
    }
    
    void Relay_In_781()
    {
        logic_uScript_BossBaseStateTransition_bossBase_781 = (BossBase) local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_781.In(logic_uScript_BossBaseStateTransition_bossBase_781, logic_uScript_BossBaseStateTransition_name_781, logic_uScript_BossBaseStateTransition_hostOnly_781);
        bool logic_uScript_BossBaseStateTransition_Out_781 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_781.Out;
        
        // The Different path goes straight to the signal, skipping the charge-mode check and the
        // area and range nodes that the Same path can run.
        if (true == logic_uScript_BossBaseStateTransition_Out_781)
        {
            Relay_SendSignal_796();
        }
    }
    
    void Relay_In_783()
    {
        logic_uScript_BossBaseStateTransition_bossBase_783 = (BossBase) local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_783.In(logic_uScript_BossBaseStateTransition_bossBase_783, logic_uScript_BossBaseStateTransition_name_783, logic_uScript_BossBaseStateTransition_hostOnly_783);
        bool logic_uScript_BossBaseStateTransition_Out_783 = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_783.Out;
        
        // Relay_In_775 runs only after this transition node reports Out, so the charge-mode check
        // never runs ahead of the transition.
        if (true == logic_uScript_BossBaseStateTransition_Out_783)
        {
            Relay_In_775();
        }
    }
    
    void Relay_In_787()
    {
        logic_uScript_BossBaseSetInviolabilityArea_bossBase_787 = (BossBase) local_myBoss_BossBase;
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_787.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_787, logic_uScript_BossBaseSetInviolabilityArea_enable_787, logic_uScript_BossBaseSetInviolabilityArea_size_787, logic_uScript_BossBaseSetInviolabilityArea_force_787);
        bool logic_uScript_BossBaseSetInviolabilityArea_Out_787 = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_787.Out;
        
        // Relay_In_788 is reached only through this node's Out, so its range settings always
        // follow a successful area call.
        if (true == logic_uScript_BossBaseSetInviolabilityArea_Out_787)
        {
            Relay_In_788();
        }
    }
    
    void Relay_In_788()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_788 = (BossBase) local_myBoss_BossBase;
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_788.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_788, logic_uScript_BossBaseSetTargetRangeCollected_targetName_788, logic_uScript_BossBaseSetTargetRangeCollected_ground_788, logic_uScript_BossBaseSetTargetRangeCollected_air_788);
        bool logic_uScript_BossBaseSetTargetRangeCollected_Out_788 = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_788.Out;
        
        if (true == logic_uScript_BossBaseSetTargetRangeCollected_Out_788)
        {
            // Whichever path reaches here, the signal is sent and then Relay_In_794 runs, so the
            // int state is set after the signal and never before it.
            Relay_SendSignal_796();
        }
    }
    
    void Relay_In_794()
    {
        logic_uScript_BossBaseStateSetInt_bossBase_794 = (BossBase) local_myBoss_BossBase;
        // This relay reads no output flags and calls no further relay, so it ends the chain from
        // 796.
        logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_794.In(logic_uScript_BossBaseStateSetInt_bossBase_794, logic_uScript_BossBaseStateSetInt_name_794, logic_uScript_BossBaseStateSetInt_value_794, logic_uScript_BossBaseStateSetInt_hostOnly_794);
    }
    
    void Relay_SendSignal_796()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_796.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_796, logic_uScriptAct_SendSignal_signalName_796);
        bool logic_uScriptAct_SendSignal_Out_796 = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_796.Out;
        
        if (true == logic_uScriptAct_SendSignal_Out_796)
        {
            Relay_In_794();
        }
    }
    
    void Relay_In_797()
    {
        logic_uScriptCon_CompareString_A_797 = (System.String) local_683_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_797.In(logic_uScriptCon_CompareString_A_797, logic_uScriptCon_CompareString_B_797);
        bool logic_uScriptCon_CompareString_Same_797 = logic_uScriptCon_CompareString_uScriptCon_CompareString_797.Same;
        bool logic_uScriptCon_CompareString_Different_797 = logic_uScriptCon_CompareString_uScriptCon_CompareString_797.Different;
        
        // When the strings match, Relay_In_685 runs only after Relay_In_798 reports Out. When they
        // differ, Relay_In_685 is called directly.
        if (true == logic_uScriptCon_CompareString_Same_797)
        {
            Relay_In_798();
        }
        
        if (true == logic_uScriptCon_CompareString_Different_797)
        {
            Relay_In_685();
        }
    }
    
    void Relay_In_798()
    {
        logic_uScript_BossBaseMoveNextWeak_bossBase_798 = (BossBase) local_myBoss_BossBase;
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_798.In(logic_uScript_BossBaseMoveNextWeak_bossBase_798, logic_uScript_BossBaseMoveNextWeak_targetName_798);
        bool logic_uScript_BossBaseMoveNextWeak_Out_798 = logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_798.Out;
        
        // If Out is false, Relay_In_685 is not reached on the Same path, even though the Different
        // path always reaches it.
        if (true == logic_uScript_BossBaseMoveNextWeak_Out_798)
        {
            Relay_In_685();
        }
    }
    
}
