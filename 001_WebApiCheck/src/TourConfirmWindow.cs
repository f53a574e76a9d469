/*
 * Shows the last check of a tour party before it is sent: mission name, mana and gold reward,
 * duration, the chosen monsters and, for story tours, four reward slots ranked S to C. Start
 * builds a full-screen tap-to-close mask and pre-allocates every icon hidden. setup then reads the
 * selected tour from the TourManager on the given object and fills those icons and texts, with one
 * branch for resource tours and one for story tours. Decide hands off to the TourManager's server
 * accept coroutine. Cancel, the mask, the Android back key and bad input all go through close,
 * which returns pooled icons via free and destroys the window.
 */
using UnityEngine;
using System.Collections;

/**
 * 最終的な編成チーム決定画面.
 */
public partial class TourConfirmWindow : MonoBehaviour
{
	// 編成が出来るモンスターの最大数.
	readonly int PARTY_MONSTER_MAX_COUNT = 6;

	// ストーリー探索で表示できる報酬アイテムの最大数.
	readonly int STORY_TOUR_REWARD_ITEM_COUNT = 4;

	/* member */
	// タイトル.
	[SerializeField] private SpriteText title_;
	
	// 探索名.
	[SerializeField] private SpriteText missionName_;
	
	// キャラの一言メッセージ.
	[SerializeField] private SpriteText CharaMessage_;
	
	// 編成キャラ部分の文字.
	[SerializeField] private SpriteText touristsLabel_;
	
	// クリア報酬部分の文字.
	[SerializeField] private SpriteText rewardLabel_;
	
	// クリア報酬ありの文字装飾なし文字.
	[SerializeField] private SpriteText onlyResourceTourText_;
	
	// マナアイコン,ゴールドアイコン.
	[SerializeField] private Transform mana_, gold_;
	
	// 左側の薄暗い部分.
	[SerializeField] private UIButton granBg_;
	
	// マナ,ゴールドの獲得量.
	[SerializeField] private SpriteText manaAmount_, goldAmount_;
	
	// 探索にかかる時間.
	[SerializeField] private SpriteText timeLimitText_;
	
	// キャンセルボタン,決定ボタン.
	[SerializeField] private UIButton cancelBtn_, decideBtn_;
	
	// 選ばれたモンスター,推奨モンスターの画像ポジション.
	[SerializeField] private UIButton[] icons_, recommendIcons_;

	// 報酬ランクのマスク.
	[SerializeField] private UIButton[] mask_;

	// ストーリー探索クリア時の報酬ランクラベル.
	[SerializeField] private UIButton[] storyTourRewardRankLabel_;

	// ストーリー探索クリア時の報酬をセットするポジション.
	[SerializeField] private Transform[] storyTourRewardItemIcon_;

	// ストーリー探索クリア時の報酬数.
	[SerializeField] private SpriteText[] storyTourRewardItemAmount_;

	/// <summary>
	/// Callback given to setup; deleteTourPartySelectWindow invokes it with a Hashtable whose
	/// "toTop" entry is true. It stays null until setup gets non-null arguments, and the call is
	/// skipped while it is null.
	/// </summary>
	System.Action<System.Collections.Hashtable> deleteExceptTourTopWindow;

	// システム的な.
	GameObject tourManager;
	/// <summary>
	/// Created in Start from the mask prefab, stretched to the whole screen and wired so that any
	/// tap on it closes this window.
	/// </summary>
	GameObject maskTex;// このGameObjectをUIButtonにしてタッチ反応を出来る様にしている.

	// 構成モンスター用アイコン.
	monsterIcon[] monsterIconObject = new monsterIcon[6];

	// 報酬モンスター用アイコン.
	monsterIcon[] rewardMonsterIconObject = new monsterIcon[4];
	// 報酬用アイテムアイコン.
	GameObject[] itemIconObject = new GameObject[4];

	/// <summary>
	/// Id returned by pushAndroidBackKeyAction in Start; close and pushedDecideTourBtn pass it back
	/// to popAndroidBackKeyAction so the back key stops calling toBackButton.
	/// </summary>
	int androidBackKeyActionId_ = 0;

