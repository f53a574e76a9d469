// Base of the HUD of each scene (map, battle, view, layout mode): HudMain makes it ready once, then starts and stops it
// as the scene changes and updates the current one each frame.
using UnityEngine;

public class SceneHudBase : MonoBehaviour
{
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
