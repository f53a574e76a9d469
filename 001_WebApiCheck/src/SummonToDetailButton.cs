/*
 * Turns a UIButton into a long-press trigger for monster details. A press starts a timed
 * coroutine. A release, tap, move-off, release-off or horizontal drift of more than 30 cancels it.
 * When the timer completes, the pointer is detargeted and either the custom long-press delegate
 * receives Status or a detail window is pushed. That window gets the status and the protect and
 * gray flags, and isToDetail stays true until its back callback runs.
 */
using System;
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(UIButton))]
public class summonToDetailButton : MonoBehaviour 
{
	protected UIButton button_ = null;
	private bool grayImage_ = false;
	public System.Action backDelegate_ = null;
	private SummonToDetailDelegate onLongPressDelegate_ = null;
	[SerializeField]
	private float longPresTime_ = 1.0f;
	private bool canProtect_ = true;

	public summonMonsterStatus Status { get; set; } 

	public bool canProtect 
	{ 
		get { return canProtect_; } 
		set { canProtect_ = value; } 
	}

	public bool isGrayImage
	{
		get{ return grayImage_; }
		set{ grayImage_ = value; }
	}

	public bool isToDetail { get; private set; }

	public delegate void SummonToDetailDelegate( summonMonsterStatus status );

	public SummonToDetailDelegate OnLongPressDelegate
	{
		set { onLongPressDelegate_ = value; }
	}

	// Use this for initialization
	void Start () 
	{
		button_ = gameObject.GetComponent<UIButton>();
		button_.AddInputDelegate( toDetailInput );
		isGrayImage = false;
	}

	protected void toDetailInput( ref POINTER_INFO ptr )
	{
		switch( ptr.evt )
		{
		case POINTER_INFO.INPUT_EVENT.PRESS :
			// Starting the coroutine by name is what lets StopCoroutine("longPress") cancel it
			// from the other handlers.
			StartCoroutine( "longPress", ptr.id );
			break;
			
		case POINTER_INFO.INPUT_EVENT.RELEASE :
		case POINTER_INFO.INPUT_EVENT.TAP :
		case POINTER_INFO.INPUT_EVENT.MOVE_OFF :
		case POINTER_INFO.INPUT_EVENT.RELEASE_OFF :
			StopCoroutine( "longPress" );
			break;
		default:
			break;
		}

		// This check runs after every event, including moves, so dragging more than 30
		// horizontally from the press point cancels the long press.
		if( Mathf.Abs( ptr.origPos.x - ptr.devicePos.x ) > 30 )
		{
			StopCoroutine( "longPress" );
		}
	}

	public void stopToDetail()
	{
		StopCoroutine("longPress");
	}

	private IEnumerator longPress( int ptrId )
	{
		yield return new WaitForSeconds( longPresTime_ );

		// Detargeting the pointer keeps the button from also handling this press as a normal
		// release or tap.
		UIManager.instance.Detarget( ptrId );
		onLongPressAction();
	}

	private void onLongPressAction()
	{
		// Nothing happens without a Status, even if a delegate is set.
		if( Status == null ){ return; }
		if( onLongPressDelegate_ != null )
		{
			onLongPressDelegate_( Status );
		}
		else
		{
			toDetail();
		}
	}

	private void toDetail()
	{
		if( Status == null ){ return; }
		
		InsertEventParameter ev = Singleton<InsertEventParameter>.Instance;
		// In tutorial mode the detail window is never opened.
		if(ev.isTutorialMode)return;
		GameObject windowObj = SceneResources.load<GameObject>( "globalAssets.unity3d", "summonDetailWindow" ); 
		SceneManager scene = ServiceLocator<SceneManager>.Instance;
		ServiceLocator<SoundPlayer>.Instance.sePlay("nt_sys_000");
		Hashtable ha = new Hashtable();
		ha.Add( summonMonsterDetailPrefab.baseStatusKey_g, Status );
		ha.Add( summonMonsterDetailPrefab.protectButtonKey_g, canProtect_ );
		ha.Add( summonMonsterDetailPrefab.grayColorKey_g, grayImage_ );
		
		isToDetail = true;
		// The previous scene stays visible under the detail window. Closing it clears isToDetail
		// and then runs backDelegate_.
		scene.pushScenePrefab_visiblePrev( windowObj, ha, null, (Hashtable hash ) => 
		       {
					isToDetail = false;
					if( backDelegate_ != null ){ backDelegate_(); }
		       }
		);
	}

}
