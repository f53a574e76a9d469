/*
 * Shows the details of one inbox entry: its icon, name, amount, message and note. For an entry
 * already received it shows the time of receipt; otherwise it shows a receive button and, for
 * sellable monsters, a sell button. Awake clears the view and hides the background. Start shows
 * the background, sets the labels and computes where the receive button sits when the sell button
 * is hidden. setup fills the panel for each selected entry, clear returns it to the "select an
 * entry" prompt, and freeItemObj releases the icons.
 */
using UnityEngine;
using System;

public class InboxDetail : MonoBehaviour
{
	[SerializeField]
	private SpriteText infoText_;

	[SerializeField]
	private SpriteText name_;

	[SerializeField]
	private SpriteText receiveText_;

	[SerializeField]
	private UIButton receiveBtn_;

	[SerializeField]
	private SpriteText receiveBtnLabel_;	

	[SerializeField]
	private GameObject sellRoot_;

	[SerializeField]
	private UIButton sellBtn_;

	[SerializeField]
	private SpriteText price_;

	[SerializeField]
	private Transform iconRoot_;

	[SerializeField]
	private GameObject iconFrame_;

	[SerializeField]
	private GameObject bg_;

	[SerializeField]
	private GameObject lineObj_;

	[SerializeField]
	private SpriteText selectDetailText_;

	[SerializeField]
	private SpriteText amountText_;

	[SerializeField]
	private DetailScrollList systemMsg_;

	monsterIcon monsterIcon_;
	GameObject icon_;

	/// <summary>
	/// The authored local position of the receive button, restored whenever selling is offered.
	/// </summary>
	Vector3 defaultReceivePos_;
	/// <summary>
	/// The receive position used when no sell button is shown, moved toward the sell side; setup
	/// relies on Start having computed it.
	/// </summary>
	Vector3 centerReceivePos_;

	void Awake()
	{
		clear();
		bg_.SetActive(false);
	}

	void Start()
	{
		bg_.SetActive(true);

		var msg = Singleton<MessageTableAccessor>.Instance;
		receiveBtnLabel_.Text = msg.getMessage("SystemMsg_ReceiveInboxItem");
		selectDetailText_.Text = string.Empty;


		systemMsg_.setup();

		float receiveX,sellX,spaceX;
		receiveX = receiveBtn_.transform.position.x;
		sellX = sellBtn_.transform.position.x;

		// Half the world-space horizontal gap between the two buttons. For example, receive at
		// x=100 and sell at x=40 give spaceX=30.
		spaceX = (receiveX - sellX) / 2;

		defaultReceivePos_ = receiveBtn_.transform.localPosition;
		centerReceivePos_ = defaultReceivePos_;
		centerReceivePos_.x -= spaceX;
	}

	public void setup( InboxObject inbox, Action<inboxItem> recieveButtonCallback = null, Action<inboxItem> sellButtonCallback = null )
	{
		lineObj_.SetActive(true);
		selectDetailText_.gameObject.SetActive(false);

		var msg = Singleton<MessageTableAccessor>.Instance;
		var itemTableAccessor = Singleton<ItemTableAccessor>.Instance;

		var item = inbox.InboxItem;
		var note = string.Empty;

		// Entries already received show only the time of receipt; no receive or sell button is set
		// up here.
		if( inbox.IsRecodeObject )
		{
			note = item.NoteMessage;

			// item.Time is treated as Unix time and formatted as month, day, hour and minute.
			string dateStr = Singleton<TimeFormatter>.Instance.formatDateTime_MDHM( ClockTimer.getDateTimeByUnixTime( item.Time ), true );
		
			receiveText_.Text = StringUtil.format( msg.getMessage("SystemMsg_InboxReceivedAt"), dateStr );
			receiveText_.gameObject.SetActive(true);
		}
		else
		{
			if( item != null )
			{
				note = item.NoteMessage;
				receiveBtn_.gameObject.SetActive(true);
				receiveBtn_.SetValueChangedDelegate(
					(obj) =>
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						// The chosen inbox item is passed to the caller's handler, which does the
						// actual receiving.
						recieveButtonCallback( item );
					}
				);

				sellRoot_.gameObject.SetActive(true);
				sellBtn_.Text = msg.getMessage("SystemMsg_Sell");

				var monsterData = item.monsterData();

				// Selling is offered only for monster items whose table sell type is above 0.
				// Every other item disables and hides the sell part, shows price "0" and centres
				// the receive button.
				bool usable = false;
				if( monsterData != null )
				{
					var monsterTable = Singleton<MonsterTableAccessor>.Instance;
					int sellType = monsterTable.getSellType( monsterData.MonsterId );

					if( sellType > 0 )
					{
						usable = true;

						sellBtn_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
						sellBtn_.SetValueChangedDelegate(
							(obj) =>
							{
								ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
								sellButtonCallback( item );
							}
						);

						price_.Text = StringUtil.ToSeparatorString( item.sellPrice() );
					}
				}

				if( usable )
				{
					// Positions are set on every call because the same panel is reused across
					// entries that may differ in sellability.
					receiveBtn_.transform.localPosition = defaultReceivePos_;
				}
				else
				{
					sellBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
					sellRoot_.gameObject.SetActive( false );
					price_.Text = "0";
					receiveBtn_.transform.localPosition = centerReceivePos_;
				}
			}
		}

