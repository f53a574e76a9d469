/*
 * Drives a boss through chains of node calls: two chains of effect-creation nodes, and two
 * matching branches that choose a movement from the animator state. In each effect chain, a node
 * copies the shared local_BossBase_BossBase into its own input field and calls In with its stored
 * name and position. It keeps the effectBody it gets back, and calls the next node only if Out is
 * true. The state branches compare the shared local_statehash_System_Int32 against stored names:
 * one match reads a rotate speed into a shared local and starts a rotation with it, while another
 * runs a fixed-frame delay and then a move-to-curb. Rotations, moves and delays are started by In,
 * advanced by separate Driven or DrivenDelay relays, and stopped by Cancel or Stop; each node
 * keeps its inputs in fields suffixed with its number.
 */
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Head of a ten-node chain (1600, 1602, 1604, 1607, 1609, 1610, 1612, 1615, 1616, 1618). The
    /// calls nest, so the whole chain runs inside this one call. It returns only after the last
    /// node finishes or after the first node whose Out is false.
    /// </summary>
    void Relay_In_1600()
    {
        // The boss reference is copied into this node's own field just before use, so the call
        // uses whatever local_BossBase_BossBase holds at that moment.
        logic_uScript_BossBaseCreateEffect_bossBase_1600 = local_BossBase_BossBase;
        // effectBody is written to a per-node field that none of these relays read back. It keeps
        // its value until this node runs again and overwrites it.
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1600.In(logic_uScript_BossBaseCreateEffect_bossBase_1600, logic_uScript_BossBaseCreateEffect_name_1600, logic_uScript_BossBaseCreateEffect_position_1600, out logic_uScript_BossBaseCreateEffect_effectBody_1600);
        // Out gates the hand-off: when it is false, 1602 and every later node of this chain are
        // skipped for this call.
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1600.Out )
        {
            Relay_In_1602();
        }
    }
    
    /// <summary>
    /// Runs only when 1600 reported Out in the same call. Its name_1602 and position_1602 inputs
    /// are separate fields, so changing one node's effect inputs leaves every other node unchanged.
    /// </summary>
    void Relay_In_1602()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1602 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1602.In(logic_uScript_BossBaseCreateEffect_bossBase_1602, logic_uScript_BossBaseCreateEffect_name_1602, logic_uScript_BossBaseCreateEffect_position_1602, out logic_uScript_BossBaseCreateEffect_effectBody_1602);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1602.Out )
        {
            Relay_In_1604();
        }
    }
    
    void Relay_In_1604()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1604 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1604.In(logic_uScript_BossBaseCreateEffect_bossBase_1604, logic_uScript_BossBaseCreateEffect_name_1604, logic_uScript_BossBaseCreateEffect_position_1604, out logic_uScript_BossBaseCreateEffect_effectBody_1604);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1604.Out )
        {
            Relay_In_1607();
        }
    }
    
    void Relay_In_1607()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1607 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1607.In(logic_uScript_BossBaseCreateEffect_bossBase_1607, logic_uScript_BossBaseCreateEffect_name_1607, logic_uScript_BossBaseCreateEffect_position_1607, out logic_uScript_BossBaseCreateEffect_effectBody_1607);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1607.Out )
        {
            Relay_In_1609();
        }
    }
    
    void Relay_In_1609()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1609 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1609.In(logic_uScript_BossBaseCreateEffect_bossBase_1609, logic_uScript_BossBaseCreateEffect_name_1609, logic_uScript_BossBaseCreateEffect_position_1609, out logic_uScript_BossBaseCreateEffect_effectBody_1609);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1609.Out )
        {
            // The next node is chosen by this call, not by numeric order: 1609 leads to 1610, but
            // 1607 leads to 1609, skipping numbers that belong to other nodes.
            Relay_In_1610();
        }
    }
    
    void Relay_In_1610()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1610 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1610.In(logic_uScript_BossBaseCreateEffect_bossBase_1610, logic_uScript_BossBaseCreateEffect_name_1610, logic_uScript_BossBaseCreateEffect_position_1610, out logic_uScript_BossBaseCreateEffect_effectBody_1610);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1610.Out )
        {
            Relay_In_1612();
        }
    }
    
    void Relay_In_1612()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1612 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1612.In(logic_uScript_BossBaseCreateEffect_bossBase_1612, logic_uScript_BossBaseCreateEffect_name_1612, logic_uScript_BossBaseCreateEffect_position_1612, out logic_uScript_BossBaseCreateEffect_effectBody_1612);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1612.Out )
        {
            Relay_In_1615();
        }
    }
    
    void Relay_In_1615()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1615 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1615.In(logic_uScript_BossBaseCreateEffect_bossBase_1615, logic_uScript_BossBaseCreateEffect_name_1615, logic_uScript_BossBaseCreateEffect_position_1615, out logic_uScript_BossBaseCreateEffect_effectBody_1615);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1615.Out )
        {
            Relay_In_1616();
        }
    }
    
    void Relay_In_1616()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1616 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1616.In(logic_uScript_BossBaseCreateEffect_bossBase_1616, logic_uScript_BossBaseCreateEffect_name_1616, logic_uScript_BossBaseCreateEffect_position_1616, out logic_uScript_BossBaseCreateEffect_effectBody_1616);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1616.Out )
        {
            Relay_In_1618();
        }
    }
    
    /// <summary>
    /// Last node of the first chain. It checks no Out and calls nothing, so the chain ends here
    /// whether or not this effect node reports success.
    /// </summary>
    void Relay_In_1618()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1618 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1618.In(logic_uScript_BossBaseCreateEffect_bossBase_1618, logic_uScript_BossBaseCreateEffect_name_1618, logic_uScript_BossBaseCreateEffect_position_1618, out logic_uScript_BossBaseCreateEffect_effectBody_1618);
    }
    
    /// <summary>
    /// Head of a separate fifteen-node chain (1620 through 1648) built the same way. It shares only
    /// local_BossBase_BossBase with the first chain, and neither chain calls into the other.
    /// </summary>
    void Relay_In_1620()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1620 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1620.In(logic_uScript_BossBaseCreateEffect_bossBase_1620, logic_uScript_BossBaseCreateEffect_name_1620, logic_uScript_BossBaseCreateEffect_position_1620, out logic_uScript_BossBaseCreateEffect_effectBody_1620);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1620.Out )
        {
            Relay_In_1623();
        }
    }
    
    void Relay_In_1623()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1623 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1623.In(logic_uScript_BossBaseCreateEffect_bossBase_1623, logic_uScript_BossBaseCreateEffect_name_1623, logic_uScript_BossBaseCreateEffect_position_1623, out logic_uScript_BossBaseCreateEffect_effectBody_1623);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1623.Out )
        {
            Relay_In_1625();
        }
    }
    
    void Relay_In_1625()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1625 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1625.In(logic_uScript_BossBaseCreateEffect_bossBase_1625, logic_uScript_BossBaseCreateEffect_name_1625, logic_uScript_BossBaseCreateEffect_position_1625, out logic_uScript_BossBaseCreateEffect_effectBody_1625);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1625.Out )
        {
            Relay_In_1627();
        }
    }
    
    void Relay_In_1627()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1627 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1627.In(logic_uScript_BossBaseCreateEffect_bossBase_1627, logic_uScript_BossBaseCreateEffect_name_1627, logic_uScript_BossBaseCreateEffect_position_1627, out logic_uScript_BossBaseCreateEffect_effectBody_1627);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1627.Out )
        {
            Relay_In_1628();
        }
    }
    
    /// <summary>
    /// As in the first chain, the link order comes from the calls alone: 1628 hands off to 1631,
    /// and 1632 to 1635.
    /// </summary>
    void Relay_In_1628()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1628 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1628.In(logic_uScript_BossBaseCreateEffect_bossBase_1628, logic_uScript_BossBaseCreateEffect_name_1628, logic_uScript_BossBaseCreateEffect_position_1628, out logic_uScript_BossBaseCreateEffect_effectBody_1628);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1628.Out )
        {
            Relay_In_1631();
        }
    }
    
    void Relay_In_1631()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1631 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1631.In(logic_uScript_BossBaseCreateEffect_bossBase_1631, logic_uScript_BossBaseCreateEffect_name_1631, logic_uScript_BossBaseCreateEffect_position_1631, out logic_uScript_BossBaseCreateEffect_effectBody_1631);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1631.Out )
        {
            Relay_In_1632();
        }
    }
    
    void Relay_In_1632()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1632 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1632.In(logic_uScript_BossBaseCreateEffect_bossBase_1632, logic_uScript_BossBaseCreateEffect_name_1632, logic_uScript_BossBaseCreateEffect_position_1632, out logic_uScript_BossBaseCreateEffect_effectBody_1632);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1632.Out )
        {
            Relay_In_1635();
        }
    }
    
    void Relay_In_1635()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1635 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1635.In(logic_uScript_BossBaseCreateEffect_bossBase_1635, logic_uScript_BossBaseCreateEffect_name_1635, logic_uScript_BossBaseCreateEffect_position_1635, out logic_uScript_BossBaseCreateEffect_effectBody_1635);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1635.Out )
        {
            Relay_In_1636();
        }
    }
    
    void Relay_In_1636()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1636 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1636.In(logic_uScript_BossBaseCreateEffect_bossBase_1636, logic_uScript_BossBaseCreateEffect_name_1636, logic_uScript_BossBaseCreateEffect_position_1636, out logic_uScript_BossBaseCreateEffect_effectBody_1636);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1636.Out )
        {
            Relay_In_1639();
        }
    }
    
    void Relay_In_1639()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1639 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1639.In(logic_uScript_BossBaseCreateEffect_bossBase_1639, logic_uScript_BossBaseCreateEffect_name_1639, logic_uScript_BossBaseCreateEffect_position_1639, out logic_uScript_BossBaseCreateEffect_effectBody_1639);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1639.Out )
        {
            Relay_In_1640();
        }
    }
    
    void Relay_In_1640()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1640 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1640.In(logic_uScript_BossBaseCreateEffect_bossBase_1640, logic_uScript_BossBaseCreateEffect_name_1640, logic_uScript_BossBaseCreateEffect_position_1640, out logic_uScript_BossBaseCreateEffect_effectBody_1640);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1640.Out )
        {
            Relay_In_1642();
        }
    }
    
    void Relay_In_1642()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1642 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1642.In(logic_uScript_BossBaseCreateEffect_bossBase_1642, logic_uScript_BossBaseCreateEffect_name_1642, logic_uScript_BossBaseCreateEffect_position_1642, out logic_uScript_BossBaseCreateEffect_effectBody_1642);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1642.Out )
        {
            Relay_In_1644();
        }
    }
    
    void Relay_In_1644()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1644 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1644.In(logic_uScript_BossBaseCreateEffect_bossBase_1644, logic_uScript_BossBaseCreateEffect_name_1644, logic_uScript_BossBaseCreateEffect_position_1644, out logic_uScript_BossBaseCreateEffect_effectBody_1644);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1644.Out )
        {
            Relay_In_1646();
        }
    }
    
    void Relay_In_1646()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1646 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1646.In(logic_uScript_BossBaseCreateEffect_bossBase_1646, logic_uScript_BossBaseCreateEffect_name_1646, logic_uScript_BossBaseCreateEffect_position_1646, out logic_uScript_BossBaseCreateEffect_effectBody_1646);
        if ( logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1646.Out )
        {
            Relay_In_1648();
        }
    }
    
    /// <summary>
    /// Tail of the second chain; like 1618, it ignores Out and starts no further node. To extend
    /// the chain, this relay would need an Out check that calls the new node.
    /// </summary>
    void Relay_In_1648()
    {
        logic_uScript_BossBaseCreateEffect_bossBase_1648 = local_BossBase_BossBase;
        logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1648.In(logic_uScript_BossBaseCreateEffect_bossBase_1648, logic_uScript_BossBaseCreateEffect_name_1648, logic_uScript_BossBaseCreateEffect_position_1648, out logic_uScript_BossBaseCreateEffect_effectBody_1648);
    }
    
    /// <summary>
    /// Second state test of the first branch, reached when 1656 does not match. A match starts the
    /// fixed-frame delay at 1654; no match passes control to Relay_In_1869.
    /// </summary>
    void Relay_In_1653()
    {
        // The shared state hash is read at call time, so it must already hold the current value
        // when this relay runs.
        logic_uScript_MecanimStateIs_hash_1653 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1653.In(logic_uScript_MecanimStateIs_hash_1653, logic_uScript_MecanimStateIs_name_1653, logic_uScript_MecanimStateIs_hostOnly_1653);
        // Yes and No are tested in two separate ifs rather than an if/else. If both were true, the
        // whole Yes path would finish before the No path starts; if neither is true, nothing
        // follows.
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1653.Yes )
        {
            Relay_In_1654();
        }
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1653.No )
        {
            Relay_In_1869();
        }
    }
    /// <summary>
    /// Starts this branch's delay. The flag is set to true right after In and stays true until
    /// Relay_DrivenDelay_1654 replaces it with the value DrivenDelay() returns.
    /// </summary>
    void Relay_In_1654()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1654.In(logic_uScript_DelayFixedFrame_Duration_1654, logic_uScript_DelayFixedFrame_Fps_1654, logic_uScript_DelayFixedFrame_SingleFrame_1654, logic_uScript_DelayFixedFrame_StopSignal_1654);
        logic_uScript_DelayFixedFrame_DrivenDelay_1654 = true;
        // If In already reports AfterDelay, the move at 1662 starts within this same call instead
        // of waiting for a later poll.
        if ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1654.AfterDelay )
        {
            Relay_In_1662();
        }
    }
    /// <summary>
    /// Stop receives the same four stored inputs as In and is followed by the same AfterDelay
    /// check. Stopping can therefore still start the move at 1662 if the delay node reports
    /// AfterDelay at that point.
    /// </summary>
    void Relay_Stop_1654()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1654.Stop(logic_uScript_DelayFixedFrame_Duration_1654, logic_uScript_DelayFixedFrame_Fps_1654, logic_uScript_DelayFixedFrame_SingleFrame_1654, logic_uScript_DelayFixedFrame_StopSignal_1654);
        logic_uScript_DelayFixedFrame_DrivenDelay_1654 = true;
        if ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1654.AfterDelay )
        {
            Relay_In_1662();
        }
    }
    /// <summary>
    /// Polling entry for the delay: it advances to 1662 only when DrivenDelay() returns true and
    /// AfterDelay is also set. For example, DrivenDelay() true with AfterDelay false leaves the
    /// flag true and starts nothing.
    /// </summary>
    void Relay_DrivenDelay_1654()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_1654 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1654.DrivenDelay();
        if ( logic_uScript_DelayFixedFrame_DrivenDelay_1654 && 
             logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1654.AfterDelay )
        {
            Relay_In_1662();
        }
    }
    
    /// <summary>
    /// Starts a rotation with the speed that 1657 last stored in local_1651_System_Single; if 1657
    /// wrote 2.5, speed0 becomes 2.5 here. The other inputs (to0, permissible0, linear0,
    /// stopSignals) are passed from their fields unchanged.
    /// </summary>
    void Relay_In_1655()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1655 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1655 = local_1651_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1655.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1655, logic_uScript_BossBaseRotateByDirectionTo_to0_1655, logic_uScript_BossBaseRotateByDirectionTo_speed0_1655, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1655, logic_uScript_BossBaseRotateByDirectionTo_linear0_1655, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1655);
        // Driven stays true after In until Relay_Driven_1655 overwrites it with the result of
        // Driven().
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1655 = true;
    }
    
    /// <summary>
    /// Cancel re-reads the boss and the shared speed first, so its arguments match the current
    /// locals rather than the values used at In. A speed that 1657 changed since then is passed
    /// here.
    /// </summary>
    void Relay_Cancel_1655()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1655 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1655 = local_1651_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1655.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1655, logic_uScript_BossBaseRotateByDirectionTo_to0_1655, logic_uScript_BossBaseRotateByDirectionTo_speed0_1655, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1655, logic_uScript_BossBaseRotateByDirectionTo_linear0_1655, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1655);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1655 = true;
    }
    
    /// <summary>
    /// Driven() takes no arguments, so refreshing the two input fields here only keeps them current
    /// for a later In or Cancel.
    /// </summary>
    void Relay_Driven_1655()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1655 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1655 = local_1651_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1655 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1655.Driven();
        // The branch is empty: the rotation node has no follow-up, so Driven's result only updates
        // the flag.
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1655 )
        {
        }
    }
    
    /// <summary>
    /// Entry of the first state branch. A match on the stored name leads to the rotate-speed read
    /// at 1657; a miss falls through to the second test at 1653.
    /// </summary>
    void Relay_In_1656()
    {
        logic_uScript_MecanimStateIs_hash_1656 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1656.In(logic_uScript_MecanimStateIs_hash_1656, logic_uScript_MecanimStateIs_name_1656, logic_uScript_MecanimStateIs_hostOnly_1656);
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1656.Yes )
        {
            Relay_In_1657();
        }
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1656.No )
        {
            // Because 1653 reads the same shared hash, a miss here and a match there are decided
            // on the same state value if nothing changes it in between.
            Relay_In_1653();
        }
    }
    
    void Relay_In_1657()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_1657 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1657.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_1657, logic_uScript_BossBaseGetRotateSpeed_to0_1657, out logic_uScript_BossBaseGetRotateSpeed_speed_1657);
        // The speed is copied into local_1651_System_Single before Out is checked. The shared
        // local therefore changes even when Out is false and 1655 is not started, and a later
        // Cancel or Driven of 1655 reads the new value.
        local_1651_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_1657;
        if ( logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1657.Out )
        {
            // Rotation starts only after a successful speed read, so on the normal path speed0
            // always holds the value from this call.
            Relay_In_1655();
        }
    }
    
    /// <summary>
    /// Move started after the 1654 delay. Like the rotations, it sets its Driven flag true and
    /// leaves progress and stopping to Relay_Driven_1662 and Relay_Cancel_1662.
    /// </summary>
    void Relay_In_1662()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1662 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1662.In(logic_uScript_BossBaseMoveToCurb_bossBase0_1662, logic_uScript_BossBaseMoveToCurb_to0_1662, logic_uScript_BossBaseMoveToCurb_range0_1662, logic_uScript_BossBaseMoveToCurb_speed0_1662, logic_uScript_BossBaseMoveToCurb_stopSignals_1662);
        logic_uScript_BossBaseMoveToCurb_Driven_1662 = true;
    }
    
    void Relay_Cancel_1662()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1662 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1662.Cancel(logic_uScript_BossBaseMoveToCurb_bossBase0_1662, logic_uScript_BossBaseMoveToCurb_to0_1662, logic_uScript_BossBaseMoveToCurb_range0_1662, logic_uScript_BossBaseMoveToCurb_speed0_1662, logic_uScript_BossBaseMoveToCurb_stopSignals_1662);
        logic_uScript_BossBaseMoveToCurb_Driven_1662 = true;
    }
    
    void Relay_Driven_1662()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1662 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_Driven_1662 = logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1662.Driven();
        // Empty branch: the move has no follow-up relay, so completing it starts nothing else
        // here.
        if ( logic_uScript_BossBaseMoveToCurb_Driven_1662 )
        {
        }
    }
    
    /// <summary>
    /// Fallback test of the second branch, reached from 1666 on a miss. It has only a Yes path, so
    /// when neither 1666 nor this node matches, the branch ends without doing anything.
    /// </summary>
    void Relay_In_1664()
    {
        logic_uScript_MecanimStateIs_hash_1664 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1664.In(logic_uScript_MecanimStateIs_hash_1664, logic_uScript_MecanimStateIs_name_1664, logic_uScript_MecanimStateIs_hostOnly_1664);
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1664.Yes )
        {
            Relay_In_1672();
        }
    }
    
    /// <summary>
    /// Entry of the second branch, built like 1656. A match reads a rotate speed (1671) and rotates
    /// with it (1667); a miss tries 1664, which on a match waits (1672) and then moves (1669).
    /// </summary>
    void Relay_In_1666()
    {
        logic_uScript_MecanimStateIs_hash_1666 = local_statehash_System_Int32;
        logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1666.In(logic_uScript_MecanimStateIs_hash_1666, logic_uScript_MecanimStateIs_name_1666, logic_uScript_MecanimStateIs_hostOnly_1666);
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1666.Yes )
        {
            Relay_In_1671();
        }
        if ( logic_uScript_MecanimStateIs_uScript_MecanimStateIs_1666.No )
        {
            Relay_In_1664();
        }
    }
    
    /// <summary>
    /// Rotation for the second branch. Its speed comes from local_1674_System_Single, written by
    /// 1671, which is separate from local_1651_System_Single, so each branch's rotation reads only
    /// its own speed.
    /// </summary>
    void Relay_In_1667()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1667 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1667 = local_1674_System_Single;
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1667.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1667, logic_uScript_BossBaseRotateByDirectionTo_to0_1667, logic_uScript_BossBaseRotateByDirectionTo_speed0_1667, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1667, logic_uScript_BossBaseRotateByDirectionTo_linear0_1667, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1667);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1667 = true;
    }
    
    void Relay_Cancel_1667()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1667 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1667 = local_1674_System_Single;
        // As with 1655, Cancel passes the current value of local_1674_System_Single, which may
        // differ from the speed used at In.
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1667.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1667, logic_uScript_BossBaseRotateByDirectionTo_to0_1667, logic_uScript_BossBaseRotateByDirectionTo_speed0_1667, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1667, logic_uScript_BossBaseRotateByDirectionTo_linear0_1667, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1667);
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1667 = true;
    }
    
    void Relay_Driven_1667()
    {
        logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1667 = local_BossBase_BossBase;
        logic_uScript_BossBaseRotateByDirectionTo_speed0_1667 = local_1674_System_Single;
        // The flag tracks only the latest Driven() result; the empty branch below means no node
        // follows the rotation.
        logic_uScript_BossBaseRotateByDirectionTo_Driven_1667 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1667.Driven();
        if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1667 )
        {
        }
    }
    
    /// <summary>
    /// Move started only from the 1672 delay path. It has no follow-up relay, and its Driven branch
    /// is empty like 1662's.
    /// </summary>
    void Relay_In_1669()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1669 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1669.In(logic_uScript_BossBaseMoveToCurb_bossBase0_1669, logic_uScript_BossBaseMoveToCurb_to0_1669, logic_uScript_BossBaseMoveToCurb_range0_1669, logic_uScript_BossBaseMoveToCurb_speed0_1669, logic_uScript_BossBaseMoveToCurb_stopSignals_1669);
        logic_uScript_BossBaseMoveToCurb_Driven_1669 = true;
    }
    
    void Relay_Cancel_1669()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1669 = local_BossBase_BossBase;
        logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1669.Cancel(logic_uScript_BossBaseMoveToCurb_bossBase0_1669, logic_uScript_BossBaseMoveToCurb_to0_1669, logic_uScript_BossBaseMoveToCurb_range0_1669, logic_uScript_BossBaseMoveToCurb_speed0_1669, logic_uScript_BossBaseMoveToCurb_stopSignals_1669);
        logic_uScript_BossBaseMoveToCurb_Driven_1669 = true;
    }
    
    void Relay_Driven_1669()
    {
        logic_uScript_BossBaseMoveToCurb_bossBase0_1669 = local_BossBase_BossBase;
        // Only the boss field is refreshed before Driven(); to0, range0, speed0 and stopSignals
        // keep the values set elsewhere in the class.
        logic_uScript_BossBaseMoveToCurb_Driven_1669 = logic_uScript_BossBaseMoveToCurb_uScript_BossBaseMoveToCurb_1669.Driven();
        if ( logic_uScript_BossBaseMoveToCurb_Driven_1669 )
        {
        }
    }
    
    void Relay_In_1671()
    {
        logic_uScript_BossBaseGetRotateSpeed_bossBase_1671 = local_BossBase_BossBase;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1671.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_1671, logic_uScript_BossBaseGetRotateSpeed_to0_1671, out logic_uScript_BossBaseGetRotateSpeed_speed_1671);
        // Same order as 1657: local_1674_System_Single is written before Out is tested. A false
        // Out therefore still changes the speed that Cancel and Driven of 1667 pass on.
        local_1674_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_1671;
        if ( logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_1671.Out )
        {
            Relay_In_1667();
        }
    }
    
    /// <summary>
    /// Delay of the second branch. In, Stop and Relay_DrivenDelay_1672 each start the move at 1669
    /// once AfterDelay is true, and the poll also requires DrivenDelay() to return true.
    /// </summary>
    void Relay_In_1672()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1672.In(logic_uScript_DelayFixedFrame_Duration_1672, logic_uScript_DelayFixedFrame_Fps_1672, logic_uScript_DelayFixedFrame_SingleFrame_1672, logic_uScript_DelayFixedFrame_StopSignal_1672);
        logic_uScript_DelayFixedFrame_DrivenDelay_1672 = true;
        if ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1672.AfterDelay )
        {
            Relay_In_1669();
        }
    }
    /// <summary>
    /// Stop uses the same stored duration, fps, single-frame and stop-signal inputs as In, so
    /// changing those fields affects both calls.
    /// </summary>
    void Relay_Stop_1672()
    {
        logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1672.Stop(logic_uScript_DelayFixedFrame_Duration_1672, logic_uScript_DelayFixedFrame_Fps_1672, logic_uScript_DelayFixedFrame_SingleFrame_1672, logic_uScript_DelayFixedFrame_StopSignal_1672);
        logic_uScript_DelayFixedFrame_DrivenDelay_1672 = true;
        if ( logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1672.AfterDelay )
        {
            Relay_In_1669();
        }
    }
    /// <summary>
    /// For example, a poll where DrivenDelay() returns false sets the flag false and skips 1669,
    /// even if AfterDelay is already true.
    /// </summary>
    void Relay_DrivenDelay_1672()
    {
        logic_uScript_DelayFixedFrame_DrivenDelay_1672 = logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1672.DrivenDelay();
        if ( logic_uScript_DelayFixedFrame_DrivenDelay_1672 && 
             logic_uScript_DelayFixedFrame_uScript_DelayFixedFrame_1672.AfterDelay )
        {
            Relay_In_1669();
        }
    }
    
}
