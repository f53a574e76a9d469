/*
 * Builds the raid boss reward panel. setup reads the reward, message and first-find tables to fill
 * the texts and choose which icons appear. setIcon places the gold, silver and optional extra
 * reward icons. Each icon is either a pooled monster icon or a new item icon instance, and
 * iconFree releases them before each rebuild and on destroy. windowScale animates the panel's
 * scale with input locked; opening from zero also adds a full-screen mask whose tap calls close.
 * While the component is enabled, the Android back key also calls close.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BattleQuestRaidRewardInfo : MonoBehaviour
{
	/// <summary>
	/// Length in seconds of the open and close scale animation in windowScale.
	/// </summary>
	public const float scaleTime_ = 0.1f;

	[SerializeField]
	private UIScrollList scrollList_;

	[SerializeField]
	private GameObject arrowIcon_;

	[SerializeField]
	private UIButton closeButton_;

	[SerializeField]
	private SpriteText titleText_;

	[SerializeField]
	private SpriteText rewardText_;

	[SerializeField]
	private SpriteText rewardInfoText1_;

	[SerializeField]
	private SpriteText rewardInfoText2_;

	[SerializeField]
	private SpriteText rewardInfoText3_;

	[SerializeField]
	private SpriteText rewardDetailText_;

	[SerializeField]
	private SimpleSprite rewardIconGold_;

	[SerializeField]
	private SimpleSprite rewardIconSilver_;

	[SerializeField]
	private GameObject rewardIcon_;

	[SerializeField]
	private UIButton titleBg_;

	[SerializeField]
	private SpriteText titleBgText_;

	[SerializeField]
	private Transform reward_;

	[SerializeField]
	private UIButton rewardPanel_;

	[SerializeField]
	private UIButton rewardList_;

	[SerializeField]
	private SpriteText rewardFindText_;

	/// <summary>
	/// Holds the most recently instantiated non-monster item icon; iconFree destroys it.
	/// </summary>
	private GameObject icon_;
	private monsterIcon monsterIcon_gold;
	private monsterIcon monsterIcon_silver;
	private monsterIcon monsterIcon_reward;
	private List<GameObject> msgItemFreePool_;
	private List<GameObject> msgItemActivePool_;
	private Transform freeObjRoot_;
	private string curItemTypeId_;
	/// <summary>
	/// Id returned by pushAndroidBackKeyAction in OnEnable, handed back in OnDisable so the same
	/// action is removed.
	/// </summary>
	private int androidBackKeyActID;
	/// <summary>
	/// Flipped by subWindowCtrl and forced to false by close.
	/// </summary>
	private bool enableSubWindow_;
	/// <summary>
	/// Full-screen mask created when windowScale opens from scale zero; it is reparented under the
	/// panel after the animation and destroyed by close.
	/// </summary>
	private GameObject inst;

	private void Awake()
	{
		// Wires the close button to close.
		HudUtil.setButtonDelegate(closeButton_, null, close, false);
	}

	private void Start()
	{
	}

	/// <summary>
	/// Fills the panel for one boss at level lv. In the owned branch bossId is passed to int.Parse,
	/// so it must hold an integer there.
	/// </summary>
	public void setup(string bossId, string goldRewardId, string silverRewardId, int lv, string bossName, string bossMasterId)
	{
		Reward01_raidboss_winTableAccessor winRewardTable = Singleton<Reward01_raidboss_winTableAccessor>.Instance;
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		// The gold and silver icons show the most valuable item of each reward id.
		string mostValueableItem = winRewardTable.getMostValueableItem(goldRewardId);
		string silverMostValueableItem = winRewardTable.getMostValueableItem(silverRewardId);
		PoliticQuestSettings questSettings = Singleton<PoliticQuestSettings>.Instance;
		HashAccessor raidFindReward = questSettings.RaidFindReward;
		rewardInfoText1_.Text = messageTable.getMessage("SystemMsg_RaidReward_1");
		rewardInfoText2_.Text = messageTable.getMessage("SystemMsg_RaidReward_2");
		titleBgText_.Text = messageTable.getMessage("SystemMsg_RewardView");
		List<int> list = new List<int>();
		List<int> list2 = new List<int>();
		int raidStartLevel = 0;
		int raidEndLevel = 0;
		// A boss that is not owned gets the description text, a hidden reward_ section and only
		// the gold and silver icons.
		if (!Singleton<PoliticQuestSettings>.Instance.IsRaidbossOwn)
		{
			rewardInfoText3_.Text = messageTable.getMessage("SystemMsg_RaidReward_Desc");
			reward_.gameObject.SetActive(false);
			rewardInfoText3_.gameObject.SetActive(true);
			setIcon(mostValueableItem, silverMostValueableItem);
		}
		else
		{
			// raidStartLevel and raidEndLevel stay 0 when the boss is not owned, so the level range is used only
			// inside this branch.
			raidStartLevel = Singleton<PoliticQuestSettings>.Instance.RaidStartLevel;
			raidEndLevel = Singleton<PoliticQuestSettings>.Instance.RaidEndLevel;
			if (raidFindReward != null)
			{
				// Reads the first-find levels stored under the keys "0", "1" and so on, up to
				// Count. list2 keeps every level for the reward list window, and list keeps only
				// the levels inside the inclusive raid range. Example: with levels 10, 20 and 30
				// and a range of 15 to 30, list2 holds all three and list holds 20 and 30.
				for (int i = 0; i < raidFindReward.Count; i++)
				{
					list2.Add(raidFindReward.getInt(i.ToString()));
					if (raidFindReward.getInt(i.ToString()) >= raidStartLevel && raidFindReward.getInt(i.ToString()) <= raidEndLevel)
					{
						list.Add(raidFindReward.getInt(i.ToString()));
					}
				}
			}
			MessageTableAccessor listMessageTable = Singleton<MessageTableAccessor>.Instance;
			string title = listMessageTable.getMessage("SystemMsg_RewardFirstFindList");
			string id = listMessageTable.getMessage("SystemMsg_RewardFirstFindBody");
			// A tap on the list button opens the window with every first-find level. The delegate
			// captures title, id, bossId and list2 from this call.
			rewardList_.SetInputDelegate(delegate(ref POINTER_INFO ptr)
			{
				if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
				{
					commonWindow.pushRaidRewardList(title, id, null, null, int.Parse(bossId), list2);
				}
			});
			rewardDetailText_.Text = messageTable.getMessage("SystemMsg_RaidRewardDetailed");
			Reward01_first_findTableAccessor firstFindTable = Singleton<Reward01_first_findTableAccessor>.Instance;
			// A nextLevelSub of 0 shows only the first-find title; any other value is formatted
			// into a second line under it.
			int nextLevelSub = firstFindTable.getNextLevelSub(list, raidStartLevel, raidEndLevel, int.Parse(bossId));
			// There are three cases. In the first, lv is one of the in-range levels. In the
			// second, the table marks lv as the next first-find level, which adds a third icon.
			// Otherwise the text matches the first case.
			if (list.Contains(lv))
			{
				setIcon(mostValueableItem, silverMostValueableItem);
				if (nextLevelSub == 0)
				{
					rewardFindText_.Text = messageTable.getMessage("SystemMsg_RewardFirstFindTitle");
				}
				else
				{
					rewardFindText_.Text = messageTable.getMessage("SystemMsg_RewardFirstFindTitle") + Environment.NewLine + StringUtil.format(messageTable.getMessage("SystemMsg_RewardFirstFindCommentSub"), nextLevelSub);
				}
			}
			else if (Singleton<PoliticQuestSettings>.Instance.IsRaidbossOwn && firstFindTable.isNextLevel(lv, int.Parse(bossId)))
			{
				// The reward id for bossMasterId supplies the third icon, and a non-empty reward
				// switches the panel to its highlighted color.
				setIcon(mostValueableItem, silverMostValueableItem, winRewardTable.getItemId1(firstFindTable.getRewardId(bossMasterId)));
				// The text is built from a color prefix, the boss name looked up as a message id,
				// "Lv" and the level, and then the comment line.
				rewardFindText_.Text = "RGBA(0.31,0.24,0.24,1)" + messageTable.getMessage(bossName) + "Lv" + lv.ToString() + Environment.NewLine + messageTable.getMessage("SystemMsg_RewardFirstFindComment");
			}
			else
			{
				setIcon(mostValueableItem, silverMostValueableItem);
				if (nextLevelSub == 0)
				{
					rewardFindText_.Text = messageTable.getMessage("SystemMsg_RewardFirstFindTitle");
				}
				else
				{
					rewardFindText_.Text = messageTable.getMessage("SystemMsg_RewardFirstFindTitle") + Environment.NewLine + StringUtil.format(messageTable.getMessage("SystemMsg_RewardFirstFindCommentSub"), nextLevelSub);
				}
			}
		}
	}

	/// <summary>
	/// Releases the previous icons first. It then places one icon per item under its anchor sprite:
	/// a pooled monster icon when the item's category is "monster", otherwise a new itemIcon
	/// instance. An empty reward leaves the third slot unfilled and gives the panel the plain
	/// color.
	/// </summary>
	private void setIcon(string gold, string silver, string reward = "")
	{
		iconFree();
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		icon_ = null;
		monsterIcon_gold = null;
		string category = itemTable.getCategory(gold);
		// Every icon uses scale 0.7, size 30 by 30 and local offset (40, 0, -1) under its anchor.
		Vector3 localScale = new Vector3(0.7f, 0.7f, 1f);
		if (category == "monster")
		{
			monsterIcon_gold = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_gold.transform.parent = rewardIconGold_.gameObject.transform;
			monsterIcon_gold.transform.localPosition = new Vector3(40f, 0f, -1f);
			monsterIcon_gold.transform.localScale = localScale;
			monsterIcon_gold.SetSize(30f, 30f);
			monsterIcon_gold.gameObject.SetActive(true);
			monsterIcon_gold.setup(itemTable.getParameterId(gold));
		}
		else
		{
			icon_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
			icon_.transform.parent = rewardIconGold_.gameObject.transform;
			icon_.transform.localPosition = new Vector3(40f, 0f, -1f);
			icon_.transform.localScale = localScale;
			icon_.SetActive(true);
			SimpleSprite goldIconSprite = icon_.GetComponent<SimpleSprite>();
			goldIconSprite.SetSize(30f, 30f);
			icon_.GetComponent<itemObject>().setSprite(gold, -1, -1);
		}
		category = itemTable.getCategory(silver);
		if (category == "monster")
		{
			monsterIcon_silver = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_silver.transform.parent = rewardIconSilver_.gameObject.transform;
			monsterIcon_silver.transform.localPosition = new Vector3(40f, 0f, -1f);
			monsterIcon_silver.transform.localScale = localScale;
			monsterIcon_silver.SetSize(30f, 30f);
			monsterIcon_silver.gameObject.SetActive(true);
			monsterIcon_silver.setup(itemTable.getParameterId(silver));
		}
		else
		{
			icon_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
			icon_.transform.parent = rewardIconSilver_.gameObject.transform;
			icon_.transform.localPosition = new Vector3(40f, 0f, -1f);
			icon_.transform.localScale = localScale;
			icon_.SetActive(true);
			SimpleSprite silverIconSprite = icon_.GetComponent<SimpleSprite>();
			silverIconSprite.SetSize(30f, 30f);
			icon_.GetComponent<itemObject>().setSprite(silver, -1, -1);
		}
		if (reward == string.Empty)
		{
			rewardPanel_.Color = new Color(0.9f, 0.88f, 0.85f, 1f);
			return;
		}
		rewardPanel_.Color = new Color(1f, 0.95f, 0.77f, 1f);
		category = itemTable.getCategory(reward);
		if (category == "monster")
		{
			monsterIcon_reward = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIcon_reward.transform.parent = rewardIcon_.gameObject.transform;
			monsterIcon_reward.transform.localPosition = new Vector3(40f, 0f, -1f);
			monsterIcon_reward.transform.localScale = localScale;
			monsterIcon_reward.SetSize(30f, 30f);
			monsterIcon_reward.gameObject.SetActive(true);
			monsterIcon_reward.setup(itemTable.getParameterId(reward));
		}
		else
		{
			icon_ = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
			icon_.transform.parent = rewardIcon_.gameObject.transform;
			icon_.transform.localPosition = new Vector3(40f, 0f, -1f);
			icon_.transform.localScale = localScale;
			icon_.SetActive(true);
			SimpleSprite rewardIconSprite = icon_.GetComponent<SimpleSprite>();
			rewardIconSprite.SetSize(30f, 30f);
			icon_.GetComponent<itemObject>().setSprite(reward, -1, -1);
		}
	}

	private void subWindowCtrl()
	{
		// Toggles the enableSubWindow_ flag.
		enableSubWindow_ = !enableSubWindow_;
	}

	/// <summary>
	/// Starts the shrink from 1 to 0 and destroys the mask at once, without waiting for the
	/// animation. It then plays the system sound.
	/// </summary>
	public void close()
	{
		enableSubWindow_ = false;
		StartCoroutine(windowScale(1f, 0f));
		inst.transform.parent = null;
		Destroy(inst);
		inst = null;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
	}

	/// <summary>
	/// Locks UI input for the whole animation and unlocks it at the end. Scale follows the elapsed
	/// time linearly, and Mathf.Lerp clamps the ratio at 1. Example with 0.04 s frames when
	/// opening: the scale goes 0.4, then 0.8, then 1 at time 0.12, and is finally set exactly to
	/// end.
	/// </summary>
	public IEnumerator windowScale(float start, float end)
	{
		UIManager.instance.LockInput();
		// Only an open from zero creates the mask.
		if (start == 0f)
		{
			inst = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
			inst.transform.localPosition = Vector3.forward;
			// Twice the orthographic size is the visible height, and multiplying it by aspect
			// gives the width, so the mask spans the camera view.
			float larger2 = Camera.main.orthographicSize * 2f;
			inst.transform.localScale = new Vector3(larger2 * Camera.main.aspect, larger2, 1f);
			HudRoot instance = ServiceLocator<HudRoot>.Instance;
			UIButton inputSprite = inst.GetComponent<UIButton>();
			// The hit area is 2.5 half-screens per axis, which is 1.25 times the screen.
			inputSprite.SetSize(instance.ScreenWidthHalf * 2.5f, instance.ScreenHeightHalf * 2.5f);
			inputSprite.CalcSize();
			inputSprite.SetInputDelegate(delegate(ref POINTER_INFO ptr)
			{
				if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
				{
					close();
				}
			});
		}
		transform.localScale = start * Vector3.one;
		float time = 0f;
		while (time < scaleTime_)
		{
			time += Time.deltaTime;
			transform.localScale = Mathf.Lerp(start, end, time / scaleTime_) * Vector3.one;
			yield return null;
		}
		transform.localScale = end * Vector3.one;
		// After the animation the mask follows the panel; close has already cleared inst, so a
		// closing run skips this step.
		if (inst != null)
		{
			inst.transform.parent = transform;
			inst.transform.localPosition = Vector3.forward;
		}
		UIManager.instance.UnlockInput();
	}

	private void OnEnable()
	{
		// Registers close for the Android back key while the panel is active.
		androidBackKeyActID = HudMain.Instance.pushAndroidBackKeyAction(close);
	}

	private void OnDisable()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActID);
	}

	/// <summary>
	/// Detaches and frees each pooled monster icon when the cache still exists, and destroys the
	/// last item icon. It then clears every reference, so a later call has nothing left to release.
	/// </summary>
	public void iconFree()
	{
		if (ServiceLocator<summonMonsterCache>.InstanceOrNull != null)
		{
			if (monsterIcon_gold != null)
			{
				monsterIcon_gold.transform.parent = null;
				monsterIcon_gold.free();
			}
			if (monsterIcon_silver != null)
			{
				monsterIcon_silver.transform.parent = null;
				monsterIcon_silver.free();
			}
			if (monsterIcon_reward != null)
			{
				monsterIcon_reward.transform.parent = null;
				monsterIcon_reward.free();
			}
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_gold);
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_silver);
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIcon_reward);
		}
		if (icon_ != null)
		{
			Destroy(icon_);
		}
		monsterIcon_gold = null;
		monsterIcon_silver = null;
		monsterIcon_reward = null;
		icon_ = null;
	}

	private void OnDestroy()
	{
		// Returns any icons still held when the panel is destroyed.
		iconFree();
	}

	private IEnumerator createItem()
	{
		yield return null;
	}
}
