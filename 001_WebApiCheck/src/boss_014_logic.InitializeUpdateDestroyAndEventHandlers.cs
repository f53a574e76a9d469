/*
 * Connects this partial class to methods named after Unity's component lifecycle messages. Awake
 * subscribes handler methods to the button, down, held and up events of twelve GUI button nodes,
 * and to events on two nested logic objects. Start and OnEnable set up hooks and set
 * m_RegisteredForEvents; OnDisable clears it. Update polls a series of delay flags each frame and
 * runs the matching Relay method for each flag that is true. OnDestroy removes every subscription
 * Awake added, and the Instance_ methods at the end turn (object, EventArgs) events into calls to
 * parameterless Relay methods.
 */
using System;
using UnityEngine;

public partial class boss_014_logic : uScriptLogic
{
   /// <summary>
   /// Sets up this object in two steps. First it forwards Awake to the two nested logic objects
   /// (185 and 291), so they are initialised before anything listens to them. Then it attaches
   /// handlers. Each button node (8, 34, 36, 37, 39, 92, 97, 115, 116, 170, 609, 610) gets four
   /// subscriptions, and the nested objects get one each. Each += adds one more delegate to the
   /// event, so a second call to Awake before OnDestroy would make every handler run twice per
   /// event.
   /// </summary>
   public void Awake()
   {
      // The nested objects are awakened before their Out and Finished events are subscribed
      // further down. Any setup those objects do in Awake therefore happens before this class
      // starts reacting to them.
      logic_boss_014_level_param_boss_014_level_param_185.Awake();
      logic_boss_014_first_contact_boss_014_first_contact_291.Awake();
      // The handler suffix matches the node number, so button 8 routes to the four *_8 handlers. A
      // new button must follow the same four-line pattern here and be mirrored in OnDestroy.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_170);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_170);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_170);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_170);
      // Routes the Out event of the level-parameter object (node 185) into
      // boss_014_level_param_Out_185. This is how results from that nested object re-enter this
      // class's flow.
      logic_boss_014_level_param_boss_014_level_param_185.Out += new boss_014_level_param.uScriptEventHandler(boss_014_level_param_Out_185);
      // Routes the Finished event of the first-contact object (node 291) into its handler. This is
      // the only subscription this class makes on that object.
      logic_boss_014_first_contact_boss_014_first_contact_291.Finished += new boss_014_first_contact.uScriptEventHandler(boss_014_first_contact_Finished_291);
      // Buttons 609 and 610 are wired after the nested-object events. OnDestroy removes them in
      // the same position, so the two lists stay line-for-line parallel.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonClicked += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_610);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonDown += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_610);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonHeld += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_610);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonUp += new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_610);
   }
   
   /// <summary>
   /// Runs the hook sync first, then raises the registration flag, and only then starts the nested
   /// objects. The nested Start calls therefore run with m_RegisteredForEvents already true.
   /// </summary>
   public void Start()
   {
      SyncUnityHooks();

      // The flag is set only after SyncUnityHooks returns. If that call throws, the flag stays at
      // its previous value and the nested objects are not started.
      m_RegisteredForEvents = true;
      logic_boss_014_level_param_boss_014_level_param_185.Start();
      logic_boss_014_first_contact_boss_014_first_contact_291.Start();
   }
   
   /// <summary>
   /// When driven by Unity's lifecycle, OnEnable runs on activation and again each time the
   /// component is re-enabled after OnDisable. This is the path that restores hook registration and
   /// the flag after a disable.
   /// </summary>
   public void OnEnable()
   {
      // Registration comes before the nested OnEnable calls, mirroring OnDisable, which forwards
      // to the nested objects before unregistering.
      RegisterForUnityHooks();

      m_RegisteredForEvents = true;
      logic_boss_014_level_param_boss_014_level_param_185.OnEnable();
      logic_boss_014_first_contact_boss_014_first_contact_291.OnEnable();
   }
   
   /// <summary>
   /// Undoes OnEnable in reverse order: the nested objects are disabled first, then listeners are
   /// unregistered, then the flag is cleared. Between the first call and the last line,
   /// m_RegisteredForEvents is still true.
   /// </summary>
   public void OnDisable()
   {
      logic_boss_014_level_param_boss_014_level_param_185.OnDisable();
      logic_boss_014_first_contact_boss_014_first_contact_291.OnDisable();

      // Listener removal happens after the nested objects have been disabled, so anything they
      // trigger while disabling can still reach this class's listeners.
      UnregisterEventListeners();

      // Cleared last. A following OnEnable or Start sets it true again.
      m_RegisteredForEvents = false;
   }
   
