/*
 * Reveals the player and guild rewards of a guild battle one at a time. setup places an icon for
 * each reward in two rows, locks the OK button and the background mask, and starts the open
 * coroutine. open plays a get-movie for each reward in order, opens its icon and finally enables
 * OK; the skip button only drops the pauses between rewards.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class commonWindow_ContentGuildBattleGetReward : commonWindow_ContentBase
{
    [SerializeField]
    private string[] labelIds_;

    [SerializeField]
    private SpriteText[] labels_;

    [SerializeField]
    private GameObject buttonOk_;

    [SerializeField]
    private GameObject playerRewardAnchor_;

    [SerializeField]
    private GameObject guildRewardAnchor_;

    [SerializeField]
    private UIButton buttonSkip_;

    public const string initHashKey_g = "GuildBattleGetRewardInitHashKey";

    private ChrGetMovie chrGetMovie_;
    private bool isSkip;
    private List<BattleResultDropCharacter> rewards_ = new List<BattleResultDropCharacter>();

    // 報酬アイコン情報.(コードで変更する)
    private static float iconScale = 0.87f;
    private static int iconOriSize = 82;
    private static int iconSize = 72;
    private static int iconSpace = 4;

    //＊メソッド
    public override void setup(Hashtable hash, toBackCall toBack)
    {
        HudUtil.setLabel(labels_, labelIds_);

        chrGetMovie_ = new ChrGetMovie();
        chrGetMovie_.setup();

        HashAccessor hashAccessor = new HashAccessor(hash);
        HashAccessor rewardHash = hashAccessor.getHashAccessor(initHashKey_g);

        for (int j = 0; j < 2; j++)
        {
            // 配置位置を求める
            int layoutSlotCount = 10;
            // With integer math for a 10-slot row, (10 * 72 + 9 * 4) / -2 + 36 = -378 + 36 = -342,
            // so slots run from -342 to 342 in steps of 76. A row with more than ten rewards runs
            // past 342.
            int startPos = (layoutSlotCount * iconSize + Mathf.Max((layoutSlotCount - 1) * iconSpace, 0)) / (-2) + (iconSize / 2);

            // Row 0 reads the "user" rewards into the player anchor, and row 1 reads the "guild"
            // rewards into the guild anchor.
            HashAccessor rewardHashData = rewardHash.getHashAccessor((j == 0) ? "user" : "guild");

            for (int i = 0; i < rewardHashData.Count; i++)
            {
                HashAccessor rewardHashAccessor = rewardHashData.getHashAccessor(i.ToString());

                // Every reward has a count of 1, and "is_new" decides whether it is marked as new.
                RewardItem reward = new RewardItem(rewardHashAccessor.getString("item_id"), 1, rewardHashAccessor.getInt("is_new"));

                if (reward != null)
                {
                    GameObject iconObject = GameObject.Instantiate(SceneResources.load<GameObject>("dropMonster")) as GameObject;

                    iconObject.transform.parent = (j == 0) ? playerRewardAnchor_.transform : guildRewardAnchor_.transform;
                    iconObject.transform.localPosition = new Vector3((startPos + i * (iconSize + iconSpace)), 0, -2);

                    BattleResultDropCharacter dropChar = iconObject.GetComponent<BattleResultDropCharacter>();
                    rewards_.Add(dropChar);

                    LogData.RewardData rewardData = new LogData.RewardData(0, rewardHashAccessor.getInt("crystal_id"), reward);
                    dropChar.setup(rewardData, iconOriSize, true, false);
                    iconObject.transform.localScale = new Vector3(iconScale, iconScale, 1);
                }
            }
        }

        HudUtil.setButtonDelegate(
            buttonOk_.GetComponent<UIButton>(),
            "nt_sys_000",
            () => { toBack(new Hashtable()); }
        );
        HudUtil.setButtonControlState(buttonOk_.GetComponent<UIButton>(), false);
        // OK and the background mask are disabled so the window cannot close while rewards are
        // being revealed; open re-enables only OK.
        HudUtil.setButtonControlState((UIButton) hash["bgMask"], false);

        HudUtil.setButtonDelegate(
            buttonSkip_,
            "nt_sys_000",
            () => {
                // Skipping removes the waits but still plays each reward's movie.
                isSkip = true;
                buttonSkip_.gameObject.SetActive(false);
            }
        );

        StartCoroutine(open());

        SpriteText[] list = new SpriteText[] { labels_[2], labels_[3] };
        UIButton[] btnList = new UIButton[] { labels_[2].transform.parent.GetComponent<UIButton>(), labels_[3].transform.parent.GetComponent<UIButton>() };

        // Resizes the buttons holding labels 2 and 3 to fit their localized text, so labels_ needs
        // at least four entries.
        localizeTextScale.Instance.scalingButtonToText(btnList, list, 8f);
    }

    public IEnumerator open()
    {
        // With no rewards, OK is enabled right away.
        if (rewards_.Count > 0)
        {
            if (!isSkip)
            {
                yield return new WaitForSeconds(1f);
            }

            for (int i = 0; i < rewards_.Count; i++)
            {
                yield return StartCoroutine(chrGetMovie_.chrGetMovie(rewards_[i].getParameterId(), rewards_[i].getCrystalId(), transform, rewards_[i].getIsNew(), null, null, false));

                rewards_[i].open(false);

                if (!isSkip)
                {
                    yield return new WaitForSeconds(0.7f);
                }
            }
        }

        HudUtil.setButtonControlState(buttonOk_.GetComponent<UIButton>(), true);

        yield return null;
    }
}
