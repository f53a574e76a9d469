/// <summary>
/// Turns a story id into display strings. The illust name is the table's texture id zero-padded to
/// three digits (texture 7 gives league_top_007), and the title and body come from message lookups.
/// </summary>
public class MiniRankingStoryData
{
    public MiniRankingStoryData(int id)
	{
        var acc = Singleton<League_battle_guideTableAccessor>.Instance;
        var msgTable = Singleton<MessageTableAccessor>.Instance;

        IllustFilename = string.Format("league_top_{0:D3}", acc.getTextureId(id.ToString()));
        Title = msgTable.getMessage(acc.getTitleMsgId(id.ToString()));
        Body = msgTable.getMessage(acc.getBodyMsgId(id.ToString()));
    }

    public string IllustFilename { get; private set; }
    public string Title { get; private set; }
    public string Body { get; private set; }
}
