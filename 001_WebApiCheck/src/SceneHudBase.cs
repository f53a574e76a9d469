// Base of the HUD of each scene (map, battle, view, layout mode): HudMain makes it ready once, then starts and stops it
// as the scene changes and updates the current one each frame.
using System.Collections.Generic;
using UnityEngine;

public class SceneHudBase : MonoBehaviour
{
	// The HUD's objects kept at the screen edges.
	[SerializeField] private List<Transform> anchors_ = new List<Transform>();

	/// <summary>Hands the edge anchors to HudRoot's aspect adjuster; HudMain calls it once after placing the HUD.</summary>
	public void setupAnchor()
	{
		ServiceLocator<HudRoot>.Instance.AspectAnchorAdjuster.addAnchor(anchors_);
	}

	/// <summary>Called once when HudMain makes the HUD.</summary>
	public virtual void onInit()
	{
	}

	/// <summary>Called when this HUD becomes the current one.</summary>
	public virtual void onSetup()
	{
	}

	/// <summary>Called when another HUD takes over.</summary>
	public virtual void onStop()
	{
	}

	/// <summary>Called each frame while this HUD is the current one.</summary>
	public virtual void update()
	{
	}
}
