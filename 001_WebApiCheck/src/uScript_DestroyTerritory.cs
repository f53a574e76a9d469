using UnityEngine;

[FriendlyName("Destroy Territory", "領域を無効にする")]
[NodePath("Nest/Actions")]
public class uScript_DestroyTerritory : uScriptLogic
{
	public bool Out { get { return true; } }

	/// <summary>
	/// A null territory is skipped; the manager drops the invalidated area on its next cleanup.
	/// </summary>
	public void In(TerritoryBase territory)
	{
		if (territory != null) {
			territory.invalidate();
		}
	}
}
