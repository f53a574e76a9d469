/*
 * Drives a boss's effect sequences as chains of relay methods. Each relay copies shared locals
 * (local_BossBase_BossBase, a compass position vector or a stored effect body) into its node's
 * input fields and calls the node's In; when the node reports Out, it calls the next relay by
 * number. Create relays store the returned effect body in a local such as
 * local_rod_1_1_BossEffectBody, and later destroy relays read that same local, so a destroy that
 * runs before its matching create passes whatever the local already holds. Delay relays take
 * local_rod_time_System_Single or local_discharge_loop_System_Single as the duration, and their
 * In, Stop and DrivenDelay entry points lead to the same successors. A typical chain creates
 * effects at two positions, adds a model effect at local_center, waits, then destroys the stored
 * bodies one after another.
 */
#pragma warning disable 0108 // <Member> hides inherited member; missing new keyword
#pragma warning disable 0219 // <Variable> is assigned but its value is never used
#pragma warning disable 0414 // The private field <Field> is assigned but its value is never used
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member <Member>
#pragma warning disable 1574 // XML comment has cref attribute that could not be resolved
using System;
using System.Reflection;
using MsgPack;
using MsgPack.Serialization;
using P31RestKit;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Last create of the chain begun by Relay_In_1015. It places an effect at
    /// local_move_west_position and stores its body in local_rod_4_1_BossEffectBody, which
    /// Relay_In_1012 and Relay_In_1057 destroy. Relay_In_1030 writes the same local, so whichever
    /// of the two ran last decides what those destroys receive.
    /// </summary>
    private void Relay_In_1001()
    {
           // The boss base is copied into the node input on every call, so a change to
           // local_BossBase_BossBase between calls reaches the next effect created.
           this.logic_uScript_BossBaseCreateEffect_bossBase_1001 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1001 = this.local_move_west_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1001.In(logic_uScript_BossBaseCreateEffect_bossBase_1001, logic_uScript_BossBaseCreateEffect_name_1001, logic_uScript_BossBaseCreateEffect_position_1001, out logic_uScript_BossBaseCreateEffect_effectBody_1001);
           // The body is copied before Out is tested, so the local is replaced even when Out is
           // false and the chain stops here.
           this.local_rod_4_1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1001;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1001.Out;
        // Only a true Out continues to Relay_In_1000; a false Out ends this chain, since there is
        // no other branch.
        if ( true == test )
        {
            Relay_In_1000();
        }
        return;
    }

    /// <summary>
    /// Third step of the chain begun by Relay_In_1015, run once both herald bodies are destroyed.
    /// It creates an effect at local_move_east_position into local_rod_3_1_BossEffectBody, then
    /// hands on to Relay_In_1001 for the west one.
    /// </summary>
    private void Relay_In_1004()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1004 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1004 = this.local_move_east_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1004.In(logic_uScript_BossBaseCreateEffect_bossBase_1004, logic_uScript_BossBaseCreateEffect_name_1004, logic_uScript_BossBaseCreateEffect_position_1004, out logic_uScript_BossBaseCreateEffect_effectBody_1004);
           this.local_rod_3_1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1004;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1004.Out;
        if ( true == test )
        {
            Relay_In_1001();
        }
        return;
    }

    /// <summary>
    /// Last step of the Relay_In_1013 after-delay path: destroys the body held in
    /// local_rod_4_1_BossEffectBody. Out is never read, so nothing follows it.
    /// </summary>
    private void Relay_In_1012()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1012 = this.local_rod_4_1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1012.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1012);
        return;
    }

    /// <summary>
    /// Passes the current local_rod_time_System_Single to the DelayFixed node as its duration; for
    /// example, a local value of 2.5 arrives as Duration 2.5. A later change to the local reaches
    /// the node only through the next In or Stop call.
    /// </summary>
    private void Relay_In_1013()
    {
            this.logic_uScript_DelayFixed_Duration_1013 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.In(logic_uScript_DelayFixed_Duration_1013, logic_uScript_DelayFixed_SingleFrame_1013, logic_uScript_DelayFixed_StopSignal_1013);
            // The flag is set true after every In call, and Relay_DrivenDelay_1013 later replaces
            // it with the node's own DrivenDelay() result.
            this.logic_uScript_DelayFixed_DrivenDelay_1013 = true;
        // All three outputs are read into locals before any successor runs, so each branch sees
        // the node's state right after In, even if a successor calls back into this node.
        bool test = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Immediate;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Stopped;
        // The branches are independent ifs, so more than one successor can run in one call. They
        // run in the order Immediate, AfterDelay, Stopped, which means Relay_In_1620, then the
        // destroy chain at Relay_In_1014, then Relay_In_1439.
        if ( true == test )
        {
            Relay_In_1620();
        }
        if ( true == test1 )
        {
            Relay_In_1014();
        }
        if ( true == test2 )
        {
            Relay_In_1439();
        }
        return;
    }

    /// <summary>
    /// Stop entry point for the same node. It passes the same duration, single-frame and
    /// stop-signal inputs to Stop instead of In, then branches exactly as Relay_In_1013 does, so a
    /// Stopped result reaches Relay_In_1439.
    /// </summary>
    private void Relay_Stop_1013()
    {
            this.logic_uScript_DelayFixed_Duration_1013 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Stop(logic_uScript_DelayFixed_Duration_1013, logic_uScript_DelayFixed_SingleFrame_1013, logic_uScript_DelayFixed_StopSignal_1013);
            // The flag is set true here as well, so calling Stop does not clear it; only
            // Relay_DrivenDelay_1013 can set it to false.
            this.logic_uScript_DelayFixed_DrivenDelay_1013 = true;
        bool test = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Immediate;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Stopped;
        if ( true == test )
        {
            Relay_In_1620();
        }
        if ( true == test1 )
        {
            Relay_In_1014();
        }
        if ( true == test2 )
        {
            Relay_In_1439();
        }
        return;
    }

    /// <summary>
    /// Polled entry point: the node's DrivenDelay() result is stored in the flag, and only when it
    /// is true are the three outputs checked and routed to the same successors as In and Stop.
    /// </summary>
    private void Relay_DrivenDelay_1013()
    {
            // Duration is refreshed from the local even though DrivenDelay() takes no arguments,
            // so the field always mirrors the current rod time.
            this.logic_uScript_DelayFixed_Duration_1013 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_DrivenDelay_1013 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.DrivenDelay();
        if ( true == logic_uScript_DelayFixed_DrivenDelay_1013 )
        {
            // Unlike Relay_In_1013, each output is read just before its own branch, so if an
            // earlier successor changes the node, the later checks see the changed outputs.
            var result_uScript_DelayFixed_uScript_DelayFixed_1013 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Immediate;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1013 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1013 )
                {
                    Relay_In_1620();
                }
            }
            
            var result_uScript_DelayFixed_uScript_DelayFixed_1013_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.AfterDelay;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1013_1 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1013_1 )
                {
                    Relay_In_1014();
                }
            }
            
            var result_uScript_DelayFixed_uScript_DelayFixed_1013_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1013.Stopped;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1013_2 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1013_2 )
                {
                    Relay_In_1439();
                }
            }
            
        }
        
        return;
    }

    /// <summary>
    /// Start of the after-delay path of Relay_In_1013: destroys the east body in
    /// local_rod_3_1_BossEffectBody first, then Relay_In_1012 destroys the west one.
    /// </summary>
    private void Relay_In_1014()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1014 = this.local_rod_3_1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1014.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1014);
        // If the node does not report Out, the west body in local_rod_4_1_BossEffectBody is left
        // in place.
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1014.Out;
        if ( true == test )
        {
            Relay_In_1012();
        }
        return;
    }

    /// <summary>
    /// Starts a chain that destroys local_rod_herald_33_BossEffectBody, then
    /// local_rod_herald_44_BossEffectBody, and then recreates the east and west effects through
    /// Relay_In_1004 and Relay_In_1001. Each step runs only if the previous node reported Out.
    /// </summary>
    private void Relay_In_1015()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1015 = this.local_rod_herald_33_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1015.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1015);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1015.Out;
        if ( true == test )
        {
            Relay_In_1016();
        }
        return;
    }

    /// <summary>
    /// Second destroy of that chain; its Out leads into effect creation at Relay_In_1004.
    /// </summary>
    private void Relay_In_1016()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1016 = this.local_rod_herald_44_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1016.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1016);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1016.Out;
        if ( true == test )
        {
            Relay_In_1004();
        }
        return;
    }

    /// <summary>
    /// Sends the signal named in logic_uScriptAct_SendSignal_signalName_1017 to
    /// logic_uScriptAct_SendSignal_objectToSignal_1017, using whatever those fields hold. It checks
    /// no output and has no successor.
    /// </summary>
    private void Relay_SendSignal_1017()
    {
            this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1017.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_1017, logic_uScriptAct_SendSignal_signalName_1017);
    }

    /// <summary>
    /// Same as Relay_SendSignal_1017 but with the 1018 fields; its only caller here is the button
    /// click handler below.
    /// </summary>
    private void Relay_SendSignal_1018()
    {
            this.logic_uScriptAct_SendSignal_uScriptAct_SendSignal_1018.SendSignal(this.logic_uScriptAct_SendSignal_objectToSignal_1018, logic_uScriptAct_SendSignal_signalName_1018);
    }

    /// <summary>
    /// Runs when the layout button reports a click and forwards straight to Relay_SendSignal_1018.
    /// </summary>
    private void Relay_OnButtonClicked_1019()
    {
            this.Relay_SendSignal_1018();
    }

    /// <summary>
    /// The down, held and up events of the button are accepted and ignored, so a click is the only
    /// button event that has an effect.
    /// </summary>
    private void Relay_OnButtonDown_1019()
    {
    }

    private void Relay_OnButtonHeld_1019()
    {
    }

    private void Relay_OnButtonUp_1019()
    {
    }

    /// <summary>
    /// Draws the layout button by passing its text, texture, tooltip, style, options and identifier
    /// fields to the node. No output is read, so nothing in this method reacts to a press.
    /// </summary>
    private void Relay_In_1019()
    {
            this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_1019.In(logic_uScriptAct_GUILayoutButton_Text_1019, logic_uScriptAct_GUILayoutButton_Texture_1019, logic_uScriptAct_GUILayoutButton_Tooltip_1019, logic_uScriptAct_GUILayoutButton_Style_1019, logic_uScriptAct_GUILayoutButton_Options_1019, logic_uScriptAct_GUILayoutButton_identifier_1019);
        return;
    }

    /// <summary>
    /// Adds a model effect at local_center_UnityEngine_Vector3 after the north and south effects of
    /// Relay_In_1035 and Relay_In_1025. Its body stays in
    /// logic_uScript_BossBaseCreateModelEffect_effectBody_1021 and is not copied to a local. Out
    /// starts the rod_time delay in Relay_In_1040.
    /// </summary>
    private void Relay_In_1021()
    {
           this.logic_uScript_BossBaseCreateModelEffect_bossBase_1021 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateModelEffect_position_1021 = this.local_center_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1021.In(logic_uScript_BossBaseCreateModelEffect_bossBase_1021, logic_uScript_BossBaseCreateModelEffect_name_1021, logic_uScript_BossBaseCreateModelEffect_position_1021, out logic_uScript_BossBaseCreateModelEffect_effectBody_1021);
        bool test = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1021.Out;
        if ( true == test )
        {
            Relay_In_1040();
        }
        return;
    }

    /// <summary>
    /// Counterpart of Relay_In_1021 for the east/west chain: a model effect at local_center whose
    /// body stays in the node's output field. Out starts the delay in Relay_In_1046.
    /// </summary>
    private void Relay_In_1024()
    {
           this.logic_uScript_BossBaseCreateModelEffect_bossBase_1024 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateModelEffect_position_1024 = this.local_center_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1024.In(logic_uScript_BossBaseCreateModelEffect_bossBase_1024, logic_uScript_BossBaseCreateModelEffect_name_1024, logic_uScript_BossBaseCreateModelEffect_position_1024, out logic_uScript_BossBaseCreateModelEffect_effectBody_1024);
        bool test = this.logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_1024.Out;
        if ( true == test )
        {
            Relay_In_1046();
        }
        return;
    }

    /// <summary>
    /// Second create of the Relay_In_1035 chain: a south effect stored in
    /// local_rod_2_1_BossEffectBody, which Relay_In_1039 destroys after the delay.
    /// </summary>
    private void Relay_In_1025()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1025 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1025 = this.local_move_south_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1025.In(logic_uScript_BossBaseCreateEffect_bossBase_1025, logic_uScript_BossBaseCreateEffect_name_1025, logic_uScript_BossBaseCreateEffect_position_1025, out logic_uScript_BossBaseCreateEffect_effectBody_1025);
           this.local_rod_2_1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1025;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1025.Out;
        if ( true == test )
        {
            Relay_In_1021();
        }
        return;
    }

    /// <summary>
    /// Waits local_discharge_loop_System_Single for the herald pair made by Relay_In_1031 and
    /// Relay_In_1070. Unlike Relay_In_1013 it has no Immediate branch, so only AfterDelay (to
    /// Relay_In_1073) and Stopped (to Relay_In_1076) lead on.
    /// </summary>
    private void Relay_In_1027()
    {
            this.logic_uScript_DelayFixed_Duration_1027 = this.local_discharge_loop_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.In(logic_uScript_DelayFixed_Duration_1027, logic_uScript_DelayFixed_SingleFrame_1027, logic_uScript_DelayFixed_StopSignal_1027);
            this.logic_uScript_DelayFixed_DrivenDelay_1027 = true;
        // Both outputs are captured before either successor runs, so the two branches reflect the
        // state that In left.
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.Stopped;
        if ( true == test1 )
        {
            Relay_In_1073();
        }
        if ( true == test2 )
        {
            Relay_In_1076();
        }
        return;
    }

    /// <summary>
    /// Stop entry point: the same inputs go to Stop and the same two branches follow, so a Stopped
    /// result sends control into the full cleanup at Relay_In_1076.
    /// </summary>
    private void Relay_Stop_1027()
    {
            this.logic_uScript_DelayFixed_Duration_1027 = this.local_discharge_loop_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.Stop(logic_uScript_DelayFixed_Duration_1027, logic_uScript_DelayFixed_SingleFrame_1027, logic_uScript_DelayFixed_StopSignal_1027);
            this.logic_uScript_DelayFixed_DrivenDelay_1027 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.Stopped;
        if ( true == test1 )
        {
            Relay_In_1073();
        }
        if ( true == test2 )
        {
            Relay_In_1076();
        }
        return;
    }

    /// <summary>
    /// Polled entry point: AfterDelay and Stopped are checked only when DrivenDelay() returns true,
    /// and each is read just before its own branch.
    /// </summary>
    private void Relay_DrivenDelay_1027()
    {
            this.logic_uScript_DelayFixed_Duration_1027 = this.local_discharge_loop_System_Single;
            this.logic_uScript_DelayFixed_DrivenDelay_1027 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.DrivenDelay();
        if ( true == logic_uScript_DelayFixed_DrivenDelay_1027 )
        {
            var result_uScript_DelayFixed_uScript_DelayFixed_1027_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.AfterDelay;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1027_1 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1027_1 )
                {
                    Relay_In_1073();
                }
            }
            
            var result_uScript_DelayFixed_uScript_DelayFixed_1027_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1027.Stopped;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1027_2 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1027_2 )
                {
                    Relay_In_1076();
                }
            }
            
        }
        
        return;
    }

    /// <summary>
    /// Starts the east/west chain: creates the east effect into local_rod_3_1_BossEffectBody and
    /// continues to the west effect in Relay_In_1030.
    /// </summary>
    private void Relay_In_1028()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1028 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1028 = this.local_move_east_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1028.In(logic_uScript_BossBaseCreateEffect_bossBase_1028, logic_uScript_BossBaseCreateEffect_name_1028, logic_uScript_BossBaseCreateEffect_position_1028, out logic_uScript_BossBaseCreateEffect_effectBody_1028);
           this.local_rod_3_1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1028;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1028.Out;
        if ( true == test )
        {
            Relay_In_1030();
        }
        return;
    }

    /// <summary>
    /// Places the west effect into local_rod_4_1_BossEffectBody, then the center model effect in
    /// Relay_In_1024. It shares that local with Relay_In_1001, so the later of the two writes is
    /// what Relay_In_1057 destroys.
    /// </summary>
    private void Relay_In_1030()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1030 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1030 = this.local_move_west_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1030.In(logic_uScript_BossBaseCreateEffect_bossBase_1030, logic_uScript_BossBaseCreateEffect_name_1030, logic_uScript_BossBaseCreateEffect_position_1030, out logic_uScript_BossBaseCreateEffect_effectBody_1030);
           this.local_rod_4_1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1030;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1030.Out;
        if ( true == test )
        {
            Relay_In_1024();
        }
        return;
    }

    /// <summary>
    /// Starts the north/south herald pair: a north effect stored in
    /// local_rod_herald1_BossEffectBody, followed by the south one in Relay_In_1070. Both are
    /// destroyed only on the Stopped path of the discharge wait, through Relay_In_1077 and
    /// Relay_In_1078.
    /// </summary>
    private void Relay_In_1031()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1031 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1031 = this.local_move_north_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1031.In(logic_uScript_BossBaseCreateEffect_bossBase_1031, logic_uScript_BossBaseCreateEffect_name_1031, logic_uScript_BossBaseCreateEffect_position_1031, out logic_uScript_BossBaseCreateEffect_effectBody_1031);
           this.local_rod_herald1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1031;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1031.Out;
        if ( true == test )
        {
            Relay_In_1070();
        }
        return;
    }

    /// <summary>
    /// Starts the north/south chain: the north effect goes into local_rod_1_1_BossEffectBody, then
    /// Relay_In_1025 adds the south one. The sequence ends with both being destroyed after the
    /// rod_time delay in Relay_In_1040.
    /// </summary>
    private void Relay_In_1035()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1035 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1035 = this.local_move_north_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1035.In(logic_uScript_BossBaseCreateEffect_bossBase_1035, logic_uScript_BossBaseCreateEffect_name_1035, logic_uScript_BossBaseCreateEffect_position_1035, out logic_uScript_BossBaseCreateEffect_effectBody_1035);
           this.local_rod_1_1_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1035;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1035.Out;
        if ( true == test )
        {
            Relay_In_1025();
        }
        return;
    }

    /// <summary>
    /// Destroys the south body after Relay_In_1065 has removed the north one, then continues to
    /// Relay_In_1131.
    /// </summary>
    private void Relay_In_1039()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1039 = this.local_rod_2_1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1039.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1039);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1039.Out;
        if ( true == test )
        {
            Relay_In_1131();
        }
        return;
    }

    /// <summary>
    /// Rod_time wait of the north/south chain. AfterDelay runs the cleanup at Relay_In_1065,
    /// Stopped goes to Relay_In_1398 instead, and there is no Immediate branch.
    /// </summary>
    private void Relay_In_1040()
    {
            this.logic_uScript_DelayFixed_Duration_1040 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.In(logic_uScript_DelayFixed_Duration_1040, logic_uScript_DelayFixed_SingleFrame_1040, logic_uScript_DelayFixed_StopSignal_1040);
            this.logic_uScript_DelayFixed_DrivenDelay_1040 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.Stopped;
        if ( true == test1 )
        {
            Relay_In_1065();
        }
        if ( true == test2 )
        {
            Relay_In_1398();
        }
        return;
    }

    /// <summary>
    /// Stop entry point with the same inputs and the same two successors as Relay_In_1040.
    /// </summary>
    private void Relay_Stop_1040()
    {
            this.logic_uScript_DelayFixed_Duration_1040 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.Stop(logic_uScript_DelayFixed_Duration_1040, logic_uScript_DelayFixed_SingleFrame_1040, logic_uScript_DelayFixed_StopSignal_1040);
            this.logic_uScript_DelayFixed_DrivenDelay_1040 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.Stopped;
        if ( true == test1 )
        {
            Relay_In_1065();
        }
        if ( true == test2 )
        {
            Relay_In_1398();
        }
        return;
    }

    /// <summary>
    /// Polled entry point for the same node; the outputs are routed only while DrivenDelay()
    /// returns true.
    /// </summary>
    private void Relay_DrivenDelay_1040()
    {
            this.logic_uScript_DelayFixed_Duration_1040 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_DrivenDelay_1040 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.DrivenDelay();
        if ( true == logic_uScript_DelayFixed_DrivenDelay_1040 )
        {
            var result_uScript_DelayFixed_uScript_DelayFixed_1040_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.AfterDelay;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1040_1 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1040_1 )
                {
                    Relay_In_1065();
                }
            }
            
            var result_uScript_DelayFixed_uScript_DelayFixed_1040_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1040.Stopped;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1040_2 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1040_2 )
                {
                    Relay_In_1398();
                }
            }
            
        }
        
        return;
    }

    /// <summary>
    /// Places the west herald effect into local_rod_herald4_BossEffectBody, completing the pair
    /// begun by Relay_In_1051, before the discharge wait in Relay_In_1044.
    /// </summary>
    private void Relay_In_1042()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1042 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1042 = this.local_move_west_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1042.In(logic_uScript_BossBaseCreateEffect_bossBase_1042, logic_uScript_BossBaseCreateEffect_name_1042, logic_uScript_BossBaseCreateEffect_position_1042, out logic_uScript_BossBaseCreateEffect_effectBody_1042);
           this.local_rod_herald4_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1042;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1042.Out;
        if ( true == test )
        {
            Relay_In_1044();
        }
        return;
    }

    /// <summary>
    /// Discharge wait for the east/west heralds, mirroring Relay_In_1027. AfterDelay destroys only
    /// the discharge body via Relay_In_1086, while Stopped destroys the discharge body and both
    /// heralds via Relay_In_1081.
    /// </summary>
    private void Relay_In_1044()
    {
            this.logic_uScript_DelayFixed_Duration_1044 = this.local_discharge_loop_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.In(logic_uScript_DelayFixed_Duration_1044, logic_uScript_DelayFixed_SingleFrame_1044, logic_uScript_DelayFixed_StopSignal_1044);
            this.logic_uScript_DelayFixed_DrivenDelay_1044 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.Stopped;
        if ( true == test1 )
        {
            Relay_In_1086();
        }
        if ( true == test2 )
        {
            Relay_In_1081();
        }
        return;
    }

    /// <summary>
    /// Stop entry point with the same inputs and branches as Relay_In_1044.
    /// </summary>
    private void Relay_Stop_1044()
    {
            this.logic_uScript_DelayFixed_Duration_1044 = this.local_discharge_loop_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.Stop(logic_uScript_DelayFixed_Duration_1044, logic_uScript_DelayFixed_SingleFrame_1044, logic_uScript_DelayFixed_StopSignal_1044);
            this.logic_uScript_DelayFixed_DrivenDelay_1044 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.Stopped;
        if ( true == test1 )
        {
            Relay_In_1086();
        }
        if ( true == test2 )
        {
            Relay_In_1081();
        }
        return;
    }

    /// <summary>
    /// Polled entry point; AfterDelay and Stopped are read one at a time, each just before its own
    /// branch.
    /// </summary>
    private void Relay_DrivenDelay_1044()
    {
            this.logic_uScript_DelayFixed_Duration_1044 = this.local_discharge_loop_System_Single;
            this.logic_uScript_DelayFixed_DrivenDelay_1044 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.DrivenDelay();
        if ( true == logic_uScript_DelayFixed_DrivenDelay_1044 )
        {
            var result_uScript_DelayFixed_uScript_DelayFixed_1044_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.AfterDelay;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1044_1 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1044_1 )
                {
                    Relay_In_1086();
                }
            }
            
            var result_uScript_DelayFixed_uScript_DelayFixed_1044_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1044.Stopped;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1044_2 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1044_2 )
                {
                    Relay_In_1081();
                }
            }
            
        }
        
        return;
    }

    /// <summary>
    /// Rod_time wait of the east/west chain: AfterDelay destroys both rods through Relay_In_1056,
    /// and Stopped goes to Relay_In_1400.
    /// </summary>
    private void Relay_In_1046()
    {
            this.logic_uScript_DelayFixed_Duration_1046 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.In(logic_uScript_DelayFixed_Duration_1046, logic_uScript_DelayFixed_SingleFrame_1046, logic_uScript_DelayFixed_StopSignal_1046);
            this.logic_uScript_DelayFixed_DrivenDelay_1046 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.Stopped;
        if ( true == test1 )
        {
            Relay_In_1056();
        }
        if ( true == test2 )
        {
            Relay_In_1400();
        }
        return;
    }

    /// <summary>
    /// Stop entry point for the same node with identical routing.
    /// </summary>
    private void Relay_Stop_1046()
    {
            this.logic_uScript_DelayFixed_Duration_1046 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.Stop(logic_uScript_DelayFixed_Duration_1046, logic_uScript_DelayFixed_SingleFrame_1046, logic_uScript_DelayFixed_StopSignal_1046);
            this.logic_uScript_DelayFixed_DrivenDelay_1046 = true;
        bool test1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.AfterDelay;
        bool test2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.Stopped;
        if ( true == test1 )
        {
            Relay_In_1056();
        }
        if ( true == test2 )
        {
            Relay_In_1400();
        }
        return;
    }

    /// <summary>
    /// Polled entry point; nothing is routed once DrivenDelay() returns false.
    /// </summary>
    private void Relay_DrivenDelay_1046()
    {
            this.logic_uScript_DelayFixed_Duration_1046 = this.local_rod_time_System_Single;
            this.logic_uScript_DelayFixed_DrivenDelay_1046 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.DrivenDelay();
        if ( true == logic_uScript_DelayFixed_DrivenDelay_1046 )
        {
            var result_uScript_DelayFixed_uScript_DelayFixed_1046_1 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.AfterDelay;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1046_1 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1046_1 )
                {
                    Relay_In_1056();
                }
            }
            
            var result_uScript_DelayFixed_uScript_DelayFixed_1046_2 = this.logic_uScript_DelayFixed_uScript_DelayFixed_1046.Stopped;
            if ( null != result_uScript_DelayFixed_uScript_DelayFixed_1046_2 )
            {
                if ( true == result_uScript_DelayFixed_uScript_DelayFixed_1046_2 )
                {
                    Relay_In_1400();
                }
            }
            
        }
        
        return;
    }

    /// <summary>
    /// Starts the east/west herald pair: the east effect goes into
    /// local_rod_herald3_BossEffectBody, then the west one is created in Relay_In_1042.
    /// </summary>
    private void Relay_In_1051()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1051 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1051 = this.local_move_east_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1051.In(logic_uScript_BossBaseCreateEffect_bossBase_1051, logic_uScript_BossBaseCreateEffect_name_1051, logic_uScript_BossBaseCreateEffect_position_1051, out logic_uScript_BossBaseCreateEffect_effectBody_1051);
           this.local_rod_herald3_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1051;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1051.Out;
        if ( true == test )
        {
            Relay_In_1042();
        }
        return;
    }

    /// <summary>
    /// Destroys the east rod first; the west one follows in Relay_In_1057 only if this node reports
    /// Out.
    /// </summary>
    private void Relay_In_1056()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1056 = this.local_rod_3_1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1056.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1056);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1056.Out;
        if ( true == test )
        {
            Relay_In_1057();
        }
        return;
    }

    /// <summary>
    /// Destroys the west rod and continues to Relay_In_1129.
    /// </summary>
    private void Relay_In_1057()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1057 = this.local_rod_4_1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1057.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1057);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1057.Out;
        if ( true == test )
        {
            Relay_In_1129();
        }
        return;
    }

    /// <summary>
    /// First cleanup step after the Relay_In_1040 wait: the north body goes first, then
    /// Relay_In_1039 removes the south one.
    /// </summary>
    private void Relay_In_1065()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1065 = this.local_rod_1_1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1065.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1065);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1065.Out;
        if ( true == test )
        {
            Relay_In_1039();
        }
        return;
    }

    /// <summary>
    /// Places the south herald effect into local_rod_herald2_BossEffectBody; its Out starts the
    /// discharge wait in Relay_In_1027.
    /// </summary>
    private void Relay_In_1070()
    {
           this.logic_uScript_BossBaseCreateEffect_bossBase_1070 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateEffect_position_1070 = this.local_move_south_position_UnityEngine_Vector3;
           this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1070.In(logic_uScript_BossBaseCreateEffect_bossBase_1070, logic_uScript_BossBaseCreateEffect_name_1070, logic_uScript_BossBaseCreateEffect_position_1070, out logic_uScript_BossBaseCreateEffect_effectBody_1070);
           this.local_rod_herald2_BossEffectBody = this.logic_uScript_BossBaseCreateEffect_effectBody_1070;
        bool test = this.logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_1070.Out;
        if ( true == test )
        {
            Relay_In_1027();
        }
        return;
    }

    /// <summary>
    /// AfterDelay branch of the Relay_In_1027 wait: destroys the body in
    /// local_discharge_BossEffectBody and moves on to Relay_In_1135. The two herald bodies are not
    /// destroyed on this path.
    /// </summary>
    private void Relay_In_1073()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1073 = this.local_discharge_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1073.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1073);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1073.Out;
        if ( true == test )
        {
            Relay_In_1135();
        }
        return;
    }

    /// <summary>
    /// Stopped branch of Relay_In_1027: destroys the discharge body, then Relay_In_1077 and
    /// Relay_In_1078 remove both heralds before Relay_In_1842.
    /// </summary>
    private void Relay_In_1076()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1076 = this.local_discharge_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1076.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1076);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1076.Out;
        if ( true == test )
        {
            Relay_In_1077();
        }
        return;
    }

    /// <summary>
    /// Destroys the north herald; its Out leads to the south herald's removal.
    /// </summary>
    private void Relay_In_1077()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1077 = this.local_rod_herald1_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1077.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1077);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1077.Out;
        if ( true == test )
        {
            Relay_In_1078();
        }
        return;
    }

    /// <summary>
    /// Destroys the south herald and ends the cleanup at Relay_In_1842.
    /// </summary>
    private void Relay_In_1078()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1078 = this.local_rod_herald2_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1078.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1078);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1078.Out;
        if ( true == test )
        {
            Relay_In_1842();
        }
        return;
    }

    /// <summary>
    /// Stopped branch of Relay_In_1044, with the same cleanup order as Relay_In_1076: the discharge
    /// body first, then herald3 and herald4, ending at Relay_In_1846.
    /// </summary>
    private void Relay_In_1081()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1081 = this.local_discharge_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1081.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1081);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1081.Out;
        if ( true == test )
        {
            Relay_In_1083();
        }
        return;
    }

    /// <summary>
    /// Destroys the east herald; the west one follows only on Out.
    /// </summary>
    private void Relay_In_1083()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1083 = this.local_rod_herald3_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1083.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1083);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1083.Out;
        if ( true == test )
        {
            Relay_In_1084();
        }
        return;
    }

    /// <summary>
    /// Destroys the west herald and hands on to Relay_In_1846.
    /// </summary>
    private void Relay_In_1084()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1084 = this.local_rod_herald4_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1084.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1084);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1084.Out;
        if ( true == test )
        {
            Relay_In_1846();
        }
        return;
    }

    /// <summary>
    /// AfterDelay branch of Relay_In_1044: destroys only the discharge body and continues to
    /// Relay_In_1139, leaving both herald bodies in place.
    /// </summary>
    private void Relay_In_1086()
    {
           this.logic_uScript_BossBaseDestroyBossEffect_effectBody_1086 = this.local_discharge_BossEffectBody;
           this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1086.In(logic_uScript_BossBaseDestroyBossEffect_effectBody_1086);
        bool test = this.logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1086.Out;
        if ( true == test )
        {
            Relay_In_1139();
        }
        return;
    }

    /// <summary>
    /// Creates a boss effect from only the boss base and a name field, with no position. It stores
    /// the body in local_breath_maz_BossEffectBody and goes on to Relay_In_1697 when Out is true.
    /// </summary>
    private void Relay_In_1087()
    {
           this.logic_uScript_BossBaseCreateBossEffect_bossBase_1087 = this.local_BossBase_BossBase;
           this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1087.In(logic_uScript_BossBaseCreateBossEffect_bossBase_1087, logic_uScript_BossBaseCreateBossEffect_name_1087, out logic_uScript_BossBaseCreateBossEffect_effectBody_1087);
           // As with the positioned creates, the local is overwritten before Out is checked.
           this.local_breath_maz_BossEffectBody = this.logic_uScript_BossBaseCreateBossEffect_effectBody_1087;
        bool test = this.logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_1087.Out;
        if ( true == test )
        {
            Relay_In_1697();
        }
        return;
    }
}
