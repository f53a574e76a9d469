// One reward of a lead mission row: a small icon (the resource's icon, or the drop mark for other items) and its amount.
using UnityEngine;

public class RewardItemAmountObj : MonoBehaviour
{
	[SerializeField] private SpriteText amountText_;
	// Gap between the icon and the amount text.
	[SerializeField] private float textSpan_ = 4f;

	private GameObject icon_;
	private float iconWidth_;

	public void setup(RewardItem reward, GameObject resourceIconPrefab, GameObject dropIconPrefab)
	{
		if (null != icon_)
		{
			Destroy(icon_);
		}
		DataModel.MoneyType moneyType = ItemSubCategory.getMoneyType(reward.SubCategory);
		if (null != moneyType)
		{
			icon_ = Instantiate(resourceIconPrefab) as GameObject;
			icon_.GetComponent<utilityObject>().AnimName = moneyType.UtilityAnimName;
		}
		else
		{
			icon_ = Instantiate(dropIconPrefab) as GameObject;
		}
		icon_.transform.parent = transform;
		icon_.transform.localPosition = Vector3.zero;
		icon_.transform.localScale = Vector3.one;
		var sprite = icon_.GetComponentInChildren<SpriteRoot>();
		iconWidth_ = (null != sprite) ? sprite.width : 0f;

		amountText_.Text = "x" + StringUtil.ToSeparatorString(reward.Amount);
		amountText_.transform.localPosition = new Vector3(iconWidth_ * 0.5f + textSpan_, 0f, 0f);
	}

	/// <summary>Width of the icon and the amount together.</summary>
	public float getWidth()
	{
		return iconWidth_ + textSpan_ + amountText_.TotalWidth * amountText_.transform.localScale.x;
	}
}
