/*
 * Message panel option whose size is the panel button's size; setText sets the text and widens the
 * panel to fit the text or the icon, whichever is wider.
 */
using UnityEngine;

public class DialogContentIconOptionMsgPanel : DialogContentIconOptionBase
{
	[SerializeField] private BTButton panel_ = null;
	[SerializeField] private SpriteText text_ = null;

	/// <summary>
	/// 大きさを返する
	/// </summary>
	/// <returns></returns>
	public override Vector2 getSize()
	{
		return new Vector2(panel_.width, panel_.height);
	}

	/// <summary>
	/// テキストをセットして大きさ調整をする
	/// </summary>
	/// <param name="msg"></param>
	public void setText(string msg, float iconSize)
	{
		text_.Text = msg;
		// テキストを適したサイズにする
		text_.CalcSize();

		// テキストの幅を取得
		float textWidth = text_.GetComponent<MeshRenderer>().bounds.size.x;

		// テキストの幅と、アイコンの幅の大きい方に合わせる
		float borderLeftWidth = panel_.topLeftBorder.x;
		float borderRightWidth = panel_.bottomRightBorder.x;
		float currentWidth1 = iconSize + borderLeftWidth + borderRightWidth;
		float currentWidth2 = textWidth + borderLeftWidth + borderRightWidth;
		// Example: icon 64, text 120, borders 10 and 10 give max(84, 140) = 140; the height is
		// left unchanged.
		float currentWidth = Mathf.Max(currentWidth1, currentWidth2);
		panel_.SetSize(currentWidth, panel_.height);
		panel_.CalcSize();
	}
}
