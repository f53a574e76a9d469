/*
 * Runs the initialization state of the political map editor's state machine: `update` starts the
 * `init` coroutine on the START signal and, on later calls, moves to the normal state once
 * `isEndInit_` is true. `init` refreshes pet, hero and defense-assistant data and adds obstacles.
 * Unless the map loads in the background, it then runs the login sequence: insert events, shop,
 * lead mission, PvP class, login stamp, reports, announcements, mini ranking and campaign data.
 * Each step that needs a server reply or a closed window is awaited by polling a local flag once
 * per frame. The fields `isEndInit_`, `isInitRoutineBreak_`, `isNextDayOverFiveAMFlag` and
 * `cacheLastTime` are written by one step or callback and read by later ones. The nested
 * `ObstacleAdder` picks random free grid spots, sends them to the server and places the obstacles
 * it returns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PoliticMapEditModules {
	/// <summary>
	/// A state object driven by the `PoliticMapEdit` FSM through `update`. Its fields carry
	/// progress between the `init` coroutine and the asynchronous callbacks it registers.
	/// </summary>
	public class EditStateInit  {
		/// <summary> 政治マップ置き場のルート。 </summary>
		private PoliticMap					map_	= null;

		/// <summary> 政治マップエディット。 </summary>
		private PoliticMapEdit				edit_	= null;

		/// <summary> オブジェクト追加。 </summary> 
		private ObstacleAdder				obstacleAdder_		= null;

		/// <summary> マップ復旧処理。(鍵があくところなど) </summary>
		private MapRecoverer				mapRecoverer_		= null;

		/// <summary> 初期化終了。 </summary>
		private bool						isEndInit_			= false;

		/// <summary>
		/// The insert-event group id reported when the first tutorial finishes. The Login event
		/// callback compares against it to switch into the tutorial-finish path.
		/// </summary>
		private readonly int				tutorialGroupId_	= 1;
		/// <summary>
		/// Set by callbacks (tutorial finish, announcement link jump) to make `init` stop early. It
		/// is reset to false before the Login event is played.
		/// </summary>
		private bool						isInitRoutineBreak_	= false;
		/// <summary>
		/// True when the login stamp can be stamped today, or when the `loginWin` pref asked for
		/// it. When true, `init` shows the one-time login window instead of the reports, and
		/// `infomation` always opens the announcement window.
		/// </summary>
		private bool						isNextDayOverFiveAMFlag = false;
		/// <summary>
		/// The server second of the last announcement check, loaded from the `lastTime` pref.
		/// `infomation` marks announcements whose `from` is later than this value as unseen.
		/// </summary>
		private long						cacheLastTime		= 0;

		/// <summary>
		/// `map_` comes from `InstanceOrNull`, but `update` dereferences it on START, so the map
		/// service must exist before the first START signal.
		/// </summary>
		public EditStateInit( PoliticMapEdit edit ) {
			this.edit_				= edit;
			this.map_				= ServiceLocator<PoliticMap>.InstanceOrNull;
			this.obstacleAdder_		= new ObstacleAdder();
			this.mapRecoverer_		= new MapRecoverer();
		}

		/*===========================================================================*/
		/*!
		 *	更新処理
		 *  @param signal
		 *  @return int
		*/
		/*===========================================================================*/
		public int update( int signal ) {
			// START begins a run and INIT is ignored. END and any other signal fall through to the
			// completion check below. Every path returns NONE.
			switch ( signal ) {
			case PoliticMapEdit.Signal.START :
				// During a background load the HUD is left as it is. In the foreground it is
				// cleared until initialization ends.
				if ( map_.isLoadOnBackGround == false ) {
					map_.Hud.transition( HudMain.HudType.None );
				}
				// Clearing the flag before starting the coroutine means a second START waits for
				// the new run rather than transitioning on the old result.
				isEndInit_  = false;
				edit_.Coroutines.startCoroutine( init() );
				return PoliticMapEdit.Signal.NONE;
			case PoliticMapEdit.Signal.END :
				break;
			case PoliticMapEdit.Signal.INIT :
				return PoliticMapEdit.Signal.NONE;
			}
			// `finishInit` sets this flag. The first END or other signal after that moves the FSM
			// to `StateNormal`.
			if ( isEndInit_ == true ) {
				edit_.Fsm.transition( edit_.StateNormal );
			}
			return PoliticMapEdit.Signal.NONE;
		}

		//初期化.
		private IEnumerator init() {
			#region ペットの初期化
			PoliticMap map = PoliticMap.Instance;
			// The legend-maker grade is synced only in HOME mode and only when the stored grade
			// differs. Only then is the legend max level in the summon cache recomputed.
			if ( map != null && map.Mode == PoliticMap.ModeType.HOME ) {
				PoliticBuildingManager buildingMgr_ = map.BuildingManager;
				PoliticBuilding legendMaker = buildingMgr_.LegendMonsterMaker;
				if (legendMaker != null) {
					int legendMakerGrade = legendMaker.CurGrade;
					if (UserDataHolder.Own.Status.LegendMakerGrade != legendMakerGrade) {
						UserDataHolder.Own.Status.LegendMakerGrade = legendMakerGrade;
						summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
						monsterCache.updateLegendMaxLevel();
					}
				}
			}
			#endregion

			#region ヒーローデータの初期化
			DragonDataContainer dataContatiner	= Singleton<DragonDataContainer>.Instance;
			DragonDataContainer.Data data		= dataContatiner.getCurrentData();
			HudMain hud							= HudMain.Instance;
			// With no current hero data, the HP gauge is hidden instead of filled.
			if ( data != null ) {
				hud.Generic.setHeroHpGaugeShowable( true );
				hud.Generic.setHeroIcon();
				hud.HeroHpGauge.Max		= data.hp_;
				hud.HeroHpGauge.Value	= data.getNowHp();
			}else {
				hud.Generic.setHeroHpGaugeShowable( false );
			}
			// Only queues the defense-monster request; the buildings are updated later when the
			// reply arrives, while `init` keeps going.
			setAssistantData();
			#endregion

			// A background load skips obstacles, login events and every login window, and finishes
			// at once.
			if ( map_.isLoadOnBackGround ) {
				finishInit();
				yield break;
			}

			isInitRoutineBreak_	= false;

			
			#region マップデータの取得と設定
			// マップオブジェクト追加チェック
			obstacleAdder_.addObstacles();
			#endregion

			// Cleared here so that only `loginStamp` or the `loginWin` pref can set it during this
			// run.
			isNextDayOverFiveAMFlag	= false;

			// With divided download, the first-tutorial guide windows are shown first if
			// `finishTutorial` asked for them on an earlier run, and `init` waits until they
			// close.
			if ( Singleton<NestSystemDefines>.Instance.IsDivDownLoad ) {
				bool isShowWindow = ServiceLocator<InsertEventManager>.Instance.IsShowTutorialFinishWindow;
				if ( isShowWindow ) {
					bool isGoNext = false;
					showFirstTutorialGuide( () => { isGoNext = true; } );
					while ( isGoNext == false ) {
						yield return null;
					}
				}
			}
			
			InsertEventParameter insertEventParam = Singleton<InsertEventParameter>.Instance;
			bool isPlayEvent = true;
			// The whole Login event block, and the blocking login sequence below, run only when no
			// insert event is already playing.
			if ( isPlayEvent && insertEventParam.isPlaying == false ) {
				InsertEventManager mng		= ServiceLocator<InsertEventManager>.Instance;
				// Before the first tutorial is finished, the battle HUD is created and one frame
				// passes before the Login event is played.
				if ( mng.IsFinishedFirstTutorial() == false ) {
					HudMain.Instance.createBattleHud();
					yield return null;
				}
				// When the event reports the tutorial group, one of the tutorial-finish coroutines
				// is started on the HUD runner, `init` is told to stop, and a shop package refresh
				// is queued.
				mng.play( InsertEventManager.EventType.Login, string.Empty, ( int groupId ) => {
					if ( groupId == tutorialGroupId_ ) {
						IEnumerator coroutine;
						if ( Singleton<NestSystemDefines>.Instance.IsDivDownLoad ) {
							coroutine = finishTutorial();
						}else {
							coroutine = finishTutorialEvent();
						}
						// `MoveNext` runs the coroutine up to its first `yield` right away, before
						// the already-started enumerator is handed to the HUD coroutine runner.
						coroutine.MoveNext();
						HudMain.Instance.HudCoroutines.startCoroutine( coroutine );
						isInitRoutineBreak_	= true;
						
						ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
							WebApiClient api = (WebApiClient)sender;
							api.shopGetPackages( ( object result ) => {
								checkShopLimitedItems( new HashAccessor( (System.Collections.Hashtable)result ) );
							} );
						} );
						FoxPlugin.sendLtv( 7525 );
					}
				} );

				// This check sees the flag only if the callback has already run by the time `play`
				// returns. In that case the political BGM starts and `init` ends without
				// `finishInit` here.
				if ( isInitRoutineBreak_ ) {
					ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop(
						map_.OwnerUser.HomeMap.PoliticBgmName, 0.25f, -1, true );
					yield break;
				}
				if ( insertEventParam.isPlaying == false ) {
					mng.skipEventCheck( InsertEventManager.EventType.Login );
					// This second Login play ("upgrade") calls finishInit itself when it
					// completes, unless the code below has already reached finishInit.
					mng.play( InsertEventManager.EventType.Login, "upgrade", ( int groupId ) => {
						if ( isEndInit_ == false ) {
							finishInit();
						}
					} );
				}
			}

			// Blocking path: each server call and window below is awaited in order. The else
			// branch queues only the shop, lead mission and campaign requests and does not wait
			// for them.
			if ( insertEventParam.isPlaying == false ) {
				Configs configs = ServiceLocator<Configs>.Instance;
				string bgm = configs.playingBgmName;
				// A remembered BGM name is resumed with the setting parameters; otherwise the home
				// map's political BGM is used.
				if ( bgm != string.Empty ) {
					configs.playSettingBgm( 0.25f, -1, true );
				}else {
					configs.changeBgm( map_.OwnerUser.HomeMap.PoliticBgmName );
				}

				// 購入アイテムの情報を更新する
				bool checkShop	= false;
				// The shop reply feeds the info button window and the limited-item count.
				// `checkShop` keeps `init` waiting until it arrives.
				ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
					WebApiClient api = (WebApiClient)sender;
					api.shopGetPackages( ( object result ) => {
						checkShop	= true;
						HudMain.Instance.Politic.initButtonInfoWin( result as Hashtable );
						checkShopLimitedItems( new HashAccessor( (System.Collections.Hashtable)result ) );
					} );
				} );
				while ( checkShop == false ){
					yield return null;
				}

				//ギルド戦後の軽量化ステート更新
				Singleton<GuildBattleMain>.Instance.loadLightState();
				
				// リードミッション情報取得
				bool isWait = true;
				// Waits until the lead-mission API reports completion.
				Singleton<LeadMissionManager>.Instance.initiateCallApi( () => { isWait = false; } );
				while ( isWait ) {
					yield return null;
				}
				// 新要素獲得情報の更新
				HudNewMarkerManager newsmng	= Singleton<HudNewMarkerManager>.Instance;
				// These loads are not awaited; the bottom info window is refreshed whenever the
				// shop new-item data arrives.
				newsmng.loadShopNewItem( () => { HudMain.Instance.Politic.updateBottomInfoWin( true ); } );
				newsmng.loadNewsIsNew();
				#region ログインまわり
				SceneManager sceneMng	= ServiceLocator<SceneManager>.Instance;
				int sceneCount			= sceneMng.SceneStackCount;
				// Waits until the scene stack is empty. The count is re-read before each yield, so
				// the loop ends on the first frame that reads 0.
				if ( 0 < sceneCount ) {
					while ( 0 < sceneCount ) {
						sceneCount	= sceneMng.SceneStackCount;
						yield return null;
					}
				}
				HudMain.Instance.clearLayout();


				#region pvpクラスリボン

				// Defaults to classes -1/-1 with mode None when the reply has no `current` entry.
				bool hasPvPInfoAPIFinish = false;
				PvPClassData pvpClassData = new PvPClassData( -1, -1, PvPClassData.Mode.None );
				
				// 前月pvpクラスギルド勲章授与モノリス
				HashAccessor lastMastersStageHA = null;

				// Because of the `break`, this body runs at most once. It only queues the PvP info
				// request; the reply is awaited after the login stamp, so both overlap.
				while ( Login.isFirstTimePvPInfoAPI ) {
					ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
						WebApiClient api = ( WebApiClient ) sender;
						api.getUserPvPInfo(		( object result ) => 
						{ 
							hasPvPInfoAPIFinish	= true;
							
							HashAccessor ha		= new HashAccessor( (System.Collections.Hashtable)result );
							if ( ha.hasKey( "current" ) ) {
								HashAccessor currentHash = ha.getHashAccessor( "current" );
								if( currentHash != null && false == currentHash.IsEmpty ) {
									pvpClassData		= new PvPClassData( 
										currentHash.getInt( "last_pvp_class" ), 
										currentHash.getInt( "now_pvp_class" ),
										PvPClassData.Mode.Login );
								}
								
							}
							if ( ha.hasKey( "last_month" ) ) {
								HashAccessor lastMonthHash	= ha.getHashAccessor( "last_month" );
								if ( lastMonthHash != null && false == lastMonthHash.IsEmpty ) {
									// Last month's data is kept only if its class counts as a
									// masters stage; it then drives the result window below.
									if ( UserStatus.IsMastersStage( lastMonthHash.getInt( "pvp_class" ) ) ) {
										lastMastersStageHA	= lastMonthHash;
									}
								}
							}
						});
					});
					break;
				}

				#region ログインスタンプ
				// The nested enumerator is stepped by hand and its `Current` is re-yielded, so
				// `init` waits for the stamp window. It also sets `isNextDayOverFiveAMFlag`.
				IEnumerator stampRoutine = loginStamp( null );
				while ( stampRoutine.MoveNext() ) {
					yield return stampRoutine.Current;
				}
				#endregion

				// Second at-most-once block. It first waits for the PvP reply queued above.
				while ( Login.isFirstTimePvPInfoAPI ) {
					while ( !hasPvPInfoAPIFinish ) {
						yield return null;
					}

					// 前月ギルド勲章授与モノリス
					if ( lastMastersStageHA != null ) {
						bool hasFinishMastersStageResultWin = false;

						// Shows the masters-stage result window with last month's hash and waits
						// for it to close.
						GameObject prefab = SceneResources.load<GameObject>( "globalAssets.unity3d", "loginMastersStageResultWindow" );
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev( 
							prefab, 
							lastMastersStageHA.Hashtable, 
							null, 
							( Hashtable r ) => {
								hasFinishMastersStageResultWin = true;
							});
						while ( !hasFinishMastersStageResultWin ) { yield return null; }
						
					}

					// Unless the class event is `Remain`, this waits for any fader to disappear,
					// shows the class change page, waits for it to close and pops its layout.
					if ( pvpClassData.getClassEvent() != PvPClassData.ClassEvent.Remain ) {
						bool isGoDown = false;
						Fader fader	= ServiceLocator<Fader>.Instance;
                        while ( fader.IsFaderExist() ) { yield return null; }
						PvPClassChangePage.createPrefab( pvpClassData, Vector3.back, () => { isGoDown = true; } );

                        while (isGoDown == false) { yield return null; }
                        HudMain.Instance.popLayout();
					}
					// Clearing the flag makes both PvP blocks skip on later runs of `init`.
					Login.isFirstTimePvPInfoAPI = false;
					break;
				}
				#endregion

				#region loginStamp

				// A stored `loginWin` of 1 forces the one-time window; the key is deleted so this
				// applies only once.
				if ( PlayerPrefs.GetInt("loginWin") == 1 ) {
					isNextDayOverFiveAMFlag = true;
					PlayerPrefs.DeleteKey("loginWin");
				}
                if ( isNextDayOverFiveAMFlag ) {
                    LoginOneTimeWindow.create();
                } else {
					#region 連続ログインミッション
					bool checkLog	= false;
					HashAccessor ha	= null;
					// `ha` is read only after `checkLog` becomes true. Its `battle` and `rental`
					// parts feed the two reports.
					ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
						WebApiClient api = (WebApiClient)sender;
						api.reportCheckLogs( ( object result ) => {
							checkLog	= true;
							ha			= new HashAccessor( (System.Collections.Hashtable)result );
						} );
					} );
					#endregion		
					while ( checkLog == false ) {
						yield return null;
					}
					#region レポート表示
					// Each report enumerator is stepped by hand so `init` waits for every window
					// it opens.
					IEnumerator reportRoutine = report( ha.getHashAccessor( "battle" ) );
					while ( reportRoutine.MoveNext() ) {
						yield return reportRoutine.Current;
					}
					#endregion

					#region 貸出経験値レポート表示
					IEnumerator rentalRoutine = rentalReport( ha.getHashAccessor( "rental" ) );
					while ( rentalRoutine.MoveNext() ) {
						yield return rentalRoutine.Current;
					}
					#endregion

					#region お知らせの表示
					if ( Infomation.isOpenedInfo == false ) {
						// An empty `lastTime` pref gives 0, which makes `infomation` open its
						// window. A stored value ahead of server time is clamped, e.g. stored 2000
						// and server 1500 gives 1500.
						cacheLastTime = 
							( !string.IsNullOrEmpty( UnityEngine.PlayerPrefs.GetString("lastTime") ) ) ? 
							System.Convert.ToInt64( UnityEngine.PlayerPrefs.GetString("lastTime") ) : 0;
						long curTime  = ServiceLocator<ClockTimer>.Instance.ServerSec;
						if ( curTime < cacheLastTime ) {
							cacheLastTime = curTime;
						}
						// The callback runs when a link in the announcement web view is followed;
						// `finishInit` then runs there and `init` stops after the routine.
						IEnumerator infoRoutine = infomation( 
							//お知らせのWebViewでリンクジャンプしたときに発火する.
							() => { 
								finishInit(); 
								isInitRoutineBreak_	= true;
							} );
						// The new time is stored before the routine runs, but `infomation`
						// compares against the old value kept in `cacheLastTime`.
						UnityEngine.PlayerPrefs.SetString( "lastTime", curTime.ToString());
						while ( infoRoutine.MoveNext() ) {
							yield return infoRoutine.Current;
						}
					
						// After a link jump `finishInit` has already run, so `init` stops here.
						if ( isInitRoutineBreak_ ) {
							yield break;
						}

						#region ミニランキングの表示
						IEnumerator rankingRoutine = miniRanking();
						while ( rankingRoutine.MoveNext() ) {
							yield return rankingRoutine.Current;
						}
						#endregion
					}
					#endregion
				}
				#endregion

				#region キャンペーンデータのロードとボタン画像の変更
				// Waits for campaign data before setting the battle button icons of the HUD and
				// the grand menu, then refreshes the campaign signboard balloon.
				CampaignDataHolder cdh = Singleton<CampaignDataHolder>.Instance;
				IEnumerator loadRoutine = cdh.load();
				while ( loadRoutine.MoveNext() ) {
					yield return loadRoutine.Current;
				}
				HudPolitic hp = HudMain.Instance.Politic;
				hp.setupCampaignBattleButtonIcon( cdh.TopPriorityHudBattleBtnImageName );
				HudMain.Instance.Generic.GrandMenu.setupCampaignBattleButtonIcon( cdh.TopPriorityGrandMenuBattleBtnImageName );

				PoliticBuilding building = map_.BuildingManager.CampaignSignboard;
				if ( building.OptionRoot.FeatureBalloon.Instance != null ) {
					building.OptionRoot.FeatureBalloon.Instance.set( building );
				}
				#endregion
				
				//レジュメヘッダー生成完了まで待ち...
				sceneCount			= sceneMng.SceneStackCount;
				// Waits again for an empty scene stack, as before the login windows.
				if ( 0 < sceneCount ) {
					while ( 0 < sceneCount ) {
						sceneCount	= sceneMng.SceneStackCount;
						yield return null;
					}
				}

				HudMain.Instance.pushLayout( "none" );
				#endregion
			}else {
				// Non-blocking path. Its callbacks are chained so the steps run in order: shop
				// packages, then shop new items, then lead mission, then the guild battle light
				// state.
				ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
					WebApiClient api = (WebApiClient)sender;
					api.shopGetPackages( ( object result ) => {
						HudMain.Instance.Politic.initButtonInfoWin( result as System.Collections.Hashtable );
						HudNewMarkerManager newsmng	= Singleton<HudNewMarkerManager>.Instance;
						newsmng.loadShopNewItem( () => {
							// リードミッション情報取得
							Singleton<LeadMissionManager>.Instance.initiateCallApi( () => {
								//ギルド戦後の軽量化ステート更新
								Singleton<GuildBattleMain>.Instance.loadLightState();
							} );
						} );
						newsmng.loadNewsIsNew();
						UserStatus status		= UserDataHolder.Own.Status;
						HashAccessor ha			= new HashAccessor( (System.Collections.Hashtable)result );
						status.BeginnerShopFinishTime		= ha.getInt( "lto_end_at" );
						HudMain.Instance.Generic.setBeginnerShopNotice();
					});
				});
				
				#region キャンペーンデータのロードとボタン画像の変更
				CampaignDataHolder cdh = Singleton<CampaignDataHolder>.Instance;
				// The callback form of `load`: icons are set when loading ends, without holding up
				// `init`.
				cdh.load( () => {
					HudPolitic hp = HudMain.Instance.Politic;
					hp.setupCampaignBattleButtonIcon( cdh.TopPriorityHudBattleBtnImageName );
					HudMain.Instance.Generic.GrandMenu.setupCampaignBattleButtonIcon( cdh.TopPriorityGrandMenuBattleBtnImageName );
				} );
				#endregion
			}
			
			// The second Login event or a link-jump callback may already have called `finishInit`;
			// this check keeps it from running twice.
			if ( isEndInit_ == false ) {
				finishInit();
			}
		}

		// 限定品の購入可能数と購入可能終了を更新する
		// NOTE: 登録されてるやつから更新するので今動いてるサーバーから持ってくるのが正しい
		private void checkShopLimitedItems( HashAccessor resultAccessor ) {
			UserStatus status				= UserDataHolder.Own.Status;
			status.BeginnerShopFinishTime	= resultAccessor.getInt( "lto_end_at" );
			HashAccessor limitedHA			= resultAccessor.getHashAccessor( "limited" );
			List<string> keyList			= limitedHA.getKeyList();
			int destLimitedItemCountCanBuy	= 0;
			for ( int ii = 0; ii < keyList.Count; ii++ ) {
				HashAccessor itemHA	= limitedHA.getHashAccessor( keyList[ ii ] );
				int nowCount		= itemHA.getInt( "cnt" );
				int maxCount		= itemHA.getInt( "max_cnt" );
				destLimitedItemCountCanBuy	+= ( maxCount - nowCount );
			}
			status.BeginnerShopItemCountCanBuy = destLimitedItemCountCanBuy;			
			HudMain.Instance.Generic.setBeginnerShopNotice();
		}

		//初期化の終均点.
		private void finishInit() {
			// マップペアードオブジェクトの復旧処理
			mapRecoverer_.checkBroken();

			map_.NotificationScheduler.onEnterEdit();

			map_.playShieldAnimation();
			isEndInit_	= true;
		}

		// レポート表示
		private IEnumerator report( HashAccessor battleinfo ) {
			if ( null == battleinfo ) {
				yield break;
			}
			int battleScore				= battleinfo.getInt( "battle_score" );
			int totalMana				= battleinfo.getInt( "total_mana" );
			HashAccessor logs			= battleinfo["logs"];
			// A missing `logs` entry counts as zero logs.
			int logsCount				= logs != null ? logs.Count : 0;
			if ( battleScore == 0 && logsCount <= 0 ) {
				#region ありえない
				yield break;
				#endregion
			}

			MessageTableAccessor msgTable	= Singleton<MessageTableAccessor>.Instance;

			bool isGoNext					= false;
			Hashtable initHash				= new Hashtable() {
				{ BattleReport.logKey_g,	logs },
				{ BattleReport.scoreKey_g,	battleScore },
				{ BattleReport.manaKey_g,	totalMana },
			};
			Hashtable resHash				= null;
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
				SceneResources.load<GameObject>( "globalAssets.unity3d", "battleReport" ),
				initHash,
				null,
				( Hashtable r ) => {
					resHash	= r;
					isGoNext = true;
				} );
			while ( isGoNext == false ) {
				yield return null;
			}

			// A window closed without a result hash skips both reward windows.
			if ( resHash != null ) {
				HashAccessor resHa			= new HashAccessor( resHash );
				bool isConfirmed	= resHa.getBool( "confirm", false );
				if ( isConfirmed == true ) {
					#region マナ報酬
					// The mana window appears only for a positive total.
					if ( 0 < totalMana ) {
						isGoNext			= false;
						initHash			= new Hashtable() {
							{ RewardConfirmation.manaValueKey_g,	totalMana },
						};
						ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
							SceneResources.load<GameObject>( "globalAssets.unity3d", "rewardConfirmation" ),
							initHash,
							null,
							( Hashtable r ) => {
								isGoNext = true;
							} );
						while ( isGoNext == false ) {
							yield return null;
						}
					}
					#endregion
					#region PVP防衛点
					DefinesTableAccessor defiensTa	= Singleton<DefinesTableAccessor>.Instance;
					// Needs both a positive `PvpDefenseRewardActive` define and a positive value
					// under `winCountKey_g` in the report result.
					if ( 0 < defiensTa.getValue( "PvpDefenseRewardActive" ) && 
						 0 < resHa.getInt( BattleReport.winCountKey_g /* キーが奇妙であることには目をつむる */ ) ) {
						isGoNext		= false;
						string title	= msgTable.getMessage( "WindowMsg_293_Title" );
						string body		= msgTable.getMessage( "WindowMsg_293_Body" );
						int crystalId	= 2;
						// A single reward entry is passed to the drop-effect window.
						List<LogData.RewardData> reward	= new List<LogData.RewardData>(){ new LogData.RewardData( 0, crystalId, null ) };
						commonWindow.pushEffectDrop( title , body, reward, null, ( Hashtable r ) => { isGoNext = true; }, 0.0f, null );
						while ( isGoNext == false ) {
							yield return null;
						}
					}
					#endregion
				}
			}

			// The delayed BGM runs on the editor's coroutine runner and is not awaited, so the
			// login sequence continues at once.
			map_.Edit.Coroutines.startCoroutine( waitAndPlayBgm( 5.0f ) );
			yield break;
		}

		// 貸出経験値レポート表示
		private IEnumerator rentalReport( HashAccessor ha ) {
			// A count of zero or less shows nothing.
			int cnt	= ha.getInt( "cnt" );
			if ( cnt <= 0 ) {
				#region ありえない
				yield break;
				#endregion
			}

			int manaValue		= ha.getInt( "mana" );
			int goldValue		= ha.getInt( "gold" );
			int granValue		= ha.getInt( "gran" );

			bool isGoNext		= false;
			// `noReward` is true only when mana, gold and gran are all ≤ 0. For example, mana 0,
			// gold 5 and gran 0 gives false, so the reward window follows the report.
			bool noReward		= ( manaValue <= 0 && goldValue <= 0 && granValue <= 0 );
			Hashtable initHash	= new Hashtable() {
				{ RentalReport.valueKey_g,		cnt }, 
				{ RentalReport.noReward_g,		noReward },
			};
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
				SceneResources.load<GameObject>( "globalAssets.unity3d", "rentalReport" ),
				initHash,
				null,
				( Hashtable r ) => {
					isGoNext = true;
				} );
			while ( isGoNext == false ) {
				yield return null;
			}

			// 報酬表示
			if ( noReward == false ) {
				isGoNext		= false;
				initHash		= new Hashtable() {
					{ RewardConfirmation.manaValueKey_g,	manaValue },
					{ RewardConfirmation.goldValueKey_g,	goldValue },
					{ RewardConfirmation.granValueKey_g,	granValue },
				};
				ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
					SceneResources.load<GameObject>( "globalAssets.unity3d", "rewardConfirmation" ),
					initHash,
					null,
					( Hashtable r ) => {
						isGoNext = true;
					} );
				while ( isGoNext == false ) {
					yield return null;
				}
			}
		}

		// みにらん
		private IEnumerator miniRanking() {
			// Every path of the reply callback below sets `isGoNext`. The window is pushed only
			// when the switch reaches its `break`, and the final wait ends when that window
			// closes.
			bool isGoNext = false;
			if ( Singleton<MainteAnnounce>.Instance.isMaintenannce( MainteAnnounce.MainteType.MiniRanking ) ) {
				yield break;
			}
			
			LeagueBattleCommonData leagueBattleCommonData = Singleton<LeagueBattleCommonData>.Instance;
			// Skips when the league state has not changed and the login window was already shown.
			if ( !leagueBattleCommonData.IsChangedState() && leagueBattleCommonData.HasOpendLoginWindow ) {
				yield break;
			}

			ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
				WebApiClient apiClient = (WebApiClient) sender;
				apiClient.getMiniRankingDetailLight( ( object result ) => {
					// Marked as shown even when the reply is null, so an unchanged state skips the
					// request next time.
					leagueBattleCommonData.HasOpendLoginWindow	= true;
					if ( null == result ) {
						isGoNext	= true;
						return;
					}
					Hashtable receives	= (Hashtable) result;
					HashAccessor ha		= new HashAccessor( receives );
					leagueBattleCommonData.SetData( ha );
					// 最終確定したらログインウインドウが出ない
					if ( leagueBattleCommonData.State == LeagueBattleCommonData.HoldState.NoEntry 
						 && !leagueBattleCommonData.Champion.IsNonSurvivalInFinalRound() ) {
						isGoNext	= true;
						return;
					}
                    
                    summonMonsterCache monsterCache = ServiceLocator<summonMonsterCache>.Instance;
					if ( leagueBattleCommonData.State == LeagueBattleCommonData.HoldState.NoOpen ) {
						isGoNext	= true;
						monsterCache.clearMiniRankingDecks();
						return;
					}
					if ( leagueBattleCommonData.Champion.IsNonSurvivalInQualifyingRound() ) {
						isGoNext	= true;
						return;
					}
					switch ( leagueBattleCommonData.State ) {
					// 受け取り期間
					case LeagueBattleCommonData.HoldState.End:
						// Receiving period: decks are always cleared. The window appears only with
						// `is_result_view` true and a `detail` key.
						monsterCache.clearMiniRankingDecks();
						if ( !ha.getBool( "is_result_view" ) || !ha.hasKey( "detail" ) ) {
							isGoNext	= true;
							return;
						}
						break;
					//決戦編成期間
					case LeagueBattleCommonData.HoldState.Open:
						if ( !ha.hasKey( "detail" ) ) {
							monsterCache.clearMiniRankingDecks();
							isGoNext	= true;
							return;
						}
						// The stored time is split into two int prefs: high = `curTime >> 32` and
						// low = the lower 31 bits. For example, 1,700,000,000 fits in 31 bits, so
						// it is stored as high 0 and low 1,700,000,000 and read back unchanged.
						long preTime	= ( ( (long)PlayerPrefs.GetInt( "LBTimeHigh" ) ) << 32 ) | (uint)PlayerPrefs.GetInt( "LBTimeLow" );
						long curTime	= ServiceLocator<ClockTimer>.Instance.ServerSec;
						int sec			= 24 * 60 * 60;
						// 24 × 60 × 60 = 86,400 s. During the Open period the window appears at
						// most once per day, and the time is stored only when it does.
						if ( curTime < preTime + sec ) {
							isGoNext	= true;
							return;
						}
						PlayerPrefs.SetInt( "LBTimeHigh", (int)( curTime >> 32 ) );
						PlayerPrefs.SetInt( "LBTimeLow", (int)( curTime & 0x7FFFFFFF ) );
						PlayerPrefs.Save();
						break;
					// 王者会議ウインドウ期間
					case LeagueBattleCommonData.HoldState.Ready:
						// Ready period: shown only when the server sets `is_standby_view`.
						if ( !ha.getBool( "is_standby_view" ) ) {
							isGoNext	= true;
							return;
						}
						break;
					//ランキング確定前
					case LeagueBattleCommonData.HoldState.NoEntry:
						if ( leagueBattleCommonData.Champion.IsNonSurvivalInFinalRound() ) {
							if ( !ha.getBool( "is_result_view" ) ) {
								isGoNext	= true;
								return;
							}
							// The window is shown once per league end time. An `EndAt` at or
							// before the stored one clears the decks and skips; otherwise the new
							// `EndAt` is saved and the window opens.
							long oldTime	= ( ( (long)PlayerPrefs.GetInt( "LBVTimeHigh" ) ) << 32 ) | (uint)PlayerPrefs.GetInt( "LBVTimeLow" );
							if ( leagueBattleCommonData.EndAt <= oldTime ) {
								monsterCache.clearMiniRankingDecks();
								isGoNext	= true;
								return;
							}
							PlayerPrefs.SetInt( "LBVTimeHigh", (int)( leagueBattleCommonData.EndAt >> 32 ) );
							PlayerPrefs.SetInt( "LBVTimeLow", (int)( leagueBattleCommonData.EndAt & 0x7FFFFFFF ) );
							PlayerPrefs.Save();
						}else {
							isGoNext	= true;
							return;
						}
						break;
					// 非開催期間
					case LeagueBattleCommonData.HoldState.NoOpen:
					// 集計期間
					case LeagueBattleCommonData.HoldState.ResultTotaling:
					// マッチング期間
					case LeagueBattleCommonData.HoldState.Matching:
					// ログインウインドウ表示済みフラグ
					case LeagueBattleCommonData.HoldState.LoginWindow:
						isGoNext	= true;
						return;
					default:
						// Any other state needs a `detail` key, or the decks are cleared and
						// nothing is shown.
						if ( !ha.hasKey( "detail" ) ) {
							monsterCache.clearMiniRankingDecks();
							isGoNext	= true;
							return;
						}
						break;
					}
					// The window receives the whole reply hash.
					ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(
						SceneResources.load<GameObject>( "globalAssets.unity3d", "miniRankingWindow" ),
						receives,
						null,
						( Hashtable r ) => {
							isGoNext = true;
						} );
				});
			});
			while ( isGoNext == false ) {
				yield return null;
			}
		}

		//連続ログインスタンプ
		private IEnumerator loginStamp( System.Action<Hashtable> onFinish ) {
			bool isGoNext	= false;
			LoginStampData loginData = null;
			ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
				WebApiClient api = (WebApiClient)sender;
				api.getLoginStamp( ( object result ) => {
					loginData		= new LoginStampData( result );
					isNextDayOverFiveAMFlag = LoginStampMain.canStamp( loginData );
					isGoNext		= true;
				} );
			} );
			while ( isGoNext == false ) {
				yield return null;
			}

			Hashtable loginHash	= new Hashtable() {
				{ LoginStampMain.loginHashKey_g, loginData },
				{ LoginStampMain.canStamp_g, isNextDayOverFiveAMFlag },
			};

			isGoNext	= false;
			LoginStampMain.createInstans( loginHash, null, ( Hashtable result ) => {
                if ( onFinish != null ) {
                    onFinish( result );
                }
                isGoNext = true;
            } );
			while ( isGoNext == false ) {
				yield return null;
			}
		}

		// お知らせ表示
		private IEnumerator infomation( System.Action inOnLinkJumpCallback ) {
			bool isLoad					= true;
			Hashtable resultHash		= null;
			ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
				WebApiClient	api		= (WebApiClient)sender;
				api.getAnnounceList( ( object result ) => { resultHash = (Hashtable)result; isLoad = false; } );
			} );
			while ( isLoad == true ) {
				yield return null;
			}

			// The `system_announces` entry is expected to be present in the reply.
			Hashtable receives			= (Hashtable)resultHash["system_announces"];

			bool isOpenWindow			= false;
			if ( 0 < receives.Count ) {
				string newestAnnounceId		= string.Empty;
				string cacheLastAnnounceId	= UnityEngine.PlayerPrefs.GetString("lastId");
				HashAccessor initHashAccessor = new HashAccessor( receives );
				var keyEnumerator			= initHashAccessor.getKeyList();
				// Sorts ascending by `from`, then by `id`. For example, (from 5, id 9) comes
				// before (from 7, id 1), and two entries with from 5 are ordered by id.
				keyEnumerator.Sort(
					delegate( string x, string y )
					{
						int from_x = (int)initHashAccessor[ x ].getLong( "from" );
						int from_y = (int)initHashAccessor[ y ].getLong( "from" );
						if ( from_x == from_y ) {
							int id_x = initHashAccessor[ x ].getInt( "id" );
							int id_y = initHashAccessor[ y ].getInt( "id" );
							return id_x - id_y;
						}

						return from_x - from_y;
					} );

				HudNewMarkerManager newsmng	= Singleton<HudNewMarkerManager>.Instance;
				newsmng.isOpenedInfo	= true;
				int i					= 0;
				// Every announcement is first marked seen, then those whose `from` is after
				// `cacheLastTime` are marked unseen again. With `cacheLastTime` 1000, an
				// announcement from 1200 stays new.
				for ( ; i < keyEnumerator.Count; i++ ) {
					int id				= initHashAccessor[keyEnumerator[i]].getInt( "id" );
					newsmng.setNewsBeSeen( id );
					if ( cacheLastTime < initHashAccessor[keyEnumerator[i]].getLong( "from" ) ) {
						newsmng.setNewsBeSeenFalse( id );
					}
				}

				newsmng.loadNewsIsNew();

				// After the loop `i` equals the count, and this branch needs at least one entry,
				// so `i-1` is the last sorted entry: the one with the latest `from` and highest
				// id.
				newestAnnounceId	= initHashAccessor[keyEnumerator[i-1]].getInt( "id" ).ToString();

				UnityEngine.PlayerPrefs.SetString( "lastId", newestAnnounceId );
				// The window opens on a stampable login, a first check (`cacheLastTime` 0), no
				// stored id, or a newest id that differs from the stored one.
				if( isNextDayOverFiveAMFlag || 
					cacheLastTime == 0 || 
					cacheLastAnnounceId == string.Empty || 
					newestAnnounceId != cacheLastAnnounceId ) {
					isOpenWindow	= true;
				}
			}

			HashAccessor receivesHa = new HashAccessor( resultHash );
			// ギルドメッセージのチェック
			HashAccessor guildAnnounceHa = receivesHa["guild_announces"];
			if( null != guildAnnounceHa ) {
				// A missing watch-time pref reads as "0", so any positive `announce_updated` opens
				// the window. This method only reads that pref and never writes it.
				long lastUpdateTime = guildAnnounceHa.getLong( "announce_updated", 0 );
				string lastWatchUpdateTimeStr = PlayerPrefs.GetString( "guildAnnounceLastWatchUpdateTime", "0" );
				long lastWatchUpdateTime = long.Parse( lastWatchUpdateTimeStr );
				isOpenWindow |= lastUpdateTime > lastWatchUpdateTime;
			}

			if ( isOpenWindow ) {
				bool isGoNext				= false;
				Hashtable	initHash		= new Hashtable();
				// A link jump releases the wait as well as forwarding to the caller's callback, so
				// the routine ends even if the window never reports closing.
				System.Action	onLinkJumpCallback	= () => {
					isGoNext = true;
					if ( inOnLinkJumpCallback != null ) {
						inOnLinkJumpCallback();
					}
				};
				initHash.Add( "opentype", "start_game" );
				initHash.Add( "announceDatas", resultHash );
				initHash.Add( WebViewBase.onLinkJumpCallbackKey_g, onLinkJumpCallback );
				Infomation.addInfomationWindow( null, ( Hashtable result ) => {
					// On close, the map's parent object is activated again before the wait is
					// released.
					map_.transform.parent.gameObject.SetActive( true );
					isGoNext = true;
				} , initHash );
				while ( isGoNext == false ) {
					yield return null;
				}
			}
		}

		

		private IEnumerator waitAndPlayBgm( float sec ) {
			// Waits `sec` seconds of `Time.time`, then plays the configured BGM at volume 1.0.
			float targetTime	= Time.time + sec;
			while ( Time.time < targetTime ) {
				yield return null;
			}
			Configs configs		= ServiceLocator<Configs>.Instance;
			ServiceLocator<SoundPlayer>.Instance.bgmPlayWithPointLoop( configs.playingBgmName, 1.0f, -1, true );
			yield break;
		}
		
		private IEnumerator finishTutorial(){
			// Waits while the insert-event manager is still connecting, then sets the
			// finish-window flag that the next `init` checks before showing the first-tutorial
			// guide, and opens a dialog through `GameRestarter`.
			InsertEventManager insertEvnetManager = ServiceLocator<InsertEventManager>.Instance;
			
			// ウェブから情報更新して渡す
			while ( insertEvnetManager.IsConnecting ) {
				yield return null;
			}

			MATBinding.MeasureAction( "tut_end" );
			ServiceLocator<InsertEventManager>.Instance.setShowTutorialFinishWindow( true );
			MessageTableAccessor	msgTable= Singleton<MessageTableAccessor>.Instance;
			string title				= msgTable.getMessage( "WindowMsg_445_Title" );
			string body					= msgTable.getMessage( "WindowMsg_445_Body" );
			ServiceLocator<GameRestarter>.Instance.createSimpleDialog( title, body );
		}

		private void showFirstTutorialGuide( System.Action endCallback ) {
			MessageTableAccessor	msgTable	= Singleton<MessageTableAccessor>.Instance;
			DefinesTableAccessor	defTable	= Singleton<DefinesTableAccessor>.Instance;
			// The `initializeShield` define is formatted into each of the four guide pages.
			float interval	= defTable.getValue( "initializeShield" );
			string title	= msgTable.getMessage( "WindowMsg_246_Title" );
			string body1	= StringUtil.format( msgTable.getMessage( "WindowMsg_246_1Body" ), interval );
			string body2	= StringUtil.format( msgTable.getMessage( "WindowMsg_246_2Body" ), interval );
			string body3	= StringUtil.format( msgTable.getMessage( "WindowMsg_246_3Body" ), interval );
			string body4	= StringUtil.format( msgTable.getMessage( "WindowMsg_246_4Body" ), interval );
			List<string> buttonTexts	= new List<string>();
			buttonTexts.Add( "02" );
			buttonTexts.Add( "03" );
			buttonTexts.Add( "04" );
			buttonTexts.Add( "01" );
			List<string> bodies			= new List<string>();
			bodies.Add( body1 );
			bodies.Add( body2 );
			bodies.Add( body3 );
			bodies.Add( body4 );
			// Closing the guide clears the finish-window flag so it is shown only once, then calls
			// `endCallback`, which may be null.
			commonWindow.pushFirstTimeWindow( title, bodies, buttonTexts, null, ( Hashtable hash ) => {
				ServiceLocator<InsertEventManager>.Instance.setShowTutorialFinishWindow( false );
				if ( endCallback != null ) {
					endCallback();
				}
			} );
		}
		
		private IEnumerator finishTutorialEvent(){
			// Disables map input, sets the layout to none and locks UI input. It then refetches
			// the user data to update the shield end time, unlocks the UI and shows the guide, the
			// login stamp and the announcements. Input is re-enabled and initialization finished
			// at the end.
			bool isEnd	= false;
            
			//チュートリアル終了時測定.
			MATBinding.MeasureAction( "tut_end" );
			PoliticInput mapInput	= ServiceLocator<PoliticMap>.Instance.Input;
			mapInput.InputEnable	= false;

			HudMain hudMain			= HudMain.Instance;
			hudMain.replaceLayout( "none" );

			// 非バトル状態のフィールドへのインプットのロック強化用
			UIManager.instance.LockInput();

			#region シールド情報だけ再度取得
			ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
				WebApiClient apiClient	= (WebApiClient)sender;
				apiClient.getUserData( ( object _r ) => {
                    // A null reply leaves the shield time as it was but still ends the wait.
                    if ( _r != null ) {
						Hashtable ret	= (Hashtable)_r;
						HashAccessor ha	= new HashAccessor( ret );
						HashAccessor prf= ha.getHashAccessor( "profile" );
						UserDataHolder.Own.Status.ShieldEndAt = ClockTimer.getDateTimeByUnixTime( prf.getLong( "shield_end_at" ) );
						map_.playShieldAnimation();
					}
					isEnd		= true;
				} );
			} );
			while ( isEnd == false ) {
				yield return null;
			}
			#endregion
			// 失敗対策. 一応ここでUIロック解除
			UIManager.instance.UnlockInput();

			isEnd					= false;
			showFirstTutorialGuide( () => { isEnd = true; } );
			while ( isEnd == false ) {
				yield return null;
			}

			#region ログインスタンプ
			IEnumerator stampRoutine = loginStamp( null );
			while ( stampRoutine.MoveNext() ) {
				// Unlike `init`, this yields null instead of the nested `Current`, so each step of
				// the stamp routine takes one frame.
				yield return null;
			}
			#endregion

			#region お知らせの表示
			if ( Infomation.isOpenedInfo == false ) {
				bool isLinkJump				= false;
				// On a link jump, initialization is finished at most once, input is restored and
				// the routine stops after the announcements.
				System.Action onLinkJumpCallback	= () => {
					if ( isEndInit_ == false ) {
						finishInit();	// ここを通ることで isEndInit_ は true に切り替わる
					}
					mapInput.InputEnable	= true; isLinkJump = true;	};
				IEnumerator infoRoutine = infomation( onLinkJumpCallback );
				while ( infoRoutine.MoveNext() ) {
					yield return null;
				}
				if ( isLinkJump ) { yield break; }
			}
			#endregion
			
			mapInput.InputEnable		= true;
			// If initialization already ended, only the HUD returns to the political type;
			// otherwise `finishInit` runs now.
			if ( isEndInit_ ) {
				HudMain.Instance.transition( HudMain.HudType.Politic );
			}else {
				finishInit();
			}
			yield break;
		}

		private void setAssistantData() {
			// A null reply or a map that is not in HOME mode leaves the buildings as they are.
			// Friend and monster-maker units are always loaded; guild units only while the user
			// has a guild. The monster-maker's user monster id is kept in the summon cache.
			ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
				WebApiClient apiClient = (WebApiClient)sender;
				apiClient.getDefenseMonster( ( object result ) => {
					if ( result == null ) {
						return;
					}
					HashAccessor defenseDatas	= new HashAccessor( (Hashtable)result );
					if ( map_.Mode != PoliticMap.ModeType.HOME ) {
						return;
					}
					setAssistantData( defenseDatas, PoliticMonster.Belong.Friend );
					if ( UserDataHolder.Own.Status.HasGuild ) {	// ギルド所属してたら上設定できるように
						setAssistantData( defenseDatas, PoliticMonster.Belong.Guild );
					}
					int mmDefenseUserMonsterFUID = setAssistantData( defenseDatas, PoliticMonster.Belong.MonsterMaker );
					ServiceLocator<summonMonsterCache>.Instance.DefenseMonsterId = mmDefenseUserMonsterFUID;	// 召喚画面でモンスターを外せるようにIDを保有する
				} );
			});
		}

		/// <summary>
		/// Maps the belong type to its building, defense unit and reply key. A missing entry or a
		/// negative `user_id` clears the unit. Returns the entry's `user_monster_id`, or -1 when
		/// there is none.
		/// </summary>
		private int setAssistantData( HashAccessor defenseData, PoliticMonster.Belong belongType  ) {
			int userMonsterId					= -1;
			PoliticBuilding building			= null;
			PoliticBuildingDefenseMonster unit	= null;
			string key							= string.Empty;
			switch ( belongType ) {
			case PoliticMonster.Belong.Friend:
				building	= map_.BuildingManager.Friend;
				unit		= building.Friend.DefenseMonster;
				key			= "friend";
				break;
			case PoliticMonster.Belong.Guild:
				building	= map_.BuildingManager.Guild;
				unit		= building.Guild.DefenseMonster;
				key			= "guild";				
				break;
			case PoliticMonster.Belong.MonsterMaker:
				building	= map_.BuildingManager.MonsterMaker;
				unit		= building.MonsterMaker.DefenseMonster;
				key			= "my";				
				break;
			}
			HashAccessor userData				= defenseData.getHashAccessor( key, null );
			if ( userData == null || userData.getInt( "user_id" ) < 0 ) {	//誰も所属していないとき
				unit.loadByHash( null );
			}else{
				unit.loadByHash( userData );
				HashAccessor masterData			= userData.getHashAccessor( "monster_data" );
				if ( masterData != null ) {
					userMonsterId				= masterData.getInt( "user_monster_id", -1 );
				}
			}
			// The building's feature balloon is refreshed in every case, so it reflects the loaded
			// or cleared unit.
			if ( building.OptionRoot.FeatureBalloon.Instance != null ) {
				building.OptionRoot.FeatureBalloon.Instance.set( building );
			}
			return userMonsterId;
		}

		/// <summary> マップ復旧処理。 </summary>
		private class MapRecoverer {
			public MapRecoverer() {
			}

			public void checkBroken() {
			}
		}

		/// <summary> 障害物オブジェクト追加。 </summary>
		private class ObstacleAdder {
			private const float			townGridOutOffsetSizeXMax_g	= 2f;
			private const float			townGridOutOffsetSizeYMax_g	= 2f;

			/// <summary> 政治マップ置き場のルート。 </summary>
			private PoliticMap			map_	= null;

			public ObstacleAdder() {
				this.map_	= ServiceLocator<PoliticMap>.InstanceOrNull;
			}

			// 障害物追加
			public void addObstacles() {
				int maxSize						= 3;
				DefinesTableAccessor defTable	= Singleton<DefinesTableAccessor>.Instance;
				int obstacleMax					= (int)defTable.getValue( "obstacleMax" );
				int obstacleBuildMax			= (int)defTable.getValue( "obstacleBuildMax" );
				float buildInterval				= defTable.getValue( "obstacleBuildIntervalSeconds" );
				UserDataHolder own				= UserDataHolder.Own;
				System.DateTime now				= ServiceLocator<ClockTimer>.Instance.ServerDate;
				// Runs only once `obstacleBuildIntervalSeconds` have passed since
				// `BuildObstacleAt`. The timer is restarted before counting, so a run that adds
				// nothing still waits a full interval before the next try.
				System.DateTime nextBuildAt		= own.Status.BuildObstacleAt.AddSeconds( buildInterval );
				if ( now < nextBuildAt ) {
					return;
				}
				own.Status.BuildObstacleAt		= now;

				int obstacleCount				= 0;
				List<PoliticBuilding> buildings	= map_.BuildingManager.Buildings;
				for ( int ii = buildings.Count - 1; 0 <= ii; ii-- ) {
					PoliticBuilding building	= buildings[ ii ];
					if ( building.IsCategoryObstacle ) {
						obstacleCount++;
					}
				}
				// Example: obstacleMax 10, existing 7 and obstacleBuildMax 2 give clamp(3, 0, 2) =
				// 2. With 12 existing, clamp(-2, 0, 2) = 0 and nothing is added.
				int addCount					= Mathf.Clamp( obstacleMax - obstacleCount, 0, obstacleBuildMax );
				if ( addCount <= 0 ) {
					return;
				}

				// Candidates are cells where a 3×3 area is free of ZOC and of buildings.
				List<Vector2> emptyPoses		= findEmptyGridPoses( Vector2.one * maxSize );
				List<Vector2> buildPoses		= new List<Vector2>();
				for ( int ii = 0; ii < addCount; ii++ ) {
					if ( emptyPoses.Count <= 0 ) {
						break;
					}
					int index		= map_.RandomForRule.Range( 0, emptyPoses.Count - 1 );
					Vector2 pos		= emptyPoses[ index ];
					buildPoses.Add( pos );
					// Removes every candidate whose 3×3 area overlaps the chosen one. With the
					// choice at (5,5), (7,5) is removed (distance 2 < 3) but (8,5) stays.
					emptyPoses.RemoveAll( ( Vector2 p ) => {
						return System.Math.Abs( p.x - pos.x ) < maxSize && System.Math.Abs( p.y - pos.y ) < maxSize;
					} );
				}
				sendBuildObstacles( buildPoses );
				// The map change event fires right away; the obstacles themselves are placed
				// later, from the server reply.
				map_.Field.dispatchMapChangeEvent( false );
			}

			// 障害物配置の送信
			private void sendBuildObstacles( List<Vector2> posList ) {
				// Grid positions are converted to town grid coordinates before sending, and the
				// reply positions are converted back.
				ArrayList array	= new ArrayList();
				foreach ( Vector2 gridPos in posList ) {
					Vector2 townPos		= map_.Field.MainGrid.getGridToTownGridPos( gridPos );
					Hashtable posHash	= new Hashtable();
					posHash.Add( "x", townPos.x );
					posHash.Add( "y", townPos.y );
					array.Add( posHash );
				}
				ServiceLocator<RpcQueue>.Instance.sequential( ( object sender ) => {
					WebApiClient api = (WebApiClient)sender;
					api.updateObstacle( array, ( object result ) => {
						if ( result == null ) {
							return;
						}
						HashAccessor ha	= new HashAccessor( (Hashtable)result );
						// The server's `buildObstacleAt` replaces the local timestamp set in
						// `addObstacles`.
						UserDataHolder.Own.Status.BuildObstacleAt = ClockTimer.getDateTimeByUnixTime( ha["profile"].getLong( "buildObstacleAt" ) );
						addObstaclesFromHash( ha.getHash( "buildings" ) );
					} );
				} );
			}

			// 受信した障害物をマップに配置
			private void addObstaclesFromHash( Hashtable obstaclesHash ) {
				foreach ( DictionaryEntry entry in obstaclesHash ) {
					// When the manager cannot allocate a building, the remaining entries are
					// dropped.
					PoliticBuilding building	= map_.BuildingManager.alloc();
					if ( building == null ) {
						return;
					}
					string userBuildingId		= entry.Key.ToString();
					HashAccessor ha				= new HashAccessor( (Hashtable)entry.Value );
					building.setup( userBuildingId, WebApiCheck.Models.Building.userBuildingId2BuildingId( userBuildingId ), ha.getInt( "grade" ), Side.Type.Defense );
					building.IsOnGrid			= false;
					Vector2 townPos				= new Vector2( ha.getInt( "x" ), ha.getInt( "y" ) );
					map_.Field.putObstacle( map_.Field.MainGrid.getTownGridToGridPos( townPos ), building, true );
					// Buildings that conflict with the new obstacle's rectangle are handed to
					// `ToInventoryConflictObstacle`.
					map_.ToInventoryConflictObstacle( building.GridRect, map_.BuildingManager.Buildings );
				}
			}

			// 空いているグリッド位置の一覧
			private List<Vector2> findEmptyGridPoses( Vector2 gridSize ) {
				Rect townGridRect		= map_.Field.MainGrid.TownGridRect;
				List<Vector2> poses		= new List<Vector2>();
				PoliticZocGrid zocGrid	= map_.Field.ZocGrid;
				// Every cell is tried as the lower corner of a `gridSize` rectangle, scanning from
				// the highest y and x down to 0.
				for ( int y = zocGrid.CellNumY - 1; 0 <= y; y-- ) {
					for ( int x = zocGrid.CellNumX - 1; 0 <= x; x-- ) {
						Rect rect	= new Rect( x, y, gridSize.x, gridSize.y );
						if ( zocGrid.hasZoc( rect ) ) {
							continue;
						}
						if ( !map_.Field.MainGrid.isEmpty( rect ) ) {
							continue;
						}
						poses.Add( new Vector2( x, y ) );
					}
				}
				// Writes back the `TownGridRect` captured before the scan.
				map_.Field.MainGrid.TownGridRect	= townGridRect;
				return poses;
			}
		}

	}
}
