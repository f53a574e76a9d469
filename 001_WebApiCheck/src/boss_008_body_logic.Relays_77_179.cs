/*
 * Drives three boss parts, held in bodyBoss, rightBoss and leftBoss, through a graph of relay
 * methods: each Relay method copies its inputs from shared fields, calls the node's In, Stop or
 * DrivenDelay, reads the node's result flags and calls the next relay directly. A GUI handler
 * starts each pass, a chain of Relay_In calls draws a row of buttons, and every button click
 * starts with a transition on bodyBoss; in most sequences it then moves the right hand and then
 * the left, each step gated on the previous step's Out. Charge effects are created into locals and
 * later destroyed from those same locals, and a fixed delay times the special attack wait from
 * local_spatk_loop_wait_System_Single. Break and down events store the affected part's name in
 * local_180_System_String before any of their relays run. Apart from delay 173, whose outputs can
 * also fire from Relay_DrivenDelay_173, each sequence finishes inside the call that started it.
 */
using UnityEngine;
using System;
[NodePath("Graphs")]

[FriendlyName("Untitled", "")]
public partial class boss_008_body_logic : uScriptLogic
{
    /// <summary>
    /// A click steps all three parts in order: body (79), then right hand (82), then the 76 chain.
    /// Each step runs only if the previous transition reports Out.
    /// </summary>
    private void Relay_OnButtonClicked_77()
    {
        // The click handler makes only the first call. Each transition relay calls the next one
        // itself, so the whole body, right hand and 76 sequence has finished before this method
        // returns.
        Relay_In_79();
    }

    private void Relay_OnButtonDown_77()
    {
    }

    private void Relay_OnButtonHeld_77()
    {
    }

    private void Relay_OnButtonUp_77()
    {
    }

