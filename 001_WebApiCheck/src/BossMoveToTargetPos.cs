/*
 * Turns a boss toward a target position and then moves it there, sending named signals at each
 * stage and raising events when the turn starts and when the move ends. A call to In stores the
 * boss and target in shared fields and asks the posture node for the boss's "root" position. Its
 * Out event resumes a fixed chain: log the position, measure the distance to the target, read the
 * move speed, divide distance by speed, read the rotate speed, pick a turn side and send
 * TurnL_Start or TurnR_Start. The chain then starts the rotation, sends Turn_End, waits on a
 * delay, sends Move_Start, moves, sends Move_End and waits on a second delay before raising
 * MoveFinished. Rotation, movement and both delays keep running across frames through Driven flags
 * that Update polls.
 */
using System;
using UnityEngine;
using System.Runtime.CompilerServices;
[NodePath("Graphs")]

[FriendlyName("BossMoveToTargetPos", "指定した座標へ旋回して移動\nTurnL_Start\nTurnR_Start\nTurn_End\nMove_Start\nMove_End\nのシグナルを送る")]
[System.Serializable]
public class BossMoveToTargetPos : uScriptLogic
{
   /// <summary>
   /// Holds the object passed to SetParent, which is also forwarded to every node instance.
   /// </summary>
   private GameObject parentGameObject = null;
   private uScript_GUI thisScriptsOnGuiListener=null;
   private bool m_RegisteredForEvents = false;

//externals
   private BossBase external_22;
   /// <summary>
   /// Target passed to In; it is read the same way as the boss, by the distance, speed, side,
   /// rotate and move relays.
   /// </summary>
   private Vector3 external_25;
//locals
   private Vector3 local_16_UnityEngine_Vector3 = new Vector3( 0f, 0f, 0f);
   /// <summary>
   /// Straight-line distance from the root position to the target, set by the distance relay before
   /// the move speed is read.
   /// </summary>
   private float local_Distance_System_Single = (float)0;
   /// <summary>
   /// Move speed for this boss and target; it is used both as the divisor for the time and as the
   /// speed handed to the move node.
   /// </summary>
   private float local_MoveSpeed_System_Single = (float)0;
   /// <summary>
   /// Rotate speed for this boss and target, read after the time is computed and passed to the
   /// rotation node on start, cancel and every poll.
   /// </summary>
   private float local_RotSpeed_System_Single = (float)0;
   /// <summary>
   /// Distance divided by move speed; for example a distance of 10 and a move speed of 2 give 5.
   /// </summary>
   private float local_Time_System_Single = (float)0;

