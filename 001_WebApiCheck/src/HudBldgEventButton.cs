/*
 * Drives one animated action button in a building's pop-up menu: it slides and fades in, shows the
 * cost, timer or unit count for its action, keeps that display current, and slides out before
 * destroying itself. The owner calls setup once. Setup starts the entry animation (startCoro) and
 * then the per-action setup, and some of those start one-second polling coroutines. Update then
 * keeps the cost colour and the enabled state in line with the wallet and the building for as long
 * as isSetup is true. To remove the button, call startEndCoroutine for the exit animation and
 * callback, or myDestory to tear it down at once; both stop the named polling coroutines before
 * Destroy.
 */
using UnityEngine;
using System.Collections;
using System;

public class HudBldgEventButton : MonoBehaviour
{
	/// <summary>
	/// Tint applied to the button for campaigns and for unassigned defence slots; callers copy it
	/// and keep the button's current alpha.
	/// </summary>
	static readonly Color orangeColor_g = new Color32( 0xff, 0x8f, 0x11, 0xff );
	/// <summary>
	/// Duration unit of the slide and fade: the speed is 1/0.075 ≈ 13.3 per second, so at 60 fps
	/// each frame adds about 0.22 alpha and about 22 units of movement.
	/// </summary>
	private const float           updateTime     = 0.075f;

	[SerializeField] private PoliticHudFuncBtn funcButton_	 = null;
	[SerializeField] private SpriteText costText_			 = null;
	[SerializeField] private SpriteText timeText_			 = null;
	[SerializeField] private utilityObject costIcon_		 = null;
	[SerializeField] private BTButton costBg_				 = null;
	[SerializeField] private SpriteText campaignText_		 = null;
	[SerializeField] private BTButton campaignBg_			 = null;

	public UIButton Button { get { return funcButton_.Button; } }

	private PoliticBuilding       building_        = null;
	private HudBldgEventMenu.BldgButtonId buttonId_        = HudBldgEventMenu.BldgButtonId.Upgrade;
	/// <summary>
	/// True while startCoro or endCoro is animating; setButtonEnable then writes targetAlpha_
	/// instead of the live alpha, so the animation does not overwrite it.
	/// </summary>
	private bool                  isCoroutineActive_ = false;
	/// <summary>
	/// Distance the button travels on entry; startCoro overshoots it by overMoveLength and settles
	/// back.
	/// </summary>
	private float                 moveLength         = 100f;
	private float                 overMoveLength     = 10f;
	/// <summary>
	/// Alpha that the entry animation fades towards: 1.0 when enabled, 0.5 when disabled through
	/// setButtonEnable.
	/// </summary>
	private float                 targetAlpha_       = 1.0f;
	/// <summary>
	/// Whether the button should become pressable once the entry animation finishes; cleared while
	/// an auto-charge is running.
	/// </summary>
	private bool			      isBtnEnable_		 = true;
	private bool                  isSetup            = false;   ///< セットアップは完了しているか
	/// <summary>
	/// Label message id given to setup, restored when an auto-charge period ends and its "active"
	/// label is replaced.
	/// </summary>
	private string                orgNameMsgId_      = string.Empty;
	/// <summary>
	/// Set by endCoro so that completeAutoChargeEnd loops stop while the button is leaving.
	/// </summary>
	private bool                  isEnding_          = false;

	private readonly string objNameFormat_ = "bldgEventButton_{0}";


	void Awake()
	{
		isCoroutineActive_ = false;
		// Captures the prefab's initial alpha as the fade target, before setup can lower it.
		targetAlpha_ = funcButton_.Alpha;
	}

	void Update()
	{
		// Nothing to refresh until setup has completed, including all of its per-action
		// configuration.
		if( !isSetup )
		{
			return;
		}
		if( building_ == null )
		{
			return;
		}
		switch( buttonId_ )
		{
		case HudBldgEventMenu.BldgButtonId.Upgrade:
		case HudBldgEventMenu.BldgButtonId.GuildRepair:
			// Only a building with a further grade has upgrade info worth colouring.
			if( building_.HasNextGrade )
			{
				PoliticBuilding.BuildingUpgradeInfo info = building_.UpgradeInfo;
				PoliticMoney money                       = info.Cost;
				var wallet = UserDataHolder.Own.Status.getWallet( money.moneyType_ );
				// The cost turns reddish when the wallet of the cost's currency holds less than
				// the amount, and white otherwise; the text's current alpha is kept so any fade in
				// progress is not disturbed.
				if( wallet.Value < money.amount_ )
				{
					costText_.Color = new Color( 1.0f, 0.3f, 0.3f, costText_.color.a );
				}
				else
				{
					costText_.Color = new Color( 1.0f, 1.0f, 1.0f, costText_.color.a );
				}
			}
			break;
		case HudBldgEventMenu.BldgButtonId.RemoveGold:
		case HudBldgEventMenu.BldgButtonId.RemoveMana:
			{
				PoliticMoney money = building_.UpgradeInfo.Cost;
				var wallet         = UserDataHolder.Own.Status.getWallet( money.moneyType_ );
				if( wallet.Value < money.amount_ )
				{
					costText_.Color = new Color( 1.0f, 0.3f, 0.3f, costText_.color.a );
				}
				else
				{
					costText_.Color = new Color( 1.0f, 1.0f, 1.0f, costText_.color.a );
				}
			}
			break;
		case HudBldgEventMenu.BldgButtonId.GatherGold:
		case HudBldgEventMenu.BldgButtonId.GatherMana:
		case HudBldgEventMenu.BldgButtonId.GatherGran:
			// A gather button is enabled only when the matching maker exists, has something to
			// collect, and the matching wallet is not over capacity; a building of none of these
			// categories leaves the state unchanged.
			if( building_.IsCategoryGoldMaker )
			{
				setButtonEnable( ( building_.GoldMaker != null ) && building_.GoldMaker.CanCollect && !UserDataHolder.Own.Status.WalletGold.IsCapacityOver );
			}
			else if( building_.IsCategoryManaMaker )
			{
				setButtonEnable( ( building_.ManaMaker != null ) && building_.ManaMaker.CanCollect && !UserDataHolder.Own.Status.WalletMana.IsCapacityOver );
			}
			else if( building_.IsCategoryGranMaker )
			{
				setButtonEnable( ( building_.GranMaker != null ) && building_.GranMaker.CanCollect && !UserDataHolder.Own.Status.WalletGran.IsCapacityOver);
			}
			break;
		case HudBldgEventMenu.BldgButtonId.GuildHarvest:
			setButtonEnable( building_.Guild != null && building_.Guild.CanCollect );
			break;
		case HudBldgEventMenu.BldgButtonId.GatherExObject:
			setButtonEnable(building_.ExObstacle != null && building_.ExObstacle.CanCollect );
			break;
		}
	}

