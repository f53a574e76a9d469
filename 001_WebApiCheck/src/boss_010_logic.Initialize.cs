/*
 * Forwards the Awake, Start, OnEnable and OnDisable calls to twenty-one nested logic nodes in one
 * fixed order: a first-contact node, a level-parameter node, three posture readers and sixteen
 * bomb creators. Awake is the only method here that attaches handlers: to three six-output manual
 * switches, eight four-event GUI layout buttons, and the Finished or Out event of each nested
 * node. Start and OnEnable each call their own hook method and then set m_RegisteredForEvents to
 * true. OnDisable disables the nested nodes first, then calls UnregisterEventListeners, then
 * clears the flag.
 */
using UnityEngine;

public partial class boss_010_logic : uScriptLogic
{
   /// <summary>
   /// Awake wakes each nested node and then wires the events. The handlers are added with +=, so a
   /// second Awake call on the same object would attach every handler again. Each event would then
   /// call its handler twice.
   /// </summary>
   public void Awake()
   {
       // The nested Awake calls come before any += below, so each nested node has run its own
       // Awake before this graph subscribes to its events. Start, OnEnable and OnDisable list the
       // same twenty-one nodes in the same order. A node added to one of these lists must be added
       // to all four in the same position.
       logic_boss_010_first_contact_boss_010_first_contact_607.Awake();
       logic_boss_010_level_param_boss_010_level_param_609.Awake();
       logic_GetBossNodePosture_GetBossNodePosture_932.Awake();
       logic_GetBossNodePosture_GetBossNodePosture_936.Awake();
       logic_GetBossNodePosture_GetBossNodePosture_964.Awake();
       // Sixteen bomb creator fields follow, and their numeric suffixes are not consecutive. Each
       // field's suffix matches the handler subscribed to its Out event further down. For example,
       // field _997 pairs with boss_010_CreateBullet_Bomb_Out_997.
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.Awake();
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.Awake();
       //register events
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output1_95 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output2_95 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output3_95 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output4_95 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output5_95 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_95.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output6_95 );

