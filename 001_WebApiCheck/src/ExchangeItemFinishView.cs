/*
 * Shows the result popup after an item exchange: an icon of the received item, a message with its
 * name, the amount gained and where it was sent, and an OK label. onStart clears the texts and
 * lays a transparent, screen-sized mask whose press, like the Android back key, closes the popup.
 * setup then fills the popup from the ExchangeItemData on the given object. The icon is either
 * taken from the monster icon pool or instantiated, and free returns or destroys it when the scene
 * closes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ExchangeItemFinishView : HudScenePrefab {
	
	[SerializeField]
	Transform icon_;
	[SerializeField]
	SpriteText btnTitle_;
	[SerializeField]
	SpriteText topTitle_;
	[SerializeField]
	SpriteText text_;
	
	private GameObject itemIconObject_;
	private monsterIcon monsterIconObject_;
	
	protected override IEnumerator onStart(Hashtable initHash)
	{
		btnTitle_.Text = string.Empty;
		topTitle_.Text = string.Empty;
		text_.Text = string.Empty;
		
		GameObject maskObject = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		maskObject.transform.parent = transform;
		maskObject.transform.localPosition = Vector3.forward;
		maskObject.GetComponent<UIButton>().SetColor(new Color(0, 0, 0, 0));	// 最初は透過
		
		// 画面全体にマスクを広げる
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		// Doubling the half sizes gives the full screen size for the mask.
		Vector2 screenSize = new Vector2(hudRoot.ScreenWidthHalf * 2.0f, hudRoot.ScreenHeightHalf * 2.0f);
		UIButton button = maskObject.GetComponent<UIButton>();
		button.SetSize(screenSize.x, screenSize.y);
		button.SetValueChangedDelegate(delegate (IUIObject obj) {onBack();});
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(onBack);
		
		return null;
		
	}
	
	public void setup(GameObject exchangeItemData)
	{
		ExchangeItemData item = exchangeItemData.GetComponent<ExchangeItemData>();
		// The received item id is known once the exchange response has been applied to the data
		// object.
		string itemId = item.getActiveDstObjectId();
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		setupIconObject(itemId, itemTable);
		
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		topTitle_.Text = msgTable.getMessage("WindowMsg_441_Title");
		string itemName = msgTable.getLocalMessageFormat(itemTable.getNameId(itemId), 1);
		// The gained amount is the after amount minus the before amount from the response.
		int amount = item.getIncreasedDstObjectAmount();
		text_.Text = StringUtil.format(msgTable.getMessage("WindowMsg_441_Body"), itemName, amount, item.getPlaceToSendDstItem());
		
		btnTitle_.Text= msgTable.getMessage("SystemMsg_OK");
	}

	/// <summary>
	/// Releases the icon and the back-key action before the base close runs.
	/// </summary>
	protected override IEnumerator onClose()
	{
		free();
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		return base.onClose();
	}
	
	void toConfirmButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		toBack();
	}

	void toBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}

	/// <summary>
	/// Closes only when this scene is in front and not already being deleted.
	/// </summary>
	void toBack()
	{
		if(IsFowardScene == false || isDeleting != false)
		{
			return;
		}
		onDelete();
	}

	/// <summary>
	/// Unlike toBack, closes without checking the front or deleting state.
	/// </summary>
	void onBack()
	{
		onDelete();
	}

	private void setupIconObject(string itemId, ItemTableAccessor itemTable)
	{
		string category =  itemTable.getCategory(itemId);
		
		// The monster category uses a pooled icon set up by parameter id; every other category
		// gets a fresh item icon instance.
		if(category == "monster")
		{
			monsterIconObject_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIconObject_.transform.parent = icon_;
			monsterIconObject_.transform.localPosition = Vector3.back;
			monsterIconObject_.transform.localScale = Vector3.one;
			monsterIconObject_.setup(itemTable.getParameterId(itemId));
			monsterIconObject_.gameObject.SetActive(true);
		}
		else
		{
			itemIconObject_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
			itemIconObject_.transform.parent = icon_;
			itemIconObject_.transform.localPosition = Vector3.zero;
			itemIconObject_.transform.localScale = Vector3.one;
			itemIconObject_.GetComponent<itemObject>().setSprite(itemId, -1, -1);
			itemIconObject_.SetActive(true);
			
		}
		
	}

	/// <summary>
	/// The pooled icon is detached from this popup before it goes back to the pool. Both fields are
	/// nulled, so a second call does nothing.
	/// </summary>
	private void free() 
	{
		if(itemIconObject_ != null)
		{
			Destroy(itemIconObject_);
			itemIconObject_ = null;
		}
		
		if(monsterIconObject_ != null)
		{
			monsterIconObject_.transform.parent = null;
			monsterIconObject_.free();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject_);
			monsterIconObject_ = null;
		}
	}
}
