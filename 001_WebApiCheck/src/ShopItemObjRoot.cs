/*
 * Drives one row of a shop list: it hosts a filling prefab that carries the row's item-specific
 * behaviour, lays out a price next to a currency mark, and can grey the row out with a mask. Start
 * wires the background, price-background and title buttons so a tap goes through pressButton to
 * the filling's main action, while a mask tap goes to the filling's mask handler. The price, title
 * and mask buttons copy their press and release onto the background button so the whole row looks
 * pressed. setFilling must run before any tap, since the tap handlers dereference filling_.
 * setPrice and setPriceTextMesh are alternatives, each hiding the other's text object.
 */
using UnityEngine;

[RequireComponent(typeof(UIListItemContainer))]
public class ShopItemObjRoot : MonoBehaviour
{
	#region SAFARI
	[SerializeField]
	private UIButton bgButton_ = null;
	[SerializeField]
	private UIButton nameButton_ = null;
	[SerializeField]
	private SpriteText name_ = null;
	[SerializeField]
	private utilityObject costMark_ = null;
	[SerializeField]
	private SpriteText priceText_ = null;
	[SerializeField]
	private TextMesh priceTextMesh_ = null;
	[SerializeField]
	private Transform itemFillingRoot_ = null;
	[SerializeField]
	private UIButton maskObj_ = null;
	[SerializeField]
	private PackedSprite infoIcon_ = null;
	[SerializeField]
	private UIButton priceBG_ = null;
	[SerializeField]
	private UIButton titleButton_ = null;
	#endregion
	Vector3 maskPos_;
	/// <summary>
	/// Created by the first setFilling call and reused by later calls.
	/// </summary>
	ShopItemObjFillingBase filling_ = null;

	public ShopItemObjFillingBase Filling
	{
		get{ return filling_; } 
	}
	
	public bool ToDetail
	{
		get;
		set;
	}
	
	public UIButton Button
	{
		get{ return bgButton_; }
	}
	
	void Start()
	{
		bgButton_.SetInputDelegate( (ref POINTER_INFO ptr) => 
									{
										if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
										{
											pressButton();
										}
									});

		// The mask covers the background button, so its presses are shown on the background
		// button; a tap returns that button to NORMAL after reaching the filling.
		maskObj_.SetInputDelegate( (ref POINTER_INFO ptr) => 
									{
										if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
										{
											pressMaskButton();
											bgButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
										}
										else if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS )
										{
											bgButton_.SetControlState( UIButton.CONTROL_STATE.ACTIVE );
										}
										else if( ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
												 ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF )
										{
											bgButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
										}
									});

