/*
 * Handles a nest building's rank rewards and ranker effect. Each grade load copies CurGrade into
 * the owner's HomeMap.NestGrade. A finished upgrade refreshes battle points and shop markers and
 * requests the reward list from the server. The reward list becomes drops_, and the first entry's
 * item is shown as an icon balloon. acceptReward claims that first reward and records the received
 * id in lastId_, and updateIcon then drops it and shows the next. Outside battle mode, Unity's
 * Update plays a ranker particle above the building while the owner is a ranker and stops it when
 * the owner is not or when the building is not rendered.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * 建物：リゾット.
 */
public class PoliticBuildingNest : PoliticBuildingComponent {
	/**
	 * プロパティ. 親.
	 */
	public PoliticBuilding Building { get; private set; }

	/**
	 * チャンピオンズリーグのランカ演出用エフェクトの位置.
	 */
	public Vector3 RankerEffectOffset = new Vector3( 0, 192, -17 );

	// ランクイベントの報酬取得用スクリプト
	
	public bool isRewardExit = false;
	/// <summary>
	/// drops_ holds the pending rewards; index 0 is the reward shown in the balloon and the one
	/// acceptReward claims.
	/// </summary>
	public List<DropData> drops_ = null;

	//前回取得したランクIDを覚えておく
	private int lastId_ = -1;
	
	//ランクイベントのアイコン表示済みフラグ
	private bool hasOpenRewardIcon = false;

	//ランカエフェクト再生用ハンドル
	private ParticlePlayer.Handle rankerEffect = null;

	/*
	 * 初期セットアップ.
	 */
	public void setup(PoliticBuilding building) {
		this.Building = building;
		this.Building.Handlers.LoadGradeHandler += this.onLoadGrade;
		building.Handlers.EndUpgradeHandler += onEndUpgrade;

		// The grade is recorded at once instead of waiting for the first load event.
		this.onLoadGrade();
	}

	private void Update() {
		PoliticMap politicMap = ServiceLocator<PoliticMap>.InstanceOrNull;
		// Nothing happens without a map or during battle mode.
		if (politicMap == null || politicMap.IsModeBattle) return;

		// 不可視状態.
		if (!Building.IsRender) {
			// A hidden building stops the effect and nulls the handle, so the effect starts again
			// once the building is visible and the owner is still a ranker.
			if (this.rankerEffect != null && this.rankerEffect.IsActive) {
				Building.MotionTypeId = 1;
				this.rankerEffect.stop();
				this.rankerEffect = null;
			}

			return;
		}
		
		// Losing ranker status stops the effect and brings back the feature balloon if the
		// building allows one. Gaining it starts the particle at the building position plus
		// RankerEffectOffset and hides the feature balloon.
		if (!politicMap.OwnerUser.Status.IsRankerPlayer && rankerEffect != null && rankerEffect.IsActive) {
			Building.MotionTypeId = 1;
			rankerEffect.stop();
			rankerEffect = null;

			if (Building.OptionRoot.FeatureBalloon.Instance == null && Building.IsShowFeatureBalloonBuilding && Building.CanShowFeatureBalloon) {
				Building.OptionRoot.FeatureBalloon.alloc();
			}
		}
		else if (politicMap.OwnerUser.Status.IsRankerPlayer && rankerEffect == null){
			Building.MotionTypeId = 1;
			ParticlePlayer particle = politicMap.ParticlePlayer;
			rankerEffect = particle.play(getRankerParticleName(), Building.Position+RankerEffectOffset, Vector3.one, Color.white);
			
			if (Building.OptionRoot.FeatureBalloon.Instance != null) {
				Building.OptionRoot.FeatureBalloon.free(); 
			}
		}
		
		// While active, the effect follows the building's position and MotionTypeId is held at 1.
		if (rankerEffect != null && rankerEffect.IsActive) {
			if (Building.MotionTypeId != 1) Building.MotionTypeId = 1;
			rankerEffect.Position = Building.Position+RankerEffectOffset;
		}
	}

	/**
	 * 削除.
	 */
	public override void destroy() {
		if (null != Building) {
			this.Building.Handlers.LoadGradeHandler -= this.onLoadGrade;
			Building.Handlers.EndUpgradeHandler -= onEndUpgrade;
		}

		// Any reward balloon is freed along with the handlers.
		if (null != Building && this.Building.OptionRoot.Balloon.Instance != null) {
			this.Building.OptionRoot.Balloon.free();
		}
		
		if (rankerEffect != null) {
			rankerEffect.stop();
			rankerEffect = null;
		}
		
		base.destroy();
	}	


