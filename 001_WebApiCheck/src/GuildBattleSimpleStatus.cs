/*
 * Fills a paired status display for the own guild and the enemy guild from one guild battle data
 * holder. setup loads the level emblem prefab once, fills both sides through setObjects, writes
 * the battle result message, and then positions the centre block according to the option. The
 * result message comes from getWinner, which compares tournament winner ids or, outside
 * tournaments, star counts. getResultMsg is public and static and reads only singletons and the
 * holder, so it can be called without an instance.
 */
using System;
using UnityEngine;

/// @file GuildBattleSimpleStatus.cs
/// ギルドバトルのステータスを表示するコンポーネント
///===================================================================================================

///===================================================================================================
///> ギルドバトルのステータスを表示するコンポーネント
///---------------------------------------------------------------------------------------------------
public class GuildBattleSimpleStatus : MonoBehaviour
{
	/// <summary>
	/// Serializable so that each side's text, emblem root and gauge references can be assigned in
	/// the inspector as one group.
	/// </summary>
	[Serializable]
	public class GuildStatusObjects
	{
		public TextMesh     nameText_              = null;
		public Transform    emblemRoot_            = null;
		public IntGaugeController medalGauge_      = null;
		public SpriteText battleCountTitleText_    = null;
		public SpriteText battleCountText_         = null;
	}
	// 自身のギルドのステータス
	[SerializeField]
	GuildBattleSimpleStatus.GuildStatusObjects ownObjects_ = null;

	// 敵対ギルドのステータス
	[SerializeField]
	GuildBattleSimpleStatus.GuildStatusObjects enemyObjects_ = null;

	// ルートオブジェクト？
	[SerializeField]
	GameObject centerObjRoot_ = null;

	// リザルトテキスト
	[SerializeField]
	SpriteText resultText_ = null;

	/// <summary>
	/// None keeps the middle position with no result text. PosUpper moves the block up without the
	/// text. Result moves it up and shows the text.
	/// </summary>
	public enum Option
	{
		None,
		PosUpper,
		Result
	}

	// ルートオブジェクトの真ん中座標
	public Vector3 centerObjMiddlePos_;

	// ルートオブジェクトの上座標
	public Vector3 centerObjUpperPos_;

	/// <summary>
	///> ギルドバトルのステータスをセットアップ
	///---------------------------------------------------------------------------------------------------
	public void setup(GuildBattleDataHolder dataHolder, GuildBattleSimpleStatus.Option option = GuildBattleSimpleStatus.Option.None)
	{
		GameObject emblemPrefab = SceneResources.load<GameObject>("guildLevelEmblem");

		// Each side's gauge maximum is three times the opponent's member count, so with 10 enemy
		// members the own medal gauge tops out at 30.
		setObjects(ownObjects_,   dataHolder.OwnGuild,   dataHolder.EnemyGuild.MemberSortList.Count * 3, emblemPrefab);
		setObjects(enemyObjects_, dataHolder.EnemyGuild, dataHolder.OwnGuild.MemberSortList.Count   * 3, emblemPrefab);

		// Computed after both sides are filled, but the text is shown only when setOption receives
		// Result.
		StringUtil.setTextToSpriteText(resultText_, getResultMsg(dataHolder));

		setOption(option);
	}

	/// <summary>
	///> 引数に基づいて座標を設定
	///---------------------------------------------------------------------------------------------------
	public void setOption(Option option)
	{
		// ルートオブジェクトの座標を設定
		switch (option)
		{
			// 引数にNoneが渡されたら
			case Option.None:
				centerObjRoot_.transform.localPosition = centerObjMiddlePos_;
				resultText_.gameObject.SetActive(false);
				break;

			// 引数にPosUpperが渡されたら
			case Option.PosUpper:
				centerObjRoot_.transform.localPosition = centerObjUpperPos_;
				resultText_.gameObject.SetActive(false);
				break;

			// 引数にResultが渡されたら
			case Option.Result:
				centerObjRoot_.transform.localPosition = centerObjUpperPos_;
				resultText_.gameObject.SetActive(true);
				break;
		}
	}

