/// <summary>
/// Holds one mail parsed from a server hash: its id, the sender info carrying the message text, the
/// creation time, a read flag and the guild id of any invitation. User ids of zero or below get the
/// operation's sender info instead of a player record built from the hash.
/// </summary>
public class MailItem
{
    private PlayerInfo info_;
    private int id_;


    /// <summary>
    /// Leaves every field at its default: null Info, zero id, time and guild id, and IsRead false.
    /// </summary>
    public MailItem()
    {
    }

    public MailItem(int id, int userId, HashAccessor ha)
    {
        id_ = id;

        if (userId <= 0)
        {
            this.info_ = PlayerInfo.getOperationInfo();
            this.info_.text_ = ha.getString("message");
        }
        else
        {
            this.info_ = new PlayerInfo(userId.ToString(), ha);
            this.info_.text_ = ha.getString("message");
        }

        this.MailTime = ha.getLong("created_at");

        // Without a read key, IsRead stays false. With one, only a value that parses to 1 gives
        // true, and a non-numeric value makes int.Parse throw.
        if (ha.hasKey("read"))
        {
            string readState = ha.Hashtable["read"].ToString();
            this.IsRead = (int.Parse(readState) == 1) ? true : false;
        }
        
        this.InvitedGuildId = ha.getInt("invited_id");
    }

    public PlayerInfo Info
    {
        get
        {
            return info_;
        }
    }

    public int Id
    {
        get
        {
            return id_;
        }
    }

    public bool IsRead
    {
        get;
        set;
    }

    public long MailTime
    {
        get;
        private set;
    }
     
    public int InvitedGuildId
    {
        get;
        private set;
    }
}
