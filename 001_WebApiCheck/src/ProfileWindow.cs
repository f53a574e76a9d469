/*
 * Opens a profile screen for a given user id as a scene prefab and fills it from a web API
 * response. pushProfileWindow switches the HUD to the "none" layout and then pushes the prefab,
 * passing the id in its init table. onStart requests the profile through the RPC queue and waits a
 * frame at a time for the reply. It then builds a Profile object under profileRoot_ from the
 * response sections and keeps it in tmp_. onClose undoes the layout and back-key registrations
 * made in onStart and frees that Profile.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ProfileWindow : HudScenePrefab
{
	/// <summary>
	/// pushProfileWindow stores the user id under this key, and onStart reads it back with the
	/// literal "userId", so the two strings must stay equal.
	/// </summary>
	private const string userIdKey_ = "userId";

	// Label.
	[SerializeField]
	private SpriteText header_ = null;

	[SerializeField]
	private Transform profileRoot_ = null;

	[SerializeField]
	private BTButton panel_ = null;

	[SerializeField]
	private SimpleSprite mask_ = null;

	[SerializeField]
	private PackedSprite guildUnbelongedIcon_ = null;

	[SerializeField]
	private SpriteText guildUnbelongedIconText_ = null;

	List<monsterIcon> monsterIcons_;

	private Profile tmp_;

	public ProfileWindow()
	{
	}

	public static void pushProfileWindow(int userId, SceneManager.PrefabStartCallback startCallback = null, SceneManager.PrefabEndCallback endCallback = null)
	{
		// The prefab is pushed only after the layout switch reports that it has ended, so earlier
		// events from the switcher are ignored.
		HudMain.Instance.pushLayout("none", delegate(HudLayoutSwitcher.LayoutEndEvent eve)
		{
			if (!eve.IsEnd)
			{
				return;
			}
			Hashtable initHash = new Hashtable
			{
				{
					ProfileWindow.userIdKey_,
					userId
				}
			};
			GameObject prefab = SceneResources.load<GameObject>("globalAssets.unity3d", "profileWindow");
			// The end delegate pops the layout pushed above before it hands the result to
			// endCallback, which may be null.
			ServiceLocator<SceneManager>.Instance.pushScenePrefab_visiblePrev(prefab, initHash, startCallback, delegate(Hashtable result)
			{
				HudMain.Instance.popLayout(null);
				if (endCallback != null)
				{
					endCallback(result);
				}
			});
		});
	}

	protected override IEnumerator onStart(Hashtable initHash)
	{
		MessageTableAccessor msgTA = Singleton<MessageTableAccessor>.Instance;
		header_.Text = msgTA.getMessage("SystemMsg_Btn_01_010_2");
		HudRoot hudRoot = ServiceLocator<HudRoot>.Instance;
		BoxCollider collider = (BoxCollider)panel_.GetComponent<Collider>();
		// HudRoot gives half extents, so doubling them gives the full screen size; the panel
		// collider and the mask are both stretched to cover it.
		Vector2 bgSize = new Vector2(hudRoot.ScreenWidthHalf * 2f, hudRoot.ScreenHeightHalf * 2f);
		collider.size = bgSize;
		this.mask_.SetSize(bgSize.x, bgSize.y);
		HudMain.Instance.pushLayout("none", null);
		// Both this layout push and the back-key action are undone in onClose, and the stored id
		// is what identifies the action to pop.
		this.androidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(new Action(this.onBack));

		HashAccessor initHA = new HashAccessor(initHash);
		int userId = initHA.getInt("userId");

		bool isLoad = true;
		Hashtable resultHash = null;
		// The callback stores the response and clears isLoad; the loop below polls that flag once
		// per frame.
		ServiceLocator<RpcQueue>.Instance.sequential(delegate(object sender)
		{
			((WebApiClient)sender).getUserProfile(userId, delegate(object result)
			{
				resultHash = (Hashtable)result;
				isLoad = false;
			});
		});

		while (isLoad)
		{
			yield return null;
		}

		// A null response ends the coroutine without building a profile, so tmp_ stays null, and
		// freeObject allows for that.
		if (resultHash == null)
		{
			yield break;
		}

		HashAccessor resultHA = new HashAccessor(resultHash);

		HashAccessor profileHA = resultHA.getHashAccessor("profile");
		HashAccessor guildInfoHA = resultHA.getHashAccessor("guild_info");
		HashAccessor deckHA = resultHA.getHashAccessor("decks");
		HashAccessor minirankHA = resultHA.getHashAccessor("miniRanking");
		HashAccessor userRankHA = resultHA.getHashAccessor("personalRanking");
		HashAccessor achievementHA = resultHA.getHashAccessor("achievements");
		HashAccessor mastersStageHA = resultHA.getHashAccessor("masters_stage");

		Profile profileObj = ((GameObject)Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "profile"))).GetComponent<Profile>();

		// The stored own user id is a string, so it is parsed before comparing; a match selects
		// OWN mode.
		Profile.Mode mode = (userId == int.Parse(UserDataHolder.Own.UserId)) ? Profile.Mode.OWN : Profile.Mode.OTHER;

		profileObj.init(userId, profileHA, guildInfoHA, minirankHA, userRankHA, mastersStageHA, mode);
		profileObj.transform.parent = profileRoot_;
		profileObj.transform.localPosition = Vector3.zero;
		string heroId = resultHA.getString("now_dragon_id");
		int legendMonsterMakerGrade = profileHA.getInt("legend_building_level");
		// The grade is clamped to at least 1, so a level of 0 or below becomes 1.
		legendMonsterMakerGrade = Mathf.Max(legendMonsterMakerGrade, 1);
		profileObj.setup(deckHA, heroId, achievementHA, legendMonsterMakerGrade);

		this.tmp_ = profileObj;

		yield break;
	}

	private void freeObject()
	{
		// This is a Unity object comparison, so a destroyed Profile also counts as null here.
		if (null == this.tmp_)
		{
			return;
		}
		this.tmp_.freeObject();
	}

	protected override IEnumerator onClose()
	{
		HudMain.Instance.popLayout(null);
		HudMain.Instance.popAndroidBackKeyAction(this.androidBackKeyActionId_);
		// The Profile is freed after the layout and back-key pops and before the base close runs.
		this.freeObject();
		return base.onClose();
	}

	private void onBack()
	{
		// The Android back key and the back button both end up here; the button also plays a sound
		// first.
		base.onDelete(null);
	}

	private void onBackButton()
	{
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_001");
		this.onBack();
	}
}
