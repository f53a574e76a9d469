// Switches the HUD between named layouts: each layout gives every HUD part a position number of the hud_position
// table, and the parts slide there; layouts can be pushed and popped like screens.
using System;
using System.Collections.Generic;
using UnityEngine;

public class HudLayoutSwitcher
{
	/// <summary>Passed to the callback when a layout change ends.</summary>
	public class LayoutEndEvent
	{
		public bool IsEnd { get; private set; }

		public LayoutEndEvent(bool isEnd)
		{
			IsEnd = isEnd;
		}
	}

	/// <summary>Reads the HUD layout tables: one row a part, one "l_NAME" column a layout, holding the position number.</summary>
	public static class LayoutTableUtil
	{
		/// <summary>Takes the table; its parts found under root that have no wrapper yet (a HUD made later, as the
		/// battle HUD) get one, so they take part in the layouts.</summary>
		public static void loadTo(HudLayoutSwitcher switcher, TableAccessorCore table, Transform root)
		{
			switcher.table_ = table;
			foreach (string key in table.Keys)
			{
				Transform target = HudPositionAnimationCollection.InputTableUtil.findDeep(root, key);
				if (null != target && null == switcher.collection_.get(key))
				{
					switcher.collection_.add(key, target);
				}
			}
		}
	}

	// Seconds a part takes to slide to its new position.
	private const float moveTime_g = 0.25f;

	private HudPositionAnimationCollection collection_;
	private const string columnPrefix_g = "l_";
	private TableAccessorCore table_;
	private Action<LayoutEndEvent> onComplete_;

	/// <summary>Layouts under the current one, the last pushed on top.</summary>
	public Stack<string> LayoutStack { get; private set; }

	public string CurLayoutName { get; private set; }

	public HudLayoutSwitcher()
	{
		LayoutStack = new Stack<string>();
		CurLayoutName = "none";
	}

	public void setup(HudPositionAnimationCollection collection)
	{
		collection_ = collection;
	}

	/// <summary>Shows a layout over the current one, which comes back with popLayout.</summary>
	public void pushLayout(string layoutName, bool bAddLayoutOperat, Action<LayoutEndEvent> onComplete)
	{
		if (bAddLayoutOperat)
		{
			LayoutStack.Push(CurLayoutName);
		}
		changeLayout(layoutName, onComplete);
	}

	/// <summary>Goes back to the layout under the current one.</summary>
	public void popLayout(bool bAddLayoutOperat, Action<LayoutEndEvent> onComplete)
	{
		string layoutName = CurLayoutName;
		if (bAddLayoutOperat && 0 < LayoutStack.Count)
		{
			layoutName = LayoutStack.Pop();
		}
		changeLayout(layoutName, onComplete);
	}

	/// <summary>Shows a layout in place of the current one.</summary>
	public void replaceLayout(string layoutName, Action<LayoutEndEvent> onComplete = null)
	{
		changeLayout(layoutName, onComplete);
	}

	/// <summary>Moves the parts and calls back once they all stand still.</summary>
	public void update()
	{
		if (null == collection_)
		{
			return;
		}
		collection_.update(Time.deltaTime);
		if (null != onComplete_ && !collection_.IsMoving)
		{
			var onComplete = onComplete_;
			onComplete_ = null;
			onComplete(new LayoutEndEvent(true));
		}
	}

	private void changeLayout(string layoutName, Action<LayoutEndEvent> onComplete)
	{
		if (null != onComplete_)
		{
			// The change before this one is cut short.
			var previous = onComplete_;
			onComplete_ = null;
			previous(new LayoutEndEvent(false));
		}
		CurLayoutName = layoutName;
		if (null != collection_ && null != table_)
		{
			var positions = Singleton<Hud_positionTableAccessor>.Instance;
			string column = columnPrefix_g + layoutName;
			foreach (string partName in table_.Keys)
			{
				ParameterTable.Map row = table_.get(partName);
				ParameterTable.Value value;
				var wrapper = collection_.get(partName);
				if (null == row || null == wrapper || !row.TryGetValue(column, out value))
				{
					continue;
				}
				// Position 0 keeps the part where it is.
				int posNo = (int)(double)value;
				if (0 < posNo)
				{
					wrapper.moveTo(positions.getPos(partName, posNo), moveTime_g);
				}
			}
		}
		onComplete_ = onComplete;
	}
}
