/* PLEASE DO NOT MODIFY CODE BELOW THIS LINE - ATTEMPTING TO MODIFY CODE BELOW THIS LINE MAY CORRUPT THE SCRIPT - BEGIN uScript MANAGED CODE DEFINITION */
#pragma warning disable 0108

public partial class boss_017_logic : uScriptLogic
{
   private string local_147_System_String = System.String.Empty;
   private string local_379_System_String = System.String.Empty;
   private string local_390_System_String = System.String.Empty;
   private UnityEngine.Vector3 local_611_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
   /// <summary>
   /// The range of 1000 is repeated as a literal at 711, 3111 and 3781. This field is the named
   /// copy, and the others do not read it.
   /// </summary>
   private System.Single local_atk_range_System_Single = (float)1000;
   /// <summary>
   /// This 2-second wait has the same value as several fixed delays, but those delays do not read
   /// it.
   /// </summary>
   private System.Single local_atk3_wait_time_System_Single = (float)2;
   private UnityEngine.Vector3 local_first_camera_pos_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
   /// <summary>
   /// The signal name "atk3_shot" is kept in a local field rather than inlined. Any node that
   /// compares or sends it has to use this exact spelling.
   /// </summary>
   private System.String local_signal_System_String = "atk3_shot";
   public UnityEngine.Vector3 target = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
      //externally set properties of referenced types
      //externally referenced events that this logic will subscribe to
      //externally referenced functions this logic will call
      //technical set variables hooks for standalone functions
      // all standalone variables
   
