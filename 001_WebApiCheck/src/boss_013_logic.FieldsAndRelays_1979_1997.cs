/*
 * Drives a boss's shared "mega_on" flag and one scripted move. A flag check leads to reading the
 * boss posture, which hands off to another relay. A move node sends the boss base to a fixed point
 * and clears the flag when the move finishes. Several flag setters all write the same
 * local_mega_on_System_Boolean, and two of them pass control on afterwards. Each relay copies the
 * current shared locals into its node's inputs just before calling the node, so a node always acts
 * on the latest values rather than on values cached from an earlier call.
 */
using System;
public partial class boss_013_logic : uScriptLogic
{
    /// <summary>
    /// Speed given to the move node. It is re-copied into the node's speed input on every In,
    /// Cancel and Driven call.
    /// </summary>
    System.Single local_1973_System_Single = (float) 9999999;
    /// <summary>
    /// Receives the position read by Relay_In_1988. It is overwritten on every such read.
    /// </summary>
    UnityEngine.Vector3 local_1986_UnityEngine_Vector3 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
    /// <summary>
    /// Receives the position read by Relay_In_1997 before control moves to Relay_In_667.
    /// </summary>
    UnityEngine.Vector3 local_now_posi_UnityEngine_Vector3 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
    /// <summary>
    /// Destination handed to the move node, so the boss base is sent toward x 0, y -3, z -4.
    /// </summary>
    UnityEngine.Vector3 local_special_chg_p1_UnityEngine_Vector3 = new UnityEngine.Vector3( (float) 0, (float) -3, (float) -4 );
    uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1979 = new uScriptCon_CompareBool();
    uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980 = new uScript_BossBaseMoveTo();
    UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_1980 = new UnityEngine.Vector3( (float) 0, (float) 0, (float) 0 );
    /// <summary>
    /// Stop-signal list holding one empty entry. It is passed unchanged to both In and Cancel.
    /// </summary>
    System.String[] logic_uScript_BossBaseMoveTo_stopSignals_1980 = new System.String[] { "" };
    uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1988 = new uScript_BossBaseGetPosture();
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1989 = new uScriptAct_SetBool();
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1992 = new uScriptAct_SetBool();
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1994 = new uScriptAct_SetBool();
    uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_1996 = new uScriptAct_SetBool();
    uScript_BossBaseGetPosture logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1997 = new uScript_BossBaseGetPosture();
    /// <summary>
    /// Gate on the shared flag. When local_mega_on_System_Boolean is false, the node's True output
    /// is not set and nothing further runs.
    /// </summary>
    void Relay_In_1979()
    {
        this.logic_uScriptCon_CompareBool_Bool_1979 = this.local_mega_on_System_Boolean;
        this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1979.In(this.logic_uScriptCon_CompareBool_Bool_1979);
        bool test = this.logic_uScriptCon_CompareBool_uScriptCon_CompareBool_1979.True;
        if ( test == true )
        {
            Relay_In_1988();
        }
    }
    
    /// <summary>
    /// Starts the move toward local_special_chg_p1_UnityEngine_Vector3. If the node reports
    /// Finished on this same call, the flag is cleared at once through Relay_False_1989.
    /// </summary>
    void Relay_In_1980()
    {
        this.logic_uScript_BossBaseMoveTo_bossBase0_1980 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveTo_to0_1980 = this.local_special_chg_p1_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveTo_speed0_1980 = this.local_1973_System_Single;
        this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980.In(this.logic_uScript_BossBaseMoveTo_bossBase0_1980, this.logic_uScript_BossBaseMoveTo_to0_1980, this.logic_uScript_BossBaseMoveTo_range0_1980, this.logic_uScript_BossBaseMoveTo_speed0_1980, this.logic_uScript_BossBaseMoveTo_stopSignals_1980);
        // Set true after In. Relay_Driven_1980 later replaces it with the node's own Driven()
        // result.
        this.logic_uScript_BossBaseMoveTo_Driven_1980 = true;
        bool test = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980.Finished;
        if ( test == true )
        {
            Relay_False_1989();
        }
    }
    
    /// <summary>
    /// Cancel passes the same inputs as In, and the Finished check after it also leads to clearing
    /// the flag.
    /// </summary>
    void Relay_Cancel_1980()
    {
        this.logic_uScript_BossBaseMoveTo_bossBase0_1980 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveTo_to0_1980 = this.local_special_chg_p1_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveTo_speed0_1980 = this.local_1973_System_Single;
        this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980.Cancel(this.logic_uScript_BossBaseMoveTo_bossBase0_1980, this.logic_uScript_BossBaseMoveTo_to0_1980, this.logic_uScript_BossBaseMoveTo_range0_1980, this.logic_uScript_BossBaseMoveTo_speed0_1980, this.logic_uScript_BossBaseMoveTo_stopSignals_1980);
        this.logic_uScript_BossBaseMoveTo_Driven_1980 = true;
        bool test = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980.Finished;
        if ( test == true )
        {
            Relay_False_1989();
        }
    }
    
