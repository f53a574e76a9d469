// Root object of the in-game debug menu, that Configs shows or hides with IsEnableDebugMenu; made on first use when the scene has none.
using System;
using System.Collections.Generic;
using UnityEngine;

public class DebugMenuRoot : MonoBehaviour
{
	private static DebugMenuRoot instance_g;

	public static DebugMenuRoot Instance
	{
		get
		{
			if (instance_g == null)
			{
				instance_g = new GameObject("DebugMenuRoot").AddComponent<DebugMenuRoot>();
			}
			return instance_g;
		}
	}

	// The page group drawn as the root menu; null draws none.
	public DebugMenuPageGroup debugMenu_;

	// Draw callbacks by the index addOnGuiDraw returned; removed slots stay null so later indices keep.
	private List<Action> onGuiDraws_ = new List<Action>();

	public int addOnGuiDraw(Action draw)
	{
		onGuiDraws_.Add(draw);
		return onGuiDraws_.Count - 1;
	}

	public void removeOnGuiDraw(int index)
	{
		if (0 <= index && index < onGuiDraws_.Count)
		{
			onGuiDraws_[index] = null;
		}
	}

	private void OnGUI()
	{
		if (debugMenu_ != null)
		{
			debugMenu_.gui();
		}
		for (int i = 0; i < onGuiDraws_.Count; i++)
		{
			if (onGuiDraws_[i] != null)
			{
				onGuiDraws_[i]();
			}
		}
	}

	private void Awake()
	{
		if (instance_g == null)
		{
			instance_g = this;
		}
	}

	private void OnDestroy()
	{
		if (instance_g == this)
		{
			instance_g = null;
		}
	}
}
