using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

/// <summary>
/// Runs a boss's actions. An action is a method of the boss behavior, named by its command (e.g.
/// "onIdle", "onDead"), that takes no arguments and returns an IEnumerator; the controller steps
/// it once per boss update (an IEnumerator it yields is run to its end first). When an action ends
/// its callback runs; with the idle loop on, the idle action then starts again, unless the boss is
/// dead.
/// </summary>
public class BossActivityController
{
	private readonly BossBase boss_;
	private readonly Stack<IEnumerator> running_ = new Stack<IEnumerator>();
	private Action callback_;
	private string idleAction_ = "onIdle";
	private bool idleLoop_;
	private Action forceCallback_;
	private string returnCommand_;
	private IEnumerator returnSequence_;

	public BossActivityController(BossBase boss)
	{
		boss_ = boss;
		Command = string.Empty;
	}

	public BossBehaviorBase Behavior { get; private set; }

	/// <summary>The command of the action running now (empty before the first).</summary>
	public string Command { get; private set; }

	/// <summary>The sequence that was running when the current action started (null if none).</summary>
	public IEnumerator BeforeSequence { get; private set; }

	/// <summary>
	/// Makes the behavior of the class named className (a BossBehaviorBase taking the boss) and
	/// sets it up. A class not in the build (a boss the README lists as left out) makes no behavior,
	/// and says so.
	/// </summary>
	public void setup(string className)
	{
		Type type = Type.GetType(className);
		if (type == null) {
			UnityEngine.Debug.LogError("BossActivityController: no boss behavior " + className + " in the build");
			return;
		}
		Behavior = (BossBehaviorBase)Activator.CreateInstance(type, new object[] { boss_ });
		Behavior.setup();
		// The idle loop follows the boss's host: a boss of its own battle (the host from its setup) loops its idle; one
		// of a synced battle starts as a guest (createForceAction) until its host is granted.
		Behavior.setHostBehavior();
	}

	public void setHostBehavior()
	{
		if (Behavior != null) {
			Behavior.setHostBehavior();
		}
	}

	public void setIdleAction(string command)
	{
		idleAction_ = command;
	}

	public void setIdleLoop(bool loop)
	{
		idleLoop_ = loop;
	}

	/// <summary>Runs each time an action comes to its end (null removes it).</summary>
	public void setForceCallback(Action callback)
	{
		forceCallback_ = callback;
	}

	/// <summary>
	/// Drops the running action and starts command. A command that the behavior lacks runs as an
	/// action that ends at once.
	/// </summary>
	public void play(string command, Action callback)
	{
		BeforeSequence = running_.Count > 0 ? running_.ToArray()[running_.Count - 1] : null;
		returnCommand_ = null;
		returnSequence_ = null;
		start(command, callback);
	}

	/// <summary>
	/// Like play, but the interrupted action carries on from where it was once command ends.
	/// </summary>
	public void playAndReturn(string command, Action callback)
	{
		string before = Command;
		play(command, callback);
		returnCommand_ = before;
		returnSequence_ = BeforeSequence;
	}

	public void update()
	{
		if (running_.Count == 0) {
			return;
		}
		// A frame of the behavior, which its waits count (the first-contact cut scene's too: an action runs through it).
		Behavior.gainFrame();
		IEnumerator top = running_.Peek();
		if (top.MoveNext()) {
			var nested = top.Current as IEnumerator;
			if (nested != null) {
				running_.Push(nested);
			}
			return;
		}
		running_.Pop();
		if (running_.Count > 0) {
			return;
		}
		finish();
	}

	private void start(string command, Action callback)
	{
		running_.Clear();
		Command = command;
		callback_ = callback;
		IEnumerator sequence = invoke(command);
		if (sequence != null) {
			running_.Push(sequence);
		}
	}

	private IEnumerator invoke(string command)
	{
		if (Behavior == null) {
			return null;
		}
		MethodInfo method = Behavior.GetType().GetMethod(command, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
		if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType)) {
			return null;
		}
		return (IEnumerator)method.Invoke(Behavior, null);
	}

	private void finish()
	{
		Action callback = callback_;
		callback_ = null;
		if (callback != null) {
			callback();
		}
		if (forceCallback_ != null) {
			forceCallback_();
		}
		// A callback may already have started the next action.
		if (running_.Count > 0) {
			return;
		}
		if (returnSequence_ != null) {
			Command = returnCommand_;
			running_.Push(returnSequence_);
			returnSequence_ = null;
			returnCommand_ = null;
		} else if (boss_.IsDead) {
			// A dead boss does not go back to idle: once the battle is over, its end action (which the battle's end held
			// back while it died) ends its fight; until then nothing runs.
			BeforeSequence = null;
			if (boss_.IsEndBattle) {
				start("onEnd", () => { });
			} else {
				Command = string.Empty;
			}
		} else if (idleLoop_ && !string.IsNullOrEmpty(idleAction_)) {
			BeforeSequence = null;
			start(idleAction_, () => { });
		}
	}
}
