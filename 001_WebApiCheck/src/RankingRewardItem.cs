/*
 * Fills one ranking reward row: a rank label from the message table, then one icon per reward item
 * in a centred horizontal line under itemRoot_. Items whose category is monster take a pooled icon
 * kept in monsIcon_, and freeMonsterIcon returns those to the pool, so it must follow setup. Other
 * items are cloned from one shared prefab and are not tracked.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UIListItemContainer))]
public class RankingRewardItem : MonoBehaviour {

	private const string format_ = "{0} ~ {1}";

	private const float itemWidth_ = 96.0f;
	private const float monsterWidth_ = 94.0f;
	[SerializeField]
	private SpriteText rank_;
	[SerializeField]
	private Transform itemRoot_;
	[SerializeField]
	private GameObject itemIconBg_;
	private List<monsterIcon> monsIcon_;

	public void setup ( int startRank, int endRank, Dictionary<string, int> items ) {
		// ランキング表示
		string rank;
		if ( startRank == endRank ) {
			rank = startRank.ToString();
		}
		else {
			// Two different ranks become a range such as "1,001 ~ 5,000" using N0 grouping, passed
			// through StringUtil.toZenkakuNumber; a single rank is shown plain.
			rank = string.Format(format_, StringUtil.toZenkakuNumber(startRank.ToString("N0")), StringUtil.toZenkakuNumber(endRank.ToString("N0")));
						
		}
		rank_.Text = string.Format(
			Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_Rank"),
			rank
			);

		GameObject itemInstance = ItemIObjectStatus.createPrefab();
		ItemTableAccessor itemTableAccessor = Singleton<ItemTableAccessor>.Instance;
		int i = 0;
		monsIcon_ = new List<monsterIcon>();
		foreach ( KeyValuePair<string, int> item in items ) {
			string itemId = item.Key;
			int itemNum = item.Value;
			// モンスターアイコンかどうか
			if(itemTableAccessor.getCategory(itemId) == "monster") {
				monsterIcon instance = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				instance.setup(itemTableAccessor.getParameterId(itemId));
				instance.SetSize(monsterWidth_, monsterWidth_);
				instance.transform.parent = itemRoot_;
				// Slots are itemWidth_ apart and centred on zero: with 3 items, i = 0, 1 and 2
				// give x = -96, 0 and 96. Vector3.back shifts each icon one unit along -z.
				instance.transform.localPosition =
					Vector3.right * (i - items.Count/2.0f + 0.5f) * itemWidth_ +
					Vector3.back;
				instance.transform.localScale = Vector3.one;
				monsIcon_.Add(instance);
			}
			else {
				ItemIObjectStatus instance = ItemIObjectStatus.createInst( itemInstance );
				instance.useNumber = itemNum;
				instance.itemObject.setSprite( itemId );
				instance.transform.parent = itemRoot_;
				instance.transform.localPosition =
					Vector3.right * (i - items.Count/2.0f + 0.5f) * itemWidth_ +
					Vector3.back;
			}
			i++;
		}

		itemIconBg_.gameObject.SetActive(false);
	}

	public void freeMonsterIcon () {
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.Instance;
		foreach ( monsterIcon icon in monsIcon_ ) {
			cache.MonsterIconPool.free( icon );
		}
	}

}
