/*
 * A tappable equipment icon cell that holds one EquipmentItem and draws its icon from the shared
 * UV cache. It also shows a selection frame, an equipped marker and a new badge. setup must run
 * first, because it stores the tap and long-press callbacks and installs inputDelegate_, and
 * select invokes the tap callback. A press starts the longPress coroutine, which after
 * longPresTime_ seconds releases the pointer, plays a sound and calls the long-press callback. A
 * release, move-off, tap or wide horizontal drag stops it before then.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


[RequireComponent(typeof(UIButton))]
public class HeroDressUpItem : MonoBehaviour
{
		//クラスメンバ
		private const float frameSize = 0.78f;
		/// <summary>
		/// Width and height given to SetSize for every icon, whatever the size of its UV rect.
		/// </summary>
		private const int iconSize_g = 78;
		public EquipmentItem ItemData { get; private set; }
		//GameObject参照用・他スクリプトから参照はしないこと
		[SerializeField]
		private GameObject frame_;
		[SerializeField]
		private GameObject equip_;
		[SerializeField]
		private SimpleSprite sprite_;
		[SerializeField]
		private GameObject newIcon_;
		//長押し用コールバック
		private Action<HeroDressUpItem> tapCallback_;
		private Action<HeroDressUpItem> longPressCallback_;
		/// <summary>
		/// Seconds a press must last before the long-press callback fires; set per instance.
		/// </summary>
		[SerializeField]
		private float longPresTime_ = 1.0f;
		//アイコンセット
		public void setItem(EquipmentItem item)
		{
				ItemData = item;
				setItemIcon();
		}

		//アイテムIdから作成
		public void setItemFromItemId(string itemId, int partsId = 0)
		{
				ItemData = new EquipmentItem();
				ItemData.createFromItemId(itemId, partsId);
				setItemIcon();
		}

		//装備Idから作成
		public void setItemFromEquipId(string equipId, int partsId = 0)
		{
				ItemData = new EquipmentItem();
				ItemData.createFromEquipId(equipId, partsId);
				setItemIcon();
		}

		//ItemIconセット
		private void setItemIcon()
		{
				itemObjectUvCache cache = ServiceLocator<itemObjectUvCache>.Instance;
				sprite_.SetMaterial(cache.getMaterial(ItemData.ItemId));
				sprite_.SetSize(iconSize_g, iconSize_g);
				Rect uv = cache.getUvCoords(ItemData.ItemId);
				sprite_.SetUVsFromPixelCoords(uv);
				sprite_.UpdateUVs();

				newIcon_.SetActive(ItemData.IsNew);

				// Resets the frame and the equipped marker so a reused cell drops the previous
				// item's state; callers set equipped afterwards.
				unselect();
				unequipped();
		}

		//各種コールバックの登録
		public void setup(Action<HeroDressUpItem> tapCallback, Action<HeroDressUpItem> longPressCallback)
		{
				tapCallback_ = tapCallback;
				longPressCallback_ = longPressCallback;
				GetComponent<UIButton>().SetInputDelegate(inputDelegate_);
		}

		//長押し用コールーチン
		IEnumerator longPress(int ptrId)
		{
				yield return new WaitForSeconds(longPresTime_);
				UIManager.instance.Detarget(ptrId);

				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
				longPressCallback_.Invoke(this);
		}

		//選択処理
		public void select()
		{
				frame_.transform.localScale = Vector3.one * frameSize;
				frame_.SetActive(true);

				tapCallback_.Invoke(this);
		}

		//未選択処理
		public void unselect()
		{
				frame_.transform.localScale = Vector3.one * 0.5f;
				frame_.SetActive(false);
		}

		//装備処理
		public void equipped()
		{
				equip_.SetActive(true);
		}

		//装備解除処理
		public void unequipped()
		{
				equip_.SetActive(false);
		}

		//各アイテム用のデリゲート
		void inputDelegate_(ref POINTER_INFO ptr)
		{
				switch (ptr.evt)
				{
						case POINTER_INFO.INPUT_EVENT.PRESS:
								// Started by name so that the string StopCoroutine calls below can
								// cancel it.
								StartCoroutine("longPress", ptr.id);
								break;

						case POINTER_INFO.INPUT_EVENT.RELEASE:
						case POINTER_INFO.INPUT_EVENT.MOVE_OFF:
						case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
								StopCoroutine("longPress");
								break;

						case POINTER_INFO.INPUT_EVENT.TAP:
								ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
								select();
								StopCoroutine("longPress");
								break;
				}

				//隣のアイテムをタップした時用に長押しを止める
				if( Mathf.Abs(ptr.origPos.x - ptr.devicePos.x) > 30.0f)
				{
						// Runs after every event: a horizontal drift over 30 from the press point
						// cancels a pending long press, e.g. a press at x 100 with the pointer now
						// at 135.
						StopCoroutine("longPress");
				}
		}
}
