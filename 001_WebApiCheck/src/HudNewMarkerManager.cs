// The HUD's "new" markers: the server's news counts (inbox, chat, monster), the shop's and the dragons' new ids (news/get_ids), and the read flags of the announcements (kept in PlayerPrefs).
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HudNewMarkerManager
{
	public enum NewsId
	{
		Inbox,
		Chat,
		Monster,
	}

	// Reply keys of news/get_counts, in NewsId order; "present_inbox" is the key the battle and inbox replies use too.
	private static readonly string[] countKeys_g = { "present_inbox", "chat", "monster" };

	private const string shopNewKey_ = "shop_new_item";
	private const string dragonNewKey_ = "dragon_new_item";
	private const string seenKeyPrefix_ = "newsBeSeen_";

	private readonly int[] counts_ = new int[countKeys_g.Length];
	private readonly ArrayList shopNewIds_ = new ArrayList();

	public static HudNewMarkerManager Instance
	{
		get { return Singleton<HudNewMarkerManager>.Instance; }
	}

	// Set once the announcements have been registered this session.
	public bool isOpenedInfo { get; set; }

	// Ids (as strings) of the shop's buildings and items not yet looked at.
	public ArrayList ShopNewBuildingIds
	{
		get { return shopNewIds_; }
	}

	public int getNewsCount(NewsId id)
	{
		return counts_[(int)id];
	}

	public void setDataValue(NewsId id, int value)
	{
		counts_[(int)id] = value;
	}

	// Fetches every news count; the callback runs once the reply is in (also after a failed call).
	public void loadNewsCount(Action callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getNewsCounts(delegate(object result)
			{
				Hashtable hash = result as Hashtable;
				if (hash != null)
				{
					HashAccessor ha = new HashAccessor(hash);
					for (int i = 0; i < countKeys_g.Length; i++)
					{
						if (ha.hasKey(countKeys_g[i]))
						{
							counts_[i] = ha.getInt(countKeys_g[i]);
						}
					}
				}
				if (callback != null)
				{
					callback();
				}
			});
		});
	}

	// Fetches the shop's new ids; the callback runs once the reply is in.
	public void loadShopNewItem(Action callback)
	{
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getNewsIds(shopNewKey_, delegate(object result)
			{
				Hashtable hash = result as Hashtable;
				if (hash != null)
				{
					ArrayList ids = new HashAccessor(hash).getArray("ids");
					shopNewIds_.Clear();
					if (ids != null)
					{
						foreach (object id in ids)
						{
							shopNewIds_.Add(Convert.ToString(id));
						}
					}
				}
				if (callback != null)
				{
					callback();
				}
			});
		});
	}

	// After a building is finished new ones may be on sale: the shop's ids are fetched again.
	public void checkShopNewItem()
	{
		loadShopNewItem(null);
	}

	// The shop category with this table key has been opened: its ids are no longer new.
	public void removeShopNewItem(string tableKey)
	{
		if (string.IsNullOrEmpty(tableKey))
		{
			return;
		}
		ShopitemTableAccessor table = Singleton<ShopitemTableAccessor>.Instance;
		ArrayList removed = new ArrayList();
		collectNewIds(table.getBuildingIds(tableKey), removed);
		collectNewIds(table.getItemIds(tableKey), removed);
		if (removed.Count == 0)
		{
			return;
		}
		foreach (object id in removed)
		{
			shopNewIds_.Remove(id);
		}
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).removeNewsIds(shopNewKey_, removed, delegate(object result) { });
		});
	}

	// The released dragons have been shown: they are no longer new.
	public void removeDragonNewItem(List<string> dragonIds)
	{
		if (dragonIds == null || dragonIds.Count == 0)
		{
			return;
		}
		ArrayList ids = new ArrayList(dragonIds);
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).removeNewsIds(dragonNewKey_, ids, delegate(object result) { });
		});
	}

	// "true" once the announcement has been read, "false" while it is unread (also for an id never seen before).
	public string getnewsBeSeen(int id)
	{
		return PlayerPrefs.GetString(seenKeyPrefix_ + id, "false");
	}

	// The same for an announcement id given as text (the key is the same).
	public string getnewsBeSeen(string id)
	{
		return PlayerPrefs.GetString(seenKeyPrefix_ + id, "false");
	}

	public void setNewsBeSeenTrue(string id)
	{
		PlayerPrefs.SetString(seenKeyPrefix_ + id, "true");
	}

	public void setNewsBeSeen(int id)
	{
		setNewsBeSeenTrue(id);
	}

	public void setNewsBeSeenTrue(int id)
	{
		PlayerPrefs.SetString(seenKeyPrefix_ + id, "true");
	}

	public void setNewsBeSeenFalse(int id)
	{
		PlayerPrefs.SetString(seenKeyPrefix_ + id, "false");
	}

	// Keeps the read flags set since the last call.
	public void loadNewsIsNew()
	{
		PlayerPrefs.Save();
	}

	private void collectNewIds(ParameterTable.Array ids, ArrayList into)
	{
		if (ids == null)
		{
			return;
		}
		for (int i = 0; i < ids.Count; i++)
		{
			string id = ids[i].ToString();
			if (shopNewIds_.Contains(id) && !into.Contains(id))
			{
				into.Add(id);
			}
		}
	}
}
