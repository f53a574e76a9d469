/*
 * Shows a context sub menu for a tapped ranking row and runs the chosen action. Start creates the
 * SubMenu under this transform and binds each button id to a private action. openMenu stores the
 * target ids, picks buttons from the ranking category and the target's situation, and opens the
 * menu. A call while the menu is open closes it instead. Opening moves this object to z -800 (or
 * -620 for category None). closeSubMenu, wired as the menu's close callback, returns it to z 200.
 * Each action uses the stored ids and then closes the sub menu.
 */
using System;
using UnityEngine;

public class RankingMenu : MonoBehaviour
{
    private const float zPos = 800f;

    private SubMenu subMenu_;

    /// <summary>
    /// Target player id, set only for non-guild categories; guild actions read guildId_ instead.
    /// </summary>
    private int id_;

    private int guildId_;

    private bool isOpen_;

    private Action scoutCallback_;

    public void setScoutCallback(Action callback)
    {
        this.scoutCallback_ = callback;
    }

    private void Start()
    {
        base.transform.localPosition = Vector3.forward * 200f;
        this.subMenu_ = SubMenu.createInstance(base.transform, 3);
        this.subMenu_.setDelegate(SubMenu.ButtonId.Profile, new Action(this.openPlayerWindow));
        this.subMenu_.setDelegate(SubMenu.ButtonId.Visit, new Action(this.toVisitPlayer));
        this.subMenu_.setDelegate(SubMenu.ButtonId.GuildInfo, new Action(this.openGuildWindow));
        this.subMenu_.setDelegate(SubMenu.ButtonId.GuildInvite, new Action(this.openGuildInviteWindow));
        this.subMenu_.setDelegate(SubMenu.ButtonId.LeagueHomeView, new Action(this.toVisitLeagueHome));
        this.subMenu_.setDelegate(SubMenu.ButtonId.LeaugeScout, new Action(this.toScoutLeague));
        this.subMenu_.CloseCallBack = new Action(this.closeSubMenu);
    }

    public void openMenu(GameObject targetObj, string name, int id, int guildId, RankingStateMng.RankingCategory type, bool isLeagueScout = false, bool hasBattle = false)
    {
        // A call while open closes the menu and ignores the new target, so a second tap toggles it
        // shut.
        if (this.isOpen_)
        {
            this.closeSubMenu();
            return;
        }
        if (type == RankingStateMng.RankingCategory.None)
        {
            base.transform.localPosition = Vector3.back * 620f;
        }
        else
        {
            base.transform.localPosition = Vector3.back * zPos;
        }
        this.isOpen_ = true;
        this.guildId_ = guildId;
        SubMenu.ButtonId[] buttonIds;
        // Guild rankings offer only guild info, which opens with guildId_.
        if (type == RankingStateMng.RankingCategory.Guild || type == RankingStateMng.RankingCategory.GuildBattle || type == RankingStateMng.RankingCategory.GuildBattleLast)
        {
            buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.GuildInfo };
            this.subMenu_.setupButtons(buttonIds, false);
        }
        else
        {
            this.id_ = id;
            // guildId <= 0 means the player has no guild; an invite button appears only then, and
            // only if GuildView.canInvite allows it. For example, a guildless player when inviting
            // is allowed and not scouting gets Profile, Visit and GuildInvite, while a player with
            // a guild gets Profile, Visit and GuildInfo.
            if (guildId <= 0)
            {
                if (GuildView.canInvite())
                {
                    if (isLeagueScout)
                    {
                        // In league scout mode, the viewer's own row offers only the league home
                        // view. It is found by comparing id as text with the own UserId.
                        if (string.Compare(id.ToString(), UserDataHolder.Own.UserId) == 0)
                        {
                            buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.LeagueHomeView };
                        }
                        else
                        {
                            buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.Profile, SubMenu.ButtonId.LeaugeScout, SubMenu.ButtonId.GuildInvite };
                        }
                    }
                    else
                    {
                        buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.Profile, SubMenu.ButtonId.Visit, SubMenu.ButtonId.GuildInvite };
                    }
                }
                else if (isLeagueScout)
                {
                    if (string.Compare(id.ToString(), UserDataHolder.Own.UserId) == 0)
                    {
                        buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.LeagueHomeView };
                    }
                    else
                    {
                        buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.Profile, SubMenu.ButtonId.LeaugeScout };
                    }
                }
                else
                {
                    buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.Profile, SubMenu.ButtonId.Visit };
                }
            }
            else if (isLeagueScout)
            {
                if (string.Compare(id.ToString(), UserDataHolder.Own.UserId) == 0)
                {
                    buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.LeagueHomeView };
                }
                else
                {
                    buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.Profile, SubMenu.ButtonId.LeaugeScout, SubMenu.ButtonId.GuildInfo };
                }
            }
            else
            {
                buttonIds = new SubMenu.ButtonId[] { SubMenu.ButtonId.Profile, SubMenu.ButtonId.Visit, SubMenu.ButtonId.GuildInfo };
            }
        }
        this.subMenu_.open(targetObj.transform.position.y, name, buttonIds, hasBattle);
    }

    private void closeSubMenu()
    {
        this.isOpen_ = false;
        base.transform.localPosition = Vector3.forward * 200f;
    }

    private void openGuildWindow()
    {
        GuildView.pushOtherGuildView(this.guildId_, null, null, false);
        this.subMenu_.close();
    }

    private void toVisitPlayer()
    {
        this.subMenu_.visitPlayer(this.id_.ToString());
        this.subMenu_.close();
    }

    private void toVisitLeagueHome()
    {
        this.subMenu_.visitLeagueHome();
        this.subMenu_.close();
    }

    /// <summary>
    /// The scout callback, if set, runs before the league player visit.
    /// </summary>
    private void toScoutLeague()
    {
        if (this.scoutCallback_ != null)
        {
            this.scoutCallback_();
        }
        this.subMenu_.visitLeaguePlayer(this.id_.ToString());
        this.subMenu_.close();
    }

    private void openPlayerWindow()
    {
        this.subMenu_.playerProfile(this.id_);
        this.subMenu_.close();
    }

    private void openGuildInviteWindow()
    {
        this.subMenu_.guildInvite(this.id_);
        this.subMenu_.close();
    }
}
