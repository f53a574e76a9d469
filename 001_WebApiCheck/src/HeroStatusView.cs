/*
 * Fills a scrollable status panel for one hero and keeps a row of page indicator sprites in step
 * with it. Start creates the first two indicators and hooks the snap handler. For an unlocked
 * suppin hero only, createSuppinEffective then builds a hidden equipment page, plus one hidden
 * bonus page and indicator for each other hero. updateData removes those extra pages when the
 * previous hero was an unlocked suppin and shows them again when the new one is. It then writes
 * name, level, experience, stats, element and flavor text from the hero data, level tables and
 * base status, while Update rewrites only the HP line each frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HeroStatusView : MonoBehaviour
{
	/// <summary>
	/// Hero currently shown, or null until updateData gets non-null data; updateData reads it
	/// before overwriting to decide whether suppin pages must be taken down.
	/// </summary>
	private DragonDataContainer.Data data_;

	[SerializeField]
	private UIScrollList statusScrollList_;

	[SerializeField]
	private PackedSprite pageSprite_;

	private const float pageObjectDistance = 16f;
	/// <summary>
	/// Page indicators by scroll item index: 0 and 1 come from Start, 2 is the suppin equipment
	/// page, and 3 onward follow suppinEffects_ in the same order, which is why updateData uses [2]
	/// and [i + 3].
	/// </summary>
	private List<PackedSprite> pageSprites_;

	[Serializable]
	public class StatusParamDetail
	{
		public enum TAB_CATEGORY
		{
			BASE_STATUS,
			OTHER_STATUS,
			EQUIP,
			SKILL
		}

		public SpriteText nameSpriteText;

		public utilityObject elementIconObj;

		public SpriteText exNumSpriteText;

		public ProgressGaugeBase exProgressBar;

		public SpriteText lvNumSpriteText;

		public SpriteText atkTypeSpriteText;

		public SpriteText hpNumSpriteText;

		public SpriteText atkNumSpriteText;

		public SpriteText moveTypeSpriteText;

		public SpriteText targetSpriteText;

		public SpriteText defNumSpriteText;

		public SpriteText rangeNumSpriteText;

		public SpriteText moveSpeedSpriteText;

		public SpriteText commentSpriteText;
	}

	[SerializeField]
	private HeroStatusView.StatusParamDetail paramObj_;

	[SerializeField]
	private HeroSuppinEffectText suppinEffectStateObject_;

	[SerializeField]
	private HeroSuppinEquipEffectText suppinEffectEquipObject_;

	/// <summary>
	/// One bonus text per non-suppin hero in sorted key order; stays null until
	/// createSuppinEffective gets past its lock check.
	/// </summary>
	private List<HeroSuppinEffectText> suppinEffects_;

	private Dragon_levelup_stateTableAccessor dragonStateTable_;

	private DragonDataContainer.Data.ParamRevisionData suppinParamRevisinoData_;

	private static Predicate<DragonDataContainer.Data.EquipmentData> dmv;

	private void Start()
	{
		this.pageSprites_ = new List<PackedSprite>();
		this.pageSprites_.Add(this.pageSprite_);
		PackedSprite packedSprite = UnityEngine.Object.Instantiate<PackedSprite>(this.pageSprite_);
		packedSprite.transform.parent = this.pageSprite_.transform.parent;
		// The clone sits 16 units right of the original, so the two base pages are at x 0 and 16
		// in their shared parent.
		packedSprite.transform.localPosition = Vector3.right * 16f;
		this.pageSprites_.Add(packedSprite);
		this.dragonStateTable_ = Singleton<Dragon_levelup_stateTableAccessor>.Instance;
		Vector3 listPos = this.statusScrollList_.transform.localPosition;
		// The list is pushed 50 units back in z here; the snap handler below restores the position
		// captured just before, on every snap.
		this.statusScrollList_.transform.localPosition += new Vector3(0f, 0f, 50f);
		// On each snap, visible indicators play animation 1 for the snapped index and 0 otherwise;
		// hidden indicators are left untouched.
		this.statusScrollList_.AddItemSnappedDelegate(delegate(IUIListObject item)
		{
			for (int i = 0; i < this.pageSprites_.Count; i++)
			{
				if (this.pageSprites_[i].gameObject.activeSelf)
				{
					if (item.Index == i)
					{
						this.pageSprites_[i].PlayAnim(1);
					}
					else
					{
						this.pageSprites_[i].PlayAnim(0);
					}
				}
			}
			this.statusScrollList_.transform.localPosition = listPos;
		});
		// The name starts empty, so nothing shows before the first updateData.
		this.paramObj_.nameSpriteText.Text = string.Empty;
	}

	public void createSuppinEffective(DragonDataContainer dataContainer)
	{
		// A locked suppin hero gets no extra pages, which leaves suppinEffects_ null.
		DragonDataContainer.Data suppinData = dataContainer.dataDic[DragonDataContainer.UnpaintFaceDrgonId_g];
		if (suppinData.bLock_)
		{
			return;
		}
		this.suppinEffectEquipObject_.setEquipments(dataContainer.dataDic[DragonDataContainer.UnpaintFaceDrgonId_g].battleEquipList_);
		PackedSprite packedSprite = UnityEngine.Object.Instantiate<PackedSprite>(this.pageSprite_);
		packedSprite.transform.parent = this.pageSprite_.transform.parent;
		// Each new indicator goes at 16 times the current count, so the equipment indicator lands
		// at x 32 and later ones continue at 48, 64 and so on.
		packedSprite.transform.localPosition = Vector3.right * 16f * (float)this.pageSprites_.Count;
		packedSprite.gameObject.SetActive(false);
		this.pageSprites_.Add(packedSprite);
		// Collects the integer value under every key of the suppin hero's effects hash as a
		// string; setText treats these strings as state table row ids when finding each hero's
		// current bonus row.
		HashAccessor effectsHash = suppinData.normalAnimaBoost.naHash_["effects"];
		List<string> effectLevels = new List<string>();
		List<string> keyList = effectsHash.getKeyList();
		foreach (string current in keyList)
		{
			string value = effectsHash.getInt(current).ToString();
			effectLevels.Add(value);
		}
		// Snapshot of all state table row ids, filtered below per hero by getDragonID to give that
		// hero's full bonus list.
		List<string> stateKeys = new List<string>(this.dragonStateTable_.Keys);
		this.suppinEffects_ = new List<HeroSuppinEffectText>();
		List<string> heroIds = new List<string>(dataContainer.dataDic.Keys);
		// Sorting fixes the page order; suppinEffects_ and the indicators from index 3 are built
		// in this same order.
		heroIds.Sort();
		foreach (string current2 in heroIds)
		{
			if (!DragonDataContainer.IsSuppin(current2))
			{
				DragonDataContainer.Data heroData = dataContainer.dataDic[current2];
				string drgMonsterId = heroData.id_;
				HeroSuppinEffectText heroSuppinEffectText = UnityEngine.Object.Instantiate<HeroSuppinEffectText>(this.suppinEffectStateObject_);
				// The dictionary key is passed as the hero id, and the data's id_ as the monster
				// id used for the displayed name.
				heroSuppinEffectText.setText(current2, drgMonsterId, stateKeys.FindAll((string obj) => this.dragonStateTable_.getDragonID(obj) == current2), effectLevels);
				heroSuppinEffectText.transform.parent = base.transform;
				heroSuppinEffectText.gameObject.SetActive(false);
				this.suppinEffects_.Add(heroSuppinEffectText);
				packedSprite = UnityEngine.Object.Instantiate<PackedSprite>(this.pageSprite_);
				packedSprite.transform.parent = this.pageSprite_.transform.parent;
				packedSprite.transform.localPosition = Vector3.right * 16f * (float)this.pageSprites_.Count;
				packedSprite.gameObject.SetActive(false);
				this.pageSprites_.Add(packedSprite);
			}
		}
	}

	/// <summary>
	/// scrollIndex acts only as a flag: any value other than -1 scrolls the list back to item 0.
	/// </summary>
	public void updateData(DragonDataContainer.Data in_data, int scrollIndex = -1)
	{
		// Takes down the previous hero's suppin pages before switching; this relies on
		// createSuppinEffective having built suppinEffects_ and indicators 2 onward.
		if (this.data_ != null && DragonDataContainer.IsSuppin(this.data_.id_) && !this.data_.bLock_)
		{
			this.statusScrollList_.RemoveItem(this.suppinEffectEquipObject_.GetComponent<UIListItemContainer>(), false);
			this.suppinEffectEquipObject_.transform.parent = base.transform;
			this.suppinEffectEquipObject_.gameObject.SetActive(false);
			this.pageSprites_[2].gameObject.SetActive(false);
			for (int i = 0; i < this.suppinEffects_.Count; i++)
			{
				this.statusScrollList_.RemoveItem(this.suppinEffects_[i].GetComponent<UIListItemContainer>(), false);
				this.suppinEffects_[i].transform.parent = base.transform;
				this.suppinEffects_[i].gameObject.SetActive(false);
				this.pageSprites_[i + 3].gameObject.SetActive(false);
			}
			// Vector3.left is (-1,0,0), so subtracting moves the indicator row right by 8 per
			// extra page, undoing the left shift applied when the pages were shown.
			this.pageSprites_[0].transform.parent.localPosition -= Vector3.left * 16f * (float)(this.suppinEffects_.Count + 1) * 0.5f;
		}
		// Clearing data_ first means a null argument leaves no hero set, so Update stops
		// refreshing HP while the labels keep their last texts.
		this.data_ = null;
		if (in_data == null)
		{
			return;
		}
		DragonDataContainer dragonContainer = Singleton<DragonDataContainer>.Instance;
		this.data_ = in_data;
		if (DragonDataContainer.IsSuppin(this.data_.id_) && !this.data_.bLock_)
		{
			this.suppinEffectEquipObject_.gameObject.SetActive(true);
			this.statusScrollList_.AddItem(this.suppinEffectEquipObject_.GetComponent<UIListItemContainer>());
			this.pageSprites_[2].gameObject.SetActive(true);
			for (int i = 0; i < this.suppinEffects_.Count; i++)
			{
				this.suppinEffects_[i].gameObject.SetActive(true);
				this.statusScrollList_.AddItem(this.suppinEffects_[i].GetComponent<UIListItemContainer>());
				this.pageSprites_[i + 3].gameObject.SetActive(true);
			}
			// Shifts the row left by half the width of the extra pages to keep it centered: with 3
			// bonus pages, 4 extra indicators add 64 units and the row moves 32 left.
			this.pageSprites_[0].transform.parent.localPosition += Vector3.left * 16f * (float)(this.suppinEffects_.Count + 1) * 0.5f;
		}
		MonsterBaseStatusContainer monsterBaseStatusContainer = MonsterBaseStatusContainer.createMonsterStatusTextContainer(in_data.id_);
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		// A locked hero is shown at level 1, and all of its stats come from the level 1 table row.
		int lv = (!in_data.bLock_) ? in_data.level_ : 1;
		int levelMax_ = in_data.levelMax_;
		string nextLevelRowId = HeroStatusView.getDragonLvTableIdNaem(lv + 1, in_data);
		int nextLevelTotalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(nextLevelRowId);
		string levelRowId = HeroStatusView.getDragonLvTableIdNaem(lv, in_data);
		int levelStartExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(levelRowId);
		// Experience is made relative to the start of the current level and clamped at 0. For
		// example, level start 100, next level total 250 and exp 160 give 60 shown and a bar rate
		// of 60 / 150 = 0.4.
		int expInLevel = Mathf.Max(0, in_data.exp_ - levelStartExp);
		this.paramObj_.nameSpriteText.Text = monsterBaseStatusContainer.name_;
		this.paramObj_.exNumSpriteText.Text = this.getDispCurrentExp(expInLevel, lv, levelMax_);
		this.paramObj_.exNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Exp");
		this.paramObj_.lvNumSpriteText.Text = StringUtil.format("{0}/{1}", new object[]
		{
			lv,
			levelMax_
		});
		this.paramObj_.lvNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Level");
		this.paramObj_.hpNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Hp");
		this.paramObj_.atkNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Atk");
		this.paramObj_.defNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Def");
		this.paramObj_.moveSpeedSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Speed");
		int attack = 0;
		// Locked heroes show the table HP as both the current and the maximum figure.
		if (in_data.bLock_)
		{
			Dragon_levelupTableAccessor levelupTable = Singleton<Dragon_levelupTableAccessor>.Instance;
			int tableHp = (int)levelupTable.getHp(levelRowId);
			this.paramObj_.hpNumSpriteText.Text = StringUtil.format(messageTable.getMessage("SystemMsg_AnimaHP"), new object[]
			{
				StringUtil.ToSeparatorString(tableHp),
				StringUtil.ToSeparatorString(tableHp)
			});
			attack = (int)levelupTable.getAtk(levelRowId);
			this.paramObj_.defNumSpriteText.Text = levelupTable.getDef(levelRowId).ToString();
			this.paramObj_.moveSpeedSpriteText.Text = levelupTable.getMov(levelRowId).ToString();
		}
		else
		{
			// When the container is defeated, the dead label is appended after the HP figures.
			if (dragonContainer.isDefeated)
			{
				this.paramObj_.hpNumSpriteText.Text = StringUtil.format(messageTable.getMessage("SystemMsg_AnimaIsDeadHP"), new object[]
				{
					StringUtil.ToSeparatorString(in_data.getNowHp()),
					StringUtil.ToSeparatorString(in_data.hp_)
				}) + " " + messageTable.getMessage("SystemMsg_AnimaIsDead");
			}
			else
			{
				this.paramObj_.hpNumSpriteText.Text = StringUtil.format(messageTable.getMessage("SystemMsg_AnimaHP"), new object[]
				{
					StringUtil.ToSeparatorString(this.data_.getNowHp()),
					StringUtil.ToSeparatorString(this.data_.hp_)
				});
			}
			attack = in_data.atk_;
		}
		// A negative attack switches the label to the heal label, and only the absolute value is
		// printed below.
		if (0 > attack)
		{
			this.paramObj_.atkNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_Heal");
		}
		string @string = messageTable.getMessage("SystemMsg_AnimaAttackNumber");
		string text = string.Empty;
		// The attack count suffix is added only when atkNum_ is above 1.
		if (in_data.atkNum_ > 1)
		{
			text = StringUtil.format(@string, new object[]
			{
				in_data.atkNum_
			});
		}
		// The base color is reset to white, and the number text carries its own inline RGBA
		// prefix.
		this.paramObj_.atkNumSpriteText.Color = Color.white;
		this.paramObj_.atkNumSpriteText.Text = StringUtil.format("RGBA(0.30,0.24,0.24,1){0}{1}", new object[]
		{
			StringUtil.ToSeparatorString(Math.Abs(attack)),
			text
		});
		// Unlocked heroes take defense and speed from their own data; locked ones already got them
		// from the table row above.
		if (!in_data.bLock_)
		{
			this.paramObj_.defNumSpriteText.Text = in_data.def_.ToString();
			this.paramObj_.moveSpeedSpriteText.Text = in_data.mov_.ToString();
		}
		this.paramObj_.moveTypeSpriteText.Text = monsterBaseStatusContainer.moveType_;
		this.paramObj_.moveTypeSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_MoveType");
		this.paramObj_.atkTypeSpriteText.Text = monsterBaseStatusContainer.atkType_;
		this.paramObj_.atkTypeSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_AttackType");
		this.paramObj_.targetSpriteText.Text = monsterBaseStatusContainer.targetRange_;
		this.paramObj_.targetSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_AttackTarget");
		this.paramObj_.rangeNumSpriteText.Text = monsterBaseStatusContainer.status_.Range.ToString();
		this.paramObj_.rangeNumSpriteText.transform.parent.GetComponent<SpriteText>().Text = messageTable.getMessage("SystemMsg_AtkRange");
		DamageParameter.ElementType elementType = this.data_.element_;
		// The element defaults to the hero's own, but equipment with partsId_ 4 overrides it with
		// that item's attack element, and the first such item wins.
		if (0 < this.data_.battleEquipList_.Count)
		{
			DragonDataContainer.Data.EquipmentData equipmentData = this.data_.battleEquipList_.Find((DragonDataContainer.Data.EquipmentData equip) => equip.partsId_ == 4);
			if (equipmentData != null)
			{
				elementType = equipmentData.atkElement_;
			}
		}
		MonsterBaseStatusContainer.ElementDataNameContainer elementSpriteNameContainer = MonsterBaseStatusContainer.getElementSpriteNameContainer(elementType);
		// The icon is hidden when the element has no sprite name container.
		if (elementSpriteNameContainer != null)
		{
			this.paramObj_.elementIconObj.gameObject.SetActive(true);
			this.paramObj_.elementIconObj.AnimName = elementSpriteNameContainer.elementIconSpriteAnimNamet_;
		}
		else
		{
			this.paramObj_.elementIconObj.gameObject.SetActive(false);
		}
		// The bar is reset first, so it stays empty when there is no row for the current level or
		// no experience gained within it.
		this.paramObj_.exProgressBar.Rate = 0f;
		// Only the current level's row name is checked here. If the next level's row is missing,
		// nextLevelTotalExp is taken as 0, so levelExpSpan goes negative and the bar stays at 0.
		if (null != levelRowId)
		{
			int levelExpSpan = nextLevelTotalExp - levelStartExp;
			if (0 < expInLevel && 0 < levelExpSpan)
			{
				this.paramObj_.exProgressBar.Rate = Mathf.Min(1f, (float)expInLevel / (float)levelExpSpan);
			}
		}
		this.paramObj_.commentSpriteText.Text = monsterBaseStatusContainer.flavor_;
		if (scrollIndex != -1)
		{
			this.statusScrollList_.ScrollToItem(0, 0f);
		}
	}

	/// <summary>
	/// Returns the first levelup table row, in key enumeration order, whose type equals the hero's
	/// grow type and whose level equals in_lvNum. Returns null for null data or no match, and each
	/// call scans the whole table.
	/// </summary>
	public static string getDragonLvTableIdNaem(int in_lvNum, DragonDataContainer.Data in_dragonData)
	{
		if (in_dragonData == null)
		{
			return null;
		}
		DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
		Dragon_levelupTableAccessor levelupTable = Singleton<Dragon_levelupTableAccessor>.Instance;
		string growType = dragonTable.getGrowType(in_dragonData.id_);
		foreach (string current in levelupTable.Keys)
		{
			if (levelupTable.getType(current) == growType)
			{
				if (levelupTable.getLevel(current) == in_lvNum)
				{
					return current;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Same scan as getDragonLvTableIdNaem, but starting from a hero id string instead of hero
	/// data.
	/// </summary>
	public static string getDragonLvTableId(int in_lvNum, string id)
	{
		if (id == null)
		{
			return null;
		}
		DragonTableAccessor dragonTable = Singleton<DragonTableAccessor>.Instance;
		Dragon_levelupTableAccessor levelupTable = Singleton<Dragon_levelupTableAccessor>.Instance;
		string growType = dragonTable.getGrowType(id);
		foreach (string current in levelupTable.Keys)
		{
			if (levelupTable.getType(current) == growType)
			{
				if (levelupTable.getLevel(current) == in_lvNum)
				{
					return current;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Shows "---" when the level equals the maximum; otherwise shows the number with separators.
	/// </summary>
	private string getDispCurrentExp(int curExp, int curLevel, int maxLevel)
	{
		if (curLevel == maxLevel)
		{
			return "---";
		}
		return StringUtil.ToSeparatorString(curExp);
	}

	/// <summary>
	/// Rewrites the HP line every frame for unlocked heroes, so HP and defeat state update without
	/// another updateData call; locked heroes keep the table HP written there.
	/// </summary>
	private void Update()
	{
		if (this.data_ != null && !this.data_.bLock_)
		{
			MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
			if (Singleton<DragonDataContainer>.Instance.isDefeated)
			{
				this.paramObj_.hpNumSpriteText.Text = StringUtil.format(instance.getMessage("SystemMsg_AnimaIsDeadHP"), new object[]
				{
					StringUtil.ToSeparatorString(this.data_.getNowHp()),
					StringUtil.ToSeparatorString(this.data_.hp_)
				}) + " " + instance.getMessage("SystemMsg_AnimaIsDead");
			}
			else
			{
				this.paramObj_.hpNumSpriteText.Text = StringUtil.format(instance.getMessage("SystemMsg_AnimaHP"), new object[]
				{
					StringUtil.ToSeparatorString(this.data_.getNowHp()),
					StringUtil.ToSeparatorString(this.data_.hp_)
				});
			}
		}
	}
}
