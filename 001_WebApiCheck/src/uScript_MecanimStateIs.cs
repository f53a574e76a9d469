/*
 * Checks whether an Animator state hash equals the hash of a given state name and reports the
 * result as Yes or No.
 */
using UnityEngine;

[NodePath ("Nest/Actions")]
[FriendlyName("Mecanim State Is", "Mecanimの現在の状態が指定した状態と一致するか判断する")]
public class uScript_MecanimStateIs
	: uScriptLogic
{
	public bool Yes { get; private set; }
	public bool No { get { return !Yes; } }




	public void In(
		int hash,
		string name,
		[SocketState(false, false)]bool hostOnly
	)
	{
		// With hostOnly set, only the host device can answer Yes. With it clear, the map is never
		// queried.
		if ( !hostOnly || PoliticMap.Instance.Battle.IsHostDevice ) {
			Yes = (hash == Animator.StringToHash( name ));
		} else {
			Yes = false;
		}
	}
}
