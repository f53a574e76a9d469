// A group of named debug menu pages for DebugMenuRoot: one button a page, and the chosen page drawn below them while IsRender is on.
using System;
using System.Collections.Generic;
using UnityEngine;

public class DebugMenuPageGroup
{
	private MonoBehaviour owner_;
	private List<string> names_ = new List<string>();
	private List<Action> pages_ = new List<Action>();
	private int current_;

	public bool IsRender { get; set; }

	public DebugMenuPageGroup(MonoBehaviour owner)
	{
		owner_ = owner;
	}

	public void addPage(string name, Action page)
	{
		names_.Add(name);
		pages_.Add(page);
	}

	// Draws nothing once the owner is gone.
	public void gui()
	{
		if (!IsRender || owner_ == null || pages_.Count == 0)
		{
			return;
		}
		GUILayout.BeginHorizontal();
		for (int i = 0; i < names_.Count; i++)
		{
			if (GUILayout.Button(names_[i]))
			{
				current_ = i;
			}
		}
		GUILayout.EndHorizontal();
		pages_[current_]();
	}
}
