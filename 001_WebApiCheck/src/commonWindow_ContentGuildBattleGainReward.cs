/*
 * Shows the mana, gold and optional third resource earned in a guild battle, with a button that
 * opens a reward guide page in a web view and an OK button that closes with an empty hash.
 */
using System.Collections;
using UnityEngine;

public class commonWindow_ContentGuildBattleGainReward : commonWindow_ContentBase
{
    [SerializeField]
    private string[] labelIds_;

    [SerializeField]
    private SpriteText[] labels_;

    [SerializeField]
    private GameObject[] resources_;

    [SerializeField]
    private SpriteText[] values_;

    [SerializeField]
    private UIButton buttonDetail_;

    [SerializeField]
    private UIButton buttonOk_;

    public static string manaValueKey = "manaValue";
    public static string goldValueKey = "goldValue";
    public static string gManaValueKey = "gManaValue";

    private static float noGManaOffset = 100f;

    private string rewardUrlId = "Html_Guide49";

    //＊メソッド
    public override void setup(Hashtable hash, toBackCall toBack)
    {
        HudUtil.setLabel(labels_, labelIds_);

        HashAccessor accessor = new HashAccessor(hash);
        HashAccessor resources = accessor.getHashAccessor("resources");

        values_[0].Text = StringUtil.ToSeparatorString(resources.getInt(manaValueKey));
        values_[1].Text = StringUtil.ToSeparatorString(resources.getInt(goldValueKey));

        // Without a "gManaValue" entry, the first two resource groups move to x = -100 and 100,
        // keeping their y and z, and the third is hidden so the remaining two stay centred.
        if (resources.Hashtable.ContainsKey(gManaValueKey))
        {
            values_[2].Text = StringUtil.ToSeparatorString(resources.getInt(gManaValueKey));
        }
        else
        {
            for (int i = 0; i < 2; i++)
            {
                Vector3 pos = resources_[i].transform.localPosition;
                resources_[i].transform.localPosition = new Vector3((i == 0) ? -noGManaOffset : noGManaOffset, pos.y, pos.z);
            }
            resources_[2].SetActive(false);
        }

        if (Singleton<GuildBattleMain>.Instance.IsTournament())
        {
            // Tournaments use a different guide page id. The url is looked up once here, so the
            // button opens the page chosen at setup.
            rewardUrlId = "Html_Guide67";
        }

        string url = Singleton<Html_placeTableAccessor>.Instance.getHtmlPlace(rewardUrlId);

        MessageTableAccessor messageTable = Singleton<MessageTableAccessor>.Instance;
        string titleMsg = messageTable.getMessage("GuideMsg_GvG_Reward_Title");

        HudUtil.setButtonDelegate(
            buttonDetail_,
            "nt_sys_000",
            () => { commonWindow.pushWebviewContents(url, titleMsg); }
        );

        HudUtil.setButtonDelegate(
            buttonOk_.GetComponent<UIButton>(),
            "nt_sys_000",
            () => { toBack(new Hashtable()); }
        );
    }
}