	public void setup( HudBldgEventMenu.BldgButtonId id, string animName, string nameMsgId, PoliticBuilding inBuilding, float waitTime )
	{
		// With no building the method exits before isSetup is set, so Update stays idle for this
		// button.
		if( inBuilding == null )
		{
			return;
		}

		timeText_.gameObject.SetActive( false );
		building_ = inBuilding;

		buttonId_                 = id;
		// Names the object after the id, for example "bldgEventButton_Upgrade" for the Upgrade id.
		gameObject.name           = StringUtil.format( objNameFormat_, buttonId_.ToString() );
		// StartCoroutine runs startCoro at once up to its first yield, so isCoroutineActive_ is
		// already true here and the setButtonEnable calls below only set the fade target.
		StartCoroutine(startCoro(waitTime ) );
		funcButton_.IconAnimName  = animName;
		funcButton_.NameMsgId     = nameMsgId;
		orgNameMsgId_             = nameMsgId;

		// Clears any campaign badge first; only the ProductUp, ProductUpAll and Increase branches
		// may turn it back on.
		setCampaign( false );

		switch( buttonId_ )
		{
		case HudBldgEventMenu.BldgButtonId.Upgrade:
			setupUpgradeBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.BuildComplete:
			setupBuildCompleteBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.ProductUp:
			setupProductUpBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.ProductUpAll:
			setupProductUpAllBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.RemoveGold:
		case HudBldgEventMenu.BldgButtonId.RemoveMana:
			setupRemoveBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.ProductVolumeUpTime:
			setupProductVolumeUpTimeBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.Repair:
			setupRepairBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.RepairAll:
			setupAllRepairBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.TrapAutoRepair:
			setupAutoChargeBtn(inBuilding, UserAutoChargeService.ServiceId.TrapRepair);
			break;
		case HudBldgEventMenu.BldgButtonId.Reload:
			setupReloadBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.ReloadAll:
			setupReloadAllBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.AutoReload:
			setupAutoChargeBtn(inBuilding, UserAutoChargeService.ServiceId.Reload);
			break;
		case HudBldgEventMenu.BldgButtonId.GuildRepair:
			setupUpgradeBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.DefenseAssistSetting:
			setupAssistSettingBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.Increase:
			// Under monster maintenance the button is dimmed. Otherwise it is enabled only when
			// the grade table allows a maximum increase rarity above zero for the building's
			// current grade.
			if(Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster))
			{
				setButtonEnable(false);
			}
			else
			{
				var active = Singleton<Deck_building_gradeTableAccessor>.Instance.getMax_increase_rare(building_.CurGrade.ToString()) > 0;
				setButtonEnable(active);
			}
			// Runs after the enable decision because setupIncreaseBtn reads the resulting
			// targetAlpha_ to decide on the campaign badge.
			setupIncreaseBtn();
			break;
		case HudBldgEventMenu.BldgButtonId.IncreaseComplete:
			// Only maintenance dims this button; otherwise it keeps its prefab state.
			if(Singleton<MainteAnnounce>.Instance.isMaintenannce(MainteAnnounce.MainteType.Monster))
			{
				setButtonEnable(false);
			}
			setupIncreaseCompleteBtn();
			break;
		case HudBldgEventMenu.BldgButtonId.ElementSetting:
			setupElementSettingBtn( inBuilding );
			break;
		case HudBldgEventMenu.BldgButtonId.AutoElementContinue:
			setupAutoChargeBtn(inBuilding, UserAutoChargeService.ServiceId.ElementContinue);
			break;
		case HudBldgEventMenu.BldgButtonId.GuildHarvest:
			{
				setButtonEnable(inBuilding.Guild.CanCollect);
				costIcon_.gameObject.SetActive(false);
				costText_.gameObject.SetActive(false);
				costBg_.gameObject.SetActive(false);
			}
			break;
		case HudBldgEventMenu.BldgButtonId.GatherExObject:
			// Replaces the icon given to setup with the obstacle's own icon.
			funcButton_.IconAnimName = inBuilding.ExObstacle.IconName;
			setButtonEnable(inBuilding.ExObstacle.CanCollect );
			costIcon_.gameObject.SetActive(false);
			costText_.gameObject.SetActive(false);
			costBg_.gameObject.SetActive(false);
			break;
		case HudBldgEventMenu.BldgButtonId.LegendPowerup:
			{
				var active = ServiceLocator<summonMonsterCache>.Instance.LegendMonsterCount > 0;
				setButtonEnable( active );
				costIcon_.gameObject.SetActive(false);
				costText_.gameObject.SetActive(false);
				costBg_.gameObject.SetActive(false);
			}
			break;
		case HudBldgEventMenu.BldgButtonId.HeroDressUp:
			{
				var active = inBuilding.CurGrade >= Singleton<DefinesTableAccessor>.Instance.getValueInt( "animaBuildingEquipmentGrade" );
				setButtonEnable( active );
				costIcon_.gameObject.SetActive( false );
				costText_.gameObject.SetActive( false );
				costBg_.gameObject.SetActive( false );
			}
			break;
		case HudBldgEventMenu.BldgButtonId.Tour:
			{
				// Tour unlocks at building grade 2, so a grade 1 building shows the button dimmed.
				var active = inBuilding.CurGrade >= 2;
				setButtonEnable( active );
				costIcon_.gameObject.SetActive( false );
				costText_.gameObject.SetActive( false );
				costBg_.gameObject.SetActive( false );
			}
			break;
		case HudBldgEventMenu.BldgButtonId.DefenseMonsterSetting:
		{
			var active = PoliticBuildingMonsterMaker.isEnableSetDefenseMonster();
			setButtonEnable( active );
			setupDefenseMonsterSettingBtn( inBuilding, active );
			break;
		}
		default:
			// Actions with no cost display hide the icon, the amount and the background.
			costIcon_.gameObject.SetActive(false);
			costText_.gameObject.SetActive(false);
			costBg_.gameObject.SetActive(false);
			break;
		}

