/*
 * Holds what one battle command deck needs: id, name, panel color, monster statuses, anima data
 * and HP, skill set id and a defeated flag. Normal mode fills it from a player deck, looking up
 * each monster and rebuilding its damage parameters. Politic mode takes its monsters from quest
 * settings. When the stage has a limited anima, it builds that dragon's data from tables and
 * registers it in DragonDataContainer. applyRule can afterwards force the defeated flag on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// バトルコマンドのリスト生成用データ
/// </summary>
public class CommandListData
{
    /// <summary>
    /// 通常モード用のデータ作成
    /// </summary>
    /// <param name="deckId"></param>
    /// <param name="panelColorId"></param>
    /// <param name="deck"></param>
    public CommandListData(int deckId, int panelColorId, DeckDataWithAnima deck)
    {
        setup(deckId, panelColorId, deck);
    }

    /// <summary>
    /// ポリティック用データ作成
    /// </summary>
    /// <param name="deckId"></param>
    /// <param name="panelColorId"></param>
    /// <param name="setting"></param>
    public CommandListData(int deckId, int panelColorId, PoliticQuestSettings setting)
    {
        setup(deckId, panelColorId, setting);
    }

    /// <summary>
    /// 空のデータを作成する
    /// </summary>
    public CommandListData()
    {
        // The empty form has no monster list and a skill set id of -1, which
        // BattleHudDeckSelector.setSkillSetName treats as having no skill set.
        DeckId = 0;
        DeckName = string.Empty;
        PanelColorId = 0;
        MonsterStatusList = null;
        AnimaData = null;
        AnimaNowHp = 0;
        AnimaSkillSetId = -1;
        IsDefeatedAnima = false;
    }

    public int DeckId { get; private set; }
    public string DeckName { get; private set; }
    public int PanelColorId { get; private set; }
    public List<summonMonsterStatus> MonsterStatusList { get; private set; }
    public DragonDataContainer.Data AnimaData { get; private set; }
    public int AnimaNowHp { get; private set; }
    public int AnimaSkillSetId { get; private set; }
    public bool IsDefeatedAnima { get; private set; }

    /// <summary>
    /// 通常モード用コマンド 初期化
    /// </summary>
    /// <param name="deckId"></param>
    /// <param name="panelColorId"></param>
    /// <param name="deck"></param>
    public void setup(int deckId, int panelColorId, DeckDataWithAnima deck)
    {
        DeckId = deckId;
        DeckName = deck.Name;
        PanelColorId = panelColorId;
        // The returned list always has deckSlotMax entries, however many IDs the deck holds, so
        // each position matches a deck slot.
        MonsterStatusList = getMonstersByMyDeck(deck.MonsterIds);
        AnimaData = deck.GetDragonData();
        AnimaNowHp = (AnimaData == null) ? 0 : AnimaData.getNowHp();
        AnimaSkillSetId = deck.SkillSetId;
        // The defeated flag comes from the shared DragonDataContainer, not from this deck.
        IsDefeatedAnima = Singleton<DragonDataContainer>.Instance.isDefeated;
    }

    /// <summary>
    /// ポリティック用コマンド 初期化
    /// </summary>
    /// <param name="deckId"></param>
    /// <param name="panelColorId"></param>
    /// <param name="setting"></param>
    public void setup(int deckId, int panelColorId, PoliticQuestSettings setting)
    {
        DeckId = deckId;
        DeckName = setting.StageName;
        PanelColorId = panelColorId;
        MonsterStatusList = setting.Monsters;

        string stageId = setting.StageId;
        Quest_stage_listTableAccessor stageListTable = setting.StageListTable;
        
        // 期間限定竜王判定
        string limitedAnimaTableId = stageListTable.isLimitedAnima(stageId);
        AnimaData = getAnimaDataByLimited(limitedAnimaTableId);
        // Politic mode reads the hp_ field of the newly built data, while normal mode calls
        // getNowHp.
        AnimaNowHp = (AnimaData == null) ? 0 : AnimaData.hp_;

        // Politic decks carry no skill set and are not marked defeated here, though applyRule can
        // still set the flag.
        AnimaSkillSetId = -1;
        IsDefeatedAnima = false;
    }

    /// <summary>
    /// ルール適応
    /// </summary>
    /// <param name="data"></param>
    public void applyRule(BattleRuleData data)
    {
        if (data == null)
        {
            return;
        }

        // The rule can only turn the flag on. A null rule set or an inactive rule leaves it
        // unchanged.
        if (data.isActiveRule(BattleRuleData.RuleType.BannedAnima))
        {
            IsDefeatedAnima = true;
        }
    }
    
    /// <summary>
    /// デッキからモンスターステータスをIDで設定する。
    /// </summary>
    /// <param name="monsterIds"></param>
    /// <returns></returns>
    private List<summonMonsterStatus> getMonstersByMyDeck(List<int> monsterIds)
    {
        List<summonMonsterStatus> monsterStatus = new List<summonMonsterStatus>();
        var summonInfo = ServiceLocator<summonMonsterCache>.Instance;
        // Slots beyond the ID list are null, and a null from the cache is added as is. With three
        // IDs and five slots, the list holds three lookups followed by two nulls, and consumers
        // such as setupDeckCost skip the nulls.
        for (int i = 0; i < summonMonsterCache.deckSlotMax; i++)
        {
            summonMonsterStatus status = null;
            if (i < monsterIds.Count)
            {
                status = summonInfo.getMonsterStatus(monsterIds[i]);
                // ダメージパラメータを再生成。最大HP復元など、HPを再設定するため。
                if (status != null)
                {
                    status.recreateDamageParameter();
                }
            }
            monsterStatus.Add(status);
        }
        return monsterStatus;
    }

    /// <summary>
    /// Returns null when the limited table gives no dragon id for the key. Otherwise it assembles a
    /// hashtable of base, skill, equip or recast, and boost entries, and turns it into a Data
    /// object. The result is stored in dataDic under the dragon id, replacing any entry already
    /// there.
    /// </summary>
    private DragonDataContainer.Data getAnimaDataByLimited(string limitedAnimaId)
    {
        DragonDataContainer dragonDataContainer = Singleton<DragonDataContainer>.Instance;

        Limited_animaTableAccessor limitedAnimaTable = Singleton<Limited_animaTableAccessor>.Instance;
        string dragonId = limitedAnimaTable.getDragonID(limitedAnimaId);
        int dragonLevel = limitedAnimaTable.getLevel(limitedAnimaId);

        if (string.IsNullOrEmpty(dragonId))
        {
            return null;
        }

        Hashtable hash = new Hashtable();

        DragonDataContainer.createImmediateHash(dragonId, dragonLevel, hash);

        // skillset作成
        DragonDataContainer.createImmediateSkillHash(limitedAnimaTable.getActiveSkills(limitedAnimaId), limitedAnimaTable.getPassiveSkills(limitedAnimaId), hash);

        // DragonDataContainer.IsSuppin picks the branch. One branch adds equip entries keyed by
        // the limited anima id; the other calls recastSkillHash5to3 for the "a" and "p" keys.
        if (DragonDataContainer.IsSuppin(dragonId))
        {
            DragonDataContainer.createImmediateEquipHash(limitedAnimaId, hash);
        }
        else
        {
            DragonDataContainer.recastSkillHash5to3(new string[] { "a" }, hash);
            DragonDataContainer.recastSkillHash5to3(new string[] { "p" }, hash);
        }

        DragonDataContainer.createImmediateSuppinBoostHash(hash, null);

        dragonDataContainer.reserveNowDragon(dragonId);

        HashAccessor mapper = new HashAccessor(hash);
        DragonDataContainer.Data data = new DragonDataContainer.Data();
        dragonDataContainer.createDragonData(mapper, dragonId, data, true);
        dragonDataContainer.dataDic[dragonId] = data;

        return data;
    }
}
