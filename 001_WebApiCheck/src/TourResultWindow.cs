/*
 * Shows the result screen of a finished tour. onStart builds every widget and hides it: the rank
 * badge from a language prefab, pooled party and reward monster icons, and instantiated item
 * icons. setup then reads the server result hash and fills the widgets in this order: rank, mana
 * and gold, experience data (which also overwrites the cached monster status), party icons, exp
 * gauges, then the resource- or story-specific reward area. The expGaugeData dictionary built from
 * the server's monsters entry is shared with the gauge code, and displayUserMonsterIds maps each
 * shown icon slot back to a dictionary key. setup relies on the objects onStart allocates, and
 * onClose hands them back through free.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Serialized arrays are indexed by slot: six party slots, six resource reward slots and four story
/// reward slots. Each inspector array must be at least that long, or the loops in onStart throw
/// IndexOutOfRangeException.
/// </summary>
public class TourResultWindow : HudScenePrefab
{
	#region serialized values

	[SerializeField]
	private UIButton messageBg_;
	[SerializeField]
	private SpriteText missionName_;
	[SerializeField]
	private GameObject rankResultObj_;
	[SerializeField]
	private UIButton touristsLabel_;
	[SerializeField]
	private UIButton[] monsterIcons_;
	[SerializeField]
	private UIButton[] recommendIcons_;
	[SerializeField]
	private UIButton rewardLabel_;
	[SerializeField]
	private Transform mana_;
	[SerializeField]
	private Transform gold_;
	[SerializeField]
	private UIButton granBg_;
	[SerializeField]
	private SpriteText manaAmount_;
	[SerializeField]
	private SpriteText goldAmount_;
	[SerializeField]
	private UIButton[] resourceTourRewardIcons_;
	[SerializeField]
	private SpriteText[] resourceTourRewardAmount_;
	[SerializeField]
	private SpriteText text_;
	[SerializeField]
	private SpriteText btnText_;
	#region for storyTour
	[SerializeField]
	private UIButton[] mask_;
	[SerializeField]
	private Color maskFirstClearColor_;
	[SerializeField]
	private UIButton[] storyTourRewardRankLabel_;
	[SerializeField]
	private Transform[] storyTourRewardItemIcon_;
	[SerializeField]
	private SpriteText[] storyTourRewardItemAmount_;
	#endregion
	#region level
	[SerializeField]
	private Transform[] levelUpIcon_;
	[SerializeField]
	private SpriteText[] levelText_;
	[SerializeField]
	private UIButton[] expGaugeBg_;
	[SerializeField]
	private UIButton[] expGauge_;
	[SerializeField]
	private GaugeController[] expBg_;
	[SerializeField]
	private Color levelUpColor_;
	[SerializeField]
	private Color levelMaxColor_;
	#endregion
	#endregion

	/// <summary>
	/// These point into the tourRankResult instance created in onStart, found by child path.
	/// </summary>
	private UIButton rankResult_;
	private UIButton rankS_;
	private UIButton rankA_;
	private UIButton rankB_;
	private UIButton rankC_;
	private UIButton lightForS_;
	/// <summary>
	/// Party icons come from the shared pool in onStart and must be returned in free.
	/// </summary>
	private monsterIcon[] monsterIconObject = new monsterIcon[6];
	/// <summary>
	/// Resource reward monster icons. The story branch borrows the first four and reparents them
	/// into its own slots.
	/// </summary>
	private monsterIcon[] rewardMonsterIconObject = new monsterIcon[6];
	private GameObject[] itemIconObject = new GameObject[6];
	/// <summary>
	/// Created only for story rewards whose rank is reached in this result but not before; free
	/// releases them through BattleResultDropCharacter.
	/// </summary>
	private GameObject[] getFirstRankRewardIcon = new GameObject[4];
	/// <summary>
	/// User monster ID per compacted display slot, used as the key into expGaugeDatas.
	/// </summary>
	private int[] displayUserMonsterIds = new int[6];

	private GameObject tourManager;
	/// <summary>
	/// Set to NONE in onStart and replaced in setup; it chooses the message keys and the reward
	/// layout.
	/// </summary>
	private tourAssort assort;
	private readonly int PARTY_MONSTER_MAX_COUNT = 6;
	private readonly int RESOURCE_TOUR_REWARD_ITEM_COUNT = 6;
	private readonly int STORY_TOUR_REWARD_ITEM_COUNT = 4;
	/// <summary>
	/// Keyed by user monster ID. Dictionary.Add throws if the same ID arrives twice, whether from
	/// two server entries or from a second setup call on the same window.
	/// </summary>
	private Dictionary<int, expGaugeData> expGaugeDatas;
	/// <summary>
	/// Count of party slots actually shown. Icons are packed from slot 0, so a display index can
	/// differ from the party index when a monster is missing from the cache.
	/// </summary>
	private int displayMonsterNum; // M230不具合対応.表示するモンスター数

	public TourResultWindow()
	{

	}

	protected override IEnumerator  onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始

		// Fresh state per window: the gauge data, the assort and every text field start empty
		// before setup fills them.
		expGaugeDatas = new Dictionary<int, expGaugeData>();
		assort = tourAssort.NONE;
		messageBg_.Text = string.Empty;
		missionName_.Text = string.Empty;
		text_.Text = string.Empty;
		manaAmount_.Text = string.Empty;
		goldAmount_.Text = string.Empty;
		touristsLabel_.Text = msgTable.getMessage("TourMsg_Party");
		rewardLabel_.Text = msgTable.getMessage("TourMsg_GetReward");
		btnText_.Text = msgTable.getMessage("SystemMsg_OK");
		granBg_.Hide(true);

		// The label buttons are sized from their localized text, so their texts must be assigned
		// before this call.
		SpriteText[] labels = new SpriteText[]{ touristsLabel_.spriteText, rewardLabel_.spriteText };
		UIButton[] places = new UIButton[]{ touristsLabel_, rewardLabel_ };
		localizeTextScale.Instance.scalingButtonToText( places, labels, 8.0f );

		string assetName = ServiceLocator<Configs>.Instance.getLanguageAssetName();
		// The rank badge prefab comes from the language-specific asset bundle. All four badges and
		// the S light start hidden, so displayResultRank only has to unhide one.
		GameObject tourRankResultPrefab = SceneResources.load<GameObject>( assetName, "tourRankResult" );
		GameObject tourRankResultGo = (GameObject)Instantiate( tourRankResultPrefab );
		tourRankResultGo.transform.parent = rankResultObj_.transform;
		tourRankResultGo.transform.localPosition = Vector3.zero;
		rankResult_ = tourRankResultGo.GetComponent<UIButton>();
		// Transform.Find returns null for a missing path, so each of these child paths must exist
		// in the prefab or GetComponent throws NullReferenceException.
		rankC_ = tourRankResultGo.transform.Find("rank/rankC").GetComponent<UIButton>();
		rankB_ = tourRankResultGo.transform.Find("rank/rankB").GetComponent<UIButton>();
		rankA_ = tourRankResultGo.transform.Find("rank/rankA").GetComponent<UIButton>();
		rankS_ = tourRankResultGo.transform.Find("rank/rankS").GetComponent<UIButton>();
		lightForS_ = tourRankResultGo.transform.Find("lightForS").GetComponent<UIButton>();
		rankC_.Hide(true);
		rankB_.Hide(true);
		rankA_.Hide(true);
		rankS_.Hide(true);
		lightForS_.Hide(true);

		// ステータス
		for (int i = 0; i < PARTY_MONSTER_MAX_COUNT; i++)
		{
			// Every alloc here is matched by a MonsterIconPool.free in free(); the icon stays
			// inactive until displayMonsterIcon sets it up.
			monsterIconObject[ i ] = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIconObject[ i ].transform.parent = monsterIcons_[ i ].transform;
			monsterIconObject[ i ].transform.localPosition = Vector3.back;
			monsterIconObject[ i ].transform.localScale = Vector3.one;
			monsterIconObject[ i ].gameObject.SetActive(false);
			recommendIcons_[ i ].gameObject.SetActive(false);
			levelUpIcon_[ i ].gameObject.SetActive(false);
			levelText_[ i ].gameObject.SetActive(false);
			expGaugeBg_[ i ].gameObject.SetActive(false);
			expGauge_[ i ].gameObject.SetActive(false);
		}
		displayMonsterNum = 0;

		// 資源
		for(int i = 0; i < RESOURCE_TOUR_REWARD_ITEM_COUNT; ++i)
		{
			// A separate itemIcon instance is created per slot at a fixed 94 by 94 size. These are
			// destroyed, not pooled, in free.
			itemIconObject[i] = (GameObject)Instantiate( SceneResources.load<GameObject>( "globalAssets.unity3d", "itemIcon" ) );
			itemIconObject[i].transform.parent = resourceTourRewardIcons_[i].transform;
			itemIconObject[i].GetComponent<SimpleSprite>().SetSize( 94.0f, 94.0f );
			itemIconObject[i].transform.localPosition = Vector3.back;
			itemIconObject[i].transform.localScale = Vector3.one;
			itemIconObject[i].gameObject.SetActive(false);

			// The monster icon shares the slot with the item icon. changeDisplayContentByAssort
			// activates one of them depending on the item category.
			rewardMonsterIconObject[i] = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			rewardMonsterIconObject[i].transform.parent = resourceTourRewardIcons_[i].transform;
			rewardMonsterIconObject[i].transform.localPosition = Vector3.back;
			rewardMonsterIconObject[i].transform.localScale = Vector3.one;
			rewardMonsterIconObject[i].gameObject.SetActive(false);

			resourceTourRewardIcons_[i].gameObject.SetActive(false);
			resourceTourRewardAmount_[i].gameObject.SetActive(false);
		}

		// ストーリーツアー報酬
		for(int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; ++i)
		{
			mask_[i].gameObject.SetActive(false);
			storyTourRewardRankLabel_[i].gameObject.SetActive(false);
			storyTourRewardItemIcon_[i].gameObject.SetActive(false);
			storyTourRewardItemAmount_[i].gameObject.SetActive(false);
		}

		// After one frame, the header and the back-key action are registered. onClose pops both,
		// using the id stored here.
		yield return null;
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(Singleton<MessageTableAccessor>.Instance.getMessage("HeaderMsg_091"), toBack, null, delegate ()
		{
			HudMain.Instance.Generic.openHelpWindow("Html_Guide54");
		});

		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);
	}

	/// <summary>
	/// The manager must carry a TourManager. A null hash or a non-zero result returns early and
	/// leaves every widget as onStart left it. assort is stored first because displayResultRank
	/// reads it to choose its message.
	/// </summary>
	public void setup(GameObject manager, tourAssort arg, Hashtable hashtable)//ツアー情報と
	{
		tourManager = manager;
		assort = arg;

		if (hashtable == null)//結果ハッシュ
		{
			return;
		}
		HashAccessor ha = new HashAccessor(hashtable);
		int result = ha.getInt("result");
		if (result != 0)
		{
			return;
		}

		displayResultRank( ha );
		displayResource( ha );
		// updateMonsterExp captures the before values from the cache, then replaces the cache with
		// the server status. displayMonsterIcon below therefore sees post-tour statuses, while the
		// gauges animate from the saved before values.
		updateMonsterExp(ha);

		// Without touring info, the rank, the resources and the cache update still happen, but no
		// party icons, gauges or rewards appear.
		TouringInfo data = tourManager.GetComponent<TourManager>().getTouringInfo(assort);
		if (data == null)
		{
			return;
		}

		displayMonsterIcon( data );
		displayExpGaugeAndLevel();
		changeDisplayContentByAssort( data, ha, assort );
	}

	/// <summary>
	/// Walks only the compacted display slots. A monster with no entry in the server's monsters
	/// hash gets no level text or gauge. The max-level test uses beforeLevel, so a monster already
	/// at max shows LvMax and no gauge.
	/// </summary>
	private	void displayExpGaugeAndLevel()
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;

		for (int i = 0; i < displayMonsterNum; i++ )
		{
			if ( !expGaugeDatas.ContainsKey(displayUserMonsterIds[i]) )
			{
				continue;
			}
			// ステータス削除前の値でレベルコンプレックス判定
			levelText_[ i ].gameObject.SetActive( true );
			// data is a struct copy of the dictionary entry, declared fresh per iteration so that
			// each delegate captures its own copy.
			expGaugeData data = expGaugeDatas[ displayUserMonsterIds[ i ] ];
			if ( data.maxLevel == data.beforeLevel )
			{
				levelText_[ i ].Text = msgTable.getMessage("SystemMsg_LvMax");
				levelText_[ i ].Color = levelMaxColor_;
			}
			else
			{
				levelText_[ i ].Text = msgTable.getMessage("SystemMsg_Lv") + data.beforeLevel;
				// Rarity-5 monsters have no growType or bounds in their data, so only their level
				// text is shown.
				if ( !data.isRareLegend )// レアレがレジェンドでないモンスターの場合のみ表示する
				{
					expGaugeBg_[ i ].gameObject.SetActive( true );
					expGauge_[ i ].gameObject.SetActive( true );
					// The gauge range spans the total exp of beforeLevel and beforeLevel+1. For
					// example, with growType G and level 4, the bounds come from the table keys
					// G_004 and G_005.
					expBg_[ i ].Max = data.expUpper;
					expBg_[ i ].Min = data.expLower;
					// Copies i because a lambda capturing the loop variable would see its final
					// value in every slot.
					int number = i;
					// The handler updates the captured data by ref, so repeated MaxEvents on this
					// slot keep advancing the level and bounds. The dictionary entry is not
					// changed.
					expBg_[ i ].MaxEvent = delegate ()
					{
						gaugeMaxEventAction( number, ref data );
					};
					expBg_[ i ].DrawValue = data.beforeExp;

					// Example: lower 100, upper 250, beforeExp 180, afterExp 400. The gauge runs
					// from 180 to 250, and the rest is shown after gaugeMaxEventAction moves the
					// range up.
					if (data.afterExp > data.expUpper)
					{ // 最大値を超えている場合はexpUPperを設定する
						expBg_[ i ].Value = data.expUpper;
					}
					else
					{
						expBg_[ i ].Value = data.afterExp;
					}
				}
			}
		}
	}

	/// <summary>
	/// Raises the shown level by one. At maxLevel it shows LvMax and leaves the gauge range as it
	/// is. Otherwise it recomputes the range for the new level and redraws from its lower bound
	/// toward afterExp, clamped again. Continuing the example, if the next total is 450, the range
	/// becomes 250 to 450 and the gauge draws from 250 to 400. The level-up icon is shown in both
	/// cases.
	/// </summary>
	private void gaugeMaxEventAction( int i, ref expGaugeData data )
	{
		// Guards against a slot index beyond the monsters actually shown.
		if (i >= displayMonsterNum)
		{
			return;
		}

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始
		Monster_levelupTableAccessor monsterLevelupTable = Singleton<Monster_levelupTableAccessor>.Instance;		//開始

		// 更新
		data.beforeLevel = data.beforeLevel + 1;
		if ( data.maxLevel == data.beforeLevel )
		{
			levelText_[ i ].Text = msgTable.getMessage("SystemMsg_LvMax");
			levelText_[ i ].Color = levelMaxColor_;
		}
		else
		{
			levelText_[ i ].Text = msgTable.getMessage("SystemMsg_Lv") + data.beforeLevel;
			levelText_[ i ].Color = levelUpColor_;

			// 対象レベルの中間を取って、遷移時Maxになるようにする
			string beforeLevelId = data.growType + StringUtil.format( "_{0:D3}", data.beforeLevel );
			data.expLower = (int)monsterLevelupTable.getTotal_exp( beforeLevelId );
			string nextLevelId = data.growType + StringUtil.format( "_{0:D3}", data.beforeLevel + 1 );
			data.expUpper = (int)monsterLevelupTable.getTotal_exp( nextLevelId );
			expBg_[ i ].Max = data.expUpper;
			expBg_[ i ].Min = data.expLower;
			expBg_[ i ].DrawValue = data.expLower;
			if (data.afterExp > data.expUpper)
			{ // 最大値を超えている場合はexpUPperを設定する
				expBg_[ i ].Value = data.expUpper;
			}
			else
			{
				expBg_[ i ].Value = data.afterExp;
			}
		}
		levelUpIcon_[ i ].gameObject.SetActive( true );
	}

	/// <summary>
	/// The resource branch shows all six slots even when some are empty. The story branch shows
	/// four rank slots. Any other assort changes nothing here.
	/// </summary>
	private void changeDisplayContentByAssort( TouringInfo data, HashAccessor ha, tourAssort assortment )
	{
		if( (null == ha) || (null == data))
		{
			return;
		}

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始

		if( tourAssort.RESOURCE == assortment )// 資源ツアー
		{

			for(int i = 0; i < RESOURCE_TOUR_REWARD_ITEM_COUNT; ++i)
			{
				resourceTourRewardIcons_[i].gameObject.SetActive(true);
			}


			text_.Text = msgTable.getMessage("TourMsg_003_Body");

			// The resource tree name lookup takes the mission id as a string plus the
			// IsResourceTourLater28 flag, and its result is used as a message key.
			missionName_.Text = msgTable.getMessage( tourManager.GetComponent<TourManager>().getResourceTreeName(data.missionId.ToString(), data.IsResourceTourLater28()) );

			// 報酬
			HashAccessor rewardHash = ha.getHashAccessor("reward");
			if( null != rewardHash )
			{
				HashAccessor itemHash = rewardHash.getHashAccessor("item");
				if( null != itemHash )
				{
					ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
					for(int i = 0; i < RESOURCE_TOUR_REWARD_ITEM_COUNT; ++i)
					{
						// Rewards are keyed by slot index as a string, "0" to "5".
						HashAccessor itemAttributeHash = itemHash.getHashAccessor(i.ToString());
						if( null != itemAttributeHash )
						{
							string itemId = itemAttributeHash.getString("id");
							int itemAmount = itemAttributeHash.getInt("amount");
							string category = itemTable.getCategory(itemId);
							// The monster category uses the pooled monster icon, set up with the
							// item's parameter id. Any other category uses the item sprite.
							if( category == "monster" )
							{
								rewardMonsterIconObject[ i ].setup( itemTable.getParameterId(itemId) );
								rewardMonsterIconObject[ i ].gameObject.SetActive( true );
							}
							else
							{
							itemIconObject[i].GetComponent<itemObject>().setSprite( itemId, -1, -1 );
							itemIconObject[i].SetActive(true);
							}
							// Amount labels appear only for counts above one, so a single reward
							// shows no "x1".
							if (1 < itemAmount)
							{
								resourceTourRewardAmount_[i].Text = StringUtil.format("x{0}", itemAmount);
								resourceTourRewardAmount_[i].gameObject.SetActive(true);
							}
						}
						else{
							// A missing key leaves the slot's monster icon inactive as onStart
							// left it.
							itemIconObject[i].SetActive(false);
						}
					}
				}
			}

		}
		else if( tourAssort.STORY_TOUR == assortment )// ストーリーツアー
		{

			for(int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; ++i)
			{
				storyTourRewardRankLabel_[i].gameObject.SetActive(true);
				storyTourRewardItemIcon_[i].gameObject.SetActive(true);
			}

			setStoryTourItemRankLabel();

			Tour_list_charaTableAccessor tourListTable = Singleton<Tour_list_charaTableAccessor>.Instance;
			missionName_.Text = msgTable.getMessage( tourListTable.getTourName( data.missionId.ToString() ) );

			displayStoryTourIconAndText(ha, data.missionId);
		}
	}

	/// <summary>
	/// The label order S, A, B, C must stay aligned with the index switches in
	/// setStoryTourRewardIcon and displayStoryTourItemIcon.
	/// </summary>
	private void setStoryTourItemRankLabel()
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始

		storyTourRewardRankLabel_[0].Text = msgTable.getMessage( "TourMsg_RankS" );
		storyTourRewardRankLabel_[1].Text = msgTable.getMessage( "TourMsg_RankA" );
		storyTourRewardRankLabel_[2].Text = msgTable.getMessage( "TourMsg_RankB" );
		storyTourRewardRankLabel_[3].Text = msgTable.getMessage( "TourMsg_RankC" );
	}

	private void displayStoryTourIconAndText(HashAccessor ha, int missionId)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始

		// Both ranks come from the result hash as integers cast to tourClearRank. All comparisons
		// below depend on the enum's numeric order.
		tourClearRank latestRank = (tourClearRank)ha.getInt("latest_rank");
		tourClearRank rank = (tourClearRank)ha.getInt("rank");

		// テキスト設定
		if (latestRank < rank)
		{
			MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
			string animaId = ha.getString("mission_monster_id");
			text_.Text = StringUtil.format(msgTable.getMessage("TourMsg_OpenStory"), msgTable.getMessage(monsterTable.getNameId(animaId)));
		}
		else
		{
			text_.Text = string.Empty;
		}

		// アイコン
		for(int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; ++i)
		{
			setStoryTourRewardIcon( latestRank, rank, i, missionId);
		}
	}

	/// <summary>
	/// There are three states per slot. A rank at or below latestRank gets the ClearFinish mask and
	/// a static icon. A rank at or below the new rank gets the animated drop icon and no mask. Any
	/// other rank gets the NoClear mask in maskFirstClearColor_ and a static icon.
	/// </summary>
	private void setStoryTourRewardIcon(tourClearRank latestRank, tourClearRank rank, int index, int missionId)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始

		tourClearRank itemRank = tourClearRank.NONE;

		#region ストーリーツアーのレアリティ毎にアイコン
		switch(index)
		{
		case 0:
			itemRank = tourClearRank.S;
			break;
		case 1:
			itemRank = tourClearRank.A;
			break;
		case 2:
			itemRank = tourClearRank.B;
			break;
		case 3:
			itemRank = tourClearRank.C;
			break;
		default:
			return;
		}
		#endregion

		if(itemRank <= latestRank)
		{
			mask_[index].gameObject.SetActive(true);
			mask_[index].Text = msgTable.getMessage("TourMsg_ClearFinish");
			displayStoryTourItemIcon(missionId, index, false);
		}
		else if(itemRank <= rank)
		{
			displayStoryTourItemIcon(missionId, index, true);
		}
		else
		{
			mask_[index].gameObject.SetActive(true);
			mask_[index].Color = maskFirstClearColor_;
			mask_[index].Text = msgTable.getMessage("TourMsg_NoClear");
			displayStoryTourItemIcon(missionId, index, false);
		}

		// Rescales the mask text to the button after the branch has set it, so the text must exist
		// first.
		localizeTextScale.Instance.scalingTextToButton( mask_[index], 8.0f );
	}

	/// <summary>
	/// The slot index selects the lottery id in reverse order: slot 0 (S) uses RewardLotteryId4 and
	/// slot 3 (C) uses RewardLotteryId1. TourManager maps the lottery id to a reward row, which
	/// gives the item id and count.
	/// </summary>
	private void displayStoryTourItemIcon(int missionId, int index, bool isOpenAnimation = false)
	{
		Tour_list_charaTableAccessor tourListTable = Singleton<Tour_list_charaTableAccessor>.Instance;
		Reward01_tourTableAccessor rewardTable = Singleton<Reward01_tourTableAccessor>.Instance;
		int lotteryId = 0;

		#region ストーリーツアーのレアリティ毎にアイコン
		switch(index)
		{
		case 0:
			lotteryId = (int)tourListTable.getRewardLotteryId4(missionId.ToString());
			break;
		case 1:
			lotteryId = (int)tourListTable.getRewardLotteryId3(missionId.ToString());
			break;
		case 2:
			lotteryId = (int)tourListTable.getRewardLotteryId2(missionId.ToString());
			break;
		case 3:
			lotteryId = (int)tourListTable.getRewardLotteryId1(missionId.ToString());
			break;
		default:
			return;
		}
		#endregion

		string reward01TourId = tourManager.GetComponent<TourManager>().getReward01TourId( lotteryId );
		string itemId = rewardTable.getItemId(reward01TourId);
		int itemAmount = (int)rewardTable.getCount(reward01TourId);

		if( isOpenAnimation )
		{
			// The animated path instantiates a dropMonster prefab per slot and records it in
			// getFirstRankRewardIcon so free can release it.
			GameObject dropAsset = SceneResources.load<GameObject>( "globalAssets.unity3d", "dropMonster" );
			getFirstRankRewardIcon[index] = (GameObject)Instantiate( dropAsset );
			getFirstRankRewardIcon[index].transform.parent = storyTourRewardItemIcon_[index].transform;
			getFirstRankRewardIcon[index].transform.localPosition = Vector3.back;
			getFirstRankRewardIcon[index].transform.localScale = Vector3.one;

			// サイズ変更
			BattleResultDropCharacter dropIconObject = getFirstRankRewardIcon[index].GetComponent<BattleResultDropCharacter>();
			RewardItem systemReward = new RewardItem( itemId, itemAmount, 0 );
			float itemIconScale = storyTourRewardItemIcon_[index].transform.localScale.x;
			LogData.RewardData rewardData = new LogData.RewardData( 0, 0, systemReward );
			// The icon size is 94 scaled by the slot's x scale and truncated. For example, scale
			// 0.8 gives (int)75.2, which is 75.
			dropIconObject.setup( rewardData, (int)(94.0f * itemIconScale), false, false );
			dropIconObject.open( false );
		}
		else
		{
			// The static path borrows the resource slot arrays at the same index and reparents
			// them here. The story branch leaves the resource slots inactive.
			ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
			string category = itemTable.getCategory(itemId);
			if( category == "monster" )
			{
				rewardMonsterIconObject[ index ].transform.parent = storyTourRewardItemIcon_[index].transform;
				rewardMonsterIconObject[ index ].transform.localPosition = Vector3.back;
				rewardMonsterIconObject[ index ].transform.localScale = Vector3.one;
				rewardMonsterIconObject[ index ].setup( itemTable.getParameterId(itemId) );
				rewardMonsterIconObject[ index ].gameObject.SetActive( true );
			}
			else
			{
			itemIconObject[index].transform.parent = storyTourRewardItemIcon_[index].transform;
			itemIconObject[index].transform.localPosition = Vector3.back;
			itemIconObject[index].transform.localScale = Vector3.one;
			itemIconObject[index].GetComponent<itemObject>().setSprite( itemId, -1, -1 );
			itemIconObject[index].SetActive(true);
		}
		}

		// Unlike the resource branch, the else case explicitly hides the amount label.
		if(1 < itemAmount)
		{
			storyTourRewardItemAmount_[index].Text = StringUtil.format("x{0}", itemAmount);
			storyTourRewardItemAmount_[index].gameObject.SetActive(true);
		}
		else{
			storyTourRewardItemAmount_[index].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Rank C, B, A or S unhides one badge, sets a message chosen by assort, tints the badge and
	/// plays a jingle. C has its own tint while B, A and S share one. C and B share a jingle, and
	/// only S also shows lightForS_. Any other rank value leaves everything hidden and the message
	/// empty.
	/// </summary>
	private void displayResultRank(HashAccessor ha)
	{
		if (null == ha)
		{
			return;
		}

		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;		//開始

		tourClearRank tourClearRank = (tourClearRank)ha.getInt("rank");
		switch (tourClearRank)
		{
			case tourClearRank.C:
				if( tourAssort.RESOURCE == assort )
					messageBg_.Text = msgTable.getMessage("TourMsg_DispatchResultRankC");
				else
					messageBg_.Text = msgTable.getMessage("TourMsg_CharaResultRankC");
				rankC_.Hide( false );
				rankB_.Hide( true );
				rankA_.Hide( true );
				rankS_.Hide( true );
				lightForS_.Hide(true);
				rankResult_.Color = new Color( 0.9019608f, 0.8784314f, 0.85490197f );
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_jing_mas_010");
				break;
			case tourClearRank.B:
				if( tourAssort.RESOURCE == assort )
					messageBg_.Text = msgTable.getMessage("TourMsg_DispatchResultRankB");
				else
					messageBg_.Text = msgTable.getMessage("TourMsg_CharaResultRankB");
				rankC_.Hide( true );
				rankB_.Hide( false );
				rankA_.Hide( true );
				rankS_.Hide( true );
				lightForS_.Hide(true);
				rankResult_.Color = new Color( 1, 0.9019608f, 0.6f );
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_jing_mas_010");
				break;
			case tourClearRank.A:
				if( tourAssort.RESOURCE == assort )
					messageBg_.Text = msgTable.getMessage("TourMsg_DispatchResultRankA");
				else
					messageBg_.Text = msgTable.getMessage("TourMsg_CharaResultRankA");
				rankC_.Hide( true );
				rankB_.Hide( true );
				rankA_.Hide( false );
				rankS_.Hide( true );
				lightForS_.Hide(true);
				rankResult_.Color = new Color( 1, 0.9019608f, 0.6f );
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_jing_mas_012");
				break;
			case tourClearRank.S:
				if( tourAssort.RESOURCE == assort )
					messageBg_.Text = msgTable.getMessage("TourMsg_DispatchResultRankS");
				else
					messageBg_.Text = msgTable.getMessage("TourMsg_CharaResultRankS");
				rankC_.Hide( true );
				rankB_.Hide( true );
				rankA_.Hide( true );
				rankS_.Hide( false );
				lightForS_.Hide(false);
				rankResult_.Color = new Color( 1, 0.9019608f, 0.6f );
				ServiceLocator<SoundPlayer>.Instance.sePlay("nt_jing_mas_013");
				break;
		}
	}

	/// <summary>
	/// Packs the shown icons. If party slot 1 is not in the cache, party 0 goes to display 0, party
	/// 2 to display 1, and so on. Recommend icons and displayUserMonsterIds use the display index.
	/// The trailing slots are then hidden.
	/// </summary>
	private void displayMonsterIcon( TouringInfo data )
	{
		if( null == data )
		{
			return;
		}

		summonMonsterCache summonMonsterCache = ServiceLocator<summonMonsterCache>.Instance;
		displayMonsterNum = 0; // M230不具合対応.カウンタリセット
		for( int i = 0; i < PARTY_MONSTER_MAX_COUNT; ++i )
		{
			// data.userMonsterId and data.isRecommend must each hold at least six entries.
			int id = data.userMonsterId[ i ];

			// M230不具合対応.modelはnull非対応なので防ぐ
			summonMonsterStatus status = summonMonsterCache.getMonsterStatus(id);
			if (status != null)
			{
				monsterIconObject[displayMonsterNum].gameObject.SetActive(true);
				monsterIconObject[ displayMonsterNum ].setup(status.MonsterId);
				if( data.isRecommend[ i ] )
				{
					recommendIcons_[ displayMonsterNum ].gameObject.SetActive( true );
				}


				displayUserMonsterIds[displayMonsterNum] = status.Id;

				// M230不具合対応.カウントアップ
				displayMonsterNum++;
			}
		}

		// M230不具合対応.保持領域から表示対象数を引いた数だけ非表示(else以上残っていた場合の処理)
		for (int j = displayMonsterNum; j < PARTY_MONSTER_MAX_COUNT; j++)
		{
			monsterIconObject[j].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// The amounts fall back to "0" unless the server sent both mana and gold.
	/// </summary>
	private void displayResource( HashAccessor ha )
	{
		if (null == ha)
		{
			return;
		}

		if( !canSetResourceFromServerData( ha ) )
		{
			manaAmount_.Text = "0";
			goldAmount_.Text = "0";
		}
	}

	/// <summary>
	/// Writes the mana and gold texts as a side effect. It returns true only when reward.resource
	/// has both a mana and a gold entry; otherwise neither text is touched here.
	/// </summary>
	private bool canSetResourceFromServerData(HashAccessor ha)
	{
		if (null == ha)
		{
			return false;
		}

		HashAccessor reward = ha.getHashAccessor( "reward" );
		if( null != reward )
		{
			HashAccessor resource = reward.getHashAccessor("resource");
			if( null != resource )
			{
				HashAccessor mana = resource.getHashAccessor("mana");
				HashAccessor gold = resource.getHashAccessor("gold");

				if( (null != mana) && (null != gold) )
				{
					manaAmount_.Text = StringUtil.ToSeparatorString(mana.getInt("amount"));
					goldAmount_.Text = StringUtil.ToSeparatorString(gold.getInt("amount"));
					return true;
				}
			}
		}

		return false;
	}

	/// <summary>
	/// Builds one expGaugeData per entry in the server's monsters hash. The before values are read
	/// from the cache, so each status.Id must already be cached or cacheStatus.Exp throws
	/// NullReferenceException.
	/// </summary>
	private void updateMonsterExp( HashAccessor ha )
	{
		if( null == ha )
		{
			return;
		}

		summonMonsterCache				monsterStatusCache		= ServiceLocator<summonMonsterCache>.Instance;
		MonsterTableAccessor			monsterTable			= Singleton<MonsterTableAccessor>.Instance;
		Monster_levelupTableAccessor	monsterLevelupTable		= Singleton<Monster_levelupTableAccessor>.Instance;

		// monsters
		HashAccessor monstersHashAccesor = ha.getHashAccessor( "monsters" );
		if( null == monstersHashAccesor )
		{
			return;
		}
		List<string> keyList = monstersHashAccesor.getKeyList();
		foreach (string key in keyList)
		{
			// レベルゲージ表示,エフェクト表示に使用するデータを作成する
			expGaugeData data = new expGaugeData();

			// サーバから返ってきた結果ステータス
			summonMonsterStatus status = new summonMonsterStatus( monstersHashAccesor.getHash(key) );
			data.afterExp = status.Exp;
			data.afterLevel = status.Level;

			// キャッシュ保持のステータス (ツアー前のステータス)
			summonMonsterStatus cacheStatus = monsterStatusCache.getMonsterStatus( status.Id );
			data.beforeExp = cacheStatus.Exp;
			data.beforeLevel = cacheStatus.Level;
			data.userMonsterId = status.Id;

			// モンスター情報
			string monsterId = status.MonsterId;
			data.maxLevel = monsterTable.getMaxLevel( monsterId );
			// Rarity 5 sets isRareLegend and skips growType and the bounds. The level key is
			// growType plus "_" and the level padded to three digits, so level 7 becomes "_007".
			if (monsterTable.getRare( monsterId ) == 5)
			{
				data.isRareLegend = true; // レアレがレジェンドだと経験値ゲージを表示しない
			}else
			{
				data.isRareLegend = false;
				data.growType = monsterTable.getGrowType( monsterId );
				// 対象レベルの中間を取って、遷移時Maxになるようにする
				string beforeLevelId = data.growType + StringUtil.format( "_{0:D3}", data.beforeLevel );
				data.expLower = (int)monsterLevelupTable.getTotal_exp( beforeLevelId );
				string nextLevelId = data.growType + StringUtil.format( "_{0:D3}", data.beforeLevel + 1 );
				data.expUpper = (int)monsterLevelupTable.getTotal_exp( nextLevelId );
			}

			// Must run before replaceStatus below, since the cache still held the pre-tour values
			// when they were read.
			expGaugeDatas.Add( data.userMonsterId, data );

			// cacheをps_monster.get_teamの結果で更新(演出前にしっかり更新しておかないと編成が色々不整合になる)
			monsterStatusCache.replaceStatus( status );
		}
	}

	/// <summary>
	/// free runs first, then the layout and back-key action pushed in onStart are popped.
	/// </summary>
	protected override IEnumerator onClose()
	{
		free();

		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);
		yield break;
	}

	/// <summary>
	/// Ignores the request when this scene is not in front or is already deleting, so onDelete runs
	/// at most once through here.
	/// </summary>
	private void toBack()
	{
		if (!IsFowardScene || isDeleting)
		{
			return;
		}
		onDelete(null);
	}

	/// <summary>
	/// Plays the system sound, then follows the same guarded path as toBack.
	/// </summary>
	private void toBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		toBack();
	}

	/// <summary>
	/// Returns pooled monster icons after unparenting them, releases any drop icons, and destroys
	/// instantiated item icons. The null checks let it run even if onStart stopped before filling
	/// every slot.
	/// </summary>
	private void free()//解放
	{
		for( int i = 0; i < PARTY_MONSTER_MAX_COUNT; ++i )
		{
			if( null != monsterIconObject[ i ])
			{
				monsterIconObject[ i ].transform.parent = null;
				monsterIconObject[ i ].free();
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIconObject[ i ] );
				monsterIconObject[ i ] = null;
			}
		}

		for(int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; ++i)
		{
			if( null != getFirstRankRewardIcon[i] )
			{
				getFirstRankRewardIcon[i].GetComponent<BattleResultDropCharacter>().freeObject();
			}
		}

		// 資源
		for(int i = 0; i < RESOURCE_TOUR_REWARD_ITEM_COUNT; ++i)
		{
			if( null != rewardMonsterIconObject[i] )
			{
				rewardMonsterIconObject[i].transform.parent = null;
				rewardMonsterIconObject[i].free();
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( rewardMonsterIconObject[i] );
				rewardMonsterIconObject[i] = null;
			}

			if( null != itemIconObject[i] )
			{
				Destroy( itemIconObject[i] );
				itemIconObject[i] = null;
			}
		}
	}

	/// <summary>
	/// A value type, so every copy, including the one captured in displayExpGaugeAndLevel, changes
	/// independently. expLower and expUpper are the total-exp bounds of beforeLevel; afterLevel is
	/// stored, but the gauge is driven by afterExp.
	/// </summary>
	private struct expGaugeData
	{
		public int userMonsterId;
		public string growType;
		public int beforeLevel;
		public int beforeExp;
		public int afterLevel;
		public int afterExp;
		public int expLower;
		public int expUpper;
		public int maxLevel;
		public bool isRareLegend;
	}
}
