/*
 * Draws a damage number as sprite text, with an optional effect sprite beside it. init must
 * allocate the text before setFont writes it. Each damage type picks whether the effect shows and
 * which animation it plays.
 */
using UnityEngine;

public class PoliticBattleDamageFont : MonoBehaviour {
	public enum DamageType {
		None,
		Critical,
		Weak,
		OffenceDamage,
	}

	public Color Color {
		// Stores the color and applies it to the digits at once.
		set {
			color_ = value;
			numberFont_.SetColor_light( color_ );
		}
	}

	public Color efxColor {
		set {
			effect_.Color = value;
		}
	}

	[UnityEngine.SerializeField]
	private SpriteText numberFont_;
	[UnityEngine.SerializeField]
	private PackedSprite effect_;

	private Color color_ = Color.white;

	public void init() {
		numberFont_.allocText();
	}

	/// <summary>
	/// Critical wins over weak when both are set.
	/// </summary>
	public void setFont( bool isCritical, bool isWeak, int damage ) {
		DamageType type = DamageType.None;
		if( isCritical ) {
			type = DamageType.Critical;
		} else if( isWeak ) {
			type = DamageType.Weak;
		}
	
		setFont( type, damage );
	}

	public void setFont( DamageType damageType, int damage ) {
		switch( damageType ) {
		// None hides the effect; Critical, Weak and OffenceDamage play effect animations 0, 1 and
		// 2.
		case DamageType.None:
			effect_.gameObject.SetActive( false );
			break;
		case DamageType.Critical:
			effect_.gameObject.SetActive( true );
			effect_.PlayAnim( 0 );
			break;
		case DamageType.Weak:
			effect_.gameObject.SetActive( true );
			effect_.PlayAnim( 1 );
			break;
		case DamageType.OffenceDamage:
			effect_.gameObject.SetActive( true );
			effect_.PlayAnim( 2 );
			break;
		}
		
		numberFont_.SetText_light( damage.ToString() );		
	}

} // PoliticBattleDamageFont
