/*
 * Runs part of the boss 013 encounter as relay methods: each one copies shared local_ fields into
 * a node's input fields, calls that node, and then reads the node's output flags to pick the next
 * relay. The relays here destroy effect bodies in fixed pairs or chains, branch on bool, int and
 * string comparisons, create or destroy inhalation territories, and drive fixed delays. Data moves
 * only through the class's fields, such as local_BossBase_BossBase, local_rodposi_System_Int32 and
 * the territory references, which other relays of the class also read or write. Every follow-on
 * call is a plain nested call, so a whole chain finishes before the relay that started it returns.
 */
using UnityEngine;
using MarchingBytes;



public partial class boss_013_logic : uScriptLogic

{
    /// <summary>
    /// Sets a boolean to false through the SetBool node, then hands control to Relay_In_1391 only
    /// if the node raises Out.
    /// </summary>
    private void Relay_False_1390()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_1390.False( out logic_uScriptAct_SetBool_Target_1390);
        // Mirrors the node's output into local_debug_mega_System_Boolean, so other relays that
        // read that local see false from this point on.
        local_debug_mega_System_Boolean = logic_uScriptAct_SetBool_Target_1390;
        {
            bool test = logic_uScriptAct_SetBool_uScriptAct_SetBool_1390.Out;
            if ( test == true )
            {
                Relay_In_1391();
            }
        }
    }
    
    /// <summary>
    /// Writes the node's fixed Value_1391 into local_mega_int_System_Int32 and then continues at
    /// Relay_In_85. The value is set by the node's field, not by any argument, so every call writes
    /// the same number unless that field is changed elsewhere.
    /// </summary>
    private void Relay_In_1391()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_1391.In(logic_uScriptAct_SetInt_Value_1391, out logic_uScriptAct_SetInt_Target_1391 );
        // The out value is copied into the shared local before the Out test, so the local is
        // updated even if Out is false and Relay_In_85 is skipped.
        local_mega_int_System_Int32 = logic_uScriptAct_SetInt_Target_1391;
        {
            bool test = logic_uScriptAct_SetInt_uScriptAct_SetInt_1391.Out;
            if ( test == true )
            {
                Relay_In_85();
            }
        }
    }
    
    /// <summary>
    /// Destroys the effect body held in local_p_flare_maz_BossEffectBody. No output flag is read,
    /// so this relay ends the chain.
    /// </summary>
    private void Relay_In_1393()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1393 = local_p_flare_maz_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1393.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1393);
    }
    
    /// <summary>
    /// Targets the same local_p_flare_maz_BossEffectBody as Relay_In_1393 but through its own node
    /// instance, so the two relays keep separate node state and can be reached from different
    /// paths.
    /// </summary>
    private void Relay_In_1394()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1394 = local_p_flare_maz_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1394.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1394);
    }
    
    private void Relay_In_1396()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1396 = local_p_discharge_atk_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1396.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1396);
    }
    
    /// <summary>
    /// Last step of the rod_1_1 then rod_2_1 teardown started by Relay_In_1398; nothing follows it.
    /// </summary>
    private void Relay_In_1397()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1397 = local_rod_2_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1397.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1397);
    }
    
    /// <summary>
    /// Destroys rod_1_1 and, when the node reports Out, goes on to destroy rod_2_1 through
    /// Relay_In_1397, so the two rods are removed in that order within one call.
    /// </summary>
    private void Relay_In_1398()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1398 = local_rod_1_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1398.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1398);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1398.Out;
            if ( test == true )
            {
                Relay_In_1397();
            }
        }
    }
    
    /// <summary>
    /// Second half of the rod_3_1 then rod_4_1 pair started by Relay_In_1400; it reads no output
    /// and ends the chain.
    /// </summary>
    private void Relay_In_1399()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1399 = local_rod_4_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1399.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1399);
    }
    
    /// <summary>
    /// Destroys rod_3_1 and then rod_4_1 through Relay_In_1399 when Out is set; if Out stays false,
    /// rod_4_1 is left alone.
    /// </summary>
    private void Relay_In_1400()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1400 = local_rod_3_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1400.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1400);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1400.Out;
            if ( test == true )
            {
                Relay_In_1399();
            }
        }
    }
    
    /// <summary>
    /// Destroys the sidebreath_maz1 effect and then chains to Relay_In_1404 for sideL_breath1,
    /// pairing one muzzle effect with one breath effect.
    /// </summary>
    private void Relay_In_1403()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1403 = local_p_sidebreath_maz1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1403.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1403);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1403.Out;
            if ( test == true )
            {
                Relay_In_1404();
            }
        }
    }
    
    /// <summary>
    /// End of the sidebreath_maz1 chain; it destroys sideL_breath1 only.
    /// </summary>
    private void Relay_In_1404()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1404 = local_p_sideL_breath1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1404.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1404);
    }
    
    /// <summary>
    /// Destroys sidebreath_maz4 and, on Out, sideR_breath2 through Relay_In_1407, in the same
    /// pattern as Relay_In_1403.
    /// </summary>
    private void Relay_In_1406()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1406 = local_p_sidebreath_maz4_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1406.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1406);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1406.Out;
            if ( test == true )
            {
                Relay_In_1407();
            }
        }
    }
    
    private void Relay_In_1407()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1407 = local_p_sideR_breath2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1407.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1407);
    }
    
    /// <summary>
    /// Starts or feeds the fixed delay node 1409 with its stored Duration, SingleFrame and
    /// StopSignal fields. If AfterDelay is already true right after the call, Relay_In_641 runs at
    /// once.
    /// </summary>
    private void Relay_In_1409()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1409.In(logic_uScript_DelayFixed_Duration_1409, logic_uScript_DelayFixed_SingleFrame_1409, logic_uScript_DelayFixed_StopSignal_1409);
        // Marks this delay as being driven, so a later Relay_DrivenDelay_1409 call asks the node
        // for its state instead of treating it as idle.
        logic_uScript_DelayFixed_DrivenDelay_1409 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1409.AfterDelay;
            if ( test == true )
            {
                Relay_In_641();
            }
        }
    }
    
    /// <summary>
    /// Sends the node's Stop input with the same three arguments. Only AfterDelay is tested
    /// afterwards, so if the node raises AfterDelay during Stop, Relay_In_641 still runs.
    /// </summary>
    private void Relay_Stop_1409()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1409.Stop(logic_uScript_DelayFixed_Duration_1409, logic_uScript_DelayFixed_SingleFrame_1409, logic_uScript_DelayFixed_StopSignal_1409 );
        logic_uScript_DelayFixed_DrivenDelay_1409 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1409.AfterDelay;
            if ( test == true )
            {
                Relay_In_641();
            }
        }
    }
    
    /// <summary>
    /// Asks the delay node whether it is still being driven and stores the answer in the flag.
    /// AfterDelay is read only when that answer is true, so once DrivenDelay() returns false this
    /// relay does nothing until In or Stop sets the flag again.
    /// </summary>
    private void Relay_DrivenDelay_1409()
    {
        logic_uScript_DelayFixed_DrivenDelay_1409 = logic_uScript_DelayFixed_uScript_DelayFixed_1409.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1409)
        {
            {
                bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1409.AfterDelay;
                if ( test == true )
                {
                    Relay_In_641();
                }
            }
        }
    }
    
    /// <summary>
    /// Branches on local_rot_on_System_Boolean: when true the rod position is compared in
    /// Relay_In_1411, when false the discharge loop delay starts in Relay_In_1442.
    /// </summary>
    private void Relay_In_1410()
    {
        logic_uScriptCon_CompareBool_Bool_1410 = local_rot_on_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1410.In(logic_uScriptCon_CompareBool_Bool_1410);
        {
            // True is checked before False in separate blocks, so if the node raised both flags,
            // Relay_In_1411 and its whole chain would finish before Relay_In_1442 runs.
            bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1410.True;
            if ( test == true )
            {
                Relay_In_1411();
            }
        }
        {
            bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1410.False;
            if ( test == true )
            {
                Relay_In_1442();
            }
        }
    }
    
    /// <summary>
    /// Compares the node's fixed A_1411 with local_rodposi_System_Int32 as B. For example, with
    /// A_1411 at 2, a rod position of 2 raises EqualTo and runs Relay_In_1031, while 3 raises
    /// NotEqualTo and runs Relay_In_1051.
    /// </summary>
    private void Relay_In_1411()
    {
        // Only B is refreshed from the shared local on each call; A keeps whatever value its field
        // already holds.
        logic_uScriptCon_CompareInt_B_1411 = local_rodposi_System_Int32;
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1411.In(logic_uScriptCon_CompareInt_A_1411, logic_uScriptCon_CompareInt_B_1411);
        {
            bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1411.EqualTo;
            if ( test == true )
            {
                Relay_In_1031();
            }
        }
        {
            bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1411.NotEqualTo;
            if ( test == true )
            {
                Relay_In_1051();
            }
        }
    }
    
    /// <summary>
    /// Same rot_on test as Relay_In_1410, but only the True output is wired: when
    /// local_rot_on_System_Boolean is false this relay does nothing.
    /// </summary>
    private void Relay_In_1419()
    {
        logic_uScriptCon_CompareBool_Bool_1419 = local_rot_on_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1419.In(logic_uScriptCon_CompareBool_Bool_1419);
        {
            bool test = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1419.True;
            if ( test == true )
            {
                Relay_In_1420();
            }
        }
    }
    
    /// <summary>
    /// Compares the fixed A_1420 with the current rod position; a match goes to Relay_In_956, any
    /// other value to Relay_In_964.
    /// </summary>
    private void Relay_In_1420()
    {
        logic_uScriptCon_CompareInt_B_1420 = local_rodposi_System_Int32;
        logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1420.In(logic_uScriptCon_CompareInt_A_1420, logic_uScriptCon_CompareInt_B_1420);
        {
            bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1420.EqualTo;
            if ( test == true )
            {
                Relay_In_956();
            }
        }
        {
            bool test = logic_uScriptCon_CompareInt_uScriptCon_CompareInt_1420.NotEqualTo;
            if ( test == true )
            {
                Relay_In_964();
            }
        }
    }
    
    /// <summary>
    /// Destroys rod_herald_11, then through Relay_In_1428 rod_herald_22, and then continues at
    /// Relay_In_972, so both heralds are gone before that step runs.
    /// </summary>
    private void Relay_In_1427()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1427 = local_rod_herald_11_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1427.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1427);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1427.Out;
            if ( test == true )
            {
                Relay_In_1428();
            }
        }
    }
    
    /// <summary>
    /// Middle link of the herald chain; Relay_In_972 is reached only if this node reports Out after
    /// its destroy.
    /// </summary>
    private void Relay_In_1428()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1428 = local_rod_herald_22_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1428.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1428);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1428.Out;
            if ( test == true )
            {
                Relay_In_972();
            }
        }
    }
    
    /// <summary>
    /// End of a second rod_1_1 then rod_2_1 teardown. It uses node instances separate from
    /// Relay_In_1397 and Relay_In_1398, so the pair can be torn down from another path.
    /// </summary>
    private void Relay_In_1431()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1431 = local_rod_2_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1431.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1431);
    }
    
    /// <summary>
    /// Destroys rod_1_1 and on Out continues to Relay_In_1431 for rod_2_1.
    /// </summary>
    private void Relay_In_1432()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1432 = local_rod_1_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1432.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1432);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1432.Out;
            if ( test == true )
            {
                Relay_In_1431();
            }
        }
    }
    
    /// <summary>
    /// Destroys rod_herald_33 and then rod_herald_44 through Relay_In_1437; unlike the 11 and 22
    /// chain, nothing runs after the second destroy.
    /// </summary>
    private void Relay_In_1436()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1436 = local_rod_herald_33_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1436.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1436);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1436.Out;
            if ( test == true )
            {
                Relay_In_1437();
            }
        }
    }
    
    private void Relay_In_1437()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1437 = local_rod_herald_44_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1437.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1437);
    }
    
    /// <summary>
    /// Destroys rod_3_1 and then rod_4_1 through Relay_In_1440, matching Relay_In_1400 with its own
    /// node instances.
    /// </summary>
    private void Relay_In_1439()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1439 = local_rod_3_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1439.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1439);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1439.Out;
            if ( test == true )
            {
                Relay_In_1440();
            }
        }
    }
    
    private void Relay_In_1440()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1440 = local_rod_4_1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1440.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1440);
    }
    
    /// <summary>
    /// Starts the discharge loop delay. Duration is read from local_discharge_loop_System_Single on
    /// every call, so a change to that local is used on the next In, Stop or DrivenDelay call; for
    /// example, a value of 1.5 is passed to the node as 1.5.
    /// </summary>
    private void Relay_In_1442()
    {
        logic_uScript_DelayFixed_Duration_1442 = local_discharge_loop_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_1442.In(logic_uScript_DelayFixed_Duration_1442, logic_uScript_DelayFixed_SingleFrame_1442, logic_uScript_DelayFixed_StopSignal_1442);
        logic_uScript_DelayFixed_DrivenDelay_1442 = true;
        {
            // AfterDelay is checked before Stopped: when the delay ends, Relay_In_1838 runs, and
            // when the node reports it was stopped, Relay_In_1448 destroys the discharge effect.
            // If both flags were set, Relay_In_1838 would finish first.
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1442.AfterDelay;
            if ( test == true )
            {
                Relay_In_1838();
            }
        }
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1442.Stopped;
            if ( test == true )
            {
                Relay_In_1448();
            }
        }
    }
    
    /// <summary>
    /// Stop path for the discharge delay; it refreshes Duration too, then routes through the same
    /// two outputs, so stopping can lead to Relay_In_1448 in the same call.
    /// </summary>
    private void Relay_Stop_1442()
    {
        logic_uScript_DelayFixed_Duration_1442 = local_discharge_loop_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_1442.Stop(logic_uScript_DelayFixed_Duration_1442, logic_uScript_DelayFixed_SingleFrame_1442, logic_uScript_DelayFixed_StopSignal_1442 );
        logic_uScript_DelayFixed_DrivenDelay_1442 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1442.AfterDelay;
            if ( test == true )
            {
                Relay_In_1838();
            }
        }
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1442.Stopped;
            if ( test == true )
            {
                Relay_In_1448();
            }
        }
    }
    
    /// <summary>
    /// Refreshes Duration before asking the node whether it is still driven; both outputs are
    /// checked only while DrivenDelay() returns true.
    /// </summary>
    private void Relay_DrivenDelay_1442()
    {
        logic_uScript_DelayFixed_Duration_1442 = local_discharge_loop_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_1442 = logic_uScript_DelayFixed_uScript_DelayFixed_1442.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1442)
        {
            {
                bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1442.AfterDelay;
                if ( test == true )
                {
                    Relay_In_1838();
                }
            }
            {
                bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1442.Stopped;
                if ( test == true )
                {
                    Relay_In_1448();
                }
            }
        }
    }
    
    /// <summary>
    /// Destroys the discharge effect and then sets a trigger on the boss base through
    /// Relay_In_1449. It targets the same local as Relay_In_1448 but continues on a different path.
    /// </summary>
    private void Relay_In_1445()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1445 = local_discharge_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1445.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1445);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1445.Out;
            if ( test == true )
            {
                Relay_In_1449();
            }
        }
    }
    
    /// <summary>
    /// Reached from the Stopped output of the discharge delay; destroys
    /// local_discharge_BossEffectBody and then continues at Relay_In_1836.
    /// </summary>
    private void Relay_In_1448()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1448 = local_discharge_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1448.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1448);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1448.Out;
            if ( test == true )
            {
                Relay_In_1836();
            }
        }
    }
    
    /// <summary>
    /// Passes local_BossBase_BossBase with the node's fixed trigger name and hostOnly flag; no
    /// output is read, so this step ends the chain from Relay_In_1445.
    /// </summary>
    private void Relay_In_1449()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_1449 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_1449.In(logic_uScript_BossBaseStateSetTrigger_bossBase_1449, logic_uScript_BossBaseStateSetTrigger_name_1449, logic_uScript_BossBaseStateSetTrigger_hostOnly_1449);
    }
    
    /// <summary>
    /// Destroys sidebreath_maz2 and then sideL_breath2 through Relay_In_1454.
    /// </summary>
    private void Relay_In_1451()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1451 = local_p_sidebreath_maz2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1451.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1451);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1451.Out;
            if ( test == true )
            {
                Relay_In_1454();
            }
        }
    }
    
    private void Relay_In_1454()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1454 = local_p_sideL_breath2_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1454.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1454);
    }
    
    /// <summary>
    /// End of the sidebreath_maz3 chain started by Relay_In_1457; it destroys sideR_breath1 only.
    /// </summary>
    private void Relay_In_1456()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1456 = local_p_sideR_breath1_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1456.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1456);
    }
    
    /// <summary>
    /// Destroys sidebreath_maz3 and, on Out, sideR_breath1 through Relay_In_1456.
    /// </summary>
    private void Relay_In_1457()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_1457 = local_p_sidebreath_maz3_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1457.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1457);
        {
            bool test = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1457.Out;
            if ( test == true )
            {
                Relay_In_1456();
            }
        }
    }
    
    /// <summary>
    /// Hands the current boss base to the boss_013_episode node's _Start. The boss base is read at
    /// call time, so local_BossBase_BossBase must already be set when this runs.
    /// </summary>
    private void Relay__Start_1459()
    {
        logic_boss_013_episode_BossBase_1459 = local_BossBase_BossBase;
        logic_boss_013_episode_boss_013_episode_1459._Start(logic_boss_013_episode_BossBase_1459);
    }
    
    /// <summary>
    /// Compares local_signal_System_String as A with the node's fixed B. A match starts the
    /// five-effect creation chain at Relay_In_1462; any other signal goes to Relay_In_1532.
    /// </summary>
    private void Relay_In_1460()
    {
        logic_uScriptCon_CompareString_A_1460 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_1460.In(logic_uScriptCon_CompareString_A_1460, logic_uScriptCon_CompareString_B_1460);
        {
            bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_1460.Same;
            if ( test == true )
            {
                Relay_In_1462();
            }
        }
        {
            bool test = logic_uScriptCon_CompareString_uScriptCon_CompareString_1460.Different;
            if ( test == true )
            {
                Relay_In_1532();
            }
        }
    }
    
    /// <summary>
    /// First of five effect creations (1462, 1465, 1467, 1468, 1471), each run only if the previous
    /// node raised Out, so a failed step stops the rest. Each effect body is kept only in that
    /// node's own out field and is not copied to a shared local here.
    /// </summary>
    private void Relay_In_1462()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1462 = local_BossBase_BossBase;
        // Name and position come from the node's own fields; only the boss base is refreshed from
        // the shared local before the call.
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1462.In(logic_uScript_BossBaseCreateEffect_bossBase_1462, logic_uScript_BossBaseCreateEffect_name_1462, logic_uScript_BossBaseCreateEffect_position_1462, out logic_uScript_BossBaseCreateEffect_effectBody_1462);
        {
            bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1462.Out;
            if ( test == true )
            {
                Relay_In_1465();
            }
        }
    }
    
    private void Relay_In_1465()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1465 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1465.In(logic_uScript_BossBaseCreateEffect_bossBase_1465, logic_uScript_BossBaseCreateEffect_name_1465, logic_uScript_BossBaseCreateEffect_position_1465, out logic_uScript_BossBaseCreateEffect_effectBody_1465);
        {
            bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1465.Out;
            if ( test == true )
            {
                Relay_In_1467();
            }
        }
    }
    
    private void Relay_In_1467()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1467 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1467.In(logic_uScript_BossBaseCreateEffect_bossBase_1467, logic_uScript_BossBaseCreateEffect_name_1467, logic_uScript_BossBaseCreateEffect_position_1467, out logic_uScript_BossBaseCreateEffect_effectBody_1467);
        {
            bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1467.Out;
            if ( test == true )
            {
                Relay_In_1468();
            }
        }
    }
    
    private void Relay_In_1468()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1468 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1468.In(logic_uScript_BossBaseCreateEffect_bossBase_1468, logic_uScript_BossBaseCreateEffect_name_1468, logic_uScript_BossBaseCreateEffect_position_1468, out logic_uScript_BossBaseCreateEffect_effectBody_1468);
        {
            bool test = logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1468.Out;
            if ( test == true )
            {
                Relay_In_1471();
            }
        }
    }
    
    /// <summary>
    /// Last effect of the creation chain; it reads no output flag.
    /// </summary>
    private void Relay_In_1471()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1471 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1471.In(logic_uScript_BossBaseCreateEffect_bossBase_1471, logic_uScript_BossBaseCreateEffect_name_1471, logic_uScript_BossBaseCreateEffect_position_1471, out logic_uScript_BossBaseCreateEffect_effectBody_1471);
    }
    
    /// <summary>
    /// Sends the node's fixed signal name to its fixed target object and, on Out, continues at
    /// Relay_In_1700.
    /// </summary>
    private void Relay_SendSignal_1472()
    {
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1472.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_1472, logic_uScriptAct_SendSignal_signalName_1472 );
        {
            bool test = logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1472.Out;
            if ( test == true )
            {
                Relay_In_1700();
            }
        }
    }
    
    /// <summary>
    /// Builds an inhalation territory from the shared center, current position, radius and angle
    /// locals and keeps it in local_territory1_TerritoryBase. Each call replaces the stored
    /// reference, so only the newest territory can be reached through that local for Relay_In_1491.
    /// </summary>
    private void Relay_In_1473()
    {
        logic_uScript_CreateInhalationTerritory_position_1473 = local_center_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_direction_1473 = local_now_posi_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_radius_1473 = local_redius_System_Single;
        logic_uScript_CreateInhalationTerritory_angle_1473 = local_angle_System_Single;
        logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_1473.In(logic_uScript_CreateInhalationTerritory_position_1473, logic_uScript_CreateInhalationTerritory_direction_1473, logic_uScript_CreateInhalationTerritory_radius_1473, logic_uScript_CreateInhalationTerritory_angle_1473, out logic_uScript_CreateInhalationTerritory_territory_1473 );
        local_territory1_TerritoryBase = logic_uScript_CreateInhalationTerritory_territory_1473;
    }
    
    /// <summary>
    /// Same inputs as Relay_In_1473, but the result goes to local_territory2_TerritoryBase, which
    /// Relay_In_1493 later destroys.
    /// </summary>
    private void Relay_In_1474()
    {
        logic_uScript_CreateInhalationTerritory_position_1474 = local_center_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_direction_1474 = local_now_posi_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_radius_1474 = local_redius_System_Single;
        logic_uScript_CreateInhalationTerritory_angle_1474 = local_angle_System_Single;
        logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_1474.In(logic_uScript_CreateInhalationTerritory_position_1474, logic_uScript_CreateInhalationTerritory_direction_1474, logic_uScript_CreateInhalationTerritory_radius_1474, logic_uScript_CreateInhalationTerritory_angle_1474, out logic_uScript_CreateInhalationTerritory_territory_1474 );
        local_territory2_TerritoryBase = logic_uScript_CreateInhalationTerritory_territory_1474;
    }
    
    /// <summary>
    /// Same inputs again; the result is kept in local_territory3_TerritoryBase for Relay_In_1492.
    /// </summary>
    private void Relay_In_1484()
    {
        logic_uScript_CreateInhalationTerritory_position_1484 = local_center_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_direction_1484 = local_now_posi_UnityEngine_Vector3;
        logic_uScript_CreateInhalationTerritory_radius_1484 = local_redius_System_Single;
        logic_uScript_CreateInhalationTerritory_angle_1484 = local_angle_System_Single;
        logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_1484.In(logic_uScript_CreateInhalationTerritory_position_1484, logic_uScript_CreateInhalationTerritory_direction_1484, logic_uScript_CreateInhalationTerritory_radius_1484, logic_uScript_CreateInhalationTerritory_angle_1484, out logic_uScript_CreateInhalationTerritory_territory_1484 );
        local_territory3_TerritoryBase = logic_uScript_CreateInhalationTerritory_territory_1484;
    }
    
    /// <summary>
    /// Destroys whichever territory local_territory1_TerritoryBase holds when called; the local
    /// itself is not cleared here.
    /// </summary>
    private void Relay_In_1491()
    {
        logic_uScript_DestroyTerritory_territory_1491 = local_territory1_TerritoryBase;
        logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1491.In(logic_uScript_DestroyTerritory_territory_1491);
    }
    
    /// <summary>
    /// Destroys the territory stored by Relay_In_1484; the pairing is by local, not by relay
    /// number.
    /// </summary>
    private void Relay_In_1492()
    {
        logic_uScript_DestroyTerritory_territory_1492 = local_territory3_TerritoryBase;
        logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1492.In(logic_uScript_DestroyTerritory_territory_1492);
    }
    
    /// <summary>
    /// Destroys the territory stored by Relay_In_1474.
    /// </summary>
    private void Relay_In_1493()
    {
        logic_uScript_DestroyTerritory_territory_1493 = local_territory2_TerritoryBase;
        logic_uScript_DestroyTerritory_uScript_DestroyTerritory_1493.In(logic_uScript_DestroyTerritory_territory_1493);
    }
    
    /// <summary>
    /// Fixed delay using only the node's stored fields; when AfterDelay is reported, control goes
    /// to Relay_In_1205.
    /// </summary>
    private void Relay_In_1497()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1497.In(logic_uScript_DelayFixed_Duration_1497, logic_uScript_DelayFixed_SingleFrame_1497, logic_uScript_DelayFixed_StopSignal_1497);
        logic_uScript_DelayFixed_DrivenDelay_1497 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1497.AfterDelay;
            if ( test == true )
            {
                Relay_In_1205();
            }
        }
    }
    
    /// <summary>
    /// Stop path for delay 1497; if AfterDelay is raised, it still continues to Relay_In_1205.
    /// </summary>
    private void Relay_Stop_1497()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1497.Stop(logic_uScript_DelayFixed_Duration_1497, logic_uScript_DelayFixed_SingleFrame_1497, logic_uScript_DelayFixed_StopSignal_1497 );
        logic_uScript_DelayFixed_DrivenDelay_1497 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1497.AfterDelay;
            if ( test == true )
            {
                Relay_In_1205();
            }
        }
    }
    
    /// <summary>
    /// Checks AfterDelay only while the node reports it is still driven, leading to Relay_In_1205.
    /// </summary>
    private void Relay_DrivenDelay_1497()
    {
        logic_uScript_DelayFixed_DrivenDelay_1497 = logic_uScript_DelayFixed_uScript_DelayFixed_1497.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1497)
        {
            {
                bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1497.AfterDelay;
                if ( test == true )
                {
                    Relay_In_1205();
                }
            }
        }
    }
    
    /// <summary>
    /// Fixed delay whose AfterDelay output leads to Relay_In_1191; it works like delay 1497.
    /// </summary>
    private void Relay_In_1498()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1498.In(logic_uScript_DelayFixed_Duration_1498, logic_uScript_DelayFixed_SingleFrame_1498, logic_uScript_DelayFixed_StopSignal_1498);
        logic_uScript_DelayFixed_DrivenDelay_1498 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1498.AfterDelay;
            if ( test == true )
            {
                Relay_In_1191();
            }
        }
    }
    
    private void Relay_Stop_1498()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1498.Stop(logic_uScript_DelayFixed_Duration_1498, logic_uScript_DelayFixed_SingleFrame_1498, logic_uScript_DelayFixed_StopSignal_1498 );
        logic_uScript_DelayFixed_DrivenDelay_1498 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1498.AfterDelay;
            if ( test == true )
            {
                Relay_In_1191();
            }
        }
    }
    
    /// <summary>
    /// Checks the driven state of delay 1498 and, while it holds, forwards AfterDelay to
    /// Relay_In_1191.
    /// </summary>
    private void Relay_DrivenDelay_1498()
    {
        logic_uScript_DelayFixed_DrivenDelay_1498 = logic_uScript_DelayFixed_uScript_DelayFixed_1498.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1498)
        {
            {
                bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1498.AfterDelay;
                if ( test == true )
                {
                    Relay_In_1191();
                }
            }
        }
    }
    
    /// <summary>
    /// Fixed delay whose AfterDelay output leads to Relay_In_1238.
    /// </summary>
    private void Relay_In_1499()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1499.In(logic_uScript_DelayFixed_Duration_1499, logic_uScript_DelayFixed_SingleFrame_1499, logic_uScript_DelayFixed_StopSignal_1499);
        logic_uScript_DelayFixed_DrivenDelay_1499 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1499.AfterDelay;
            if ( test == true )
            {
                Relay_In_1238();
            }
        }
    }
    
    private void Relay_Stop_1499()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1499.Stop(logic_uScript_DelayFixed_Duration_1499, logic_uScript_DelayFixed_SingleFrame_1499, logic_uScript_DelayFixed_StopSignal_1499 );
        logic_uScript_DelayFixed_DrivenDelay_1499 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1499.AfterDelay;
            if ( test == true )
            {
                Relay_In_1238();
            }
        }
    }
    
    /// <summary>
    /// Checks the driven state of delay 1499 and, while it holds, forwards AfterDelay to
    /// Relay_In_1238.
    /// </summary>
    private void Relay_DrivenDelay_1499()
    {
        logic_uScript_DelayFixed_DrivenDelay_1499 = logic_uScript_DelayFixed_uScript_DelayFixed_1499.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_1499)
        {
            {
                bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1499.AfterDelay;
                if ( test == true )
                {
                    Relay_In_1238();
                }
            }
        }
    }
    
    /// <summary>
    /// Fixed delay whose AfterDelay output leads to Relay_In_1229.
    /// </summary>
    private void Relay_In_1500()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1500.In(logic_uScript_DelayFixed_Duration_1500, logic_uScript_DelayFixed_SingleFrame_1500, logic_uScript_DelayFixed_StopSignal_1500);
        logic_uScript_DelayFixed_DrivenDelay_1500 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1500.AfterDelay;
            if ( test == true )
            {
                Relay_In_1229();
            }
        }
    }
    
    /// <summary>
    /// Stop path for delay 1500; AfterDelay is still checked afterwards and leads to Relay_In_1229.
    /// </summary>
    private void Relay_Stop_1500()
    {
        logic_uScript_DelayFixed_uScript_DelayFixed_1500.Stop(logic_uScript_DelayFixed_Duration_1500, logic_uScript_DelayFixed_SingleFrame_1500, logic_uScript_DelayFixed_StopSignal_1500 );
        logic_uScript_DelayFixed_DrivenDelay_1500 = true;
        {
            bool test = logic_uScript_DelayFixed_uScript_DelayFixed_1500.AfterDelay;
            if ( test == true )
            {
                Relay_In_1229();
            }
        }
    }
}
