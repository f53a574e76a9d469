/*
 * Builds a horizontally scrolled list of selectable items: optional caller-supplied items first,
 * then every hero in the container sorted by key, then optional trailing items. All items share
 * one dictionary keyed by the same strings. select, unSelect, decide and the scroll-position
 * methods index into that dictionary, so setup must run before any of them. Each item's push
 * handler passes an id and a locked flag to the stored callback. setup also derives div_, the
 * scroll fraction covering one item width, which the scroll helpers step by.
 */
using UnityEngine;
using System.Collections.Generic;

// ============================================================================ //
/// <summary>
/// ヒーローセレクトリスト.
/// </summary>
public class HeroSelectList : MonoBehaviour 
{
	// ========================================================================= //
	// メンバ変数.
	// ========================================================================= //
	/// <summary> リスト. </summary>
	[SerializeField] private UIScrollList list_ = null;

	/// <summary> 一度に表示するヒーローの最大数.</summary>
	[SerializeField] private int HeroMaxDispNum = 3;

	/// <summary> スクロールボタン左. </summary>
	[SerializeField] private UIButton scrollBtnL_ = null;

	/// <summary> スクロールボタン右. </summary>
	[SerializeField] private UIButton scrollBtnR_ = null;

	/// <summary> 選択コールバック. </summary>
	private System.Action<string,bool> selectCall_ = null;

	/// <summary> アイテムリスト. </summary>
	private Dictionary<string, DragonAndAnimaSelectItem> listItems_ = null;

	/// <summary> スクロール一つ分の量. </summary>
	private float div_ = 0f;

	/// <summary> 装備中のヒーローid. </summary>
	private string equipId_ = string.Empty;

	// ========================================================================= //
	// パブリック関数.
	// ========================================================================= //
	/// <summary>
	/// セットアップ (locked heroes listed).
	/// </summary>
	public void setup(DragonDataContainer dragonContainer, System.Action<string,bool> selectCall, bool isControllActiveLockHero,
			List<KeyValuePair<string,GameObject>> forwardListItem, List<KeyValuePair<string,GameObject>> backListItem)
	{
		// Passes containLockHero as true, so this overload always lists locked heroes.
		setup(dragonContainer, selectCall, isControllActiveLockHero, true, forwardListItem, backListItem);
	}

	/// <summary>
	/// セットアップ.
	/// </summary>
	public void setup(DragonDataContainer dragonContainer, System.Action<string,bool> selectCall, bool isControllActiveLockHero=true, bool containLockHero=true,
			List<KeyValuePair<string,GameObject>> forwardListItem=null, List<KeyValuePair<string,GameObject>> backListItem=null)
	{
		// アイテムを読み込み.
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "heroSelectItem");
		GameObject prefab_icon = DragonAndAnimaSelectItem.createPrefabByMonsterIcon();

		// 選択コールバックを設定.
		selectCall_ = selectCall;

		// A fresh dictionary replaces any earlier one on each setup; keys must be unique across
		// forward, hero and back entries, because Dictionary.Add throws on a duplicate key.
		listItems_ = new Dictionary<string, DragonAndAnimaSelectItem>();

		// 前に追加する項目.
		if(forwardListItem != null && forwardListItem.Count > 0)
		{
			for(int i = 0; i < forwardListItem.Count; i++)
			{
				KeyValuePair<string, GameObject> itemIconObj = forwardListItem[i];
				DragonAndAnimaSelectItem.SETUP_DATA_ST setupData = new DragonAndAnimaSelectItem.SETUP_DATA_ST();
				setupData.data = itemIconObj.Key;
				setupData.iconSize = Vector2.one;
				setupData.iconObj = itemIconObj.Value;

				DragonAndAnimaSelectItem item = DragonAndAnimaSelectItem.createInst(prefab, setupData);
				item.focusObj.SetActive(false);
				item.sizeBtn = Vector2.one;
				list_.AddItem(item.gameObject);

				item.onPushBtn += (obj) => {
						if(selectCall_ != null)
						{
							// Extra items report their own string key, with locked always false.
							selectCall_((string)(obj.setupData.data), false);
						}
				};
				
				listItems_.Add(itemIconObj.Key, item);
			}
		}

