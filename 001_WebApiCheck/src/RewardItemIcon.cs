/*
 * Shows one reward as an icon. It hides everything, then shows a pooled monster icon for the
 * "monster" category or an instantiated item icon for any other, plus an amount label when the
 * amount is above 1. The label is scaled relative to the monster icon's default size. Child
 * objects are created lazily and reused by later setups. They join containerCache_ only if it was
 * set before they were created. Each frame, Update copies the shared icon animation alpha onto the
 * label unless fading is disabled. free returns only the monster icon to its pool.
 */
using UnityEngine;

/** <summary>
  * 報酬アイテムアイコン管理クラス
  * </summary>
  */
public class RewardItemIcon : MonoBehaviour
{
	#region 内部データ
	private SpriteText amountText_ = null;
	/// <summary>
	/// Its RGB is set by setAmountTextColor; its alpha is overwritten on every fade update.
	/// </summary>
	private Color amountTextColor_ = (Color)ColorTmp.White;

	private monsterIcon monsterIcon_ = null;
	private itemObject itemIcon_ = null;

	/// <summary>
	/// Only applied when a child is created, so setting it later does not add children that already
	/// exist.
	/// </summary>
	private UIListItemContainer containerCache_;
	private bool validFadeUpdate_ = true;
	#endregion

	#region オフセット(定数)
	/// <summary>
	/// Label offset and scale at the default monster icon size; setupAmountText scales both by the
	/// current icon size.
	/// </summary>
	private static readonly Vector2 defaultTextPos_g = new Vector2(43.0f, -34.0f);
	private static readonly float defaultTextScale_g = 0.8f;
	#endregion


	/** <summary>
	  * 報酬アイコン作成
	  * </summary>
	  */
	public void setupRewardIcon( RewardItem reward, int iconSize, bool showAmountText=false)
	{
		// Hiding first keeps the previous reward's icon and label from staying visible when the
		// category or amount changes.
		hide();

		switch( reward.Category )
		{
		// The category match is an exact string compare, so any other value, including an empty
		// one, gets an item icon.
		case "monster"	: if( null == monsterIcon_ ){ allocMonsterIcon();}	setupMonsterIcon(reward, iconSize);	break;
		default			: if( null == itemIcon_    ){ createItemIcon(); }	setupItemIcon   (reward, iconSize);	break;
		}

		// With an amount of 1 or less, the label stays hidden from the hide call above.
		if (showAmountText && reward.Amount > 1)
		{
			if (amountText_ == null)
			{
				createAmountText();
			}

			setupAmountText(reward.Amount, iconSize);
		}
	}

	public void setColor(Color color)
	{
		if (monsterIcon_ != null && monsterIcon_.gameObject.activeSelf)
		{
			monsterIcon_.IconColor = color;
		}

		if (itemIcon_ != null && itemIcon_.gameObject.activeSelf)
		{
			itemIcon_.IconColor = color;
		}
	}

	public void setAmountTextColor(Color color)
	{
		amountTextColor_ = color;
	}

	public void enableUpdateFade()
	{
		validFadeUpdate_ = true;
	}

	public void disableUpdateFade()
	{
		// Also forces the label fully opaque once, because Update stops touching its alpha.
		validFadeUpdate_ = false;

		if (amountText_ != null)
		{
			updateAmountTextFade(1.0f);
		}
	}

	public void setItemContainer(UIListItemContainer container)
	{
		containerCache_ = container;
	}


	#region モンスターアイコン処理
	/** <summary>
	  * モンスターアイコン確保
	  * </summary>
	  */
	private void allocMonsterIcon()
	{
		monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();

		var iconTransform = monsterIcon_.gameObject.transform;
		iconTransform.parent		= this.gameObject.transform;
		iconTransform.localPosition	= Vector3.zero;

		if (containerCache_ != null)
		{
			monsterIcon_.addChildInContainer(containerCache_);
		}
	}
	#endregion


	#region アイテムアイコン処理
	/** <summary>
	  * アイテムアイコン作成
	  * </summary>
	  */
	private void createItemIcon()
	{
		GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "itemIcon" );
		GameObject go = Instantiate( prefab ) as GameObject;
		itemIcon_ = go.gameObject.GetComponent<itemObject>();

