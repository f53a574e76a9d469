/*
 * Shows a scrolling list of legend monsters in one of two modes: evolving owned base monsters into
 * legends, or powering up legends already owned. onStart sets up the header and back key, reloads
 * legend data into the shared cache, fetches the collection ids into library_, then builds the
 * items in createList before it positions the masks and cameras. In evolution mode,
 * listItemSetEvolution picks the base monster to offer and a CantEvolReason for each item. The
 * item callbacks send requests through RpcQueue, write the result back into cache_ and the wallet,
 * and then refresh the item or rebuild the whole list. Both cameras stay disabled until setCamera
 * runs at the end of onStart.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class SummonMonsterLegendPage : HudScenePrefab
{
	/// <summary>
	/// Read from the init Hashtable in onStart; it decides the header, the item prefab, which
	/// legends get an item and which callbacks each item receives.
	/// </summary>
	public enum PageType
		{
			Evolution,
			Powerup
		}
		/// <summary>
		/// Passed to each evolution item by listItemSetEvolution; None means a usable base monster
		/// was found. When several reasons apply, the order of the checks decides which one is
		/// shown.
		/// </summary>
		public enum CantEvolReason
		{
			None,
			NotHaveMonster,
			NotEnoughLevelOrUnit,
			ContainGuildBattleReinforce,
			ContainGuildBattleDeck,
			ContainTour,
			ContainMiniRankingDeck,
			NotEnoughCost,
			NotEnoughItem,
			NotEnoughMonster,
			ContainDefenseMonster,
			AlreadyEvol
		}
		/// <summary>
		/// Key of the init Hashtable entry that onStart casts to PageType; if the entry is missing,
		/// unboxing null throws.
		/// </summary>
		public static readonly string pageTypeKey_g = "legendPage";

		private const string evolItemName = "summonMonsterLegendItem_Evolution";
		private const string powerupItemName = "summonMonsterLegendItem_Powerup";
	
		/// <summary>
		/// Filled by createList and cleared on rebuild and on close; slider_ is bound to it only
		/// after the first build.
		/// </summary>
		[SerializeField] private UIScrollList legendList_;
		[SerializeField] private ScrollListSlider slider_;
		/// <summary>
		/// Each mask is resized to the screen height minus 80 and placed 40 below the main camera
		/// in onStart.
		/// </summary>
		[SerializeField] private BTButton[] masks_;
		[SerializeField] private Camera scrollCamera_;
		/// <summary>
		/// Its bounds set the scroll camera's viewport and orthographic size in setCamera.
		/// </summary>
		[SerializeField] private BoxCollider rectCollider_;
		[SerializeField] private Camera rootCamera_;
		[SerializeField] private GameObject bgObj_;
	
		private GameObject listItemObject_;
	
		private Dictionary<string, int> legendIds_;
	
		private summonMonsterCache cache_;
		private MonsterTableAccessor monsterTable_;
		private LegendTableAccessor legendTable_;
	
		/// <summary>
		/// Same list object as cache_.MonstersList, taken in createList, so changes made through
		/// cache_ can show up here.
		/// </summary>
		private List<summonMonsterStatus> monsterList_;

		private PageType nowPageType_;

		/// <summary>
		/// Kept so that item textures can be freed before a rebuild and on close.
		/// </summary>
		private List<SummonMonsterLegendItem> items_;

		/// <summary>
		/// Monster ids from the collection response; each item gets a flag for whether its legend
		/// id is in it, and a finished evolution adds the new id.
		/// </summary>
		private List<string> library_;
	
		protected override IEnumerator onStart (Hashtable initHash)
		{
			// Kept off so nothing is drawn until the list and cameras have been placed at the end
			// of onStart.
			scrollCamera_.enabled = false;
			rootCamera_.enabled = false;
			nowPageType_ = (PageType)initHash [pageTypeKey_g];
			HudMain.Instance.pushLayout("header", null);
			var msgTbl = Singleton<MessageTableAccessor>.Instance;
			string headerMsg;
			string htmlId;
			if(nowPageType_ == PageType.Evolution)
			{
				headerMsg = "HeaderMsg_089";
				htmlId = "Html_Guide51";
			}
			else
			{
				headerMsg = "HeaderMsg_088";
				htmlId = "Html_Guide50";
				
			}
			HudMain.Instance.Generic.setupHeader (msgTbl.getMessage(headerMsg), () => toBack(), null,
                                  () => HudMain.Instance.Generic.openHelpWindow(htmlId));
			// The returned id is needed to pop this exact back-key action in onClose.
			androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction (()=>toBack());
			legendTable_ = Singleton<LegendTableAccessor>.Instance;
			monsterTable_ = Singleton<MonsterTableAccessor>.Instance;
			cache_ = ServiceLocator<summonMonsterCache>.Instance;
		
			// The loading panel stays up until both requests and the list build are done;
			// onDisable follows once the masks are placed.
			ServiceLocator<ConnectingPanel>.Instance.onEnable (ConnectingPanel.PanelType.Loading);
			bool isLoading = true;
			// The coroutine polls a flag each frame, which the completion callback clears.
			cache_.refleshLegendData(()=>isLoading = false);
			while(isLoading)
				yield return null;

			isLoading = true;
			library_ = new List<string>();
			// The response holds a "collection" hash keyed by the index strings from "0" to
			// Count-1, and each entry carries an "id".
			ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender){
						WebApiClient client = (WebApiClient)sender;
						client.getMonsterCollection((object res)=>{
								isLoading = false;
								HashAccessor hash = new HashAccessor((Hashtable)res);
								HashAccessor collection = hash["collection"];
								for(int i = 0; i < collection.Count; i++)
									library_.Add(collection[i.ToString()].getString("id"));
							});
					});
			while(isLoading)
				yield return null;
		
			// Waits for createList in full, which ends only once every item has reported its card
			// image as ready.
			yield return StartCoroutine(createList());
		
			// Example: a half height of 480 gives 880. The 80 taken off equals twice the 40 that
			// each mask is moved below the camera.
			float size = ServiceLocator<HudRoot>.Instance.ScreenHeightHalf * 2 - 80;
			foreach(var mask in masks_)
			{
				mask.SetSize(mask.width, size);
				Vector3 pos = mask.transform.position;
				Vector3 cameraP = Camera.main.transform.position;
				pos.y = cameraP.y - (40);
				mask.transform.position = pos;
			}

			slider_.setup(legendList_);
			ServiceLocator<ConnectingPanel>.Instance.onDisable ();
		
			// One-time guides open only outside tutorial mode, and they are not awaited.
			if(!Singleton<InsertEventParameter>.Instance.isTutorialMode)
			{
				if(nowPageType_ == PageType.Evolution)
					StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.LegendTransformation, null, null));
				else
					StartCoroutine(Singleton<OneTimeGuideManager>.Instance.Open(OneTimeGuideManager.Type.LegendPowerUp, null, null));
			}
			
			// The background follows the root camera's x. The list keeps its z, has its local x
			// and y reset, and is then moved right by the scroll camera's x offset from the main
			// camera.
			bgObj_.transform.SetLocalPosX(rootCamera_.transform.localPosition.x);
			legendList_.transform.localPosition = Vector3.forward * legendList_.transform.localPosition.z;
			legendList_.transform.localPosition += Vector3.right * (scrollCamera_.transform.position.x - Camera.main.transform.position.x);

			scrollCamera_.enabled = true;
			rootCamera_.enabled = true;
			setCamera();
		}
	
		/// <summary>
		/// アイテム作成おおもと
		/// </summary>
		private IEnumerator createList()
		{
			// Builds one item per legend table key: every key in evolution mode, owned legends
			// only in powerup mode. It yields until all card images have loaded.
			monsterList_ = cache_.MonstersList;
		
			var legendMonsterId_ = new List<string>(Singleton<LegendTableAccessor>.Instance.Keys);
		
			//キャッシュできているかチェック用
			var loadingId = new List<string>(legendMonsterId_);
		
			items_ = new List<SummonMonsterLegendItem>();

			string itemName;
			if(nowPageType_ == PageType.Evolution)
				itemName = evolItemName;
			else
				itemName = powerupItemName;

			listItemObject_ = SceneResources.load<GameObject>(itemName);

			for(int i = 0; i < legendMonsterId_.Count; i++)
			{
				// Null when the player does not own this legend monster.
				var st = monsterList_.Find((status)=>status.MonsterId == legendMonsterId_[i]);

				if(nowPageType_ == PageType.Powerup && st == null)
				{
					loadingId.Remove(legendMonsterId_[i]);
					continue;
				}

				var go = GameObject.Instantiate(listItemObject_) as GameObject;
				var item = go.GetComponent<SummonMonsterLegendItem>();

				//カード画像があらかじめキャッシュが終わっているかをチェックする用
				item.setup(legendMonsterId_[i], st, library_.Contains(legendMonsterId_[i]),
				           (id) => {loadingId.Remove(id);});

				// An owned legend cannot be evolved again, so it gets AlreadyEvol and only the
				// recovery callback; an unowned one is checked by listItemSetEvolution and gets
				// the evolution callback.
				if(nowPageType_ == PageType.Evolution)
				{
					//すでにレジェンド化済みならば進化は無し
					if(st != null)
					{
						item.setEvolutionButton(string.Empty, st, null, -1, CantEvolReason.AlreadyEvol);
						item.setCallback(null, null, null, recoveryCutTime);
					}
					else
					{
						listItemSetEvolution(legendMonsterId_[i], ref item);
						item.setCallback(evolution, null, null, null);
					}
				}
				else
				{
					// Powerup items always have a non-null status, because unowned legends were
					// skipped above.
					item.setPowerup(st);
					item.setCallback(null, powerup, powerupCutTime, recoveryCutTime);
				}

				legendList_.AddItem(go);
				items_.Add(item);
			}
		
			// The loop ends only when every created item has called back.
			while(loadingId.Count != 0)
				yield return null;
		
			legendList_.UpdateCamera ();
		}
	
		#region 進化用
	
		/// <summary>
		/// Chooses which owned copy of the base monster to offer and why it may be blocked. Each
		/// check narrows the candidates; the first check that leaves none sets the reason and shows
		/// maxList[0].
		/// </summary>
		private void listItemSetEvolution(string legendMonsterId, ref SummonMonsterLegendItem item)
		{
		
			var targetMonsterId = legendTable_.getPrevMonsterId(legendMonsterId);
			var find = monsterList_.FindAll((status)=>status.MonsterId == targetMonsterId);
			// Looks up the cost and materials of the base monster (the previous form), not of the
			// legend.
			var cost = monsterTable_.getEvoCost(targetMonsterId);
			Dictionary<string, int> materialItemId = new Dictionary<string, int >();
			// Materials come as a flat list of id and count pairs; [a, 3, b, 1] becomes {a:3,
			// b:1}. A repeated id makes Dictionary.Add throw.
			var itemAry = monsterTable_.getEvoMaterials(targetMonsterId);
			for(int i = 0; i < itemAry.Count; i += 2)
				materialItemId.Add(itemAry[i].ToString(), int.Parse(itemAry[i + 1].ToString()));
		
			//対象のモンスターを一切持っていないなら
			if(find == null || find.Count == 0)
			{
				item.setEvolutionButton(targetMonsterId, null, materialItemId, cost, CantEvolReason.NotHaveMonster);
				return;
			}
		
			//そもそも素材となる進化前モンスターにレベルが足りているか
			var maxList = find.FindAll((st)=>st.Level == st.MaxLevel && st.Unit == st.MaxUnit);
			if(maxList.Count == 0)
			{
				// Shows the highest-level copy; with levels 10 and 25, the 25 copy comes first.
				if(find.Count > 1)
					find.Sort((x, y)=>y.Level - x.Level);
				item.setEvolutionButton(targetMonsterId, find[0], materialItemId, cost, CantEvolReason.NotEnoughLevelOrUnit);
				return;
			}
		
			//該当するモンスターの中にツアーロックダウンしていないモンスターがいるかどうか
			var tourList = cache_.getTourLockdMemberList();
			var cantUseTourList = maxList.FindAll((st)=>!tourList.Contains(st.Id));
			if(cantUseTourList.Count == 0)
			{
				item.setEvolutionButton(targetMonsterId, maxList[0], materialItemId, cost, CantEvolReason.ContainTour);
				return;
			}
		
			//ツアーロックダウンしていない中でかつ
			//ギルド対戦の編成中でないモンスターがいるかどうか
			var cantUseGuildBattleList = cantUseTourList.FindAll((st)=> !cache_.GuildBattleFirstDeck.MonsterIds.Contains(st.Id)
			                                       && !cache_.GuildBattleSecondDeck.MonsterIds.Contains(st.Id)
			                                       && !cache_.GuildBattleReinforcements.ContainsValue(st.Id));
			if(cantUseGuildBattleList.Count == 0)
			{
				// The reason depends only on whether maxList[0] is a reinforcement, not on which
				// filter removed each copy.
				var isGuildBattleReinforce = cache_.GuildBattleReinforcements.ContainsValue(maxList[0].Id);
				item.setEvolutionButton(targetMonsterId, maxList[0], materialItemId, cost,
				                        isGuildBattleReinforce ? CantEvolReason.ContainGuildBattleReinforce : CantEvolReason.ContainGuildBattleDeck);
				return;
			}
		
			//ギルドツアーの編成中でないモンスターがいるかどうか
			var cantUseGuildTournamentList = cantUseGuildBattleList.FindAll((st)=> !cache_.GuildTournamentFirstDeck.MonsterIds.Contains(st.Id)
			                                             && !cache_.GuildTournamentSecondDeck.MonsterIds.Contains(st.Id)
			                                             && !cache_.GuildTournamentReinforcements.ContainsValue(st.Id));
			if(cantUseGuildTournamentList.Count == 0)
			{
				var isGuildTournamentReinforce = cache_.GuildTournamentReinforcements.ContainsValue(maxList[0].Id);
				item.setEvolutionButton(targetMonsterId, maxList[0], materialItemId, cost,
				                        isGuildTournamentReinforce ? CantEvolReason.ContainGuildBattleReinforce : CantEvolReason.ContainGuildBattleDeck);
				return;
			}
		
			// Gathers the monster ids from every mini ranking deck into one list.
			List<int> miniRankingIds = new List<int>();
			for(int i = 0; i < cache_.MiniRankingDeck.Count; i++)
				miniRankingIds.AddRange(cache_.MiniRankingDeck[i].MonsterIds);

			//ミニランキング戦のデッキに入っていないか
			var cantUseMiniRankingDeckList = cantUseGuildTournamentList.FindAll((st)=>!miniRankingIds.Contains(st.Id));
			if(cantUseMiniRankingDeckList.Count == 0)
			{
				item.setEvolutionButton(targetMonsterId, maxList[0], materialItemId, cost, CantEvolReason.ContainMiniRankingDeck);
				return;
			}
		
			//防衛で使っていないか
			var defenseMonsters = cache_.getDefenseMonsterIds();
			// Any copies left after this filter are free of every lock checked above.
			var cantUseDefenseList = cantUseMiniRankingDeckList.FindAll((st)=>!defenseMonsters.Contains(st.Id));
			if(cantUseDefenseList.Count == 0)
			{
				item.setEvolutionButton(targetMonsterId, maxList[0], materialItemId, cost, CantEvolReason.ContainDefenseMonster);
				return;
			}
		
			var canUserList = cantUseDefenseList;
			// With a single candidate it is used at once; the rental check below runs only when
			// there are two or more.
			if(canUserList.Count == 1)
			{
				item.setEvolutionButton(targetMonsterId, canUserList[0], materialItemId, cost, CantEvolReason.None);
				return;
			}
		
			// Removes only the first rental copy it finds.
			int rentalIndex = canUserList.FindIndex((status)=>cache_.IsContainsRentalMonsters(status.Id));
			if(rentalIndex >= 0)
				canUserList.RemoveAt(rentalIndex);
			//使っていないもののうち検索順（編成順）に取得する
			canUserList.Sort((x, y)=>
				                    {
					var deckIdX = getIndeckId(x.Id);
					var deckIdY = getIndeckId(y.Id);
					var sub = deckIdX - deckIdY;
					if(sub == 0) sub = x.Id - y.Id;
					return sub;
				});
			item.setEvolutionButton(targetMonsterId, canUserList[0], materialItemId, cost, CantEvolReason.None);
		}
	
		/// <summary>
		/// Returns the index of the first deck in cache_.DeckList that contains the id, or -1 if no
		/// deck does.
		/// </summary>
		private int getIndeckId(int id)
		{
			var deckList = cache_.DeckList;
			for(int i = 0; i < deckList.Count; i++)
				if(deckList[i].MonsterIds.Contains(id))
					return i;
		
			return -1;
		}
	
		/// <summary>
		/// Evolution button callback. main and mask are textures handed over by the item, and
		/// itemIds is only passed on to the effect. The panel is hidden on both success and
		/// failure, but the effect starts only on success.
		/// </summary>
		private void evolution(summonMonsterStatus status, bool isRental, List<string> itemIds, List<summonMonsterStatus> materialMonsters,
		                       Texture2D main, Texture2D mask)
		{
			var panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable (ConnectingPanel.PanelType.Loading);
			StartCoroutine(evolution(status, isRental, materialMonsters,
			                         (prevMain, prevMask, newStatus)=>
			               		{
								if(newStatus != null)
									toEvolEffect(newStatus, itemIds, main, mask, prevMain, prevMask);
			               		panel.onDisable();
			               	}));
		}
	
		/// <summary>
		/// Runs the legend transform request, then loads the effect images of the monster as it was
		/// before the change. The id is read before the call because the status is replaced
		/// afterwards.
		/// </summary>
		private IEnumerator evolution(summonMonsterStatus monster, bool isRental, List<summonMonsterStatus> materialMonsters, System.Action<Texture2D, Texture2D, summonMonsterStatus> callback)
		{
			var baseMonster = monster.MonsterId;
		
			bool isEnd = false;
			summonMonsterStatus newStatus = null;
			evolutionCallApi(monster, materialMonsters, (st)=>{isEnd = true;newStatus = st;});
			while(!isEnd)
				yield return null;
		
			// On failure the callback gets all nulls and no images are loaded.
			if(newStatus == null)
			{
				callback.Invoke(null, null, null);
			    yield break;
			}
		
			Texture2D main = null;
			Texture2D mask = null;
			isEnd = false;
			LoadMonsterImage.loadMonsterImage(baseMonster, LoadMonsterImage.effImageExtention_g, LoadMonsterImage.effImageMaskExtention_g,
			        (string id, Texture2D tex1, Texture2D tex2)=>
				{
					main = tex1;
					mask = tex2;
					isEnd = true;
				});
			while(!isEnd)
				yield return null;
		
			callback.Invoke(main, mask, newStatus);
		}
	
		/// <summary>
		/// Sends the base monster and the server ids of the material monsters. A null result or any
		/// nonzero result code is reported as null; on success the wallet, item amounts and cached
		/// monsters are all updated from the response.
		/// </summary>
		private void evolutionCallApi(summonMonsterStatus monster, List<summonMonsterStatus> materialMonsters, System.Action<summonMonsterStatus> callback)
		{
			var materialIds = new System.Collections.ArrayList();
			foreach(var mStatus in materialMonsters)
				materialIds.Add(mStatus.Id);
		
		    ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		                                                {
			            WebApiClient client = (WebApiClient)sender;
					
			            client.monseterTransformLegend (monster.Id,materialIds, delegate(object result){
				            if (result == null){
				           		callback.Invoke(null);
				                return;
				            }
					
							HashAccessor hash = new HashAccessor(result as System.Collections.Hashtable);
				            int responseCode = hash.getInt ("result");
							
							if(responseCode != 0)
							{
								callback.Invoke(null);
								return;
							}
							
							var newStatus = new summonMonsterStatus(hash.getHash("result_monster"));
							// The response's legend data is keyed by the new monster id as a
							// string.
							newStatus.setLegendDataFromServer(hash["legend"].getHash(newStatus.Id.ToString()), true);
							
							HashAccessor resources = hash["resources"];
							UserStatus userStatus = UserDataHolder.Own.Status;
							userStatus.WalletGold.Value = resources.getInt(DataModel.MoneyType.Gold.Name);
							userStatus.WalletMana.Value = resources.getInt(DataModel.MoneyType.Mana.Name);
							userStatus.WalletGran.Value = resources.getInt(DataModel.MoneyType.Gran.Name);
							userStatus.WalletGem.Value = resources.getInt(DataModel.MoneyType.Gem.Name);
							
							HashAccessor itemHasAccessor = hash["items"];
							UserItemBag itemBag = UserDataHolder.Own.ItemBag;
							List<string> itemKeyList = itemHasAccessor.getKeyList();
							foreach (string itemKey in itemKeyList)
							{
								// Only the item keys present in the response are updated, each set
								// to its "amount".
								var item = itemBag.getForUpdate(itemKey);
								item.Amount = itemHasAccessor[itemKey].getInt("amount");
							}
					
					
							// Consumed monsters are removed from the cache by the ids listed in
							// "used_ids".
							if(hash["used_ids"].Count > 0)
							{
								var usedAccessor = hash["used_ids"];
								var keyList = usedAccessor.getKeyList();
								foreach(var key in keyList)
									cache_.removeStatus(usedAccessor.getInt(key));
							}
					
							if(hash.getBool("unset_rental"))
							{
								cache_.removeRentalMonsters(monster.Id);
							}
					
							// The new status replaces the old one only after the used monsters
							// have been removed.
							cache_.replaceStatus(newStatus);
							callback.Invoke(newStatus);
				  		});
		            });
		}
	    
		/// <summary>
		/// Textures arrive in the order main, mask, previous main, previous mask. When the effect
		/// scene closes, the list is rebuilt from scratch, and the legend's one-time guide opens if
		/// its table value is positive and the guide is still unread.
		/// </summary>
		private void toEvolEffect(summonMonsterStatus newStatus, List<string> itemIds, params Texture2D[] textures)
		{
			HudMain.Instance.pushLayout("none",(obj)=>
			                     		{
				var scene = ServiceLocator<SceneManager>.Instance;
				GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "summonLegendEvoEffect");
			
				scene.pushScenePrefab_invisiblePrev( prefab, new Hashtable(){{"monster", newStatus}, {"itemId", itemIds}, {"texture", textures}}, null,
				                                                       (table)=>
				                                                       {
					HudMain.Instance.popLayout(null);
					for(int i = 0; i < items_.Count; i++)
						items_[i].freeTexture();
					items_.Clear ();
					legendList_.ClearList (true);
					library_.Add(newStatus.MonsterId);
					// The rebuild runs without being awaited and without the loading panel.
					StartCoroutine(createList());
					int guideType = (int)legendTable_.getOneTimeGuide(newStatus.MonsterId);
					if(0 < guideType)
					{
						var guideManager = Singleton<OneTimeGuideManager>.Instance;
						if(guideManager.isUnread((OneTimeGuideManager.Type)guideType))
							guideManager.openGuide((OneTimeGuideManager.Type)guideType, null, null);
					}
				});
			});
		}
	
		#endregion
	
		#region powerup用
	
		/// <summary>
		/// Powerup button callback. On failure it hides the panel and calls
		/// GameRestarter.notifyForce; on success it updates the cache and refreshes only the
		/// powerup part of the item.
		/// </summary>
		private void powerup(summonMonsterStatus monster, SummonMonsterLegendItem_PowerupItem powerup)
		{
			var panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable (ConnectingPanel.PanelType.Loading);
			powerupCallApi(monster.Id,delegate(summonMonsterStatus newStatus) {
		            if (newStatus == null){
						panel.onDisable ();
		           		ServiceLocator<GameRestarter>.Instance.notifyForce(string.Empty, string.Empty, "no");
		                return;
		            }
		
					cache_.replaceStatus(newStatus);
					powerup.setPowerup(newStatus);
		           	panel.onDisable ();
		        });
		}
	
		/// <summary>
		/// Treats any nonzero result code as failure; only the wallet is updated, not the item bag.
		/// </summary>
		private void powerupCallApi(int id, System.Action<summonMonsterStatus> callback)
		{
		    ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		                                                {
		            WebApiClient client = (WebApiClient)sender;
				
		            client.monsterPowerupLegendStart (id, delegate(object result){
		                    if (result == null){
		                   		callback.Invoke(null);
		                        return;
		                    }
				
						HashAccessor hash = new HashAccessor(result as System.Collections.Hashtable);
		                int responseCode = hash.getInt ("result");
						
						if(responseCode != 0)
						{
							callback.Invoke(null);
							return;
						}
						
						var newStatus = new summonMonsterStatus(hash.getHash("result_monster"));
						newStatus.setLegendDataFromServer(hash["legend"].getHash(newStatus.Id.ToString()), true);
						
						HashAccessor resources = hash["resources"];
						UserStatus userStatus = UserDataHolder.Own.Status;
						userStatus.WalletGold.Value = resources.getInt(DataModel.MoneyType.Gold.Name);
						userStatus.WalletMana.Value = resources.getInt(DataModel.MoneyType.Mana.Name);
						userStatus.WalletGran.Value = resources.getInt(DataModel.MoneyType.Gran.Name);
						userStatus.WalletGem.Value = resources.getInt(DataModel.MoneyType.Gem.Name);
						
						callback.Invoke(newStatus);
			  		});
		            });
		}
	
		/// <summary>
		/// Shown with the Connecting panel type, and it calls the overload below that takes the
		/// monster id.
		/// </summary>
		private void powerupCutTime(summonMonsterStatus status, long time, SummonMonsterLegendItem_PowerupItem powerup)
		{
			var panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable(ConnectingPanel.PanelType.Connecting);
			powerupCutTime(status.Id, time, delegate(summonMonsterStatus newStatus) {
		            if (newStatus == null){
						panel.onDisable ();
		            	ServiceLocator<GameRestarter>.Instance.notifyForce(string.Empty, string.Empty, "no");
						return;
		            }
		
					cache_.replaceStatus(newStatus);
					powerup.setPowerup(newStatus);
					panel.onDisable ();
		        });
		}
	
		private void powerupCutTime(int id, long time, System.Action<summonMonsterStatus> callback)
		{
		    ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		                                                {
		            WebApiClient client = (WebApiClient)sender;
				
					client.monsterPowerupLegendEnd(id, time ,delegate(object result){
				            if(result == null)
				            {
				                callback.Invoke(null);
				                return;
				            }
						
							HashAccessor hash = new HashAccessor(result as System.Collections.Hashtable);
							
							int responseCode = hash.getInt ("result");
							
							// Here only negative codes count as failure; zero and positive codes
							// go on to parse the monster.
							if(responseCode < 0)
							{
								callback.Invoke(null);
								return;
							}
						
							var newStatus = new summonMonsterStatus(hash.getHash("result_monster"));
							newStatus.setLegendDataFromServer(hash["legend"].getHash(newStatus.Id.ToString()), true);
							
							HashAccessor resources = hash["resources"];
							UserStatus userStatus = UserDataHolder.Own.Status;
							userStatus.WalletGold.Value = resources.getInt(DataModel.MoneyType.Gold.Name);
							userStatus.WalletMana.Value = resources.getInt(DataModel.MoneyType.Mana.Name);
							userStatus.WalletGran.Value = resources.getInt(DataModel.MoneyType.Gran.Name);
							userStatus.WalletGem.Value = resources.getInt(DataModel.MoneyType.Gem.Name);
							
							callback.Invoke(newStatus);
						});
		            });
		}
	
		/// <summary>
		/// On success the item is set up again from the new status, with the collection flag set to
		/// true and no image callback.
		/// </summary>
		private void recoveryCutTime(summonMonsterStatus status, long time, SummonMonsterLegendItem item)
		{
			var panel = ServiceLocator<ConnectingPanel>.Instance;
			panel.onEnable(ConnectingPanel.PanelType.Connecting);
			recoveryCutTime(status.Id, time, delegate(summonMonsterStatus newStatus) {
		            if (newStatus == null){
						panel.onDisable ();
		            	ServiceLocator<GameRestarter>.Instance.notifyForce(string.Empty, string.Empty, "no");
						return;
		            }
		
					cache_.replaceStatus(newStatus);
					item.setup(newStatus.MonsterId, newStatus, true, null);
					panel.onDisable ();
		        });
		}
	
		private void recoveryCutTime(int id, long time, System.Action<summonMonsterStatus> callback)
		{
		    ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		                                                {
		            WebApiClient client = (WebApiClient)sender;
				
					client.monsterRecoverLegendEnd(id, time ,delegate(object result){
				            if(result == null)
				            {
				                callback.Invoke(null);
				                return;
				            }
						
							HashAccessor hash = new HashAccessor(result as System.Collections.Hashtable);
							
							int responseCode = hash.getInt ("result");
							
							// As with the powerup end call, only negative result codes are treated
							// as failure.
							if(responseCode < 0)
							{
								callback.Invoke(null);
								return;
							}
						
							var newStatus = new summonMonsterStatus(hash.getHash("result_monster"));
							newStatus.setLegendDataFromServer(hash["legend"].getHash(newStatus.Id.ToString()),true);
							
							HashAccessor resources = hash["resources"];
							UserStatus userStatus = UserDataHolder.Own.Status;
							userStatus.WalletGold.Value = resources.getInt(DataModel.MoneyType.Gold.Name);
							userStatus.WalletMana.Value = resources.getInt(DataModel.MoneyType.Mana.Name);
							userStatus.WalletGran.Value = resources.getInt(DataModel.MoneyType.Gran.Name);
							userStatus.WalletGem.Value = resources.getInt(DataModel.MoneyType.Gem.Name);
							
							callback.Invoke(newStatus);
						});
		            });
		}
	
		#endregion
	
		/// <summary>
		/// Frees the item textures and clears the list before the base close runs, and pops the
		/// back-key action pushed in onStart.
		/// </summary>
		protected override IEnumerator onClose ()
		{
			UIManager.instance.RemoveCamera(2);
			UIManager.instance.RemoveCamera(1);
			HudMain.Instance.popAndroidBackKeyAction (androidBackKeyActionId_);

			for(int i = 0; i < items_.Count; i++)
				items_[i].freeTexture();
			
			legendList_.ClearList(true);
			LoadMonsterImage.unloadMonsterDetailImage();
		   
			return base.onClose ();
		}
		
		/// <summary>
		/// Ignored unless this is the front scene, it is not already deleting, and the connecting
		/// panel is hidden, so going back cannot happen during a request.
		/// </summary>
		private void toBack()
		{
			if(!IsFowardScene || isDeleting || ServiceLocator<ConnectingPanel>.Instance.gameObject.activeSelf)
				return;
			HudMain.Instance.popLayout (null);
			onDelete (null);
		}
		
		/// <summary>
		/// The root camera copies the main camera's size. The scroll camera's size is half the
		/// collider height, so one collider height fills its view. Depths sit just below the main
		/// camera; a main depth of 0 gives the root -2 and the scroll -1.
		/// </summary>
		private void setCamera()
		{
			rootCamera_.orthographicSize = Camera.main.orthographicSize;
			scrollCamera_.orthographicSize = (rectCollider_.size.y / 2);

			rootCamera_.depth = Camera.main.depth - 2;
			scrollCamera_.depth = Camera.main.depth - 1;

			// The collider bounds are projected to viewport space; min (0.1, 0.2) and max (0.9,
			// 0.8) give a rect at (0.1, 0.2) that is 0.8 wide and 0.6 high.
			var minV = Camera.main.WorldToViewportPoint(rectCollider_.bounds.min);
			var maxV = Camera.main.WorldToViewportPoint(rectCollider_.bounds.max);
            Rect viewportRect = new Rect(minV.x, minV.y, maxV.x - minV.x, maxV.y - minV.y);
			scrollCamera_.rect = viewportRect;

			// Both cameras are registered with the ray depth of the first UI camera.
			float depth = UIManager.instance.uiCameras[0].rayDepth;
			UIManager.instance.AddCamera(rootCamera_, (LayerMask)rootCamera_.cullingMask, depth, 1);
			UIManager.instance.AddCamera(scrollCamera_, (LayerMask)scrollCamera_.cullingMask, depth, 1);
		}
}
