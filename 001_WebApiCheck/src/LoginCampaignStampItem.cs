/*
 * Shows one day of a login campaign stamp card: a day label, a stamp mark and the reward icon. A
 * monster reward borrows an icon from the summon monster cache pool and uses ParameterId, and any
 * other reward instantiates an item icon prefab from ItemId. The icon created is kept in
 * monsterIcon_ or utilGo_ so that clear can return it to the pool or destroy it.
 * setupTodayRewardIcon builds the same icon at full scale for the larger today panel and hides the
 * stamp mark.
 */
using System;
using UnityEngine;

/// <summary>
/// ログインキャンペーンスタンプ用
/// </summary>
public class LoginCampaignStampItem : MonoBehaviour
{
	[SerializeField] SpriteText dayText_;
	[SerializeField] GameObject iconRoot_;
	[SerializeField] GameObject sumiIcon_;
	[SerializeField] GameObject bgBottom_;

	/// <summary>
	/// 下層レイヤの取得
	/// </summary>
	public GameObject BgBottom
	{
		get
		{
			return bgBottom_;
		}
	}

	/// <summary>
	/// Shared placement for reward icons: raised 20 units, set to -1 on z and scaled to 81 percent.
	/// </summary>
	static Vector3 iconPos = new Vector3(0.0f, 20.0f, -1.0f);
	static Vector3 iconScale = new Vector3(0.81f, 0.81f, 1.0f);
	private monsterIcon monsterIcon_;
	private GameObject utilGo_;
	string texId_ = string.Empty;

	/// <summary>
	/// Setup
	/// </summary>
	/// <param name="day">スタンプ日付</param>
	/// <param name="anniversary"></param>
	/// <param name="item">報酬品物</param>
	/// <param name="isGet">スタンプが押されているならtrue</param>
	public void setup(int day, string anniversary, RewardItem item, bool isGet)
	{
		MessageTableAccessor msgAccessor = Singleton< MessageTableAccessor >.Instance;
		string message = msgAccessor.getMessage("SystemMsg_Daily");
		dayText_.Text = StringUtil.format(message, day);
		sumiIcon_.SetActive(isGet);

		// The category picks the icon kind, and anything other than exactly "monster" takes the
		// item icon path.
		if (item.Category ==  "monster")
		{
			this.texId_ = item.ParameterId;
			this.monsterIcon_ = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.alloc();
			this.monsterIcon_.gameObject.SetActive(true);
			var status = new summonMonsterStatus();
			status.MonsterId = this.texId_;
			var optionData = new monsterIcon.SetupOptionData();
			optionData.unitSignageName = "X";
			this.monsterIcon_.setup(status, optionData);
			this.monsterIcon_.SetActiveStatusText(false);
			
			var go2 = this.monsterIcon_.gameObject; 
			go2.transform.parent = this.iconRoot_.transform;
			go2.transform.localPosition = iconPos;
			go2.transform.localScale = iconScale;

			// The count label appears only for more than one unit, so an amount of 1 shows no
			// label. The monster path prints the raw number, while the item path uses separator
			// formatting.
			if(item.Amount > 1)
			{
				this.monsterIcon_.SetNumText("x" + item.Amount);
			}
		}
		else
		{
			this.texId_ = item.ItemId;
			this.utilGo_ = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d","itemIcon" ) )as GameObject; 
			this.utilGo_.transform.parent = this.iconRoot_.transform;
			this.utilGo_.transform.localPosition = iconPos;
			this.utilGo_.GetComponent<itemObject>().setSprite( this.texId_ ,-1,-1 );
			this.utilGo_.transform.localScale = iconScale;
			if(item.Amount > 1)
			{
				 this.utilGo_.GetComponent<itemObject>().Num.Text = "x"+StringUtil.ToSeparatorString (item.Amount);
			}
		}
	}

	public void setupTodayRewardIcon(RewardItem item, Transform root)
	{
		if (item.Category ==  "monster")
		{
			this.texId_ = item.ParameterId;
			this.monsterIcon_ = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.alloc();
			this.monsterIcon_.gameObject.SetActive(true);
			var status = new summonMonsterStatus();
			status.MonsterId = this.texId_;
			var optionData = new monsterIcon.SetupOptionData();
			optionData.unitSignageName = "X";
			this.monsterIcon_.setup(status, optionData);
			this.monsterIcon_.SetActiveStatusText(false);
			
			var go2 = this.monsterIcon_.gameObject; 
			go2.transform.parent = root.transform;
			// Adding Vector3.back gives the monster icon a local z of -2 instead of the shared -1.
			go2.transform.localPosition = iconPos + Vector3.back;
			go2.transform.localScale = Vector3.one;

			if(item.Amount > 1)
			{
				this.monsterIcon_.SetNumText("x" + item.Amount);
			}
		}
		else
		{
			this.texId_ = item.ItemId;
			this.utilGo_ = UnityEngine.Object.Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d","itemIcon" ) )as GameObject; 
			this.utilGo_.transform.parent = this.iconRoot_.transform;
			this.utilGo_.transform.localPosition = iconPos;
			this.utilGo_.GetComponent<itemObject>().setSprite( this.texId_ ,-1,-1 );
			this.utilGo_.transform.localScale = Vector3.one;
			if(item.Amount > 1)
			{
				 this.utilGo_.GetComponent<itemObject>().Num.Text = "x"+StringUtil.ToSeparatorString (item.Amount);
			}
		}

		sumiIcon_.gameObject.SetActive(false);
	}

	public void clear()
	{
		if (this.monsterIcon_ != null)
		{
			// InstanceOrNull lets clear run when the cache service is gone. In that case the icon
			// is still freed but is not returned to the pool.
			var cache = ServiceLocator< summonMonsterCache >.InstanceOrNull;
			this.monsterIcon_.free();
			if (cache != null)
			{
				cache.MonsterIconPool.free(this.monsterIcon_);
			}
		}

		if (this.utilGo_ != null)
		{
			Destroy(this.utilGo_);
		}
	}
}
