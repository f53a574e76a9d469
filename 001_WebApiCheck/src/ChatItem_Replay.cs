/*
 * Fills a chat list item that reports a battle result. setup reads the side, a profile, the star
 * count, the coin ratio and the trophy change from the statement's option hash. It turns them into
 * the header text, star icons, a coloured win or lose line, a signed trophy count and a replay
 * button. setup stores CanReplay in canReplay_, and setTapEventEnable reads that field later, so
 * setup must run first.
 */
using UnityEngine;

public class ChatItem_Replay : ChatItem
{
	/// <summary>
	/// -- 星Objのアニメ名 --
	/// </summary>
	private static readonly string starEmptyAnimName_g = "icon_medal_000";
	
	/// <summary>
	/// -- 星Objのアニメ名(正規) --
	/// </summary>
	private static readonly string[] starAnimName_g = new string[]{"icon_medal_002",
																   "icon_medal_003",
																   "icon_medal_004",
																   };
	
	/// <summary>
	/// -- サイドを示すキー --
	/// </summary>
	private static readonly string offenceKey_g = "offense";
	private static readonly string defenseKey_g = "defense";
	
	
	[SerializeField] private UIButton replayButton_;
	[SerializeField] private UnityEngine.TextMesh adversaryName_;
	[SerializeField] private SpriteText resultText_;
	[SerializeField] private utilityObject[] startObj_;
	[SerializeField] private SpriteText trophyCount_;
	
	private bool canReplay_;
	
	
	#region -- -- -- ChatItem -- -- --
	public override void setup(ChatStatement statement)
	{
		base.setup(statement);
		canReplay_ = statement.CanReplay;
		setMessage(statement.Statement);
		
		var msgTable = Singleton<MessageTableAccessor>.Instance;
		
		// vs XXのゲーム
		var side = statement.Options.getString("side");
		var ownProfile = statement.Options["profile"];
		string sideText;
		// Matching is by substring: any side value containing the offence key picks the attack
		// label, and every other value, an empty one included, picks the defense label.
		if (side.Contains(offenceKey_g))	sideText = msgTable.getMessage("SystemMsg_Attack");
		else								sideText = msgTable.getMessage("SystemMsg_Defense");
		adversaryName_.text = string.Format(msgTable.getMessage("ChatMsg_adversary_name"),
											sideText,//攻撃側 or 防御側
											ownProfile.getString("name")//アドバーサリーの名前
											);
		
		
		// 結果とコイン数
		var starCount = statement.Options.getInt("result_point");
		// The integer ratio is held as a float and is used only as the second format argument of
		// the result message.
		float goldRate = statement.Options.getInt("result_ratio");
		
		// 星
		for(int i = 0; i < startObj_.Length; i++)
		{
			// Example with three star objects and starCount 2: indices 0 and 1 get scale 0.8 and
			// icon_medal_002 and icon_medal_003, while index 2 gets scale 0.4 and the empty icon.
			if(i < starCount)
			{
				startObj_[i].gameObject.transform.localScale = Vector3.one * 0.8f;
				startObj_[i].AnimName = starAnimName_g[i];
			}else
			{
				startObj_[i].gameObject.transform.localScale = Vector3.one * 0.4f;
				startObj_[i].AnimName = starEmptyAnimName_g;
			}
		}
		
		// 勝敗
		var isWin = starCount != 0;
		var isOffence = side.Contains(offenceKey_g);
		// Worked cases: offence with 2 stars gives true == true, a win; defence with 0 stars gives
		// false == false, also a win; offence with 0 stars, or defence with any stars, is a loss.
		var isGameWin = (isWin == isOffence);	// 攻撃側かつ星あり、または防御側かつ星なしなら勝ち
		string realWord;
		// The colour tag is put in front of the win or lose word, and the tagged word fills the
		// first placeholder of the result message.
		if(isGameWin)	realWord = StringUtil.getColorTag(new Color32(255, 150, 39, 255)) + msgTable.getMessage("SystemMsg_Win");
		else			realWord = StringUtil.getColorTag(new Color32(88, 195, 255, 255)) + msgTable.getMessage("SystemMsg_Lose");
		
		resultText_.Text = string.Format(msgTable.getMessage("ChatMsg_battle_result"),
										realWord,//結果（勝or負）
										goldRate//コイン数
										);
		
		// 追加獲得トロフィー数
		var changedScore = statement.Options.getInt("changed_battle_score");
		
		trophyCount_.Text = StringUtil.getPlusMinusNumber(changedScore);
		
		
		// リプレイボタン
		if(statement.CanReplay)
		{
			replayButton_.Text = msgTable.getMessage("ChatMsg_replay_start");
			replayButton_.Color = Color.white;
			replayButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			// The delegate ignores the clicked object and calls the inherited replay().
			replayButton_.SetValueChangedDelegate( (obj) => 
				{
					replay();
				});
		}else
		{
			replayButton_.Text = msgTable.getMessage("ChatMsg_replay_cant_start");
			replayButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		}
	}
	
	/// <summary>
	/// -- タッチON/OFF --
	/// </summary>
	public override void setTapEventEnable(bool in_enable)
	{
		// Re-enabling here sets the button to NORMAL only when CanReplay was true, so setup's
		// disabled state is kept.
		if(in_enable && canReplay_)	replayButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
		else			replayButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		
		base.setTapEventEnable(in_enable);
	}
	#endregion // -- -- -- ChatItem -- -- --
	
}