	/// <summary>
	/// Runs once when Unity starts the component. It blanks the texts and allocates the hidden
	/// icons that setup later fills and free later releases.
	/// </summary>
	void Start()
	{
		// The mask is parented to this window, so Destroy in close removes it together with the
		// window.
		maskTex = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask")) as GameObject;

		{
			maskTex.transform.parent = transform;
			maskTex.transform.localPosition = Vector3.forward;

			HudRoot hud = ServiceLocator<HudRoot>.Instance;
			// ScreenWidthHalf and ScreenHeightHalf are doubled to get the full screen size, so the
			// mask's tap area covers the whole screen.
			Vector2 size = new Vector2(hud.ScreenWidthHalf * 2.0f, hud.ScreenHeightHalf * 2.0f);
			UIButton uiButton = maskTex.GetComponent<UIButton>();
			uiButton.SetSize(size.x, size.y);
			// A tap on the mask calls close directly, so unlike the cancel button no sound is
			// played.
			uiButton.SetValueChangedDelegate ((IUIObject obj) => {
				close ();
			});
		}

		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		{
			title_.Text = messageTable.getMessage("TourMsg_001_Title");
			touristsLabel_.Text = messageTable.getMessage("TourMsg_Party");
			rewardLabel_.Text = messageTable.getMessage("TourMsg_CheckReward");
			onlyResourceTourText_.Text = string.Empty;
			CharaMessage_.Text = string.Empty;
			missionName_.Text = string.Empty;
			manaAmount_.Text = string.Empty;
			goldAmount_.Text = string.Empty;
			timeLimitText_.Text = string.Empty;
			granBg_.Hide(true);
		}
		
		// initIcons must run before setup fills anything, because setup only fills and shows the
		// icons allocated there.
		initBtns();
		initIcons();

		// Androidの戻るボタン対応
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBackButton);

		// ローカライズ拡縮
		SpriteText[] texts = {
			touristsLabel_,
			rewardLabel_
		};

		// Each label's parent button is paired by index with the label in texts, so the two arrays
		// must stay in the same order for scalingButtonToText.
		UIButton[] buttons = {
			touristsLabel_.transform.parent.GetComponent<UIButton>(),
			rewardLabel_.transform.parent.GetComponent<UIButton>()
		};

