/*
 * Shows a balloon for one QuestSelectRewardObject at a time. create must run first, since every
 * other method uses the controller it builds. switchActive hides the balloon when it is called for
 * the object already shown and shows the new object otherwise.
 */
using UnityEngine;

/** <summary>
  * 報酬オブジェクトの吹き出しコントローラー
  * </summary>
  */
[System.Serializable]
public class RewardObjectBalloonController
{
	// インゲーム前クエスト選択報酬オブジェクトオブジェクト
	private QuestSelectRewardObject curObj_ = null;



	private BattleRuleBalloonController balloonController_ = null;



	public void create( Transform parent )
	{
		this.balloonController_ = new BattleRuleBalloonController();

		balloonController_.create( parent );
		balloonController_.setLimitWorldPos( 9563.0f, 10448.0f );
	}

	public bool isActive()
	{
		return this.balloonController_.active();
	}

	public void show( QuestSelectRewardObject obj )
	{
		// Cleared before showing, so content from the previous object never mixes with the new
		// one.
		this.balloonController_.clear();
		this.balloonController_.show();
		this.balloonController_.setupQuestMission( obj );

		// Remembered so switchActive can tell a repeat tap from a new object.
		this.curObj_ = obj;
	}

	public void hide()
	{
		this.balloonController_.hide();

		this.curObj_ = null;
	}

	public void switchActive( QuestSelectRewardObject obj )
	{
		if( this.curObj_ == obj )
		{
			hide();
		}
		else
		{
			show( obj );
		}
	}
}
