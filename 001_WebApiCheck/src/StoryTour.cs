/*
 * Fills one story-tour list row from a StoryTourData and the chara tour table keyed by mission id.
 * Once its arguments pass the check, setup allocates the recommended-monster icon from the shared
 * pool and then branches on the latest clear rank. A row whose monster isn't yet obtained gets a
 * mask and a disabled button and stops there. Cleared or uncleared rows get the rank ribbon text
 * and color, level, time limit, client, reward text and two button callbacks. free returns the
 * pooled icon and must run before the row is destroyed.
 */
using UnityEngine;
using System;

public class StoryTour : MonoBehaviour {

	#region SerializeField

	[SerializeField]
	private SpriteText title_;										/// <summary> タイトル用Widget </summary>
	[SerializeField]
	private SpriteText difficultyNum_;								/// <summary> 難易度Num用Widget </summary>
	[SerializeField]
	private UIButton rankRibbon_;									/// <summary> ランクリボン用Widget </summary>
	[SerializeField]
	private UIButton rewardRibbonText_;                             /// <summary> 報酬Text用Widget </summary>
	[SerializeField]
	private SpriteText rewardText_;									/// <summary> 報酬info用Widget </summary>
	[SerializeField]
	private SpriteText limitTime_;									/// <summary> 制限時間情報用Widget </summary>
	[SerializeField]
	private UIButton limitTimeLabel_;								/// <summary> 制限時間用ラベルWidget </summary>
	[SerializeField]
	private SpriteText client_;										/// <summary> 依頼者情報用Widget </summary>
	[SerializeField]
	private UIButton clientLabel_;									/// <summary> 依頼者用ラベルWidget </summary>
	[SerializeField]
	private Transform monsterIconTransform_;                        /// <summary> 最適モンスターアイコン表示用Widget </summary>
	[SerializeField]
	private UIButton challengeBtn_;									/// <summary> 出撃ボタン用Widget </summary>
	[SerializeField]
	private UIButton rewardDetailBtn_;								/// <summary> 報酬詳細ボタン用Widget </summary>
	[SerializeField]
	private UIButton mask_;											/// <summary> クローズマスク用Widget </summary>

	#endregion
	
	/// <summary>
	/// Holds the pooled icon from displayMonsterIcon until free. Every setup that passes its
	/// argument check sets it, including the masked case and the unknown-rank case.
	/// </summary>
	private monsterIcon monsterIconObject;							/// <summary> おすすめ召喚モンスターアイコン保存用該当オブジェクト </summary>
	
