using UnityEngine;

[NodePath ("Nest/Actions")]
[FriendlyName("Mecanim State Is Either", "Mecanimの現在の状態が指定した状態と一致するか判断する")]
public class uScript_MecanimStateIsEither
	: uScriptLogic
{
	public bool Yes { get; private set; }
	public bool No { get { return !Yes; } }




	public void In(
		int hash,
		string[] names,
		[SocketState(false, false)]bool hostOnly
	)
	{
		if ( !hostOnly || PoliticMap.Instance.Battle.IsHostDevice ) {
			// Stops at the first matching name. With an empty array the loop does not run and Yes
			// stays false.
			Yes = false;
			foreach ( string name in names ) {
				Yes = (hash == Animator.StringToHash( name ));
				if ( Yes ) {
					break;
				}
			}
		} else {
			Yes = false;
		}
	}
}
