// Root object of the in-game debug menu, that Configs shows or hides with IsEnableDebugMenu; made on first use when the scene has none.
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