		// ヒーローを追加.
		// キーでソートしとく
		List<KeyValuePair<string,DragonDataContainer.Data>> _tmpList = new List<KeyValuePair<string, DragonDataContainer.Data>>(dragonContainer.dataDic);
		// Sorting by key with string.CompareTo (culture-sensitive) makes the hero order
		// independent of the dictionary's enumeration order.
		_tmpList.Sort((left, right) =>
		              {
						return left.Key.CompareTo (right.Key);
					});

		for(int i = 0; i < _tmpList.Count; i ++)
		{
			KeyValuePair<string,DragonDataContainer.Data> presentHero = _tmpList[i];

			// Locked heroes are skipped only when containLockHero is false; otherwise they are
			// listed and handled below.
			if(presentHero.Value.bLock_ && !containLockHero)
			{
				continue;
			}
			
			DragonAndAnimaSelectItem.SETUP_DATA_ST setupData = new DragonAndAnimaSelectItem.SETUP_DATA_ST();
			setupData.data = presentHero.Value;
			GameObject iconObj = GameObject.Instantiate(prefab_icon) as GameObject;
			monsterObject mObj = iconObj.GetComponent<monsterObject>();
			mObj.setSprite(presentHero.Value.id_);
			mObj.color = presentHero.Value.bLock_ ? Color.gray : Color.white;
			setupData.iconSize = Vector2.one;
			setupData.iconObj = iconObj;

			DragonAndAnimaSelectItem item = DragonAndAnimaSelectItem.createInst(prefab, setupData);
			item.focusObj.SetActive(false);
			item.sizeBtn = Vector2.one;
			list_.AddItem(item.gameObject);
			
			// A locked hero's icon is scaled to zero, hiding it while the item stays in the list.
			if(presentHero.Value.bLock_)
			{
				mObj.transform.localScale = Vector3.zero;
				item.onPushBtn += (obj) => {
					if(selectCall_ != null)
					{
						// Locked items report the hero id with true, so the callback can tell them
						// apart; if isControllActiveLockHero is false the button is also disabled.
						selectCall_(((DragonDataContainer.Data)(obj.setupData.data)).id_,true);
					}
				};

				if(!isControllActiveLockHero)
				{
					item.Btn.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				}
			}
			else
			{
				item.onPushBtn += (obj) => {
					if(selectCall_ != null)
					{
						selectCall_(((DragonDataContainer.Data)(obj.setupData.data)).id_,false);
					}
				};
			}
			
			// The dictionary key is the container key, while the callback receives id_; select,
			// unSelect and decide expect the dictionary key.
			listItems_.Add(presentHero.Key, item);
		}

		// 後ろに追加する項目.
		if(backListItem != null && backListItem.Count > 0)
		{
			for(int i = 0; i < backListItem.Count; i++)
			{
				KeyValuePair<string, GameObject> itemIconObj = backListItem[i];
				DragonAndAnimaSelectItem.SETUP_DATA_ST setupData = new DragonAndAnimaSelectItem.SETUP_DATA_ST();
				setupData.data = itemIconObj.Key;
				setupData.iconSize = Vector2.one;
				setupData.iconObj = itemIconObj.Value;

				DragonAndAnimaSelectItem item = DragonAndAnimaSelectItem.createInst(prefab, setupData);
				item.focusObj.SetActive(false);
				item.sizeBtn = Vector2.one;
				list_.AddItem(item.gameObject);

				item.onPushBtn += (obj) => {
						if(selectCall_ != null)
						{
							selectCall_((string)(obj.setupData.data), false);
						}
				};

				listItems_.Add(itemIconObj.Key, item);
			}
		}

		// Arrows are hidden when every item fits, e.g. 3 items with HeroMaxDispNum 3.
		if(listItems_.Count <= HeroMaxDispNum) {
			hideArrows();
		}

