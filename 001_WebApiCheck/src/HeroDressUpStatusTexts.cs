/*
 * Fills the hero stat panel and the equipment detail text on the dress-up screen. init must run
 * first: it loads the stat format, builds the shared HeroEquipmentTextBuilder and links scroll
 * snapping to the page indicators. setHero then loads the hero's data and sums its boost effects.
 * setHeroStatus combines those with the equipped items into six labelled rows plus a skill list.
 * setEquipmentStatus describes a single item instead, and the change*View methods switch which
 * parts are visible.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HeroDressUpStatusTexts : MonoBehaviour
{
		[Serializable]
		public class ParamaterTexts
		{
				public UIButton titleBase_;
				public SpriteText value_;
		}

		[SerializeField]
		private SpriteText name_;
		[SerializeField]
		private utilityObject element_;
		[SerializeField]
		private ParamaterTexts[] paramaters_;
		[SerializeField]
		private SpriteText paramInfo_;
		[SerializeField]
		private SpriteText skillInfo_;
		[SerializeField]
		private UIScrollList scrollList_;
		[SerializeField]
		private PackedSprite[] pageObjects_;

		private string stateParamFormat = string.Empty;
		private string skillParamRatioFormat_;
		private string skillParamFormat_allBuff_;

		private string paramFormat_;
		private string paramRatioFormat_;

		//装備の属性MasterData
		private SkillTableAccessor skillTable_;
		private MessageTableAccessor msgTable_;

		//選択中のHeroのデータ
		private DragonDataContainer.Data data_;
		//補正後要素
		private DragonDataContainer.Data.ParamRevisionData boostData_;

		private HeroEquipmentTextBuilder equipTextBuilder_;

		public void init()
		{
				msgTable_ = Singleton<MessageTableAccessor>.Instance;
				stateParamFormat = msgTable_.getMessage("EquipmentMsg_ParamUpFormat");

				equipTextBuilder_ = new HeroEquipmentTextBuilder();
				equipTextBuilder_.init();

				if(scrollList_ != null)
				{
						// When a row snaps, the indicator at its index plays animation 1 and all
						// the others play animation 0.
						scrollList_.AddItemSnappedDelegate((item)=>
						    {
								for(int i = 0; i < pageObjects_.Length; ++i)
								{
										if(item.Index == i)
										{
												pageObjects_[i].PlayAnim(1);
										}
										else
										{
												pageObjects_[i].PlayAnim(0);
										}
								}
						}
						);
				}
		}

		/// <summary>
		/// ステータス部分を空白で表示する用
		/// </summary>
		public void setEmpty()
		{
				if(name_ != null)
						name_.Text = string.Empty;

				if(paramInfo_ != null)
						paramInfo_.Text = string.Empty;

				if(skillInfo_ != null)
						skillInfo_.Text = string.Empty;

				if(element_ != null)
						element_.gameObject.SetActive(false);

				for (int i = 0; i < paramaters_.Length; ++i)
				{
						paramaters_[i].titleBase_.gameObject.SetActive(false);
				}
		}

		public void changeHeroAvatarView()
		{
				scrollList_.gameObject.SetActive(false);
				for(int i = 0; i < pageObjects_.Length; ++i)
				{
						pageObjects_[i].gameObject.SetActive(false);
				}
		}

		public void changeHeroStatusView()
		{
				scrollList_.gameObject.SetActive(true);
				for(int i = 0; i < pageObjects_.Length; ++i)
				{
						pageObjects_[i].gameObject.SetActive(true);
				}
		}

		public void changeItemEquipView()
		{
				// Clears the skill text without hiding it; changeItemShopView reactivates it
				// because setEquipmentStatus hides it.
				skillInfo_.Text = string.Empty;
		}
		public void changeItemShopView()
		{
				skillInfo_.gameObject.SetActive(true);
				skillInfo_.Text = msgTable_.getMessage("EquipmentMsg_ShopUnselect");
		}

		//Heroを設定
		public void setHero(string dragonId)
		{
				data_ = Singleton<DragonDataContainer>.Instance.dataDic[dragonId];
				// Boost data is recreated on every call, so a hero without boost effects keeps an
				// empty one instead of the previous hero's.
				boostData_ = new DragonDataContainer.Data.ParamRevisionData();

				//バフ加算状態
				if(data_.normalAnimaBoost == null ||
				   data_.normalAnimaBoost.naHash_ == null)
				{
						return;
				}


				HashAccessor hash = data_.normalAnimaBoost.naHash_["effects"];
				Dragon_levelup_stateTableAccessor stateTable = Singleton<Dragon_levelup_stateTableAccessor>.Instance;

				// Each key's integer value, as a string, is a row id in the level-up state table.
				// That row's add_type and first two add_state values, unboxed from double, become
				// one revision added to boostData_.
				foreach ( var key in hash.getKeyList() )
				{
						string effectNum = hash.getInt(key).ToString();

						int add_type = (int)stateTable.getAdd_type(effectNum);
						ParameterTable.Array add_state = stateTable.getAdd_state(effectNum);

						DragonDataContainer.Data.ParamRevisionData pData = new DragonDataContainer.Data.ParamRevisionData();
						pData.set(add_type, (int)(double)add_state[0], (float)(double)add_state[1]);
						boostData_.add(pData);

				}

		}

		/// <summary>
		/// 装備設定
		/// </summary>
		public void setHeroStatus(Dictionary<HeroDressUp.PartsType,DragonDataContainer.Data.EquipmentData> datas)
		{
				DragonDataContainer.Data.EquipmentData[] eDatas = new DragonDataContainer.Data.EquipmentData[datas.Count];
				// The dictionary values are copied into an array for createEquipRevData and the
				// skill loop.
				datas.Values.CopyTo(eDatas, 0);

				//本体元データ
				DragonDataContainer.Data.ParamRevisionData baseData = DragonDataContainer.Data.ParamRevisionData.createEquipRevData(eDatas);
				//バフ補正後データ
				DragonDataContainer.Data.ParamRevisionData boostData = data_.getParamCorrectionData(boostData_);

				// baseData becomes the hero's boosted stats with equipment applied. Each row shows
				// that value together with its gain over boostData, e.g. boosted HP 1000 and final
				// HP 1200 show 1200 and 200 through the stat format.
				baseData = baseData.getEquipRevParam(boostData.hp_, boostData.atk_, boostData.def_, boostData.mov_, boostData.atkWait_);

				//パラメータ表示
				for(int i = 0; i < paramaters_.Length; ++i)
				{
						paramaters_[i].titleBase_.gameObject.SetActive(true);
				}

				// Rows 0 to 3 show HP, attack, move and attack wait, and defence is not displayed;
				// paramaters_ needs at least six entries.
				setParamater(paramaters_[0]
				             ,equipTextBuilder_.paramaterTitile_[0]
				             ,baseData.hp_
				             ,baseData.hp_ - boostData.hp_);

				setParamater(paramaters_[1]
				             ,equipTextBuilder_.paramaterTitile_[1]
				             ,baseData.atk_
				             ,baseData.atk_ - boostData.atk_);

				setParamater(paramaters_[2]
				             ,equipTextBuilder_.paramaterTitile_[2]
				             ,baseData.mov_
				             ,baseData.mov_ - boostData.mov_);

				setParamater(paramaters_[3]
				             ,equipTextBuilder_.paramaterTitile_[3]
				             ,baseData.atkWait_
				             ,baseData.atkWait_ - boostData.atkWait_);


				// Rows 4 and 5 show element names taken from the Weapon and Clothes entries. The
				// dictionary indexer throws KeyNotFoundException if either part is missing.
				setParamater(paramaters_[4]
				             ,equipTextBuilder_.paramaterTitile_[4]
				             ,MonsterBaseStatusContainer.getElementSpriteNameContainer(datas[HeroDressUp.PartsType.Weapon].atkElement_).elementNameText_);

				setParamater(paramaters_[5]
				             ,equipTextBuilder_.paramaterTitile_[5]
				             ,MonsterBaseStatusContainer.getElementSpriteNameContainer(datas[HeroDressUp.PartsType.Clothes].defElement_).elementNameText_);

				//スキル
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				for(int i = 0; i < eDatas.Length; ++i)
				{
						string skillId = eDatas[i].targetSkillId_;
						// Parts whose skill id is "none" add no line; every other skill ends with
						// a line break.
						if(skillId == "none")
								continue;

						equipTextBuilder_.addSkillText(skillId,eDatas[i].addTargetSkillRatio_,ref sb);

						sb.AppendLine();
				}

				// When no part has a skill, the nothing-status message is shown instead.
				if(sb.Length == 0)
				{
						skillInfo_.Text = msgTable_.getMessage("EquipmentMsg_NothingStatus");
				}
				else
				{
						skillInfo_.Text = sb.ToString();
				}


				for(int i = 0; i < paramaters_.Length; ++i)
				{
						// Title text is fitted to each button. Row 3's title then gets the scale
						// that getScale picks from the fr and es entries.
						localizeTextScale.Instance.scalingTextToButton(paramaters_[i].titleBase_,8.0f);
				}
				localizeTextScale.LangScale[] scales = new localizeTextScale.LangScale[]{
						new localizeTextScale.LangScale("fr",0.5f),
						new localizeTextScale.LangScale("es",0.5f),
				};
				paramaters_[3].titleBase_.spriteText.transform.localScale = localizeTextScale.Instance.getScale(scales, paramaters_[3].titleBase_.spriteText.transform);

		}

		public void setEquipmentStatus(EquipmentItem data)
		{


				// Hides the skill text; the item's skill goes into paramInfo_ instead.
				skillInfo_.gameObject.SetActive(false);

				name_.Text = data.Name;

				element_.gameObject.SetActive(true);
				// Items with no attack element show their defence element icon instead.
				if(data.ParamData.atkElement_ == DataModel.ElementEnum.NONE)
				{
						element_.AnimName = MonsterBaseStatusContainer.getElementSpriteNameContainer(data.ParamData.defElement_).elementIconSpriteAnimNamet_;
				}
				else
				{
						element_.AnimName = MonsterBaseStatusContainer.getElementSpriteNameContainer(data.ParamData.atkElement_).elementIconSpriteAnimNamet_;
				}

				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				DragonDataContainer.Data.ParamRevisionData p = data.ParamData.equipmentParam_;

				string prev = msgTable_.getMessage("EquipmentMsg_BeforeStatus");
				string after = msgTable_.getMessage("EquipmentMsg_AfterStatus");

				// Each stat becomes its own line, wrapped in the before and after status strings.
				equipTextBuilder_.addParamaterText(p,ref sb,"\n",prev, after);

				string skillId = data.ParamData.targetSkillId_;
				// The skill line follows the stats without its own line break.
				if(skillId != "none")
				{
						equipTextBuilder_.addSkillText(skillId,data.ParamData.addTargetSkillRatio_, ref sb);
				}

				if(sb.Length == 0)
				{
						sb.Append(msgTable_.getMessage("EquipmentMsg_NothingStatus"));
				}

				paramInfo_.Text = sb.ToString();
		}

		private void setParamater(ParamaterTexts texts, string title, object num, object plus)
		{
				texts.titleBase_.Text = title;
				// stateParamFormat receives the value as argument 0 and the gain as argument 1.
				texts.value_.Text = StringUtil.format(stateParamFormat,num,plus);
		}
		private void setParamater(ParamaterTexts texts, string title, object num)
		{
				texts.titleBase_.Text = title;
				// Single-value rows show the text as is, without the stat format.
				texts.value_.Text = num.ToString();
		}

}