		setIcon( item.ItemId );

		infoText_.Text = item.Message;
		name_.Text = msg.getLocalMessageFormat( itemTableAccessor.getNameId( item.ItemId ), 1 );
		amountText_.Text = "x" + StringUtil.ToSeparatorString( item.Amount );

		string itemCategory = itemTableAccessor.getCategory(item.ItemId); 

		// Monster entries get an extended note built by createMonsterNoteString; other categories
		// show the raw note.
		if( itemCategory == "monster" ){
			systemMsg_.setText ( item.createMonsterNoteString( note ) );
		}else{
			systemMsg_.setText( note );
		}
	}


	/// <summary>
	/// Keeps at most one monster icon from the pool and one instantiated item icon, creating each
	/// on first need and reusing it. Only the one matching the item's category is active, sized 86
	/// by 86.
	/// </summary>
	private void setIcon( string itemId ){

		ItemTableAccessor itemTableAccessor = Singleton<ItemTableAccessor>.Instance;		
		string itemCategory = itemTableAccessor.getCategory(itemId); 

		if( itemCategory == "monster" ){//モンスターのアイコン
			if( null == monsterIcon_ )
			{
				monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();		
				monsterIcon_.transform.parent = iconRoot_;
				monsterIcon_.transform.localPosition = Vector3.zero;
			}

			string monsterId = itemTableAccessor.getParameterId(itemId);

			monsterIcon_.gameObject.SetActive(true);
			monsterIcon_.setup( monsterId );		
			monsterIcon_.SetSize( 86.0f,86.0f );

			if( null != icon_ )
			{
				icon_.SetActive(false);
			}
		}else{//アイテム・装備・カードのアイコン
			if( null == icon_ )
			{
				icon_ = (GameObject)GameObject.Instantiate( SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon") );
				icon_.transform.parent = iconRoot_;
				icon_.transform.localPosition = Vector3.zero;
			}

			icon_.SetActive(true);
			icon_.GetComponent<itemObject>().setSprite( itemId );
			icon_.GetComponent<SimpleSprite>().SetSize( 86.0f,86.0f );

			if( null != monsterIcon_ )
			{
				monsterIcon_.gameObject.SetActive(false);
			}
		}

		iconFrame_.SetActive(true);
	}

	/// <summary>
	/// Resets the panel to the "nothing selected" state with the prompt visible. Icons are hidden
	/// only through their frame and are released by freeItemObj.
	/// </summary>
	public void clear(){

		systemMsg_.setText(string.Empty);
		infoText_.Text = string.Empty;
		name_.Text = string.Empty;
		amountText_.Text = string.Empty;
		receiveBtn_.gameObject.SetActive(false);
		sellRoot_.gameObject.SetActive(false);
		iconFrame_.SetActive(false);
		receiveText_.gameObject.SetActive(false);
		lineObj_.SetActive(false);
		selectDetailText_.gameObject.SetActive(true);
	}



	/// <summary>
	/// Returns the monster icon to the shared pool and destroys the item icon. The references are
	/// nulled, so setIcon creates fresh ones on its next call.
	/// </summary>
	public void freeItemObj(){

		if( monsterIcon_ != null ){
			monsterIcon_.free();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIcon_ );
			monsterIcon_ = null;
		}
		
		if( icon_ != null ){
			GameObject.Destroy( icon_ );
			icon_ = null;
		}
	}

	/// <summary>
	/// Fills the prompt shown while no entry is selected, using a message-table key.
	/// </summary>
	public void setSelectText( string key ) {
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		selectDetailText_.Text = msgTable.getMessage( key );
	}

}
