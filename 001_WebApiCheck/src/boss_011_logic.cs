public partial class boss_011_logic : uScriptLogic
{
   private void SyncUnityHooks()
   {
      SyncEventListeners();
      // Unity's overloaded == makes a destroyed BossBase compare equal to null, so if the boss
      // object has been destroyed, this block looks it up again by name.
      if (null == local_myBoss_BossBase || m_RegisteredForEvents == false)
      {
         {
            // GameObject.Find searches active objects by exact name and returns null when none
            // matches. The next check then leaves the field as it was.
            UnityEngine.GameObject findSceneObject = UnityEngine.GameObject.Find("BossBase (BossBase)");
            if (null != findSceneObject)
            {
               local_myBoss_BossBase = findSceneObject.GetComponent<BossBase>();
            }
         }
      }
      // This block repeats the same lookup with the same name. When the object is found,
      // local_bossbase_BossBase and local_myBoss_BossBase hold the component of the same object.
      if (null == local_bossbase_BossBase || m_RegisteredForEvents == false)
      {
         {
            UnityEngine.GameObject findSceneObject = UnityEngine.GameObject.Find("BossBase (BossBase)");
            if (null != findSceneObject)
            {
               local_bossbase_BossBase = findSceneObject.GetComponent<BossBase>();
            }
         }
      }
      // Each block here runs when its cached field is null or when m_RegisteredForEvents is false.
      // While the flag is false, every block runs on each call, whatever the cache holds, and the
      // owner blocks add their handlers again with +=.
      if (null == owner_Connection_1 || m_RegisteredForEvents == false)
      {
         // The owner is always taken from parentGameObject, not from a search. When that is null,
         // the whole block is skipped and no handlers are attached.
         owner_Connection_1 = parentGameObject;
         if (null != owner_Connection_1)
         {
            uScript_BossBehavourEvents scriptRef = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            // If the parent lacks the event component, one is added, so the subscriptions below
            // always have a source to attach to.
            if (null == scriptRef)
            {
               scriptRef = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
            }
            if (null != scriptRef)
            {
               // Seven handlers are bound to this one component. UnregisterEventListeners removes
               // the same seven, so a handler added here needs a matching removal there.
               scriptRef.OnInitializeHandler += Instance_OnInitializeHandler_0;
               scriptRef.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
               scriptRef.OnStartHandler += Instance_OnStartHandler_0;
               scriptRef.OnUpdateHandler += Instance_OnUpdateHandler_0;
               scriptRef.OnDeadHandler += Instance_OnDeadHandler_0;
               scriptRef.OnEndHandler += Instance_OnEndHandler_0;
               scriptRef.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_0;
            }
         }
      }
      // This uses the same get-or-add and subscribe steps as above, for the debug component whose
      // onGUIHandler drives Instance_onGUIHandler_262.
      if (null == owner_Connection_263 || m_RegisteredForEvents == false)
      {
         owner_Connection_263 = parentGameObject;
         if (null != owner_Connection_263)
         {
            uScript_BossBehavourDebugEvents scriptRef = owner_Connection_263.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null == scriptRef)
            {
               scriptRef = owner_Connection_263.AddComponent<uScript_BossBehavourDebugEvents>();
            }
            if (null != scriptRef)
            {
               scriptRef.onGUIHandler += Instance_onGUIHandler_262;
            }
         }
      }
      // The Mecanim enter and leave events are bound as a pair, and UnregisterEventListeners
      // removes both together.
      if (null == owner_Connection_287 || m_RegisteredForEvents == false)
      {
         owner_Connection_287 = parentGameObject;
         if (null != owner_Connection_287)
         {
            uScript_MecanimEvents scriptRef = owner_Connection_287.GetComponent<uScript_MecanimEvents>();
            if (null == scriptRef)
            {
               scriptRef = owner_Connection_287.AddComponent<uScript_MecanimEvents>();
            }
            if (null != scriptRef)
            {
               scriptRef.OnEnterHandler += Instance_OnEnterHandler_286;
               scriptRef.OnLeaveHandler += Instance_OnLeaveHandler_286;
            }
         }
      }
      // The break, down and reaction damage events all come from this one component on the parent.
      if (null == owner_Connection_397 || m_RegisteredForEvents == false)
      {
         owner_Connection_397 = parentGameObject;
         if (null != owner_Connection_397)
         {
            uScript_BossBehavourDamageEvents scriptRef = owner_Connection_397.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null == scriptRef)
            {
               scriptRef = owner_Connection_397.AddComponent<uScript_BossBehavourDamageEvents>();
            }
            if (null != scriptRef)
            {
               scriptRef.OnBreakHandler += Instance_OnBreakHandler_396;
               scriptRef.OnDownHandler += Instance_OnDownHandler_396;
               scriptRef.OnReactionHandler += Instance_OnReactionHandler_396;
            }
         }
      }
      // Signal reception uses a single handler, Instance_OnReceiveSignal_823, on a component
      // fetched or added here.
      if (null == owner_Connection_824 || m_RegisteredForEvents == false)
      {
         owner_Connection_824 = parentGameObject;
         if (null != owner_Connection_824)
         {
            uScript_ReceiveSignal scriptRef = owner_Connection_824.GetComponent<uScript_ReceiveSignal>();
            if (null == scriptRef)
            {
               scriptRef = owner_Connection_824.AddComponent<uScript_ReceiveSignal>();
            }
            if (null != scriptRef)
            {
               scriptRef.OnReceiveSignal += Instance_OnReceiveSignal_823;
            }
         }
      }
      // The co-op component supplies only the became-host event in this class.
      if (null == owner_Connection_1447 || m_RegisteredForEvents == false)
      {
         owner_Connection_1447 = parentGameObject;
         if (null != owner_Connection_1447)
         {
            uScript_BossBehaviourCoopEvents scriptRef = owner_Connection_1447.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null == scriptRef)
            {
               scriptRef = owner_Connection_1447.AddComponent<uScript_BossBehaviourCoopEvents>();
            }
            if (null != scriptRef)
            {
               scriptRef.OnBecameHostHandler += Instance_OnBecameHostHandler_1448;
            }
         }
      }
   }
   /// <summary>
   /// Subscribes handlers without looking anything up. Each block needs the flag to be false and an
   /// owner field already set, for example by SyncUnityHooks, and it skips silently when the owner
   /// is null. This method does not change m_RegisteredForEvents. Each subscription uses +=, so a
   /// handler bound here and also bound by SyncUnityHooks while the flag stays false is held twice
   /// and fires twice per event.
   /// </summary>
   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
      if (m_RegisteredForEvents == false && null != owner_Connection_1)
      {
         // The component may have been removed since the owner was cached. It is fetched again and
         // added back if missing.
         uScript_BossBehavourEvents scriptRef = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
         if (null == scriptRef)
         {
            scriptRef = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
         }
         if (null != scriptRef)
         {
            scriptRef.OnInitializeHandler += Instance_OnInitializeHandler_0;
            scriptRef.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
            scriptRef.OnStartHandler += Instance_OnStartHandler_0;
            scriptRef.OnUpdateHandler += Instance_OnUpdateHandler_0;
            scriptRef.OnDeadHandler += Instance_OnDeadHandler_0;
            scriptRef.OnEndHandler += Instance_OnEndHandler_0;
            scriptRef.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_0;
         }
      }
      // The debug GUI handler is bound only under the same condition: flag false and owner already
      // set.
      if (m_RegisteredForEvents == false && null != owner_Connection_263)
      {
         uScript_BossBehavourDebugEvents scriptRef = owner_Connection_263.GetComponent<uScript_BossBehavourDebugEvents>();
         if (null == scriptRef)
         {
            scriptRef = owner_Connection_263.AddComponent<uScript_BossBehavourDebugEvents>();
         }
         if (null != scriptRef)
         {
            scriptRef.onGUIHandler += Instance_onGUIHandler_262;
         }
      }
      if (m_RegisteredForEvents == false && null != owner_Connection_287)
      {
         uScript_MecanimEvents scriptRef = owner_Connection_287.GetComponent<uScript_MecanimEvents>();
         if (null == scriptRef)
         {
            scriptRef = owner_Connection_287.AddComponent<uScript_MecanimEvents>();
         }
         if (null != scriptRef)
         {
            scriptRef.OnEnterHandler += Instance_OnEnterHandler_286;
            scriptRef.OnLeaveHandler += Instance_OnLeaveHandler_286;
         }
      }
      // The damage handlers are bound in the same group of three that UnregisterEventListeners
      // later removes.
      if (m_RegisteredForEvents == false && null != owner_Connection_397)
      {
         uScript_BossBehavourDamageEvents scriptRef = owner_Connection_397.GetComponent<uScript_BossBehavourDamageEvents>();
         if (null == scriptRef)
         {
            scriptRef = owner_Connection_397.AddComponent<uScript_BossBehavourDamageEvents>();
         }
         if (null != scriptRef)
         {
            scriptRef.OnBreakHandler += Instance_OnBreakHandler_396;
            scriptRef.OnDownHandler += Instance_OnDownHandler_396;
            scriptRef.OnReactionHandler += Instance_OnReactionHandler_396;
         }
      }
      if (m_RegisteredForEvents == false && null != owner_Connection_824)
      {
         uScript_ReceiveSignal scriptRef = owner_Connection_824.GetComponent<uScript_ReceiveSignal>();
         if (null == scriptRef)
         {
            scriptRef = owner_Connection_824.AddComponent<uScript_ReceiveSignal>();
         }
         if (null != scriptRef)
         {
            scriptRef.OnReceiveSignal += Instance_OnReceiveSignal_823;
         }
      }
      if (m_RegisteredForEvents == false && null != owner_Connection_1447)
      {
         uScript_BossBehaviourCoopEvents scriptRef = owner_Connection_1447.GetComponent<uScript_BossBehaviourCoopEvents>();
         if (null == scriptRef)
         {
            scriptRef = owner_Connection_1447.AddComponent<uScript_BossBehaviourCoopEvents>();
         }
         if (null != scriptRef)
         {
            scriptRef.OnBecameHostHandler += Instance_OnBecameHostHandler_1448;
         }
      }
   }
   /// <summary>
   /// Both hook methods call this first, and its body is empty in this class. Anything placed here
   /// would run before the owner checks and subscriptions.
   /// </summary>
   private void SyncEventListeners()
   {
   }
   /// <summary>
   /// Detaches the handlers that the two hook methods attach, one block per owner. It only fetches
   /// components and never adds them, so a component that is already gone is skipped. Owner fields
   /// and m_RegisteredForEvents are left unchanged here, so whether a later SyncUnityHooks call
   /// runs every block depends on that flag.
   /// </summary>
   private void UnregisterEventListeners()
   {
      if (null != owner_Connection_1)
      {
         {
            // Removing a delegate that is not subscribed does nothing in C#. Each -= removes one
            // matching subscription, so a handler added twice still has one subscription after
            // this pass.
            uScript_BossBehavourEvents component = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
            if (null != component)
            {
               component.OnInitializeHandler -= Instance_OnInitializeHandler_0;
               component.OnFirstContactHandler -= Instance_OnFirstContactHandler_0;
               component.OnStartHandler -= Instance_OnStartHandler_0;
               component.OnUpdateHandler -= Instance_OnUpdateHandler_0;
               component.OnDeadHandler -= Instance_OnDeadHandler_0;
               component.OnEndHandler -= Instance_OnEndHandler_0;
               component.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_0;
            }
         }
      }
      if (null != owner_Connection_263)
      {
         {
            // Only the GUI debug handler is detached from this component.
            uScript_BossBehavourDebugEvents component = owner_Connection_263.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null != component)
            {
               component.onGUIHandler -= Instance_onGUIHandler_262;
            }
         }
      }
      if (null != owner_Connection_287)
      {
         {
            uScript_MecanimEvents component = owner_Connection_287.GetComponent<uScript_MecanimEvents>();
            if (null != component)
            {
               // Both Mecanim handlers are removed together, mirroring how they were added.
               component.OnEnterHandler -= Instance_OnEnterHandler_286;
               component.OnLeaveHandler -= Instance_OnLeaveHandler_286;
            }
         }
      }
      if (null != owner_Connection_397)
      {
         {
            uScript_BossBehavourDamageEvents component = owner_Connection_397.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null != component)
            {
               // The three damage handlers come off the same component they were bound to.
               component.OnBreakHandler -= Instance_OnBreakHandler_396;
               component.OnDownHandler -= Instance_OnDownHandler_396;
               component.OnReactionHandler -= Instance_OnReactionHandler_396;
            }
         }
      }
      if (null != owner_Connection_824)
      {
         {
            uScript_ReceiveSignal component = owner_Connection_824.GetComponent<uScript_ReceiveSignal>();
            if (null != component)
            {
               // The signal handler is removed from the component fetched now, not from a cached
               // reference.
               component.OnReceiveSignal -= Instance_OnReceiveSignal_823;
            }
         }
      }
      if (null != owner_Connection_1447)
      {
         {
            uScript_BossBehaviourCoopEvents component = owner_Connection_1447.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null != component)
            {
               // This is the last removal. It pairs with the became-host subscription made in both
               // hook methods.
               component.OnBecameHostHandler -= Instance_OnBecameHostHandler_1448;
            }
         }
      }
   }
}
