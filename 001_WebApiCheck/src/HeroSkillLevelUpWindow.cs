/*
 * Shows one dragon skill's next level in a HUD window: its name, description, icon, up to three
 * stat rows, and the cost, time and button for starting the level-up. onStart reads the dragon id
 * and skill data from the init hashtable, builds a full-screen mask and the icon, and fills the
 * rows through setupStatus1-3 and setupStatus. It then fills either the power-up section or, when
 * the relation key is present, a relation-info section naming another dragon. The execute handler
 * runs onPushPowerUp, which may first run a resource purchase flow; powerup then takes the cost
 * from the wallet, starts the local upgrade timer and queues the server call. costNum_, costType_
 * and powerUpTime_ are set in onStart and read on the power-up path, and both close paths pop the
 * back-key entry that onStart pushes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class HeroSkillLevelUpWindow : HudScenePrefab {
	// ウィンドウ型
	public static readonly string skillKey_g = "skill";
	/// <summary>
	/// Keys of the init hashtable and of the hash handed to onDelete; skillKey_g, dragonIdKey_g and
	/// isRelationInfoWindowKey_g are read in onStart, and toPowerupKey_g is written only after a
	/// successful server reply.
	/// </summary>
	public static readonly string dragonIdKey_g = "dragonId";
	public static readonly string toPowerupKey_g = "toPowerup";
	public static readonly string isRelationInfoWindowKey_g = "isRelationInfoWindow";
	public static readonly string relationDragonIdKey_g = "relationDragonId";

	// Functions --------------------------------------------------
	protected override IEnumerator onStart(Hashtable initHash) {
		// Hard casts: the skill entry must be a SkillData, and skillData_ is dereferenced below
		// with no null check.
		dragonId_  = (string)initHash[dragonIdKey_g];
		skillData_ = (DragonDataContainer.Data.SkillData)initHash[skillKey_g];

		// 纏っていないマスク
		GameObject mask = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;
		mask.transform.parent        = transform;
		mask.transform.localPosition = Vector3.zero;
		mask.transform.localScale    = Vector3.one;

		HudRoot root = ServiceLocator<HudRoot>.Instance;
		UIButton maskBtn = mask.GetComponent<UIButton>();
		// Half sizes are doubled, so the mask button covers the whole screen behind the window.
		maskBtn.SetSize(root.ScreenWidthHalf * 2.0f, root.ScreenHeightHalf * 2.0f);
		maskBtn.CalcSize();

		// パラメータの設定 --------------------------------------------
		string dragonSkillIdName = skillData_.idName_;
		Dragon_skillTableAccessor dragonSkillTable = Dragon_skillTableAccessor.Instance;
		SkillTableAccessor        skillTable       = SkillTableAccessor.Instance;
		MessageTableAccessor      msgTable         = MessageTableAccessor.Instance;

		string skillIdName   = dragonSkillTable.getSkillId(dragonSkillIdName);
		// The level-up table row is looked up for lvNum_ + 1, so cost and time describe the level
		// being bought, not the current one.
		string lvTableIdName = DragonDataContainer.getDragonSkillLvTableIdName(skillData_.lvNum_ + 1, skillData_);

		skill_.name_.Text = msgTable.getMessage(skillTable.getNameId(skillIdName));
		text_.Text        = msgTable.getMessage(skillTable.getExplainId(skillIdName));

		GameObject skillIconPrefab_ = DragonSkillIcon.createPrefab();
		DragonSkillIcon skillIcon_ = DragonSkillIcon.createInst(skillIconPrefab_);
		skillIcon_.transform.parent        = skill_.iconRoot_;
		skillIcon_.transform.localPosition = Vector3.zero;
		skillIcon_.transform.localScale    = Vector3.one;

		skillIcon_.attachSkillData = skillData_;
		// The icon first shows the current data; in the power-up branch it is later pointed at a
		// copy one level higher.
		skillIcon_.setState(DragonSkillIcon.eSTATE.InLV);

		// Only the key's presence counts, so any stored value, even false, selects relation mode.
		bool isRelationInfoWindow = initHash.ContainsKey(isRelationInfoWindowKey_g);

		// The row count comes from titleTextList_; indexes past 2 match no case, and
		// valueTextList_, progressBarList_, nextProgressBarList_ and statusRootList_ are indexed
		// with the same i.
		for(int i = 0; i < titleTextList_.Length; i++) {
			switch(i) {
			case 0:
				setupStatus1(i, dragonSkillIdName, skillIdName, isRelationInfoWindow);
				break;
			case 1:
				setupStatus2(i, dragonSkillIdName, skillIdName, isRelationInfoWindow);
				break;
			case 2:
				setupStatus3(i, dragonSkillIdName, skillIdName, isRelationInfoWindow);
				break;
			}
		}

		// 共通
		excute_.Text = msgTable.getMessage("SystemMsg_PowerupStartButton");

		// Exactly one of the two sections is shown, chosen by the same flag as the branch below.
		skillPowerUpParent_.SetActive(!isRelationInfoWindow);
		skillRelationInfoParent_.SetActive(isRelationInfoWindow);


		if (!isRelationInfoWindow) {
			// 強化コストの設定
			this.timeTitle_.Text = msgTable.getMessage("SystemMsg_PowerUpTimeTitle");
			// レベルMAXチェック
			if (skillTable.getMaxLv(skillIdName) <= skillData_.lvNum_) {		// 最大値
				// タイトル
				this.title_.Text = msgTable.getMessage("WindowMsg_021_Title");

				// ダイアログの修正
				this.needCost_.gameObject.transform.parent.gameObject.SetActive(false);
				// At max level the cost block, time title and time are hidden and the button is
				// turned off; costNum_ and powerUpTime_ are not set in this branch.
				this.excute_.SetControlState(UIButton.CONTROL_STATE.OFF);
				this.timeTitle_.gameObject.SetActive(false);
				this.time_.gameObject.SetActive(false);

				this.upgradeMsgText_.Text = msgTable.getMessage("WindowMSG_021_Body");
			}
			else {
				// The title shows the level that would be reached, e.g. lvNum_ 4 gives 5.
				this.title_.Text = StringUtil.format(msgTable.getMessage("SystemMsg_SkillUpWndTitle"), skillData_.lvNum_ + 1);

				Dragon_skill_levelupTableAccessor skillLvTable = Dragon_skill_levelupTableAccessor.Instance;

				ParameterTable.Array costArray = skillLvTable.getCostAmounts(lvTableIdName);

				// All cost amounts are added as doubles and truncated to int, e.g. [1200, 300]
				// gives 1500; an empty array leaves costNum_ unchanged.
				if (0 < costArray.Count) {
					double cost = 0.0;
					for (int cost_i = 0; cost_i < costArray.Count; cost_i++) {
						cost += (double)costArray[cost_i];
					}
					costNum_ = (int)cost;
				}

				// Mana is the default; only the first cost type is read, and a name other than
				// mana, gold or gran keeps Mana, while the summed amount is charged in that one
				// type.
				this.costType_ = DataModel.MoneyType.Mana;

				if (0 < skillLvTable.getCostTypes(lvTableIdName).Count) {
					string typeName = (string)skillLvTable.getCostTypes(lvTableIdName)[0];

					if (typeName.CompareTo("mana") == 0) {
						costType_ = DataModel.MoneyType.Mana;
					} else if (typeName.CompareTo("gold") == 0) {
						costType_ = DataModel.MoneyType.Gold;
					} else if (typeName.CompareTo("gran") == 0) {
						costType_ = DataModel.MoneyType.Gran;
					}
				}

				this.needCost_.Text = StringUtil.ToSeparatorString(costNum_);
				// The cost turns red when the wallet holds less; the shortfall is handled later by
				// the purchase flow in onPushPowerUp.
				if (UserDataHolder.Own.Status.getWallet(costType_).Value < costNum_) {
					this.needCost_.Color = Color.red;
				}

				this.costTypeSprite_.AnimName = costType_.UtilitySmallAnimName;

				// Seconds, truncated to int; the same value feeds the time label and the upgrade
				// range in powerup.
				this.powerUpTime_ = (int)skillLvTable.getTimeCost_seconds(lvTableIdName);
				this.time_.Text = TimeFormatter.Instance.formatTimeSpan_DH_to_S((double)powerUpTime_, true, true);

				Anima_building_gradeTableAccessor animaBuildingGradeTable = Anima_building_gradeTableAccessor.Instance;

				int magicMakerGrade = DragonDataContainer.Instance.MagicMakerGrade;
				// The grade is written with two digits, e.g. grade 3 gives "anima_max_grade_03".
				int skillLevelMax = (int)animaBuildingGradeTable.getMax_dragon_skill_level("anima_max_grade_" + magicMakerGrade.ToString("D2"));
				// When the next level is above the cap of the current magic maker grade, the
				// button and time are disabled and the message names the first grade whose cap
				// allows it.
				if (skillLevelMax < (skillData_.lvNum_ + 1)) {
					this.excute_.SetControlState(UIButton.CONTROL_STATE.OFF);
					this.timeTitle_.gameObject.SetActive(false);
					this.time_.gameObject.SetActive(false);

					int grade = magicMakerGrade + 1;
					// Search starts one grade above the current one, e.g. needing level 5 with
					// grade 2 capped at 4 and grade 3 capped at 5 ends at 3; the loop has no limit
					// of its own, so some grade row must reach the required level.
					while ((int)animaBuildingGradeTable.getMax_dragon_skill_level("anima_max_grade_" + grade.ToString("D2")) < (skillData_.lvNum_ + 1)) {
						grade++;
					}

					this.upgradeMsgText_.Text = StringUtil.format(msgTable.getMessage("WindowMsg_114_Body"), grade);
				}

				// 強制的に強化された後の情報を表示
				DragonDataContainer.Data.SkillData data = new DragonDataContainer.Data.SkillData();

				// A copy with lvNum_ + 1 lets the icon show the next level while skillData_ keeps
				// the current level that powerup still reads.
				data.bLock_ = skillData_.bLock_;
				data.idName_ = skillData_.idName_;
				data.lvNum_ = skillData_.lvNum_ + 1;
				data.skillId_ = skillData_.skillId_;
				data.timeLevel_ = skillData_.timeLevel_;
				data.unlockLvNum_ = skillData_.unlockLvNum_;
				data.upgradeFinishTime_ = skillData_.upgradeFinishTime_;

				skillIcon_.attachSkillData = data;
			}
		} else {
			// Relation mode requires relationDragonIdKey_g in the hash; its dragon id is turned
			// into a name through the dragon, monster and message tables.
			string relationDragonId = (string)initHash[relationDragonIdKey_g];

			var monsterId = DragonTableAccessor.Instance.getMonstart_id(relationDragonId);
			var monsterNameMsgId = MonsterTableAccessor.Instance.getNameId(monsterId);
			var relationDragonName = MessageTableAccessor.Instance.getMessage(monsterNameMsgId);

			title_.Text = msgTable.getMessage("WindowMsg_473_Title");
			skillRelationInfoLabel_.Text = StringUtil.format(msgTable.getMessage("WindowMsg_473_Body"), relationDragonName);
		}

		// The matching pop happens in toBack or in the power-up reply; the id is kept so that exact entry can be removed.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		// End. ---
		yield return null;
	}

	/// <summary>
	/// Maps element ids to message ids; the indexer throws for any id outside these six.
	/// </summary>
	private Dictionary<DamageParameter.ElementType, string> elementMsgIds_ = new Dictionary<DamageParameter.ElementType, string>() {
		{DamageParameter.ElementType.Fire , "SystemMsg_ElementFire"} ,
		{DamageParameter.ElementType.Water , "SystemMsg_ElementWater"} ,
		{DamageParameter.ElementType.Wind , "SystemMsg_ElementWind"} ,
		{DamageParameter.ElementType.None , "SystemMsg_ElementNone"} ,
		{DamageParameter.ElementType.Dark , "SystemMsg_ElementDark"} ,
		{DamageParameter.ElementType.Light , "SystemMsg_ElementLight"}
	};

	/// <summary>
	/// 上段: スキルの説明
	/// </summary>
	private void setupStatus1(int index, string dragonSkillIdName, string skillIdName, bool isRelation) {
		var msgTable = MessageTableAccessor.Instance;
		var dragonTable = Dragon_skillTableAccessor.Instance;
		// A row is hidden when its title id is empty or when both value ids are "none"; only this
		// first row passes the message of its effect format name as an extra format argument.
		string titleMsgId =  dragonTable.getTitleMsgId_1(dragonSkillIdName);
		if(titleMsgId != string.Empty) {
			string maxId = dragonTable.getValue_max_1(dragonSkillIdName);
			string minId = dragonTable.getValue_min_1(dragonSkillIdName);

			// 中身がない
			if("none" == maxId && "none" == minId) {
				statusRootList_[index].SetActive(false);
				return;
			}

			bool used = dragonTable.getGage_1(dragonSkillIdName);
			setupStatus(index, titleMsgId, skillIdName, maxId, minId, dragonSkillIdName, used, isRelation, msgTable.getMessage(dragonTable.getEffectFormatName_1(dragonSkillIdName)));

		}
		else {
			statusRootList_[index].SetActive(false);
		}
	}

	/// <summary>
	/// 中段: 背景・攻撃
	/// </summary>
	private void setupStatus2(int index, string dragonSkillIdName, string skillIdName, bool isRelation) {
		var dragonTable = Dragon_skillTableAccessor.Instance;
		// Same rule as the first row but with the _2 columns and no extra format argument.
		string titleMsgId = dragonTable.getTitleMsgId_2 (dragonSkillIdName);
		if (titleMsgId != string.Empty) {
			string maxId = dragonTable.getValue_max_2 (dragonSkillIdName);
			string minId = dragonTable.getValue_min_2 (dragonSkillIdName);

			// 中身がない
			if ("none" == maxId && "none" == minId) {
				statusRootList_[index].SetActive(false);
				return;
			}

			bool used = dragonTable.getGage_2 (dragonSkillIdName);
			setupStatus (index, titleMsgId, skillIdName, maxId, minId, dragonSkillIdName, used, isRelation);
		} else {
			statusRootList_[index].SetActive (false);
		}
	}

	/// <summary>
	/// 下段: 回復
	/// </summary>
	private void setupStatus3(int index, string dragonSkillIdName, string skillIdName, bool isRelation) {
		var dragonTable = Dragon_skillTableAccessor.Instance;
		// Same rule as the first row but with the _3 columns and no extra format argument.
		string titleMsgId = dragonTable.getTitleMsgId_3 (dragonSkillIdName);
		if (titleMsgId != string.Empty) {
			string maxId = dragonTable.getValue_max_3 (dragonSkillIdName);
			string minId = dragonTable.getValue_min_3 (dragonSkillIdName);

			// 中身がない
			if ("none" == maxId && "none" == minId) {
				statusRootList_[index].SetActive(false);
				return;
			}

			bool used = dragonTable.getGage_3 (dragonSkillIdName);
			setupStatus (index, titleMsgId, skillIdName, maxId, minId, dragonSkillIdName, used, isRelation);
		} else {
			statusRootList_[index].SetActive (false);
		}
	}

	/// <summary>
	/// ステータス設定
	/// </summary>
	private void setupStatus(int index, string msgId, string skillIdName, string maxId, string minId, string dragonSkillIdName, bool useGage, bool isRelation, object addFormatParam = null) {
		var skillTable      = SkillTableAccessor.Instance;
		var messageTable    = MessageTableAccessor.Instance;
		var dragonSkillTable   = Dragon_skillTableAccessor.Instance;

		// maxId and minId are either keys of this skill parameter map or the markers "none" and
		// "elemId2", which pick one of three display modes below.
		ParameterTable.Map list = skillTable.get(skillIdName);

		// タイトル
		titleTextList_[index].Text = messageTable.getMessage(msgId);

		string format   = getEffectFormat(index, dragonSkillIdName, dragonSkillTable);
		// Without an effect format the value is drawn in a fixed colour with only {0}.
		string valueFmt = string.Empty != format ? messageTable.getMessage(format): "RGBA(0.30,0.24,0.24,1){0}";

		if ("none" == maxId) {
			// For "damageArea" the stored value is itself a message id and is shown as that
			// message.
			if ("damageArea" == minId) {
				valueTextList_[index].Text = messageTable.getMessage(list[minId].ToString());
			} else {
				// Other single values must parse as int; valueFmt is replaced by
				// getSkillEffectLocalFormat, which keeps the row format only for keys 02 and 05
				// and otherwise returns the plain coloured {0}.
				valueFmt = getSkillEffectLocalFormat(format, int.Parse(list[minId].ToString()), messageTable);
				valueTextList_[index].Text = StringUtil.format(valueFmt, list[minId].ToString());
			}

			// それに合わせて位置調整
			Vector3 vPos = valueTextList_[index].gameObject.transform.localPosition;
			// Single-value rows centre the text at y 0, shrink it to 0.82 and hide the bar's
			// parent.
			valueTextList_ [index].gameObject.transform.localPosition = new Vector3 (vPos.x, 0, vPos.z);
			valueTextList_ [index].gameObject.transform.localScale = new Vector3 (0.82f, 0.82f, 1.0f);
			progressBarList_[index].gameObject.transform.parent.gameObject.SetActive(false);
		} else if ("elemId2" == maxId) {
			// 属性の表示
			int id1 = list[minId] == null ? 0 : int.Parse( list[minId].ToString() );
			DamageParameter.ElementType element = (DamageParameter.ElementType)id1;
			string elemKey1 = this.elementMsgIds_ [element];
			int id2 = list[maxId] == null ? 0 : int.Parse( list[maxId].ToString() );
			element = (DamageParameter.ElementType)id2;
			string elemKey2 = this.elementMsgIds_ [element];

			// When the second element is None only the first element's name is shown, followed by
			// a space.
			string val	= ((int)element == (int)DamageParameter.ElementType.None) ? string.Empty: messageTable.getMessage(elemKey2);
			string elem = messageTable.getMessage(elemKey1) +" "+ val;
			valueTextList_[index].Text = StringUtil.format(valueFmt, elem);

			// それに合わせて位置調整
			Vector3 vPos = valueTextList_[index].gameObject.transform.localPosition;
			valueTextList_[index].gameObject.transform.localPosition = new Vector3 (vPos.x, 0, vPos.z);
			valueTextList_[index].gameObject.transform.localScale = new Vector3 (0.82f, 0.82f, 1.0f);
			progressBarList_[index].gameObject.transform.parent.gameObject.SetActive(false);
		} else {
			// curValue is read from the maxId column and nextValue from the minId column; a
			// missing key gives 0.
			float curValue = !list.ContainsKey(maxId) ? 0f : float.Parse(list[maxId].ToString());
			float nextValue = !list.ContainsKey(minId) ? 0f : float.Parse(list[minId].ToString());

			// Negative values get 100 added, e.g. -20 becomes 80, except when both attack_wait
			// values are negative, which are kept as is and shown signed.
			bool isAbsParam = !(maxId == "attack_wait_max" && minId == "attack_wait_min" && curValue < 0f && nextValue < 0f);
			if (isAbsParam) {
				if (curValue < 0) curValue += 100.0f;
				if (nextValue < 0) nextValue += 100.0f;
			}

			// 文字列が000000_min ~ 000000_max格納されている + ケアレスミス防ぐためにイコール判定
			int maxLevel = skillTable.getMaxLv(skillIdName);
			// Ceiling of a linear step from the minId value to the maxId value, e.g. min 10, max
			// 50, maxLevel 10, level 3 gives 10 + 40 * 0.3 = 22, and level 4 gives 26 for
			// nextStatusValue.
			float statusValue = (float)System.Math.Ceiling((double)((float)nextValue + (curValue - nextValue) * ((float)skillData_.lvNum_ / (float)maxLevel)));
			float nextStatusValue = (float)System.Math.Ceiling((double)((float)nextValue + (curValue - nextValue) * ((float)(skillData_.lvNum_ + 1) / (float)maxLevel)));

			// Gauges are drawn only when the table flag is set and the maxId value is non-zero, as
			// fractions of that value.
			if(useGage && 0 != curValue) {
				if (isRelation) {
					// Relation mode shows only the current value, with an empty next bar.
					progressBarList_[index].Rate = statusValue / curValue;
					nextProgressBarList_[index].Rate = 0;

					valueTextList_[index].Text = getCurValueString(valueFmt, statusValue, isAbsParam, addFormatParam);
				} else {
					// すでにMaxLVの場合
					if (maxLevel <= skillData_.lvNum_) {
						// At max level the bar is set just past 1, the next bar is hidden and only
						// the current value is shown.
						progressBarList_[index].Rate = 1.01f;
						nextProgressBarList_[index].gameObject.SetActive(false);
						valueTextList_[index].Text = getCurValueString(valueFmt, statusValue, isAbsParam, addFormatParam);
					} else {
						progressBarList_[index].Rate = statusValue / curValue;
						// When the next level reaches the maxId value the next bar is also set
						// just past 1.
						if(nextStatusValue == curValue) {
							nextProgressBarList_[index].Rate = 1.01f;
						}
						else {
							nextProgressBarList_[index].Rate = nextStatusValue / curValue;
						}
						valueTextList_[index].Text = getNextValueString(valueFmt, statusValue, nextStatusValue, isAbsParam, addFormatParam);
					}
				}
			} else {
				// Without a gauge the text still shows the next value and its increase, and the
				// bar's parent is hidden.
				valueTextList_[index].Text = getNextValueString(valueFmt, statusValue, nextStatusValue, isAbsParam, addFormatParam);
				progressBarList_[index].gameObject.transform.parent.gameObject.SetActive(false);
			}
		}
	}

	/// <summary>
	/// {0} gets the value and {1} gets 0, so a format built for value and increase shows no
	/// increase; the extra parameter, if any, becomes {2}.
	/// </summary>
	private string getCurValueString(string valueFormat, float curValue, bool isAbsParam, object addFormatParam) {
		string valueStr = string.Empty;

		if (isAbsParam) {
			if (addFormatParam == null) {
				valueStr = StringUtil.format(valueFormat, Mathf.Abs(curValue), 0);
			} else {
				valueStr = StringUtil.format(valueFormat, Mathf.Abs(curValue), 0, addFormatParam);
			}
		} else {
			if (addFormatParam == null) {
				valueStr = StringUtil.format(valueFormat, curValue, 0);
			} else {
				valueStr = StringUtil.format(valueFormat, curValue, 0, addFormatParam);
			}
		}

		return valueStr;
	}

	/// <summary>
	/// {0} is the next value and {1} the increase, e.g. 22 to 26 gives 26 and 4; absolute values
	/// are used when isAbsParam is set.
	/// </summary>
	private string getNextValueString(string valueFormat, float curValue, float nextValue, bool isAbsParam, object addFormatParam) {
		string valueStr = string.Empty;

		if (isAbsParam) {
			if (addFormatParam == null) {
				valueStr = StringUtil.format(valueFormat, Mathf.Abs(nextValue), Mathf.Abs(nextValue - curValue));
			} else {
				valueStr = StringUtil.format(valueFormat, Mathf.Abs(nextValue), Mathf.Abs(nextValue - curValue), addFormatParam);
			}
		} else {
			if (addFormatParam == null) {
				valueStr = StringUtil.format(valueFormat, nextValue, nextValue - curValue);
			} else {
				valueStr = StringUtil.format(valueFormat, nextValue, nextValue - curValue, addFormatParam);
			}
		}

		return valueStr;
	}

	// 閉じる
	private void toBack() {
		// Removes the entry pushed in onStart, then closes with a null hash, so no power-up flag
		// is passed on.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		onDelete(null);
	}

	// 実行
	private void excute() {
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		// The button is turned off at once so it cannot be pressed twice; only a failed purchase
		// flow turns it back on.
		excute_.SetControlState(UIButton.CONTROL_STATE.OFF);

		onPushPowerUp(powerup);
	}

	private void onPushPowerUp(System.Action powerupCall) {
		// A Gran cost while isSaveGran is false shows a notice and stops, and the button stays
		// off.
		if (costType_.IsGran && !UserDataHolder.Own.Status.isSaveGran()) {
			MessageTableAccessor tb = MessageTableAccessor.Instance;
			commonWindow.pushOneButtonWindow(
				tb.getMessage("WindowMsg_353_Title"),
				tb.getMessage("WindowMsg_353_Body"),
				tb.getMessage("WindowMsg_OK"));
			return;
		}

		// Shortfall between cost and wallet, e.g. cost 1500 with 1200 held gives 300 for the
		// purchase flow; the power-up runs only if that flow reports true.
		int subNum = costNum_ - UserDataHolder.Own.Status.getWallet(costType_).Value;
		if (0 < subNum) {
			StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyResourceFlow(costType_, subNum, true, delegate(bool b) {
				if (b) {
					powerupCall.Invoke();
				} else {
					excute_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				}
			}, false));
		} else {
			powerupCall.Invoke();
		}
	}

	// 強化
	private void powerup() {
		// Input stays locked until the server reply callback unlocks it.
		UIManager.instance.LockInput();

		var wallet = UserDataHolder.Own.Status.getWallet(costType_);
		// The cost is taken from the local wallet before the request is sent.
		wallet.Value -= costNum_;

		// The local upgrade timer targets lvNum_ + 1 and spans powerUpTime_ seconds ending at the
		// finish time derived from them.
		skillData_.timeLevel_.startUpgrade(skillData_.lvNum_ + 1, DateTimeRange.makeByEndAt(PoliticTimeLevel.getFinishTimeDate(powerUpTime_), powerUpTime_));

		// The request goes through the sequential RPC queue; the sender is cast to WebApiClient.
		ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
			WebApiClient api = (WebApiClient)sender;
			// Sends the dragon id, the skill id name and the server clock as unix time.
			api.setUpgradeSkillDragon(dragonId_, skillData_.idName_, ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate), delegate(object result) {
				// フラグを立ててウィンドウを閉じる
				Hashtable hash = new Hashtable();
				// The flag tells the receiver of onDelete that a power-up was started, unlike the
				// null hash from toBack.
				hash.Add(toPowerupKey_g, true);
				HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
				onDelete(hash);

				UIManager.instance.UnlockInput();
			});
		});
	}

	private string getSkillEffectLocalFormat(string formatKey, int amount, MessageTableAccessor msgTable) {
		// The default is the fixed-colour {0} format; keys 02 and 05 instead insert a localized
		// seconds phrase for amount into their own message, and the result is then used as the
		// format for the raw value.
		string valueFormat = "RGBA(0.30,0.24,0.24,1){0}";

		switch (formatKey) {
			case "SystemMsg_AnimaSkillparams_02":
			case "SystemMsg_AnimaSkillparams_05":
				valueFormat = StringUtil.format (msgTable.getMessage(formatKey), msgTable.getLocalMessageFormat ("SystemMsg_Seconds", amount));
				break;
		}
		return valueFormat;
	}

	private string getEffectFormat(int index, string key, Dragon_skillTableAccessor dragonTable) {
		string ret	= string.Empty;
		// Index 0 to 2 selects the matching effect format column; any other index returns empty,
		// which makes setupStatus fall back to the default format.
		switch (index) {
			case 0:
				ret = Dragon_skillTableAccessor.Instance.getEffectFormat_1 (key);
				break;
			case 1:
				ret = Dragon_skillTableAccessor.Instance.getEffectFormat_2 (key);
				break;
			case 2:
				ret = Dragon_skillTableAccessor.Instance.getEffectFormat_3 (key);
				break;
		}
		return ret;
	}

	// Virutal / Override functions -------------------------------
	protected override IEnumerator onClose() {		// ウィンドウ閉じるときの
		// Closing adds nothing to the base behaviour.
		return base.onClose();
	}

	// Inclusive classes -------------------------------------------
	[System.Serializable]
	public class TargetSkill {
		/// <summary>
		/// Inspector references for the skill header; onStart writes name_ and parents the icon
		/// under iconRoot_.
		/// </summary>
		public SpriteText name_;
		public SpriteText level_;
		public Transform iconRoot_;
		public SpriteText desc_;
	}

	// Instance values ---------------------------------------------
	[SerializeField] private SpriteText     title_;				// タイトル(レベル情報)
	[SerializeField] private SpriteText     needCost_;			// 費用
	[SerializeField] private utilityObject  costTypeSprite_;
	[SerializeField] private SpriteText     time_;				// 時間
	[SerializeField] private UIButton       excute_;				// 実行ボタン
	[SerializeField] private TargetSkill    skill_;				// ターゲットのスキル
	[SerializeField] private SpriteText     text_;				// スキルの説明
	[SerializeField] private SpriteText     timeTitle_;
	/// <summary>
	/// Its length sets how many rows onStart fills; the row arrays below must be at least as long.
	/// </summary>
	[SerializeField] private SpriteText[]     titleTextList_;		// 説明
	[SerializeField] private SpriteText[]   valueTextList_;		// 上・中・下段の説明
	[SerializeField] private BTProgressBar[] progressBarList_;	// プログレスバー
	/// <summary>
	/// Shows the next level's fill as a fraction of the maxId value, alongside the current bar.
	/// </summary>
	[SerializeField] private BTProgressBar[] nextProgressBarList_;	// ネクストプログレスバー
	/// <summary>
	/// Roots deactivated when a row has no title or no values.
	/// </summary>
	[SerializeField] private GameObject[] statusRootList_;		//上・中・下段の説明のルート
	[SerializeField] private SpriteText upgradeMsgText_;	//マップのグレード表示に応じてアップグレードが必要なテキスト

	[SerializeField] private GameObject			skillPowerUpParent_;
	[SerializeField] private GameObject			skillRelationInfoParent_;
	[SerializeField] private SpriteText			skillRelationInfoLabel_;

	/// <summary>
	/// Sent to the server in powerup as the dragon being upgraded.
	/// </summary>
	private string						dragonId_;				// 親ID
	private DragonDataContainer.Data.SkillData	skillData_;				// 対象スキル

	/// <summary>
	/// Stays 0 unless the level-up table returns cost amounts.
	/// </summary>
	private int          costNum_;			// コスト
	private DataModel.MoneyType costType_;	// コストタイプ
	/// <summary>
	/// Seconds, used for both the displayed time and the upgrade range.
	/// </summary>
	private int          powerUpTime_;		// 強化にかかる時間
	private Dictionary<string, int> items_;
}
