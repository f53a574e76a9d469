/*
 * Supplies the list shown by the summon monster scroll list, built from the shared monster cache
 * and the singleton filter data. When no filter is set, the cache's own list is returned.
 * Otherwise a separate list keeps only the monsters that pass every active category. Replace and
 * remove calls act on whichever list monsterList currently refers to.
 */
using System.Collections.Generic;
using UnityEngine;

public class SummonMonsterScrollListFiltering
{
  //フィルタデータ
  private SummonMonsterFilterData curfilter;

  //表示用リスト
  List<summonMonsterStatus> monsterList;

  public SummonMonsterScrollListFiltering()
  {
    //フィルターデータはResetしてから登録させる
    curfilter = Singleton<SummonMonsterFilterData>.Instance;
    // Reset clears the shared singleton, so creating this object discards any filter state set
    // before.
    curfilter.Reset();
    monsterList = new List<summonMonsterStatus>();
  }

  //フィルター後のモンスターリストを返す
  public List<summonMonsterStatus> getMonsterFilterLingList()
  {
    //フィルター対象無しならそのまま返す
    if (curfilter.IsNonFilter()) {
      // monsterList now refers to the cache's own list, so a later RemoveMonster removes from that
      // list itself.
      monsterList = ServiceLocator<summonMonsterCache>.Instance.MonstersList;
      return monsterList;
    }
    monsterList.Clear();

    //フィルター
    List<summonMonsterStatus> sourceList = ServiceLocator<summonMonsterCache>.Instance.MonstersList;
    // A monster is kept only if it passes each category that is not fully selected; fully selected
    // categories are skipped.
    foreach (var status in sourceList) {
      if (!curfilter.IsSelectedAllAilement()) {
        if (!curfilter.IsContainAilement(status.types))
          continue;
      }

      if (!curfilter.IsSelectedAllPot()) {
        if (!curfilter.IsContainPot(status.MonsterId))
          continue;
      }

      if (!curfilter.IsSelectedAllRare()) {
        if (!curfilter.IsContainRare(status.Rare))
          continue;
      }

      if (!curfilter.IsSelectedAllLevel()) {
        if (!curfilter.IsContainLevel(status.Level, status.MaxLevel))
          continue;
      }

      monsterList.Add(status);
    }
    return monsterList;
  }

  //置き換え
  public int SetNewMonsterStatus(summonMonsterStatus oldStatus, summonMonsterStatus newStatus)
  {
    // IndexOf gives -1 when oldStatus is not shown; the cache is still updated and -1 is returned.
    int nowIndex = monsterList.IndexOf(oldStatus);
    if (nowIndex != -1) {
      monsterList[nowIndex] = newStatus;
    }
    ServiceLocator<summonMonsterCache>.Instance.replaceStatus(newStatus);

    return nowIndex;
  }

  //削除
  public void RemoveMonster(summonMonsterStatus status)
  {
    monsterList.Remove(status);
  }
}
