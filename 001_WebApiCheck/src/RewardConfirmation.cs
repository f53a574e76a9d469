/*
 * A HUD scene confirming received mana, gold and gran: it reads three amounts from initHash,
 * creates an item icon with a value text for each positive amount, and centres the row. The mask
 * tap, the back button and the OK button all close with null, and onClose destroys the icons it
 * created.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RewardConfirmation : HudScenePrefab
{
	public static readonly string manaValueKey_g = "mana_value";
	public static readonly string goldValueKey_g = "gold_value";
	public static readonly string granValueKey_g = "gran_value";

	enum ResourceType
	{
		Mana = 0,
		Gold,
		Gran,
	}

	class ResourceData
	{
		public int Value { set; get; }
		public string IconId { set; get; }

		public ResourceData(int value, string iconId)
		{
			Value = value;
			IconId = iconId;
		}
	}

	/// <summary>
	/// Horizontal distance between neighbouring icons; the second shown icon sits at x 116.
	/// </summary>
	private static readonly float iconSpan_g = 116f;

	[SerializeField]
	SpriteText title_ = null;

	[SerializeField]
	SpriteText msgText_ = null;

	[SerializeField]
	Transform iconRoot_ = null;

	/// <summary>
	/// Indexed by showCount, so it needs one entry per positive amount, up to three; each text is
	/// moved under its icon.
	/// </summary>
	[SerializeField]
	SpriteText[] valueTexts_ = new SpriteText[0];

	[SerializeField]
	UIButton button_ = null;

	[SerializeField]
	SpriteText btnLabel_ = null;


	List<itemObject> itemIconCache_;



	protected override IEnumerator onStart(Hashtable initHash)
	{
		GameObject mask = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent = this.transform;
		mask.transform.localPosition = Vector3.forward * 0.1f;
		mask.transform.localScale = Vector3.one;

		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		UIButton button = mask.GetComponent<UIButton>();
		button.SetSize(hudRoot.ScreenWidthHalf*2f, hudRoot.ScreenHeightHalf*2f);
		button.CalcSize();
		button.AddInputDelegate((ref POINTER_INFO ptr) =>
		{
			if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toBack();
			}
		});

		// Waits one frame after the mask is set up before filling the texts and icons.
		yield return null;

		MessageTableAccessor mesTable = Singleton<MessageTableAccessor>.Instance;

		title_.Text = mesTable.getMessage("WindowMsg_225_Title");
		msgText_.Text	= mesTable.getMessage("WindowMsg_225_Body");
		btnLabel_.Text	= mesTable.getMessage("WindowMsg_225_Body2");

		HashAccessor hashAccessor = new HashAccessor(initHash);
		int mana = hashAccessor.getInt(manaValueKey_g);
		int gold = hashAccessor.getInt(goldValueKey_g);
		int gran = hashAccessor.getInt(granValueKey_g);
		// List order sets the left-to-right order: mana, gold, gran.
		List<ResourceData> resourceDatas = new List<ResourceData>()
		{
			new ResourceData(mana, "item03_0000201"),
			new ResourceData(gold, "item03_0000101"),
			new ResourceData(gran, "item03_0000701"),
		};

		// アイコン表示
		itemIconCache_ = new List<itemObject>();

		GameObject itemIconPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon");

		int showCount = 0;
		for (int i = 0; i < resourceDatas.Count; i++)
		{
			var e = resourceDatas[i];
			// Zero or negative amounts are skipped and use neither an icon position nor a value
			// text.
			if (e.Value <= 0)
				continue;

			GameObject itemIconObj = Instantiate(itemIconPrefab);
			itemIconObj.transform.parent = iconRoot_;
			itemIconObj.transform.localPosition = new Vector3(iconSpan_g * showCount, 0, 0);
			itemObject itemIcon = itemIconObj.GetComponent<itemObject>();
			itemIcon.setSprite(e.IconId, -1, -1);
			itemIconCache_.Add(itemIcon);

			SpriteText text = valueTexts_[showCount];
			text.transform.parent = itemIconObj.transform;
			text.transform.localPosition = new Vector3(0f, -60f, 0f);
			text.Text = StringUtil.format(mesTable.getMessage("SystemMsg_DotValue"), StringUtil.ToSeparatorString(e.Value));

			showCount += 1;
		}

		// Centres the row: three icons at 0, 116 and 232 move left by 116; one icon does not move;
		// with none shown, showCount - 1 is -1 and the root moves right by 58.
		iconRoot_.transform.Translate(Vector3.left * iconSpan_g * (showCount - 1) * 0.5f);
	}


	protected override IEnumerator onClose()
	{
		freeItemObj();
		yield break;
	}

	void toBack()
	{
		onDelete(null);
	}
	void toBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}

	void onButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		toBack();
	}

	public void freeItemObj()
	{
		// Destroying each icon also removes the value text moved under it, since child objects go
		// with their parent.
		for (int n = 0; n < itemIconCache_.Count; ++n)
		{
			itemObject itemIcon = itemIconCache_[n];
			Destroy(itemIcon.gameObject);
		}
	}
}
