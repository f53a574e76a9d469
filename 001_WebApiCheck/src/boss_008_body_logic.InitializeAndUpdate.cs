public partial class boss_008_body_logic : uScriptLogic
{
   /// <summary>
   /// Wires up the graph. It first lets three nested graph objects (first_contact 2, set_position
   /// 11 and level_param 47) run their own Awake. It then attaches this class's handler methods to
   /// events on those objects, on sixteen GUILayout button nodes and on one manual switch. Every
   /// subscription uses +=, so each call of this method adds one more delegate per event, and a
   /// second call would make every handler run twice for a single event.
   /// </summary>
   public void Awake()
   {
      // The nested Awake calls come before any subscription below, so events these objects raise
      // during their own Awake cannot reach this class's handlers.
      this.logic_boss_008_first_contact_boss_008_first_contact_2.Awake();
      this.logic_boss_008_set_position_boss_008_set_position_11.Awake();
      this.logic_boss_008_level_param_boss_008_level_param_47.Awake();
      // The nested graphs report back through different events: first_contact through Finished and
      // set_position through End. level_param's Out is hooked further down, among the button
      // nodes.
      this.logic_boss_008_first_contact_boss_008_first_contact_2.Finished += new boss_008_first_contact.uScriptEventHandler(boss_008_first_contact_Finished_2);
      this.logic_boss_008_set_position_boss_008_set_position_11.End += new boss_008_set_position.uScriptEventHandler(boss_008_set_position_End_11);
      // Each button node gets the same four hooks (Clicked, Down, Held and Up), each routed to a
      // handler whose numeric suffix matches the node's, here 17. That pairing is what ties a
      // button event to its branch of the graph; a mismatched suffix would send one node's events
      // into another node's flow.
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_17);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_17);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_17);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_17.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_17);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_19);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_19);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_19);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_19.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_19);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_40);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_40);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_40);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_40.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_40);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_44);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_44);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_44);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_44.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_44);
      // Out on level_param 47 is the only nested-graph event hooked in the middle of the button
      // groups. Its handler follows the same naming pattern, with suffix 47.
      this.logic_boss_008_level_param_boss_008_level_param_47.Out += new boss_008_level_param.uScriptEventHandler(boss_008_level_param_Out_47);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_70);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_70);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_70);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_70.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_70);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_77);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_77);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_77);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_77.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_77);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_83);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_83);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_83);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_83.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_83);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_90);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_90);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_90);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_90.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_90);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_95);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_95);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_95);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_95.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_95);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_105);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_105);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_105);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_105.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_105);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_109);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_109);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_109);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_109.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_109);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_113);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_113);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_113);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_113.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_113);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_117);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_117);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_117);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_117.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_117);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_126);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_126);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_126);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_126.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_126);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_130);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_130);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_130);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_130.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_130);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_162);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_162);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_162);
      this.logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_162.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_162);
      // The manual switch node 308 exposes six outputs, and each gets its own handler, Output1
      // through Output6. Whichever output the switch fires therefore selects one of six separate
      // branches.
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output1 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output1_308);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output2 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output2_308);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output3 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output3_308);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output4 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output4_308);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output5 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output5_308);
      this.logic_uScriptCon_ManualSwitch_uScriptCon_ManualSwitch_308.Output6 += new uScriptCon_ManualSwitch.uScriptEventHandler(uScriptCon_ManualSwitch_Output6_308);
   }
   
   /// <summary>
   /// Start-up step: it syncs the hooks first, then sets the flag, then calls Start on the same
   /// three nested graphs in the order Awake used.
   /// </summary>
   public void Start()
   {
      // Start uses SyncUnityHooks, while OnEnable uses RegisterForUnityHooks. Both paths end with
      // m_RegisteredForEvents set to true.
      this.SyncUnityHooks();
      // m_RegisteredForEvents is true after Start or OnEnable and false after OnDisable, so it
      // records which of these ran last.
      this.m_RegisteredForEvents = true;
      // The nested Start calls mirror Awake: first_contact, then set_position, then level_param.
      this.logic_boss_008_first_contact_boss_008_first_contact_2.Start();
      this.logic_boss_008_set_position_boss_008_set_position_11.Start();
      this.logic_boss_008_level_param_boss_008_level_param_47.Start();
   }
   
   /// <summary>
   /// Counterpart to OnDisable. It registers hooks on this object before forwarding OnEnable to the
   /// nested graphs, which is the reverse of OnDisable: that method forwards first and unregisters
   /// last.
   /// </summary>
   public void OnEnable()
   {
      this.RegisterForUnityHooks();
      this.m_RegisteredForEvents = true;
      // The nested OnEnable calls follow the same first_contact, set_position, level_param order
      // used by Awake and Start.
      this.logic_boss_008_first_contact_boss_008_first_contact_2.OnEnable();
      this.logic_boss_008_set_position_boss_008_set_position_11.OnEnable();
      this.logic_boss_008_level_param_boss_008_level_param_47.OnEnable();
   }
   
   /// <summary>
   /// Shutdown: the nested graphs are disabled first, and only then are this object's listeners
   /// unregistered and the flag cleared.
   /// </summary>
   public void OnDisable()
   {
      // The nested OnDisable calls keep the same order as OnEnable rather than reversing it, so
      // first_contact shuts down before set_position and level_param.
      this.logic_boss_008_first_contact_boss_008_first_contact_2.OnDisable();
      this.logic_boss_008_set_position_boss_008_set_position_11.OnDisable();
      this.logic_boss_008_level_param_boss_008_level_param_47.OnDisable();
      // Unregistering comes after the nested OnDisable calls, so those calls still run while this
      // object's listeners are registered.
      this.UnregisterEventListeners();
      // The flag is cleared only after unregistering, so it stays true while the nested graphs
      // shut down and their listeners are removed.
      this.m_RegisteredForEvents = false;
   }
   
   /// <summary>
   /// Per-frame driver. It syncs listeners, ticks the three nested graphs, then polls 27 boolean
   /// driven flags and calls the matching relay for each flag that is set. The flags are
   /// independent: any number can be true in the same frame, and all set ones run in the fixed
   /// order written here, with delay and boss movement nodes mixed together. A relay is called once
   /// per Update for as long as its flag stays true, and this method never clears a flag itself.
   /// </summary>
   public void Update()
   {
      // Listener sync runs before any node work in the frame, so the nested graphs and relays
      // below see the listeners as SyncEventListeners left them.
      this.SyncEventListeners();
      // The nested graphs are ticked before any relay, so anything they change this frame is
      // visible to the relays that follow in the same call.
      this.logic_boss_008_first_contact_boss_008_first_contact_2.Update();
      this.logic_boss_008_set_position_boss_008_set_position_11.Update();
      this.logic_boss_008_level_param_boss_008_level_param_47.Update();
      // Example: if the DelayFixed flags 54 and 173 are both true, this call runs
      // Relay_DrivenDelay_54 and then Relay_DrivenDelay_173. It repeats both on the next Update
      // unless something else has set a flag back to false.
      if (this.logic_uScript_DelayFixed_DrivenDelay_54)
      {
         this.Relay_DrivenDelay_54();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_56)
      {
         this.Relay_DrivenDelay_56();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_59)
      {
         this.Relay_DrivenDelay_59();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_61)
      {
         this.Relay_DrivenDelay_61();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_68)
      {
         this.Relay_DrivenDelay_68();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_173)
      {
         this.Relay_DrivenDelay_173();
      }
      // Not every driven node is a delay. This flag belongs to a BossBaseRotateTo node, and its
      // relay is named Relay_Driven_206 rather than Relay_DrivenDelay_206. The flag and the relay
      // share the node number 206, which is the only link between them in this method.
      if (this.logic_uScript_BossBaseRotateTo_Driven_206)
      {
         this.Relay_Driven_206();
      }
      // Of the 27 checks, two are BossBaseMoveTo nodes (232 and 312), two are RotateTo nodes (206
      // and 549) and two are RotateByDirectionTo nodes (298 and 641). The remaining 21 are
      // DelayFixed nodes.
      if (this.logic_uScript_BossBaseMoveTo_Driven_232)
      {
         this.Relay_Driven_232();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_277)
      {
         this.Relay_DrivenDelay_277();
      }
      // The direction-based rotation node 298 is checked after move node 232 in the same frame, so
      // when both flags are set the move relay runs first.
      if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_298)
      {
         this.Relay_Driven_298();
      }
      if (this.logic_uScript_BossBaseMoveTo_Driven_312)
      {
         this.Relay_Driven_312();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_394)
      {
         this.Relay_DrivenDelay_394();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_402)
      {
         this.Relay_DrivenDelay_402();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_447)
      {
         this.Relay_DrivenDelay_447();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_449)
      {
         this.Relay_DrivenDelay_449();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_486)
      {
         this.Relay_DrivenDelay_486();
      }
      // Node 549 is the second RotateTo. It is polled after delays 394 through 486, not next to
      // the earlier rotate node, because the checks follow ascending node numbers rather than node
      // type.
      if (this.logic_uScript_BossBaseRotateTo_Driven_549)
      {
         this.Relay_Driven_549();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_564)
      {
         this.Relay_DrivenDelay_564();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_570)
      {
         this.Relay_DrivenDelay_570();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_589)
      {
         this.Relay_DrivenDelay_589();
      }
      // The second RotateByDirectionTo node, 641, is polled between delays 589 and 659, keeping
      // the ascending sequence.
      if (this.logic_uScript_BossBaseRotateByDirectionTo_Driven_641)
      {
         this.Relay_Driven_641();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_659)
      {
         this.Relay_DrivenDelay_659();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_664)
      {
         this.Relay_DrivenDelay_664();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_687)
      {
         this.Relay_DrivenDelay_687();
      }
      if (this.logic_uScript_DelayFixed_DrivenDelay_691)
      {
         this.Relay_DrivenDelay_691();
      }
      // Delays 701 and 706 close the sequence, so their relays run after every other set flag in
      // the same Update.
      if (this.logic_uScript_DelayFixed_DrivenDelay_701)
      {
         this.Relay_DrivenDelay_701();
      }
      // Last check of the frame. If only this flag is set, Update does its listener sync and
      // nested ticks and then calls just Relay_DrivenDelay_706.
      if (this.logic_uScript_DelayFixed_DrivenDelay_706)
      {
         this.Relay_DrivenDelay_706();
      }
   }
}
