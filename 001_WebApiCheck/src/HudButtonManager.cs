/*
 * Remembers the UIButton most recently pressed, so a release counts only on that same button.
 * HudUtil's delegates call informPressButton on PRESS and isLastPressButton on release, all
 * through one shared singleton instance.
 */
using UnityEngine;
//--------------------------------------------------------------------------------------------
// HUD関連ボタンマネージャ
//--------------------------------------------------------------------------------------------
public class HudButtonManager
{
	private UIButton   lastPressButton_ = null;

	//--------------------------------------------------------------------------------------------
	// ボタンを押したことを覚える(通常ボタン用)
	public void informPressButton( UIButton btn )
	{
		lastPressButton_ = btn;
	}

	//--------------------------------------------------------------------------------------------
	// 直前に押したボタンかどうか(通常ボタン用)
	public bool isLastPressButton( UIButton btn )
	{
		// 直前に押したボタンと今離されたボタンが一致しているので操作を受け付ける
		if(lastPressButton_ == btn)
		{
			// Clearing the record makes each match one-shot: a second release with no new press in
			// between returns false.
			lastPressButton_ = null;
			return true;		// 許可
		}
		return false;		// 不許可
	}
}
