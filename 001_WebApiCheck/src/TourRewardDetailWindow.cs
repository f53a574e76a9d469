/*
 * Shows a reward-detail popup for a resource tour or a story tour and destroys itself when closed.
 * Start builds a screen-sized mask that closes the popup when its value changes, fills the fixed
 * labels and hides the per-tour elements. It also prepares four item icons and four pooled monster
 * icons, then registers the Android back key. setup runs afterwards and takes the resource path or
 * the story path; the story path fills the plot text and amounts, then the four rank slots and
 * their cleared masks. Every exit goes through close, which unregisters the back key, releases the
 * icons and destroys the GameObject.
 */
using UnityEngine;

public class TourRewardDetailWindow : MonoBehaviour {

	[SerializeField]
	SpriteText title_;

	[SerializeField]
	UIButton missionLabel_;

	[SerializeField]
	SpriteText missionName_;

	[SerializeField]
	SpriteText rewardLabel_;

	//報酬画像
	[SerializeField]
	Transform mana_;

	//報酬画像
	[SerializeField]
	Transform gold_;

	[SerializeField]
	Transform granBg_;

	[SerializeField]
	SpriteText manaAmount_;

	[SerializeField]
	SpriteText goldAmount_;

	[SerializeField]
	SpriteText text_;

	[SerializeField]
	SpriteText okBtnText_;

	[SerializeField]
	UIButton plotTitle_;

	[SerializeField]
	SpriteText plotText_;

	/// <summary>
	/// One mask per rank slot, in the same S, A, B, C order as the reward arrays; setMask indexes 0
	/// to 3 directly, so it needs at least four entries.
	/// </summary>
	[SerializeField]
	UIButton[] mask_;

	[SerializeField]
	UIButton[] storyTourRewardRankLabel_;

	[SerializeField]
	Transform[] storyTourRewardItemIcon_;

	[SerializeField]
	SpriteText[] storyTourRewardItemAmount_;

	/// <summary>
	/// Number of story tour reward slots. Start, setItemStoryTourIcon and free all loop to this
	/// count, so the serialized reward arrays and mask_ must hold at least this many entries.
	/// </summary>
	readonly int STORY_TOUR_REWARD_ITEM_COUNT = 4;

	public enum calledWindow {
		TOP,
		STORY_TOUR_MISSION_LIST
	};

	GameObject tourManager;
	tourAssort assort;
	/// <summary>
	/// Filled in Start and released in free. A slot's item icon and monster icon share the same
	/// parent, and setItemStoryTourIcon switches on only one of the two.
	/// </summary>
	GameObject[] itemIconObject = new GameObject[4];
	monsterIcon[] monsterIconObject = new monsterIcon[4];
	GameObject maskTex = null;

	int androidBackKeyActionId_ = 0;


