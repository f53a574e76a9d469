/*
 * Builds the guild battle result window when its start coroutine runs. It fills the shared status
 * and experience components from the guild battle data holder, writes the localized titles and the
 * tournament point line, and shows the player's own mana, gold and gran gains with the panels laid
 * out side by side. The close handler is bound to both buttons and to the Android back key, and
 * the id returned by the back key registration is kept so close can pop that action before
 * deleting the window. The top button clears all scenes, layouts and back key actions, then pushes
 * the petition scene once an empty layout switch has ended.
 */
using System;
using System.Collections;
using UnityEngine;

/// @file GuildBattleResultWindow.cs
/// ギルドバトル結果を表示するリザルトウィンドウクラス
///===================================================================================================

///===================================================================================================
///> ギルドバトル結果を表示するリザルトウィンドウクラス
///---------------------------------------------------------------------------------------------------
public class GuildBattleResultWindow : HudScenePrefab
{
	// ギルドバトルのステータスを表示するコンポーネント？
	[SerializeField]
	GuildBattleSimpleStatus simpleStatus_ = null;

	// 経験値獲得状況を表示するコンポーネント？
	[SerializeField]
	GuildBattleExpStatus expStatus_ = null;

	[SerializeField]
	SpriteText titleText_ = null;					//!< タイトルのテキスト

	[SerializeField]
	SpriteText rewardTitleText_ = null;				//!< 報酬タイトルのテキスト

	[SerializeField]
	SpriteText rewardDescText_ = null;				//!< 報酬概要テキスト

	[SerializeField]
	SpriteText tournamentDescText_ = null;			//!< トーナメント概要テキスト

	// マナ獲得ポイント表示用ボタン
	[SerializeField]
	UIButton manaPanel_ = null;

	// ゴールド獲得ポイント表示用ボタン
	[SerializeField]
	UIButton goldPanel_ = null;

	// gran獲得ポイント表示用ボタン
	[SerializeField]
	UIButton granPanel_ = null;

	// 閉じるボタン
	[SerializeField]
	UIButton closeButton_ = null;

	// 戻るボタン
	[SerializeField]
	UIButton backButton_ = null;

	// トップに戻るボタン
	[SerializeField]
	UIButton toTopButton_ = null;

	/// <summary>
	///> スタート時の処理
	///---------------------------------------------------------------------------------------------------
	protected override IEnumerator onStart(Hashtable initHash)
	{
		GuildBattleDataHolder dataHolder    = Singleton<GuildBattleDataHolder>.Instance    as GuildBattleDataHolder;
		MessageTableAccessor  msgTa         = Singleton<MessageTableAccessor>.Instance     as MessageTableAccessor;

		// ギルドバトルのステータスを表示するコンポーネントをセットアップ
		simpleStatus_.setup(dataHolder, GuildBattleSimpleStatus.Option.Result);

		// 経験値獲得状況を表示するコンポーネントをセットアップ
		expStatus_.setup(dataHolder);

		// タイトルにテキストを代入する
		titleText_.Text = msgTa.getMessage("GuildBattleMsg_GuildBattleResult");

		// 報酬タイトルにテキストを代入する
		rewardTitleText_.Text = msgTa.getMessage("GuildBattleMsg_WinReward");

		// 報酬概要テキストにテキストを代入する
		rewardDescText_.Text = msgTa.getMessage("GuildBattleMsg_RewardAttention");

		// ギルドトーナメント順位が0よりも大きいとき
		if (dataHolder.OwnGuild.Info.GuildTournamentRank > 0)
		{
			// 記号？
			string sign = "+";

			/* ギルドトーナメントポイント表示条文を作成
			 * ○ギルドトーナメントポイントを追加しました！
			 *  {ギルドトーナメントポイント} P {記号}{追加されたギルドトーナメントポイント} P
			 */
			tournamentDescText_.Text = StringUtil.format(
				msgTa.getMessage("SystemMsg_GvGResultTournamentP"),
				 StringUtil.ToSeparatorString(dataHolder.OwnGuild.Info.GuildTournamentPoint)
				,sign
				,StringUtil.ToSeparatorString((int)dataHolder.OwnGuild.Info.TournamentPoint)
				);
		}

		// ギルドトーナメント順位が0以下のとき
		else
		{
			// ギルドトーナメント？
			tournamentDescText_.Text = msgTa.getMessage("SystemMsg_GvGResultTournamentP2");
		}

		// 自身のギルドのギルドメンバー情報を取得
		GuildMemberInfo selfInfo = dataHolder.OwnGuild.SelfMemberInfo;

		// 自身のギルドメンバー情報が空っぽじゃないとき
		if (selfInfo != null)
		{
			// マナ獲得ポイント表示用ボタンにテキストを代入
			manaPanel_.Text    = StringUtil.ToSeparatorString(selfInfo.GetMana);

			// ゴールド獲得ポイント表示用ボタンにテキストを代入
			goldPanel_.Text    = StringUtil.ToSeparatorString(selfInfo.GetGold);

			// gran獲得ポイント表示用ボタンにテキストを代入
			granPanel_.Text    = StringUtil.ToSeparatorString(selfInfo.GetGran);
		}
		// 自身のギルドメンバー情報が空っぽなら
		else
		{
			// マナ獲得ポイント表示用ボタンに0を代入
			manaPanel_.Text    = "0";

			// ゴールド獲得ポイント表示用ボタンに0を代入
			goldPanel_.Text    = "0";

			// gran獲得ポイント表示用ボタンに0を代入
			granPanel_.Text    = "0";
		}

		// Runs after the panel texts are set. It decides whether the gran panel is visible and
		// spaces the visible panels evenly around x = 0.
		setupResourceGauge();

		// The returned id is stored in the inherited field that close later passes to
		// popAndroidBackKeyAction.
		androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(close);
		HudUtil.setButtonDelegate(closeButton_, "nt_sys_000", close);


		backButton_.Text = msgTa.getMessage("GuildBattleMsg_Btn_LookMap");
		// The back button, labelled for viewing the map, uses the same close handler as the close
		// button.
		HudUtil.setButtonDelegate(backButton_, "nt_sys_000", close);

		bool isTournament = (Singleton<GuildBattleMain>.Instance as GuildBattleMain).IsTournament();

		// Only the label differs between tournament and normal battles; both cases use
		// pushPetitionTop as the handler.
		if (isTournament)
		{
			toTopButton_.Text = msgTa.getMessage("GuildBattleMsg_Btn_ReturnTop");
		}
		else
		{
			toTopButton_.Text = msgTa.getMessage("GuildBattleMsg_Btn_Matching");
		}

		HudUtil.setButtonDelegate(toTopButton_, "nt_sys_000", pushPetitionTop);


		// マスク準備
		GameObject maskPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "mask");
		// The mask is instantiated as a child of this window and then sized to the full screen,
		// using twice each half extent of the HUD root.
		GameObject instance   = UnityEngine.Object.Instantiate<GameObject>(maskPrefab);
		instance.transform.parent        = base.transform;
		instance.transform.localPosition = Vector3.zero;
		instance.transform.localScale    = Vector3.one;
		instance.transform.parent        = base.transform;

