/*
 * Sets up a second orthographic camera that renders the model inside a screen area marked by four
 * transforms. It is drawn before the main camera, and cameraSizeChange zooms it.
 */
using UnityEngine;

/// <summary>
/// Hero dress up model camera.
/// 着せ替え用モデルカメラ　背景より手前で、3D空間より奥で写して、後はいつものCameraAdjuster
/// </summary>
[RequireComponent(typeof(Camera))]
public class HeroDressUpModelCamera : MonoBehaviour
{
		//カメラサイズの最大倍率
		private const float cameraMaxRate = 2.4f;

		[SerializeField]
		private Transform left;
		[SerializeField]
		private Transform top;
		[SerializeField]
		private Transform right;
		[SerializeField]
		private Transform bottom;

		private float minCameraSize_;
		private float maxCameraSize_;

		public void startModelCamera()
		{
				GetComponent<Camera>().orthographicSize = Camera.main.orthographicSize;

				Vector3 v1 = Camera.main.WorldToViewportPoint(left.position);
				Vector3 v2 = Camera.main.WorldToViewportPoint(top.position);
				Vector3 v3 = Camera.main.WorldToViewportPoint(right.position);
				Vector3 v4 = Camera.main.WorldToViewportPoint(bottom.position);

				// Viewport rect from the marker positions: left 0.1, right 0.6, bottom 0.2 and top
				// 0.9 give x 0.1, y 0.2, width 0.5 and height 0.7.
				Rect rect = new Rect(v1.x,v4.y,v3.x - v1.x,v2.y - v4.y);

				GetComponent<Camera>().rect = rect;

				GetComponent<Camera>().depth = Camera.main.depth -1.0f;

				//カメラのサイズをズームインしたりズームアウトしたりする用
				minCameraSize_ = GetComponent<Camera>().orthographicSize;
				maxCameraSize_ = minCameraSize_/cameraMaxRate;
		}

		public void endModelCamera()
		{
				GetComponent<Camera>().enabled = false;
		}

		/// <summary>
		/// カメラサイズを指定した値で変更する
		/// </summary>
		/// <param name="value">変更倍率</param>
		public void cameraSizeChange(float value)
		{
				// Lerp clamps value to 0..1. At 0 the camera keeps its starting size, and at 1
				// that size is divided by 2.4, so a size of 6 at value 0.5 gives 4.25.
				GetComponent<Camera>().orthographicSize = Mathf.Lerp(minCameraSize_,maxCameraSize_,value);
		}



}
