/*
 * Wires the boss_005 behaviour graph as a set of relay methods. Each Relay_ method copies the
 * shared boss reference (local_myBoss_BossBase) or another shared local into one node's input
 * fields, calls that node, then reads the node's output flags to pick the next Relay_ method.
 * Control passes by direct synchronous calls, so one entry relay can run a whole chain, such as
 * 519 → 522 → 773, before it returns. Shared locals carry data between branches: effect bodies are
 * stored when created and read back when destroyed, the attack ID chosen by a ChoiceInt node
 * drives switches 601 and 635, and local_weak_head_System_Boolean set by Relay_True_627 is tested
 * by 646. Delay nodes 556 and 638 each have three entry points (In, Stop, DrivenDelay) that share
 * the same completion tests.
 */
using UnityEngine;

public partial class boss_005_logic : uScriptLogic
{

    void Relay_In_502()
    {
        // The boss is copied into the node's own field on every call, so whatever
        // local_myBoss_BossBase holds at call time is used; the transition name and hostOnly
        // inputs are node fields that this relay never changes.
        logic_uScript_BossBaseStateTransition_bossBase_502 = local_myBoss_BossBase;
        // No output flag is read after this transition, so the chain ends here whatever the node
        // reports.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_502.In(logic_uScript_BossBaseStateTransition_bossBase_502, logic_uScript_BossBaseStateTransition_name_502, logic_uScript_BossBaseStateTransition_hostOnly_502);
    }

    void Relay_In_504()
    {
        // Same pattern as Relay_In_502 with node 504's own name and hostOnly fields; nothing
        // follows the call.
        logic_uScript_BossBaseStateTransition_bossBase_504 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_504.In(logic_uScript_BossBaseStateTransition_bossBase_504, logic_uScript_BossBaseStateTransition_name_504, logic_uScript_BossBaseStateTransition_hostOnly_504);
    }

    void Relay_In_506()
    {
        // Same pattern as 502 for node 506; the chain also ends after this transition.
        logic_uScript_BossBaseStateTransition_bossBase_506 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_506.In(logic_uScript_BossBaseStateTransition_bossBase_506, logic_uScript_BossBaseStateTransition_name_506, logic_uScript_BossBaseStateTransition_hostOnly_506);
    }

    void Relay_In_508()
    {
        logic_uScript_BossBaseStateTransition_bossBase_508 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_508.In(logic_uScript_BossBaseStateTransition_bossBase_508, logic_uScript_BossBaseStateTransition_name_508, logic_uScript_BossBaseStateTransition_hostOnly_508);
        // Only when this transition reports Out does Relay_True_627 set
        // local_weak_head_System_Boolean to true; Relay_In_646 later reads that flag to decide
        // whether the MoveNextWeak node runs.
        if (logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_508.Out == true)
        {
            Relay_True_627();
        }
    }

