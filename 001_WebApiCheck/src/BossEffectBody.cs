using UnityEngine;

/// <summary>
/// A boss graph's handle on one effect that it created: a particle effect played on the map, or
/// a model effect (a prefab instance that the boss behavior keeps).
/// </summary>
public class BossEffectBody
{
	public BossEffectBody(PoliticEffectBody particle)
	{
		EffectBodyParticle = particle;
	}

	public BossEffectBody(GameObject model)
	{
		EffectBodyModel = model;
	}

	public PoliticEffectBody EffectBodyParticle { get; private set; }

	public GameObject EffectBodyModel { get; private set; }

	/// <summary>
	/// The transform of whichever kind this body holds (null once the model is gone).
	/// </summary>
	public Transform BodyTransform
	{
		get {
			if (EffectBodyParticle != null) {
				return EffectBodyParticle.transform;
			}
			return (EffectBodyModel != null) ? EffectBodyModel.transform : null;
		}
	}

	/// <summary>
	/// Stops the particle effect or destroys the model. Calling it again does nothing.
	/// </summary>
	public void destroy()
	{
		if (EffectBodyParticle != null) {
			EffectBodyParticle.stop();
			EffectBodyParticle = null;
		}
		if (EffectBodyModel != null) {
			Object.Destroy(EffectBodyModel);
			EffectBodyModel = null;
		}
	}
}
