// Base of what moves the town map camera: it keeps the zoom (the camera's orthographic size), moves the camera to look at a ground point, and keeps it in its parent's space.
using UnityEngine;

public abstract class PoliticCameraOperator
{
	protected readonly PoliticMapCamera mapCamera_;
	protected readonly Camera camera_;
	// The camera's world position being moved to, when it is moving smoothly.
	protected Vector3 targetPosition_;
	protected bool isMoving_;

	public bool IsValidControl { get; set; }

	// The orthographic size of the camera: larger shows more of the map.
	public float ZoomAmount
	{
		get { return camera_ != null ? camera_.orthographicSize : 0f; }
		set
		{
			if (camera_ != null)
			{
				camera_.orthographicSize = value;
			}
		}
	}

	protected PoliticCameraOperator(PoliticMapCamera mapCamera)
	{
		mapCamera_ = mapCamera;
		camera_ = mapCamera.GetComponent<Camera>();
		IsValidControl = true;
	}

	// Moves the camera so that it looks at worldXZ on the ground, at zoom zoomAmount.
	public void focusXZ(Vector2 worldXZ, float zoomAmount, bool isSmooth)
	{
		ZoomAmount = zoomAmount;
		Vector3 position = mapCamera_.transform.position;
		Vector3 ground = PoliticUtil.toGroundPos(position, 0f);
		Vector3 target = position + new Vector3(worldXZ.x - ground.x, 0f, worldXZ.y - ground.z);
		if (isSmooth)
		{
			targetPosition_ = target;
			isMoving_ = true;
		}
		else
		{
			mapCamera_.transform.position = target;
			isMoving_ = false;
		}
	}

	// The world position position as a local position under the camera's parent.
	public virtual Vector3 clampCameraLocalPos(Vector3 position)
	{
		Transform parent = mapCamera_.transform.parent;
		return parent != null ? parent.InverseTransformPoint(position) : position;
	}

	// A smooth move goes a fifth of the rest of the way each update.
	public virtual void update()
	{
		if (!isMoving_)
		{
			return;
		}
		Vector3 position = Vector3.Lerp(mapCamera_.transform.position, targetPosition_, 0.2f);
		if ((targetPosition_ - position).sqrMagnitude < 1f)
		{
			position = targetPosition_;
			isMoving_ = false;
		}
		mapCamera_.transform.position = position;
	}

	public virtual void fixedUpdate()
	{
	}
}
