// The confirm window's party rating from table arrays: per-recommendation multipliers and the clear points of each rank.
public partial class TourConfirmWindow
{
	/**
	 * 編成しているモンスター達の戦力ポイント(推奨キャラごとの倍率).
	 */
	private float getPointSelectedTourParty(tourAssort assort, ParameterTable.Array bestCharaIds, ParameterTable.Array pointUp)
	{
		// Same rating as the List form, but a recommended monster takes the multiplier at its own
		// index in pointUp.
		summonMonsterCache summonMonsterCaches = ServiceLocator<summonMonsterCache>.Instance;
		DeckData deckData = summonMonsterCaches.TourDeckList[(int)assort];
		MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;

		float monsterPointSum = 0.0f;
		int recommendIconCount = 0;
		for(int i = 0; i < monsterIconObject.Length; i++) {
			summonMonsterStatus status = summonMonsterCaches.getMonsterStatus( deckData.MonsterIds[i] );
			if(status == null) {
				continue;
			}
			float monsterPoint = monsterTable.getTourPoint(status.MonsterId) * status.Level;
			for(int k = 0; k < bestCharaIds.Count; k++) {
				if((int)(double)bestCharaIds[k] == monsterTable.getId_num(status.MonsterId)) {
					monsterPoint *= (int)(double)pointUp[k];
					recommendIcons_[recommendIconCount].gameObject.SetActive(true);
					break;
				}
			}
			monsterPointSum += monsterPoint;
			recommendIconCount++;
		}
		return monsterPointSum;
	}

	/**
	 * 予想ランクに応じたキャラの一言.
	 */
	private void setCharaMessageByRank(float monsterPointSum, ParameterTable.Array pointArray)
	{
		// pointArray holds the clear points of ranks C, B, A and S in that order; each one reached
		// raises the expected rank by one. Below rank C the message stays empty.
		int reached = 0;
		for(int i = 0; pointArray != null && i < pointArray.Count && i < 4; i++) {
			if((double)pointArray[i] <= monsterPointSum) {
				reached = i + 1;
			}
		}
		if(reached == 0) {
			CharaMessage_.Text = string.Empty;
			return;
		}
		string rankName = ((tourClearRank)((int)tourClearRank.NONE + reached)).ToString();
		bool isResource = tourManager.GetComponent<TourManager>().getSelectedTourAssort() == tourAssort.RESOURCE_TOUR;
		CharaMessage_.Text = Singleton<MessageTableAccessor>.Instance.getMessage((isResource ? "TourMsg_DispatchResultRank" : "TourMsg_CharaResultRank") + rankName);
	}
}
