/*
 * Shows a price with its money icon and compares it with the user's balance in that money type,
 * colouring the amount red when the balance is short. The string overload resolves a money type by
 * name; an empty name only hides the icon.
 */
using UnityEngine;

public class shopCost : MonoBehaviour
{
	[SerializeField] private SpriteText resourceAmount_ = null;
	[SerializeField] private PackedSprite resource_ = null;

	private int amount_ = 0;
	private int walletValue_ = 0;
	private DataModel.MoneyType moneyType_ = null;

	public void setup(DataModel.MoneyType moneyType, int resourceAmount, long sec)
	{
		moneyType_ = moneyType;

		amount_ = resourceAmount;
		resource_.PlayAnim(moneyType_.Name);
		resourceAmount_.Text = StringUtil.ToSeparatorString(resourceAmount);

		// Gold, mana and gran read their own wallets; every other type reads the gem wallet.
		if (moneyType_.IsGold)
		{
			walletValue_ = UserDataHolder.Own.Status.WalletGold.Value;
		}
		else if (moneyType_.IsMana)
		{
			walletValue_ = UserDataHolder.Own.Status.WalletMana.Value;
		}
		else if (moneyType_.IsGran)
		{
			walletValue_ = UserDataHolder.Own.Status.WalletGran.Value;
		}
		else
		{
			walletValue_ = UserDataHolder.Own.Status.WalletGem.Value;
		}

		// Red when the wallet is below the amount: 80 against 100 is red, and 100 against 100 is
		// white.
		if (isEmpty())
		{
			resourceAmount_.Color = Color.red;
		}
		else
		{
			resourceAmount_.Color = Color.white;
		}
	}

	public void setup(string resource, int resourceAmount, long sec)
	{
		// With an empty name the amount, wallet and text stay as before and only the icon is
		// hidden.
		if (resource.Length > 0)
		{
			DataModel.MoneyType moneyType = DataModel.MoneyType.getByName(resource);
			this.setup(moneyType, resourceAmount, sec);
		}
		else
		{
			resource_.gameObject.SetActive(false);
		}
	}

	public bool isEmpty()
	{
		return this.walletValue_ < this.amount_;
	}

	public int Wallt
	{
		get { return walletValue_; }
	}

	public int CostAmount
	{
		get { return amount_; }
	}

	public DataModel.MoneyType CostMoneyType
	{
		get { return moneyType_; }
	}
}