	/// <summary>
	/// リストを設定する
	/// </summary>
	/// <param name="index">リストの要素の番号</param>
	/// <param name="tab">どのレア度のタブから利用されたか</param>
	/// <param name="data">表示に必要な情報</param>
	/// <param name="selectFunc">リストの要素を選択した時に呼ばれる処理</param>
	/// <param name="selectRewardDetailFunc">報酬ダイアログボタンを選択した時に呼ばれる処理</param>
	public void setup(int index, storyTourTab tab, StoryTourData data, Action<int, storyTourTab, UIButton> selectFunc, Action<int, storyTourTab, UIButton> selectRewardDetailFunc)
	{
		//引数が不正ならエラー終了
		if (index < 0 || tab == storyTourTab.NONE || data == null)
		{
			// Returns before anything is allocated or labelled, so the prefab's defaults stay and
			// free later finds no icon.
			return;
		}
		
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		
		//ボタンの設定
		challengeBtn_.Text = message.getMessage("TourMsg_Btn_StartChara");
		rewardRibbonText_.Text = message.getMessage("TourMsg_Reward");
		//マスクを各リストのキャラを生成しない時のみ表示
		mask_.gameObject.SetActive (false);

		//クエストのIDを設定
		string key = data.missionId.ToString();

		//テーブル参照 クエストタイトルはリストから取る
		Tour_list_charaTableAccessor localTable = Singleton<Tour_list_charaTableAccessor>.Instance;
		title_.Text = message.getMessage(localTable.getTourName(key));
		
		//モンスターアイコンの生成を試みる
		displayMonsterIcon( data );

		//クエスト別のデータをセット
		switch (data.latestResultRank)
		{
                //実績キャラの条件をクリアしていないので、マスクかけたりいろいろする
            case tourClearRank.NOT_GET_MONSTER:
                // This case returns before the callbacks are set, so neither button is given a
                // handler here, and the level shows "--" instead of a number.
                mask_.gameObject.SetActive (true);
                mask_.Text = message.getMessage("TourMsg_CloseChara");
				rankRibbon_.Text = message.getMessage("TourMsg_NoClear");
				challengeBtn_.SetControlState(UIButton.CONTROL_STATE.DISABLED);
				difficultyNum_.Text = message.getMessage("TourMsg_Lv") + " " + "--";
				rewardDetailBtn_.gameObject.SetActive(false);
				rewardRibbonText_.gameObject.SetActive(false);
				limitTimeLabel_.gameObject.SetActive(false);
				clientLabel_.gameObject.SetActive(false);
				client_.Text = string.Empty;
				limitTime_.Text = string.Empty;
				rewardText_.Text = string.Empty;

                return;
				//クリアランクは未クリアで冒険譚クリアキャラを生成した状態
			case tourClearRank.NOT_CLEAR:
				// Uncleared rows keep the ribbon's existing color; only ranks C to S set one.
				rankRibbon_.Text = message.getMessage("TourMsg_NoClear");
				break;
				//クリアランクはクリアランクC
			case tourClearRank.C:
				rankRibbon_.Text = message.getMessage("TourMsg_ClearRankC");
				// Colors are given as 0-255 channel values divided by 255. For example, 184/255 is
				// about 0.72 for red.
				rankRibbon_.Color = new Color(184f / 255f, 238f / 255f, 163f / 255f);
				break;
				//クリアランクはクリアランクB
			case tourClearRank.B:
				rankRibbon_.Text = message.getMessage("TourMsg_ClearRankB");
				rankRibbon_.Color = new Color(252f / 255f, 208f / 255f, 101f / 255f);
				break;
				//クリアランクはクリアランクA
			case tourClearRank.A:
				rankRibbon_.Text = message.getMessage("TourMsg_ClearRankA");
				rankRibbon_.Color = new Color(255f / 255f, 176f / 255f, 176f / 255f);
				break;
				//クリアランクはクリアランクS
			case tourClearRank.S:
				rankRibbon_.Text = message.getMessage("TourMsg_ClearRankS");
				rankRibbon_.Color = new Color(207f / 255f, 168f / 255f, 255f / 255f);
				break;
			// A rank outside the listed cases returns with the icon already shown but with no
			// labels, time or callbacks set.
			default:
				return;
		}

		//テーブル参照 制限時間、依頼人、難易度、報酬
		limitTimeLabel_.Text = message.getMessage("TourMsg_Time");
		clientLabel_.Text = message.getMessage("TourMsg_OrderName");
		// The cast to int drops any fraction before the level is shown after the localized prefix.
		int difficulty = (int)localTable.getLv( key );
		difficultyNum_.Text = message.getMessage("TourMsg_Lv") + " " + difficulty.ToString();
		displayTimeLimit( localTable.getTourTime(key) );
		client_.Text = message.getMessage( localTable.getOrderName(key) );
		displayTextItemRankS( data );

		//選択された時に呼ぶファンクションを設定
		challengeBtn_.SetInputDelegate(
			(ref POINTER_INFO ptr) => {
				if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
				{
					if(selectFunc != null)
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						// The row passes its index, its tab and the tapped button itself, so the
						// receiver can tell which row and which widget raised the event.
						selectFunc(index, tab, challengeBtn_);
					}
				}
			}
		);
		
		//選択された時に呼ぶ報酬ダイアログファンクションを設定
		rewardDetailBtn_.SetInputDelegate(
			(ref POINTER_INFO ptr) => {
				if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
				{
					if(selectRewardDetailFunc != null)
					{
						ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
						// Same pattern as the challenge button, but for the reward detail callback
						// and its own button.
						selectRewardDetailFunc(index, tab, rewardDetailBtn_);
					}
				}
			}
		);

