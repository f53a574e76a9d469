/*
 * Shows the defense anima settings panel. Setup fills the title, the description and each slot's
 * type label from the message table. SetupDragondata loads each slot's current anima from the
 * server deck data. GetAnimaHash collects only the slots the player changed, keyed by deck id.
 * Each DefenseAnima wraps one slot button together with its deck id.
 */
using System.Collections;
using UnityEngine;

public class PoliticSettingWindowItem_Anima : MonoBehaviour
{
    [SerializeField]
    SpriteText title_;

    [SerializeField]
    SpriteText desc_;

    [SerializeField]
    DefenseAnima[] defenseAnimaButtons_;

    [System.Serializable]
    class DefenseAnima
    {
        [SerializeField]
        AnimaSlotBtn button_;

        [SerializeField]
        SpriteText defenseTypeText_;

        [SerializeField]
        int deckId_;

        public int DeckId()
        {
            return deckId_;
        }

        public void Setup(string typeText)
        {
            defenseTypeText_.Text = typeText;
        }

        public void SetAnimaInfoFromHash(HashAccessor hash, Transform trans)
        {
            // Reads the deck entry whose key is this slot's deck id as a string. The "ss" value
            // goes through GetSkillSetIdFromServer before the button receives it.
            string monsterDragonId = hash[deckId_.ToString()].getString("dragon_id");
            int skillSetId = DeckDataWithAnima.GetSkillSetIdFromServer(hash[deckId_.ToString()].getInt("ss"));
            button_.Setup(monsterDragonId, skillSetId, trans, -50, null, AnimaSelectInDeckWindow.CalledFrom.DefenseSetting);
        }

        public Hashtable getChangedAnimaInfo()
        {
            return button_.GetChangedAnimaInfo();
        }
    }

    private static string[] typeText = new string[]
    {
        "SystemMsg_Setting_PvpAnima",
        "SystemMsg_Setting_GuildBattleAnima",
        "SystemMsg_Setting_LeagueBattleAnima",
    };

    public void Setup()
    {
        MessageTableAccessor mta = Singleton<MessageTableAccessor>.Instance;

        // タイトル、テキスト設定
        title_.Text = mta.getMessage("SystemMsg_SettingAnima_Title");
        desc_.Text = mta.getMessage("SystemMsg_SettingAnima_Desc");

        // Button i takes the label typeText[i]. The buttons must therefore be ordered PvP, guild
        // battle, league battle, and there can be no more than three.
        for (int i = 0; i < defenseAnimaButtons_.Length; i++)
        {
            defenseAnimaButtons_[i].Setup(mta.getMessage(typeText[i]));
        }
    }

    public void SetupDragondata(HashAccessor ha, Transform trans)
    {
        if (ha == null)
        {
            return;
        }
        // Each slot picks its own entry out of "decks" by its deck id.
        HashAccessor decks = ha["decks"];
        for (int i = 0; i < defenseAnimaButtons_.Length; i++)
        {
            defenseAnimaButtons_[i].SetAnimaInfoFromHash(decks, trans);
        }
    }

    public Hashtable GetAnimaHash()
    {
        Hashtable hashtable = new Hashtable();
        for (int i = 0; i < defenseAnimaButtons_.Length; i++)
        {
            Hashtable animaHash = defenseAnimaButtons_[i].getChangedAnimaInfo();
            // Slots with no change are left out, so an untouched panel yields an empty table, not
            // null. Keys are the int deck ids, not strings.
            if (animaHash != null && animaHash.Count > 0)
            {
                hashtable.Add(defenseAnimaButtons_[i].DeckId(), animaHash);
            }
        }
        return hashtable;
    }
}
