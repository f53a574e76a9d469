/*
 * Drives one list row for a legend monster's powerup. setPowerup chooses a max-level notice, a
 * tour-locked notice, a powerup button or a cut-time button, and then shows the cost, coloured
 * against the wallet. While a powerup runs, checkLegendDataTime refreshes the gem cost and
 * remaining time, and it switches back to the powerup button once the legend data stops reporting
 * a powerup. The powerup button opens a confirmation scene and calls powerup if the user confirms.
 * The cut-time button opens a gem window, may pass through gem buying, and then calls powerupEnd.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using PhotonHashtable = ExitGames.Client.Photon.Hashtable;

public class SummonMonsterLegendItem_PowerupItem : SummonMonsterLegendItem {
	[SerializeField]
	UIButton				powerupButton_	= null;
	[SerializeField]
	UIButton				cuttimeButton_	= null;
	[SerializeField]
	SpriteText				costText_		= null;
	[SerializeField]
	SpriteText				timeText_		= null;
	[SerializeField]
	utilityObject			costTypeObj_	= null;

	int							cost_;
	long						timeCost_;
	DataModel.MoneyType			costType_;
	summonMonsterStatus			nextStatus_;
	/// <summary>
	/// True only after setCutTimeButton runs. It gates checkLegendDataTime and makes the cut-time
	/// window's amount zero once the powerup has ended.
	/// </summary>
	bool isPowerup_ = false;

	MessageTableAccessor		msgTable_;
	string						powerupRemainFormat_;

	public override void setPowerup(summonMonsterStatus target)
	{
		CanCheckLegendData_ = true;
		detailStatus_ = target;
		msgTable_ = MessageTableAccessor.Instance;
		powerupRemainFormat_ = msgTable_.getMessage("SystemMsg_Shop_SubscriptionPeriodNum");

		haveMonsterStatus_ = target;
		legendStatus_ = target.LegendData;

		summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
		bool isTourLock = monsterCache.getTourLockdMemberList().Contains(target.Id);

		// Max level is checked before the tour lock, so a max-level monster on tour shows the
		// max-level message.
		if(target.Level == target.MaxLevel)
		{
			this.powerupButton_.Text = string.Empty;
			this.powerupButton_.gameObject.SetActive(false);
			this.cuttimeButton_.gameObject.SetActive(false);
			this.costText_.transform.parent.gameObject.SetActive(false);
			this.timeText_.Text = msgTable_.getMessage("SystemMsg_LegendPow_MaxLevel");
			isPowerup_ = false;
		}
		else if( isTourLock )		
		{
			this.powerupButton_.Text = string.Empty;
			this.powerupButton_.gameObject.SetActive(false);
			this.cuttimeButton_.gameObject.SetActive(false);
			this.costText_.transform.parent.gameObject.SetActive(false);
			this.timeText_.Text = msgTable_.getMessage("SystemMsg_LegendPow_SetTour");
			isPowerup_ = false;
		}
		else
		{
			// A running powerup gets a gem cost from its remaining time; otherwise the next
			// level's table cost is used.
			if( target.LegendData.IsPowerup )	{    setCutTimeButton();  }
			else								{	 setPowerupButton();  }
			setButtonCost();
		}
	}

	/// <summary>
	/// The next level is padded to three digits, so level 4 looks up the "_levelup_005" row for
	/// that monster.
	/// </summary>
	static readonly string levelupKeyFormat_g = "{0}_levelup_{1:D3}";

	protected override void checkLegendDataTime()
	{
		if(!isPowerup_) return;
		if( legendStatus_.IsPowerup )
		{
			// Recomputed on every check because the remaining time, and so the gem price, keeps
			// shrinking.
			cost_ = DataModel.MoneyType.secToGem(legendStatus_.PowerupRemainTime);
			this.timeText_.Text = StringUtil.format(powerupRemainFormat_, TimeFormatter.Instance.formatTimeSpan_DH_to_S(legendStatus_.PowerupRemainTime), false);
		}
		else
		{
			// setPowerupButton resets cost_ and costType_ to the next level's Gran cost, which
			// setButtonCost then shows.
			setPowerupButton();
			isPowerup_ = false;
		}
		setButtonCost();
	}

	void setCutTimeButton()
	{
		isPowerup_ = true;

		cost_ = DataModel.MoneyType.secToGem(legendStatus_.PowerupRemainTime);

		this.powerupButton_.gameObject.SetActive(false);
		this.cuttimeButton_.gameObject.SetActive(true);
		// Moves the cost-type icon's group under the visible button so the cost display follows
		// it; setPowerupButton does the same for the other button.
		this.costTypeObj_.transform.parent.parent = this.cuttimeButton_.transform;
		this.cuttimeButton_.Text = msgTable_.getMessage("SystemMsg_CutTimeButton");
		this.cuttimeButton_.spriteText.transform.parent = this.cuttimeButton_.transform;

		this.cuttimeButton_.SetValueChangedDelegate( (IUIObject obj) => { soundPlayer_.sePlay("nt_sys_000"); toCutTime(); } );

		this.costType_ = DataModel.MoneyType.Gem;
		costTypeObj_.AnimName = costType_.UtilityAnimName;

		this.timeText_.Text = StringUtil.format(powerupRemainFormat_, TimeFormatter.Instance.formatTimeSpan_DH_to_S(legendStatus_.PowerupRemainTime), false);
	}

	void setPowerupButton()
	{
		setNextLevelup();
		
		this.cuttimeButton_.gameObject.SetActive(false);
		this.powerupButton_.gameObject.SetActive(true);
		this.costTypeObj_.transform.parent.parent = this.powerupButton_.transform;
		this.powerupButton_.Text = msgTable_.getMessage("SystemMsg_PowerUp");
		this.powerupButton_.spriteText.transform.parent = this.powerupButton_.transform;

		this.powerupButton_.SetValueChangedDelegate( (IUIObject obj) => { soundPlayer_.sePlay("nt_sys_000"); toConfirmation(); } );

		costTypeObj_.AnimName = costType_.UtilityAnimName;

		this.timeText_.Text = string.Empty;
	}

	void setButtonCost()
	{
		this.costText_.Text = cost_.ToSeparatorString();
		// The wallet is chosen by costType_, so the check compares gems during a cut-time and Gran
		// for a powerup.
		if(cost_ > UserDataHolder.Own.Status.getWallet(this.costType_).Value)
		{
			this.costText_.Color = Color.red;
		}
		else 
		{
			this.costText_.Color = Color.white;
		}
	}

	void setNextLevelup()
	{
		string key = StringUtil.format(levelupKeyFormat_g, haveMonsterStatus_.MonsterId, haveMonsterStatus_.Level + 1);
		Legend_levelupTableAccessor table = Legend_levelupTableAccessor.Instance;
		timeCost_ = (long)table.getPowerupTime(key);
		cost_ = (int)table.getCost(key);
		costType_ = DataModel.MoneyType.Gran;

		// A throwaway status with id 0 that only previews the next level's parameters. It stays
		// null when setNextLevelup never ran, and toConfirmation then returns early.
		nextStatus_ = new summonMonsterStatus();
		nextStatus_.setupInitMonster(0, haveMonsterStatus_.MonsterId);
		nextStatus_.Level = haveMonsterStatus_.Level + 1;
		nextStatus_.recreateDamageParameter();
	}

	public void toConfirmation()
	{
		if(nextStatus_ == null)
			return;

		// Built the same way as nextStatus_, so the confirmation compares two fresh statuses that
		// differ only by level.
		summonMonsterStatus prevStatus = new summonMonsterStatus();
		prevStatus.setupInitMonster(0, haveMonsterStatus_.MonsterId);
		prevStatus.Level = haveMonsterStatus_.Level;
		prevStatus.recreateDamageParameter();

		Hashtable hashTable = new Hashtable();
		hashTable.Add(SummonMonsterLegendPowerupConfirmation.prevStatusKey_g, prevStatus);
		hashTable.Add(SummonMonsterLegendPowerupConfirmation.nextStatusKey_g, nextStatus_);
		hashTable.Add(SummonMonsterLegendPowerupConfirmation.timeKey_g, timeCost_);
		hashTable.Add(SummonMonsterLegendPowerupConfirmation.costKey_g, cost_);

		ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(SceneResources.load<GameObject>("globalAssets.unity3d", "summonMonsterLegendPowerupConfirmation"), hashTable,
			delegate(GameObject prefabObj)
			{
				prefabObj.GetComponent<SummonMonsterLegendPowerupConfirmation>().setSprite(this.sprite_.GetComponent<Renderer>().material);
			},
			delegate(Hashtable hashTableIn)
			{
				// Only an explicit true under toPowerupKey_g starts the powerup; a null or missing
				// result does nothing.
				if(hashTableIn != null && 	hashTableIn.Contains(SummonMonsterLegendPowerupConfirmation.toPowerupKey_g) && (bool)hashTableIn[SummonMonsterLegendPowerupConfirmation.toPowerupKey_g])
				{
					powerup(haveMonsterStatus_, this);
				}
			}
		);
	}

	void toCutTime()
	{
		// Stops when no time remains. During monster maintenance, it shows a notice instead of the
		// gem window.
		if (legendStatus_.PowerupRemainTime <= 0) return;
		MainteAnnounce maintenanceAnnounceS = MainteAnnounce.Instance;
		if (maintenanceAnnounceS.isMaintenannce(MainteAnnounce.MainteType.Monster))
		{
			commonWindow.pushOneButtonWindow(this.msgTable_.getMessage("WindowMsg_173_Title"), maintenanceAnnounceS.Message, this.msgTable_.getMessage("SystemMsg_OK"));
			return;
		}

		StartCoroutine(powerupCutTimeWindow());
	}

	IEnumerator powerupCutTimeWindow()
	{
		// Captured once for the opening text. The update delegate below re-reads cost_ because the
		// price drops while the window is open, and it uses 0 if the powerup ends meanwhile.
		int amount = cost_;

		string title = msgTable_.getMessage("WindowMsg_415_Title");
		string rubyString = NestUtil.convertTextInSentence(msgTable_.getLocalMessageFormat("SystemMsg_Rubies", amount), ServiceLocator<Configs>.Instance.DispLanguage);
		string body = StringUtil.format(msgTable_.getMessage("WindowMsg_415_Body"), rubyString);

		bool bCureSuccess = false;
		Hashtable winResult = null;

		yield return StartCoroutine(PoliticMapEdit.waitUseGemOrItemWindow(
			title,
			StringUtil.format(body, amount), 
			amount,
			string.Empty,
			-1,
			null,
			delegate(Hashtable result) {
				winResult = result;
			},
			delegate(commonWindow_ContentUseGemOrItem content) {
				amount = cost_;
				if(!isPowerup_) amount = 0;
				content.textText_.Text = StringUtil.format(body, amount);
				content.GemAmount = amount;
			}
		));

		if(commonWindow_ContentUseGemOrItem.isResultYes(winResult)) 
		{
			// Compares the final amount with the gem wallet. When short, the buy flow asks for the
			// current amount again and reports whether buying succeeded.
			bCureSuccess = amount <= UserDataHolder.Own.Status.WalletGem.Value;

			if(!bCureSuccess) {
				yield return StartCoroutine(PoliticMapEditModules.BuyResourceFlow.waitBuyGemFlow(
					delegate() { 	
						amount = cost_;
						if(!isPowerup_) amount = 0;
						return amount;
					},
					delegate(bool b)	{	bCureSuccess = b;	}
				));
			}
		}
		// powerupEnd receives the server time only after a yes with enough gems, or after a
		// successful purchase; a declined window leaves bCureSuccess false.
		if(bCureSuccess){
			powerupEnd(haveMonsterStatus_ ,ServiceLocator<ClockTimer>.Instance.ServerSec, this);
		}
	}

}
