/*
 * Stands in for a real social service: login and achievement calls report success without
 * contacting any platform, while the protected ID operations go to the game's own Web API. Each of
 * those four operations queues one step on the shared RpcQueue, calls a WebApiClient endpoint with
 * SocialServiceUserId, wraps the hashtable reply in a HashAccessor and passes integers from it to
 * the caller's callback. Their results therefore arrive asynchronously, after the queue reaches
 * the step.
 */
using UnityEngine;


public class SocialServiceUtilityMock : SocialServiceUtilityInterface
{
#region MonoBehaviour.
	// Initialize.
	private void Awake()
	{
		clear();
	}
#endregion


#region Public.
	/** ログイン.
	 */
	public override bool login( System.Action<bool> callback )
	{
		// Login state changes only when a user ID is set; with an empty ID, IsLogin stays as it
		// was, yet the callback below still receives true.
		if ( 0 < SocialServiceUserId.Length ) {
			IsLogin = true;
			HasLoginExperience = true;
		}

		if ( callback != null ) {
			// The callback runs synchronously, before login returns.
			callback( true );
		}

		return true;
	}

	public override bool updateAchievement( string id, double ratio, System.Action<bool> callback )
	{
		if ( callback != null ) {
			callback( true );
		}

		return true;
	}

	public override void loadAchievementDescriptions()
	{}

	public override void showAchievements()
	{}

	/** Service名取得.
	 */
	public override string getSocialServiceName()
	{
		return "Mock";
	}
#endregion


#region Protected.
	/**
	 * ServiceからIDを取得する.
	 */
	protected override void getRecordedId( System.Action<int> callback )
	{
		// The callback does not run before this method returns; it fires only after the queue runs
		// this step and the server replies.
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate( object sender ) {
				WebApiClient client = sender as WebApiClient;
				client.getSocialRecordedIdForAndroid(
					SocialServiceUserId,
					delegate( object result ) {
						HashAccessor data = new HashAccessor( result as System.Collections.Hashtable );

						if ( callback != null ) {
							// Passes the integer read from the reply's "chain_viewer_id" key.
							callback( data.getInt( "chain_viewer_id" ) );
						}
					}
				);
			}
		);
	}

	/** ゲーム用IDを発行.
	 */
	protected override void register( System.Action<int> callback )
	{
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate( object sender ) {
				WebApiClient client = sender as WebApiClient;
				client.socialRegistIdForAndroid(
					SocialServiceUserId,
					delegate( object result ) {
						HashAccessor data = new HashAccessor( result as System.Collections.Hashtable );

						if ( callback != null ) {
							callback( data.getInt( "result" ) );
						}
					}
				);
			}
		);
	}

	/** ゲーム用IDを解放.
	 */
	protected override void unregister( System.Action<int> callback )
	{
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate( object sender ) {
				WebApiClient client = sender as WebApiClient;
				client.socialUnregistIdForAndroid(
					SocialServiceUserId,
					delegate( object result ) {
						HashAccessor data = new HashAccessor( result as System.Collections.Hashtable );

						if ( callback != null ) {
							callback( data.getInt( "result" ) );
						}
					}
				);
			}
		);
	}

	/** アカウント引継ぎ.
	 */
	protected override void chain( System.Action<int,int> callback )
	{
		ServiceLocator<RpcQueue>.Instance.sequential(
			delegate( object sender ) {
				WebApiClient client = sender as WebApiClient;
				client.socialChainIdForAndroid(
					SocialServiceUserId,
					delegate( object result ) {
						HashAccessor data = new HashAccessor( result as System.Collections.Hashtable );

						if ( callback != null ) {
							// The result code comes first, then the chain_viewer_id from the same
							// reply.
							callback( data.getInt( "result" ), data.getInt( "chain_viewer_id" ) );
						}
					}
				);
			}
		);
	}
#endregion
}
