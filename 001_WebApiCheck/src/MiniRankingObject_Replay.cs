/*
 * Fills one replay row of the mini ranking list from a HashAccessor record. init has to run first:
 * it caches the message table and the replay callback that loadByHash and the win/lose helpers
 * use. loadByHash wires and enables or disables the replay button, shows the destroy ratio and
 * elapsed time, and turns on medals by star count. It then passes the side, score and stars to
 * setDataByAtkOrDef. That method picks the attacker or defender icon, signs the point text and
 * applies the win or lose styling.
 */
using UnityEngine;
using System;


public class MiniRankingObject_Replay : MonoBehaviour
{
	// //
	// //フィールド
	// //

	[SerializeField]
	private UIButton atkIcon_;
	[SerializeField]
	private UIButton defIcon_;
	[SerializeField]
	private UIButton winLoseBg_;
	[SerializeField]
	private UIButton[] emptyMedal_;
	[SerializeField]
	private UIButton medalBronze_;
	[SerializeField]
	private UIButton medalSilver_;
	[SerializeField]
	private UIButton medalGold_;
	[SerializeField]
	private SpriteText destroyLabel_;
	[SerializeField]
	private SpriteText destroyValue_;
	[SerializeField]
	private SpriteText destroyPercentage_;
	[SerializeField]
	private Color destroyValueVictoryColor_;
	[SerializeField]
	private UIButton winLoseRibbon_;
	[SerializeField]
	private SpriteText winLoseText_;
	[SerializeField]
	private SpriteText pointValue_;
	[SerializeField]
	private Color winRibbonColor_;
	[SerializeField]
	private Color loseRibbonColor_;
	[SerializeField]
	private UIButton replay_;
	[SerializeField]
	private SpriteText time_;

	/// <summary>
	/// Runs when the replay button is tapped. It is set by init and checked for null before it is
	/// called, so a row with no callback ignores taps.
	/// </summary>
	private Action replayCallback_;

	/// <summary>
	/// Cached by init. loadByHash, setDataByAtkOrDef and both styling methods read it, so they
	/// depend on init having run.
	/// </summary>
	private MessageTableAccessor msgTable_;


	// //
	// //メソッド
	// //

	/// <summary>
	/// 初期化処理
	/// </summary>
	public void init(Action replayCall)
	{
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		
		// テキスト固定部分の設定
		destroyLabel_.Text	    = msgTable_.getMessage("SystemMsg_DestroyRatio");
		// The percentage label is formatted once, with string.Empty as its only argument, and is
		// not touched again by loadByHash.
		destroyPercentage_.Text	= StringUtil.format(msgTable_.getMessage("SystemMsg_DestructionRatio"), 
								  								string.Empty);
		replayCallback_ = replayCall;
	}


	/// <summary>
	/// HashAccessor型のデータを元に、実際の表示用データを作成する
	/// </summary>
	public void loadByHash(HashAccessor ha)
	{
		// //
		// //通常データ
		// //

		replay_.SetInputDelegate(delegate(ref POINTER_INFO ptr) 
		{
			// Only TAP events count; other pointer events on the button do nothing. Each
			// loadByHash call sets this delegate again.
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && replayCallback_ != null)
			{
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				replayCallback_();
			}});
        
        bool isReplay = ha.getBool("is_replay");
		// With no replay, the button is disabled, shows the empty-replay message and is tinted
		// Color.clear so it cannot be seen.
		if(isReplay)
        {
			replay_.Text = msgTable_.getMessage("MiniRankingMsg_Btn_Replay");
			replay_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			replay_.Color = Color.white;
		}
		else
        {
			replay_.Text = msgTable_.getMessage("MiniRankingMsg_EmptyReplay");
			replay_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
			replay_.Color = Color.clear;
		}

		// destroy_ratio is optional, so a missing key is shown as 0.
		int dr = 0;
		if(ha.hasKey("destroy_ratio"))
			dr = ha.getInt("destroy_ratio");

		destroyValue_.Text	    = dr.ToString();
		long startedTime        = ha.getLong("start_time");
        TimeFormatter timeFormat= Singleton<TimeFormatter>.Instance;
        time_.Text			    = timeFormat.formatTimeAgo(startedTime);

