/// <summary>
/// Write-only view for one co-op member panel: setters push the name, text color, player number and
/// signal level into the text mesh and sprites, and a negative signal level hides the icon.
/// </summary>
public class BattleHudCoopMemberPanel : UnityEngine.MonoBehaviour {
	
	[UnityEngine.SerializeField]
	private UnityEngine.TextMesh nameObj_;
	public string Name {
		set { nameObj_.text = value; }
	}
	
	[UnityEngine.SerializeField]
	private PackedSprite playerIdIcon_;
	public int PlayerId {
		set {
			playerIdIcon_.PlayAnim( value - 1 );// Animは0始まり
		}
	}
	
	[UnityEngine.SerializeField]
	private PackedSprite signalIcon_;
	public int SignalLevel {
		set {
			if( 0 > value ) {// 未設定
				signalIcon_.gameObject.SetActive( false );
			}else{
				signalIcon_.gameObject.SetActive( true );
				signalIcon_.PlayAnim( value );
			}
		}
	}
	
	public UnityEngine.Color TextColor {
		set {
			nameObj_.color = value;
		}
	}
}
