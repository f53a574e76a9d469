/*
 * A component that holds an obstacle building's rewards and tracks whether a web API reply is
 * awaited. setup must run first: it creates the reward list, picks Normal or Remove as the upgrade
 * type, and subscribes to the building's start and cancel upgrade events, which destroy later
 * removes. Starting an upgrade sets the waiting flag. Canceling, SetStateRemove and
 * loadObstacleByHash clear it. Rewards are exposed only while HasReward holds.
 */
#region Header

using System;
using System.Collections.Generic;
using UnityEngine;

#endregion

/// <summary>
/// サーバー上で利用している共有障害物を、
/// 建物として持っておくためのComponent.
/// </summary>
public class PoliticBuildingObstacle : PoliticBuildingComponent
{
	//==============================
	// public.
	//==============================

	public PoliticBuilding Building { get; private set; }
	public PoliticBuilding.BuildingUpgradeType UpgradeType { get; private set; }
	public bool IsWaitingWebApi { get; private set; }

	public void setup(PoliticBuilding building)
	{
		Building = building;
		this.rewards_ = new List<RewardItem>();
		this.loadGrade();
		this.IsWaitingWebApi = false;
		this.initState();
		// These subscriptions must be matched by the removals in destroy.
		Building.Handlers.StartUpgradeHandler += this.onStartUpgrade;
		Building.Handlers.CancelUpgradeHandler += this.onCancelUpgrade;
	}
	
	private void initState()
	{
		// A grade of 0 or less counts as a new build. Any higher grade makes the obstacle a
		// removal.
		if (Building.CurGrade <= 0)
		{
			this.setStateNewBuild();
		}
		else
		{
			this.SetStateRemove();
		}
	}
	
	private void setStateNewBuild()
	{
		this.UpgradeType = PoliticBuilding.BuildingUpgradeType.Normal;
	}
	
	public void SetStateRemove()
	{
		this.UpgradeType = PoliticBuilding.BuildingUpgradeType.Remove;
		this.IsWaitingWebApi = false;
	}
	
	//==============================
	// private.
	//==============================
	
	private void loadGrade()
	{
		// obstacleはgradeを持たない障害物.
	}
	
	public void loadObstacleByHash(
		string userBuildingId,
		HashAccessor ha)
	{
		rewards_.Clear();
		// Reads the "rewards" table, whose entries may have any keys and each hold itemId and
		// amount. The previous rewards are replaced.
		HashAccessor accessor = ha["rewards"];
		foreach (string key in accessor.Hashtable.Keys)
		{
			HashAccessor reward = accessor[key];
			RewardItem item = new RewardItem();
			item.ItemId = reward.getString("itemId");
			item.Amount = reward.getInt("amount");
			rewards_.Add( item );
		}
		// Receiving the data ends the wait for the reply.
		this.IsWaitingWebApi = false;
	}

	// ====================================
	// IPoliticBuilding members
	// ====================================
	
	// クリーンナップ時の処理.
	public override void destroy()
	{
		this.Building.Handlers.StartUpgradeHandler -= this.onStartUpgrade;
		this.Building.Handlers.CancelUpgradeHandler -= this.onCancelUpgrade;

		base.destroy();
	}
	
	// ====================================
	// public functions
	// ====================================

	private List<RewardItem> rewards_;
	public IList<RewardItem> Rewards 
	{
		get
		{
			// Without rewards, this returns the shared empty list instead of the internal one.
			if (!HasReward)
				return EmptyList<RewardItem>.Instance;
			return rewards_;
		}
	}
	public bool HasReward  
	{ 
		get 
		{
			if (IsWaitingWebApi)
			{
				return false;
			}
			if (rewards_.Count <= 0)
			{
				return false;
			}
			// For example, with 3 rewards loaded and no pending reply, grade 1 gives false and
			// grade 2 gives true.
			if (Building.CurGrade < 2)
			{
				return false;
			}
			return true;
		}
	}
	
	// ====================================
	// private functions
	// ====================================

	private void onStartUpgrade()
	{
		if (IsWaitingWebApi)
		{
		}
		this.IsWaitingWebApi = true;
	}
	
	private void onCancelUpgrade()
	{
		this.IsWaitingWebApi = false;
	}
}
