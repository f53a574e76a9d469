/*
 * Builds a grid of reward icons for one raid boss when setup receives a "bossId". The boss id
 * selects a list of reward parameters, and each parameter gives a level and, through the win
 * table, an item id. Items whose category is "monster" borrow a pooled monster icon, while all
 * others get an instantiated item icon. Each icon sits under its own copy of rewardIcon_, which is
 * placed under Icons_ and labelled either as received (grayed) or with its level. OnDestroy hands
 * the pooled icons back and destroys the item icons, using the two lists that setup filled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentRaidReward : commonWindow_ContentBase
{
	[SerializeField]
	private Transform		Icons_				= null;
	[SerializeField]
	private GameObject		rewardIcon_			= null;
	[SerializeField]
	private SpriteText		tmpText_			= null;

	/// <summary>
	/// Both lists record what setup created so OnDestroy can release it; they stay null when the
	/// hash has no "bossId", and OnDestroy then does nothing.
	/// </summary>
	private List<monsterIcon>		monsterIconList_	= null;
	private List<GameObject>		iconList_	= null;
	/// <summary>
	/// Icons per row, used both for the single-row message check and for the grid position math.
	/// </summary>
	private int numberInLine = 10;
	
	public override void setup( Hashtable hash, toBackCall toBack )
	{
		Reward01_first_findTableAccessor reward01_first_findTable_ = Singleton<Reward01_first_findTableAccessor>.Instance;
		Reward01_raidboss_winTableAccessor reward01_raidboss_winTableAccessor_ = Singleton<Reward01_raidboss_winTableAccessor>.Instance;

		base.setup( hash, toBack );
		// With no "rewardClearList" the list stays empty, so every icon shows its level rather
		// than the received text.
		List<int> rewardClearList = new List<int>();
		if (hash.ContainsKey("rewardClearList") == true) 
		{
			rewardClearList = (List<int>)hash["rewardClearList"];
		}

		if (hash.ContainsKey("bossId") == true) 
		{
			monsterIconList_    = new List<monsterIcon>();
			iconList_           = new List<GameObject>();
			// The hash value is unboxed as float, so it must be stored as a boxed float; any other
			// boxed numeric type throws InvalidCastException here.
			float bossId = (float)hash["bossId"];
			if(bossId == 1.0f || bossId == 2.0f || bossId == 3.0f)
			{
				numberInLine = 8;
			}

			List<string> raid_param = reward01_first_findTable_.getRaidParam(bossId);
			// List<string>.Sort compares the entries as text, so they are ordered by their
			// characters rather than by any numeric meaning.
			raid_param.Sort();
			float rewardLv;
			string itemId;
			int arrayLength = raid_param.Count;

			//多言語対応の大きさ計算
			textText_.transform.localScale = getTextTextScale();

			// Only when every reward fits on one row is tmpText_ replaced; otherwise it keeps the
			// text it already has.
			if ( arrayLength <= numberInLine )
			{
				tmpText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_RewardFirstFindBody2");
			}
			
			// Position depends only on i, so walking backwards changes only the order in which
			// icons are created, not where they land.
			for (int i = arrayLength - 1 ; 0 <= i ; i--)
			{
				GameObject  iconRoot    = GameObject.Instantiate(rewardIcon_) as GameObject;
				rewardLv                = reward01_first_findTable_.getLv(raid_param[i]);
				itemId                  = reward01_raidboss_winTableAccessor_.getItemId1(reward01_first_findTable_.getRewardId(raid_param[i]));
				Vector3 iconScale       = new Vector3(0.7f,0.7f,1.0f);
				Vector3 iconPos         = new Vector3(0f,0f,-1.0f);

				var itemTableAccessor   = Singleton<ItemTableAccessor>.Instance;
				string category         = itemTableAccessor.getCategory(itemId);
				if(category == "monster")
				{
					monsterIcon icon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
					icon.transform.parent = iconRoot.transform;
					icon.transform.localPosition = iconPos;
					icon.transform.localScale = iconScale;
					icon.gameObject.SetActive(true);
					icon.setup(itemTableAccessor.getParameterId(itemId));
					monsterIconList_.Add(icon);

					// rewardLv is truncated to int before it is matched against the cleared
					// levels.
					if(rewardClearList.Contains((int)rewardLv))
					{
						iconRoot.gameObject.transform.FindChild("text").GetComponent<SpriteText>().Text =  Singleton<MessageTableAccessor>.Instance.getMessage("AchievementMsg_Received");
						icon.IconColor = Color.gray;
					}
					else
					{
						iconRoot.gameObject.transform.FindChild("text").GetComponent<SpriteText>().Text =  StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue"),rewardLv);
					}
				}
				else
				{
					GameObject icon         = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
					icon.transform.parent       = iconRoot.transform;
					icon.transform.localPosition = iconPos;
					icon.transform.localScale = iconScale;

					icon.SetActive(true);

					icon.GetComponent<itemObject>().setSprite(itemId, -1, -1);
					iconList_.Add(icon);

					if(rewardClearList.Contains((int)rewardLv))
					{
						iconRoot.gameObject.transform.FindChild("text").GetComponent<SpriteText>().Text =  Singleton<MessageTableAccessor>.Instance.getMessage("AchievementMsg_Received");
						icon.GetComponent<SimpleSprite>().Color = Color.gray;
					}
					else
					{
						iconRoot.gameObject.transform.FindChild("text").GetComponent<SpriteText>().Text =  StringUtil.format(Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_LevelValue"),rewardLv);
					}
				}
				iconRoot.transform.parent = Icons_;
				// n is the column and i / numberInLine (integer division) the row; e.g.
				// numberInLine 10, 12 rewards, i = 11 gives n = 1, x = (1 - 4.5) * 80 = -280, y =
				// -90.
				int n = i % this.numberInLine;
				// A partial single row is centred on its own count: 4 rewards, i = 3 gives x = (3
				// - 1.5) * 80 = 120; a full row centres on numberInLine instead.
				if(arrayLength < numberInLine){
					iconRoot.transform.localPosition = Vector3.right * (n - ((arrayLength - 1) / 2.0f)) * 80.0f + Vector3.down * 90.0f * Mathf.Floor(i / this.numberInLine);
				}else{
					iconRoot.transform.localPosition = Vector3.right * (n - ((this.numberInLine - 1) / 2.0f)) * 80.0f + Vector3.down * 90.0f * Mathf.Floor(i / this.numberInLine);
				}

			}
		}
	}
	
	#region private method

	/// <summary>
	/// Returns textText_'s current scale, with x and y set to 0.8 for "de", "fr" and "es"; any
	/// other language keeps the scale unchanged.
	/// </summary>
	private Vector2 getTextTextScale()
	{
		var pos = textText_.transform.localScale;
		string langCode = ServiceLocator<Configs>.Instance.DispLanguage;
		// A negative value marks "no override", which the check below skips.
		float scaleSize = -1.0f;

		switch (langCode)
		{
		case "de":
		case "fr":
		case "es":
			scaleSize = 0.8f;
			break;
		}

		if (scaleSize > 0.0f)
		{
			pos.x = scaleSize;
			pos.y = scaleSize;
		}

		return pos;
	}
	#endregion
	/// <summary>
	/// Runs only if setup built both lists; pooled icons go back to the pool only while the cache
	/// service still exists.
	/// </summary>
	void OnDestroy()
	{
		if (null == monsterIconList_ || null == iconList_)
		{
			return;
		}

		var summonMonsterCache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		if (null != summonMonsterCache)
		{
			for (int i = 0; i < monsterIconList_.Count; i++)
			{
				if (null != monsterIconList_[i])
				{
					// The icon is detached first so it is not destroyed along with this window's
					// hierarchy once it is back in the pool.
					monsterIconList_[i].transform.parent = null;
					monsterIconList_[i].free();
					summonMonsterCache.MonsterIconPool.free(monsterIconList_[i]);
				}
			}
		}

		for (int i = 0; i < iconList_.Count; i++)
		{
			if (null != iconList_[i])
			{
				GameObject.Destroy(iconList_[i]);
			}
		}
		monsterIconList_.Clear();
		monsterIconList_ = null;
		iconList_.Clear();
		iconList_ = null;
	}
}
