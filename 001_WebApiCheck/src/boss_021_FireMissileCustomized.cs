/*
 * Fires a boss missile at a target point offset from a named node on the boss. Calling In stores
 * the boss, the node name, the X/Z offsets and the turn direction, then asks a posture node for
 * that node's position. When that node raises its Out event, the position is combined with a
 * vector built from the offsets. The combined result is handed to the missile node as the target.
 * This class raises its own Out event only after every step in the chain reports success through
 * its Out flag.
 */
using System;
using UnityEngine;

[NodePath("Graphs")]
[FriendlyNameAttribute("boss_021_FireMissileCustomized","")]
[System.Serializable]
public class boss_021_FireMissileCustomized : uScriptLogic
{

   /// <summary>
   /// Set by SetParent. The same GameObject is forwarded to all four child logic nodes.
   /// </summary>
   private GameObject parentGameObject;
   private uScript_GUI thisScriptsOnGuiListener;
   private bool m_RegisteredForEvents = false;
   [FriendlyNameAttribute("Out")]
   public event uScriptEventHandler Out;

      /// <summary>
      /// The five external_ fields cache the arguments of In, so the relay methods that run later
      /// in the chain can still read them.
      /// </summary>
      private BossBase external_2 = (BossBase)null;
      private string external_3 = (string)string.Empty;
      private float external_7 = (float)0.0;
      private float external_8 = (float)0.0;
      private bool external_6 = (bool)false;
      /// <summary>
      /// Holds the final missile target: the node position plus the offset vector. It is written in
      /// Relay_In_10 and read in Relay_In_1.
      /// </summary>
      private UnityEngine.Vector3 local_11_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0.0,  (float)0.0,  (float)0.0);
      /// <summary>
      /// Holds the node position copied from the posture node's event. This is operand A of the
      /// vector addition.
      /// </summary>
      private UnityEngine.Vector3 local_5_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0.0,  (float)0.0,  (float)0.0);
      /// <summary>
      /// Holds the offset vector built from MoveX and MoveZ. This is operand B of the vector
      /// addition.
      /// </summary>
      private UnityEngine.Vector3 local_9_UnityEngine_Vector3 = new UnityEngine.Vector3( (float)0.0,  (float)0.0,  (float)0.0);

   public boss_021_FireMissileCustomized()
   {
   }

   private void SyncUnityHooks()
   {
      SyncEventListeners();
   }

   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
   }


   private void SyncEventListeners()
   {
   }

   private void UnregisterEventListeners()
   {
   }

   /// <summary>
   /// Every child node must get the parent before In runs, because each node in the chain is called
   /// with this GameObject already set.
   /// </summary>
   public override void SetParent(GameObject g)
   {
      parentGameObject = g;
      logic_GetBossNodePosture_GetBossNodePosture_0.SetParent(g);
      logic_uScript_BossBase021FireMissile_uScript_BossBase021FireMissile_1.SetParent(g);
      logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_4.SetParent(g);
      logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_10.SetParent(g);
   }
   


   /// <summary>
   /// Subscribing here is what lets the posture result re-enter this class. If In runs before
   /// Awake, GetBossNodePosture_Out_0 is not attached and the chain stops at the first step.
   /// </summary>
   public void Awake()
   {
      logic_GetBossNodePosture_GetBossNodePosture_0.Awake();
      logic_GetBossNodePosture_GetBossNodePosture_0.Out += new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_0);
   }

   /// <summary>
   /// Of the child nodes, only the posture node receives Start, OnEnable, OnDisable, Update and
   /// OnDestroy from this class. The other three nodes only get SetParent and In.
   /// </summary>
   public void Start()
   {
      {
         SyncUnityHooks();
      }
      m_RegisteredForEvents = true;
      logic_GetBossNodePosture_GetBossNodePosture_0.Start();
   }

   public void OnEnable()
   {
      {
         RegisterForUnityHooks();
      }
      m_RegisteredForEvents = true;
      logic_GetBossNodePosture_GetBossNodePosture_0.OnEnable();
   }

   public void OnDisable()
   {
      logic_GetBossNodePosture_GetBossNodePosture_0.OnDisable();
      {
         this.UnregisterEventListeners();
      }
      m_RegisteredForEvents = false;
   }

   public void Update()
   {
      {
         SyncEventListeners();
      }
      logic_GetBossNodePosture_GetBossNodePosture_0.Update();
   }

   /// <summary>
   /// Removes the same handler that Awake added, so a destroyed graph no longer receives posture
   /// events.
   /// </summary>
   public void OnDestroy()
   {
      logic_GetBossNodePosture_GetBossNodePosture_0.OnDestroy();
      logic_GetBossNodePosture_GetBossNodePosture_0.Out -= new GetBossNodePosture.uScriptEventHandler(GetBossNodePosture_Out_0);
   }

   /// <summary>
   /// Runs when the posture node raises Out. It copies Pos into local_5, which is the base point
   /// for the target, and then continues the chain. Rot is stored in a field, but no later step in
   /// this class reads it.
   /// </summary>
   private void GetBossNodePosture_Out_0(System.Object o, GetBossNodePosture.LogicEventArgs e)
   {
      logic_GetBossNodePosture_Pos_0 = (UnityEngine.Vector3)e.Pos;
      logic_GetBossNodePosture_Rot_0 = (System.Single)e.Rot;

      local_5_UnityEngine_Vector3 = (UnityEngine.Vector3) logic_GetBossNodePosture_Pos_0;
      Relay_Out_0();
   }

   /// <summary>
   /// Entry point. It stores the arguments first, because the later relays read the external_
   /// fields rather than these parameters.
   /// </summary>
   [FriendlyNameAttribute("In")]
   public void In([FriendlyNameAttribute("bossBase")] BossBase bossBase, [FriendlyNameAttribute("NodeName")] string NodeName, [FriendlyNameAttribute("MoveX")] float MoveX, [FriendlyNameAttribute("MoveZ")] float MoveZ, [FriendlyNameAttribute("IsClockwise")] bool IsClockwise)
   {
      external_2 = bossBase;
      external_3 = NodeName;
      external_7 = MoveX;
      external_8 = MoveZ;
      external_6 = IsClockwise;
      Relay_In_0();
   }

   private void Relay_Out_0()
   {
      Relay_In_4();
   }

   /// <summary>
   /// First step: sends the cached boss and node name to the posture node. The rest of the chain
   /// continues from its Out event, not from this method.
   /// </summary>
   private void Relay_In_0()
   {
      logic_GetBossNodePosture_bossBase_0 = external_2;
      logic_GetBossNodePosture_NodeName_0 = external_3;
      logic_GetBossNodePosture_GetBossNodePosture_0.In(logic_GetBossNodePosture_bossBase_0, logic_GetBossNodePosture_NodeName_0);
   }

   /// <summary>
   /// Last step before Out. maxVelocity and turnTime are never assigned anywhere in this class, so
   /// they keep their field values of 800 and 0.3. Only the boss, start node, target and direction
   /// come from the caller.
   /// </summary>
   private void Relay_In_1()
   {
      //uScript_BossBase021FireMissile:In
      logic_uScript_BossBase021FireMissile_bossBase_1 = external_2;
      logic_uScript_BossBase021FireMissile_startNodeName_1 = external_3;
      logic_uScript_BossBase021FireMissile_target_1 = local_11_UnityEngine_Vector3;
      logic_uScript_BossBase021FireMissile_clockwise_1 = external_6;
      logic_uScript_BossBase021FireMissile_uScript_BossBase021FireMissile_1.In(logic_uScript_BossBase021FireMissile_bossBase_1, logic_uScript_BossBase021FireMissile_startNodeName_1, logic_uScript_BossBase021FireMissile_target_1, logic_uScript_BossBase021FireMissile_maxVelocity_1, logic_uScript_BossBase021FireMissile_turnTime_1, logic_uScript_BossBase021FireMissile_clockwise_1);
      {
         bool test = (bool) logic_uScript_BossBase021FireMissile_uScript_BossBase021FireMissile_1.Out;
         if (test == true)
         {
            Relay_Connection_12();
            return;
         }
      }
   }

   private void Relay_Connection_2()
   {
   }

   private void Relay_Connection_3()
   {
   }

   /// <summary>
   /// Builds the offset vector. X comes from MoveX, Z comes from MoveZ, and Y comes from a field
   /// that stays 0. For example, MoveX 3 and MoveZ -2 give the inputs (3, 0, -2). If the node's Out
   /// flag is false, the chain stops here.
   /// </summary>
   private void Relay_In_4()
   {
      //uScriptAct_SetComponentsVector3:In
      logic_uScriptAct_SetComponentsVector3_X_4 = (System.Single) external_7;
      logic_uScriptAct_SetComponentsVector3_Z_4 = (System.Single) external_8;
      logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_4.In(logic_uScriptAct_SetComponentsVector3_X_4, logic_uScriptAct_SetComponentsVector3_Y_4, logic_uScriptAct_SetComponentsVector3_Z_4, out logic_uScriptAct_SetComponentsVector3_OutputVector3_4);
      local_9_UnityEngine_Vector3 = (UnityEngine.Vector3) logic_uScriptAct_SetComponentsVector3_OutputVector3_4;
      {
         bool test = (bool) logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_4.Out;
         if (test == true)
         {
            Relay_In_10();
            return;
         }
      }
   }

   private void Relay_Connection_6()
   {
   }

   private void Relay_Connection_7()
   {
   }

   private void Relay_Connection_8()
   {
   }

   /// <summary>
   /// Gives the vector node the node position in local_5 and the offset in local_9. It writes the
   /// result to local_11, which Relay_In_1 then uses as the missile target.
   /// </summary>
   private void Relay_In_10()
   {
      //uScriptAct_AddVector3_v2:In
      logic_uScriptAct_AddVector3_v2_A_10 = (UnityEngine.Vector3) local_5_UnityEngine_Vector3;
      logic_uScriptAct_AddVector3_v2_B_10 = (UnityEngine.Vector3) local_9_UnityEngine_Vector3;
      logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_10.In(logic_uScriptAct_AddVector3_v2_A_10, logic_uScriptAct_AddVector3_v2_B_10, out logic_uScriptAct_AddVector3_v2_Result_10);
      local_11_UnityEngine_Vector3 = (UnityEngine.Vector3) logic_uScriptAct_AddVector3_v2_Result_10;
      {
         bool test = (bool) logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_10.Out;
         if (test == true)
         {
            Relay_In_1();
            return;
         }
      }
   }

   /// <summary>
   /// Raises this class's Out event. The null check skips the call when no listener is attached.
   /// </summary>
   private void Relay_Connection_12()
   {
      if ( Out != null )
      {
      Out(this, new LogicEventArgs());
      }
   }

   private void Relay_Connection_13()
   {
   }

   /// <summary>
   /// Carries no data. Listeners learn only that the missile step reported success.
   /// </summary>
   public class LogicEventArgs : EventArgs
   {
      public LogicEventArgs()
      {
      }

   }


   public delegate void uScriptEventHandler(System.Object sender, LogicEventArgs args);




      private string logic_GetBossNodePosture_NodeName_0 = (string) string.Empty;
      private BossBase logic_GetBossNodePosture_bossBase_0 = default(BossBase);

      private UnityEngine.Vector3 logic_GetBossNodePosture_Pos_0 = default(UnityEngine.Vector3);
      private System.Single logic_GetBossNodePosture_Rot_0 = (System.Single) 0;
   // Instance Nodes
      GetBossNodePosture logic_GetBossNodePosture_GetBossNodePosture_0 = new GetBossNodePosture();


      private uScript_BossBase021FireMissile logic_uScript_BossBase021FireMissile_uScript_BossBase021FireMissile_1 = new uScript_BossBase021FireMissile();
      private BossBase logic_uScript_BossBase021FireMissile_bossBase_1 = default(BossBase);
      private string logic_uScript_BossBase021FireMissile_startNodeName_1 = (string) string.Empty;
      private UnityEngine.Vector3 logic_uScript_BossBase021FireMissile_target_1 = new UnityEngine.Vector3( (float)0.0,  (float)0.0,  (float)0.0);
      /// <summary>
      /// Fixed missile speed limit passed on every call. No input of this class changes it.
      /// </summary>
      private System.Single logic_uScript_BossBase021FireMissile_maxVelocity_1 = (System.Single) 800f;
      /// <summary>
      /// Fixed turn time passed on every call. No input of this class changes it.
      /// </summary>
      private System.Single logic_uScript_BossBase021FireMissile_turnTime_1 = (System.Single) 0.3f;
      private bool logic_uScript_BossBase021FireMissile_clockwise_1 = (bool) false;
      private bool logic_uScript_BossBase021FireMissile_Out_1 = true;
      private uScriptAct_SetComponentsVector3 logic_uScriptAct_SetComponentsVector3_uScriptAct_SetComponentsVector3_4 = new uScriptAct_SetComponentsVector3( );
      private System.Single logic_uScriptAct_SetComponentsVector3_X_4 = (float) 0;
      /// <summary>
      /// Y component of the offset. Nothing assigns it after initialisation, so the offset always
      /// has zero height.
      /// </summary>
      private System.Single logic_uScriptAct_SetComponentsVector3_Y_4 = (float) 0;
      private System.Single logic_uScriptAct_SetComponentsVector3_Z_4 = (float) 0;
      private UnityEngine.Vector3 logic_uScriptAct_SetComponentsVector3_OutputVector3_4 = new UnityEngine.Vector3();
      private bool logic_uScriptAct_SetComponentsVector3_Out_4 = true;
      private uScriptAct_AddVector3_v2 logic_uScriptAct_AddVector3_v2_uScriptAct_AddVector3_v2_10 = new uScriptAct_AddVector3_v2( );
      private UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_A_10 = new UnityEngine.Vector3();
      private UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_B_10 = new UnityEngine.Vector3();
      private UnityEngine.Vector3 logic_uScriptAct_AddVector3_v2_Result_10 = new UnityEngine.Vector3();
      private bool logic_uScriptAct_AddVector3_v2_Out_10 = true;
}
