/*
 * Shows the rewards of a finished event in a one-button window. setup reads the event type and the
 * reward table from the init hash, and setIcon lays out one icon per reward under rewardRoot_
 * while building message_, which setText puts before the body text. Monster rewards take icons
 * from the shared monster icon pool and are kept in monsterIcons_ so OnDestroy can hand them back;
 * other rewards are instantiated item icons. Daily mission rewards show each amount as a label
 * under its icon, while the other types list names and amounts in the text instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 이벤트 클리어 보상을 보여주는 contents
/// </summary>
public class commonWindow_ContentEventClear : commonWindow_ContentBase
{
	/// <summary>
	/// setup casts an int from the "type" entry straight to this enum, so the member order fixes
	/// which number means which type.
	/// </summary>
	public enum eventType
	{
		fullClearReward = 0,		// 토벌전 달성 보상
		dailyMissionReward,			// 일일 미션 보상
		nestUpgradeReward,			// 소굴 레벨 업 보상
		championLeagueVoteReward	// 챔피언 리그 유저 보상
	}

	[SerializeField]
	private Transform rewardRoot_;		// 보상을 표시해줄 곳
	[SerializeField]
	private TextMesh msg_;				// 문장
	[SerializeField]
	private UIButton button_;			// ok ボタン
	[SerializeField]
	private SpriteText amount_;			// 보상 자원 갯수

	Hashtable	reward_;				// 보상 정보
	string		message_ = string.Empty;	// 문장
	private GameObject icon_ = null; // アイコン
	private monsterIcon monsterIcon_ = null; // モンスターアイコン
	private List<monsterIcon> monsterIcons_ = new List<monsterIcon>(); // プールから取得したモンスターアイコン
	eventType	type_;					// 종류

	#region event
	/// <summary>
	/// 초기화
	/// </summary>
	/// <param name="hash"></param>
	/// <param name="toBack"></param>
	public override void setup( Hashtable hash, toBackCall toBack )
	{
		if(hash.ContainsKey("type"))
		{
			// Without a "type" key type_ keeps its default, fullClearReward. The value must be a
			// boxed int, since the unboxing cast fails for any other boxed type.
			type_ = (eventType)(int)hash["type"];
		}

		// With no "reward" key the base setup is skipped and the OK button gets no handler.
		if(hash.ContainsKey( "reward" ))
		{
			reward_ = (Hashtable)hash["reward"];
			// setIcon runs before base.setup, so message_ and the text offset are complete before
			// the base setup runs.
			setIcon(reward_);
			base.setup(hash, toBack);
			button_.SetValueChangedDelegate(delegate(IUIObject reHash)
			{
				soundPlayer_.sePlay("nt_sys_001");
				// Closing passes null as the result, so this window returns no data.
				toBackCallback_(null);
			});
		}
	}

	protected override void setText()
	{
		titleText_.Text = initHash_[commonWindow.titleKey_g].ToString();
		textText_.Text = message_ + initHash_[commonWindow.textKey_g].ToString();

		// Every listed type sets the same OK label; an unlisted value leaves the button text as it
		// is.
		switch (type_)
		{
		case eventType.dailyMissionReward:
			button_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
			break;
		case eventType.fullClearReward:
            button_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
			break;
   		case eventType.nestUpgradeReward:
            button_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
			break;
		case eventType.championLeagueVoteReward:
            button_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("WindowMsg_OK");
			break;	
		default:
			break;
		}
	}

	/// <summary>
	/// 보상 정보 초기화
	/// </summary>
	/// <param name="reward"></param>
	private void setIcon( Hashtable reward )
	{
		HashAccessor hashUserList = new HashAccessor (reward);

		// Rewards are read by string index "0", "1" and so on up to Count - 1, and each entry
		// needs "itemId" and "amount".
		for (int i = 0; i < hashUserList.Count; ++i)
		{
			ItemTableAccessor instance = Singleton<ItemTableAccessor>.Instance;

			//	パラメータ取得
			string category = instance.getCategory(hashUserList[i.ToString()].getString("itemId"));
			GameObject icon = null;
			monsterIcon monsterIcon = null;

			string category_ = category;
			int amount = hashUserList[i.ToString()].getInt("amount");

			if( category_ == "monster"){		// モンスターの場合
				monsterIcon = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
				monsterIcons_.Add(monsterIcon);
				monsterIcon.transform.parent = rewardRoot_;
				// Icons are spaced 100 units apart and centred on the root: with 3 rewards, i = 0,
				// 1, 2 gives x = -100, 0, 100, and z -2 puts them in front.
				monsterIcon.transform.localPosition  = new Vector3( 100*( i - (reward.Count-1)/2.0f ), 0, -2);
				monsterIcon.transform.localScale = Vector3.one;
				monsterIcon.gameObject.SetActive(true);

				string id = instance.getParameterId(hashUserList[i.ToString()].getString("itemId"));
				monsterIcon.setup(id);

				// Outside daily missions, a monster with an amount above 1 gets " x N" on the icon
				// itself; daily missions use the separate label below the icon instead.
				if(amount > 1 && type_ != eventType.dailyMissionReward)
				{
					monsterIcon.SetNumText(" x " +  amount);
				}

				if(type_ == eventType.dailyMissionReward)
				{
					setUpNumberText(amount, monsterIcon.transform);
				}
			}
			else
			{  													// その他の場合
				// Non-monster rewards are fresh instances of the itemIcon prefab parented to
				// rewardRoot_.
				icon = (GameObject)GameObject.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
				icon.transform.parent = rewardRoot_;
				icon.transform.localPosition  = new Vector3( 100*( i - (reward.Count-1)/2.0f ), 0, -2);
				icon.transform.localScale = Vector3.one;
				icon.SetActive(true);

				string itemId = hashUserList[i.ToString()].getString("itemId");
				icon.GetComponent<itemObject> ().setSprite (itemId, -1, -1);

				if(type_ == eventType.dailyMissionReward)
				{
					setUpNumberText(amount, icon.transform);
				}
			}
			string addNum = string.Empty;
			if(amount > 1 && type_ != eventType.dailyMissionReward)
			{
				addNum = " x " + StringUtil.ToSeparatorString(amount);
			}
			// For daily missions message_ is reset on each pass, so no reward names reach the
			// text.
			if(type_== eventType.dailyMissionReward)
			{
				message_ = string.Empty;
			}
			else
			{
				// Each listed reward raises the text by 11 units; names are joined with commas and
				// the last gets none, so two rewards give "A x 2,B".
				textText_.transform.AddLocalPosY(11);
				if(i != hashUserList.Count-1)
				{
					message_ = message_ + Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(instance.getNameId(hashUserList[i.ToString()].getString("itemId")), 1) + addNum + ",";
				}
				else
				{
					message_ = message_ + Singleton<MessageTableAccessor>.Instance.getLocalMessageFormat(instance.getNameId(hashUserList[i.ToString()].getString("itemId")), 1) + addNum;
				}
			}	
		}
	}

	/// <summary>
	/// Clones the amount_ template, hangs it 60 units below the given icon and sets it to " x "
	/// plus the amount formatted with separators.
	/// </summary>
	private void setUpNumberText(int number, Transform parent)
	{
		GameObject amountObj = GameObject.Instantiate(amount_.gameObject) as GameObject;
		amountObj.transform.parent = parent;
		amountObj.transform.localPosition = Vector3.down * 60;
		amountObj.GetComponent<SpriteText>().Text = " x " + StringUtil.ToSeparatorString(number);
	}

	private void OnDestroy()
	{
		// monsterIcon_ and icon_ are only ever null here; setIcon records the pooled monster icons
		// in monsterIcons_.
		if( monsterIcon_ != null )					// モンスターアイコンの解放
		{
			monsterIcon_.transform.parent = null;
			monsterIcon_.free();
		}

		// InstanceOrNull lets cleanup continue when the monster cache no longer exists; the icons
		// are then only detached and freed, not returned to the pool.
		summonMonsterCache instance = ServiceLocator<summonMonsterCache>.InstanceOrNull;

		foreach (monsterIcon pooledIcon in monsterIcons_)
		{
			if (pooledIcon == null)
			{
				continue;
			}
			// Each pooled icon is detached from rewardRoot_ before release so that it is not
			// destroyed along with this window's hierarchy.
			pooledIcon.transform.parent = null;
			pooledIcon.free();
			if (instance != null)
			{
				instance.MonsterIconPool.free(pooledIcon);
			}
		}
		monsterIcons_.Clear();

		if (instance != null)
		{
			instance.MonsterIconPool.free(monsterIcon_);
		}

		if( icon_ != null )					// 叩き潰す.
		{
			Object.Destroy( icon_ );
		}

		monsterIcon_ = null;
		icon_ = null;
	}
	#endregion
}
