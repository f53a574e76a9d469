/*
 * Mirrors the inherited ProgressRate onto one of several serialized progress bars. setPresetBar
 * shows the chosen bar, hides the others and tints spriteText_.
 */
using UnityEngine;
using System;

public class PoliticHudTimeGauge2 : TimeUpdateProcess
{
	Color[] presetColor_ = new Color[] {
		new Color32(221, 249, 134, 255),
		new Color32(200, 240, 255, 255),
	};

	[SerializeField]
	BTProgressBar[] progressBars_ = null;
	BTProgressBar bar_;
	Vector2 barSize_;
	
	public enum PresetBarId
	{
		Upgrade,
		Recover,
	};
	
	public int TimePriority { get; set; }

	protected override void Awake()
	{
		base.Awake();
		// Selecting a bar here sets bar_ before setEndTime or Update dereference it.
		setPresetBar(PresetBarId.Upgrade);
	}

	public override void setEndTime(DateTime endTime)
	{
		base.setEndTime(endTime);
		bar_.Rate = ProgressRate;
	}

	public override void clear()
	{
		if (bar_ != null) {
			bar_.Rate = 0;
		}

		this.TimePriority = 0;
		base.clear();
	}

	protected override void Update()
	{
		base.Update();
		bar_.Rate = ProgressRate;
	}
	
	public void setPresetBar(PresetBarId id) {
		for (int idx = 0; idx < progressBars_.Length; ++idx) {
			// The preset value indexes both progressBars_ and presetColor_, so Recover (1) needs
			// at least two of each.
			if (idx == (int)id) {
				bar_ = progressBars_[idx];
				bar_.gameObject.SetActive(true);
				spriteText_.Color = presetColor_[idx];
			}
			else {
				progressBars_[idx].gameObject.SetActive(false);
			}
		}
	}
}
