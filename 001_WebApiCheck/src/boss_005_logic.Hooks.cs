/*
 * Connects this logic graph to event components on its parent GameObject and caches a scene
 * BossBase reference. SyncUnityHooks looks up the BossBase by name, points each of five
 * owner_Connection fields at parentGameObject, and makes sure each needed event component exists
 * before subscribing handlers to it. RegisterForUnityHooks subscribes the same handlers, but only
 * for connections that are already set and only while m_RegisteredForEvents is false.
 * UnregisterEventListeners removes those handlers from whichever components are still present, so
 * the three lists of subscriptions must stay matched.
 */
using UnityEngine;

public partial class boss_005_logic : uScriptLogic
{
   /// <summary>
   /// A block runs when its cached reference is null or m_RegisteredForEvents is false. Before
   /// registration, each call reassigns and subscribes again; after registration, a block runs only
   /// if its reference has become null.
   /// </summary>
   private void SyncUnityHooks()
   {
SyncEventListeners();
if ( null == local_myBoss_BossBase || false == m_RegisteredForEvents )
{
  GameObject tmpGameObject = null;
  // GameObject.Find needs an exact name match and returns null if no active object has that name.
  // In that case local_myBoss_BossBase keeps its old value and the lookup is retried on the next
  // call.
  tmpGameObject = GameObject.Find("BossBase (BossBase)");
  if ( null != tmpGameObject )
  {
    // GetComponent returns null if the found object has no BossBase, so this field can still be
    // null after the call.
    local_myBoss_BossBase = (BossBase)tmpGameObject.GetComponent<BossBase>();
  }
}
if ( null == owner_Connection_4 || false == m_RegisteredForEvents )
{
      // The connection always takes parentGameObject. If that is null, nothing is subscribed, and
      // the null field makes this block run again on the next call.
      owner_Connection_4 = this.parentGameObject;
      if ( null != owner_Connection_4 )
      {
         uScript_BossBehavourEvents component = owner_Connection_4.GetComponent<uScript_BossBehavourEvents>();
         // The component is fetched, or added if absent, so the event source exists even when the
         // object was not built with it.
         if ( null == component )
         {
         component = (uScript_BossBehavourEvents) owner_Connection_4.AddComponent<uScript_BossBehavourEvents>();
         }
         if ( null != component )
         {
            // These six lifecycle handlers go on one component. UnregisterEventListeners removes
            // the same six, so add or remove entries in both places together.
            component.OnInitializeHandler += Instance_OnInitializeHandler_3;
            component.OnFirstContactHandler += Instance_OnFirstContactHandler_3;
            component.OnStartHandler += Instance_OnStartHandler_3;
            component.OnUpdateHandler += Instance_OnUpdateHandler_3;
            component.OnDeadHandler += Instance_OnDeadHandler_3;
            component.OnEndHandler += Instance_OnEndHandler_3;
         }
      }
}
if ( null == owner_Connection_42 || false == m_RegisteredForEvents )
{
      // The signal, Mecanim, damage and coop blocks below follow the same
      // get-or-add-then-subscribe pattern, each on parentGameObject.
      owner_Connection_42 = this.parentGameObject;
      if ( null != owner_Connection_42 )
      {
         uScript_ReceiveSignal component = owner_Connection_42.GetComponent<uScript_ReceiveSignal>();
         if ( null == component )
         {
         component = (uScript_ReceiveSignal) owner_Connection_42.AddComponent<uScript_ReceiveSignal>();
         }
         if ( null != component )
         {
            component.OnReceiveSignal += Instance_OnReceiveSignal_39;
         }
      }
}
if ( null == owner_Connection_59 || false == m_RegisteredForEvents )
{
      owner_Connection_59 = this.parentGameObject;
      if ( null != owner_Connection_59 )
      {
         uScript_MecanimEvents component = owner_Connection_59.GetComponent<uScript_MecanimEvents>();
         if ( null == component )
         {
         component = (uScript_MecanimEvents) owner_Connection_59.AddComponent<uScript_MecanimEvents>();
         }
         if ( null != component )
         {
            // Enter and leave are both subscribed here, so a handler pair must stay together when
            // edited.
            component.OnEnterHandler += Instance_OnEnterHandler_0;
            component.OnLeaveHandler += Instance_OnLeaveHandler_0;
         }
      }
}
if ( null == owner_Connection_465 || false == m_RegisteredForEvents )
{
      owner_Connection_465 = this.parentGameObject;
      if ( null != owner_Connection_465 )
      {
         uScript_BossBehavourDamageEvents component = owner_Connection_465.GetComponent<uScript_BossBehavourDamageEvents>();
         if ( null == component )
         {
         component = (uScript_BossBehavourDamageEvents) owner_Connection_465.AddComponent<uScript_BossBehavourDamageEvents>();
         }
         if ( null != component )
         {
            // Break and down handlers both come from the damage-events component, which is
            // separate from the lifecycle component above.
            component.OnBreakHandler += Instance_OnBreakHandler_464;
            component.OnDownHandler += Instance_OnDownHandler_464;
         }
      }
}
if ( null == owner_Connection_777 || false == m_RegisteredForEvents )
{
      owner_Connection_777 = this.parentGameObject;
      if ( null != owner_Connection_777 )
      {
         uScript_BossBehaviourCoopEvents component = owner_Connection_777.GetComponent<uScript_BossBehaviourCoopEvents>();
         if ( null == component )
         {
         component = (uScript_BossBehaviourCoopEvents) owner_Connection_777.AddComponent<uScript_BossBehaviourCoopEvents>();
         }
         if ( null != component )
         {
            // This component supplies only one handler, so it is the single subscription for this
            // connection.
            component.OnBecameHostHandler += Instance_OnBecameHostHandler_778;
         }
      }
}
   }

