/*
 * Builds the localized text for equipment stat bonuses and skills. init must run first: it loads
 * six row titles and the two skill formats from the message table. addParamaterText writes one
 * entry for each stat type the revision data sets, and addSkillText writes one skill line. Both
 * append to the caller's StringBuilder.
 */
using UnityEngine;


/// <summary>
/// 着せ替え画面に表示するパラメーターの文章
/// </summary>
public class HeroEquipmentTextBuilder  {

		/// <summary>
		/// Titles in the order HP, attack, speed, attack wait and two element labels;
		/// HeroDressUpStatusTexts reads them by these indices.
		/// </summary>
		public string[] paramaterTitile_;

		private MessageTableAccessor msgTable_;
		private SkillTableAccessor skillTable_;

		//"+HP 1000"
		private string addParamFotmat = "{0} {1:+#,0.##;-#,0.##}";
		//"+HP 100%
		private string addParamRatioFotmat = "{0} {1:+#,0.##;-#,0.##}%";

		private string skillParamRatioFormat_;
		private string skillParamFormat_allBuff_;

		public void init()
		{
				skillTable_ = Singleton<SkillTableAccessor>.Instance;
				msgTable_ = Singleton<MessageTableAccessor>.Instance;

				paramaterTitile_ = new string[]
				{
						msgTable_.getMessage("SystemMsg_Hp"),
						msgTable_.getMessage("SystemMsg_Atk"),
						msgTable_.getMessage("SystemMsg_Speed"),
						msgTable_.getMessage("EquipmentMsg_AttackWait"),
						msgTable_.getMessage("EquipmentMsg_HeroElement1"),
						msgTable_.getMessage("EquipmentMsg_HeroElement2"),
				};

				skillParamRatioFormat_ = msgTable_.getMessage("EquipmentMsg_SkillUp_Ratio");
				skillParamFormat_allBuff_ = msgTable_.getMessage("EquipmentMsg_SkillUp_Level");

		}

		/// <param name="param">パラメーター</param>
		/// <param name="sb">StringBuilder</param>
		/// <param name="appendString">一行づつの文字の終わりにつけたい文字(以下のHPAtk～ex " ")</param>
		/// <param name="prevParamString">パラメーター名より前に表示したい文字(以下のHPAtk～ex "(")</param>
		/// <param name="afterParamString">数字表示より後につけたい文字(上に同じ ex ")")</param>
		public void addParamaterText(DragonDataContainer.Data.ParamRevisionData param, ref System.Text.StringBuilder sb, string appendString = " ", string prevParamString = "", string afterParamString = "")
		{

				for(int j = 0; j < param.SettingParamaterType.Count; ++j)
				{
						if(prevParamString.Length > 0)
						{
								sb.Append(prevParamString);
						}

						// A type outside these four still gets the before, after and append
						// strings, but no stat text.
						switch(param.SettingParamaterType[j])
						{
								case DragonDataContainer.Data.ParamRevisionData.ParamaterType.Hp:
										addParamaterText(paramaterTitile_[0],param.hp_,param.hpRatio_,ref  sb);
										break;
								case DragonDataContainer.Data.ParamRevisionData.ParamaterType.Atk:
										addParamaterText(paramaterTitile_[1],param.atk_,param.atkRatio_,ref  sb);
										break;
								case DragonDataContainer.Data.ParamRevisionData.ParamaterType.MoveSpeed:
										addParamaterText(paramaterTitile_[2],param.mov_,param.movRatio_,ref  sb);
										break;
								case DragonDataContainer.Data.ParamRevisionData.ParamaterType.AtkWait:
										addParamaterText(paramaterTitile_[3],param.atkWait_,param.atkWaitRatio_,ref  sb);
										break;
						}

						if(afterParamString != null && afterParamString.Length > 0)
						{
								sb.Append(afterParamString);
						}

						// With appendString "\n", HP 100 and an attack ratio of 15 produce
						// before+"<HP title> +100"+after and a break, then before+"<attack title>
						// +15%"+after and another break.
						sb.Append(appendString);
				}

		}



		private void addParamaterText(string paramName,  object num, int ratio, ref System.Text.StringBuilder sb)
		{
				//Zero時はパーセント非表示
				if(ratio == 0)
				{
						// A nonzero ratio shows only the ratio with %; otherwise the raw value is
						// shown. Both formats force a sign, so 1234.5 gives "+1,234.5", -3 gives
						// "-3" and 0 gives "+0", using the current culture's separators.
						sb.AppendFormat(addParamFotmat,paramName, num);
				}
				else
				{
						sb.AppendFormat(addParamRatioFotmat,paramName, ratio);
				}
		}

		public void addSkillText(string skillId, float ratio ,ref System.Text.StringBuilder sb)
		{
								string skillFormat;
								// Skills whose action is "all_buff" use the level format; all
								// others use the ratio format.
								if(skillTable_.getAction(skillId) == "all_buff")
								{
										skillFormat = skillParamFormat_allBuff_;
								}
								else
								{
										skillFormat = skillParamRatioFormat_;
								}

								// Skill name, sign and ratio are format arguments 0, 1 and 2; only
								// a positive ratio gets an explicit "+".
								if(ratio > 0.0f)
								{
										sb.AppendFormat(skillFormat,
										                msgTable_.getMessage(skillTable_.getNameId(skillId)),
										                "+",
										                ratio);
								}
								else
								{
										sb.AppendFormat(skillFormat,
										                msgTable_.getMessage(skillTable_.getNameId(skillId)),
										                string.Empty,
										                ratio);
								}

		}

}
