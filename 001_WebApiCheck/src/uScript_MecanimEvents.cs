/*
 * Two Mecanim state events, enter and leave, each carrying an integer state hash in
 * StateEventArgs. The private raising methods wrap the hash and invoke the handler only when one
 * is attached.
 */
using System;
using UnityEngine;


    [FriendlyNameAttribute("Mecanim Events", "ボスのMecanimステートイベント")]
    [NodePath("Nest/Events")]
    public class uScript_MecanimEvents : uScriptEvent
    {


        public uScript_MecanimEvents()
        {
        }

        /// <summary>
        /// StateHash is set once in the constructor, and its private setter stops handlers from
        /// changing it.
        /// </summary>
        public class StateEventArgs : System.EventArgs
        {
            public StateEventArgs(int hash)
            {
                StateHash = hash;
            }

            public int StateHash { get; private set; }
        }


        public delegate void uScriptEventHandler(System.Object sender, StateEventArgs args);

        [FriendlyNameAttribute("On Enter", "ステートが開始")]
        public event uScriptEventHandler OnEnterHandler;
        /// <summary>
        /// Private, so it can only be reached from inside this class or by name-based messaging.
        /// </summary>
        private void OnMecanimStateEnter(int hash)
        {
            var args = new StateEventArgs(hash);
            if (OnEnterHandler != null)
                OnEnterHandler(this, args);
        }

        [FriendlyNameAttribute("On Leave", "ステートが終了")]
        public event uScriptEventHandler OnLeaveHandler;
        private void OnMecanimStateLeave(int hash)
        {
            var args = new StateEventArgs(hash);
            if (OnLeaveHandler != null)
                OnLeaveHandler(this, args);
        }
    }
