/*
 * Relay handlers for part of the boss_012 uScript graph. Each Relay_ method fires one node: it
 * copies shared locals such as local_BossBase_BossBase or a stored position into that node's own
 * input fields, calls the node, writes any out value back to a local, and then calls the next
 * relay picked by the node's output flags. Control therefore moves as a chain of direct calls, so
 * one entry can run a whole run of nodes inside a single call. Delay nodes have three entries
 * each: In and Stop check the output flags at once, and a DrivenDelay relay checks them again only
 * when DrivenDelay() returns true. A run of string compares sends local_signal_System_String to
 * one of three branches, and each branch sets its own special flag and spawns an effect at a
 * matching special_chg point.
 */
using System;
using UnityEngine;

public partial class boss_012_logic : uScriptLogic
{


    /// <summary>
    /// Spawns a boss effect through the BossBaseCreateBossEffect node for the current boss and
    /// continues to Relay_In_1263 only when the node reports Out. The created body is left in the
    /// node's out field and is not copied into any local here.
    /// </summary>
    private void Relay_In_1011()
    {
        // The boss reference is copied into the node's own input field on every call, so the node
        // always sees the value local_BossBase_BossBase holds at the moment this relay runs, not
        // the value it held when the graph was set up.
        this.logic_uScript_BossBaseCreateBossEffect_bossBase_1011 = this.local_BossBase_BossBase;
        {
            this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1011.In(this.logic_uScript_BossBaseCreateBossEffect_bossBase_1011, this.logic_uScript_BossBaseCreateBossEffect_name_1011, out this.logic_uScript_BossBaseCreateBossEffect_effectBody_1011);
            // Out is read after In returns; if the node leaves it false the chain stops here and
            // nothing downstream runs for this call.
            Boolean test_0 = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1011.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1263();
            }
        }
    }

    /// <summary>
    /// Sets local_style_land_System_Boolean to true through the SetBool node and then goes on to
    /// Relay_In_940. Relay_False_1013 is the same path with false, so both entries reach the same
    /// next node and differ only in the flag they leave behind.
    /// </summary>
    private void Relay_True_1013()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1013.True( out this.logic_uScriptAct_SetBool_Target_1013 );
            // The node writes its result to its own Target field first, and only this copy makes
            // the new value visible to the other relays that read local_style_land_System_Boolean.
            this.local_style_land_System_Boolean = this.logic_uScriptAct_SetBool_Target_1013;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1013.Out;
            if ( test_0 == true )
            {
                this.Relay_In_940();
            }
        }
    }

    /// <summary>
    /// Mirror of Relay_True_1013 that stores false; because both entries share one SetBool node and
    /// one Target field, whichever ran last decides the stored value.
    /// </summary>
    private void Relay_False_1013()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1013.False( out this.logic_uScriptAct_SetBool_Target_1013 );
            this.local_style_land_System_Boolean = this.logic_uScriptAct_SetBool_Target_1013;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1013.Out;
            if ( test_0 == true )
            {
                this.Relay_In_940();
            }
        }
    }

    /// <summary>
    /// Sends the node's configured signal name to its configured target object and, when the node
    /// reports Out, chains straight into Relay_SendSignal_215, so the two signals go out back to
    /// back within one call.
    /// </summary>
    private void Relay_SendSignal_1014()
    {
        this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1014.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_1014, this.logic_uScriptAct_SendSignal_signalName_1014 );
        Boolean test_0 = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1014.Out;
        if ( test_0 == true )
        {
            this.Relay_SendSignal_215();
        }
    }

    /// <summary>
    /// Fires the delay node with its duration, single-frame and stop-signal inputs, then branches
    /// on two separate flags: Immediate leads to Relay_In_1287 and Stopped leads to Relay_In_1019,
    /// which destroys the stored special effect.
    /// </summary>
    private void Relay_In_1018()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.In(this.logic_uScript_DelayFixed_Duration_1018, this.logic_uScript_DelayFixed_SingleFrame_1018, this.logic_uScript_DelayFixed_StopSignal_1018);
        // Set to true after each call into the node; Relay_DrivenDelay_1018 later overwrites this
        // field with whatever DrivenDelay() returns.
        this.logic_uScript_DelayFixed_DrivenDelay_1018 = true;
        // Both flags are captured before either branch runs, so work done inside Relay_In_1287
        // cannot change whether Relay_In_1019 runs in this same call. Each flag is tested on its
        // own, and if both are true both branches run, Immediate first.
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Immediate;
        Boolean test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Stopped;
        if (test_0 == true)
        {
            Relay_In_1287();
        }
        if (test_1 == true)
        {
            Relay_In_1019();
        }
    }

    /// <summary>
    /// Same flow as Relay_In_1018 but enters through the node's Stop method with the same three
    /// inputs; afterwards it reads Immediate and Stopped in the same way and routes to the same two
    /// relays.
    /// </summary>
    private void Relay_Stop_1018()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Stop(this.logic_uScript_DelayFixed_Duration_1018, this.logic_uScript_DelayFixed_SingleFrame_1018, this.logic_uScript_DelayFixed_StopSignal_1018);
        this.logic_uScript_DelayFixed_DrivenDelay_1018 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Immediate;
        Boolean test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Stopped;
        if (test_0 == true)
        {
            Relay_In_1287();
        }
        if (test_1 == true)
        {
            Relay_In_1019();
        }
    }

    /// <summary>
    /// Polling entry for the delay node. The flags are checked only when DrivenDelay() returns
    /// true; on false the method returns with nothing else done and leaves false in the field.
    /// </summary>
    private void Relay_DrivenDelay_1018()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1018 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.DrivenDelay();
        // The stored value is the fresh return value, so a poll that returns false clears the true
        // that In or Stop set earlier.
        if (this.logic_uScript_DelayFixed_DrivenDelay_1018 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Immediate;
            Boolean test_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1018.Stopped;
            if (test_0 == true)
            {
                Relay_In_1287();
            }
            if (test_1 == true)
            {
                Relay_In_1019();
            }
        }
    }

    /// <summary>
    /// Passes the effect body kept in local_m_special_BossEffectBody to the destroy node. Nothing
    /// follows, so this is the end of the Stopped branch from delay 1018.
    /// </summary>
    private void Relay_In_1019()
    {
        this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1019 = this.local_m_special_BossEffectBody;
        this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1019.In(this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1019);
    }

    /// <summary>
    /// Output handler of the nested boss_012_level_param graph; when that graph signals Out,
    /// control continues to Relay_In_109.
    /// </summary>
    private void Relay_Out_1021()
    {
        Relay_In_109();
    }

    /// <summary>
    /// Starts the nested boss_012_level_param graph with the current boss. The continuation does
    /// not come from here but from Relay_Out_1021 when the nested graph reports back.
    /// </summary>
    private void Relay_In_1021()
    {
        this.logic_boss_012_level_param_BossBase_1021 = this.local_BossBase_BossBase;
        {
            this.logic_boss_012_level_param_boss_012_level_param_1021.In(this.logic_boss_012_level_param_BossBase_1021);
        }
    }

    /// <summary>
    /// Sends the configured signal and, when the node reports Out, continues to Relay_In_672.
    /// </summary>
    private void Relay_SendSignal_1027()
    {
        this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1027.SendSignal( this.logic_uScriptAct_SendSignal_objectToSignal_1027, this.logic_uScriptAct_SendSignal_signalName_1027 );
        Boolean test_0 = this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1027.Out;
        if ( test_0 == true )
        {
            this.Relay_In_672();
        }
    }

    /// <summary>
    /// Branches on local_first_special_System_Boolean. When it is true the chain goes straight to
    /// Relay_SendSignal_1110; when it is false it first passes through delay 1038, whose AfterDelay
    /// then leads to Relay_SendSignal_1117.
    /// </summary>
    private void Relay_In_1029()
    {
        // The flag is copied at call time, so a later change to local_first_special_System_Boolean
        // affects only later calls, not a branch that has already been taken.
        this.logic_uScriptCon_CompareBool_Bool_1029 = this.local_first_special_System_Boolean;
        this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1029.In(this.logic_uScriptCon_CompareBool_Bool_1029);
        Boolean test_0 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1029.True;
        Boolean test_1 = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1029.False;
        if (test_0 == true)
        {
            Relay_SendSignal_1110();
        }
        if (test_1 == true)
        {
            Relay_In_1038();
        }
    }

    /// <summary>
    /// Writes the node's configured Value into local_special_chg_cnt_System_Int32 and stops; no Out
    /// check follows, so nothing runs after it.
    /// </summary>
    private void Relay_In_1030()
    {
        {
            this.logic_uScriptAct_SetInt_uScriptAct_SetInt_1030.In( this.logic_uScriptAct_SetInt_Value_1030, out this.logic_uScriptAct_SetInt_Target_1030 );
            this.local_special_chg_cnt_System_Int32 = this.logic_uScriptAct_SetInt_Target_1030;
        }
    }

    private void Relay_Finished_1032()
    {
    }

    /// <summary>
    /// Starts the nested boss_012_first_contact graph with the current boss reference; its Finished
    /// handler, Relay_Finished_1032, takes no further step.
    /// </summary>
    private void Relay__Start_1032()
    {
        this.logic_boss_012_first_contact_bossBase_1032 = this.local_BossBase_BossBase;
        {
            this.logic_boss_012_first_contact_boss_012_first_contact_1032._Start(this.logic_boss_012_first_contact_bossBase_1032);
        }
    }

    private void Relay_Finished_1033()
    {
    }

    /// <summary>
    /// Starts the nested boss_012_episode graph with the current boss; as with 1032, its Finished
    /// handler adds no further step.
    /// </summary>
    private void Relay__Start_1033()
    {
        this.logic_boss_012_episode_BossBase_1033 = this.local_BossBase_BossBase;
        {
            this.logic_boss_012_episode_boss_012_episode_1033._Start(this.logic_boss_012_episode_BossBase_1033);
        }
    }

    /// <summary>
    /// Shakes the camera with the node's offset amount and fade time. Immediate is read right after
    /// the call, so Relay_In_383 runs in the same call rather than after the shake has faded.
    /// </summary>
    private void Relay_In_1035()
    {
        this.logic_uScript_ShakeCamera_uScript_ShakeCamera_1035.In(this.logic_uScript_ShakeCamera_offsetAmount_1035, this.logic_uScript_ShakeCamera_fadeTime_1035);
        Boolean test_0 = this.logic_uScript_ShakeCamera_uScript_ShakeCamera_1035.Immediate;
        if ( test_0 == true )
        {
            this.Relay_In_383();
        }
    }

    /// <summary>
    /// A second writer of local_special_chg_cnt_System_Int32 with its own Value field; 1030, 1036
    /// and 1054 all store into this one local, so the counter holds whichever of them ran last.
    /// </summary>
    private void Relay_In_1036()
    {
        {
            this.logic_uScriptAct_SetInt_uScriptAct_SetInt_1036.In( this.logic_uScriptAct_SetInt_Value_1036, out this.logic_uScriptAct_SetInt_Target_1036 );
            this.local_special_chg_cnt_System_Int32 = this.logic_uScriptAct_SetInt_Target_1036;
        }
    }

    /// <summary>
    /// Delay on the false branch of Relay_In_1029. Only AfterDelay is checked, so
    /// Relay_SendSignal_1117 runs from this entry only if the node already reports AfterDelay when
    /// In returns; otherwise it is reached later through Relay_DrivenDelay_1038.
    /// </summary>
    private void Relay_In_1038()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1038.In(this.logic_uScript_DelayFixed_Duration_1038, this.logic_uScript_DelayFixed_SingleFrame_1038, this.logic_uScript_DelayFixed_StopSignal_1038);
        this.logic_uScript_DelayFixed_DrivenDelay_1038 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1038.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_SendSignal_1117();
        }
    }

    private void Relay_Stop_1038()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1038.Stop(this.logic_uScript_DelayFixed_Duration_1038, this.logic_uScript_DelayFixed_SingleFrame_1038, this.logic_uScript_DelayFixed_StopSignal_1038);
        this.logic_uScript_DelayFixed_DrivenDelay_1038 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1038.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_SendSignal_1117();
        }
    }

    /// <summary>
    /// Same gated poll as 1018: AfterDelay is looked at only when DrivenDelay() returns true, and a
    /// false return is stored back into the field.
    /// </summary>
    private void Relay_DrivenDelay_1038()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1038 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1038.DrivenDelay();
        if (this.logic_uScript_DelayFixed_DrivenDelay_1038 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1038.AfterDelay;
            if ( test_0 == true )
            {
                this.Relay_SendSignal_1117();
            }
        }
    }

    /// <summary>
    /// Delay whose AfterDelay leads to Relay_In_1316. The In, Stop and DrivenDelay entries all
    /// route to that one relay.
    /// </summary>
    private void Relay_In_1039()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1039.In(this.logic_uScript_DelayFixed_Duration_1039, this.logic_uScript_DelayFixed_SingleFrame_1039, this.logic_uScript_DelayFixed_StopSignal_1039);
        this.logic_uScript_DelayFixed_DrivenDelay_1039 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1039.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1316();
        }
    }

    private void Relay_Stop_1039()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1039.Stop(this.logic_uScript_DelayFixed_Duration_1039, this.logic_uScript_DelayFixed_SingleFrame_1039, this.logic_uScript_DelayFixed_StopSignal_1039);
        this.logic_uScript_DelayFixed_DrivenDelay_1039 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1039.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1316();
        }
    }

    private void Relay_DrivenDelay_1039()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1039 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1039.DrivenDelay();
        if (this.logic_uScript_DelayFixed_DrivenDelay_1039 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1039.AfterDelay;
            if ( test_0 == true )
            {
                this.Relay_In_1316();
            }
        }
    }

    /// <summary>
    /// Spawns a model effect at local_move_south_position. It shares its next step, Relay_In_1281,
    /// with the east spawn in Relay_In_1042, so either position leads on to the same node.
    /// </summary>
    private void Relay_In_1040()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1040 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1040 = this.local_move_south_position_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1040.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1040, this.logic_uScript_BossBaseCreateModelEffect_name_1040, this.logic_uScript_BossBaseCreateModelEffect_position_1040, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1040);
            // The created body is left only in this node's out field; unlike the special_chg
            // spawns below, no local keeps it.
            Boolean test_1 = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1040.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1281();
            }
        }
    }

    /// <summary>
    /// East counterpart of Relay_In_1040. Positions pair up by next relay: south and east lead to
    /// 1281, north and west to 1282, and west and south again to 1283.
    /// </summary>
    private void Relay_In_1042()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1042 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1042 = this.local_move_east_position_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1042.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1042, this.logic_uScript_BossBaseCreateModelEffect_name_1042, this.logic_uScript_BossBaseCreateModelEffect_position_1042, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1042);
            Boolean test_1 = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1042.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1281();
            }
        }
    }

    /// <summary>
    /// Spawns a model effect at local_move_north_position and, when Out is set, continues to
    /// Relay_In_1282, which the west spawn in Relay_In_1046 also reaches.
    /// </summary>
    private void Relay_In_1044()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1044 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1044 = this.local_move_north_position_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1044.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1044, this.logic_uScript_BossBaseCreateModelEffect_name_1044, this.logic_uScript_BossBaseCreateModelEffect_position_1044, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1044);
            Boolean test_1 = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1044.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1282();
            }
        }
    }

    /// <summary>
    /// West spawn feeding Relay_In_1282, the partner of the north spawn in 1044.
    /// </summary>
    private void Relay_In_1046()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1046 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1046 = this.local_move_west_position_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1046.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1046, this.logic_uScript_BossBaseCreateModelEffect_name_1046, this.logic_uScript_BossBaseCreateModelEffect_position_1046, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1046);
            Boolean test_1 = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1046.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1282();
            }
        }
    }

    /// <summary>
    /// Reuses local_move_west_position like 1046, but through its own node and name input, and
    /// continues to Relay_In_1283 instead.
    /// </summary>
    private void Relay_In_1048()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1048 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1048 = this.local_move_west_position_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1048.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1048, this.logic_uScript_BossBaseCreateModelEffect_name_1048, this.logic_uScript_BossBaseCreateModelEffect_position_1048, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1048);
            Boolean test_1 = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1048.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1283();
            }
        }
    }

    /// <summary>
    /// Reuses local_move_south_position like 1040, but its own node leads to Relay_In_1283, pairing
    /// it with the west spawn in 1048.
    /// </summary>
    private void Relay_In_1050()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1050 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1050 = this.local_move_south_position_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1050.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1050, this.logic_uScript_BossBaseCreateModelEffect_name_1050, this.logic_uScript_BossBaseCreateModelEffect_position_1050, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1050);
            Boolean test_1 = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1050.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1283();
            }
        }
    }

    /// <summary>
    /// Tests the stored Mecanim state hash against the node's name input. Yes resets the special
    /// counter through Relay_In_1054; No goes on to Relay_In_1245.
    /// </summary>
    private void Relay_In_1053()
    {
        // The hash comes from local_statehash_System_Int32 as it stands when this relay runs, so a
        // stale value there gives a stale answer.
        this.logic_uScript_MecanimStateIs_hash_1053 = this.local_statehash_System_Int32;
        {
            this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1053.In(this.logic_uScript_MecanimStateIs_hash_1053, this.logic_uScript_MecanimStateIs_name_1053, this.logic_uScript_MecanimStateIs_hostOnly_1053);
            Boolean test_0 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1053.Yes;
            Boolean test_1 = this.logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1053.No;
            if (test_0 == true)
            {
                Relay_In_1054();
            }
            if (test_1 == true)
            {
                Relay_In_1245();
            }
        }
    }

    /// <summary>
    /// Third writer of local_special_chg_cnt_System_Int32. Unlike 1030 and 1036, this one goes on
    /// to Relay_SendSignal_1353 when Out is set.
    /// </summary>
    private void Relay_In_1054()
    {
        {
            this.logic_uScriptAct_SetInt_uScriptAct_SetInt_1054.In( this.logic_uScriptAct_SetInt_Value_1054, out this.logic_uScriptAct_SetInt_Target_1054 );
            this.local_special_chg_cnt_System_Int32 = this.logic_uScriptAct_SetInt_Target_1054;
            // The counter is stored before Out is checked, so it changes even when the signal that
            // follows does not fire.
            Boolean test_0 = this.logic_uScriptAct_SetInt_uScriptAct_SetInt_1054.Out;
            if ( test_0 == true )
            {
                this.Relay_SendSignal_1353();
            }
        }
    }

    /// <summary>
    /// Head of a four-step compare chain on local_signal_System_String. Each step compares against
    /// its own B value; a match sets one special flag and spawns an effect, and a miss hands on to
    /// the next step. Example: a signal equal to B_1058 but not B_1056 takes Different here, then
    /// Same in 1058, and so sets special2_on and spawns at special_chg_p4.
    /// </summary>
    private void Relay_In_1056()
    {
        // Each step recopies the signal, so all four compares use the current value of the local,
        // even if something run between steps has changed it.
        this.logic_uScriptCon_CompareString_A_1056 = this.local_signal_System_String;
        this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1056.In(this.logic_uScriptCon_CompareString_A_1056, this.logic_uScriptCon_CompareString_B_1056);
        Boolean test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1056.Same;
        Boolean test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1056.Different;
        if (test_0 == true)
        {
            Relay_True_1077();
        }
        if (test_1 == true)
        {
            Relay_In_1058();
        }
    }

    /// <summary>
    /// Second step: a match goes to Relay_True_1079 (special2, point p4), and a miss goes on to
    /// Relay_In_1060.
    /// </summary>
    private void Relay_In_1058()
    {
        this.logic_uScriptCon_CompareString_A_1058 = this.local_signal_System_String;
        this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1058.In(this.logic_uScriptCon_CompareString_A_1058, this.logic_uScriptCon_CompareString_B_1058);
        Boolean test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1058.Same;
        Boolean test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1058.Different;
        if (test_0 == true)
        {
            Relay_True_1079();
        }
        if (test_1 == true)
        {
            Relay_In_1060();
        }
    }

    /// <summary>
    /// Third step: a match goes to Relay_True_1087 (special3, point p3), and a miss goes on to
    /// Relay_In_1063.
    /// </summary>
    private void Relay_In_1060()
    {
        this.logic_uScriptCon_CompareString_A_1060 = this.local_signal_System_String;
        this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1060.In(this.logic_uScriptCon_CompareString_A_1060, this.logic_uScriptCon_CompareString_B_1060);
        Boolean test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1060.Same;
        Boolean test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1060.Different;
        if (test_0 == true)
        {
            Relay_True_1087();
        }
        if (test_1 == true)
        {
            Relay_In_1063();
        }
    }

    /// <summary>
    /// Last step of this chain: a match goes to Relay_True_1099, and a miss leaves the chain for
    /// Relay_In_1160.
    /// </summary>
    private void Relay_In_1063()
    {
        this.logic_uScriptCon_CompareString_A_1063 = this.local_signal_System_String;
        this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1063.In(this.logic_uScriptCon_CompareString_A_1063, this.logic_uScriptCon_CompareString_B_1063);
        Boolean test_0 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1063.Same;
        Boolean test_1 = this.logic_uScriptCon_CompareString_uScriptCon_CompareString_1063.Different;
        if (test_0 == true)
        {
            Relay_True_1099();
        }
        if (test_1 == true)
        {
            // The signal reaches here only after all four earlier compares report Different.
            Relay_In_1160();
        }
    }

    /// <summary>
    /// Delay whose AfterDelay leads to Relay_SendSignal_1189; all three of its entries route to
    /// that one signal.
    /// </summary>
    private void Relay_In_1064()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1064.In(this.logic_uScript_DelayFixed_Duration_1064, this.logic_uScript_DelayFixed_SingleFrame_1064, this.logic_uScript_DelayFixed_StopSignal_1064);
        this.logic_uScript_DelayFixed_DrivenDelay_1064 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1064.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_SendSignal_1189();
        }
    }

    private void Relay_Stop_1064()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1064.Stop(this.logic_uScript_DelayFixed_Duration_1064, this.logic_uScript_DelayFixed_SingleFrame_1064, this.logic_uScript_DelayFixed_StopSignal_1064);
        this.logic_uScript_DelayFixed_DrivenDelay_1064 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1064.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_SendSignal_1189();
        }
    }

    private void Relay_DrivenDelay_1064()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1064 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1064.DrivenDelay();
        if (this.logic_uScript_DelayFixed_DrivenDelay_1064 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1064.AfterDelay;
            if ( test_0 == true )
            {
                this.Relay_SendSignal_1189();
            }
        }
    }

    /// <summary>
    /// Spawns a model effect at special_chg_p4 and keeps the body in local_special2_BossEffectBody.
    /// It is reached from delay 1081, so the model appears after the plain effect from
    /// Relay_In_1084 at the same point.
    /// </summary>
    private void Relay_In_1065()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1065 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1065 = this.local_special_chg_p4_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1065.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1065, this.logic_uScript_BossBaseCreateModelEffect_name_1065, this.logic_uScript_BossBaseCreateModelEffect_position_1065, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1065);
            // No Out check follows, and the only result is the stored body; any later step that
            // acts on special2 has to go through this local.
            this.local_special2_BossEffectBody = this.logic_uScript_BossBaseCreateModelEffect_effectBody_1065;
        }
    }

    /// <summary>
    /// Spawns the model effect for special1 at special_chg_p1 after delay 1076 and keeps it in
    /// local_special1_BossEffectBody. As with 1065, nothing is chained after it.
    /// </summary>
    private void Relay_In_1070()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1070 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1070 = this.local_special_chg_p1_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1070.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1070, this.logic_uScript_BossBaseCreateModelEffect_name_1070, this.logic_uScript_BossBaseCreateModelEffect_position_1070, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1070);
            this.local_special1_BossEffectBody = this.logic_uScript_BossBaseCreateModelEffect_effectBody_1070;
        }
    }

    /// <summary>
    /// Spawns the plain effect at special_chg_p1 for the special1 branch and, when Out is set, goes
    /// on to Relay_In_1271.
    /// </summary>
    private void Relay_In_1073()
    {
        this.logic_uScript_BossBaseCreateEffect_bossBase_1073 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateEffect_position_1073 = this.local_special_chg_p1_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1073.In(this.logic_uScript_BossBaseCreateEffect_bossBase_1073, this.logic_uScript_BossBaseCreateEffect_name_1073, this.logic_uScript_BossBaseCreateEffect_position_1073, out this.logic_uScript_BossBaseCreateEffect_effectBody_1073);
            Boolean test_1 = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1073.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1271();
            }
        }
    }

    /// <summary>
    /// Delay that leads to Relay_In_1070, the p1 model spawn.
    /// </summary>
    private void Relay_In_1076()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1076.In(this.logic_uScript_DelayFixed_Duration_1076, this.logic_uScript_DelayFixed_SingleFrame_1076, this.logic_uScript_DelayFixed_StopSignal_1076);
        this.logic_uScript_DelayFixed_DrivenDelay_1076 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1076.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1070();
        }
    }

    private void Relay_Stop_1076()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1076.Stop(this.logic_uScript_DelayFixed_Duration_1076, this.logic_uScript_DelayFixed_SingleFrame_1076, this.logic_uScript_DelayFixed_StopSignal_1076);
        this.logic_uScript_DelayFixed_DrivenDelay_1076 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1076.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1070();
        }
    }

    private void Relay_DrivenDelay_1076()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1076 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1076.DrivenDelay();
        if (this.logic_uScript_DelayFixed_DrivenDelay_1076 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1076.AfterDelay;
            if ( test_0 == true )
            {
                this.Relay_In_1070();
            }
        }
    }

    /// <summary>
    /// Match branch for the first compare: sets local_special1_on_System_Boolean to true, then
    /// spawns the p1 effect through Relay_In_1073.
    /// </summary>
    private void Relay_True_1077()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1077.True( out this.logic_uScriptAct_SetBool_Target_1077 );
            this.local_special1_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1077;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1077.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1073();
            }
        }
    }

    /// <summary>
    /// Clears special1_on but still runs the same p1 spawn, so the effect is created whichever of
    /// the two entries is used.
    /// </summary>
    private void Relay_False_1077()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1077.False( out this.logic_uScriptAct_SetBool_Target_1077 );
            this.local_special1_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1077;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1077.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1073();
            }
        }
    }

    /// <summary>
    /// Match branch for the second compare: sets local_special2_on_System_Boolean to true, then
    /// spawns at special_chg_p4 through Relay_In_1084.
    /// </summary>
    private void Relay_True_1079()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1079.True( out this.logic_uScriptAct_SetBool_Target_1079 );
            this.local_special2_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1079;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1079.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1084();
            }
        }
    }

    private void Relay_False_1079()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1079.False( out this.logic_uScriptAct_SetBool_Target_1079 );
            this.local_special2_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1079;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1079.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1084();
            }
        }
    }

    /// <summary>
    /// Delay that leads to Relay_In_1065, the p4 model spawn kept as special2.
    /// </summary>
    private void Relay_In_1081()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1081.In(this.logic_uScript_DelayFixed_Duration_1081, this.logic_uScript_DelayFixed_SingleFrame_1081, this.logic_uScript_DelayFixed_StopSignal_1081);
        this.logic_uScript_DelayFixed_DrivenDelay_1081 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1081.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1065();
        }
    }

    private void Relay_Stop_1081()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1081.Stop(this.logic_uScript_DelayFixed_Duration_1081, this.logic_uScript_DelayFixed_SingleFrame_1081, this.logic_uScript_DelayFixed_StopSignal_1081);
        this.logic_uScript_DelayFixed_DrivenDelay_1081 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1081.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1065();
        }
    }

    private void Relay_DrivenDelay_1081()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1081 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1081.DrivenDelay();
        if (this.logic_uScript_DelayFixed_DrivenDelay_1081 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1081.AfterDelay;
            if ( test_0 == true )
            {
                this.Relay_In_1065();
            }
        }
    }

    /// <summary>
    /// Plain effect at special_chg_p4 for the special2 branch; Out leads to Relay_In_1272.
    /// </summary>
    private void Relay_In_1084()
    {
        this.logic_uScript_BossBaseCreateEffect_bossBase_1084 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateEffect_position_1084 = this.local_special_chg_p4_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1084.In(this.logic_uScript_BossBaseCreateEffect_bossBase_1084, this.logic_uScript_BossBaseCreateEffect_name_1084, this.logic_uScript_BossBaseCreateEffect_position_1084, out this.logic_uScript_BossBaseCreateEffect_effectBody_1084);
            Boolean test_1 = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1084.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1272();
            }
        }
    }

    /// <summary>
    /// Plain effect at special_chg_p3 for the special3 branch; Out leads to Relay_In_1273.
    /// </summary>
    private void Relay_In_1085()
    {
        this.logic_uScript_BossBaseCreateEffect_bossBase_1085 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateEffect_position_1085 = this.local_special_chg_p3_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1085.In(this.logic_uScript_BossBaseCreateEffect_bossBase_1085, this.logic_uScript_BossBaseCreateEffect_name_1085, this.logic_uScript_BossBaseCreateEffect_position_1085, out this.logic_uScript_BossBaseCreateEffect_effectBody_1085);
            Boolean test_1 = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1085.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1273();
            }
        }
    }

    /// <summary>
    /// Match branch for the third compare: sets local_special3_on_System_Boolean to true, then
    /// spawns at special_chg_p3 through Relay_In_1085. The pairing is special1 to p1, special2 to
    /// p4 and special3 to p3.
    /// </summary>
    private void Relay_True_1087()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1087.True( out this.logic_uScriptAct_SetBool_Target_1087 );
            this.local_special3_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1087;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1087.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1085();
            }
        }
    }

    private void Relay_False_1087()
    {
        {
            this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1087.False( out this.logic_uScriptAct_SetBool_Target_1087 );
            this.local_special3_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1087;
            Boolean test_0 = this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1087.Out;
            if ( test_0 == true )
            {
                this.Relay_In_1085();
            }
        }
    }

    /// <summary>
    /// Spawns the model effect for special3 at special_chg_p3 and keeps it in
    /// local_special3_BossEffectBody, with nothing chained after it.
    /// </summary>
    private void Relay_In_1092()
    {
        this.logic_uScript_BossBaseCreateModelEffect_bossBase_1092 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateModelEffect_position_1092 = this.local_special_chg_p3_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1092.In(this.logic_uScript_BossBaseCreateModelEffect_bossBase_1092, this.logic_uScript_BossBaseCreateModelEffect_name_1092, this.logic_uScript_BossBaseCreateModelEffect_position_1092, out this.logic_uScript_BossBaseCreateModelEffect_effectBody_1092);
            this.local_special3_BossEffectBody = this.logic_uScript_BossBaseCreateModelEffect_effectBody_1092;
        }
    }

    /// <summary>
    /// Delay that leads to Relay_In_1092, the p3 model spawn.
    /// </summary>
    private void Relay_In_1094()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1094.In(this.logic_uScript_DelayFixed_Duration_1094, this.logic_uScript_DelayFixed_SingleFrame_1094, this.logic_uScript_DelayFixed_StopSignal_1094);
        this.logic_uScript_DelayFixed_DrivenDelay_1094 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1094.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1092();
        }
    }

    private void Relay_Stop_1094()
    {
        this.logic_uScript_DelayFixed_uScript_DelayFixed_1094.Stop(this.logic_uScript_DelayFixed_Duration_1094, this.logic_uScript_DelayFixed_SingleFrame_1094, this.logic_uScript_DelayFixed_StopSignal_1094);
        this.logic_uScript_DelayFixed_DrivenDelay_1094 = true;
        Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1094.AfterDelay;
        if ( test_0 == true )
        {
            this.Relay_In_1092();
        }
    }

    private void Relay_DrivenDelay_1094()
    {
        this.logic_uScript_DelayFixed_DrivenDelay_1094 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1094.DrivenDelay();
        if (this.logic_uScript_DelayFixed_DrivenDelay_1094 == true)
        {
            Boolean test_0 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1094.AfterDelay;
            if ( test_0 == true )
            {
                this.Relay_In_1092();
            }
        }
    }

    /// <summary>
    /// Plain effect at special_chg_p2, the one special_chg point not used by the three compare
    /// branches above; Out leads to Relay_In_1274.
    /// </summary>
    private void Relay_In_1096()
    {
        this.logic_uScript_BossBaseCreateEffect_bossBase_1096 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseCreateEffect_position_1096 = this.local_special_chg_p2_UnityEngine_Vector3;
        {
            this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1096.In(this.logic_uScript_BossBaseCreateEffect_bossBase_1096, this.logic_uScript_BossBaseCreateEffect_name_1096, this.logic_uScript_BossBaseCreateEffect_position_1096, out this.logic_uScript_BossBaseCreateEffect_effectBody_1096);
            Boolean test_1 = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1096.Out;
            if ( test_1 == true )
            {
                this.Relay_In_1274();
            }
        }
    }
}
