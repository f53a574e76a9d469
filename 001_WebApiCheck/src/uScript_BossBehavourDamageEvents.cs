/*
 * Three boss damage events: reaction, break and down. Each is raised by a method that wraps the
 * given name in DamageArgs and invokes the handler only when one is attached.
 */
using System;
using UnityEngine;



    [FriendlyNameAttribute("Boss Behavior Damage Events", "ボスのダメージ関係なイベント")]
    [NodePath("Nest/Events/Boss")]
    public class uScript_BossBehavourDamageEvents : uScriptEvent
    {
        public uScript_BossBehavourDamageEvents()
        {
        }


        /// <summary>
        /// Carries the name passed to OnReaction, OnBreak or OnDown. The setter is public and one
        /// args object goes to all subscribers, so a handler that changes targetName changes what
        /// later handlers see.
        /// </summary>
        public class DamageArgs : System.EventArgs
        {
            public DamageArgs(string targetName0)
                : base()
            {
                targetName = targetName0;
            }

            public string targetName { get; set; }
        }



        public delegate void uScriptEventHandler(System.Object sender, DamageArgs args);

        [FriendlyNameAttribute("On Reaction", "何かが起きた")]
        public event uScriptEventHandler OnReactionHandler;

        /// <summary>
        /// The args object is built before the null check, so it is allocated even when no one
        /// listens.
        /// </summary>
        public void OnReaction(string name)
        {
            var args = new DamageArgs(name);
            if (OnReactionHandler != null)
                OnReactionHandler(this, args);
        }

        [FriendlyNameAttribute("On Break", "弱点破壊")]
        public event uScriptEventHandler OnBreakHandler;

        public void OnBreak(string name)
        {
            var args = new DamageArgs(name);
            if (OnBreakHandler != null)
                OnBreakHandler(this, args);
        }

        [FriendlyNameAttribute("On Down", "ダウン")]
        public event uScriptEventHandler OnDownHandler;

        public void OnDown(string name)
        {
            var args = new DamageArgs(name);
            if (OnDownHandler != null)
                OnDownHandler(this, args);
        }
    }