   /// <summary>
   /// Unlike SyncUnityHooks, this neither assigns the owner_Connection fields nor looks up
   /// BossBase. It relies on those fields having been set already, and skips any connection that is
   /// still null.
   /// </summary>
   private void RegisterForUnityHooks()
   {
SyncEventListeners();
// Each block needs both an unregistered state and a non-null connection, so nothing here runs once
// m_RegisteredForEvents is true.
if ( false == m_RegisteredForEvents && null != owner_Connection_4 )
{
      uScript_BossBehavourEvents component = owner_Connection_4.GetComponent<uScript_BossBehavourEvents>();
      if ( null == component )
      {
      // The component is added here too, in case it was removed after SyncUnityHooks ran.
      component = (uScript_BossBehavourEvents) owner_Connection_4.AddComponent<uScript_BossBehavourEvents>();
      }
      if ( null != component )
      {
         component.OnInitializeHandler += Instance_OnInitializeHandler_3;
         component.OnFirstContactHandler += Instance_OnFirstContactHandler_3;
         component.OnStartHandler += Instance_OnStartHandler_3;
         component.OnUpdateHandler += Instance_OnUpdateHandler_3;
         component.OnDeadHandler += Instance_OnDeadHandler_3;
         component.OnEndHandler += Instance_OnEndHandler_3;
      }
}
if ( false == m_RegisteredForEvents && null != owner_Connection_42 )
{
      uScript_ReceiveSignal component = owner_Connection_42.GetComponent<uScript_ReceiveSignal>();
      if ( null == component )
      {
      component = (uScript_ReceiveSignal) owner_Connection_42.AddComponent<uScript_ReceiveSignal>();
      }
      if ( null != component )
      {
         component.OnReceiveSignal += Instance_OnReceiveSignal_39;
      }
}
if ( false == m_RegisteredForEvents && null != owner_Connection_59 )
{
      uScript_MecanimEvents component = owner_Connection_59.GetComponent<uScript_MecanimEvents>();
      if ( null == component )
      {
      component = (uScript_MecanimEvents) owner_Connection_59.AddComponent<uScript_MecanimEvents>();
      }
      if ( null != component )
      {
         component.OnEnterHandler += Instance_OnEnterHandler_0;
         component.OnLeaveHandler += Instance_OnLeaveHandler_0;
      }
}
if ( false == m_RegisteredForEvents && null != owner_Connection_465 )
{
      uScript_BossBehavourDamageEvents component = owner_Connection_465.GetComponent<uScript_BossBehavourDamageEvents>();
      if ( null == component )
      {
      component = (uScript_BossBehavourDamageEvents) owner_Connection_465.AddComponent<uScript_BossBehavourDamageEvents>();
      }
      if ( null != component )
      {
         component.OnBreakHandler += Instance_OnBreakHandler_464;
         component.OnDownHandler += Instance_OnDownHandler_464;
      }
}
if ( false == m_RegisteredForEvents && null != owner_Connection_777 )
{
      uScript_BossBehaviourCoopEvents component = owner_Connection_777.GetComponent<uScript_BossBehaviourCoopEvents>();
      if ( null == component )
      {
      component = (uScript_BossBehaviourCoopEvents) owner_Connection_777.AddComponent<uScript_BossBehaviourCoopEvents>();
      }
      if ( null != component )
      {
         component.OnBecameHostHandler += Instance_OnBecameHostHandler_778;
      }
}
   }

