/*
 * Connects this uScript logic graph to event-source components on its parent GameObject.
 * SyncUnityHooks finds the scene's BossBase component by object name. For each of six connections
 * it stores parentGameObject as the owner, gets or adds the matching event component and
 * subscribes this object's handlers. RegisterForUnityHooks repeats the get-or-add and subscribe
 * step for owners that are already set, without reassigning them, and UnregisterEventListeners
 * removes the same handlers. None of these methods changes m_RegisteredForEvents; they only read
 * it or test the owner fields.
 */
using System;
using UnityEngine;

public partial class boss_013_logic : uScriptLogic
{
      /// <summary>
      /// Refreshes every hook whose cached reference is missing, and rebuilds all of them while
      /// m_RegisteredForEvents is false. For example, with the flag true and owner_Connection_40
      /// destroyed, only connection 40 is reassigned and subscribed again; with the flag false, all
      /// six blocks run even if their owners are already set.
      /// </summary>
      private void SyncUnityHooks()
      {
            // SyncEventListeners has an empty body, so this call currently has no effect; it runs
            // before any hook is touched.
            SyncEventListeners();

            // Because the reference is a Unity object, the overloaded == also treats a destroyed
            // BossBase as null, so a destroyed component triggers a new lookup.
            if (null == local_BossBase_BossBase || (m_RegisteredForEvents == false))
            {
                  // GameObject.Find matches by exact name and returns only active objects; on no
                  // match it returns null and the block leaves the field as it was.
                  GameObject findObject = GameObject.Find("BossBase (BossBase)");
                  if (null != findObject)
                  {
                        // GetComponent returns null when the found object has no BossBase, so the
                        // field can still be null after this line.
                        local_BossBase_BossBase = findObject.GetComponent<BossBase>();
                  }
            }
            // Handle Game Object Null Hook - Connection 1
            if (null == owner_Connection_1 || (m_RegisteredForEvents == false))
            {
                  // Every connection in this method takes parentGameObject as its owner, so all
                  // six event components end up on the same GameObject. If parentGameObject is
                  // null, the owner stays null and no handlers are attached.
                  owner_Connection_1 = parentGameObject;
                  if (null != owner_Connection_1)
                  {
                        // This is a get-or-add step: an existing component is reused, so repeated
                        // syncs do not stack duplicate components, though each pass through this
                        // block adds the handlers again.
                        uScript_BossBehavourEvents eventSender = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                        if (null == eventSender)
                        {
                              // Adding the component on demand means the events exist even when
                              // the GameObject was not set up with them in the scene.
                              eventSender = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
                        }
                        if (null != eventSender)
                        {
                              // All seven lifecycle handlers are subscribed together, and
                              // UnregisterEventListeners removes exactly this set, so the two
                              // lists must be kept in step.
                              eventSender.OnInitializeHandler += this.Instance_OnInitializeHandler_0;
                              eventSender.OnFirstContactHandler += this.Instance_OnFirstContactHandler_0;
                              eventSender.OnStartHandler += this.Instance_OnStartHandler_0;
                              eventSender.OnUpdateHandler += this.Instance_OnUpdateHandler_0;
                              eventSender.OnDeadHandler += this.Instance_OnDeadHandler_0;
                              eventSender.OnEndHandler += this.Instance_OnEndHandler_0;
                              eventSender.OnActionInEpisodeHandler += this.Instance_OnActionInEpisodeHandler_0;
                        }
                  }
            }
            // Handle Game Object Null Hook - Connection 40
            if (null == owner_Connection_40 || (m_RegisteredForEvents == false))
            {
                  // Connection 40 uses the same parent object, so the signal receiver sits beside
                  // the other event components.
                  owner_Connection_40 = parentGameObject;
                  if (null != owner_Connection_40)
                  {
                        uScript_ReceiveSignal eventSender = owner_Connection_40.GetComponent<uScript_ReceiveSignal>();
                        if (null == eventSender)
                        {
                              eventSender = owner_Connection_40.AddComponent<uScript_ReceiveSignal>();
                        }
                        if (null != eventSender)
                        {
                              // A single handler is subscribed for incoming signals;
                              // Instance_OnReceiveSignal_39 is the name UnregisterEventListeners
                              // removes.
                              eventSender.OnReceiveSignal += this.Instance_OnReceiveSignal_39;
                        }
                  }
            }
            // Handle Game Object Null Hook - Connection 88
            if (null == owner_Connection_88 || (m_RegisteredForEvents == false))
            {
                  // The debug event component is added to the parent as well, so its GUI event
                  // reaches this logic whenever that component raises it.
                  owner_Connection_88 = parentGameObject;
                  if (null != owner_Connection_88)
                  {
                        uScript_BossBehavourDebugEvents eventSender = owner_Connection_88.GetComponent<uScript_BossBehavourDebugEvents>();
                        if (null == eventSender)
                        {
                              eventSender = owner_Connection_88.AddComponent<uScript_BossBehavourDebugEvents>();
                        }
                        if (null != eventSender)
                        {
                              // The handler name uses a lower-case onGUIHandler event, unlike the
                              // other events in this file.
                              eventSender.onGUIHandler += this.Instance_onGUIHandler_87;
                        }
                  }
            }
            // Handle Game Object Null Hook - Connection 111
            if (null == owner_Connection_111 || (m_RegisteredForEvents == false))
            {
                  // The Mecanim event component also lives on parentGameObject, which ties state
                  // enter and leave notifications to the same object.
                  owner_Connection_111 = parentGameObject;
                  if (null != owner_Connection_111)
                  {
                        uScript_MecanimEvents eventSender = owner_Connection_111.GetComponent<uScript_MecanimEvents>();
                        if (null == eventSender)
                        {
                              eventSender = owner_Connection_111.AddComponent<uScript_MecanimEvents>();
                        }
                        if (null != eventSender)
                        {
                              // Both enter and leave handlers are subscribed together, so the
                              // logic receives both sides of each notification.
                              eventSender.OnEnterHandler += this.Instance_OnEnterHandler_112;
                              eventSender.OnLeaveHandler += this.Instance_OnLeaveHandler_112;
                        }
                  }
            }
            // Handle Game Object Null Hook - Connection 149
            if (null == owner_Connection_149 || (m_RegisteredForEvents == false))
            {
                  // Damage events come through one component on the parent.
                  owner_Connection_149 = parentGameObject;
                  if (null != owner_Connection_149)
                  {
                        uScript_BossBehavourDamageEvents eventSender = owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>();
                        if (null == eventSender)
                        {
                              eventSender = owner_Connection_149.AddComponent<uScript_BossBehavourDamageEvents>();
                        }
                        if (null != eventSender)
                        {
                              // Break, down and reaction share one component and are subscribed
                              // and later removed as a group.
                              eventSender.OnBreakHandler += this.Instance_OnBreakHandler_150;
                              eventSender.OnDownHandler += this.Instance_OnDownHandler_150;
                              eventSender.OnReactionHandler += this.Instance_OnReactionHandler_150;
                        }
                  }
            }
            // Handle Game Object Null Hook - Connection 1903
            if (null == owner_Connection_1903 || (m_RegisteredForEvents == false))
            {
                  // The co-op event component is attached the same way as the others.
                  owner_Connection_1903 = parentGameObject;
                  if (null != owner_Connection_1903)
                  {
                        uScript_BossBehaviourCoopEvents eventSender = owner_Connection_1903.GetComponent<uScript_BossBehaviourCoopEvents>();
                        if (null == eventSender)
                        {
                              eventSender = owner_Connection_1903.AddComponent<uScript_BossBehaviourCoopEvents>();
                        }
                        if (null != eventSender)
                        {
                              // Only the became-host event is subscribed from this component.
                              eventSender.OnBecameHostHandler += this.Instance_OnBecameHostHandler_1911;
                        }
                  }
            }
      }
      /// <summary>
      /// Unlike SyncUnityHooks, this method never assigns the owner fields; it only subscribes for
      /// owners that are already non-null and only while m_RegisteredForEvents is false. An owner
      /// left null by the sync, for example because parentGameObject was null, is skipped here.
      /// </summary>
      private void RegisterForUnityHooks()
      {
            SyncEventListeners();

            // Both conditions must hold: with the flag true nothing is subscribed, and a null or
            // destroyed owner skips its block.
            if ((m_RegisteredForEvents == false) && (null != owner_Connection_1))
            {
                  // Each block repeats the get-or-add pattern from SyncUnityHooks, so it works
                  // even if the component was removed after the owner was cached.
                  uScript_BossBehavourEvents eventSender = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                  if (null == eventSender)
                  {
                        // AddComponent here can attach a component to an owner that was set
                        // earlier but lost the component in the meantime.
                        eventSender = owner_Connection_1.AddComponent<uScript_BossBehavourEvents>();
                  }
                  if (null != eventSender)
                  {
                        eventSender.OnInitializeHandler += this.Instance_OnInitializeHandler_0;
                        eventSender.OnFirstContactHandler += this.Instance_OnFirstContactHandler_0;
                        eventSender.OnStartHandler += this.Instance_OnStartHandler_0;
                        eventSender.OnUpdateHandler += this.Instance_OnUpdateHandler_0;
                        eventSender.OnDeadHandler += this.Instance_OnDeadHandler_0;
                        eventSender.OnEndHandler += this.Instance_OnEndHandler_0;
                        eventSender.OnActionInEpisodeHandler += this.Instance_OnActionInEpisodeHandler_0;
                  }
            }
            // The remaining five blocks follow the same pattern as connection 1, each with its own
            // owner field and component type.
            if ((m_RegisteredForEvents == false) && (null != owner_Connection_40))
            {
                  uScript_ReceiveSignal eventSender = owner_Connection_40.GetComponent<uScript_ReceiveSignal>();
                  if (null == eventSender)
                  {
                        eventSender = owner_Connection_40.AddComponent<uScript_ReceiveSignal>();
                  }
                  if (null != eventSender)
                  {
                        eventSender.OnReceiveSignal += this.Instance_OnReceiveSignal_39;
                  }
            }
            if ((m_RegisteredForEvents == false) && (null != owner_Connection_88))
            {
                  uScript_BossBehavourDebugEvents eventSender = owner_Connection_88.GetComponent<uScript_BossBehavourDebugEvents>();
                  if (null == eventSender)
                  {
                        eventSender = owner_Connection_88.AddComponent<uScript_BossBehavourDebugEvents>();
                  }
                  if (null != eventSender)
                  {
                        eventSender.onGUIHandler += this.Instance_onGUIHandler_87;
                  }
            }
            if ((m_RegisteredForEvents == false) && (null != owner_Connection_111))
            {
                  uScript_MecanimEvents eventSender = owner_Connection_111.GetComponent<uScript_MecanimEvents>();
                  if (null == eventSender)
                  {
                        eventSender = owner_Connection_111.AddComponent<uScript_MecanimEvents>();
                  }
                  if (null != eventSender)
                  {
                        eventSender.OnEnterHandler += this.Instance_OnEnterHandler_112;
                        eventSender.OnLeaveHandler += this.Instance_OnLeaveHandler_112;
                  }
            }
            if ((m_RegisteredForEvents == false) && (null != owner_Connection_149))
            {
                  uScript_BossBehavourDamageEvents eventSender = owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>();
                  if (null == eventSender)
                  {
                        eventSender = owner_Connection_149.AddComponent<uScript_BossBehavourDamageEvents>();
                  }
                  if (null != eventSender)
                  {
                        eventSender.OnBreakHandler += this.Instance_OnBreakHandler_150;
                        eventSender.OnDownHandler += this.Instance_OnDownHandler_150;
                        eventSender.OnReactionHandler += this.Instance_OnReactionHandler_150;
                  }
            }
            // This is the last connection; it subscribes only the became-host handler, matching
            // the sync step.
            if ((m_RegisteredForEvents == false) && (null != owner_Connection_1903))
            {
                  uScript_BossBehaviourCoopEvents eventSender = owner_Connection_1903.GetComponent<uScript_BossBehaviourCoopEvents>();
                  if (null == eventSender)
                  {
                        eventSender = owner_Connection_1903.AddComponent<uScript_BossBehaviourCoopEvents>();
                  }
                  if (null != eventSender)
                  {
                        eventSender.OnBecameHostHandler += this.Instance_OnBecameHostHandler_1911;
                  }
            }
      }
      /// <summary>
      /// Both SyncUnityHooks and RegisterForUnityHooks call this before doing their own work.
      /// </summary>
      private void SyncEventListeners()
      {
      }
      /// <summary>
      /// Removes every handler that the two registration methods add. It calls GetComponent only,
      /// so an owner without the component is skipped and nothing new is added. It does not clear
      /// the owner fields or reset m_RegisteredForEvents.
      /// </summary>
      private void UnregisterEventListeners()
      {
            // Only a null or destroyed owner is skipped here; the registration flag is not
            // checked, so this can run at any time.
            if (null != owner_Connection_1)
            {
                  // If the component was removed, GetComponent returns null and there is nothing
                  // to unsubscribe from on that owner.
                  uScript_BossBehavourEvents eventSender = owner_Connection_1.GetComponent<uScript_BossBehavourEvents>();
                  if (null != eventSender)
                  {
                        // Removing a delegate that is not subscribed leaves a C# event unchanged,
                        // so this is harmless when the handlers were never added; each -= removes
                        // one subscription.
                        eventSender.OnInitializeHandler -= this.Instance_OnInitializeHandler_0;
                        eventSender.OnFirstContactHandler -= this.Instance_OnFirstContactHandler_0;
                        eventSender.OnStartHandler -= this.Instance_OnStartHandler_0;
                        eventSender.OnUpdateHandler -= this.Instance_OnUpdateHandler_0;
                        eventSender.OnDeadHandler -= this.Instance_OnDeadHandler_0;
                        eventSender.OnEndHandler -= this.Instance_OnEndHandler_0;
                        eventSender.OnActionInEpisodeHandler -= this.Instance_OnActionInEpisodeHandler_0;
                  }
            }
            if (null != owner_Connection_40)
            {
                  uScript_ReceiveSignal eventSender = owner_Connection_40.GetComponent<uScript_ReceiveSignal>();
                  if (null != eventSender)
                  {
                        eventSender.OnReceiveSignal -= this.Instance_OnReceiveSignal_39;
                  }
            }
            if (null != owner_Connection_88)
            {
                  uScript_BossBehavourDebugEvents eventSender = owner_Connection_88.GetComponent<uScript_BossBehavourDebugEvents>();
                  if (null != eventSender)
                  {
                        eventSender.onGUIHandler -= this.Instance_onGUIHandler_87;
                  }
            }
            if (null != owner_Connection_111)
            {
                  uScript_MecanimEvents eventSender = owner_Connection_111.GetComponent<uScript_MecanimEvents>();
                  if (null != eventSender)
                  {
                        eventSender.OnEnterHandler -= this.Instance_OnEnterHandler_112;
                        eventSender.OnLeaveHandler -= this.Instance_OnLeaveHandler_112;
                  }
            }
            if (null != owner_Connection_149)
            {
                  uScript_BossBehavourDamageEvents eventSender = owner_Connection_149.GetComponent<uScript_BossBehavourDamageEvents>();
                  if (null != eventSender)
                  {
                        eventSender.OnBreakHandler -= this.Instance_OnBreakHandler_150;
                        eventSender.OnDownHandler -= this.Instance_OnDownHandler_150;
                        eventSender.OnReactionHandler -= this.Instance_OnReactionHandler_150;
                  }
            }
            // This is the final block, mirroring connection 1903 in the registration methods.
            if (null != owner_Connection_1903)
            {
                  uScript_BossBehaviourCoopEvents eventSender = owner_Connection_1903.GetComponent<uScript_BossBehaviourCoopEvents>();
                  if (null != eventSender)
                  {
                        eventSender.OnBecameHostHandler -= this.Instance_OnBecameHostHandler_1911;
                  }
            }
      }
}