		localizeTextScale.Instance.scalingButtonToText(buttons, texts, 8.0f);
	}

	/// <summary>
	/// Both buttons react on TAP or RELEASE. Cancel goes through toBackButton (sound, then close)
	/// and decide goes through pushedDecideTourBtn.
	/// </summary>
	private void initBtns()
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		cancelBtn_.Text = messageTable.getMessage("TourMsg_Btn_Cancel");
		decideBtn_.Text = messageTable.getMessage("TourMsg_Btn_Decide");
		cancelBtn_.SetInputDelegate(delegate(ref POINTER_INFO ptr) {
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				toBackButton();
			}
		});
		decideBtn_.SetInputDelegate(delegate(ref POINTER_INFO ptr) {
			if( ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE) {
				pushedDecideTourBtn();
			}
		});
	}

	/// <summary>
	/// Pre-creates every icon hidden. The first loop runs icons_.Length times and uses the same
	/// index into monsterIconObject and recommendIcons_, so both must be at least that long. The
	/// second loop runs STORY_TOUR_REWARD_ITEM_COUNT (4) times over the four reward arrays. Each
	/// reward slot gets both an item icon and a pooled monster icon under the same transform, and
	/// setItemStoryTourIcon later activates one of them.
	/// </summary>
	private void initIcons()
	{
		// パーティのモンスター分のアイコン作成.
		for(int i = 0; i < icons_.Length; i++) {
			monsterIconObject[i] = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			monsterIconObject[i].transform.parent = icons_[i].transform;
			// Vector3.back puts the icon one unit along negative local z from its slot transform.
			monsterIconObject[i].transform.localPosition = Vector3.back;
			monsterIconObject[i].transform.localScale = Vector3.one;
			monsterIconObject[i].gameObject.SetActive(false);
			recommendIcons_[i].gameObject.SetActive(false);
		}
		
		for(int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; i++) {
			itemIconObject[i] = Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "itemIcon")) as GameObject;

			itemIconObject[i].transform.parent = storyTourRewardItemIcon_[i].transform;
			itemIconObject[i].GetComponent<SimpleSprite>().SetSize(94.0f, 94.0f);
			itemIconObject[i].transform.localPosition = Vector3.back;
			itemIconObject[i].transform.localScale = Vector3.one;
			itemIconObject[i].gameObject.SetActive(false);

			mask_[i].gameObject.SetActive(false);// 報酬ランクのマスクを非表示初期化.

			storyTourRewardRankLabel_[i].gameObject.SetActive(false);// 報酬ランクはまだ非表示.

			storyTourRewardItemIcon_[i].gameObject.SetActive(false);// 報酬画像のトランスフォームも非表示初期化.

			storyTourRewardItemAmount_[i].gameObject.SetActive(false);// 報酬数は非表示初期化.
			
			// モンスター
			rewardMonsterIconObject[i] = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
			rewardMonsterIconObject[i].transform.parent = storyTourRewardItemIcon_[i].transform;
			rewardMonsterIconObject[i].transform.localPosition = Vector3.back;
			rewardMonsterIconObject[i].transform.localScale = Vector3.one;
			rewardMonsterIconObject[i].gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Fills the window for the tour currently selected in manager's TourManager. A null argument,
	/// an assort other than resource or story, or a null story tour record closes the window at
	/// once. Resource tours take mana and gold from the tour data and show a body text. Story tours
	/// show mana and gold only while the rank is NOT_CLEAR or NOT_GET_MONSTER, show 0 once rank C
	/// to S is recorded, and also fill the reward slots and masks. Both branches then set the time
	/// text, the party icons and the rank message.
	/// </summary>
	public void setup(GameObject manager, System.Action<System.Collections.Hashtable> deleteTourPartySelectWinodow)
	{
		// 失敗の保険は多めに。
		if(manager == null || deleteTourPartySelectWinodow == null) {
			close();
			return;
		}

		tourManager = manager;
		deleteExceptTourTopWindow = deleteTourPartySelectWinodow;
		
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;

		// 探索IDを取得.
		int missionId = 0;
		int manaAmount = 0;
		int goldAmount = 0;
		float actionTime = 0;
		string missionIdKey = null;

		tourAssort assort = tourManager.GetComponent<TourManager>().getSelectedTourAssort();
		if(assort == tourAssort.RESOURCE_TOUR) {

			ResourceTourData resourceTourData = tourManager.GetComponent<TourManager>().getSelectedResourceTourData();
			missionId = resourceTourData.missionId;
			missionIdKey = missionId.ToString();

			// リソース探索.
			manaAmount = resourceTourData.manaAmount;
			goldAmount = resourceTourData.goldAmount;

			// There are two lookup paths. When IsResourceTourLater28 is true, the name comes from
			// getResourceTreeName and the time comes from the difficulty table keyed by difficult.
			// Otherwise both come from the dispatch table keyed by mission id.
			if(resourceTourData.IsResourceTourLater28()) {
				missionName_.Text = messageTable.getMessage(tourManager.GetComponent<TourManager>().getResourceTreeName(missionIdKey, resourceTourData.IsResourceTourLater28()));
				Tour_list_difficultyTableAccessor diffTable = Singleton<Tour_list_difficultyTableAccessor>.Instance;
				actionTime = diffTable.getTourTime(resourceTourData.difficult.ToString());
			} else {
				// 資源収集木はdifficultを持っていないので、日付表データを使う.
				Tour_list_dispatchTableAccessor dispatchTable = Singleton<Tour_list_dispatchTableAccessor>.Instance;
				missionName_.Text = messageTable.getMessage(dispatchTable.getTourName(missionIdKey));
				actionTime = dispatchTable.getTourTime(missionIdKey);
			}

			// テキスト.
			onlyResourceTourText_.Text = messageTable.getMessage("TourMsg_001_Body");
			
		} else if (assort == tourAssort.STORY_TOUR) {
			
			StoryTourData storyTourData = tourManager.GetComponent<TourManager>().getSelectedStoryTourData();
			if(storyTourData == null) {
				close();
				return;
			}
			missionId = storyTourData.missionId;
			missionIdKey = missionId.ToString();
			
			// ストーリー探索.
			tourClearRank clearRank = storyTourData.latestResultRank;
			Tour_list_charaTableAccessor charaTable = Singleton<Tour_list_charaTableAccessor>.Instance;
			missionName_.Text = messageTable.getMessage(charaTable.getTourName(missionIdKey));

			switch(clearRank) {
			case tourClearRank.NOT_GET_MONSTER: // 解放キーを渡したまま帰ってきてライフが0だった場合.
			case tourClearRank.NOT_CLEAR: // まだ未クリア.
				manaAmount = (int)charaTable.getMana(missionIdKey);// これらはModelsの値なのでModelsないの形式変換する必要はない.
				goldAmount = (int)charaTable.getGold(missionIdKey);
				break;
				
			case tourClearRank.C:
			case tourClearRank.B:
			case tourClearRank.A:
			case tourClearRank.S:
				// Example: latestResultRank B gives mana 0 and gold 0 here, while setMask masks
				// the B and C reward slots.
				manaAmount = 0;
				goldAmount = 0;
				break;
				
			default:
				close();
				break;
			}
			
			// Story tours always take their duration from the chara table, whatever the rank.
			actionTime = charaTable.getTourTime(missionIdKey);
			setItemStoryTourIcon(missionId);
			setMask(clearRank);
		} else {
			close();
			return;
		}

		manaAmount_.Text = StringUtil.ToSeparatorString(manaAmount);
		goldAmount_.Text = StringUtil.ToSeparatorString(goldAmount);
		// The time text is the TourMsg_Time message, two spaces, then actionTime formatted by
		// formatToRemainingTime.
		timeLimitText_.Text = messageTable.getMessage("TourMsg_Time") + "  " + TimeFormatter.Instance.formatToRemainingTime(actionTime);

		// 編成したモンスターのアイコン配置.
		setMonsterPartyIcon(assort);

		// ボーナスランクの計算.
		calculateRank(missionIdKey, assort);
	}

	/// <summary>
	/// Hook for callers outside this class: it invokes the callback stored by setup with {"toTop":
	/// true}. It does nothing before setup stores the callback, or when setup stopped at a null
	/// argument.
	/// </summary>
	public void deleteTourPartySelectWindow()
	{
		if(deleteExceptTourTopWindow != null) {
			deleteExceptTourTopWindow(new System.Collections.Hashtable(){{"toTop", true}});
		}
	}

	/**
	 * ストーリー探索の敵のキャラ達のアイコンを表示.
	 */
	private void setItemStoryTourIcon(int missionId)
	{
		Tour_list_charaTableAccessor charaTable = Singleton<Tour_list_charaTableAccessor>.Instance;
		Reward01_tourTableAccessor reward01Table = Singleton<Reward01_tourTableAccessor>.Instance;
		ItemTableAccessor itemTable = Singleton<ItemTableAccessor>.Instance;
		
		// Lottery ids are read in reverse order, 4 down to 1, so slot 0 gets id 4.
		// setStoryTourItemRankLabel labels slot 0 S through slot 3 C, which pairs id 4 with rank S
		// and id 1 with rank C.
		int[] rewardLotteryIds = new int[] {
	    	(int)charaTable.getRewardLotteryId4(missionId.ToString()),
			(int)charaTable.getRewardLotteryId3(missionId.ToString()),
			(int)charaTable.getRewardLotteryId2(missionId.ToString()),
			(int)charaTable.getRewardLotteryId1(missionId.ToString())
		} ;

		for(int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; i++) {

			// アイテム情報.
			string reward01ItemId = tourManager.GetComponent<TourManager>().getReward01TourId(rewardLotteryIds[i]);
			string itemId = reward01Table.getItemId(reward01ItemId);
			int amount = (int)reward01Table.getCount(reward01ItemId);
			string category = itemTable.getCategory(itemId);
			if(category == "monster") {
				rewardMonsterIconObject[i].setup(itemTable.getParameterId(itemId));
				rewardMonsterIconObject[i].gameObject.SetActive(true);
			} else {
				itemIconObject[i].GetComponent<itemObject>().setSprite(itemId, -1, -1);
				itemIconObject[i].SetActive(true);
			}

			// The count is shown only when it is above 1: amount 3 gives "x3", and amount 1 hides
			// the label.
			if(amount > 1) {
				string format = "x{0}";
				storyTourRewardItemAmount_[i].Text = StringUtil.format(format, amount);
				storyTourRewardItemAmount_[i].gameObject.SetActive(true);
			} else {
				storyTourRewardItemAmount_[i].gameObject.SetActive(false);
			}

			// ランクラベルは常時表示.
			storyTourRewardRankLabel_[i].gameObject.SetActive(true);

			// アイコンは常時表示.
			storyTourRewardItemIcon_[i].gameObject.SetActive(true);
		}
		// ラベルをストーリー探索のラベルにセット.
		setStoryTourItemRankLabel();
	}

	/**
	 * ストーリー探索の報酬のランクにラベルを付ける.
	 */
	private void setStoryTourItemRankLabel()
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		storyTourRewardRankLabel_[0].Text = messageTable.getMessage("TourMsg_RankS");
		storyTourRewardRankLabel_[1].Text = messageTable.getMessage("TourMsg_RankA");
		storyTourRewardRankLabel_[2].Text = messageTable.getMessage("TourMsg_RankB");
		storyTourRewardRankLabel_[3].Text = messageTable.getMessage("TourMsg_RankC");
	}

	/**
	 * 報酬獲得のマスクをセットする.
	 */
	private void setMask(tourClearRank rank)
	{
		MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
		string clearString = messageTable.getMessage("TourMsg_ClearFinish");

		switch(rank) {
		
		case tourClearRank.C:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(false);
			mask_[2].gameObject.SetActive(false);
			mask_[3].gameObject.SetActive(true);
			mask_[3].Text = clearString;
			break;
			
		case tourClearRank.B:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(false);
			mask_[2].gameObject.SetActive(true);
			mask_[3].gameObject.SetActive(true);
			mask_[2].Text = clearString;
			mask_[3].Text = clearString;
			break;
			
		case tourClearRank.A:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(true);
			mask_[2].gameObject.SetActive(true);
			mask_[3].gameObject.SetActive(true);
			mask_[1].Text = clearString;
			mask_[2].Text = clearString;
			mask_[3].Text = clearString;
			break;
			
		case tourClearRank.S:
			mask_[0].gameObject.SetActive(true);
			mask_[1].gameObject.SetActive(true);
			mask_[2].gameObject.SetActive(true);
			mask_[3].gameObject.SetActive(true);
			mask_[0].Text = clearString;
			mask_[1].Text = clearString;
			mask_[2].Text = clearString;
			mask_[3].Text = clearString;
			break;
			
		case tourClearRank.NOT_GET_MONSTER:
		case tourClearRank.NOT_CLEAR:
			mask_[0].gameObject.SetActive(false);
			mask_[1].gameObject.SetActive(false);
			mask_[2].gameObject.SetActive(false);
			mask_[3].gameObject.SetActive(false);
			break;
		}
		
		// ローカライズ拡縮.
		for(int i = 0; i < mask_.Length; i++) {
			// Every mask's text is rescaled, including masks that were just hidden.
			localizeTextScale.Instance.scalingTextToButton(mask_[i], 8.0f);
		}
	}

	/**
	 * 構成モンスター達のアイコンを表示.
	 */
	private void setMonsterPartyIcon(tourAssort assort)
	{
		summonMonsterCache summonMonsterCaches = ServiceLocator<summonMonsterCache>.Instance;
		DeckData deckData = summonMonsterCaches.TourDeckList[(int)assort];

		int monsterCount = 0;
		for(int i = 0; i < icons_.Length; i++) {
			
			summonMonsterStatus status = summonMonsterCaches.getMonsterStatus(deckData.MonsterIds[i]);

			if(status != null) {
				monsterIconObject[monsterCount].setup(status.MonsterId);// 配置しても大丈夫なパターンだけアイコンをセットアップしよう.
				monsterIconObject[monsterCount].gameObject.SetActive(true);
				monsterCount++;
			}
		}
		// セットアップしていなかったアイコンのオブジェクト. 基本的にnullは入っていないので設置されているモンスターオブジェクトが多かったら非表示対象になる.
		for(int i = monsterCount; i < monsterIconObject.Length; i++) {
			if(monsterIconObject[i] != null) {
				monsterIconObject[i].gameObject.SetActive(false);
			}
		}
	}

	/**
	 * ボーナスランク.
	 */
	private void calculateRank(string key, tourAssort assort)
	{
		if(assort == tourAssort.RESOURCE_TOUR) {
			
			ResourceTourData resourceTourData = tourManager.GetComponent<TourManager>().getSelectedResourceTourData();
			
			if(resourceTourData.IsResourceTourLater28()) {
				string difficultKey = resourceTourData.difficult.ToString();
				Tour_list_difficultyTableAccessor diffTable = Singleton<Tour_list_difficultyTableAccessor>.Instance;
				int powerMagficationValue = (int)diffTable.getPointUp(difficultKey);
				
				float monsterPointSum = getPointSelectedTourParty(assort, resourceTourData.bestCharaIds, powerMagficationValue);
				ParameterTable.Array pointArray = diffTable.getClearPoint(difficultKey);
				setCharaMessageByRank(monsterPointSum, pointArray);
			} else {
				Tour_list_dispatchTableAccessor dispatchTable = Singleton<Tour_list_dispatchTableAccessor>.Instance;
				ParameterTable.Array bestCharaIds = dispatchTable.getBestChara(key);
				ParameterTable.Array powerMagficationValue = dispatchTable.getPointUp(key);
				
				float monsterPointSum = getPointSelectedTourParty(assort, bestCharaIds, powerMagficationValue);
				ParameterTable.Array pointArray = dispatchTable.getClearPoint(key);
				setCharaMessageByRank(monsterPointSum, pointArray);
			}
			
		} else if (assort == tourAssort.STORY_TOUR) {
			
			Tour_list_charaTableAccessor charaTable = Singleton<Tour_list_charaTableAccessor>.Instance;
			ParameterTable.Array bestCharaIds = charaTable.getBestChara(key);
			
			ParameterTable.Array powerMagficationValue = charaTable.getPointUp(key);
			
			float monsterPointSum = getPointSelectedTourParty(assort, bestCharaIds, powerMagficationValue);
			ParameterTable.Array pointArray = charaTable.getClearPoint(key);
			setCharaMessageByRank(monsterPointSum, pointArray);
		}
	}
	
	/**
	 * 編成しているモンスター達の戦力ポイントを整えて返す.
	 */
	private float getPointSelectedTourParty(tourAssort assort, System.Collections.Generic.List<int> bestCharaIds, int pointUp)
	{
		summonMonsterCache summonMonsterCaches = ServiceLocator<summonMonsterCache>.Instance;
		DeckData deckData = summonMonsterCaches.TourDeckList[(int)assort];
		MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
		
		float monsterPointSum = 0.0f;
		int recommendIconCount = 0;
		for(int i = 0; i < monsterIconObject.Length; i++) {
			
			summonMonsterStatus status = summonMonsterCaches.getMonsterStatus( deckData.MonsterIds[i] );
			
			// モンスターが編成されていないとき.
			if(status == null) {
				continue;
			}
			
			float monsterPoint = monsterTable.getTourPoint(status.MonsterId) * status.Level;
			int searchCount = 0;
			for(int k = 0; k < bestCharaIds.Count; k++) {
				int id = bestCharaIds[k];
				if(id == monsterTable.getId_num(status.MonsterId)) {
					monsterPoint *= pointUp;
					recommendIcons_[recommendIconCount].gameObject.SetActive(true);
					// Stopping at the first match means duplicate ids in bestCharaIds do not apply
					// the multiplier twice.
					break;
				}
				searchCount++;
			}
			monsterPointSum += monsterPoint;
			recommendIconCount++;
		}
		return monsterPointSum;
	}

	/**
	 * 決定ボタン.
	 */
	private void pushedDecideTourBtn()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		StartCoroutine(tourManager.GetComponent<TourManager>().acceptTourFromServer()) ;
	}

	/// <summary>
	/// Cancel path shared by the cancel button and the Android back key: it plays a sound, then
	/// calls close.
	/// </summary>
	private void toBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		close();
	}

	/// <summary>
	/// Pops the back-key action first. It then calls free before Destroy, so the pooled icons are
	/// unparented and returned instead of being destroyed with the window.
	/// </summary>
	private void close()
	{
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		free();
		Destroy(transform.gameObject);
	}

	/// <summary>
	/// Unparents the six party icons and four reward monster icons, calls their own free, and
	/// returns them to MonsterIconPool. It also destroys the four instantiated item icons. Every
	/// entry is nulled, so a second call does nothing.
	/// </summary>
	public void free()
	{
		for (int i = 0; i < PARTY_MONSTER_MAX_COUNT; i++)
		{
			if(monsterIconObject[i] != null)
			{
				monsterIconObject[i].transform.parent = null;
				monsterIconObject[i].free();
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject[i]);
				monsterIconObject[i] = null;
			}
		}
		
		for (int i = 0; i < STORY_TOUR_REWARD_ITEM_COUNT; i++)
		{
			if(rewardMonsterIconObject[i] != null)
			{
				rewardMonsterIconObject[i].transform.parent = null;
				rewardMonsterIconObject[i].free();
				ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(rewardMonsterIconObject[i]);
				rewardMonsterIconObject[i] = null;
			}
			if(itemIconObject[i] != null) {
				Destroy(itemIconObject[i]);
				itemIconObject[i] = null;
			}
		}
	}
}