	/// <summary>
	///> ギルドごとの表示オブジェクトを設定
	///---------------------------------------------------------------------------------------------------
	void setObjects (GuildStatusObjects objects, GuildDataHolder data, int maxMedalCount, GameObject emblemPrefab)
	{
		// ギルド名？
		objects.nameText_.text = data.Info.Name;

		// エンブレム設定？
		GameObject emblem = UnityEngine.Object.Instantiate(emblemPrefab) as GameObject;
		emblem.transform.parent        = objects.emblemRoot_;
		emblem.transform.localPosition = Vector3.zero;
		emblem.transform.localScale    = Vector3.one;
		GuildLevelEmblem em = emblem.GetComponent<GuildLevelEmblem>();
		em.setup(data.Info.FlagId, data.Info.Level, true);

		// メダルゲージ関係の処理
		objects.medalGauge_.MaxL = maxMedalCount;
		// The guild's StarCount fills the gauge against the maximum set on the line before.
		objects.medalGauge_.ValueL = data.Info.StarCount;

		// バトル回数表示にメッセージを代入
		objects.battleCountTitleText_.Text = Singleton<MessageTableAccessor>.Instance.getMessage("GuildBattleMsg_BattleCount");

		// Battles fought are wins plus losses, and the cap is two per member, so a 10-member guild
		// with 7 results shows 7 / 20.
		int winLoseCount    = data.Info.AttackInfoWinCount + data.Info.AttackInfoLoseCount;

		// メンバー数の2倍
		int maxBattleCount  = data.MemberSortList.Count * 2;

		// バトル回数のテキスト作成
		objects.battleCountText_.Text = StringUtil.format("{0} / {1}", winLoseCount, maxBattleCount);
	}

	/// <summary>
	///> 戦闘結果メッセージを取得
	///---------------------------------------------------------------------------------------------------
	public static string getResultMsg(GuildBattleDataHolder dataHolder)
	{
		// メッセージ取得
		MessageTableAccessor msgTa = Singleton<MessageTableAccessor>.Instance;
		// A positive winner value selects the win message, a negative one the lose message, and
		// zero keeps the draw message. Outside tournaments, the value is the star difference: 5
		// stars against 3 gives 2, which selects the win message.
		int winner = GuildBattleSimpleStatus.getWinner(dataHolder);

		// 戦闘結果メッセージ？
		string resultMsgCode = "GuildBattleMsg_BattleResultDraw";
		
		if (winner > 0)
		{
			resultMsgCode = "GuildBattleMsg_BattleResultWin";
		}
		else if (winner < 0)
		{
			resultMsgCode = "GuildBattleMsg_BattleResultLose";
		}

		return msgTa.getMessage(resultMsgCode);
	}

	/// <summary>
	///> 勝敗取得
	///---------------------------------------------------------------------------------------------------
	static int getWinner(GuildBattleDataHolder dataHolder)
	{
		// トーナメント戦かどうか
		bool isTournament = (Singleton<GuildBattleMain>.Instance as GuildBattleMain).IsTournament();

		// トーナメント戦のとき
		if (isTournament)
		{
			// 勝利ギルドID
			int winGuildId = Singleton<GuildTournamentDataHolder>.Instance.GetWatchingWinGuildId();

			// 勝利ギルドが自身のギルドのとき
			if (winGuildId == dataHolder.OwnGuild.Info.GuildId)
			{
				return 1;
			}
			// 勝利ギルドが敵対ギルドのとき
			else if (winGuildId == dataHolder.EnemyGuild.Info.GuildId)
			{
				return -1;
			}
			else
			{
				// In tournaments the result is always 1, -1 or 0. Zero also covers a winner id
				// that matches neither guild, which yields the draw message.
				return 0;
			}
		}
		// トーナメント戦ではないとき
		else
		{
			// 自身のギルドの星カウントから敵対ギルドの星カウントを差分 = 勝敗判定
			return dataHolder.OwnGuild.Info.StarCount - dataHolder.EnemyGuild.Info.StarCount;
		}
	}
}
