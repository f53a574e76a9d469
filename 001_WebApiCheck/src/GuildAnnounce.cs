/*
 * Shows the guild announcement, lets a guild leader edit it through input and confirm windows, and
 * tracks whether the latest update has been seen. Callers run init and then setup with the server
 * text and its update time; setup wires the edit button and starts the re-edit countdown only for
 * a leader. An edit goes from editText through the input window and a confirm window to
 * callEditApi. callEditApi posts the text through the RPC queue and, on success, redraws it, moves
 * the re-edit time and restarts timerRoutine. isOpenEditWindow_ blocks a second window chain, and
 * saveLastWatchUpdateTime stores the seen update time in PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;

public class GuildAnnounce : MonoBehaviour {
	[SerializeField]
	private TextMesh text_;
	[SerializeField]
	private UIButton	editButton_;
	[SerializeField]
	private UIButton	timerPanel_;

	/// <summary>
	/// Server-clock moment when the leader may edit again: the last update time plus the table's
	/// announce edit span, converted from Unix time; timerRoutine counts down to it.
	/// </summary>
	private DateTime	reeditDateTime_;
	/// <summary>
	/// Set while an input or confirm window chain is open so that a second button press is ignored.
	/// Branches that end the chain clear it, and branches that reopen the input window leave it
	/// set.
	/// </summary>
	private bool		isOpenEditWindow_;
	/// <summary>
	/// Unix time of the last announcement update, taken from setup and later from the server_time
	/// of a successful edit.
	/// </summary>
	private long		lastUpdateTime_;

	/// <summary>
	/// Wrapped announcement text as last shown, or empty when there is none. It prefills the input
	/// window and is used to detect an unchanged edit.
	/// </summary>
	private string		textCache_;
	/// <summary>
	/// True when the update time passed to setup is newer than the one stored in PlayerPrefs, so
	/// saveLastWatchUpdateTime still has to record it.
	/// </summary>
	private bool		isSetLastUpdateTimeToPlayerPrefs_;




	//アナウンスの取得・設定
	public  string TextCache {
		get {
			return textCache_;
		}
	}

	public long LastUpdateTime {
		get {
			return lastUpdateTime_;
		}
	}





	/// <summary>
	/// Wraps text to the guild settings limits. The per-line width is the maximum length divided by
	/// the maximum line count using integer division, so 100 characters over 3 lines gives 33 per
	/// line.
	/// </summary>
	public static string getFormingAnnounceText( string original )
	{
		Guild_settingsTableAccessor settingTa = Singleton<Guild_settingsTableAccessor>.Instance;
		int maxLen = (int)settingTa.getMax_announce_length();
		int maxLine = (int)settingTa.getMax_announce_lines();
		
		int maxLineLen = maxLen/maxLine;
		return StringUtil.GetWraptext( original, maxLineLen, maxLine );
	}




	/// <summary>
	/// Clears the cached text, the shown text and the edit guard.
	/// </summary>
	public void init()
	{
		isOpenEditWindow_ = false;
		textCache_ = string.Empty;
		text_.text = string.Empty;
	}

	public void setup( string inText, long lastUpdateTime )
	{
		Guild_settingsTableAccessor settingTa = Singleton<Guild_settingsTableAccessor>.Instance;


		//PlayerPrefsに保存されている時間より新しければtrue
		lastUpdateTime_ = lastUpdateTime;
		// The key holds the last seen update time as a decimal string. With nothing stored, the
		// default "0" makes any positive update time count as new.
		string guildAnnounceLastWatchUpdateTime = PlayerPrefs.GetString( "guildAnnounceLastWatchUpdateTime", "0" );
		long svTime = long.Parse( guildAnnounceLastWatchUpdateTime );
		isSetLastUpdateTimeToPlayerPrefs_ = lastUpdateTime > svTime;


		int guildId = UserDataHolder.Own.Status.GuildId;
		int memberAuthority = UserDataHolder.Own.Status.GuildMemberAuthority;
		// Only a member of a guild (id above zero) whose authority is LEADER can edit; for
		// everyone else the edit button and timer panel are hidden.
		bool active = 0 < guildId && (int)GuildDataHolder.AuthorityId.LEADER == memberAuthority;
		if( active )
		{
			MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
			editButton_.Text = msgTa.getMessage( "SystemMsg_Edit" );
			HudUtil.setButtonDelegate( editButton_, "nt_sys_000", editText );
			// For example, an update at Unix time 1000 with an edit span of 3600 allows the next
			// edit at Unix time 4600.
			reeditDateTime_ = ClockTimer.getDateTimeByUnixTime( lastUpdateTime + settingTa.getAnnounce_edit_span() );

			StartCoroutine( timerRoutine() );
		}
		else
		{
			editButton_.gameObject.SetActive( false );
			timerPanel_.gameObject.SetActive( false );
		}

		setText( inText );
	}

	private void setText( string inText )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;

		// The cache stores the wrapped form, so the empty check and later edit comparisons see
		// what is shown, not the raw input.
		string outText = getFormingAnnounceText( inText );

		textCache_ = outText;
		string outTextAddBaseText = outText;
		//アナウンスが空なら説明文章を表示する。
		float alpha = 1f;
		// Leaders get a prompt to write an announcement and others get a no-announcement message.
		// Both are drawn at half alpha, and the cache stays empty.
		if( string.IsNullOrEmpty( textCache_ ) )
		{
			int guildId = UserDataHolder.Own.Status.GuildId;
			int memberAuthority = UserDataHolder.Own.Status.GuildMemberAuthority;
			bool active = 0 < guildId && (int)GuildDataHolder.AuthorityId.LEADER == memberAuthority;
			if( active )
			{
				outTextAddBaseText = msgTa.getMessage( "SystemMsg_GuildPolicyAnnounceComment" );
			}
			else
			{
				outTextAddBaseText = msgTa.getMessage( "SystemMsg_NoneGuildAnnounce" );
			}
			alpha = 0.5f;
		}
		text_.text = outTextAddBaseText;
		// Only alpha changes; the mesh keeps its RGB values.
		text_.color = new Color( text_.color.r, text_.color.g, text_.color.b, alpha );
	}


	/// <summary>
	/// Button handler: does nothing while a window chain is open, otherwise sets the guard and
	/// opens the input window prefilled with the cached text.
	/// </summary>
	private void editText()
	{
		if( isOpenEditWindow_ )
		{ return; }
		isOpenEditWindow_ = true;

		editText( textCache_ );
	}

	/// <summary>
	/// Opens the input window with the same line count and per-line width as
	/// getFormingAnnounceText. A null hash, a No, or text equal to the cache ends the chain and
	/// clears the guard. Otherwise a confirm window follows: Yes sends the text, and No reopens
	/// this window prefilled with the typed text.
	/// </summary>
	private void editText( string defaultText )
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		Guild_settingsTableAccessor settingTa = Singleton<Guild_settingsTableAccessor>.Instance;
		int maxLine = (int)settingTa.getMax_announce_lines();
		int maxLineLength = (int)settingTa.getMax_announce_length()/maxLine;
		commonWindow.pushInputWindow( msgTA.getMessage( "WindowMsg_316_Title" ), msgTA.getMessage( "WindowMsg_316_Body" ), defaultText, maxLine, maxLineLength, null, delegate(Hashtable inputHash)
		{
			if( null == inputHash )
			{
				isOpenEditWindow_ = false;
				return;
			}
			HashAccessor inputHa = new HashAccessor( inputHash );
			if( commonWindow_ContentYesNo.isResultYes( inputHash ) )
			{
				string text = inputHa.getString( commonWindow.messageKey_g );

 				//文字列の比較
				if( text == textCache_ )
				{
					isOpenEditWindow_ = false;
					return;
				}

 
				commonWindow.pushInputConfirmWindow( msgTA.getMessage( "WindowMsg_328_Title" ), msgTA.getMessage( "WindowMsg_328_Body" ), text, maxLine, maxLineLength, null, delegate(Hashtable confirmHash)
				{
					if( commonWindow_ContentYesNo.isResultYes( confirmHash ) )
					{
						callEditApi( text );
					}
					else
					{
						//再入力
						editText( text );
					}
				}, "Yes", "No");
				
			}
			else
			{
				//再入力しない場合はここで終わる。
				isOpenEditWindow_ = false;
			}
			
		}, msgTA.getMessage( "WindowMsg_Yes" ), msgTA.getMessage( "WindowMsg_No" ));
		
	}
			
	
	/// <summary>
	/// Sends the text through the sequential RPC queue while the loading panel shows and UI input
	/// is locked. The response callback releases both before reading the result, and a result of
	/// zero or more counts as success.
	/// </summary>
	private void callEditApi( string text )
	{
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		Guild_settingsTableAccessor settingTa = Singleton<Guild_settingsTableAccessor>.Instance;

		//*****APIを呼ぶ*****
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable( ConnectingPanel.PanelType.Loading );
		UIManager.instance.LockInput(); //入力禁止
		ServiceLocator<RpcQueue>.Instance.sequential
		(
			delegate(object sender)
			{
				WebApiClient api = (WebApiClient)sender;
				api.setGuildAnnounce( text, delegate(object result) {
					connectingPanel.onDisable();
					UIManager.instance.UnlockInput(); //入力解除
					HashAccessor resultHa = new HashAccessor( ( Hashtable)result );
					int resultNum = resultHa.getInt( "result" );

					if( 0 <= resultNum )
					{
						setText( text );
						// The server time becomes the new last update, so the re-edit moment and
						// the stored seen time follow the server clock.
						lastUpdateTime_ = resultHa.getLong( "server_time" );
						reeditDateTime_ = ClockTimer.getDateTimeByUnixTime( lastUpdateTime_ + settingTa.getAnnounce_edit_span() );
						//今編集したのでいま確認しているということにするので。。
						PlayerPrefs.SetString( "guildAnnounceLastWatchUpdateTime", lastUpdateTime_.ToString() );
						// Cleared so that saveLastWatchUpdateTime does not overwrite the value
						// just stored.
						isSetLastUpdateTimeToPlayerPrefs_ = false;

						//再編集までのタイマーを再スタート
						StartCoroutine( timerRoutine() );


						//ギルド情報書き込みに成功した旨を伝える
						commonWindow.pushOneButtonWindow( msgTa.getMessage( "WindowMsg_317_Title" ), msgTa.getMessage( "WindowMsg_317_Body" ), msgTa.getMessage( "WindowMsg_OK" ) );

						isOpenEditWindow_ = false;
					}
					else
					{
						//適切でない単語が含まれています編集前の状態に戻します。再入力してください。
						string title = string.Empty;
						string body = string.Empty;

						{
							// Results -4 and -3 each choose their own message pair. After the
							// one-button window closes, editing reopens with the rejected text
							// while the guard stays set.
							switch( resultNum )
							{
							case -4://-4	禁止単語が含まれていた。
								title = "WindowMsg_319_Title";
								body = "WindowMsg_319_Body";
								break;
							
							case -3://-3	文字数オーバー
								title = "WindowMsg_318_Title";
								body = "WindowMsg_318_Body";
								break;
							}
						}
						
						commonWindow.pushOneButtonWindow( msgTa.getMessage( title ),  msgTa.getMessage( body ), msgTa.getMessage( "SystemMsg_Confirmation" ), null, delegate(Hashtable hash) {
							//再入力
							editText( text );
						});
						
					}
				});
			}
		);

		
		
	}


	
	/// <summary>
	/// Disables the edit button, then each frame shows the time left until reeditDateTime_ on the
	/// timer panel, measured on the server clock. Once that moment is reached, it shows the
	/// can-edit message and re-enables the button.
	/// </summary>
	private IEnumerator timerRoutine()
	{
		editButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		ClockTimer clockTimer = ServiceLocator<ClockTimer>.Instance;
		DateTime now = clockTimer.ServerDate;
		while( true )
		{
			now = clockTimer.ServerDate;
			if( reeditDateTime_ <= now )
			{
				break;
			}
			TimeSpan timeSpan = reeditDateTime_ - now;
			timerPanel_.Text = StringUtil.format( msgTa.getMessage( "SystemMsg_ReeditAt" ), TimeFormatter.Instance.formatTimeSpan_DH_to_HM( timeSpan ) );
			yield return null;
		}
		timerPanel_.Text = msgTa.getMessage( "SystemMsg_CanEdit" );
		editButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
	}

	/// <summary>
	/// Writes the update time seen in setup to PlayerPrefs only if it was newer than the stored
	/// one. It then clears the flag, so later calls do nothing until setup or a successful edit
	/// changes it again.
	/// </summary>
	public void saveLastWatchUpdateTime()
	{
		if( isSetLastUpdateTimeToPlayerPrefs_ )
		{
			PlayerPrefs.SetString( "guildAnnounceLastWatchUpdateTime", lastUpdateTime_.ToString() );
		}
		isSetLastUpdateTimeToPlayerPrefs_ = false;
	}
}
