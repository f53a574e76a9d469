/*
 * Stretches the BTButton on the same object into a gauge bar whose width is MaxWidth times Rate,
 * with Rate coming from the base class. awake captures the edge panel width once, and update
 * recomputes the borders and the size whenever MaxWidth is set.
 */
using UnityEngine;

[RequireComponent(typeof(BTButton))]
/// <summary>BTBase系UIボタンによるゲージ表示.</summary>
public class BTProgressBar : ProgressGaugeBase {

	[SerializeField] float maxWidth_;

	BTButton bar_;
	float edgePanelWidth_;	//!< ゲージ先端パネルの幅
	bool isAwake_;

	public BTButton Bar {
		get {
			return bar_;
		}
	}

	/// <summary>ゲージバーの最大の長さをセットする</summary>
	public	float MaxWidth
	{
		set {
			this.maxWidth_ = value;
			update();
		}
	}

	void Awake ()
	{
		this.awake();
	}

	/// <summary>初期化</summary>
	public override void awake()
	{
		if ( this.isAwake_ ) {
			return;
		}
		bar_ = this.gameObject.GetComponent<BTButton>();
		// The left border set in the editor becomes the edge width. The guard above stops it being
		// re-read after update has shrunk the borders.
		edgePanelWidth_ = bar_.topLeftBorder.x;
		this.bar_.bottomRightBorder.x = edgePanelWidth_;
		
		isAwake_ = true;
	}
	
	protected override void	update()
	{
		float barWidth = maxWidth_ * Rate;
		float border = this.edgePanelWidth_;
		// A bar narrower than both edges splits its width between the two borders. For example, an
		// edge of 10 and a width of 12 give borders of 6.
		if( barWidth < this.edgePanelWidth_ * 2) {
			border = barWidth/2;
		}
		this.bar_.topLeftBorder.x = border;
		this.bar_.bottomRightBorder.x = border;
		this.bar_.width = barWidth;
		this.bar_.CalcSize();
	}
}
