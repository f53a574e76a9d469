/*
 * Drives part of a boss's behaviour graph through chains of small relay methods. Each relay copies
 * shared fields such as local_BossBase_BossBase or local_statehash_System_Int32 into one node's
 * input fields, calls that node, and then calls the next relay for each output flag the node
 * raised. One group creates boss effects in fixed chains that stop at the first node whose Out is
 * false. Another tests the state hash against a series of nodes until one answers Yes. A third
 * sets the shared down flag, down position and mode before handing control on. Control passes only
 * through nested calls, so one entry call can run a whole chain in a single stack, and relays that
 * run earlier decide what later nodes read from the shared local_ fields.
 */
using UnityEngine;

public partial class boss_016_logic : uScriptLogic
{
    /// <summary>
    /// Tests the current state hash with node 471. The two output flags are checked separately, so
    /// if the node raised both, Relay_True_757 runs before Relay_In_397; if it raised neither, the
    /// chain ends here.
    /// </summary>
    private void Relay_In_471()
    {
        // The hash is copied from the shared field just before the call, so the test uses whatever
        // local_statehash_System_Int32 holds at this moment, not a value captured earlier.
        logic_uScript_MecanimStateIs_hash_471 = local_statehash_System_Int32;
        // The name and hostOnly arguments come from node fields that this relay does not write, so
        // within these relays only the hash changes between calls.
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471.In(logic_uScript_MecanimStateIs_hash_471, logic_uScript_MecanimStateIs_name_471, logic_uScript_MecanimStateIs_hostOnly_471);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471_Yes == true)
        {
            Relay_True_757();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_471_No == true)
        {
            Relay_In_397();
        }
    }
    
    /// <summary>
    /// First link of a six-step chain (473, 475, 478, 479, 482, 483) that creates one boss effect
    /// per step and stores each returned body in its own local_ field. A step whose Out is false
    /// stops the chain, so the fields of later steps keep their previous bodies. When every step
    /// succeeds, control goes on to Relay_In_656.
    /// </summary>
    private void Relay_In_473()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_473 = local_BossBase_BossBase;
        // The effect body comes back through the out parameter into the node's own field and is
        // then copied to a shared local_ field, where other relays can read it.
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_473.In(logic_uScript_BossBaseCreateBossEffect_bossBase_473, logic_uScript_BossBaseCreateBossEffect_name_473, out logic_uScript_BossBaseCreateBossEffect_effectBody_473);
        // The copy happens before Out is checked, so the body is stored even when the chain does
        // not continue.
        local_p_s_side_twosword_L1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_473;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_473_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_473.Out;
        // Only Out is checked here; there is no failure branch, so a false Out simply returns
        // control to the caller.
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_473_Out == true)
        {
            Relay_In_475();
        }
    }
    
    private void Relay_In_475()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_475 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_475.In(logic_uScript_BossBaseCreateBossEffect_bossBase_475, logic_uScript_BossBaseCreateBossEffect_name_475, out logic_uScript_BossBaseCreateBossEffect_effectBody_475);
        local_p_s_side_twosword_L2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_475;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_475_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_475.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_475_Out == true)
        {
            Relay_In_478();
        }
    }
    
    private void Relay_In_478()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_478 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_478.In(logic_uScript_BossBaseCreateBossEffect_bossBase_478, logic_uScript_BossBaseCreateBossEffect_name_478, out logic_uScript_BossBaseCreateBossEffect_effectBody_478);
        local_p_s_side_twosword_L3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_478;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_478_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_478.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_478_Out == true)
        {
            Relay_In_479();
        }
    }
    
    /// <summary>
    /// Writes local_p_s_lg_twosword_R1_BossEffectBody, the same field that Relay_In_525 writes, so
    /// the field holds the body from whichever of the two relays ran last.
    /// </summary>
    private void Relay_In_479()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_479 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_479.In(logic_uScript_BossBaseCreateBossEffect_bossBase_479, logic_uScript_BossBaseCreateBossEffect_name_479, out logic_uScript_BossBaseCreateBossEffect_effectBody_479);
        local_p_s_lg_twosword_R1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_479;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_479_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_479.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_479_Out == true)
        {
            Relay_In_482();
        }
    }
    
    private void Relay_In_482()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_482 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482.In(logic_uScript_BossBaseCreateBossEffect_bossBase_482, logic_uScript_BossBaseCreateBossEffect_name_482, out logic_uScript_BossBaseCreateBossEffect_effectBody_482);
        local_p_s_lg_twosword_R2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_482;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_482_Out == true)
        {
            Relay_In_483();
        }
    }
    
    /// <summary>
    /// Ends the 473 chain by storing into local_p_s_side_twosword_R3_BossEffectBody, while 479 and
    /// 482 stored into the lg R1 and R2 fields. Follow the assignments, not the chain order, to
    /// know which body sits in which field. On success, control leaves this group for Relay_In_656.
    /// </summary>
    private void Relay_In_483()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_483 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_483.In(logic_uScript_BossBaseCreateBossEffect_bossBase_483, logic_uScript_BossBaseCreateBossEffect_name_483, out logic_uScript_BossBaseCreateBossEffect_effectBody_483);
        local_p_s_side_twosword_R3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_483;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_483_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_483.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_483_Out == true)
        {
            Relay_In_656();
        }
    }
    
    /// <summary>
    /// Fifth step of a chain that starts at Relay_In_495 and runs 495, 500, 502, 505, 493, 496.
    /// Unlike the 473 chain, none of these steps copy the created body to a shared field, so each
    /// body stays only in its node's effectBody field.
    /// </summary>
    private void Relay_In_493()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_493 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_493.In(logic_uScript_BossBaseCreateBossEffect_bossBase_493, logic_uScript_BossBaseCreateBossEffect_name_493, out logic_uScript_BossBaseCreateBossEffect_effectBody_493);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_493_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_493.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_493_Out == true)
        {
            Relay_In_496();
        }
    }
    
    /// <summary>
    /// Entry of the 495 chain. Each step passes the current boss base and its node's own name
    /// field, and the chain ends at the first step whose Out is false.
    /// </summary>
    private void Relay_In_495()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_495 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495.In(logic_uScript_BossBaseCreateBossEffect_bossBase_495, logic_uScript_BossBaseCreateBossEffect_name_495, out logic_uScript_BossBaseCreateBossEffect_effectBody_495);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_495_Out == true)
        {
            Relay_In_500();
        }
    }
    
    /// <summary>
    /// Final step of the 495 chain. It passes control to Relay_In_363, the same target the 531
    /// chain reaches through Relay_In_529.
    /// </summary>
    private void Relay_In_496()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_496 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_496.In(logic_uScript_BossBaseCreateBossEffect_bossBase_496, logic_uScript_BossBaseCreateBossEffect_name_496, out logic_uScript_BossBaseCreateBossEffect_effectBody_496);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_496_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_496.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_496_Out == true)
        {
            Relay_In_363();
        }
    }
    
    private void Relay_In_500()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_500 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_500.In(logic_uScript_BossBaseCreateBossEffect_bossBase_500, logic_uScript_BossBaseCreateBossEffect_name_500, out logic_uScript_BossBaseCreateBossEffect_effectBody_500);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_500_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_500.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_500_Out == true)
        {
            Relay_In_502();
        }
    }
    
    private void Relay_In_502()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_502 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502.In(logic_uScript_BossBaseCreateBossEffect_bossBase_502, logic_uScript_BossBaseCreateBossEffect_name_502, out logic_uScript_BossBaseCreateBossEffect_effectBody_502);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502_Out == true)
        {
            Relay_In_505();
        }
    }
    
    private void Relay_In_505()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_505 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505.In(logic_uScript_BossBaseCreateBossEffect_bossBase_505, logic_uScript_BossBaseCreateBossEffect_name_505, out logic_uScript_BossBaseCreateBossEffect_effectBody_505);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505_Out == true)
        {
            Relay_In_493();
        }
    }
    
    /// <summary>
    /// Fifth step of the chain that starts at Relay_In_511 (511, 518, 520, 525, 508, 512). It
    /// stores its body in local_p_two_sword_sideR2_BossEffectBody.
    /// </summary>
    private void Relay_In_508()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_508 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_508.In(logic_uScript_BossBaseCreateBossEffect_bossBase_508, logic_uScript_BossBaseCreateBossEffect_name_508, out logic_uScript_BossBaseCreateBossEffect_effectBody_508);
        local_p_two_sword_sideR2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_508;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_508_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_508.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_508_Out == true)
        {
            Relay_In_512();
        }
    }
    
    /// <summary>
    /// Entry of the 511 chain. It stores six bodies, in order, into lg L1, lg L2, lg L3, lg R1, the
    /// sideR2 field and lg R3. If every step's Out is true, it hands control to Relay_In_617.
    /// </summary>
    private void Relay_In_511()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_511 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_511.In(logic_uScript_BossBaseCreateBossEffect_bossBase_511, logic_uScript_BossBaseCreateBossEffect_name_511, out logic_uScript_BossBaseCreateBossEffect_effectBody_511);
        local_p_s_lg_twosword_L1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_511;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_511_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_511.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_511_Out == true)
        {
            Relay_In_518();
        }
    }
    
    /// <summary>
    /// Last step of the 511 chain. It overwrites local_p_s_lg_twosword_R3_BossEffectBody, and only
    /// a true Out from this node leads on to Relay_In_617.
    /// </summary>
    private void Relay_In_512()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_512 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_512.In(logic_uScript_BossBaseCreateBossEffect_bossBase_512, logic_uScript_BossBaseCreateBossEffect_name_512, out logic_uScript_BossBaseCreateBossEffect_effectBody_512);
        local_p_s_lg_twosword_R3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_512;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_512_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_512.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_512_Out == true)
        {
            Relay_In_617();
        }
    }
    
    private void Relay_In_518()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_518 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_518.In(logic_uScript_BossBaseCreateBossEffect_bossBase_518, logic_uScript_BossBaseCreateBossEffect_name_518, out logic_uScript_BossBaseCreateBossEffect_effectBody_518);
        local_p_s_lg_twosword_L2_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_518;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_518_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_518.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_518_Out == true)
        {
            Relay_In_520();
        }
    }
    
    private void Relay_In_520()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_520 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_520.In(logic_uScript_BossBaseCreateBossEffect_bossBase_520, logic_uScript_BossBaseCreateBossEffect_name_520, out logic_uScript_BossBaseCreateBossEffect_effectBody_520);
        local_p_s_lg_twosword_L3_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_520;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_520_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_520.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_520_Out == true)
        {
            Relay_In_525();
        }
    }
    
    /// <summary>
    /// Writes the lg R1 field that Relay_In_479 also writes, then continues to Relay_In_508. The
    /// chain order follows the call targets, not the relay numbers.
    /// </summary>
    private void Relay_In_525()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_525 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_525.In(logic_uScript_BossBaseCreateBossEffect_bossBase_525, logic_uScript_BossBaseCreateBossEffect_name_525, out logic_uScript_BossBaseCreateBossEffect_effectBody_525);
        local_p_s_lg_twosword_R1_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_525;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_525_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_525.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_525_Out == true)
        {
            Relay_In_508();
        }
    }
    
    /// <summary>
    /// Fourth step of the chain that starts at Relay_In_531 and runs 531, 528, 538, 527, 537, 529.
    /// Like the 495 chain, it keeps no created body in a shared field.
    /// </summary>
    private void Relay_In_527()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_527 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_527.In(logic_uScript_BossBaseCreateBossEffect_bossBase_527, logic_uScript_BossBaseCreateBossEffect_name_527, out logic_uScript_BossBaseCreateBossEffect_effectBody_527);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_527_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_527.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_527_Out == true)
        {
            Relay_In_537();
        }
    }
    
    private void Relay_In_528()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_528 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_528.In(logic_uScript_BossBaseCreateBossEffect_bossBase_528, logic_uScript_BossBaseCreateBossEffect_name_528, out logic_uScript_BossBaseCreateBossEffect_effectBody_528);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_528_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_528.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_528_Out == true)
        {
            Relay_In_538();
        }
    }
    
    /// <summary>
    /// Ends the 531 chain by calling Relay_In_363, which the 495 chain also reaches from
    /// Relay_In_496.
    /// </summary>
    private void Relay_In_529()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_529 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529.In(logic_uScript_BossBaseCreateBossEffect_bossBase_529, logic_uScript_BossBaseCreateBossEffect_name_529, out logic_uScript_BossBaseCreateBossEffect_effectBody_529);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_529_Out == true)
        {
            Relay_In_363();
        }
    }
    
    /// <summary>
    /// Entry of the 531 chain. A false Out at any step leaves the remaining effects uncreated, and
    /// Relay_In_363 is reached only after all six steps succeed.
    /// </summary>
    private void Relay_In_531()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_531 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_531.In(logic_uScript_BossBaseCreateBossEffect_bossBase_531, logic_uScript_BossBaseCreateBossEffect_name_531, out logic_uScript_BossBaseCreateBossEffect_effectBody_531);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_531_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_531.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_531_Out == true)
        {
            Relay_In_528();
        }
    }
    
    private void Relay_In_537()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_537 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_537.In(logic_uScript_BossBaseCreateBossEffect_bossBase_537, logic_uScript_BossBaseCreateBossEffect_name_537, out logic_uScript_BossBaseCreateBossEffect_effectBody_537);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_537_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_537.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_537_Out == true)
        {
            Relay_In_529();
        }
    }
    
    private void Relay_In_538()
    {
        logic_uScript_BossBaseCreateBossEffect_bossBase_538 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_538.In(logic_uScript_BossBaseCreateBossEffect_bossBase_538, logic_uScript_BossBaseCreateBossEffect_name_538, out logic_uScript_BossBaseCreateBossEffect_effectBody_538);
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_538_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_538.Out;
        if (logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_538_Out == true)
        {
            Relay_In_527();
        }
    }
    
    /// <summary>
    /// Branches on local_chg_mode_System_Boolean, which Relay_True_577 and Relay_False_577 set:
    /// true goes to Relay_In_592 and false to Relay_In_1149. The flag is read at call time, so the
    /// branch follows whichever of those two relays ran last.
    /// </summary>
    private void Relay_In_541()
    {
        // This check is the last step of the down sequence 549, 561, 550, so every path through
        // Relay_True_549 or Relay_False_549 ends with this mode check once each node reports Out.
        logic_uScriptCon_CompareBool_Bool_541 = local_chg_mode_System_Boolean;
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541.In(logic_uScriptCon_CompareBool_Bool_541);
        bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541_True = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541.True;
        bool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541_False = logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541.False;
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541_True == true)
        {
            Relay_In_592();
        }
        if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_541_False == true)
        {
            Relay_In_1149();
        }
    }
    
    /// <summary>
    /// Second test in the cascade started by Relay_In_565. A Yes sets a down position through
    /// Relay_In_579; a No moves on to Relay_In_582.
    /// </summary>
    private void Relay_In_545()
    {
        logic_uScript_MecanimStateIs_hash_545 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545.In(logic_uScript_MecanimStateIs_hash_545, logic_uScript_MecanimStateIs_name_545, logic_uScript_MecanimStateIs_hostOnly_545);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545_Yes == true)
        {
            Relay_In_579();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_545_No == true)
        {
            Relay_In_582();
        }
    }
    
    /// <summary>
    /// Sets local_down_System_Boolean to true and starts the follow-up 561, 550, 541. The four
    /// position setters 557, 562, 570 and 579 all end here, so the down position is always written
    /// before the down flag.
    /// </summary>
    private void Relay_True_549()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_549.True(out logic_uScriptAct_SetBool_Target_549);
        // The node writes its target through the out parameter, and this line copies it into the
        // shared field; without the copy, only the node's own field would change.
        local_down_System_Boolean = logic_uScriptAct_SetBool_Target_549;
        bool logic_uScriptAct_SetBool_uScriptAct_SetBool_549_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_549.Out;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_549_Out == true)
        {
            Relay_In_561();
        }
    }
    
    /// <summary>
    /// Same continuation as Relay_True_549 but stores false. Both variants reach Relay_In_561, so
    /// the area and range steps run whichever value was written.
    /// </summary>
    private void Relay_False_549()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_549.False(out logic_uScriptAct_SetBool_Target_549);
        local_down_System_Boolean = logic_uScriptAct_SetBool_Target_549;
        bool logic_uScriptAct_SetBool_uScriptAct_SetBool_549_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_549.Out;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_549_Out == true)
        {
            Relay_In_561();
        }
    }
    
    /// <summary>
    /// Passes the boss base together with the node's own targetName, ground and air fields. On Out,
    /// it moves to the mode check in Relay_In_541.
    /// </summary>
    private void Relay_In_550()
    {
        logic_uScript_BossBaseSetTargetRangeCollected_bossBase_550 = local_BossBase_BossBase;
        logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_550.In(logic_uScript_BossBaseSetTargetRangeCollected_bossBase_550, logic_uScript_BossBaseSetTargetRangeCollected_targetName_550, logic_uScript_BossBaseSetTargetRangeCollected_ground_550, logic_uScript_BossBaseSetTargetRangeCollected_air_550);
        bool logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_550_Out = logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_550.Out;
        if (logic_uScript_BossBaseSetTargetRangeCollected_uScript_BossBaseSetTargetRangeCollected_550_Out == true)
        {
            Relay_In_541();
        }
    }
    
    /// <summary>
    /// Sets only the node's own target field: no shared field receives the value and no further
    /// relay runs. The False variant is the one the delay calls when its Stopped output is raised.
    /// </summary>
    private void Relay_True_551()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_551.True(out logic_uScriptAct_SetBool_Target_551);
    }
    
    private void Relay_False_551()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_551.False(out logic_uScriptAct_SetBool_Target_551);
    }
    
    /// <summary>
    /// Starts the fixed delay on node 553, using local_down_time_System_Single as its duration.
    /// AfterDelay leads to Relay_False_556 and Stopped leads to Relay_False_551. This relay is the
    /// shared Yes target of the state tests 574, 580, 568 and 564.
    /// </summary>
    private void Relay_In_553()
    {
        logic_uScript_DelayFixed_Duration_553 = local_down_time_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_553.In(logic_uScript_DelayFixed_Duration_553, logic_uScript_DelayFixed_SingleFrame_553, logic_uScript_DelayFixed_StopSignal_553);
        // Marks the delay as driven whether or not either output was raised. Relay_DrivenDelay_553
        // later replaces this value with the node's own DrivenDelay() result.
        logic_uScript_DelayFixed_DrivenDelay_553 = true;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_553_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_553.AfterDelay;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_553_Stopped = logic_uScript_DelayFixed_uScript_DelayFixed_553.Stopped;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_553_AfterDelay == true)
        {
            Relay_False_556();
        }
        if (logic_uScript_DelayFixed_uScript_DelayFixed_553_Stopped == true)
        {
            Relay_False_551();
        }
    }
    
    /// <summary>
    /// Sends the stop input with the same arguments as Relay_In_553, copying the duration again,
    /// and follows the same two outputs. A stop that raises Stopped therefore ends in
    /// Relay_False_551, and a stop that raises AfterDelay ends in Relay_False_556.
    /// </summary>
    private void Relay_Stop_553()
    {
        logic_uScript_DelayFixed_Duration_553 = local_down_time_System_Single;
        logic_uScript_DelayFixed_uScript_DelayFixed_553.Stop(logic_uScript_DelayFixed_Duration_553, logic_uScript_DelayFixed_SingleFrame_553, logic_uScript_DelayFixed_StopSignal_553);
        logic_uScript_DelayFixed_DrivenDelay_553 = true;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_553_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_553.AfterDelay;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_553_Stopped = logic_uScript_DelayFixed_uScript_DelayFixed_553.Stopped;
        if (logic_uScript_DelayFixed_uScript_DelayFixed_553_AfterDelay == true)
        {
            Relay_False_556();
        }
        if (logic_uScript_DelayFixed_uScript_DelayFixed_553_Stopped == true)
        {
            Relay_False_551();
        }
    }
    
    /// <summary>
    /// Polls the running delay. The node's DrivenDelay() result replaces the driven flag, and the
    /// AfterDelay and Stopped outputs are examined only when that result is true; when it is false,
    /// nothing downstream runs.
    /// </summary>
    private void Relay_DrivenDelay_553()
    {
        // The duration field is refreshed from local_down_time_System_Single, but it is not passed
        // to DrivenDelay(), which takes no arguments.
        logic_uScript_DelayFixed_Duration_553 = local_down_time_System_Single;
        logic_uScript_DelayFixed_DrivenDelay_553 = logic_uScript_DelayFixed_uScript_DelayFixed_553.DrivenDelay();
        if (logic_uScript_DelayFixed_DrivenDelay_553 == true)
        {
            // Outputs are read straight from the node instead of into locals. Both are tested in
            // turn, so if both are true, Relay_False_556 runs before Relay_False_551.
            if (logic_uScript_DelayFixed_uScript_DelayFixed_553.AfterDelay == true)
            {
                Relay_False_556();
            }
            if (logic_uScript_DelayFixed_uScript_DelayFixed_553.Stopped == true)
            {
                Relay_False_551();
            }
        }
    }
    
    /// <summary>
    /// Writes local_down_System_Boolean, the same shared flag that Relay_True_549 and
    /// Relay_False_549 set, and then sets the trigger in Relay_In_559.
    /// </summary>
    private void Relay_True_556()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_556.True(out logic_uScriptAct_SetBool_Target_556);
        local_down_System_Boolean = logic_uScriptAct_SetBool_Target_556;
        bool logic_uScriptAct_SetBool_uScriptAct_SetBool_556_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_556.Out;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_556_Out == true)
        {
            Relay_In_559();
        }
    }
    
    /// <summary>
    /// This is the variant the delay calls after AfterDelay. It clears the shared down flag and
    /// then sets the trigger.
    /// </summary>
    private void Relay_False_556()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_556.False(out logic_uScriptAct_SetBool_Target_556);
        // The flag is stored before Relay_In_559 runs, so by the time the trigger node is called
        // the shared field already holds false.
        local_down_System_Boolean = logic_uScriptAct_SetBool_Target_556;
        bool logic_uScriptAct_SetBool_uScriptAct_SetBool_556_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_556.Out;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_556_Out == true)
        {
            Relay_In_559();
        }
    }
    
    /// <summary>
    /// One of four position setters (557, 562, 570, 579). Each copies its node's own value field
    /// into local_down_position_System_Int32 and then calls Relay_True_549; they differ only in the
    /// value field used and the state test that leads to them. This one is reached from a Yes on
    /// test 565.
    /// </summary>
    private void Relay_In_557()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_557.In(logic_uScriptAct_SetInt_Value_557, out logic_uScriptAct_SetInt_Target_557);
        local_down_position_System_Int32 = logic_uScriptAct_SetInt_Target_557;
        bool logic_uScriptAct_SetInt_uScriptAct_SetInt_557_Out = logic_uScriptAct_SetInt_uScriptAct_SetInt_557.Out;
        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_557_Out == true)
        {
            Relay_True_549();
        }
    }
    
    /// <summary>
    /// Destroys the effect stored in local_p_sword_magicR_BossEffectBody and, on Out, the left
    /// effect through Relay_In_569. It is the common follow-up of both Relay_True_577 and
    /// Relay_False_577.
    /// </summary>
    private void Relay_In_558()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_558 = local_p_sword_magicR_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_558.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_558);
        bool logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_558_Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_558.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_558_Out == true)
        {
            Relay_In_569();
        }
    }
    
    /// <summary>
    /// Passes the boss base, the node's trigger name and its hostOnly field to the trigger node. No
    /// output is read, so every path through Relay_True_556 or Relay_False_556 ends here.
    /// </summary>
    private void Relay_In_559()
    {
        logic_uScript_BossBaseStateSetTrigger_bossBase_559 = local_BossBase_BossBase;
        logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_559.In(logic_uScript_BossBaseStateSetTrigger_bossBase_559, logic_uScript_BossBaseStateSetTrigger_name_559, logic_uScript_BossBaseStateSetTrigger_hostOnly_559);
    }
    
    /// <summary>
    /// Sets local_hit_count_System_Int32 from the node's own value field. No output is followed, so
    /// the chain stops at this relay.
    /// </summary>
    private void Relay_In_560()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_560.In(logic_uScriptAct_SetInt_Value_560, out logic_uScriptAct_SetInt_Target_560);
        local_hit_count_System_Int32 = logic_uScriptAct_SetInt_Target_560;
    }
    
    /// <summary>
    /// Passes the boss base with the node's own enable, size and force fields. Relay_True_549 or
    /// Relay_False_549 has already written the shared down flag before this runs, and on Out the
    /// sequence continues to the target-range step.
    /// </summary>
    private void Relay_In_561()
    {
        logic_uScript_BossBaseSetInviolabilityArea_bossBase_561 = local_BossBase_BossBase;
        logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_561.In(logic_uScript_BossBaseSetInviolabilityArea_bossBase_561, logic_uScript_BossBaseSetInviolabilityArea_enable_561, logic_uScript_BossBaseSetInviolabilityArea_size_561, logic_uScript_BossBaseSetInviolabilityArea_force_561);
        bool logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_561_Out = logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_561.Out;
        if (logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_561_Out == true)
        {
            Relay_In_550();
        }
    }
    
    /// <summary>
    /// Position setter reached from a Yes on test 578; it follows the same pattern as Relay_In_557.
    /// </summary>
    private void Relay_In_562()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_562.In(logic_uScriptAct_SetInt_Value_562, out logic_uScriptAct_SetInt_Target_562);
        local_down_position_System_Int32 = logic_uScriptAct_SetInt_Target_562;
        bool logic_uScriptAct_SetInt_uScriptAct_SetInt_562_Out = logic_uScriptAct_SetInt_uScriptAct_SetInt_562.Out;
        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_562_Out == true)
        {
            Relay_True_549();
        }
    }
    
    /// <summary>
    /// Last test in the cascade 574, 580, 568, 564. Each earlier No falls through to the next test,
    /// and a Yes at any of them starts the same delay in Relay_In_553; a No here leaves the cascade
    /// for Relay_In_1159.
    /// </summary>
    private void Relay_In_564()
    {
        logic_uScript_MecanimStateIs_hash_564 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564.In(logic_uScript_MecanimStateIs_hash_564, logic_uScript_MecanimStateIs_name_564, logic_uScript_MecanimStateIs_hostOnly_564);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564_Yes == true)
        {
            Relay_In_553();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_564_No == true)
        {
            Relay_In_1159();
        }
    }
    
    /// <summary>
    /// Entry of a second cascade. A Yes sets a down position through Relay_In_557; a No tries
    /// Relay_In_545, whose Yes uses Relay_In_579 and whose No leaves for Relay_In_582.
    /// </summary>
    private void Relay_In_565()
    {
        logic_uScript_MecanimStateIs_hash_565 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565.In(logic_uScript_MecanimStateIs_hash_565, logic_uScript_MecanimStateIs_name_565, logic_uScript_MecanimStateIs_hostOnly_565);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565_Yes == true)
        {
            Relay_In_557();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_565_No == true)
        {
            Relay_In_545();
        }
    }
    
    /// <summary>
    /// Third test of the 574 cascade. For example, if the hash fails 574 and 580 but passes here,
    /// the delay starts from this relay and test 564 is never run.
    /// </summary>
    private void Relay_In_568()
    {
        logic_uScript_MecanimStateIs_hash_568 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568.In(logic_uScript_MecanimStateIs_hash_568, logic_uScript_MecanimStateIs_name_568, logic_uScript_MecanimStateIs_hostOnly_568);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568_Yes == true)
        {
            Relay_In_553();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_568_No == true)
        {
            Relay_In_564();
        }
    }
    
    /// <summary>
    /// Destroys the left effect after the right one, then goes to Relay_In_1149, the same target
    /// Relay_In_541 takes when local_chg_mode_System_Boolean is false.
    /// </summary>
    private void Relay_In_569()
    {
        logic_uScript_BossBaseDestroyBossEffect_effectBody_569 = local_p_sword_magicL_BossEffectBody;
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_569.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_569);
        bool logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_569_Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_569.Out;
        if (logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_569_Out == true)
        {
            Relay_In_1149();
        }
    }
    
    /// <summary>
    /// Position setter that uses its own value field 570 and, like the other three, continues to
    /// Relay_True_549 when its node reports Out.
    /// </summary>
    private void Relay_In_570()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_570.In(logic_uScriptAct_SetInt_Value_570, out logic_uScriptAct_SetInt_Target_570);
        local_down_position_System_Int32 = logic_uScriptAct_SetInt_Target_570;
        bool logic_uScriptAct_SetInt_uScriptAct_SetInt_570_Out = logic_uScriptAct_SetInt_uScriptAct_SetInt_570.Out;
        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_570_Out == true)
        {
            Relay_True_549();
        }
    }
    
    /// <summary>
    /// First test of the delay cascade, reached from a No on test 578. A Yes starts the delay; a No
    /// tries Relay_In_580.
    /// </summary>
    private void Relay_In_574()
    {
        logic_uScript_MecanimStateIs_hash_574 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574.In(logic_uScript_MecanimStateIs_hash_574, logic_uScript_MecanimStateIs_name_574, logic_uScript_MecanimStateIs_hostOnly_574);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574_Yes == true)
        {
            Relay_In_553();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_574_No == true)
        {
            Relay_In_580();
        }
    }
    
    /// <summary>
    /// Sets local_chg_mode_System_Boolean, the flag Relay_In_541 tests, and then destroys both
    /// sword effects through 558 and 569. The True and False variants run the same destruction and
    /// differ only in the stored flag.
    /// </summary>
    private void Relay_True_577()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_577.True(out logic_uScriptAct_SetBool_Target_577);
        local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_577;
        bool logic_uScriptAct_SetBool_uScriptAct_SetBool_577_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_577.Out;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_577_Out == true)
        {
            Relay_In_558();
        }
    }
    
    private void Relay_False_577()
    {
        logic_uScriptAct_SetBool_uScriptAct_SetBool_577.False(out logic_uScriptAct_SetBool_Target_577);
        local_chg_mode_System_Boolean = logic_uScriptAct_SetBool_Target_577;
        bool logic_uScriptAct_SetBool_uScriptAct_SetBool_577_Out = logic_uScriptAct_SetBool_uScriptAct_SetBool_577.Out;
        if (logic_uScriptAct_SetBool_uScriptAct_SetBool_577_Out == true)
        {
            Relay_In_558();
        }
    }
    
    /// <summary>
    /// Entry test that chooses between setting a down position (Yes, Relay_In_562) and the delay
    /// cascade (No, Relay_In_574). For example, a hash that fails this test and 574 but passes 580
    /// reaches Relay_In_553 through 574's No and 580's Yes.
    /// </summary>
    private void Relay_In_578()
    {
        logic_uScript_MecanimStateIs_hash_578 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578.In(logic_uScript_MecanimStateIs_hash_578, logic_uScript_MecanimStateIs_name_578, logic_uScript_MecanimStateIs_hostOnly_578);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578_Yes == true)
        {
            Relay_In_562();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578_No == true)
        {
            Relay_In_574();
        }
    }
    
    /// <summary>
    /// Position setter reached from a Yes on test 545. It writes its own value field and then sets
    /// the down flag through Relay_True_549.
    /// </summary>
    private void Relay_In_579()
    {
        logic_uScriptAct_SetInt_uScriptAct_SetInt_579.In(logic_uScriptAct_SetInt_Value_579, out logic_uScriptAct_SetInt_Target_579);
        local_down_position_System_Int32 = logic_uScriptAct_SetInt_Target_579;
        bool logic_uScriptAct_SetInt_uScriptAct_SetInt_579_Out = logic_uScriptAct_SetInt_uScriptAct_SetInt_579.Out;
        if (logic_uScriptAct_SetInt_uScriptAct_SetInt_579_Out == true)
        {
            Relay_True_549();
        }
    }
    
    /// <summary>
    /// Second test of the delay cascade. A Yes starts the delay in Relay_In_553; a No continues to
    /// Relay_In_568.
    /// </summary>
    private void Relay_In_580()
    {
        logic_uScript_MecanimStateIs_hash_580 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580.In(logic_uScript_MecanimStateIs_hash_580, logic_uScript_MecanimStateIs_name_580, logic_uScript_MecanimStateIs_hostOnly_580);
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580_Yes = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580.Yes;
        bool logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580_No = logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580.No;
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580_Yes == true)
        {
            Relay_In_553();
        }
        if (logic_uScript_MecanimStateIs_uScript_MecanimStateIs_580_No == true)
        {
            Relay_In_568();
        }
    }
}
