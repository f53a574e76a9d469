// Shakes the camera object it sits on: each force waits, then offsets the object by a random amount up to the force that fades out over fadeTime.
using System.Collections.Generic;
using UnityEngine;

public class CameraShaker : MonoBehaviour
{
	private class Force
	{
		public Vector2 force_;
		public float wait_;
		public float fade_;
		public float elapsed_;
	}

	private readonly List<Force> forces_ = new List<Force>();
	private Vector3 offset_ = Vector3.zero;

	public void addForce(Vector2 force, float waitTime, float fadeTime)
	{
		Force f = new Force();
		f.force_ = force;
		f.wait_ = waitTime;
		f.fade_ = fadeTime;
		forces_.Add(f);
	}

	public void clear()
	{
		forces_.Clear();
		transform.localPosition -= offset_;
		offset_ = Vector3.zero;
	}

	private void LateUpdate()
	{
		Vector2 amount = Vector2.zero;
		float dt = Time.deltaTime;
		for (int i = forces_.Count - 1; i >= 0; i--)
		{
			Force f = forces_[i];
			f.elapsed_ += dt;
			if (f.elapsed_ < f.wait_)
			{
				continue;
			}
			float t = f.elapsed_ - f.wait_;
			if (t >= f.fade_)
			{
				forces_.RemoveAt(i);
				continue;
			}
			float rate = 1f - t / f.fade_;
			amount.x += f.force_.x * rate;
			amount.y += f.force_.y * rate;
		}
		transform.localPosition -= offset_;
		offset_ = new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), 0f);
		transform.localPosition += offset_;
	}
}
