// A small point-mass simulation for knocked-back and blown units: each handle has a position and a force (a move per frame); gravity pulls the force down, and a body landing on the ground counts as collided.
using System.Collections.Generic;
using UnityEngine;

public class PoliticSimpleDynamics : MonoBehaviour
{
	public struct Vector
	{
		public float x;
		public float y;
		public float z;

		public static implicit operator Vector3(Vector v)
		{
			return new Vector3(v.x, v.y, v.z);
		}

		public static implicit operator Vector(Vector3 v)
		{
			Vector ret;
			ret.x = v.x;
			ret.y = v.y;
			ret.z = v.z;
			return ret;
		}
	}

	private class Body
	{
		public Vector3 position;
		public Vector3 force;
		public bool isCollided;
		public bool isFrozen = true;
	}

	// Fall per frame added to the force, and the share of the sideways force kept per frame on the ground.
	private const float gravity_g = 0.98f;
	private const float groundFriction_g = 0.8f;

	private readonly Dictionary<int, Body> bodies_ = new Dictionary<int, Body>();
	private int nextHandle_ = 1;

	// A new body; 0 is never a handle.
	public int issue()
	{
		int handle = nextHandle_++;
		bodies_[handle] = new Body();
		return handle;
	}

	public void release(int handle)
	{
		bodies_.Remove(handle);
	}

	public Vector getPosition(int handle)
	{
		Body b = get(handle);
		return b != null ? b.position : Vector3.zero;
	}

	public void setPosition(int handle, Vector3 position)
	{
		Body b = get(handle);
		if (b != null)
		{
			b.position = position;
		}
	}

	public Vector getForce(int handle)
	{
		Body b = get(handle);
		return b != null ? b.force : Vector3.zero;
	}

	// Setting a force wakes the body.
	public void setForce(int handle, Vector3 force)
	{
		Body b = get(handle);
		if (b != null)
		{
			b.force = force;
			b.isFrozen = false;
		}
	}

	public bool isCollided(int handle)
	{
		Body b = get(handle);
		return b != null && b.isCollided;
	}

	public void setCollided(int handle, bool isCollided)
	{
		Body b = get(handle);
		if (b != null)
		{
			b.isCollided = isCollided;
		}
	}

	// Stops the body until the next setForce.
	public void freeze(int handle)
	{
		Body b = get(handle);
		if (b != null)
		{
			b.force = Vector3.zero;
			b.isFrozen = true;
		}
	}

	private Body get(int handle)
	{
		Body b;
		return bodies_.TryGetValue(handle, out b) ? b : null;
	}

	private void FixedUpdate()
	{
		foreach (Body b in bodies_.Values)
		{
			if (b.isFrozen)
			{
				continue;
			}
			b.position += b.force;
			if (b.position.y > 0f)
			{
				b.force.y -= gravity_g;
				continue;
			}
			b.position.y = 0f;
			if (b.force.y < 0f)
			{
				b.force.y = 0f;
				b.isCollided = true;
			}
			b.force.x *= groundFriction_g;
			b.force.z *= groundFriction_g;
		}
	}
}
