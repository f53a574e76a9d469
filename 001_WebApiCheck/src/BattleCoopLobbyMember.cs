/*
 * Drives one member slot of a co-op battle lobby: Start clears the slot and loads the join-wait
 * and ready texts, then setMemberData fills in name, level, an anima icon and up to two monster
 * icons, and picks the joined or empty panel. Monster icons are borrowed from the
 * summonMonsterCache pool. They are handed back by clear, by setMemberData when a slot's ID
 * changes, and by OnDestroy. animaID and monsterID remember what is drawn, so repeated calls with
 * the same IDs leave those icons untouched.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleCoopLobbyMember : MonoBehaviour {

	[SerializeField] private GameObject	onPanel_;
	[SerializeField] private GameObject	offPanel_;
	[SerializeField] private SpriteText	lv_;
	[SerializeField] private TextMesh	name_;
	[SerializeField] private PackedSprite anima_;
	[SerializeField] private List<PackedSprite>	monster_;
	[SerializeField] private SpriteText offtext_;
	[SerializeField] private PackedSprite indicator_;

	[SerializeField] private UIButton ready_;
	[SerializeField] private SpriteText readyText_;

	private string		animaID = string.Empty;
	private monsterObject animaIcon;
	/// <summary>
	/// IDs currently drawn in the two monster slots; clear sets it to null, which forces every slot
	/// to be rebuilt on the next setMemberData.
	/// </summary>
	private string[]		monsterID;
	/// <summary>
	/// Filled only when the member is the local user, pointing at the same pooled icons as
	/// monsIcon.
	/// </summary>
	public	monsterIcon[]	ownMonsters;
	private monsterIcon[]	monsIcon;
	/// <summary>
	/// Set only when a monster icon is swapped in setMemberData; OnDestroy returns icons to the
	/// pool only when it is non-null.
	/// </summary>
	private summonMonsterCache cache;

	private GameObject animaIconInst;
	private string waitMsg = string.Empty;

	public int userID { get; private set; }
	public string userName { get; private set; }
	
	public void readyIconOn() {
		this.ready_.gameObject.SetActive(true );
	}
	public void readyIconOff() {
		this.ready_.gameObject.SetActive(false );
	}

	/// <summary>
	/// 完全にレディ状態になったか
	/// </summary>
	public bool isReadOff() {
		
		// True once the member is shown as joined and the ready icon has been hidden again.
		return ( this.ready_.gameObject.activeSelf == false && this.onPanel_.activeSelf );
		
	}

	/// <summary>
	/// メンバーのステータスを切り替える
	/// </summary>
	/// <param name="in_isMemberIN">メンバー参加中か</param>
	public void changeStatus( bool in_isMemberIN ) {
		this.onPanel_.SetActive( in_isMemberIN );
		this.offPanel_.SetActive( in_isMemberIN == false );

	}

	/// <summary>
	/// メンバーのデータをセットする
	/// </summary>
	/// <param name="in_userID">ユーザーID.</param>
	/// <param name="in_name">ユーザー名.</param>
	/// <param name="in_lv">ユーザーレベル.</param>
	/// <param name="in_animaID">アニマモンスターのID.</param>
	/// <param name="in_monsterID_0">主人公 モンスター.</param>
	/// <param name="in_monsterID_1">サポートモンスター.</param>
	/// <param name="in_onMember">参加中か</param>
	public void setMemberData( int in_userID, string in_name, int in_lv, string in_animaID, string in_monsterID_0, string in_monsterID_1 , bool in_onMember = true ) {
		//自分だったら ownMonsters[] にmonsIconを格納

		MessageTableAccessor _msgTable = Singleton<MessageTableAccessor>.Instance;
		if( name_ != null ) {
			name_.text = in_name;
		}
		lv_.Text = StringUtil.format( _msgTable.getMessage( "SystemMsg_LevelValue" ),in_lv );

		this.userID = in_userID;
		this.userName = in_name;
		// A null or "0" anima ID means none and becomes empty, so it matches the initial empty
		// animaID and no icon is built for it.
		if( in_animaID == null || in_animaID == "0" ) {
			in_animaID = string.Empty;
		}
		if( animaID != in_animaID ) {
			// The icon object is instantiated once and reused; later ID changes only re-parent it
			// and swap its sprite.
			if( animaIcon == null ) {
				animaIconInst = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "newScrollMonsterObject") ) as GameObject;
			}
			animaID = in_animaID;
			animaIcon = animaIconInst.GetComponent<monsterObject>();
			animaIconInst.transform.parent = anima_.transform;
			animaIconInst.transform.localPosition = new Vector3( 0.0f , 0.0f , -1.0f );
			animaIcon.setSprite( in_animaID );
			animaIcon.transform.localScale = Vector3.one;
		}

		int monsCount;

		// Sized once from monster_.Count; the loop below indexes slots 0 and 1, so monster_ needs
		// at least two entries.
		if (monsIcon == null) {
			monsCount = monster_.Count;
			monsIcon = new monsterIcon[monsCount];
			
		}

		string[] monsIDs = new string[]{
			in_monsterID_0,
			in_monsterID_1
		};

		if( monsterID == null ) {
			monsterID = new string[2];
		}

		bool isOwn = false;
		// The local user is always shown as joined, whatever in_onMember says, and gets
		// ownMonsters filled.
		if (in_userID.ToString() == UserDataHolder.Own.UserId) {
			if( ownMonsters == null || ownMonsters.Length == 0 ) {
				ownMonsters = new monsterIcon[2];
			}

			isOwn = true;
			changeStatus( true );
		} else {
			changeStatus( in_onMember );
		}

		for( int i = 0 ; i < 2; i++ ) {
			// A null or "0" ID, or one equal to what is already drawn, leaves that slot as it is;
			// e.g. ("12","0") after ("12","7") changes nothing.
			if( monsIDs[i] != "0" && monsIDs[i] != null && ( monsterID[i] != monsIDs[i] ) ) {
				monsterID[i] = monsIDs[i];
				cache = ServiceLocator<summonMonsterCache>.Instance;
				// The old icon is detached and returned to the pool before a new one is taken, so
				// each slot holds at most one pooled icon.
				if( monsIcon[i] != null ) {
					monsIcon[i].transform.parent = null;
					monsIcon[i].free();
					cache.MonsterIconPool.free( monsIcon[i] );
				}
				monsIcon[i] = cache.MonsterIconPool.alloc();
				// An empty ID still gets a pooled icon, but it is left without setup.
				if( monsterID[i] != string.Empty ) {
					monsIcon[i].setup( monsterID[i] );
				}
				monsIcon[i].gameObject.transform.parent = monster_[i].transform;
				monsIcon[i].gameObject.transform.localPosition = new Vector3( 0.0f , 0.0f , -1.0f );
				monsIcon[i].gameObject.transform.localScale = Vector3.one;
				monsIcon[i].gameObject.SetActive( true );
				monsIcon[i].VisibleParameter = false;
				if( isOwn ) {
					ownMonsters[i] = monsIcon[i];
				}
			}
		}
		// Every data refresh hides the signal indicator until a level is set again.
		setSignalLevel(-1);
	}

	// 受信感度アイコンセッティング
	public void setSignalLevel(int in_level)
	{
		if( this.indicator_ == null ) {
			return;
		}
		// With four animations, levels 0 to 3 show a state, while 4 or any negative level hides
		// the icon.
		if (in_level < 0 || indicator_.animations.Length <= in_level) {
			this.indicator_.gameObject.SetActive(false);
		} else {
			this.indicator_.gameObject.SetActive(true);
			this.indicator_.SetState(in_level);
		}
	}

	//現在表示しているものをクリアする。
	public void clear() {
		name_.text = "----------";
		lv_.Text = StringUtil.format( Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue" ) , " ---" );
		// Dropping monsterID makes the next setMemberData treat every slot as changed; the anima
		// icon is kept.
		monsterID = null;
		if( monsIcon != null ) {
			for( int i = 0  ;i < monsIcon.Length ; i++ ) {
				if( monsIcon[i] != null ) {
					monsIcon[i].transform.parent = null;
					monsIcon[i].free();
					ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsIcon[i] );
				}
			}
			monsIcon = null;
		}
		changeStatus( false );
	}

	void Start () {
		clear();
		this.waitMsg = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_Coop_Lobby_JoinWait" );
		this.offtext_.Text = this.waitMsg;
		ready_.gameObject.SetActive( false );
		readyText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( "SystemMsg_CoopMatchingReadyOK" );
	}

	void Update () {
	
	}
	void OnDestroy()
	{
		if (cache != null) {
			if (monsIcon != null) {
				for (int i = 0; i < monsIcon.Length; i++) {
					if (monsIcon[i] != null) {
						monsIcon[i].transform.parent = null;
						monsIcon[i].free();
						ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsIcon[i] );
						monsIcon[i] = null;
					}
				}
				monsIcon = null;
			}
		}
		if (animaIcon != null) {
			// The anima icon was instantiated rather than pooled, so it is destroyed outright.
			Destroy( animaIcon.gameObject);
			this.animaIcon = null;
		}
	}

	public void setWaitEffect( int num ) {
		this.offtext_.Text = this.waitMsg;
		// Appends one dot per step, e.g. num 3 gives the wait message plus three dots; zero or
		// negative shows the plain message.
		for( int i = 0 ; i < num ; i++ ) {
			this.offtext_.Text += "・";
		}

	}
}
