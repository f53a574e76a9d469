// The model renderer's core: it keeps the registered models, textures, particle data and binders by CRC32 of their names; drawing and particles do nothing here.
using System.Collections.Generic;
using Lannoria;
using UnityEngine;

public class LannoriaRenderCore : MonoBehaviour
{
	private static LannoriaRenderCore instance_g;

	private readonly Dictionary<uint, TextAsset> models_ = new Dictionary<uint, TextAsset>();
	private readonly Dictionary<uint, Texture2D> textures_ = new Dictionary<uint, Texture2D>();
	private readonly Dictionary<uint, TextAsset> particles_ = new Dictionary<uint, TextAsset>();
	private readonly List<Texture2D> particleTextures_ = new List<Texture2D>();
	private readonly List<ModelBinder> binders_ = new List<ModelBinder>();
	private readonly List<ParticleBinder> particleBinders_ = new List<ParticleBinder>();
	private uint nextParticleId_ = 1;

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

	public void addModel(TextAsset model)
	{
		models_[CRC32.Compute(model.name)] = model;
	}

	public void removeModel(uint name)
	{
		models_.Remove(name);
	}

	public void addTexture(Texture2D texture)
	{
		textures_[CRC32.Compute(texture.name)] = texture;
	}

	public void removeTexture(uint name)
	{
		textures_.Remove(name);
	}

	public void addBinder(ModelBinder binder)
	{
		if (!binders_.Contains(binder))
		{
			binders_.Add(binder);
		}
	}

	public void removeBinder(ModelBinder binder)
	{
		binders_.Remove(binder);
	}

	public void addParticleBinder(ParticleBinder binder)
	{
		if (!particleBinders_.Contains(binder))
		{
			particleBinders_.Add(binder);
		}
	}

	public void addParticleTexture(Texture2D texture)
	{
		particleTextures_.Add(texture);
	}

	public void setParticleData(TextAsset particle)
	{
		particles_[CRC32.Compute(particle.name)] = particle;
	}

	// Particles are not simulated here, so none loops.
	public bool isLoopParticle(uint key)
	{
		return false;
	}

	// An id for the emitted particle; nothing is drawn.
	public uint emitParticle(uint key, long particlePtr, Vector3 position, Vector3 rotate, Vector3 scale, Color32 color, int channel)
	{
		return nextParticleId_++;
	}

	// Advances the renderer's animations: nothing to draw here.
	public void update(float deltaTime)
	{
	}

	public void clear()
	{
		models_.Clear();
		textures_.Clear();
		particles_.Clear();
		particleTextures_.Clear();
		binders_.Clear();
		particleBinders_.Clear();
	}
}
