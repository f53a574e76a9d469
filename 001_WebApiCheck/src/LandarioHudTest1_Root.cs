/*
 * Stretches the root horizontally by the camera aspect divided by the base aspect from Configs,
 * and gives each child the inverse x scale. As a result, children keep their own size while their
 * x positions spread.
 */
using UnityEngine;
using System.Collections.Generic;

public class LandarioHudTest1_Root : MonoBehaviour {

	[SerializeField]
	private Camera camera_;

	private Transform transformCache_;
	private float baseAspect_;
	private List<Transform> nodes_;

	private void Awake() {
		transformCache_ = transform;
		// 自分自身以外の全ての子供を取得
		nodes_ = new List<Transform>();
		for(int i = 0, iend = transformCache_.childCount; i < iend; i++) {
			nodes_.Add( transformCache_.GetChild(i) );
		}
		baseAspect_ = (float)Configs.baseScreenWidth_g / (float)Configs.baseScreenHeight_g;
	}

	private void Start() {

	}

	private void Update() {
		float ratio = camera_.aspect / baseAspect_;
		// For example, a 16:9 base (about 1.78) and a camera aspect of 2.0 give a ratio of about
		// 1.125.
		transformCache_.localScale = new Vector3( ratio, 1.0f, 1.0f );
		Vector3 scaleInv = new Vector3( 1.0f / ratio, 1.0f, 1.0f );
		for(int i = 0, iend = nodes_.Count; i < iend; i++) {
			Transform node = nodes_[i];
			node.transform.localScale = scaleInv;
		}
	}
}