	void Start () {
		// マスク
		maskTex = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		maskTex.transform.parent = this.transform;
		maskTex.transform.localPosition = Vector3.forward;
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		Vector2 maskSize = new Vector2( hudRoot.ScreenWidthHalf*2, hudRoot.ScreenHeightHalf*2 );
		UIButton maskButton = maskTex.GetComponent<UIButton>();
		maskButton.SetSize(maskSize.x, maskSize.y);
		maskButton.SetValueChangedDelegate((position) => {
			close();
		});


		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		title_.Text = msg.getMessage("TourMsg_RewardInfo");

		missionLabel_.Text = string.Empty;
		plotText_.Text = string.Empty;
		missionLabel_.Text = msg.getMessage("TourMsg_Mission");
		rewardLabel_.Text = msg.getMessage("TourMsg_CheckReward");
		text_.Text = string.Empty;
		okBtnText_.Text = msg.getMessage("SystemMsg_OK");

		granBg_.gameObject.SetActive(false);
		missionName_.gameObject.SetActive(false);
		manaAmount_.gameObject.SetActive(false);
		goldAmount_.gameObject.SetActive(false);
		plotTitle_.gameObject.SetActive(false);

		// Slots start hidden and only setItemStoryTourIcon reveals them, so a resource tour never
		// shows them. Monster icons come from a shared pool and must go back through free rather
		// than Destroy.
		for(int i=0; i < STORY_TOUR_REWARD_ITEM_COUNT; ++i) {
			itemIconObject[i] = (GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon"));
			itemIconObject[i].transform.parent = storyTourRewardItemIcon_[i].transform;
			itemIconObject[i].GetComponent<SimpleSprite>().SetSize(94.0f, 94.0f);
			itemIconObject[i].transform.localPosition = Vector3.back;
			itemIconObject[i].transform.localScale = Vector3.one;
			itemIconObject[i].gameObject.SetActive(false);
			mask_[i].gameObject.SetActive(false);
			storyTourRewardRankLabel_[i].gameObject.SetActive(false);
			storyTourRewardItemIcon_[i].gameObject.SetActive(false);
			storyTourRewardItemAmount_[i].gameObject.SetActive(false);
			monsterIconObject[i] = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIconObject[i].transform.parent = storyTourRewardItemIcon_[i].transform ;
			monsterIconObject[i].transform.localPosition = Vector3.back;
			monsterIconObject[i].transform.localScale = Vector3.one;
			monsterIconObject[i].gameObject.SetActive(false);
		}

		// The returned id is kept so close can pop this same entry.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBackButton);
	}

	/// <summary>
	/// Start must have run first, because the story path uses the icons Start creates. A null
	/// manager, a missing TouringInfo or an assort other than the two tours closes the popup
	/// instead of showing partial data.
	/// </summary>
	public void setup(GameObject manager, tourAssort arg, calledWindow window) {

		if (manager == null) {
			close();
			return;
		}

		tourManager = manager;
		assort = arg;

		manaAmount_.gameObject.SetActive(true);
		goldAmount_.gameObject.SetActive(true);

		if (assort == tourAssort.RESOURCE_TOUR) {
			MessageTableAccessor accessor = Singleton<MessageTableAccessor>.Instance;
			
			TouringInfo info = tourManager.GetComponent<TourManager>().getTouringInfo(assort);
			if (info == null) {
				close();
				return;
			}
			
			text_.Text = accessor.getMessage("TourMsg_001_Body");
			missionName_.gameObject.SetActive(true);
			
			// TourManager builds the mission name key from the mission id as a string and the
			// diff-based flag on TouringInfo; that key is then resolved to display text.
			missionName_.Text = accessor.getMessage(tourManager.GetComponent<TourManager>().getResourceTreeName(info.missionId.ToString(), info.IsResourceTourLater28()));
			manaAmount_.Text = StringUtil.ToSeparatorString(info.manaAmount);
			goldAmount_.Text = StringUtil.ToSeparatorString(info.goldAmount);
		} else if (assort == tourAssort.STORY_TOUR) {
			setRewardDetailDataForStoryTour(window);
		} else {
			close();
			return;
		}
	}

	/// <summary>
	/// Takes the mission id and latest clear rank from the touring info when opened from the top
	/// screen, or from the selected story tour when opened from the mission list. Any other window
	/// value leaves id 0 and rank NONE. The three fill steps that follow all use this id and rank.
	/// </summary>
	private void setRewardDetailDataForStoryTour(calledWindow window) {
		int missionId = 0;
		tourClearRank rank = tourClearRank.NONE;
		if (window == calledWindow.TOP) {
			TouringInfo info = tourManager.GetComponent<TourManager>().getTouringInfo(assort);
			if (info == null) {
				close();
				return;
			}
			missionId = info.missionId;
			rank = info.latestResultRank;
		} else if ( window == calledWindow.STORY_TOUR_MISSION_LIST ) {
			StoryTourData info = tourManager.GetComponent<TourManager>().getSelectedStoryTourData();
			if (info == null) {
				close();
				return;
			}
			missionId = info.missionId;
			rank = info.latestResultRank;
		}
		setTextAndResource(missionId, rank);
		setItemStoryTourIcon( missionId );
		setMask( rank );
	}

	//表示情報セット
	private void setTextAndResource(int missionId, tourClearRank rank) {
		string missionId_str = missionId.ToString();
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		Tour_list_charaTableAccessor tourListTable = Singleton<Tour_list_charaTableAccessor>.Instance;

		plotTitle_.gameObject.SetActive(true);
		plotTitle_.Text = msgTable.getMessage(tourListTable.getTourName(missionId_str));
		plotText_.Text = msgTable.getMessage(tourListTable.getTourDesc(missionId_str));
		
		int mana = 0;
		int gold = 0;
		// Mana and gold come from the table only when the rank is at or below NONE in enum order;
		// for any other rank both show 0.
		if (rank <= tourClearRank.NONE) {				
			mana = (int)tourListTable.getMana(missionId_str);
			gold = (int)tourListTable.getGold(missionId_str);
		}
		
		manaAmount_.Text = StringUtil.ToSeparatorString(mana);
		goldAmount_.Text = StringUtil.ToSeparatorString(gold);
	}

	//報酬アイテム画像表示
	private void setItemStoryTourIcon( int missionId ) {
		Tour_list_charaTableAccessor tourListTable = Singleton<Tour_list_charaTableAccessor>.Instance;
		Reward01_tourTableAccessor rewardTourTable = Singleton<Reward01_tourTableAccessor>.Instance;
		ItemTableAccessor itemTalble = Singleton<ItemTableAccessor>.Instance;
		
		// Ids are listed highest first, so slot 0 (rank S label) uses lottery id 4 and slot 3
		// (rank C label) uses lottery id 1, matching setStoryTourItemRankLabel.
		int[] lotteryIds = new int[] { 
			(int)tourListTable.getRewardLotteryId4(missionId.ToString()),
			(int)tourListTable.getRewardLotteryId3(missionId.ToString()),
			(int)tourListTable.getRewardLotteryId2(missionId.ToString()),
			(int)tourListTable.getRewardLotteryId1(missionId.ToString())
		};

		for (int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; i++) {

			// TourManager maps the lottery id to a reward01 tour row, and that row gives the item
			// id and count.
			string tourId = tourManager.GetComponent<TourManager>().getReward01TourId(lotteryIds[i]);
			string itemId = rewardTourTable.getItemId(tourId);
			int amount = (int)rewardTourTable.getCount(tourId);

			string category = itemTalble.getCategory(itemId);
			// A monster reward shows the pooled monster icon, set up from the item's parameter id;
			// every other category uses the item sprite.
			if( category == "monster" ) { 
				monsterIconObject[i].setup(itemTalble.getParameterId( itemId ));
				monsterIconObject[i].gameObject.SetActive(true);
			} else {
				itemIconObject[i].GetComponent<itemObject>().setSprite(itemId, -1, -1);
				itemIconObject[i].SetActive(true);
			}

			//報酬の数量が２以上であれば、個数を表示
			if (amount > 1) {
				storyTourRewardItemAmount_[i].Text = StringUtil.format("x{0}", amount);
				storyTourRewardItemAmount_[i].gameObject.SetActive(true);
			} else {
				storyTourRewardItemAmount_[i].gameObject.SetActive(false);
			}

			storyTourRewardRankLabel_[i].gameObject.SetActive(true);
			storyTourRewardItemIcon_[i].gameObject.SetActive(true);
		}

		setStoryTourItemRankLabel();
	}
	
	private void setStoryTourItemRankLabel() {
		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
		storyTourRewardRankLabel_[0].Text = msg.getMessage("TourMsg_RankS");
		storyTourRewardRankLabel_[1].Text = msg.getMessage("TourMsg_RankA");
		storyTourRewardRankLabel_[2].Text = msg.getMessage("TourMsg_RankB");
		storyTourRewardRankLabel_[3].Text = msg.getMessage("TourMsg_RankC");
	}

	//マスク画像設定
	private void setMask(tourClearRank rank) {
		int maxIndex = mask_.Length;
		Vector3 textSize = TourManager.getCompleteMaskMsgSize( ServiceLocator<Configs>.Instance.DispLanguage );
		for (int i = 0; i < maxIndex; ++i) {
			mask_[i].spriteText.transform.localScale = textSize;
		}

		MessageTableAccessor msg = Singleton<MessageTableAccessor>.Instance;
			
		switch (rank) {
		case tourClearRank.C:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(false);
			mask_[2].gameObject.SetActive(false);
			mask_[3].gameObject.SetActive(true);	//Cを表示
			mask_[3].Text = msg.getMessage ("TourMsg_ClearFinish");
			break;
		case tourClearRank.B:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(false);
			mask_[2].gameObject.SetActive(true);	//Bを表示
			mask_[3].gameObject.SetActive(true);	//Cを表示
			mask_[2].Text = msg.getMessage ("TourMsg_ClearFinish");
			mask_[3].Text = msg.getMessage ("TourMsg_ClearFinish");
			break;
		case tourClearRank.A:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(true);	//Aを表示
			mask_[2].gameObject.SetActive(true);	//Bを表示
			mask_[3].gameObject.SetActive(true);	//Cを表示
			mask_[1].Text = msg.getMessage ("TourMsg_ClearFinish");
			mask_[2].Text = msg.getMessage ("TourMsg_ClearFinish");
			mask_[3].Text = msg.getMessage ("TourMsg_ClearFinish");
			break;
		case tourClearRank.S:
			mask_[0].gameObject.SetActive(true);	//Sを表示
			mask_[1].gameObject.SetActive(true);	//Aを表示
			mask_[2].gameObject.SetActive(true);	//Bを表示
			mask_[3].gameObject.SetActive(true);	//Cを表示
			mask_[0].Text = msg.getMessage ("TourMsg_ClearFinish");
			mask_[1].Text = msg.getMessage ("TourMsg_ClearFinish");
			mask_[2].Text = msg.getMessage ("TourMsg_ClearFinish");
			mask_[3].Text = msg.getMessage ("TourMsg_ClearFinish");
			break;	
		case tourClearRank.NOT_GET_MONSTER:
		case tourClearRank.NOT_CLEAR:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(false);
			mask_[2].gameObject.SetActive(false);
			mask_[3].gameObject.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// OK and back differ only in the sound played before closing.
	/// </summary>
	void toOkButton() {
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		close();
	}
	
	void toBackButton() {
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		close();
	}
	
	/// <summary>
	/// Pops the back key entry registered in Start. free runs before Destroy, so pooled monster
	/// icons are detached and returned instead of being destroyed as children of this object.
	/// </summary>
	void close() {
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		free();
		Destroy(this.transform.gameObject);
	}
	
	/// <summary>
	/// Each slot is set to null after release, so a second call skips it.
	/// </summary>
	private void free() {
		for (int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; i++) {
			if (monsterIconObject[i] != null) {
				monsterIconObject[i].transform.parent = null;
				monsterIconObject[i].free();
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free( monsterIconObject[i] );
				monsterIconObject[i] = null;
			}

			if (itemIconObject[i] != null) {
				Destroy(itemIconObject[i]);
				itemIconObject[i] = null;
			}
		}
	}
}
