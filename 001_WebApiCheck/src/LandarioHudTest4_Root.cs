/*
 * Builds the HUD helpers in Awake, fills them from tables in Start, and drives them each frame:
 * the anchor adjuster follows the camera, then the layout switcher updates. The animation
 * collection is created first because the switcher is set up with it. Anchors are added in Start,
 * after the adjuster exists.
 */
using UnityEngine;

public class LandarioHudTest4_Root : MonoBehaviour {

	[SerializeField]
	private Camera camera_;
	[SerializeField]
	private Transform[] anchors_;

	public HudAspectAnchorAdjuster AspectAnchorAdjuster {
		get; private set;
	}

	public HudLayoutSwitcher LayoutSwitcher {
		get; private set;
	}

	public HudPositionAnimationCollection LayoutAnimationCollection {
		get; private set;
	}

	private void Awake() {
		AspectAnchorAdjuster = new HudAspectAnchorAdjuster();
		AspectAnchorAdjuster.setup( transform );
		AspectAnchorAdjuster.checkCamera( camera_ );

		LayoutAnimationCollection = new HudPositionAnimationCollection();
		LayoutAnimationCollection.setup();

		LayoutSwitcher = new HudLayoutSwitcher();
		LayoutSwitcher.setup( LayoutAnimationCollection );
	}

	private void Start() {
		foreach(Transform anchor in anchors_) {
			AspectAnchorAdjuster.addAnchor( anchor );
		}

		// LayoutAnimationCollectionをセットアップ
		HudPositionAnimationCollection.InputTableUtil.loadTo(
			LayoutAnimationCollection,
			Singleton<Hud_input_landario_test4TableAccessor>.Instance,
			transform );

		// 変更したスピードパラメータをテーブルに保存しておけば
		// テーブルを読み込んでいる最中にスピードを変更できる
		HudPositionAnimationCollection.InputTableUtil.setHudInputByTutorialStep(
			LayoutAnimationCollection,
			Singleton<Hud_input_landario_test4TableAccessor>.Instance,
			3
		);

		// LayoutSwitcherをセットアップ
		HudLayoutSwitcher.LayoutTableUtil.loadTo(
			LayoutSwitcher,
			Singleton<Hud_layout_landario_test4TableAccessor>.Instance,
			transform );

		// This is called only after the layout table has been loaded into the switcher above.
		LayoutSwitcher.replaceLayout("none");
	}

	private void Update() {
		AspectAnchorAdjuster.checkCamera( camera_ );

		LayoutSwitcher.update();
	}
}
