/*
 * Connects this logic graph's handler methods to event components on its parent GameObject and
 * detaches them again. SyncUnityHooks copies parentGameObject into six owner_Connection fields and
 * subscribes the handlers. RegisterForUnityHooks subscribes through fields that are already set,
 * and UnregisterEventListeners removes the same handlers. Both subscribing methods find each event
 * component with GetComponent and add one when it is absent, so the parent object ends up carrying
 * all six component types. The m_RegisteredForEvents flag and whether each connection field is
 * null decide whether a subscribing method acts on that connection.
 */
using UnityEngine;
using Photon;

public partial class boss_021_logic : uScriptLogic
{
    /// <summary>
    /// Each of the six blocks overwrites its connection field with parentGameObject, so every block
    /// targets the same object. If parentGameObject is null, the field stays null and no component
    /// is looked up or added for that block.
    /// </summary>
    private void SyncUnityHooks()
    {
        SyncEventListeners();
        

        // Example: with the field set and m_RegisteredForEvents true, the test is false || false
        // and the block is skipped. With the flag false, the block runs even though the field is
        // already set.
        if (null == owner_Connection_5 || false == m_RegisteredForEvents)
        {
            owner_Connection_5 = parentGameObject;
            if (null != owner_Connection_5)
            {
               // This is a get-or-add step: an attached component is reused, otherwise
               // AddComponent attaches a new one. Unity's overloaded null comparison also counts a
               // destroyed component as null, so a destroyed one is replaced here.
               uScript_BossBehavourEvents component = owner_Connection_5.GetComponent<uScript_BossBehavourEvents>();
               if (null == component)
               {
                   component = owner_Connection_5.AddComponent<uScript_BossBehavourEvents>();
               }
               if (null != component)
               {
                   // These seven handlers share the _0 suffix and all go onto one component.
                   // UnregisterEventListeners removes exactly this set, and delegate removal
                   // matches by target and method, so the two lists must name the same methods.
                   component.OnInitializeHandler += Instance_OnInitializeHandler_0;
                   component.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
                   component.OnStartHandler += Instance_OnStartHandler_0;
                   component.OnUpdateHandler += Instance_OnUpdateHandler_0;
                   component.OnDeadHandler += Instance_OnDeadHandler_0;
                   component.OnEndHandler += Instance_OnEndHandler_0;
                   component.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_0;
               }
            }
        }
        // The debug events component follows the same get-or-add pattern and takes a single
        // handler on its onGUIHandler event.
        if (null == owner_Connection_7 || false == m_RegisteredForEvents)
        {
            owner_Connection_7 = parentGameObject;
            if (null != owner_Connection_7)
            {
               uScript_BossBehavourDebugEvents component = owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>();
               if (null == component)
               {
                   component = owner_Connection_7.AddComponent<uScript_BossBehavourDebugEvents>();
               }
               if (null != component)
               {
                   component.onGUIHandler += Instance_onGUIHandler_6;
               }
            }
        }
        // The Mecanim component's enter and leave events both go to handlers with the _10 suffix.
        if (null == owner_Connection_12 || false == m_RegisteredForEvents)
        {
            owner_Connection_12 = parentGameObject;
            if (null != owner_Connection_12)
            {
               uScript_MecanimEvents component = owner_Connection_12.GetComponent<uScript_MecanimEvents>();
               if (null == component)
               {
                   component = owner_Connection_12.AddComponent<uScript_MecanimEvents>();
               }
               if (null != component)
               {
                   component.OnEnterHandler += Instance_OnEnterHandler_10;
                   component.OnLeaveHandler += Instance_OnLeaveHandler_10;
               }
            }
        }
        // The signal receiver exposes one event, OnReceiveSignal, wired to the _53 handler.
        if (null == owner_Connection_54 || false == m_RegisteredForEvents)
        {
            owner_Connection_54 = parentGameObject;
            if (null != owner_Connection_54)
            {
               uScript_ReceiveSignal component = owner_Connection_54.GetComponent<uScript_ReceiveSignal>();
               if (null == component)
               {
                   component = owner_Connection_54.AddComponent<uScript_ReceiveSignal>();
               }
               if (null != component)
               {
                   component.OnReceiveSignal += Instance_OnReceiveSignal_53;
               }
            }
        }
        // The damage component raises break, down and reaction events, all wired to handlers with
        // the _113 suffix.
        if (null == owner_Connection_114 || false == m_RegisteredForEvents)
        {
            owner_Connection_114 = parentGameObject;
            if (null != owner_Connection_114)
            {
               uScript_BossBehavourDamageEvents component = owner_Connection_114.GetComponent<uScript_BossBehavourDamageEvents>();
               if (null == component)
               {
                   component = owner_Connection_114.AddComponent<uScript_BossBehavourDamageEvents>();
               }
               if (null != component)
               {
                   component.OnBreakHandler += Instance_OnBreakHandler_113;
                   component.OnDownHandler += Instance_OnDownHandler_113;
                   component.OnReactionHandler += Instance_OnReactionHandler_113;
               }
            }
        }
        // The coop component contributes only the became-host event.
        if (null == owner_Connection_590 || false == m_RegisteredForEvents)
        {
            owner_Connection_590 = parentGameObject;
            if (null != owner_Connection_590)
            {
               uScript_BossBehaviourCoopEvents component = owner_Connection_590.GetComponent<uScript_BossBehaviourCoopEvents>();
               if (null == component)
               {
                   component = owner_Connection_590.AddComponent<uScript_BossBehaviourCoopEvents>();
               }
               if (null != component)
               {
                   component.OnBecameHostHandler += Instance_OnBecameHostHandler_589;
               }
            }
        }
    }

