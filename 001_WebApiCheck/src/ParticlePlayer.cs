using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plays the map's particle effects. It holds at most the count given to setup or reset playing
/// at once; a new play beyond that ends the oldest one. Particle textures that bosses bring are
/// kept by name while they are in use.
/// </summary>
public class ParticlePlayer : MonoBehaviour
{
	/// <summary>
	/// One playing particle. It stays active until it is stopped or pushed out by a newer one.
	/// </summary>
	public class Handle
	{
		internal Handle(string name, Vector3 position, Vector3 scale, Color color)
		{
			Name = name;
			Position = position;
			Scale = scale;
			Color = color;
			IsActive = true;
		}

		public string Name { get; private set; }
		public Vector3 Position { get; set; }
		public Vector3 Scale { get; set; }
		public Color Color { get; set; }
		public bool IsActive { get; private set; }

		/// <summary>The body and background layers of a two-layer particle; null for one layer.</summary>
		public Handle Body { get; internal set; }
		public Handle Bg { get; internal set; }

		/// <summary>Stops emitting; what is already out fades on its own.</summary>
		public void stop()
		{
			IsActive = false;
		}

		/// <summary>Removes the particle at once.</summary>
		public void forceStop()
		{
			IsActive = false;
		}
	}

	private readonly List<Handle> playing_ = new List<Handle>();
	private readonly Dictionary<string, Texture2D> textures_ = new Dictionary<string, Texture2D>();
	private int capacity_;

	public void setup(int count)
	{
		capacity_ = count;
	}

	/// <summary>Ends everything playing and sets a new capacity.</summary>
	public void reset(int count)
	{
		stopAll();
		capacity_ = count;
	}

	public void stopAll()
	{
		foreach (var handle in playing_) {
			handle.forceStop();
		}
		playing_.Clear();
	}

	/// <summary>Ends everything playing, the layers of two-layer particles too.</summary>
	public void nestStopAll()
	{
		foreach (var handle in playing_) {
			if (handle.Body != null) {
				handle.Body.forceStop();
			}
			if (handle.Bg != null) {
				handle.Bg.forceStop();
			}
		}
		stopAll();
	}

	public Handle play(string name, Vector3 position, Vector3 scale, Color color)
	{
		playing_.RemoveAll(x => !x.IsActive);
		while (capacity_ > 0 && playing_.Count >= capacity_) {
			playing_[0].forceStop();
			playing_.RemoveAt(0);
		}
		var handle = new Handle(name, position, scale, color);
		playing_.Add(handle);
		return handle;
	}

	/// <summary>A texture already held under the same name is replaced.</summary>
	public void addTextures(List<Texture2D> textures)
	{
		foreach (var texture in textures) {
			if (texture != null) {
				textures_[texture.name] = texture;
			}
		}
	}

	public void removeTextures(List<string> names)
	{
		foreach (var name in names) {
			textures_.Remove(System.IO.Path.GetFileName(name));
		}
	}
}