       // The second switch follows the same six-output pattern, and its handler names end in _113
       // to match the field. Renaming a node means renaming the field and all six handlers
       // together.
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output1_113 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output2_113 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output3_113 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output4_113 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output5_113 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_113.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output6_113 );

       // This is the third and last switch; the eight GUI layout buttons come after it, and none
       // of them appear in the lifecycle forwarding either.
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output1_226 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output2_226 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output3_226 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output4_226 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output5_226 );
       logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_226.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler( uScriptCon_ManualSwitch_Output6_226 );
       // Each button has four events: OnButtonClicked, OnButtonDown, OnButtonHeld and OnButtonUp.
       // All four are subscribed separately, so one press can reach several handlers of the same
       // button. The eight buttons, suffixes 582 to 604, give thirty-two subscriptions.
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_582 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_582 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_582 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_582.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_582 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_586 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_586 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_586 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_586.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_586 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_589 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_589 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_589 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_589.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_589 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_592 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_592 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_592 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_592.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_592 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_595 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_595 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_595 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_595.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_595 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_598 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_598 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_598 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_598.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_598 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_601 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_601 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_601 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_601.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_601 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonClicked_604 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonDown_604 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonHeld_604 );
       logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_604.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler( uScriptAct_GUILayoutButton_OnButtonUp_604 );
       // The first-contact node is the only nested node wired through a Finished event. Every
       // other nested node below is wired through Out.
       logic_boss_010_first_contact_boss_010_first_contact_607.Finished += new boss_010_first_contact.uScriptEventHandler( boss_010_first_contact_Finished_607 );

       // From here on, each nested node woken above gets exactly one subscription. The
       // level-parameter node and the three posture readers each attach a handler to Out.
       logic_boss_010_level_param_boss_010_level_param_609.Out += new boss_010_level_param.uScriptEventHandler( boss_010_level_param_Out_609 );
       logic_GetBossNodePosture_GetBossNodePosture_932.Out += new GetBossNodePosture.uScriptEventHandler( GetBossNodePosture_Out_932 );
       logic_GetBossNodePosture_GetBossNodePosture_936.Out += new GetBossNodePosture.uScriptEventHandler( GetBossNodePosture_Out_936 );
       logic_GetBossNodePosture_GetBossNodePosture_964.Out += new GetBossNodePosture.uScriptEventHandler( GetBossNodePosture_Out_964 );
       // The sixteen bomb creators subscribe to Out in the same order they were woken. If one is
       // left out here, that node still receives every lifecycle call, but its Out event reaches
       // no handler in this graph.
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_997 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_998 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1002 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1006 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1011 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1015 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1020 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1024 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1029 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1031 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1033 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1040 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1045 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1047 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1049 );
       logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.Out += new boss_010_CreateBullet_Bomb.uScriptEventHandler( boss_010_CreateBullet_Bomb_Out_1056 );

   }
   /// <summary>
   /// Start forwards to the nested nodes only after the hook sync and after setting the flag. Any
   /// code reached from a nested Start therefore already sees m_RegisteredForEvents as true.
   /// </summary>
   public void Start()
   {
        // SyncUnityHooks runs before any nested node starts. OnEnable calls RegisterForUnityHooks
        // instead, so the two entry points do not share a hook call.
        SyncUnityHooks();

      // The flag is set here as well as in OnEnable, so it is true after either method has run.
      // OnDisable is the only place in this file that sets it back to false.
      m_RegisteredForEvents = true;
      // These are the same twenty-one nodes in the same order as Awake: first contact, level
      // parameter, then the posture readers 932, 936 and 964.
      logic_boss_010_first_contact_boss_010_first_contact_607.Start();
      logic_boss_010_level_param_boss_010_level_param_609.Start();
      logic_GetBossNodePosture_GetBossNodePosture_932.Start();
      logic_GetBossNodePosture_GetBossNodePosture_936.Start();
      logic_GetBossNodePosture_GetBossNodePosture_964.Start();
      // The bomb creators start in ascending suffix order, 997 through 1056, the same sequence
      // used in every other method here.
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.Start();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.Start();
   }

   /// <summary>
   /// Unlike Awake, OnEnable adds no event handlers, so a disable and re-enable cycle leaves
   /// exactly one subscription per handler. Subscribing here instead would add another copy on
   /// every enable.
   /// </summary>
   public void OnEnable()
   {
        // The hook registration runs before the flag is set and before any nested OnEnable,
        // matching the order used in Start.
        RegisterForUnityHooks();

      m_RegisteredForEvents = true;
      // The nested OnEnable calls run after the flag is true, the same as the nested Start calls.
      logic_boss_010_first_contact_boss_010_first_contact_607.OnEnable();
      logic_boss_010_level_param_boss_010_level_param_609.OnEnable();
      logic_GetBossNodePosture_GetBossNodePosture_932.OnEnable();
      logic_GetBossNodePosture_GetBossNodePosture_936.OnEnable();
      logic_GetBossNodePosture_GetBossNodePosture_964.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.OnEnable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.OnEnable();
   }

   /// <summary>
   /// Teardown reverses OnEnable: nested nodes are disabled first, the listener call runs next, and
   /// the flag is cleared last. As a result, m_RegisteredForEvents still reads true during every
   /// nested OnDisable.
   /// </summary>
   public void OnDisable()
   {
      // The nested nodes are disabled in the same order they were woken, started and enabled.
      logic_boss_010_first_contact_boss_010_first_contact_607.OnDisable();
      logic_boss_010_level_param_boss_010_level_param_609.OnDisable();
      logic_GetBossNodePosture_GetBossNodePosture_932.OnDisable();
      logic_GetBossNodePosture_GetBossNodePosture_936.OnDisable();
      logic_GetBossNodePosture_GetBossNodePosture_964.OnDisable();
      // Each bomb creator is disabled one by one. If one of these calls throws, the remaining
      // nodes, the listener call and the flag reset below are all skipped.
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_997.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_998.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1002.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1006.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1011.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1015.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1020.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1024.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1029.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1031.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1033.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1040.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1045.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1047.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1049.OnDisable();
      logic_boss_010_CreateBullet_Bomb_boss_010_CreateBullet_Bomb_1056.OnDisable();
      // This call runs only after every nested OnDisable has returned, and before the flag is
      // cleared.
      UnregisterEventListeners();

      // The flag is cleared last and is set again by the next OnEnable or Start.
      m_RegisteredForEvents = false;
   }
} //end of class
