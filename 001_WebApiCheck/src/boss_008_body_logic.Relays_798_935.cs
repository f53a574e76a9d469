/*
 * Runs one part of a node graph that drives a three-part boss: bodyBoss, leftBoss and rightBoss.
 * Each Relay method loads a node's input fields, calls the node, copies its outputs into shared
 * local_* fields and then calls the next relay if the node reports Out, True, Same, Found or
 * Immediate. So control moves as a chain of nested direct calls within one call stack. The relays
 * pass data to one another only through the local_* fields: head_down, the hand reborn flags, the
 * weak node names, the life values, the lottery boxes and the attack ID. A relay that reads one of
 * these fields sees whatever was last written to it.
 */
using UnityEngine;

public partial class boss_008_body_logic : uScriptLogic
{
    /// <summary>
    /// Relays 798 and 801 both write the same local_lazer_eff_appear_System_Boolean flag, so
    /// whichever ran last decides its value; neither continues to another relay.
    /// </summary>
    private void Relay_True_798()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_798.True( out logic_uScriptAct_SetBool_Target_798 );
        local_lazer_eff_appear_System_Boolean = logic_uScriptAct_SetBool_Target_798;
    }
    
    private void Relay_False_798()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_798.False( out logic_uScriptAct_SetBool_Target_798 );
        local_lazer_eff_appear_System_Boolean = logic_uScriptAct_SetBool_Target_798;
    }
    
    private void Relay_True_801()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_801.True( out logic_uScriptAct_SetBool_Target_801 );
        local_lazer_eff_appear_System_Boolean = logic_uScriptAct_SetBool_Target_801;
    }
    
    private void Relay_False_801()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_801.False( out logic_uScriptAct_SetBool_Target_801 );
        local_lazer_eff_appear_System_Boolean = logic_uScriptAct_SetBool_Target_801;
    }
    
    /// <summary>
    /// Relays 802, 803 and 804 only log the prefix, target and postfix fields of their node; no
    /// output is checked, so the chain stops after them.
    /// </summary>
    private void Relay_In_802()
    {
        logic_uScriptAct_Log_uScriptAct_Log_802.In( logic_uScriptAct_Log_Prefix_802, logic_uScriptAct_Log_Target_802, logic_uScriptAct_Log_Postfix_802 );
    }
    
    private void Relay_In_803()
    {
        logic_uScriptAct_Log_uScriptAct_Log_803.In( logic_uScriptAct_Log_Prefix_803, logic_uScriptAct_Log_Target_803, logic_uScriptAct_Log_Postfix_803 );
    }
    
    private void Relay_In_804()
    {
        logic_uScriptAct_Log_uScriptAct_Log_804.In( logic_uScriptAct_Log_Prefix_804, logic_uScriptAct_Log_Target_804, logic_uScriptAct_Log_Postfix_804 );
    }
    
    /// <summary>
    /// Sets the left hand's live value from Value_806, then goes on to 914, which sets
    /// local_Lhand_appear, and then to 811, which branches on head_down. That is 806 → 914 → 811 →
    /// 623 or 191.
    /// </summary>
    private void Relay_In_806()
    {
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_806.In( logic_uScriptAct_SetFloat_Value_806, out logic_uScriptAct_SetFloat_Target_806 );
        local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_806;
        if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_806.Out == true )
        {
            Relay_In_914();
        }
    }
    
    /// <summary>
    /// The right hand counterpart of 806: it writes local_Rhand_live_System_Single and continues to
    /// 779.
    /// </summary>
    private void Relay_In_807()
    {
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_807.In( logic_uScriptAct_SetFloat_Value_807, out logic_uScriptAct_SetFloat_Target_807 );
        local_Rhand_live_System_Single = logic_uScriptAct_SetFloat_Target_807;
        if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_807.Out == true )
        {
            Relay_In_779();
        }
    }
    
    /// <summary>
    /// Relays 810 and 820 both write local_head_down_System_Boolean, the flag that 811 and 817
    /// read, so setting it must happen before those checks run for them to see it.
    /// </summary>
    private void Relay_True_810()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_810.True( out logic_uScriptAct_SetBool_Target_810 );
        local_head_down_System_Boolean = logic_uScriptAct_SetBool_Target_810;
    }
    
    private void Relay_False_810()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_810.False( out logic_uScriptAct_SetBool_Target_810 );
        local_head_down_System_Boolean = logic_uScriptAct_SetBool_Target_810;
    }
    
    /// <summary>
    /// Branches on head_down, going to 623 when true and to 191 when false. The two outputs are
    /// tested by separate ifs, so if the node reported both, 623 would run first and then 191.
    /// </summary>
    private void Relay_In_811()
    {
        logic_uScriptCon_CompareBool_Bool_811 = local_head_down_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_811.In(logic_uScriptCon_CompareBool_Bool_811);
        bool isTrue = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_811.True;
        bool isFalse = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_811.False;
        if ( isTrue == true )
        {
            Relay_In_623();
        }
        if ( isFalse == true )
        {
            Relay_In_191();
        }
    }
    
    /// <summary>
    /// The same head_down test as 811, but it leads to 184 when true and 186 when false; it is
    /// reached from 870 and 871 once the current weak name matches B_870 or B_871.
    /// </summary>
    private void Relay_In_817()
    {
        logic_uScriptCon_CompareBool_Bool_817 = local_head_down_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_817.In(logic_uScriptCon_CompareBool_Bool_817);
        bool isTrue = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_817.True;
        bool isFalse = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_817.False;
        if ( isTrue == true )
        {
            Relay_In_184();
        }
        if ( isFalse == true )
        {
            Relay_In_186();
        }
    }
    
    private void Relay_True_820()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_820.True( out logic_uScriptAct_SetBool_Target_820 );
        local_head_down_System_Boolean = logic_uScriptAct_SetBool_Target_820;
    }
    
    private void Relay_False_820()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_820.False( out logic_uScriptAct_SetBool_Target_820 );
        local_head_down_System_Boolean = logic_uScriptAct_SetBool_Target_820;
    }
    
    /// <summary>
    /// Reads bodyBoss's current weak node name into local_weakNodeName_System_String, which 826,
    /// 827 and later 864 all compare. The chain starts here only after 908 reports Immediate.
    /// </summary>
    private void Relay_In_823()
    {
        logic_uScript_BossBaseGetCurrentWeak_bossBase_823 = bodyBoss;
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_823.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_823, out logic_uScript_BossBaseGetCurrentWeak_targetName_823 );
        local_weakNodeName_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_823;
        if ( logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_823.Out == true )
        {
            Relay_In_826();
        }
    }
    
    /// <summary>
    /// Tests the weak name against B_826 first and against B_827 second. Example: a name matching
    /// neither goes 826 → 827 → 833 → 832 → 838 → 839 → 864, while a match with B_826 goes only to
    /// 425.
    /// </summary>
    private void Relay_In_826()
    {
        logic_uScriptCon_CompareString_A_826 = local_weakNodeName_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_826.In(logic_uScriptCon_CompareString_A_826, logic_uScriptCon_CompareString_B_826);
        bool isSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_826.Same;
        bool isDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_826.Different;
        if ( isSame == true )
        {
            Relay_In_425();
        }
        if ( isDifferent == true )
        {
            Relay_In_827();
        }
    }
    
    /// <summary>
    /// On a match with B_827 only the right hand's visibility is set (829, then the hand lives in
    /// 834 and 836). Otherwise both hands are set (833 for the right, then 832 for the left) before
    /// the lives are set in 838 and 839.
    /// </summary>
    private void Relay_In_827()
    {
        logic_uScriptCon_CompareString_A_827 = local_weakNodeName_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_827.In(logic_uScriptCon_CompareString_A_827, logic_uScriptCon_CompareString_B_827);
        bool isSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_827.Same;
        bool isDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_827.Different;
        if ( isSame == true )
        {
            Relay_In_829();
        }
        if ( isDifferent == true )
        {
            Relay_In_833();
        }
    }
    
    /// <summary>
    /// Applies visible_829 to rightBoss; the visibility value comes from the node field, not from
    /// any local.
    /// </summary>
    private void Relay_In_829()
    {
        logic_uScript_BossBaseSetVisible_bossBase_829 = rightBoss;
        logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_829.In(logic_uScript_BossBaseSetVisible_bossBase_829, logic_uScript_BossBaseSetVisible_visible_829);
        if ( logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_829.Out == true )
        {
            Relay_In_834();
        }
    }
    
    /// <summary>
    /// Applies visible_832 to leftBoss. It is reached only after 833 has handled rightBoss, so the
    /// right hand is always set before the left on this path.
    /// </summary>
    private void Relay_In_832()
    {
        logic_uScript_BossBaseSetVisible_bossBase_832 = leftBoss;
        logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_832.In(logic_uScript_BossBaseSetVisible_bossBase_832, logic_uScript_BossBaseSetVisible_visible_832);
        if ( logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_832.Out == true )
        {
            Relay_In_838();
        }
    }
    
    private void Relay_In_833()
    {
        logic_uScript_BossBaseSetVisible_bossBase_833 = rightBoss;
        logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_833.In(logic_uScript_BossBaseSetVisible_bossBase_833, logic_uScript_BossBaseSetVisible_visible_833);
        if ( logic_uScript_BossBaseSetVisible_uScript_BossBaseSetVisible_833.Out == true )
        {
            Relay_In_832();
        }
    }
    
    /// <summary>
    /// Sets the right hand's live value and then the left one's in 836. 836 has no successor, so
    /// the 829 branch ends there without reaching the 864 weak-name check.
    /// </summary>
    private void Relay_In_834()
    {
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_834.In( logic_uScriptAct_SetFloat_Value_834, out logic_uScriptAct_SetFloat_Target_834 );
        local_Rhand_live_System_Single = logic_uScriptAct_SetFloat_Target_834;
        if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_834.Out == true )
        {
            Relay_In_836();
        }
    }
    
    private void Relay_In_836()
    {
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_836.In( logic_uScriptAct_SetFloat_Value_836, out logic_uScriptAct_SetFloat_Target_836 );
        local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_836;
    }
    
    /// <summary>
    /// Sets the right and then the left live values (839), as 834 and 836 do, but with their own
    /// Value_838 and Value_839 fields. This branch then continues to the weak-name check in 864.
    /// </summary>
    private void Relay_In_838()
    {
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_838.In( logic_uScriptAct_SetFloat_Value_838, out logic_uScriptAct_SetFloat_Target_838 );
        local_Rhand_live_System_Single = logic_uScriptAct_SetFloat_Target_838;
        if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_838.Out == true )
        {
            Relay_In_839();
        }
    }
    
    private void Relay_In_839()
    {
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_839.In( logic_uScriptAct_SetFloat_Value_839, out logic_uScriptAct_SetFloat_Target_839 );
        local_Lhand_live_System_Single = logic_uScriptAct_SetFloat_Target_839;
        if ( logic_uScriptAct_SetFloat_uScriptAct_SetFloat_839.Out == true )
        {
            Relay_In_864();
        }
    }
    
    /// <summary>
    /// Dispatches on local_signal_System_String: a match with B_842 marks the left hand reborn, a
    /// match with B_845 marks the right hand, and anything else goes to 241.
    /// </summary>
    private void Relay_In_842()
    {
        logic_uScriptCon_CompareString_A_842 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_842.In(logic_uScriptCon_CompareString_A_842, logic_uScriptCon_CompareString_B_842);
        bool isSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_842.Same;
        bool isDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_842.Different;
        if ( isSame == true )
        {
            Relay_In_846();
        }
        if ( isDifferent == true )
        {
            Relay_In_845();
        }
    }
    
    private void Relay_In_845()
    {
        logic_uScriptCon_CompareString_A_845 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_845.In(logic_uScriptCon_CompareString_A_845, logic_uScriptCon_CompareString_B_845);
        bool isSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_845.Same;
        bool isDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_845.Different;
        if ( isSame == true )
        {
            Relay_In_847();
        }
        if ( isDifferent == true )
        {
            Relay_In_241();
        }
    }
    
    /// <summary>
    /// Logs before setting the flag; if the log node's Out is not set, neither reborn flag is
    /// changed.
    /// </summary>
    private void Relay_In_846()
    {
        logic_uScriptAct_Log_uScriptAct_Log_846.In( logic_uScriptAct_Log_Prefix_846, logic_uScriptAct_Log_Target_846, logic_uScriptAct_Log_Postfix_846 );
        if ( logic_uScriptAct_Log_uScriptAct_Log_846.Out == true )
        {
            Relay_True_849();
        }
    }
    
    private void Relay_In_847()
    {
        logic_uScriptAct_Log_uScriptAct_Log_847.In( logic_uScriptAct_Log_Prefix_847, logic_uScriptAct_Log_Target_847, logic_uScriptAct_Log_Postfix_847 );
        if ( logic_uScriptAct_Log_uScriptAct_Log_847.Out == true )
        {
            Relay_True_851();
        }
    }
    
    /// <summary>
    /// Marks the left hand reborn, then sets the shared local_hand_reborn_System_Boolean through
    /// 863. The two flags are therefore kept together on this path: local_hand_reborn becomes true
    /// whenever a single hand is marked.
    /// </summary>
    private void Relay_True_849()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_849.True( out logic_uScriptAct_SetBool_Target_849 );
        local_Lhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_849;
        if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_849.Out == true )
        {
            Relay_True_863();
        }
    }
    
    private void Relay_False_849()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_849.False( out logic_uScriptAct_SetBool_Target_849 );
        local_Lhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_849;
        if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_849.Out == true )
        {
            Relay_True_863();
        }
    }
    
    /// <summary>
    /// The right-hand version of 849: it sets local_Rhand_reborn_System_Boolean and then the shared
    /// hand_reborn flag through 863.
    /// </summary>
    private void Relay_True_851()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_851.True( out logic_uScriptAct_SetBool_Target_851 );
        local_Rhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_851;
        if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_851.Out == true )
        {
            Relay_True_863();
        }
    }
    
    private void Relay_False_851()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_851.False( out logic_uScriptAct_SetBool_Target_851 );
        local_Rhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_851;
        if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_851.Out == true )
        {
            Relay_True_863();
        }
    }
    
    /// <summary>
    /// Checks the right flag before the left. Example: with both flags true, only 925 runs
    /// (rightBoss life), and 854 is reached only when Rhand_reborn is false.
    /// </summary>
    private void Relay_In_853()
    {
        logic_uScriptCon_CompareBool_Bool_853 = local_Rhand_reborn_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_853.In(logic_uScriptCon_CompareBool_Bool_853);
        bool isTrue = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_853.True;
        bool isFalse = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_853.False;
        if ( isTrue == true )
        {
            Relay_In_925();
        }
        if ( isFalse == true )
        {
            Relay_In_854();
        }
    }
    
    /// <summary>
    /// Reached from 853 when the right hand is not reborn, or from 935 right after the right hand
    /// was marked. When Lhand_reborn is true it reads leftBoss's life in 934; otherwise it goes to
    /// 589.
    /// </summary>
    private void Relay_In_854()
    {
        logic_uScriptCon_CompareBool_Bool_854 = local_Lhand_reborn_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_854.In(logic_uScriptCon_CompareBool_Bool_854);
        bool isTrue = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_854.True;
        bool isFalse = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_854.False;
        if ( isTrue == true )
        {
            Relay_In_934();
        }
        if ( isFalse == true )
        {
            Relay_In_589();
        }
    }
    
    /// <summary>
    /// Checks the left flag before the right, the reverse of 853. Example: Lhand true goes to 583.
    /// Lhand false with Rhand true goes through 858 to 597. With both false the chain stops,
    /// because 858 follows no False output.
    /// </summary>
    private void Relay_In_856()
    {
        logic_uScriptCon_CompareBool_Bool_856 = local_Lhand_reborn_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_856.In(logic_uScriptCon_CompareBool_Bool_856);
        bool isTrue = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_856.True;
        bool isFalse = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_856.False;
        if ( isTrue == true )
        {
            Relay_In_583();
        }
        if ( isFalse == true )
        {
            Relay_In_858();
        }
    }
    
    private void Relay_In_858()
    {
        logic_uScriptCon_CompareBool_Bool_858 = local_Rhand_reborn_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_858.In(logic_uScriptCon_CompareBool_Bool_858);
        if ( logic_uScriptCon_CompareBool_uScriptCon_CompareBool_858.True == true )
        {
            Relay_In_597();
        }
    }
    
    /// <summary>
    /// Writes local_hand_reborn_System_Boolean without continuing, so whatever reads this flag has
    /// to run later.
    /// </summary>
    private void Relay_True_863()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_863.True( out logic_uScriptAct_SetBool_Target_863 );
        local_hand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_863;
    }
    
    private void Relay_False_863()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_863.False( out logic_uScriptAct_SetBool_Target_863 );
        local_hand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_863;
    }
    
    /// <summary>
    /// Compares the weak name read back in 823 (not a fresh read) against B_864. Only on a match
    /// does it move bodyBoss to its next weak node; on a mismatch the chain simply ends.
    /// </summary>
    private void Relay_In_864()
    {
        logic_uScriptCon_CompareString_A_864 = local_weakNodeName_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_864.In(logic_uScriptCon_CompareString_A_864, logic_uScriptCon_CompareString_B_864);
        if ( logic_uScriptCon_CompareString_uScriptCon_CompareString_864.Same == true )
        {
            Relay_In_865();
        }
    }
    
    /// <summary>
    /// Asks bodyBoss to move to the weak node named in targetName_865; the node's output is not
    /// checked, so nothing follows.
    /// </summary>
    private void Relay_In_865()
    {
        logic_uScript_BossBaseMoveNextWeak_bossBase_865 = bodyBoss;
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_865.In(logic_uScript_BossBaseMoveNextWeak_bossBase_865, logic_uScript_BossBaseMoveNextWeak_targetName_865);
    }
    
    /// <summary>
    /// Reads bodyBoss's current weak name into its own local_869_System_String field, so this chain
    /// does not overwrite local_weakNodeName_System_String, which the 823 chain uses.
    /// </summary>
    private void Relay_In_867()
    {
        logic_uScript_BossBaseGetCurrentWeak_bossBase_867 = bodyBoss;
        logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_867.In(logic_uScript_BossBaseGetCurrentWeak_bossBase_867, out logic_uScript_BossBaseGetCurrentWeak_targetName_867 );
        local_869_System_String = logic_uScript_BossBaseGetCurrentWeak_targetName_867;
        if ( logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_867.Out == true )
        {
            Relay_In_870();
        }
    }
    
    /// <summary>
    /// Either of two names, B_870 or B_871, leads to the head_down check in 817; only a name
    /// matching neither falls through to 761.
    /// </summary>
    private void Relay_In_870()
    {
        logic_uScriptCon_CompareString_A_870 = local_869_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_870.In(logic_uScriptCon_CompareString_A_870, logic_uScriptCon_CompareString_B_870);
        bool isSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_870.Same;
        bool isDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_870.Different;
        if ( isSame == true )
        {
            Relay_In_817();
        }
        if ( isDifferent == true )
        {
            Relay_In_871();
        }
    }
    
    private void Relay_In_871()
    {
        logic_uScriptCon_CompareString_A_871 = local_869_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_871.In(logic_uScriptCon_CompareString_A_871, logic_uScriptCon_CompareString_B_871);
        bool isSame = logic_uScriptCon_CompareString_uScriptCon_CompareString_871.Same;
        bool isDifferent = logic_uScriptCon_CompareString_uScriptCon_CompareString_871.Different;
        if ( isSame == true )
        {
            Relay_In_817();
        }
        if ( isDifferent == true )
        {
            Relay_In_761();
        }
    }
    
    /// <summary>
    /// Part of a fixed creation order: 880 creates box 1, then 882 box 2, 876 box 3, 874 box 4, 875
    /// box 5 and 886 box 6, and 886 finally calls 420. Each step runs only if the one before
    /// reports Out, so a failure leaves the later boxes uncreated.
    /// </summary>
    private void Relay_In_874()
    {
        logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_874.In( logic_uScript_LotteryBoxCreate_numbers_874, logic_uScript_LotteryBoxCreate_weights_874, logic_uScript_LotteryBoxCreate_frequencies_874, out logic_uScript_LotteryBoxCreate_lotteryBox_874 );
        local_lotBox_4_uScriptLotteryBox = logic_uScript_LotteryBoxCreate_lotteryBox_874;
        if ( logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_874.Out == true )
        {
            Relay_In_875();
        }
    }
    
    private void Relay_In_875()
    {
        logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_875.In( logic_uScript_LotteryBoxCreate_numbers_875, logic_uScript_LotteryBoxCreate_weights_875, logic_uScript_LotteryBoxCreate_frequencies_875, out logic_uScript_LotteryBoxCreate_lotteryBox_875 );
        local_lotBox_5_uScriptLotteryBox = logic_uScript_LotteryBoxCreate_lotteryBox_875;
        if ( logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_875.Out == true )
        {
            Relay_In_886();
        }
    }
    
    private void Relay_In_876()
    {
        logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_876.In( logic_uScript_LotteryBoxCreate_numbers_876, logic_uScript_LotteryBoxCreate_weights_876, logic_uScript_LotteryBoxCreate_frequencies_876, out logic_uScript_LotteryBoxCreate_lotteryBox_876 );
        local_lotBox_3_uScriptLotteryBox = logic_uScript_LotteryBoxCreate_lotteryBox_876;
        if ( logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_876.Out == true )
        {
            Relay_In_874();
        }
    }
    
    /// <summary>
    /// The entry point of the creation chain. The numbers, weights and frequencies for each box
    /// come from that node's own fields, so each box can hold a different pool of values.
    /// </summary>
    private void Relay_In_880()
    {
        logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_880.In( logic_uScript_LotteryBoxCreate_numbers_880, logic_uScript_LotteryBoxCreate_weights_880, logic_uScript_LotteryBoxCreate_frequencies_880, out logic_uScript_LotteryBoxCreate_lotteryBox_880 );
        local_lotBox_1_uScriptLotteryBox = logic_uScript_LotteryBoxCreate_lotteryBox_880;
        if ( logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_880.Out == true )
        {
            Relay_In_882();
        }
    }
    
    private void Relay_In_882()
    {
        logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_882.In( logic_uScript_LotteryBoxCreate_numbers_882, logic_uScript_LotteryBoxCreate_weights_882, logic_uScript_LotteryBoxCreate_frequencies_882, out logic_uScript_LotteryBoxCreate_lotteryBox_882 );
        local_lotBox_2_uScriptLotteryBox = logic_uScript_LotteryBoxCreate_lotteryBox_882;
        if ( logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_882.Out == true )
        {
            Relay_In_876();
        }
    }
    
    private void Relay_In_886()
    {
        logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_886.In( logic_uScript_LotteryBoxCreate_numbers_886, logic_uScript_LotteryBoxCreate_weights_886, logic_uScript_LotteryBoxCreate_frequencies_886, out logic_uScript_LotteryBoxCreate_lotteryBox_886 );
        local_lotBox_6_uScriptLotteryBox = logic_uScript_LotteryBoxCreate_lotteryBox_886;
        if ( logic_uScript_LotteryBoxCreate_uScript_LotteryBoxCreate_886.Out == true )
        {
            Relay_In_420();
        }
    }
    
    /// <summary>
    /// The draw result is stored in local__atk_ID_System_Int32 before Found is checked. The field
    /// is overwritten even when nothing was found; only the call to 371 depends on Found.
    /// </summary>
    private void Relay_In_890()
    {
        logic_uScript_LotteryBoxLot_lotteryBox_890 = local_lotBox_1_uScriptLotteryBox;
        logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_890.In(logic_uScript_LotteryBoxLot_lotteryBox_890, out logic_uScript_LotteryBoxLot_number_890 );
        local__atk_ID_System_Int32 = logic_uScript_LotteryBoxLot_number_890;
        if ( logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_890.Found == true )
        {
            Relay_In_371();
        }
    }
    
    private void Relay_In_893()
    {
        logic_uScript_LotteryBoxLot_lotteryBox_893 = local_lotBox_2_uScriptLotteryBox;
        logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_893.In(logic_uScript_LotteryBoxLot_lotteryBox_893, out logic_uScript_LotteryBoxLot_number_893 );
        local__atk_ID_System_Int32 = logic_uScript_LotteryBoxLot_number_893;
        if ( logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_893.Found == true )
        {
            Relay_In_371();
        }
    }
    
    /// <summary>
    /// Draws from box 3 and, like boxes 1, 2 and 6, sends a found number on to 371.
    /// </summary>
    private void Relay_In_896()
    {
        logic_uScript_LotteryBoxLot_lotteryBox_896 = local_lotBox_3_uScriptLotteryBox;
        logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_896.In(logic_uScript_LotteryBoxLot_lotteryBox_896, out logic_uScript_LotteryBoxLot_number_896 );
        local__atk_ID_System_Int32 = logic_uScript_LotteryBoxLot_number_896;
        if ( logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_896.Found == true )
        {
            Relay_In_371();
        }
    }
    
    /// <summary>
    /// Unlike the other draws, a found number from box 4 leads to Relay_False_654 instead of 371.
    /// </summary>
    private void Relay_In_901()
    {
        logic_uScript_LotteryBoxLot_lotteryBox_901 = local_lotBox_4_uScriptLotteryBox;
        logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_901.In(logic_uScript_LotteryBoxLot_lotteryBox_901, out logic_uScript_LotteryBoxLot_number_901 );
        local__atk_ID_System_Int32 = logic_uScript_LotteryBoxLot_number_901;
        if ( logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_901.Found == true )
        {
            Relay_False_654();
        }
    }
    
    /// <summary>
    /// A found number from box 5 leads to 762 instead of 371. Box 5 and box 4 are the only boxes
    /// whose draws take a path other than 371.
    /// </summary>
    private void Relay_In_902()
    {
        logic_uScript_LotteryBoxLot_lotteryBox_902 = local_lotBox_5_uScriptLotteryBox;
        logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_902.In(logic_uScript_LotteryBoxLot_lotteryBox_902, out logic_uScript_LotteryBoxLot_number_902 );
        local__atk_ID_System_Int32 = logic_uScript_LotteryBoxLot_number_902;
        if ( logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_902.Found == true )
        {
            Relay_In_762();
        }
    }
    
    private void Relay_In_905()
    {
        logic_uScript_LotteryBoxLot_lotteryBox_905 = local_lotBox_6_uScriptLotteryBox;
        logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_905.In(logic_uScript_LotteryBoxLot_lotteryBox_905, out logic_uScript_LotteryBoxLot_number_905 );
        local__atk_ID_System_Int32 = logic_uScript_LotteryBoxLot_number_905;
        if ( logic_uScript_LotteryBoxLot_uScript_LotteryBoxLot_905.Found == true )
        {
            Relay_In_371();
        }
    }
    
    /// <summary>
    /// Focuses the camera on the position taken from bodyBoss in 909, using the zoom and smooth
    /// fields. Only the Immediate output is followed, so the weak-node chain in 823 starts only
    /// when the node reports Immediate.
    /// </summary>
    private void Relay_In_908()
    {
        logic_uScript_SetCameraFocus_position_908 = local_911_UnityEngine_Vector3;
        logic_uScript_SetCameraFocus_uScript_SetCameraFocus_908.In(logic_uScript_SetCameraFocus_position_908, logic_uScript_SetCameraFocus_zoom_908, logic_uScript_SetCameraFocus_smooth_908);
        if ( logic_uScript_SetCameraFocus_uScript_SetCameraFocus_908.Immediate == true )
        {
            Relay_In_823();
        }
    }
    
    /// <summary>
    /// Only the position output is kept, in local_911_UnityEngine_Vector3. The rotation and forword
    /// outputs stay in the node's own fields and are not used by any relay here.
    /// </summary>
    private void Relay_In_909()
    {
        logic_uScript_BossBaseGetPosture_bossBase_909 = bodyBoss;
        logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_909.In(logic_uScript_BossBaseGetPosture_bossBase_909, out logic_uScript_BossBaseGetPosture_position_909, out logic_uScript_BossBaseGetPosture_rotation_909, out logic_uScript_BossBaseGetPosture_forword_909 );
        local_911_UnityEngine_Vector3 = logic_uScript_BossBaseGetPosture_position_909;
        if ( logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_909.Out == true )
        {
            Relay_In_908();
        }
    }
    
    /// <summary>
    /// Sets local_Lhand_appear_System_Int32 from Value_914 and then branches on head_down in 811.
    /// This is the end of the 806 chain.
    /// </summary>
    private void Relay_In_914()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_914.In( logic_uScriptAct_SetInt_Value_914, out logic_uScriptAct_SetInt_Target_914 );
        local_Lhand_appear_System_Int32 = logic_uScriptAct_SetInt_Target_914;
        if ( logic_uScriptAct_SetInt_uScriptAct_SetInt_914.Out == true )
        {
            Relay_In_811();
        }
    }
    
    /// <summary>
    /// On gaining host duty an interruption is raised first. The state changes follow only if that
    /// Rise reports Out.
    /// </summary>
    private void Relay_OnBecameHostHandler_916()
    {
        Relay_Rise_918();
    }
    
    private void Relay_Rise_918()
    {
        logic_uScript_RiseInterruption_uScript_RiseInterruption_918.Rise(logic_uScript_RiseInterruption_objectToSignal_918, logic_uScript_RiseInterruption_signalName_918);
        if ( logic_uScript_RiseInterruption_uScript_RiseInterruption_918.Out == true )
        {
            Relay_In_919();
        }
    }
    
    /// <summary>
    /// After the interruption, the state transition is applied in a fixed order: bodyBoss, then
    /// leftBoss in 921, then rightBoss in 922. Each step runs only when the step before reports
    /// Out, and each node has its own name and hostOnly fields.
    /// </summary>
    private void Relay_In_919()
    {
        logic_uScript_BossBaseStateTransition_bossBase_919 = bodyBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_919.In(logic_uScript_BossBaseStateTransition_bossBase_919, logic_uScript_BossBaseStateTransition_name_919, logic_uScript_BossBaseStateTransition_hostOnly_919);
        if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_919.Out == true )
        {
            Relay_In_921();
        }
    }
    
    private void Relay_In_921()
    {
        logic_uScript_BossBaseStateTransition_bossBase_921 = leftBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_921.In(logic_uScript_BossBaseStateTransition_bossBase_921, logic_uScript_BossBaseStateTransition_name_921, logic_uScript_BossBaseStateTransition_hostOnly_921);
        if ( logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_921.Out == true )
        {
            Relay_In_922();
        }
    }
    
    private void Relay_In_922()
    {
        logic_uScript_BossBaseStateTransition_bossBase_922 = rightBoss;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_922.In(logic_uScript_BossBaseStateTransition_bossBase_922, logic_uScript_BossBaseStateTransition_name_922, logic_uScript_BossBaseStateTransition_hostOnly_922);
    }
    
    /// <summary>
    /// Reads rightBoss's life into the shared life, maxlife and percent fields and goes on to 939.
    /// 934 writes the same three fields for leftBoss, so they hold the hand read last.
    /// </summary>
    private void Relay_In_925()
    {
        logic_uScript_BossBaseGetLife_bossBase_925 = rightBoss;
        logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_925.In(logic_uScript_BossBaseGetLife_bossBase_925, out logic_uScript_BossBaseGetLife_life_925, out logic_uScript_BossBaseGetLife_maxLife_925, out logic_uScript_BossBaseGetLife_percentage_925 );
        local_life_System_Int64 = logic_uScript_BossBaseGetLife_life_925;
        local_maxlife_System_Int64 = logic_uScript_BossBaseGetLife_maxLife_925;
        local_percent_System_Single = logic_uScript_BossBaseGetLife_percentage_925;
        if ( logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_925.Out == true )
        {
            Relay_In_939();
        }
    }
    
    /// <summary>
    /// The leftBoss counterpart of 925: it overwrites the shared life fields and continues to 943.
    /// </summary>
    private void Relay_In_934()
    {
        logic_uScript_BossBaseGetLife_bossBase_934 = leftBoss;
        logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_934.In(logic_uScript_BossBaseGetLife_bossBase_934, out logic_uScript_BossBaseGetLife_life_934, out logic_uScript_BossBaseGetLife_maxLife_934, out logic_uScript_BossBaseGetLife_percentage_934 );
        local_life_System_Int64 = logic_uScript_BossBaseGetLife_life_934;
        local_maxlife_System_Int64 = logic_uScript_BossBaseGetLife_maxLife_934;
        local_percent_System_Single = logic_uScript_BossBaseGetLife_percentage_934;
        if ( logic_uScript_BossBaseGetLife_uScript_BossBaseGetLife_934.Out == true )
        {
            Relay_In_943();
        }
    }
    
    /// <summary>
    /// Marks the right hand reborn and then checks the left flag in 854. Example: with Lhand_reborn
    /// true this reads leftBoss's life in 934; with it false it goes to 589.
    /// </summary>
    private void Relay_True_935()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_935.True( out logic_uScriptAct_SetBool_Target_935 );
        local_Rhand_reborn_System_Boolean = logic_uScriptAct_SetBool_Target_935;
        if ( logic_uScriptAct_SetBool_uScriptAct_SetBool_935.Out == true )
        {
            Relay_In_854();
        }
    }
}
