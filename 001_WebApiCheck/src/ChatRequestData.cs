/*
 * Parses a chat entry's yell request and decides whether the local player may still send a yell to
 * it.
 */
using System.Collections;

public class ChatRequestData
{
	public int UserId { get; private set; }
	public int YellCount { get; private set; }
	public int MaxYellCount { get; private set; }
	public Hashtable Hash { get; private set; }

	public ChatRequestData()
	{
	}

	public ChatRequestData( Hashtable hash )
	{
		HashAccessor args = new HashAccessor(hash);
		UserId = args.getInt( "viewer_id" );

		// When request_yell is present, its viewer_id overrides the top-level one. The count is
		// the number of send_yell entries capped at max_bp; for example, 5 sent with a max of 3
		// gives 3.
		HashAccessor request = args[ "request_yell" ];
		Hash = request != null ? request.Hashtable : null;
		if( request != null ) {
			UserId = request.getInt( "viewer_id" );

			HashAccessor sendYell = args[ "send_yell" ];
			MaxYellCount = request.getInt( "max_bp" );
			YellCount = System.Math.Min( sendYell.Count , MaxYellCount );
		}
		else {
			// With no request, the count and max are both 1, so canDonateYell returns false.
			YellCount = 1;
			MaxYellCount = 1;
		}
	}

	/// <summary>
	/// Returns false for the player's own request, when the player has no yells left, or when the
	/// request is already full.
	/// </summary>
	public bool canDonateYell() {
		if (UserId == int.Parse (UserDataHolder.Own.UserId)) {
			return false;
		}
		if (ServiceLocator<ChatMain>.Instance.OwnYellSendCount <= 0) {
			return false;
		}
		if (YellCount >= MaxYellCount) {
			return false;
		}
		return true;
	}
}
