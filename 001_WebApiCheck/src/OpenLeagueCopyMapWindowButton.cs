/*
 * Passes the tapped layout item and its info table to commonWindow.pushLeagueMapCopySrcSelect.
 */
using UnityEngine;
using System.Collections;

public class OpenLeagueCopyMapWindowButton : MonoBehaviour {
    public void openSelectMapWindow (MapLayoutSelectItem item, Hashtable infoList)
    {
        commonWindow.pushLeagueMapCopySrcSelect(item, infoList);
    }
}
