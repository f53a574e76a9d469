/*
 * Shows one deck slot's anima icon and skill set name, and lets the player replace that anima
 * through a selection window. Setup chooses what to display and wires the tap handler. A tap opens
 * a window that is loaded from a prefab and placed under the given center transform. The window's
 * result callback rewrites the slot, marks it as changed and runs the caller's finish callback,
 * and only after that does GetChangedAnimaInfo return data. The optional marker sprite shows the
 * banned state, and together with setEnableInput it decides whether a tap may open the window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;



[RequireComponent(typeof(UIButton))]
public class AnimaSlotBtn : MonoBehaviour
{
	#region SerializeField
	[SerializeField]
	public monsterObject animaIcon_;

	[SerializeField]
	public SpriteText skillSetName_;

	[SerializeField]
	public PackedSprite	frame_;

	[SerializeField]
	public Transform markerParent_;
	#endregion



	#region private fields
	AnimaSelectInDeckWindow selectWindow_;

	string animaId;
	int    skillSetId;
	bool isChangedDeckAnima;
	bool isActiveAnima;

	DragonDataContainer allAnimaData;
	Transform centerTransform;
	float depthSelectWindow;

	System.Action endCallBack_ = null;

	private PackedSprite marker_ = null;
	private bool canOpenSelectWindow = true;
	#endregion





	/// <summary>
	/// Setup must run before any tap, because the tap handler uses allAnimaData and the calledFrom
	/// value captured here. A null animaId shows an empty slot. An empty string shows the currently
	/// used dragon with the active skill set. Any other id is shown with the given skillSetId.
	/// </summary>
	public void Setup(string animaId, int skillSetId, Transform centerTrans, float depth, System.Action finishCallback = null, AnimaSelectInDeckWindow.CalledFrom calledFrom = AnimaSelectInDeckWindow.CalledFrom.DeckEdit)
	{
		centerTransform = centerTrans;
		depthSelectWindow = depth;
		endCallBack_ = finishCallback;

		allAnimaData = Singleton<DragonDataContainer>.Instance;
		if(animaId == null)
		{
			DisplayEmpty();
		}
		else
		{
			// The empty-string case marks the slot as the active anima, so isActiveAnima is true
			// and the window opens with that flag set. If no dragon is in use, this case falls
			// back to an empty slot.
			if(animaId == string.Empty)
			{
				if( allAnimaData.nowUseDragonId == null || allAnimaData.nowUseDragonId == string.Empty)
				{
					DisplayEmpty();
				}
				else
				{
					setAnimaIcon(allAnimaData.nowUseDragonId);
					setSkillSetName(allAnimaData.ActiveAnimaSkillSetId);
					isActiveAnima = true;
				}
			}
			else
			{
				setAnimaIcon(animaId);
				setSkillSetName(skillSetId);
				isActiveAnima = false;
			}
		}

		// The lambda captures calledFrom, so each Setup call re-registers the delegate with the
		// latest value.
		gameObject.GetComponent<UIButton>().SetInputDelegate((ref POINTER_INFO ptr) => OnClickButton(ref ptr, calledFrom));
		// The marker is created only on the first Setup that has a markerParent_. setInSelecting
		// then sets canOpenSelectWindow to true, which undoes any earlier SetDisableBtnAction call
		// made before that first Setup.
		if(markerParent_ != null && marker_ == null)
		{
			string path = ServiceLocator<Configs>.Instance.getLanguageAssetName();
			GameObject pMarker = SceneResources.load<GameObject>(path, "marker");
			GameObject	markerInst = (GameObject)GameObject.Instantiate (pMarker);
			Transform	t = markerInst.transform;
			t.parent = markerParent_;
			t.localScale = Vector3.one;
			t.localPosition = Vector3.back;
			marker_ = markerInst.GetComponent<PackedSprite>();
			setInSelecting();	
		}
	}

	public void DisplayEmpty()
	{
		setAnimaIcon(null);
		if(skillSetName_ != null)
		{
			skillSetName_.gameObject.SetActive(false);
		}
	}

	public void SetDisableBtnAction(){ canOpenSelectWindow = false; }




	/// <summary>
	/// A null or empty id hides the icon by scaling it to zero instead of deactivating it. The id
	/// is stored either way, so OnClickButton will not open the window for an empty slot.
	/// </summary>
	private void setAnimaIcon(string animaId)
	{
		if(animaIcon_ != null)
		{
			if(animaId == null || animaId.Length == 0)
			{
				animaIcon_.transform.localScale = Vector3.zero;

			}
			else
			{
				animaIcon_.transform.localScale = Vector3.one;
				animaIcon_.setSprite(animaId);
			}
		}
		this.animaId = animaId;
	}

	private void setSkillSetName(int skillSetId)
	{
		if(skillSetName_ != null)
		{
			skillSetName_.gameObject.SetActive(true);
			skillSetName_.Text = DeckDataWithAnima.GetSetName(skillSetId);
		}
		this.skillSetId = skillSetId;
	}



	void createSelectWindow()
	{
		// Each open creates a new window instance. It is offset along local z by depthSelectWindow
		// under centerTransform.
		GameObject SelectWindowPrefab = SceneResources.load<GameObject>("globalAssets.unity3d", "animaSelectInDeckWindow");
		GameObject selectWindow = (GameObject)GameObject.Instantiate(SelectWindowPrefab);

		selectWindow.gameObject.transform.parent = centerTransform;
		selectWindow.gameObject.transform.localPosition = Vector3.forward * depthSelectWindow;

		selectWindow_ = selectWindow.GetComponent<AnimaSelectInDeckWindow>();
	}

	private void openSelectWindow(string selectingAnimaId, int selectingSkillSetId, bool isDefaultAnima,
	                      DragonDataContainer allAnimaData, AnimaSelectInDeckWindow.CalledFrom calledFrom)
	{
		createSelectWindow();

		// The callback's isDefault becomes isActiveAnima, so a change to the default anima is
		// reported through GetChangedAnimaInfo with that flag.
		selectWindow_.Open(selectingAnimaId,selectingSkillSetId, isDefaultAnima, allAnimaData, calledFrom,
		                   (animaId,skillSetId, isDefault) =>
		{
			setAnimaIcon(animaId);
			setSkillSetName(skillSetId);
			isActiveAnima = isDefault;
			isChangedDeckAnima = true;
			if(endCallBack_ != null)
			{
				endCallBack_();
			}
		});

		StartCoroutine(waitLoadSkillSet());
	}

	/// <summary>
	/// Input is locked while the coroutine waits two frames, and DisplaySkillSet runs only after
	/// those frames.
	/// </summary>
	IEnumerator waitLoadSkillSet()
	{
		UIManager.instance.LockInput();
		yield return null;
		yield return null;
		selectWindow_.DisplaySkillSet();
		UIManager.instance.UnlockInput();
	}

	/// <summary>
	/// Returns null until at least one selection has come back through the window callback.
	/// </summary>
	public System.Collections.Hashtable GetChangedAnimaInfo()
	{
		if(isChangedDeckAnima)
		{
			return DeckDataWithAnima.GetAnimaHash(animaId, skillSetId, isActiveAnima);
		}
		else
		{
			return null;
		}
	}



	/// <summary>
	/// Only Banned changes the slot. Any other type leaves the marker and input state as they are.
	/// </summary>
	public void setUnselectable( summonMonsterCache.UnSelectableType type )
	{
		switch ( type)
		{
		case summonMonsterCache.UnSelectableType.Banned :
			setInBanned();
			break;
		}
	}
	
	public void	setInSelecting()
	{
		setMarker( string.Empty );
		setEnableInput( true, true, true );
	}
	
	public void	setInBanned()
	{
		setMarker( "banned" );
		setEnableInput( false, true, true );
	}
	
	/// <summary>
	/// Does nothing unless both frame_ and marker_ exist, and marker_ exists only when
	/// markerParent_ was set at Setup.
	/// </summary>
	public void	setMarker( string name )
	{
		if( frame_ != null && marker_ != null )
		{
			if( string.IsNullOrEmpty( name ) )
			{
				frame_.gameObject.SetActive( false );
				marker_.gameObject.SetActive( false );
			}
			else
			{
				frame_.gameObject.SetActive( true );
				marker_.gameObject.SetActive( true );
				marker_.PlayAnim( name );
			}
		}
	}
	
	/// <summary>
	/// changeCanTap decides whether enable also gates tapping. colorChange only tints the icon
	/// white or gray.
	/// </summary>
	public void	setEnableInput( bool enable, bool colorChange, bool changeCanTap = true )
	{
		if( animaIcon_ != null )
		{
			if( colorChange )
			{
				if( enable )
				{
					animaIcon_.color = ColorTmp.White;
				}
				else
				{
					animaIcon_.color = ColorTmp.Gray;
				}
			}
		}
		if( changeCanTap )
		{
			canOpenSelectWindow = enable;
		}
	}


	
	private void OnClickButton( ref POINTER_INFO ptr, AnimaSelectInDeckWindow.CalledFrom calledFrom )
	{
		// Press, release and drag events are ignored, so only a completed tap can open the window.
		if( ptr.evt != POINTER_INFO.INPUT_EVENT.TAP ){ return; }

		if(canOpenSelectWindow 
		   && ( animaId != null && animaId != string.Empty ) )
		{
			ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
			openSelectWindow( animaId, skillSetId, isActiveAnima, allAnimaData, calledFrom);
		}

	}
}
