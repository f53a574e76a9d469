// Registers the town map's particle textures (the textures of the map's asset bundle) in the map's particle player.
using System.Collections.Generic;
using UnityEngine;

public static class PoliticParticleRegister
{
	private const string bundleName_g = "politicAssets.unity3d";

	public static void regist(ParticlePlayer player)
	{
		if (player == null)
		{
			return;
		}
		List<Texture2D> textures = new List<Texture2D>();
		Object[] assets = SceneResources.loadAll(bundleName_g);
		if (assets != null)
		{
			foreach (Object asset in assets)
			{
				Texture2D texture = asset as Texture2D;
				if (texture != null)
				{
					textures.Add(texture);
				}
			}
		}
		player.addTextures(textures);
	}
}
