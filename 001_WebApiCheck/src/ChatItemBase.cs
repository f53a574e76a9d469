/*
 * Renders one chat row from a ChatStatement. setStatement stores the statement and caches the
 * message table, and setTypeObject then shows at most one option root (the slot whose index equals
 * the chat type, with FriendCoop and FriendRaid mapped onto Coop and RaidBoss). It sizes the row
 * to the base height plus that root's height and fills name, message, authority, guild, score
 * colour, rank and translate tint by type. The type panels receive this base in their setup and
 * register through setChangeTapEnableCallback, so each IsTapEnable assignment forwards the new
 * value to the most recently registered panel. The replay, yell, toRaidBoss and toCoopBattle
 * methods hand the stored statement to whichever callback is set. Awake must run before
 * setStatement.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;

/// <summary>
/// チャットのアイテムのベース
/// </summary>
public class ChatItemBase : UIBehaviour
{
	#region Inspector

	/// <summary>
	/// 名前テキスト
	/// </summary>
	[SerializeField]
	private Text name_;

	/// <summary>
	/// 役職テキスト
	/// </summary>
	[SerializeField]
	private Text guildAuthority_;

	/// <summary>
	/// ギルド名テキスト
	/// </summary>
	[SerializeField]
	private Text guildName_;

	/// <summary>
	/// エンブレムアイコン
	/// </summary>
	[SerializeField]
	private Image embremIcon_;

	/// <summary>
	/// エンブレムアイコン
	/// </summary>
	[SerializeField]
	private Image noneEmbremIcon_;

	/// <summary>
	/// メッセージテキスト
	/// </summary>
	[SerializeField]
	private Text msg_;

	/// <summary>
	/// 翻訳時点滅画像
	/// </summary>
	[SerializeField]
	private Image msgImage_;

	/// <summary>
	/// 日時テキスト
	/// </summary>
	[SerializeField]
	private Text time_;

	/// <summary>
	/// 役職背景のアニメーター
	/// </summary>
	[SerializeField]
	private Animator authBg_;

	/// <summary>
	///ランキングテキスト
	/// </summary>
	[SerializeField]
	private Text ranking_;

	/// <summary>
	/// ランクバッジ
	/// </summary>
	[SerializeField]
	private Image rankBg_;

	/// <summary>
	/// 全員への初参加メッセージ
	/// </summary>
	[SerializeField]
	private Text globalFirstMsg_;



	/// <summary>
	/// オプションルート
	/// </summary>
	public RectTransform[] optionRoots_;

	/// <summary>
	/// バー
	/// </summary>
	public Image bar_;

	/// <summary>
	/// アイテムの名前の背景
	/// </summary>
	public ChatItem_NameBg nameBg_;

	#endregion Inspector



	#region Propety

	/// <summary>
	/// アイテムの一番下のy座標
	/// </summary>
	public float BottomY
	{
		get
		{
			// Bottom is the anchored top minus the rect height, e.g. TopY -300 with height 146
			// gives -446.
			return rectTransform_.anchoredPosition.y - rectTransform_.rect.height;
		}
	}

	/// <summary>
	/// アイテムの一番上のy座標
	/// </summary>
	public float TopY
	{
		get
		{
			return rectTransform_.anchoredPosition.y;
		}
		set
		{
			// The whole anchoredPosition is replaced by (0, value), so setting TopY also resets x
			// to 0.
			rectTransform_.anchoredPosition = Vector2.up * value;
		}
	}

	/// <summary>
	/// アイテムの高さ
	/// </summary>
	public float Height
	{
		get
		{
			return rectTransform_.rect.height;
		}
	}

	/// <summary>
	/// ボタンをタップ時、親が呼び出す
	/// 親はスクロールビューになる
	/// </summary>
	/// <param name="callback"></param>
	public void setChangeTapEnableCallback( Action<bool> callback ) { changeTapEnableCall_ = callback; }

	/// <summary>
	/// ボタンをタップできるかどうかを決めるプロパティ
	/// </summary>
	public bool IsTapEnable { get { return isTapEnable_; } set { if ( changeTapEnableCall_ != null ) { changeTapEnableCall_( value ); } isTapEnable_ = value; } }

	#endregion Propety



	#region Field

	/// <summary>
	/// 基本役職
	/// </summary>
	private int auth_ = 99;

	/// <summary>
	/// メッセージテーブル
	/// </summary>
	private MessageTableAccessor msgTable;

	/// <summary>
	/// 基本の高さ
	/// </summary>
	private float baseSize_ = 146.0f;

	/// <summary>
	/// この要素の RectTransform
	/// </summary>
	private RectTransform rectTransform_;

	/// <summary>
	/// テキストデータ
	/// </summary>
	private ChatStatement statement_;

	/// <summary>
	/// ボタンがタップできるかどうかを就任する変数
	/// </summary>
	private bool isTapEnable_ = true;

	/// <summary>
	/// ボタンタップ可否で親を呼ぶコールバック
	/// </summary>
	private Action<bool> changeTapEnableCall_;

	/// <summary>
	/// リプレイボタンのタップ時に呼ぶコールバック
	/// </summary>
	private Action<ChatStatement> replayCallback_;

	/// <summary>
	/// イエル要求時に呼び出すコールバック
	/// </summary>
	private Action<ChatStatement> yellCallback_;

	/// <summary>
	/// レイドボスに行くタップ時に呼び出すコールバック
	/// </summary>
	private Action<ChatStatement> toRaidBossCallback_;

	/// <summary>
	/// 協力戦に行くタップ時に呼び出すコールバック
	/// </summary>
	private Action<ChatStatement> toCoopBattleCallback_;

	/// <summary>
	/// スコア
	/// </summary>
	private int score_;

	#endregion Field



	#region Unity methods

	/// <summary>
	/// MonoBehaviour.Awake
	/// </summary>
	protected override void Awake()
	{
		// Cached once here; BottomY, TopY, Height and setTypeObject all read this field.
		rectTransform_ = GetComponent<RectTransform>();
		// The base height comes from the prefab's sizeDelta and overrides the 146 default.
		// setTypeObject always recomputes from this value, so calling setStatement again does not
		// accumulate height.
		baseSize_ = rectTransform_.sizeDelta.y;
	}

	#endregion Unity methods



	#region public メソッド

	/// <summary>
	/// スコアの情報をみて再度アイテムの情報を更新する
	/// </summary>
	public void animRestore()
	{
		// Re-applies the authority last stored by setAuthority (99 until then), so the animator's
		// "authority" integer and the label match it again.
		this.setAuthority( auth_ );

		if ( nameBg_ != null )
		{
			// score_ is only updated by the Normal branch of setTypeObject, so for other types the
			// previous value (0 at first) is used.
			nameBg_.setColor( score_ );
		}
	}

	/// <summary>
	/// テキストデータを格納する
	/// </summary>
	/// <param name="st"></param>
	public void setStatement( ChatStatement st )
	{
		// Must be stored before setTypeObject, whose System/GuildBattle branch reads statement_
		// instead of st.
		statement_ = st;
		// setAuthority and setTypeObject read this cached field, so they depend on setStatement
		// having run.
		this.msgTable = Singleton<MessageTableAccessor>.Instance;

		setTypeObject( st );

		// For the first-join message the time text is left as it was.
		if ( st.Type == ChatStatement.ChatType.GlobalFirstMessage )
		{
			return;
		}

		// Elapsed seconds by server clock, clamped at 0 when the chat time is ahead, e.g.
		// ServerSec 1000 and ChatTime 1005 gives -5, then 0.
		float sec = ServiceLocator<ClockTimer>.Instance.ServerSec - st.ChatTime;
		if ( sec < 0.0f )
		{
			sec = 0.0f;
		}

		// The formatted span is passed as the argument of the SystemMsg_Before message.
		time_.text = StringUtil.format( msgTable.getMessage( "SystemMsg_Before" ), Singleton<TimeFormatter>.Instance.formatTimeSpan_D_to_S( sec ) );
	}

	/// <summary>
	/// イエルの更新
	/// </summary>
	/// <param name="st"></param>
	public void updateYell( ChatStatement st )
	{
		// The chat type's integer value is used directly as the optionRoots_ index, without the
		// friend remapping done in setTypeObject.
		int typeNo = (int)st.Type;
		if ( this.optionRoots_[typeNo] == null )
		{
			return;
		}

		switch ( st.Type )
		{
			case ChatStatement.ChatType.Request:
				// Only request rows react; the request panel re-reads the yell counts and button
				// state. Other types do nothing.
				optionRoots_[typeNo].GetComponent<ChatItem_RequestObj>().changeTapEventEnable();
				break;
		}
	}

	#endregion public メソッド



	#region private メソッド

	/// <summary>
	/// 役職の更新
	/// </summary>
	/// <param name="auth"></param>
	private void setAuthority( int auth )
	{
		// With no animator assigned, neither auth_ nor the label changes.
		if ( authBg_ == null ) return;

		// Stored so animRestore can re-apply it later.
		auth_ = auth;
		authBg_.SetInteger( "authority", auth );

		switch ( auth )
		{
			case (int)GuildDataHolder.AuthorityId.LEADER:
				guildAuthority_.text = msgTable.getMessage( "SystemMsg_GuildLeader" );
				break;

			case (int)GuildDataHolder.AuthorityId.SUB_LEADER:
				guildAuthority_.text = msgTable.getMessage( "SystemMsg_GuildSubLeader" );
				break;

			// Value 8 is matched as a literal rather than through AuthorityId.
			case 8:
				guildAuthority_.text = msgTable.getMessage( "SystemMsg_Member" );
				break;

			default:
				// Any other value, including the 99 used for coop and raid rows, clears the label.
				guildAuthority_.text = string.Empty;
				break;
		}
	}

	/// <summary>
	/// テキストデータで、表示させるものを変更する
	/// </summary>
	/// <param name="st"></param>
	private void setTypeObject( ChatStatement st )
	{
		// Stays null when the slot for this type is empty or beyond the array; the row then gets
		// baseSize_ alone.
		RectTransform typeRect = null;
		int type = (int)st.Type;

		// Only the slot index is remapped; st.Type keeps the friend type for the switch below and
		// for the panel's setup.
		if ( st.Type == ChatStatement.ChatType.FriendCoop )
		{
			type = (int)ChatStatement.ChatType.Coop;
		}
		else if ( st.Type == ChatStatement.ChatType.FriendRaid )
		{
			type = (int)ChatStatement.ChatType.RaidBoss;
		}

		// Every other non-null slot is hidden, so a panel shown for an earlier statement does not
		// stay visible.
		for ( int typeNo = 0; typeNo < optionRoots_.Length; typeNo++ )
		{
			if ( optionRoots_[typeNo] == null ) continue;

			if ( typeNo == type )
			{
				optionRoots_[typeNo].gameObject.SetActive( true );
				typeRect = optionRoots_[typeNo];
			}
			else
			{
				optionRoots_[typeNo].gameObject.SetActive( false );
			}
		}

		// x is kept and y becomes base plus panel height, e.g. base 146 with a 120-high panel
		// gives 266.
		Vector2 size = rectTransform_.sizeDelta;

		if ( typeRect == null )
		{
			size.y = baseSize_;
		}
		else
		{
			size.y = baseSize_ + typeRect.sizeDelta.y;
		}

		rectTransform_.sizeDelta = size;

		// Reset to white on every call; Normal and Request rows with IsTranslate then tint it.
		msgImage_.color = Color.white;

		switch ( st.Type )
		{
			case ChatStatement.ChatType.System:
			case ChatStatement.ChatType.GuildBattle:
				{
					name_.text = st.Name;
					// Reads statement_, which setStatement set to this same st just before.
					string text = statement_.Statement;
					// Requires a "params" entry in Options.
					HashAccessor options = statement_.Options["params"];
					// With more than two params, the value under key "2" is treated as an
					// authority id and swapped for its name in a copy of the table, so the
					// statement's own parameters stay unchanged.
					if ( options.Count > 2 )
					{
						var authority_no = options.getInt( ( 2 ).ToString() );
						var param = new System.Collections.Hashtable( options.Hashtable );

						param[( 2 ).ToString()] = GuildDataHolder.getAuthorityName( authority_no );

						msg_.text = StringUtil.createMsgFromHash( text, new HashAccessor( param ) );
					}
					else
					{
						msg_.text = StringUtil.createMsgFromHash( text, options );
					}
					// 権限設定
					setAuthority( st.GuildAuthority );
				}
				break;
			case ChatStatement.ChatType.Normal:
				{
					name_.text = st.Name;
					msg_.text = StringUtil.GetWraptext( st.Statement, 20, 3 );

					// 権限設定
					setAuthority( st.GuildAuthority );

					// ギルド設定
					if ( guildName_ != null )
					{
						// The guild name is shown only when it is non-empty and the authority is
						// below 9; otherwise the text is cleared.
						if ( st.GuildName.Length > 0 && st.GuildAuthority < 9 )
						{
							guildName_.text = st.GuildName;
						}
						else
						{
							guildName_.text = string.Empty;
						}
					}

					// スコア設定
					if ( nameBg_ != null )
					{
						// Kept so animRestore can re-apply the colour.
						score_ = st.Score;
						nameBg_.setColor( st.Score );
					}

					// ランキング設定
					if ( rankBg_ != null && ranking_ != null )
					{
						// The badge shows only for ranks 1 through 100; 0, negative values and 101
						// or more hide both the badge and the text.
						if ( st.Rank > 0 && st.Rank <= 100 )
						{
							rankBg_.gameObject.SetActive( true );
							ranking_.gameObject.SetActive( true );
							ranking_.text = st.Rank.ToString();
						}
						else
						{
							rankBg_.gameObject.SetActive( false );
							ranking_.gameObject.SetActive( false );
						}
					}

					if ( st.IsTranslate )
					{
						// Translated messages get a light beige tint on the message image.
						msgImage_.color = new Color( 1.0f, 0.94f, 0.87f );
					}
				}
				break;
			case ChatStatement.ChatType.Replay:
				name_.text = st.Name;
				msg_.text = StringUtil.GetWraptext( st.Statement, 20, 3 );

				// 権限設定
				setAuthority( st.GuildAuthority );

				// typeRect is the option root activated above for this type's index.
				typeRect.GetComponent<ChatItem_ReplayObj>().setup( this, st );
				break;
			case ChatStatement.ChatType.Request:
				name_.text = st.Name;
				msg_.text = StringUtil.GetWraptext( st.Statement, 20, 3 );

				if ( st.IsTranslate )
				{
					msgImage_.color = new Color( 1.0f, 0.94f, 0.87f );
				}

				// 権限設定
				setAuthority( st.GuildAuthority );

				// The request panel reads the yell data and registers its own tap callback on this
				// row.
				typeRect.GetComponent<ChatItem_RequestObj>().setup( this, st );

				break;
			case ChatStatement.ChatType.Coop:
			case ChatStatement.ChatType.FriendCoop:
				{
					// The coop and raid panels write the name and message texts themselves;
					// authority 99 then clears the label via the default case.
					var coop = typeRect.GetComponent<ChatItem_CoopObj>();
					coop.setup( this, st );
					coop.setText( name_, msg_ );

					// 権限設定
					setAuthority( 99 );
				}
				break;
			case ChatStatement.ChatType.RaidBoss:
			case ChatStatement.ChatType.FriendRaid:
				{
					var raidboss = typeRect.GetComponent<ChatItem_RaidObj>();
					raidboss.setup( this, st );
					raidboss.setText( name_, msg_ );

					// 権限設定
					setAuthority( 99 );
				}
				break;
			case ChatStatement.ChatType.GlobalFirstMessage:
				{
					name_.text = string.Empty;
					msg_.text = string.Empty;
					// Here the statement text is used as a message table key, not as displayed
					// text.
					globalFirstMsg_.text = msgTable.getMessage( st.Statement );
				}
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// リプレイボタンをタップ時、親が呼ばれるもの
	/// </summary>
	/// <param name="callback"></param>
	public void setReplayCallback( Action<ChatStatement> callback ) { replayCallback_ = callback; }

	/// <summary>
	/// イエル要求ボタンをタップ時、親が呼ばれるもの
	/// </summary>
	/// <param name="callback"></param>
	public void setYellCallback( Action<ChatStatement> callback ) { yellCallback_ = callback; }

	/// <summary>
	/// レイドボスに行くボタンタップ時に呼ばれる
	/// </summary>
	/// <param name="callback"></param>
	public void setToRaidBossCallback( Action<ChatStatement> callback ) { toRaidBossCallback_ = callback; }

	/// <summary>
	/// 協力戦に行くボタンタップ時に呼ばれる
	/// </summary>
	/// <param name="callback"></param>
	public void setToCoopBattleCallback( Action<ChatStatement> callback ) { toCoopBattleCallback_ = callback; }

	/// <summary>
	/// ボタンタップ時に呼ばれるメソッド呼び出し
	/// </summary>
	/// <param name="callback"></param>
	public void setOnClickCallback( Action<GameObject, ChatStatement> callback )
	{
		// Clears earlier listeners so repeated calls do not stack handlers.
		GetComponent<Button>().onClick.RemoveAllListeners();
		// isTapEnable_ is checked at click time, so a later IsTapEnable change takes effect
		// without rewiring.
		GetComponent<Button>().onClick.AddListener( () => { if ( isTapEnable_ ) { callback( this.gameObject, statement_ ); } } );
	}

	/// <summary>
	/// リプレイ
	/// </summary>
	public void replay() { if ( replayCallback_ != null ) { replayCallback_( statement_ ); } }

	/// <summary>
	/// イエル要求
	/// </summary>
	public void yell() { if ( yellCallback_ != null ) { yellCallback_( statement_ ); } }

	/// <summary>
	/// レイドボスに移動
	/// </summary>
	public void toRaidBoss() { if ( toRaidBossCallback_ != null ) { toRaidBossCallback_( statement_ ); } }

	/// <summary>
	/// 協力戦に移動
	/// </summary>
	public void toCoopBattle() { if ( toCoopBattleCallback_ != null ) { toCoopBattleCallback_( statement_ ); } }

	#endregion private メソッド
}
