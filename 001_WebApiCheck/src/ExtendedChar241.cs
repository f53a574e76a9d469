/*
 * Registers the monster with the monster manager as a forced target for each building category
 * listed in the character table. It first applies the base class's defense category and attack-cut
 * settings. clear removes the registration through the map's monster manager.
 */
using UnityEngine;

/// <summary>
/// 建造物強制ターゲット
/// 対象カテゴリ列から、マップ上に存在する建造物のカテゴリと一致するものを建物が自発的に狙いに来る
/// </summary>
public class ExtendedChar241 : ExtendedAction {
    private const string columnAntiCategoryList = "antiCategoryList";

    public ExtendedChar241(CommonMonster monster) : base(monster) {
    }

    public override void setup() {
        Monster_legend_characterTableAccessor table = getTable();

        setAntiCategory( table );
        setAttackCutRate( table );

        ParameterTable.Array antiCategoryList = table.getArray( columnAntiCategoryList );
        // Each category string is converted to a building category and registered together with
        // this monster.
        for ( int i = 0; i < antiCategoryList.Count; ++i ) {
            monster_.monsterMgr_.addCategolizedForceTarget( PoliticBuildingCategoryConv.stringToCategory( antiCategoryList[ i ].ToString() ), monster_ );
        }
    }

    public override void clear() {
        BattleShare.Map.MonsterManager.removeCategolizedForceTarget( monster_ );
    }
}
