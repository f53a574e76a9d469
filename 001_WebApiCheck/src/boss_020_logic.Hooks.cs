/*
 * Attaches this class's handler methods to event components on parentGameObject, and detaches them
 * again. SyncUnityHooks fills the cached references: it finds the BossBase scene object by name
 * and points every owner_Connection field at parentGameObject. For each field it makes sure the
 * needed event component exists, adding it if missing, and subscribes the matching handlers.
 * RegisterForUnityHooks does the same subscriptions but relies on owner fields already being set.
 * UnregisterEventListeners removes the same handlers without adding components. The
 * m_RegisteredForEvents flag decides whether the two subscribe paths act at all.
 */
using UnityEngine;
public partial class boss_020_logic : uScriptLogic {

   /// <summary>
   /// Rebuilds the cached scene references and event subscriptions. A block runs when its cached
   /// reference is null or when m_RegisteredForEvents is false. So with the flag true, a block runs
   /// only if its reference has been lost.
   /// </summary>
   private void SyncUnityHooks()
   {
      // SyncEventListeners has an empty body, so this call has no effect.
      SyncEventListeners();
      // When the flag is true and the reference is already cached, the name lookup is skipped.
      if ((null == local_BossBase_BossBase || false == m_RegisteredForEvents))
      {
         {
            GameObject foundGameObject = null;
            // GameObject.Find matches the exact name string and returns null when no active object
            // has that name. The BossBase reference then stays as it was, possibly null.
            foundGameObject = GameObject.Find( "BossBase (BossBase)" );
            if ( null != foundGameObject )
            {
               // GetComponent returns null when the object has no BossBase component, so
               // local_BossBase_BossBase can still be null after a successful Find.
               local_BossBase_BossBase = (BossBase)foundGameObject.GetComponent(typeof(BossBase));
            }
         }
      }
      // The next six blocks all follow one pattern: set the owner to parentGameObject, get or add
      // one event component, then subscribe handlers. Only the component type and the handler set
      // differ between them.
      if ((null == owner_Connection_3) || (false == m_RegisteredForEvents))
      {
         // Every owner_Connection field gets the same parentGameObject, so all six component types
         // end up on one GameObject. If parentGameObject is null, the block subscribes nothing.
         owner_Connection_3 = parentGameObject;
         if ( null != owner_Connection_3 )
         {
            // The component is added when missing, so the subscription below never depends on the
            // component having been placed on the object beforehand.
            uScript_BossBehavourEvents component = (uScript_BossBehavourEvents)owner_Connection_3.GetComponent(typeof(uScript_BossBehavourEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehavourEvents)owner_Connection_3.AddComponent(typeof(uScript_BossBehavourEvents));
            }
	         // Guards the subscriptions in case AddComponent did not produce a component.
	         if ( null != component )
            {
               // Each handler name carries its node suffix. All seven events of this component go
               // to handlers suffixed _2, and UnregisterEventListeners removes exactly this set.
               component.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_2);
               component.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_2);
               component.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_2);
               component.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_2);
               component.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_2);
               component.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_2);
               component.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_2);
            }
         }
      }
      // Signal receiver: a single event, routed to Instance_OnReceiveSignal_4.
      if ((null == owner_Connection_6) || (false == m_RegisteredForEvents))
      {
         owner_Connection_6 = parentGameObject;
         if ( null != owner_Connection_6 )
         {
            uScript_ReceiveSignal component = (uScript_ReceiveSignal)owner_Connection_6.GetComponent(typeof(uScript_ReceiveSignal));
	         if (null == component)
	         {
               component = (uScript_ReceiveSignal)owner_Connection_6.AddComponent(typeof(uScript_ReceiveSignal));
            }
	         if ( null != component )
            {
               component.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_4);
            }
         }
      }
      // Mecanim state events: enter and leave both go to handlers suffixed _0.
      if ((null == owner_Connection_7) || (false == m_RegisteredForEvents))
      {
         owner_Connection_7 = parentGameObject;
         if ( null != owner_Connection_7 )
         {
            uScript_MecanimEvents component = (uScript_MecanimEvents)owner_Connection_7.GetComponent(typeof(uScript_MecanimEvents));
	         if (null == component)
	         {
               component = (uScript_MecanimEvents)owner_Connection_7.AddComponent(typeof(uScript_MecanimEvents));
            }
	         if ( null != component )
            {
               component.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_0);
               component.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_0);
            }
         }
      }
      // Damage events (break, down, reaction) go to handlers suffixed _8.
      if ((null == owner_Connection_9) || (false == m_RegisteredForEvents))
      {
         owner_Connection_9 = parentGameObject;
         if ( null != owner_Connection_9 )
         {
            uScript_BossBehavourDamageEvents component = (uScript_BossBehavourDamageEvents)owner_Connection_9.GetComponent(typeof(uScript_BossBehavourDamageEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehavourDamageEvents)owner_Connection_9.AddComponent(typeof(uScript_BossBehavourDamageEvents));
            }
	         if ( null != component )
            {
               component.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_8);
               component.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_8);
               component.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_8);
            }
         }
      }
      // Coop events: only OnBecameHostHandler is subscribed here, to
      // Instance_OnBecameHostHandler_11.
      if ((null == owner_Connection_10) || (false == m_RegisteredForEvents))
      {
         owner_Connection_10 = parentGameObject;
         if ( null != owner_Connection_10 )
         {
            uScript_BossBehaviourCoopEvents component = (uScript_BossBehaviourCoopEvents)owner_Connection_10.GetComponent(typeof(uScript_BossBehaviourCoopEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehaviourCoopEvents)owner_Connection_10.AddComponent(typeof(uScript_BossBehaviourCoopEvents));
            }
	         if ( null != component )
            {
               component.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_11);
            }
         }
      }
      // Debug events: onGUIHandler goes to Instance_onGUIHandler_12.
      if ((null == owner_Connection_13) || (false == m_RegisteredForEvents))
      {
         owner_Connection_13 = parentGameObject;
         if ( null != owner_Connection_13 )
         {
            uScript_BossBehavourDebugEvents component = (uScript_BossBehavourDebugEvents)owner_Connection_13.GetComponent(typeof(uScript_BossBehavourDebugEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehavourDebugEvents)owner_Connection_13.AddComponent(typeof(uScript_BossBehavourDebugEvents));
            }
	         if ( null != component )
            {
               component.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_12);
            }
         }
      }
   }

   /// <summary>
   /// Subscribes the same handlers as SyncUnityHooks, but does not assign the owner fields or look
   /// up BossBase. The owner fields must already hold parentGameObject, for example from an earlier
   /// SyncUnityHooks call, or every block is skipped.
   /// </summary>
   private void RegisterForUnityHooks()
   {
      SyncEventListeners();
      // The flag is read again for each of the six blocks. This method never changes the flag, so
      // either all six blocks run or none do.
      if ((false == m_RegisteredForEvents))
      {
         // A null owner here means this component type is left unsubscribed. No error is raised.
         if ( null != owner_Connection_3 )
         {
            uScript_BossBehavourEvents component = (uScript_BossBehavourEvents)owner_Connection_3.GetComponent(typeof(uScript_BossBehavourEvents));
	         if (null == component)
	         {
               // As in SyncUnityHooks, a missing component is added before subscribing, so the
               // get-or-add logic is the same on both paths.
               component = (uScript_BossBehavourEvents)owner_Connection_3.AddComponent(typeof(uScript_BossBehavourEvents));
            }
            if ( null != component )
            {
               component.OnInitializeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_2);
               component.OnFirstContactHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_2);
               component.OnStartHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_2);
               component.OnUpdateHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_2);
               component.OnDeadHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_2);
               component.OnEndHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_2);
               component.OnActionInEpisodeHandler += new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_2);
            }
         }
      }
      // Same get-or-add-then-subscribe step for the signal receiver on owner_Connection_6.
      if ((false == m_RegisteredForEvents))
      {
         if ( null != owner_Connection_6 )
         {
            uScript_ReceiveSignal component = (uScript_ReceiveSignal)owner_Connection_6.GetComponent(typeof(uScript_ReceiveSignal));
	         if (null == component)
	         {
               component = (uScript_ReceiveSignal)owner_Connection_6.AddComponent(typeof(uScript_ReceiveSignal));
            }
            if ( null != component )
            {
               component.OnReceiveSignal += new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_4);
            }
         }
      }
      // Mecanim enter and leave handlers on owner_Connection_7.
      if ((false == m_RegisteredForEvents))
      {
         if ( null != owner_Connection_7 )
         {
            uScript_MecanimEvents component = (uScript_MecanimEvents)owner_Connection_7.GetComponent(typeof(uScript_MecanimEvents));
	         if (null == component)
	         {
               component = (uScript_MecanimEvents)owner_Connection_7.AddComponent(typeof(uScript_MecanimEvents));
            }
            if ( null != component )
            {
               component.OnEnterHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_0);
               component.OnLeaveHandler += new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_0);
            }
         }
      }
      // Damage handlers on owner_Connection_9.
      if ((false == m_RegisteredForEvents))
      {
         if ( null != owner_Connection_9 )
         {
            uScript_BossBehavourDamageEvents component = (uScript_BossBehavourDamageEvents)owner_Connection_9.GetComponent(typeof(uScript_BossBehavourDamageEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehavourDamageEvents)owner_Connection_9.AddComponent(typeof(uScript_BossBehavourDamageEvents));
            }
            if ( null != component )
            {
               component.OnBreakHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_8);
               component.OnDownHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_8);
               component.OnReactionHandler += new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_8);
            }
         }
      }
      // Coop host handler on owner_Connection_10.
      if ((false == m_RegisteredForEvents))
      {
         if ( null != owner_Connection_10 )
         {
            uScript_BossBehaviourCoopEvents component = (uScript_BossBehaviourCoopEvents)owner_Connection_10.GetComponent(typeof(uScript_BossBehaviourCoopEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehaviourCoopEvents)owner_Connection_10.AddComponent(typeof(uScript_BossBehaviourCoopEvents));
            }
            if ( null != component )
            {
               component.OnBecameHostHandler += new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_11);
            }
         }
      }
      // Debug GUI handler on owner_Connection_13.
      if ((false == m_RegisteredForEvents))
      {
         if ( null != owner_Connection_13 )
         {
            uScript_BossBehavourDebugEvents component = (uScript_BossBehavourDebugEvents)owner_Connection_13.GetComponent(typeof(uScript_BossBehavourDebugEvents));
	         if (null == component)
	         {
               component = (uScript_BossBehavourDebugEvents)owner_Connection_13.AddComponent(typeof(uScript_BossBehavourDebugEvents));
            }
            if ( null != component )
            {
               component.onGUIHandler += new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_12);
            }
         }
      }
   }

   /// <summary>
   /// Empty body; both subscribe paths call it first, but it has no effect.
   /// </summary>
   private void SyncEventListeners()
   {
   }
   /// <summary>
   /// Removes every handler added by the two subscribe methods, using the same owner fields and
   /// component types. It does not null the owner fields or change m_RegisteredForEvents, so the
   /// cached references survive the call.
   /// </summary>
   private void UnregisterEventListeners()
   {
      // Only GetComponent is used here, never AddComponent. A component missing at this point
      // simply has nothing removed.
      if ( null != owner_Connection_3 )
      {
         uScript_BossBehavourEvents component = (uScript_BossBehavourEvents)owner_Connection_3.GetComponent(typeof(uScript_BossBehavourEvents));
	      if ( null != component )
         {
            // The freshly built delegate still removes the earlier subscription. C# delegate
            // equality compares target and method, not instance identity, so
            // new(Instance_OnInitializeHandler_2) matches the delegate added during registration.
            component.OnInitializeHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnInitializeHandler_2);
            component.OnFirstContactHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnFirstContactHandler_2);
            component.OnStartHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnStartHandler_2);
            component.OnUpdateHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnUpdateHandler_2);
            component.OnDeadHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnDeadHandler_2);
            component.OnEndHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnEndHandler_2);
            component.OnActionInEpisodeHandler -= new uScript_BossBehavourEvents.uScriptEventHandler(Instance_OnActionInEpisodeHandler_2);
         }
      }
      // Removes the single signal handler from owner_Connection_6's receiver.
      if ( null != owner_Connection_6 )
      {
         uScript_ReceiveSignal component = (uScript_ReceiveSignal)owner_Connection_6.GetComponent(typeof(uScript_ReceiveSignal));
	      if ( null != component )
         {
            component.OnReceiveSignal -= new uScript_ReceiveSignal.uScriptEventHandler(Instance_OnReceiveSignal_4);
         }
      }
      // Removes both Mecanim handlers from owner_Connection_7.
      if ( null != owner_Connection_7 )
      {
         uScript_MecanimEvents component = (uScript_MecanimEvents)owner_Connection_7.GetComponent(typeof(uScript_MecanimEvents));
	      if ( null != component )
         {
            component.OnEnterHandler -= new uScript_MecanimEvents.uScriptEventHandler(Instance_OnEnterHandler_0);
            component.OnLeaveHandler -= new uScript_MecanimEvents.uScriptEventHandler(Instance_OnLeaveHandler_0);
         }
      }
      // Removes all three damage handlers from owner_Connection_9.
      if ( null != owner_Connection_9 )
      {
         uScript_BossBehavourDamageEvents component = (uScript_BossBehavourDamageEvents)owner_Connection_9.GetComponent(typeof(uScript_BossBehavourDamageEvents));
	      if ( null != component )
         {
            component.OnBreakHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnBreakHandler_8);
            component.OnDownHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnDownHandler_8);
            component.OnReactionHandler -= new uScript_BossBehavourDamageEvents.uScriptEventHandler(Instance_OnReactionHandler_8);
         }
      }
      // Removes the coop host handler from owner_Connection_10.
      if ( null != owner_Connection_10 )
      {
         uScript_BossBehaviourCoopEvents component = (uScript_BossBehaviourCoopEvents)owner_Connection_10.GetComponent(typeof(uScript_BossBehaviourCoopEvents));
	      if ( null != component )
         {
            component.OnBecameHostHandler -= new uScript_BossBehaviourCoopEvents.uScriptEventHandler(Instance_OnBecameHostHandler_11);
         }
      }
      // Last block: removes the debug GUI handler. The removal order mirrors the subscription
      // order but does not depend on it, since each block works on its own component.
      if ( null != owner_Connection_13 )
      {
         uScript_BossBehavourDebugEvents component = (uScript_BossBehavourDebugEvents)owner_Connection_13.GetComponent(typeof(uScript_BossBehavourDebugEvents));
	      if ( null != component )
         {
            component.onGUIHandler -= new uScript_BossBehavourDebugEvents.uScriptEventHandler(Instance_onGUIHandler_12);
         }
      }
   }
}