    /// <summary>
    /// The debug buttons chain onto each other: each button's In draws the next one when it reports
    /// Out, in the order 77, 83, 90, 95, 105, 113, 117, 126, 130, 162. Removing a link hides every
    /// button after it.
    /// </summary>
    private void Relay_In_77()
    {
        // All six button settings are node fields that no relay in this class assigns. Each draw
        // passes them unchanged, so the label, texture, tooltip, style, options and identifier
        // stay whatever those fields hold.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.In(logic_uScriptAct_GUILayoutButton_Text_77, logic_uScriptAct_GUILayoutButton_Texture_77, logic_uScriptAct_GUILayoutButton_Tooltip_77, logic_uScriptAct_GUILayoutButton_Style_77, logic_uScriptAct_GUILayoutButton_Options_77, logic_uScriptAct_GUILayoutButton_identifier_77);
        // The flag is copied into a local right after In returns, and only that local decides
        // whether the next button in the draw chain is drawn on this pass.
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77_Out )
        {
            Relay_In_83();
            // The return only ends the method once the next button has been handed control. With
            // nothing after the if it changes no behaviour here, but any step added below it would
            // run only when Out is false.
            return;
        }
    }

    /// <summary>
    /// Every transition below follows the same rule. A part changes state only when the previous
    /// part's transition reported Out, so if one fails, the parts after it keep their current
    /// state.
    /// </summary>
    private void Relay_In_79()
    {
        {
            // The target is copied from bodyBoss on every call, just before In, so if bodyBoss is
            // replaced the next click acts on the new object.
            logic_uScript_BossBaseStateTransition_bossBase_79 = bodyBoss;
        }
        // The state name and hostOnly flag come from node fields that this relay leaves alone.
        // Between nodes 79, 87, 88 and the others, only the target part and those fields differ.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_79.In(logic_uScript_BossBaseStateTransition_bossBase_79, logic_uScript_BossBaseStateTransition_name_79, logic_uScript_BossBaseStateTransition_hostOnly_79);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_79_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_79.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_79_Out )
        {
            // Worked case: if 79 reports Out but 82 does not, the body and right-hand transitions
            // have both been attempted, and only Relay_In_76 is skipped.
            Relay_In_82();
            return;
        }
    }

    private void Relay_In_82()
    {
        {
            // rightBoss is re-read on each call, like bodyBoss in 79.
            logic_uScript_BossBaseStateTransition_bossBase_82 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_82.In(logic_uScript_BossBaseStateTransition_bossBase_82, logic_uScript_BossBaseStateTransition_name_82, logic_uScript_BossBaseStateTransition_hostOnly_82);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_82_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_82.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_82_Out )
        {
            // Relay_In_76 is reached only from here, so it runs only after both the body and the
            // right hand report Out.
            Relay_In_76();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (87), then left hand (85), then on to 68. The right hand is not
    /// stepped on this path.
    /// </summary>
    private void Relay_OnButtonClicked_83()
    {
        // The whole 83 sequence, body then left hand then 68, runs synchronously inside this call.
        Relay_In_87();
    }

    private void Relay_OnButtonDown_83()
    {
    }

    private void Relay_OnButtonHeld_83()
    {
    }

    private void Relay_OnButtonUp_83()
    {
    }

    private void Relay_In_83()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.In(logic_uScriptAct_GUILayoutButton_Text_83, logic_uScriptAct_GUILayoutButton_Texture_83, logic_uScriptAct_GUILayoutButton_Tooltip_83, logic_uScriptAct_GUILayoutButton_Style_83, logic_uScriptAct_GUILayoutButton_Options_83, logic_uScriptAct_GUILayoutButton_identifier_83);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83_Out )
        {
            // Button 83's Out is the only way button 90 and every button after it get drawn.
            Relay_In_90();
            return;
        }
    }

    /// <summary>
    /// This node shares its next step, Relay_In_68, with 93 and 111.
    /// </summary>
    private void Relay_In_85()
    {
        {
            // leftBoss is read fresh on each call, so the 83 sequence targets whatever object that
            // field holds when the click happens.
            logic_uScript_BossBaseStateTransition_bossBase_85 = leftBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_85.In(logic_uScript_BossBaseStateTransition_bossBase_85, logic_uScript_BossBaseStateTransition_name_85, logic_uScript_BossBaseStateTransition_hostOnly_85);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_85_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_85.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_85_Out )
        {
            // Relay_In_68 is reached from 85, 93 and 111, so any change to it alters the end of
            // the 83, 90 and 109 click sequences together.
            Relay_In_68();
            return;
        }
    }

    private void Relay_In_87()
    {
        {
            // Node 87 is a separate instance from 79, 88 and the other body nodes, so its name and
            // hostOnly fields can differ even though the target is the same bodyBoss.
            logic_uScript_BossBaseStateTransition_bossBase_87 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_87.In(logic_uScript_BossBaseStateTransition_bossBase_87, logic_uScript_BossBaseStateTransition_name_87, logic_uScript_BossBaseStateTransition_hostOnly_87);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_87_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_87.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_87_Out )
        {
            // A failed body transition here stops the sequence before the left hand and 68 run.
            Relay_In_85();
            return;
        }
    }

    private void Relay_In_88()
    {
        {
            // Node 88 is the first of three gated steps in the 90 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_88 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_88.In(logic_uScript_BossBaseStateTransition_bossBase_88, logic_uScript_BossBaseStateTransition_name_88, logic_uScript_BossBaseStateTransition_hostOnly_88);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_88_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_88.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_88_Out )
        {
            // Only a body Out lets the right hand at 92 move. Otherwise both hands and 68 are
            // skipped.
            Relay_In_92();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (88), then right hand (92), then left hand (93), then on to 68.
    /// </summary>
    private void Relay_OnButtonClicked_90()
    {
        // The click hands off to the body transition at 88 and does nothing else.
        Relay_In_88();
    }

    private void Relay_OnButtonDown_90()
    {
    }

    private void Relay_OnButtonHeld_90()
    {
    }

    private void Relay_OnButtonUp_90()
    {
    }

    private void Relay_In_90()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.In(logic_uScriptAct_GUILayoutButton_Text_90, logic_uScriptAct_GUILayoutButton_Texture_90, logic_uScriptAct_GUILayoutButton_Tooltip_90, logic_uScriptAct_GUILayoutButton_Style_90, logic_uScriptAct_GUILayoutButton_Options_90, logic_uScriptAct_GUILayoutButton_identifier_90);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90_Out )
        {
            // Button 95 is drawn only on passes where button 90 reports Out.
            Relay_In_95();
            return;
        }
    }

    private void Relay_In_92()
    {
        {
            // The right-hand step of the 90 sequence runs only after 88 has reported Out.
            logic_uScript_BossBaseStateTransition_bossBase_92 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_92.In(logic_uScript_BossBaseStateTransition_bossBase_92, logic_uScript_BossBaseStateTransition_name_92, logic_uScript_BossBaseStateTransition_hostOnly_92);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_92_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_92.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_92_Out )
        {
            // Worked case: if 92 does not report Out, the body has moved, the right hand was
            // attempted, and the left hand at 93 and 68 are both skipped.
            Relay_In_93();
            return;
        }
    }

    private void Relay_In_93()
    {
        {
            // The left hand of the 90 sequence moves last, and only after both earlier steps
            // report Out.
            logic_uScript_BossBaseStateTransition_bossBase_93 = leftBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_93.In(logic_uScript_BossBaseStateTransition_bossBase_93, logic_uScript_BossBaseStateTransition_name_93, logic_uScript_BossBaseStateTransition_hostOnly_93);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_93_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_93.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_93_Out )
        {
            // This is the third relay that leads to 68, after 85 and 111.
            Relay_In_68();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (100), then right (96), then left (97), and ends there.
    /// </summary>
    private void Relay_OnButtonClicked_95()
    {
        // The click starts with the body at 100. Unlike 83 and 90, this sequence never reaches 68.
        Relay_In_100();
    }

    private void Relay_OnButtonDown_95()
    {
    }

    private void Relay_OnButtonHeld_95()
    {
    }

    private void Relay_OnButtonUp_95()
    {
    }

    private void Relay_In_95()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.In(logic_uScriptAct_GUILayoutButton_Text_95, logic_uScriptAct_GUILayoutButton_Texture_95, logic_uScriptAct_GUILayoutButton_Tooltip_95, logic_uScriptAct_GUILayoutButton_Style_95, logic_uScriptAct_GUILayoutButton_Options_95, logic_uScriptAct_GUILayoutButton_identifier_95);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95_Out )
        {
            // Button 105 is drawn only on passes where button 95 reports Out.
            Relay_In_105();
            return;
        }
    }

    private void Relay_In_96()
    {
        {
            // Node 96 runs only from 100, after a body Out in the 95 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_96 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96.In(logic_uScript_BossBaseStateTransition_bossBase_96, logic_uScript_BossBaseStateTransition_name_96, logic_uScript_BossBaseStateTransition_hostOnly_96);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_96_Out )
        {
            // The left hand at 97 is attempted only if this right-hand transition reports Out.
            Relay_In_97();
            return;
        }
    }

    /// <summary>
    /// There is no Out check here, so this sequence stops after the left-hand transition.
    /// </summary>
    private void Relay_In_97()
    {
        {
            // leftBoss is copied here just before the last transition of the 95 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_97 = leftBoss;
        }
        // Whatever this transition reports is ignored, because no relay follows it.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_97.In(logic_uScript_BossBaseStateTransition_bossBase_97, logic_uScript_BossBaseStateTransition_name_97, logic_uScript_BossBaseStateTransition_hostOnly_97);
    }

    private void Relay_In_100()
    {
        {
            // Node 100 is the body step and first gate of the 95 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_100 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_100.In(logic_uScript_BossBaseStateTransition_bossBase_100, logic_uScript_BossBaseStateTransition_name_100, logic_uScript_BossBaseStateTransition_hostOnly_100);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_100_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_100.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_100_Out )
        {
            // If the body does not report Out, neither hand moves on this click.
            Relay_In_96();
            return;
        }
    }

    private void Relay_In_102()
    {
        {
            // Node 102 is the second step of the 105 sequence and runs only after 104 reports Out.
            logic_uScript_BossBaseStateTransition_bossBase_102 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_102.In(logic_uScript_BossBaseStateTransition_bossBase_102, logic_uScript_BossBaseStateTransition_name_102, logic_uScript_BossBaseStateTransition_hostOnly_102);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_102_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_102.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_102_Out )
        {
            // The left hand at 108 moves only after this right-hand transition reports Out.
            Relay_In_108();
            return;
        }
    }

    private void Relay_In_104()
    {
        {
            // Node 104 is the body step that opens the 105 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_104 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_104.In(logic_uScript_BossBaseStateTransition_bossBase_104, logic_uScript_BossBaseStateTransition_name_104, logic_uScript_BossBaseStateTransition_hostOnly_104);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_104_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_104.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_104_Out )
        {
            // Worked case: if the body reports Out but 102 does not, the right hand was attempted
            // and the left hand at 108 never runs.
            Relay_In_102();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (104), then right (102), then left (108).
    /// </summary>
    private void Relay_OnButtonClicked_105()
    {
        // The click handler only enters the body transition, and gating continues inside the
        // chain.
        Relay_In_104();
    }

    private void Relay_OnButtonDown_105()
    {
    }

    private void Relay_OnButtonHeld_105()
    {
    }

    private void Relay_OnButtonUp_105()
    {
    }

    private void Relay_In_105()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.In(logic_uScriptAct_GUILayoutButton_Text_105, logic_uScriptAct_GUILayoutButton_Texture_105, logic_uScriptAct_GUILayoutButton_Tooltip_105, logic_uScriptAct_GUILayoutButton_Style_105, logic_uScriptAct_GUILayoutButton_Options_105, logic_uScriptAct_GUILayoutButton_identifier_105);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105_Out )
        {
            // Button 113 is drawn only on passes where button 105 reports Out.
            Relay_In_113();
            return;
        }
    }

    private void Relay_In_108()
    {
        {
            // Node 108 is the final left-hand step of the 105 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_108 = leftBoss;
        }
        // No Out is read here, so the 105 sequence ends after this call, whatever its result.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_108.In(logic_uScript_BossBaseStateTransition_bossBase_108, logic_uScript_BossBaseStateTransition_name_108, logic_uScript_BossBaseStateTransition_hostOnly_108);
    }

    /// <summary>
    /// Button 109 starts the button chain by drawing button 77. Its click moves the body and then
    /// continues to 68.
    /// </summary>
    private void Relay_OnButtonClicked_109()
    {
        // The 109 sequence is the shortest that reaches 68: one gated body transition and then
        // Relay_In_68.
        Relay_In_111();
    }

    private void Relay_OnButtonDown_109()
    {
    }

    private void Relay_OnButtonHeld_109()
    {
    }

    private void Relay_OnButtonUp_109()
    {
    }

    private void Relay_In_109()
    {
        // Button 109 is drawn before button 77, and 77 is drawn only if this draw reports Out, so
        // every other button depends on this one.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.In(logic_uScriptAct_GUILayoutButton_Text_109, logic_uScriptAct_GUILayoutButton_Texture_109, logic_uScriptAct_GUILayoutButton_Tooltip_109, logic_uScriptAct_GUILayoutButton_Style_109, logic_uScriptAct_GUILayoutButton_Options_109, logic_uScriptAct_GUILayoutButton_identifier_109);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109_Out )
        {
            // Every button drawn in this class is reached through this call. If 109 does not
            // report Out, nothing after it is drawn on this pass.
            Relay_In_77();
            return;
        }
    }

    private void Relay_In_111()
    {
        {
            // Node 111 targets bodyBoss with its own name and hostOnly fields, separate from the
            // other body nodes.
            logic_uScript_BossBaseStateTransition_bossBase_111 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_111.In(logic_uScript_BossBaseStateTransition_bossBase_111, logic_uScript_BossBaseStateTransition_name_111, logic_uScript_BossBaseStateTransition_hostOnly_111);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_111_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_111.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_111_Out )
        {
            // Relay_In_68 runs here only when the body transition reports Out, as it does from 85
            // and 93.
            Relay_In_68();
            return;
        }
    }

    /// <summary>
    /// Button 113 changes only the body's state, through 114.
    /// </summary>
    private void Relay_OnButtonClicked_113()
    {
        // This click runs one transition and starts no further steps, since 114 reads no Out.
        Relay_In_114();
    }

    private void Relay_OnButtonDown_113()
    {
    }

    private void Relay_OnButtonHeld_113()
    {
    }

    private void Relay_OnButtonUp_113()
    {
    }

    private void Relay_In_113()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.In(logic_uScriptAct_GUILayoutButton_Text_113, logic_uScriptAct_GUILayoutButton_Texture_113, logic_uScriptAct_GUILayoutButton_Tooltip_113, logic_uScriptAct_GUILayoutButton_Style_113, logic_uScriptAct_GUILayoutButton_Options_113, logic_uScriptAct_GUILayoutButton_identifier_113);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113_Out )
        {
            // Button 117 is drawn only on passes where button 113 reports Out.
            Relay_In_117();
            return;
        }
    }

    private void Relay_In_114()
    {
        {
            // The body is the only part that button 113 moves.
            logic_uScript_BossBaseStateTransition_bossBase_114 = bodyBoss;
        }
        // Nothing follows this call, so its Out is never read.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_114.In(logic_uScript_BossBaseStateTransition_bossBase_114, logic_uScript_BossBaseStateTransition_name_114, logic_uScript_BossBaseStateTransition_hostOnly_114);
    }

    private void Relay_In_116()
    {
        {
            // Node 116 is the body step that opens the 117 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_116 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_116.In(logic_uScript_BossBaseStateTransition_bossBase_116, logic_uScript_BossBaseStateTransition_name_116, logic_uScript_BossBaseStateTransition_hostOnly_116);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_116_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_116.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_116_Out )
        {
            // If the body does not report Out, the hands at 118 and 119 keep their current state.
            Relay_In_118();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (116), then right (118), then left (119).
    /// </summary>
    private void Relay_OnButtonClicked_117()
    {
        // The click handler only enters node 116, and the rest of the sequence runs from there.
        Relay_In_116();
    }

    private void Relay_OnButtonDown_117()
    {
    }

    private void Relay_OnButtonHeld_117()
    {
    }

    private void Relay_OnButtonUp_117()
    {
    }

    private void Relay_In_117()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.In(logic_uScriptAct_GUILayoutButton_Text_117, logic_uScriptAct_GUILayoutButton_Texture_117, logic_uScriptAct_GUILayoutButton_Tooltip_117, logic_uScriptAct_GUILayoutButton_Style_117, logic_uScriptAct_GUILayoutButton_Options_117, logic_uScriptAct_GUILayoutButton_identifier_117);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117_Out )
        {
            // Button 126 is drawn only on passes where button 117 reports Out.
            Relay_In_126();
            return;
        }
    }

    private void Relay_In_118()
    {
        {
            // Node 118 is reached only from 116, after a body Out.
            logic_uScript_BossBaseStateTransition_bossBase_118 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_118.In(logic_uScript_BossBaseStateTransition_bossBase_118, logic_uScript_BossBaseStateTransition_name_118, logic_uScript_BossBaseStateTransition_hostOnly_118);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_118_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_118.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_118_Out )
        {
            // The left hand at 119 moves only after this right-hand step reports Out.
            Relay_In_119();
            return;
        }
    }

    private void Relay_In_119()
    {
        {
            // Node 119 is the final step of the 117 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_119 = leftBoss;
        }
        // Its Out is not read, so nothing is chained after the left hand.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_119.In(logic_uScript_BossBaseStateTransition_bossBase_119, logic_uScript_BossBaseStateTransition_name_119, logic_uScript_BossBaseStateTransition_hostOnly_119);
    }

    private void Relay_In_123()
    {
        {
            // Node 123 is the body step that opens the 126 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_123 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_123.In(logic_uScript_BossBaseStateTransition_bossBase_123, logic_uScript_BossBaseStateTransition_name_123, logic_uScript_BossBaseStateTransition_hostOnly_123);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_123_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_123.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_123_Out )
        {
            // The next step is the right hand at 128, a node listed after the left-hand node 125
            // here, so node numbers do not give the order of steps.
            Relay_In_128();
            return;
        }
    }

    private void Relay_In_125()
    {
        {
            // Node 125 is reached only from 128 and is the last step of the 126 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_125 = leftBoss;
        }
        // The transition's result is not read, so the sequence stops here.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_125.In(logic_uScript_BossBaseStateTransition_bossBase_125, logic_uScript_BossBaseStateTransition_name_125, logic_uScript_BossBaseStateTransition_hostOnly_125);
    }

    /// <summary>
    /// This sequence goes body (123), then right (128), then left (125).
    /// </summary>
    private void Relay_OnButtonClicked_126()
    {
        // The click handler enters the body transition at 123 and does nothing else.
        Relay_In_123();
    }

    private void Relay_OnButtonDown_126()
    {
    }

    private void Relay_OnButtonHeld_126()
    {
    }

    private void Relay_OnButtonUp_126()
    {
    }

    private void Relay_In_126()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.In(logic_uScriptAct_GUILayoutButton_Text_126, logic_uScriptAct_GUILayoutButton_Texture_126, logic_uScriptAct_GUILayoutButton_Tooltip_126, logic_uScriptAct_GUILayoutButton_Style_126, logic_uScriptAct_GUILayoutButton_Options_126, logic_uScriptAct_GUILayoutButton_identifier_126);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126_Out )
        {
            // Button 162 is drawn only on passes where button 126 reports Out.
            Relay_In_130();
            return;
        }
    }

    private void Relay_In_128()
    {
        {
            // Node 128 runs only after 123 reports Out.
            logic_uScript_BossBaseStateTransition_bossBase_128 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_128.In(logic_uScript_BossBaseStateTransition_bossBase_128, logic_uScript_BossBaseStateTransition_name_128, logic_uScript_BossBaseStateTransition_hostOnly_128);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_128_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_128.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_128_Out )
        {
            // Worked case: if 128 reports Out, control passes to 125, so the order of steps is
            // 123, 128, then 125.
            Relay_In_125();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (132), then right (131), then left (133).
    /// </summary>
    private void Relay_OnButtonClicked_130()
    {
        // The click starts at node 132 even though 131 is the lower number. Control follows the
        // calls, not the numbers.
        Relay_In_132();
    }

    private void Relay_OnButtonDown_130()
    {
    }

    private void Relay_OnButtonHeld_130()
    {
    }

    private void Relay_OnButtonUp_130()
    {
    }

    private void Relay_In_130()
    {
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.In(logic_uScriptAct_GUILayoutButton_Text_130, logic_uScriptAct_GUILayoutButton_Texture_130, logic_uScriptAct_GUILayoutButton_Tooltip_130, logic_uScriptAct_GUILayoutButton_Style_130, logic_uScriptAct_GUILayoutButton_Options_130, logic_uScriptAct_GUILayoutButton_identifier_130);
        bool logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130_Out = logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.Out;
        
        if ( true == logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130_Out )
        {
            // Button 162 is the only button drawn after 130, and it continues the draw chain no
            // further.
            Relay_In_162();
            return;
        }
    }

    private void Relay_In_131()
    {
        {
            // The right hand moves only after body node 132 reports Out.
            logic_uScript_BossBaseStateTransition_bossBase_131 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_131.In(logic_uScript_BossBaseStateTransition_bossBase_131, logic_uScript_BossBaseStateTransition_name_131, logic_uScript_BossBaseStateTransition_hostOnly_131);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_131_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_131.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_131_Out )
        {
            // If this right-hand transition does not report Out, the left hand at 133 keeps its
            // current state.
            Relay_In_133();
            return;
        }
    }

    private void Relay_In_132()
    {
        {
            // Node 132 is the body step that opens the 130 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_132 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_132.In(logic_uScript_BossBaseStateTransition_bossBase_132, logic_uScript_BossBaseStateTransition_name_132, logic_uScript_BossBaseStateTransition_hostOnly_132);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_132_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_132.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_132_Out )
        {
            // The body's Out hands control to the right hand at 131.
            Relay_In_131();
            return;
        }
    }

    private void Relay_In_133()
    {
        {
            // Node 133 is the last step of the 130 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_133 = leftBoss;
        }
        // Its Out is not read, so nothing follows the left-hand transition.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_133.In(logic_uScript_BossBaseStateTransition_bossBase_133, logic_uScript_BossBaseStateTransition_name_133, logic_uScript_BossBaseStateTransition_hostOnly_133);
    }

    /// <summary>
    /// Checks the current Mecanim state hash in local_statehash_System_Int32 against the node's
    /// name list. Yes and No are separate ifs, so each output runs its own chain: 781 on a match,
    /// 55 on no match.
    /// </summary>
    private void Relay_In_137()
    {
        {
            // The hash is copied from the shared local on every call, so the check uses whatever
            // value was last stored in local_statehash_System_Int32.
            logic_uScript_MecanimStateIsEither_hash_137 = local_statehash_System_Int32;
        }
        // The names list and hostOnly flag are node fields that this relay leaves unchanged.
        logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137.In(logic_uScript_MecanimStateIsEither_hash_137, logic_uScript_MecanimStateIsEither_names_137, logic_uScript_MecanimStateIsEither_hostOnly_137);
        bool logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137_Yes = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137.Yes;
        bool logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137_No = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137.No;
        
        // If the node reported both Yes and No, 781 would run first and 55 after it. If it
        // reported neither, no chain would run.
        if ( true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137_Yes )
        {
            Relay_In_781();
        }
        
        if ( true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_137_No )
        {
            Relay_In_55();
        }
    }

    /// <summary>
    /// Each GUI pass starts at Relay_In_17. The buttons are redrawn every pass.
    /// </summary>
    private void Relay_onGUIHandler_147()
    {
        // The whole GUI chain for this pass, including any button clicks it starts, runs inside
        // this call.
        Relay_In_17();
    }

    /// <summary>
    /// Keeps the left-hand atk2 charge effect in a local so Relay_In_151 can destroy that same
    /// instance later. Calling this again overwrites the local with the new effect.
    /// </summary>
    private void Relay_In_148()
    {
        {
            // The effect is spawned from leftBoss as it stands at call time.
            logic_uScript_BossBaseCreateBossEffect_bossBase_148 = leftBoss;
        }
        // The effect comes back through an out parameter into the node field. It is copied into
        // the local on the next line so Relay_In_151 reads the same object.
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_148.In(logic_uScript_BossBaseCreateBossEffect_bossBase_148, logic_uScript_BossBaseCreateBossEffect_name_148, out logic_uScript_BossBaseCreateBossEffect_effectBody_148);
        // No Out is read after the create, so nothing is chained onto this relay.
        local_atk2_lhand_charge_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_148;
    }

    /// <summary>
    /// Destroys whatever effect local_atk2_lhand_charge_eff holds. On Out, it sets the 801 flag to
    /// false.
    /// </summary>
    private void Relay_In_151()
    {
        {
            // The effect to destroy is whatever the local holds when this relay runs. If 148 has
            // not run yet, that is the local's current value.
            logic_uScript_BossBaseDestroyBossEffect_effectBody_151 = local_atk2_lhand_charge_eff_BossEffectBody;
        }
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_151.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_151);
        bool logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_151_Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_151.Out;
        
        // If the destroy does not report Out, Relay_False_801 is not called and the 801 flag keeps
        // its current value.
        if ( true == logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_151_Out )
        {
            Relay_False_801();
            return;
        }
    }

    /// <summary>
    /// The flare bomb is always spawned from rightBoss, using the node's duration and force fields.
    /// </summary>
    private void Relay_In_153()
    {
        {
            // rightBoss is read on every call, so the bomb's source follows that field at the
            // moment of the call.
            logic_uScript_BossBase008CreateFlareBomb_bossBase_153 = rightBoss;
        }
        // The duration and force come from node fields that this relay never sets. No Out is read,
        // so nothing follows the spawn.
        logic_uScript_BossBase008CreateFlareBomb_uScript_BossBase008CreateFlareBomb_153.In(logic_uScript_BossBase008CreateFlareBomb_bossBase_153, logic_uScript_BossBase008CreateFlareBomb_duration_153, logic_uScript_BossBase008CreateFlareBomb_force_153);
    }

    private void Relay_In_157()
    {
        {
            // Node 157 is the last step of the 162 sequence and runs only after 163 reports Out.
            logic_uScript_BossBaseStateTransition_bossBase_157 = leftBoss;
        }
        // Its Out is not read, so the 162 sequence stops after the left hand.
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_157.In(logic_uScript_BossBaseStateTransition_bossBase_157, logic_uScript_BossBaseStateTransition_name_157, logic_uScript_BossBaseStateTransition_hostOnly_157);
    }

    private void Relay_In_158()
    {
        {
            // Node 158 is the body step that opens the 162 sequence.
            logic_uScript_BossBaseStateTransition_bossBase_158 = bodyBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_158.In(logic_uScript_BossBaseStateTransition_bossBase_158, logic_uScript_BossBaseStateTransition_name_158, logic_uScript_BossBaseStateTransition_hostOnly_158);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_158_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_158.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_158_Out )
        {
            // Only a body Out lets the right hand at 163 move.
            Relay_In_163();
            return;
        }
    }

    /// <summary>
    /// This sequence goes body (158), then right (163), then left (157).
    /// </summary>
    private void Relay_OnButtonClicked_162()
    {
        // The click handler enters the body transition at 158 and does nothing else.
        Relay_In_158();
    }

    private void Relay_OnButtonDown_162()
    {
    }

    private void Relay_OnButtonHeld_162()
    {
    }

    private void Relay_OnButtonUp_162()
    {
    }

    /// <summary>
    /// Button 162 is the last in the draw chain, so nothing is drawn after it.
    /// </summary>
    private void Relay_In_162()
    {
        // The draw result is never read, so nothing else is drawn after this button.
        logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.In(logic_uScriptAct_GUILayoutButton_Text_162, logic_uScriptAct_GUILayoutButton_Texture_162, logic_uScriptAct_GUILayoutButton_Tooltip_162, logic_uScriptAct_GUILayoutButton_Style_162, logic_uScriptAct_GUILayoutButton_Options_162, logic_uScriptAct_GUILayoutButton_identifier_162);
    }

    private void Relay_In_163()
    {
        {
            // Node 163 runs only after 158 reports Out.
            logic_uScript_BossBaseStateTransition_bossBase_163 = rightBoss;
        }
        logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_163.In(logic_uScript_BossBaseStateTransition_bossBase_163, logic_uScript_BossBaseStateTransition_name_163, logic_uScript_BossBaseStateTransition_hostOnly_163);
        bool logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_163_Out = logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_163.Out;
        
        if ( true == logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_163_Out )
        {
            // Worked case: if 163 reports Out, the left hand at 157 moves, so the order is 158,
            // 163, then 157.
            Relay_In_157();
            return;
        }
    }

    /// <summary>
    /// Same state check as 137, on the same local_statehash value. A match creates both atk3 charge
    /// effects through 166. No match goes to 445.
    /// </summary>
    private void Relay_In_164()
    {
        {
            // The hash is copied into this node's own field, so 137 and 164 each keep their own
            // copy even though both read the same local.
            logic_uScript_MecanimStateIsEither_hash_164 = local_statehash_System_Int32;
        }
        logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164.In(logic_uScript_MecanimStateIsEither_hash_164, logic_uScript_MecanimStateIsEither_names_164, logic_uScript_MecanimStateIsEither_hostOnly_164);
        bool logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164_Yes = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164.Yes;
        bool logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164_No = logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164.No;
        
        // These are two separate ifs, as in 137. If the node reported both outputs, the effects
        // would be created before 445 runs.
        if ( true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164_Yes )
        {
            Relay_In_166();
        }
        
        if ( true == logic_uScript_MecanimStateIsEither_uScript_MecanimStateIsEither_164_No )
        {
            Relay_In_445();
        }
    }

    /// <summary>
    /// Stores the left-hand effect in local_atk3_l_charge_eff_BossEffectBody so Relay_In_172 can
    /// destroy it later. The right-hand effect at 169 is created only after this node reports Out.
    /// </summary>
    private void Relay_In_166()
    {
        {
            // leftBoss is read at call time, so the left effect is spawned on whatever object that
            // field then holds.
            logic_uScript_BossBaseCreateBossEffect_bossBase_166 = leftBoss;
        }
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_166.In(logic_uScript_BossBaseCreateBossEffect_bossBase_166, logic_uScript_BossBaseCreateBossEffect_name_166, out logic_uScript_BossBaseCreateBossEffect_effectBody_166);
        // The local is overwritten before Out is checked, so it holds the new effect even when 169
        // is skipped.
        local_atk3_l_charge_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_166;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_166_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_166.Out;
        
        // Worked case: if 166 stores a new left effect but does not report Out, 169 does not run
        // and local_atk3_r_charge_eff_BossEffectBody keeps its previous value.
        if ( true == logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_166_Out )
        {
            Relay_In_169();
            return;
        }
    }

    /// <summary>
    /// Creating the right-hand effect is the second step of the chain. The special attack delay 173
    /// starts only once both effects exist.
    /// </summary>
    private void Relay_In_169()
    {
        {
            // The right effect comes from rightBoss, unlike 166, which uses leftBoss.
            logic_uScript_BossBaseCreateBossEffect_bossBase_169 = rightBoss;
        }
        logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_169.In(logic_uScript_BossBaseCreateBossEffect_bossBase_169, logic_uScript_BossBaseCreateBossEffect_name_169, out logic_uScript_BossBaseCreateBossEffect_effectBody_169);
        // The right effect is stored in a separate local, so Relay_In_176 can destroy it on its
        // own.
        local_atk3_r_charge_eff_BossEffectBody = logic_uScript_BossBaseCreateBossEffect_effectBody_169;
        bool logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_169_Out = logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_169.Out;
        
        if ( true == logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_169_Out )
        {
            Relay_In_173();
            return;
        }
    }

    /// <summary>
    /// Destroys the left effect first, then the right effect through 176, but only if this destroy
    /// reports Out. If it does not, local_atk3_r_charge_eff stays alive.
    /// </summary>
    private void Relay_In_172()
    {
        {
            // The left effect to destroy is read from the local that 166 last wrote.
            logic_uScript_BossBaseDestroyBossEffect_effectBody_172 = local_atk3_l_charge_eff_BossEffectBody;
        }
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_172.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_172);
        bool logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_172_Out = logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_172.Out;
        
        if ( true == logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_172_Out )
        {
            Relay_In_176();
            return;
        }
    }

    /// <summary>
    /// Starts the special attack wait after both atk3 charge effects exist. The duration is copied
    /// from local_spatk_loop_wait_System_Single on every entry, so changing that local changes the
    /// next wait. The after-delay output sends signal 515, and the stopped output goes to Stop_394.
    /// </summary>
    private void Relay_In_173()
    {
        {
            // Worked case: if local_spatk_loop_wait_System_Single holds 2.5 at this call, the node
            // is given 2.5 here, and a later change to the local reaches the node only on the next
            // In, Stop or driven tick.
            logic_uScript_DelayFixed_Duration_173 = local_spatk_loop_wait_System_Single;
        }
        // SingleFrame and StopSignal are node fields that no relay in this class assigns, so only
        // the duration changes from call to call.
        logic_uScript_DelayFixed_uScript_DelayFixed_173.In(logic_uScript_DelayFixed_Duration_173, logic_uScript_DelayFixed_SingleFrame_173, logic_uScript_DelayFixed_StopSignal_173);
        // Setting DrivenDelay_173 to true after In lets the driven tick pick up the delay on
        // following frames. Without it, Relay_DrivenDelay_173 would not be the one reading
        // AfterDelay and Stopped.
        logic_uScript_DelayFixed_DrivenDelay_173 = true;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_173_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_173.AfterDelay;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_173_Stopped = logic_uScript_DelayFixed_uScript_DelayFixed_173.Stopped;
        
        // These are two separate ifs, not an else, so AfterDelay and Stopped can both fire on the
        // same call.
        if ( true == logic_uScript_DelayFixed_uScript_DelayFixed_173_AfterDelay )
        {
            // Signal 515 is sent from three places: this In, Stop_173 and the driven tick,
            // whichever sees AfterDelay true.
            Relay_SendSignal_515();
        }
        
        if ( true == logic_uScript_DelayFixed_uScript_DelayFixed_173_Stopped )
        {
            Relay_Stop_394();
        }
    }
    /// <summary>
    /// Stop re-reads the duration from local_spatk_loop_wait_System_Single before stopping, so a
    /// changed wait value is what the node sees on both In and Stop.
    /// </summary>
    private void Relay_Stop_173()
    {
        {
            // The duration is copied again so that Stop receives the same current value that In
            // would.
            logic_uScript_DelayFixed_Duration_173 = local_spatk_loop_wait_System_Single;
        }
        logic_uScript_DelayFixed_uScript_DelayFixed_173.Stop(logic_uScript_DelayFixed_Duration_173, logic_uScript_DelayFixed_SingleFrame_173, logic_uScript_DelayFixed_StopSignal_173);
        logic_uScript_DelayFixed_DrivenDelay_173 = true;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_173_AfterDelay = logic_uScript_DelayFixed_uScript_DelayFixed_173.AfterDelay;
        bool logic_uScript_DelayFixed_uScript_DelayFixed_173_Stopped = logic_uScript_DelayFixed_uScript_DelayFixed_173.Stopped;
        
        // Stop reads and acts on both output flags in the same way as In, so a stop can also lead
        // to signal 515 if AfterDelay is true.
        if ( true == logic_uScript_DelayFixed_uScript_DelayFixed_173_AfterDelay )
        {
            Relay_SendSignal_515();
        }
        
        // Stop_394 follows here as well when the node reports Stopped.
        if ( true == logic_uScript_DelayFixed_uScript_DelayFixed_173_Stopped )
        {
            Relay_Stop_394();
        }
    }
    
    /// <summary>
    /// The per-frame tick for delay 173. It fires the same outputs as In, SendSignal_515 after the
    /// delay and Stop_394 when stopped, but only on frames where DrivenDelay() returns true.
    /// </summary>
    private void Relay_DrivenDelay_173()
    {
        {
            // The duration field is refreshed even though DrivenDelay() takes no arguments, which
            // keeps the field equal to the local for the next In or Stop.
            logic_uScript_DelayFixed_Duration_173 = local_spatk_loop_wait_System_Single;
        }
        // DrivenDelay() returns false on frames where the delay node has nothing to report. In
        // that case AfterDelay and Stopped are not checked at all on this frame.
        logic_uScript_DelayFixed_DrivenDelay_173 = logic_uScript_DelayFixed_uScript_DelayFixed_173.DrivenDelay();
        if(logic_uScript_DelayFixed_DrivenDelay_173)
        {
            // The flags are read straight from the node here instead of through locals, so their
            // values are the ones after DrivenDelay() has run.
            if(logic_uScript_DelayFixed_uScript_DelayFixed_173.AfterDelay){
                Relay_SendSignal_515();
            }
            // As in In, this is a separate if, so both outputs can fire on the same tick.
            if(logic_uScript_DelayFixed_uScript_DelayFixed_173.Stopped){
                Relay_Stop_394();
            }
        }
    }

    private void Relay_In_176()
    {
        {
            // The right effect is read from the local written by 169.
            logic_uScript_BossBaseDestroyBossEffect_effectBody_176 = local_atk3_r_charge_eff_BossEffectBody;
        }
        // No Out is read after this destroy, so the atk3 cleanup ends with the right effect.
        logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_176.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_176);
    }

    /// <summary>
    /// Break and down reactions both copy the event's target name into local_180_System_String
    /// first, so the relays called after it read the name of the part that broke or went down. The
    /// calls then run in this order. Only the break path runs the name comparison in Relay_In_179.
    /// </summary>
    private void Relay_OnBreakHandler_178()
    {
        local_180_System_String = event_UnityEngine_GameObject_targetName_178;
        // Any match path in 179, through 802 and 807, runs to completion before 190 starts.
        Relay_In_179();
        // Relay_In_190 runs whether or not 179 matched, because 179 only returns on either result.
        Relay_In_190();
        // Rise_483 and In_795 run after the name check and 190, so they see the name already
        // stored in local_180.
        Relay_Rise_483();
        Relay_In_795();
    }

    /// <summary>
    /// This down path shares Rise_483 and In_795 with the break path. It adds In_480 and In_804 in
    /// place of the name check.
    /// </summary>
    private void Relay_OnDownHandler_178()
    {
        local_180_System_String = event_UnityEngine_GameObject_targetName_178;
        // In_480 runs first on the down path, before the shared Rise_483 and In_795.
        Relay_In_480();
        Relay_Rise_483();
        Relay_In_795();
        // In_804 runs last, after the shared steps, and only on a down event.
        Relay_In_804();
    }

    /// <summary>
    /// Compares the broken part's name, local_180, with the fixed B string. Only on a match does it
    /// run In_802 and then In_807. On a mismatch nothing more happens here.
    /// </summary>
    private void Relay_In_179()
    {
        {
            // The compared name is copied from local_180 on each call, so it is always the part
            // named by the most recent break or down event.
            logic_uScriptCon_CompareString_A_179 = local_180_System_String;
        }
        // B is a node field that this relay never sets, so the break path matches only one fixed
        // name.
        logic_uScriptCon_CompareString_uScriptCon_CompareString_179.In(logic_uScriptCon_CompareString_A_179, logic_uScriptCon_CompareString_B_179);
        bool logic_uScriptCon_CompareString_uScriptCon_CompareString_179_Same = logic_uScriptCon_CompareString_uScriptCon_CompareString_179.Same;
        
        if ( true == logic_uScriptCon_CompareString_uScriptCon_CompareString_179_Same )
        {
            // In_802 runs before In_807, and both run only for the matching part name.
            Relay_In_802();
            Relay_In_807();
            return;
        }
    }
}
