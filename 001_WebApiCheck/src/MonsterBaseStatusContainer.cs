/*
 * Builds the display text for a monster's status screen, and maps element types to an icon sprite
 * name plus a localized label. The factory takes a status, or builds one from a monster id name,
 * and stores it. It then fills each public string by resolving message ids through the message
 * table singleton, taking the name, flavor and attack type ids from the monster table. The level
 * and exp helpers read the stored status_, so they need a container made by the factory or with
 * status_ set. Both element lookups rebuild their dictionaries on each call, so each call fetches
 * every label fresh.
 */
using System.Collections.Generic;
using UnityEngine;

//=============================================================================
public class MonsterBaseStatusContainer
{
  //=============================================================================
  //表示用　変数
  public summonMonsterStatus status_;
  public string name_;
  public string unit_;
  public string flavor_;
  public string targetRange_;
  public string targetType_;
  public string targetType2_;
  public string moveType_;
  public string atkType_;

  //=============================================================================
  //指定した属性の情報を返す　該当がなければ無属性を返す
  public static ElementDataNameContainer getElementSpriteNameContainer(DamageParameter.ElementType elementType)
  {
    MessageTableAccessor ac = Singleton<MessageTableAccessor>.Instance;
    // The whole table is rebuilt on every call, so six messages are looked up even though only one
    // entry is returned.
    Dictionary<DamageParameter.ElementType, ElementDataNameContainer> dataNames = new Dictionary<DamageParameter.ElementType, ElementDataNameContainer> {
      { DamageParameter.ElementType.Fire,  new ElementDataNameContainer("Icon_Element_001", ac.getMessage("SystemMsg_ElementFire"))},
      { DamageParameter.ElementType.Water, new ElementDataNameContainer("Icon_Element_002", ac.getMessage("SystemMsg_ElementWater"))},
      { DamageParameter.ElementType.Wind,  new ElementDataNameContainer("Icon_Element_003", ac.getMessage("SystemMsg_ElementWind"))},
      { DamageParameter.ElementType.None,  new ElementDataNameContainer("Icon_Element_004", ac.getMessage("SystemMsg_ElementNone"))},
      { DamageParameter.ElementType.Dark,  new ElementDataNameContainer("Icon_Element_006", ac.getMessage("SystemMsg_ElementDark"))},
      { DamageParameter.ElementType.Light,  new ElementDataNameContainer("Icon_Element_005", ac.getMessage("SystemMsg_ElementLight"))},
    };

    // An unknown enum value falls back to the None entry, so this overload never returns null,
    // unlike the string overload.
    if (dataNames.ContainsKey(elementType)) {
      return dataNames[elementType];
    }
    return dataNames[DamageParameter.ElementType.None];
  }

  //指定した属性の情報を返す　該当がなければnullを返す
  public static ElementDataNameContainer getElementSpriteNameContainer(string in_elementName)
  {
    MessageTableAccessor ac = Singleton<MessageTableAccessor>.Instance;
    // Both "earth" and "none" use the Icon_Element_004 sprite but different message ids.
    Dictionary<string, ElementDataNameContainer> dataNames = new Dictionary<string, ElementDataNameContainer> {
      { "fire",  new ElementDataNameContainer("Icon_Element_001", ac.getMessage("SystemMsg_ElementFire"))},
      { "water", new ElementDataNameContainer("Icon_Element_002", ac.getMessage("SystemMsg_ElementWater"))},
      { "wind",  new ElementDataNameContainer("Icon_Element_003", ac.getMessage("SystemMsg_ElementWind"))},
      { "earth", new ElementDataNameContainer("Icon_Element_004", ac.getMessage("SystemMsg_ElementEarth"))},
      { "dark",  new ElementDataNameContainer("Icon_Element_006", ac.getMessage("SystemMsg_ElementDark"))},
      { "light",  new ElementDataNameContainer("Icon_Element_005", ac.getMessage("SystemMsg_ElementLight"))},
      { "none",  new ElementDataNameContainer("Icon_Element_004", ac.getMessage("SystemMsg_ElementNone"))},
    };

    // Keys are lowercase and the default comparer is case-sensitive, so "Fire" gets null; a null
    // name makes ContainsKey throw.
    if (dataNames.ContainsKey(in_elementName)) {
      return dataNames[in_elementName];
    }
    return null;
  }

