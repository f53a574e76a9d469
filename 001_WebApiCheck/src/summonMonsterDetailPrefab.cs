/*
 * HUD scene prefab that shows a summoned monster's detail: its image, library number, status
 * panel, protect toggle and a flavor or story panel. onStart reads its settings from initHash. The
 * base status is required; the next status, button visibility, gray tint, story flags and depth
 * are optional. It then builds a full-screen tap mask and the status view, starts the asynchronous
 * image load and registers an Android back-key action. Closing by tap, button or back key goes
 * through toBackAction. That method sends a favorite update if the protect flag changed, pops the
 * back-key actions and calls onDelete with whether the story counts as read. onClose unloads the
 * textures and destroys the objects made here.
 */
using UnityEngine;
using System.Collections;

public class summonMonsterDetailPrefab : HudScenePrefab
{
	private const float scaleTime_ = 0.1f;

	private static readonly Color GrayColor = new Color(0.1f, 0.1f, 0.1f);
	public static readonly string grayColorKey_g = "isGray";
	public static readonly string baseStatusKey_g = "base";
	public static readonly string nextStatusKey_g = "next";
	public static readonly string protectButtonKey_g = "protectButton";

	public static readonly string moveFlavorKey_g = "flavorMove";

	public static readonly string storyButtonKey_g = "storyButton";
	public static readonly string specialStoryOpenFlgKey_g = "spOpenFlg";
	public static readonly string specialStoryNewFlgKey_g = "spNewFlg";

	public static readonly string isReadStory_g = "isReadStory";
	public static readonly string depthKey_g = "depth";

	[SerializeField]
	private GameObject imageObj_;

	[SerializeField]
	private SpriteText libraryId_;

	[SerializeField]
	private SpriteText flavor_;

	[SerializeField]
	private GameObject flavorRoot_;

	[SerializeField]
	private Transform paramRoot_;

	[SerializeField]
	private GameObject protectButton_;

	[SerializeField]
	private UIButton flavorButton_;

	[SerializeField]
	private GameObject flavorNewIcon_;

	[SerializeField]
	private GameObject leftBg_;

	private SoundPlayer soundPlayer_;

	private summonMonsterStatus status_;

	private SummonMonsterStatusView statusView_;

	/// <summary>
	/// Holds IsProtect as it was when the status was set; toBackAction compares it with status_ to
	/// decide whether to send the favorite update.
	/// </summary>
	private bool protect_;

	private GameObject maskObj_;

	/// <summary>
	/// Kept so onClose can unload these textures after the asynchronous load has assigned them.
	/// </summary>
	private Texture2D mainTexture_;
	private Texture2D maskTexture_;

	/// <summary>
	/// -1 means no back-key action is registered. The flavor id is reset to -1 when the flavor
	/// panel closes, so toBackAction pops it only while the panel is open.
	/// </summary>
	private int thisPrefabAndroidBackKeyActionId_ = -1;
	private int flavorAndroidBackKeyActionId_ = -1;

	/// <summary>
	/// -1 means the key was absent from initHash. openFlavor uses the open flag to choose between
	/// the plain panel and the story book, and a new flag above 0 shows the new icon.
	/// </summary>
	private int specialStoryOpenFlg_ = -1;
	private int specialStoryNewFlg_ = -1;

