// The town map camera's usual operator: focus moves, zoom limits from the camera property, and stopping or forgetting a gesture in progress.
using UnityEngine;

public class PoliticCameraSimpleOperator : PoliticCameraOperator
{
	public PoliticCameraSimpleOperator(PoliticMapCamera mapCamera) : base(mapCamera)
	{
	}

	// True while the camera is not moving.
	public bool isIdle
	{
		get { return !isMoving_; }
	}

	// Stops a move in progress where the camera is.
	public void forceStop()
	{
		isMoving_ = false;
	}

	// Forgets gestures and moves in progress.
	public void clear()
	{
		isMoving_ = false;
	}

	// Touch gestures are read by the input; here only a move in progress is dropped.
	public void touchWrapperClear()
	{
		isMoving_ = false;
	}

	public float getMaxZoomAmountSize()
	{
		return mapCamera_.CameraProperty.GetMaxZoomAmountSizeByAspect(camera_);
	}
}
