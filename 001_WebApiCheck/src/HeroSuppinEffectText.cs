/*
 * Builds one hero's level bonus page: a name line and a list of bonus rows. Rows up to the hero's
 * current bonus are colored as reached and the rest as not reached.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HeroSuppinEffectText : MonoBehaviour
{
	[SerializeField]
	private SpriteText effDrgName_;

	[SerializeField]
	private SpriteText effInfo_;

	private string effectInfoFormat = "Lv{0} {1}";

	public string DrgId
	{
		get;
		private set;
	}

	public void setText(string drgId, string drgMonsterId, List<string> drgEffect, List<string> nowEffect)
	{
		this.DrgId = drgId;
		StringBuilder stringBuilder = new StringBuilder();
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		Dragon_levelup_stateTableAccessor stateTable = Singleton<Dragon_levelup_stateTableAccessor>.Instance;
		this.effDrgName_.Text = messageTable.getMessage(Singleton<MonsterTableAccessor>.Instance.getNameId(drgMonsterId)) + messageTable.getMessage("EquipmentMsg_HerolevelBonus");
		bool wasReached = false;
		string reachedColorTag = StringUtil.getColorTag(ColorTmp.Black_);
		string unreachedColorTag = StringUtil.getColorTag(ColorTmp.LightRedGray_);
		// Finds which current bonus id belongs to this hero, then its position in the hero's full
		// list; every row up to that position counts as reached, and none does if either lookup
		// fails.
		int nowEffDrgIndex = nowEffect.FindIndex((string id) => stateTable.getDragonID(id) == this.DrgId);
		int lastCheckDrgIndex = -1;
		if (0 <= nowEffDrgIndex)
		{
			lastCheckDrgIndex = drgEffect.FindIndex((string id) => id == nowEffect[nowEffDrgIndex]);
		}
		// Color tags are written only when the state changes, plus once before the first row. For
		// example, rows a, b, c with b current give reached tag, a, b, unreached tag, c, with
		// newlines between rows but none after the last.
		for (int i = 0; i < drgEffect.Count; i++)
		{
			string text = drgEffect[i];
			bool isReached = i <= lastCheckDrgIndex;
			if (isReached && !wasReached)
			{
				stringBuilder.Append(reachedColorTag);
			}
			else if (!isReached && wasReached)
			{
				stringBuilder.Append(unreachedColorTag);
			}
			else if (stringBuilder.Length == 0)
			{
				stringBuilder.Append(unreachedColorTag);
			}
			wasReached = isReached;
			stringBuilder.AppendFormat(this.effectInfoFormat, stateTable.getLevel(text), messageTable.getMessage(stateTable.getMessageId(text)));
			if (i < drgEffect.Count - 1)
			{
				stringBuilder.AppendLine();
			}
		}
		this.effInfo_.Text = stringBuilder.ToString();
	}
}
