// Keeps HUD anchors at the screen edges whatever the screen's aspect: anchor x positions, laid out for the design
// aspect (Configs.baseAspect_g), are scaled by the camera's aspect against it.
using System.Collections.Generic;
using UnityEngine;

public class HudAspectAnchorAdjuster
{
	private Transform root_;
	private float scale_ = 1f;
	private readonly Dictionary<Transform, Vector3> anchors_ = new Dictionary<Transform, Vector3>();

	public void setup(Transform root)
	{
		root_ = root;
	}

	/// <summary>Takes the camera's aspect and moves every anchor for it.</summary>
	public void checkCamera(Camera camera)
	{
		scale_ = (null != camera && 0f < camera.aspect) ? camera.aspect / Configs.baseAspect_g : 1f;
		foreach (var anchor in anchors_)
		{
			apply(anchor.Key, anchor.Value);
		}
	}

	public void addAnchor(Transform anchor)
	{
		if (null == anchor || anchors_.ContainsKey(anchor))
		{
			return;
		}
		anchors_.Add(anchor, anchor.localPosition);
		apply(anchor, anchor.localPosition);
	}

	public void addAnchor(List<Transform> anchors)
	{
		for (int i = 0; i < anchors.Count; ++i)
		{
			addAnchor(anchors[i]);
		}
	}

	/// <summary>Puts the anchor back where it was laid out and stops moving it.</summary>
	public void removeAnchor(Transform anchor)
	{
		Vector3 basePosition;
		if (null != anchor && anchors_.TryGetValue(anchor, out basePosition))
		{
			anchor.localPosition = basePosition;
			anchors_.Remove(anchor);
		}
	}

	private void apply(Transform anchor, Vector3 basePosition)
	{
		anchor.localPosition = new Vector3(basePosition.x * scale_, basePosition.y, basePosition.z);
	}
}
