/*
 * Holds a cooperative deck: loading reads monster instance IDs and then anima data from one hash
 * accessor, and clearing resets deck data before anima.
 */
using UnityEngine;

/**
*　協力デッキのデータ情報
*/
public class CoopDeckData : DeckDataWithAnima
{
	public CoopDeckData(string name, int maxSlotSize)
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
}
