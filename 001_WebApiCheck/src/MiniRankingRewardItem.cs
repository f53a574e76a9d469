/*
 * Puts one reward icon in a list row: a pooled monster icon for monster items, otherwise an icon
 * from the itemIcon prefab, and freeItemObj releases it.
 */
using UnityEngine;
using System.Collections;

public class miniRankingRewardItem : MonoBehaviour
{
	private GameObject icon_;
	private monsterIcon monsterIcon_;
	private string category_;
	
	public void setup(Hashtable hash)
	{
		this.setIcon("item01_0000101");
	}
	
	// 検索アイコン取得関数
	// サブカテゴリーだけじゃ判別できない
	// カテゴリーで判別
	private void setIcon(string itemId)
	{
		// The item table's category decides the icon. Each kind is created once per row, so a
		// later call with that icon already present keeps the old one.
		var itemTable = ItemTableAccessor.Instance;
		this.category_ = itemTable.getCategory(itemId);
		if (this.category_ == "monster")
		{
			if( null == this.monsterIcon_ ) {
				this.monsterIcon_ = ServiceLocator<summonMonsterCache> .Instance.MonsterIconPool.alloc ();
				this.monsterIcon_.transform.parent = this.transform;
				this.monsterIcon_.transform.localPosition = Vector3.zero ;
				this.monsterIcon_.SetSize (86.0f, 86.0f);

				this.GetComponent<UIListItemContainer> ().AddChild (this.monsterIcon_.gameObject);
				this.monsterIcon_.gameObject.SetActive (true);
				this.monsterIcon_.setup (itemTable.getParameterId(itemId));
			}
			return;
		}
		if( null == this.icon_ ) {
			// プレハブ読み込み
			var baseObject = SceneResources.load<GameObject> ("globalAssets.unity3d", "itemIcon");
			this.icon_ = Instantiate (baseObject) as GameObject;
			this.icon_.transform.parent = this.transform;
			this.icon_.transform.localPosition = Vector3.zero ;
			this.icon_.SetActive (true);
			var no = this.icon_.GetComponent<itemObject> ();
			no.setSprite (itemId);
			this.GetComponent<UIListItemContainer>().AddChild(icon_);
		}
	}
	
	public void freeItemObj()
	{
		// Undoes both icon kinds: the monster icon goes back to the pool and the item icon is
		// destroyed; the fields are nulled so repeat calls do nothing.
		if (null != this.monsterIcon_) {
			this.GetComponent<UIListItemContainer> ().RemoveChild (this.monsterIcon_.gameObject);
			this.monsterIcon_.free ();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free (monsterIcon_);
			this.monsterIcon_ = null;
		}
		if (null != this.icon_) {
			this.GetComponent<UIListItemContainer> ().RemoveChild (this.icon_);
			Destroy (this.icon_);
			this.icon_ = null;
		}
	}
}
