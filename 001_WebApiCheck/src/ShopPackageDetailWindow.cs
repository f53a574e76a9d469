/*
 * Shows a pack's contents as a pop-up window that is opened with an initHash of options. onStart
 * builds a full-screen mask behind the window that closes it on a tap. It reads the title, buy
 * mode, price and body text from the hash, sorts the item list, and creates one icon and one text
 * line per item, then scales the window in with input locked. Monster items come from a shared
 * icon pool and get an invisible button that opens a monster detail window; onClose returns those
 * icons to the pool and scales the window out. The close and buy handlers end the window through
 * onDelete, and the buy handlers pass a buy flag back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public class ShopPackageDetailWindow : HudScenePrefab
{	
	#region SAFARI
	[SerializeField]
	private Transform buyButtonsRoot_ = null;
	[SerializeField]
	private Vector3 onBuyButtonPos_ = Vector3.zero;
	[SerializeField]
	private Vector3 offBuyButtonPos_ = Vector3.zero;
	[SerializeField]
	private SpriteText titleText_ = null;
	[SerializeField]
	private SpriteText bodyText_ = null;
	[SerializeField]
	private SpriteText detailText_ = null;
	[SerializeField]
	private SpriteText attentionText_ = null;
	[SerializeField]
	private utilityObject priceIcon_ = null;
	[SerializeField]
	private SpriteText priceText_ = null;
	[SerializeField]
	private UIButton yesBtn_ = null;
	[SerializeField]
	private UIButton noBtn_ = null;
	[SerializeField]
	private Transform iconRoot_ = null;
	[SerializeField]
	private UIButton okBtn_ = null;
	#endregion
	private MessageTableAccessor msgTable_;
	private ItemTableAccessor itemTable_;
	private GameObject itemIcon_;

	/// <summary>
	/// Set only when initHash holds buy = true; it gates the price and body text setup.
	/// </summary>
	private bool isBuyDecide_ = false;
	/// <summary>
	/// Handle returned by pushAndroidBackKeyAction in onStart and popped in onClose.
	/// </summary>
	private int androidBackKeyId_ ;

	/// <summary>
	/// Side length of every item icon and of each monster detail button.
	/// </summary>
	const int iconSize_g = 70;
	/// <summary>
	/// Length in seconds of the open and close scale animations.
	/// </summary>
	const float scaleTime_ = 0.075f;

	private string packTitle_;

	/// <summary>
	/// Pooled monster icons handed out by createItem; onClose gives each one back to the pool.
	/// </summary>
	List<monsterIcon> monsIcons_;
	GameObject mask_;
	/// <summary>
	/// 購入ボタン表示したい時に使用
	/// </summary>
	public static readonly string buyKey_g = "buy";
	public static readonly string moneyTypeKey_g = "moneyType";
	public static readonly string priceKey_g = "price";
	public static readonly string packNameKey_g = "packName";
	//特殊なパック名表示の場合に使う
	public static readonly string extShopKey_g = "ext";
	public static readonly string bodyTextKey_g = "body";
	public static readonly string titleKey_g = "title";
	//期間限定ボーナス
	public static readonly string limitedItem_g = "limitedItem";

	protected override IEnumerator onStart( Hashtable initHash )
	{
		// The mask sits 0.2 behind the window and is sized to the whole screen, so a tap anywhere
		// outside the window closes it with a null result.
		mask_ = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask_.transform.position = transform.position + Vector3.forward * 0.2f;
		mask_.transform.localScale = Vector3.one;
		var hud = ServiceLocator<HudRoot>.Instance;
		var maskButton = mask_.GetComponent<UIButton>();
		maskButton.SetSize(hud.ScreenWidthHalf * 2, hud.ScreenHeightHalf * 2);
		maskButton.CalcSize();
		maskButton.SetValueChangedDelegate( (IUIObject obj) => { 	
			onDelete(null); } );
		
		msgTable_ = Singleton<MessageTableAccessor>.Instance;
		itemTable_ = Singleton<ItemTableAccessor>.Instance;
		itemIcon_ = SceneResources.load<GameObject>("globalAssets.unity3d","itemIcon");
		
		if( null != buyButtonsRoot_ )
		{
			// The buy flag only moves the button root between its two positions; the root stays
			// active either way.
			if( initHash.Contains( buyKey_g ) &&
				(bool)initHash[ buyKey_g ] )
			{
				buyButtonsRoot_.transform.localPosition = onBuyButtonPos_;
				isBuyDecide_ = true;
			}
			else
			{
				buyButtonsRoot_.transform.localPosition = offBuyButtonPos_;
			}

			yesBtn_.Text = msgTable_.getMessage("WindowMsg_Yes");
			noBtn_.Text = msgTable_.getMessage("WindowMsg_No");
		}
		
		// packName must be present, because ToString on a missing key would throw.
		packTitle_ = initHash[ packNameKey_g].ToString();

		//表示文字が設定されていなかったら表示
		string titleStr = string.Empty;
		if ( !initHash.ContainsKey (titleKey_g ) )
		{
			//「「{0}」セット」の形にする
			titleStr = StringUtil.format(msgTable_.getMessage("WindowMsg_355_Title"), packTitle_ );
			//XMASショップだけ余計な文字列が付かない
			if(initHash.Contains( extShopKey_g ) &&
			   (bool)initHash[ extShopKey_g ] )
				titleStr = packTitle_;

		}
		else
		{
			titleStr = initHash[titleKey_g].ToString();
		}	

		titleText_.Text = titleStr;
		
		// アイテムハッシュセット
		List< KeyValuePair<string, int> > itemsHash = (List< KeyValuePair<string, int> >)initHash[ ShopRoot.itemsHashKey_g ];
		//期間限定ボーナスはItemId0000401で固定表示したい
		if( initHash.ContainsKey( limitedItem_g ) &&
		   (bool)initHash[ limitedItem_g ] )
		{

			// This sort reorders the list object stored in initHash itself. The order is by key,
			// then by amount, with item03_0000401 pinned first. Only in this limited-bonus case is
			// the OK button shown and wired to close.
			itemsHash.Sort((KeyValuePair<string,int> x, KeyValuePair<string,int> y) => {
				//ITEMID0000401を最上位に固定
				if( "item03_0000401" == x.Key && "item03_0000401" != y.Key )
					return (-1);
				if( "item03_0000401" == y.Key && "item03_0000401" != x.Key )
					return 1;
				return x.Key.CompareTo(y.Key)!=0 ? x.Key.CompareTo(y.Key) : x.Value.CompareTo(y.Value);
			});
			
			if( null != okBtn_ )
			{
				okBtn_.Text = msgTable_.getMessage("SystemMsg_OK");
				HudUtil.setButtonDelegate(okBtn_, string.Empty, () => { onCloseBtn(); } );
			}
		}
		else
		{
			// Same key-then-amount order with no pinning; the OK button is hidden.
			itemsHash.Sort((KeyValuePair<string,int> x, KeyValuePair<string,int> y) => {
				return x.Key.CompareTo(y.Key)!=0 ? x.Key.CompareTo(y.Key) : x.Value.CompareTo(y.Value);
			});
			
			if( null != okBtn_ )
				okBtn_.gameObject.SetActive( false );
		}

		monsIcons_ = new List<monsterIcon>();
		var builder = new StringBuilder();
		foreach(var item in itemsHash)
		{ 	
			builder.Append( getItemName( item.Key, item.Value ) );
			builder.AppendLine();

			Transform item_trans = createItem( item.Key, item.Value ).transform;
			// アイコンセットします
			item_trans.parent = iconRoot_;
			// childCount already counts the icon just parented. With 3 items the factors are 1, 0
			// and -1, which place the icons at x = -74, 0 and 74: a row 74 apart, centred on
			// iconRoot_, as long as iconRoot_ starts empty.
			item_trans.localPosition = Vector3.left * ( ( itemsHash.Count / 2f - iconRoot_.childCount + 0.5f ) * 74f );
		}
		detailText_.Text = builder.ToString();
		
		if( isBuyDecide_ )
		{
			// Buy mode requires both moneyType and price in initHash.
			DataModel.MoneyType moneyType = (DataModel.MoneyType)initHash[ moneyTypeKey_g ];
			priceIcon_.AnimName = moneyType.UtilitySmallAnimName;

			int price = (int)initHash[ priceKey_g ];
			priceText_.Text = StringUtil.ToSeparatorString( price );
		
			//BodyTextの文字は指定がなかったら表示。指定があったらそっちを表示。
			if( initHash.ContainsKey( bodyTextKey_g ) )
				bodyText_.Text = initHash[ bodyTextKey_g ].ToString();
			else
			{
				bodyText_.Text = msgTable_.getMessage("WindowMsg_355_Body");
			}
			// German, French and Spanish body text is shrunk to 0.7 scale through
			// localizeTextScale.
			localizeTextScale.LangScale[] langScale = 
			{
				new localizeTextScale.LangScale("de", 0.7f),
				new localizeTextScale.LangScale("fr", 0.7f),
				new localizeTextScale.LangScale("es", 0.7f)
			};
			bodyText_.transform.localScale = (Vector3)localizeTextScale.Instance.getScale(langScale, bodyText_.transform);
		}

		androidBackKeyId_ = HudMain.Instance.pushAndroidBackKeyAction(() => { onCloseBtn(); });

		// Input is locked during the open animation; the depth from initHash is applied only after
		// the animation ends.
		UIManager.instance.LockInput();
		yield return StartCoroutine (windowScale(0.0f, 1.0f));
		UIManager.instance.UnlockInput();

		if(initHash.ContainsKey(commonWindow.depthKey_g))
		{
			transform.SetLocalPosZ((float)initHash[commonWindow.depthKey_g]);
		}
		yield return null;
	}

	/// <summary>
	/// Detaches the mask during the animation so it keeps its full-screen scale. It lerps the
	/// window scale over scaleTime_ using frame time, snaps to the end value to cover overshoot,
	/// then makes the mask a child again.
	/// </summary>
	IEnumerator windowScale(float start, float end)
	{
		mask_.transform.parent = null;
		transform.localScale = start * Vector3.one;
		var time = 0.0f;
		while(time < scaleTime_)
		{
			time += Time.deltaTime;
			transform.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
			yield return null;
		}
		transform.localScale = end * Vector3.one;
		mask_.transform.parent = transform;
	}

	protected override IEnumerator onClose()
	{
		// The back-key action is released first, so the back key no longer routes to this window
		// while it closes.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyId_);

		//モンスターアイコンリリース
		var iconPool = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool;
		foreach( var icon in monsIcons_ )
		{
			// Destroys the detail button that createItem added under the icon, found as the first
			// UIButton on the icon or its children, before the icon goes back to the shared pool.
			var monsterIcon_evoButton = icon.GetComponentInChildren<UIButton>().gameObject;
			GameObject.DestroyObject( monsterIcon_evoButton );
			icon.transform.parent = null;
			icon.free();
			iconPool.free( icon );
		}

		UIManager.instance.LockInput();
		yield return StartCoroutine(windowScale(1.0f, 0.0f));
		UIManager.instance.UnlockInput();
	}

	/// <summary>
	/// Monsters get the level/unit detail line; other items show their localized name, " x" and the
	/// amount with separators.
	/// </summary>
	string getItemName( string itemId, int amount )
	{
		string category = Singleton<ItemTableAccessor>.Instance.getCategory( itemId );
		string retStr = string.Empty;

		//モンスターで、親がいるものは親の名前とレア状態
		if (category == "monster")
		{
			retStr = getMonsterItemDetailStr(itemId, amount);
		}
		//モンスター以外はアイテム名のみで表示。
		else
		{
			retStr = msgTable_.getLocalMessageFormat( Singleton<ItemTableAccessor>.Instance.getNameId( itemId ), 1 ) + " x" + StringUtil.ToSeparatorString(amount) ;
		}

		return retStr;
	}

	string getMonsterItemDetailStr(string itemId, int amount)
	{
		var monsterTableAcc = Singleton<ItemTableAccessor>.Instance;
		var monsterId = monsterTableAcc.getParameterId(itemId);
		//アイテム名
		var itemName =  msgTable_.getLocalMessageFormat( Singleton<ItemTableAccessor>.Instance.getNameId( itemId ), 1 );
		//「ファロン＋×1」から「ファロンLv1U0×1」に変更
		var options = itemTable_.getOptions(itemId);
		MonsterTableAccessor monsterAcc = Singleton<MonsterTableAccessor>.Instance;
		// Options hold the level at index 0 and the unit at index 1 as doubles. With no options
		// the level defaults to 1 and the unit to the monster's base unit.
		int lv = options.Count <= 0 ? 1 : (int)((double)options[0]);
		int unit = options.Count <= 0 ? monsterAcc.getBaseUnit(monsterId) : (int)((double)options[1]);
		int maxUnit = monsterAcc.getMaxUnit(monsterId);
		string str = msgTable_.getMessage("SystemMsg_MonsterItemDetailFormat");
		// The format receives the name, level, unit, max unit and amount, in that order.
		return StringUtil.format(str, itemName, lv, unit, maxUnit, amount);
	}

	/// <summary>
	/// Returns the icon GameObject for one item; the caller parents it and places it.
	/// </summary>
	GameObject createItem( string itemId, int amount )
	{
		string category = itemTable_.getCategory(itemId);

		GameObject retObj = null;

		if ( "monster" == category )
		{
			monsterIcon icon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			icon.gameObject.SetActive(true);
			string monsterId = itemTable_.getParameterId(itemId);
				icon.setup( monsterId);
				icon.SetSize( iconSize_g, iconSize_g );


				//ここでモンスターアイコンに詳細に飛べるハンドラ渡す
				var protectButton = new GameObject("toDetailButton").AddComponent<UIButton>();
				protectButton.GetComponent<Renderer>().enabled = false;
				protectButton.SetSize( iconSize_g, iconSize_g );
				protectButton.transform.parent = icon.transform;
				protectButton.transform.localPosition = Vector3.zero;
				
				// The status is built once here, from the options when there are any and otherwise
				// as an initial monster, and the tap handler captures it, so every tap shows the
				// same status.
				summonMonsterStatus detailStatus = new summonMonsterStatus();
				
				var options = itemTable_.getOptions(itemId);
				if (options.Count > 0)
				{
					//Lv、Unit指定のハッシュいれて初期化**
					Hashtable setInitHash = new Hashtable();
					setInitHash.Add( summonMonsterStatus.monsterIdKey_g, monsterId );
					setInitHash.Add( summonMonsterStatus.levelKey_g, (int)((double)options[0]) );
					setInitHash.Add( summonMonsterStatus.unitKey_g, (int)((double)options[1]) );
					detailStatus.setup(setInitHash, -1, 0);
				}
				else
				{
					detailStatus.setupInitMonster(0, monsterId);
				}
				
				
				var detailWinPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetailWindow");
				//ハンドラセット
				protectButton.SetInputDelegate((ref POINTER_INFO ptr) => {
					if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						
						// The detail window is pushed 10 units in front of this window in z, and
						// this window stays visible behind it.
						Hashtable mapInit = new Hashtable();
						mapInit.Add(summonMonsterDetailPrefab.baseStatusKey_g, detailStatus);
						mapInit.Add(summonMonsterDetailPrefab.protectButtonKey_g, false );
						//ここで子窓進めちゃう**出現場所に来たウィンドウの位置
						mapInit.Add(summonMonsterDetailPrefab.depthKey_g, this.gameObject.transform.localPosition.z - 10 );
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(detailWinPrefab, mapInit);
					}
				});
				
				monsIcons_.Add( icon );
				retObj = icon.gameObject;
		}
		else
		{
			// Non-monster items are plain copies of the itemIcon prefab and are not tracked in
			// monsIcons_.
			retObj = GameObject.Instantiate(itemIcon_) as GameObject;
			itemObject item = retObj.GetComponent<itemObject>();
			item.setSprite(itemId, iconSize_g, iconSize_g);
		}

		return retObj;
	}
	
	void onCloseBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		onDelete(null);
	}
	
	void onBuyBtn()
	{	
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// The buy flag in the result hash tells the opener whether buying was confirmed;
		// onCloseBtn passes null instead.
		onDelete( new Hashtable() { { buyKey_g, true } } );
	}
	
	void onBuyCancelBtn()
	{	
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		onDelete( new Hashtable() { { buyKey_g, false } } );
	}
}