   /// <summary>
   /// Runs once per frame. It resyncs listeners, forwards Update to the two nested objects, then
   /// checks each delay flag in ascending node order from 15 to 1024, calling the matching Relay
   /// for every flag that is true.
   /// </summary>
   public void Update()
   {
      // The sync runs before any nested Update or relay work in this frame, so those calls see
      // listeners in their synced state.
      SyncEventListeners();

      logic_boss_014_level_param_boss_014_level_param_185.Update();
      logic_boss_014_first_contact_boss_014_first_contact_291.Update();

      // Each flag is checked in the order written, so order decides timing. If
      // Relay_DrivenDelay_15 sets the flag for node 25 to true, node 25 is checked later in this
      // same pass and runs this frame. If a relay sets a lower-numbered flag, that one waits for
      // the next frame. Update itself never clears a flag, so a relay is entered again every frame
      // while its flag stays true.
      if ( logic_uScript_DelayFixed_DrivenDelay_15 )
      {
         Relay_DrivenDelay_15();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_25 )
      {
         Relay_DrivenDelay_25();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_27 )
      {
         Relay_DrivenDelay_27();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_45 )
      {
         Relay_DrivenDelay_45();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_67 )
      {
         Relay_DrivenDelay_67();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_89 )
      {
         Relay_DrivenDelay_89();
      }
      // A new delay must get its own if-block in this chain. Where it sits, relative to the delays
      // that set or depend on it, decides whether it fires in the same frame or one frame later.
      if ( logic_uScript_DelayFixed_DrivenDelay_100 )
      {
         Relay_DrivenDelay_100();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_108 )
      {
         Relay_DrivenDelay_108();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_210 )
      {
         Relay_DrivenDelay_210();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_348 )
      {
         Relay_DrivenDelay_348();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_355 )
      {
         Relay_DrivenDelay_355();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_357 )
      {
         Relay_DrivenDelay_357();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_361 )
      {
         Relay_DrivenDelay_361();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_367 )
      {
         Relay_DrivenDelay_367();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_368 )
      {
         Relay_DrivenDelay_368();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_384 )
      {
         Relay_DrivenDelay_384();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_397 )
      {
         Relay_DrivenDelay_397();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_406 )
      {
         Relay_DrivenDelay_406();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_474 )
      {
         Relay_DrivenDelay_474();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_479 )
      {
         Relay_DrivenDelay_479();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_480 )
      {
         Relay_DrivenDelay_480();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_482 )
      {
         Relay_DrivenDelay_482();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_496 )
      {
         Relay_DrivenDelay_496();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_571 )
      {
         Relay_DrivenDelay_571();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_575 )
      {
         Relay_DrivenDelay_575();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_585 )
      {
         Relay_DrivenDelay_585();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_586 )
      {
         Relay_DrivenDelay_586();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_611 )
      {
         Relay_DrivenDelay_611();
      }
      // The checks jump from node 611 to 949 only because the node numbers do. Evaluation is still
      // strictly top to bottom, with no grouping or early exit between blocks.
      if ( logic_uScript_DelayFixed_DrivenDelay_949 )
      {
         Relay_DrivenDelay_949();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_953 )
      {
         Relay_DrivenDelay_953();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_962 )
      {
         Relay_DrivenDelay_962();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_965 )
      {
         Relay_DrivenDelay_965();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_973 )
      {
         Relay_DrivenDelay_973();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_975 )
      {
         Relay_DrivenDelay_975();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_980 )
      {
         Relay_DrivenDelay_980();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_983 )
      {
         Relay_DrivenDelay_983();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_988 )
      {
         Relay_DrivenDelay_988();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_993 )
      {
         Relay_DrivenDelay_993();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_994 )
      {
         Relay_DrivenDelay_994();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_997 )
      {
         Relay_DrivenDelay_997();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_1003 )
      {
         Relay_DrivenDelay_1003();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_1010 )
      {
         Relay_DrivenDelay_1010();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_1011 )
      {
         Relay_DrivenDelay_1011();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_1014 )
      {
         Relay_DrivenDelay_1014();
      }
      if ( logic_uScript_DelayFixed_DrivenDelay_1018 )
      {
         Relay_DrivenDelay_1018();
      }
      // The last check in the chain. A flag raised here by another relay during this frame is
      // still caught this frame, because nothing after it in Update resets or rechecks flags.
      if ( logic_uScript_DelayFixed_DrivenDelay_1024 )
      {
         Relay_DrivenDelay_1024();
      }
   }
   
