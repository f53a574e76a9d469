/*
 * Runs the PvP tab of quest selection: shows the PvP and mini-ranking panels, fetches the player's
 * mini-ranking rank from the web API, then idles until a button is tapped. init wires the panel
 * buttons to startPvp, toMiniRanking and toChampVote and moves to stateLoadMiniRankingRank. That
 * state sends the request and waits on isWaitApiResponse_ before filling the ranking panel from
 * apiResponseCache_. startPvp and the two transitions change scene only at the end of a chain of
 * QuestSelectSafeChecker checks.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// PvP選択状態.
/// </summary>
public class QuestSelectStatePvp : QuestSelectStateBase
{
	/// <summary>
	/// PvPパネル.
	/// </summary>
	private QuestSelectPvpPanel pvpPanel_ = null;

	/// <summary>
	/// ミニランキングパネル.
	/// </summary>
	private QuestSelectMiniRankingPanel miniRankingPanel_ = null;

	/// <summary>
	/// 攻撃コスト.
	/// </summary>
	private int costBp_ = 0;

	/// <summary>
	/// 索敵コスト.
	/// </summary>
	private int costGold_ = 0;

	/// <summary>
	/// API. ミニランキング情報.
	/// </summary>
	private bool isWaitApiResponse_ = false;

	/// <summary>
	/// APIレスポンスキャッシュ.
	/// </summary>
	private HashAccessor apiResponseCache_ = null;

	/// <summary>
	/// 初期化.
	/// </summary>
	protected override void init()
	{
		// Both costs are read once here and reused by the panel and by the checks in startPvp.
		costBp_ = UserDataHolder.Own.Status.PvpBp;
		costGold_ = HudBattle.getPvpTargetSearchCost();
		
		pvpPanel_ = objectHolder_.PvpPanel;
		pvpPanel_.setup(costBp_, costGold_);
		pvpPanel_.setStartButtonCallback(startPvp);
		
		miniRankingPanel_ = objectHolder_.MiniRankingPanel;
		miniRankingPanel_.init();
		miniRankingPanel_.setToMiniRankingCallback(toMiniRanking);
		miniRankingPanel_.setToChampVoteCallback(toChampVote);
		
		// enter is called directly so the panels are shown before the rank-loading state starts.
		enter();
		transition(stateLoadMiniRankingRank);
	}

	/// <summary>
	/// 入場.
	/// </summary>
	protected override void enter()
	{
		objectHolder_.showPanel(pvpPanel_);
		objectHolder_.showPanel(miniRankingPanel_);
		
		pvpPanel_.setDropBoostData(dataHolder_.PvpData.Boost);
	}

	/// <summary>
	/// 退場.
	/// </summary>
	protected override void exit()
	{
	}

	/// <summary>
	/// フリー.
	/// </summary>
	public override void free()
	{
	}

	/// <summary>
	/// 開始.
	/// </summary>
	private void startPvp()
	{
		// 最終確認.
		Action onSceneChange = () => {
			sceneChanger_.loadRandomPvpMap();
		};
		
		// 索敵コスト所持確認.
		Action changeConfirmGold = () => {
			QuestSelectSafeChecker.checkResource(DataModel.MoneyType.Gold, costGold_, onSceneChange);
		};
		
		// 攻撃コスト所持確認.
		Action changeConfirmBp = () => {
			QuestSelectSafeChecker.checkBattlePoint(costBp_, changeConfirmGold);
		};
		
		// シールド確認.
		Action changeConfirmMonster = () => {
			QuestSelectSafeChecker.checkShield(changeConfirmBp);
		};

		// BOX確認.
		Action changeConfirmInbox = () => {
			QuestSelectSafeChecker.checkInboxBattle(changeConfirmMonster); 
		};

		// 編成確認.
		Action changeConfirmDeck = () =>
		{
			QuestSelectSafeChecker.checkCanUsedDeckAnyOne(changeConfirmInbox);
		};

		// メンテナンス確認.
		Action changeConfirmMainte = () => {
			QuestSelectSafeChecker.checkMaintenanceByCommonWindow(
				MainteAnnounce.MainteType.Pvp,
				changeConfirmDeck
			); 
		};
		
		// データベース更新確認.
		QuestSelectSafeChecker.checkTableVersion(changeConfirmMainte);
	}

	/// <summary>
	/// ミニランキングへ遷移.
	/// </summary>
	private void toMiniRanking()
	{	
		// 最終確認.
		Action onSceneChange = () => {
			QuestSelectSceneChanger.openMiniRanking(null);
		};
		
		// メンテナンス確認.
		QuestSelectSafeChecker.checkMaintenanceByCommonWindow(
			MainteAnnounce.MainteType.MiniRanking,
			onSceneChange
		);
	}

	/// <summary>
	/// チャンピオン投票へ遷移.
	/// </summary>
	private void toChampVote()
	{
		// 最終確認.
		Action onSceneChange = () => {
			// Champion voting is checked against the MiniRanking maintenance type, the same one
			// toMiniRanking uses.
			QuestSelectSceneChanger.openChampVote(null);
		};

		// メンテナンス確認.
		QuestSelectSafeChecker.checkMaintenanceByCommonWindow(
			MainteAnnounce.MainteType.MiniRanking,
			onSceneChange
		);
	}

	/// <summary>
	/// ミニランキングランク情報読み込み.
	/// </summary>
	private int stateLoadMiniRankingRank(int signal)
	{
		switch (signal) {
			case -3: {
				
				Action<HashAccessor> callback = (dataHa) => {
					// The response is only cached here; the -2 branch applies it once
					// isWaitApiResponse_ clears.
					apiResponseCache_ = dataHa;
				};
				
				loadMiniRankingRank(callback);
				break;
			}
			case -2: {
				// While the request is pending, this branch returns without changes, so the state
				// waits here for the response.
				if (isWaitApiResponse_) {
					return 0;
				}

				objectHolder_.ViewRoot.fadeIn();
				// If the API returned null, the callback never ran and apiResponseCache_ keeps its
				// earlier value, which is null on the first load.
				dataHolder_.PvpData.setMiniRankingData(apiResponseCache_);
				miniRankingPanel_.setup(dataHolder_.PvpData.MiniRanking);
				// The move to idleState comes before the reopen below, so leaving the ranking or
				// vote screen returns to idle.
				transition(idleState);
				
				// ミニランキングランキングから復帰していた場合はランキング画面を開く.
				if (dataHolder_.PreOpenData.IsTypeMiniRanking) {
					toMiniRanking();
					// Clearing PreOpenData after reopening makes this redirect happen only once.
					dataHolder_.PreOpenData.clear();
				} else if (dataHolder_.PreOpenData.IsTypeChampTop) {
					toChampVote();
					dataHolder_.PreOpenData.clear();
				}

				// ミニランキングまたは、ミニランキングからの復帰の場合にしか発生しないことの保証.
				LeagueBattleCommonData leagueBattleCommonData = Singleton<LeagueBattleCommonData>.Instance;
				if (leagueBattleCommonData.State != LeagueBattleCommonData.HoldState.Open) {
					// Cached mini-ranking decks are dropped unless the league battle state is
					// Open.
					ServiceLocator<summonMonsterCache>.Instance.clearMiniRankingDecks();
				}
				break;
			}
			default: {
				break;
			}
		}

		return 0;
	}

	/// <summary>
	/// 現在のチャレンジ情報の取得API送信.
	/// </summary>
	/// <param name="callback">APIが帰ってきた後に実行するコールバック.</param>
	private void loadMiniRankingRank(Action<HashAccessor> callback)
	{
		ConnectingPanel connectingPanel = ServiceLocator<ConnectingPanel>.Instance;
		connectingPanel.onEnable(ConnectingPanel.PanelType.Mini);
		// Set before the request is queued and cleared in the result handler; the -2 branch polls
		// this flag.
		isWaitApiResponse_ = true;

		ServiceLocator<RpcQueue>.Instance.sequential((sender) => {
			WebApiClient webApi = (WebApiClient)sender;
			webApi.getMiniRankingRank(
				(result) => {
					connectingPanel.onDisable();
					// The flag is cleared before the null check, so a failed call still releases
					// the state, which then goes on without new data.
					isWaitApiResponse_ = false;
					
					if (null == result) {
						return;
					}
					
					Hashtable apiResultTable = (Hashtable)result;
					HashAccessor dataHa = new HashAccessor(apiResultTable);
					
					// The FirstBattle one-time guide opens after the data is handed on, and only
					// for a non-null result.
					callback(dataHa);

					// ワンタイムガイド
					objectHolder_.ViewRoot.openOnTimeGuide(OneTimeGuideManager.Type.FirstBattle, true);
				}
			);
		});
	}
}