		// 総合スター取得数
		int totalStars	        = ha.getInt("stars");
		// Medals fill in order: 1 star shows bronze, 2 adds silver and 3 adds gold. Both 0 and any
		// value outside 0..3 hide all three.
		switch(totalStars)
		{
			case 0:
				medalBronze_.gameObject.SetActive(false);
				medalSilver_.gameObject.SetActive(false);
				medalGold_.gameObject.SetActive(false);
				break;
			case 1:
				medalBronze_.gameObject.SetActive(true);
				medalSilver_.gameObject.SetActive(false);
				medalGold_.gameObject.SetActive(false);
				break;
			case 2:
				medalBronze_.gameObject.SetActive(true);
				medalSilver_.gameObject.SetActive(true);
				medalGold_.gameObject.SetActive(false);
				break;
			case 3:
				medalBronze_.gameObject.SetActive(true);
				medalSilver_.gameObject.SetActive(true);
				medalGold_.gameObject.SetActive(true);
				break;
			default:
				medalBronze_.gameObject.SetActive(false);
				medalSilver_.gameObject.SetActive(false);
				medalGold_.gameObject.SetActive(false);
				break;
		}
		
		//子用攻守の設定
		bool isOwnerAtk		    = ha.getBool("is_owner_atk");
		int pointAbsolute	    = ha.getInt("my_score");
		
		// The same star count decides win or lose, but it is read differently for attacker and
		// defender.
		setDataByAtkOrDef(isOwnerAtk, pointAbsolute, totalStars);
	}

	/// <summary>
	/// アタッカーかディフェンダーかで表示を変える
	/// </summary>
	private void setDataByAtkOrDef(bool isOwnerAtk, int pointAbsolute, int stars)
	{
		// As attacker, 1 to 3 stars is a win and a nonzero score gets "+". For example, 2 stars
		// and a score of 15 give "+" and 15 with win styling. As defender, only 0 stars is a win
		// and a nonzero score gets "-". A score of 0 gets no sign on either side.
		if(isOwnerAtk)
		{
			atkIcon_.gameObject.SetActive(true);
			defIcon_.gameObject.SetActive(false);

			if(pointAbsolute != 0)
				pointValue_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_GetPointCount2"), "+", pointAbsolute);
			else
				pointValue_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_GetPointCount2"), string.Empty, pointAbsolute);

			if( 0 < stars && stars <= 3 )
				changeColorAndTextForWin();
			else
				changeColorAndTextForLose();
		}
		else
		{
			atkIcon_.gameObject.SetActive(false);
			defIcon_.gameObject.SetActive(true);

			if(pointAbsolute != 0)
				pointValue_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_GetPointCount2"),  "-", pointAbsolute);
			else
				pointValue_.Text = StringUtil.format(msgTable_.getMessage("MiniRankingMsg_GetPointCount2"), string.Empty, pointAbsolute);
			
			if(stars == 0)
				changeColorAndTextForWin();
			else
				changeColorAndTextForLose();
		}
	}

	/// <summary>
	/// 勝利時の色とテキストに
	/// </summary>
	private void changeColorAndTextForWin()
	{
		// The win and lose methods set the same four properties (ribbon, text, background and
		// destroy value color), so a reused row switches fully either way.
		winLoseRibbon_.Color = winRibbonColor_;
		winLoseText_.Text    = msgTable_.getMessage("MiniRankingMsg_Win");

		winLoseBg_.Color     = ColorTmp.PaleOrange_;
		destroyValue_.Color  = destroyValueVictoryColor_;
	}


	/// <summary>
	/// 敗北時の色とテキストに
	/// </summary>
	private void changeColorAndTextForLose()
	{
		winLoseRibbon_.Color = loseRibbonColor_;
		winLoseText_.Text    = msgTable_.getMessage("MiniRankingMsg_Lose");
		
		winLoseBg_.Color     = ColorTmp.LightOrangeGray_;
		destroyValue_.Color  = ColorTmp.Black_;
	}
}
