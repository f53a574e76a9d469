using System.Collections.Generic;
using UnityEngine;

// Loads drawing assets for the town map at once (a model's data and the texture it is drawn with), registers them with the renderer, and keeps them until cleared.
public class PoliticAssetPool
{
	private readonly Dictionary<string, TextAsset> models_ = new Dictionary<string, TextAsset>();
	private readonly Dictionary<string, Texture2D> textures_ = new Dictionary<string, Texture2D>();

	// Loads the model lannoriaName and the texture textureName, once each.
	public void load(string lannoriaName, string textureName)
	{
		if (!string.IsNullOrEmpty(textureName) && !textures_.ContainsKey(textureName))
		{
			Texture2D texture = SceneResources.load<Texture2D>(textureName);
			if (texture != null)
			{
				LannoriaRenderCore.Instance.addTexture(texture);
				textures_.Add(textureName, texture);
			}
		}
		getLannoria(lannoriaName);
	}

	// The model's data, loaded and registered on first use; null when there is none.
	public TextAsset getLannoria(string lannoriaName)
	{
		TextAsset model;
		if (models_.TryGetValue(lannoriaName, out model))
		{
			return model;
		}
		model = SceneResources.load<TextAsset>(lannoriaName);
		if (model != null)
		{
			LannoriaRenderCore.Instance.addModel(model);
			models_.Add(lannoriaName, model);
		}
		return model;
	}

	// Takes the textures and models back from the renderer and forgets everything loaded.
	public void clear()
	{
		LannoriaRenderCore core = LannoriaRenderCore.Instance;
		if (core != null)
		{
			foreach (Texture2D texture in textures_.Values)
			{
				core.removeTexture(CRC32.Compute(texture.name));
			}
			foreach (TextAsset model in models_.Values)
			{
				core.removeModel(CRC32.Compute(model.name));
			}
		}
		textures_.Clear();
		models_.Clear();
	}
}
