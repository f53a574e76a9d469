/*
 * Sizes and places the popup's base panel, header, content root and arrow around content measured
 * by SummonMonsterSubDetailController. setup makes a full-screen mask that calls the controller's
 * hide when tapped. calcLayout grows the panel by fixed margins and stores half the width change,
 * which SetBasePanelPos then adds to the panel's x, so calcLayout must run first.
 */
using UnityEngine;

public class SummonMonsterSubDetailFrame : MonoBehaviour {

	private const float headerPanelPosOffset_g     = -3.0f;
	private const float contentRootPosOffset_g      = -55.0f;
	private const float basePanelWidthOffset_g      = 42.0f;
	private const float basePanelHeightOffset_g     = 70.0f;
	private const float headerPanelWidthOffset_g    = 10.0f;
	private const float basePanelPosX_g = -100.0f;
	private const float basePanelPosYOffset_g = 50.0f;

	public const string subDetailCtrlKey_g = "subDetailCtrl";

	[SerializeField]
	private UIButton basePanel_;
	[SerializeField]
	private UIButton headerPanel_;
	[SerializeField]
	private SpriteText headerText_;
	[SerializeField]
	private Transform contentRoot_;
	[SerializeField]
	private PackedSprite arrow_;
	[SerializeField]
	private UIButton mask_;

	private float resizedTargetDiss_;

	private SummonMonsterSubDetailController subDetailCtrl_;

	public void setup(SummonMonsterSubDetailController ctrl) {
		subDetailCtrl_ = ctrl;

		var hudRoot = ServiceLocator<HudRoot>.Instance;
		// Half sizes are doubled so the mask covers the whole screen.
		mask_.SetSize(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);
		mask_.CalcSize();
		HudUtil.setButtonDelegate(mask_, "nt_sys_000", () => subDetailCtrl_.hide(), false);
	}

	public void SetBasePanelPos(Vector3 panelPos) {
		panelPos.z = this.basePanel_.transform.position.z;
		// A width change from 300 to 400 stores 50, which moves the panel 50 to the right.
		panelPos.x += this.resizedTargetDiss_;
		this.basePanel_.transform.position = panelPos;
	}

	public void setArrowPosition(Transform trans) {
		Vector3 dispPos;
		{
			var tPos = trans.position;
			// Only x follows the button; the arrow keeps its own y and z.
			dispPos = new Vector3(tPos.x, arrow_.transform.position.y, arrow_.transform.position.z);
		}
		arrow_.transform.position = dispPos;
	}

	public void calcLayout(Vector2 contentSize) {
		// ベース
		float width = contentSize.x + basePanelWidthOffset_g;
		float height = contentSize.y + basePanelHeightOffset_g;

		// Sizes grow from the content by fixed margins. Content of 370 by 100 gives a 412 by 170
		// panel, with the header at y 167 and the content root at y 115.
		var preWidth = basePanel_.width;
		basePanel_.SetSize(width, height);
		basePanel_.CalcSize();

		// リサイズ前と、横方向の変更差分
		resizedTargetDiss_ = (basePanel_.width - preWidth) / 2.0f;

		// ヘッダー
		width = width - headerPanelWidthOffset_g;
		headerPanel_.SetSize(width, headerPanel_.height);
		headerPanel_.transform.SetLocalPosY(height + headerPanelPosOffset_g);
		contentRoot_.SetLocalPosY(height + contentRootPosOffset_g);

		// Header and content move left by the same amount that SetBasePanelPos later adds to the
		// panel's x.
		headerPanel_.transform.SetLocalPosX(headerPanel_.transform.localPosition.x - resizedTargetDiss_);
		contentRoot_.SetLocalPosX(contentRoot_.localPosition.x - resizedTargetDiss_);
	}

	public Transform getContentRoot() {
		return contentRoot_;
	}

	// 見出し
	public void setHeaderText(string text) {
		headerText_.Text = text;
	}
}
