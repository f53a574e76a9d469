using System;
using System.Collections.Generic;
using UnityEngine;

// Plays the effects of the town map: each play makes an effect body from the effect table's entry (its particle, life, damage, collision), steps it every frame and ends it when its life is over or it is stopped.
public class PoliticEffectPlayer : MonoBehaviour
{
	private readonly List<PoliticEffectBody> active_ = new List<PoliticEffectBody>();
	private readonly Stack<PoliticEffectBody> free_ = new Stack<PoliticEffectBody>();
	private bool isNextPlayClone_;

	public ParticlePlayer ParticlePlayer { get; private set; }
	public Lannoria.ModelBinder LannoriaModelBinder { get; set; }

	// Where the last shooter stood when it fired.
	public Vector3 ShooterPos { get; set; }

	public void setup(ParticlePlayer particlePlayer)
	{
		ParticlePlayer = particlePlayer;
	}

	// The next play gets its own copy of the effect's parameter, so changes to it stay with that effect.
	public void setNextPlayClone()
	{
		isNextPlayClone_ = true;
	}

	// Makes bodies ahead of the battle so plays in it need not create them.
	public void forcePoolExpand()
	{
		const int expandCount = 16;
		for (int i = 0; i < expandCount; i++)
		{
			free_.Push(createBody());
		}
	}

	private PoliticEffectBody createBody()
	{
		GameObject go = new GameObject(typeof(PoliticEffectBody).Name);
		go.transform.parent = transform;
		PoliticEffectBody body = go.AddComponent<PoliticEffectBody>();
		body.effectPlayer_ = this;
		go.SetActive(false);
		return body;
	}

	private PoliticEffectParameter getParameter(string effectId)
	{
		PoliticEffectParameter param = Singleton<PoliticEffectParameterCache>.Instance.get(effectId);
		if (isNextPlayClone_)
		{
			isNextPlayClone_ = false;
			return param.clone();
		}
		return param;
	}

	private PoliticEffectBody playCore(string effectId, Vector3 position, Quaternion rotation, IPoliticTarget target, int targetIndex, Vector3? targetPos, DamageParameter damage, Side.Type side, Action callback, bool isLoop)
	{
		if (string.IsNullOrEmpty(effectId))
		{
			return null;
		}
		PoliticEffectParameter param = getParameter(effectId);
		PoliticEffectBody body = free_.Count > 0 ? free_.Pop() : createBody();
		body.gameObject.SetActive(true);
		body.EffectParam = param;
		body.EffectSkill = null;
		body.DamageParameter = damage;
		body.IsDragonAtk = false;
		body.begin(position, rotation, target, targetIndex, targetPos, side, callback, isLoop);
		if (ParticlePlayer != null && !string.IsNullOrEmpty(param.particleName_))
		{
			body.ParticleHandle = ParticlePlayer.play(param.particleName_, position, Vector3.one, Color.white);
		}
		if (!string.IsNullOrEmpty(param.enterSound_))
		{
			PoliticUtil.playSound(param.enterSound_);
		}
		active_.Add(body);
		return body;
	}

	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation)
	{
		return playCore(effectId, position, rotation, null, 0, null, null, Side.Type.None, null, false);
	}

	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, DamageParameter damage)
	{
		return playCore(effectId, position, rotation, null, 0, null, damage, Side.Type.None, null, false);
	}

	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, DamageParameter damage, Action callback)
	{
		return playCore(effectId, position, rotation, null, 0, null, damage, Side.Type.None, callback, false);
	}

	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, DamageParameter damage, Side.Type side, Action callback)
	{
		return playCore(effectId, position, rotation, null, 0, null, damage, side, callback, false);
	}

	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, Side.Type side)
	{
		return playCore(effectId, position, rotation, null, 0, null, null, side, null, false);
	}

	// isLoop keeps the effect until it is stopped; isAlly marks an effect shown on the player's own units.
	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, Side.Type side, Action callback, bool isLoop = false, bool isAlly = false)
	{
		return playCore(effectId, position, rotation, null, 0, null, null, side, callback, isLoop);
	}

	// A shot that flies to the target's point and hits it.
	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, IPoliticTarget target, int targetIndex, DamageParameter damage, Action callback)
	{
		return playCore(effectId, position, rotation, target, targetIndex, null, damage, Side.Type.None, callback, false);
	}

	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, IPoliticTarget target, int targetIndex, DamageParameter damage)
	{
		return playCore(effectId, position, rotation, target, targetIndex, null, damage, Side.Type.None, null, false);
	}

	// A shot that flies to a place.
	public PoliticEffectBody play(string effectId, Vector3 position, Quaternion rotation, Vector3 targetPos, DamageParameter damage, Action callback = null)
	{
		return playCore(effectId, position, rotation, null, 0, targetPos, damage, Side.Type.None, callback, false);
	}

	// Steps every running effect one frame; ended ones are finished and kept for reuse.
	public void update()
	{
		float dt = Time.fixedDeltaTime;
		// A body may stop itself or start others while it steps, so a copy is walked.
		PoliticEffectBody[] bodies = active_.ToArray();
		for (int i = 0; i < bodies.Length; i++)
		{
			PoliticEffectBody body = bodies[i];
			if (body.IsActive && !body.step(dt) && active_.Remove(body))
			{
				release(body);
			}
		}
	}

	public void stop(PoliticEffectBody body)
	{
		if (body == null)
		{
			return;
		}
		if (active_.Remove(body))
		{
			release(body);
		}
	}

	public void stopAll()
	{
		for (int i = active_.Count - 1; i >= 0; i--)
		{
			release(active_[i]);
		}
		active_.Clear();
	}

	private void release(PoliticEffectBody body)
	{
		PoliticEffectParameter param = body.EffectParam;
		if (param != null && !string.IsNullOrEmpty(param.finishEffectName_) && body.IsActive)
		{
			play(param.finishEffectName_, body.Position, Quaternion.identity);
		}
		body.finish();
		body.gameObject.SetActive(false);
		free_.Push(body);
	}
}
