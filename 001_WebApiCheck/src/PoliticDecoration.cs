using System.Collections.Generic;
using UnityEngine;

// The particles and sounds that decorate a unit's or building's actions (attack, hit, death, build, boost), kept by purpose and played on the map.
public class PoliticDecoration
{
	public enum Purpose { AttackAction, AttackVoice, Boost, Build, BuildComplete, Die, Fire, Hit, HitCritical, HitWeakElement }

	private readonly Dictionary<Purpose, string> particles_ = new Dictionary<Purpose, string>();
	private readonly Dictionary<Purpose, string> sounds_ = new Dictionary<Purpose, string>();
	private readonly List<ParticlePlayer.Handle> playing_ = new List<ParticlePlayer.Handle>();
	private readonly Dictionary<Purpose, ParticlePlayer.Handle> lastPlayed_ = new Dictionary<Purpose, ParticlePlayer.Handle>();

	public void clear()
	{
		stopAll();
		particles_.Clear();
		sounds_.Clear();
	}

	public void addParticle(Purpose purpose, string particleName)
	{
		particles_[purpose] = particleName;
	}

	public void addSound(Purpose purpose, string soundName)
	{
		sounds_[purpose] = soundName;
	}

	// The particle set for purpose, or an empty name.
	public string getParticle(Purpose purpose)
	{
		string name;
		return particles_.TryGetValue(purpose, out name) && name != null ? name : string.Empty;
	}

	public string getSound(Purpose purpose)
	{
		string name;
		return sounds_.TryGetValue(purpose, out name) && name != null ? name : string.Empty;
	}

	public void playParticle(Purpose purpose, Vector3 position)
	{
		string name = getParticle(purpose);
		if (string.IsNullOrEmpty(name))
		{
			return;
		}
		PoliticMap map = ServiceLocator<PoliticMap>.InstanceOrNull;
		if (map == null)
		{
			return;
		}
		ParticlePlayer.Handle handle = map.ParticlePlayer.play(name, position, Vector3.one, Color.white);
		if (handle != null)
		{
			playing_.RemoveAll(h => h == null || !h.IsActive);
			playing_.Add(handle);
			lastPlayed_[purpose] = handle;
		}
	}

	public void playSound(Purpose purpose)
	{
		string name = getSound(purpose);
		if (!string.IsNullOrEmpty(name))
		{
			PoliticUtil.playSound(name);
		}
	}

	// The particle last played for purpose (it may have ended), or null.
	public ParticlePlayer.Handle getLannoriaParticle(Purpose purpose)
	{
		ParticlePlayer.Handle handle;
		return lastPlayed_.TryGetValue(purpose, out handle) ? handle : null;
	}

	// Stops the particle last played for purpose.
	public void stopParticle(Purpose purpose)
	{
		ParticlePlayer.Handle handle;
		if (lastPlayed_.TryGetValue(purpose, out handle))
		{
			lastPlayed_.Remove(purpose);
			if (handle != null && handle.IsActive)
			{
				handle.stop();
			}
		}
	}

	// Stops the particles this decoration is still playing.
	public void stopAll()
	{
		for (int i = 0; i < playing_.Count; i++)
		{
			if (playing_[i] != null && playing_[i].IsActive)
			{
				playing_[i].stop();
			}
		}
		playing_.Clear();
		lastPlayed_.Clear();
	}
}