		// Set last so that Update never runs against a half-configured button.
		isSetup = true;
	}

	void centeringIconAndValue()
	{
		//コストが設定されていない場合センタリングはしない
		if( costIcon_.gameObject.activeSelf == false)
		{
			return;
		}

		float iconWidth                    = costIcon_.SpriteObject.GetComponent<PackedSprite>().ImageSize.x * costIcon_.transform.localScale.x;
		float ADD_POS_ICON_TO_VALUE_LOCALX = 3f;
		// Total width of the icon, a 3 unit gap and the scaled text. For example, with an icon 20
		// wide and text 40 wide the total is 63. The icon is centred at -31.5+10 = -21.5, the text
		// is placed at -31.5+23 = -8.5, and the background becomes 83 wide.
		float valueStrWidth                = ( iconWidth + costText_.GetWidth( costText_.Text ) * costText_.transform.localScale.x + ADD_POS_ICON_TO_VALUE_LOCALX );
		Vector3 orgIconPos                 = costIcon_.gameObject.transform.localPosition;
		Vector3 orgValuePos                = costText_.gameObject.transform.localPosition;
		Vector3 iconPos                    = new Vector3( -valueStrWidth / 2f + iconWidth / 2f, orgIconPos.y, orgIconPos.z );
		Vector3 valuePos                   = new Vector3( -valueStrWidth / 2f + ( iconWidth + ADD_POS_ICON_TO_VALUE_LOCALX ), orgValuePos.y,
															orgValuePos.z );

		costIcon_.gameObject.transform.localPosition = iconPos;
		costText_.gameObject.transform.localPosition = valuePos;

		costBg_.SetSize( valueStrWidth + 20f, costBg_.height );
		costBg_.CalcSize();
	}

	private void setupUpgradeBtn( PoliticBuilding building )
	{
		// Shows the upgrade cost in that cost's currency, with thousands separators.
		costIcon_.AnimName = building.UpgradeInfo.Cost.moneyType_.UtilitySmallAnimName;
		costText_.Text     = StringUtil.ToSeparatorString( building.UpgradeInfo.Cost.amount_ );
		centeringIconAndValue();
	}

	private void setupBuildCompleteBtn( PoliticBuilding building )
	{
		//アニメーションは宝石
		costIcon_.AnimName = DataModel.MoneyType.Gem.UtilitySmallAnimName;

		costText_.Text = "999";

		//工事短縮コストをコルーチンで繰り返し表示
		StartCoroutine( "completeBuildingGem", building );
		centeringIconAndValue();
	}

	/// <summary>
	/// Refreshes the gem cost to finish construction once a second until stopped by name; the
	/// layout is not re-centred when the width changes.
	/// </summary>
	IEnumerator completeBuildingGem( PoliticBuilding building )
	{
		while( true )
		{
			costText_.Text = StringUtil.ToSeparatorString( building.GemForFinish );
			yield return new WaitForSeconds( 1f );
		}
	}

	private void setupProductUpBtn( PoliticBuilding building )
	{
		costIcon_.AnimName = DataModel.MoneyType.Gem.UtilitySmallAnimName;
		// Cost of one maker's boost, shown in gems; the campaign badge follows the
		// "campaignResourceBoost" define.
		costText_.Text     = StringUtil.ToSeparatorString( building.MoneyMaker.BoostGem );
		centeringIconAndValue();
		var defines    = Singleton<DefinesTableAccessor>.Instance;
		var campaign   = defines.getValueBool( "campaignResourceBoost" );
		this.setCampaign( campaign );
	}

	private void setupProductUpAllBtn( PoliticBuilding building )
	{
		costIcon_.AnimName = DataModel.MoneyType.Gem.UtilitySmallAnimName;
		// Without a boost-maker list from the HUD callback holder, a "---" placeholder is shown
		// instead of a total.
		if( HudMain.Instance.CallbackHolder.BoostMakers != null )
		{
			costText_.Text = StringUtil.ToSeparatorString( ServiceLocator<PoliticMap>.Instance.Edit.getMakersBoostCost( HudMain.Instance.CallbackHolder.BoostMakers ) );
		}
		else
		{
			costText_.Text = "---";
		}
		centeringIconAndValue();
		var defines    = Singleton<DefinesTableAccessor>.Instance;
		var campaign   = defines.getValueBool( "campaignResourceBoost" );
		this.setCampaign( campaign );
	}

	private void setupProductVolumeUpTimeBtn( PoliticBuilding building )
	{
		costIcon_.gameObject.SetActive( false );
		// The countdown is shown alone, so the icon is hidden and the text is centred.
		costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		StartCoroutine( "boostTimeCountDown", building );
	}

	/// <summary>
	/// Shows the time left on a maker's boost once a second and rebuilds the parent menu when the
	/// boost ends. It requires the parent object to carry a HudBldgEventMenu.
	/// </summary>
	IEnumerator boostTimeCountDown( PoliticBuilding building )
	{
		PoliticBuildingMoneyMaker maker = null;

		if( building.IsCategoryGoldMaker || building.IsCategoryManaMaker || building.IsCategoryGranMaker )
		{
			maker = building.MoneyMaker;
		}
		else
		{
			// A building that is not a resource maker has no boost timer, so the menu is rebuilt
			// straight away.
			transform.parent.GetComponent<HudBldgEventMenu>().clearButtons();
			transform.parent.GetComponent<HudBldgEventMenu>().create( building );
			yield break;
		}

		// The end time is read once; each tick subtracts the current server time and shows the
		// TimeSpan's default text.
		System.DateTime restTime = maker.BoostEndAt;

		while( maker.IsNowBoosting )
		{
			costText_.Text  = ( restTime - ServiceLocator<ClockTimer>.Instance.ServerDate ).ToString();
			yield return new WaitForSeconds( 1f );
		}

		// Clears and recreates the menu's buttons for the building so they reflect the state after
		// the boost.
		transform.parent.GetComponent<HudBldgEventMenu>().clearButtons();
		
		transform.parent.GetComponent<HudBldgEventMenu>().create( building );
	}

	private void setupRemoveBtn( PoliticBuilding building )
	{
		// Shows only the removal amount, centred, without a currency icon.
		costIcon_.gameObject.SetActive( false );

		costText_.Text   = StringUtil.ToSeparatorString( building.UpgradeInfo.Cost.amount_ );
		costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
	}

	private void setupRepairBtn( PoliticBuilding building )
	{
		// Buildings that are not traps leave the cost widgets as they are in the prefab.
		if( building.IsCategoryTrap == false )
		{
			return;
		}
		PoliticMoney cost = building.Trap.CostForRepair;
		costIcon_.AnimName = cost.moneyType_.UtilitySmallAnimName;
		costText_.Text     = StringUtil.ToSeparatorString( cost.amount_ );
		centeringIconAndValue();
	}

	private void setupAllRepairBtn( PoliticBuilding building )
	{
		PoliticBuildingManager manager      = ServiceLocator<PoliticMap>.Instance.BuildingManager;
		System.Collections.Generic.IList<PoliticBuilding>     traps = manager.UsedTraps;

		// With no used traps the prefab cost is left untouched, and traps[0] below is never read.
		if( traps.Count <= 0 )
		{
			return;
		}

		// Sums the repair cost of every used trap. For example, costs of 100, 250 and 50 show as
		// "400", drawn with the currency icon of the first trap.
		int cost                            = 0;
		for( int i = 0 ; i < traps.Count ; i++ ) //リストの数だけループ
		{
			PoliticBuildingTrap trap = traps[i].Trap;
			PoliticMoney money       = trap.CostForRepair;
			cost += money.amount_;
		}

		DataModel.MoneyType moneyType = traps[0].Trap.CostForRepair.moneyType_;

		costIcon_.AnimName = moneyType.UtilitySmallAnimName;
		costText_.Text     = StringUtil.ToSeparatorString( cost );
		centeringIconAndValue();
	}

	private void setupReloadBtn( PoliticBuilding building )
	{
		// A cannon that cannot reload leaves the cost widgets as they are.
		if( building.Cannon.CanReload == false )
		{
			return;
		}
		PoliticMoney cost = building.Cannon.getBulletReloadCost();
		costIcon_.AnimName = cost.moneyType_.UtilitySmallAnimName;
		costText_.Text = StringUtil.ToSeparatorString( cost.amount_ );
		centeringIconAndValue();
	}

	private void setupReloadAllBtn( PoliticBuilding building )
	{
		PoliticBuildingManager manager = ServiceLocator<PoliticMap>.Instance.BuildingManager;
		System.Collections.Generic.IList<PoliticBuilding> cannons = manager.UsedCannons;

		if( cannons.Count <= 0 )
		{
			return;
		}

		// Sums the reload cost of every used cannon, and the first cannon supplies the currency
		// icon, in the same way as the all-repair total.
		int cost = 0;
		for( int i = 0 ; i < cannons.Count ; i++ ) //リストの数だけループ
		{
			PoliticBuildingCannon cannon = cannons[i].Cannon;
			PoliticMoney money = cannon.getBulletReloadCost();
			cost += money.amount_;
		}

		DataModel.MoneyType moneyType = cannons[0].Cannon.getBulletReloadCost().moneyType_;

		costIcon_.AnimName = moneyType.UtilitySmallAnimName;
		costText_.Text = StringUtil.ToSeparatorString( cost );
		centeringIconAndValue();
	}

	private void setupAutoChargeBtn(PoliticBuilding building, UserAutoChargeService.ServiceId type)
	{
		var autoCharge = UserDataHolder.Own.AutoChargeServiceBag;

		// While the auto-charge service is running, the button turns red and a remaining-time
		// display replaces the cost. Once the service is found inactive, the callback switches
		// back to the purchase cost.
		if (autoCharge.isEnable(type))
		{
			// 自動チャージ用自動補充処理開始
			funcButton_.setButtonColor(Color.red);
			costText_.gameObject.SetActive(false);
			timeText_.gameObject.SetActive(true);
			StartCoroutine(completeAutoChargeEnd(building, type, () =>
			{
				setupAutoChargeCost(building, type);
			}));
		}
		else
		{
			// 自動チャージ用コスト表示
			setupAutoChargeCost(building, type);
		}
	}

	void setupAutoChargeCost(PoliticBuilding building, UserAutoChargeService.ServiceId type)
	{
		funcButton_.setButtonColor(Color.white);
		// The table key is the numeric value of the service id written as a string, and it looks
		// up both the price and the name of the currency to buy with.
		var key = ((int)type).ToString();
		PoliticMoney cost;
		cost.amount_ = (int)Singleton<Autocharge_functionTableAccessor>.Instance.getCost(key);
		cost.moneyType_ = DataModel.MoneyType.getByName(Singleton<Autocharge_functionTableAccessor>.Instance.getBuyResource(key));
		costIcon_.AnimName = cost.moneyType_.UtilitySmallAnimName;
		costText_.Text = StringUtil.ToSeparatorString( cost.amount_ );
		centeringIconAndValue();

		//一度自動チャージ内で呼ばれるので、念の為外部呼び出しでもコルーチンを抜けるように処理追加(工房巡回などから呼ばれるので)
		StopCoroutine("completeAutoChargeEnd");
	}

	/// <summary>
	/// Polled once a second by completeAutoChargeEnd. It returns true while the service is active,
	/// after updating the remaining-time text and the label, and false once the service has ended.
	/// When changeBtnState is false, the button's control state and colour are left untouched.
	/// </summary>
	bool setupAutoChargeIcon(PoliticBuilding building, UserAutoChargeService.ServiceId type, bool changeBtnState = true)
	{
		var autoCharge = UserDataHolder.Own.AutoChargeServiceBag;
		if(autoCharge.isEnable(type))
		{
			long remainingTime = autoCharge.getRemainingTime(type);
			// Above 86400 the time goes in timeText_. At or below it the display switches to the
			// centred costText_, and the switch happens only once because it is skipped when
			// costText_ is already showing.
			if(86400L < remainingTime)
			{
				timeText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_HMS(remainingTime);
			}
			else
			{
				if(costText_.gameObject.activeSelf == false)
				{		
					costText_.gameObject.SetActive(true);
					timeText_.gameObject.SetActive(false);
					costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
				}

				costText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_HMS(remainingTime);
			}

			if(changeBtnState)
			{
				// A running service cannot be bought again, so the button stays disabled;
				// isBtnEnable_ also stops startCoro from re-enabling it when the animation
				// finishes.
				funcButton_.Button.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				isBtnEnable_ = false;
			}

			funcButton_.NameMsgId = "SystemMsg_auto_charge_active";
		}
		else
		{
			if(changeBtnState)
			{
				funcButton_.Button.SetControlState(UIButton.CONTROL_STATE.NORMAL);
				isBtnEnable_ = true;
				funcButton_.setButtonColor(Color.white);
			}
			// Returns the anchor to left alignment for the cost layout that comes next.
			costText_.Anchor = SpriteText.Anchor_Pos.Left;
			StopCoroutine("completeAutoChargeEnd");
			return false;
		}
		return true;
	}

	/// <summary>
	/// Loops until the service ends or endCoro sets isEnding_. When the service ends, the original
	/// label is restored and endCallback runs, but only if a callback was passed.
	/// </summary>
	IEnumerator completeAutoChargeEnd(PoliticBuilding building, UserAutoChargeService.ServiceId type, Action endCallback, bool changeBtnState=true)
	{
		while(!isEnding_)
		{
			if( ! setupAutoChargeIcon(building, type, changeBtnState))
			{
				if( null != endCallback )
				{
					funcButton_.NameMsgId = orgNameMsgId_;
					endCallback();
				}
				yield break;
			}
			yield return new WaitForSeconds(1);
		}
	}

	private void setupAssistSettingBtn( PoliticBuilding building )
	{
		costIcon_.gameObject.SetActive(false);

		PoliticBuildingDefenseMonster defence = null;
		bool isSetUp = false;
		// A friend building with zero friends counts as already set, so no orange prompt is shown
		// when it has no defenders.
		if( building.IsCategoryFriend )
		{
			defence = building.Friend.DefenseMonster;
			if( UserDataHolder.Own.Status.FriendCount == 0 )
			{
				isSetUp = true;
			}
		}
		else if( building.IsCategoryGuild )
		{
			defence = building.Guild.DefenseMonster;
		}

		// No usable defender data (none, empty, no units left, or no status) hides the count. For
		// a guild, or for a friend building while friends exist, the button is also tinted orange
		// as a prompt.
		if( defence == null || defence.IsEmpty || defence.RemainUnitCount <= 0 || defence.MonsterStatus == null )
		{
			costText_.gameObject.SetActive( false );
			costBg_.gameObject.SetActive( false );
			if( !isSetUp )
			{
				var color = orangeColor_g;
				color.a = funcButton_.Button.Color.a;
				funcButton_.Button.Color = color;
			}
			return;
		}
		// With reinforcement auto-charge active, the timer is shown first and the unit count
		// replaces it when the service ends. Passing false keeps the enable state that setup
		// already chose.
		if( building.IsCategoryFriend &&
			UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.FriendReinforce) )
		{
			// 自動チャージ用自動補充処理開始
			costText_.gameObject.SetActive(false);
			timeText_.gameObject.SetActive(true);
			StartCoroutine(completeAutoChargeEnd(building, UserAutoChargeService.ServiceId.FriendReinforce, () =>
			{
				costText_.Text = defence.RemainUnitCount + "/" + defence.MonsterStatus.Unit;
				costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
			}, false));
		}
		else if( building.IsCategoryGuild &&
			UserDataHolder.Own.AutoChargeServiceBag.isEnable(UserAutoChargeService.ServiceId.GuildReinforce))
		{
			// 自動チャージ用自動補充処理開始
			costText_.gameObject.SetActive(false);
			timeText_.gameObject.SetActive(true);
			StartCoroutine(completeAutoChargeEnd(building, UserAutoChargeService.ServiceId.GuildReinforce, () =>
			{
				costText_.Text = defence.RemainUnitCount + "/" + defence.MonsterStatus.Unit;
				costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
			}, false));
		}
		else
		{
			// Shows the remaining and total units of the defender, for example "3/5".
			costText_.Text = defence.RemainUnitCount + "/" + defence.MonsterStatus.Unit;
			costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		}
	}

	private void setupDefenseMonsterSettingBtn( PoliticBuilding building, bool isEnabled )
	{
		costIcon_.gameObject.SetActive( false );

		PoliticBuildingDefenseMonster defence = building.MonsterMaker.DefenseMonster;
		// With no usable defender, the orange prompt appears only when defence monsters can be set
		// at all, as decided by setup.
		if( defence == null || defence.IsEmpty || defence.RemainUnitCount <= 0 || defence.MonsterStatus == null )
		{
			costText_.gameObject.SetActive( false );
			costBg_.gameObject.SetActive( false );
			if( isEnabled )
			{
				var color = orangeColor_g;
				color.a = funcButton_.Button.Color.a;
				funcButton_.Button.Color = color;
			}
			return;
		}
		var autoCharege = UserDataHolder.Own.AutoChargeServiceBag;
		if( autoCharege.isEnable( UserAutoChargeService.ServiceId.DefenseMonster ) )
		{
			// 自動チャージ用自動補充処理開始
			costText_.gameObject.SetActive( false );
			timeText_.gameObject.SetActive( true );
			StartCoroutine( completeAutoChargeEnd( building, UserAutoChargeService.ServiceId.DefenseMonster, () =>
				{
					costText_.Text = defence.RemainUnitCount + "/" + defence.MonsterStatus.Unit;
					costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
				}, false ) );
		}
		else
		{
			costText_.Text = defence.RemainUnitCount + "/" + defence.MonsterStatus.Unit;
			costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
		}
	}

	/// <summary>
	/// Increase has no cost, and the campaign badge is shown only when the button was not dimmed
	/// earlier in setup; targetAlpha_ is below 1 after setButtonEnable(false).
	/// </summary>
	private void setupIncreaseBtn()
	{
		costIcon_.gameObject.SetActive( false );
		costText_.gameObject.SetActive( false );
		costBg_.gameObject.SetActive( false );
		if( targetAlpha_ < 1f )
		{
			return;
		}
		var defines    = Singleton<DefinesTableAccessor>.Instance;
		var campaign   = defines.getValueBool( "campaignIncreaseEnable" );
		this.setCampaign( campaign );
	}

	private void setupIncreaseCompleteBtn()
	{
		costIcon_.AnimName = DataModel.MoneyType.Gem.UtilitySmallAnimName;

		costText_.Text = "999";

		//コストをコルーチンで計算 繰り返し表示
		StartCoroutine( "completeIncreaseGem");
		centeringIconAndValue();
	}

	/// <summary>
	/// Totals the gem cost to skip every entry that has a timer, and refreshes the total once a
	/// second. The list reference is taken once, when the coroutine starts.
	/// </summary>
	IEnumerator completeIncreaseGem()
	{
		var increaseList = ServiceLocator<summonMonsterCache>.Instance.IncreaseList;
		while(true)
		{
			int AllGemForCutTime = 0;
			for( int i = 0; i < increaseList.Length; i++ )
			{
				if( increaseList[i].TimeCharge != null )
				{
					PoliticTimeLevel TimeLevel = increaseList[i].TimeCharge;
					AllGemForCutTime += TimeLevel.GemForCutTime;
				}
			}
			costText_.Text = StringUtil.ToSeparatorString( AllGemForCutTime );
			yield return new WaitForSeconds( 1f );
		}
	}

	private void setupElementSettingBtn( PoliticBuilding building )
	{
		// Reads the building_ field that setup assigned before this call. When elements cannot be
		// set, the button is dimmed and shows no cost.
		if( building_.canSetElement() != PoliticBuilding.Can.Yes )
		{
			setButtonEnable( false );
			costIcon_.gameObject.SetActive(false);
			costText_.gameObject.SetActive(false);
			costBg_.gameObject.SetActive(false);
			return;
		}

		costText_.gameObject.SetActive(false);
		timeText_.gameObject.SetActive(true);

		StartCoroutine( "completeElementEnd", building );
	}

	/// <summary>
	/// Called each second by completeElementEnd. An Empty first element hides everything and stops
	/// the polling; otherwise the remaining element time is shown.
	/// </summary>
	void setElementIcon(PoliticBuilding building)
	{
		//element empty
		if(( int ) building.ElementTypes[0] == ( int ) PoliticBuilding.ElementType.Empty )
		{
			costIcon_.gameObject.SetActive(false);
			costText_.gameObject.SetActive(false);
			costBg_.gameObject.SetActive(false);

			StopCoroutine("completeElementEnd");
		}
		else
		{
			var autoCharge = UserDataHolder.Own.AutoChargeServiceBag;
			if(autoCharge.isEnable(UserAutoChargeService.ServiceId.ElementContinue))
			{
				// With auto-continue active, the threshold of 86400 decides between timeText_ and
				// the centred costText_, as for the auto-charge display.
				long remainingTime = building.ElementEndSpan;
				if(86400L < remainingTime)
				{
					timeText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_HMS(remainingTime);
				}
				else
				{
					if(costText_.gameObject.activeSelf == false)
					{
						costText_.gameObject.SetActive(true);
						timeText_.gameObject.SetActive(false);
						costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
					}

					costText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_DH_to_HMS(remainingTime);
				}
			}
			else
			{
				if(costText_.gameObject.activeSelf == false)
				{
					costText_.gameObject.SetActive(true);
					timeText_.gameObject.SetActive(false);
					costIcon_.gameObject.SetActive(false);
					costText_.Anchor = SpriteText.Anchor_Pos.Middle_Center;
				}

				// Without auto-continue, the remaining time is shown in costText_ in the
				// minutes-and-seconds format, and the icon is hidden.
				costText_.Text = Singleton<TimeFormatter>.Instance.formatTimeSpan_HMS_toMS(building.ElementEndSpan);
			}
		}
	}

	IEnumerator completeElementEnd( PoliticBuilding building )
	{
		while(true)
		{
			setElementIcon(building);
			yield return new WaitForSeconds(1f);
		}
	}

	void setCampaign( bool isCampaignEnable )
	{
		// An active campaign shows the badge with the "SystemMsg_Campaign" message and tints the
		// button orange, keeping its alpha; an inactive one only hides the badge.
		if( isCampaignEnable )
		{
			campaignBg_.gameObject.SetActive( true );  
			//文字の置き換え　十字キャンペーン記載
			MessageTableAccessor messageAccessor_ = Singleton<MessageTableAccessor>.Instance;
			campaignText_.Text = messageAccessor_.getMessage( "SystemMsg_Campaign" );
			Color color =orangeColor_g;
			color.a = funcButton_.Button.Color.a;
			funcButton_.Button.Color = color;
		}
		else
		{
			campaignBg_.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// Applies the button's alpha to the cost text and the icon sprite, which do not follow
	/// funcButton_.Alpha on their own.
	/// </summary>
	void setChildColor( float alpha )
	{
		if( costText_ != null )
		{
			costText_.Color = new Color( costText_.color.r, costText_.color.g, costText_.color.b, alpha );
		}
		if( costIcon_ != null )
		{
			PackedSprite icon = costIcon_.SpriteObject.GetComponent<PackedSprite>();
			icon.Color = new Color( icon.Color.r, icon.Color.g, icon.Color.b, alpha );
		}
	}

	/// <summary>
	/// Entry animation. After waiting for time seconds, it moves the button up by moveLength plus
	/// overMoveLength (state 0), eases back to moveLength (state 1), and then re-enables input
	/// (state 2), fading alpha towards targetAlpha_ throughout.
	/// </summary>
	public IEnumerator startCoro( float time )
	{
		this.isCoroutineActive_ = true;
		// Computed once from the frame time at the start, so the per-frame fade step does not
		// follow later frame-rate changes.
		float updateFactor      = (1.0f / updateTime ) * Time.deltaTime;
		float alpha             = 0.0f;
		float targetAlpha       = targetAlpha_;

		// The button first drops by moveLength, so its final resting place (basePos + moveLength)
		// is its original position.
		float basePos                 = this.transform.localPosition.y - this.moveLength;

		this.transform.localPosition = new Vector3( this.transform.localPosition.x,
		                                            this.transform.localPosition.y - this.moveLength,
		                                            this.transform.localPosition.z );
		funcButton_.Alpha = 0f;
		setChildColor( funcButton_.Alpha );

		//メニューを出している時にはボタンを押せなくする
		funcButton_.Button.SetControlState( UIButton.CONTROL_STATE.DISABLED );

		yield return new WaitForSeconds(time);

		int state    = 0;
		float addPos = 0f;

		while( true )
		{
			float posUpdateVelue = this.moveLength * ( 1.0f / updateTime ) * Time.deltaTime;
			// Re-read every frame so that a setButtonEnable call during the animation changes the
			// final alpha.
			targetAlpha = this.targetAlpha_;
			if( state == 0 )
			{
				addPos += posUpdateVelue;
				alpha = Mathf.Min( targetAlpha, alpha + updateFactor );
				if( addPos > this.moveLength + this.overMoveLength )
				{
					addPos = this.moveLength + this.overMoveLength;
					state  = 1;
				}
			}
			else if( state == 1 )
			{
				addPos -= posUpdateVelue;
				alpha = Mathf.Min( targetAlpha, alpha + updateFactor );
				// Settles once the return passes moveLength. The alpha test never fires, because
				// Mathf.Min caps alpha at the target.
				if( ( addPos < this.moveLength ) || (alpha > targetAlpha ) )
				{
					addPos = this.moveLength;
					alpha = targetAlpha;
					state  = 2;
				}
			}
			else
			{
				//メニューを出したらボタンが押せるようにする
				if(isBtnEnable_)
				{
					funcButton_.Button.SetControlState( UIButton.CONTROL_STATE.NORMAL );
				}
				this.isCoroutineActive_ = false;
				yield break;
			}
			this.transform.localPosition = new Vector3( this.transform.localPosition.x,
			                                            basePos + addPos,
			                                            this.transform.localPosition.z );
			funcButton_.Alpha = alpha;
			setChildColor( funcButton_.Alpha );
			yield return null;
		}
	}

	/// <summary>
	/// Exit animation. param[0] is the delay as a boxed float and param[1] is an Action called
	/// after the fade.
	/// </summary>
	public IEnumerator endCoro( object[] param )
	{
		float waitTime  = ( float )param[0];
		Action callBack = (Action)param[1];
		// Setting isEnding_ stops any completeAutoChargeEnd loop at its next check.
		this.isEnding_ = true;
		this.isCoroutineActive_ = true;
		float updateFactor      = (1.0f / updateTime ) * Time.deltaTime;

		//メニューを出している時にはボタンを押せなくする
		funcButton_.Button.SetControlState( UIButton.CONTROL_STATE.DISABLED );

		yield return new WaitForSeconds( waitTime );

		float posFactor = 0f;
		float alpha     = funcButton_.Alpha;
		// Position and alpha advance by the same step, and both snap to their limits as soon as
		// either passes its limit, so the loop ends on that frame.
		while( (posFactor < 1.0f) || ( alpha > 0f ) )
		{
			posFactor += updateFactor;
			alpha -= updateFactor;
			if( ( posFactor > 1.0f ) || ( alpha < 0f ) )
			{
				posFactor = 1.0f;
				alpha     = 0f;
			}
			// The y position is absolute, from 0 down to -moveLength, and does not depend on where
			// the entry animation left it.
			this.transform.localPosition = new Vector3( this.transform.localPosition.x,
			                                            -this.moveLength * posFactor,
			                                            this.transform.localPosition.z );
			funcButton_.Alpha = alpha;
			setChildColor( funcButton_.Alpha );
			yield return null;
		}

		//コールバック処理
		if( callBack != null )
		{
			callBack();
		}

		// Stops the polling coroutines by name before the object is destroyed.
		StopCoroutine( "completeBuildingGem" );
		StopCoroutine( "boostTimeCountDown" );
		StopCoroutine( "completeIncreaseGem" );
		StopCoroutine( "completeElementEnd" );
		StopCoroutine( "completeAutoChargeEnd" );
		Destroy( gameObject );
	}

	/// <summary>
	/// Started by name so that myDestory can cancel it with StopCoroutine("endCoro").
	/// </summary>
	public void startEndCoroutine( float time, Action callBack )
	{
		StartCoroutine( "endCoro", new object[] { time, callBack } );
	}
	
	/// <summary>
	/// Immediate removal: it skips the exit animation and its callback, stops the named coroutines,
	/// and destroys the object.
	/// </summary>
	public void myDestory()
	{
		StopCoroutine( "endCoro" );
		StopCoroutine( "completeBuildingGem" );
		StopCoroutine( "boostTimeCountDown" );
		StopCoroutine( "completeIncreaseGem" );
		StopCoroutine( "completeElementEnd" );
		StopCoroutine( "completeAutoChargeEnd" );
		Destroy( gameObject );
	}

	/// <summary>
	/// Enabled means alpha 1.0 and disabled means 0.5. During an animation only the target is
	/// stored and startCoro fades to it; otherwise the alpha is applied at once. The control state
	/// is not changed here.
	/// </summary>
	public void setButtonEnable( bool enable )
	{
		float alpha = 0f;
		if( enable )
		{
			alpha = 1.0f;
		}
		else
		{
			alpha = 0.5f;
		}
		if( this.isCoroutineActive_ == true )
		{
			targetAlpha_ = alpha;
		}
		else
		{
			funcButton_.Alpha = alpha;
		}
	}
}
