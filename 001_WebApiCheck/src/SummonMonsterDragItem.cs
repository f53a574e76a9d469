/*
 * Temporary drag proxy that shows a pooled monster icon following the finger. It reports where it
 * was dropped through DroppedDel and then frees itself. A drop, a cancel, a lost pointer, an app
 * pause or a focus loss each call DroppedDel and free; a lost pointer, pause or focus loss reports
 * a null target. free returns the icon to the pool and destroys the object.
 */
using UnityEngine;

using System;


[RequireComponent (typeof(UIButton))]
public class SummonMonsterDragItem : MonoBehaviour 
{
	private const float scale = 1.1f;

	[SerializeField]
	private PackedSprite maraker_;

	public System.Action< UnityEngine.GameObject > DroppedDel{get; set;}

	private	monsterIcon icon_;

	private UIButton button_;

	private bool isPause_ = false;

	//オブジェクトの初期化
	public void init( float offset )
	{
		icon_ = ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.alloc();
		icon_.transform.parent = transform;
		icon_.transform.localPosition = Vector3.zero;
		icon_.gameObject.SetActive(true);

		button_ = GetComponent< UIButton >();
		button_.isDraggable = true;

		// 設定するとそのオフセットを元に指の座標と置くデフォルトのドラッグオブジェクトの座標に計算を行う
		button_.DragOffset = offset;

		// ドラッグの結果を帰す関数をデリゲートに入れる
		button_.SetDragDropDelegate( ( parms ) => {
			switch( parms.evt ){
				// ドロップした時の処理
			case EZDragDropEvent.Dropped:
			case EZDragDropEvent.CancelDone:
				// Both a real drop and a finished cancel are marked handled; DropTarget is passed
				// on, and after a cancel it may be null.
				parms.dragObj.DropHandled = true;
				DroppedDel( parms.dragObj.DropTarget );
				this.free ();
				
				UIManager.instance.Detarget (parms.dragObj);
				break;
			}
		});

		// スケールセット旧バージョン同様
		transform.localScale = Vector3.one * scale;


		if( HudMain.Instance == null ) return;
	}

	void Update()
	{
		var pointer = new POINTER_INFO();

		// Once the pointer is no longer tracked for this button, the drag ends with a null target.
		if (icon_ == null || UIManager.instance.GetPointer(button_, ref pointer)) return;

		DroppedDel(null);
		this.free();        
	}

	void OnApplicationPause( bool isPause )
	{
		// isPause_ stops a pause and a following focus loss from freeing the proxy twice.
		if( isPause == true && isPause_ == false )
		{
			DroppedDel(null);
			this.free();        
			
			isPause_ = true;
		}else
		{
			isPause_ = false;
		}
	}


	void OnApplicationFocus( bool isFocus )
	{
		if( isFocus == false && isPause_ == false )
		{
			DroppedDel(null);
			this.free();        
			
			isPause_ = true;
		}else
		{
			isPause_ = false;
		}
	}


	//モンスターセットと同時に表示させる
	public void setMonster(  summonMonsterStatus status, float sizex, float sizey )
	{
		icon_.setup(status, (int)( sizex ), (int)( sizey ), monsterIcon.ParameterView.None );

		var component = icon_.GetComponentInChildren<SimpleSprite>();

		component.Color = new Color(1, 1, 1, 0.5f);

		icon_.transform.localPosition = Vector3.zero;

	}

	public void free()
	{
		//参照を上位から切り離す
		UIManager.instance.Detarget( GetComponent<UIButton>() );
		
		// 持ち主を外す
		icon_.transform.parent = null;

		//神の手から解放
		icon_.free();

		ServiceLocator< summonMonsterCache >.Instance.MonsterIconPool.free( icon_ );
		// Clearing icon_ makes Update return early until the deferred Destroy runs.
		icon_ = null;

		Destroy(this.gameObject);
		
	}
}
