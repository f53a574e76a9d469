/*
 * Keeps a fixed pool of row containers, created once by init, and refills a scroll list from that
 * pool on each setItemList call. Every row carries HeroDressUpItem cells wired to the same tap and
 * long-press callbacks. setItemList fills the cells in order, hides surplus cells and pads the
 * list with empty rows up to a minimum count. It returns a map from EquipId to the cell showing
 * that item. containersRoot_ stays inactive outside setItemList.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// ヒーロー着せ替え画面の今持ってる装備品リスト
/// </summary>
public class HeroDressUpList : MonoBehaviour
{
		//UIListをカバーするのに必要な最低限のコンテナ数
		private const int minListContainerCount = 5;

		[SerializeField]
		private UIScrollList itemScrollList_;
		[SerializeField]
		private ScrollListSlider slider_;
		[SerializeField]
		private Transform containersRoot_;
		[SerializeField]
		private Transform arrow_;

		//アイテムのコンテナクラスリスト
		private List<HeroDressUpItemContainer> containers_;
		//アイテムクラスリスト
		private List<HeroDressUpItem> items_;

		public void init(int itemMax, Action<HeroDressUpItem> itemTapCallback, Action<HeroDressUpItem> longPressCallback)
		{
				containers_ = new List<HeroDressUpItemContainer>();
				items_ = new List<HeroDressUpItem>();
				GameObject prefab = SceneResources.load<GameObject>("heroDressUpItemContainer");
				// Pool size is itemMax over two, rounded up, with a minimum of five: 13 items give
				// 7 rows, and 4 items give 5. setItemList indexes this pool, so it must not need
				// more rows than are built here.
				int containerMax = Mathf.CeilToInt((float)itemMax / 2.0f);
				containerMax = Mathf.Max(containerMax, minListContainerCount);
				for(int i = 0; i < containerMax; ++i)
				{
						GameObject obj = Instantiate(prefab) as GameObject;
						HeroDressUpItemContainer container = obj.GetComponent<HeroDressUpItemContainer>();
						containers_.Add(container);
						for (int j = 0; j < container.dressUpItems_.Length; ++j)
						{
								container.dressUpItems_[j].setup(itemTapCallback, longPressCallback);
						}

						items_.AddRange(container.dressUpItems_);

						container.transform.parent = containersRoot_;
				}

				containersRoot_.gameObject.SetActive(false);
		}
		/// <summary>
		/// Sets all the item list.
		/// </summary>
		/// <returns>装備アイテムのUI表示コンテナを管理しているDictionary</returns>
		/// <param name="equipItems">装備品データリスト(DressUp側で絞り込んでください)</param>
		public Dictionary<string, HeroDressUpItem> setItemList(List<EquipmentItem> equipItems)
		{
				//UIList管理用Dictionary
				//装備品のEquipIdをキーとしてます
				Dictionary<string, HeroDressUpItem> containerDic = new Dictionary<string, HeroDressUpItem>();

				//装備品は左右の2つ表示するので、1コンテナで2つ分表示
				int containerMax = Mathf.CeilToInt((float)equipItems.Count / 2.0f);

				containersRoot_.gameObject.SetActive(true);
				// ClearList gets false, and every pooled row is put back under containersRoot_ so
				// the same rows are reused.
				itemScrollList_.ClearList(false);
				for(int i = 0; i < containers_.Count; ++i)
				{
						containers_[i].transform.parent = containersRoot_;
				}

				int index = 0;

				//GameObjectオンオフ回避用に仮親付けし直し
				//当たり判定用コンテナの生成
				for(int i = 0; i < containerMax; ++i)
				{
						// Rows are taken from the pool in order. With two cells per row and 7
						// items, containerMax is 4 and the fourth row's second cell is hidden.
						HeroDressUpItemContainer container = containers_[i];
						//↓ここ重要
						//仮親くっつけた状態でActiveをオンオフすると再描画扱いで描画されなくなる
						container.gameObject.SetActive(true);
						System.Array.ForEach(container.dressUpItems_, item=>
						                      	{
								if(index < equipItems.Count)
								{
										item.gameObject.SetActive(true);
										item.setItem(equipItems[index]);
										// index runs across rows; Dictionary.Add throws
										// ArgumentException if two items share an EquipId.
										containerDic.Add(equipItems[index].EquipId ,item);
										index++;
								}
								else
								{
										item.gameObject.SetActive(false);
								}
						}

						);

						itemScrollList_.AddItem(container.GetComponent<UIListItemContainer>());
				}

				//UIListは一定数以上のオブジェクトがないとスクロールされないので
				//ダミー生成する
				if(containerMax < minListContainerCount)
				{
						// Pads the list to five rows with empty cells: 3 filled rows get 2
						// dummies, which add nothing to the dictionary.
						int dummyCount = minListContainerCount - containerMax;
						for(int i = 0; i < dummyCount; ++i)
						{
								HeroDressUpItemContainer container = containers_[containerMax + i];
								container.gameObject.SetActive(true);
								System.Array.ForEach(container.dressUpItems_, item=>
								                      	{
										item.gameObject.SetActive(false);
								}
								);
								itemScrollList_.AddItem(container.GetComponent<UIListItemContainer>());
						}
				}

				//リストの親子付け戻す
				containersRoot_.gameObject.SetActive(false);

				//表示箇所だけアクティブに戻す
				itemScrollList_.PositionItems();
				itemScrollList_.UpdateCamera();

				//スライダー生成
				slider_.calcSize();

				//装備Idと対応するHeroDressUpItemのデータを返す
				return containerDic;
		}

		public void setArrowPosition(Vector3 worldPosition)
		{
				// Only x follows the target; y and z stay where the arrow already is.
				arrow_.position = new Vector3(worldPosition.x, arrow_.position.y, arrow_.position.z);
		}
}
