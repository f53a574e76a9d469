/*
 * Shows a guild's name and emblem above the guild building for a user's status. set compares the
 * status with the guild id and flag id it last applied. A new guild triggers a full setup, the
 * same guild only refreshes a changed emblem, and a missing status, authority 9 or no guild hides
 * the plate. The name background is resized lazily: setName raises a flag, and the next set call
 * for the same guild measures the text.
 */
using System;
using UnityEngine;

public class PoliticBuildingGuildPlate : MonoBehaviour
{
	[SerializeField]
	private TextMesh guildName_;

	[SerializeField]
	private BTButton guildNameBg_;

	[SerializeField]
	private GuildLevelEmblem guildEmblem_;

	/// <summary>
	/// -1 means nothing has been applied, so the next set call runs a full setup.
	/// </summary>
	private int guildId_ = -1;

	private string flagId_ = string.Empty;

	private bool isCalcBgSize;

	public void set(UserStatus st)
	{
		if (st == null || st.GuildMemberAuthority == 9)
		{
			base.gameObject.SetActive(false);
		}
		else if (guildId_ == st.GuildId)
		{
			if (flagId_ != st.GuildFlagId)
			{
				flagId_ = st.GuildFlagId;
				if (string.IsNullOrEmpty(flagId_))
				{
					base.gameObject.SetActive(false);
				}
				else
				{
					base.gameObject.SetActive(true);
					guildEmblem_.setup(flagId_, st.GuildLevel, false);
				}
			}
			if (isCalcBgSize)
			{
				calcNamePlateSize();
			}
		}
		else
		{
			guildId_ = st.GuildId;
			if (!st.HasGuild)
			{
				base.gameObject.SetActive(false);
			}
			else
			{
				setup(st.GuildName, st.GuildFlagId, st.GuildLevel);
			}
		}
	}

	private void setup(string guildName, string guildFlagId, int guildLevel)
	{
		PoliticMap instance = ServiceLocator<PoliticMap>.Instance;
		PoliticBuilding guild = instance.BuildingManager.Guild;
		if (guild == null)
		{
			// Forgetting the id makes the next set call try again once a guild building exists.
			guildId_ = -1;
			base.gameObject.SetActive(false);
			return;
		}
		base.gameObject.SetActive(true);
		base.transform.parent = guild.OptionRoot.TransformCache;
		ParameterTable.Array optionsY = Singleton<Building_gradeTableAccessor>.Instance.getOptionsY(guild.BuildingGradeId);
		// Entry 6 of the grade's Y options gives the height, and the plate sits at a third of it.
		float plateHeight = (float)(double)optionsY[6];
		base.transform.localPosition = PoliticUtil.screenToWorldPos(new Vector2(0f, plateHeight / 3f));
		PoliticUtil.billBoard(base.transform);
		base.transform.localPosition += PoliticUtil.getRenderPriorityUpper(64f);
		setName(guildName);
		guildEmblem_.setup(guildFlagId, guildLevel, false);
		utilityObject[] componentsInChildren = guildEmblem_.transform.GetComponentsInChildren<utilityObject>();
		foreach (utilityObject emblemPart in componentsInChildren)
		{
			emblemPart.SpriteObject.layer = LayerMask.NameToLayer("DropedRayer");
		}
		flagId_ = guildFlagId;
	}

	public void setName(string guildName)
	{
		guildName_.text = guildName;
		isCalcBgSize = true;
	}

	private void calcNamePlateSize()
	{
		Vector3 min = guildName_.GetComponent<Renderer>().bounds.min;
		Vector3 max = guildName_.GetComponent<Renderer>().bounds.max;
		// Y is zeroed so that only the horizontal extent counts; the background gets that length
		// plus a margin of 10 units.
		min.y = 0f;
		max.y = 0f;
		((SpriteRoot)guildNameBg_).SetSize((max - min).magnitude + 10f, ((SpriteRoot)guildNameBg_).height);
		((SpriteRoot)guildNameBg_).CalcSize();
		isCalcBgSize = false;
	}

	public void clear()
	{
		guildId_ = -1;
		base.gameObject.SetActive(false);
	}
}
