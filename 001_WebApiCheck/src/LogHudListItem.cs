/*
 * Fills one log list row from a LogData. It runs the base setup first, because buttonCallback_,
 * isShareReplayFunc_ and panel_ are inherited from LogHudListItemBase and are used afterwards. It
 * then sets the trophy texts, adds a reward panel when rewards are present, picks the deck label
 * and lays out the resource panels. Finally it places the deck icons and enables the buttons.
 * informReceivedReward forwards to the reward panel only when setup created one.
 */
using UnityEngine;

public class LogHudListItem : LogHudListItemBase
{
	// ポインタ管理したい用
	// ユーザーのプロフィール
	[SerializeField] private SpriteText haveTrophyText_;
	[SerializeField] private SpriteText trophyNumText_;

	// 素材報酬
	[SerializeField] private BTButton trophyPanel_;
	[SerializeField] private BTButton granPanel_;

	// 記録したデッキ
	[SerializeField] private Transform deckRoot_;
	[SerializeField] private SpriteText deckLabel_;
	[SerializeField] private SpriteText rentalLabel_;
	[SerializeField] private GameObject[] deckEmptyIcons_;
	[SerializeField] private GameObject animaEmptyIcon_;
	[SerializeField] private GameObject friendEmptyIcon_;

	// 機能
	[SerializeField] private Button replayButton_;
	[SerializeField] private Button shareButton_;
	[SerializeField] private Button revengeButton_;
	[SerializeField] private BTButton bpPanel_;

	private LogHudListRewardItem rewardPanel_;

	// ポインタ管理しなくてすむ用
	readonly float shortResourcePanelWidth_ = 94.0f;
	/// <summary>
	/// The short values lay out the trophy and gran panels side by side; the long values lay out
	/// the trophy panel alone.
	/// </summary>
	readonly float longResourcePanelWidth_  = 150.0f;
	readonly float shortResourceTextPosX_ = 85.0f;
	readonly float longResourceTextPosX_ = 141.0f;

	readonly float panelPosX1_ = 310.0f;
	readonly float panelPosX2_ = 409.0f;

	readonly Vector2 monsterIconSize_ = new Vector2( 60.0f, 60.0f );
	readonly Vector3 rewardPanelPos_    = new Vector3( 0, -137.0f, -1.0f );
	readonly float largePanelHeight_g   = 308.0f;

	public static GameObject createPrefab()
	{
		return SceneResources.load<GameObject>( "globalAssets.unity3d", "logHudListItem" );
	}

	public static GameObject createRentalPrefab()
	{
		return SceneResources.load<GameObject>( "globalAssets.unity3d", "rentalLogHudListItem" );
	}

	

	public override void setup( LogData data, System.Action<LogHudScene.eListItemPushType, LogHudListItemBase> buttonCallback, System.Func<bool> isShareReplayFunc )
	{
		// 基本セットアップ
		base.setup( data, buttonCallback, isShareReplayFunc );

		// 以下はポインタ管理する変数の更新
		// ユーザーのプロフィール
		haveTrophyText_.Text = StringUtil.ToSeparatorString( data.userProfile_.trophy_ );
		trophyNumText_.Text = StringUtil.getPlusMinusNumber( data.changeBattleScore_ ); 

		// 報酬時のみ報酬パネルをセットアップする設定の為チェック
		{
			DefinesTableAccessor definesTableAccessor = Singleton<DefinesTableAccessor>.Instance;
			bool isRewardPlace = false;
			// Entries whose reward is null, such as those made for missing reward keys, do not
			// count.
			for ( int i = 0; i < data.rewardData_.Count; ++i )
			{
				if ( null != data.rewardData_[i].reward_ )
				{
					isRewardPlace = true;
					break;
				}
			}
			// The panel is added only when the defines value is positive and at least one entry
			// has an item.
			if ( 0 < definesTableAccessor.getValue( "PvpDefenseRewardActive" ) && isRewardPlace )
			{
				GameObject resource = SceneResources.load<GameObject>( "logHudListRewardItem" );
				GameObject inst = GameObject.Instantiate( resource ) as GameObject;
				// The parent is set before localPosition, so the offset is relative to this row.
				inst.transform.parent = transform;
				inst.transform.localPosition = rewardPanelPos_;
	
				// ---------------------LogHudListRewardItem---------------------
				rewardPanel_ = inst.GetComponent<LogHudListRewardItem>();
				rewardPanel_.setup( data.rewardData_, () => buttonCallback_( LogHudScene.eListItemPushType.REWARD, this ) );

				// The row is made taller to hold the reward panel, and CalcSize applies the new
				// height.
				panel_.height = largePanelHeight_g;
				panel_.CalcSize();
			}
		}
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		// OFFENCE and MOCK_OFFENCE show the player's own party; DEFENCE and MOCK_DEFENCE show the
		// enemy party.
		if( data.dataType_ == LogData.eDataType.OFFENCE || data.dataType_ == LogData.eDataType.MOCK_OFFENCE ){
			deckLabel_.Text = msgTable.getMessage( "SystemMsg_BattleLogMyParty" );
		}else{
			deckLabel_.Text = msgTable.getMessage( "SystemMsg_BattleLogEnemyParty" );
		}
		rentalLabel_.Text = msgTable.getMessage( "SystemMsg_Rental" );

		// ---------------------PanelPos---------------------
		setupResourcePanel();

		// ---------------------Deck---------------------
		setupMonsters( data );

		// ---------------------Buttons---------------------
		setupButton( data,isShareReplayFunc_() );
	}
	
	