	/*
	 * グレード更新ハンドラ.
	 */
	private void onLoadGrade() {
		PoliticMap map = PoliticMap.Instance;
		int grade = this.Building.CurGrade;

		map.OwnerUser.HomeMap.NestGrade = grade;
	}

	/*
	 * 建設/強化終了ハンドラ.
	 */
	private void onEndUpgrade() {
		// Clearing the flag lets loadNestRewardByHashRealTime below query the server, since it
		// returns early while an icon is shown.
		this.hasOpenRewardIcon = false;
		UserDataHolder.Own.Status.BattlePoint.loadInfo();
		HudNewMarkerManager.Instance.checkShopNewItem();
		loadNestRewardByHashRealTime();
	}
	
	
	/*
	 * ランク報酬のリストをHashTableとして読み込む(キャッシュした値)
	 **/
	private void initIcon(HashAccessor hash)
	{
		// リストを作成
	    if(this.drops_ != null){
	    	this.drops_.Clear();
	    }
	    // The list is replaced every time, so after initIcon drops_ is never null, and it is empty
	    // when hash is null.
	    this.drops_ = new List<DropData>();
	
		string itemId = string.Empty;

		if (hash != null) {
			// Drops are added in the order getSortedIntStringKeys returns, so the first key's drop
			// becomes the shown icon.
			List<string> rewardresults = hash.getSortedIntStringKeys();
			
	        foreach (string key in rewardresults)
	        {
	        	DropData drop = new DropData(hash[key].Hashtable, false);
	            this.drops_.Add(drop);
	        }

	        // Only a non-empty list marks a reward as present and sets hasOpenRewardIcon, which
	        // blocks further reloads. A balloon that already exists is left unchanged.
	        if (this.drops_.Count > 0) {
	        	// ランク報酬リストの先頭から sprite の値を取り出す
	        	itemId = this.drops_[0].Rewards[0].ItemId;

	        	isRewardExit = true;
	        	this.hasOpenRewardIcon = true;
				
				if (this.Building.OptionRoot.Balloon.Instance == null) {
					this.Building.OptionRoot.Balloon.alloc(PoliticBalloon.BalloonType.Icon, itemId);
				}
			}
		}	
	}
	
	/*
	 * ランク報酬アイコンを更新
	 **/
	public void updateIcon()
	{
		// The list advances only when lastId_, set by acceptReward, equals the head reward's id.
		// Example: with pending ids 7 and 8, a receipt of 7 sets lastId_ to 7, and this call
		// removes 7 and shows 8's item.
		if(this.lastId_ != this.drops_[0].Rewards[0].id_)
		{
			return;
		}

		this.drops_.Remove( this.drops_[0] );
        if(this.drops_.Count > 0)
        {
			// ランク報酬リストの先頭から sprite の値を取り出す
			string itemId = this.drops_[0].Rewards[0].ItemId;

			if (this.Building.OptionRoot.Balloon.Instance != null) {
				this.Building.OptionRoot.Balloon.free();
				this.Building.OptionRoot.Balloon.alloc(PoliticBalloon.BalloonType.Icon, itemId);
			}
        }
        else
        {
			// An emptied list clears isRewardExit and the balloon; hasOpenRewardIcon stays set
			// until onEndUpgrade clears it.
			isRewardExit = false;

			if (this.Building.OptionRoot.Balloon.Instance != null) {
				this.Building.OptionRoot.Balloon.free();
			}
		}
	}

/*
	 * ランク報酬の有無をチェックしアイコンのセットとリストデータを保存する
	 *
	 * 
	 * GetCSUpgradeRewardList の WebApiResponse をそのまま引数へ渡してください。
	 **/
	public void loadNestRewardByHash(HashAccessor rewardHashAccessor)
	{
		// ランク報酬のチェック
		//受け取っていない報酬分のアイコンが表示されていたら何もしない
		if(this.hasOpenRewardIcon)return;
		
		// This takes a response already in hand and sends no request.
		initIcon(rewardHashAccessor);
	}

