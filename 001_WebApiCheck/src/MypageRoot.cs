// Scene prefab "mypageRoot": the player's own profile (user/mypage) in the profile's my-page mode, where the
// self-introduction is edited and the name changed; opened from the HUD's my-page button (HudPolitic.toMyPage) and
// the side menu's profile button, closed by the header's back.
using System.Collections;
using UnityEngine;

public class MypageRoot : HudScenePrefab
{
	[SerializeField] private Transform profileRoot_;

	private Profile profile_;
	private int backKeyId_;

	/// <summary>
	/// The header and the Android back-key action are pushed before the request, so back works
	/// while the profile loads; onClose pops both.
	/// </summary>
	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTable = Singleton<MessageTableAccessor>.Instance;
		HudMain.Instance.pushLayout("header", null);
		HudMain.Instance.Generic.setupHeader(msgTable.getMessage("SystemMsg_Btn_01_008"), toBack, null);
		backKeyId_ = HudMain.Instance.pushAndroidBackKeyAction(toBack);

		// The stored user id is text, and int.Parse throws if it is not a number.
		int userId = int.Parse(UserDataHolder.Own.UserId);
		bool isLoad = true;
		Hashtable resultHash = null;
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getMyProfile(userId, delegate(object result)
			{
				resultHash = (Hashtable)result;
				isLoad = false;
			});
		});
		// The callback clears isLoad, and the loop waits one frame per check until it does.
		while (isLoad)
		{
			yield return null;
		}
		// With no result, no profile is built and profile_ stays null, which is why onClose checks
		// it.
		if (resultHash == null)
		{
			yield break;
		}

		HashAccessor resultHA = new HashAccessor(resultHash);
		HashAccessor profileHA = resultHA.getHashAccessor("profile");
		profile_ = ((GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "profile"))).GetComponent<Profile>();
		profile_.init(userId, profileHA, resultHA.getHashAccessor("guild_info"), resultHA.getHashAccessor("miniRanking"), resultHA.getHashAccessor("personalRanking"), resultHA.getHashAccessor("masters_stage"), Profile.Mode.Mypage);
		profile_.transform.parent = profileRoot_;
		profile_.transform.localPosition = Vector3.zero;
		// A legend building level of 0 or below is passed as 1.
		profile_.setup(resultHA.getHashAccessor("decks"), resultHA.getString("now_dragon_id"), resultHA.getHashAccessor("achievements"), Mathf.Max(profileHA.getInt("legend_building_level"), 1));
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(backKeyId_);
		if (null != profile_)
		{
			profile_.freeObject();
		}
		yield break;
	}

	private void toBack()
	{
		// Presses are ignored while this scene is not in front or is already being deleted, so a
		// double press deletes it only once.
		if (!IsFowardScene || isDeleting) return;
		onDelete(new Hashtable());
	}
}