	/// <summary>
	/// Panel位置
	/// </summary>
	public void setupResourcePanel(){
		//用いられる結果収入をすべて開示
		if(UserDataHolder.Own.Status.isSaveGran())
		{
			//３パネル
			granPanel_.SetSize( shortResourcePanelWidth_, granPanel_.height );
			// With gran, both panels use the 94 width, gran sits at x 310 and trophy at x 409.
			granPanel_.CalcSize();
			trophyPanel_.SetSize( shortResourcePanelWidth_, trophyPanel_.height );
			trophyPanel_.CalcSize();
            //板の位置
			Vector3 pos = granPanel_.transform.localPosition;
			pos.x = panelPosX1_;
			granPanel_.transform.localPosition = pos;

			pos = trophyPanel_.transform.localPosition;
			pos.x = panelPosX2_;
			trophyPanel_.transform.localPosition = pos;
            //テキストの位置
			pos = trophyNumText_.transform.localPosition;
			pos.x = shortResourceTextPosX_;
			trophyNumText_.transform.localPosition = pos;
		}
		else
		{
			// Without gran, its panel is hidden and the trophy panel widens to 150 at x 310.
			granPanel_.gameObject.SetActive( false );

			trophyPanel_.SetSize( longResourcePanelWidth_, trophyPanel_.height );
			trophyPanel_.CalcSize();
            //板の位置
			Vector3 pos = trophyPanel_.transform.localPosition;
			pos.x = panelPosX1_;
			trophyPanel_.transform.localPosition = pos;
            //テキストの位置
			pos = trophyNumText_.transform.localPosition;
			pos.x = longResourceTextPosX_;
			trophyNumText_.transform.localPosition = pos;
		}
	}

	private void setupMonsters(LogData data){

		// deckEmptyIcons_ needs at least monsterCount_ elements, and card index i matches
		// infoList_ position i.
		for( int i = 0; i < data.monsterCount_; i++ ) {
			InitCard( i, monsterIconSize_, deckRoot_, deckEmptyIcons_[i] );
		}

		if( data.bFriend_ ) {
			// assistIndex_ and animaIndex_ are the positions in infoList_ that LogData assigned.
			InitCard( data.assistIndex_, monsterIconSize_, deckRoot_, friendEmptyIcon_ );
		}

		if( data.bAnima_ ) {
			InitCard( data.animaIndex_, monsterIconSize_, deckRoot_, animaEmptyIcon_ );
		}
	}

	/// <summary>
	/// canShareReplay is the value isShareReplayFunc_ returned when setup ran, so it does not
	/// change until setup runs again.
	/// </summary>
	private void setupButton(LogData data,bool canShareReplay)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		replayButton_.setup( () => buttonCallback_(LogHudScene.eListItemPushType.REPLAY, this), //リプレイボタンにリプレイを押したことを通知
							msgTable.getMessage( "SystemMsg_Replay" ),
							msgTable.getMessage( "SystemMsg_Replay_Unable" ) );

		shareButton_.setup( () => buttonCallback_(LogHudScene.eListItemPushType.REPLAY_SHARE, this), //シェアボタンにリプレイシェアを押したことを通知
							msgTable.getMessage( "SystemMsg_Replay_Share" ),
							msgTable.getMessage( "SystemMsg_Replay_Share_Unable" ) );

		revengeButton_.setup( () => buttonCallback_(LogHudScene.eListItemPushType.REVENGE, this), //リベンジボタンにリベンジを押したことを通知
							msgTable.getMessage( "SystemMsg_Revenge" ),
							msgTable.getMessage( "SystemMsg_Revenge_Unable" ) );

		// 機能系
		// レプリケーション許可＋ギルドに参加	＝リプレイシェアボタンを表示。
		// 許可されてない や ギルド未参加		＝機能なし
		UserStatus status = UserDataHolder.Own.Status;
		bool replayEnable = data.bReplay_;
		//						機能引数＋機能引数からのフラグ						＋　自分のギルドId			＋	自分のメンバーの役職
		bool replayShareEnable = data.bReplay_ && canShareReplay != false && status.GuildId != 0 && 9 != status.GuildMemberAuthority;

		bool revengeEnable = data.bRevenge_;

		if( revengeEnable == true ) {
			// 次のデータ(明日)ならtrueを返すので、降順
			ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;			
			System.DateTime finishDateTime = ClockTimer.getDateTimeByUnixTime( data.finishUnixTime_ );
			// Revenge stays open for one day after the battle: finishing at time T, it is enabled
			// at T plus 23 hours and disabled at T plus 25 hours.
			revengeEnable = ( clockTimer.ServerDate.ToUniversalTime().CompareTo( finishDateTime.AddDays( 1.0f ) ) < 0 );
		}

		//実際に押せるかどうかを決定
		replayButton_.setEnable( replayEnable );
		shareButton_.setEnable( replayShareEnable );
		revengeButton_.setEnable( revengeEnable );

		// BPは足りるかどうか関係なく表示
		int pvpBp = UserDataHolder.Own.Status.PvpBp;
		string bpNeededMessage = msgTable.getMessage( "SystemMsg_BpNeeded" );
		bpPanel_.Text = StringUtil.format( bpNeededMessage, pvpBp );
		// The panel shows the BP cost even when the player lacks it, but it is visible only while
		// revenge is available.
		bpPanel_.gameObject.SetActive( revengeEnable );
	}

	public override void informReceivedReward()
	{
		// Null when setup created no reward panel.
		if( null != rewardPanel_ ) {
			rewardPanel_.rewardReceived();
		}
	}
}
