/*
 * Holds one link list entry. setup parses the key as the integer Id and copies each column of the
 * settings table for that key; a non-numeric key makes int.Parse throw.
 */
using UnityEngine;

public class LinkListItemData
{
    public int Id { get; private set; }
    public int SortId { get; private set; }
    public string Url { get; private set; }
    public string UrlScheme { get; private set; }
    public string IconName { get; private set; }
    public string MsgId { get; private set; }
    public bool IsUseScheme { get; private set; }

    public void setup(string key, Linklist_settingsTableAccessor table)
    {
        Id = int.Parse(key);
        SortId = table.getSortId(key);
        Url = table.getUrl(key);
        UrlScheme = table.getUrlScheme(key);
        IconName = table.getIconName(key);
        MsgId = table.getMsgId(key);
        IsUseScheme = table.getIsUseScheme(key);
    }
}
