using System.Collections.Generic;
using UnityEngine;

// Spheres on the town map that sensors (effects, tornadoes) touch: objects and target points are issued a handle and moved each frame; detectCollision tells each sensor what it touched.
public class PoliticCollisionDetector
{
	private class Collider
	{
		public object holder;
		public PoliticObject owner;
		public Vector3 position;
		public float radius;
		public bool isActive;
		public bool isUsed;
	}

	private struct Sensor
	{
		public PoliticObject sensor;
		public Vector3 position;
		public float size;
	}

	private readonly List<Collider> colliders_;
	private readonly List<Sensor> sensors_;

	public PoliticCollisionDetector(int colliderCount, int sensorCount)
	{
		colliders_ = new List<Collider>(colliderCount);
		sensors_ = new List<Sensor>(sensorCount);
	}

	public int issue(PoliticObject holder)
	{
		return issue(holder, holder);
	}

	// A target point collides as the object that owns it.
	public int issue(PoliticTargetPoint holder)
	{
		return issue(holder, holder.Parent as PoliticObject);
	}

	private int issue(object holder, PoliticObject owner)
	{
		int handle = colliders_.FindIndex(c => !c.isUsed);
		if (handle < 0)
		{
			handle = colliders_.Count;
			colliders_.Add(new Collider());
		}
		Collider col = colliders_[handle];
		col.holder = holder;
		col.owner = owner;
		col.isActive = true;
		col.isUsed = true;
		col.radius = 0f;
		return handle;
	}

	private Collider get(int handle)
	{
		return handle >= 0 && handle < colliders_.Count && colliders_[handle].isUsed ? colliders_[handle] : null;
	}

	public void modify(int handle, Vector3 position, float radius)
	{
		Collider col = get(handle);
		if (col != null)
		{
			col.position = position;
			col.radius = radius;
		}
	}

	public void setActive(int handle, bool isActive)
	{
		Collider col = get(handle);
		if (col != null)
		{
			col.isActive = isActive;
		}
	}

	public bool isActive(int handle)
	{
		Collider col = get(handle);
		return col != null && col.isActive;
	}

	public void release(int handle)
	{
		Collider col = get(handle);
		if (col != null)
		{
			col.isUsed = false;
			col.holder = null;
			col.owner = null;
		}
	}

	// Puts a sphere sensor for this frame's detectCollision.
	public void putSensor3D(PoliticObject sensor, Vector3 position, float size)
	{
		Sensor s = new Sensor();
		s.sensor = sensor;
		s.position = position;
		s.size = size;
		sensors_.Add(s);
	}

	// Tells each sensor put this frame of every active sphere it overlaps, then drops the sensors.
	public void detectCollision()
	{
		for (int i = 0; i < sensors_.Count; i++)
		{
			Sensor s = sensors_[i];
			if (s.sensor == null)
			{
				continue;
			}
			for (int j = 0; j < colliders_.Count; j++)
			{
				Collider col = colliders_[j];
				if (!col.isUsed || !col.isActive || col.owner == null || col.owner == s.sensor)
				{
					continue;
				}
				float reach = s.size + col.radius;
				if ((col.position - s.position).sqrMagnitude <= reach * reach)
				{
					s.sensor.onCollided(col.owner, col.holder);
				}
			}
		}
		sensors_.Clear();
	}

	public void clear()
	{
		colliders_.Clear();
		sensors_.Clear();
	}
}
