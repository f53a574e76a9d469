/*
 * Connects the boss logic graph to event components on its parent GameObject and to the scene's
 * BossBase. SyncUnityHooks finds the BossBase by object name and, for each connection field, sets
 * it to parentGameObject, adds the matching event component if it is absent and subscribes this
 * class's handlers. RegisterForUnityHooks subscribes the same handlers for connection fields that
 * are already set, without reassigning them. UnregisterEventListeners removes those handlers
 * again. The first two methods act only while m_RegisteredForEvents is false, or for a field that
 * is still null, and C# `+=` adds one more delegate on each such call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Random=UnityEngine.Random;


public partial class boss_017_logic : uScriptLogic
{
   /// <summary>
   /// Resolves the scene references and subscribes every event handler. Each block runs when its
   /// field is null or registration is not yet marked done, so calling this repeatedly before the
   /// flag turns true repeats the subscriptions.
   /// </summary>
   void SyncUnityHooks()
   {
      // SyncEventListeners has an empty body, so this call currently has no effect.
      SyncEventListeners();

      // Refreshes the BossBase reference until one is found or registration is marked done.
      if ((null == local_myBoss_BossBase || false == m_RegisteredForEvents ))
      {
         // GameObject.Find matches by exact name and only among active objects, so an inactive or
         // renamed BossBase leaves local_myBoss_BossBase unchanged.
         if (null != GameObject.Find("BossBase (BossBase)"))
         {
            // The lookup runs a second time here, and GetComponent yields null if that object has
            // no BossBase component.
            local_myBoss_BossBase = GameObject.Find("BossBase (BossBase)").GetComponent<BossBase>();
         }
      }

      if ((null == owner_Connection_3 || false == m_RegisteredForEvents ))
      {
         // Every connection field in this method is set to the same parentGameObject, so all event
         // components end up on one object.
         owner_Connection_3 = parentGameObject;
         if (null != owner_Connection_3)
         {
            uScript_BossBehavourEvents instance;
            // Adds the component only if it is missing, so repeated syncs never stack several
            // event components of the same type on the object.
            if (null == owner_Connection_3.GetComponent<uScript_BossBehavourEvents>())
            {
               owner_Connection_3.AddComponent<uScript_BossBehavourEvents>();
            }

            // Fetched again after the optional AddComponent, so `instance` covers both the
            // existing and the newly added component.
            instance = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
            if (null != instance)
            {
               // Seven lifecycle events of the boss behaviour are routed to their handlers here,
               // each with its own `+=`, so unsubscribing must remove all seven.
               instance.OnInitializeHandler += Instance_OnInitializeHandler_2;
               instance.OnFirstContactHandler += Instance_OnFirstContactHandler_2;
               instance.OnStartHandler += Instance_OnStartHandler_2;
               instance.OnUpdateHandler += Instance_OnUpdateHandler_2;
               instance.OnDeadHandler += Instance_OnDeadHandler_2;
               instance.OnEndHandler += Instance_OnEndHandler_2;
               instance.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_2;
            }
         }
      }

      // The same add-if-missing and subscribe pattern is repeated for the signal receiver, with a
      // single handler.
      if ((null == owner_Connection_18 || false == m_RegisteredForEvents ))
      {
         owner_Connection_18 = parentGameObject;
         if (null != owner_Connection_18)
         {
            uScript_ReceiveSignal instance;
            if (null == owner_Connection_18.GetComponent<uScript_ReceiveSignal>())
            {
               owner_Connection_18.AddComponent<uScript_ReceiveSignal>();
            }

            instance = owner_Connection_18.GetComponent<uScript_ReceiveSignal>();
            if (null != instance)
            {
               instance.OnReceiveSignal += Instance_OnReceiveSignal_15;
            }
         }
      }

      // Animator state enter and leave events are hooked here, both on the parent object.
      if ((null == owner_Connection_21 || false == m_RegisteredForEvents ))
      {
         owner_Connection_21 = parentGameObject;
         if (null != owner_Connection_21)
         {
            uScript_MecanimEvents instance;
            if (null == owner_Connection_21.GetComponent<uScript_MecanimEvents>())
            {
               owner_Connection_21.AddComponent<uScript_MecanimEvents>();
            }

            instance = owner_Connection_21.GetComponent<uScript_MecanimEvents>();
            if (null != instance)
            {
               instance.OnEnterHandler += Instance_OnEnterHandler_0;
               instance.OnLeaveHandler += Instance_OnLeaveHandler_0;
            }
         }
      }

      // Break, down and reaction damage events get their own component and three handlers.
      if ((null == owner_Connection_146 || false == m_RegisteredForEvents ))
      {
         owner_Connection_146 = parentGameObject;
         if (null != owner_Connection_146)
         {
            uScript_BossBehavourDamageEvents instance;
            if (null == owner_Connection_146.GetComponent<uScript_BossBehavourDamageEvents>())
            {
               owner_Connection_146.AddComponent<uScript_BossBehavourDamageEvents>();
            }

            instance = owner_Connection_146.GetComponent<uScript_BossBehavourDamageEvents>();
            if (null != instance)
            {
               instance.OnBreakHandler += Instance_OnBreakHandler_145;
               instance.OnDownHandler += Instance_OnDownHandler_145;
               instance.OnReactionHandler += Instance_OnReactionHandler_145;
            }
         }
      }

      // A single handler is attached for the co-op event that reports this client becoming host.
      if ((null == owner_Connection_186 || false == m_RegisteredForEvents ))
      {
         owner_Connection_186 = parentGameObject;
         if (null != owner_Connection_186)
         {
            uScript_BossBehaviourCoopEvents instance;
            if (null == owner_Connection_186.GetComponent<uScript_BossBehaviourCoopEvents>())
            {
               owner_Connection_186.AddComponent<uScript_BossBehaviourCoopEvents>();
            }

            instance = owner_Connection_186.GetComponent<uScript_BossBehaviourCoopEvents>();
            if (null != instance)
            {
               instance.OnBecameHostHandler += Instance_OnBecameHostHandler_187;
            }
         }
      }

      // The debug component exposes only the GUI event, hooked to one handler.
      if ((null == owner_Connection_347 || false == m_RegisteredForEvents ))
      {
         owner_Connection_347 = parentGameObject;
         if (null != owner_Connection_347)
         {
            uScript_BossBehavourDebugEvents instance;
            if (null == owner_Connection_347.GetComponent<uScript_BossBehavourDebugEvents>())
            {
               owner_Connection_347.AddComponent<uScript_BossBehavourDebugEvents>();
            }

            instance = owner_Connection_347.GetComponent<uScript_BossBehavourDebugEvents>();
            if (null != instance)
            {
               instance.onGUIHandler += Instance_onGUIHandler_346;
            }
         }
      }
   }

   /// <summary>
   /// Subscribes handlers for connection fields that SyncUnityHooks has already set. Unlike
   /// SyncUnityHooks, it never assigns fields or touches the BossBase, so a field that is still
   /// null is skipped here.
   /// </summary>
   void RegisterForUnityHooks()
   {
      SyncEventListeners();

      // Both the flag and a non-null connection are required. When the flag is false, each call
      // adds another delegate to every event.
      if (false == m_RegisteredForEvents && null != owner_Connection_3)
      {
         uScript_BossBehavourEvents instance;
         // The component is re-added if it was removed since the last sync, so subscription never
         // targets a missing component.
         if (null == owner_Connection_3.GetComponent<uScript_BossBehavourEvents>())
         {
            owner_Connection_3.AddComponent<uScript_BossBehavourEvents>();
         }

         instance = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
         if (null != instance)
         {
            instance.OnInitializeHandler += Instance_OnInitializeHandler_2;
            instance.OnFirstContactHandler += Instance_OnFirstContactHandler_2;
            instance.OnStartHandler += Instance_OnStartHandler_2;
            instance.OnUpdateHandler += Instance_OnUpdateHandler_2;
            instance.OnDeadHandler += Instance_OnDeadHandler_2;
            instance.OnEndHandler += Instance_OnEndHandler_2;
            instance.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_2;
         }
      }

      // The signal receiver gets its single handler under the same flag and null check.
      if (false == m_RegisteredForEvents && null != owner_Connection_18)
      {
         uScript_ReceiveSignal instance;
         if (null == owner_Connection_18.GetComponent<uScript_ReceiveSignal>())
         {
            owner_Connection_18.AddComponent<uScript_ReceiveSignal>();
         }

         instance = owner_Connection_18.GetComponent<uScript_ReceiveSignal>();
         if (null != instance)
         {
            instance.OnReceiveSignal += Instance_OnReceiveSignal_15;
         }
      }

      // The animator enter and leave handlers follow the same guard as the blocks above.
      if (false == m_RegisteredForEvents && null != owner_Connection_21)
      {
         uScript_MecanimEvents instance;
         if (null == owner_Connection_21.GetComponent<uScript_MecanimEvents>())
         {
            owner_Connection_21.AddComponent<uScript_MecanimEvents>();
         }

         instance = owner_Connection_21.GetComponent<uScript_MecanimEvents>();
         if (null != instance)
         {
            instance.OnEnterHandler += Instance_OnEnterHandler_0;
            instance.OnLeaveHandler += Instance_OnLeaveHandler_0;
         }
      }

      // The three damage handlers follow the same guard.
      if (false == m_RegisteredForEvents && null != owner_Connection_146)
      {
         uScript_BossBehavourDamageEvents instance;
         if (null == owner_Connection_146.GetComponent<uScript_BossBehavourDamageEvents>())
         {
            owner_Connection_146.AddComponent<uScript_BossBehavourDamageEvents>();
         }

         instance = owner_Connection_146.GetComponent<uScript_BossBehavourDamageEvents>();
         if (null != instance)
         {
            instance.OnBreakHandler += Instance_OnBreakHandler_145;
            instance.OnDownHandler += Instance_OnDownHandler_145;
            instance.OnReactionHandler += Instance_OnReactionHandler_145;
         }
      }

      // The host-change handler follows the same guard.
      if (false == m_RegisteredForEvents && null != owner_Connection_186)
      {
         uScript_BossBehaviourCoopEvents instance;
         if (null == owner_Connection_186.GetComponent<uScript_BossBehaviourCoopEvents>())
         {
            owner_Connection_186.AddComponent<uScript_BossBehaviourCoopEvents>();
         }

         instance = owner_Connection_186.GetComponent<uScript_BossBehaviourCoopEvents>();
         if (null != instance)
         {
            instance.OnBecameHostHandler += Instance_OnBecameHostHandler_187;
         }
      }

      // The debug GUI handler is the last subscription in this method.
      if (false == m_RegisteredForEvents && null != owner_Connection_347)
      {
         uScript_BossBehavourDebugEvents instance;
         if (null == owner_Connection_347.GetComponent<uScript_BossBehavourDebugEvents>())
         {
            owner_Connection_347.AddComponent<uScript_BossBehavourDebugEvents>();
         }

         instance = owner_Connection_347.GetComponent<uScript_BossBehavourDebugEvents>();
         if (null != instance)
         {
            instance.onGUIHandler += Instance_onGUIHandler_346;
         }
      }
   }

   /// <summary>
   /// Has an empty body. Both hook methods call it first, so filling it in affects both before any
   /// subscription happens.
   /// </summary>
   void SyncEventListeners()
   {
   }

   /// <summary>
   /// Removes every handler that the hook methods subscribe. It does not check
   /// m_RegisteredForEvents and neither clears fields nor removes components, so a later sync
   /// reuses the same objects.
   /// </summary>
   void UnregisterEventListeners()
   {
      // A connection that was never set is skipped, which makes this safe to call before any hook
      // method has run.
      if (null != owner_Connection_3)
      {
         // Uses GetComponent with no AddComponent, because a missing component holds no
         // subscriptions to remove.
         uScript_BossBehavourEvents instance = owner_Connection_3.GetComponent<uScript_BossBehavourEvents>();
         if (null != instance)
         {
            // In C#, each `-=` removes one matching delegate and is a no-op if none is subscribed.
            // For example, two earlier subscriptions leave one still attached after a single
            // unregister.
            instance.OnInitializeHandler -= Instance_OnInitializeHandler_2;
            instance.OnFirstContactHandler -= Instance_OnFirstContactHandler_2;
            instance.OnStartHandler -= Instance_OnStartHandler_2;
            instance.OnUpdateHandler -= Instance_OnUpdateHandler_2;
            instance.OnDeadHandler -= Instance_OnDeadHandler_2;
            instance.OnEndHandler -= Instance_OnEndHandler_2;
            instance.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_2;
         }
      }

      if (null != owner_Connection_18)
      {
         // The signal handler is detached the same way.
         uScript_ReceiveSignal instance = owner_Connection_18.GetComponent<uScript_ReceiveSignal>();
         if (null != instance)
         {
            instance.OnReceiveSignal -= Instance_OnReceiveSignal_15;
         }
      }

      if (null != owner_Connection_21)
      {
         // Both animator handlers are detached together, mirroring their subscription.
         uScript_MecanimEvents instance = owner_Connection_21.GetComponent<uScript_MecanimEvents>();
         if (null != instance)
         {
            instance.OnEnterHandler -= Instance_OnEnterHandler_0;
            instance.OnLeaveHandler -= Instance_OnLeaveHandler_0;
         }
      }

      if (null != owner_Connection_146)
      {
         // All three damage handlers are removed from the damage component.
         uScript_BossBehavourDamageEvents instance = owner_Connection_146.GetComponent<uScript_BossBehavourDamageEvents>();
         if (null != instance)
         {
            instance.OnBreakHandler -= Instance_OnBreakHandler_145;
            instance.OnDownHandler -= Instance_OnDownHandler_145;
            instance.OnReactionHandler -= Instance_OnReactionHandler_145;
         }
      }

      if (null != owner_Connection_186)
      {
         // The host-change handler is removed from the co-op component.
         uScript_BossBehaviourCoopEvents instance = owner_Connection_186.GetComponent<uScript_BossBehaviourCoopEvents>();
         if (null != instance)
         {
            instance.OnBecameHostHandler -= Instance_OnBecameHostHandler_187;
         }
      }

      if (null != owner_Connection_347)
      {
         // The debug GUI handler is detached last, matching the order of subscription.
         uScript_BossBehavourDebugEvents instance = owner_Connection_347.GetComponent<uScript_BossBehavourDebugEvents>();
         if (null != instance)
         {
            instance.onGUIHandler -= Instance_onGUIHandler_346;
         }
      }
   }
}