   /// <summary>
   /// Its body is empty, so the calls at the start of both subscribing methods have no effect.
   /// </summary>
   private void SyncEventListeners()
   {
   }

   /// <summary>
   /// This method only removes handlers and never adds components. It leaves m_RegisteredForEvents
   /// and the owner_Connection fields unchanged, so later code still sees the cached objects.
   /// </summary>
   private void UnregisterEventListeners()
   {
if ( null != owner_Connection_4 )
{
      uScript_BossBehavourEvents component = owner_Connection_4.GetComponent<uScript_BossBehavourEvents>();
      // If the component was destroyed or never added, its block is skipped. Removing a delegate
      // that was never subscribed is a no-op for C# events.
      if ( null != component )
      {
         // The removals mirror the subscriptions one for one. A handler left out here would keep
         // firing into this graph after teardown.
         component.OnInitializeHandler -= Instance_OnInitializeHandler_3;
         component.OnFirstContactHandler -= Instance_OnFirstContactHandler_3;
         component.OnStartHandler -= Instance_OnStartHandler_3;
         component.OnUpdateHandler -= Instance_OnUpdateHandler_3;
         component.OnDeadHandler -= Instance_OnDeadHandler_3;
         component.OnEndHandler -= Instance_OnEndHandler_3;
      }
}
if ( null != owner_Connection_42 )
{
      uScript_ReceiveSignal component = owner_Connection_42.GetComponent<uScript_ReceiveSignal>();
      if ( null != component )
      {
         component.OnReceiveSignal -= Instance_OnReceiveSignal_39;
      }
}
if ( null != owner_Connection_59 )
{
      uScript_MecanimEvents component = owner_Connection_59.GetComponent<uScript_MecanimEvents>();
      if ( null != component )
      {
         component.OnEnterHandler -= Instance_OnEnterHandler_0;
         component.OnLeaveHandler -= Instance_OnLeaveHandler_0;
      }
}
if ( null != owner_Connection_465 )
{
      uScript_BossBehavourDamageEvents component = owner_Connection_465.GetComponent<uScript_BossBehavourDamageEvents>();
      if ( null != component )
      {
         component.OnBreakHandler -= Instance_OnBreakHandler_464;
         component.OnDownHandler -= Instance_OnDownHandler_464;
      }
}
if ( null != owner_Connection_777 )
{
      uScript_BossBehaviourCoopEvents component = owner_Connection_777.GetComponent<uScript_BossBehaviourCoopEvents>();
      if ( null != component )
      {
         // This is the last connection, so after it every handler subscribed by the two methods
         // above has been detached.
         component.OnBecameHostHandler -= Instance_OnBecameHostHandler_778;
      }
}
   }

}
