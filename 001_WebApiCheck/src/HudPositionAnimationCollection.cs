// Named HUD parts that slide between their table positions: each part has a wrapper that moves it, hides it while
// it may not be shown, and turns its input on or off by tutorial step.
using System.Collections.Generic;
using UnityEngine;

public class HudPositionAnimationCollection
{
	/// <summary>One HUD part: its transform, where it is going, and whether it may be shown.</summary>
	public class HudWrapper
	{
		private bool isShowable_ = true;
		private Vector3 from_;
		private Vector3 to_;
		private float time_;
		private float duration_;

		public string Name { get; private set; }
		public Transform Target { get; private set; }
		public bool IsMoving { get; private set; }

		public HudWrapper(string name, Transform target)
		{
			Name = name;
			Target = target;
		}

		/// <summary>False keeps the part hidden whatever the layout says.</summary>
		public bool IsShowable
		{
			get { return isShowable_; }
			set
			{
				isShowable_ = value;
				Target.gameObject.SetActive(value);
			}
		}

		/// <summary>Turns the taps on the part's controls on or off.</summary>
		public bool IsInputEnabled
		{
			set
			{
				foreach (var control in Target.GetComponentsInChildren<AutoSpriteControlBase>(true))
				{
					control.controlIsEnabled = value;
				}
			}
		}

		/// <summary>Moves the part to a local position in the given seconds (0 or less: at once).</summary>
		public void moveTo(Vector3 position, float duration)
		{
			from_ = Target.localPosition;
			to_ = position;
			time_ = 0f;
			duration_ = duration;
			IsMoving = true;
			if (0f >= duration)
			{
				update(0f);
			}
		}

		public void update(float dt)
		{
			if (!IsMoving)
			{
				return;
			}
			time_ += dt;
			float rate = (0f < duration_) ? Mathf.Clamp01(time_ / duration_) : 1f;
			Target.localPosition = Vector3.Lerp(from_, to_, rate);
			if (1f <= rate)
			{
				IsMoving = false;
			}
		}
	}

	/// <summary>Reads the HUD input tables: one row a part, named like the part's object.</summary>
	public static class InputTableUtil
	{
		/// <summary>Adds a wrapper for every row whose part is found under root.</summary>
		public static void loadTo(HudPositionAnimationCollection collection, TableAccessorCore table, Transform root)
		{
			foreach (string key in table.Keys)
			{
				Transform target = findDeep(root, key);
				if (null != target)
				{
					collection.add(key, target);
				}
			}
		}

		/// <summary>Turns each part's input on or off from the table's column for the tutorial step ("step1" ...).</summary>
		public static void setHudInputByTutorialStep(HudPositionAnimationCollection collection, TableAccessorCore table, int step)
		{
			string column = "step" + step;
			foreach (string key in table.Keys)
			{
				HudWrapper wrapper = collection.get(key);
				ParameterTable.Map map = table.get(key);
				if (null == wrapper || null == map || !map.ContainsKey(column))
				{
					continue;
				}
				wrapper.IsInputEnabled = 0.0 != (double)map[column];
			}
		}

		public static Transform findDeep(Transform parent, string name)
		{
			if (parent.name == name)
			{
				return parent;
			}
			for (int i = 0; i < parent.childCount; ++i)
			{
				Transform found = findDeep(parent.GetChild(i), name);
				if (null != found)
				{
					return found;
				}
			}
			return null;
		}
	}

	private Dictionary<string, HudWrapper> wrappers_;

	public void setup()
	{
		wrappers_ = new Dictionary<string, HudWrapper>();
	}

	public HudWrapper add(string name, Transform target)
	{
		var wrapper = new HudWrapper(name, target);
		wrappers_[name] = wrapper;
		return wrapper;
	}

	/// <summary>The wrapper of the named part, or null.</summary>
	public HudWrapper get(string name)
	{
		HudWrapper wrapper;
		return wrappers_.TryGetValue(name, out wrapper) ? wrapper : null;
	}

	public IEnumerable<HudWrapper> Wrappers
	{
		get { return wrappers_.Values; }
	}

	public void update(float dt)
	{
		foreach (var wrapper in wrappers_.Values)
		{
			wrapper.update(dt);
		}
	}

	public bool IsMoving
	{
		get
		{
			foreach (var wrapper in wrappers_.Values)
			{
				if (wrapper.IsMoving) { return true; }
			}
			return false;
		}
	}
}
