using UnityEngine;
using System.Collections;

/// <summary>
/// Popup that slides down and fades out once, then snaps back to its start position at full opacity
/// so it can be reused.
/// </summary>
public class PoliticHudBldgProductUpObj : MonoBehaviour
{
	private const float fadeTime_ = 1.0f;
	private const float downDistance_ = 3.0f;
	[SerializeField] private PackedSprite sprite_;
	private System.Action callback_ = null;
	private bool moving_ = false;

	public void endProductUp()
	{
		callback_ = () =>
		{
			gameObject.SetActive( false );
		};

		StartCoroutine( endAction() );
	}

	public void endProductUp( System.Action callback )
	{
		callback_ = callback;

		StartCoroutine( endAction() );
	}

	private IEnumerator endAction()
	{
		// A second call while the fade runs fires its callback at once and does not restart the
		// animation; callback_ has already been replaced by that call.
		if ( moving_ )
		{
			if ( callback_ != null )
			{
				callback_();
			}

			yield break;
		}

		moving_ = true;
		System.Action callback = callback_;

		float startTime = Time.time;
		Vector3 startPos = this.transform.localPosition;
		float time = 0.0f;

		while ( time < fadeTime_ )
		{
			time = Time.time - startTime;
			// time is in seconds and Lerp clamps it to 0..1, so the step reaches -downDistance_
			// after one second. The position is reset to the start before each Translate, so the
			// total drop is downDistance_ whatever the frame count.
			float pos_y = Mathf.Lerp( 0.0f, -downDistance_, time );

			transform.localPosition = startPos;
			transform.Translate( 0.0f, pos_y, 0.0f );
			sprite_.Color = Color.Lerp( Color.white, Color.clear, time );

			yield return null;
		}

		//実際の表示とずらす分、スプライトのデータを>更新する前にコールバックを呼ぶようにする
		if ( callback != null )
		{
			callback();
		}

		// Position and colour are restored only after the callback has run.
		transform.localPosition = startPos;
		sprite_.Color = Color.white;
		sprite_.transform.localPosition = Vector3.zero;

		moving_ = false;
	}
	
	public bool IsRender
	{
		get
		{
			return ( sprite_.gameObject.GetComponent<Renderer>().enabled );
		}
		set
		{
			sprite_.gameObject.GetComponent<Renderer>().enabled = value;
		}
	}
}