		HudRoot     root    = ServiceLocator<HudRoot>.Instance;
		UIButton    maskBtn = instance.GetComponent<UIButton>();
		maskBtn.SetSize(root.ScreenWidthHalf *2, root.ScreenHeightHalf *2);
		maskBtn.CalcSize();
		// Moves the window 25 units forward along its local z.
		base.transform.localPosition = Vector3.forward * 25f;

		// Ends the coroutine, so all of the setup above runs in its first step.
		yield break;
	}

	/// <summary>
	///> 閉じるボタン押したときとかの処理
	///---------------------------------------------------------------------------------------------------
	void close()
	{
		// Pops the action stored in onStart before deleting the window, so the back key no longer
		// calls close.
		HudMain.Instance.popAndroidBackKeyAction(androidBackKeyActionId_);

		onDelete(null);
	}

	/// <summary>
	///> 獲得リソース表示の配置
	///---------------------------------------------------------------------------------------------------
	void setupResourceGauge()
	{
		// 座標一覧
		var posList = new System.Collections.Generic.List<Transform>();
		// Mana and gold are always placed. Gran joins the list only when the own user's status
		// reports isSaveGran; otherwise its panel is hidden and skipped in the layout.
		posList.Add(manaPanel_.transform);
		posList.Add(goldPanel_.transform);

		if (UserDataHolder.Own.Status.isSaveGran())
		{
			posList.Add(granPanel_.transform);
			granPanel_.gameObject.SetActive(true);
		}
		else
		{
			granPanel_.gameObject.SetActive(false);
		}

		// Panels are spaced 214 units apart and centred on x = 0. With three panels, half_query is
		// 214 and the offsets are -214, 0 and 214. With two panels, it is 107 and the offsets are
		// -107 and 107.
		float query = 214f;
		float half_query = (posList.Count - 1) * query / 2f;
		for (int i = 0; i < posList.Count; ++i)
		{
			float offsetX = query * (float)i - half_query;
			posList[i].localPosition = Vector3.right * offsetX;
		}
		return ;
	}

	/// <summary>
	///> 次画面へ遷移
	///---------------------------------------------------------------------------------------------------
	void pushPetitionTop()
	{
		// InstanceOrNull may give null, so scene removal is skipped when no manager is registered.
		SceneManager mng = ServiceLocator<SceneManager>.InstanceOrNull as SceneManager;
		if (null != mng)
		{
			mng.removeAllScene();
		}

		HudMain hud = HudMain.Instance as HudMain;
		if (null != hud)
		{
			hud.clearLayout();
			hud.clearAndroidBackKeyAction();
		}

		// The callback may fire before the switch ends. It loads and pushes the petition scene
		// only once evt.IsEnd is true.
		HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent evt) 
		{
			if (evt.IsEnd == false)
			{
				return;
			}

			GameObject prefab   = SceneResources.load<GameObject>("guildBattlePetitionScene");
			mng.pushScenePrefab_invisiblePrev(prefab, null, null, delegate (Hashtable hash)
			{
				// When the petition scene ends, the politic HUD layout is restored and the default
				// scene end callback runs.
				hud.Politic.setPoliticHudLayout();
				HudMain.Instance.CallbackHolder.DefaultSceneEndCallback();
				return;
			});
			return;
		});
		return;
	}
}
