/*
 * Keeps at most three chat balloons stacked under this object, with the newest at the bottom.
 * addBalloon spawns a balloon, schedules its removal, evicts the oldest when the list is full, and
 * slides the rest upward by the new balloon's height. deleteRoutine and moveBalloon run as
 * coroutines on this component, so cleanup can stop them all before destroying every balloon.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class BattleChatBalloonList : MonoBehaviour
{
	public void addBalloon( string itemId, string name )
	{
		addBalloon( itemId, name, string.Empty );
	}
	
	public void addBalloon( string itemId, string name, string text )
	{
		if ( balloonPrefab_ == null )
		{
			balloonPrefab_ = SceneResources.load<GameObject>( "globalAssets.unity3d", "battleChatBalloon" );
		}

		GameObject obj = Object.Instantiate( balloonPrefab_ ) as GameObject;
		obj.transform.parent        = transform;
		obj.transform.localPosition = Vector3.back;
		BattleChatBalloon balloon = obj.GetComponent<BattleChatBalloon>();
		balloon.setup( itemId, name, text );
		
		StartCoroutine( deleteRoutine( balloon ) );
		
		// Eviction happens before the add, so a full list of 3 drops to 2 and then returns to 3.
		// Each survivor then rises by the new height + 5 over 0.1 s.
		if ( 0 < balloonList_.Count )
		{
			if ( maxBalloonCount_ <= balloonList_.Count )
			{
				BattleChatBalloon first = balloonList_.First();
				balloonList_.Remove( first );
				Destroy( first.gameObject );
			}
			for ( int i = 0 ; i < balloonList_.Count ; ++i )
			{
				BattleChatBalloon item = balloonList_[ i ] as BattleChatBalloon;
				StartCoroutine( moveBalloon( item, balloon.Height + spanBalloonToBalloon_, balloonQueueMoveTime_ ) );
			}
		}
		balloonList_.Add( balloon );
	}

	/// <summary>
	/// After 3 s the balloon fades and rises 50 units over 0.2 s, then leaves the list. The null
	/// checks skip balloons that were already evicted or cleaned up.
	/// </summary>
	private IEnumerator deleteRoutine( BattleChatBalloon balloon )
	{
		yield return new WaitForSeconds( balloonLifeTime_ );
		if ( !balloon )
		{
			yield break;
		}
		balloon.onFadeOut();
		yield return StartCoroutine( moveBalloon( balloon, balloonDeleteMoveValue_, balloonDeleteRequiredTime_ ) );
		if ( balloon )
		{
			balloonList_.Remove( balloon );
			Destroy( balloon.gameObject );
		}
	}
	
	private IEnumerator moveBalloon( BattleChatBalloon balloon, float moveValue, float time )
	{
		float moved = 0.0f;
		while ( moveValue > moved )
		{
			if ( !balloon )
			{
				yield break;
			}
			// The balloon moves at moveValue/time units per second, and the final step's overshoot
			// is trimmed so the total equals moveValue exactly: 50 over 0.2 s is 250 per second.
			float value = ( moveValue / time ) * Time.deltaTime;
			moved += value;
			value -= Mathf.Max( moved - moveValue, 0.0f );
			Vector3 basePos = balloon.transform.localPosition;
			balloon.transform.localPosition = new Vector3( basePos.x, (basePos.y + value ), basePos.z );
			yield return null;
		}
	}
	
	public void cleanup()
	{
		StopAllCoroutines();
		for (int i = 0; i < balloonList_.Count; ++i)
		{
			Destroy( balloonList_[i].gameObject );
		}
		balloonList_.Clear();
	}

	private GameObject balloonPrefab_;
	private readonly int   maxBalloonCount_				= 3;
	private readonly float balloonLifeTime_				= 3.0f;
	private readonly float balloonDeleteRequiredTime_	= 0.2f;
	private readonly float balloonDeleteMoveValue_		= 50.0f;
	private readonly float balloonQueueMoveTime_		= 0.1f;
	private readonly float spanBalloonToBalloon_		= 5.0f;
	private List<BattleChatBalloon> balloonList_		= new List<BattleChatBalloon>();
};
