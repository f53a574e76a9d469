/*
 * Fills a guild status panel from a GuildInfo with the flag emblem, name, level, experience title,
 * value and gauge, and the experience left to the next level. setup can run again: the emblem
 * object is made on the first call and reused after that, and every text is overwritten each time.
 */
using UnityEngine;

// ギルドステータスのパネル
public class GuildStatusPanel :
MonoBehaviour
{
  [SerializeField]
  private Transform flagIcon_;
  [SerializeField]
  private TextMesh nameText_;
  [SerializeField]
  private SpriteText levelText_;
  [SerializeField]
  private SpriteText expTitleText_;
  [SerializeField]
  private SpriteText expValueText_;
  [SerializeField]
  private SpriteText nextExpText_;
  [SerializeField]
  private IntGaugeController expGauge_;

  /// <summary>
  /// Stays null until the first setup call, which instantiates the emblem prefab under flagIcon_ at
  /// zero offset and unit scale; later calls only re-run its setup.
  /// </summary>
  private GuildLevelEmblem emblem_;

  public void setup(GuildInfo info)
  {
    MessageTableAccessor msgTA = MessageTableAccessor.Instance;
    // ギルドレベル表示
    if(emblem_ == null)
    {
      GameObject emblem = (GameObject)Instantiate(SceneResources.load<GameObject>("guildLevelEmblem"));
      emblem.transform.parent = flagIcon_;
      emblem.transform.localPosition = Vector3.zero;
      emblem.transform.localScale = Vector3.one;
      emblem_ = emblem.GetComponent<GuildLevelEmblem>();
    }
    emblem_.setup(info.FlagId, info.Level, false);
    // ギルド名
    nameText_.text = info.Name;
    // ギルドレベル
    string levelFormat = msgTA.getMessage("SystemMsg_GuildLevelFormat");
    levelText_.Text = StringUtil.format(levelFormat, info.Level);
    // タイトル「ギルド経験値」
    expTitleText_.Text = msgTA.getMessage("SystemMsg_GuildExp");
    // ギルド経験値
    expValueText_.Text = info.getExpText(false);
    // ボタンサイズを文言に合わせてスケーリング
    localizeTextScale.Instance.scalingTextToButton(expTitleText_.transform.parent.GetComponent<UIButton>(), expTitleText_, 8.0f);
    // ゲージ
    info.setupExpGauge(expGauge_);
    // 次のレベルまで
    string nextExp = info.isMaxLevel() == false ? StringUtil.ToSeparatorString(info.ToNextLevelExp) : msgTA.getMessage("GuildBattleMsg_Empty");
    // nextExp holds the separator-formatted gap to the next level, or a table message once
    // isMaxLevel is true; this label format wraps it.
    string nextLabel = msgTA.getMessage("SystemMsg_NextExp");
    nextExpText_.Text = StringUtil.format(nextLabel, nextExp);
  }
  
  public void setNewGuildName(string newName)
  {
    // If nameText_ is unassigned, the rename is dropped and nothing is thrown.
    if (nameText_ != null) 
    {
      nameText_.text = newName;
    }
  }
}