  //local nodes
    uScript_BossBaseGetRotateSpeed logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_0 = new uScript_BossBaseGetRotateSpeed();
       BossBase logic_uScript_BossBaseGetRotateSpeed_bossBase_0 = default(BossBase);
       Vector3 logic_uScript_BossBaseGetRotateSpeed_to0_0 = default(Vector3);
       float logic_uScript_BossBaseGetRotateSpeed_speed_0;
       bool logic_uScript_BossBaseGetRotateSpeed_Out_0 = true;
    uScript_BossBaseRotateByDirectionTo logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1 = new uScript_BossBaseRotateByDirectionTo();
       BossBase logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1 = default(BossBase);
       Vector3 logic_uScript_BossBaseRotateByDirectionTo_to0_1 = default(Vector3);
       float logic_uScript_BossBaseRotateByDirectionTo_speed0_1 = (float)0;
       float logic_uScript_BossBaseRotateByDirectionTo_permissible0_1 = (float)0;
       bool logic_uScript_BossBaseRotateByDirectionTo_linear0_1 = (bool)false;
       /// <summary>
       /// Same stop signal names as the move node's list, so the same signals can end either the
       /// turn or the move.
       /// </summary>
       string[] logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1 = new string[]{"stop","coop_stop"};
       bool logic_uScript_BossBaseRotateByDirectionTo_Immediate_1 = true;
       bool logic_uScript_BossBaseRotateByDirectionTo_Finished_1 = true;
       /// <summary>
       /// Set to true when the rotation starts or is cancelled; Update calls the rotation's Driven
       /// relay each frame while it stays true.
       /// </summary>
       bool logic_uScript_BossBaseRotateByDirectionTo_Driven_1 = false;
    uScript_BossBaseSwitchRotationSideByDirection logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_2 = new uScript_BossBaseSwitchRotationSideByDirection();
       BossBase logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_2 = default(BossBase);
       Vector3 logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_2 = default(Vector3);
       bool logic_uScript_BossBaseSwitchRotationSideByDirection_Left_2 = true;
       bool logic_uScript_BossBaseSwitchRotationSideByDirection_Right_2 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_8 = new uScriptAct_SendSignal( );
       GameObject logic_uScriptAct_SendSignal_objectToSignal_8 = default(GameObject);
       System.String logic_uScriptAct_SendSignal_signalName_8 = @"TurnL_Start";
       bool logic_uScriptAct_SendSignal_Out_8 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_9 = new uScriptAct_SendSignal( );
       GameObject logic_uScriptAct_SendSignal_objectToSignal_9 = default(GameObject);
       System.String logic_uScriptAct_SendSignal_signalName_9 = @"TurnR_Start";
       bool logic_uScriptAct_SendSignal_Out_9 = true;
    uScript_BossBaseGetMoveSpeed logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_10 = new uScript_BossBaseGetMoveSpeed();
       BossBase logic_uScript_BossBaseGetMoveSpeed_bossBase_10 = default(BossBase);
       Vector3 logic_uScript_BossBaseGetMoveSpeed_to0_10 = default(Vector3);
       float logic_uScript_BossBaseGetMoveSpeed_speed_10;
       bool logic_uScript_BossBaseGetMoveSpeed_Out_10 = true;
    GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_14 = new GetBossNodePosture();
       BossBase logic_GetBossNodePosture_bossBase_14 = default(BossBase);
       /// <summary>
       /// Fixed node name, so the distance is always measured from the "root" node's position.
       /// </summary>
       System.String logic_GetBossNodePosture_NodeName_14 = @"root";
       Vector3 logic_GetBossNodePosture_Pos_14;
       float logic_GetBossNodePosture_Rot_14;
    uScriptAct_GetVector3Distance logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_15 = new uScriptAct_GetVector3Distance( );
       Vector3 logic_uScriptAct_GetVector3Distance_A_15 = default(Vector3);
       Vector3 logic_uScriptAct_GetVector3Distance_B_15 = default(Vector3);
       float logic_uScriptAct_GetVector3Distance_Distance_15;
       bool logic_uScriptAct_GetVector3Distance_Out_15 = true;
    uScriptAct_DivideFloat logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_18 = new uScriptAct_DivideFloat( );
       System.Single logic_uScriptAct_DivideFloat_A_18 = (float)0;
       System.Single logic_uScriptAct_DivideFloat_B_18 = (float)0;
       System.Single logic_uScriptAct_DivideFloat_FloatResult_18;
       System.Int32 logic_uScriptAct_DivideFloat_IntResult_18;
       bool logic_uScriptAct_DivideFloat_Out_18 = true;
    uScriptAct_Log logic_uScriptAct_Log_uScriptAct_Log_20 = new uScriptAct_Log();
       System.Object logic_uScriptAct_Log_Prefix_20 = (string)"";
       /// <summary>
       /// Starts as an empty array and is grown to one slot on the first log call.
       /// </summary>
       System.Object[] logic_uScriptAct_Log_Target_20 = new System.Object[] {};
       System.Object logic_uScriptAct_Log_Postfix_20 = (string)"";
       bool logic_uScriptAct_Log_Out_20 = true;
    uScript_BossBaseMoveTo logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26 = new uScript_BossBaseMoveTo();
       BossBase logic_uScript_BossBaseMoveTo_bossBase0_26 = default(BossBase);
       Vector3 logic_uScript_BossBaseMoveTo_to0_26 = default(Vector3);
       /// <summary>
       /// Fixed range passed to the move node on every start, cancel and poll.
       /// </summary>
       float logic_uScript_BossBaseMoveTo_range0_26 = (float)100;
       float logic_uScript_BossBaseMoveTo_speed0_26 = (float)0;
       string[] logic_uScript_BossBaseMoveTo_stopSignals_26 = new string[]{"stop","coop_stop"};
       bool logic_uScript_BossBaseMoveTo_Immediate_26 = true;
       bool logic_uScript_BossBaseMoveTo_Finished_26 = true;
       bool logic_uScript_BossBaseMoveTo_Driven_26 = false;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_28 = new uScriptAct_SendSignal( );
       GameObject logic_uScriptAct_SendSignal_objectToSignal_28 = default(GameObject);
       System.String logic_uScriptAct_SendSignal_signalName_28 = @"Turn_End";
       bool logic_uScriptAct_SendSignal_Out_28 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_29 = new uScriptAct_SendSignal( );
       GameObject logic_uScriptAct_SendSignal_objectToSignal_29 = default(GameObject);
       System.String logic_uScriptAct_SendSignal_signalName_29 = @"Move_Start";
       bool logic_uScriptAct_SendSignal_Out_29 = true;
    uScriptAct_SendSignal logic_uScriptAct_SendSignal_uScriptAct_SendSignal_30 = new uScriptAct_SendSignal( );
       GameObject logic_uScriptAct_SendSignal_objectToSignal_30 = default(GameObject);
       System.String logic_uScriptAct_SendSignal_signalName_30 = @"Move_End";
       bool logic_uScriptAct_SendSignal_Out_30 = true;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_31 = new uScriptAct_Delay( );
       /// <summary>
       /// Both delays use a zero duration; they differ only in the SingleFrame flag, false here and
       /// true for the second delay.
       /// </summary>
       System.Single logic_uScriptAct_Delay_Duration_31 = (float)0;
       bool logic_uScriptAct_Delay_SingleFrame_31 = (bool)false;
       bool logic_uScriptAct_Delay_Immediate_31 = true;
       bool logic_uScriptAct_Delay_AfterDelay_31 = true;
       bool logic_uScriptAct_Delay_Stopped_31 = true;
       bool logic_uScriptAct_Delay_DrivenDelay_31 = false;
    uScriptAct_Delay logic_uScriptAct_Delay_uScriptAct_Delay_32 = new uScriptAct_Delay( );
       System.Single logic_uScriptAct_Delay_Duration_32 = (float)0;
       bool logic_uScriptAct_Delay_SingleFrame_32 = (bool)true;
       bool logic_uScriptAct_Delay_Immediate_32 = true;
       bool logic_uScriptAct_Delay_AfterDelay_32 = true;
       bool logic_uScriptAct_Delay_Stopped_32 = true;
       bool logic_uScriptAct_Delay_DrivenDelay_32 = false;

