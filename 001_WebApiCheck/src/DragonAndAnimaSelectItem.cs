/*
 * Wraps an icon object in a tappable button for a selection list. createInst instantiates a
 * prefab, and setup moves the given icon under the button, prepares a hidden equip mark and hooks
 * tap input. A tap calls onPushBtn with the item and then shows the focus object. sizeBtn converts
 * between on-screen size and button scale using the icon size given to setup.
 */
using System;
using UnityEngine;

public class DragonAndAnimaSelectItem : MonoBehaviour
{
	public struct SETUP_DATA_ST
	{
		public GameObject iconObj;
		public Vector2 iconSize;
		public object data;
	}

	public Action<DragonAndAnimaSelectItem> onPushBtn;

	[SerializeField]
	private UIButton btn_;

	[SerializeField]
	private PackedSprite selectingSprite_;

	[SerializeField]
	private GameObject focustObj_;

	public SETUP_DATA_ST setupData
	{
		get;
		private set;
	}

	public GameObject focusObj
	{
		get
		{
			return focustObj_;
		}
		private set
		{
		}
	}

	public Vector2 sizeBtn
	{
		get
		{
			Vector3 localScale = btn_.transform.localScale;
			Vector2 iconSize = setupData.iconSize;
			return new Vector2(iconSize.x * localScale.x, iconSize.y * localScale.y);
		}
		set
		{
			Vector2 iconSize = setupData.iconSize;
			btn_.transform.localScale = new Vector3(value.x / iconSize.x, value.y / iconSize.y, 1f);
		}
	}

	public UIButton Btn
	{
		get
		{
			return btn_;
		}
	}

	public static GameObject createPrefab()
	{
		GameObject gameObject = SceneResources.load<GameObject>("globalAssets.unity3d", "dragonAndAnimaSelectItem");
		return gameObject;
	}

	public static GameObject createPrefabByMonsterIcon()
	{
		GameObject gameObject = SceneResources.load<GameObject>("globalAssets.unity3d", "newScrollMonsterObject");
		return gameObject;
	}

	public static GameObject createPrefabByAnimaIcon()
	{
		GameObject gameObject = SceneResources.load<GameObject>("globalAssets.unity3d", "animaObject");
		return gameObject;
	}

	public static DragonAndAnimaSelectItem createInst(GameObject in_prefab, SETUP_DATA_ST in_setupData)
	{
		// A null prefab gives null; setup returns true on every path, so otherwise the new
		// component is returned.
		if (in_prefab == null)
		{
			return null;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(in_prefab) as GameObject;
		DragonAndAnimaSelectItem component = gameObject.GetComponent<DragonAndAnimaSelectItem>();
		if (!component.setup(in_setupData))
		{
			return null;
		}
		return component;
	}

	public static void deleteInst(DragonAndAnimaSelectItem in_inst)
	{
		if (!(in_inst == null))
		{
			UnityEngine.Object.Destroy(in_inst.gameObject);
		}
	}

	private bool setup(SETUP_DATA_ST in_setupData)
	{
		setupData = in_setupData;
		// The equip mark's animation is set while the mark is active, and the mark is then hidden
		// until setEquip shows it.
		selectingSprite_.gameObject.SetActive(true);
		selectingSprite_.PlayAnim(HudUtil.getEquipMarkAnimIndex());
		selectingSprite_.gameObject.SetActive(false);
		btn_.SetInputDelegate(dlk);
		GameObject iconObj = in_setupData.iconObj;
		iconObj.transform.parent = btn_.transform;
		// The icon sits one unit back along z relative to the button, at unit scale.
		iconObj.transform.localPosition = Vector3.back;
		iconObj.transform.localScale = Vector3.one;
		return true;
	}

	public void setEquip(bool equip)
	{
		selectingSprite_.gameObject.SetActive(equip);
	}

	private void dlk(ref POINTER_INFO ptr)
	{
		// Only taps count; the focus object is turned on after the callback and is not turned off
		// here.
		if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
		{
			return;
		}
		if (onPushBtn != null)
		{
			onPushBtn(this);
		}
		focustObj_.SetActive(true);
	}
}