	protected override IEnumerator onStart(Hashtable initHash)
	{
		soundPlayer_ = ServiceLocator<SoundPlayer>.Instance;

		// The flavor panel starts at zero scale and stays hidden until openFlavorPanel tweens it
		// to full size.
		flavorRoot_.transform.localScale = Vector3.zero;

		maskObj_ = (GameObject)Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "mask"));
		maskObj_.transform.parent = transform;
		// The mask sits 10 units along z from this prefab and is sized to the whole screen. It
		// therefore catches taps on the screen, and a tap on it closes the prefab like the back
		// key.
		maskObj_.transform.localPosition = Vector3.forward*10;
		maskObj_.transform.localScale = Vector3.one;
		HudRoot r = ServiceLocator<HudRoot>.Instance;
		UIButton button = maskObj_.GetComponent<UIButton>();
		button.SetSize(r.ScreenWidthHalf*2, r.ScreenHeightHalf*2);
		button.CalcSize();
		button.SetInputDelegate((ref POINTER_INFO ptr) =>
		{
			if(ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			{
				toBackAction();
			}
		});

		// The base status must be present, because every later step reads status_.
		status_ = (summonMonsterStatus)initHash[baseStatusKey_g];

		// With a next status, the power-up view compares the new status with the base one. Only
		// the plain view below is given the flavor text field.
		if(initHash.Contains(nextStatusKey_g))
		{
			statusView_ = ((GameObject)Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetail_PowerupStatus"))).GetComponent<SummonMonsterStatusView>();
			statusView_.transform.parent = paramRoot_;
			statusView_.transform.localPosition = Vector3.zero;
			setStatus((summonMonsterStatus)initHash[nextStatusKey_g]);
		}
		else
		{
			statusView_ = ((GameObject)Object.Instantiate(SceneResources.load<GameObject>("globalAssets.unity3d", "summonDetail_Status"))).GetComponent<SummonMonsterStatusView>();
			statusView_.transform.parent = paramRoot_;
			statusView_.transform.localPosition = Vector3.zero;
			statusView_.flavor_ = flavor_;
			setStatus();
		}

		setMonsterDetailmage(imageObj_, status_.MonsterId);

		// The protect and story buttons are hidden only when their key is present and false; a
		// missing key leaves them shown.
		if(initHash.Contains(protectButtonKey_g) && !(bool)initHash[protectButtonKey_g])
		{
			protectButton_.SetActive(false);
		}

		if(initHash.Contains(storyButtonKey_g) && !(bool)initHash[storyButtonKey_g])
		{
			flavorRoot_.SetActive(false);
			flavorButton_.gameObject.SetActive(false);
		}

		if(initHash.Contains(grayColorKey_g) && (bool)initHash[grayColorKey_g])
		{
			SimpleSprite image = imageObj_.GetComponent<SimpleSprite>();
			image.Color = GrayColor;
			leftBg_.transform.localPosition += Vector3.forward*11;
		}

		specialStoryOpenFlg_ = -1;
		specialStoryNewFlg_ = -1;
		if(initHash.Contains(specialStoryOpenFlgKey_g))
		{
			specialStoryOpenFlg_ = (int)initHash[specialStoryOpenFlgKey_g];
		}

		if(initHash.Contains(specialStoryNewFlgKey_g))
		{
			specialStoryNewFlg_ = (int)initHash[specialStoryNewFlgKey_g];
			bool flg = specialStoryNewFlg_ > 0;
			flavorNewIcon_.SetActive(flg);
		}
		else
		{
			flavorNewIcon_.SetActive(false);
		}

		if(initHash.ContainsKey(depthKey_g) == true)
		{
			// The depth is unboxed as a float, so the caller must store a float; an int or a
			// double would throw an InvalidCastException here.
			gameObject.transform.SetLocalPosZ((float)initHash[depthKey_g]);
		}

		thisPrefabAndroidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(toBackAction);

		flavorAndroidBackKeyActionId_ = -1;

		// Returns no enumerator, because all setup above runs synchronously.
		return null;
	}

	protected override IEnumerator onClose()
	{
		if(mainTexture_ != null)
			Resources.UnloadAsset(mainTexture_);
		if(maskTexture_ != null)
			Resources.UnloadAsset(maskTexture_);

		Destroy(maskObj_);
		maskObj_ = null;

		Destroy(statusView_);
		statusView_ = null;

		Destroy(imageObj_.gameObject);

		yield break;
	}

	private void setStatus()
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		MonsterTableAccessor monster = Singleton<MonsterTableAccessor>.Instance;
		// Ids starting with "chr" show the table's sort number. Other ids show the text from two
		// characters after the last underscore. Example: "abc_x123" has its last "_" at index 3,
		// so Substring(5) gives "123".
		if(status_.MonsterId.StartsWith("chr") == true)
		{
			libraryId_.Text = message.getMessage("SystemMsg_ParamNo") + monster.getSortNo(status_.MonsterId);
		}
		else
		{
			libraryId_.Text = message.getMessage("SystemMsg_ParamNo") + status_.MonsterId.Substring(status_.MonsterId.LastIndexOf("_")+2);
		}

		statusView_.setStatus(status_, SummonMonsterSubDetailController.Disp.Status, false);

		protect_ = status_.IsProtect;
		setProtectButton();
	}

	private void setStatus(summonMonsterStatus newStatus)
	{
		MessageTableAccessor message = Singleton<MessageTableAccessor>.Instance;
		MonsterTableAccessor monster = Singleton<MonsterTableAccessor>.Instance;
		if(status_.MonsterId.StartsWith("chr") == true)
		{
			libraryId_.Text = message.getMessage("SystemMsg_ParamNo") + monster.getSortNo(status_.MonsterId);
		}
		else
		{
			libraryId_.Text = message.getMessage("SystemMsg_ParamNo") + status_.MonsterId.Substring(status_.MonsterId.LastIndexOf("_") + 2);
		}

		statusView_.setStatus(newStatus, status_, SummonMonsterSubDetailController.Disp.Status, true);

		// The protect baseline is taken from the base status even when a next status is shown.
		protect_ = status_.IsProtect;
		setProtectButton();
	}

	private void setProtectButton()
	{
		if(protectButton_.activeSelf == false)
		{
			return;
		}

		// Protected state is shown by turning the button 180 degrees around Y; unprotected state
		// resets the turn. Nothing happens while the button is inactive.
		if(status_.IsProtect)
		{
			protectButton_.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
		}
		else
		{
			protectButton_.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
		}
	}

	/// <summary>
	/// Only toggles the local flag; the server learns of the change in toBackAction, where it
	/// differs from protect_.
	/// </summary>
	private void setProtect()
	{
		soundPlayer_.sePlay("nt_sys_000");

		status_.IsProtect = !status_.IsProtect;
		setProtectButton();
	}

	public void toBack()
	{
		soundPlayer_.sePlay("nt_sys_001");

		toBackAction();
		return;
	}

	private void toBackAction()
	{
		if(protect_ != status_.IsProtect)
		{
			// The request goes through the sequential RPC queue. Its callback writes the server's
			// protect value back into status_ and updates the cache; a null result leaves the
			// locally toggled value.
			ServiceLocator<RpcQueue>.Instance.sequential((sender) =>
			{
				WebApiClient api = (WebApiClient)sender;
				api.setMonsterFavorite(status_.Id, status_.IsProtect, (result) =>
				{
					if(result == null)
					{
						return;
					}

					HashAccessor accessor = new HashAccessor((Hashtable)result);

					// A value of 1 for the protect key in this monster's entry under
					// result_monster means protected; any other value means not protected.
					if(accessor["result_monster"][status_.Id.ToString()].getInt(summonMonsterStatus.protectKey_g) == 1)
					{
						status_.IsProtect = true;
					}
					else
					{
						status_.IsProtect = false;
					}

					ServiceLocator<summonMonsterCache>.Instance.replaceStatus(status_);
					return;
				});
				return;
			});
		}

		HudMain.Instance.popAndroidBackKeyAction(thisPrefabAndroidBackKeyActionId_);
		if(0 <= flavorAndroidBackKeyActionId_)
		{
			HudMain.Instance.popAndroidBackKeyAction(flavorAndroidBackKeyActionId_);
		}

		// The story counts as read when no new flag was given (-1) or after the story book has
		// been viewed (0).
		var isReadStory = specialStoryNewFlg_ <= 0;

		if(isReadStory)
		{
			status_.IsNew = false;
		}
		var data = new Hashtable {{isReadStory_g, isReadStory}};

		// 右上アイコン通知更新フラグアップ
		Singleton<monsterIconSyncData>.Instance.SetNotifyUpdateRightUpperIcon();

		onDelete(data);

		return;
	}

	private void openFlavor()
	{
		soundPlayer_.sePlay("nt_sys_000");

		// Without an open flag, the in-place flavor panel opens; otherwise the story book scene is
		// pushed.
		if(specialStoryOpenFlg_ < 0)
		{
			openFlavorPanel();
		}
		else
		{
			pushStoryBook();
		}
	}

	private void openFlavorPanel()
	{
		iTween.ScaleTo(flavorButton_.gameObject, iTween.Hash("scale", Vector3.zero, "time", scaleTime_, "easetype", "easeInOutElastic"));
		iTween.ScaleTo(flavorRoot_.gameObject, iTween.Hash("scale", Vector3.one, "time", scaleTime_, "easetype", "easeInOutElastic"));

		// Registering a close action makes the back key close this panel before it closes the
		// whole prefab.
		flavorAndroidBackKeyActionId_ = HudMain.Instance.pushAndroidBackKeyAction(closeFlavorAction);
	}

	private void pushStoryBook()
	{
		GameObject prefab = SceneResources.load<GameObject>("summonStoryBook");

		SummonMonsterStoryData data = new SummonMonsterStoryData(status_.MonsterId, specialStoryOpenFlg_, specialStoryNewFlg_);

		Hashtable initHash = new Hashtable{{"data", data}};
		// When the story book ends, its layout is popped, the story is marked as no longer new and
		// the new icon is hidden.
		SceneManager.PrefabEndCallback endCallback = (hash) =>
		{
			HudMain.Instance.popLayout();
			specialStoryNewFlg_ = 0;
			flavorNewIcon_.SetActive(false);
		};

		HudMain.Instance.pushLayout("none");
		ServiceLocator<SceneManager>.Instance.pushScenePrefab_invisiblePrev(prefab, initHash, null, endCallback);
	}

	private void closeFlavorAction()
	{
		iTween.ScaleTo(flavorButton_.gameObject, iTween.Hash("scale", Vector3.one, "time", scaleTime_, "easetype", "easeInOutElastic"));
		iTween.ScaleTo(flavorRoot_.gameObject, iTween.Hash("scale", Vector3.zero, "time", scaleTime_, "easetype", "easeInOutElastic"));

		HudMain.Instance.popAndroidBackKeyAction(flavorAndroidBackKeyActionId_);
		flavorAndroidBackKeyActionId_ = -1;
	}

	private void closeFlavor()
	{
		soundPlayer_.sePlay("nt_sys_001");

		closeFlavorAction();
	}

	private void loadMonsterDetailImage(string monsterId, System.Action<string, Texture2D, Texture2D> callback)
	{
		LoadMonsterImage.loadMonsterImage(monsterId, LoadMonsterImage.detailImageExtention_g, LoadMonsterImage.detailImageMaskExtention_g, callback);
	}

	private void setMonsterDetailmage(GameObject sprite, string monsterId)
	{
		// The sprite stays hidden until both textures are applied.
		sprite.gameObject.SetActive(false);
		loadMonsterDetailImage(monsterId, ((id, arg1, arg2) =>
		{
			// A destroyed GameObject compares equal to null in Unity. If this prefab has closed
			// before the load finishes, the textures are unloaded at once instead of being
			// applied.
			if(sprite == null)
			{
				if(arg1 != null)
					Resources.UnloadAsset(arg1);
				if(arg2 != null)
					Resources.UnloadAsset(arg2);
				return;
			}

			mainTexture_ = arg1;
			maskTexture_ = arg2;

			sprite.GetComponent<Renderer>().material.mainTexture = arg1;
			// The mask is set only on materials whose shader has a _MaskTex property.
			if(sprite.GetComponent<Renderer>().material.HasProperty("_MaskTex"))
			{
				sprite.GetComponent<Renderer>().material.SetTexture("_MaskTex", arg2);
			}

			sprite.gameObject.SetActive(true);
		}));
	}
}
