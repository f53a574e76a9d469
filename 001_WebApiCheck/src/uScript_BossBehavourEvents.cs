/*
 * Seven basic boss lifecycle events: action episode, initialize, first contact, start, update,
 * dead and end. Each is raised by its own method, which invokes the handler only when one is
 * attached. Unlike the other event nodes, every one of them passes null as args, so handlers must
 * not read args.
 */
using System;
using UnityEngine;


    [FriendlyNameAttribute("Boss Behavior Events", "ボスの基本的なイベント")]
    [NodePath("Nest/Events/Boss")]
    public class uScript_BossBehavourEvents : uScriptEvent
    {
        public uScript_BossBehavourEvents()
        {
        }


        public delegate void uScriptEventHandler(System.Object sender, System.EventArgs args);

        [FriendlyNameAttribute("On Action Episode", "ボスエピソード")]
        public event uScriptEventHandler OnActionInEpisodeHandler;

        /// <summary>
        /// The method's spelling differs from the event's, so callers must use OnActionInEpisde as
        /// written.
        /// </summary>
        public void OnActionInEpisde()
        {
            if (OnActionInEpisodeHandler != null)
                OnActionInEpisodeHandler(this, null);
        }

        [FriendlyNameAttribute("On Initialize", "初期化")]
        public event uScriptEventHandler OnInitializeHandler;

        public void OnInitialize()
        {
            if (OnInitializeHandler != null)
                OnInitializeHandler(this, null);
        }

        [FriendlyNameAttribute("On First Contact", "初回登場演出開始")]
        public event uScriptEventHandler OnFirstContactHandler;

        public void OnFirstContact()
        {
            if (OnFirstContactHandler != null)
                OnFirstContactHandler(this, null);
        }

        [FriendlyNameAttribute("On Start", "ボスバトル開始")]
        public event uScriptEventHandler OnStartHandler;

        public void OnStart()
        {
            if (OnStartHandler != null)
                OnStartHandler(this, null);
        }

        [FriendlyNameAttribute("On Update", "毎フレーム更新")]
        public event uScriptEventHandler OnUpdateHandler;

        /// <summary>
        /// Raises the per-frame event only when this method is called.
        /// </summary>
        public void OnUpdate()
        {
            if (OnUpdateHandler != null)
                OnUpdateHandler(this, null);
        }

        [FriendlyNameAttribute("On Dead", "死亡")]
        public event uScriptEventHandler OnDeadHandler;

        public void OnDead()
        {
            if (OnDeadHandler != null)
                OnDeadHandler(this, null);
        }

        [FriendlyNameAttribute("On End", "バトル終了")]
        public event uScriptEventHandler OnEndHandler;

        public void OnEnd()
        {
            if (OnEndHandler != null)
                OnEndHandler(this, null);
        }

    }