  //=============================================================================
  private static readonly List<string> targetMonsMsgList = new List<string>() {
    "SystemMsg_TargetNone",
    "SystemMsg_TargetLand",
    "SystemMsg_TargetAir",
    "SystemMsg_TargetLandAir",
  };

  //属性の情報データ
  public class ElementDataNameContainer
  {
    //属性　実際のスプライトの名前、属性の文字列
    public string elementIconSpriteAnimNamet_;
    public string elementNameText_;
    /// <summary>
    /// Holds the sprite name used for the element icon and the already localized element label.
    /// </summary>
    public ElementDataNameContainer(string in_spriteText, string in_textName)
    {
      elementIconSpriteAnimNamet_ = in_spriteText;
      elementNameText_ = in_textName;
    }
  }

  //指定範囲のメッセージIDを返す　範囲外なら空文字を返す
  public static string getRangeMessageId(int in_rangeId)
  {
    // Only the upper bound is checked: with four entries, ids 0 to 3 return a message id and 4 or
    // more return string.Empty.
    if (targetMonsMsgList.Count <= in_rangeId) {
      return string.Empty;
    }
    return targetMonsMsgList[in_rangeId];
  }

  public string getlvFormatText(int in_nowLv)
  {
    string format = "{0}/{1}";
    // For example, level 5 with MaxLevel 50 gives "5/50".
    return StringUtil.format(format, in_nowLv, status_.MaxLevel);
  }

  public string getExpFormatText(int in_exp, int in_nowLv)
  {
    // Only exactly MaxLevel shows "---"; any other level formats the exp through
    // StringUtil.ToSeparatorString.
    if (in_nowLv == status_.MaxLevel) {
      return "---";
    }
    return StringUtil.ToSeparatorString(in_exp);
  }

  //====================================================================
  public static MonsterBaseStatusContainer createMonsterStatusTextContainer(string in_monsterIdName)
  {
    summonMonsterStatus io_outsideStatus = new summonMonsterStatus();
    // Builds a temporary status from the id name, passing 0 and null for the other setup
    // arguments, then fills text through the status overload.
    io_outsideStatus.setupInitMonster(0, in_monsterIdName, null);
    return createMonsterStatusTextContainer(io_outsideStatus);
  }
  //====================================================================
  public static MonsterBaseStatusContainer createMonsterStatusTextContainer(summonMonsterStatus status)
  {
    MonsterTableAccessor monsterTable = Singleton<MonsterTableAccessor>.Instance;
    MonsterBaseStatusContainer result = new MonsterBaseStatusContainer();

    //ステータス取得
    result.status_ = status;

    //テキスト取得
    MessageTableAccessor mes = Singleton<MessageTableAccessor>.Instance;
    string format = "{0}/{1}";

    // Name and flavor ids come from the monster table by MonsterId and are then resolved to text.
    result.name_ = mes.getMessage(monsterTable.getNameId(status.MonsterId));
    result.unit_ = StringUtil.format(format, status.Unit.ToString(), status.MaxUnit.ToString());
    result.flavor_ = mes.getMessage(monsterTable.getFlavorId(status.MonsterId));
    // The result of PoliticRangeUtil.getRange indexes targetMonsMsgList directly, with no bound
    // check, so it must be 0 to 3.
    result.targetRange_ = mes.getMessage(targetMonsMsgList[PoliticRangeUtil.getRange(status.DamageParameter.base_.range_)]);
    //--------------------------
    string targetTypeMsgId = summonMonsterStatus.getStatusContainerByTargetType(status.targetType).identifier_;
    result.targetType_ = mes.getMessage(targetTypeMsgId);
    // The second target text reuses the same message id with "2" appended, so id X also needs a
    // message X2.
    result.targetType2_ = mes.getMessage(targetTypeMsgId + "2");
    //--------------------------
    if (status.MoveAir) {
      result.moveType_ = mes.getMessage("SystemMsg_AirMove");
    } else {
      result.moveType_ = mes.getMessage("SystemMsg_LandMove");
    }
    string attackType = monsterTable.getAttackType(status.MonsterId);
    // A null or empty attack type leaves atkType_ empty instead of looking up a message.
    result.atkType_ = !string.IsNullOrEmpty(attackType) ? mes.getMessage(attackType) : string.Empty;

    return result;
  }

}