	/*
	 * ランク報酬の有無をチェックしリストをリアルタイムで更新、アイコンのセットとリストデータを保存する
	 **/
	public void loadNestRewardByHashRealTime()
	{
		//リアルタイムにランク報酬をチェックしアイコンを表示・表示情報を保存
		//受け取っていない報酬分のアイコンが表示されていたら何もしない
		if(this.hasOpenRewardIcon)return;

		// The loading panel and input lock are released in the callback before the result is
		// checked, so a null result leaves the UI usable and drops_ unchanged.
		ConnectingPanel cPanel = ServiceLocator<ConnectingPanel>.Instance;
		cPanel.onEnable(ConnectingPanel.PanelType.Loading);
        var queue = ServiceLocator<RpcQueue>.Instance;
        queue.sequential(delegate(object sender){
            {
				WebApiClient webApiClient = (WebApiClient)sender;
				UIManager.instance.LockInput();
				
				webApiClient.getCSUpgradeRewardList(delegate(object result) {
					UIManager.instance.UnlockInput();
					cPanel.onDisable();
					
					if (result == null) { 
						// 何らかのエラー
						// 特にエラー表示しない
						return;
					}
					
					HashAccessor accessor = new HashAccessor((Hashtable)result);
					// The list is rebuilt only when the response has a reward_list key.
					if(accessor.hasKey("reward_list")){
						initIcon(accessor.getHashAccessor("reward_list"));
					}
				});
            }
        });
	}	
	
	private void startErrorWindow(int code)
	{
	}
	
	/*
	 * ランク報酬の受け取り処理
	 **/
	public void acceptReward(System.Action<DropData> callback) {

		ConnectingPanel cPanel = ServiceLocator<ConnectingPanel>.Instance;
		cPanel.onEnable(ConnectingPanel.PanelType.Loading);
        var queue = ServiceLocator<RpcQueue>.Instance;
        queue.sequential(delegate(object sender){
            {
				WebApiClient webApiClient = (WebApiClient)sender;
				UIManager.instance.LockInput();
				
				// The request claims the first reward of drops_[0], so drops_ must hold at least
				// one entry.
				webApiClient.acceptCsUpgradeReward(drops_[0].Rewards[0].id_,  delegate(object result) {
					UIManager.instance.UnlockInput();
					cPanel.onDisable();
					
					if (result == null) { 
						// 何らかのエラー
						// 特にエラー表示しない
						return;
					}
					
					//payment_unreceived_countによる更新
					HudNewMarkerManager.Instance.loadShopNewItem(null);
					
					HashAccessor accessor = new HashAccessor((Hashtable)result);
					if(accessor.hasKey("receive_reward"))
					{
						HashAccessor drp = accessor.getHashAccessor("receive_reward");
						DropData drop = null;
						// A DropData is built for each received entry, so drop ends as the last
						// one, and lastId_ ends as the id of the last reward under rewards.
						foreach (string key in drp.Keys)
			            {
	        				drop = new DropData(drp[key].Hashtable, false);
	        				
	        				if(accessor.getHashAccessor("receive_reward")[key].hasKey("rewards"))
							{
								HashAccessor rewards = accessor.getHashAccessor("receive_reward")[key].getHashAccessor("rewards");
								foreach(string key2 in rewards.Keys)
								{
									this.lastId_ = rewards[key2].getInt("id");
								}
							}
						}
        				

						// The callback runs only when a drop was built and the last received id
						// matches the pending head, which is the condition updateIcon checks to
						// advance.
						if(drop != null && lastId_ == this.drops_[0].Rewards[0].id_)
		                {
		                	if(callback != null)callback(drop);
		                	return;
		                }
		                return;
					}
				});
            }
        });
	}
	
	//ランカエフェクト取得
	private string getRankerParticleName()
	{
		var rankTable = Singleton<League_ranker_decorationTableAccessor>.Instance;
		
		var politicMap = ServiceLocator<PoliticMap>.InstanceOrNull;
		
		string effectParticleName = string.Empty;
		// Walks the table keys and returns the first row whose min to max range contains
		// ChampionsLeagueRank; for example, rank 5 matches a row from 1 to 10. If no row matches,
		// the last name read is returned.
		foreach(string key in rankTable.Keys)
		{
			effectParticleName = rankTable.getParticle_name(key);
			if(rankTable.getRank_min(key) <= politicMap.OwnerUser.Status.ChampionsLeagueRank && rankTable.getRank_max(key) >= politicMap.OwnerUser.Status.ChampionsLeagueRank) {
				return effectParticleName;
			}
		}
		
		return effectParticleName;
	}
}
