// The model renderer's core: it keeps the registered models, textures and binders; drawing and particles do nothing here.
using System.Collections.Generic;
using UnityEngine;

public class LannoriaRenderCore : MonoBehaviour
{
	private static LannoriaRenderCore instance_g;

	public static LannoriaRenderCore Instance
	{
		get
		{
			if (null == instance_g)
			{
				instance_g = new GameObject("LannoriaRenderCore").AddComponent<LannoriaRenderCore>();
			}
			return instance_g;
		}
	}
}
