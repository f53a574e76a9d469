/*
 * Runs a screen for browsing dragons: it loads the dragon list through the web API, picks a
 * current dragon, lets the player set it as the one in use or level it up for gems, and shows
 * skills, timers and unlock conditions. onStart first waits for the list to load, then wires the
 * select list, the skill windows, the cure and skill-powerup timers, the header and the buttons.
 * Picking an entry goes through selectCall, which redraws the status, skill icons, image, unlock
 * conditions and the placement of the set and level-up buttons. The active and passive skill
 * windows share open flags and a moving flag, so opening one closes the other first and taps are
 * ignored while a window slides. Gem flows (timer cuts, level up, powerup cancel) are coroutines
 * that poll flags set by windows and RPC callbacks, then refresh through selectCall or
 * changeStatePWbutton.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HeroHud : HudScenePrefab
{
	/// <summary>
	/// Dragon selected when no current dragon is stored. It is also left out of the release effect
	/// in openReleaseHeroEff.
	/// </summary>
	const string defaultDragonId = "drg1_001";

	/// <summary>
	/// Scene references assigned in the inspector. onStart and selectCall use most of them without
	/// null checks, so each one must be set on the prefab.
	/// </summary>
	[SerializeField] HeroStatusView statusWnd_ = null;
	[SerializeField] HeroSkillList activeSkillWnd_ = null;
	[SerializeField] HeroSkillList passiveSkillWnd_ = null;
	[SerializeField] HeroSelectList selectList_ = null;
	[SerializeField] HeroCureTimer cureTimer_ = null;
	[SerializeField] HeroSkillTimer powerupTimer_ = null;
	[SerializeField] UIButton heroDecideButton_ = null;
	[SerializeField] SimpleSprite heroImage_ = null;
	[SerializeField] SpriteText conditionTitle_ = null;
	[SerializeField] GameObject conditionPanel_ = null;
	[SerializeField] UIScrollList conditionList_ = null;
	[SerializeField] UIButton leftMask_ = null;
	[SerializeField] UIButton viewModelButton_ = null;
	[SerializeField] UIButton toDressUpButton_ = null;
	[SerializeField] GameObject bg_ = null;
	[SerializeField] UIButton heroLevelUpButton_ = null;
	[SerializeField] Transform animaSkillSetViewPos_ = null;

	/// <summary>
	/// Created from a prefab in createAnimaSkillSetView at the start of onStart, before any of its
	/// callbacks are wired.
	/// </summary>
	AnimaSkillSetView animaSkillSetView_ = null;

	/// <summary>
	/// True while the active skill list is open or opening. The tap handler, setChangeSkillSet and
	/// toBack read it to decide whether to close the list or open it.
	/// </summary>
	bool isOpenActive_ = false;
	bool isOpenPassive_ = false;
	/// <summary>
	/// True from the start of any open or close of a skill window until its finish callback runs.
	/// While set, skill taps only sync focus and selectCall ignores list taps.
	/// </summary>
	bool isMoveSkillWnd_ = false;

	// 現在の状態保存
	DragonDataContainer dataContatiner_ = null;
	/// <summary>
	/// Entry currently shown. It is replaced only in onStart and selectCall and is read by every
	/// button handler, so it is assumed non-null after onStart.
	/// </summary>
	DragonDataContainer.Data selectData_ = null;

	/// <summary>
	/// Live 3D model view, if any. toBack destroys it before it would leave the screen.
	/// </summary>
	GameObject modelView_ = null;

	/// <summary>
	/// Prefab for one unlock-condition row. selectCall creates one copy per text.
	/// </summary>
	GameObject conditionObject_ = null;

	/// <summary>
	/// Set while a cure time cut waits for the server, and Update stops calling
	/// dataContatiner_.update() during that time.
	/// </summary>
	bool cutTimeWait_ = false;

	/// <summary>
	/// Building name shown in the locked dress-up message. It is built the first time that button
	/// is tapped and reused after that.
	/// </summary>
	string magicMakerBuildingName_ = null;

	/// <summary>
	/// Optional exit hook taken from initHash["exitCallback"]. It receives a continuation that pops
	/// the layout and deletes this scene, and toDressUp passes it on to the next scene.
	/// </summary>
	System.Action<System.Action> onExitCallback = null;

	/// <summary>
	/// Button positions, all derived in onStart from the default local positions.
	/// </summary>
	Vector3 heroLevelUpButtonCenter_ = Vector3.zero;
	Vector3 heroLevelUpDefaultPos_ = Vector3.zero;
	/// <summary>
	/// Center positions are the defaults moved 61 units toward each other on x. The out position is
	/// the decide button's default moved 20000 units on x, and both buttons use it to leave the
	/// row.
	/// </summary>
	Vector3 heroDecideButtonCenter_ = Vector3.zero;
	Vector3 heroDecideButtonOutPos_ = Vector3.zero;
	Vector3 heroDecideDefaultPos_ = Vector3.zero;

	/// <summary>
	/// Key passed to bgmPlay while the release window is open. playSettingBgm restores the normal
	/// BGM when that window closes.
	/// </summary>
	string lereaseBgm_ = "nt_jing_mas_013";

	/// <summary>
	/// Order matters here: the buttons are parked first, the list is loaded and awaited, and only
	/// then are selection, timers, header and button delegates wired, because all of them read
	/// dataContatiner_.dataDic.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		createAnimaSkillSetView();
		heroDecideButton_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("SystemMsg_AnimaSet");
		heroLevelUpDefaultPos_ = heroLevelUpButton_.gameObject.transform.localPosition;
		heroDecideDefaultPos_ = heroDecideButton_.gameObject.transform.localPosition;
		// For example, a default x of 100 gives a level-up center of 161 and a decide center of
		// 39, both on the same row.
		heroLevelUpButtonCenter_ = heroLevelUpDefaultPos_ + new Vector3(61, 0, 0);
		heroDecideButtonCenter_ = heroDecideDefaultPos_ + new Vector3(-61, 0, 0);
		heroDecideButtonOutPos_ = heroDecideDefaultPos_ + new Vector3(20000, 0, 0);
		cureTimer_.gameObject.SetActive(false);
		powerupTimer_.gameObject.SetActive(false);
		// Both buttons start at the decide button's out position and stay there until selectCall
		// or the cure timer's end places them.
		heroDecideButton_.gameObject.transform.localPosition = heroDecideButtonOutPos_;
		heroLevelUpButton_.gameObject.transform.localPosition = heroDecideButtonOutPos_;
		selectList_.gameObject.SetActive(false);
		activeSkillWnd_.gameObject.SetActive(false);
		passiveSkillWnd_.gameObject.SetActive(false);

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		// initHash
		onExitCallback = null;
		// Without the key, the header's exit goes to toHome instead of the caller's hook.
		if (null != initHash && initHash.ContainsKey("exitCallback"))
		{
			onExitCallback = (System.Action<System.Action>)initHash["exitCallback"];
		}

		viewModelButton_.Text = "3D";

		conditionObject_ = SceneResources.load<GameObject>("globalAssets.unity3d", "heroUnlockConditionObject");
		conditionTitle_.Text = msgTable.getMessage("SystemMsg_AnimaUnlock_Condition");
		conditionPanel_.transform.Translate(0, 0, -10);
		conditionPanel_.SetActive(false);

		// 通信
		dataContatiner_ = Singleton<DragonDataContainer>.Instance;

		List<string> newDragons = null;
		bool isComplete = false;
		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Mini);
		// The callback converts the cached list and collects the newly released dragon ids.
		// isComplete is polled below, so the coroutine goes on only once the data is in.
		dataContatiner_.loadListWebApi(()=> {
			dataContatiner_.convertListFromCache();
			newDragons = dataContatiner_.getNewsFromCache();
			isComplete = true;
		});

		while (isComplete == false)
		{
			yield return null;
		}

		panel.onDisable();

		toDressUpButton_.Text = msgTable.getMessage("EquipmentMsg_ToDressUpHud");
		// When the entry under DragonDataContainer.UnpaintFaceDrgonId_g is locked, the dress-up
		// button is greyed out. Tapping it then shows the required building level instead of
		// switching scenes.
		if (dataContatiner_.dataDic[DragonDataContainer.UnpaintFaceDrgonId_g].bLock_)
		{
			toDressUpButton_.Color = Color.gray;
			toDressUpButton_.SetInputDelegate(
				(ref POINTER_INFO ptr)=>
				{
					if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
					{
						return;
					}
					ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
					DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
					int needLevel = defines.getValueInt("animaBuildingEquipmentGrade");
					// Lazy cache: the grade name is looked up once, formatted with count 1, and
					// kept in magicMakerBuildingName_.
					if (magicMakerBuildingName_ == null) {
						Building_gradeTableAccessor building_grade = Singleton<Building_gradeTableAccessor>.Instance;
						string gradeNameId = building_grade.getNameMsgId(PoliticBuilding.building2GradeId("bld1_015")); // bld1_015:魔道具店
						magicMakerBuildingName_ = msgTable.getLocalMessageFormat(gradeNameId, 1);
					}
					commonWindow.pushEmptyBuildingLvWindow(
						msgTable.getMessage("WindowMsg_465_Title"),
						StringUtil.format(msgTable.getMessage("WindowMsg_465_Body"), magicMakerBuildingName_),
						magicMakerBuildingName_,
						needLevel
					);
				}
			);
		}
		else
		{
			toDressUpButton_.SetInputDelegate(
				(ref POINTER_INFO ptr)=>
				{
					if (ptr.evt != POINTER_INFO.INPUT_EVENT.TAP)
					{
						return;
					}
					toDressUp();
				}
			);
		}

		// 各ウィンドウの初期化
		activeSkillWnd_.setup();
		passiveSkillWnd_.setup();
		selectList_.gameObject.SetActive(true);
		// The list is shown before setup, and every tap on it reports back to selectCall.
		selectList_.setup(dataContatiner_, selectCall, true, true);

		// ステータスウィンドウの初期化
		statusWnd_.createSuppinEffective(dataContatiner_);

		// デフォルト設定
		// 保存されていればそれを
		// なければデフォルトを選択する
		DragonDataContainer.Data cahedChargeSkill = dataContatiner_.getCurrentData();
		// With a stored current dragon, it is also marked as decided in the list. With no stored
		// dragon, the default is only selected, not decided.
		if (cahedChargeSkill == null)
		{
			selectData_ = dataContatiner_.dataDic[defaultDragonId];
			selectList_.select(selectData_.id_);
		}
		else
		{
			selectData_ = cahedChargeSkill;
			selectList_.select(selectData_.id_);
			selectList_.decide(selectData_.id_);
		}
		// The default scroll index is applied after the selection so the list opens on the chosen
		// entry.
		selectList_.setDefaultScrollIndex();

		// アニマ治療用タイマーの初期化
		PoliticTimeCharge cureTimer = dataContatiner_.getCureTimeCharge();
		// The cut-time button's delegate is wired whether or not a cure is running. The timer
		// object's active state decides whether it can be seen.
		HudUtil.setButtonDelegate(cureTimer_.CutTimeButton, "nt_sys_000", ()=>
		{
			StartCoroutine(onPushRecoveryCutTime());
		}, false);
		// A RestSec of zero or less means no cure is pending, so the timer stays hidden.
		if (cureTimer.RestSec <= 0)
		{
			cureTimer_.gameObject.SetActive(false);
		}
		else
		{
			// When the cure ends, the finish callback turns both buttons back on. The image goes
			// white again only if the selected entry is unlocked.
			cureTimer_.gameObject.SetActive(true);
			// 時間切れ処理
			cureTimer_.setup(dataContatiner_, ()=>
			{
				heroDecideButton_.gameObject.SetActive(true);
				heroDecideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				heroLevelUpButton_.gameObject.SetActive(true);
				heroLevelUpButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				// A locked entry keeps its grey image even after the cure ends.
				if (selectData_.bLock_ == false) 
				{
					heroImage_.SetColor(Color.white);
				}
			});
		}

		// パワーアップ（スキル強化）中ならそれを復元
		powerupTimer_.gameObject.SetActive(true);
		// The cut applies to whichever skill the powerup timer is tracking when the button is
		// pressed.
		HudUtil.setButtonDelegate(powerupTimer_.CutTimeButton, "nt_sys_000", ()=>
		{
			StartCoroutine(onPushPowerupSkillCutTime(powerupTimer_.CurrentSkill));
		}, false);
		// When the stored powerup finishes, the powerup buttons in both skill lists are enabled
		// again.
		powerupTimer_.setup(dataContatiner_, ()=> changeStatePWbutton(true));

		setPushBtnSkillFrame();

		setChangeSkillSet();

		activeSkillWnd_.gameObject.SetActive(true);
		passiveSkillWnd_.gameObject.SetActive(true);

		// The header, exit routing and Android back key are set up only when a HudMain exists.
		if (HudMain.Instance != null) {
			HudMain.Instance.pushLayout("header");
			System.Action exitCallback;
			// With no exit hook, exiting resets to the home layout through toHome.
			if(onExitCallback == null) {
				exitCallback = toHome;
			}
			else
			{
				// The hook is handed a continuation that passes the current ChargeSkill to
				// onDelete, the same way toBack leaves the screen.
				exitCallback = ()=>{
					onExitCallback(
						()=>
						{
							Hashtable hash = new Hashtable();
							hash.Add("chargeSkill", dataContatiner_.ChargeSkill);
							HudMain.Instance.popLayout((obj)=>
								{
									onDelete(hash);
								}
							);
						}
					);
				};
			}
			HudMain.Instance.Generic.setupHeader(msgTable.getMessage("HeaderMsg_010"), toBack, exitCallback, ()=>{
				HudMain.Instance.Generic.openHelpWindow("Html_Guide15");
			});
			// The returned id is kept so onClose can pop this back-key action.
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction (toBack);
		}

		InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
		insertEvent.call ("heroSetup");

		leftMask_.gameObject.SetActive (false);

		// もし選択化してるドラゴンが死んでいたら
		// お手入れの決定ボタンいじれないようにする
		if (dataContatiner_.isDefeated)
		{
			// A defeated dragon hides and disables both the set and level-up buttons. The one-time
			// guide is then awaited before onStart goes on.
			heroDecideButton_.gameObject.SetActive(false);
			heroLevelUpButton_.gameObject.SetActive(false);
			heroDecideButton_.SetControlState(UIButton.CONTROL_STATE.NONACTIVE);
			heroLevelUpButton_.SetControlState(UIButton.CONTROL_STATE.NONACTIVE);
			yield return StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.AnimaHpZero, null, null));
		}

		// 解放演出
		if(newDragons != null && newDragons.Count > 0)
		{
			// The release effect runs only when the loaded list reported new dragons.
			// openReleaseHeroEff may remove ids from that list.
			openReleaseHeroEff(newDragons);
		}

		// 各ボタンのデリゲート
		HudUtil.setButtonDelegate(heroDecideButton_, "nt_sys_000", setCurrentData, false);
		HudUtil.setButtonDelegate(heroLevelUpButton_, "nt_sys_000", callLevelUp, false);
	}

	/// <summary>
	/// Builds the skill-set view from the global asset bundle, attaches it under
	/// animaSkillSetViewPos_ and zeroes its local position so it sits exactly on that anchor.
	/// </summary>
	void createAnimaSkillSetView()
	{
		// AnimaSkillSet
		GameObject animaSkillSetViewPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "animaSkillSetView");
		GameObject animaSkillSetViewObj = Instantiate(animaSkillSetViewPrefab) as GameObject;
		animaSkillSetViewObj.transform.parent = animaSkillSetViewPos_;
		animaSkillSetViewObj.transform.localPosition = Vector3.zero;
		animaSkillSetView_ = animaSkillSetViewObj.GetComponent<AnimaSkillSetView>();
	}

	/// <summary>
	/// Routes taps on skill frames. arg2 is the tapped button, and its Type picks the active or the
	/// passive path. In both paths the other window is closed first, so only one list is open at a
	/// time.
	/// </summary>
	void setPushBtnSkillFrame()
	{
		animaSkillSetView_.setPushBtnSkillFrame((DragonDataContainer.Data arg1, HeroSkillBtn arg2, int arg3, bool arg4) =>
		{
			// アクティブスキル
			if (arg2.Type == DragonDataContainer.Data.SettingSkillDataFrame.eType.ACTIVE)
			{
				// While a window is sliding, the tap only matches the button's focus to the open
				// flag, so the slide is never interrupted.
				if (isMoveSkillWnd_)
				{
					if(isOpenActive_)
					{
						arg2.focus();
					}
					else
					{
						arg2.unfocus();
					}
					return;
				}

				// The other kind is closed first with animation, then this list opens with its
				// slide.
				if (isOpenActive_ == false)
				{
					// 他のを閉じてから
					closePassiveSkill(true);

					// 1.今空でアクティブスキルが一つも開いていない 
					// => それを開く
					openActiveSkill(selectData_, arg2);
				}
				else if (isOpenActive_ == true)
				{
					// To switch skills, the list is closed and reopened without animation, and
					// focus moves to the new button.
					if (arg4 == false)
					{
						closeActiveSkill(false);
						animaSkillSetView_.updateAllFocusActiveOff();
						animaSkillSetView_.setFocusActivation(arg2, true);

						// 2.他で開いているアクティブスキルがある場合=> 閉じて変更したものを開く
						openActiveSkill(selectData_, arg2, false);
					}
					else
					{
						// 3.今開いてるスキルを呼んだ場合　=> 閉じるだけ
						closeActiveSkill(true);
						animaSkillSetView_.updateAllFocusActiveOff();
					}
				}
			}
			// パッシブスキル
			else if (arg2.Type == DragonDataContainer.Data.SettingSkillDataFrame.eType.PASSIVE)
			{
				if (isMoveSkillWnd_)
				{
					if(isOpenPassive_)
					{
						arg2.focus();
					}
					else
					{
						arg2.unfocus();
					}
					return;
				}

				if (isOpenPassive_ == false)
				{
					// 他のを閉じてから
					closeActiveSkill(true);

					// 1.今空でパッシブスキルが一つも開いていない 
					// => それを開く
					openPassiveSkill(selectData_, arg2);
				}
				else if (isOpenPassive_ == true)
				{
					if (arg4 == false)
					{
						closePassiveSkill(false);
						animaSkillSetView_.updateAllFocusActiveOff();
						animaSkillSetView_.setFocusActivation(arg2, true);

						// 2.他で開いているパッシブスキルがある場合=> 閉じて変更したものを開く
						openPassiveSkill(selectData_, arg2, false);
					}
					else
					{
						// 3.今開いてるスキルを呼んだ場合　=> 閉じるだけ
						closePassiveSkill(true);
						animaSkillSetView_.updateAllFocusActiveOff();
					}
				}
			}
		});
	}

	/// <summary>
	/// Any change of skill set closes whichever skill list is open, so no list keeps showing frames
	/// from the old set.
	/// </summary>
	void setChangeSkillSet()
	{
		animaSkillSetView_.setChangeSkillSet_ = ()=>
		{
			if (isOpenActive_)
			{
				closeActiveSkill(true);
			}
			if (isOpenPassive_)
			{
				closePassiveSkill(true);
			}
		};
	}

	/// <summary>
	/// Marks a skill as new on the dragon that owns it. The owning dragon id comes from the skill
	/// table, so both lookups must exist in dataDic.
	/// </summary>
	void skillNewCheck(string skillId)
	{
		Dragon_skillTableAccessor skiil_table = Singleton<Dragon_skillTableAccessor>.Instance;
		dataContatiner_.dataDic[skiil_table.getDragonId(skillId)].aHaveSkillDataDict_[skillId].isNew_ = true;
	}

	/// <summary>
	/// Filters the new dragon ids and shows the release window for what is left. For example, with
	/// ids [drg1_001, A at level 1, B at level 3], drg1_001 and B are suppressed and only A is
	/// shown.
	/// </summary>
	void openReleaseHeroEff(List<string> ids)
	{
		// Ids that must not get the effect. Their new markers are still removed.
		List<string> releasedDragonIds = new List<string>();

		// 表示抑制リスト生成
		if (ids.Contains(defaultDragonId))
		{
			releasedDragonIds.Add(defaultDragonId);
		}

		if (ids.Contains("drg1_999"))
		{
			releasedDragonIds.Add("drg1_999");
		}

		// Every remaining id whose dragon is above level 1 is suppressed as well.
		for (int i = 0; i < ids.Count; i++)
		{
			if(releasedDragonIds.Contains(ids[i]))
			{
				continue;
			}

			// レベルが1より大きい場合演出はだめ
			if (dataContatiner_.dataDic[ids[i]].level_ > 1)
			{
				releasedDragonIds.Add(ids[i]);
			}
		}
		if (releasedDragonIds.Count > 0)
		{
			Singleton<HudNewMarkerManager>.Instance.removeDragonNewItem(releasedDragonIds);

			for (int i = 0; i < releasedDragonIds.Count; i++)
			{
				// This removes entries from the caller's list itself, so later users of that list
				// see only the ids that are shown.
				ids.Remove(releasedDragonIds[i]);
			}
		}

		// Nothing left to show, so neither the window nor the BGM starts.
		if (ids.Count <= 0)
		{
			return;
		}

		Hashtable hash = new Hashtable ();
		hash.Add (HeroReleaseWindow.heroIdKey_g, ids);
		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "heroReleaseWindow");
		// When the release window closes, new markers are removed for the shown ids and the normal
		// BGM comes back through playSettingBgm.
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, hash, null, (Hashtable hashTable) => {
			Singleton<HudNewMarkerManager>.Instance.removeDragonNewItem(ids);
			ServiceLocator<Configs>.Instance.playSettingBgm(0.25f, -1);
		});
		ServiceLocator<SoundPlayer>.Instance.bgmPlay (lereaseBgm_, 0.0f);
	}

	/// <summary>
	/// Opens the active skill list for charData at the tapped frame. With anim true, a call while
	/// the list is already open does nothing. With anim false, it reopens, which is how a switch
	/// replaces the shown skill.
	/// </summary>
	void openActiveSkill(DragonDataContainer.Data charData, HeroSkillBtn skillBtn, bool anim=true)
	{
		// すでに開いている
		if (isOpenActive_ == true)
		{
			// The early return happens only when the list is already open and anim is true.
			if(anim)
			{
				return;
			}
		}

		// The flags and leftMask_ are set before the slide starts. The open callback clears them
		// when the slide ends.
		isOpenActive_ = true;
		isMoveSkillWnd_ = true;
		leftMask_.gameObject.SetActive(true);

		HudMain.Instance.Generic.BackButtonEnable = true;

		// The callbacks, in order: slide done, skill changed in the list, powerup start, powerup
		// time cut, and powerup cancel. powerupTimer_.IsRunning tells the list whether a powerup
		// is already in progress.
		activeSkillWnd_.open(charData, skillBtn.SkillDataFrame, charData.getActiveSettingSkillFrameList(), ()=>
		{
			isMoveSkillWnd_ = false;
			leftMask_.gameObject.SetActive(false);
			animaSkillSetView_.setSkillSetBgColor(true, false);
			InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
			insertEvent.call ("heroActiveSkillListOpen");
		}, ()=>
		{
			animaSkillSetView_.changeActiveSkill(skillBtn);
			activeSkillWnd_.updateSelectState(selectData_);
		},
		(DragonDataContainer.Data.SkillData skill)=>
		{
			startSkillPowerup(skill);		
		},
		(DragonDataContainer.Data.SkillData skill)=>
		{
			StartCoroutine(onPushPowerupSkillCutTime(skill));
		},
		(DragonDataContainer.Data.SkillData skill)=>
		{
			cancelPowerup(skill);
		}
		, anim, powerupTimer_.IsRunning, skillBtn.SkillSetId);
	}

	/// <summary>
	/// Mirror of openActiveSkill. With anim true, closing an already closed list does nothing. With
	/// anim false, the close always runs.
	/// </summary>
	void closeActiveSkill(bool anim=true)
	{
		if (isOpenActive_ == false)
		{
			if(anim)
			{
				return;
			}
		}
		// isMoveSkillWnd_ stays true until the close callback, so taps in between are ignored.
		isOpenActive_ = false;
		isMoveSkillWnd_ = true;
		leftMask_.gameObject.SetActive(true);

		HudMain.Instance.Generic.backButtonActivate();

		activeSkillWnd_.close(()=>
		{
			isMoveSkillWnd_ = false;
			leftMask_.gameObject.SetActive(false);
			animaSkillSetView_.setSkillSetBgColor(true, true);
			InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
			insertEvent.call ("heroActiveSkillListClose");
		}, anim);
	}

	/// <summary>
	/// Same contract as openActiveSkill, but for the single passive frame list and the passive
	/// insert events.
	/// </summary>
	void openPassiveSkill(DragonDataContainer.Data charData, HeroSkillBtn skillBtn, bool anim=true)
	{
		// すでに開いている
		if (isOpenPassive_ == true)
		{
			if(anim)
			{
				return;
			}
		}

		// Shares isMoveSkillWnd_ and leftMask_ with the active list, so the two windows never
		// slide at the same time.
		isOpenPassive_ = true;
		isMoveSkillWnd_ = true;
		leftMask_.gameObject.SetActive(true);

		HudMain.Instance.Generic.BackButtonEnable = true;

		passiveSkillWnd_.open(charData, skillBtn.SkillDataFrame, charData.getPassiveSettingSkillFrame (), ()=>
		{
			isMoveSkillWnd_ = false;
			leftMask_.gameObject.SetActive(false);
			animaSkillSetView_.setSkillSetBgColor(false, true);
			InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
			insertEvent.call ("heroPassiveSkillListOpen");
		}, ()=>
		{
			animaSkillSetView_.changePassiveSkill(skillBtn);
			passiveSkillWnd_.updateSelectState(selectData_);
		},
		(DragonDataContainer.Data.SkillData skill)=>
		{
			startSkillPowerup(skill);		
		},
		(DragonDataContainer.Data.SkillData skill)=>
		{
			StartCoroutine(onPushPowerupSkillCutTime(skill));
		},
		(DragonDataContainer.Data.SkillData skill)=>
		{
			cancelPowerup(skill);
		}
		, anim, powerupTimer_.IsRunning, skillBtn.SkillSetId);
	}

	/// <summary>
	/// Mirror of closeActiveSkill for the passive list. The early return happens only when the list
	/// is already closed and anim is true.
	/// </summary>
	void closePassiveSkill(bool anim=true)
	{
		if (isOpenPassive_ == false)
		{
			if(anim)
			{
				return;
			}
		}
		// The close callback restores the skill-set background and fires the passive close event.
		isOpenPassive_ = false;
		isMoveSkillWnd_ = true;
		leftMask_.gameObject.SetActive(true);

		HudMain.Instance.Generic.backButtonActivate();

		passiveSkillWnd_.close(()=>
		{
			isMoveSkillWnd_ = false;
			leftMask_.gameObject.SetActive(false);
			animaSkillSetView_.setSkillSetBgColor(true, true);
			InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
			insertEvent.call ("heroPassiveSkillListClose");
		}, anim);
	}

	/// <summary>
	/// Button path for closing: plays the tap sound, closes with animation and clears focus on
	/// every skill button.
	/// </summary>
	void closeActiveSkillFromButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		closeActiveSkill(true);
		animaSkillSetView_.updateAllFocusActiveOff();
	}

	void closePassiveSkillFromButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		closePassiveSkill(true);
		animaSkillSetView_.updateAllFocusActiveOff();
	}

	/// <summary>
	/// Builds one text per unlock requirement. It returns null when the amounts or ids are missing.
	/// It returns an empty list when their counts differ or the unlock type matches no case.
	/// </summary>
	public static List<string> getUnlockConditionTexts(string dragonId)
	{
		DragonTableAccessor dragon = Singleton<DragonTableAccessor>.Instance;
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string unlockType = dragon.getUnlockType(dragonId);
		ParameterTable.Array unlockAmounts = dragon.getUnlockAmounts(dragonId);
		ParameterTable.Array unlockIds = dragon.getUnlockIds(dragonId);
		List<string> texts = new List<string>();
		// selectCall treats a null result as no conditions.
		if (unlockAmounts == null || unlockIds == null) {
			return null;
		}
		// Ids and amounts are paired by index, so the counts must match.
		if (unlockIds.Count == unlockAmounts.Count) {
			switch (unlockType) {
			// Each pair is a building id and a level. The building id is mapped to its grade id to
			// look up the name.
			case "building_grade":
			{
				Building_gradeTableAccessor bgTable = Singleton<Building_gradeTableAccessor>.Instance;
				for (int i = 0; i < unlockAmounts.Count; i++) {
					string unlockId = unlockIds[i].ToString();
					int level = int.Parse(unlockAmounts[i].ToString());
					string id = PoliticBuilding.building2GradeId(unlockId);
					string nameMsgId = bgTable.getNameMsgId(id);
					string messageFormat = messageTable.getMessage("SystemMsg_AnimaUnlock_BuildingLv");
					string text = StringUtil.format(messageFormat, messageTable.getMessageInSentence(nameMsgId, 1), level.ToString());
					texts.Add(text);
				}
				break;
			}
			// Each pair is a monster id and the level it needs.
			case "dragon":
			{
				MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
				for (int i = 0; i < unlockAmounts.Count; i++) {
					string unlockId = unlockIds[i].ToString();
					int lv = int.Parse(unlockAmounts[i].ToString());
					string nameId = monsterTable.getNameId(unlockId);
					string messageFormat = messageTable.getMessage("SystemMsg_AnimaUnlock_AnimaLv");
					string text = StringUtil.format(messageFormat, messageTable.getMessageInSentence(nameId, 1), lv.ToString());
					texts.Add(text);
				}
				break;
			}
			// Each id is a range of two stage ids joined by '-'. The first id names the area and
			// the second names the last stage; the amount is the progress value.
			case "quest_stage":
			{
				Quest_area_listTableAccessor questAreaListTable = Singleton<PoliticQuestSettings>.Instance.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Story);
				for (int i = 0; i < unlockAmounts.Count; i++) {
					string unlockId = unlockIds[i].ToString(); /* aaa_1-aaa_2 */
					// The code expects exactly one '-', because stageIds[1] is read without
					// checking the length.
					string[] stageIds = unlockId.Split('-');
					// A part that has no '_' is treated as a compact id and expanded by
					// createStageId.
					string stageId = stageIds[0].Contains("_") ? stageIds[0] : createStageId(stageIds[0]);
					string lastStageId = stageIds[1].Contains("_") ? stageIds[1] : createStageId(stageIds[1]);
					string areaName = questAreaListTable.getName(stageId);
					int progress = int.Parse(unlockAmounts[i].ToString());
					Hashtable initHash = new Hashtable();
					// The area is set before StageListTable is read, so the stage name comes from
					// the table obtained after that call.
					Singleton<PoliticQuestSettings>.Instance.setAreaId(stageId, initHash);
					Quest_stage_listTableAccessor stageListTable = Singleton<PoliticQuestSettings>.Instance.StageListTable;
					string lastStageName = stageListTable.getName(lastStageId);
					string messageFormat = messageTable.getMessage("SystemMsg_AnimaUnlock_QuestProgress");
					string text = StringUtil.format(messageFormat, messageTable.getMessage(areaName), lastStageName, progress);
					texts.Add(text);
				}
				break;
			}
			// Each id is an event area id. The last stage id is built as that id, '_', and the
			// stage table's count.
			case "event_quest_stage":
			{
				Quest_area_listTableAccessor eventQuestAreaListTable = Singleton<PoliticQuestSettings>.Instance.getQuestAreaListTableAccessor(PoliticQuestSettings.QuestType.Event);
				for (int i = 0; i < unlockAmounts.Count; i++) {
					string unlockId = unlockIds[i].ToString(); /* ev005 */
					string areaName = eventQuestAreaListTable.getName(unlockId);
					int progress = int.Parse(unlockAmounts[i].ToString());
					Hashtable initHash = new Hashtable();
					Singleton<PoliticQuestSettings>.Instance.setAreaId(unlockId, initHash);
					Quest_stage_listTableAccessor stageListTable = Singleton<PoliticQuestSettings>.Instance.StageListTable;
					// For example, an area id ev005 with 8 stages gives ev005_8.
					string lastStageName = stageListTable.getName(unlockId + "_" + stageListTable.Count);
					string messageFormat = messageTable.getLocalMessageFormat("SystemMsg_AnimaUnlock_QuestProgress", progress);
					string text = StringUtil.format(messageFormat, messageTable.getMessage(areaName), messageTable.getMessage(lastStageName), progress.ToString());
					texts.Add(text);
				}
				break;
			}
			}
		}
		// The result may be empty but is not null once both arrays exist.
		return texts;
	}
	
	/// <summary>
	/// Expands a compact stage id: the first character, '_', then the number in characters 1-3 with
	/// leading zeros dropped. If the id is longer than 4 characters, it adds '_' and the number
	/// from character 5 on. For example, "a012" becomes "a_12" and "a012b05" becomes "a_12_5".
	/// </summary>
	static string createStageId(string id)
	{
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		sb.Append(id[0]);
		sb.Append('_');
		// Needs at least 4 characters, and characters 1-3 must be digits, or int.Parse throws.
		sb.Append(int.Parse(id.Substring(1, 3)));
		// Character 4 is skipped; only the part from index 5 is parsed.
		if (id.Length > 4) {
			sb.Append('_');
			sb.Append(int.Parse(id.Substring(5)));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Runs every frame. The container update is paused while a cure cut waits for the server, and
	/// each timer ticks only while its object is active.
	/// </summary>
	void Update()
	{
		if (dataContatiner_ != null)
		{
			if (!cutTimeWait_)
			{
				dataContatiner_.update();
			}
		}

		if (cureTimer_.gameObject.activeSelf)
		{
			cureTimer_.update();
		}
		if (powerupTimer_.gameObject.activeSelf)
		{
			powerupTimer_.update();
		}
	}

	/// <summary>
	/// Cure time cut: confirm the gem cost, buy gems if short, ask the server to cut the time, then
	/// refresh the selection. It ends at once when no cure charge exists.
	/// </summary>
	IEnumerator onPushRecoveryCutTime()
	{
		if (cureTimer_.TimeCharge == null)
		{
			yield break;
		}
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		bool bCureSuccess = false;

		UserStatus us = UserDataHolder.Own.Status;
		
		// The starting cost shown. The content callback below recomputes it from the live charge.
		int amount = cureTimer_.TimeCharge.GemForCutTime;
		string itemId = string.Empty;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		string title = msgTable.getMessage("WindowMsg_060_Title");
		string moneyName = NestUtil.convertTextInSentence(msgTable.getLocalMessageFormat(
			"SystemMsg_Rubies",
			amount
		), ServiceLocator<Configs>.Instance.DispLanguage);

		string body = StringUtil.format(msgTable.getMessage("WindowMsg_060_Body"), moneyName);

		Hashtable wndResult = null;

		// The window's content callback refreshes the text and the gem amount from the current
		// GemForCutTime. If the charge has gone, the amount falls back to 0.
		yield return StartCoroutine(PoliticMapEdit.waitUseGemOrItemWindow(
			title, 
			StringUtil.format(body, amount), 
			amount,
			itemId,
			-1,
			null,
			result => wndResult = result,
			content =>
			{
				int value = 0; // default
				if (cureTimer_.TimeCharge != null)
				{
					value = cureTimer_.TimeCharge.GemForCutTime;
				}
				amount = value;
				content.textText_.Text = StringUtil.format(body, amount);
				content.GemAmount = amount;
			}
		));

		// Only a yes answer can lead to a cut. No or cancel leaves bCureSuccess false, and the
		// coroutine ends.
		if (commonWindow_ContentUseGemOrItem.isResultYes(wndResult))
		{
			// The charge may have finished while the window was open. The buttons are re-enabled
			// and no gems are spent.
			if (cureTimer_.TimeCharge == null)
			{
				heroDecideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				heroLevelUpButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				yield break;
			}

			// ジェムが足りるかどうか
			bCureSuccess = cureTimer_.TimeCharge.GemForCutTime <= us.WalletGem.Value;

			// 買いに行く流れだが、余剰など調整は必要
			if (bCureSuccess == false)
			{
				// ジェムを購入
				yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					() => cureTimer_.TimeCharge.GemForCutTime,
					b => bCureSuccess = b
				));
			}
		}

		// Reached with success either from the wallet check or from a completed gem purchase.
		if (bCureSuccess)
		{
			// This pauses dataContatiner_.update() in Update until the server reply handler clears
			// it.
			cutTimeWait_ = true;
			ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable(ConnectingPanel.PanelType.Connecting);

			// 時間短縮をして完了画面を表示
			int needGem = cureTimer_.TimeCharge.GemForCutTime;
			// needGem is read before the call and sent to the server. The local charge is ended
			// only when the server reports success.
			dataContatiner_.cutTime(needGem, (res)=>
			{
				panel.onDisable ();

				if (res)
				{
					// 時間を終わらせる
					cureTimer_.TimeCharge.cutTime(UserDataHolder.Own, 0);
					// The local time is set to zero and the end check runs, so the cure timer's
					// finish path is taken.
					cureTimer_.TimeCharge.checkEndCharge();

					// しゃべる
					ServiceLocator<SoundPlayer>.Instance.voicePlay("VOICE_greet_0004");

					heroDecideButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
					heroLevelUpButton_.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				}
				else
				{
					Debug.LogError("cut timer error");
				}
				// Cleared on failure too, so the wait loop below always ends once the reply
				// arrives.
				cutTimeWait_ = false;
			});
			while (cutTimeWait_)
			{
				yield return null;
			}
			// Reselects the same dragon to redraw the buttons, image and status.
			selectCall(selectData_.id_, false);
		}
	}

	/// <summary>
	/// Skill powerup time cut. It ends at once if the skill is not being upgraded. It mirrors the
	/// cure cut, but here the cut and the cache clear happen locally.
	/// </summary>
	IEnumerator onPushPowerupSkillCutTime(DragonDataContainer.Data.SkillData skillData)
	{
		// アップグレード中ではない
		if (skillData.timeLevel_ == null)
		{
			yield break;
		}

		bool bPowerUpSuccess = false;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		UserStatus us = UserDataHolder.Own.Status;
		
		// The starting cost. The content callback recomputes it from skillData.timeLevel_ while
		// the window is open.
		int amount = skillData.timeLevel_.GemForCutTime;
		string itemId = string.Empty;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		string title = msgTable.getMessage("WindowMsg_061_Title");
		string body = msgTable.getMessage("WindowMsg_061_Body");

		Hashtable wndResult = null;

		// The rubies text goes through NestUtil.convertTextInSentence here. The refresh in the
		// callback below formats it without that step.
		string rubyText = NestUtil.convertTextInSentence(
			StringUtil.format(
				msgTable.getLocalMessageFormat("SystemMsg_Rubies", amount),
				amount
			),
			ServiceLocator<Configs>.Instance.DispLanguage
		);

		yield return StartCoroutine(PoliticMapEdit.waitUseGemOrItemWindow(
			title, 
			StringUtil.format(body, rubyText), 
			amount,
			itemId,
			-1,
			null,
			result => wndResult = result,
			content =>
			{
				int value = skillData.timeLevel_.GemForCutTime;
				amount = value;
				rubyText = StringUtil.format(
					msgTable.getLocalMessageFormat("SystemMsg_Rubies", amount),
					amount
				);
				content.textText_.Text = StringUtil.format(body, rubyText);
				content.GemAmount = amount;
			}
		));

		// Only a yes answer goes on. Otherwise bPowerUpSuccess stays false.
		if (commonWindow_ContentUseGemOrItem.isResultYes(wndResult))
		{
			// The wallet is checked against the live cost. If short, the gem purchase flow decides
			// success.
			bPowerUpSuccess = skillData.timeLevel_.GemForCutTime <= us.WalletGem.Value;

			// 買いに行く流れだが、余剰など調整は必要
			if (bPowerUpSuccess == false)
			{
				// ジェムを購入
				yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					() => skillData.timeLevel_.GemForCutTime,
					b => bPowerUpSuccess = b
				));
			}
		}

		// On success the upgrade time is cut, the stored powerup skill is cleared, and the powerup
		// buttons are enabled again.
		if (bPowerUpSuccess)
		{
			// 時間を終わらせる
			skillData.timeLevel_.cutTime(UserDataHolder.Own, skillData.timeLevel_.GemForCutTime);

			// キャッシュ削除
			dataContatiner_.ChargeSkill = null;

			changeStatePWbutton(true);
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_map_001");
		}
	}

	/// <summary>
	/// Opens the skill powerup window for a skill of the selected dragon. If that window reports a
	/// start, the skill is stored as the running powerup.
	/// </summary>
	void startSkillPowerup(DragonDataContainer.Data.SkillData skill)
	{
		Hashtable wndInitHash = new Hashtable();
		wndInitHash.Add(HeroSkillLevelUpWindow.skillKey_g, skill);
		wndInitHash.Add(HeroSkillLevelUpWindow.dragonIdKey_g, selectData_.id_);
		
		// For a dragon that DragonDataContainer.IsSuppin accepts, a skill with a relation skill id
		// also passes the relation flag and the relation dragon id.
		if (DragonDataContainer.IsSuppin(selectData_.id_) && string.IsNullOrEmpty(skill.relationSkillId_) == false)
		{
			wndInitHash.Add(HeroSkillLevelUpWindow.isRelationInfoWindowKey_g, 1);
			wndInitHash.Add(HeroSkillLevelUpWindow.relationDragonIdKey_g, skill.relationDragonId_);
		}

		GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "heroSkillPowerupWnd");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, wndInitHash, null, (Hashtable hashTable)=>
		{
			// The result must contain toPowerupKey_g set to true. A null or missing result leaves
			// everything as it was.
			if (hashTable != null &&
			    hashTable.ContainsKey(HeroSkillLevelUpWindow.toPowerupKey_g) &&
			    (bool)hashTable[HeroSkillLevelUpWindow.toPowerupKey_g]
			)
			{
				// パワーアップ中に設定
				powerupTimer_.gameObject.SetActive(true);
				// The timer tracks the skill and the powerup buttons are disabled. The skill is
				// stored in ChargeSkill so onStart can restore it next time.
				powerupTimer_.addPowerUpSkill(skill);
				changeStatePWbutton(false);
				
				// キャッシュ保存
				dataContatiner_.ChargeSkill = skill;
			}

		});
	}

	/// <summary>
	/// Wrapper so the skill lists can start a cancel through a plain callback.
	/// </summary>
	void cancelPowerup(DragonDataContainer.Data.SkillData skill)
	{
		StartCoroutine(onPushPowerupSkillCancel(skill));
	}

	/// <summary>
	/// Cancels a running skill upgrade: confirm, check that the refund fits the wallet, call the
	/// server, then apply the returned resources and clear the powerup. Every exit after LockInput
	/// calls UnlockInput.
	/// </summary>
	IEnumerator onPushPowerupSkillCancel(DragonDataContainer.Data.SkillData skillData)
	{
		// アップグレード中ではない
		if (skillData.timeLevel_ == null)
		{
			yield break;
		}

		Hashtable ansHash = null;

		bool winend = false;

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		commonWindow.pushOneButtonWindow(
			msgTable.getMessage("WindowMsg_202_Title"),
			msgTable.getMessage("WindowMsg_202_Body"),
			msgTable.getMessage("WindowMsg_OK"),
			null,
			(winHash)=>
			{
				winend = true;
				ansHash = winHash;
			}
		);

		while (winend == false)
		{
			yield return null;
		}

		// Any answer other than "OK", including a null result, counts as cancel and the coroutine
		// ends.
		if ((ansHash == null) || ("OK" != (string)ansHash["ans"]))
		{
			// キャンセル
			changeStatePWbutton(false);
			yield break;
		}
		
		// ジェムはレベルアップの結果から返ってくる

		UIManager.instance.LockInput();
		
		// The cost is that of the next skill level (lvNum_ + 1), which is the level being upgraded
		// to.
		string lvTableIdName = DragonDataContainer.getDragonSkillLvTableIdName(
			skillData.lvNum_ + 1,
			skillData
		);
		Dragon_skill_levelupTableAccessor skillLvTable = Singleton<Dragon_skill_levelupTableAccessor>.Instance;
		int    costNum            = 0;
		ParameterTable.Array costArray = skillLvTable.getCostAmounts(lvTableIdName);
		// Every cost entry is summed as a double and truncated. For example, costs 300 and 200
		// give costNum 500.
		if (0 < costArray.Count)
		{
			double lvCost = 0;
			for (int i = 0; i < costArray.Count; i++)
			{
				lvCost += (double)costArray[i];
			}
			costNum = (int)lvCost;
		}

		UserStatus status             = UserDataHolder.Own.Status;
		bool       isOverCapacity     = false;
		string     capacityErrorText = string.Empty;
		// Only the first cost type is checked against the wallet.
		if (0 < skillLvTable.getCostTypes(lvTableIdName).Count)
		{
			string typeName = (string)skillLvTable.getCostTypes(lvTableIdName)[0]; // 1個しか来ないと思う
			if (typeName.CompareTo("mana") == 0)
			{
				// The check adds half of costNum to the current value. For example, with capacity
				// 1000, value 800 and costNum 500, 800 + 250 = 1050 > 1000, so it is over
				// capacity.
				if (status.WalletMana.Capacity < status.WalletMana.Value + costNum / 2)
				{
					isOverCapacity = true;
				}
				capacityErrorText = msgTable.getMessage("WindowMsg_121_Body4");
			}
			else if (typeName.CompareTo("gold") == 0)
			{
				if (status.WalletGold.Capacity < status.WalletGold.Value + costNum / 2)
				{
					isOverCapacity = true;
				}
				capacityErrorText = msgTable.getMessage("WindowMsg_121_Body3");
			}
			else if (typeName.CompareTo("gran") == 0)
			{
				if (status.WalletGran.Capacity < status.WalletGran.Value + costNum / 2)
				{
					isOverCapacity = true;
				}
				capacityErrorText = msgTable.getMessage("WindowMsg_121_Body5");
			}
		}

		// When over capacity, input is unlocked and an error window is awaited. No server call is
		// made.
		if (isOverCapacity)
		{   
			changeStatePWbutton(false);
			bool isFinish = false;

			string title = msgTable.getMessage("WindowMsg_121_Title");
			string body = capacityErrorText;
			
			UIManager.instance.UnlockInput();
			commonWindow.pushOneButtonWindow(
				title, 
				body, 
				msgTable.getMessage("WindowMsg_OK"),
				null,
				(winHash)=>
				{
					isFinish = true;
				}
			);
			while (isFinish == false)
			{
				yield return null;
			}

			yield break;
		}

		Hashtable resultHash = null; // ResultHash
		bool isResultEnd = false;
		// The call is queued on the RPC queue. The callback stores the result, or leaves it null,
		// and always sets isResultEnd so the wait loop ends.
		ServiceLocator<RpcQueue>.Instance.sequential(sender =>
		{
			WebApiClient webApi = (WebApiClient)sender;
			
			// API要求
			webApi.setUpgradeSkillCancelDragon(
				selectData_.id_,
				skillData.idName_,
				ClockTimer.getUnixTime(ServiceLocator<ClockTimer>.Instance.ServerDate),
				(results)=>
				{
					if (results != null)
					{
						resultHash = (Hashtable)results;
					}
					isResultEnd = true;
				}
			);
		});
		
		// 結果が帰ってくるのを待つ
		while (isResultEnd == false)
		{
			yield return null;
		}
		// With no result, the powerup buttons stay disabled and input is unlocked.
		if (resultHash == null)
		{
			changeStatePWbutton(false);
			UIManager.instance.UnlockInput();
			yield break;
		}

		// リソース量の更新
		Hashtable resources = (Hashtable)resultHash["resources"];
		// The resource values are unboxed as double before the cast to int. Any other boxed type
		// would throw InvalidCastException.
		status.WalletGem.Value = (int)(double)resources["gem"];
		status.WalletGold.Value = (int)(double)resources["gold"];
		status.WalletMana.Value = (int)(double)resources["mana"];
		// Gran is written only when the status says gran is saved.
		if (UserDataHolder.Own.Status.isSaveGran()) 
		{
			status.WalletGran.Value = (int)(double)resources["gran"];
		}

		// ゲームリストに反映
		skillData.timeLevel_.cancelUpgrade();
		
		// システム上のアップグレードを終了したと設定
		powerupTimer_.cancelPowerUp();
		// Local state is reset in this order: the skill's timer, the HUD timer, the buttons, then
		// the stored ChargeSkill.
		changeStatePWbutton(true);

		// キャッシュ削除
		dataContatiner_.ChargeSkill = null;
		
		// ロック解除
		UIManager.instance.UnlockInput();
	}

	/// <summary>
	/// Applies the same enabled state to the powerup buttons of both skill lists.
	/// </summary>
	void changeStatePWbutton(bool active)
	{
		activeSkillWnd_.changeStatePWbutton(active);
		passiveSkillWnd_.changeStatePWbutton(active);
	}

	/// <summary>
	/// Handles a tap on a dragon in the list. The locked argument is not read; lock state comes
	/// from the entry's bLock_.
	/// </summary>
	void selectCall(string id, bool locked)
	{
		// Ignored while a skill window slides, so the shown dragon can't change under a moving
		// list.
		if (isMoveSkillWnd_)
		{
			return;
		}
		// The old entry is unselected before selectData_ changes.
		if (selectData_ != null)
		{
			selectList_.unSelect(selectData_.id_);
		}

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		selectData_ = dataContatiner_.dataDic[id];

		// ステータス等更新
		statusWnd_.updateData(selectData_, 0);
		// スキル一覧表示更新
		animaSkillSetView_.UpdateSkillIcon (selectData_);

		// お手入れの決定ボタン位置チェック
		{
			// The current dragon or a locked one can't be set, so the decide button leaves the row
			// and the level-up button takes the center. Otherwise both sit at their defaults.
			if (selectData_.id_ == dataContatiner_.nowUseDragonId || selectData_.bLock_)
			{
				heroDecideButton_.gameObject.transform.localPosition = heroDecideButtonOutPos_;
				heroLevelUpButton_.gameObject.transform.localPosition = heroLevelUpButtonCenter_;
			}
			else
			{
				heroDecideButton_.gameObject.transform.localPosition = heroDecideDefaultPos_;
				heroLevelUpButton_.gameObject.transform.localPosition = heroLevelUpDefaultPos_;
			}
			// Overrides the above for a dragon at max level or when defeated: the level-up button
			// leaves. For example, an unlocked, not current, max-level dragon gets only the decide
			// button, at the center.
			if (selectData_.level_ >= selectData_.levelMax_ || dataContatiner_.isDefeated)
			{
				if (selectData_.id_ != dataContatiner_.nowUseDragonId && selectData_.bLock_ == false)
				{
					heroDecideButton_.gameObject.transform.localPosition = heroDecideButtonCenter_;
				}
				heroLevelUpButton_.gameObject.transform.localPosition = heroDecideButtonOutPos_;
			}
		}

		// ドラゴン画像
		DragonTableAccessor dragon = Singleton<DragonTableAccessor>.Instance;
		string imageName = dragon.getImageName(id);
		{
			// The main texture and its "_mask" texture are loaded by the image name. The mask is
			// applied only if the material has _MaskTex.
			Texture2D texture = SceneResources.load<Texture2D>(imageName);
			Texture2D texture_mask = SceneResources.load<Texture2D>(imageName + "_mask");

			heroImage_.GetComponent<Renderer>().material.mainTexture = texture;
			if (heroImage_.GetComponent<Renderer>().material.HasProperty("_MaskTex"))
			{
				heroImage_.GetComponent<Renderer>().material.SetTexture("_MaskTex", texture_mask);
			}
		}

		// 条件表示
		conditionPanel_.SetActive(selectData_.bLock_);
		// The condition list is cleared and refilled each time a locked dragon is shown.
		if (selectData_.bLock_)
		{
			heroImage_.Color = Color.gray;

			// 解放条件を表示する
			conditionList_.ClearList(true);

			// A null result is replaced by an empty list, so a locked dragon with no condition
			// data shows an empty panel.
			List<string> conditionTexts = getUnlockConditionTexts(id);
			foreach (string text in conditionTexts ?? new List<string>()) {
				GameObject conditionObj = Instantiate(conditionObject_) as GameObject;
				conditionObj.transform.localPosition = Vector3.zero;
				UIListItemContainer conditionItem = conditionObj.GetComponent<UIListItemContainer>();
				conditionItem.Text = text;
				conditionList_.AddItem(conditionObj);
			}
		}

		
		// This runs after the lock branch and sets the colour again. The image is grey only when
		// defeated and white otherwise, even for a locked dragon.
		if (dataContatiner_.isDefeated)
		{
			heroImage_.Color = Color.gray;
		}
		else
		{
			heroImage_.Color = Color.white;
		}
		// The image's UVs are taken from the table's detail left and top, using the sprite's own
		// width and height.
		heroImage_.SetUVsFromPixelCoords(new Rect(
			(int)dragon.getDetailImageLeft(id),
			(int)dragon.getDetailImageTop(id),
			heroImage_.width,
			heroImage_.height
		));
	}

	/// <summary>
	/// Makes the selected dragon the one in use. The id is set locally at once, the server call is
	/// queued, and the HP gauge is updated before the reply arrives.
	/// </summary>
	void setCurrentData()
	{
		// Selecting the dragon already in use does nothing.
		if (dataContatiner_.nowUseDragonId == selectData_.id_)
		{
			return;
		}

		Singleton<DragonDataContainer>.Instance.nowUseDragonId = selectData_.id_;
		ServiceLocator<RpcQueue>.Instance.sequential(sender => {
			WebApiClient webApi = (WebApiClient)sender;

			webApi.setDeckDragon(selectData_.id_, result => {
				// The reply may come after this HUD is destroyed. The null check stops it from
				// touching the destroyed button.
				if (heroDecideButton_ == null) { return; }
				heroDecideButton_.gameObject.transform.localPosition = heroDecideButtonOutPos_;
				if (selectData_.level_ >= selectData_.levelMax_ || dataContatiner_.isDefeated) {
					heroLevelUpButton_.gameObject.transform.localPosition = heroDecideButtonOutPos_;
				} else {
					heroLevelUpButton_.gameObject.transform.localPosition = heroLevelUpButtonCenter_;
				}
				selectList_.decide(selectData_.id_);
				DragonTableAccessor dragon = Singleton<DragonTableAccessor>.Instance;
				ServiceLocator<SoundPlayer>.Instance.voicePlay(dragon.getSelectVoice(selectData_.id_));
			});
		});

		// Generic更新
		HudMain.Instance.Generic.setHeroIcon();

		// The gauge shows the current dragon's HP. It is hidden when there is no current dragon.
		DragonDataContainer.Data currentData = dataContatiner_.getCurrentData();
		HudMain hudMain = HudMain.Instance;
		if (currentData != null) {
			hudMain.Generic.setHeroHpGaugeShowable(true);
			hudMain.HeroHpGauge.Max = currentData.hp_;
			hudMain.HeroHpGauge.Value = currentData.getNowHp();
		} else {
			hudMain.Generic.setHeroHpGaugeShowable(false);
		}

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
		insertEvent.call (heroDecideButton_.name);
	}

	/// <summary>
	/// Opens the 3D model view. The layout is switched to "none" first, and the close callback
	/// restores it and destroys the view.
	/// </summary>
	void viewModel()
	{
		if (HudMain.Instance != null) {
			HudMain.Instance.pushLayout("none");
		}
		 
		modelView_ = Instantiate (SceneResources.load<GameObject> ("globalAssets.unity3d", "heroModelView")) as GameObject;
		
		// Assigning transform.parent keeps the world position, so the prefab's local position is
		// cached and put back.
		Vector3 cache = modelView_.transform.localPosition;
		modelView_.transform.parent = this.transform;
		modelView_.transform.localPosition = cache;
		modelView_.GetComponent<HeroUnitView>().setHeroModel(selectData_, ()=>{
			if (HudMain.Instance != null) {
				HudMain.Instance.popLayout();
			}
			Destroy(modelView_);
			modelView_ = null;
		});

		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	}

	/// <summary>
	/// Leaves for the dress-up scene, passing onExitCallback on. The scene is replaced only after
	/// popLayout finishes.
	/// </summary>
	void toDressUp()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");

		transform.position += Vector3.forward * 1000;

		Hashtable hash = new Hashtable ();
		hash.Add ("exitCallback", onExitCallback);
		HudMain.Instance.popLayout((HudLayoutSwitcher.LayoutEndEvent obj) =>
		{
			replaceScenePrefab(SceneResources.load<GameObject>("heroDressUp"), hash);
		});
	}

	/// <summary>
	/// Back key and header back button. In order, it closes an open skill list, then the model
	/// view, and only then leaves the screen with the stored ChargeSkill.
	/// </summary>
	void toBack()
	{
		// Ignored when this scene is not in front or is being deleted.
		if (IsFowardScene == false || isDeleting)
		{
			return;
		}
		if (isOpenActive_)
		{
			closeActiveSkill();
			animaSkillSetView_.updateAllFocusActiveOff();
			return;
		}
		if (isOpenPassive_)
		{
			closePassiveSkill();
			animaSkillSetView_.updateAllFocusActiveOff();
			return;
		}
		// The model view shares the back key. Closing it pops the layout pushed in viewModel.
		if (modelView_ != null)
		{
			if (HudMain.Instance != null) {
				HudMain.Instance.popLayout();
			}
			Destroy(modelView_);
			modelView_ = null;

			return;
		}


		// The stored ChargeSkill is passed to onDelete so the caller gets the running powerup
		// skill.
		Hashtable hash = new Hashtable();
		hash.Add("chargeSkill", dataContatiner_.ChargeSkill);
		HudMain.Instance.popLayout((HudLayoutSwitcher.LayoutEndEvent obj) =>
		{
			onDelete(hash);
		});

		InsertEventUIManager insertEvent = Singleton<InsertEventUIManager>.Instance;
		insertEvent.call ("heroBack");
	}

	/// <summary>
	/// Guards toHome against running twice, for example from repeated exit taps.
	/// </summary>
	bool hasGoHome = false;
	/// <summary>
	/// Clears every scene and resets the HUD to the politic layout, dropping all back-key actions
	/// before the default scene-end callback.
	/// </summary>
	void toHome()
	{
		if(hasGoHome)
		{
			return;
		}
		hasGoHome = true;
		ServiceLocator<SceneManager>.Instance.removeAll();
		HudMain hudMain = HudMain.Instance;
		hudMain.clearLayout();
		hudMain.Politic.setPoliticHudLayout();
		hudMain.clearAndroidBackKeyAction();
		hudMain.CallbackHolder.DefaultSceneEndCallback();
	}

	protected override IEnumerator onClose()
	{
		// Condition rows are cleared only while the list is active in the hierarchy.
		if (conditionList_.gameObject.activeInHierarchy)
		{
			conditionList_.ClearList(true);
		}

		// Pops the back-key action stored in onStart.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		return base.onClose();
	}

	void callLevelUp()
	{
		// Started by name, so renaming levelUp breaks this call.
		StartCoroutine("levelUp");
	}

	/// <summary>
	/// Level up for gems: the player picks a level count, the gem price comes from the missing
	/// experience, gems are bought if short, the server is called, and a result dialog reports any
	/// newly unlocked skills.
	/// </summary>
	IEnumerator levelUp()
	{
		bool isWndClose = false;
		// Starts as true, so when the wallet is large enough the purchase step is skipped and the
		// code goes on.
		bool isCompleteBuyGem = true;
		int addLevel = 0;
		bool isProcEnd = false;
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		HashAccessor resultHash = null;
		string animaName = MonsterBaseStatusContainer.createMonsterStatusTextContainer(selectData_.id_).name_;

		// レベルアップガチャ（強化ガチャ）を呼ぶ
		Hashtable inHash = new Hashtable();
		inHash.Add(HeroPurchaseLevelWindow.nameKey_g, animaName);
		inHash.Add(HeroPurchaseLevelWindow.dragonDataContainerKey_g, selectData_);

		// Input stays locked until the purchase window has been created; its create callback
		// unlocks it.
		UIManager.instance.LockInput();
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", "HeroPurchaseLevelWindow"), inHash, (GameObject obj) => 
		{
			UIManager.instance.UnlockInput(); 
		}, (Hashtable obj) => 
		{
			isProcEnd = true;
			if(obj != null)
			{
				addLevel = (int)obj[HeroPurchaseLevelWindow.addNumKey_g];
			}
		});

		while (!isProcEnd)
		{
			yield return null;
		}
		// A closed window or a count of zero ends the flow without any cost.
		if (addLevel == 0)
		{
			yield break;
		}
		// ジェムが足りるかどうか
		DefinesTableAccessor defines = Singleton<DefinesTableAccessor>.Instance;
		int totalExpPrice = 0; // 全てのExp＝ゴールドの総額
		float animaExpPrice = defines.getValue("animaExpPrice"); // 1EXPにつき＝金(使うルビーに適用)
		// The total experience needed for the target level (current + addLevel) comes from the
		// level-up table.
		string nextLvTableIdName = HeroStatusView.getDragonLvTableIdNaem(selectData_.level_+addLevel, selectData_);
		int nextTotalExp = (int)Singleton<Dragon_levelupTableAccessor>.Instance.getTotal_exp(nextLvTableIdName);
		// The missing experience is clamped at zero. For example, needing 1200 with 900 held gives
		// 300, and at a price of 0.5 that is floor(150) = 150 gems.
		int needExp = Mathf.Max(0, nextTotalExp-selectData_.exp_);
		totalExpPrice = Mathf.FloorToInt(needExp*animaExpPrice);
		// The price is at least 1. For example, 1 experience at 0.5 floors to 0 and becomes 1.
		if (totalExpPrice < 1)
		{
			totalExpPrice = 1;
		}

		string confirmTitle = msgTable.getMessage("WindowMsg_548_Title");
		string confirmLevelText = StringUtil.format(msgTable.getMessage("WindowMsg_548_SubBody"), StringUtil.ToSeparatorString(totalExpPrice), animaName);

		string confirmBottomText = StringUtil.format(msgTable.getMessage("WindowMsg_548_Body"), selectData_.level_.ToString(), (selectData_.level_ + addLevel).ToString(), addLevel.ToString());

		bool isWndEnd = false;
		Hashtable commonResult = null;
		commonWindow.pushUseResourceOrItemWindow(
			confirmTitle,
			confirmLevelText,
			confirmBottomText,
			DataModel.MoneyType.Gem,
			totalExpPrice,
			string.Empty,
			0,
			null,
			(res) =>
			{
				isWndEnd = true;
				commonResult = res;
			}
		);
		while (isWndEnd == false)
		{
			yield return null;
		}

		// Only an answer that is neither no nor cancel goes on.
		if (commonWindow_ContentUseGemOrItem.isResultNo(commonResult) || commonWindow_ContentUseGemOrItem.isResultCancel(commonResult))
		{
			yield break;
		}

		// When short of gems, the purchase flow runs. It is stepped by hand so the loop can stop
		// as soon as its callback reports the window closed.
		if (UserDataHolder.Own.Status.WalletGem.Value < totalExpPrice)
		{
			isWndClose = false;
			isCompleteBuyGem = false;
			UIManager.instance.UnlockInput();
			var iter = PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
				()=>totalExpPrice,
				(bool b) => { isCompleteBuyGem = b; isWndClose = true; });
			while (iter.MoveNext())
			{
				if (isWndClose)
				{
					break;
				}
				yield return iter.Current;
			}
		}

		// A failed or abandoned purchase ends the flow before any server call.
		if (!isCompleteBuyGem)
		{
			yield break;
		}

		ConnectingPanel panel = ServiceLocator<ConnectingPanel>.Instance;
		panel.onEnable(ConnectingPanel.PanelType.Loading);
		isProcEnd = false;
		int skillCount = 0;
		// The server call is queued. The reply handler fills resultHash, rebuilds the dragon data
		// and sets isProcEnd on every path, including a null reply.
		ServiceLocator<RpcQueue>.Instance.sequential(sender => {
			WebApiClient webApi = (WebApiClient)sender;
			// API要求
			int beforeLevel = selectData_.level_;
			webApi.levelUpDragon(selectData_.id_, addLevel, results => {
				panel.onDisablePolitic();
				if (results == null) {
					resultHash = null;
				} else {
					resultHash = new HashAccessor((Hashtable)results);
					int result = (resultHash == null)? -1 : resultHash.getInt("result");

					// The data is rebuilt only when the result is 0. After that, selectData_ is
					// assumed to point at the updated entry when the status and icons are redrawn.
					if (result == 0) {
						// ここでドラゴンリストを更新する
						HashAccessor user_dragons = resultHash["user_dragons"];
						dataContatiner_.createDragonData(user_dragons[selectData_.id_], selectData_.id_);

						// ステータスウィンドウの初期化
						statusWnd_.updateData(selectData_, 0);

						// スキルスロットの初期化
						animaSkillSetView_.UpdateSkillIcon (selectData_);

						// アップ前のレベルより+したものが
						// スキルが解除されている
						Hashtable hash = user_dragons[selectData_.id_].getHash("h");
						// Every skill entry whose "u" value is above the old level is counted. For
						// example, an old level of 10 with values 5, 12 and 15 gives 2.
						foreach (DictionaryEntry dic in hash) {
							HashAccessor skill = new HashAccessor((Hashtable)dic.Value);
							int skill_lv = skill.getInt("u");
							if (skill_lv > beforeLevel) {
								++ skillCount;
							}
						}
						
						// リソースの更新
						HashAccessor resources = resultHash["resources"];
						UserStatus status = UserDataHolder.Own.Status;
						// All four wallets are replaced with the amounts the server returned.
						status.WalletGold.Value = resources.getInt(DataModel.MoneyType.Gold.Name);
						status.WalletMana.Value = resources.getInt(DataModel.MoneyType.Mana.Name);
						status.WalletGran.Value = resources.getInt(DataModel.MoneyType.Gran.Name);
						status.WalletGem.Value = resources.getInt(DataModel.MoneyType.Gem.Name);
						HudMain hudMain = HudMain.Instance;
						// The header HP gauge is redrawn only when the levelled dragon is the one
						// in use.
						if (dataContatiner_.nowUseDragonId == selectData_.id_) {
							hudMain.Generic.setHeroHpGaugeShowable(true);
							hudMain.HeroHpGauge.Max = selectData_.hp_;
							hudMain.HeroHpGauge.Value = selectData_.getNowHp();
						}

						// 皮装解放
						if (DragonDataContainer.IsSuppin(selectData_.id_) == false)
						{
							// For a dragon that IsSuppin rejects, the reply may also contain the
							// UnpaintFaceDrgonId_g entry. It is then rebuilt, and the status
							// window's effect is built again.
							if (user_dragons.hasKey(DragonDataContainer.UnpaintFaceDrgonId_g))
							{
								dataContatiner_.createDragonData(user_dragons[DragonDataContainer.UnpaintFaceDrgonId_g], DragonDataContainer.UnpaintFaceDrgonId_g);
								statusWnd_.createSuppinEffective(dataContatiner_);
							}
						}
					}
				}
				isProcEnd = true;
			});
		});
		
		// 結果が帰ってくるのを待つ
		while (!isProcEnd) {
			// The result dialog waits for the reply handler, which sets isProcEnd whatever the
			// result.
			yield return null;
		}

		// リザルトダイアログを呼ぶ
		string resultTitle = msgTable.getMessage("WindowMsg_549_Title");
		// The level shown is read after the reply, so it is the new level when the update
		// succeeded.
		string resultText = StringUtil.format(msgTable.getMessage("WindowMsg_549_Body"), animaName, selectData_.level_);

		string buttonText = "OK";

		// The unlocked-skill line is added only when at least one skill passed the level check.
		if(skillCount > 0)
		{
			resultText += "\n\n"
				+ StringUtil.format(msgTable.getMessage("WindowMsg_549_SubBody"), StringUtil.format(
					msgTable.getLocalMessageFormat("SystemMsg_Skills", skillCount),
					skillCount
				));
		}

		// Closing the dialog reruns selectCall on the same dragon, which moves the buttons for the
		// new level, for example removing level-up at max level.
		commonWindow.pushOneButtonWindow(
			resultTitle,
			resultText,
			buttonText,
			null,
			(Hashtable a) => { selectCall(selectData_.id_, false); },
			0.0f,
			null,
			true,
			false
		);
	}
}
