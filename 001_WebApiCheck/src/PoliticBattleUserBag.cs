/*
 * Collects the users of one battle, numbers each by insertion order and keeps direct links to the
 * own offense user, the own defense user and the offense-side supporters. Calling clear before
 * reusing the bag restarts the numbering at zero.
 */
using System.Collections.Generic;

public class PoliticBattleUserBag
{
    public List<PoliticBattleUser> users_
    {
        get;
        private set;
    }

    public PoliticBattleUser offense_
    {
        get;
        private set;
    }

    public PoliticBattleUser defense_
    {
        get;
        private set;
    }

    public List<PoliticBattleUser> offenseSupporters_
    {
        get;
        private set;
    }

    public PoliticBattleUserBag()
    {
        users_ = new List<PoliticBattleUser>();
        offenseSupporters_ = new List<PoliticBattleUser>();
    }

    public void clear()
    {
        offense_ = null;
        defense_ = null;
        offenseSupporters_.Clear();
        users_.Clear();
    }

    /// <summary>
    /// The id equals the list position, so the first user added gets 0 and getByBattleUserId finds
    /// it by that index. An Own user replaces any earlier Own user on the same side, Supporters are
    /// tracked only on offense, and every other combination is kept only in users_.
    /// </summary>
    public void addUser(PoliticBattleUser user)
    {
        user.battleUserId_ = users_.Count;
        users_.Add(user);
        PoliticMonster.Belong belong_ = user.belong_;
        if (belong_ != PoliticMonster.Belong.Own)
        {
            if (belong_ == PoliticMonster.Belong.Supporter && user.sideType_ == Side.Type.Offense)
            {
                offenseSupporters_.Add(user);
            }
        }
        else
        {
            switch (user.sideType_)
            {
                case Side.Type.Defense:
                    defense_ = user;
                    break;
                case Side.Type.Offense:
                    offense_ = user;
                    break;
            }
        }
    }

    public PoliticBattleUser getBySideType(Side.Type sideType)
    {
        switch (sideType)
        {
            case Side.Type.Defense:
                return defense_;
            case Side.Type.Offense:
                return offense_;
            default:
                return null;
        }
    }

    public PoliticBattleUser getByBattleUserId(int battleUserId)
    {
        return ListUtil.safeGet(users_, battleUserId);
    }

    /// <summary>
    /// Marked obsolete with error set to true, so any call fails to compile; the body only returns
    /// null.
    /// </summary>
    [System.Obsolete("正常に動作しない可能性があります。", true)]
    public PoliticBattleUser getByUserId(int userId)
    {
        return null;
    }
}