   /// <summary>
   /// Attaches the handler to the posture node's Out event; the rest of the sequence is reached
   /// only through this handler, so it must be attached before In is first called. OnDestroy
   /// detaches it.
   /// </summary>
   public void Awake()
   {
      {
         logic_GetBossNodePosture_GetBossNodePosture_14.Awake();
         logic_GetBossNodePosture_GetBossNodePosture_14.Out += GetBossNodePosture_Out_14;
      }
   }

//Event Handlers
   public void Start()
   {

      // Unity hook syncing is kept before the flag is set, matching OnEnable.
      SyncUnityHooks();
      m_RegisteredForEvents = true;
      {
         logic_GetBossNodePosture_GetBossNodePosture_14.Start();
      }
   }


   /// <summary>
   /// Forwards the parent object to every node instance, so the sequence acts on the same object as
   /// its host.
   /// </summary>
   public override void SetParent(GameObject g)
   {
        parentGameObject = g;
        logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_0.SetParent(g);
        logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.SetParent(g);
        logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_2.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_8.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_9.SetParent(g);
        logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_10.SetParent(g);
        logic_GetBossNodePosture_GetBossNodePosture_14.SetParent(g);
        logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_15.SetParent(g);
        logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_18.SetParent(g);
        logic_uScriptAct_Log_uScriptAct_Log_20.SetParent(g);
        logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_28.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_29.SetParent(g);
        logic_uScriptAct_SendSignal_uScriptAct_SendSignal_30.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_31.SetParent(g);
        logic_uScriptAct_Delay_uScriptAct_Delay_32.SetParent(g);
   }
   /// <summary>
   /// Only the posture node has lifecycle methods, so it is the only node forwarded to here and in
   /// the other lifecycle methods.
   /// </summary>
   public void OnEnable()
   {

      RegisterForUnityHooks();
      m_RegisteredForEvents = true;
      {
         logic_GetBossNodePosture_GetBossNodePosture_14.OnEnable();
      }
   }

