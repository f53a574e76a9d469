/*
 * Holds a league deck that loads and clears like the cooperative deck, but its cost is the sum of
 * league-specific costs for the monsters it holds.
 */
using UnityEngine;
using AssemblyCSharp;

/**
*　リーグデッキのデータ情報
*/
public class LeagueBattleDeckData : DeckDataWithAnima
{
	public LeagueBattleDeckData(string name, int maxSlotSize)
		: base(name, maxSlotSize)
	{
	}

	// 表示しているモンスターのインスタンスIDをハッシュのリストから読み至る
	public override void LoadData(HashAccessor ha)
	{ 
		// モンスター情報の読み出し
		setMonsterIds(ha);

		// アニマの情報のセット
		SetAnimaData(ha);
    }	

    // クリアする処理
    public override void Clear()
	{ 
        // デッキの情報
        clearDeckData();

		// アニマ関連の情報
		ClearAnima();
	}

	// リーグ指定コスト
	public override int GetCost()
	{
		MonsterTableAccessor monstersTA = Singleton<MonsterTableAccessor>.Instance;
		summonMonsterCache smc = ServiceLocator<summonMonsterCache>.Instance;

		// 現在設定されているモンスターのコストを合計
		int cost = 0;
		for (int i = 0; i < MonsterIds.Count; i++)
		{
			int monsterId = MonsterIds[i];
			// Negative IDs are skipped and add no cost, so IDs [5, -1, 8] sum only the costs for 5
			// and 8.
			if (monsterId < 0) continue;

			cost += monstersTA.getLeagueCost(smc.getMonsterStatus(monsterId).MonsterId);
		}
		return cost;
	}
}
