/*
 * Shows one reward slot in the battle lobby. setup releases any previous icon, then builds either
 * a pooled monster icon or an instantiated item icon depending on the item table category, and
 * greys it when the reward is already obtained. iconFree is the release path used by both setup
 * and OnDestroy, and it resets both fields, so only the icon from the latest setup is held.
 */
using UnityEngine;

/// <summary>
/// バトルロビーに表示される報酬.
/// </summary>
public class BattleCoopLobbyReword : MonoBehaviour {

	[SerializeField] private PackedSprite reward_;


	private monsterIcon monsterIcon_ = null;
	private GameObject itemicon_ = null;

	/// <summary>
	/// ボスが持っているアイテムをセットする.
	/// </summary>
	/// <param name="reward">アイテムID</param>
	/// <param name="num">数.</param>
	public void setup(string reward ,int num , bool alreadyGet = false ) {

		this.gameObject.SetActive(true );

		// Releasing first keeps a repeated setup from leaving the previous icon attached.
		iconFree();

		ItemTableAccessor _item = Singleton<ItemTableAccessor>.Instance;

		string category = _item.getCategory(reward);
		
		if (category == "monster") {
			//SupportMonster.
			summonMonsterCache cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
			// Without a pool instance no monster icon is made, and the slot is hidden below.
			if (cache != null)
			{
				monsterIcon_ = cache.MonsterIconPool.alloc();
				monsterIcon_.transform.parent = this.reward_.gameObject.transform;
				monsterIcon_.transform.localPosition = Vector3.back;
				monsterIcon_.transform.localScale = Vector3.one;
				monsterIcon_.gameObject.SetActive(true);
				// Counts above one get a prefix, e.g. 3 shows "x3"; 0 or 1 shows no count.
				if (num > 1)
				{
					monsterIcon_.SetNumText("x" + num);
				}
				monsterIcon_.setup(_item.getParameterId(reward));
			}

		} else {
			this.itemicon_ = GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;
			if (this.itemicon_ != null) {
				this.itemicon_.transform.parent = this.reward_.gameObject.transform;
				this.itemicon_.transform.localPosition = Vector3.back;
				this.itemicon_.transform.localScale = Vector3.one;
				this.itemicon_.SetActive(true);
				if ( num > 1) {
					this.itemicon_.GetComponent<itemObject>().Num.Text = "x"+StringUtil.ToSeparatorString(num);
				}
				
				
				// アイテムテーブルから情報をもらってセット
				this.itemicon_.GetComponent<itemObject>().setSprite(reward, -1, -1);
			}
		}
		// Neither icon exists when the pool or the prefab was unavailable, so the empty slot is
		// hidden.
		if( this.monsterIcon_ == null && this.itemicon_ == null  ) {
			this.gameObject.SetActive(false);
		}
		else if( alreadyGet ) {
			if( this.itemicon_ != null ) {
				this.itemicon_.gameObject.GetComponent<SimpleSprite>().Color = Color.gray;
			}
			if( this.monsterIcon_ != null ) {
				this.monsterIcon_.IconColor = Color.gray;
			}
		}
	}

	public void iconGray() {
		if( this.itemicon_ != null ) {
			this.itemicon_.gameObject.GetComponent<SimpleSprite>().Color = Color.gray;
		}
		if( this.monsterIcon_ != null ) {
			this.monsterIcon_.IconColor = Color.gray;
		}
	}

	private void iconFree() {
		summonMonsterCache cache = ServiceLocator<summonMonsterCache>.InstanceOrNull;
		// A monster icon is only handed back when the pool exists; either way both fields are
		// reset below.
		if (cache != null && this.monsterIcon_ != null) {
			this.monsterIcon_.transform.parent = null;
			this.monsterIcon_.free();
			cache.MonsterIconPool.free( this.monsterIcon_ );
		}
		
		if( this.itemicon_ != null ) {
			GameObject.Destroy(this.itemicon_);
		}

		this.monsterIcon_ = null;
		this.itemicon_ = null;

	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnDestroy() {
		this.iconFree();
	}
}
