// The equipment page of HeroStatusView for the unpainted hero: the parameter and skill bonuses of each equipped part, one line per part.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class HeroSuppinEquipEffectText : MonoBehaviour
{
	[SerializeField]
	private SpriteText effInfo_;

	public void setEquipments(List<DragonDataContainer.Data.EquipmentData> equipments)
	{
		HeroEquipmentTextBuilder builder = new HeroEquipmentTextBuilder();
		builder.init();
		StringBuilder sb = new StringBuilder();
		if (equipments != null)
		{
			for (int i = 0; i < equipments.Count; i++)
			{
				DragonDataContainer.Data.EquipmentData equipment = equipments[i];
				builder.addParamaterText(equipment.equipmentParam_, ref sb);
				if (!string.IsNullOrEmpty(equipment.targetSkillId_))
				{
					builder.addSkillText(equipment.targetSkillId_, equipment.addTargetSkillRatio_, ref sb);
				}
				sb.Append("\n");
			}
		}
		effInfo_.Text = sb.ToString();
	}
}
