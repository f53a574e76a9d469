/*
 * Window content for acting on a guild member. setup labels the promote, demote and kick buttons,
 * greys out demote and kick when the authority value is 1, and places a player view for the
 * target. Each answer handler plays a sound, frees and destroys that view, then returns a hash
 * whose answer is promote, demote or kick.
 */
using UnityEngine;
using System.Collections;

public class commonWindow_ContentGuildAuthority : commonWindow_ContentBase {
	
	[SerializeField]
	private Transform playerRoot_;
	[SerializeField]
	private UIButton promoteButton_;
	[SerializeField]
	private UIButton demoteButton_;
	[SerializeField]
	private UIButton kickButton_;
	private PlayerInfo info_;
	private PlayerListObject object_;
	public override void setup(Hashtable hash, toBackCall toBack)
	{
		HashAccessor argv = new HashAccessor(hash);
		// The hash must carry a PlayerInfo under the key target, or the cast fails.
		info_ = (PlayerInfo)hash["target"];

		MessageTableAccessor messtable = Singleton<MessageTableAccessor>.Instance;
		promoteButton_.Text = messtable.getMessage ("SystemMsg_Promote");
		demoteButton_.Text = messtable.getMessage ("SystemMsg_Demote");
		kickButton_.Text = messtable.getMessage ("SystemMsg_Kick");
		if(argv.getInt("authority") == 1)
		{
			HudRoot.SetUIBtnControlStateByDisabledGrayColor (demoteButton_, UIButton.CONTROL_STATE.DISABLED);
			HudRoot.SetUIBtnControlStateByDisabledGrayColor (kickButton_, UIButton.CONTROL_STATE.DISABLED);
		}
		
		// The player view is cloned from the global bundle and placed at the origin of
		// playerRoot_.
		GameObject gameObj = GameObject.Instantiate (SceneResources.load<GameObject>("globalAssets.unity3d", "playerObject")) as GameObject;
		object_ = gameObj.GetComponent<PlayerListObject> ();
		gameObj.transform.parent = playerRoot_;
		gameObj.transform.localPosition = Vector3.zero;
		object_.setView (info_);
		base.setup (hash, toBack);
	}

	void returnPromoteHash () {
		soundPlayer_.sePlay ("nt_sys_000");
		Hashtable hash = new Hashtable(){{commonWindow.answerKey_g,"promote"}	};
		// The view's icon is freed and the view destroyed before the callback runs, so the
		// callback never sees it.
		object_.freeMonsterIcon ();
		GameObject.Destroy (object_.gameObject);
		toBackCallback_ (hash);
	}
	void returnDemoteHash () {
		soundPlayer_.sePlay ("nt_sys_000");
		Hashtable hash = new Hashtable(){{commonWindow.answerKey_g,"demote"}	};
		object_.freeMonsterIcon ();
		GameObject.Destroy (object_.gameObject);
		toBackCallback_ (hash);
	}
	void returnKickHash () {
		soundPlayer_.sePlay ("nt_sys_000");
		Hashtable hash = new Hashtable(){{commonWindow.answerKey_g,"kick"}	};
		object_.freeMonsterIcon ();
		GameObject.Destroy (object_.gameObject);
		toBackCallback_ (hash);
	}
}
