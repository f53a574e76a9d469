/*
 * Keeps animation callbacks for one object. Each add puts a Unity AnimationEvent on a clip of a
 * child Animation and stores the callback under a handle counted from 0 on this component. When
 * that clip event fires, Unity calls onCallback or onOneShotCallback with an id, and eventKey_
 * turns the id back into a handle. CallFixed and Call instead fire the callbacks whose stored time
 * falls inside a given time window, for a driver that sets the clip time by hand. One-shot entries
 * are dropped after their first call, and createConvertClass with convert copies the live entries
 * onto another object.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// ボスアニメーションコールバッククラス.
/// ボス用なための名前だが、もっと使えると思う.
/// </summary>
public class BossAnimationCallback : MonoBehaviour
{
	/// <summary>
	/// These strings must match the names of onCallback and onOneShotCallback, because Unity finds
	/// the receiver of an animation event by the method name in functionName.
	/// </summary>
	private static readonly string callbackFunctionName_g    = "onCallback";
	private static readonly string oneShotCallbackFunctionName_g = "onOneShotCallback";
	/// <summary>
	/// A handle is stored in callbacks_ or in oneShotCallback_, never both, while clipName_ keeps
	/// an entry for every handle ever issued, so CallFixed can index it for all handles below
	/// counter_.
	/// </summary>
	private Dictionary<int, System.Action> callbacks_ = new Dictionary<int, System.Action>();
	private Dictionary<int, System.Action> oneShotCallback_ = new Dictionary<int, System.Action>();
	/// <summary>
	/// Next handle to issue; handles 0 to counter_-1 have all been issued on this component, which
	/// is the range CallFixed and createConvertClass scan.
	/// </summary>
	private int counter_;
	/// <summary>
	/// Id written into each clip event. It is shared by all components and never reused, so an
	/// event left on a shared clip cannot reach a callback it was not added for.
	/// </summary>
	private static int eventCounter_g;
	/// <summary>
	/// Maps the global event id put into intParameter to this component's local handle.
	/// </summary>
	private Dictionary<int, int>        eventKey_        = new Dictionary<int, int>();
	private Dictionary<int, string>     clipName_        = new Dictionary<int, string>();
	/// <summary>
	/// Resolved callback time in seconds, with -1 already replaced by the clip length; remove
	/// deletes the entry so CallFixed skips that handle.
	/// </summary>
	private Dictionary<int, float>      callbackTime_    = new Dictionary<int, float>();
	private Dictionary<int, AnimationEvent> clipEvent_ = new Dictionary<int, AnimationEvent>();
	
	/// <summary>
	/// コールバック追加.
	/// </summary>
	/// <returns>追加に成功した場合はハンドル、失敗した場合は-1.</returns>
	/// <param name="obj">Object.</param>
	/// <param name="clipName">Clip name.</param>
	/// <param name="callbackTime">コールバックを呼び出す再生時間.-1を入れるとアニメーションの再生時間から呼び出す.</param>
	/// <param name="callback">Action.</param>
	public static int add( GameObject obj, string clipName, float callbackTime, System.Action callback )
	{
		// 最初に追加するときだけ追加
		var animationEvent  = obj.GetComponent<BossAnimationCallback>();
		// The component is created on the first registration for obj and reused after that, so all
		// handles for one object come from one counter.
		if( null == animationEvent )
		{
			animationEvent  = obj.AddComponent<BossAnimationCallback>();
		}
		
		return animationEvent.add( clipName, callbackTime, callback );
	}
	
	/// <summary>
	/// コールバック追加. デフォルトアニメーション専用.
	/// </summary>
	/// <returns>追加に成功した場合はハンドル、失敗した場合は-1.</returns>
	/// <param name="obj">Object.</param>
	/// <param name="callbackTime">Callback time.</param>
	/// <param name="callback">Action.</param>
	public static int add( GameObject obj, float callbackTime, System.Action callback )
	{
		// An empty clip name makes the instance add use the Animation's default clip instead of
		// GetClip.
		return BossAnimationCallback.add( obj, string.Empty, callbackTime, callback );
	}
	
	/// <summary>
	/// 1回だけ呼ばれるコールバックを追加.
	/// </summary>
	public static int addOneShot( GameObject obj, string clipName, float callbackTime, System.Action callback )
	{
		// 最初に追加するときだけ追加
		var animationEvent  = obj.GetComponent<BossAnimationCallback>();
		if( null == animationEvent )
		{
			animationEvent  = obj.AddComponent<BossAnimationCallback>();
		}
		
		return animationEvent.addOneShot( clipName, callbackTime, callback );
	}
	
	/// <summary>
	/// 1回だけ呼ばれるコールバックを追加. デフォルトアニメーション専用.
	/// </summary>
	public static int addOneShot( GameObject obj, float callbackTime, System.Action callback )
	{
		return BossAnimationCallback.addOneShot( obj, string.Empty, callbackTime, callback );
	}
	
	/// <summary>
	/// コールバック削除.
	/// </summary>
	/// <param name="obj">Object.</param>
	/// <param name="handle">Handle.</param>
	public static void remove( GameObject obj, int handle )
	{
		var animationEvent  = obj.GetComponent<BossAnimationCallback>();
		if( null == animationEvent )
		{
			return;
		}
		
		animationEvent.remove( handle );
	}
	
	/// <summary>
	/// アニメーションイベント自体を削除.
	/// </summary>
	/// <param name="obj">Object.</param>
	public static void destroyEvent( GameObject obj )
	{
		var animationEvent = obj.GetComponent<BossAnimationCallback>();
		if( null == animationEvent )
		{
			return;
		}
		
		// Destroying the component drops every handle and table; events already added to clips are
		// sent with DontRequireReceiver, so they raise no error without a receiver.
		Object.DestroyObject(animationEvent);
	}
	
	/// <summary>
	/// プログラムからコールバック時の処理を設定できるようにするためのクラスを作成する.
	/// </summary>
	/// <returns>The convert class.</returns>
	public BossAnimationEvent createConvertClass()
	{
		// The copy refers to the same delegate objects as this component.
		BossAnimationEvent bae = new BossAnimationEvent();
		bae.counter_ = counter_;
		// Removed handles and one-shots that already fired are in neither dictionary and are
		// skipped, so the copy holds only live entries.
		for( int i = 0; i < counter_; ++i )
		{
			// ワンショットコールバックの場合
			if( oneShotCallback_.ContainsKey(i) )
			{
				bae.oneShotCallback_.Add(i, oneShotCallback_[i]);
				bae.callbackTime_.Add(i, callbackTime_[i]);
				bae.clipName_.Add(i, clipName_[i]);
			}
			else if( callbacks_.ContainsKey(i) )
			{
				bae.callbacks_.Add(i, callbacks_[i]);
				bae.callbackTime_.Add(i, callbackTime_[i]);
				bae.clipName_.Add(i, clipName_[i]);
			}
		}
		
		return bae;
	}
	
	/// <summary>
	/// プログラムからコールバック時の処理を設定できるようにするためのクラスを作成する.
	/// </summary>
	/// <returns>The convert class.</returns>
	/// <param name="obj">Object.</param>
	public static BossAnimationEvent createConvertClass( GameObject obj )
	{
		var animationEvent  = obj.GetComponent<BossAnimationCallback>();
		if( null == animationEvent )
		{
			return null;
		}
		
		return animationEvent.createConvertClass();
	}
	
	/// <summary>
	/// 変換クラスから実情報を移行する.
	/// </summary>
	/// <returns>The convert.</returns>
	public static void convert( GameObject dst, BossAnimationEvent bae )
	{
		// Each entry is registered again on dst, which adds new clip events and issues new handles
		// from dst's own counter; for example, live handles 0 and 2 in bae become 0 and 1 on a
		// fresh dst.
		for( int i = 0; i < bae.counter_; ++i )
		{
			// ワンショットコールバックの場合
			if( bae.oneShotCallback_.ContainsKey(i) )
			{
				BossAnimationCallback.addOneShot( dst, bae.clipName_[i], bae.callbackTime_[i], bae.oneShotCallback_[i]);
			}
			else if( bae.callbacks_.ContainsKey(i) )
			{
				BossAnimationCallback.add( dst, bae.clipName_[i], bae.callbackTime_[i], bae.callbacks_[i]);
			}
		}
	}

	private int add( string clipName, float time, System.Action callback )
	{
		if( null == callback )
		{
			return -1;
		}

		// Precondition: a child Animation must exist, and a nonempty clipName must name one of its
		// clips.
		var animeClip	= GetComponentInChildren<Animation>().clip;
		if( clipName.Length > 0 )
		{
			animeClip	= GetComponentInChildren<Animation>().GetClip( clipName );
		}

		// -1を指定されたらアニメーションの長さを再生時間とする.
		if( time < 0f )
		{
			// Example: a time of -1 on a 2.5 s clip registers the callback at 2.5.
			time = animeClip.length;
		}

		AnimationEvent animationEvent = new AnimationEvent();
		animationEvent.time                 = time;
		animationEvent.functionName         = callbackFunctionName_g;
		// The event id travels in intParameter, so onCallback can map it to the handle when the clip
		// event fires.
		animationEvent.intParameter         = eventCounter_g;
		animationEvent.messageOptions       = SendMessageOptions.DontRequireReceiver;
		
		animeClip.AddEvent( animationEvent );
		
		// The id is advanced only after it went into intParameter, so each event gets its own id.
		eventKey_.Add( eventCounter_g++, counter_ );
		callbacks_.Add( counter_, callback );
		
		callbackTime_.Add( counter_, time );
		clipName_.Add( counter_, clipName );
		clipEvent_.Add( counter_, animationEvent );

		++counter_;
		return counter_ - 1;
	}

	private int addOneShot( string clipName, float time, System.Action callback )
	{
		if( null == callback )
		{
			return -1;
		}
		
		var animeClip	= GetComponentInChildren<Animation>().clip;
		if( clipName.Length > 0 )
		{
			animeClip	= GetComponentInChildren<Animation>().GetClip( clipName );
		}
		
		// -1を指定されたらアニメーションの長さを再生時間とする.
		if( time < 0f )
		{
			time = animeClip.length;
		}
		
		AnimationEvent animationEvent = new AnimationEvent();
		animationEvent.time                 = time;
		animationEvent.functionName         = oneShotCallbackFunctionName_g;
		animationEvent.intParameter         = eventCounter_g;
		animationEvent.messageOptions       = SendMessageOptions.DontRequireReceiver;
		
		animeClip.AddEvent( animationEvent );
		
		eventKey_.Add( eventCounter_g++, counter_ );
		oneShotCallback_.Add( counter_, callback );

		callbackTime_.Add( counter_, time );
		clipName_.Add( counter_, clipName );
		clipEvent_.Add( counter_, animationEvent );

		++counter_;
		return counter_ - 1;
	}

	private void remove( int handle )
	{
		// Only repeating callbacks are removed; a one-shot handle returns here with nothing
		// changed.
		if( !callbacks_.ContainsKey(handle) )
		{
			return ;
		}

		// イベントから名前を抜く
		clipEvent_[handle].functionName = null;
		clipEvent_.Remove( handle );
		
		// After this, onCallback and CallFixed ignore the handle; clipName_ and eventKey_ keep
		// their entries.
		callbacks_.Remove( handle );

		callbackTime_.Remove(handle);
	}

	//====================================================================================
	// アニメーションから呼ばれる.デリケートな文字列なのでいじらないこと.
	private void onCallback( int key )
	{
		int handle;
		// Both lookups must succeed, so ids of removed handles do nothing.
		if( eventKey_.TryGetValue( key, out handle ) && callbacks_.ContainsKey( handle ) )
		{
			callbacks_[handle]();
		}
	}

	//====================================================================================
	// アニメーションから呼ばれる.デリケートな文字列なのでいじらないこと.
	private void onOneShotCallback( int key )
	{
		int handle;
		if( !eventKey_.TryGetValue( key, out handle ) || !oneShotCallback_.ContainsKey( handle ) )
		{
			return ;
		}
		oneShotCallback_[handle]();
		
		// Once removed, later firings of the same clip event and CallFixed both skip this handle.
		oneShotCallback_.Remove(handle);
	}
	//====================================================================================
	/// 次のfixedDeltaTimeで呼ばれるときに数値がずれていても呼び出せるように細工
	/// 前回のセットアップ値と今回の値を元に範囲に含まれるときにCallbackを呼ぶ
	public void CallFixed( float oldTime, float nowTime, string clipName ) {
		for (int i = 0; i < counter_; ++i) {
			// The window is open at oldTime and closed at nowTime: a callback at 0.5 fires for
			// 0.48 to 0.5 but not for 0.5 to 0.52, so back-to-back windows fire it once; a
			// repeating callback fires in every window that contains its time.
			if (clipName_[i] == clipName && callbackTime_.ContainsKey(i) && oldTime < callbackTime_[i] && callbackTime_[i] <= nowTime) {
				if( callbacks_.ContainsKey( i ) ) {
					callbacks_[i]();
				} else if( oneShotCallback_.ContainsKey( i ) ) {
					oneShotCallback_[i]();
					oneShotCallback_.Remove(i);
				}
			}
		}
	}

	/// 一回の呼び出しでoldTime < xx ≦ oldTime+timeSpanとなるように呼ばれる
	public void Call( float oldTime, float timeSpan, string clipName ) {
		// Example: oldTime 0.9 with timeSpan 0.02 checks times above 0.9 up to 0.92.
		CallFixed( oldTime, oldTime + timeSpan, clipName );
	}
	
	/// <summary>
	/// プログラムからイベントを設定できるようにした構造体.
	/// </summary>
	public class BossAnimationEvent
	{
		/// <summary>
		/// convert reads clipName_ and callbackTime_ for every index found in either callback
		/// dictionary, so those dictionaries must hold the same keys.
		/// </summary>
		public int counter_;
		public Dictionary<int, System.Action> callbacks_ = new Dictionary<int, System.Action>();
		public Dictionary<int, System.Action> oneShotCallback_ = new Dictionary<int, System.Action>();
		public Dictionary<int, string>     clipName_ = new Dictionary<int, string>();
		public Dictionary<int, float>      callbackTime_ = new Dictionary<int, float>();
	}
}
