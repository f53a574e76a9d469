/*
 * Lays out a HUD resource gauge in one of two fixed widths. resizeLong and resizeShort each pass a
 * preset of sizes and x positions to resize. That widens the frame and shifts the value text, max
 * text and icon. When the gauge's progress element is a BTProgressBar, it also moves that bar and
 * caps its width.
 */
using UnityEngine;

public class HudResourceGauge : MonoBehaviour
{
	[SerializeField]
	private IntGaugeController gauge_;

	[SerializeField]
	private BTButton frame_;

	[SerializeField]
	private GameObject icon_;

	public IntGaugeController Gauge
	{
		get
		{
			return this.gauge_;
		}
	}

	/// <summary>
	/// Only x is changed on each element; y and z are read back and kept, so the vertical layout
	/// set in the prefab survives every resize.
	/// </summary>
	private void resize(float frameSize, float barSize, float barPos, float valueTextPos, float maxTextScale, float maxTexPos, float iconPos)
	{
		this.frame_.SetSize(frameSize, this.frame_.height);
		this.frame_.CalcSize();
		Vector3 valueTextLocalPosition = this.gauge_.ValueTextLocalPosition;
		this.gauge_.ValueTextLocalPosition = new Vector3(valueTextPos, valueTextLocalPosition.y, valueTextLocalPosition.z);
		Vector3 maxTextLocalPosition = this.gauge_.MaxTextLocalPosition;
		this.gauge_.MaxTextLocalPosition = new Vector3(maxTexPos, maxTextLocalPosition.y, maxTextLocalPosition.z);
		this.gauge_.MaxTextScale = maxTextScale;
		Vector3 localPosition = this.icon_.transform.localPosition;
		this.icon_.transform.localPosition = new Vector3(iconPos, localPosition.y, localPosition.z);
		BTProgressBar progressGauge = this.gauge_.ProgressGauge as BTProgressBar;
		// If ProgressGauge is some other type, the bar keeps its old position and width while the
		// frame and texts still resize.
		if (null != progressGauge)
		{
			Vector3 localPosition2 = progressGauge.transform.localPosition;
			progressGauge.transform.localPosition = new Vector3(barPos, localPosition2.y, localPosition2.z);
			progressGauge.MaxWidth = barSize;
		}
	}

	public void resizeLong()
	{
		this.resize(215f, 198f, -100f, 94f, StringUtil.getCharacterSize2Scale(18f), -63f, -80f);
	}

	public void resizeShort()
	{
		this.resize(152f, 135f, -68f, 61f, StringUtil.getCharacterSize2Scale(16f), -44f, -52f);
	}
}