   /// <summary>
   /// Forwards to the posture node first, then clears the registration flag.
   /// </summary>
   public void OnDisable()
   {
      {
         logic_GetBossNodePosture_GetBossNodePosture_14.OnDisable();
      }

      UnregisterEventListeners();
      m_RegisteredForEvents = false;
   }

   /// <summary>
   /// Each frame the posture node is updated first, then the rotation, move and both delay nodes
   /// are polled in that order while their Driven flags are set.
   /// </summary>
   public void Update()
   {

      SyncEventListeners();
      {
         logic_GetBossNodePosture_GetBossNodePosture_14.Update();
      }


      // The Driven relay replaces this flag with the node's Driven() result, so polling stops as
      // soon as the node returns false.
      if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1 )
      {
          Relay_Driven_1();
      }

      if ( logic_uScript_BossBaseMoveTo_Driven_26 )
      {
          Relay_Driven_26();
      }

      if ( logic_uScriptAct_Delay_DrivenDelay_31 )
      {
          Relay_DrivenDelay_31();
      }

      if ( logic_uScriptAct_Delay_DrivenDelay_32 )
      {
          Relay_DrivenDelay_32();
      }
   }   

   void SyncUnityHooks()
   {
      SyncEventListeners();
   }

   void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }

   void UnregisterEventListeners()
   {
   }

   void SyncEventListeners()
   {
   }

   public void OnDestroy()
   {
      {
         logic_GetBossNodePosture_GetBossNodePosture_14.OnDestroy();
         logic_GetBossNodePosture_GetBossNodePosture_14.Out -= GetBossNodePosture_Out_14;
      }
   }

//Logic Node Wrappers
   void GetBossNodePosture_Out_14(object o, GetBossNodePosture.LogicEventArgs e)
   {
      logic_GetBossNodePosture_Pos_14 = e.Pos;
      logic_GetBossNodePosture_Rot_14 = e.Rot;
      /*SetVariable Property:False*/
      local_16_UnityEngine_Vector3 = logic_GetBossNodePosture_Pos_14;
      Relay_Out_14();
   }