    void Relay_In_510()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_510 = local_myBoss_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_510.In(logic_uScript_BossBaseCreateBossEffect_bossBase_510, logic_uScript_BossBaseCreateBossEffect_name_510, out logic_uScript_BossBaseCreateBossEffect_effectBody_510);
        // The effect body is stored before Out is tested, so
        // local_atk2_add_impact_eff_BossEffectBody is overwritten even when the chain does not
        // continue; Relay_In_511 destroys whatever this last stored.
        local_atk2_add_impact_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_510;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_510.Out == true)
        {
            // A successful create continues to Relay_In_70.
            Relay_In_70();
        }
    }

    void Relay_In_511()
    {
        // Reads the body stored by Relay_In_510; if 510 has not run yet, the field's current value
        // is what gets passed to the destroy node.
        logic_uScript_BossBaseDestroyBossEffect_effectBody_511 = local_atk2_add_impact_eff_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_511.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_511);
    }

    void Relay_In_519()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_519 = local_myBoss_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_519.In(logic_uScript_BossBaseCreateBossEffect_bossBase_519, logic_uScript_BossBaseCreateBossEffect_name_519, out logic_uScript_BossBaseCreateBossEffect_effectBody_519);
        // The R body is kept in its own local so Relay_In_528 can destroy it separately from the L
        // body made next.
        local_atk1_charge_R_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_519;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_519.Out == true)
        {
            // The L effect is created only after the R effect's node reports Out, so a failed
            // first create skips both the second create and Relay_In_773.
            Relay_In_522();
        }
    }

    void Relay_In_522()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_522 = local_myBoss_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_522.In(logic_uScript_BossBaseCreateBossEffect_bossBase_522, logic_uScript_BossBaseCreateBossEffect_name_522, out logic_uScript_BossBaseCreateBossEffect_effectBody_522);
        // Stored for Relay_In_529; 519 and 522 fill two different locals, so neither overwrites
        // the other.
        local_atk1_charge_L_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_522;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_522.Out == true)
        {
            // Both charge effects exist by the time Relay_In_773 runs.
            Relay_In_773();
        }
    }

    void Relay_In_528()
    {
        // Destroys the body that Relay_In_519 stored; nothing follows this destroy.
        logic_uScript_BossBaseDestroyBossEffect_effectBody_528 = local_atk1_charge_R_eff_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_528.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_528);
    }

    void Relay_In_529()
    {
        // Destroys the body that Relay_In_522 stored, independently of Relay_In_528.
        logic_uScript_BossBaseDestroyBossEffect_effectBody_529 = local_atk1_charge_L_eff_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_529.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_529);
    }

    void Relay_In_533()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_533 = local_myBoss_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_533.In(logic_uScript_BossBaseCreateBossEffect_bossBase_533, logic_uScript_BossBaseCreateBossEffect_name_533, out logic_uScript_BossBaseCreateBossEffect_effectBody_533);
        // Stored for Relay_In_539, which is the only relay here that reads
        // local_atk3_charge_eff_BossEffectBody.
        local_atk3_charge_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_533;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_533.Out == true)
        {
            // A successful create continues to Relay_True_474.
            Relay_True_474();
        }
    }

    void Relay_In_539()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_539 = local_atk3_charge_eff_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_539.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_539);
        // Unlike the destroys in 511, 528, 529 and 545, this one continues the chain, to
        // Relay_In_768, when its node reports Out.
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_539.Out == true)
        {
            Relay_In_768();
        }
    }

    void Relay_In_540()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_540 = local_myBoss_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_540.In(logic_uScript_BossBaseCreateBossEffect_bossBase_540, logic_uScript_BossBaseCreateBossEffect_name_540, out logic_uScript_BossBaseCreateBossEffect_effectBody_540);
        // Stored for Relay_In_545; a later call to 540 replaces the stored body before it is
        // destroyed.
        local_atk6_charge_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_540;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_540.Out == true)
        {
            // A successful create continues to Relay_In_412.
            Relay_In_412();
        }
    }

    void Relay_In_545()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_545 = local_atk6_charge_eff_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_545.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_545);
    }

    void Relay_Finished_548()
    {
        // Handles the Finished output of node 548 by passing control to Relay_In_667.
        Relay_In_667();
    }

    void Relay__Start_548()
    {
        logic_boss_005_first_contact_bossBase_548 = local_myBoss_BossBase;
        // Starts node 548 with the current boss; its completion is handled by Relay_Finished_548,
        // not by this method.
        logic_boss_005_first_contact_boss_005_first_contact_548._Start(logic_boss_005_first_contact_bossBase_548);
    }

    void Relay_In_551()
    {
        // The shared state hash is copied in, and the node compares it against its own name field.
        logic_uScript_MecanimStateIs_hash_551 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_551.In(logic_uScript_MecanimStateIs_hash_551, logic_uScript_MecanimStateIs_name_551, logic_uScript_MecanimStateIs_hostOnly_551);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_551.Yes == true)
        {
            // On Yes, delay node 556 runs first, and trigger 555 fires only once that delay
            // reports AfterDelay.
            Relay_In_556();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_551.No == true)
        {
            // On No, control goes to Relay_In_257 and no delay starts.
            Relay_In_257();
        }
    }

    void Relay_In_555()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_555 = local_myBoss_BossBase;
        // Sets the trigger named in node 555's field; nothing follows it.
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_555.In(logic_uScript_BossBaseStateSetTrigger_bossBase_555, logic_uScript_BossBaseStateSetTrigger_name_555, logic_uScript_BossBaseStateSetTrigger_hostOnly_555);
    }

    void Relay_In_556()
    {
        // Duration for node 556 is a field that is never reloaded here, unlike node 638, which
        // reloads its duration from local_down_time_System_Single on every entry.
        logic_uScript_DelayFixed_uScript_DelayFixed_556.In(logic_uScript_DelayFixed_Duration_556, logic_uScript_DelayFixed_SingleFrame_556, logic_uScript_DelayFixed_StopSignal_556);
        // Marks the delay as driven after each In call, so the next Relay_DrivenDelay_556 call
        // asks the node again.
        logic_uScript_DelayFixed_DrivenDelay_556 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_556.AfterDelay == true)
        {
            Relay_In_555();
        }
    }

    void Relay_Stop_556()
    {
        // Stop passes the same inputs as In and still checks AfterDelay, so a stop that lands on a
        // finished delay also fires trigger 555.
        logic_uScript_DelayFixed_uScript_DelayFixed_556.Stop(logic_uScript_DelayFixed_Duration_556, logic_uScript_DelayFixed_SingleFrame_556, logic_uScript_DelayFixed_StopSignal_556);
        logic_uScript_DelayFixed_DrivenDelay_556 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_556.AfterDelay == true)
        {
            Relay_In_555();
        }
    }

    void Relay_DrivenDelay_556()
    {
        // The flag is replaced by DrivenDelay()'s return value; when that is false, the AfterDelay
        // test below is skipped on this call, so the trigger cannot fire from this path.
        logic_uScript_DelayFixed_DrivenDelay_556 = logic_uScript_DelayFixed_uScript_DelayFixed_556.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_556 && logic_uScript_DelayFixed_uScript_DelayFixed_556.AfterDelay == true)
        {
            Relay_In_555();
        }
    }

    void Relay_In_558()
    {
        logic_uScript_BossBaseStateTransition_bossBase_558 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_558.In(logic_uScript_BossBaseStateTransition_bossBase_558, logic_uScript_BossBaseStateTransition_name_558, logic_uScript_BossBaseStateTransition_hostOnly_558);
    }

    void Relay_In_559()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_559 = local_myBoss_BossBase;
        // Passes the boss with node 559's targetName, ground and air fields; no output is read, so
        // the chain ends here.
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_559.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_559, logic_uScript_BossBaseSetTargetRangeCollected_targetName_559, logic_uScript_BossBaseSetTargetRangeCollected_ground_559, logic_uScript_BossBaseSetTargetRangeCollected_air_559);
    }

    void Relay_In_561()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_561 = local_myBoss_BossBase;
        // Same call as 559 for node 561's own fields.
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_561.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_561, logic_uScript_BossBaseSetTargetRangeCollected_targetName_561, logic_uScript_BossBaseSetTargetRangeCollected_ground_561, logic_uScript_BossBaseSetTargetRangeCollected_air_561);
    }

    void Relay_In_565()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_565 = local_myBoss_BossBase;
        // Same call for node 565; nothing follows it.
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_565.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_565, logic_uScript_BossBaseSetTargetRangeCollected_targetName_565, logic_uScript_BossBaseSetTargetRangeCollected_ground_565, logic_uScript_BossBaseSetTargetRangeCollected_air_565);
    }

    void Relay_In_568()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_568 = local_myBoss_BossBase;
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_568.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_568, logic_uScript_BossBaseSetTargetRangeCollected_targetName_568, logic_uScript_BossBaseSetTargetRangeCollected_ground_568, logic_uScript_BossBaseSetTargetRangeCollected_air_568);
        // Of the four range setters here, only 568 continues, to Relay_In_694, when its node
        // reports Out.
        if (logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_568.Out == true)
        {
            Relay_In_694();
        }
    }

    void Relay_In_572()
    {
        logic_uScript_BossBaseStateTransition_bossBase_572 = local_myBoss_BossBase;
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_572.In(logic_uScript_BossBaseStateTransition_bossBase_572, logic_uScript_BossBaseStateTransition_name_572, logic_uScript_BossBaseStateTransition_hostOnly_572);
        // Runs the sequence transition 572 → range setter 568 → Relay_In_694, with each step gated
        // on the previous node's Out.
        if (logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_572.Out == true)
        {
            Relay_In_568();
        }
    }

    void Relay_In_575()
    {
        logic_uScript_BossBaseFindTargetPie_bossBase_575 = local_myBoss_BossBase;
        // The shared target is copied in because the node takes the point by ref; its updated
        // value is written back to target on the next line, so later relays see the search result.
        logic_uScript_BossBaseFindTargetPie_point_575 = target;
        // Origin, degree, limit, related, doubleSide and hostOnly are node 575's own fields and
        // are not refreshed here; only the boss and the point change per call.
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_575.In(logic_uScript_BossBaseFindTargetPie_bossBase_575, logic_uScript_BossBaseFindTargetPie_origin_575, logic_uScript_BossBaseFindTargetPie_degree_575, logic_uScript_BossBaseFindTargetPie_limit_575, logic_uScript_BossBaseFindTargetPie_related_575, logic_uScript_BossBaseFindTargetPie_doubleSide_575, logic_uScript_BossBaseFindTargetPie_hostOnly_575, ref logic_uScript_BossBaseFindTargetPie_point_575);
        target = logic_uScript_BossBaseFindTargetPie_point_575;
        // Found and NotFound are tested separately rather than as if/else, so each flag the node
        // sets runs its own branch in this order.
        if (logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_575.Found == true)
        {
            // A hit on the first search sets 453 true and 269 false, and the second search never
            // runs.
            Relay_True_453();
            Relay_False_269();
        }
        if (logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_575.NotFound == true)
        {
            // A miss records 453 as false and falls through to the second search in Relay_In_576.
            Relay_False_453();
            Relay_In_576();
        }
    }

    void Relay_In_576()
    {
        logic_uScript_BossBaseFindTargetPie_bossBase_576 = local_myBoss_BossBase;
        logic_uScript_BossBaseFindTargetPie_point_576 = target;
        // Takes the target as the first search left it, since 575 wrote its ref result back before
        // calling here.
        logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_576.In(logic_uScript_BossBaseFindTargetPie_bossBase_576, logic_uScript_BossBaseFindTargetPie_origin_576, logic_uScript_BossBaseFindTargetPie_degree_576, logic_uScript_BossBaseFindTargetPie_limit_576, logic_uScript_BossBaseFindTargetPie_related_576, logic_uScript_BossBaseFindTargetPie_doubleSide_576, logic_uScript_BossBaseFindTargetPie_hostOnly_576, ref logic_uScript_BossBaseFindTargetPie_point_576);
        target = logic_uScript_BossBaseFindTargetPie_point_576;
        if (logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_576.Found == true)
        {
            // Example: first search misses and this one hits → False_453, True_454, False_269.
            Relay_True_454();
            Relay_False_269();
        }
        if (logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_576.NotFound == true)
        {
            // Only when both searches miss does 269 become true: False_453, False_454, True_269.
            Relay_False_454();
            Relay_True_269();
        }
    }

    /// <summary>
    /// Node 577's Out has no follow-up relay, so Relay_In_577 ends its chain after passing the
    /// boss.
    /// </summary>
    void Relay_Out_577()
    {
    }

    void Relay_In_577()
    {
        logic_boss_005_level_param_bossBase_577 = local_myBoss_BossBase;
        // The level_param node receives only the boss reference.
        logic_boss_005_level_param_boss_005_level_param_577.In(logic_boss_005_level_param_bossBase_577);
    }

    /// <summary>
    /// Exits 1 to 6 of switch 601 map to 606, 607, 609, 614, 615 and 616, each of which loads one
    /// attack's wait into local_act_wait_System_Single.
    /// </summary>
    void Relay_Output1_601()
    {
        Relay_In_606();
    }

    void Relay_Output2_601()
    {
        Relay_In_607();
    }

    void Relay_Output3_601()
    {
        // Example: if Output3 fires, Relay_In_609 copies local_atk3_act_wait_System_Single into
        // local_act_wait_System_Single.
        Relay_In_609();
    }

    void Relay_Output4_601()
    {
        Relay_In_614();
    }

    void Relay_Output5_601()
    {
        Relay_In_615();
    }

    void Relay_Output6_601()
    {
        Relay_In_616();
    }

    void Relay_In_601()
    {
        // The attack ID last written by ChoiceInt 631 or 633 becomes this switch's CurrentOutput
        // input.
        logic_uScriptCon_ManualSwitch_CurrentOutput_601 = local__atk_ID_System_Int32;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_601.In(logic_uScriptCon_ManualSwitch_CurrentOutput_601);
    }

    void Relay_In_603()
    {
        // The shared signal string is compared with node 603's fixed B field.
        logic_uScriptCon_CompareString_A_603 = local_signal_System_String;
        logic_uScriptCon_CompareString_uScriptCon_CompareString_603.In(logic_uScriptCon_CompareString_A_603, logic_uScriptCon_CompareString_B_603);
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_603.Same == true)
        {
            // On a match the wait for the current attack is chosen through switch 601; on a
            // mismatch control goes to Relay_In_58.
            Relay_In_601();
        }
        if (logic_uScriptCon_CompareString_uScriptCon_CompareString_603.Different == true)
        {
            Relay_In_58();
        }
    }

    void Relay_In_606()
    {
        logic_uScriptAct_SetFloat_Value_606 = local_atk1_act_wait_System_Single;
        // The value arrives through the node's out parameter and is then copied into the shared
        // wait.
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_606.In(logic_uScriptAct_SetFloat_Value_606, out logic_uScriptAct_SetFloat_Target_606);
        // All six SetFloat relays write this same local, so the one that ran last decides the
        // wait.
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_606;
    }

    void Relay_In_607()
    {
        logic_uScriptAct_SetFloat_Value_607 = local_atk2_act_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_607.In(logic_uScriptAct_SetFloat_Value_607, out logic_uScriptAct_SetFloat_Target_607);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_607;
    }

    void Relay_In_609()
    {
        logic_uScriptAct_SetFloat_Value_609 = local_atk3_act_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_609.In(logic_uScriptAct_SetFloat_Value_609, out logic_uScriptAct_SetFloat_Target_609);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_609;
    }

    void Relay_In_614()
    {
        logic_uScriptAct_SetFloat_Value_614 = local_atk4_act_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_614.In(logic_uScriptAct_SetFloat_Value_614, out logic_uScriptAct_SetFloat_Target_614);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_614;
    }

    void Relay_In_615()
    {
        logic_uScriptAct_SetFloat_Value_615 = local_atk5a_act_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_615.In(logic_uScriptAct_SetFloat_Value_615, out logic_uScriptAct_SetFloat_Target_615);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_615;
    }

    void Relay_In_616()
    {
        logic_uScriptAct_SetFloat_Value_616 = local_atk6_act_wait_System_Single;
        logic_uScriptAct_SetFloat_uScriptAct_SetFloat_616.In(logic_uScriptAct_SetFloat_Value_616, out logic_uScriptAct_SetFloat_Target_616);
        local_act_wait_System_Single = logic_uScriptAct_SetFloat_Target_616;
    }

    void Relay_SendSignal_619()
    {
        // Sends the signal named in node 619's field to its fixed target object, then continues to
        // Relay_In_83 on Out.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_619.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_619, logic_uScriptAct_SendSignal_signalName_619);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_619.Out == true)
        {
            Relay_In_83();
        }
    }

    void Relay_SendSignal_621()
    {
        // Same as 619 with its own fields, continuing to Relay_In_326.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_621.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_621, logic_uScriptAct_SendSignal_signalName_621);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_621.Out == true)
        {
            Relay_In_326();
        }
    }

    void Relay_True_627()
    {
        // Writes true through the node's out parameter into local_weak_head_System_Boolean, which
        // Relay_In_646 tests.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_627.True(out logic_uScriptAct_SetBool_Target_627);
        local_weak_head_System_Boolean = logic_uScriptAct_SetBool_Target_627;
    }

    void Relay_False_627()
    {
        // Writes false into the same flag, so a later Relay_In_646 skips MoveNextWeak.
        logic_uScriptAct_SetBool_uScriptAct_SetBool_627.False(out logic_uScriptAct_SetBool_Target_627);
        local_weak_head_System_Boolean = logic_uScriptAct_SetBool_Target_627;
    }

    void Relay_In_631()
    {
        // The result comes from node 631's list, weight and defaultValue fields and overwrites the
        // shared attack ID even when Out is false.
        logic_uScript_ChoiceInt_uScript_ChoiceInt_631.In(logic_uScript_ChoiceInt_list_631, logic_uScript_ChoiceInt_weight_631, logic_uScript_ChoiceInt_defaultValue_631, out logic_uScript_ChoiceInt_result_631);
        local__atk_ID_System_Int32 = logic_uScript_ChoiceInt_result_631;
        if (logic_uScript_ChoiceInt_uScript_ChoiceInt_631.Out == true)
        {
            // A successful choice logs the new ID through Relay_In_632, which then continues to
            // Relay_In_9.
            Relay_In_632();
        }
    }

    void Relay_In_632()
    {
        {
            int index = 0;
            // Grows an empty target array to length 1 so slot 0 always exists.
            if (logic_uScriptAct_Log_Target_632.Length <= index)
            {
                System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_632, index + 1);
            }
            // Only slot 0 is written: an empty array becomes one slot holding the ID, while a
            // longer array keeps its length, so the values already in later slots are still passed
            // to the log.
            logic_uScriptAct_Log_Target_632[index++] = local__atk_ID_System_Int32;
        }
        logic_uScriptAct_Log_uScriptAct_Log_632.In(logic_uScriptAct_Log_Prefix_632, logic_uScriptAct_Log_Target_632, logic_uScriptAct_Log_Postfix_632);
        if (logic_uScriptAct_Log_uScriptAct_Log_632.Out == true)
        {
            Relay_In_9();
        }
    }

    void Relay_In_633()
    {
        // The second chooser writes the same shared attack ID as 631, so whichever ran last drives
        // switches 601 and 635.
        logic_uScript_ChoiceInt_uScript_ChoiceInt_633.In(logic_uScript_ChoiceInt_list_633, logic_uScript_ChoiceInt_weight_633, logic_uScript_ChoiceInt_defaultValue_633, out logic_uScript_ChoiceInt_result_633);
        local__atk_ID_System_Int32 = logic_uScript_ChoiceInt_result_633;
        if (logic_uScript_ChoiceInt_uScript_ChoiceInt_633.Out == true)
        {
            // Its path is log 636, then switch 635, rather than 632 then Relay_In_9.
            Relay_In_636();
        }
    }

    /// <summary>
    /// Exits 1 to 3 of switch 635 end the chain; only exits 4, 5 and 6 continue, to 285, 284 and
    /// 405.
    /// </summary>
    void Relay_Output1_635()
    {
    }

    void Relay_Output2_635()
    {
    }

    void Relay_Output3_635()
    {
    }

    void Relay_Output4_635()
    {
        Relay_In_285();
    }

    void Relay_Output5_635()
    {
        Relay_In_284();
    }

    void Relay_Output6_635()
    {
        Relay_In_405();
    }

    void Relay_In_635()
    {
        // The same shared attack ID as switch 601 selects this switch's output.
        logic_uScriptCon_ManualSwitch_CurrentOutput_635 = local__atk_ID_System_Int32;
        logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_635.In(logic_uScriptCon_ManualSwitch_CurrentOutput_635);
    }

    void Relay_In_636()
    {
        {
            int index = 0;
            // Same slot-0 handling as Relay_In_632: grow only when empty, then overwrite the first
            // slot with the ID.
            if (logic_uScriptAct_Log_Target_636.Length <= index)
            {
                System.Array.Resize<System.Object>(ref logic_uScriptAct_Log_Target_636, index + 1);
            }
            logic_uScriptAct_Log_Target_636[index++] = local__atk_ID_System_Int32;
        }
        logic_uScriptAct_Log_uScriptAct_Log_636.In(logic_uScriptAct_Log_Prefix_636, logic_uScriptAct_Log_Target_636, logic_uScriptAct_Log_Postfix_636);
        if (logic_uScriptAct_Log_uScriptAct_Log_636.Out == true)
        {
            // After logging, the ID is routed through switch 635.
            Relay_In_635();
        }
    }

    void Relay_In_637()
    {
        logic_uScript_BossBaseSetInviolabilityArea_bossBase_637 = local_myBoss_BossBase;
        // Enable, size and force are node 637's own fields; only the boss reference is refreshed
        // per call.
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_637.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_637, logic_uScript_BossBaseSetInviolabilityArea_enable_637, logic_uScript_BossBaseSetInviolabilityArea_size_637, logic_uScript_BossBaseSetInviolabilityArea_force_637);
        if (logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_637.Out == true)
        {
            // The down-time delay starts only after the area node reports Out.
            Relay_In_638();
        }
    }

    void Relay_In_638()
    {
        // Duration is reloaded from local_down_time_System_Single on In, Stop and DrivenDelay
        // alike, so a new down time takes effect on the next call.
        logic_uScript_DelayFixed_Duration_638 = local_down_time_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_638.In(logic_uScript_DelayFixed_Duration_638, logic_uScript_DelayFixed_SingleFrame_638, logic_uScript_DelayFixed_StopSignal_638);
        logic_uScript_DelayFixed_DrivenDelay_638 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_638.AfterDelay == true)
        {
            // AfterDelay and Stopped both lead to Relay_In_650, so stopping the delay early still
            // fires trigger 650; if both flags are set on one call, 650 runs twice.
            Relay_In_650();
        }
        if (logic_uScript_DelayFixed_uScript_DelayFixed_638.Stopped == true)
        {
            Relay_In_650();
        }
    }

    void Relay_Stop_638()
    {
        logic_uScript_DelayFixed_Duration_638 = local_down_time_System_Single;
        // Stop takes the same freshly loaded duration and shares In's two completion tests.
        logic_uScript_DelayFixed_uScript_DelayFixed_638.Stop(logic_uScript_DelayFixed_Duration_638, logic_uScript_DelayFixed_SingleFrame_638, logic_uScript_DelayFixed_StopSignal_638);
        logic_uScript_DelayFixed_DrivenDelay_638 = true;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_638.AfterDelay == true)
        {
            Relay_In_650();
        }
        if (logic_uScript_DelayFixed_uScript_DelayFixed_638.Stopped == true)
        {
            Relay_In_650();
        }
    }

    void Relay_DrivenDelay_638()
    {
        logic_uScript_DelayFixed_Duration_638 = local_down_time_System_Single;
        // When DrivenDelay() returns false, both completion tests below are skipped on this call.
        logic_uScript_DelayFixed_DrivenDelay_638 = logic_uScript_DelayFixed_uScript_DelayFixed_638.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_638 && logic_uScript_DelayFixed_uScript_DelayFixed_638.AfterDelay == true)
        {
            Relay_In_650();
        }
        if (logic_uScript_DelayFixed_DrivenDelay_638 && logic_uScript_DelayFixed_uScript_DelayFixed_638.Stopped == true)
        {
            Relay_In_650();
        }
    }

    void Relay_In_639()
    {
        logic_uScript_MecanimStateIs_hash_639 = local_statehash_System_Int32;
        // Reached when state 648 does not match; on a match here it also runs area 637, so two
        // state names lead to the same down-time sequence.
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_639.In(logic_uScript_MecanimStateIs_hash_639, logic_uScript_MecanimStateIs_name_639, logic_uScript_MecanimStateIs_hostOnly_639);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_639.Yes == true)
        {
            Relay_In_637();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_639.No == true)
        {
            // Neither 648 nor 639 matched, so the hash is tried against node 654's name.
            Relay_In_654();
        }
    }

    void Relay_In_646()
    {
        // Copies the flag that Relay_True_627 and Relay_False_627 write, so the last of those
        // calls decides this branch.
        logic_uScriptCon_CompareBool_Bool_646 = local_weak_head_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_646.In(logic_uScriptCon_CompareBool_Bool_646);
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_646.True == true)
        {
            // Only the True output is wired; a false flag ends the chain after trigger 650.
            Relay_In_651();
        }
    }

    void Relay_In_648()
    {
        logic_uScript_MecanimStateIs_hash_648 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_648.In(logic_uScript_MecanimStateIs_hash_648, logic_uScript_MecanimStateIs_name_648, logic_uScript_MecanimStateIs_hostOnly_648);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_648.Yes == true)
        {
            // Example: a matching hash runs 637 → 638 → 650 → 646, and MoveNextWeak 651 runs only
            // if local_weak_head_System_Boolean is true.
            Relay_In_637();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_648.No == true)
        {
            // On a mismatch the chain tries 639 and then 654 before falling through to
            // Relay_In_330.
            Relay_In_639();
        }
    }

    void Relay_In_650()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_650 = local_myBoss_BossBase;
        // The trigger always precedes the weak-head check, so it fires whether or not MoveNextWeak
        // runs.
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_650.In(logic_uScript_BossBaseStateSetTrigger_bossBase_650, logic_uScript_BossBaseStateSetTrigger_name_650, logic_uScript_BossBaseStateSetTrigger_hostOnly_650);
        if (logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_650.Out == true)
        {
            Relay_In_646();
        }
    }

    void Relay_In_651()
    {
        logic_uScript_BossBaseMoveNextWeak_bossBase_651 = local_myBoss_BossBase;
        // Passes the boss with node 651's targetName field; no output is read after it.
        logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_651.In(logic_uScript_BossBaseMoveNextWeak_bossBase_651, logic_uScript_BossBaseMoveNextWeak_targetName_651);
    }

    void Relay_In_654()
    {
        logic_uScript_MecanimStateIs_hash_654 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_654.In(logic_uScript_MecanimStateIs_hash_654, logic_uScript_MecanimStateIs_name_654, logic_uScript_MecanimStateIs_hostOnly_654);
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_654.Yes == true)
        {
            // A match on the third state sends signal 656, which continues to Relay_In_659.
            Relay_SendSignal_656();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_654.No == true)
        {
            // All three state tests failed, so control goes to Relay_In_330.
            Relay_In_330();
        }
    }

    void Relay_SendSignal_656()
    {
        // Uses node 656's fixed object and signal name fields; only Out is read.
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_656.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_656, logic_uScriptAct_SendSignal_signalName_656);
        if (logic_uScriptAct_SendSignal_uScriptAct_SendSignal_656.Out == true)
        {
            Relay_In_659();
        }
    }

    void Relay_In_658()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_658 = local_myBoss_BossBase;
        // Sets the trigger named in node 658's field; no output is read, so the chain ends here.
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_658.In(logic_uScript_BossBaseStateSetTrigger_bossBase_658, logic_uScript_BossBaseStateSetTrigger_name_658, logic_uScript_BossBaseStateSetTrigger_hostOnly_658);
    }

}
