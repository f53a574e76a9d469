/*
 * Adds an anima choice and a skill-set index to a deck. The anima is held as a small code, 0 to 6:
 * GetAnimaId turns it into a string id and SetAnimaId turns a string back into a code, and 0 means
 * the default anima. SetAnimaData reads these from a server hash and converts the server's 1-based
 * skill-set number to 0-based; GetAnimaHash converts it back by adding one. GetDragonData picks
 * the container's current data for the default anima and otherwise looks it up by id, and
 * SetSkills indexes that data's skill sets with SkillSetId.
 */
using System.Collections;
using System.Collections.Generic;

public abstract class DeckDataWithAnima : DeckData
{
	/// <summary>
	/// Code 0 is the default anima (see IsActiveAnima); 1 to 6 pair with the string ids in the two
	/// switches below.
	/// </summary>
	private int animaId;
	/// <summary>
	/// Round-trips through the switches, so code 0 reads back as string.Empty and any unmatched
	/// string is stored as 0.
	/// </summary>
	public string AnimaId
	{
		get { return GetAnimaId(this.animaId); }
		private set { SetAnimaId(value); }
	}
	public int SkillSetId { get; private set; }

	public DeckDataWithAnima( string name, int maxSlotSize ) : base( name, maxSlotSize )
	{
		ClearAnima();
	}

	public void SetAnimaData( HashAccessor ha )
	{
		if( ha.hasKey("dragon_id") )
		{
			string animaId = ha.getString("dragon_id");
			// When the id is unchanged, the anima is left alone but the skill set is still read
			// below.
			if( string.Compare(animaId, AnimaId) != 0)
			{
				AnimaId = animaId;
				// An empty or unknown id becomes code 0; the skill set then resets to 0 and "ss"
				// is not read.
				if( IsActiveAnima() )
				{
					// デフォルトアニマにセットした場合は、スキルセットもID:0にする
					SkillSetId = 0;
					return;
				}
			}
			int skillSetId = SkillSetId;
			// "skill_set_id" is checked after "ss", so it wins when both are present: ss=3 and
			// skill_set_id=2 give 1.
			if( ha.hasKey("ss") )
			{
				skillSetId = GetSkillSetIdFromServer(ha.getInt("ss"));
			}
			if( ha.hasKey("skill_set_id") )
			{
				skillSetId = GetSkillSetIdFromServer(ha.getInt("skill_set_id"));
			}
			if( SkillSetId != skillSetId )
			{
				SkillSetId = skillSetId;
			}
		}
	}

	/// <summary>
	/// サーバのスキルセットIDを、0始まりに変換する
	/// </summary>
	public static int GetSkillSetIdFromServer(int skillSetId)
	{
		// Example: 1 becomes 0 and 3 becomes 2; 0 or any negative value gives 0.
		return skillSetId > 0 ? skillSetId - 1 : 0;
	}

	public DragonDataContainer.Data GetDragonData()
	{
		DragonDataContainer.Data data = null;
		var dragonDataContainer = Singleton<DragonDataContainer>.Instance;
		// The default anima has no id to look up, so the container's current data is used.
		if( IsActiveAnima() )
		{
			data = dragonDataContainer.getCurrentData();
		}
		else
		{
			data = dragonDataContainer.getData(AnimaId);
		}
		return data;
	}

	public void SetSkills(ref List<DragonDataContainer.Data.SkillData> activeSkills, ref List<DragonDataContainer.Data.SkillData> passiveSkills)
	{
		DragonDataContainer.Data animaData = GetDragonData();
		SetSkills(ref activeSkills, ref passiveSkills, animaData);
	}

	public void SetSkills(ref List<DragonDataContainer.Data.SkillData> activeSkills, ref List<DragonDataContainer.Data.SkillData> passiveSkills, DragonDataContainer.Data animaData)
	{
		// With no data, both output lists are set to null rather than left unchanged.
		if( animaData == null )
		{
			activeSkills = null;
			passiveSkills = null;
		}
		else
		{
			// SkillSetId indexes skillSetDatas directly and must be within that list's range.
			activeSkills = animaData.skillSetDatas[SkillSetId].GetSkills(DragonDataContainer.Data.SettingSkillDataFrame.eType.ACITVE);
			passiveSkills = animaData.skillSetDatas[SkillSetId].GetSkills(DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE);
		}
	}

	/// <summary>
	/// At least 1: 0 gives 1 and 2 gives 2.
	/// </summary>
	public int GetSafeSkillSetId() { return System.Math.Max(SkillSetId, 1); }

	public bool IsActiveAnima() { return animaId == 0; }
	protected void ClearAnima() { animaId = 0; SkillSetId = 0; }

	static public Hashtable GetAnimaHash(string animaId, int skillSetId, bool isDefault)
	{
		Hashtable animaHash = new Hashtable();
		// The default anima sends an empty dragon_id and no skill set; otherwise skillSetId+1 is
		// sent (0 becomes 1), which undoes GetSkillSetIdFromServer.
		if( isDefault )
		{
			animaHash.Add("dragon_id", string.Empty);
		}
		else
		{
			animaHash.Add("dragon_id", animaId);
			animaHash.Add("skill_set_id", skillSetId+1);
		}

		return animaHash;
	}

	static public string GetSetName(int skillSetId)
	{
		 string result = null;
		 MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		 // A 0-based id picks the message whose key ends in id+1; values outside 0 to 4 fall back
		 // to the first.
		 switch (skillSetId)
		{
			case 0: result = messageTable.getMessage("SystemMsg_AnimaSkillSet_1"); break;
			case 1: result = messageTable.getMessage("SystemMsg_AnimaSkillSet_2"); break;
			case 2: result = messageTable.getMessage("SystemMsg_AnimaSkillSet_3"); break;
			case 3: result = messageTable.getMessage("SystemMsg_AnimaSkillSet_4"); break;
			case 4: result = messageTable.getMessage("SystemMsg_AnimaSkillSet_5"); break;
			default: result = messageTable.getMessage("SystemMsg_AnimaSkillSet_1"); break;
		}
		return result;
	}

	static public int GetEachSkillMax(string animaId)
	{
		DefinesTableAccessor definesTable = Singleton<DefinesTableAccessor>.Instance;
		// One specific anima id reads a different define key; the value is cast to int.
		if (string.Compare(animaId, "drg1_100") == 0)
		{
			return (int)definesTable.getValue("SuppinAnimaEachSkillMax");
		}
		else
		{
			return (int)definesTable.getValue("AnimaEachSkillMax");
		}
	}

	private string GetAnimaId( int animaId )
	{
		string result = string.Empty;
		// Any code without a case, including 0, yields string.Empty.
		switch(animaId)
		{
			case 1 : result = "drg1_001"; break;
			case 2 : result = "drg1_002"; break;
			case 3 : result = "drg1_003"; break;
			case 4 : result = "drg1_004"; break;
			case 5 : result = "drg1_005"; break;
			case 6 : result = "drg1_100"; break;
		}
		return result;
	}

	private void SetAnimaId( string animaId )
	{
	// A null or unmatched string falls to default and stores 0.
	switch(animaId)
		{
			case"drg1_001": this.animaId = 1; break;
			case"drg1_002": this.animaId = 2; break;
			case"drg1_003": this.animaId = 3; break;
			case"drg1_004": this.animaId = 4; break;
			case"drg1_005": this.animaId = 5; break;
			case"drg1_100": this.animaId = 6; break;
			default:        this.animaId = 0; break;
		}
	}
}
