/*
 * Edits and saves battle chat phrases, with ten slots for each of the three categories in STATE.
 * onStart sets up the slots and labels, loads the cached phrase table through GetMessages, and
 * waits for that callback before it activates the first category and creates a keyboard helper. A
 * slot tap runs startInput, which cleans the typed text and writes it to the display and to
 * chatTable_. Saving sends the current category's ten entries through the RPC queue. Resetting
 * fetches the defaults and resends all thirty entries. Both sequences lock input and poll
 * unsaved_, which the RPC callback clears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MessageEditPanel : MonoBehaviour
{
	public enum STATE
	{
		INTRODUCTION = 0,
		BATTLE = 1,
		WIN = 2
	};
	[SerializeField] private MessageEditBox[] entryBgButtons_;

	[SerializeField] private TextMesh[] displayStrings_;
	
	[SerializeField] private CategoryButton[] categoryButtons_;
	
	[SerializeField] private SpriteText saveButtonLbl_;
	
	[SerializeField] private SpriteText resetButtonLbl_;

	[SerializeField] public SpriteText headerMsg_;

	[SerializeField] private UIButton[] problemFrames_;

	[SerializeField] private UIRadioBtn msgTab_;

	[SerializeField] private UIButton saveBtn_;

	private KeyBoardInput keyBoard_;

	/// <summary>
	/// Starts at INTRODUCTION as the enum default, so a first ChangeState(INTRODUCTION) returns
	/// early.
	/// </summary>
	private STATE currentState_;

	/// <summary>
	/// Polled by the save and reset sequences. The RPC callback sets it false, and each sequence
	/// sets it back to true when it ends.
	/// </summary>
	private bool unsaved_ = true;

	/// <summary>
	/// Set when a save reply rejects a phrase. CheckMessages reads it to choose the dialog, then
	/// clears it.
	/// </summary>
	private bool bProblem_ = false;

	/// <summary>
	/// Set by the GetMessages callback; onStart waits on it.
	/// </summary>
	private bool finish = false;

	private int currentStartIndex_;
	private int currentEndIndex_;
	
	private BattleChatWordsCache cache_;
	private int[] enterResults_ = new int[10];

	/// <summary>
	/// Keys come from BattleChatWordsCache.getChatItemId(category, slot). The table holds edited
	/// text until a save sends it.
	/// </summary>
	private Dictionary<string, string> chatTable_ = new Dictionary<string, string>();

	public IEnumerator onStart()
	{
		MessageTableAccessor msgTbl = Singleton<MessageTableAccessor>.Instance;
		cache_ = Singleton<BattleChatWordsCache>.Instance;

		// Needs at least ten entry boxes. The index given here is the slot number that later comes
		// back to startInput.
		for(int input = 0;input < 10;input++){
			entryBgButtons_[input].Init(input);
		}

		saveButtonLbl_.Text = msgTbl.getMessage("SystemMsg_ChatSetting_Save");	
		resetButtonLbl_.Text = msgTbl.getMessage("SystemMsg_ChatSetting_Default");	

		localizeTextScale.LangScale[] saveLangList = new localizeTextScale.LangScale[]
		{ new localizeTextScale.LangScale( "de", 0.8f ) };
		localizeTextScale localizeByForScale = localizeTextScale.Instance;
		saveButtonLbl_.transform.localScale = localizeByForScale.getScale( saveLangList, saveButtonLbl_.transform );

		localizeTextScale.LangScale[] resetLangList = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale( "de", 0.8f ),
			new localizeTextScale.LangScale( "es", 0.85f )
		};
		resetButtonLbl_.transform.localScale = localizeByForScale.getScale( resetLangList, resetButtonLbl_.transform );

		foreach(CategoryButton btn in categoryButtons_)
		{
			btn.Init();
		}

		foreach( TextMesh display in displayStrings_ )
		{
			display.text = string.Empty;
		}

		this.GetMessages();
		// Polls every frame, so chatTable_ holds the loaded phrases before the category buttons
		// and the keyboard are set up.
		while(!finish){
			yield return null;
		}
		categoryButtons_[0].Activate(true);
		
		keyBoard_ = (new GameObject("keyBoardInput")).AddComponent<KeyBoardInput>();
		keyBoard_.transform.parent = transform;

		msgTab_.SetValueChangedDelegate( delegate( IUIObject obj )
		{
			if ( msgTab_.Value )
			{
				ServiceLocator< SoundPlayer >.Instance.sePlay( "nt_sys_000" );
				this.messageHeader();
			}
		} );
	}

	#region 表示の切り替え ChangeDisplay
	public void ChangeDisplayedStrings()
	{
		for( int i = 0; i < 10;i++)
		{
			// Every key for the current category must be present in chatTable_. Each frame is also
			// reset to opaque white.
			displayStrings_[ i ].text = chatTable_[ BattleChatWordsCache.getChatItemId((int)currentState_, i) ];
			problemFrames_[ i ].Color = new Color(1, 1, 1, 1);
		}

	}

	public void ChangeState(STATE passedState)
	{
		if(currentState_ == passedState)
		{
			return;
		}
		currentState_ = passedState;

		ChangeDisplayedStrings();
		
		// Activates only the button whose index equals the new state; the other two of the three
		// are deactivated.
		for(int i = 0;i <3 ;i++)
		{
			categoryButtons_[ i ].Activate( i == (int)currentState_ );
		}
	}
	#endregion

	#region 入力関連 Input
	public void startInput( int index )
	{
		ServiceLocator< SoundPlayer >.Instance.sePlay( "nt_sys_000" );
		// Blocks UI input while the keyboard is open; the input callback unblocks it.
		UIManager.instance.blockInput = true;

		StartCoroutine( keyBoard_.OpenKeyBoard(
			displayStrings_[ index ].text,
			TouchScreenKeyboardType.Default,
			delegate( string str )
			{
				UIManager.instance.blockInput = false;

				// Strips line breaks, then cuts the text to 20 characters. For example, a
				// 25-character entry keeps its first 20.
				str = str.Replace("\n", string.Empty).Replace("\r", string.Empty);
				if( str.Length > 20 )
				{
					str = str.Substring( 0, 20 );
				}
				
				string preStr = str;
				str = StringUtil.replaceDisableCharCategory( str );
				// If replaceDisableCharCategory changed the text, a warning dialog is shown, but
				// the replaced text is still kept.
				if ( preStr != str )
				{
					commonWindow.pushOneButtonWindow(
						Singleton<MessageTableAccessor>.Instance.getMessage( "WindowMsg_232_Title" ),
						Singleton<MessageTableAccessor>.Instance.getMessage( "WindowMsg_232_Body" ),
						Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_OK" ),
						null,
						null);
				}
				
				displayStrings_[ index ].text = str;
				// The edit goes only to the local table; nothing is sent until a save.
				chatTable_[ BattleChatWordsCache.getChatItemId( (int)currentState_, index ) ] = str;
			},
			true )
		);
	}
	#endregion

	public void messageHeader()
	{
		headerMsg_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_ChatSetting_Info");
	}

	#region 保存を行う Save

	private void StartSaveMessageSequence()
	{
		ServiceLocator< SoundPlayer >.Instance.sePlay( "nt_sys_000" );
		// Stays disabled until the result dialog from CheckMessages is closed, which re-enables
		// it.
		saveBtn_.SetControlState( UIButton.CONTROL_STATE.DISABLED );

		StartCoroutine( this.SaveMessageSequence() );
	}

	private IEnumerator SaveMessageSequence()
	{
		ConnectingPanel panel = ServiceLocator< ConnectingPanel >.Instance;
		panel.onEnable( ConnectingPanel.PanelType.Mini );

		UIManager.instance.LockInput();
		// SaveMessages only queues the request and yields once, so the loop below is what waits
		// for the reply.
		yield return StartCoroutine( this.SaveMessages() );
		while( unsaved_ )
		{
			yield return null;
		}
		panel.onDisable();
		UIManager.instance.UnlockInput();
		
		unsaved_ = true;

		this.CheckMessages();
	}


	private void ResetStrings()
	{
		ServiceLocator< SoundPlayer >.Instance.sePlay( "nt_sys_000" );
		StartCoroutine( this.ResetStringsSequence() );
	}

	private IEnumerator ResetStringsSequence()
	{
		ConnectingPanel panel = ServiceLocator< ConnectingPanel >.Instance;
		panel.onEnable( ConnectingPanel.PanelType.Mini );

		UIManager.instance.LockInput();
		
		// GetOriginalStrings waits for its own reply, so the defaults are in chatTable_ before all
		// three categories are sent.
		yield return StartCoroutine( this.GetOriginalStrings() );
		yield return StartCoroutine( this.SaveMessages( true ) );

		while( unsaved_ )
		{
			yield return null;
		}

		panel.onDisable();

		UIManager.instance.UnlockInput();
		
		this.ChangeDisplayedStrings();
		unsaved_ = true;
	}

	private void GetMessages()
	{
		cache_.loadWords( delegate()
        {
			// Copies the cache's word list, so edits do not change the cache until a save reply
			// calls setWord.
			this.chatTable_ = new Dictionary<string, string>( cache_.WordList );
			finish = true;
        } );
	}

	private IEnumerator SaveMessages( bool whole = false )
	{
		Hashtable deckHash = new Hashtable();
		int startIndex;
		int endIndex;
		// A whole save covers categories 0 to 2 (endIndex 3). Otherwise only the current one is
		// sent; for example, BATTLE gives startIndex 1 and endIndex 2, which is ten entries.
		if ( whole )
		{
			startIndex = (int)STATE.INTRODUCTION;
			endIndex = (int)STATE.WIN + 1;
		}
		else
		{
			startIndex = (int)currentState_;
			endIndex = startIndex + 1;
		}

		int index = 0;
		for( int table = startIndex; table < endIndex; ++table )
		{
			for( int keyNum = 0; keyNum < 10; keyNum++ )
			{
				Hashtable hash = new Hashtable();
				string key = BattleChatWordsCache.getChatItemId( table, keyNum );
				hash.Add( "chat_item_id", key );
				hash.Add( "message", chatTable_[ key ] );
				// deckHash keys run 0, 1, 2 and so on in send order, ten per category.
				deckHash.Add( index++, hash );
			}
		}

		ServiceLocator< RpcQueue >.Instance.sequential(
			delegate( object sender )
			{
				WebApiClient api = (WebApiClient)sender;
				api.setBattleChatDictionary( deckHash, delegate( object result )
				{
					// A null result still clears unsaved_, so the waiting sequence ends.
					if ( result == null )
					{
						unsaved_ = false;
						return;
					}

					Hashtable hash = (Hashtable)result;
					Hashtable user_dictionarys = (Hashtable)hash[ "user_dictionarys" ];
					if ( enterResults_ == null )
					{
						enterResults_ = new int[ 10 ];
					}

					// Per-slot results are applied only for a single-category save; a whole save
					// only ends the wait.
					if ( !whole )
					{
						foreach( DictionaryEntry message in user_dictionarys )
						{
							object id = ( (Hashtable)message.Value )[ "result_id" ];
							string chatItemId = ( (Hashtable)message.Value )[ "chat_item_id" ].ToString();

							// A negative result_id marks a rejected phrase. The slot is the last
							// two digits of the id minus one; for example, an id ending in 07
							// gives slot 6.
							bool bProblemMessage = ( int.Parse( id.ToString() ) < 0 );
							index = int.Parse(
								chatItemId.Substring( chatItemId.Length - 2, 2 ) ) - 1;
							// A rejected slot's frame gets alpha 0. An accepted slot gets alpha 1,
							// and its returned text replaces the local edit and is written to the
							// cache.
							if ( bProblemMessage )
							{
								bProblem_ = true;
								problemFrames_[ index ].Color = new Color(1, 1, 1, 0);
							}
							else
							{
								chatTable_[ chatItemId ] = ( (Hashtable)message.Value )[ "message" ].ToString();
								cache_.setWord( chatItemId, chatTable_[ chatItemId ] );
								problemFrames_[ index ].Color = new Color(1, 1, 1, 1);
							}
						}
					}

					unsaved_ = false;
				} );
			}
		);
		
		yield return null;
	}

	private IEnumerator GetOriginalStrings()
	{
		bool isWait = true;
		
		ServiceLocator< RpcQueue >.Instance.sequential(
			delegate( object sender )
			{
				WebApiClient api = (WebApiClient)sender;
				api.resetBattleChatDictionary( delegate( object result )
				{
					// Cleared before the null check, so the waiting loop ends even without a
					// result.
					isWait = false;
					
					if ( result == null )
					{
						return;
					}

					Hashtable hash = (Hashtable)result;
					Hashtable user_dictionarys = (Hashtable)hash[ "user_dictionarys" ];
					foreach( DictionaryEntry message in user_dictionarys )
					{
						string chatItemId = ( (Hashtable)message.Value )[ "chat_item_id" ].ToString();
						for( int i = 0; i < 10; ++i )
						{
							// Only ids of the current category's ten slots are written back; other
							// ids in the reply are left out.
							if ( BattleChatWordsCache.getChatItemId( (int)currentState_, i ) == chatItemId )
							{
								chatTable_[ chatItemId ] = ( (Hashtable)message.Value )[ "message" ].ToString();

								cache_.setWord( chatItemId, chatTable_[ chatItemId ] );
							}
						}
					}
				} );
			}
		);

		while ( isWait )
		{
			yield return null;
		}
	}

	private void CheckMessages()
	{
		MessageTableAccessor msgTblAc = Singleton<MessageTableAccessor>.Instance;
		// Picks between two dialogs. Closing either one re-enables the save button.
		if( bProblem_ )
		{
			commonWindow.pushOneButtonWindow(
				msgTblAc.getMessage( "WindowMsg_200_Title" ),
				msgTblAc.getMessage( "WindowMsg_200_Body" ),
				msgTblAc.getMessage( "SystemMsg_OK" ),
				null,
				delegate( Hashtable hash )
				{
					saveBtn_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
				},
				0.0f );
		
			bProblem_ = false;
		}
		else
		{
			commonWindow.pushOneButtonWindow(
				msgTblAc.getMessage( "WindowMsg_199_Title" ),
				msgTblAc.getMessage( "WindowMsg_199_Body" ),
				msgTblAc.getMessage( "SystemMsg_OK" ),
				null,
				delegate( Hashtable hash )
				{
					saveBtn_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
				},
				0.0f );
		}
	}
	#endregion

	#region OnDestroy

	void OnDestroy()
	{
		// The keyboard object was created in onStart and is destroyed with the panel.
		Destroy(keyBoard_.gameObject);
	}

	#endregion
}