   /// <summary>
   /// Forwards OnDestroy to the two nested objects, then removes each subscription made in Awake,
   /// in the same order. Removal with -= works even though each line builds a new delegate, because
   /// C# delegate equality compares the target object and method. A handler added in Awake but not
   /// removed here leaves the button or nested object holding a reference back to this instance.
   /// </summary>
   public void OnDestroy()
   {
      logic_boss_014_level_param_boss_014_level_param_185.OnDestroy();
      logic_boss_014_first_contact_boss_014_first_contact_291.OnDestroy();
      // Mirrors the four subscriptions of button 8 in Awake. If any handler name changes in one
      // place, it must change in both, or the old subscription is silently left attached.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_8.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_8);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_34.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_34);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_36.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_36);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_37.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_37);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_39.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_39);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_92.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_92);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_97.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_97);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_115.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_115);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_116.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_116);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_170);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_170);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_170);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_170.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_170);
      // Detaches the nested-object events after their OnDestroy has already run. Anything those
      // objects raise while being destroyed still reaches this class's handlers.
      logic_boss_014_level_param_boss_014_level_param_185.Out -= new boss_014_level_param.uScriptEventHandler(boss_014_level_param_Out_185);
      logic_boss_014_first_contact_boss_014_first_contact_291.Finished -= new boss_014_first_contact.uScriptEventHandler(boss_014_first_contact_Finished_291);
      // The last two buttons are removed in the same position they were added, keeping Awake and
      // OnDestroy parallel for checking by eye.
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_609.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_609);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonClicked -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonClicked_610);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonDown -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonDown_610);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonHeld -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonHeld_610);
      logic_uScriptAct_GUILayoutButton_uScriptAct_GUILayoutButton_610.OnButtonUp -= new uScriptAct_GUILayoutButton.uScriptEventHandler(uScriptAct_GUILayoutButton_OnButtonUp_610);
   }
   
   /// <summary>
   /// Adapts an (object, EventArgs) event to the parameterless relay. Neither the sender nor the
   /// event arguments are read, so any data carried in e is dropped.
   /// </summary>
   void Instance_OnInitializeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnInitializeHandler_0();
   }
   
   /// <summary>
   /// Same adapter pattern for first contact. Because the sender is ignored, every source
   /// subscribed to this method triggers the same relay.
   /// </summary>
   void Instance_OnFirstContactHandler_0(object o, System.EventArgs e)
   {
      Relay_OnFirstContactHandler_0();
   }
   
   /// <summary>
   /// Forwards the start event. It is separate from the Start lifecycle method above and does not
   /// run the nested objects' Start.
   /// </summary>
   void Instance_OnStartHandler_0(object o, System.EventArgs e)
   {
      Relay_OnStartHandler_0();
   }
   
   /// <summary>
   /// This event-driven update path is separate from the per-frame Update method. It runs the relay
   /// each time the event is raised, not once per frame.
   /// </summary>
   void Instance_OnUpdateHandler_0(object o, System.EventArgs e)
   {
      Relay_OnUpdateHandler_0();
   }
   
   /// <summary>
   /// Forwards the dead event with no filtering. Raising it twice runs the relay twice.
   /// </summary>
   void Instance_OnDeadHandler_0(object o, System.EventArgs e)
   {
      Relay_OnDeadHandler_0();
   }
   
   /// <summary>
   /// Forwards the end event. No flag or state in this class is changed here before the relay runs.
   /// </summary>
   void Instance_OnEndHandler_0(object o, System.EventArgs e)
   {
      Relay_OnEndHandler_0();
   }
   
   /// <summary>
   /// Forwards the action-in-episode event. Like the other adapters, it discards both arguments.
   /// </summary>
   void Instance_OnActionInEpisodeHandler_0(object o, System.EventArgs e)
   {
      Relay_OnActionInEpisodeHandler_0();
   }
   
   /// <summary>
   /// The suffix 6, not 0 as on the other adapters, pairs this handler with Relay_onGUIHandler_6.
   /// Handler and relay names must keep the same node number.
   /// </summary>
   void Instance_onGUIHandler_6(object o, System.EventArgs e)
   {
      Relay_onGUIHandler_6();
   }
   
}