		setupButton(priceBG_);
		setupButton(titleButton_);
	}

	/// <summary>
	/// Shared handler for the price background and title buttons: the same tap action as the
	/// background button, plus copying the press state onto it.
	/// </summary>
	void setupButton(UIButton button)
	{
		button.SetInputDelegate( (ref POINTER_INFO ptr) => 
									{
										if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
										{
											pressButton();
											bgButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
										}
										else if( ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS )
										{
											bgButton_.SetControlState( UIButton.CONTROL_STATE.ACTIVE );
										}
										else if( ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE ||
												 ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF )
										{
											bgButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
										}
									});
	}

	/// <summary>
	/// On the first call it instantiates fillingObj, appends "_" and buildingId to this
	/// GameObject's name after passing it through StringUtil.replaceClone, and parents the copy at
	/// the origin of itemFillingRoot_. Later calls ignore fillingObj and only re-run setup on the
	/// existing filling with the new id and callbacks.
	/// </summary>
	public void setFilling( GameObject fillingObj, string buildingId, System.Action<string> buildCallback, System.Action<string> tapCallback = null )
	{
		if (filling_ != null)
		{
			filling_.setup(buildingId, this, buildCallback, tapCallback);
		}
		else
		{
			name = StringUtil.replaceClone(name) + "_" + buildingId;

			var obj = Instantiate(fillingObj) as GameObject;
			filling_ = obj.GetComponent<ShopItemObjFillingBase>();
			filling_.setup( buildingId, this, buildCallback, tapCallback );
			
			obj.transform.parent = itemFillingRoot_;
			obj.transform.localPosition = Vector3.zero;
		}
	}

	public void setName( string name )
	{
		name_.Text = name;
	}
	
	/// <summary>
	/// Returns false and turns the price red when the price can't be paid: against the wallet for
	/// moneyType when pGemNum is -1, otherwise against pGemNum. With a null moneyType the currency
	/// mark is hidden, text replaces the formatted price, and true is returned with no check.
	/// </summary>
	public bool setPrice( DataModel.MoneyType moneyType, int price, string text = "", int pGemNum = -1 )
	{
		priceTextMesh_.gameObject.SetActive(false);
		priceText_.Text = StringUtil.ToSeparatorString(price);
		if ( null == moneyType )
		{
			costMark_.gameObject.SetActive(false);
			priceText_.Text = text;
			
			// The text width is the gap between the largest and smallest vertex x, both starting
			// at 0.
			Vector3[] vertices = priceText_.GetVertices();
			float right = 0f;
			float left = 0f;
			for (int i=0; i<vertices.Length; i++)
			{
				float x = vertices[i].x;
				if (x > right)
				{
					right = x;
				}							
				else if (x < left)
				{
					left = x;
				}
			}
			
			float size = right - left;
			//左下詰め
			priceText_.gameObject.transform.localPosition = new Vector3( -(size / 2f), 3f , -1f);					
		}
		else
		{
			costMark_.AnimName = moneyType.UtilityAnimName;
			float costMarkSize = (costMark_.SpriteObject.GetComponent<PackedSprite>().width * costMark_.transform.localScale.x);
			
			Vector3[] vertices = priceText_.GetVertices();
			float right = 0f;
			float left = 0f;
			for (int i=0; i<vertices.Length; i++)
			{
				float x = vertices[i].x;
				if (x > right)
				{
					right = x;
				}							
				else if (x < left)
				{
					left = x;
				}
			}
			
			float size = right - left;
			// Example: a mark width of 20, MARGIN 10 and a text width of 40 give allSize 70. The
			// mark goes to x = -25 and the text to x = -(35 - 20 - 10) = -5. Prices of 1,000,000
			// and up use the narrower margin of 6.
			float MARGIN=10f;
			if( 1000000 <= price )
				MARGIN=6f;
			float allSize = costMarkSize + MARGIN + size;
			costMark_.transform.localPosition = new Vector3( -((allSize - costMarkSize) / 2f), 0f , -1f);
			priceText_.gameObject.transform.localPosition = new Vector3( -((allSize / 2f) - costMarkSize - MARGIN), 3f , -1f);

			if( -1 == pGemNum )
			{
				if( UserDataHolder.Own.Status.getWallet( moneyType ).Value < price )
				{
					priceText_.Color = Color.red;
					return false;
				}	
			}
			else
			{
				if( pGemNum < price )
				{
					priceText_.Color = Color.red;
					return false;
				}
			}	
		}

		return true;
	}
	
	/// <summary>
	/// Uses the same layout and the same affordability rules as setPrice, but for the TextMesh
	/// label, whose width comes from its renderer bounds instead of sprite-text vertices.
	/// </summary>
	public bool setPriceTextMesh( DataModel.MoneyType moneyType, int price, string text = "", int pGemNum = -1 )
	{
		priceText_.gameObject.SetActive(false);
		priceTextMesh_.text = StringUtil.ToSeparatorString(price);

		if ( null == moneyType )
		{
			costMark_.gameObject.SetActive(false);
			priceTextMesh_.text = text;
			
			var meshRenderer = priceTextMesh_.GetComponent<Renderer>();
			float size = meshRenderer.bounds.max.x - meshRenderer.bounds.min.x;
			//左下詰め
			priceTextMesh_.gameObject.transform.localPosition = new Vector3( -(size / 2f), 3f , -1f);					
		}
		else
		{
			costMark_.AnimName = moneyType.UtilityAnimName;
			float costMarkSize = (costMark_.SpriteObject.GetComponent<PackedSprite>().width * costMark_.transform.localScale.x);
			
			var meshRenderer = priceTextMesh_.GetComponent<Renderer>();
			float size = meshRenderer.bounds.max.x - meshRenderer.bounds.min.x;
			float MARGIN=10f;
			if( 1000000 <= price )
				MARGIN=6f;
			float allSize = costMarkSize + MARGIN + size;
			costMark_.transform.localPosition = new Vector3( -((allSize - costMarkSize) / 2f), 0f , -1f);
			priceTextMesh_.gameObject.transform.localPosition = new Vector3( -((allSize / 2f) - costMarkSize - MARGIN), 3f , -1f);
				
			if( -1 == pGemNum )
			{
				if( UserDataHolder.Own.Status.getWallet( moneyType ).Value < price )
				{
					priceTextMesh_.color = Color.red;
					return false;
				}	
			}
			else
			{
				if( pGemNum < price )
				{
					priceTextMesh_.color = Color.red;
					return false;
				}
			}	
		}
		
		return true;
	}

	/// <summary>
	/// Shows the mask at the background's scale and disables the three row buttons and the mask
	/// itself; a null msg keeps the mask's earlier text. isShield moves the mask text to z -15.
	/// </summary>
	public void setMask( string msg, bool isShield = false)
	{		
		maskObj_.gameObject.transform.localScale = bgButton_.transform.localScale;
		maskObj_.gameObject.SetActive(true);
		
		if( msg != null )
		{
			maskObj_.Text = msg;
		}
		
		priceBG_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		bgButton_.SetControlState( UIButton.CONTROL_STATE.DISABLED );
		titleButton_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		maskObj_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
		if (isShield)
		{
			maskObj_.spriteText.transform.localPosition = Vector3.zero + new Vector3(0.0f, 0.0f, -15.0f);
		}
	}

	/// <summary>
	/// Undoes setMask for the three row buttons and hides and empties the mask; it also resets the
	/// title button's scale to one.
	/// </summary>
	public void unsetMask()
	{		
		maskObj_.gameObject.SetActive(false);
		maskObj_.Text = string.Empty;
		
		priceBG_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
		bgButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
		titleButton_.SetControlState( UIButton.CONTROL_STATE.NORMAL );
		titleButton_.transform.localScale = Vector3.one;
	}
	
	void pressMaskButton()
	{
		filling_.pressMaskButton();	
	}

	/// <summary>
	/// During shop maintenance, outside tutorial mode, a tap opens a one-button window with the
	/// maintenance message instead of reaching the filling.
	/// </summary>
	void pressButton()
	{
		var mainteMgr = Singleton<MainteAnnounce>.Instance;
		if (mainteMgr.isMaintenannce(MainteAnnounce.MainteType.Shop) && !Singleton<InsertEventParameter>.Instance.isTutorialMode)
		{
			var msgTableAccessor = Singleton<MessageTableAccessor>.Instance;
			commonWindow.pushOneButtonWindow (
				msgTableAccessor.getMessage ("WindowMsg_173_Title"),
				mainteMgr.Message,
				msgTableAccessor.getMessage ("SystemMsg_OK"),
				null, null, 0.0f, null, true);
		}
		else
		{
			filling_.pressMainButton();	
		}
	}

	void pressNameButton()
	{
		filling_.pressDetailButton();	
	}
}