		var iconTransform = itemIcon_.gameObject.transform;
		iconTransform.parent		= this.gameObject.transform;
		iconTransform.localPosition	= Vector3.zero;

		if (containerCache_ != null)
		{
			itemIcon_.addChildInContainer(containerCache_);
		}
	}
	#endregion

	#region テキスト処理
	private void createAmountText()
	{
		GameObject prefab = SceneResources.load<GameObject>("nestNumberFont");
		GameObject textInstance = Instantiate(prefab) as GameObject;

		amountText_ = textInstance.GetComponent<SpriteText>();
		amountText_.SetAnchor(SpriteText.Anchor_Pos.Lower_Right);

		var textTransform = textInstance.transform;
		textTransform.parent = this.gameObject.transform;
		textTransform.localPosition = defaultTextPos_g;
		textTransform.localScale = Vector3.one * defaultTextScale_g;

		if (containerCache_ != null)
		{
			containerCache_.AddChild(textInstance);
		}
	}
	#endregion


	#region 共通アイコン処理
	/** <summary>
	  * モンスターアイコン設定
	  * </summary>
	  */
	private void setupMonsterIcon( RewardItem reward, int iconSize )
	{
		monsterIcon_.gameObject.SetActive( true );

		monsterIcon_.setupByMonsterId( reward.ParameterId, iconSize, iconSize );
	}

	/** <summary>
	  * アイテムアイコン設定
	  * </summary>
	  */
	private void setupItemIcon( RewardItem reward, int iconSize )
	{
		itemIcon_.gameObject.SetActive( true );
		itemIcon_.setSprite( reward.ItemId, iconSize, iconSize );
	}

	/** <summary>
	  * 非表示化
	  * </summary>
	  */
	private void hide()
	{
		if( null != monsterIcon_ ){ monsterIcon_.gameObject.SetActive(false); }
		if( null != itemIcon_ )   { itemIcon_.gameObject.SetActive(false);    }

		if (amountText_ != null)  { amountText_.gameObject.SetActive(false);  }
	}


	private void setupAmountText(int amount, int iconSize)
	{
		amountText_.gameObject.SetActive(true);

		var messageTable = Singleton<MessageTableAccessor>.Instance;
		var dotValueFormat = messageTable.getMessage("SystemMsg_DotValue");

		amountText_.Text = StringUtil.format(dotValueFormat, StringUtil.ToSeparatorString(amount));

		// totalScale is a float, so the division is not integer division. An iconSize equal to
		// defautIconSize_g gives a scale of 1. Half of it gives 0.5, which puts the label at
		// (21.5, -17) with a scale of 0.4.
		float totalScale	 = monsterIcon.defautIconSize_g;		// カバーの基本サイズ
		float monsterIconScale = iconSize / totalScale;

		var textTransform = amountText_.transform;
		textTransform.localPosition	= new Vector3(defaultTextPos_g.x * monsterIconScale, defaultTextPos_g.y * monsterIconScale, -1.0f);	// カバーと-2.0f,コアと-3.0f,レベルと-4.0fのdepth差が1.0fなので
		textTransform.localScale	= Vector3.one * defaultTextScale_g * monsterIconScale;
	}


	private void updateAmountTextFade(float alpha)
	{
		this.amountTextColor_.a = alpha;
		amountText_.Color = this.amountTextColor_;
	}

	#endregion
	


	// Update is called once per frame
	void Update()
	{
		if (amountText_ != null && amountText_.gameObject.activeSelf && validFadeUpdate_)
		{
			// Each frame, copies the shared icon animation alpha onto the label so it fades
			// together with the icons.
			var currentColor = Singleton<monsterIconSyncData>.Instance.GetAnimationColor(true);
			updateAmountTextFade(currentColor.a);
		}
	}
	

	public void free()
	{
		// Only the monster icon goes back to its pool. The item icon and the label stay as
		// children for reuse.
		if (null != monsterIcon_)
		{
			// The icon is re-enabled before it is freed, so it goes back to the pool active.
			monsterIcon_.gameObject.SetActive(true);
			monsterIcon_.free();

			var iconCache = ServiceLocator<summonMonsterCache>.Instance;
			iconCache.MonsterIconPool.free(monsterIcon_);

			monsterIcon_ = null;
		}
	}
}
