/*
 * Builds one list row with a localized title and an optional animated icon, and opens a link when
 * the row is tapped. setup copies the row data and loads the icon prefab for the current language.
 * If the named animation exists, it plays it and moves the title to the right of the icon;
 * otherwise it hides the icon. A tap starts openUrl unless an open is still pending.
 */
using UnityEngine;
using System.Collections;

public class LinkListItem : MonoBehaviour
{
	[SerializeField] private SpriteText titleLabel_;

	[SerializeField] private Transform iconPositioinTransform_;

	[SerializeField] private UIButton bgButton_;

	private bool isUseScheme = false;
	private string actionUrl_ = string.Empty;
	private string scheme_ = string.Empty;

	private bool isSuspend;
	private bool isBussy;

	private readonly float textAjustSpace_ = 16f;

	[SerializeField] private UIListItemContainer container_;

	public void setup( LinkListItemData itemData )
	{
		titleLabel_.Text = Singleton<MessageTableAccessor>.Instance.getMessage( itemData.MsgId );

		actionUrl_ = itemData.Url;
		isUseScheme = itemData.IsUseScheme;
		scheme_ = itemData.UrlScheme;

		string assetName = ServiceLocator< Configs >.Instance.getLanguageAssetName();

		GameObject prefab = SceneResources.load<GameObject>( assetName, "LinkListItemIcon" );
		if ( prefab != null )
		{
			var instObject = Instantiate( prefab ) as GameObject;
			instObject.transform.parent = iconPositioinTransform_;
			instObject.transform.localPosition = Vector3.zero;

			container_.AddChild( instObject );

			PackedSprite packedIcon = instObject.GetComponent<PackedSprite>();
			if ( packedIcon != null )
			{
				string animName = itemData.IconName;
				if ( !string.IsNullOrEmpty( animName )
					&& packedIcon.GetAnim( animName ) != null )
				{
					packedIcon.PlayAnim( animName );

					// The title x is the icon anchor x plus the icon width plus 16. For example,
					// anchor 10 and width 40 give 66.
					titleLabel_.transform.SetLocalPosX(
						( iconPositioinTransform_.localPosition.x + packedIcon.width ) 
						+ textAjustSpace_
					);
				}
				else
				{
					instObject.gameObject.SetActive( false );
					titleLabel_.transform.SetLocalPosX( iconPositioinTransform_.localPosition.x );
				}
			}
		}

		HudUtil.setListButtonDelegate(
			bgButton_,
			"nt_sys_000",
			delegate()
			{
				if ( !isBussy )
				{
					StartCoroutine( openUrl() );
				}
			}
		);
	}

	private IEnumerator openUrl()
	{
		if ( isBussy )
		{
			yield break;
		}

		// With a scheme, the scheme is tried first. The plain URL follows only if the app was not
		// paused during the wait.
		if ( isUseScheme )
		{
			isSuspend = false;
			isBussy = true;
			Application.OpenURL( scheme_ );

			// If the app pauses during this wait, OnApplicationPause sets isSuspend and the
			// fallback URL is skipped.
			yield return new WaitForSeconds( 0.5f );

			if ( isSuspend )
			{
				yield break;
			}
		}

		isBussy = false;
		Application.OpenURL( actionUrl_ );
	}


	private void OnApplicationPause( bool isPause )
	{
		if ( isPause )
		{
			isSuspend = true;
		}

		// Cleared on both pause and resume, so a later tap can open a link again.
		isBussy = false;
	}
}