//Node Instance Relays
   [FriendlyName("In", "")]
   public void In([FriendlyName("bossBase", "")] BossBase bossBase, [FriendlyName("target", "")] Vector3 target)
   {
      /*SetVariable Property:False*/
      external_22 = bossBase;
      /*SetVariable Property:False*/
      external_25 = target;
      Relay_In_14();
   }

   /// <summary>
   /// Reads the rotate speed for the current boss and target into local_RotSpeed, then chooses the
   /// turn side only if the node reports Out.
   /// </summary>
   private void Relay_In_0()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseGetRotateSpeed_bossBase_0 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseGetRotateSpeed_to0_0 = external_25;
         logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_0.In(logic_uScript_BossBaseGetRotateSpeed_bossBase_0, logic_uScript_BossBaseGetRotateSpeed_to0_0, out logic_uScript_BossBaseGetRotateSpeed_speed_0);
         /*SetVariable Property:True*/
         local_RotSpeed_System_Single = logic_uScript_BossBaseGetRotateSpeed_speed_0;
         if ( logic_uScript_BossBaseGetRotateSpeed_uScript_BossBaseGetRotateSpeed_0.Out ) 
         {
            Relay_In_2();
         }
      }
   }

   /// <summary>
   /// Starts the rotation toward the target with the stored rotate speed, a fixed tolerance of 0
   /// and linear off, then sets the Driven flag so Update keeps polling. Immediate raises the Out
   /// event and Finished sends Turn_End; both are checked in that order, so both can happen in one
   /// call.
   /// </summary>
   private void Relay_In_1()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_to0_1 = external_25;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_speed0_1 = local_RotSpeed_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.In(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1, logic_uScript_BossBaseRotateByDirectionTo_to0_1, logic_uScript_BossBaseRotateByDirectionTo_speed0_1, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1, logic_uScript_BossBaseRotateByDirectionTo_linear0_1, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_1 = true;
         bool immediate = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Immediate;
         bool finished = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Finished;
         if ( immediate ) 
         {
            Relay_Connection_7();
         }
         if ( finished ) 
         {
            Relay_SendSignal_28();
         }
      }
   }

   /// <summary>
   /// Hands the same inputs to the rotation node's Cancel instead of In, sets the Driven flag and
   /// handles Immediate and Finished exactly as the start does.
   /// </summary>
   private void Relay_Cancel_1()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_to0_1 = external_25;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_speed0_1 = local_RotSpeed_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Cancel(logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1, logic_uScript_BossBaseRotateByDirectionTo_to0_1, logic_uScript_BossBaseRotateByDirectionTo_speed0_1, logic_uScript_BossBaseRotateByDirectionTo_permissible0_1, logic_uScript_BossBaseRotateByDirectionTo_linear0_1, logic_uScript_BossBaseRotateByDirectionTo_stopSignals_1);
         logic_uScript_BossBaseRotateByDirectionTo_Driven_1 = true;
         bool immediate = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Immediate;
         bool finished = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Finished;
         if ( immediate ) 
         {
            Relay_Connection_7();
         }
         if ( finished ) 
         {
            Relay_SendSignal_28();
         }
      }
   }

   /// <summary>
   /// Refreshes the boss, target and rotate speed from the shared fields before polling, so a later
   /// In call changes what the running rotation is given. Immediate and Finished are acted on only
   /// while Driven() returns true.
   /// </summary>
   private void Relay_Driven_1()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_bossBase0_1 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_to0_1 = external_25;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseRotateByDirectionTo_speed0_1 = local_RotSpeed_System_Single;
         logic_uScript_BossBaseRotateByDirectionTo_Driven_1 = logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Driven();
         if ( logic_uScript_BossBaseRotateByDirectionTo_Driven_1 )
         {
            if(logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Immediate) {
               Relay_Connection_7();
            }
            if(logic_uScript_BossBaseRotateByDirectionTo_uScript_BossBaseRotateByDirectionTo_1.Finished) {
               Relay_SendSignal_28();
            }
         }
      }
   }

   /// <summary>
   /// Asks which way the boss should turn toward the target. Left and Right are checked on their
   /// own, so if both are set, TurnL_Start and TurnR_Start are both sent and the rotation is
   /// started twice, left first.
   /// </summary>
   private void Relay_In_2()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_2 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_2 = external_25;
         logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_2.In(logic_uScript_BossBaseSwitchRotationSideByDirection_bossBase_2, logic_uScript_BossBaseSwitchRotationSideByDirection_targetPosition_2);
         bool left = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_2.Left;
         bool right = logic_uScript_BossBaseSwitchRotationSideByDirection_uScript_BossBaseSwitchRotationSideByDirection_2.Right;
         if ( left ) 
         {
            Relay_SendSignal_8();
         }
         if ( right ) 
         {
            Relay_SendSignal_9();
         }
      }
   }

   /// <summary>
   /// Raises MoveFinished with fresh empty args; the null check skips the call when nothing is
   /// subscribed.
   /// </summary>
   private void Relay_Connection_6()
   {
      {
         if (null != ftp) {
            LogicEventArgs args = new LogicEventArgs();
            ftp(this,args);
         }
      }
   }

   /// <summary>
   /// Raises the Out event the same way; it is reached from the rotation node's Immediate output.
   /// </summary>
   private void Relay_Connection_7()
   {
      {
         if (null != fto) {
            LogicEventArgs args = new LogicEventArgs();
            fto(this,args);
         }
      }
   }

   /// <summary>
   /// Sends TurnL_Start to the configured object, then starts the rotation if the signal node
   /// reports Out.
   /// </summary>
   private void Relay_SendSignal_8()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_8.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_8, logic_uScriptAct_SendSignal_signalName_8);
         if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_8.Out ) 
         {
            Relay_In_1();
         }
      }
   }

   /// <summary>
   /// Same as the left branch but sends TurnR_Start; both branches start the same rotation node.
   /// </summary>
   private void Relay_SendSignal_9()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_9.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_9, logic_uScriptAct_SendSignal_signalName_9);
         if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_9.Out ) 
         {
            Relay_In_1();
         }
      }
   }

   /// <summary>
   /// Reads the move speed for the current boss and target, then divides the stored distance by it.
   /// </summary>
   private void Relay_In_10()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseGetMoveSpeed_bossBase_10 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseGetMoveSpeed_to0_10 = external_25;
         logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_10.In(logic_uScript_BossBaseGetMoveSpeed_bossBase_10, logic_uScript_BossBaseGetMoveSpeed_to0_10, out logic_uScript_BossBaseGetMoveSpeed_speed_10);
         /*SetVariable Property:True*/
         local_MoveSpeed_System_Single = logic_uScript_BossBaseGetMoveSpeed_speed_10;
         if ( logic_uScript_BossBaseGetMoveSpeed_uScript_BossBaseGetMoveSpeed_10.Out ) 
         {
            Relay_In_18();
         }
      }
   }

   private void Relay_Connection_11()
   {
      {
      }
   }

   /// <summary>
   /// Continues from the posture event to the log step.
   /// </summary>
   private void Relay_Out_14()
   {
      Relay_In_20();
   }

   /// <summary>
   /// Only the boss is passed in; the node name is always "root". The result comes back through the
   /// posture node's Out event.
   /// </summary>
   private void Relay_In_14()
   {
      {
         /*SetVariable Property:False*/
         logic_GetBossNodePosture_bossBase_14 = external_22;
         logic_GetBossNodePosture_GetBossNodePosture_14.In(logic_GetBossNodePosture_bossBase_14, logic_GetBossNodePosture_NodeName_14);
      }
   }

   /// <summary>
   /// Measures from the root position to the target and stores the result before the move speed is
   /// read, so the division step sees both values.
   /// </summary>
   private void Relay_In_15()
   {
      {
         /*SetVariable Property:False*/
         logic_uScriptAct_GetVector3Distance_A_15 = local_16_UnityEngine_Vector3;
         /*SetVariable Property:False*/
         logic_uScriptAct_GetVector3Distance_B_15 = external_25;
         logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_15.In(logic_uScriptAct_GetVector3Distance_A_15, logic_uScriptAct_GetVector3Distance_B_15, out logic_uScriptAct_GetVector3Distance_Distance_15);
         /*SetVariable Property:True*/
         local_Distance_System_Single = logic_uScriptAct_GetVector3Distance_Distance_15;
         if ( logic_uScriptAct_GetVector3Distance_uScriptAct_GetVector3Distance_15.Out ) 
         {
            Relay_In_10();
         }
      }
   }

   /// <summary>
   /// Divides the stored distance by the stored move speed and keeps the float result; the int
   /// result is discarded. The chain goes on to the rotate speed only if the divide node reports
   /// Out.
   /// </summary>
   private void Relay_In_18()
   {
      {
         /*SetVariable Property:False*/
         logic_uScriptAct_DivideFloat_A_18 = local_Distance_System_Single;
         /*SetVariable Property:False*/
         logic_uScriptAct_DivideFloat_B_18 = local_MoveSpeed_System_Single;
         logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_18.In(logic_uScriptAct_DivideFloat_A_18, logic_uScriptAct_DivideFloat_B_18, out logic_uScriptAct_DivideFloat_FloatResult_18, out logic_uScriptAct_DivideFloat_IntResult_18);
         /*SetVariable Property:True*/
         local_Time_System_Single = logic_uScriptAct_DivideFloat_FloatResult_18;
         if ( logic_uScriptAct_DivideFloat_uScriptAct_DivideFloat_18.Out ) 
         {
            Relay_In_0();
         }
      }
   }

   /// <summary>
   /// Writes the root position into slot 0 of the log targets; the array is empty on the first call
   /// and is grown to one slot, and later calls overwrite that slot. The distance step runs only if
   /// the log node reports Out.
   /// </summary>
   private void Relay_In_20()
   {
      {
         {
            int index = 0;
            if (logic_uScriptAct_Log_Target_20.Length <= index) {
               System.Array.Resize(ref logic_uScriptAct_Log_Target_20, index + 1);
            }
            logic_uScriptAct_Log_Target_20[index++] = local_16_UnityEngine_Vector3;
         }
         logic_uScriptAct_Log_uScriptAct_Log_20.In(logic_uScriptAct_Log_Prefix_20, logic_uScriptAct_Log_Target_20, logic_uScriptAct_Log_Postfix_20);
         if ( logic_uScriptAct_Log_uScriptAct_Log_20.Out ) 
         {
            Relay_In_15();
         }
      }
   }

   private void Relay_Connection_22()
   {
      {
      }
   }

   private void Relay_Connection_25()
   {
      {
      }
   }

   /// <summary>
   /// Starts the move toward the target with the fixed range and the stored move speed, then sets
   /// the Driven flag for polling; Move_End is sent right away if the node already reports
   /// Finished.
   /// </summary>
   private void Relay_In_26()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_bossBase0_26 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_to0_26 = external_25;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_speed0_26 = local_MoveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.In(logic_uScript_BossBaseMoveTo_bossBase0_26, logic_uScript_BossBaseMoveTo_to0_26, logic_uScript_BossBaseMoveTo_range0_26, logic_uScript_BossBaseMoveTo_speed0_26, logic_uScript_BossBaseMoveTo_stopSignals_26);
         logic_uScript_BossBaseMoveTo_Driven_26 = true;
         if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.Finished ) 
         {
            Relay_SendSignal_30();
         }
      }
   }

   /// <summary>
   /// Hands the same inputs to the move node's Cancel, sets the Driven flag and sends Move_End on
   /// Finished, as the start does.
   /// </summary>
   private void Relay_Cancel_26()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_bossBase0_26 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_to0_26 = external_25;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_speed0_26 = local_MoveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.Cancel(logic_uScript_BossBaseMoveTo_bossBase0_26, logic_uScript_BossBaseMoveTo_to0_26, logic_uScript_BossBaseMoveTo_range0_26, logic_uScript_BossBaseMoveTo_speed0_26, logic_uScript_BossBaseMoveTo_stopSignals_26);
         logic_uScript_BossBaseMoveTo_Driven_26 = true;
         if ( logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.Finished ) 
         {
            Relay_SendSignal_30();
         }
      }
   }

   /// <summary>
   /// Refreshes the boss, target and move speed from the shared fields on each poll; Finished is
   /// acted on only while Driven() returns true.
   /// </summary>
   private void Relay_Driven_26()
   {
      {
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_bossBase0_26 = external_22;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_to0_26 = external_25;
         /*SetVariable Property:False*/
         logic_uScript_BossBaseMoveTo_speed0_26 = local_MoveSpeed_System_Single;
         logic_uScript_BossBaseMoveTo_Driven_26 = logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.Driven();
         if ( logic_uScript_BossBaseMoveTo_Driven_26 )
         {
            if(logic_uScript_BossBaseMoveTo_uScript_BossBaseMoveTo_26.Finished) {
               Relay_SendSignal_30();
            }
         }
      }
   }

   /// <summary>
   /// Sends Turn_End, then starts the first delay; the move starts only after that delay reports
   /// AfterDelay.
   /// </summary>
   private void Relay_SendSignal_28()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_28.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_28, logic_uScriptAct_SendSignal_signalName_28);
         if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_28.Out ) 
         {
            Relay_In_31();
         }
      }
   }

   /// <summary>
   /// Sends Move_Start, then starts the move. This is the only path into the move, so the move
   /// always follows a finished turn.
   /// </summary>
   private void Relay_SendSignal_29()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_29.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_29, logic_uScriptAct_SendSignal_signalName_29);
         if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_29.Out ) 
         {
            Relay_In_26();
         }
      }
   }

   /// <summary>
   /// Sends Move_End, then starts the second delay, which leads to MoveFinished.
   /// </summary>
   private void Relay_SendSignal_30()
   {
      {
         logic_uScriptAct_SendSignal_uScriptAct_SendSignal_30.SendSignal(logic_uScriptAct_SendSignal_objectToSignal_30, logic_uScriptAct_SendSignal_signalName_30);
         if ( logic_uScriptAct_SendSignal_uScriptAct_SendSignal_30.Out ) 
         {
            Relay_In_32();
         }
      }
   }

   /// <summary>
   /// Starts the first delay with its fixed settings and sets its Driven flag so Update keeps
   /// polling it. Move_Start is sent now if the delay already reports AfterDelay, otherwise from a
   /// later poll.
   /// </summary>
   private void Relay_In_31()
   {
      {
         /*SetVariable Property:False*/
         /*SetVariable Property:False*/
         logic_uScriptAct_Delay_uScriptAct_Delay_31.In(logic_uScriptAct_Delay_Duration_31, logic_uScriptAct_Delay_SingleFrame_31);
         logic_uScriptAct_Delay_DrivenDelay_31 = true;
         if ( logic_uScriptAct_Delay_uScriptAct_Delay_31.AfterDelay ) 
         {
            Relay_SendSignal_29();
         }
      }
   }

   /// <summary>
   /// Stops the first delay with the same settings, sets its Driven flag and still sends Move_Start
   /// if AfterDelay is reported.
   /// </summary>
   private void Relay_Stop_31()
   {
      {
         /*SetVariable Property:False*/
         /*SetVariable Property:False*/
         logic_uScriptAct_Delay_uScriptAct_Delay_31.Stop(logic_uScriptAct_Delay_Duration_31, logic_uScriptAct_Delay_SingleFrame_31);
         logic_uScriptAct_Delay_DrivenDelay_31 = true;
         if ( logic_uScriptAct_Delay_uScriptAct_Delay_31.AfterDelay ) 
         {
            Relay_SendSignal_29();
         }
      }
   }

   /// <summary>
   /// Replaces the Driven flag with the delay's DrivenDelay() result, so polling ends once it
   /// returns false; Move_Start is sent only while it returns true and AfterDelay is set.
   /// </summary>
   private void Relay_DrivenDelay_31()
   {
      logic_uScriptAct_Delay_DrivenDelay_31 = logic_uScriptAct_Delay_uScriptAct_Delay_31.DrivenDelay();
      if ( logic_uScriptAct_Delay_DrivenDelay_31 )
      {
         if(logic_uScriptAct_Delay_uScriptAct_Delay_31.AfterDelay) {
            Relay_SendSignal_29();
         }
      }
   }

   /// <summary>
   /// Starts the second delay and sets its Driven flag. MoveFinished is raised now if AfterDelay is
   /// already reported, otherwise from a later poll.
   /// </summary>
   private void Relay_In_32()
   {
      {
         /*SetVariable Property:False*/
         /*SetVariable Property:False*/
         logic_uScriptAct_Delay_uScriptAct_Delay_32.In(logic_uScriptAct_Delay_Duration_32, logic_uScriptAct_Delay_SingleFrame_32);
         logic_uScriptAct_Delay_DrivenDelay_32 = true;
         if ( logic_uScriptAct_Delay_uScriptAct_Delay_32.AfterDelay ) 
         {
            Relay_Connection_6();
         }
      }
   }

   /// <summary>
   /// Stops the second delay, sets its Driven flag and raises MoveFinished if AfterDelay is
   /// reported.
   /// </summary>
   private void Relay_Stop_32()
   {
      {
         /*SetVariable Property:False*/
         /*SetVariable Property:False*/
         logic_uScriptAct_Delay_uScriptAct_Delay_32.Stop(logic_uScriptAct_Delay_Duration_32, logic_uScriptAct_Delay_SingleFrame_32);
         logic_uScriptAct_Delay_DrivenDelay_32 = true;
         if ( logic_uScriptAct_Delay_uScriptAct_Delay_32.AfterDelay ) 
         {
            Relay_Connection_6();
         }
      }
   }

   /// <summary>
   /// Polls the second delay each frame; MoveFinished is raised only while DrivenDelay() returns
   /// true and AfterDelay is set.
   /// </summary>
   private void Relay_DrivenDelay_32()
   {
      logic_uScriptAct_Delay_DrivenDelay_32 = logic_uScriptAct_Delay_uScriptAct_Delay_32.DrivenDelay();
      if ( logic_uScriptAct_Delay_DrivenDelay_32 )
      {
         if(logic_uScriptAct_Delay_uScriptAct_Delay_32.AfterDelay) {
            Relay_Connection_6();
         }
      }
   }

   /// <summary>
   /// Delegate behind the Out event, invoked by Relay_Connection_7.
   /// </summary>
   uScriptEventHandler fto = null;
   [FriendlyName("Out")]
   public event uScriptEventHandler Out
   {
      // Synchronized makes add and remove lock on this instance, so concurrent subscription
      // changes are applied one at a time.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         fto += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         fto -= value;
      }
   }

   /// <summary>
   /// Delegate behind the MoveFinished event, invoked by Relay_Connection_6 after the second delay.
   /// </summary>
   uScriptEventHandler ftp = null;
   [FriendlyName("MoveFinished")]
   public event uScriptEventHandler MoveFinished
   {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add {
         ftp += value;
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove {
         ftp -= value;
      }
   }

   /// <summary>
   /// Both events use this signature; LogicEventArgs carries no data, so a handler learns only
   /// which event fired and from which sender.
   /// </summary>
   public delegate void uScriptEventHandler(object sender, LogicEventArgs args);
   public class LogicEventArgs : System.EventArgs
   {
   }
}
