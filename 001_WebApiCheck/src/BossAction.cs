/*
 * Picks boss actions at random by weight, with cool-downs. A Group maps keys to actions, each a
 * coroutine launcher with a cool-down maximum. An Evaluator holds weighted references to a group's
 * actions and picks one available action in proportion to its factor. It then resets that action's
 * cool-down and returns its coroutine. UpdateCoolTime counts every cool-down down by one per call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BossAction<Actor> {

	public delegate IEnumerator Launcher(Actor actor);
	
	public class Group : Dictionary<string, BossAction<Actor>> {
		public void ClearAction() {
			this.Clear();
		}
		
		public void AppendAction(string key, Launcher launcher, int coolTimeMax = 0) {
			if (key == null) {
				return;
			}

			// A null key is ignored. For a duplicate key, Add throws and the exception is
			// swallowed, so the first action stays.
			try {
				this.Add(key, new BossAction<Actor>(launcher, coolTimeMax));
			}
			catch (System.ArgumentException) {
			}
		}
		
		public void SetCoolTimeMax(string key, int coolTimeMax) {
			BossAction<Actor> action = null;
			
			if (TryGetValue(key, out action)) {
				action.SetCoolTimeMax(coolTimeMax);
			}
		}
		
		public void UpdateCoolTime() {
			foreach (BossAction<Actor> action in this.Values) {
				action.UpdateCoolTime();
			}
		}
	}
	
	public class Evaluator {
		private class Weight {
			public Weight(BossAction<Actor> action, int factor) {
				m_action = action;
				m_factor = factor;
			}
			
			public BossAction<Actor> GetAction() {
				return m_action;
			}
			
			public int GetFactor() {
				return m_factor;
			}
			
			private BossAction<Actor> m_action;
			private readonly int m_factor;
		}

		public Evaluator(Group actions) {
			m_actions = actions;
			m_weights = new List<Weight>();
		}
		
		public void ClearWeight() {
			m_weights.Clear();
		}
		
		public void AppendWeight(string key, int factor) {
			BossAction<Actor> action = null;
			
			// Keys missing from the group add no weight.
			if (m_actions.TryGetValue(key, out action)) {
				m_weights.Add(new Weight(action, factor));
			}
		}
		
		private int GetSummaryWeight() {
			int weight = 0;
			
			foreach (Weight w in m_weights) {
				BossAction<Actor> action = w.GetAction();
				if (action.IsAvailable()) {
					weight += w.GetFactor();
				}
			}
			
			return weight;
		}
		
		public IEnumerator Evaluate(Actor actor, Xorshift randomObject) {
			// Picks by running sums of the available factors. With factors 3 and 1, the sums are 3
			// and 4, so a draw of 0, 1 or 2 picks the first action and a draw of 3 picks the
			// second.
			int wr = randomObject.Range(0, GetSummaryWeight() - 1);
			int we = 0;
			foreach (Weight w in m_weights) {
				BossAction<Actor> action = w.GetAction();
				if (action.IsAvailable()) {
					we += w.GetFactor();
					if (wr < we) {
						action.ResetCoolTime();
						return action.Launch(actor);
					}
				}
			}
			// Returns null when no available action is chosen.
			return null;
		}
		
		private Group m_actions;
		private List<Weight> m_weights;
	}
	
	public BossAction(Launcher launcher, int coolTimeMax = 0) {
		m_launcher = launcher;
		m_coolTimeMax = coolTimeMax;
		m_coolTime = 0;
	}

	private IEnumerator Launch(Actor actor) {
		return m_launcher(actor);
	}
	
	private bool IsAvailable() {
		// A cool-down maximum of 0 makes an action never available. A maximum of 3 needs three
		// UpdateCoolTime calls after a launch (3, 2, 1, 0).
		return m_coolTimeMax > 0 && m_coolTime <= 0;
	}
	
	private void UpdateCoolTime() {
		if (m_coolTime > 0) {
			m_coolTime--;
		}
	}
	
	private void SetCoolTimeMax(int coolTimeMax) {
		m_coolTimeMax = coolTimeMax;
	}
	
	private void ResetCoolTime() {
		m_coolTime = m_coolTimeMax;
	}

	private readonly Launcher m_launcher;
	private int m_coolTimeMax;
	private int m_coolTime;
}
