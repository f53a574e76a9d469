/*
 * Builds the guild amenity screen: a status panel, one text row per amenity showing its value at
 * the guild's current level, and a scroll list of amenity cards. The list can show every amenity
 * or only those that change at the next level. init must run once first, because it creates the
 * two card lists that setup and destroyListObject use. setup rebuilds everything from the
 * per-level tables gathered by getAmenityDict, and the two buttons switch the list through
 * setAmenityScrollListView.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildAmenity : MonoBehaviour
{
	public void init()
	{
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		this.categoryRaidText_.Text = instance.getMessage("GuildBattleMsg_AmenityCategory_Raid");
		this.categoryGvgText_.Text = instance.getMessage("GuildBattleMsg_AmenityCategory_Gvg");
		this.categoryEtcText_.Text = instance.getMessage("GuildBattleMsg_AmenityCategory_Etc");
		this.allListActivateButton_.Text = instance.getMessage("SystemMsg_GuildAllAmenity");
		this.nextListActivateButton_.Text = instance.getMessage("SystemMsg_GuildNextAmenity");
		this.detailListEmptyText_.Text = instance.getMessage("GuildBattleMsg_AmenityEmptyByLvMax");
		this.detailListEmptyText_.gameObject.SetActive(false);
		this.allAmenityObjectList_ = new List<UIListItemContainer>();
		this.nextAmenityObjectList_ = new List<UIListItemContainer>();
	}

	public void setup(GuildDataHolder dataHolder)
	{
		// Clearing first lets setup run again on the same screen without leaving old cards behind.
		this.destroyListObject();
		// The status panel is created on the first setup only and reused afterwards.
		if (null == this.statusPanel_)
		{
			GameObject statusPanelPrefab = SceneResources.load<GameObject>("guildStatusPanel");
			GameObject statusPanelObject = UnityEngine.Object.Instantiate<GameObject>(statusPanelPrefab);
			statusPanelObject.transform.parent = this.statusPanelRoot_;
			statusPanelObject.transform.localPosition = Vector3.zero;
			this.statusPanel_ = statusPanelObject.GetComponent<GuildStatusPanel>();
		}
		this.statusPanel_.setup(dataHolder.Info);
		Dictionary<string, List<int>> amenityDict = this.getAmenityDict();
		GameObject amenityPrefab = SceneResources.load<GameObject>("guildAmenityObject");
		int level = dataHolder.Info.Level;
		int amenityIndex = 0;
		foreach (string text in amenityDict.Keys)
		{
			List<int> list = amenityDict[text];
			// Each list is indexed by level minus one, so the guild level must lie between 1 and
			// the number of level rows.
			int currentValue = list[level - 1];
			int maxValue = list[list.Count - 1];
			// Rows in amenityTexts_ are filled by loop position, so the array needs at least one
			// entry per amenity.
			GuildAmenity.AmenityText amenityText = this.amenityTexts_[amenityIndex];
			this.setAmenityText(amenityText, text, currentValue, currentValue == maxValue);
			GameObject amenityObject = UnityEngine.Object.Instantiate<GameObject>(amenityPrefab);
			GuildAmenityObject amenityComponent = amenityObject.GetComponent<GuildAmenityObject>();
			// setup returns true when the card's next change comes exactly one level up, and those
			// cards also go into the "next" list.
			bool changesAtNextLevel = amenityComponent.setup(text, list, level);
			UIListItemContainer listItem = amenityObject.GetComponent<UIListItemContainer>();
			this.allAmenityObjectList_.Add(listItem);
			if (changesAtNextLevel)
			{
				this.nextAmenityObjectList_.Add(listItem);
			}
			amenityIndex++;
		}
		HudUtil.setButtonDelegate(this.allListActivateButton_, "nt_sys_000", delegate()
		{
			this.setAmenityScrollListView(true);
		}, false);
		HudUtil.setButtonDelegate(this.nextListActivateButton_, "nt_sys_000", delegate()
		{
			this.setAmenityScrollListView(false);
		}, false);
		// The screen opens on the full list.
		this.setAmenityScrollListView(true);
	}

	private Dictionary<string, List<int>> getAmenityDict()
	{
		Dictionary<string, List<int>> amenityValues = new Dictionary<string, List<int>>();
		Guild_amenityTableAccessor amenityTa = Singleton<Guild_amenityTableAccessor>.Instance;
		List<string> sortedAmenityIds = new List<string>(amenityTa.Keys);
		// Amenity ids are added to the result in ascending sort id order.
		sortedAmenityIds.Sort(delegate(string x, string y)
		{
			int xSortId = (int)amenityTa.getSortId(x);
			int ySortId = (int)amenityTa.getSortId(y);
			return xSortId - ySortId;
		});
		Guild_levelupTableAccessor levelupTable = Singleton<Guild_levelupTableAccessor>.Instance;
		for (int i = 0; i < levelupTable.Count; i++)
		{
			int levelNumber = i + 1;
			// Each level row is looked up by its level number as a string ("1" for index 0) and
			// holds one column per amenity id, so after the loop each list holds the amenity's
			// values for levels 1 to Count in order.
			ParameterTable.Map map = levelupTable.get(levelNumber.ToString());
			for (int j = 0; j < sortedAmenityIds.Count; j++)
			{
				string text = sortedAmenityIds[j];
				int levelValue = (int)((double)map[text]);
				if (!amenityValues.ContainsKey(text))
				{
					amenityValues.Add(text, new List<int>());
				}
				List<int> valuesByLevel = amenityValues[text];
				valuesByLevel.Add(levelValue);
			}
		}
		return amenityValues;
	}

	private void setAmenityText(GuildAmenity.AmenityText amenityText, string amenityId, int value, bool isMax)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		Guild_amenityTableAccessor amenityTable = Singleton<Guild_amenityTableAccessor>.Instance;
		amenityText.nameText_.Text = messageTable.getMessage(StringUtil.format(this.amenityNameFormat_, new object[]
		{
			amenityId
		}));
		string formatMsgId = string.Empty;
		string valueFormat = string.Empty;
		float arg = 0f;
		string valueType = amenityTable.getValueType(amenityId);
		// An unrecognised value type leaves valueFormat empty and arg at 0.
		switch (valueType)
		{
		// "per" values are stored in hundredths, so 250 shows as 2.5; at the maximum a separate
		// message is used.
		case "per":
			formatMsgId = ((!isMax) ? "SystemMsg_DestructionRatio" : "GuildBattleMsg_AmenityMaxPer");
			arg = (float)value / 100f;
			valueFormat = messageTable.getMessage(formatMsgId);
			break;
		case "lv":
			formatMsgId = ((!isMax) ? "SystemMsg_LevelValue" : "GuildBattleMsg_AmenityMaxLv");
			arg = (float)value;
			valueFormat = messageTable.getMessage(formatMsgId);
			break;
		// "sec" values are divided by 10000, so 30000 gives 3; below the maximum, the whole
		// seconds are passed to getLocalMessageFormat to choose the message.
		case "sec":
			arg = (float)value / 10000f;
			valueFormat = ((!isMax) ? messageTable.getLocalMessageFormat("GuildBattleMsg_AmenityMaxSec2", (int)arg) : messageTable.getMessage("GuildBattleMsg_AmenityMaxSec"));
			break;
		}
		amenityText.valueText_.Text = " " + StringUtil.format(valueFormat, new object[]
		{
			arg
		});
		// Messages that carry their own "RGBA(" colour tag get a white base colour, and all others
		// are drawn black.
		if (amenityText.valueText_.text.Contains("RGBA("))
		{
			amenityText.valueText_.Color = ColorTmp.White;
		}
		else
		{
			amenityText.valueText_.Color = ColorTmp.Black_;
		}
	}

	private void setAmenityScrollListView(bool isTypeAll)
	{
		List<UIListItemContainer> list = null;
		if (isTypeAll)
		{
			// The button for the list being shown is disabled and drawn black so it cannot be
			// pressed again, while the other button stays pressable in light red-grey.
			this.nextListActivateButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			this.nextListActivateButton_.spriteText.SetColor(ColorTmp.LightRedGray_);
			this.allListActivateButton_.SetControlState(UIButton.CONTROL_STATE.DISABLE);
			this.allListActivateButton_.spriteText.SetColor(ColorTmp.Black_);
			list = this.allAmenityObjectList_;
		}
		else
		{
			this.nextListActivateButton_.SetControlState(UIButton.CONTROL_STATE.DISABLE);
			this.nextListActivateButton_.spriteText.SetColor(ColorTmp.Black_);
			this.allListActivateButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
			this.allListActivateButton_.spriteText.SetColor(ColorTmp.LightRedGray_);
			list = this.nextAmenityObjectList_;
		}
		// Both lists hold the same card objects, so the scroll list is emptied and refilled
		// instead of the cards being recreated.
		this.detailScrollList_.ClearList(false);
		for (int i = 0; i < list.Count; i++)
		{
			this.detailScrollList_.AddItem(list[i]);
		}
		this.detailListSlider_.calcSize();
		// The empty message shows only when the chosen list has no cards, for example the "next"
		// list at the top guild level.
		this.detailListEmptyText_.gameObject.SetActive(0 >= list.Count);
	}

	public void setNewGuildName(string newName)
	{
		// Does nothing before the first setup, when no panel exists yet.
		if (this.statusPanel_ != null)
		{
			this.statusPanel_.setNewGuildName(newName);
		}
	}

	public void destroyListObject()
	{
		for (int i = 0; i < this.detailScrollList_.Count; i++)
		{
			this.detailScrollList_.RemoveItem(i, false);
		}
		this.detailScrollList_.ClearList(false);
		// The cards are owned by allAmenityObjectList_, so destroying its entries removes every
		// card; nextAmenityObjectList_ holds a subset of the same cards and is only cleared.
		for (int j = 0; j < this.allAmenityObjectList_.Count; j++)
		{
			UnityEngine.Object.Destroy(this.allAmenityObjectList_[j].gameObject);
		}
		this.allAmenityObjectList_.Clear();
		this.nextAmenityObjectList_.Clear();
	}

	[SerializeField]
	private Transform statusPanelRoot_;

	[SerializeField]
	private SpriteText categoryRaidText_;

	[SerializeField]
	private SpriteText categoryGvgText_;

	[SerializeField]
	private SpriteText categoryEtcText_;

	[SerializeField]
	private GuildAmenity.AmenityText[] amenityTexts_;

	[SerializeField]
	private UIScrollList detailScrollList_;

	[SerializeField]
	private ScrollListSlider detailListSlider_;

	[SerializeField]
	private SpriteText detailListEmptyText_;

	[SerializeField]
	private UIButton allListActivateButton_;

	[SerializeField]
	private UIButton nextListActivateButton_;

	private List<UIListItemContainer> allAmenityObjectList_;

	private List<UIListItemContainer> nextAmenityObjectList_;

	private GuildStatusPanel statusPanel_;

	private string amenityNameFormat_ = "GuildBattleMsg_AmenityName_{0}";

	[Serializable]
	public class AmenityText
	{
		public SpriteText nameText_;

		public SpriteText valueText_;
	}
}