		//必要に応じて縮小
		var scales = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("fr", 0.8f),
			new localizeTextScale.LangScale("es", 0.8f)
		};
		// Only French and Spanish are listed for the title, each at 0.8.
		title_.transform.localScale = localizeTextScale.Instance.getScale( scales, title_.transform );

		var scales2 = new localizeTextScale.LangScale[]
		{
			new localizeTextScale.LangScale("es", 0.8f)
		};
		challengeBtn_.spriteText.transform.localScale = localizeTextScale.Instance.getScale( scales2, challengeBtn_.spriteText.transform );

		//リボンを縦に合わせる
		localizeTextScale.Instance.scalingTextToButton( rankRibbon_, 24f );
		// Both ribbons use the same 24 value, so their text lines up vertically.
		localizeTextScale.Instance.scalingTextToButton( rewardRibbonText_, 24f );
	}
	
	/// <summary>
	/// リストに乗せる項目を設定　ランクSのテキスト
	/// </summary>
	/// <param name="data">表示に必要な情報</param>
	private void displayTextItemRankS( StoryTourData data ){
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		
		// Rank S shows a completion message instead of an item. Every other rank formats the
		// reward item into the TourMsg_GetRankS message.
		if( data.latestResultRank == tourClearRank.S ){
			rewardText_.Text = message.getMessage("TourMsg_GetRankComplete");
		}else{
			//テーブルから報酬を取得
			Reward01_tourTableAccessor localReward = Singleton<Reward01_tourTableAccessor>.Instance;
			string key = data.reward01TourKey;
			string itemId = localReward.getItemId( key );
			// The count is cast to int. For example, item name "Potion" and count 3 give the
			// padded fragment " Potion x 3 ", which is then substituted into the message.
			int itemCount = (int)localReward.getCount( key );
			
			//アイテム名を取得して報酬のテキストにセット
			ItemTableAccessor localItem = Singleton<ItemTableAccessor>.Instance;
			string itemName = message.getLocalMessageFormat( localItem.getNameId( itemId ), 1 );
			string buff = StringUtil.format(" {0} x {1} ", itemName, itemCount);
			rewardText_.Text = StringUtil.format(message.getMessage("TourMsg_GetRankS"),buff);
		}
	}
	/// <summary>
	/// 制限時間を表示
	/// </summary>
	/// <param name="timeLimit">制限時間</param>
	private void displayTimeLimit( float timeLimit ){
		limitTime_.Text = TimeFormatter.Instance.formatToRemainingTime(timeLimit);
	}
	/// <summary>
	/// リストに乗せる項目を設定　モンスターアイコン
	/// </summary>
	/// <param name="data">表示に必要な情報</param>
	private void displayMonsterIcon( StoryTourData data ){
		//テーブル参照 最適モンスターのアイコンはリストから取る
		Tour_list_charaTableAccessor localTable = Singleton<Tour_list_charaTableAccessor>.Instance;
		
		string key = data.missionId.ToString();
		
		monsterIconObject = ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.alloc();
		monsterIconObject.transform.parent = monsterIconTransform_;
		monsterIconObject.transform.localPosition = Vector3.back;
		monsterIconObject.transform.localScale = Vector3.one;
		StringSaver ss = Singleton<StringSaver>.Instance;
		ParameterTable.Array parameterArray = localTable.getBestChara( key );
		// The boxed table value must be a double for this unboxing cast. Only the first
		// recommended id is used.
		string charaKey = ss.find( (int)(double) parameterArray[0] );
		monsterIconObject.setup( charaKey );
		monsterIconObject.gameObject.SetActive( true );
	}

	/// <summary>
	/// フリーのモンスターアイコンの破棄をする
	/// </summary>
	public void free()
	{
		//生成してあるかをコンディションにする
		if (monsterIconObject != null)
		{
			monsterIconObject.transform.parent = null;
			// The icon is detached, then freed, then handed back to the pool. The field is nulled,
			// so a second free does nothing.
			monsterIconObject.free();
			ServiceLocator<summonMonsterCache>.Instance.MonsterIconPool.free(monsterIconObject);
			monsterIconObject = null;
		}
	}
}
