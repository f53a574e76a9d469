// One reward: item id, amount and whether it is new to the player; category, name and parameter come from the item table.
using System.Collections.Generic;
using System.Text;

public class RewardItem
{
	public string ItemId;
	public int Amount;
	public int Is_new;
	public string InboxId = string.Empty;
	// Set by the battle result for the reward rows of a level-up (row id and reached level).
	public int id_;
	public int level_;

	public RewardItem()
	{
	}

	public RewardItem(string itemId, int amount)
	{
		this.ItemId = itemId;
		this.Amount = amount;
	}

	public RewardItem(string itemId, int amount, int isNew)
	{
		this.ItemId = itemId;
		this.Amount = amount;
		this.Is_new = isNew;
	}

	public RewardItem(string itemId, string inboxId, int amount, int isNew)
	{
		this.ItemId = itemId;
		this.InboxId = inboxId;
		this.Amount = amount;
		this.Is_new = isNew;
	}

	public string Category
	{
		get { return Singleton<ItemTableAccessor>.Instance.getCategory(this.ItemId); }
	}

	public string SubCategory
	{
		get { return Singleton<ItemTableAccessor>.Instance.getSubCategory(this.ItemId); }
	}

	public string ParameterId
	{
		get { return Singleton<ItemTableAccessor>.Instance.getParameterId(this.ItemId); }
	}

	/// <summary>Item name in the player's language, in its form for this amount.</summary>
	public string Name
	{
		get
		{
			return Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(
				Singleton<ItemTableAccessor>.Instance.getNameId(this.ItemId), this.Amount);
		}
	}

	/// <summary>Infobar text of the rewards, one "name xamount" line each.</summary>
	public static string getInfobarMessageByList(IList<RewardItem> rewards)
	{
		var builder = new StringBuilder();
		for (int i = 0; i < rewards.Count; ++i)
		{
			if (0 < i)
			{
				builder.Append("\n");
			}
			builder.Append(rewards[i].Name).Append(" x").Append(StringUtil.ToSeparatorString(rewards[i].Amount));
		}
		return builder.ToString();
	}
}