		// スクロールのamountを設定するために、
		// 表示上の一番左の場所を絶対位置で取得したい.
		IUIListObject itemL = list_.GetItem(0);
		IUIListObject itemR = list_.GetItem(list_.Count-1);
		// The first item's width is used as the step for every item. itemAllW is the scrollable
		// distance: from the first item's left edge to the last item's right edge, minus the
		// viewable width. Example: six items 100 wide span 600, viewable 300, so itemAllW is 300
		// and div_ = 100/300 ≈ 0.333, and three steps reach the end.
		float itemW = itemL.BottomRightEdge.x - itemL.TopLeftEdge.x;
		// itemの全体の横幅.
		float itemAllW = (itemR.transform.localPosition.x + itemR.BottomRightEdge.x)
						- (itemL.transform.localPosition.x + itemL.TopLeftEdge.x)
						- list_.viewableArea.x;
		// 画面にすべてのアイテムを一回に出すことができないので、
		// 余分にスクロールしないといけない時がある.
		div_ = itemW / itemAllW;
	}

	/// <summary>
	/// スクロール左.
	/// </summary>
	private void scrollLeft()
	{
		// Steps back one item width, clamped to the 0..1 scroll range.
		float amount = Mathf.Clamp(list_.ScrollPosition - div_, 0f, 1f);
		list_.ScrollListTo(amount);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	}
	
	/// <summary>
	/// スクロール右.
	/// </summary>
	private void scrollRight()
	{
		// Steps forward one item width, clamped so repeated presses stop at 1.
		float amount = Mathf.Clamp(list_.ScrollPosition + div_, 0f, 1f);
		list_.ScrollListTo(amount);
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	}

	/// <summary>
	/// 現在の先頭のインデックス取得.
	/// </summary>
	private int getCurrentIndex()
	{
		float amount = list_.ScrollPosition;
		// Example: ScrollPosition 0.5 with div_ 0.333 gives index 1, clamped to the last item
		// index.
		int index = (int)(amount / div_);
		return Mathf.Clamp(index, 0, (listItems_.Count-1));
	}

	/// <summary>
	/// ヒーロー解除.
	/// </summary>
	public void unSelect(string id)
	{ 
		// Clears the list's selection and hides the focus mark; an id not in the dictionary throws
		// KeyNotFoundException.
		list_.SelectedItem = null;
		listItems_[id].focusObj.SetActive(false);
	}

	/// <summary>
	/// ヒーロー選択.
	/// </summary>
	public void select(string id)
	{
		list_.SelectedItem = listItems_[id].gameObject.GetComponent<UIListItemContainer>();
		// Invokes the item's push handler directly, so the selection callback fires as if the item
		// were tapped.
		listItems_[id].onPushBtn(listItems_[id]);
		listItems_[id].focusObj.SetActive(true);
	}

	/// <summary>
	/// 装備ヒーロー確定.
	/// </summary>
	public void decide(string id)
	{
		// The previously equipped item loses its mark before the new id is stored; passing an
		// empty string just clears the equip.
		if(equipId_ != string.Empty)
		{
			listItems_[equipId_].setEquip(false);
		}
		
		equipId_ = id;
		
		if(id != string.Empty)
		{
			listItems_[equipId_].setEquip(true);
			list_.UpdateCamera();
		}
	}

	/// <summary>
	/// 現在位置のデフォルトのスクロール位置にする.
	/// </summary>
	public void setDefaultScrollIndex()
	{
		if(equipId_ == string.Empty)
		{
			return;
		}
		
		// 装備中の位置.
		int index = listItems_[equipId_].GetComponent<UIListItemContainer>().Index;
		// Scrolls only when the equipped item lies beyond the first HeroMaxDispNum positions,
		// targeting the item before it.
		if(index >= HeroMaxDispNum)
		{
			// 更に大量のヒーローを持っている場合.
			list_.ScrollToItem((index-1), 0);
		}
	}

	/// <summary>
	/// 現在の装備ヒーローの位置のスクロールバーの位置を設定する.
	/// </summary>
	public void setDefaultScrollIndexPosition()
	{
		float position;
		if(equipId_ == string.Empty)
		{
			position = 0f;
		}
		else
		{
			// 装備中の位置.
			int index = listItems_[equipId_].GetComponent<UIListItemContainer>().Index;
			// Example: equipped index 2 with div_ 0.333 gives position 0.667.
			position = Mathf.Clamp(index * div_, 0f, 1f);
		}

		list_.ScrollListTo(position);
		list_.UpdateCamera();
	}

	/// <summary>
	/// スクロールアローの表示を隠す.
	/// </summary>
	public void hideArrows()
	{
		// Both scroll buttons are deactivated, not merely disabled.
		scrollBtnL_.gameObject.SetActive(false);
		scrollBtnR_.gameObject.SetActive(false);
	}
}