      //Generated Node Instance  
      uScript_GetBossBase  logic_uScript_GetBossBase_uScript_GetBossBase_4 = new uScript_GetBossBase();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScript_GetBossBase_Out_4 = true;

   
      //Generated Node Instance  
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_6 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScriptAct_SetFloat_Value_6 = (float)1.5;
      private System.Boolean logic_uScriptAct_SetFloat_Out_6 = true;

   
      //Generated Node Instance  
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_7 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScriptAct_SetFloat_Value_7 = (float)12;
      private System.Boolean logic_uScriptAct_SetFloat_Out_7 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_10 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_10 = "turn_right";
      /// <summary>
      /// hostOnly is true on every state trigger, so only the host sets them and clients follow.
      /// Setting it to false would let each client fire the trigger on its own.
      /// </summary>
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_10 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_10 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_12 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_12 = "turn_left";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_12 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_12 = true;

   
      //Generated Node Instance  
      uScript_BossBaseSwitchRotationSideByDirection  logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_14 = new uScript_BossBaseSwitchRotationSideByDirection();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_14 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Left_14 = (bool)true;
      System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Right_14 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_17 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_17 = System.String.Empty;
      /// <summary>
      /// Incoming signals are compared against fixed strings such as this one. A signal that
      /// matches none of them reaches the Break node at 129.
      /// </summary>
      System.String logic_uScriptCon_CompareString_B_17 = "check_rot_near_unit";
      System.Boolean logic_uScriptCon_CompareString_Same_17 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_17 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_Break  logic_uScriptAct_Break_uScriptAct_Break_20 = new uScriptAct_Break();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Object logic_uScriptAct_Break_LogOuput_20 = "Unknown Signal";
      System.Boolean logic_uScriptAct_Break_AfterDelay_20 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseRotateByDirectionTo  logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_25 = new uScript_BossBaseRotateByDirectionTo();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_25 = new UnityEngine.Vector3();
      /// <summary>
      /// Both "stop" and "coop_stop" end this rotation. A node listing only "stop" keeps running
      /// when "coop_stop" is raised.
      /// </summary>
      System.String[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_25 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Immediate_25 = (bool)true;
      System.Boolean logic_uScript_BossBaseRotateByDirectionTo_Finished_25 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_29 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_29 = "turn_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_29 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_29 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_30 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_30 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_30 = "rot_target";
      System.Boolean logic_uScriptCon_CompareString_Same_30 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_30 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveTo  logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_36 = new uScript_BossBaseMoveTo();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_36 = new UnityEngine.Vector3();
      System.String[] logic_uScript_BossBaseMoveTo_stopSignals_36 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveTo_Immediate_36 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveTo_Finished_36 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_37 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_37 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_37 = "move_target";
      System.Boolean logic_uScriptCon_CompareString_Same_37 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_37 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_40 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_40 = "move_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_40 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_40 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_47 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_47 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_47 = "atk_cnt_set";
      System.Boolean logic_uScriptCon_CompareString_Same_47 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_47 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_ManualSwitch  logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_48 = new uScriptCon_ManualSwitch();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_52 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_52 = "turn_left";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_52 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_52 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_54 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_54 = "turn_right";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_54 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_54 = true;

   
      //Generated Node Instance  
      uScript_BossBaseSwitchRotationSideByDirection  logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_57 = new uScript_BossBaseSwitchRotationSideByDirection();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_57 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Left_57 = (bool)true;
      System.Boolean logic_uScript_BossBaseSwitchRotationSideByDirection_Right_57 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_60 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_60 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_60 = "check_rot_near_center";
      System.Boolean logic_uScriptCon_CompareString_Same_60 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_60 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SetVector3  logic_uScriptAct_SetVector3_uScriptAct_SetVector3_61 = new uScriptAct_SetVector3();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScriptAct_SetVector3_Value_61 = new UnityEngine.Vector3( (float)2336, (float)0, (float)-2009);
      System.Boolean logic_uScriptAct_SetVector3_Out_61 = true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetNearest  logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_62 = new uScript_BossBaseFindTargetNearest();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_62 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseFindTargetNearest_Found_62 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetNearest_NotFound_62 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_67 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_67 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_67 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_67 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_68 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_68 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_68 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_68 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_69 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_69 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_69 = "check_unit_exist";
      System.Boolean logic_uScriptCon_CompareString_Same_69 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_69 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_72 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_72 = "turn_right";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_72 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_72 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_74 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_74 = "turn_left";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_74 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_74 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_79 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_79 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_79 = "check_rot_near_front";
      System.Boolean logic_uScriptCon_CompareString_Same_79 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_79 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseSwitchRotationSide  logic_uScript_BossBaseSwitchRotationSide_uScript_BossBaseSwitchRotationSide_80 = new uScript_BossBaseSwitchRotationSide();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseSwitchRotationSide_targetDegree_80 = (float)225;
      System.Boolean logic_uScript_BossBaseSwitchRotationSide_Left_80 = (bool)true;
      System.Boolean logic_uScript_BossBaseSwitchRotationSide_Right_80 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseRotateTo  logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_81 = new uScript_BossBaseRotateTo();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseRotateTo_to0_81 = (float)225;
      System.String[] logic_uScript_BossBaseRotateTo_stopSignals_81 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseRotateTo_Immediate_81 = (bool)true;
      System.Boolean logic_uScript_BossBaseRotateTo_Finished_81 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_82 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_82 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_82 = "rot_front";
      System.Boolean logic_uScriptCon_CompareString_Same_82 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_82 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_88 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_88 = "turn_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_88 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_88 = true;

   
      //Generated Node Instance 
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_89 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_89 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SetInt_Out_89 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_94 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_94 = "root.ready";
      System.Boolean logic_uScript_MecanimStateIs_Yes_94 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_94 = (bool)true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_95 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_95 = (float)0.1;
      /// <summary>
      /// This delay lists only "stop", unlike most delays here, so "coop_stop" does not cut it
      /// short. The same applies to the delays at 3077, 3425, 3846 and 3966.
      /// </summary>
      System.String[] logic_uScript_DelayFixed_StopSignal_95 = new System.String[] { "stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_95 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_95 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_95 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_98 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_98 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_98 = "atkSelect";
      System.Boolean logic_uScriptCon_CompareString_Same_98 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_98 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_101 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_101 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_101 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_102 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_102 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_102 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_106 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_106 = "check_unit_exist";
      System.Boolean logic_uScriptAct_SendSignal_Out_106 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareInt  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_107 = new uScriptCon_CompareInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareInt_GreaterThan_107 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_107 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_EqualTo_107 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_107 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_107 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThan_107 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareInt  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_108 = new uScriptCon_CompareInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareInt_GreaterThan_108 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_108 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_EqualTo_108 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_108 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_108 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThan_108 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareBool  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_109 = new uScriptCon_CompareBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareBool_True_109 = (bool)true;
      System.Boolean logic_uScriptCon_CompareBool_False_109 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_110 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_110 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_110 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_111 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_111 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_111 = true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_115 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String[] logic_uScript_DelayFixed_StopSignal_115 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_115 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_115 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_115 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_117 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_117 = "root.action_wait";
      System.Boolean logic_uScript_MecanimStateIs_Yes_117 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_117 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_119 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_119 = "atk_wait_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_119 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_119 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_120 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_120 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_120 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_120 = true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_125 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScriptAct_SetFloat_Value_125 = (float)1000;
      private System.Boolean logic_uScriptAct_SetFloat_Out_125 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_128 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_128 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_128 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_131 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_131 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_131 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_131 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareInt  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_132 = new uScriptCon_CompareInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareInt_GreaterThan_132 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_132 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_EqualTo_132 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_132 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_132 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThan_132 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_134 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScriptAct_SetInt_Out_134 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_135 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_135 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_135 = "move_target_slide";
      System.Boolean logic_uScriptCon_CompareString_Same_135 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_135 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveTo  logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_138 = new uScript_BossBaseMoveTo();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_138 = new UnityEngine.Vector3();
      System.String[] logic_uScript_BossBaseMoveTo_stopSignals_138 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveTo_Immediate_138 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveTo_Finished_138 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_139 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_139 = "move_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_139 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_139 = true;

   
      //Generated Node Instance 
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_148 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_148 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_148 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_148 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_149 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_149 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_149 = "L_toe";
      System.Boolean logic_uScriptCon_CompareString_Same_149 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_149 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_ManualSwitch  logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_151 = new uScriptCon_ManualSwitch();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_153 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_153 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_153 = "action_wait_set";
      System.Boolean logic_uScriptCon_CompareString_Same_153 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_153 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_156 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScriptAct_SetFloat_Out_156 = true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_157 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScriptAct_SetFloat_Out_157 = true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_159 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScriptAct_SetFloat_Out_159 = true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_164 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScriptAct_SetFloat_Out_164 = true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_165 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      private System.Boolean logic_uScriptAct_SetFloat_Out_165 = true;

   
      //Generated Node Instance 
      uScript_ChoiceInt  logic_uScript_ChoiceInt_uScript_ChoiceInt_166 = new uScript_ChoiceInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32[] logic_uScript_ChoiceInt_list_166 = new System.Int32[] { (System.Int32)1, (System.Int32)2, (System.Int32)3, (System.Int32)4, (System.Int32)5 };
      /// <summary>
      /// All five weights are 100, so each attack number from 1 to 5 is drawn with a chance of
      /// 100/500, which is 20%. A weight of 0 removes that entry from the draw. The list and the
      /// weight array must stay the same length, with each weight lined up by index against the
      /// value it applies to.
      /// </summary>
      System.Single[] logic_uScript_ChoiceInt_weight_166 = new System.Single[] { (float)100, (float)100, (float)100, (float)100, (float)100 };
      private System.Boolean logic_uScript_ChoiceInt_Out_166 = true;

   
      //Generated Node Instance 
      uScriptCon_ManualSwitch  logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_168 = new uScriptCon_ManualSwitch();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_169 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_169 = "root.down_2_loop";
      System.Boolean logic_uScript_MecanimStateIs_Yes_169 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_169 = (bool)true;

   
      //Generated Node Instance 
      uScript_RiseInterruption  logic_uScript_RiseInterruption_uScript_RiseInterruption_171 = new uScript_RiseInterruption();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_RiseInterruption_signalName_171 = "stop";
      System.Boolean logic_uScript_RiseInterruption_Out_171 = true;

   
      //Generated Node Instance  
      uScript_SetCameraFocus  logic_uScript_SetCameraFocus_uScript_SetCameraFocus_172 = new uScript_SetCameraFocus();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_172 = new UnityEngine.Vector3();
      /// <summary>
      /// Zoom 900 is applied with smoothing. The node at 1019 uses the same values.
      /// </summary>
      System.Single logic_uScript_SetCameraFocus_zoom_172 = (float)900;
      System.Boolean logic_uScript_SetCameraFocus_smooth_172 = (bool)true;
      System.Boolean logic_uScript_SetCameraFocus_Immediate_172 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseGetPosture  logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_173 = new uScript_BossBaseGetPosture();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseGetPosture_Out_173 = true;

   
      //Generated Node Instance  
      uScript_SetCameraFocus  logic_uScript_SetCameraFocus_uScript_SetCameraFocus_176 = new uScript_SetCameraFocus();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_SetCameraFocus_position_176 = new UnityEngine.Vector3();
      System.Single logic_uScript_SetCameraFocus_zoom_176 = (float)900;
      System.Boolean logic_uScript_SetCameraFocus_smooth_176 = (bool)true;
      System.Boolean logic_uScript_SetCameraFocus_Immediate_176 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_181 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_181 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_181 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_181 = true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetNearest  logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_185 = new uScript_BossBaseFindTargetNearest();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_185 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseFindTargetNearest_Found_185 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetNearest_NotFound_185 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_190 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_190 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_190 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_190 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_192 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_192 = "atk_cnt_set";
      System.Boolean logic_uScriptAct_SendSignal_Out_192 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_196 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_196 = "ready";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_196 = (bool)true;
      System.Boolean logic_uScript_BossBaseStateTransition_Out_196 = true;

   
      //Generated Node Instance 
      uScript_RiseInterruption  logic_uScript_RiseInterruption_uScript_RiseInterruption_198 = new uScript_RiseInterruption();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_RiseInterruption_signalName_198 = "stop";
      System.Boolean logic_uScript_RiseInterruption_Out_198 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_201 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_201 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_201 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_201 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_203 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_203 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_203 = "check_unit_near";
      System.Boolean logic_uScriptCon_CompareString_Same_203 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_203 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetCircle  logic_uScript_BossBaseFindTargetCircle_uScript_BossBaseFindTargetCircle_205 = new uScript_BossBaseFindTargetCircle();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseFindTargetCircle_radius_205 = (float)500;
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetCircle_point_205 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseFindTargetCircle_Found_205 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetCircle_NotFound_205 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_207 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_207 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_207 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_207 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_209 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_209 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_209 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_209 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_214 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_214 = "root.rotate_atk01";
      System.Boolean logic_uScript_MecanimStateIs_Yes_214 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_214 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_216 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_216 = "rot_target";
      System.Boolean logic_uScriptAct_SendSignal_Out_216 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_219 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_219 = "root.move_atk01";
      System.Boolean logic_uScript_MecanimStateIs_Yes_219 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_219 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_220 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_220 = "move_target";
      System.Boolean logic_uScriptAct_SendSignal_Out_220 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_221 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_221 = "root.atk01_2_loop";
      System.Boolean logic_uScript_MecanimStateIs_Yes_221 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_221 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SetFloat  logic_uScriptAct_SetFloat_uScriptAct_SetFloat_231 = new uScriptAct_SetFloat();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScriptAct_SetFloat_Value_231 = (float)40;
      private System.Boolean logic_uScriptAct_SetFloat_Out_231 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_232 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_232 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_232 = "move_target_point";
      System.Boolean logic_uScriptCon_CompareString_Same_232 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_232 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveTo  logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_235 = new uScript_BossBaseMoveTo();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseMoveTo_to0_235 = new UnityEngine.Vector3();
      System.String[] logic_uScript_BossBaseMoveTo_stopSignals_235 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveTo_Immediate_235 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveTo_Finished_235 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_236 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_236 = "move_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_236 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_236 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_245 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_245 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_245 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_245 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_246 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_246 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_246 = true;

   
      //Generated Node Instance 
      uScriptCon_CompareInt  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_247 = new uScriptCon_CompareInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareInt_GreaterThan_247 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_247 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_EqualTo_247 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_247 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_247 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThan_247 = (bool)true;

   
      //Generated Node Instance  
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_252 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_252 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SetInt_Out_252 = true;

   
      //Generated Node Instance 
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_258 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_258 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SetInt_Out_258 = true;

   
      //Generated Node Instance 
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_259 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_259 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SetInt_Out_259 = true;

   
      //Generated Node Instance 
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_265 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_265 = (System.Int32)5;
      private System.Boolean logic_uScriptAct_SetInt_Out_265 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_272 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_272 = "atk_cnt_set";
      System.Boolean logic_uScriptAct_SendSignal_Out_272 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_275 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_275 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_275 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_275 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_276 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_276 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_276 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_277 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_277 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_277 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_278 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_278 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_278 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_279 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_279 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_279 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_280 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_280 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_280 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_283 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_283 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_283 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_286 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_286 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_286 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_287 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_287 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_287 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_288 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_288 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_288 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_289 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_289 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_289 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_290 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_290 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_290 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_291 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_291 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_291 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_292 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_292 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_292 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_293 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_293 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_293 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_294 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_294 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_294 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_295 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_295 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_295 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_296 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_296 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_296 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_297 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_297 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_297 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_298 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_298 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_298 = true;

   
      //Generated Node Instance 
      uScriptAct_SubtractInt  logic_uScriptAct_SubtractInt_uScriptAct_SubtractInt_299 = new uScriptAct_SubtractInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SubtractInt_B_299 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SubtractInt_Out_299 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_300 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_300 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_300 = "move_back_step";
      System.Boolean logic_uScriptCon_CompareString_Same_300 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_300 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveBack  logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_302 = new uScript_BossBaseMoveBack();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseMoveBack_time0_302 = (float)0.5;
      System.Single logic_uScript_BossBaseMoveBack_speed0_302 = (float)30;
      System.String[] logic_uScript_BossBaseMoveBack_stopSignals_302 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveBack_Immediate_302 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveBack_Finished_302 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_305 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_305 = "move_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_305 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_305 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_308 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_308 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_308 = "R_toe";
      System.Boolean logic_uScriptCon_CompareString_Same_308 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_308 = (bool)true;

   
      //Generated Node Instance 
      uScript_RiseInterruption  logic_uScript_RiseInterruption_uScript_RiseInterruption_310 = new uScript_RiseInterruption();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_RiseInterruption_signalName_310 = "stop";
      System.Boolean logic_uScript_RiseInterruption_Out_310 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareBool  logic_uScriptCon_CompareBool_uScriptCon_CompareBool_315 = new uScriptCon_CompareBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareBool_True_315 = (bool)true;
      System.Boolean logic_uScriptCon_CompareBool_False_315 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_317 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String[] logic_uScript_DelayFixed_StopSignal_317 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_317 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_317 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_317 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_319 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_319 = "down_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_319 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_319 = true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveNextWeak  logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_322 = new uScript_BossBaseMoveNextWeak();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseMoveNextWeak_targetName_322 = System.String.Empty;
      System.Boolean logic_uScript_BossBaseMoveNextWeak_Out_322 = true;

   
      //Generated Node Instance 
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_324 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_324 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_324 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_324 = (bool)true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_325 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_325 = (float)1.5;
      System.String[] logic_uScript_DelayFixed_StopSignal_325 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_325 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_325 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_325 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SetBool  logic_uScriptAct_SetBool_uScriptAct_SetBool_328 = new uScriptAct_SetBool();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptAct_SetBool_Out_328 = true;
      System.Boolean logic_uScriptAct_SetBool_SetTrue_328 = (bool)true;
      System.Boolean logic_uScriptAct_SetBool_SetFalse_328 = (bool)true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_329 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_329 = (float)3.5;
      System.String[] logic_uScript_DelayFixed_StopSignal_329 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_329 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_329 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_329 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_336 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_336 = "action_wait_set";
      System.Boolean logic_uScriptAct_SendSignal_Out_336 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_339 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_339 = "atkSelect";
      System.Boolean logic_uScriptAct_SendSignal_Out_339 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_340 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_340 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_340 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_340 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareInt  logic_uScriptCon_CompareInt_uScriptCon_CompareInt_343 = new uScriptCon_CompareInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScriptCon_CompareInt_GreaterThan_343 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_GreaterThanOrEqualTo_343 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_EqualTo_343 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_NotEqualTo_343 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThanOrEqualTo_343 = (bool)true;
      System.Boolean logic_uScriptCon_CompareInt_LessThan_343 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_345 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_345 = (System.Int32)5;
      private System.Boolean logic_uScriptAct_SetInt_Out_345 = true;

   
      //Generated Node Instance 
      uScriptAct_GUILayoutButton  logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_348 = new uScriptAct_GUILayoutButton();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_GUILayoutButton_Text_348 = "atk1";
      System.String logic_uScriptAct_GUILayoutButton_Tooltip_348 = System.String.Empty;
      System.String logic_uScriptAct_GUILayoutButton_Style_348 = System.String.Empty;
      UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_348 = new UnityEngine.GUILayoutOption[] {              };
      private System.Boolean logic_uScriptAct_GUILayoutButton_Out_348 = true;

   
      //Generated Node Instance 
      uScriptAct_GUILayoutButton  logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_349 = new uScriptAct_GUILayoutButton();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_GUILayoutButton_Text_349 = "atk2";
      System.String logic_uScriptAct_GUILayoutButton_Tooltip_349 = System.String.Empty;
      System.String logic_uScriptAct_GUILayoutButton_Style_349 = System.String.Empty;
      UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_349 = new UnityEngine.GUILayoutOption[] {              };
      private System.Boolean logic_uScriptAct_GUILayoutButton_Out_349 = true;

   
      //Generated Node Instance 
      uScriptAct_GUILayoutButton  logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_350 = new uScriptAct_GUILayoutButton();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_GUILayoutButton_Text_350 = "atk3";
      System.String logic_uScriptAct_GUILayoutButton_Tooltip_350 = System.String.Empty;
      System.String logic_uScriptAct_GUILayoutButton_Style_350 = System.String.Empty;
      UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_350 = new UnityEngine.GUILayoutOption[] {              };
      private System.Boolean logic_uScriptAct_GUILayoutButton_Out_350 = true;

   
      //Generated Node Instance 
      uScriptAct_GUILayoutButton  logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_351 = new uScriptAct_GUILayoutButton();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_GUILayoutButton_Text_351 = "atk4";
      System.String logic_uScriptAct_GUILayoutButton_Tooltip_351 = System.String.Empty;
      System.String logic_uScriptAct_GUILayoutButton_Style_351 = System.String.Empty;
      UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_351 = new UnityEngine.GUILayoutOption[] {              };
      private System.Boolean logic_uScriptAct_GUILayoutButton_Out_351 = true;

   
      //Generated Node Instance 
      uScriptAct_SetInt  logic_uScriptAct_SetInt_uScriptAct_SetInt_353 = new uScriptAct_SetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Int32 logic_uScriptAct_SetInt_Value_353 = (System.Int32)1;
      private System.Boolean logic_uScriptAct_SetInt_Out_353 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_355 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_355 = "atk_cnt_set";
      System.Boolean logic_uScriptAct_SendSignal_Out_355 = true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_356 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_356 = "atk_cnt_set";
      System.Boolean logic_uScriptAct_SendSignal_Out_356 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_358 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_358 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_358 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_358 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetInt  logic_uScript_BossBaseStateSetInt_uScript_BossBaseStateSetInt_362 = new uScript_BossBaseStateSetInt();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetInt_name_362 = "atk_ID";
      System.Boolean logic_uScript_BossBaseStateSetInt_hostOnly_362 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetInt_Out_362 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_364 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_364 = "dmgL";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_364 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_364 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_365 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_365 = "dmgR";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_365 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_365 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_366 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_366 = "down_1";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_366 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_366 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_367 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_367 = "down_dead";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_367 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_367 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_369 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_369 = "dead";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_369 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_369 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_371 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_371 = "rotate_atk01";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_371 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_371 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_373 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_373 = "rotate_atk02";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_373 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_373 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_376 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_376 = "atk03";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_376 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_376 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_377 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_377 = "rotate_atk04";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_377 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_377 = true;

   
      //Generated Node Instance  
      uScript_BossBaseGetCurrentWeak  logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_381 = new uScript_BossBaseGetCurrentWeak();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseGetCurrentWeak_Out_381 = true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveNextWeak  logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_383 = new uScript_BossBaseMoveNextWeak();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseMoveNextWeak_targetName_383 = System.String.Empty;
      System.Boolean logic_uScript_BossBaseMoveNextWeak_Out_383 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_385 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_385 = System.String.Empty;
      /// <summary>
      /// The weak point named "jaw" is checked at both 385 and 388.
      /// </summary>
      System.String logic_uScriptCon_CompareString_B_385 = "jaw";
      System.Boolean logic_uScriptCon_CompareString_Same_385 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_385 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveNextWeak  logic_uScript_BossBaseMoveNextWeak_uScript_BossBaseMoveNextWeak_386 = new uScript_BossBaseMoveNextWeak();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseMoveNextWeak_targetName_386 = System.String.Empty;
      System.Boolean logic_uScript_BossBaseMoveNextWeak_Out_386 = true;

   
      //Generated Node Instance  
      uScript_BossBaseGetCurrentWeak  logic_uScript_BossBaseGetCurrentWeak_uScript_BossBaseGetCurrentWeak_387 = new uScript_BossBaseGetCurrentWeak();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseGetCurrentWeak_Out_387 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_388 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_388 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_388 = "jaw";
      System.Boolean logic_uScriptCon_CompareString_Same_388 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_388 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetNearest  logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_395 = new uScript_BossBaseFindTargetNearest();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_395 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseFindTargetNearest_Found_395 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetNearest_NotFound_395 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetNearest  logic_uScript_BossBaseFindTargetNearest_uScript_BossBaseFindTargetNearest_397 = new uScript_BossBaseFindTargetNearest();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetNearest_point_397 = new UnityEngine.Vector3();
      System.Boolean logic_uScript_BossBaseFindTargetNearest_Found_397 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetNearest_NotFound_397 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseFinishFirstContact  logic_uScript_BossBaseFinishFirstContact_uScript_BossBaseFinishFirstContact_399 = new uScript_BossBaseFinishFirstContact();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_402 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_402 = "root.rotate_atk02";
      System.Boolean logic_uScript_MecanimStateIs_Yes_402 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_402 = (bool)true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_404 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_404 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_404 = "search_target_direction";
      System.Boolean logic_uScriptCon_CompareString_Same_404 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_404 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetPie  logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_405 = new uScript_BossBaseFindTargetPie();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseFindTargetPie_degree_405 = (float)60;
      System.Boolean logic_uScript_BossBaseFindTargetPie_related_405 = (bool)true;
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_405 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
      System.Boolean logic_uScript_BossBaseFindTargetPie_Found_405 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetPie_NotFound_405 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_407 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_407 = "unit_forward";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_407 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_407 = true;

   
      //Generated Node Instance  
      uScript_BossBaseFindTargetPie  logic_uScript_BossBaseFindTargetPie_uScript_BossBaseFindTargetPie_410 = new uScript_BossBaseFindTargetPie();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseFindTargetPie_origin_410 = (float)90;
      System.Single logic_uScript_BossBaseFindTargetPie_degree_410 = (float)90;
      System.Boolean logic_uScript_BossBaseFindTargetPie_related_410 = (bool)true;
      UnityEngine.Vector3 logic_uScript_BossBaseFindTargetPie_point_410 = new UnityEngine.Vector3( (float)0, (float)0, (float)0);
      System.Boolean logic_uScript_BossBaseFindTargetPie_Found_410 = (bool)true;
      System.Boolean logic_uScript_BossBaseFindTargetPie_NotFound_410 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_411 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_411 = "unit_right";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_411 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_411 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_413 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_413 = "unit_left";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_413 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_413 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_415 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_415 = "root.move_atk04";
      System.Boolean logic_uScript_MecanimStateIs_Yes_415 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_415 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_418 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_418 = "root.rotate_atk04";
      System.Boolean logic_uScript_MecanimStateIs_Yes_418 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_418 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_420 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_420 = "search_target_direction";
      System.Boolean logic_uScriptAct_SendSignal_Out_420 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_421 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_421 = "root.atk10L_2_loop";
      System.Boolean logic_uScript_MecanimStateIs_Yes_421 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_421 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_423 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_423 = "root.atk10_2_loop";
      System.Boolean logic_uScript_MecanimStateIs_Yes_423 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_423 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_425 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_425 = "root.atk10R_2_loop";
      System.Boolean logic_uScript_MecanimStateIs_Yes_425 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_425 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_427 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String[] logic_uScript_DelayFixed_StopSignal_427 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_427 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_427 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_427 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_428 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_428 = "loop_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_428 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_428 = true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveRound  logic_uScript_BossBaseMoveRound_uScript_BossBaseMoveRound_433 = new uScript_BossBaseMoveRound();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_BossBaseMoveRound_pivot_433 = new UnityEngine.Vector3( (float)2625, (float)0, (float)-1719);
      /// <summary>
      /// This pivot is identical to the effect and territory positions elsewhere in this class.
      /// Keep all of these copies equal, or the movement and the effects will separate.
      /// </summary>
      System.Single logic_uScript_BossBaseMoveRound_target_433 = (float)-1260;
      /// <summary>
      /// The round move takes a target of -1260 and a rate of 0.6 per second. If both are in the
      /// same unit, the run takes about 1260 / 0.6 = 2100 seconds before easing, which makes the
      /// unit matter. Any change to one should be checked against the other.
      /// </summary>
      System.Single logic_uScript_BossBaseMoveRound_rotatePerSecond_433 = (float)0.6;
      System.Single logic_uScript_BossBaseMoveRound_easeFirst_433 = (float)0.01;
      System.Single logic_uScript_BossBaseMoveRound_easeLast_433 = (float)0.15;
      /// <summary>
      /// The ease values 0.01 and 0.15 sit at the two ends of the motion, and 0.05 is the lowest
      /// factor the motion is allowed to fall to. A minimum of zero would let the speed reach
      /// nothing during easing, so keep it above zero.
      /// </summary>
      System.Single logic_uScript_BossBaseMoveRound_minimumFactor_433 = (float)0.05;
      /// <summary>
      /// With related set to true, the target is read relative to something other than an absolute
      /// value. Changing this flag changes how -1260 is interpreted.
      /// </summary>
      System.Boolean logic_uScript_BossBaseMoveRound_related_433 = (bool)true;
      System.String[] logic_uScript_BossBaseMoveRound_stopSignals_433 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveRound_Immediate_433 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveRound_Finished_433 = (bool)true;

   
      //Generated Node Instance 
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_435 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_435 = "root.spatk_2";
      System.Boolean logic_uScript_MecanimStateIs_Yes_435 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_435 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_436 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_436 = "move_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_436 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_436 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_440 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_440 = "root.rotate_spatk";
      System.Boolean logic_uScript_MecanimStateIs_Yes_440 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_440 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SetVector3  logic_uScriptAct_SetVector3_uScriptAct_SetVector3_441 = new uScriptAct_SetVector3();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScriptAct_SetVector3_Value_441 = new UnityEngine.Vector3( (float)3707, (float)0, (float)-540);
      System.Boolean logic_uScriptAct_SetVector3_Out_441 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_445 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_445 = "root.move_spatk";
      System.Boolean logic_uScript_MecanimStateIs_Yes_445 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_445 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_447 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_447 = "move_target_point";
      System.Boolean logic_uScriptAct_SendSignal_Out_447 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_449 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_449 = "root.rotate_spatk_2";
      System.Boolean logic_uScript_MecanimStateIs_Yes_449 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_449 = (bool)true;

   
      //Generated Node Instance 
      uScriptAct_SendSignal  logic_uScriptAct_SendSignal_uScriptAct_SendSignal_451 = new uScriptAct_SendSignal();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_SendSignal_signalName_451 = "rot_left";
      System.Boolean logic_uScriptAct_SendSignal_Out_451 = true;

   
      //Generated Node Instance 
      uScriptAct_GUILayoutButton  logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_453 = new uScriptAct_GUILayoutButton();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptAct_GUILayoutButton_Text_453 = "atk5";
      System.String logic_uScriptAct_GUILayoutButton_Tooltip_453 = System.String.Empty;
      System.String logic_uScriptAct_GUILayoutButton_Style_453 = System.String.Empty;
      UnityEngine.GUILayoutOption[] logic_uScriptAct_GUILayoutButton_Options_453 = new UnityEngine.GUILayoutOption[] {              };
      private System.Boolean logic_uScriptAct_GUILayoutButton_Out_453 = true;

   
      //Generated Node Instance  
      uScript_BossBaseStateTransition  logic_uScript_BossBaseStateTransition_uScript_BossBaseStateTransition_454 = new uScript_BossBaseStateTransition();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateTransition_name_454 = "rotate_spatk";
      System.Boolean logic_uScript_BossBaseStateTransition_hostOnly_454 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateTransition_Out_454 = true;

   
      //Generated Node Instance  
      uScript_BossBaseRotateTo  logic_uScript_BossBaseRotateTo_uScript_BossBaseRotateTo_457 = new uScript_BossBaseRotateTo();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseRotateTo_to0_457 = (float)315;
      System.String[] logic_uScript_BossBaseRotateTo_stopSignals_457 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseRotateTo_Immediate_457 = (bool)true;
      System.Boolean logic_uScript_BossBaseRotateTo_Finished_457 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_462 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_462 = "turn_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_462 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_462 = true;

   
      //Generated Node Instance  
      uScriptCon_CompareString  logic_uScriptCon_CompareString_uScriptCon_CompareString_463 = new uScriptCon_CompareString();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScriptCon_CompareString_A_463 = System.String.Empty;
      System.String logic_uScriptCon_CompareString_B_463 = "rot_left";
      System.Boolean logic_uScriptCon_CompareString_Same_463 = (bool)true;
      System.Boolean logic_uScriptCon_CompareString_Different_463 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_465 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_465 = "root.atk02_2";
      System.Boolean logic_uScript_MecanimStateIs_Yes_465 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_465 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_467 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_467 = "root.atk02_4";
      System.Boolean logic_uScript_MecanimStateIs_Yes_467 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_467 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveBack  logic_uScript_BossBaseMoveBack_uScript_BossBaseMoveBack_469 = new uScript_BossBaseMoveBack();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseMoveBack_time0_469 = (float)1.9;
      System.Single logic_uScript_BossBaseMoveBack_speed0_469 = (float)15;
      System.String[] logic_uScript_BossBaseMoveBack_stopSignals_469 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveBack_Immediate_469 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveBack_Finished_469 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseMoveForward  logic_uScript_BossBaseMoveForward_uScript_BossBaseMoveForward_470 = new uScript_BossBaseMoveForward();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBaseMoveForward_time0_470 = (float)1.5;
      System.Single logic_uScript_BossBaseMoveForward_speed0_470 = (float)5;
      System.String[] logic_uScript_BossBaseMoveForward_stopSignals_470 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_BossBaseMoveForward_Immediate_470 = (bool)true;
      System.Boolean logic_uScript_BossBaseMoveForward_Finished_470 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_472 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_472 = "root.atk04_2_loop";
      System.Boolean logic_uScript_MecanimStateIs_Yes_472 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_472 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_475 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_475 = "loop_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_475 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_475 = true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_476 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String[] logic_uScript_DelayFixed_StopSignal_476 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_476 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_476 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_476 = (bool)true;

   
      //Generated Node Instance  
      boss_017_first_contact  logic_boss_017_first_contact_boss_017_first_contact_480 = new boss_017_first_contact();
           
   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_482 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_482 = "root.atk03";
      System.Boolean logic_uScript_MecanimStateIs_Yes_482 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_482 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_484 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_484 = (float)1;
      System.String[] logic_uScript_DelayFixed_StopSignal_484 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_484 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_484 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_484 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_485 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_485 = "atk3_charge";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_485 = true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_487 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_487 = (float)2;
      System.String[] logic_uScript_DelayFixed_StopSignal_487 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_487 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_487 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_487 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseDestroyBossEffect  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_488 = new uScript_BossBaseDestroyBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_488 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_491 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_491 = "atk3_p00";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_491 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_493 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_493 = "atk3_p01";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_493 = true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_495 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_495 = (float)0.6;
      System.String[] logic_uScript_DelayFixed_StopSignal_495 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_495 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_495 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_495 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_496 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_496 = (float)0.6;
      System.String[] logic_uScript_DelayFixed_StopSignal_496 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_496 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_496 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_496 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_498 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_498 = "atk3_p11";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_498 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_499 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_499 = "atk3_p21";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_499 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_502 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_502 = "atk3_p31";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_502 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_504 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_504 = "atk3_p22";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_504 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_505 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_505 = "atk3_p32";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_505 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_507 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_507 = "atk3_p02";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_507 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_508 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_508 = "atk3_p12";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_508 = true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_511 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_511 = (float)2;
      /// <summary>
      /// This 2-second delay ends early only on "stop".
      /// </summary>
      System.String[] logic_uScript_DelayFixed_StopSignal_511 = new System.String[] { "stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_511 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_511 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_511 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateModelEffect  logic_uScript_BossBaseCreateModelEffect_uScript_BossBaseCreateModelEffect_512 = new uScript_BossBaseCreateModelEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateModelEffect_name_512 = "bos1_017_ef02";
      /// <summary>
      /// The same fixed point (2625, 0, -1719) is also the round-move pivot at 2546, both effect
      /// positions at 3127 and 3141, and the territory centre at 3780. If one copy is moved and the
      /// others are not, the effects, the territory and the boss's circling path will no longer
      /// share a centre.
      /// </summary>
      UnityEngine.Vector3 logic_uScript_BossBaseCreateModelEffect_position_512 = new UnityEngine.Vector3( (float)2625, (float)0, (float)-1719);
      System.Boolean logic_uScript_BossBaseCreateModelEffect_Out_512 = true;

   
      //Generated Node Instance  
      boss_017_level_param  logic_boss_017_level_param_boss_017_level_param_514 = new boss_017_level_param();
      
   
      //Generated Node Instance  
      uScript_BossBase017FeatherAttack  logic_uScript_BossBase017FeatherAttack_uScript_BossBase017FeatherAttack_515 = new uScript_BossBase017FeatherAttack();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_BossBase017FeatherAttack_angle_515 = (float)90;
      /// <summary>
      /// Length 1000 matches local_atk_range_System_Single and the territory radius.
      /// </summary>
      System.Single logic_uScript_BossBase017FeatherAttack_length_515 = (float)1000;
      /// <summary>
      /// This speed (1.7) is unrelated to the move speeds of 30, 15 and 5 used elsewhere. Do not
      /// assume they share a unit.
      /// </summary>
      System.Single logic_uScript_BossBase017FeatherAttack_speed_515 = (float)1.7;
      /// <summary>
      /// The explosion fires 2 seconds after launch, which is the same value as
      /// local_atk3_wait_time_System_Single and the 2-second delays at 2900, 3077 and 3425.
      /// Retiming one of these without the others will change how the effects line up.
      /// </summary>
      System.Single logic_uScript_BossBase017FeatherAttack_explodeDelay_515 = (float)2;
      System.Boolean logic_uScript_BossBase017FeatherAttack_Out_515 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateEffect  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_517 = new uScript_BossBaseCreateEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateEffect_name_517 = "eff_bo01_17_13";
      UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_517 = new UnityEngine.Vector3( (float)2625, (float)0, (float)-1719);
      System.Boolean logic_uScript_BossBaseCreateEffect_Out_517 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateEffect  logic_uScript_BossBaseCreateEffect_uScript_BossBaseCreateEffect_520 = new uScript_BossBaseCreateEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateEffect_name_520 = "eff_bo01_17_09";
      UnityEngine.Vector3 logic_uScript_BossBaseCreateEffect_position_520 = new UnityEngine.Vector3( (float)2625, (float)0, (float)-1719);
      System.Boolean logic_uScript_BossBaseCreateEffect_Out_520 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_521 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_521 = "atk4_charge";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_521 = true;

   
      //Generated Node Instance  
      uScript_BossBaseDestroyBossEffect  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_523 = new uScript_BossBaseDestroyBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_523 = true;

   
      //Generated Node Instance 
      uScriptAct_Log  logic_uScriptAct_Log_uScriptAct_Log_525 = new uScriptAct_Log();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Object logic_uScriptAct_Log_Prefix_525 = System.String.Empty;
      System.Object[] logic_uScriptAct_Log_Target_525 = new System.Object[] {              };
      System.Object logic_uScriptAct_Log_Postfix_525 = System.String.Empty;
      System.Boolean logic_uScriptAct_Log_Out_525 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_526 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_526 = "root.atk02_3";
      System.Boolean logic_uScript_MecanimStateIs_Yes_526 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_526 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_528 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_528 = (float)0.1;
      /// <summary>
      /// Like 511, this uses a 0.1-second pause before a repeated check, but this one also ends on
      /// "coop_stop".
      /// </summary>
      System.String[] logic_uScript_DelayFixed_StopSignal_528 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_528 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_528 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_528 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_530 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_530 = "root.rotate_atk03";
      System.Boolean logic_uScript_MecanimStateIs_Yes_530 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_530 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_531 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_531 = "root.charge_atk03";
      System.Boolean logic_uScript_MecanimStateIs_Yes_531 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_531 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_533 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_533 = (float)1.5;
      System.String[] logic_uScript_DelayFixed_StopSignal_533 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_533 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_533 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_533 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_534 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_534 = "loop_end";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_534 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_534 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_537 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_537 = "atk3_p00_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_537 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_539 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_539 = "atk3_p01_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_539 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_541 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_541 = "atk3_p02_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_541 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_542 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_542 = "atk3_p11_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_542 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_544 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_544 = "atk3_p12_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_544 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_546 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_546 = "atk3_p22_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_546 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_547 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_547 = "atk3_p21_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_547 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_550 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_550 = "atk3_p31_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_550 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_551 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_551 = "atk3_p32_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_551 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_554 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_554 = "spatk_body";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_554 = true;

   
      //Generated Node Instance 
      uScript_BossBaseDestroyBossEffect  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_557 = new uScript_BossBaseDestroyBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_557 = true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_558 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_558 = (float)2;
      /// <summary>
      /// This 2-second delay ends early only on "stop".
      /// </summary>
      System.String[] logic_uScript_DelayFixed_StopSignal_558 = new System.String[] { "stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_558 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_558 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_558 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_560 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_560 = "atk3_p33";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_560 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_562 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_562 = "atk3_p23";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_562 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_564 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_564 = "atk3_p03";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_564 = true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_565 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_565 = (float)0.6;
      System.String[] logic_uScript_DelayFixed_StopSignal_565 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_565 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_565 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_565 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_567 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_567 = "atk3_p13";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_567 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_568 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_568 = "atk3_p03_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_568 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_570 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_570 = "atk3_p13_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_570 = true;

   
      //Generated Node Instance  
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_573 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_573 = "atk3_p23_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_573 = true;

   
      //Generated Node Instance 
      uScript_BossBaseCreateBossEffect  logic_uScript_BossBaseCreateBossEffect_uScript_BossBaseCreateBossEffect_575 = new uScript_BossBaseCreateBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseCreateBossEffect_name_575 = "atk3_p33_yocho";
      System.Boolean logic_uScript_BossBaseCreateBossEffect_Out_575 = true;

   
      //Generated Node Instance 
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_576 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_576 = true;

   
      //Generated Node Instance 
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_578 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_578 = "root.toLand_atk01";
      System.Boolean logic_uScript_MecanimStateIs_Yes_578 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_578 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_579 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_579 = (bool)true;
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_579 = true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_580 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_580 = (float)3;
      System.String[] logic_uScript_DelayFixed_StopSignal_580 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_580 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_580 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_580 = (bool)true;

   
      //Generated Node Instance 
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_583 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_583 = "root.toFly_atk01";
      System.Boolean logic_uScript_MecanimStateIs_Yes_583 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_583 = (bool)true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_584 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_584 = (float)1;
      System.String[] logic_uScript_DelayFixed_StopSignal_584 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_584 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_584 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_584 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_585 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_585 = true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_589 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_589 = (float)3;
      System.String[] logic_uScript_DelayFixed_StopSignal_589 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_589 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_589 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_589 = (bool)true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_590 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_590 = (float)1;
      System.String[] logic_uScript_DelayFixed_StopSignal_590 = new System.String[] { "stop", "coop_stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_590 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_590 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_590 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_591 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_591 = (bool)true;
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_591 = true;

   
      //Generated Node Instance 
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_592 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_592 = true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_593 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_593 = "root.toFly_atk04";
      System.Boolean logic_uScript_MecanimStateIs_Yes_593 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_593 = (bool)true;

   
      //Generated Node Instance  
      uScript_MecanimStateIs  logic_uScript_MecanimStateIs_uScript_MecanimStateIs_595 = new uScript_MecanimStateIs();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_MecanimStateIs_name_595 = "root.toLand_atk04";
      System.Boolean logic_uScript_MecanimStateIs_Yes_595 = (bool)true;
      System.Boolean logic_uScript_MecanimStateIs_No_595 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_597 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_597 = true;

   
      //Generated Node Instance 
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_599 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_enable_599 = (bool)true;
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_599 = true;

   
      //Generated Node Instance  
      uScript_BossBaseSetInviolabilityArea  logic_uScript_BossBaseSetInviolabilityArea_uScript_BossBaseSetInviolabilityArea_601 = new uScript_BossBaseSetInviolabilityArea();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseSetInviolabilityArea_Out_601 = true;

   
      //Generated Node Instance 
      uScript_CreateInhalationTerritory  logic_uScript_CreateInhalationTerritory_uScript_CreateInhalationTerritory_605 = new uScript_CreateInhalationTerritory();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      UnityEngine.Vector3 logic_uScript_CreateInhalationTerritory_position_605 = new UnityEngine.Vector3( (float)2625, (float)0, (float)-1719);
      UnityEngine.Vector3 logic_uScript_CreateInhalationTerritory_direction_605 = new UnityEngine.Vector3();
      /// <summary>
      /// Radius 1000 matches the attack range in local_atk_range_System_Single and the feather
      /// attack length at 3111. Keep all three equal if the reach of one is meant to match the
      /// others.
      /// </summary>
      System.Single logic_uScript_CreateInhalationTerritory_radius_605 = (float)1000;
      /// <summary>
      /// An angle of 180 gives a half-circle shape. The direction above starts as the zero vector,
      /// so it must be assigned before this node runs, or the half-circle has no facing.
      /// </summary>
      System.Single logic_uScript_CreateInhalationTerritory_angle_605 = (float)180;
      System.Boolean logic_uScript_CreateInhalationTerritory_Out_605 = true;

   
      //Generated Node Instance 
      uScript_DestroyTerritory  logic_uScript_DestroyTerritory_uScript_DestroyTerritory_606 = new uScript_DestroyTerritory();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_DestroyTerritory_Out_606 = true;

   
      //Generated Node Instance  
      uScript_BossBaseGetPosture  logic_uScript_BossBaseGetPosture_uScript_BossBaseGetPosture_609 = new uScript_BossBaseGetPosture();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseGetPosture_Out_609 = true;

   
      //Generated Node Instance 
      uScript_ShakeCamera  logic_uScript_ShakeCamera_uScript_ShakeCamera_612 = new uScript_ShakeCamera();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_ShakeCamera_offsetAmount_612 = (float)10;
      System.Single logic_uScript_ShakeCamera_fadeTime_612 = (float)5;
      System.Boolean logic_uScript_ShakeCamera_Immediate_612 = (bool)true;

   
      //Generated Node Instance 
      uScript_BossBaseDestroyBossEffect  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_613 = new uScript_BossBaseDestroyBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_613 = true;

   
      //Generated Node Instance  
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_615 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_615 = (float)6.5;
      /// <summary>
      /// At 6.5 seconds this is the longest fixed delay in the class. Only "stop" ends it early, so
      /// "coop_stop" will not.
      /// </summary>
      System.String[] logic_uScript_DelayFixed_StopSignal_615 = new System.String[] { "stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_615 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_615 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_615 = (bool)true;

   
      //Generated Node Instance  
      uScript_BossBaseStateSetTrigger  logic_uScript_BossBaseStateSetTrigger_uScript_BossBaseStateSetTrigger_616 = new uScript_BossBaseStateSetTrigger();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_BossBaseStateSetTrigger_name_616 = "end_motion";
      System.Boolean logic_uScript_BossBaseStateSetTrigger_hostOnly_616 = (bool)true;
      private System.Boolean logic_uScript_BossBaseStateSetTrigger_Out_616 = true;

   
      //Generated Node Instance 
      uScript_PlaySound  logic_uScript_PlaySound_uScript_PlaySound_618 = new uScript_PlaySound();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_PlaySound_name_618 = "nt_bat_309";
      System.Boolean logic_uScript_PlaySound_Immediate_618 = (bool)true;

   
      //Generated Node Instance 
      uScript_PlaySound  logic_uScript_PlaySound_uScript_PlaySound_619 = new uScript_PlaySound();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_PlaySound_name_619 = "nt_bat_309";
      System.Boolean logic_uScript_PlaySound_Immediate_619 = (bool)true;

   
      //Generated Node Instance 
      uScript_PlaySound  logic_uScript_PlaySound_uScript_PlaySound_620 = new uScript_PlaySound();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_PlaySound_name_620 = "nt_bat_309";
      System.Boolean logic_uScript_PlaySound_Immediate_620 = (bool)true;

   
      //Generated Node Instance 
      uScript_PlaySound  logic_uScript_PlaySound_uScript_PlaySound_621 = new uScript_PlaySound();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_PlaySound_name_621 = "nt_bat_309";
      System.Boolean logic_uScript_PlaySound_Immediate_621 = (bool)true;

   
      //Generated Node Instance 
      uScript_PlaySound  logic_uScript_PlaySound_uScript_PlaySound_622 = new uScript_PlaySound();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_PlaySound_name_622 = "nt_bat_313";
      System.Boolean logic_uScript_PlaySound_Immediate_622 = (bool)true;

   
      //Generated Node Instance  
      uScript_RiseInterruption  logic_uScript_RiseInterruption_uScript_RiseInterruption_623 = new uScript_RiseInterruption();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.String logic_uScript_RiseInterruption_signalName_623 = "stop";
      System.Boolean logic_uScript_RiseInterruption_Out_623 = true;

   
      //Generated Node Instance 
      uScript_BossBaseDestroyBossEffect  logic_uScript_BossBaseDestroyBossEffect_uScript_BossBaseDestroyBossEffect_1233 = new uScript_BossBaseDestroyBossEffect();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Boolean logic_uScript_BossBaseDestroyBossEffect_Out_1233 = true;

   
      //Generated Node Instance 
      uScript_DelayFixed  logic_uScript_DelayFixed_uScript_DelayFixed_1239 = new uScript_DelayFixed();
      
      //Assignments

      //Argument Bindings

   
      //expose properties for each function arg if binding is null
      System.Single logic_uScript_DelayFixed_Duration_1239 = (float)5;
      /// <summary>
      /// This 5-second delay also ignores "coop_stop".
      /// </summary>
      System.String[] logic_uScript_DelayFixed_StopSignal_1239 = new System.String[] { "stop" };
      System.Boolean logic_uScript_DelayFixed_Immediate_1239 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_AfterDelay_1239 = (bool)true;
      System.Boolean logic_uScript_DelayFixed_Stopped_1239 = (bool)true;
      /// <summary>
      /// This holds the latest signal name from the game object. The string compare nodes read it.
      /// </summary>
      System.String event_UnityEngine_GameObject_Signal_15 = System.String.Empty;
      System.String event_UnityEngine_GameObject_targetName_145 = System.String.Empty;

   
      
      /// <summary>
      /// Every node and setting is set up in the field initialisers, so the constructor only needs
      /// to call the base.
      /// </summary>
      public boss_017_logic():base()
      {

    
      }
   
}
/* PLEASE DO NOT MODIFY CODE ABOVE THIS LINE - ATTEMPTING TO MODIFY CODE ABOVE THIS LINE MAY CORRUPT THE SCRIPT - END uScript MANAGED CODE DEFINITION */
