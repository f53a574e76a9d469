/*
 * Fills one amenity card with the next value the amenity will reach and the guild level at which
 * it gets it. When no higher level changes the value, the card shows the current value with "--"
 * as the level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuildAmenityObject : MonoBehaviour
{
	public bool setup(string amenityId, List<int> valueList, int guildLevel)
	{
		int shownValue = valueList[guildLevel - 1];
		int shownLevel = guildLevel;
		bool atMaxLevel = true;
		// Searches the levels above the current one for the first value that differs: with values
		// [5, 5, 8], level 1 finds 8 at level 3, and level 2 also finds it at level 3.
		for (int i = guildLevel; i < valueList.Count; i++)
		{
			int levelValue = valueList[i];
			if (levelValue != shownValue)
			{
				shownValue = levelValue;
				shownLevel = i + 1;
				atMaxLevel = false;
				break;
			}
		}
		string levelText = (!atMaxLevel) ? shownLevel.ToString() : this.maximumLevelText_;
		// At the maximum shownLevel equals guildLevel, so the card is never marked as a next-level
		// perk there.
		bool nextLevelPerk = shownLevel - guildLevel == 1;
		Color color = (!nextLevelPerk) ? ColorTmp.LightOrangeGray_ : ColorTmp.PaleYellow_;
		MessageTableAccessor instance = Singleton<MessageTableAccessor>.Instance;
		Guild_amenityTableAccessor amenityTable = Singleton<Guild_amenityTableAccessor>.Instance;
		float arg = 0f;
		string format = string.Empty;
		string valueType = amenityTable.getValueType(amenityId);
		switch (valueType)
		{
		case "per":
			format = instance.getMessage("SystemMsg_DestructionRatio");
			arg = (float)shownValue / 100f;
			break;
		case "lv":
			format = instance.getMessage("SystemMsg_LevelValue");
			arg = (float)shownValue;
			break;
		case "sec":
			// Seconds are stored in ten-thousandths, and the whole-second count is passed on to
			// choose the message format.
			arg = (float)shownValue / 10000f;
			format = instance.getLocalMessageFormat("SystemMsg_Seconds", (int)arg);
			break;
		}
		string message = instance.getMessage(StringUtil.format(this.amenityNameFormat_, new object[]
		{
			amenityId
		}));
		// Line breaks in the name are removed so that the name and value join into one line.
		string perkName = message.Replace("\n", string.Empty);
		string valueText = StringUtil.format(format, new object[]
		{
			arg
		});
		string nameLine = StringUtil.format("{0} {1}", new object[]
		{
			perkName,
			valueText
		});
		string description = instance.getMessage(StringUtil.format(this.amenityDescFormat_, new object[]
		{
			amenityId
		}));
		this.nameText_.Text = nameLine;
		this.descText_.Text = description;
		this.levelTitleText_.Text = instance.getMessage("GuildBattleMsg_AmenityGetLevel");
		this.levelValueText_.Text = levelText;
		this.levelPanel_.SetColor(color);
		localizeTextScale.Instance.scalingTextToButton(this.levelPanel_, this.nameText_, 0f);
		return nextLevelPerk;
	}

	[SerializeField]
	private SpriteText nameText_;

	[SerializeField]
	private SpriteText descText_;

	[SerializeField]
	private SpriteText levelTitleText_;

	[SerializeField]
	private SpriteText levelValueText_;

	[SerializeField]
	private BTButton levelPanel_;

	private string amenityNameFormat_ = "GuildBattleMsg_AmenityName_{0}";

	private string amenityDescFormat_ = "GuildBattleMsg_AmenityDesc_{0}";

	private string maximumLevelText_ = "--";
}