    /// <summary>
    /// Polling path for the move. The destination and speed are refreshed first, and the flag is
    /// cleared only when Driven() returns true and the node is Finished in the same call.
    /// </summary>
    void Relay_Driven_1980()
    {
        this.logic_uScript_BossBaseMoveTo_bossBase0_1980 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseMoveTo_to0_1980 = this.local_special_chg_p1_UnityEngine_Vector3;
        this.logic_uScript_BossBaseMoveTo_speed0_1980 = this.local_1973_System_Single;
        this.logic_uScript_BossBaseMoveTo_Driven_1980 = this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980.Driven();
        if (this.logic_uScript_BossBaseMoveTo_Driven_1980 == true && this.logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_1980.Finished == true)
        {
            Relay_False_1989();
        }
    }
    
    /// <summary>
    /// The position is stored in local_1986_UnityEngine_Vector3 before the Out check, so it is
    /// updated even when Relay_In_1976 is not reached.
    /// </summary>
    void Relay_In_1988()
    {
        this.logic_uScript_BossBaseGetPosture_bossBase_1988 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1988.In(this.logic_uScript_BossBaseGetPosture_bossBase_1988, out this.logic_uScript_BossBaseGetPosture_position_1988, out this.logic_uScript_BossBaseGetPosture_rotation_1988, out this.logic_uScript_BossBaseGetPosture_forword_1988);
        this.local_1986_UnityEngine_Vector3 = this.logic_uScript_BossBaseGetPosture_position_1988;
        bool test = this.logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1988.Out;
        if ( test == true )
        {
            Relay_In_1976();
        }
    }
    
    /// <summary>
    /// Setters 1989 and 1992 only write the shared flag and trigger nothing further.
    /// Relay_False_1989 is the path that every completion of the move node takes.
    /// </summary>
    void Relay_True_1989()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1989.True( out this.logic_uScriptAct_SetBool_Target_1989 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1989;
    }
    
    void Relay_False_1989()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1989.False( out this.logic_uScriptAct_SetBool_Target_1989 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1989;
    }
    
    /// <summary>
    /// Writes the same shared flag as 1989, which means whichever setter runs last decides the
    /// value Relay_In_1979 will test.
    /// </summary>
    void Relay_True_1992()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1992.True( out this.logic_uScriptAct_SetBool_Target_1992 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1992;
    }
    
    void Relay_False_1992()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1992.False( out this.logic_uScriptAct_SetBool_Target_1992 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1992;
    }
    
    /// <summary>
    /// Unlike 1989 and 1992, this setter continues to Relay_SendSignal_766, but only when the
    /// node's Out is set. The flag is written before the signal is sent.
    /// </summary>
    void Relay_True_1994()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1994.True( out this.logic_uScriptAct_SetBool_Target_1994 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1994;
        if (this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1994.Out == true)
        {
            Relay_SendSignal_766();
        }
        
    }
    
    /// <summary>
    /// This is the same as Relay_True_1994, except it stores false before Relay_SendSignal_766 may
    /// run.
    /// </summary>
    void Relay_False_1994()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1994.False( out this.logic_uScriptAct_SetBool_Target_1994 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1994;
        if (this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1994.Out == true)
        {
            Relay_SendSignal_766();
        }
        
    }
    
    /// <summary>
    /// Stores true in the shared flag, then continues to Relay_In_801 when Out is set.
    /// </summary>
    void Relay_True_1996()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1996.True( out this.logic_uScriptAct_SetBool_Target_1996 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1996;
        if (this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1996.Out == true)
        {
            Relay_In_801();
        }
        
    }
    
    /// <summary>
    /// Stores false in the shared flag, then continues to Relay_In_801 when Out is set.
    /// </summary>
    void Relay_False_1996()
    {
        this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1996.False( out this.logic_uScriptAct_SetBool_Target_1996 );
        this.local_mega_on_System_Boolean = this.logic_uScriptAct_SetBool_Target_1996;
        if (this.logic_uScriptAct_SetBool_uScriptAct_SetBool_1996.Out == true)
        {
            Relay_In_801();
        }
        
    }
    
    /// <summary>
    /// This is the same posture read as Relay_In_1988, but it writes
    /// local_now_posi_UnityEngine_Vector3 and continues to Relay_In_667 instead. The position is
    /// saved even when Out is false.
    /// </summary>
    void Relay_In_1997()
    {
        this.logic_uScript_BossBaseGetPosture_bossBase_1997 = this.local_BossBase_BossBase;
        this.logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1997.In(this.logic_uScript_BossBaseGetPosture_bossBase_1997, out this.logic_uScript_BossBaseGetPosture_position_1997, out this.logic_uScript_BossBaseGetPosture_rotation_1997, out this.logic_uScript_BossBaseGetPosture_forword_1997);
        this.local_now_posi_UnityEngine_Vector3 = this.logic_uScript_BossBaseGetPosture_position_1997;
        bool test = this.logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_1997.Out;
        if ( test == true )
        {
            Relay_In_667();
        }
    }
    
}
