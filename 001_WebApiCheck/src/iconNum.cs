/*
 * Shows one reward icon with a count. An explicit monsterId forces the monster category; otherwise
 * the category comes from ItemTableAccessor. Monsters use a pooled monsterIcon, and other items
 * instantiate the itemIcon prefab. setup does not release an icon from an earlier call, so free is
 * the counterpart to each setup.
 */
using UnityEngine;

/// <summary>
/// 共通ウィンドウクラス：アイコン数表示クラス
/// </summary>
public class iconNum : MonoBehaviour
{
	[SerializeField]
	private Transform icon_;
	
	[SerializeField]
	private SpriteText num_;
	
	// GameObject
	private GameObject item_;

	// MEMO カテゴリが monster の場合、アイテムアイコンではなくモンスターアイコンの表示になる
	private monsterIcon monsterIcon_;

	public void setup( string itemId, int num, bool doShowNumText, string monsterId = "" ) {
		ItemTableAccessor accessor = Singleton<ItemTableAccessor>.Instance;
		string category;
		string parameterId = string.Empty;

		if( string.IsNullOrEmpty( monsterId ) ) {
			category = accessor.getCategory (itemId);
			parameterId = accessor.getParameterId( itemId );
		} else {
			category = "monster";
			parameterId = monsterId;
		}
		
		
		if (category == "monster") {
			monsterIcon_ = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			
			monsterIcon_.transform.parent = icon_;
			monsterIcon_.transform.localPosition = Vector3.back;
			monsterIcon_.gameObject.SetActive (true);
			monsterIcon_.setup(parameterId);
			monsterIcon_.SetNumText(string.Empty);
			// A num of 1 leaves the icon's own count empty and 3 shows "x3"; doShowNumText false
			// clears it in every case.
			if(1 < num)
			{
				monsterIcon_.SetNumText("x"+num);
			}
			if (doShowNumText == false) {
				monsterIcon_.SetNumText(string.Empty);
			}
		}
		else{
			item_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d","itemIcon"));
			item_.transform.parent = icon_;
			item_.transform.localPosition = Vector3.back;
			item_.gameObject.SetActive (true);
			item_.GetComponent<itemObject> ().setSprite (itemId, -1, -1);
		}
		
		// num_ shows "x" + num for both kinds, even for 1 and even when doShowNumText is false.
		num_.Text = "x"+num;
	}

	public void free() {
		// If the monster cache no longer exists, monsterIcon_ is left as it is rather than
		// returned to the pool.
		var monsterIconCache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		if( null != monsterIconCache ) {
			if(null != monsterIcon_){
				//アイコンの親子関係削除
				monsterIcon_.transform.parent = null;
				monsterIcon_.free();
				monsterIconCache.MonsterIconPool.free(monsterIcon_);
			}
			monsterIcon_ = null;
		}
		
		if(item_ != null){
			Destroy(item_);
			item_=null;
		}
	}

}
