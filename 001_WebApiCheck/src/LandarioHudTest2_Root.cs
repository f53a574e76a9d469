/*
 * Moves each direct child, captured in Awake with its starting local position, so that its x is
 * that position times the camera aspect divided by the base aspect from Configs; y and z are kept.
 */
using UnityEngine;
using System.Collections.Generic;

public class LandarioHudTest2_Root : MonoBehaviour {

	private class Anchor
	{				
		public Vector3 baseLocalPosition_;
		public Transform transform_;
	}

	[SerializeField]
	private Camera camera_;

	private Transform transformCache_;
	private float baseAspect_;
	private List<Anchor> anchors_;

	private void Awake() {
		transformCache_ = transform;
		baseAspect_ = (float)Configs.baseScreenWidth_g / (float)Configs.baseScreenHeight_g;

		// アンカーをセットアップ
		anchors_ = new List<Anchor>();
		for(int i = 0, iend = transformCache_.childCount; i < iend; i++) {
			Transform child = transformCache_.GetChild(i);
			Anchor anchor = new Anchor();
			anchor.transform_ = child;
			// Positions are recomputed from this stored base every frame, so repeated Updates do
			// not compound; for example, a base x of 100 at ratio 1.125 stays at 112.5.
			anchor.baseLocalPosition_ = child.localPosition;
			anchors_.Add( anchor );
		}
	}

	private void Start() {

	}

	private void Update() {
		float ratio = camera_.aspect / baseAspect_;
		for(int i = 0, iend = anchors_.Count; i < iend; i++) {
			Anchor anchor = anchors_[i];
			anchor.transform_.localPosition = new Vector3(
				anchor.baseLocalPosition_.x * ratio,
				anchor.baseLocalPosition_.y,
				anchor.baseLocalPosition_.z );
		}
	}
}
