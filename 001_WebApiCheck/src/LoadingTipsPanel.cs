/*
 * Shows one loading tip as an icon animation and a line of text.
 */
using UnityEngine;


public class LoadingTipsPanel : MonoBehaviour
{
	[SerializeField] private PackedSprite 	icon_ = null;
	[SerializeField] private SpriteText		text_ = null;
	

	public void setup ( string iconId, string text ) {
		icon_.PlayAnim( iconId );
		text_.Text = text;
	}
}