    /// <summary>
    /// Unlike SyncUnityHooks, this method never assigns a connection field. A block runs only while
    /// m_RegisteredForEvents is false and its field is already non-null, so a connection whose
    /// field was never set stays unsubscribed. Neither subscribing method changes
    /// m_RegisteredForEvents in the code shown here.
    /// </summary>
    private void RegisterForUnityHooks()
    {
        SyncEventListeners();
        
        if (false == m_RegisteredForEvents && null != owner_Connection_5)
        {
           uScript_BossBehavourEvents component = owner_Connection_5.GetComponent<uScript_BossBehavourEvents>();
           if (null == component)
           {
               // AddComponent<T> already returns T, so this as cast does not change the result.
               component = owner_Connection_5.AddComponent<uScript_BossBehavourEvents>() as uScript_BossBehavourEvents;
           }
           if (null != component)
           {
               component.OnInitializeHandler += Instance_OnInitializeHandler_0;
               component.OnFirstContactHandler += Instance_OnFirstContactHandler_0;
               component.OnStartHandler += Instance_OnStartHandler_0;
               component.OnUpdateHandler += Instance_OnUpdateHandler_0;
               component.OnDeadHandler += Instance_OnDeadHandler_0;
               component.OnEndHandler += Instance_OnEndHandler_0;
               component.OnActionInEpisodeHandler += Instance_OnActionInEpisodeHandler_0;
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_7)
        {
           uScript_BossBehavourDebugEvents component = owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>();
           if (null == component)
           {
               component = owner_Connection_7.AddComponent<uScript_BossBehavourDebugEvents>() as uScript_BossBehavourDebugEvents;
           }
           if (null != component)
           {
               component.onGUIHandler += Instance_onGUIHandler_6;
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_12)
        {
           uScript_MecanimEvents component = owner_Connection_12.GetComponent<uScript_MecanimEvents>();
           if (null == component)
           {
               component = owner_Connection_12.AddComponent<uScript_MecanimEvents>() as uScript_MecanimEvents;
           }
           if (null != component)
           {
               component.OnEnterHandler += Instance_OnEnterHandler_10;
               component.OnLeaveHandler += Instance_OnLeaveHandler_10;
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_54)
        {
           uScript_ReceiveSignal component = owner_Connection_54.GetComponent<uScript_ReceiveSignal>();
           if (null == component)
           {
               component = owner_Connection_54.AddComponent<uScript_ReceiveSignal>() as uScript_ReceiveSignal;
           }
           if (null != component)
           {
               component.OnReceiveSignal += Instance_OnReceiveSignal_53;
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_114)
        {
           uScript_BossBehavourDamageEvents component = owner_Connection_114.GetComponent<uScript_BossBehavourDamageEvents>();
           if (null == component)
           {
               component = owner_Connection_114.AddComponent<uScript_BossBehavourDamageEvents>() as uScript_BossBehavourDamageEvents;
           }
           if (null != component)
           {
               component.OnBreakHandler += Instance_OnBreakHandler_113;
               component.OnDownHandler += Instance_OnDownHandler_113;
               component.OnReactionHandler += Instance_OnReactionHandler_113;
            }
        }
        if (false == m_RegisteredForEvents && null != owner_Connection_590)
        {
           uScript_BossBehaviourCoopEvents component = owner_Connection_590.GetComponent<uScript_BossBehaviourCoopEvents>();
           if (null == component)
           {
               component = owner_Connection_590.AddComponent<uScript_BossBehaviourCoopEvents>() as uScript_BossBehaviourCoopEvents;
           }
           if (null != component)
           {
               component.OnBecameHostHandler += Instance_OnBecameHostHandler_589;
            }
        }
    }
    
    /// <summary>
    /// The body is empty, so the calls at the top of both subscribing methods do nothing.
    /// </summary>
    private void SyncEventListeners()
    {
                }
    
    /// <summary>
    /// Detaches the handlers the subscribing methods attach, one block for each non-null connection
    /// field. It only looks components up and never adds one, so a missing or destroyed component
    /// makes that block do nothing. The connection fields and m_RegisteredForEvents are left
    /// unchanged, so SyncUnityHooks sees the same state after this call as before it.
    /// </summary>
    private void UnregisterEventListeners()
    {

        if (null != owner_Connection_5)
        {
           uScript_BossBehavourEvents component = owner_Connection_5.GetComponent<uScript_BossBehavourEvents>();
           if (null != component)
           {
               // With field-like events, removing a handler that is not in the invocation list
               // leaves the list unchanged without throwing. If a handler was added twice, one
               // removal takes off only one copy, so one call to an instance handler would still
               // fire once per event.
               component.OnInitializeHandler -= Instance_OnInitializeHandler_0;
               component.OnFirstContactHandler -= Instance_OnFirstContactHandler_0;
               component.OnStartHandler -= Instance_OnStartHandler_0;
               component.OnUpdateHandler -= Instance_OnUpdateHandler_0;
               component.OnDeadHandler -= Instance_OnDeadHandler_0;
               component.OnEndHandler -= Instance_OnEndHandler_0;
               component.OnActionInEpisodeHandler -= Instance_OnActionInEpisodeHandler_0;
           }
        }
        if (null != owner_Connection_7)
        {
           uScript_BossBehavourDebugEvents component = owner_Connection_7.GetComponent<uScript_BossBehavourDebugEvents>();
           if (null != component)
           {
               component.onGUIHandler -= Instance_onGUIHandler_6;
           }
        }
        if (null != owner_Connection_12)
        {
           uScript_MecanimEvents component = owner_Connection_12.GetComponent<uScript_MecanimEvents>();
           if (null != component)
           {
               component.OnEnterHandler -= Instance_OnEnterHandler_10;
               component.OnLeaveHandler -= Instance_OnLeaveHandler_10;
           }
        }
        if (null != owner_Connection_54)
        {
           uScript_ReceiveSignal component = owner_Connection_54.GetComponent<uScript_ReceiveSignal>();
           if (null != component)
           {
               component.OnReceiveSignal -= Instance_OnReceiveSignal_53;
           }
        }
        if (null != owner_Connection_114)
        {
           uScript_BossBehavourDamageEvents component = owner_Connection_114.GetComponent<uScript_BossBehavourDamageEvents>();
           if (null != component)
           {
               component.OnBreakHandler -= Instance_OnBreakHandler_113;
               component.OnDownHandler -= Instance_OnDownHandler_113;
               component.OnReactionHandler -= Instance_OnReactionHandler_113;
           }
        }
        // Each block touches only its own component, so the order of the six blocks carries no
        // dependency between them.
        if (null != owner_Connection_590)
        {
           uScript_BossBehaviourCoopEvents component = owner_Connection_590.GetComponent<uScript_BossBehaviourCoopEvents>();
           if (null != component)
           {
               component.OnBecameHostHandler -= Instance_OnBecameHostHandler_589;
           }
        }
    }
}
