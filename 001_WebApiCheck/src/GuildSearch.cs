/*
 * Drives the guild search panel, where Awake fills the labels, builds the policy choices and hides
 * the rows that are not offered. init must be called before use: it stores the callback, resets
 * the search conditions in data_ and shows them. The edit buttons change data_ through input
 * windows or simple toggles, and isRunEvent_ keeps windowed edits and searches from overlapping
 * until each window's callback clears it. search either looks up one guild by code and raises
 * ToOther, or sends every condition and raises Search with the returned guild_list. Countries are
 * chosen from a lazily built list of localized region names and mapped back to ids by comparing
 * names.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;


public class GuildSearch : MonoBehaviour
{
	[SerializeField] private SpriteText nameTitleText_;
	[SerializeField] private SpriteText nameDescText_;
	[SerializeField] private TextMesh nameText_;
	[SerializeField] private UIButton editNameButton_;

	[SerializeField] private SpriteText trophyTitleText_;
	[SerializeField] private SpriteText trophyText_;
	[SerializeField] private UIButton editTrophyButton_;
	
	[SerializeField] private SpriteText policyTitleText_;
	[SerializeField] private SpriteText policyText_;
	[SerializeField] private UIButton editPolicyButton_;
	
	[SerializeField] private SpriteText memberTitleText_;
	[SerializeField] private SpriteText minMemberText_;
	[SerializeField] private UIButton editMinMemberButton_;
	[SerializeField] private SpriteText maxMemberText_;
	[SerializeField] private UIButton editMaxMemberButton_;

	[SerializeField] private SpriteText canJoinTitleText_;
	[SerializeField] private SpriteText canJoinText_;
	[SerializeField] private UIButton editCanJoinButton_;
	[SerializeField] private SpriteText activityTitleText_;
	[SerializeField] private SpriteText activityText_;
	[SerializeField] private UIButton editActivityButton_;

	[SerializeField] private SpriteText levelTitleText_;
	[SerializeField] private SpriteText levelText_;
	[SerializeField] private UIButton editLevelButton_;

	[SerializeField] private SpriteText countryTitleText_;
	[SerializeField] private SpriteText countryText_;
	[SerializeField] private UIButton editCountryButton_;

	[SerializeField] private SpriteText guildCodeSearchTitleText_;
	[SerializeField] private UIButton guildCodeSearchCheckbox_;
	[SerializeField] private PackedSprite guildCodeSearchCheckIcon_;

	[SerializeField] private UIButton searchRunButton_;
	[SerializeField] private SpriteText panelDescText_;
	[SerializeField] private PackedSprite partition_;

	[SerializeField] private GameObject activityObjRoot_;	// 将来用
	[SerializeField] private GameObject levelObjRoot_;		// 将来用
	[SerializeField] private GameObject countryObjRoot_;
	[SerializeField] private GameObject paramMask_;


	/// <summary>
	/// Current search conditions; the constructor and init both reset them through clear.
	/// </summary>
	class Data
	{
		public Data()
		{
			clear();
		}

		public bool GuildCodeSearch { get; set; }
		public string Name { get; set; }
		public int PolicyIndex { get; set; }
		public int Trophy { get; set; }
		public int MinMember { get; set; }
		public int MaxMember { get; set; }
		public bool CanJoin { get; set; }
		public int Activity { get; set; }
		public int Level { get; set; }
		public int CountryId { get; set; }

		public void clear()
		{
			GuildCodeSearch = false;
			Name = string.Empty;
			PolicyIndex = 0;
			Trophy = 0;
			// The member range starts as the full 1 to max span from the settings table, the same
			// bounds clampMember enforces.
			MinMember = 1;
			MaxMember = (int)Singleton<Guild_settingsTableAccessor>.Instance.getMax_members();
			CanJoin = false;
			Activity = 0;
			Level = 0;
			CountryId = -1;	//「すべて」
		}
	}
	
	/// <summary>
	/// Pairs the id sent to the server with the text shown on the policy button.
	/// </summary>
	class PolicyData
	{
		public PolicyData( string id, string message ){
			Id = id;
			Message = message;
		}
		
		public string Id { get; set; }
		public string Message { get; set; }
	}


	/// <summary>
	/// Digit limits for the number input windows: trophy up to 4 digits, member counts up to 2.
	/// </summary>
	private readonly int maxTrophyDigit_ = 4;
	private readonly int maxMemberDigit_ = 2;
	
	private Data data_;
	private GuildView.GuildViewEventCallback callback_;
	/// <summary>
	/// Set before a window or request opens and cleared in its callback; while true, search and the
	/// windowed editors return at once. Policy, can-join, country and code toggles do not check it.
	/// </summary>
	private bool isRunEvent_;
	/// <summary>
	/// Captured in Awake and restored when code search is turned off.
	/// </summary>
	private Vector3 nameTitleTextBasePos_;
	private float partitionWidth_ = 748f;
	
	private List<PolicyData> policyDataList_;
	
	// 国名リスト
	private MessageTableAccessor msgTable;
	/// <summary>
	/// These country fields are filled lazily by initCountryData; the msgTable in Awake is a local
	/// variable, so the field stays null until then.
	/// </summary>
	private Region_settingTableAccessor regionTable;
	private List<string> searchRegionStrings;


	private void Awake()
	{
		// Local variable that shadows the msgTable field.
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		panelDescText_.Text = msgTable.getMessage( "SystemMsg_GuildSearchDesc" );
		nameTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildName" );
		nameDescText_.Text = msgTable.getMessage( "SystemMsg_MatchPartialInitial" );
		policyTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildPolicy" );
		trophyTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildDemandTrophy" );
		searchRunButton_.Text = msgTable.getMessage( "SystemMsg_Search" );
		memberTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildMemberCount" );
		canJoinTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildSearchSubject" );
		activityTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildBattleActivity" );
		levelTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildMinLevel" );
		guildCodeSearchTitleText_.Text = msgTable.getMessage( "SystemMsg_IndexSearch" );
		countryTitleText_.Text = msgTable.getMessage( "SystemMsg_GuildCountry" );
		
		data_ = new Data();
		nameTitleTextBasePos_ = nameTitleText_.transform.localPosition;
		setupButtonDel();
		
		// Only Spanish gets a smaller trophy title, scaled to 0.76.
		localizeTextScale.LangScale[] scales = new localizeTextScale.LangScale[]{
			new localizeTextScale.LangScale( "es", 0.76f )
		};
		trophyTitleText_.transform.localScale = localizeTextScale.Instance.getScale( scales, trophyTitleText_.transform );
		
		{// 方針リストの作成
			policyDataList_ = new List<PolicyData>();
			// Entry 0 has an empty id, so the default PolicyIndex of 0 sends an empty policy id;
			// table keys follow at indices 1 to Count in Keys order.
			policyDataList_.Add( new PolicyData( string.Empty, msgTable.getMessage( "SystemMsg_NoneChoice" ) ) );
			Guild_policyTableAccessor tbl = Singleton<Guild_policyTableAccessor>.Instance;
			for( int i = 0; i < tbl.Count; i ++ ){
				string key = tbl.Keys[i];
				string strId = tbl.getMsg_id( key );
				policyDataList_.Add( new PolicyData( key, msgTable.getMessage( strId ) ) );
			}
		}
		
		// Hiding the row does not remove the condition: CountryId stays -1 and is still sent with
		// every normal search.
		bool bEnable = Singleton<DefinesTableAccessor>.Instance.getValueBool( "guildSearchCountryIdEnable" );	// 国ＩＤ検索の有効判定
		if( !bEnable ){
			countryObjRoot_.SetActive( false );
		}
		
		activityObjRoot_.SetActive(false);	// 将来用に非表示
		levelObjRoot_.SetActive(false);		// 将来用に非表示
	}

	/// <summary>
	/// Runs after Awake, each time the panel is opened, so old conditions are discarded; for
	/// example, the trophy shows 0 through separator formatting and the minimum member count shows
	/// 1.
	/// </summary>
	public void init( GuildView.GuildViewEventCallback callback )
	{
		callback_ = callback;
		data_.clear();
		
		nameText_.text = data_.Name;
		policyText_.Text = policyDataList_[ data_.PolicyIndex ].Message;
		trophyText_.Text = StringUtil.ToSeparatorString( data_.Trophy );
		minMemberText_.Text = data_.MinMember.ToString();
		maxMemberText_.Text = data_.MaxMember.ToString();
		canJoinText_.Text = getCanJoidText( data_.CanJoin );
		activityText_.Text = string.Empty;
		levelText_.Text = "0";
		countryText_.Text = GuildInfo.getAdjustCountryName( data_.CountryId );
		// Passing false restores the name title position, shows the partial-match hint and hides
		// paramMask_.
		setGuildCodeSearch( data_.GuildCodeSearch );
		
		partition_.SetSize( partitionWidth_, partition_.height );
		partition_.CalcSize();
		
		// Clears the busy flag so input is accepted right after init.
		isRunEvent_ = false;
	}
	
	

	private void setupButtonDel()
	{
		HudUtil.setButtonDelegate( searchRunButton_, "nt_sys_000", search, false );
		HudUtil.setButtonDelegate( editNameButton_, "nt_sys_000", editName, false );
		HudUtil.setButtonDelegate( editPolicyButton_, "nt_sys_000", editPolicy, false );
		HudUtil.setButtonDelegate( editTrophyButton_, "nt_sys_000", editTrophy, false );
		HudUtil.setButtonDelegate( editMinMemberButton_, "nt_sys_000", editMinMember, false );
		HudUtil.setButtonDelegate( editMaxMemberButton_, "nt_sys_000", editMaxMember, false );
		HudUtil.setButtonDelegate( editCanJoinButton_, "nt_sys_000", editCanJoin, false );
		HudUtil.setButtonDelegate( editActivityButton_, "nt_sys_000", editActivity, false );
		HudUtil.setButtonDelegate( editLevelButton_, "nt_sys_000", editLevel, false );
		HudUtil.setButtonDelegate( editCountryButton_, "nt_sys_000", editCountry, false );
		HudUtil.setButtonDelegate( guildCodeSearchCheckbox_, "nt_sys_000", editGuildCodeSearch, false );
	}

	/// <summary>
	/// The flag is set before validation, so taps during the check or the request are ignored.
	/// </summary>
	private void search()
	{
		if( isRunEvent_ )
			return;
		
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		isRunEvent_ = true;
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		
		if( data_.GuildCodeSearch ){// アルファベット検索
			// （メモ）対していない・長すぎるなどのNG通知
			if( string.IsNullOrEmpty( data_.Name ) || !Regex.IsMatch( data_.Name, @"\S" ) ){
				commonWindow.pushOneButtonWindow(
					msgTA.getMessage("WindowMsg_104_Title"),
					msgTA.getMessage("WindowMsg_104_Body"),
					msgTA.getMessage("WindowMsg_OK"),
					null,
					delegate( Hashtable hash ) {
						isRunEvent_ = false;
					} );
				return;
			}
			
			// The block-only connecting panel stays up until the result callback hides it, before
			// either branch runs.
			connectingPanel.onEnable( ConnectingPanel.PanelType.BlockOnly );
			
			ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
				WebApiClient apiClient = (WebApiClient)sender;
				apiClient.getGuildInfoByGcode( data_.Name,
					delegate( object result ) {
						
						connectingPanel.onDisable();
						HashAccessor ha = new HashAccessor((Hashtable)result);
						// A guild_id key counts as a hit, and the whole result is wrapped in a
						// GuildDataHolder for the ToOther event.
						if( ha.hasKey("guild_id") ) {		// ヒット！ 検索成功
							GuildDataHolder gdh = new GuildDataHolder();
							gdh.setInfo( ha.Hashtable );
							
							Hashtable hash = new Hashtable();
							hash.Add( "guildData", gdh );	// 検索したギルドに飛びたい
							callback_( GuildView.EventId.ToOther, hash );
							isRunEvent_ = false;
						} else {			// アルファベット検索：検索失敗
							// （メモ）対象なしのNG通知
							commonWindow.pushOneButtonWindow(
								msgTA.getMessage("WindowMsg_102_Title"),
								msgTA.getMessage("WindowMsg_102_Body"),
								msgTA.getMessage("WindowMsg_OK"),
								null,
								delegate( Hashtable hash ) {
									isRunEvent_ = false;
								} );
						}
					}
				);
			});
		}
		else {	// 通常検索

			// （メモ）対していない・長すぎるなどのNG通知
			if( !string.IsNullOrEmpty( data_.Name ) && !Regex.IsMatch( data_.Name, @"\S" ) ){
				commonWindow.pushOneButtonWindow(
						msgTA.getMessage("WindowMsg_104_Title"),
						msgTA.getMessage("WindowMsg_104_Body"),
						msgTA.getMessage("WindowMsg_OK"),
						null,
						delegate( Hashtable hash ) {
					isRunEvent_ = false;
				} );
				return;
			}
		
			connectingPanel.onEnable( ConnectingPanel.PanelType.BlockOnly );
			
			ServiceLocator<RpcQueue>.Instance.sequential( delegate( object sender ) {
				WebApiClient apiClient = (WebApiClient)sender;

				// Policy is sent as the selected entry's id, not its index.
				apiClient.guildSearch( data_.Name ,
									data_.Trophy,
									data_.MinMember,
									data_.MaxMember,
									policyDataList_[ data_.PolicyIndex ].Id,
									data_.CanJoin,
									data_.Activity,
									data_.Level,
									data_.CountryId,
				delegate(object result) {
						connectingPanel.onDisable();
						HashAccessor ha = new HashAccessor((Hashtable)result);
						// A hit needs a non-negative result and a non-empty guild_list; anything
						// else shows the no-hit window 102. Sort type None keeps the order the
						// server returned.
						if ((0 <= ha.getInt("result")) && (ha.getHash("guild_list") != null) && (0 < ha.getHash("guild_list").Count)) {
							Hashtable hash = new Hashtable();
							hash.Add( GuildList.listHashKey_g, ha.getHash("guild_list") );
							hash.Add( GuildList.sortTypeKey_g, GuildList.SortType.None );	//NOTE 並び順はヒットした順で
							callback_( GuildView.EventId.Search, hash );
							isRunEvent_ = false;
						}
						else {
							// （メモ）対象なしのNG通知
							commonWindow.pushOneButtonWindow(
								msgTA.getMessage("WindowMsg_102_Title"),
								msgTA.getMessage("WindowMsg_102_Body"),
								msgTA.getMessage("WindowMsg_OK"),
								null,
								delegate( Hashtable hash ) {
									isRunEvent_ = false;
								} );
						}
					});
				});
		}
	}

	/// <summary>
	/// Title and body text depend on the search mode, and the length limit comes from the settings
	/// table. The name changes only on "yes"; a cancel or null hash keeps it, and the flag is
	/// always cleared.
	/// </summary>
	private void editName()
	{
		if( isRunEvent_ )
			return;

		isRunEvent_ = true;

		Guild_settingsTableAccessor gstbl = Singleton<Guild_settingsTableAccessor>.Instance;
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		string title = string.Empty;
		string message = string.Empty;
		
		if( data_.GuildCodeSearch ){	// アルファベット検索のタグ入力
			title = msgTA.getMessage( "WindowMsg_313_Title" );
			message = msgTA.getMessage( "WindowMsg_313_Body" );
		}
		else {
			title = msgTA.getMessage( "WindowMsg_076_Title" );
			message = msgTA.getMessage( "WindowMsg_076_Body" );
		}
		commonWindow.pushInputWindow(
				title,
				message,
				data_.Name , (int)gstbl.getMax_name_length(), null,
				delegate( Hashtable hash ) {
			if( hash != null )
			{
				HashAccessor ha = new HashAccessor( hash );
				if( "yes" == ha.getString( "ans" ) )
				{
					data_.Name = ha.getString( commonWindow.messageKey_g );
					nameText_.text = data_.Name;
				}
			}

			isRunEvent_ = false;
		});
	}

	/// <summary>
	/// Cycles through the list and wraps around: with 3 entries, 0 goes to 1, then 2, then back to
	/// 0.
	/// </summary>
	private void editPolicy()
	{
		++data_.PolicyIndex;
		data_.PolicyIndex %= policyDataList_.Count;
		policyText_.Text = policyDataList_[ data_.PolicyIndex ].Message;
	}

	/// <summary>
	/// Input that does not parse is ignored; apart from the digit limit, the value is not
	/// range-checked here.
	/// </summary>
	private void editTrophy()
	{
		if( isRunEvent_ )
			return;

		isRunEvent_ = true;

		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushNumInputWindow(
				msgTA.getMessage( "WindowMsg_079_Title" ),
				msgTA.getMessage( "WindowMsg_079_Body" ),
				data_.Trophy , maxTrophyDigit_, null,
				delegate( Hashtable hash ) {
			if( hash != null )
			{
				HashAccessor ha = new HashAccessor( hash );
				if( "yes" == ha.getString( "ans" ) )
				{
					string valString = ha.getString( commonWindow.messageKey_g );
					int val = 0;
					if( int.TryParse( valString, out val ) )
					{
						data_.Trophy = val;
						trophyText_.Text = StringUtil.ToSeparatorString( val );
					}
				}
			}

			isRunEvent_ = false;
		});
	}

	/// <summary>
	/// The value is clamped to the settings range and then capped at the current maximum, so the
	/// minimum never exceeds it. With a setting max of 30 and MaxMember 10, entering 50 clamps to
	/// 30 and is capped to 10.
	/// </summary>
	private void editMinMember()
	{
		if( isRunEvent_ )
			return;

		isRunEvent_ = true;

		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushNumInputWindow(
				msgTA.getMessage( "WindowMsg_314_Title" ),
				msgTA.getMessage( "WindowMsg_314_Body" ),
				data_.MinMember , maxMemberDigit_, null,
				delegate( Hashtable hash ) {
			if( hash != null )
			{
				HashAccessor ha = new HashAccessor( hash );
				if( commonWindow_ContentYesNo.isResultYes(hash) )
				{
					string valString = ha.getString( commonWindow.messageKey_g );
					int val = 0;
					if( int.TryParse( valString, out val ) )
					{
						int setVal = clampMember( val );
						if( data_.MaxMember < setVal ) setVal = data_.MaxMember;
						data_.MinMember = setVal;
						minMemberText_.Text = setVal.ToString();
					}
				}
			}

			isRunEvent_ = false;
		});
	}

	/// <summary>
	/// Mirrors editMinMember: with MinMember 5, entering 0 clamps to 1 and is then raised to 5.
	/// </summary>
	private void editMaxMember()
	{
		if( isRunEvent_ )
			return;

		isRunEvent_ = true;
		
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushNumInputWindow(
				msgTA.getMessage( "WindowMsg_315_Title" ),
				msgTA.getMessage( "WindowMsg_315_Body" ),
				data_.MaxMember , maxMemberDigit_, null,
				delegate( Hashtable hash ) {
			if( hash != null )
			{
				HashAccessor ha = new HashAccessor( hash );
				if( commonWindow_ContentYesNo.isResultYes(hash) )
				{
					string valString = ha.getString( commonWindow.messageKey_g );
					int val = 0;
					if( int.TryParse( valString, out val ) )
					{
						int setVal = clampMember( val );
						if( data_.MinMember > setVal ) setVal = data_.MinMember;
						data_.MaxMember = setVal;
						maxMemberText_.Text = setVal.ToString();
					}
				}
			}

			isRunEvent_ = false;
		});
	}

	/// <summary>
	/// Switches between the can-join text and the all text.
	/// </summary>
	private void editCanJoin()
	{
		data_.CanJoin = !data_.CanJoin;
		canJoinText_.Text = getCanJoidText( data_.CanJoin );
	}

	private void editActivity()
	{
	}
	
	private void editLevel()
	{
	}
	
	
	/// <summary>
	/// The opening index is where the localized name of the current id sits in the list; -1 or no
	/// match opens at index 0, the all entry.
	/// </summary>
	private void editCountry()
	{
		initCountryData();
		
		int initialIndex = 0;
		int count = searchRegionStrings.Count;
		if( 0 <= data_.CountryId ) {
			string setCountryName = msgTable.getMessage( regionTable.getMsg( data_.CountryId.ToString() ) );
			for( int i = 0; i < count; i ++ ) {
				if( searchRegionStrings[i].CompareTo( setCountryName ) == 0 ) {
					initialIndex = i;
					break;
				}
			}
		} 
		else {
			initialIndex = 0;
		}
		
		commonWindow.pushButtonSelect(
			msgTable.getMessage( "WindowMsg_561_Title" ),
			string.Empty,
			searchRegionStrings,
			initialIndex,
			null,
			delegate( Hashtable res ) {
				// Index 0 stores -1 (all). Any other index is mapped back by scanning ids from 0
				// and comparing localized names, so the first id with a matching name wins. If no
				// index comes back, CountryId is left unchanged.
				if( res != null && res.ContainsKey( commonWindow.returnButtonIndex_g ) ) {
					// 国エリアの番号を設定
					initialIndex = (int)res[ commonWindow.returnButtonIndex_g ];
					if( 0 < initialIndex ) {
						string selectRegionName = searchRegionStrings[ initialIndex ];
						for( int i = 0; i < count; i ++ ) {
							string checkRegionName = msgTable.getMessage( regionTable.getMsg( i.ToString() ) );
							if( checkRegionName.CompareTo( selectRegionName ) == 0 ) {
								data_.CountryId = i;
								break;
							}
						}
					}
					else {	// 未設定
						data_.CountryId = -1;
					}
				}

				if( data_.CountryId > 249 ) {
					data_.CountryId = 0;
				}

				// 国名表示
				countryText_.Text = GuildInfo.getAdjustCountryName( data_.CountryId );
			},
			commonWindow_ContentButtonSelect.BtnNumOneLine.TwoBtn,
			-20.0f );
	}
	
	// 国リストを初期化（ データをつくっておき、全地域表示から国名でソートする ）
	private void initCountryData() {
		// The list is built only once; later calls reuse it and the cached tables.
		if( msgTable == null ) {
			msgTable = Singleton<MessageTableAccessor>.Instance;
		}
		
		if( regionTable == null ) {
			regionTable = Singleton<Region_settingTableAccessor>.Instance;
		}
		
		if( searchRegionStrings == null ) {
			// リストを作成
			searchRegionStrings = new List<string>();
			// ID 0 の地域は、先頭に追加する
			// （メモ）一度Addした値が変わるとソートが不安定になるためAdd前にローカライズ化
			string firstRegionName = msgTable.getMessage( regionTable.getMsg( "0" ) );
			for( int i = 0; i < regionTable.Count; i ++ ) {
				string name = msgTable.getMessage( regionTable.getMsg( i.ToString() ) );
				if( i != 0 ) {
					searchRegionStrings.Add( name );
				}
			}
			// Sorting happens before the two inserts, so the final order is the all entry, then
			// region 0, then the rest alphabetically. For regions 0 to 3 this gives all, name0,
			// then sorted name1 to name3.
			searchRegionStrings.Sort();
			
			searchRegionStrings.Insert( 0, firstRegionName );
			// 先頭に「全地域」を追加する
			string allCountry = msgTable.getMessage("SystemMsg_GuildSearchDefaultAll");
			searchRegionStrings.Insert( 0, allCountry );
		}
	}
	
	private void editGuildCodeSearch()
	{
		setGuildCodeSearch( !data_.GuildCodeSearch );
	}

	private string getCanJoidText( bool value )
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		if( value ){
			return msgTA.getMessage( "SystemMsg_GuildCanJoin2" );
		}
		return msgTA.getMessage( "SystemMsg_GuildAll" );
	}
	
	/// <summary>
	/// The typed name is kept when the mode changes, so the same text becomes the guild code. In
	/// code mode the title's y position is taken from the edit button and paramMask_ is shown.
	/// </summary>
	private void setGuildCodeSearch( bool active )
	{		
		data_.GuildCodeSearch = active;	// ギルドコード検索　有効判定
		guildCodeSearchCheckIcon_.gameObject.SetActive( active );
		
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		if( active ) {
			nameTitleText_.Text = msgTA.getMessage( "SystemMsg_GuildTag" );
			nameTitleText_.transform.localPosition = new Vector3( 
				nameTitleTextBasePos_.x, editNameButton_.transform.localPosition.y, nameTitleTextBasePos_.z );//y座標だけボタンに合わせて装飾テキストを配置する
			nameDescText_.gameObject.SetActive( false );
			paramMask_.SetActive( true );
		} 
		else {
			nameTitleText_.Text = msgTA.getMessage( "SystemMsg_GuildName" );
			nameTitleText_.transform.localPosition = nameTitleTextBasePos_; 	// 初期位置に戻す
			nameDescText_.gameObject.SetActive( true );
			paramMask_.SetActive( false );
		}
	}

	/// <summary>
	/// Uses the same bounds as Data.clear: with a setting max of 30, 0 becomes 1 and 45 becomes 30.
	/// </summary>
	private int clampMember( int val )
	{
		int minMemberNum = 1;
		int maxMemberNum = (int)Singleton<Guild_settingsTableAccessor>.Instance.getMax_members();
		return Mathf.Clamp( val , minMemberNum, maxMemberNum );
	}
}
